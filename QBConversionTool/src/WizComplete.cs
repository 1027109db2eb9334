/*
 * Last wizard screen: the constructor writes data.QBCompanyFile and data.FinalLogFilePath into the
 * text once, and only Finish remains, as Back and Cancel are hidden.
 */
namespace QBConversionTool
{
	/// <summary>
	/// The last screen: where the new company file and the conversion's log are.
	/// </summary>
	public class WizComplete : WizardScreen
	{
		public WizComplete(ref WizardData data) : base(ref data)
		{
			InitializeComponent();
			this.labelText.Text = "Your data is converted.\n\nThe new company file:\n" + data.QBCompanyFile
				+ "\n\nThe conversion's log is in the folder:\n" + data.FinalLogFilePath;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.labelTitle.Text = "The conversion is complete";
			this.labelText.Size = new System.Drawing.Size(452, 200);
			this.buttonBack.Visible = false;
			this.buttonCancel.Visible = false;
			this.buttonNext.Text = "Finish";
			this.Name = "WizComplete";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
