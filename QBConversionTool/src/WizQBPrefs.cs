/*
 * Start-date screen: the picker opens at data.StartDate, and Accept always succeeds, storing the
 * picked day with its time of day cut to midnight by .Date.
 */
namespace QBConversionTool
{
	/// <summary>
	/// The start date of the new company file (data.StartDate), for a source that uses one.
	/// </summary>
	public class WizQBPrefs : WizardScreen
	{
		private System.Windows.Forms.DateTimePicker dateStart;

		public WizQBPrefs(ref WizardData data) : base(ref data)
		{
			InitializeComponent();
			dateStart.Value = data.StartDate;
		}

		protected override bool Accept()
		{
			data.StartDate = dateStart.Value.Date;
			return true;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.dateStart = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			// 
			// dateStart
			// 
			this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateStart.Location = new System.Drawing.Point(24, 176);
			this.dateStart.Name = "dateStart";
			this.dateStart.Size = new System.Drawing.Size(160, 21);
			this.dateStart.TabIndex = 2;
			// 
			// WizQBPrefs
			// 
			this.labelTitle.Text = "Choose the start date";
			this.labelText.Text = "The start date of the new company file: the conversion brings the transactions from this date on.";
			this.Controls.Add(this.dateStart);
			this.Name = "WizQBPrefs";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
