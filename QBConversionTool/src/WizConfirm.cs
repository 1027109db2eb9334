/*
 * Summary screen whose text is built once in the constructor from the WizardData choices, so it
 * shows the values held when the screen is created; Next reads Convert.
 */
namespace QBConversionTool
{
	/// <summary>
	/// The choices made, before the conversion starts.
	/// </summary>
	public class WizConfirm : WizardScreen
	{
		public WizConfirm(ref WizardData data) : base(ref data)
		{
			InitializeComponent();
			string text = "Click Convert to convert with these choices:\n\n"
				+ "From: " + data.SourceSystem.description + " " + data.SourceDataVersion + "\n"
				+ "Company: " + data.SourceData + "\n"
				+ "To: " + data.TargetSystem.name + "\n"
				+ "New company file: " + data.QBCompanyFile;
			// Only a source with useStartDate adds the start-date line.
			if (data.SourceSystem.useStartDate)
			{
				text += "\nStart date: " + data.StartDate.ToShortDateString();
			}
			this.labelText.Text = text;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.labelTitle.Text = "Ready to convert";
			this.labelText.Size = new System.Drawing.Size(452, 200);
			this.buttonNext.Text = "Convert";
			this.Name = "WizConfirm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
