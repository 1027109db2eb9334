/*
 * Base of the per-source company screens: it holds the text box and Browse button, while each
 * subclass supplies its own dialog, empty-choice message, title and text. The constructors take no
 * WizardData, so SetData must run before Accept, which reads and writes data. A subclass
 * constructor runs its own InitializeComponent after the base one has added the shared controls.
 */
using System.Windows.Forms;

namespace QBConversionTool
{
	/// <summary>
	/// The source-file screen of a source system: the user picks the company that the source's code
	/// reads, and data.SourceData takes it. An empty choice is refused.
	/// </summary>
	public abstract class WizSourceFile : WizardScreen, ISourceSpecificWizardScreen
	{
		protected System.Windows.Forms.TextBox textBoxSource;
		private System.Windows.Forms.Button buttonBrowse;

		protected WizSourceFile()
		{
			InitializeComponent();
		}

		public void SetData(ref WizardData data)
		{
			// Also shows the company already held, or an empty box when data.SourceData is null.
			this.data = data;
			textBoxSource.Text = data.SourceData;
		}

		// Asks for the company with the source's own dialog; null when the user cancels
		protected abstract string Browse();

		// What the user is told when nothing is chosen
		protected abstract string EmptyChoiceMessage { get; }

		protected override bool Accept()
		{
			// Surrounding spaces are ignored, and the trimmed text is what is stored.
			if (textBoxSource.Text.Trim().Length == 0)
			{
				MessageBox.Show(EmptyChoiceMessage, "QuickBooks Conversion Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			data.SourceData = textBoxSource.Text.Trim();
			return true;
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			// A null from Browse, meaning the dialog was cancelled, leaves the box as it was.
			string chosen = Browse();
			if (chosen != null)
			{
				textBoxSource.Text = chosen;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.textBoxSource = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxSource
			// 
			this.textBoxSource.Location = new System.Drawing.Point(24, 176);
			this.textBoxSource.Name = "textBoxSource";
			this.textBoxSource.Size = new System.Drawing.Size(364, 21);
			this.textBoxSource.TabIndex = 2;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonBrowse.Location = new System.Drawing.Point(400, 175);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
			this.buttonBrowse.TabIndex = 3;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.UseVisualStyleBackColor = false;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// WizSourceFile
			// 
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.textBoxSource);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}

	/// <summary>
	/// The Peachtree company: the folder that holds its CrystalReports.udl.
	/// </summary>
	public class WizPTSourceFile : WizSourceFile
	{
		public WizPTSourceFile()
		{
			InitializeComponent();
		}

		protected override string EmptyChoiceMessage
		{
			get { return "Please choose the folder of your Peachtree company."; }
		}

		protected override string Browse()
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.Description = "Choose the folder of your Peachtree company";
				return dialog.ShowDialog(this) == DialogResult.OK ? dialog.SelectedPath : null;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.labelTitle.Text = "Choose your Peachtree company";
			this.labelText.Text = "Choose the folder that holds the Peachtree company that you want to convert. "
				+ "Open the company in Peachtree first, so that its data can be read.";
			this.Name = "WizPTSourceFile";
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// The Office Accounting company file; its version and edition are checked when it is chosen.
	/// </summary>
	public class WizOASourceFile : WizSourceFile
	{
		public WizOASourceFile()
		{
			InitializeComponent();
		}

		protected override string EmptyChoiceMessage
		{
			get { return "Please choose your Office Accounting company file."; }
		}

		protected override bool Accept()
		{
			if (!base.Accept())
			{
				return false;
			}
			// Runs only after base.Accept has stored the new SourceData, so the data passed in
			// holds the chosen file; WizQBFile's Unsuitable check later reads the OAExpress set
			// here.
			data.OAExpress = OAEngineConnect.checkForOAExpress(data);
			return true;
		}

		protected override string Browse()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = "Choose your Office Accounting company file";
				return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.labelTitle.Text = "Choose your Office Accounting company file";
			this.labelText.Text = "Choose the Office Accounting company file that you want to convert.";
			this.Name = "WizOASourceFile";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
