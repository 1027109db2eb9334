/*
 * Tests how the tool recognises a source accounting product: a Peachtree company's version and
 * database name, an Office Accounting company's version and Express flag, and the failures when
 * the product is missing or unsupported or its UDL has no data source. Each test sets up a
 * simulated machine through Fixture and runs the real wizard or engine code. It then checks the
 * data fields, the forms that the User recorder saw and the tracking log.
 */
using System.Reflection;
using QBConversionTool;
using TestScenarios;
using Xunit;

namespace QBConversionTool.Tests
{
    public class SourceTests
    {
        [Fact]
        public void APeachtreeCompanyHasTheInstalledVersionAndTheDatabaseThatItsUdlNames()
        {
            // Both a 2010 and a 2011 Peachtree product are installed, and the assertion below
            // expects the version check to report 2011.
            Fixture.Machine("qb 2011 pro", "peachtree Peachtree Complete Accounting 2010", "peachtree Peachtree Pro Accounting 2011");
            WizardData data = Fixture.Wizard().data;
            data.SourceSystem = Fixture.Source(data, "PeachTree");
            data.InitInstalledPeachTreeProducts();
            new EngineConnect(ref data).CheckPTVersionInfo();

            Assert.Equal("2011", data.SourceDataVersion);
            Assert.Equal("BELLCO", Utilities.getPTDatabaseName(Fixture.PTCompany(Fixture.BellUdl)));
        }

        [Fact]
        public void AnOfficeAccountingCompanyTellsItsVersionAndWhetherItIsExpress()
        {
            Fixture.Machine("qb 2011 pro", "oa");
            WizardData data = Fixture.Wizard().data;
            data.SourceSystem = Fixture.Source(data, "OA");
            data.SourceData = Fixture.OACompany(3, "BASIC");
            // checkForOAExpress returns the Express flag and, as the next asserts show, also
            // writes the version and the tracker's product name into data.
            Assert.True(OAEngineConnect.checkForOAExpress(data));
            Assert.Equal("3", data.SourceDataVersion);
            Assert.Equal("BASIC 2008", data.Tracker.CompetitorProduct);

            // The same data is reused with a version 4 Professional company; the flag turns false
            // and the version is overwritten.
            data.SourceData = Fixture.OACompany(4, "PROFESSIONAL");
            Assert.False(OAEngineConnect.checkForOAExpress(data));
            Assert.Equal("4", data.SourceDataVersion);
        }

        [Fact]
        public void ASourceNeedsItsProductInstalled()
        {
            Fixture.Machine("qb 2011 pro");
            ConvertWizard wizard = Fixture.Wizard();
            wizard.data.SourceSystem = Fixture.Source(wizard.data, "PeachTree");
            using (User user = new User())
            {
                // GetNext is private, so it is invoked by reflection. With no Peachtree installed,
                // the step after ChooseSourceFile is None and a message box appears instead of a
                // new screen.
                object next = typeof(ConvertWizard).GetMethod("GetNext", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(wizard, new object[] { WizardScreenID.ChooseSourceFile });
                Assert.Equal(WizardScreenID.None, next);
                Assert.Equal(new[] { "MessageBox" }, user.Seen);
            }
            Assert.Equal("No Peachtree installation found", wizard.data.Tracker.Result);

            // RunScenario returns the dialogs shown, one line each; Tracked then reads what the
            // tracker logged for that run.
            Assert.Equal("ErrorDialog: Problem: Your conversion encountered an unexpected error.\n", Fixture.RunScenario("oa-missing"));
            Assert.EndsWith("Result=Unable to instantiate SBA/OA Loader object; CompetitorProduct=\n", Tracked());
        }

        [Fact]
        public void AnUnsupportedVersionEndsTheToolWithItsMessage()
        {
            Assert.Equal("ErrorDialog: We're sorry. Conversion Tool does not support the version of PeachTree you've chosen.\n",
                Fixture.RunScenario("pt-unsupported"));
            Assert.EndsWith("Result=Peachtree version not supported; CompetitorProduct=\n", Tracked());

            Assert.Equal("ErrorDialog: Problem: Your conversion encountered an unexpected error.\n", Fixture.RunScenario("oa-unsupported"));
            Assert.EndsWith("Result=Error when checking for OA Express; CompetitorProduct=\n", Tracked());
        }

        [Fact]
        public void AUdlFileWithoutADataSourceGivesNoDatabaseName()
        {
            using (User user = new User())
            {
                // The UDL has a provider and a catalog but no data source, so the name comes back
                // empty and an error dialog is shown.
                Assert.Equal("", Utilities.getPTDatabaseName(Fixture.PTCompany("[oledb]\r\nProvider=MSDASQL.1;Initial Catalog=BELLCO\r\n")));
                Assert.Equal(new[] { "ErrorDialog: Problem: Your conversion encountered an unexpected error." }, user.Seen);
            }
        }

        /// <summary>
        /// Reads the whole tracking log; callers check only its end, where the latest run's result
        /// and product stand.
        /// </summary>
        internal static string Tracked()
        {
            return System.IO.File.ReadAllText(QBConnectivityTracking.Tracker.LogFile);
        }
    }
}
