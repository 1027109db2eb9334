/*
 * Tests that run the conversion on Fixture.ReadyToConvert data or through Fixture.RunScenario,
 * checking what each step leaves behind: the company file and its LGB file, SDK sessions counted
 * by RequestProcessor.OpenSessions, the QBCT_DSN ODBC key, log files and the tracked result.
 * Scenario output is read as lines, where the first carries a path and later ones the dialogs
 * shown.
 */
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using QBConversionTool;
using QBXMLRP2;
using TestScenarios;
using Xunit;

namespace QBConversionTool.Tests
{
    public class ConversionTests
    {
        private const string DSN_KEY = @"SOFTWARE\ODBC\ODBC.INI\QBCT_DSN";

        [Fact]
        public void APeachtreeCompanyIsConvertedIntoANewCompanyFile()
        {
            WizardData data = Fixture.ReadyToConvert();
            // Path.ChangeExtension swaps only the last extension, so a.QBW gives a.LGB in the same
            // folder.
            string lgb = Path.ChangeExtension(data.QBCompanyFile, ".LGB");

            // DoConvertStep runs the whole conversion; the asserts after it check that it also
            // closed the session, removed the DSN key and the temp log folder, and set
            // FinalLogFilePath.
            Assert.True(new EngineConnect(ref data).DoConvertStep());

            Assert.True(File.Exists(data.QBCompanyFile));
            Assert.True(File.Exists(lgb));
            Assert.Equal(0, RequestProcessor.OpenSessions);
            Assert.Null(Registry.LocalMachine.OpenSubKey(DSN_KEY));
            Assert.False(Directory.Exists(data.TempLogFilePath));
            Assert.Contains("QBSDK Ticket = ", File.ReadAllText(data.LogFileToUse));
            // The folder name comes from the fixture's company, so the final log path is
            // LogFileRoot plus that name and a backslash.
            Assert.Equal(data.toolInstallInfo.LogFileRoot + "BellCo\\", data.FinalLogFilePath);
            Assert.Equal("Success", data.Tracker.Result);
        }

        [Fact]
        public void OnlyVersion16AndUpGetTheLGBFileBesideTheCompanyFile()
        {
            WizardData data = Fixture.ReadyToConvert();
            string lgb = Path.ChangeExtension(data.QBCompanyFile, ".LGB");
            // TargetSystem is changed in place, and the second call runs on the path that the
            // first already filled.
            data.TargetSystem.majorVersion = 15;
            Assert.True(Utilities.SetupQBCompanyFile(ref data));
            Assert.True(File.Exists(data.QBCompanyFile));
            Assert.False(File.Exists(lgb));

            data.TargetSystem.majorVersion = 16;
            Assert.True(Utilities.SetupQBCompanyFile(ref data));
            Assert.True(File.Exists(lgb));
        }

        [Fact]
        public void TheSDKSessionOpensOnTheCompanyFileAndIsRetriedOnceAfterAnUpdate()
        {
            WizardData data = Fixture.ReadyToConvert();
            Utilities.SetupQBCompanyFile(ref data);
            // Initialize runs before OpenQBSDK; the count must be 1 while the session is open and
            // 0 after CloseQBSDK.
            data.m_wrapperDllobj.Initialize();
            Assert.True(Utilities.OpenQBSDK(ref data, ref data.m_wrapperDllobj));
            Assert.Equal(1, RequestProcessor.OpenSessions);
            Utilities.CloseQBSDK(ref data, ref data.m_wrapperDllobj);
            Assert.Equal(0, RequestProcessor.OpenSessions);

            // Without the company file no ticket comes, before or after the update company.
            string[] output = Fixture.RunScenario("sdk-retry").Split('\n');
            Assert.Equal("ErrorDialog: Problem: The Conversion Tool has experienced a problem importing data into your new QuickBooks file.", output[1]);
            string log = File.ReadAllText(output[0].Substring("Log: ".Length));
            // Splitting on the word gives 2 pieces only when it occurs exactly once.
            Assert.Equal(2, log.Split(new[] { "UpdateCompanySilently" }, System.StringSplitOptions.None).Length);
            Assert.Contains("qbsdkTicket is empty", log);
        }

        [Fact]
        public void QuickBooksRunningEndsTheConversionAndTheStatusScreenEvenWhenThatShowsLater()
        {
            string quickBooks = Path.Combine(Fixture.NewFolder(), "qbw32");
            // A copy of sleep named qbw32, run for 60 seconds, is the running QuickBooks that the
            // scenario must detect.
            File.Copy("/bin/sleep", quickBooks);
            using (Process running = Process.Start(quickBooks, "60"))
            {
                try
                {
                    // The status screen closes as it shows, whether or not the user saw it
                    string[] output = Fixture.RunScenario("qb-running").Replace("WizStatus\n", "").Split('\n');
                    Assert.Equal(new[] { "ErrorDialog: Problem: Conversion tool cannot continue while QuickBooks is running.", "Cancel", "Returned", "" }, output);
                }
                finally
                {
                    // Killed in finally, so the copied process ends even when an assert fails.
                    running.Kill();
                }
            }
        }

        [Fact]
        public void AbortCodesMapToTheirListLimitMessages()
        {
            Assert.Equal(ErrorDialog.ErrorMessage.LIST_LIMIT_MASTER, Utilities.AbortStringToErrorMessage("10002"));
            Assert.Equal(ErrorDialog.ErrorMessage.LIST_LIMIT_CUSTOMER, Utilities.AbortStringToErrorMessage("10003"));
            // 10003 and 10013 share one message, and 10008 gets DEFAULT_ERROR.
            Assert.Equal(ErrorDialog.ErrorMessage.LIST_LIMIT_CUSTOMER, Utilities.AbortStringToErrorMessage("10013"));
            Assert.Equal(ErrorDialog.ErrorMessage.LIST_LIMIT_MASTER_ES, Utilities.AbortStringToErrorMessage("10011"));
            Assert.Equal(ErrorDialog.ErrorMessage.LIST_LIMIT_MULTIPLE_ES, Utilities.AbortStringToErrorMessage("10019"));
            Assert.Equal(ErrorDialog.ErrorMessage.DEFAULT_ERROR, Utilities.AbortStringToErrorMessage("10008"));
        }

        [Fact]
        public void CleanupOnErrorEndsTheSessionAndRemovesTheDSNAndTheHalfMadeFiles()
        {
            WizardData data = Fixture.ReadyToConvert();
            Utilities.SetupQBCompanyFile(ref data);
            // Empty .ND and .TLG files, a DSN and an open session are what CleanupOnError must
            // undo.
            File.WriteAllText(data.QBCompanyFile + ".ND", "");
            File.WriteAllText(data.QBCompanyFile + ".TLG", "");
            data.SystemDSN = new SystemDSNManager();
            data.SystemDSN.CreateSystemDSN(EngineConnect.DSN_NAME, "BELLCO");
            data.m_wrapperDllobj.Initialize();
            Utilities.OpenQBSDK(ref data, ref data.m_wrapperDllobj);

            Utilities.CleanupOnError(ref data);

            Assert.Equal(0, RequestProcessor.OpenSessions);
            Assert.Null(Registry.LocalMachine.OpenSubKey(DSN_KEY));
            // An empty folder means the company file itself is removed too.
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(data.QBCompanyFile)));
        }

        [Fact]
        public void AMissingShellFileEndsTheToolAndLeavesNoCompanyFile()
        {
            string[] output = Fixture.RunScenario("missing-lgb").Split('\n');
            Assert.Equal("ErrorDialog: Problem: Your conversion tool was not installed properly.", output[1]);
            Assert.False(File.Exists(output[0].Substring("Company: ".Length)));
            // The tracked record must end with the result and an empty CompetitorProduct.
            Assert.EndsWith("Result=LGB file missing; CompetitorProduct=\n", SourceTests.Tracked());
        }
    }
}
