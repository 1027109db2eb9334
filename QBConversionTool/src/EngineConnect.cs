using System;
using System.IO;
using System.Net.NetworkInformation;

namespace QBConversionTool
{
	/// <summary>
	/// Checks the chosen source and runs the conversion: the company file from its shell, the
	/// target program's SDK session and the engine project, through the wrapper.
	/// </summary>
	public class EngineConnect
	{
		// The system data source through which the engine reads a Peachtree company
		public const string DSN_NAME = "QBCT_DSN";

		private WizardData data;

		public EngineConnect(ref WizardData data)
		{
			this.data = data;
		}

		/************************************************************
		 * METHOD:  IsConnectedToInternet()
		 * RETURNS: true if a network connection is up, false otherwise
		 * PURPOSE: decides whether the update check can download
		 ***********************************************************/
		public static bool IsConnectedToInternet()
		{
			return NetworkInterface.GetIsNetworkAvailable();
		}

		/************************************************************
		 * METHOD:  CheckPTVersionInfo()
		 * PURPOSE: sets SourceDataVersion to the Peachtree company's version, the year that ends
		 * the name of the newest installed Peachtree, which opens the company; an unsupported
		 * version ends the tool
		 ***********************************************************/
		public void CheckPTVersionInfo()
		{
			string version = "";
			foreach (string product in data.InstalledPTProducts)
			{
				string year = product.Substring(product.LastIndexOf(' ') + 1);
				if (String.CompareOrdinal(year, version) > 0)
				{
					version = year;
				}
			}
			if (data.SourceSystem.projectFiles.Contains(version))
			{
				data.SourceDataVersion = version;
			}
			else
			{
				Utilities.LogMessage(data.LogFileToUse, "EngineConnect.cs; CheckPTVersionInfo(); Peachtree version not supported: \"" + version + "\"");
				data.Tracker.Result = "Peachtree version not supported";
				Utilities.ShowErrorAndQuit(ref data, ErrorDialog.ErrorMessage.PT_NOTSUPPORTED_ERROR);
			}
		}

		/************************************************************
		 * METHOD:  DoConvertStep()
		 * RETURNS: true when the new company file is made, false when QuickBooks is running
		 * PURPOSE: converts the source data into the new company file; every other failure ends
		 * the tool through ShowErrorAndQuit
		 ***********************************************************/
		public bool DoConvertStep()
		{
			if (!Utilities.VerifyQBClosed(ref data))
			{
				data.Tracker.Result = "QuickBooks is running";
				return false;
			}

			string tempMasterLog = data.TempLogFilePath + WizardData.LogFileName;
			data.FinalLogFilePath = data.toolInstallInfo.LogFileRoot
				+ Utilities.RemoveNonAlphaNonNumeric(Path.GetFileNameWithoutExtension(data.QBCompanyFile)) + "\\";
			Utilities.ClearOldLog(data.TempLogFilePath, tempMasterLog, data.FinalLogFilePath, data.FinalLogFilePath + WizardData.LogFileName);

			Utilities.SetupQBCompanyFile(ref data);
			Utilities.SetupDB(ref data);
			if (data.SourceSystem.name.Equals("PeachTree", StringComparison.CurrentCultureIgnoreCase))
			{
				string database = Utilities.getPTDatabaseName(data.SourceData);
				if (database.Length == 0)
				{
					Utilities.LogMessage(data.LogFileToUse, "EngineConnect.cs; DoConvertStep(); No database name for " + data.SourceData);
					data.Tracker.Result = "Unable to connect to Peachtree";
					Utilities.ShowErrorAndQuit(ref data, ErrorDialog.ErrorMessage.PT_CONNECT_ERROR);
				}
				data.SystemDSN = new SystemDSNManager();
				data.SystemDSN.CreateSystemDSN(DSN_NAME, database);
			}

			TestWrapper wrapper = data.m_wrapperDllobj;
			try
			{
				wrapper.Initialize();
				Utilities.OpenQBSDK(ref data, ref data.m_wrapperDllobj);
				// The project finds what it converts in the context, beside the SDK session.
				HandToEngine("SourceData", data.SourceData);
				HandToEngine("QBCompanyFile", data.QBCompanyFile);
				if (data.SourceSystem.useStartDate)
				{
					HandToEngine("StartDate", data.StartDate.ToString("yyyy-MM-dd"));
				}
				wrapper.RunProjectInSEC(data.toolInstallInfo.installDir + data.SourceSystem.projectFiles[data.SourceDataVersion]);
			}
			catch (Exception e)
			{
				// An engine that aborts tells why in the error's text.
				Utilities.LogMessage(data.LogFileToUse, "EngineConnect.cs; DoConvertStep(); Conversion aborted; \"" + e.Message + "\"");
				data.Tracker.Result = "Conversion aborted: " + e.Message;
				Utilities.ShowErrorAndQuit(ref data, Utilities.AbortStringToErrorMessage(e.Message));
			}
			Utilities.CloseQBSDK(ref data, ref data.m_wrapperDllobj);
			wrapper.Uninitialize();
			if (data.SystemDSN != null)
			{
				data.SystemDSN.RemoveSystemDSN(DSN_NAME);
				data.SystemDSN = null;
			}

			Utilities.SetupLog(data.TempLogFilePath, tempMasterLog, data.FinalLogFilePath, data.FinalLogFilePath + WizardData.LogFileName);
			data.Tracker.Result = "Success";
			return true;
		}

		// Declares a public string of the shared expression context and sets it
		private void HandToEngine(string name, string value)
		{
			data.m_wrapperDllobj.ExecuteQueryInSEC("PUBLIC " + name);
			data.m_wrapperDllobj.ExecuteQueryInSEC(name + " = \"" + value.Replace("\"", "\"\"") + "\"");
		}
	}
}
