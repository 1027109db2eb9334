// Stand-in for the installers of the tool and of the programs around it, which are outside
// programs that Mono lacks. It writes what they would leave on the machine, from a machine file
// (stubs/machine.txt) of one installed program a line:
//   qb <year> <flavor>   a QuickBooks target: HKLM\SOFTWARE\QBInstalls\<year - 1990>\<flavor>, with
//                        Path (its executable, qbw32.exe) and DataPath (its company folder)
//   peachtree <name>     a Peachtree product: an Uninstall entry whose DisplayName is <name>
//   atl                  the runtime patch: an Uninstall entry named as Utilities.IsATLPatchInstalled
//                        looks for it
//   oa                   Office Accounting: its loader assembly (stubs/Loader, built into bin/OA/)
//                        in the program folder, where OAEngineConnect.InstantiateLoader finds it
//   update <version>     the update site (stubs/UpdateSite, which the start command runs) offers
//                        <version>: the tool's last update check is set six days back, so that it
//                        checks again
// The tool itself is always installed: the registry value AppPath names the program folder, and
// the shell company files go into the template folder under the common documents folder.
// Entries that an earlier run wrote and that the file no longer lists are removed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

public static class Installer
{
    const string TOOL_KEY = @"Software\Intuit\QuickBooks\QBConversionTool";
    const string QB_KEY = @"SOFTWARE\QBInstalls";
    const string UNINSTALL_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
    const string OWN_ENTRY = "StandIn-";

    [DllImport("shell32.dll")]
    static extern int SHGetFolderPathA(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags, StringBuilder pszPath);

    public static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: mono Install.exe <machine file>");
            return 2;
        }
        Apply(AppDomain.CurrentDomain.BaseDirectory, File.ReadAllLines(args[0]));
        return 0;
    }

    public static void Apply(string programFolder, IEnumerable<string> machine)
    {
        StringBuilder commonDocuments = new StringBuilder(260);
        SHGetFolderPathA(IntPtr.Zero, 46, IntPtr.Zero, 0, commonDocuments);
        string companyFiles = Path.Combine(commonDocuments.ToString(), "Intuit/QuickBooks/Company Files");

        using (RegistryKey tool = Registry.LocalMachine.CreateSubKey(TOOL_KEY))
        {
            tool.SetValue("AppPath", programFolder.TrimEnd('/') + "/");
        }
        string templates = Path.Combine(companyFiles, "Conversion Tool Template Files");
        Directory.CreateDirectory(templates);
        foreach (string shell in Directory.GetFiles(Path.Combine(programFolder, "Shells")))
        {
            File.Copy(shell, Path.Combine(templates, Path.GetFileName(shell)), true);
        }

        Registry.LocalMachine.DeleteSubKeyTree(QB_KEY, false);
        using (RegistryKey uninstall = Registry.LocalMachine.CreateSubKey(UNINSTALL_KEY))
        {
            foreach (string entry in uninstall.GetSubKeyNames())
            {
                if (entry.StartsWith(OWN_ENTRY, StringComparison.OrdinalIgnoreCase))
                {
                    uninstall.DeleteSubKeyTree(entry);
                }
            }
        }

        string loader = Path.Combine(programFolder, "Loader.dll");
        File.Delete(loader);
        foreach (string line in machine)
        {
            string[] words = line.Trim().Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                continue;
            }
            string rest = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "qb":
                    string[] yearFlavor = rest.Split(' ');
                    int year = int.Parse(yearFlavor[0]);
                    using (RegistryKey qb = Registry.LocalMachine.CreateSubKey(QB_KEY + "\\" + (year - 1990) + "\\" + yearFlavor[1]))
                    {
                        qb.SetValue("Path", "/opt/QuickBooks " + year + "/" + yearFlavor[1] + "/qbw32.exe");
                        qb.SetValue("DataPath", companyFiles);
                    }
                    break;
                case "peachtree":
                    Uninstall(rest);
                    break;
                case "atl":
                    Uninstall("Microsoft Visual C++ 2005 Redistributable");
                    break;
                case "oa":
                    File.Copy(Path.Combine(programFolder, "OA", "Loader.dll"), loader, true);
                    break;
                case "update":
                    using (RegistryKey tool = Registry.LocalMachine.CreateSubKey(TOOL_KEY))
                    {
                        tool.SetValue("LastUpdateCheckDate", DateTime.Now.AddDays(-6).ToString());
                    }
                    break;
                default:
                    throw new ArgumentException("Unknown line in the machine file: " + line);
            }
        }
    }

    private static void Uninstall(string displayName)
    {
        using (RegistryKey entry = Registry.LocalMachine.CreateSubKey(UNINSTALL_KEY + "\\" + OWN_ENTRY + displayName))
        {
            entry.SetValue("DisplayName", displayName);
        }
    }
}
