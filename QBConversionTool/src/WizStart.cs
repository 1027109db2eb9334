/*
 * Fixed-text welcome screen with Back disabled and no Accept override.
 */
namespace QBConversionTool
{
	/// <summary>
	/// The first screen: what the tool does.
	/// </summary>
	public class WizStart : WizardScreen
	{
		public WizStart(ref WizardData data) : base(ref data)
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.labelTitle.Text = "Welcome to the QuickBooks Conversion Tool";
			this.labelText.Text = "This tool converts the company data of another accounting program, Peachtree or Office Accounting, "
				+ "into a new QuickBooks company file.\n\nYour original company data is not changed.\n\nClick Next to begin.";
			this.buttonBack.Enabled = false;
			this.Name = "WizStart";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
