using System;
using System.IO;
using System.Windows.Forms;
using QBConversionTool;

namespace TestScenarios
{
    /// <summary>
    /// Runs one error path of the program in this process, because Utilities.ShowErrorAndQuit ends
    /// the process that it runs in. Each form that opens is written to standard output and closed.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            using (User user = new User())
            {
                user.Noted = Console.WriteLine;
                Run(args);
            }
            Console.WriteLine("Returned");
            return 0;
        }

        private static void Run(string[] args)
        {
            WizardData data;
            switch (args[0])
            {
                case "pt-unsupported":
                    Fixture.Machine("qb 2011 pro", "peachtree Peachtree Accounting 2005");
                    data = Fixture.Wizard().data;
                    data.SourceSystem = Fixture.Source(data, "PeachTree");
                    data.InitInstalledPeachTreeProducts();
                    new EngineConnect(ref data).CheckPTVersionInfo();
                    break;
                case "oa-unsupported":
                case "oa-missing":
                    Fixture.Machine("qb 2011 pro", args[0] == "oa-missing" ? "# no oa" : "oa");
                    data = Fixture.Wizard().data;
                    data.SourceSystem = Fixture.Source(data, "OA");
                    data.SourceData = Fixture.OACompany(7, "PROFESSIONAL");
                    OAEngineConnect.checkForOAExpress(data);
                    break;
                case "missing-lgb":
                    data = Fixture.ReadyToConvert();
                    Console.WriteLine("Company: " + data.QBCompanyFile);
                    File.Delete(data.toolInstallInfo.shellDir + "Shell2011.LGB");
                    new EngineConnect(ref data).DoConvertStep();
                    break;
                case "sdk-retry":
                    data = Fixture.ReadyToConvert();
                    Console.WriteLine("Log: " + data.LogFileToUse);
                    data.m_wrapperDllobj.Initialize();
                    Utilities.OpenQBSDK(ref data, ref data.m_wrapperDllobj);
                    break;
            }
        }
    }
}
