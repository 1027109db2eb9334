using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Microsoft.BusinessSolutions.SmallBusinessAccounting;
using Microsoft.BusinessSolutions.SmallBusinessAccounting.Loader;

namespace QBConversionTool
{
	public class OAEngineConnect
	{
		/// <summary>
		/// dynamically load the SBA loader without binding it staically to a versioned assembly.
		/// </summary>
		/// <returns>ILoader object.</returns>
		public static ILoader InstantiateLoader(WizardData data)
		{
			try
			{
				// dynamically load the OA Loader 
				Assembly assy = Assembly.Load("Loader, Version=2.0.5201.0, Culture=neutral, " +
					" PublicKeyToken=31bf3856ad364e35");
				// `as` yields null when the created object is not an ILoader, and CreateInstance
				// returns null when the type is absent; neither case throws here, so callers
				// receive null.
				ILoader openAccountingSystem = assy.CreateInstance("Microsoft.BusinessSolutions.SmallBusinessAccounting.Loader.Loader") as ILoader;
				return openAccountingSystem;

			}
			catch (Exception loaderException)
			{
				Utilities.LogMessage(data.LogFileToUse, "OAEngineConnect.cs; InstantiateLoader() - Unable to instantiate Loader object instance.\"" + loaderException.Message + "\"");
				data.Tracker.Result = "Unable to instantiate SBA/OA Loader object";
				// After ShowErrorAndQuit the method still returns null, so any caller that
				// continues must handle a null loader.
				Utilities.ShowErrorAndQuit(ref data);
				return null;
			}
		}

		/// <summary>
		/// dynamically load SBA and check if it is OA Express
		/// </summary>
		/// <returns>true if it is, false otherwise</returns>
		public static bool checkForOAExpress(WizardData data)
		{
			ISmallBusinessInstanceV2 instance = null;
			try
			{
				bool returnVal = false;
				//Initialize Loader Class
				ILoader loader = InstantiateLoader(data);
				//Instantiate the instance of SBA
				instance = loader.GetSbaObjects(data.SourceData).SmallBusinessInstance as ISmallBusinessInstanceV2;
				//Get VersionInfo for our file
				IVersionInfo versionInfo = instance.GetDatabaseVersionInformation();
				//Check that the major version is a supported one
				if (data.SourceSystem.projectFiles.Contains(versionInfo.MajorVersion.ToString()))
				{
					data.SourceDataVersion = versionInfo.MajorVersion.ToString();
				}
				else
				{
					Utilities.LogMessage(data.LogFileToUse, "OAEngineConnect.cs; checkForOAExpress(); VersionStr is not valid");
					data.Tracker.Result = "Error when checking for OA Express";
					instance.LogOff();
					Utilities.ShowErrorAndQuit(ref data);
					// Execution continues past this branch, so the SKU check below can still set
					// the result to true and the tracker is appended to.
					returnVal = false;
				}
				//If it is basic (even that Pro Express is really basic)
				if (string.Compare(instance.Sku.ToString().Trim(), "BASIC", true) == 0)
				{
					returnVal = true;
				}
				// Appends rather than assigns, so repeated calls accumulate text in
				// CompetitorProduct.
				data.Tracker.CompetitorProduct += instance.Sku.ToString();
				// For example, major version 3 adds " 2008"; an unlisted version adds only a
				// trailing space.
				data.Tracker.CompetitorProduct += " " + OAVersionNumToYear(data.SourceDataVersion);
				// An exception before this point logs off in the catch.
				instance.LogOff();

				return returnVal;

			}
			catch (Exception loaderException)
			{
				Utilities.LogMessage(data.LogFileToUse, "OAEngineConnect.cs; InstantiateLoader() - Unable to instantiate Loader object instance.\"" + loaderException.Message + "\"");
				data.Tracker.Result = "Error instantiating loader for SBA/OA";
				if (instance != null)
				{
					instance.LogOff();
				}
				Utilities.ShowErrorAndQuit(ref data);
				return false;
			}
		}

		/// <summary>
		/// Convert the Major Version # of our OA file to the actual year (for logging)
		/// </summary>
		/// <param name="version">E.g. "2", "3", "4"</param>
		/// <returns></returns>
		private static string OAVersionNumToYear(string version)
		{
			// Unknown versions map to an empty string, and a null version throws.
			string retVal = "";
			if (version.Equals("2"))
			{
				retVal = "2007";
			}
			else if (version.Equals("3"))
			{
				retVal = "2008";
			}
			else if (version.Equals("4"))
			{
				retVal = "2009";
			}
			return retVal;
		}
	}
}
