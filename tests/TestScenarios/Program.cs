using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using QBConversionTool;

namespace TestScenarios
{
    /// <summary>
    /// Runs one error path of the program in this process, because Utilities.ShowErrorAndQuit ends
    /// the process that it runs in. Each form that opens is written to standard output and closed;
    /// in the update scenario the first is answered with the third argument, where one is given.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Action<Form>[] answer = { form => form.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), args[2]) };
            using (User user = new User(args.Length > 2 ? answer : new Action<Form>[0]))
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
                case "qb-running":
                    // With QuickBooks running the conversion ends once its message is answered,
                    // before the status screen is made
                    data = Fixture.ReadyToConvert();
                    ConvertWizard wizard = Fixture.Wizard();
                    wizard.data = data;
                    Fixture.Call(wizard, "GetNext", WizardScreenID.ChooseSourceFile);
                    Fixture.Call(wizard, "GetNext", WizardScreenID.Confirm);
                    while (data.Tracker.Result != "QuickBooks is running")
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    Thread.Sleep(1000);
                    Console.WriteLine(Fixture.Call(wizard, "ShowScreen", WizardScreenID.Status));
                    break;
                case "update":
                    // The program as it starts, with the update site offering version args[1]
                    Fixture.Machine("qb 2011 pro", "update " + args[1]);
                    ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Fixture.ProgramFolder, "UpdateSite.exe") + "\" " + args[1]);
                    start.UseShellExecute = false;
                    start.RedirectStandardOutput = true;
                    using (Process site = Process.Start(start))
                    {
                        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + site.StandardOutput.ReadLine());
                        typeof(ConvertWizard).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                        site.Kill();
                    }
                    // Named as SkipAutoUpdate names it: Mono keeps a key's values per name in a process
                    using (RegistryKey tool = Registry.LocalMachine.OpenSubKey(@"Software\Intuit\QuickBooks\QBConversionTool\"))
                    {
                        Console.WriteLine("Last update check " + DateTime.Now.Subtract(Convert.ToDateTime(tool.GetValue("LastUpdateCheckDate"))).Days + " days ago");
                    }
                    break;
            }
        }
    }
}
