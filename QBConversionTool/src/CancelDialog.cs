/*
 * Modal yes-or-no dialog whose buttons close it with DialogResult.Yes or No; buttonNo is both
 * AcceptButton and CancelButton, so Enter and Escape both answer No.
 */
using System.Windows.Forms;

namespace QBConversionTool
{
	/// <summary>
	/// Asks whether to leave the tool: Yes leaves, No stays.
	/// </summary>
	public class CancelDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelQuestion;
		private System.Windows.Forms.Button buttonYes;
		private System.Windows.Forms.Button buttonNo;

		public CancelDialog()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelQuestion = new System.Windows.Forms.Label();
			this.buttonYes = new System.Windows.Forms.Button();
			this.buttonNo = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelQuestion
			// 
			this.labelQuestion.Location = new System.Drawing.Point(16, 16);
			this.labelQuestion.Name = "labelQuestion";
			this.labelQuestion.Size = new System.Drawing.Size(328, 40);
			this.labelQuestion.TabIndex = 0;
			this.labelQuestion.Text = "Do you want to leave the QuickBooks Conversion Tool? Nothing is converted.";
			// 
			// buttonYes
			// 
			this.buttonYes.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonYes.Location = new System.Drawing.Point(176, 72);
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.Size = new System.Drawing.Size(75, 23);
			this.buttonYes.TabIndex = 1;
			this.buttonYes.Text = "Yes";
			this.buttonYes.UseVisualStyleBackColor = false;
			// 
			// buttonNo
			// 
			this.buttonNo.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.buttonNo.Location = new System.Drawing.Point(264, 72);
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.Size = new System.Drawing.Size(75, 23);
			this.buttonNo.TabIndex = 2;
			this.buttonNo.Text = "No";
			this.buttonNo.UseVisualStyleBackColor = false;
			// 
			// CancelDialog
			// 
			this.AcceptButton = this.buttonNo;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.CancelButton = this.buttonNo;
			this.ClientSize = new System.Drawing.Size(360, 110);
			this.Controls.Add(this.buttonNo);
			this.Controls.Add(this.buttonYes);
			this.Controls.Add(this.labelQuestion);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CancelDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Leave the QuickBooks Conversion Tool";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
