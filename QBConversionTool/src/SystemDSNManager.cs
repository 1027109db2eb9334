using Microsoft.Win32;

namespace QBConversionTool
{
	/// <summary>
	/// Creates and removes the system ODBC data source through which the engine reads a Peachtree
	/// company. System data sources live in the registry under HKLM\SOFTWARE\ODBC\ODBC.INI.
	/// </summary>
	public class SystemDSNManager
	{
		const string ODBC_INI = @"SOFTWARE\ODBC\ODBC.INI\";
		const string DATA_SOURCES = ODBC_INI + "ODBC Data Sources";
		const string DRIVER = "Pervasive ODBC Engine Interface";

		public void CreateSystemDSN(string name, string database)
		{
			using (RegistryKey dsn = Registry.LocalMachine.CreateSubKey(ODBC_INI + name))
			{
				dsn.SetValue("DBQ", database);
			}
			using (RegistryKey sources = Registry.LocalMachine.CreateSubKey(DATA_SOURCES))
			{
				sources.SetValue(name, DRIVER);
			}
		}

		public void RemoveSystemDSN(string name)
		{
			Registry.LocalMachine.DeleteSubKeyTree(ODBC_INI + name, false);
			using (RegistryKey sources = Registry.LocalMachine.OpenSubKey(DATA_SOURCES, true))
			{
				if (sources != null)
				{
					sources.DeleteValue(name, false);
				}
			}
		}
	}
}
