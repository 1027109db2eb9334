/*
 * Drives the wizard's forms through the User recorder, which takes one scripted action for each
 * form that opens and records the form's name or dialog text in Seen. One test walks the whole
 * wizard forward and back across both source products and two cancels. Others check that the
 * source file and target screens refuse bad input. The last two check how ErrorDialog fills and
 * sizes itself for particular messages.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QBConversionTool;
using TestScenarios;
using Xunit;

namespace QBConversionTool.Tests
{
    public class WizardTests
    {
        [Fact]
        public void TheWizardWalksItsScreensForwardAndBack()
        {
            // Only QuickBooks and Peachtree exist at first, so the security patch screen refuses
            // to go on until the machine is changed mid-run.
            Fixture.Machine("qb 2011 pro", "peachtree Peachtree Complete Accounting 2011");
            string ptCompany = Fixture.PTCompany(Fixture.BellUdl);
            string oaCompany = Fixture.OACompany(3, "BASIC");
            ConvertWizard wizard = Fixture.Wizard();
            // installedQBVersionsCount is private and static, so it is set by reflection and stays
            // at 1 for every later wizard in this process.
            typeof(ConvertWizard).GetField("installedQBVersionsCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 1);

            // The 25 actions match the 25 entries in Seen. While the patch refusal is open, the
            // machine gains the 'atl' and 'oa' entries, so the repeated Next passes. The wizard
            // then goes through the Peachtree path to WizQBPrefs, backs out five screens to
            // WizSource, and switches to Office Accounting. After that it goes forward to
            // WizConfirm, steps back once, then cancels twice: the first cancel is answered No and
            // the second Yes.
            using (User user = new User(
                User.Click("buttonOK"), User.Next, User.Next,
                User.Next, // the patch is not installed yet: refused
                form => { Fixture.Machine("qb 2011 pro", "peachtree Peachtree Complete Accounting 2011", "atl", "oa"); User.Dismiss(form); },
                User.Next,
                User.Then(User.Type("textBoxSource", ptCompany), User.Next), User.Next,
                User.Then(User.Type("textBoxFile", Path.Combine(Fixture.NewFolder(), "New.QBW")), User.Next), User.Next,
                User.Back, User.Back, User.Back, User.Back, User.Back,
                User.Then(form => ((RadioButton)form.Controls.Find("radioSourceOA", true)[0]).Checked = true, User.Next),
                User.Then(User.Type("textBoxSource", oaCompany), User.Next), User.Next, User.Next, User.Next,
                User.Back, User.Next,
                User.Click("buttonCancel"), User.Click("buttonNo"),
                User.Click("buttonCancel"), User.Click("buttonYes")))
            {
                Fixture.Call(wizard, "RunWizard");
                // On the Peachtree path WizDataImportPrefs leads to WizQBPrefs; on the Office
                // Accounting path it leads to WizConfirm. After the No answer WizConfirm
                // reappears; the Yes answer ends the run.
                Assert.Equal(new[] {
                    "ErrorDialog: We suggest that you perform the following steps before proceeding with the QuickBooks Conversion Tool.",
                    "WizStart", "WizSource", "WizInstallSecurityPatch", "MessageBox", "WizInstallSecurityPatch",
                    "WizPTSourceFile", "WizSourcePrefs", "WizQBFile", "WizDataImportPrefs", "WizQBPrefs",
                    "WizDataImportPrefs", "WizQBFile", "WizSourcePrefs", "WizPTSourceFile", "WizSource",
                    "WizOASourceFile", "WizSourcePrefs", "WizQBFile", "WizDataImportPrefs", "WizConfirm",
                    "WizDataImportPrefs", "WizConfirm", "CancelDialog", "WizConfirm", "CancelDialog" }, user.Seen);
            }
            // Cancelling keeps the last choices in data: Office Accounting and its company path.
            Assert.Equal("OA", wizard.data.SourceSystem.name);
            Assert.Equal(oaCompany, wizard.data.SourceData);
        }

        [Fact]
        public void ASourceFileScreenRefusesAnEmptyChoice()
        {
            WizardData data = Fixture.Wizard().data;
            data.SourceSystem = Fixture.Source(data, "PeachTree");
            WizPTSourceFile screen = new WizPTSourceFile();
            // SetData takes the data by ref, and the chosen path is later read back from this same
            // object.
            screen.SetData(ref data);
            // Next with an empty box shows a message box. Dismissing it returns to the screen, and
            // a typed path with Next closes the screen with OK.
            using (User user = new User(User.Next, User.Dismiss, User.Then(User.Type("textBoxSource", "/data/Bell"), User.Next)))
            {
                Assert.Equal(DialogResult.OK, screen.ShowDialog());
                Assert.Equal(new[] { "WizPTSourceFile", "MessageBox", "WizPTSourceFile" }, user.Seen);
            }
            Assert.Equal("/data/Bell", data.SourceData);
        }

        [Fact]
        public void TheTargetScreenRefusesAnEmptyPathAndSimpleStartForOfficeAccountingPro()
        {
            // Two installs give the version combo two entries; index 1 is the 2012 Simple Start
            // entry.
            Fixture.Machine("qb 2011 pro", "qb 2012 atom");
            WizardData data = Fixture.Wizard().data;
            data.SourceSystem = Fixture.Source(data, "OA");
            // A non-Express Office Accounting source cannot be converted to Simple Start, so
            // picking index 1 is refused.
            data.OAExpress = false;
            WizQBFile screen = new WizQBFile(ref data);
            // An empty path is refused first; then the Simple Start choice is refused with an
            // error dialog; then index 0 with the path is accepted.
            using (User user = new User(
                User.Next, User.Dismiss,
                User.Then(User.Type("textBoxFile", "/data/New.QBW"), form => ((ComboBox)form.Controls.Find("comboVersion", true)[0]).SelectedIndex = 1, User.Next),
                User.Dismiss,
                User.Then(form => ((ComboBox)form.Controls.Find("comboVersion", true)[0]).SelectedIndex = 0, User.Next)))
            {
                Assert.Equal(DialogResult.OK, screen.ShowDialog());
                Assert.Equal(new[] { "WizQBFile", "MessageBox", "WizQBFile",
                    "ErrorDialog: Problem: The Conversion Tool is unable to convert your software to QuickBooks Simple Start.", "WizQBFile" }, user.Seen);
            }
            Assert.Equal("QuickBooks Pro 2011", data.TargetSystem.name);
            Assert.Equal("/data/New.QBW", data.QBCompanyFile);
        }

        [Fact]
        public void ListLimitMessagesNameTheListAndItsLimitAndGrowTheDialog()
        {
            // The parameterless dialog is the baseline that the sized dialogs are measured
            // against.
            ErrorDialog plain = new ErrorDialog();
            ErrorDialog customer = new ErrorDialog(ErrorDialog.ErrorMessage.LIST_LIMIT_CUSTOMER);
            ErrorDialog enterprise = new ErrorDialog(ErrorDialog.ErrorMessage.LIST_LIMIT_MULTIPLE_ES);

            Assert.Equal("Problem:\nYour Customer list exceeds the maximum number of entries that can be converted to QuickBooks.", customer.labelProblem.Text);
            Assert.Contains("Your Customer list cannot include more that 10,000 entries.", customer.labelSolution.Text);
            // The [LIST NAME] placeholder must be replaced by the list name, never shown as it is.
            Assert.DoesNotContain("[LIST NAME]", customer.labelSolution.Text);
            Assert.Contains("Your Master list cannot include more that 29,000 entries.", enterprise.labelSolution.Text);
            // A list-limit message makes the dialog and its solution label 50 pixels taller;
            // PT_CONNECT_ERROR makes the dialog 170 taller.
            Assert.Equal(plain.Height + 50, customer.Height);
            Assert.Equal(plain.labelSolution.Height + 50, customer.labelSolution.Height);
            Assert.Equal(plain.Height + 170, new ErrorDialog(ErrorDialog.ErrorMessage.PT_CONNECT_ERROR).Height);
        }

        [Fact]
        public void OnlyTheInitialAndNoValidVersionMessagesAddTheirWidgets()
        {
            ErrorDialog initial = new ErrorDialog(ErrorDialog.ErrorMessage.INITIAL_MESSAGE);
            ErrorDialog noValid = new ErrorDialog(ErrorDialog.ErrorMessage.NO_VALID_QB_FOUND_ERROR);
            ErrorDialog plain = new ErrorDialog(ErrorDialog.ErrorMessage.QB_RUNNING);

            // labelSolution2 is created only for INITIAL_MESSAGE and stays null for the other
            // messages.
            Assert.NotNull(initial.labelSolution2);
            // Find with false searches only the dialog's direct children: linkLabel1 appears only
            // for the initial message, and linkLabelNoValidQbFound only for
            // NO_VALID_QB_FOUND_ERROR.
            Assert.Single(initial.Controls.Find("linkLabel1", false));
            Assert.Empty(initial.Controls.Find("linkLabelNoValidQbFound", false));
            Assert.Single(noValid.Controls.Find("linkLabelNoValidQbFound", false));
            Assert.Null(noValid.labelSolution2);
            Assert.Null(plain.labelSolution2);
            Assert.Empty(plain.Controls.Find("linkLabel1", false));
        }
    }
}
