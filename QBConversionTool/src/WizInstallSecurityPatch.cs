using System.Windows.Forms;

namespace QBConversionTool
{
	/// <summary>
	/// Shown when the runtime patch that the conversion needs is not installed; the user installs it
	/// before going on.
	/// </summary>
	public class WizInstallSecurityPatch : WizardScreen
	{
		public WizInstallSecurityPatch(ref WizardData data) : base(ref data)
		{
			InitializeComponent();
		}

		protected override bool Accept()
		{
			if (!Utilities.IsATLPatchInstalled())
			{
				MessageBox.Show("The Microsoft Visual C++ 2005 Redistributable is still not installed. Install it, then click Next.",
					"QuickBooks Conversion Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			return true;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.labelTitle.Text = "Install the runtime patch";
			this.labelText.Text = "The conversion needs the Microsoft Visual C++ 2005 Redistributable, which is not installed "
				+ "on this computer.\n\nInstall it first, then click Next.";
			this.Name = "WizInstallSecurityPatch";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
