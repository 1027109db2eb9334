/*
 * Target screen: the constructor fills the drop-down from data.installedQBVersions and preselects
 * the current target, OnLoad quits the tool when no version suits the source, and Accept checks
 * the path and the chosen version before it writes them to data. Unsuitable, used by both, reads
 * data.SourceSystem and data.OAExpress, so earlier screens must have set those.
 */
using System.Collections;
using System.Windows.Forms;

namespace QBConversionTool
{
	/// <summary>
	/// The user picks the installed QuickBooks to convert to (data.TargetSystem) and the path of the
	/// new company file (data.QBCompanyFile). An Office Accounting company that is not of the Express
	/// edition cannot be converted to Simple Start.
	/// </summary>
	public class WizQBFile : WizardScreen
	{
		private System.Windows.Forms.ComboBox comboVersion;
		private System.Windows.Forms.Label labelFile;
		private System.Windows.Forms.TextBox textBoxFile;
		private System.Windows.Forms.Button buttonBrowse;

		public WizQBFile(ref WizardData data) : base(ref data)
		{
			InitializeComponent();
			foreach (QBVersion version in data.installedQBVersions)
			{
				comboVersion.Items.Add(version);
			}
			// Items[0] needs at least one installed version; a target that is not among them falls
			// back to the first.
			comboVersion.SelectedItem = comboVersion.Items.Contains(data.TargetSystem) ? data.TargetSystem : comboVersion.Items[0];
			textBoxFile.Text = data.QBCompanyFile;
		}

		// A Simple Start target for an Office Accounting company that is not of the Express edition
		private bool Unsuitable(QBVersion version)
		{
			// IndexOf with a string is case-sensitive, so the flavor must hold "atom" in lower
			// case, anywhere in it.
			return data.SourceSystem.name == "OA" && !data.OAExpress && version.flavor.IndexOf("atom", 0) > -1;
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			// Returns at the first suitable version; only when every version is unsuitable, or the
			// list is empty, does the tool log, record the result and quit.
			foreach (QBVersion version in data.installedQBVersions)
			{
				if (!Unsuitable(version))
				{
					return;
				}
			}
			Utilities.LogMessage(data.LogFileToUse, "WizQBFile.cs; OnLoad(); No installed version suits the source");
			data.Tracker.Result = "No suitable QB installation found";
			Utilities.ShowErrorAndQuit(ref data, ErrorDialog.ErrorMessage.NO_VALID_QB_FOUND_ERROR);
		}

		protected override bool Accept()
		{
			QBVersion version = (QBVersion)comboVersion.SelectedItem;
			if (textBoxFile.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter the path of the new QuickBooks company file.", "QuickBooks Conversion Tool",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			if (Unsuitable(version))
			{
				using (ErrorDialog error = new ErrorDialog(ErrorDialog.ErrorMessage.OAP_SS_ERROR))
				{
					error.ShowDialog();
				}
				return false;
			}
			// Data changes only after both checks pass, and InitSSConvertInfo runs after the new
			// target and path are stored.
			data.TargetSystem = version;
			data.QBCompanyFile = textBoxFile.Text.Trim();
			data.InitSSConvertInfo();
			return true;
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Title = "Save the new QuickBooks company file as";
				dialog.Filter = "QuickBooks company files (*.QBW)|*.QBW";
				dialog.DefaultExt = "QBW";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					textBoxFile.Text = dialog.FileName;
				}
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.comboVersion = new System.Windows.Forms.ComboBox();
			this.labelFile = new System.Windows.Forms.Label();
			this.textBoxFile = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// comboVersion
			// 
			this.comboVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboVersion.Location = new System.Drawing.Point(24, 104);
			this.comboVersion.Name = "comboVersion";
			this.comboVersion.Size = new System.Drawing.Size(364, 21);
			this.comboVersion.TabIndex = 2;
			// 
			// labelFile
			// 
			this.labelFile.Location = new System.Drawing.Point(24, 152);
			this.labelFile.Name = "labelFile";
			this.labelFile.Size = new System.Drawing.Size(452, 16);
			this.labelFile.TabIndex = 3;
			this.labelFile.Text = "The new company file:";
			// 
			// textBoxFile
			// 
			this.textBoxFile.Location = new System.Drawing.Point(24, 176);
			this.textBoxFile.Name = "textBoxFile";
			this.textBoxFile.Size = new System.Drawing.Size(364, 21);
			this.textBoxFile.TabIndex = 4;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonBrowse.Location = new System.Drawing.Point(400, 175);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
			this.buttonBrowse.TabIndex = 5;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.UseVisualStyleBackColor = false;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// WizQBFile
			// 
			this.labelText.Size = new System.Drawing.Size(452, 24);
			this.labelText.Text = "Convert to this QuickBooks:";
			this.labelTitle.Text = "Choose QuickBooks and the new company file";
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.textBoxFile);
			this.Controls.Add(this.labelFile);
			this.Controls.Add(this.comboVersion);
			this.Name = "WizQBFile";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
