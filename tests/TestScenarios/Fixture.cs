using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using QBConversionTool;

namespace TestScenarios
{
    /// <summary>
    /// Machines, companies and wizard data made up for a test.
    /// </summary>
    public static class Fixture
    {
        public static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The machine holds the tool and these programs, in the machine file's form
        /// (stubs/machine.txt), and no other.
        /// </summary>
        public static void Machine(params string[] programs)
        {
            Installer.Apply(ProgramFolder, programs);
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // A Peachtree company folder whose CrystalReports.udl holds this text
        public static string PTCompany(string udl)
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "CrystalReports.udl"), udl);
            return folder;
        }

        public const string BellUdl = "[oledb]\r\nProvider=MSDASQL.1;Persist Security Info=False;Data Source=BELLCO;\r\n";

        // An Office Accounting company file in the form that stubs/Loader reads
        public static string OACompany(int majorVersion, string sku)
        {
            string file = Path.Combine(NewFolder(), "Company.sbc");
            File.WriteAllText(file, "MajorVersion=" + majorVersion + "\nSku=" + sku + "\n");
            return file;
        }

        /// <summary>
        /// The wizard as the program makes it at its start.
        /// </summary>
        public static ConvertWizard Wizard()
        {
            return new ConvertWizard(new QBConnectivityTracking.Tracker());
        }

        // Calls a method of the wizard that the program calls from inside it
        public static object Call(ConvertWizard wizard, string method, params object[] args)
        {
            return typeof(ConvertWizard).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wizard, args);
        }

        public static SourceSystem Source(WizardData data, string name)
        {
            foreach (SourceSystem source in data.SourceSystems)
            {
                if (source.name == name)
                {
                    return source;
                }
            }
            throw new ArgumentException(name);
        }

        /// <summary>
        /// A machine with QuickBooks Pro 2011 and Peachtree 2011, and the data of a Peachtree
        /// company that the wizard has checked, to convert into a new company file.
        /// </summary>
        public static WizardData ReadyToConvert()
        {
            Machine("qb 2011 pro", "peachtree Peachtree Complete Accounting 2011");
            WizardData data = Wizard().data;
            data.SourceSystem = Source(data, "PeachTree");
            data.SourceData = PTCompany(BellUdl);
            data.InitInstalledPeachTreeProducts();
            new EngineConnect(ref data).CheckPTVersionInfo();
            data.TargetSystem = (QBVersion)data.installedQBVersions[0];
            data.QBCompanyFile = Path.Combine(NewFolder(), "Bell Co.QBW");
            data.InitSSConvertInfo();
            return data;
        }

        /// <summary>
        /// Runs a scenario of this program in a process of its own and returns what it wrote.
        /// </summary>
        public static string RunScenario(params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(ProgramFolder, "TestScenarios.exe") + "\" " + String.Join(" ", args));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                }
                return output;
            }
        }
    }
}
