// Replacement for the QBInstanceFinder library (outside code): finds the installed and the running
// instances of the target accounting program. An installed instance is a registry key
// HKLM\SOFTWARE\QBInstalls\<major version>\<flavor> whose value Path names the program's
// executable (stubs/Install writes these keys). An instance runs while a process named like that
// executable runs. The running program's COM interface is the stand-in that answers the ProgID
// QuickBooks.Application (stubs/QuickBooks).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace QBInstanceFinder
{
    /// <summary>
    /// Each lookup reads the registry again through InstalledInstanceInfo.All, so keys that
    /// Installer.Apply writes between calls are seen. GetInstallation matches flavor and major
    /// version by exact equality, and GetInstallationFromPath matches the path ignoring case;
    /// either throws ArgumentException when nothing matches. RunningInstanceFinder takes the first
    /// installation, in the order the registry lists them, whose executable name has a live
    /// process, and otherwise throws COMException carrying NO_DATA.
    /// </summary>
    public enum FLAVORMATCHTYPE { FLAVORMATCHTYPE_Exact }
    public enum VERSIONMATCHTYPE { VERSIONMATCHTYPE_ExactHigh }
    public enum VERSIONTYPE { VERSIONTYPE_FileVersion }

    public interface IInstalledInstanceInfo
    {
        string exePath { get; }
    }

    public interface IInstalledInstanceInfo2 : IInstalledInstanceInfo
    {
        int majorVersion { get; }
        IRunningInstanceInfo Launch();
    }

    public interface IRunningInstanceInfo
    {
        object GetCOMInterface();
    }

    public class InstalledInstanceInfo : IInstalledInstanceInfo2
    {
        public const string RootKey = @"SOFTWARE\QBInstalls";

        public string flavor;
        private readonly int major;
        private readonly string path;

        internal InstalledInstanceInfo(string flavor, int major, string path)
        {
            this.flavor = flavor;
            this.major = major;
            this.path = path;
        }

        public string exePath { get { return path; } }
        public int majorVersion { get { return major; } }

        /// <summary>
        /// The target program is a host that is not rebuilt here: launching it hands out the running
        /// instance whose COM interface is the stand-in.
        /// </summary>
        public IRunningInstanceInfo Launch()
        {
            return new RunningInstanceInfo(this);
        }

        /// <summary>
        /// Every installation that the registry holds.
        /// </summary>
        internal static List<InstalledInstanceInfo> All()
        {
            List<InstalledInstanceInfo> all = new List<InstalledInstanceInfo>();
            using (RegistryKey root = Registry.LocalMachine.OpenSubKey(RootKey))
            {
                if (root == null)
                {
                    return all;
                }
                foreach (string major in root.GetSubKeyNames())
                {
                    using (RegistryKey versionKey = root.OpenSubKey(major))
                    {
                        foreach (string flavor in versionKey.GetSubKeyNames())
                        {
                            using (RegistryKey flavorKey = versionKey.OpenSubKey(flavor))
                            {
                                object exe = flavorKey.GetValue("Path");
                                int number;
                                if (exe != null && int.TryParse(major, out number))
                                {
                                    all.Add(new InstalledInstanceInfo(flavor, number, exe.ToString()));
                                }
                            }
                        }
                    }
                }
            }
            return all;
        }
    }

    public class InstalledInstanceFinder
    {
        public IInstalledInstanceInfo GetInstallation(string flavor, FLAVORMATCHTYPE flavorMatch, int majorVersion,
            VERSIONMATCHTYPE versionMatch, VERSIONTYPE versionType)
        {
            foreach (InstalledInstanceInfo info in InstalledInstanceInfo.All())
            {
                if (info.flavor == flavor && info.majorVersion == majorVersion)
                {
                    return info;
                }
            }
            throw new ArgumentException("No Matching Instance Found");
        }

        public IInstalledInstanceInfo GetInstallationFromPath(string exePath)
        {
            foreach (InstalledInstanceInfo info in InstalledInstanceInfo.All())
            {
                if (String.Equals(info.exePath, exePath, StringComparison.OrdinalIgnoreCase))
                {
                    return info;
                }
            }
            throw new ArgumentException("No Matching Instance Found");
        }
    }

    public class RunningInstanceInfo : IRunningInstanceInfo
    {
        public string exeFilePath;
        public string flavor;

        internal RunningInstanceInfo(InstalledInstanceInfo installed)
        {
            exeFilePath = installed.exePath;
            flavor = installed.flavor;
        }

        public object GetCOMInterface()
        {
            return Microsoft.VisualBasic.Interaction.CreateObject("QuickBooks.Application");
        }
    }

    public class RunningInstanceFinder
    {
        // The error that tells that no instance runs.
        private const int NO_DATA = -2147220424;

        public RunningInstanceInfo GetAnyInstance()
        {
            return Find(-1);
        }

        public IRunningInstanceInfo GetAnyInstanceOfMajorVersion(short majorVersion)
        {
            return Find(majorVersion);
        }

        private static RunningInstanceInfo Find(int majorVersion)
        {
            foreach (InstalledInstanceInfo info in InstalledInstanceInfo.All())
            {
                if ((majorVersion < 0 || info.majorVersion == majorVersion)
                    && Process.GetProcessesByName(Path.GetFileNameWithoutExtension(info.exePath)).Length > 0)
                {
                    return new RunningInstanceInfo(info);
                }
            }
            throw new COMException("No running instance found", NO_DATA);
        }
    }
}
