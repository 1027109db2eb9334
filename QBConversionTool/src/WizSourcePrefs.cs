namespace QBConversionTool
{
	/// <summary>
	/// The source-prefs screen of both sources: the company that will be converted, as the source's
	/// check found it. The conversion reads no other choice of the source.
	/// </summary>
	public class WizSourcePrefs : WizardScreen, ISourceSpecificWizardScreen
	{
		public WizSourcePrefs()
		{
			InitializeComponent();
		}

		public void SetData(ref WizardData data)
		{
			this.data = data;
			this.labelText.Text = "This " + data.SourceSystem.description + " company will be converted:\n\n"
				+ data.SourceData + "\n\nVersion: " + data.SourceDataVersion;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.labelTitle.Text = "Your company data";
			this.Name = "WizSourcePrefs";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
