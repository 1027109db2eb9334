/*
 * Runs a modal, screen-by-screen conversion wizard as a single-instance program for administrators
 * only. Main checks for a running instance, for administrator rights and for at least one
 * installed target version, offers an update, then hands control to RunWizard. RunWizard's loop
 * asks ShowScreen for each screen's result and asks GetNext or GetBack which screen follows. Every
 * screen receives the same WizardData by reference, so choices made on one screen steer later
 * ones. Reaching Confirm starts the conversion on a background thread; its callback waits until
 * the status screen is visible, then shows the completion screen or hides the status dialog.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;
using System.Runtime.Remoting.Messaging;

namespace QBConversionTool
{
    public class ConvertWizard
    {
        /// <summary>
        /// Holds the WizardScreenID of each screen the user actually saw and left with Next, so
        /// Back returns to the most recent real screen and skips screens that were bypassed.
        /// </summary>
        private Stack backStack;
        /// <summary>
        /// Shared state for the whole run; each screen and the EngineConnect instance get it by
        /// reference and write their choices into it.
        /// </summary>
        public WizardData data;
        /// <summary>
        /// Set by ShowScreen and read by RunWizard right after, to decide whether the screen just
        /// handled belongs on the back stack.
        /// </summary>
        private bool showedScreen;
        public WizStatus wizStatusScreen;
        // Set once the status screen shows, so that the conversion's end can close it
        private ManualResetEvent statusShown = new ManualResetEvent(false);

        /// <summary>
        /// Signature of the conversion step that GetNext starts asynchronously; its bool result
        /// lands in m_bRes.
        /// </summary>
        public delegate bool ConvertStepDelegate();
        /// <summary>
        /// Created only when the wizard moves forward past ChooseSourceFile, so Confirm depends on
        /// that step having run first.
        /// </summary>
        private EngineConnect engConnect;
        /// <summary>
        /// Static so that Main can record it before RunWizard reads it.
        /// </summary>
        private static int installedQBVersionsCount;
        /// <summary>
        /// Outcome of the background conversion, written by CallBack on the worker thread.
        /// </summary>
        public bool m_bRes;

        public ConvertWizard(QBConnectivityTracking.Tracker tracker)
        {
            // Created before WizardData so the stack exists even if the setup below throws.
            backStack = new Stack();
            try
            {
                data = new WizardData();
                data.Tracker = tracker;
                data.Tracker.ToolVersion = data.ToolVersion;
                // Any failure here propagates to Main, where wiz is still null, so only logging
                // and tracking happen there.
                Utilities.SetupTempLogDir(ref data);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [STAThread]
        private static void Main()
        {
            bool createdNew;
            // The name lives in the Local namespace, so only one copy can run per user session;
            // createdNew is false when another copy already holds it.
            Mutex mutex = new Mutex(false, "Local\\QCConverionTool", out createdNew);
            if (!createdNew)
            {
                //app is already running! Exiting the application  
                MessageBox.Show("There is another instance of the QuickBooks \nConversion Tool already running.", "QuickBooks Conversion Tool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Stays empty if construction fails, so the catch below logs with an empty path.
                string logFile = "";
                ConvertWizard wiz = null;
                QBConnectivityTracking.Tracker myTracker = null;
                try
                {
                    WindowsIdentity identity = WindowsIdentity.GetCurrent();
                    WindowsPrincipal wp = new WindowsPrincipal(identity);
                    // Checked before anything else is created; a non-administrator gets a message
                    // and the program ends without tracking.
                    if (!wp.IsInRole(WindowsBuiltInRole.Administrator))
                    {
                        MessageBox.Show("You need to be logged in as an administrator to run this tool.", "QuickBooks Conversion Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    myTracker = new QBConnectivityTracking.Tracker();

                    wiz = new ConvertWizard(myTracker);
                    logFile = wiz.GetLogFile();
                    installedQBVersionsCount = wiz.data.installedQBVersions.Count;
                    // Main returns here when nothing is installed, so RunWizard is only reached
                    // with a positive count.
                    if (installedQBVersionsCount <= 0)
                    {
                        MessageBox.Show("You need to have a supported version of QuickBooks (2009-2012) installed to run this tool.", "QuickBooks Conversion Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        myTracker.Result = "No QB installation found";
                        return;
                    }

                    // Returns false only when the user accepted the download, which ends the
                    // program without running the wizard.
                    bool res = wiz.SkipAutoUpdate();
                    if (res)
                    {
                        wiz.RunWizard();
                    }
                    // Tracking is reported once the wizard loop ends, whatever the outcome
                    // recorded in Result.
                    myTracker.Track();
                }
                catch (Exception e)
                {
                    Utilities.LogMessage(logFile, "ConvertWizard.cs; Main(); \"" + e.Message+"\"");
                    if (myTracker != null)
                    {
                        myTracker.Result = "Unknown error";
                        myTracker.Track();
                    }
                    // The error screen needs the wizard's data, so it is shown only when
                    // construction got that far.
                    if (wiz != null)
                    {
                        Utilities.ShowErrorAndQuit(ref wiz.data);
                    }
                }
            }
            // Keeps the mutex reachable until Main ends, so the single-instance name stays held
            // for the whole run.
            GC.KeepAlive(mutex);
        }

        private void RunWizard()
        {
            WizardResult result;

            if (installedQBVersionsCount > 0)
            {
                // The initial message dialog is modal, so the first screen appears only after it
                // closes.
                new ErrorDialog(ErrorDialog.ErrorMessage.INITIAL_MESSAGE).ShowDialog();
                WizardScreenID nextScreen = WizardScreenID.None;
                // None is not handled in GetNext's switch, so this yields None + 1, the enum value
                // that follows None, as the first screen.
                nextScreen = GetNext(nextScreen);

                // The loop ends when GetNext returns None, when Back is pressed with an empty
                // stack, or on Cancel.
                while (nextScreen != WizardScreenID.None)
                {
                    result = ShowScreen(nextScreen);

                    if (result == WizardResult.Next)
                    {
                        // A screen skipped inside ShowScreen sets showedScreen to false and is not
                        // pushed, so Back never lands on it.
                        if (showedScreen)
                        {
                            backStack.Push(nextScreen);
                        }

                        nextScreen = GetNext(nextScreen);
                    }
                    else if (result == WizardResult.Back)
                    {
                        nextScreen = GetBack();
                    }
                    else
                    {
                        // Cancel, or a screen that failed to build, ends the wizard.
                        break;
                    }
                }
               
            }
            else
            {
                ErrorDialog errorDialog = new ErrorDialog();
                errorDialog.Text = "QuickBooks Not Installed";
                errorDialog.labelProblem.Text = "QuickBooks is not installed on this computer.";
                errorDialog.labelSolution.Text = "Please install QuickBooks and then "
                   + "re-launch the QuickBooks Conversion Tool. If you need "
                   + "to buy QuickBooks, go to www.software-store.example.";
                errorDialog.ShowDialog();
                data.Tracker.Result = "QuickBooks Not Installed";
            }
        }

        /// <summary>
        /// Checks for a newer tool version at most once per gap longer than five days, tracked by a
        /// date stored in the registry. It returns true, meaning continue, unless the user chose to
        /// download.
        /// </summary>
        private bool SkipAutoUpdate()
        {
            bool bRes = true;
            RegistryKey rk = Registry.LocalMachine;
            rk = rk.OpenSubKey("Software\\Intuit\\QuickBooks\\QBConversionTool\\", RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);

            // A missing key skips the whole check and the method returns true.
            if (rk != null)
            {
                try
                {
                    if (rk.GetValue("LastUpdateCheckDate") != null)
                    {
                        string lastCheckDate = rk.GetValue("LastUpdateCheckDate").ToString();
                        DateTime LastUpdateCheck = Convert.ToDateTime(lastCheckDate);
                        TimeSpan diff = DateTime.Now.Subtract(LastUpdateCheck);

                        // TimeSpan.Days counts whole days only: a check stored 7 days ago gives 7
                        // and runs the check, while 5 days and 23 hours gives 5 and skips it.
                        if (diff.Days > 5)
                        {
                            if (EngineConnect.IsConnectedToInternet())
                            {
                                System.Net.WebClient client = new System.Net.WebClient();
                                string strNewVersion = client.DownloadString("http://downloads.example/Downloads/2006/Version.txt");
                                string strCurVersion = data.ToolVersion;

                                strNewVersion = strNewVersion.Trim();
                                strCurVersion = strCurVersion.Trim();

                                // Versions are compared as numbers, not text: "2.1" against "2.05"
                                // gives 2.1 > 2.05, so an update is offered, and "2.10" equals
                                // "2.1".
                                if (Convert.ToDouble(strNewVersion) > Convert.ToDouble(strCurVersion))
                                {
                                    DialogResult result = MessageBox.Show("There is a newer version of the QuickBooks" 
                                        +" Conversion Tool available. Would you like to download it now?"
                                        + " Click yes to close the tool and download the new version"
                                        + " of the tool. After installation, you will have to run the"
                                        + " conversion tool again.  Click no to continue with your"
                                        + " current version.",
                                        "Update Available", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                    if (result == DialogResult.Yes)
                                    {
                                        rk.SetValue("LastUpdateCheckDate", DateTime.Now.ToString());
                                        Process.Start("http://downloads.example/Downloads/2006/QuickBooksConversionToolSetup.exe");
                                        bRes = false;
                                    }
                                }
                                // The date is stored whenever the server was reached, whatever the
                                // user answered, so the next check waits another full interval.
                                rk.SetValue("LastUpdateCheckDate", DateTime.Now.ToString());
                            }
                            else
                            {
                                Utilities.LogMessage(data.LogFileToUse, "EngineConnect.cs; SkipAutoUpdate(); Unable to detect internet connection");
                            }
                        }
                    }
                    else
                    {
                        // On the first run the date is only recorded, so no check happens until
                        // more than five days later.
                        rk.SetValue("LastUpdateCheckDate", DateTime.Now.ToString());
                    }
                }
                catch (Exception ex)
                {
                    Utilities.LogMessage(data.LogFileToUse, "EngineConnect.cs; SkipAutoUpdate(); Error during auto-update; \"" + ex.Message+"\"");
                    // Network, parse or registry errors are logged and never block the wizard.
                    bRes = true;
                }
                rk.Close();
            }
            return bRes;
        }

        /// <summary>
        /// Returns the screen after screenID. Most screens fall through to screenID + 1, so the
        /// enum's declaration order defines the default path, and the cases below add side effects
        /// or detours.
        /// </summary>
        private WizardScreenID GetNext(WizardScreenID screenID)
        {
            switch (screenID)
            {
                case WizardScreenID.ChooseSource:
                    // The patch screen is inserted only when Utilities.IsATLPatchInstalled returns
                    // false.
                    if(Utilities.IsATLPatchInstalled())
                    {
                        return WizardScreenID.ChooseSourceFile;
                    }
                    else
                    {
                        return WizardScreenID.InstallATLPatch;
                    }

                case WizardScreenID.ChooseSourceFile:
                    {
                        // Recreated every time the wizard passes this screen, so it always sees
                        // the current source choice in data.
                        engConnect = new EngineConnect(ref data);
                        // Only a source whose name matches this literal, ignoring case, needs its
                        // installed products checked before going on.
                        if (data.SourceSystem.name.Equals("PeachTree", StringComparison.CurrentCultureIgnoreCase))
                        {
                            data.InitInstalledPeachTreeProducts();
                            if (data.InstalledPTProducts == null || data.InstalledPTProducts.Count <= 0)
                            {
                                MessageBox.Show("You have selected Peachtree, You need to have Peachtree installed to run this tool.", "QuickBooks Conversion Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                data.Tracker.Result = "No Peachtree installation found";
                                // Returning None ends RunWizard's loop.
                                return WizardScreenID.None;
                            }
                            else
                            {
                                engConnect.CheckPTVersionInfo();
                            }
                        }
                        break;
                    }

                case WizardScreenID.InstallATLPatch:
                    // RunWizard has just pushed InstallATLPatch, so this pop removes it again and
                    // Back from the next screen skips the patch screen.
                    backStack.Pop();
                    break;

                case WizardScreenID.Confirm:
                    {
                        ConvertStepDelegate del = new ConvertStepDelegate(engConnect.DoConvertStep);

                        //call here convert
                        del.BeginInvoke(new AsyncCallback(CallBack), null);
                        return WizardScreenID.Status;
                    }
            }
            return screenID + 1;
        }

        /// <summary>
        /// Runs on the worker thread after the conversion returns, and needs the status screen to
        /// exist before it can act on it.
        /// </summary>
        private void CallBack(IAsyncResult ar)
        {
            AsyncResult result = (AsyncResult)ar;
            ConvertStepDelegate del = (ConvertStepDelegate)result.AsyncDelegate;
            m_bRes = del.EndInvoke(ar);
            // Blocks until the status form's Shown event fires. Without this wait, a fast
            // conversion could reach wizStatusScreen before ShowScreen had created or displayed
            // it.
            statusShown.WaitOne();
            if (m_bRes)
            {
                // Shows the completion screen from this worker thread; ShowScreen hides the status
                // dialog after it closes.
                ShowScreen(WizardScreenID.Complete);
            }
            else
            {
                wizStatusScreen.HideStatusDlg();
            }
        }

        /// <summary>
        /// Returns None when the stack is empty, which ends RunWizard's loop.
        /// </summary>
        private WizardScreenID GetBack()
        {
            WizardScreenID prev = WizardScreenID.None;

            if (backStack.Count > 0)
            {
                prev = (WizardScreenID)backStack.Pop();
            }

            return prev;
        }

        /// <summary>
        /// Builds the form for screenID, shows it modally and maps its DialogResult to a
        /// WizardResult. A screen that fails to build yields Cancel.
        /// </summary>
        private WizardResult ShowScreen(WizardScreenID screenID)
        {
            WizardResult result = WizardResult.Cancel;
            Form screen = null;
            // Assumed true; only the skipped preferences case clears it.
            showedScreen = true;

            try
            {
                switch (screenID)
                {
                    case WizardScreenID.GetStarted:
                        screen = new WizStart(ref data);
                        break;

                    case WizardScreenID.ChooseSource:
                        screen = new WizSource(ref data);
                        break;

                    case WizardScreenID.InstallATLPatch:
                        screen = new WizInstallSecurityPatch(ref data);
                        break;

                    case WizardScreenID.ChooseSourceFile:
                        screen = CreateScreen(data.SourceSystem.wizardSourceData);
                        break;

                    case WizardScreenID.ChooseSourcePrefs:
                        screen = CreateScreen(data.SourceSystem.wizardSourcePrefs);
                        break;

                    case WizardScreenID.ChooseQBFile:
                        screen = new WizQBFile(ref data);
                        break;

                    case WizardScreenID.DataImport:
                        screen = new WizDataImportPrefs(ref data);
                        break;

                    case WizardScreenID.ChooseQBPrefs:
                        if (data.SourceSystem.useStartDate)
                        {
                            screen = new WizQBPrefs(ref data);
                        }
                        else
                        {
                            // With useStartDate false, this screen is skipped, reported as Next
                            // and kept off the back stack.
                            showedScreen = false;
                            screen = null;
                            result = WizardResult.Next;
                        }

                        break;

                    case WizardScreenID.Confirm:
                        screen = new WizConfirm(ref data);
                        break;

                    case WizardScreenID.Complete:
                        screen = new WizComplete(ref data);
                        break;

                    case WizardScreenID.Status:
                        screen = new WizStatus();
                        wizStatusScreen = (WizStatus)screen;
                        // Signals CallBack that the status dialog is on screen and wizStatusScreen
                        // is set.
                        screen.Shown += delegate { statusShown.Set(); };
                        break;
                }
            }
            catch (Exception e)
            {
                Utilities.LogMessage(data.LogFileToUse, "ConvertWizard.cs; ShowScreen(); \"" + e.Message + "\"");
                new ErrorDialog().ShowDialog();
                // A null screen leaves result at Cancel, so the wizard stops after the error
                // dialog.
                screen = null;
            }

            if (screen != null)
            {
                DialogResult dialogResult = screen.ShowDialog();
                // The completion screen is shown only from CallBack, where the status dialog is
                // still open, so it is hidden once the completion screen closes.
                if (screenID == WizardScreenID.Complete)
                    wizStatusScreen.HideStatusDlg();
                switch (dialogResult)
                {
                    case DialogResult.OK:
                        result = WizardResult.Next;
                        break;

                    // Screens use Retry to ask for the previous screen.
                    case DialogResult.Retry:
                        result = WizardResult.Back;
                        break;

                    default:
                        result = WizardResult.Cancel;
                        break;
                }
            }

            return result;
        }

        private string GetLogFile()
        {
            return data.LogFileToUse;
        }

        /// <summary>
        /// Creates a source-specific screen from a type name held in the source system's data.
        /// Type.GetType with throwOnError true throws when the name is not found, and ShowScreen's
        /// catch turns that into an error dialog.
        /// </summary>
        private Form CreateScreen(string className)
        {
            Type type = Type.GetType(className, true);

            ISourceSpecificWizardScreen res = null;

            // see if he implements the right interface
            if (type.GetInterface("ISourceSpecificWizardScreen") != null)
            {
                res = (ISourceSpecificWizardScreen)Activator.CreateInstance(type);
                res.SetData(ref data);
            }

            // Throws InvalidCastException if the type is not a Form, which ShowScreen's catch
            // handles.
            return (Form)res;
        }
    }
}
