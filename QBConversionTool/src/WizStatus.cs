using System.Windows.Forms;

namespace QBConversionTool
{
	/// <summary>
	/// Shown while the conversion runs on its own thread, which closes it with HideStatusDlg.
	/// </summary>
	public class WizStatus : WizardScreen
	{
		private System.Windows.Forms.ProgressBar progressBar;

		public WizStatus()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Closes the screen from any thread; it leaves with Cancel, which ends the wizard's loop.
		/// </summary>
		public void HideStatusDlg()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(this.Close));
			}
			else
			{
				this.Close();
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(24, 176);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(452, 20);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 2;
			// 
			// WizStatus
			// 
			this.labelTitle.Text = "Converting your data";
			this.labelText.Text = "Please wait while your data is converted. This can take a while.";
			this.buttonBack.Visible = false;
			this.buttonNext.Visible = false;
			this.buttonCancel.Visible = false;
			this.Controls.Add(this.progressBar);
			this.Name = "WizStatus";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
