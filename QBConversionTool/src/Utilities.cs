using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.AccessControl;
using Microsoft.Win32;
using QBInstanceFinder;
using QuickBooks;

namespace QBConversionTool
{
	public class Utilities
	{
		#region Constants
		const int WM_USER = 0x0400;
		const int WM_QBW_GETMAJORVERSION = 0x04A1; //needed to specify the version of QB to open
		const int WM_QBW_FORCEQBCLOSE = 0x04BE; //force a QB app to terminate
		const string UNINSTALL_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
		const string DISP_NAME_STRING = "DisplayName";
		const string ATL_PATCH_STRING = "Microsoft Visual C++ 2005 Redistributable";
		#endregion

		#region Prototypes
		//converts a long path to a short path for use in the SDK
		[DllImport("kernel32.dll", SetLastError = true,
		PreserveSig = true,CharSet=CharSet.Auto)]
		static extern int GetShortPathName(
		[MarshalAs(UnmanagedType.LPTStr)] string path, //The path to convert
		[MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, //the converted short path
		int shortPathLength //length of allocated buffer
		);

		//converts a short path to a long path
		[DllImport("kernel32.dll", SetLastError = true,
		PreserveSig = true,CharSet=CharSet.Auto)]
		static extern int GetLongPathName(
		[MarshalAs(UnmanagedType.LPTStr)] string path, //The path, can be 8 or 3 file name format
		[MarshalAs(UnmanagedType.LPTStr)] StringBuilder longPath, //the resulting 11 file name format path
		int longPathLength //length of the allocated buffer
		);

		//Writes to an ini file
		[DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Auto)]
		static extern int WritePrivateProfileString(
		[MarshalAs(UnmanagedType.LPTStr)] string lpAppName,
        [MarshalAs(UnmanagedType.LPTStr)] string lpKeyName,
        [MarshalAs(UnmanagedType.LPTStr)] string lpString,
        [MarshalAs(UnmanagedType.LPTStr)] string lpFileName
        );

		//reads from an ini file
		[DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Auto)]
		static extern int GetPrivateProfileString(
		[MarshalAs(UnmanagedType.LPTStr)] string lpAppName,
        [MarshalAs(UnmanagedType.LPTStr)] string lpKeyName,
        [MarshalAs(UnmanagedType.LPTStr)] string lpDefault,
        [MarshalAs(UnmanagedType.LPTStr)] StringBuilder lpReturnedString,
        int nSize,
        [MarshalAs(UnmanagedType.LPTStr)] string lpFileName
        );

		//find a QB process me
		[DllImport("User32.dll",CharSet=CharSet.Ansi )]
		public static extern Int32 FindWindow(String lpClassName,
			IntPtr windowname);

		//used for passing msgs between QB processes
		[DllImport("User32.dll")]
		public static extern Int32 SendMessage(int hWnd, int Msg, int wParam, int lParam);

		//obtains the window title, used for matching window handles to QB processes
		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Auto)]
		private static extern int GetWindowText(
		IntPtr hWnd,
		StringBuilder lpString,
		int nMaxCount
		);

		//determine if a window is visible, helps find out if QB is running in the backgroup
		[DllImport("User32.dll")]
		public static extern bool IsWindowVisible(Int32 hWnd);

		//gets the process ID from a given window handle, need to find a suitable process
		[DllImport("User32.dll")]
		public static extern bool GetWindowThreadProcessId(Int32 hWnd,ref UInt32 processId);

		//specify a type library to load
		[DllImport("oleaut32.dll",CharSet=CharSet.Auto,SetLastError=true)]
		static extern int LoadTypeLib(
			string filename,
			ref IntPtr pTypeLib
			);

		//specify a type to register
		[DllImport("oleaut32.dll", CharSet=CharSet.Auto,SetLastError = true)]
		static extern int RegisterTypeLib(
			IntPtr pTypeLib,
			string fullpath,
			string helpdir);

		//used to unregister a type library
		[ DllImport("oleaut32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern int UnRegisterTypeLib(
			ref Guid libID,
			short wVerMajor,
			short wVerMinor,
			int lCID,
			System.Runtime.InteropServices.ComTypes.SYSKIND tSysKind
			);
		#endregion

		private Utilities()
		{}

		/************************************************************
		 * METHOD:  getPTDatabaseName()
		 * ARGS: the directory holding the CrystalReports.udl file
		 * RETURNS: the data source named in the udl file, empty string on error
		 * PURPOSE: obtains the database name from the udl file
		 * DEPENDENCIES: needed to locate the source database
		 ***********************************************************/
		public static string getPTDatabaseName(string path)
		{
			string dbName;
			try
			{
				string udlFile = "CrystalReports.udl";
				// The reader is not in a using block, so an exception after opening leaves it to
				// the finalizer.
				StreamReader reader = new StreamReader(path + "\\\\" + udlFile);
				string contents = reader.ReadToEnd();
				reader.Close();
				// If "Data Source=" or the following ';' is missing, IndexOf returns -1, Substring
				// throws, and the error dialog path returns "".
				int index = contents.IndexOf("Data Source=");
				string dataSource = contents.Substring(index);
				index = dataSource.IndexOf(';');
				contents = dataSource.Substring(0, index);
				// Splitting on '=' takes the second piece, so a value that itself contains '=' is
				// truncated at that character.
				string[] parts = contents.Split(new char[] { '=' });
				dbName = parts[1];
			}
			catch (Exception)
			{
				ErrorDialog err = new ErrorDialog();
				err.ShowDialog();
				return "";
			}
			return dbName;
		}

		/************************************************************
		 * METHOD:  getShortPathName()
		 * ARGS: the long name of a path to convert into its short form (11 character format)
		 * RETURNS: the shortened path
		 * PURPOSE: to convert a long path into its short version
		 * DEPENDENCIES: needed to provide SDK in short file path format
		 * ORIGINAL DATE: 11/2005
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		//converts a long path to a short path for use in the SDK
		public static string getShortPathName(String longName)
		{
			// The buffer holds 256 characters; a longer short path makes the API return the
			// required size, which is non-zero, so no exception is raised.
			StringBuilder shortName = new StringBuilder(256);
			int bufferSize = shortName.Capacity;
			int result = GetShortPathName(longName, shortName, bufferSize);
			if (result == 0)
			{
				throw new Win32Exception(
					Marshal.GetLastWin32Error());
			}
			return shortName.ToString();

		}

		/************************************************************
		 * METHOD:  getLongPathName()
		 * ARGS: the short name of the path
		 * RETURNS: the long name of the path
		 * PURPOSE: to convert a short name into a long name
		 * DEPENDENCIES: used to display output file paths
		 * ORIGINAL DATE: 11/2005
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		//converts a short path to a long path
		public static string getLongPathName(String shortName)
		{
			// Same rule as getShortPathName with a 512 character buffer.
			StringBuilder longName = new StringBuilder(512);
			int bufferSize = longName.Capacity;
			int result = GetLongPathName(shortName, longName, bufferSize);
			if (result == 0)
			{
				throw new Win32Exception(
					Marshal.GetLastWin32Error());
			}
			return longName.ToString();

		}

		/************************************************************
		 * METHOD:  SetINIVal()
		 * ARGS: the section of the INI file, the key in the ini file, the value of the key
		 * RETURNS: true if successful, false if error
		 * PURPOSE: sets a value in the ini file
		 * DEPENDENCIES: needed to save
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static bool SetINIVal(string section, string key, string val, string iniFile)
		{
			bool retVal = true;
			// A zero return means the write failed; the process is then ended through
			// ShowErrorAndQuit, so false is never seen by callers.
			int result = WritePrivateProfileString(section, key, val, iniFile);
			if (result == 0)
			{
				int lastError = Marshal.GetLastWin32Error();
				WizardData data = null;
				ShowErrorAndQuit(ref data);
				retVal = false;
			}
			return retVal;
		}

		/************************************************************
		 * METHOD:  GetINIVal()
		 * ARGS: the section of the INI file, the key whose value we want, the name of the INI file
		 * RETURNS: the retrieved value if successful, null if nothing was read
		 * PURPOSE: reads a given value in the ini file, if not there then we return null
		 * DEPENDENCIES: needed to read from INI
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static string GetINIVal(string section, string key, string iniFile)
		{
			// Values longer than 255 characters are truncated by the API to fit the buffer.
			StringBuilder sb = new StringBuilder(256);
			int size = sb.Capacity;

			// An empty default is passed, so a missing key and a key with an empty value both
			// return 0 and map to null.
			int result = GetPrivateProfileString(section, key, "", sb, size, iniFile);
			if (result == 0)
			{
				return null;
			}
			return sb.ToString();
		}


		/************************************************************
		 * METHOD:  GetCommonDocumentsDir()
		 * ARGS: none
		 * RETURNS: the common document directory
		 * PURPOSE: obtains the common document directory
		 * DEPENDENCIES: needed for locating special_companies.dat
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static string GetCommonDocumentsDir()
		{
			string returnVal = "";
			try
			{
				StringBuilder sb = new StringBuilder(260);
				// A non-zero HRESULT shows the error dialog and returns an empty string instead of
				// throwing.
				int nFolderValue = NativeMethods.SHGetFolderPathA(IntPtr.Zero, (int)Environment.SpecialFolder.CommonDocuments, IntPtr.Zero, 0, sb);
				if (nFolderValue != 0)
				{
					ErrorDialog err = new ErrorDialog();
					err.ShowDialog();
				}
				else
				{
					returnVal = sb.ToString();
				}
			}
			catch (Exception)
			{
				ErrorDialog err = new ErrorDialog();
				err.ShowDialog();
			}
			return returnVal;
		}

		/************************************************************
		 * METHOD:  GetInstallDir()
		 * ARGS: none
		 * RETURNS: the install directory
		 * PURPOSE: finds the install dir for the CT
		 * DEPENDENCIES: needed for locating files needed by the GUI
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static string GetInstallDir()
		{
			string returnVal = "";
			try
			{
				RegistryKey regLocalMachine = Registry.LocalMachine;
				RegistryKey rkey = regLocalMachine.OpenSubKey("Software\\Intuit\\QuickBooks\\QBConversionTool");
				// A missing key or value gives a null reference here, which is caught and
				// reported, and an empty string is returned.
				returnVal = rkey.GetValue("AppPath").ToString();
				rkey.Close();
			}
			catch (Exception)
			{
				ErrorDialog err = new ErrorDialog();
				err.ShowDialog();
			}
			return returnVal;
		}

		/************************************************************
		 * METHOD:  VerifyQBClosed()
		 * ARGS: the WizardData
		 * RETURNS: True if QB is closed, false otherwise
		 * PURPOSE: Verifies QB is closed
		 * DEPENDENCIES: needed before converting.
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static bool VerifyQBClosed(ref WizardData data)
		{
			bool returnVal = true;
			try
			{
				RunningInstanceFinder runinst = new RunningInstanceFinder();
				// Any QuickBooks version counts; conversion is blocked while any instance is
				// running.
				RunningInstanceInfo oneRunningInstance = runinst.GetAnyInstance();	//Asks for ANY QuickBooks process latest or earliest version
				if (oneRunningInstance != null)
				{
					ErrorDialog err = new ErrorDialog(ErrorDialog.ErrorMessage.QB_RUNNING);
					err.BackColor = System.Drawing.Color.FromArgb(242, 248, 248);
					err.ShowDialog();
					Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; VerifyQBClosed();\"" + ErrorDialog.ErrorMessage.QB_RUNNING
						+ ":" + oneRunningInstance.exeFilePath + oneRunningInstance.flavor + ":\"");
					returnVal = false;
				}
			}
			catch (COMException comE)
			{
				if (comE.ErrorCode == -2147220424)
				{
					//no data returned means that QB isn't open.
					return true;
				}
				else
				{
					// Rethrowing with throw comE resets the stack trace to this line.
					throw comE;
				}
			}
			catch (Exception e)
			{
				Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; VerifyQBClosed(); \"" + e.Message + "\"");
				return false;
			}
			return returnVal;
		}

		/************************************************************
		 * METHOD:  QueryInstallation()
		 * ARGS: verInfo: struct containing information of a given QB version
		 * RETURNS: the installation information
		 * PURPOSE: Obtains QB installation information
		 * DEPENDENCIES: needed to locate qb version paths
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static IInstalledInstanceInfo QueryInstallation(QBVersion verInfo, string logfile)
		{
			try
			{
				InstalledInstanceFinder inst = new InstalledInstanceFinder();
				// Flavor must match exactly, and the highest installation with the exact major
				// version is chosen, compared by file version.
				IInstalledInstanceInfo qbInst = inst.GetInstallation(verInfo.flavor,
					FLAVORMATCHTYPE.FLAVORMATCHTYPE_Exact, verInfo.majorVersion,
					VERSIONMATCHTYPE.VERSIONMATCHTYPE_ExactHigh,
					VERSIONTYPE.VERSIONTYPE_FileVersion);

				return qbInst;
			}
			catch (COMException e)
			{
				// This COM error code, like the ArgumentException below, is treated as no matching
				// installation and yields null.
				if (e.ErrorCode == -2147220427)
				{
					return null;
				}
			}
			catch (System.ArgumentException e)
			{
				if (String.Compare(e.Message, "No Matching Instance Found", true) == 0)
				{
					return null;
				}
			}
			catch (Exception ex)
			{
				// When no log file is given yet, errors go to a fixed init log under the user's
				// documents folder.
				if (logfile == null)
				{
					logfile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
									  @"\QuickBooks Conversion Logs\QBConversionError_Init.log";
				}
				Utilities.LogMessage(logfile, "Utilities.cs; QueryInstallation; \"" + ex.Message + "\"");
				return null;
			}
			// Reached when a COMException or ArgumentException is caught but does not match the
			// expected "not found" case; the caller gets null either way.
			return null;
		}

		/************************************************************
		 * METHOD:  CloseQBInBackground()
		 * ARGS: none
		 * RETURNS: none
		 * PURPOSE: closes QB if an exit needs to be performed by the system
		 * DEPENDENCIES: if QB is running in the background, cant leave it that way
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static void CloseQBInBackground()
		{
			// The loop runs once per qbw32 process but FindWindow always returns the first
			// "MauiFrame" window, so the same window may be found each pass.
			Process[] procs = Process.GetProcessesByName("qbw32");
			for (int i = 0; i < procs.Length; i++)
			{
				int hWnd = Utilities.FindWindow("MauiFrame", IntPtr.Zero);
				if ((IntPtr)hWnd != IntPtr.Zero)
				{
					StringBuilder buf = new StringBuilder(100);
					GetWindowText((IntPtr)hWnd, buf, buf.Capacity);
					// Only hidden QuickBooks windows are closed; a visible instance is left for
					// the user to close.
					if (!Utilities.IsWindowVisible(hWnd))
					{
						uint processID = 0;
						GetWindowThreadProcessId(hWnd, ref processID);
						Process ts = Process.GetProcessById((int)processID);

						// The process handle is obtained before sending the close message so it
						// can still be waited on after the window goes away.
						SendMessage(hWnd, WM_QBW_FORCEQBCLOSE, 0, 0);
						// Waits up to 15 seconds for the close message to take effect before
						// forcing termination.
						ts.WaitForExit(15000);

						try
						{
							//asked to close, but didnt, and go into supsended state
							if (!ts.HasExited)
							{
								ts.Kill();
							}
						}
						catch (InvalidOperationException)
						{} //process has exited
					}
				}
			}
		}

		/************************************************************
		 * METHOD:  SetupQBCompanyFile()
		 * ARGS: the WizardData
		 * RETURNS: true if success, false otherwise
		 * PURPOSE: Copies the SS shell file into place
		 * DEPENDENCIES: needed to perform app startup, and exit
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static bool SetupQBCompanyFile(ref WizardData data)
		{
			bool retVal = true;
			string to = data.QBCompanyFile;
			string from = data.toolInstallInfo.shellDir + data.TargetSystem.shellFileName;
			Utilities.LogMessage(data.LogFileToUse, "Copying shell file: source=" + from + " --> dest=" + to);
			try
			{
				if (File.Exists(from))
				{
					// The destination is made writable and removed first so an existing read-only
					// file cannot block the overwrite.
					if (File.Exists(to))
					{
						ClearReadOnly(to);
						File.Delete(to);
					}
					// The shell file path is shellDir joined by plain concatenation, so shellDir
					// must end with a separator.
					File.Copy(from, to, true);
				}
				else
				{
					Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; SetupQBCompanyFile(); Missing shell QBW file: " + from);
					data.Tracker.Result = "Shell file missing";
					ShowErrorAndQuit(ref data, ErrorDialog.ErrorMessage.MISSING_SHELL_OR_LGB_FILE_ERROR);
					retVal = false;
				}

				// Only target major versions 16 and above need the .LGB companion; it is derived
				// from each file name by replacing the text after the last dot.
				if (retVal && data.TargetSystem.majorVersion >= 16) //need to copy LGB
				{
					// LastIndexOf returns -1 for a name with no dot, which makes Substring throw
					// and lands in the catch below.
					int i = data.QBCompanyFile.LastIndexOf(".");
					string t = data.QBCompanyFile.Substring(0, i);
					to = t + ".LGB";

					t = "";
					i = data.TargetSystem.shellFileName.LastIndexOf(".");
					t = data.TargetSystem.shellFileName.Substring(0, i);
					from = data.toolInstallInfo.shellDir + t + ".LGB";

					if (File.Exists(from))
					{
						if (File.Exists(to))
						{
							ClearReadOnly(to);
							File.Delete(to);
						}
						File.Copy(from, to, true);
					}
					else
					{
						Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; SetupQBCompanyFile(); Missing shell LGB file: " + from);
						data.Tracker.Result = "LGB file missing";
						ShowErrorAndQuit(ref data, ErrorDialog.ErrorMessage.MISSING_SHELL_OR_LGB_FILE_ERROR);
						retVal = false;
					}
				}
			}
			catch (Exception e)
			{
				Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; SetupQBCompanyFile(); File Copy Error; \"" + e.Message + "\"");
				data.Tracker.Result = "Error copying shell file";
				ShowErrorAndQuit(ref data);
				retVal = false;
			}
			return retVal;
		}

		//clears read only if needed
		private static void ClearReadOnly(string filepath)
		{
			FileAttributes fileAtt = File.GetAttributes(filepath);
			if ((fileAtt & FileAttributes.ReadOnly) != 0)
			{
				//remove readOnly flag;
				FileAttributes fullAtt = FileAttributes.Hidden | FileAttributes.System | FileAttributes.Directory | FileAttributes.Archive |
				FileAttributes.Device | FileAttributes.Normal | FileAttributes.Temporary | FileAttributes.SparseFile |
				FileAttributes.ReparsePoint | FileAttributes.Compressed | FileAttributes.Offline | FileAttributes.NotContentIndexed |
				FileAttributes.Encrypted;
				fullAtt |= (FileAttributes)0x8;
				// Masking with every flag except ReadOnly keeps all other attributes, e.g.
				// ReadOnly|Archive becomes Archive.
				FileAttributes newAtt = fileAtt & fullAtt;
				File.SetAttributes(filepath, newAtt);
			}
		}

		/************************************************************
		 * METHOD:  ShowErrorAndQuit()
		 * ARGS: the WizardData
		 * RETURNS: none
		 * PURPOSE: Invokes ShowErrorAndQuit with the DEFAULT_ERROR message
		 * DEPENDENCIES: none
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static void ShowErrorAndQuit(ref WizardData data)
		{
			ShowErrorAndQuit(ref data, ErrorDialog.ErrorMessage.DEFAULT_ERROR);
		}


		/************************************************************
		 * METHOD:  ShowErrorAndQuit()
		 * ARGS: the CT data, error message to display
		 * RETURNS: none
		 * PURPOSE: Displays an error message, and exits application
		 * DEPENDENCIES: none
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		//most generic error function
		public static void ShowErrorAndQuit(ref WizardData data, ErrorDialog.ErrorMessage error)
		{
			ErrorDialog err = new ErrorDialog(error);
			err.ShowDialog();
			// A null data skips tracking and cleanup, so only the dialog is shown before the
			// process ends; SetINIVal relies on this.
			if (data != null)
			{
				data.Tracker.Track();
				CleanupOnError(ref data);
			}
			Process me = Process.GetCurrentProcess();
			// Killing the current process means this method never returns to its caller, so
			// callers that set retVal = false afterwards never reach that line in practice.
			me.Kill();
		}

		/************************************************************
		 * METHOD:  ShowCancelDialog()
		 * ARGS:none
		 * RETURNS: the result of the cancel dialog
		 * PURPOSE: shows the cancel dialog when the user clicks the exit button
		 * DEPENDENCIES: none
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static DialogResult ShowCancelDialog()
		{
			CancelDialog cancel = new CancelDialog();
			return cancel.ShowDialog();
		}

		/************************************************************
		 * METHOD:  LogMessage()
		 * ARGS: filename: the name of the log file; message: the message to log
		 * RETURNS:none
		 * PURPOSE: logs a message to a log
		 * DEPENDENCIES: should be used to debug any problem
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static void LogMessage(string filename, string message)
		{
			// Logging is silently skipped when no file or message is given, and write failures are
			// swallowed so logging never interrupts the wizard.
			if (String.IsNullOrEmpty(filename) || String.IsNullOrEmpty(message))
			{
				return;
			}
			string date = "GUI Message:\t\t\t\t\t  ";
			string msg = date + message;

			try
			{
				StreamWriter w = new StreamWriter(filename, true);
				w.WriteLine(msg);
				w.Flush();
				w.Close();
			}
			catch (Exception)
			{
			}

		}

		/************************************************************
		 * METHOD:  SetupTempLogDir()
		 * ARGS: The WizardData
		 * RETURNS:none
		 * PURPOSE: creates a temp directory that will end up the final log files.
		 * DEPENDENCIES: used to create final log files
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static void SetupTempLogDir(ref WizardData data)
		{
			try
			{
				string tempDirPath = data.toolInstallInfo.LogFileRoot + "TEMP_LOGS\\";
				if (Directory.Exists(tempDirPath))
				{
					DirectoryInfo info = new DirectoryInfo(tempDirPath);
					FileInfo[] files = info.GetFiles();
					foreach (FileInfo f in files)
					{
						// Attributes are reset to Normal first so read-only files do not stop the
						// recursive delete below.
						File.SetAttributes(f.FullName, System.IO.FileAttributes.Normal);
					}

					try
					{
						DirectorySecurity sec = info.GetAccessControl();
						// The access rule grants the current user delete and write rights on children
						// before deleting the directory tree.
						sec.AddAccessRule(
						   new FileSystemAccessRule(System.Environment.UserName,
						   FileSystemRights.DeleteSubdirectoriesAndFiles | FileSystemRights.WriteData |
						   FileSystemRights.AppendData | FileSystemRights.WriteExtendedAttributes | FileSystemRights.WriteAttributes,
						   InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly,
						   AccessControlType.Allow));

						info.SetAccessControl(sec);
					}
					catch (PlatformNotSupportedException)
					{
						// Mono keeps no access control lists; the file mode bits already allow the delete.
					}

					info.Delete(true);
				}
				// The temp directory is always recreated empty, and TempLogFilePath is set only if
				// every step succeeded.
				Directory.CreateDirectory(tempDirPath);
				data.TempLogFilePath = tempDirPath;
			}
			catch (Exception)
			{
			}

		}

		/************************************************************
		 * METHOD:  ClearOldLog()
		 * ARGS: tempLogPath: path to temp log directory, tempMasterLogFile: the temp master log file,
		 * finalLogPath: the final log directory, finalMasterLogFile: the final master log file
		 * RETURNS:none
		 * PURPOSE: clears an old log directory, if we have an error previously
		 * DEPENDENCIES: needed to displaying most up to date logs
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static void ClearOldLog(string tempLogPath, string tempMasterLogFile, string finalLogPath, string finalMasterLogFile)
		{
			try
			{
				// Only runs when the temp directory is absent and a final log directory exists:
				// the master log is carried back to temp before the final directory is removed.
				if (!(Directory.Exists(tempLogPath)) && Directory.Exists(finalLogPath))
				{
					Directory.CreateDirectory(tempLogPath);
					File.Copy(finalMasterLogFile, tempMasterLogFile);
					Directory.Delete(finalLogPath, true);
				}
			}
			catch (Exception)
			{}
		}

		/************************************************************
		 * METHOD:  SetupLog()
		 * ARGS: tempLogPath: path to temp log directory, tempMasterLogFile: the temp master log file,
		 * finalLogPath: the final log directory, finalMasterLogFile: the final master log file
		 * RETURNS:none
		 * PURPOSE: convert the temp log files to the final log files
		 * DEPENDENCIES: needed to truly finalize the conversion
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static void SetupLog(string tempLogPath, string tempMasterLogFile, string finalLogPath, string finalMasterLogFile)
		{
			try
			{
				// The final directory is always wiped and recreated; the temp directory is removed
				// only after its master log was copied.
				if (Directory.Exists(finalLogPath))
				{
					Directory.Delete(finalLogPath, true);
				}
				Directory.CreateDirectory(finalLogPath);
				if (File.Exists(tempMasterLogFile))
				{
					// File.Copy without overwrite throws if the final master log already exists,
					// but the directory was just recreated empty.
					File.Copy(tempMasterLogFile, finalMasterLogFile);
					Directory.Delete(tempLogPath, true);
				}
			}
			catch (Exception)
			{}
		}

		/************************************************************
		 * METHOD:  SetupDB()
		 * ARGS: the WizardData
		 * RETURNS:none
		 * PURPOSE: copies the ICAS.bu to ICAS
		 * DEPENDENCIES: needed to ensure DB is correct prior to conversion
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static void SetupDB(ref WizardData data)
		{
			try
			{
				// ICAS is overwritten from its backup on every run so each conversion starts from
				// the same database state.
				File.Copy(data.toolInstallInfo.ICAS_bu, data.toolInstallInfo.ICAS, true);
			}
			catch (Exception e)
			{
				Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; SetupDB(); Error copying ICAS.bu; \"" + e.Message + "\"");
				data.Tracker.Result = "Error copying ICAS.bu";
				ShowErrorAndQuit(ref data);
			}

		}

		/************************************************************
		 * METHOD:  OpenQBSDK()
		 * ARGS: the WizardData, the wrapper object
		 * RETURNS: true if a QB ticket was obtained, false otherwise
		 * PURPOSE: opens the QBSDK, in such a way that it opens our qbw.
		 * DEPENDENCIES: needed to set stuff up for conversion
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		//perform the necessary sdk hoo ha
		public static bool OpenQBSDK(ref WizardData data, ref TestWrapper obj)
		{
			bool retVal = false;
			try
			{
				// The first attempt runs before any update company; only an empty ticket triggers
				// UpdateCompany and one retry, never more.
				string qbsdkTicket = TryOpenQBSDK(data, obj);

				//some people can't open qb on first run, so we have to let them see if qb helps convert from the old presets data to new stuff.
				if (String.IsNullOrEmpty(qbsdkTicket))
				{
					CloseQBSDK(ref data, ref obj);
					UpdateCompany(ref data);
					qbsdkTicket = TryOpenQBSDK(data, obj);
				}

				// An empty ticket after the retry ends the process through ShowErrorAndQuit, so
				// retVal stays false only if that call returns.
				if (String.IsNullOrEmpty(qbsdkTicket))
				{
					Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; OpenQBSDK(); qbsdkTicket is empty");
					data.Tracker.Result = "QB SDK ticket is empty";
					ShowErrorAndQuit(ref data, ErrorDialog.ErrorMessage.OPEN_SDK);
				}
				else
				{
					Utilities.LogMessage(data.LogFileToUse, "QBSDK Ticket = " + qbsdkTicket);
					retVal = true;
				}
			}
			catch (Exception e)
			{
				Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; OpenQBSDK(); \"" + e.Message + "\"");
				data.Tracker.Result = "Error opening QB SDK";
				ShowErrorAndQuit(ref data);
			}
			return retVal;
		}

		//Helper function for OpenQBSDK
		private static string TryOpenQBSDK(WizardData data, TestWrapper obj)
		{
			// Each call builds a fresh shared expression context and a new QBBroker, so a retry
			// does not reuse a half-open connection from the first attempt.
			obj.CreateSharedExpressionContext();
			obj.ExecuteQueryInSEC("PUBLIC QBBroker as object");
			obj.ExecuteQueryInSEC("set QBBroker = CreateObject(\"QBXMLRP2.RequestProcessor\")");
			obj.ExecuteQueryInSEC("QBBroker.OpenConnection(\"\", \"QuickBooks Conversion Applications\")");
			obj.ExecuteQueryInSEC("PUBLIC qbTicket");
			// Double quotes are doubled so a path containing a quote stays inside the script
			// string literal passed to BeginSession.
			string companyFile = data.QBCompanyFile == null ? null : data.QBCompanyFile.Replace("\"", "\"\"");
			// The second BeginSession argument is 0, so the session opens in the mode the request
			// processor treats as its default.
			obj.ExecuteQueryInSEC("qbTicket = QBBroker.BeginSession(\"" + companyFile + "\", 0)");
			return obj.ExecuteQueryInSEC("return qbTicket");
		}

		/************************************************************
		 * METHOD:  CloseQBSDK()
		 * ARGS: the WizardData, the wrapper object to close QBSDK
		 * RETURNS: none
		 * PURPOSE: Closes the QBSDK
		 * DEPENDENCIES: needed to clean up
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		//closes the SDK so we can open our app on the rest of the conversion
		public static void CloseQBSDK(ref WizardData data, ref TestWrapper obj)
		{
			try
			{
				// The script returns early when no broker was created, which lets CleanupOnError
				// call this even when OpenQBSDK never ran.
				obj.ExecuteQueryInSEC("if QBBroker is nothing then\r\nreturn\r\nend if");
				obj.ExecuteQueryInSEC("dim leng");
				obj.ExecuteQueryInSEC("leng = len(qbTicket)");
				// EndSession runs only for a non-empty ticket, because a failed BeginSession
				// leaves qbTicket empty while the connection is still open.
				obj.ExecuteQueryInSEC("if leng > 0 then\r\nQBBroker.EndSession(qbTicket)\r\nend if");
				obj.ExecuteQueryInSEC("QBBroker.CloseConnection()");
				obj.ExecuteQueryInSEC("set QBBroker = nothing");
				obj.ExecuteQueryInSEC("return");
			}
			catch (Exception e)
			{
				Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; CloseQBSDK(); \"" + e.Message + "\"");
			}
		}

		/************************************************************
		 * METHOD:  CleanupSSConversion()
		 * ARGS: the WizardData
		 * RETURNS: none
		 * PURPOSE: Cleans up a StandardSS conversion
		 * DEPENDENCIES: none needed
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static void CleanupSSConversion(ref WizardData data)
		{
			if (data.TargetSystem.flavor != null) //cant cleanup qbconversionerror_clean if we dont have a version
			{
				// The flavor name is searched case-sensitively for "atom"; only matching flavors
				// get the registry and qbregistry.dat restore.
				if (data.TargetSystem.flavor.ToString().IndexOf("atom", 0) > -1) //we are converting to standard, need to restore the presets for QB.
				{
					RegistryKey regLocalMachine = Registry.LocalMachine;
					RegistryKey rkey = regLocalMachine.OpenSubKey(data.ssConvertInfo.proRegPath,
						RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
					if (rkey != null)
					{
						// Three outcomes: restore the saved values, remove just the two values, or
						// delete the whole key created for the conversion.
						if (data.ProExists) //restore the datapath and path to original, or else
						{
							rkey.SetValue("DataPath", data.ssConvertInfo.proDataPath);
							rkey.SetValue("Path", data.ssConvertInfo.proPath);
						}
						else if (data.proUninstalled) //old reg key wasnt deleted, need to delete value to prevent problems
						{
							rkey.DeleteValue("DataPath", false);
							rkey.DeleteValue("Path", false);
						}
						else //there was no path key, so nuke it, before running QB
						{
							// DeleteSubKey throws if the key has subkeys, and rkey is still open
							// here.
							regLocalMachine.DeleteSubKey(data.ssConvertInfo.proRegPath);
						}
						rkey.Close();
					}

					//need to restore our qbregistry.dat file since we modified the QBPath key
					if (File.Exists(data.qbRegDatPath + ".bak"))
					{
						File.Copy(data.qbRegDatPath + ".bak", data.qbRegDatPath, true);
						File.Delete(data.qbRegDatPath + ".bak");
					}
				} //is standard
			}	//we have a flavor, we can try cleaning up
		}

		/************************************************************
		 * METHOD:  CleanupOnError()
		 * ARGS: the wizardData
		 * RETURNS: none
		 * PURPOSE: cleans up after an error
		 * DEPENDENCIES: none
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static void CleanupOnError(ref WizardData data)
		{
			// Order matters: the SDK session is ended before the company file is deleted, so
			// QuickBooks is not holding the file open when deletion is tried.
			CloseQBSDK(ref data, ref data.m_wrapperDllobj);
			CleanupSSConversion(ref data);
			if (data.SystemDSN != null)
			{
				data.SystemDSN.RemoveSystemDSN("QBCT_DSN");
				data.SystemDSN = null;
			}

			// The company file and its companions (.LGB, .ND, .TLG) are removed only when the .QBW
			// itself exists; leftover companions without a .QBW are left in place.
			if (File.Exists(data.QBCompanyFile))
			{
				try
				{
					ClearReadOnly(data.QBCompanyFile);
					File.Delete(data.QBCompanyFile);
					// This replacement is case-sensitive, so a company file named with a
					// lower-case extension yields the same path and the .LGB is not found here.
					string lgb = data.QBCompanyFile.Replace(".QBW", ".LGB");
					if (File.Exists(lgb))
					{
						ClearReadOnly(lgb);
						File.Delete(lgb);
					}
					string companyND = data.QBCompanyFile + ".ND";
					if (File.Exists(companyND))
					{
						ClearReadOnly(companyND);
						File.Delete(companyND);
					}
					string companyTLG = data.QBCompanyFile + ".TLG";
					if (File.Exists(companyTLG))
					{
						ClearReadOnly(companyTLG);
						File.Delete(companyTLG);
					}
				}
				catch (Exception e)
				{
					if (data != null)
					{
						Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; CleanupOnError(); Error deleting company file; \"" + e.Message + "\"");
					}
				}

			}
			try
			{
				if (File.Exists(data.FinalLogFilePath + "QBXML.xml"))
				{
					ClearReadOnly(data.FinalLogFilePath + "QBXML.xml");
					File.Delete(data.FinalLogFilePath + "QBXML.xml");
				}
			}
			catch (Exception e)
			{
				if (data != null)
				{
					Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; CleanupOnError(); Error deleting QBXML.xml; \"" + e.Message + "\"");
				}
			}
		}

		/************************************************************
		 * METHOD:  AbortStringToErrorMessage()
		 * ARGS:the abort string
		 * RETURNS: the error message for a given abort string
		 * PURPOSE: converts an error string into its actual error message
		 * DEPENDENCIES: none
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		//converts from aborted converting string to a error message
		public static ErrorDialog.ErrorMessage AbortStringToErrorMessage(string abortString)
		{
			switch (abortString)
			{
				// Codes 10001-10009 map to the standard messages and 10011-10019 to the ES
				// variants, except customer, accounts, employees, vendor and class, which share
				// one message for both ranges; unknown codes fall back to DEFAULT_ERROR.
				case "10001":
				case "10002":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_MASTER;
				case "10003":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_CUSTOMER;
				case "10004":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_ACCOUNTS;
				case "10005":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_EMPLOYEES;
				case "10006":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_VENDOR;
				case "10007":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_CLASS;
				case "10009":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_MULTIPLE;
				case "10011":
				case "10012":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_MASTER_ES;
				case "10013":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_CUSTOMER;
				case "10014":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_ACCOUNTS;
				case "10015":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_EMPLOYEES;
				case "10016":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_VENDOR;
				case "10017":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_CLASS;
				case "10019":
					return ErrorDialog.ErrorMessage.LIST_LIMIT_MULTIPLE_ES;
				default:
					return ErrorDialog.ErrorMessage.DEFAULT_ERROR;
			}
		}

		/************************************************************
		 * METHOD:  RemoveNonAlphaNonNumeric()
		 * ARGS: the str to remove stuff from
		 * RETURNS: the trimmed string
		 * PURPOSE: removes non alpha numericals
		 * DEPENDENCIES: DATA TYPES
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static string RemoveNonAlphaNonNumeric(string str)
		{
			// Only ASCII letters and digits survive; accented letters, spaces and punctuation are
			// all removed, so "Café 1" becomes "Caf1".
			System.Text.RegularExpressions.Regex strMatcher = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9]");
			str = strMatcher.Replace(str, "");
			return str;
		}

		/************************************************************
		 * METHOD:  RegisterTypelib()
		 * ARGS: fullPath: the path to type lib, data: the wizard data
		 * RETURNS: none
		 * PURPOSE: registers a COM library on the system
		 * DEPENDENCIES: Needed to perform the update company
		 * ORIGINAL DATE: 6/2006
		 * ORIGINAL COMMIT: registerTypeLib()
		 ***********************************************************/
		//these are needed to do registration of the qbwoa tlb
		private static void RegisterTypelib(string path, ref WizardData data)
		{
			IntPtr TypeLib = IntPtr.Zero;
			int errNumber = 0;

			// Load failures are only logged, so TypeLib may still be zero here and RegisterTypeLib
			// then gets a null pointer.
			LoadTypeLib(path, ref data, ref TypeLib);

			try
			{
				// Success is judged by the returned HRESULT.
				errNumber = RegisterTypeLib(TypeLib, path, null);

				if (errNumber != 0)
				{
					throw new Exception("Error registering QuickBooks type library");
				}
			}
			catch (Exception e)
			{
				Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; RegisterTypelib(); \"" + e.Message + "\"");
			}
			finally
			{
				// Releases the reference taken by LoadTypeLib; skipped when loading produced no
				// pointer.
				if (TypeLib != IntPtr.Zero)
				{
					//Release the loaded type lib.
					Marshal.Release(TypeLib);
				}
			}
		}

		//Loads the type library
		private static void LoadTypeLib(string path, ref WizardData data, ref IntPtr Typelib)
		{
			int errNumber = 0;

			try
			{
				int err = LoadTypeLib(path, ref Typelib);
				errNumber = Marshal.GetLastWin32Error();

				// Either a non-zero HRESULT or a non-zero last error counts as failure; the
				// failure is logged, not rethrown, so callers continue.
				if (errNumber != 0 || err != 0)
				{
					throw new Exception("Error loading QuickBooks type library");
				}
			}
			catch (Exception e)
			{
				Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; LoadTypeLib(); \"" + e.Message + "\"");
			}
		}

		//Unregisters the type library
		private static void UnRegisterTypeLib(string path, ref WizardData data)
		{
			IntPtr Typelib = IntPtr.Zero;
			int errNumber = 0;

			LoadTypeLib(path, ref data, ref Typelib);

			System.Runtime.InteropServices.ComTypes.ITypeLib qbTypeLib = null;
			try
			{
				qbTypeLib = (System.Runtime.InteropServices.ComTypes.ITypeLib)Marshal.GetTypedObjectForIUnknown(Typelib,
						typeof(System.Runtime.InteropServices.ComTypes.ITypeLib));
				errNumber = Marshal.GetLastWin32Error();

				if (errNumber != 0)
				{
					throw new Exception("Error unregistering QuickBooks type library");
				}

				IntPtr ptrToTypeLibAttr = IntPtr.Zero;
				qbTypeLib.GetLibAttr(out ptrToTypeLibAttr);

				System.Runtime.InteropServices.ComTypes.TYPELIBATTR TypeLibAttr = (System.Runtime.InteropServices.ComTypes.TYPELIBATTR)Marshal.PtrToStructure(ptrToTypeLibAttr,
					typeof(System.Runtime.InteropServices.ComTypes.TYPELIBATTR));

				// The attributes are read from the loaded library, so the GUID, version, LCID and
				// SYSKIND unregistered are exactly those of the file at path.
				UnRegisterTypeLib(ref TypeLibAttr.guid, TypeLibAttr.wMajorVerNum,
					TypeLibAttr.wMinorVerNum, TypeLibAttr.lcid, TypeLibAttr.syskind);
				errNumber = Marshal.GetLastWin32Error();
				// The attribute block must be released before the error check so it is freed on
				// both the success and failure paths.
				qbTypeLib.ReleaseTLibAttr(ptrToTypeLibAttr);
				if (errNumber != 0)
				{
					throw new Exception("Error unregistering QuickBooks type library");
				}
			}
			catch (Exception e)
			{
				Utilities.LogMessage(data.LogFileToUse, "Utilities.cs; UnRegisterTypeLib(); \"" + e.Message + "\"");
			}
			finally
			{
				if (qbTypeLib != null)
				{
					Marshal.ReleaseComObject(qbTypeLib);
				}
			}
		}

		/************************************************************
		 * METHOD:  UpdateCompany()
		 * ARGS: the wizard data
		 * RETURNS:none
		 * PURPOSE: performs an update company
		 * DEPENDENCIES: SS, presets data
		 * ORIGINAL DATE: 6/2006
		 * ORIGINAL COMMIT: Update Company
		 ***********************************************************/
		//updated onload so props should be correctly set
		private static void UpdateCompany(ref WizardData data)
		{
			StringBuilder qbwoaLoc;
			// The type library is expected in a TypeLib folder beside the executable, e.g.
			// C:\Tool\GUI.exe gives C:\Tool\TypeLib\qbwoa22.tlb.
			qbwoaLoc = new StringBuilder(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));
			qbwoaLoc.Append("\\TypeLib\\qbwoa22.tlb");
			RegisterTypelib(qbwoaLoc.ToString(), ref data);
			UpdateCompanySilently(ref data);
		}

		/************************************************************
		 * METHOD:  UpdateCompanySilently()
		 * ARGS: the WizardData
		 * RETURNS: true if the update succeeded, false otherwise
		 * PURPOSE: performs an update company on the QB app
		 * DEPENDENCIES: needed for updating files from standard or pre3 files
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		//perform the update company so we can upgrade the sdk data.
		private static bool UpdateCompanySilently(ref WizardData data)
		{
			string rVal = string.Empty;
			bool bVal = true;
			bool existingInstanceRunning = true;
			string exeFilePath = string.Empty;
			try
			{
				InstalledInstanceFinder inst = new InstalledInstanceFinder();
				IInstalledInstanceInfo2 instInfo = inst.GetInstallationFromPath(data.TargetSystem.installInfo.exePath)
					as IInstalledInstanceInfo2; //the ver with all goodies
				IRunningInstanceInfo oneRunningInstance = null;
				try
				{
					RunningInstanceFinder runInst = new RunningInstanceFinder();
					// Any exception here, not only "none running", is treated as no instance, so a
					// new copy is launched below.
					oneRunningInstance = runInst.GetAnyInstanceOfMajorVersion((short)instInfo.majorVersion);
				}
				catch (Exception)
				{
					existingInstanceRunning = false;
				}

				try
				{
					if (!existingInstanceRunning)
					{
						oneRunningInstance = instInfo.Launch();
					}
					// If Launch returned null or the lookup left the instance null, this throws
					// and is logged as a failed update rather than propagating.
					QuickBooks.Application quickbooks = (QuickBooks.Application)oneRunningInstance.GetCOMInterface();
					// The company file is opened as "Admin" with an empty password; a shell file
					// with a different admin password makes the update fail.
					bVal = quickbooks.UpdateCompany(data.QBCompanyFile, "Admin", "");
					LogMessage(data.LogFileToUse, "Utilities.cs; UpdateCompanySilently(): " + bVal);
				}
				catch (Exception)
				{
					bVal = false;
					LogMessage(data.LogFileToUse, "Utilities.cs; UpdateCompanySilently(); Shell file update failed");
				}
			}
			catch (Exception)
			{
				bVal = false;
				LogMessage(data.LogFileToUse, "Utilities.cs; UpdateCompanySilently(); Shell file update failed");
			}
			finally
			{
				// Runs on every path, including success, so any QuickBooks process launched or
				// reused for the update is terminated before the SDK retry.
				KillRunningQBProcs(false, data);
			}
			return bVal;
		}

		//kills any running QB procs
		private static bool KillRunningQBProcs(bool interactive, WizardData data)
		{
			// Use the standard FRAME class name to find running QuickBooks instance
			string[] processNames = new string[] {"qbw32", "qbdbmgr","qbdbmgrn"};
			foreach(string processName in processNames)
			{
			Process[] procs = Process.GetProcessesByName(processName);
			foreach(Process theProc in procs)
			{
				try
				{
					// In interactive mode a process with a visible window title stops the whole
					// sweep and returns false, leaving later processes running.
					if (interactive)
					{
						if (theProc.MainWindowTitle.Length > 0)
							return false;
					}

					// Kill is followed by a one-second wait only; a process still exiting after
					// that is not waited for further.
					theProc.Kill();
					theProc.WaitForExit(1000);
					LogMessage(data.LogFileToUse, "Utilities.cs; KillRunningQBProcs(); \"Killed QB Procs: "+ theProc.ProcessName+"\"");
				}
				catch (Exception ee)
				{
					LogMessage(data.LogFileToUse, "Utilities.cs; KillRunningQBProcs(); \"" + ee.Message + "\"");
				}
			}
			}
			return true;
		}

		/************************************************************
		 * METHOD:  IsATLPatchInstalled()
		 * ARGS: none
		 * RETURNS: true if the patch is installed, false otherwise
		 * PURPOSE: queries the reg to determine if the ATL patch is installed
		 * DEPENDENCIES: needed to run the wrapper dll, cannot continue without patch
		 * ORIGINAL DATE: 9/2007
		 * ORIGINAL COMMIT:
		 ***********************************************************/
		public static bool IsATLPatchInstalled()
		{
			bool retVal = false;
			using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(UNINSTALL_KEY))
			{
				// A missing Uninstall key leaves rk null and this line throws to the caller.
				string[] children = rk.GetSubKeyNames();

				foreach (string kid in children)
				{
					RegistryKey ckid = rk.OpenSubKey(kid);
					try
					{
						object temp = ckid.GetValue(DISP_NAME_STRING);
						// The display name must match in full, ignoring case; a name with extra
						// text such as a version suffix is not counted.
						if (temp != null && String.Equals(temp.ToString(), ATL_PATCH_STRING, StringComparison.OrdinalIgnoreCase))
						{
							retVal = true;
							break;
						}

					}
					catch (Exception )
					{}
					finally
					{
						if (ckid != null)
						{
							ckid.Dispose();
						}
					}
				}
			}

			return retVal;
		}

	}
}
