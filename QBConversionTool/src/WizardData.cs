using System;
using System.Collections;
using System.Reflection;
using Microsoft.Win32;
using QBInstanceFinder;

namespace QBConversionTool
{
	/// <summary>
	/// What the wizard knows and what the user chose, handed from screen to screen and to the
	/// conversion.
	/// </summary>
	public class WizardData
	{
		// The master log, first in the temporary log folder and, after the conversion, in the final one
		public const string LogFileName = "QBConversion.log";
		const string UNINSTALL_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

		public string ToolVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
		public QBConnectivityTracking.Tracker Tracker;
		public ToolInstallInfo toolInstallInfo;

		// The target versions that are installed, from those that the tool supports
		public ArrayList installedQBVersions = new ArrayList();
		// The source systems that the tool converts from
		public ArrayList SourceSystems = new ArrayList();
		// The installed Peachtree products, by their display names
		public ArrayList InstalledPTProducts;

		public SourceSystem SourceSystem;
		// The company that the source's code reads: a Peachtree company folder or an OA company file
		public string SourceData;
		public string SourceDataVersion;
		// An OA company of the Express edition
		public bool OAExpress;

		// No version until the user chooses one: its flavor stays null
		public QBVersion TargetSystem = new QBVersion();
		public string QBCompanyFile;
		public DateTime StartDate = DateTime.Today;

		public string TempLogFilePath;
		public string FinalLogFilePath;

		public SystemDSNManager SystemDSN;
		public TestWrapper m_wrapperDllobj = new TestWrapper();

		// The Pro presets as they were before a conversion to a Simple Start ("atom") target
		public SSConvertInfo ssConvertInfo = new SSConvertInfo();
		public bool ProExists;
		public bool proUninstalled;
		public string qbRegDatPath;

		public WizardData()
		{
			toolInstallInfo = new ToolInstallInfo(Utilities.GetInstallDir());

			for (int year = 2009; year <= 2012; year++)
			{
				foreach (QBVersion version in new QBVersion[] { new QBVersion(year, "pro", "Pro"), new QBVersion(year, "atom", "Simple Start") })
				{
					version.installInfo = Utilities.QueryInstallation(version, null);
					if (version.installInfo != null)
					{
						installedQBVersions.Add(version);
					}
				}
			}

			Hashtable ptProjects = new Hashtable();
			for (int year = 2009; year <= 2012; year++)
			{
				ptProjects.Add(year.ToString(), "Projects\\PeachTree" + year + ".prj");
			}
			SourceSystems.Add(new SourceSystem("PeachTree", "Peachtree", typeof(WizPTSourceFile).FullName, typeof(WizSourcePrefs).FullName, true, ptProjects));

			Hashtable oaProjects = new Hashtable();
			for (int version = 2; version <= 4; version++)
			{
				oaProjects.Add(version.ToString(), "Projects\\OA" + version + ".prj");
			}
			SourceSystems.Add(new SourceSystem("OA", "Office Accounting", typeof(WizOASourceFile).FullName, typeof(WizSourcePrefs).FullName, false, oaProjects));
		}

		/// <summary>
		/// The master log that messages go to: the temporary one until the conversion moves it into
		/// its final folder.
		/// </summary>
		public string LogFileToUse
		{
			get
			{
				string folder = FinalLogFilePath != null && !System.IO.Directory.Exists(TempLogFilePath) ? FinalLogFilePath : TempLogFilePath;
				return folder == null ? null : folder + LogFileName;
			}
		}

		/// <summary>
		/// Fills InstalledPTProducts with the installed programs whose display name starts with
		/// "Peachtree".
		/// </summary>
		public void InitInstalledPeachTreeProducts()
		{
			InstalledPTProducts = new ArrayList();
			using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(UNINSTALL_KEY))
			{
				if (rk == null)
				{
					return;
				}
				foreach (string kid in rk.GetSubKeyNames())
				{
					using (RegistryKey ckid = rk.OpenSubKey(kid))
					{
						object name = ckid.GetValue("DisplayName");
						if (name != null && name.ToString().StartsWith("Peachtree", StringComparison.OrdinalIgnoreCase))
						{
							InstalledPTProducts.Add(name.ToString());
						}
					}
				}
			}
		}

		/// <summary>
		/// For a Simple Start target, keeps the Pro presets of the same version as they are now, so
		/// that CleanupSSConversion puts back what a conversion changes.
		/// </summary>
		public void InitSSConvertInfo()
		{
			ssConvertInfo = new SSConvertInfo();
			ProExists = false;
			proUninstalled = false;
			if (TargetSystem.flavor.IndexOf("atom", 0) < 0)
			{
				return;
			}
			ssConvertInfo.proRegPath = @"SOFTWARE\QBInstalls\" + TargetSystem.majorVersion + @"\pro";
			using (RegistryKey rkey = Registry.LocalMachine.OpenSubKey(ssConvertInfo.proRegPath))
			{
				if (rkey != null)
				{
					ssConvertInfo.proPath = (string)rkey.GetValue("Path");
					ssConvertInfo.proDataPath = (string)rkey.GetValue("DataPath");
					ProExists = ssConvertInfo.proPath != null && ssConvertInfo.proDataPath != null;
					proUninstalled = !ProExists;
				}
			}
		}
	}

	/// <summary>
	/// Where the tool's own files are.
	/// </summary>
	public class ToolInstallInfo
	{
		public string installDir;
		// The template folder that holds the shell company files
		public string shellDir;
		public string ICAS;
		public string ICAS_bu;
		public string LogFileRoot;

		public ToolInstallInfo(string installDir)
		{
			this.installDir = installDir;
			shellDir = Utilities.GetCommonDocumentsDir() + "\\Intuit\\QuickBooks\\Company Files\\Conversion Tool Template Files\\";
			ICAS = installDir + "ICAS";
			ICAS_bu = installDir + "ICAS.bu";
			LogFileRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\QuickBooks Conversion Logs\\";
		}
	}

	/// <summary>
	/// A source system that the tool converts from.
	/// </summary>
	public class SourceSystem
	{
		public string name;
		public string description;
		// The type names of the source's own file and prefs screens
		public string wizardSourceData;
		public string wizardSourcePrefs;
		public bool useStartDate;
		// The engine project of each supported version, relative to the install folder
		public Hashtable projectFiles;

		public SourceSystem(string name, string description, string wizardSourceData, string wizardSourcePrefs, bool useStartDate, Hashtable projectFiles)
		{
			this.name = name;
			this.description = description;
			this.wizardSourceData = wizardSourceData;
			this.wizardSourcePrefs = wizardSourcePrefs;
			this.useStartDate = useStartDate;
			this.projectFiles = projectFiles;
		}
	}

	/// <summary>
	/// A version of the target program that the tool converts to.
	/// </summary>
	public class QBVersion
	{
		public string name;
		public string flavor;
		// The program's own version number: 19 for 2009 to 22 for 2012
		public int majorVersion;
		public string shellFileName;
		public IInstalledInstanceInfo installInfo;

		public QBVersion()
		{
		}

		public QBVersion(int year, string flavor, string edition)
		{
			name = "QuickBooks " + edition + " " + year;
			this.flavor = flavor;
			majorVersion = year - 1990;
			shellFileName = "Shell" + year + ".QBW";
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class SSConvertInfo
	{
		public string proRegPath;
		public string proDataPath;
		public string proPath;
	}
}
