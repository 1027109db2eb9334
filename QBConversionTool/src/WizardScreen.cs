using System;
using System.Drawing;
using System.Windows.Forms;

namespace QBConversionTool
{
	/// <summary>
	/// What every wizard screen shares: the title, the text and the Back, Next and Cancel buttons.
	/// Next closes the screen with OK once Accept agrees, Back closes it with Retry, and Cancel
	/// closes it with Cancel when the user confirms that the tool should end.
	/// </summary>
	public class WizardScreen : System.Windows.Forms.Form
	{
		protected WizardData data;
		protected System.Windows.Forms.Label labelTitle;
		protected System.Windows.Forms.Label labelText;
		protected System.Windows.Forms.Button buttonBack;
		protected System.Windows.Forms.Button buttonNext;
		protected System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Panel panelHeader;
		private System.ComponentModel.Container components = null;

		// The screens share their fonts. Under Mono a dialog keeps the screen that it was shown over
		// as its owner and lays that screen out again when the dialog is finalized; fonts of the
		// screen's own would by then be finalized too, and the finalizer thread would fail.
		private static readonly System.Drawing.Font ScreenFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		private static readonly System.Drawing.Font TitleFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));

		public WizardScreen()
		{
			InitializeComponent();
		}

		public WizardScreen(ref WizardData data) : this()
		{
			this.data = data;
		}

		/// <summary>
		/// Takes the screen's choices into the data when Next is clicked; a screen that refuses
		/// them returns false and stays open.
		/// </summary>
		protected virtual bool Accept()
		{
			return true;
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			if (Accept())
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			if (Utilities.ShowCancelDialog() == DialogResult.Yes)
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panelHeader = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelText = new System.Windows.Forms.Label();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelHeader
			// 
			this.panelHeader.BackColor = System.Drawing.Color.White;
			this.panelHeader.Controls.Add(this.labelTitle);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(500, 56);
			this.panelHeader.TabIndex = 0;
			// 
			// labelTitle
			// 
			this.labelTitle.Font = TitleFont;
			this.labelTitle.Location = new System.Drawing.Point(16, 16);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(468, 24);
			this.labelTitle.TabIndex = 0;
			// 
			// labelText
			// 
			this.labelText.Location = new System.Drawing.Point(24, 72);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(452, 96);
			this.labelText.TabIndex = 1;
			// 
			// buttonBack
			// 
			this.buttonBack.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonBack.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.buttonBack.Location = new System.Drawing.Point(232, 308);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(75, 23);
			this.buttonBack.TabIndex = 11;
			this.buttonBack.Text = "< Back";
			this.buttonBack.UseVisualStyleBackColor = false;
			// 
			// buttonNext
			// 
			this.buttonNext.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonNext.Location = new System.Drawing.Point(312, 308);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(75, 23);
			this.buttonNext.TabIndex = 10;
			this.buttonNext.Text = "Next >";
			this.buttonNext.UseVisualStyleBackColor = false;
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonCancel.Location = new System.Drawing.Point(408, 308);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 12;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// WizardScreen
			// 
			this.AcceptButton = this.buttonNext;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(500, 360);
			this.ControlBox = false;
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.panelHeader);
			this.Font = ScreenFont;
			this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(51)), ((System.Byte)(51)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "WizardScreen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "QuickBooks Conversion Tool";
			this.panelHeader.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
