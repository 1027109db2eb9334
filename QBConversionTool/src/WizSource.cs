/*
 * Source screen that builds one radio button per entry of data.SourceSystems at run time and, on
 * Accept, copies the checked one into data.SourceSystem.
 */
using System.Windows.Forms;

namespace QBConversionTool
{
	/// <summary>
	/// The user picks the accounting program to convert from, one of data.SourceSystems.
	/// </summary>
	public class WizSource : WizardScreen
	{
		private RadioButton[] sourceButtons;

		public WizSource(ref WizardData data) : base(ref data)
		{
			InitializeComponent();
			sourceButtons = new RadioButton[data.SourceSystems.Count];
			for (int i = 0; i < sourceButtons.Length; i++)
			{
				SourceSystem source = (SourceSystem)data.SourceSystems[i];
				sourceButtons[i] = new RadioButton();
				// Buttons stack 28 pixels apart from y 112, so the third (i = 2) sits at 168, with
				// tab indexes counting from 2.
				sourceButtons[i].Location = new System.Drawing.Point(40, 112 + 28 * i);
				sourceButtons[i].Name = "radioSource" + source.name;
				sourceButtons[i].Size = new System.Drawing.Size(400, 24);
				sourceButtons[i].TabIndex = 2 + i;
				sourceButtons[i].Text = source.description;
				// With no source chosen yet the first button is checked; otherwise the current
				// source's button is.
				sourceButtons[i].Checked = data.SourceSystem == null ? i == 0 : source == data.SourceSystem;
				this.Controls.Add(sourceButtons[i]);
			}
		}

		protected override bool Accept()
		{
			for (int i = 0; i < sourceButtons.Length; i++)
			{
				SourceSystem source = (SourceSystem)data.SourceSystems[i];
				// Rechecking the source already held keeps data.SourceData.
				if (sourceButtons[i].Checked && source != data.SourceSystem)
				{
					// A company chosen for the other source is no company of this one.
					data.SourceSystem = source;
					data.SourceData = null;
				}
			}
			return true;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.labelTitle.Text = "Choose the program to convert from";
			this.labelText.Size = new System.Drawing.Size(452, 24);
			this.labelText.Text = "Which accounting program holds the company data that you want to convert?";
			this.Name = "WizSource";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
