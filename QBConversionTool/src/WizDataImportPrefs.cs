/*
 * Fixed-text screen on what the conversion brings in; it takes no input and does not override
 * Accept.
 */
namespace QBConversionTool
{
	/// <summary>
	/// What the conversion brings into the new company file.
	/// </summary>
	public class WizDataImportPrefs : WizardScreen
	{
		public WizDataImportPrefs(ref WizardData data) : base(ref data)
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.labelTitle.Text = "The data that is converted";
			this.labelText.Size = new System.Drawing.Size(452, 200);
			this.labelText.Text = "The conversion brings your lists (accounts, customers, vendors, employees, items and classes) "
				+ "and your transactions into the new company file.\n\nA list that holds more entries than QuickBooks "
				+ "allows stops the conversion, and you are told which list to shorten.";
			this.Name = "WizDataImportPrefs";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
