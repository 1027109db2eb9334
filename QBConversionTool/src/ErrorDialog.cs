/*
 * Explains one conversion failure as a problem text and a solution text, chosen by the
 * ErrorMessage value given to the constructor. Both constructors build the designer layout first
 * and then call SelectErrorMessages, which fills the two labels directly or through a Populate
 * helper. Some cases enlarge the form and the solution label so longer text fits, and the OK
 * button's bottom anchor moves it down with the form. The preparation-steps and
 * no-suitable-version cases add link labels at run time, directly below the already resized
 * solution label, and their click handlers open a folder or a help page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QBConversionTool
{
    /// <summary>
    /// labelProblem, labelSolution and labelSolution2 are public, so a caller can overwrite the
    /// chosen texts after construction; labelSolution2 exists only in the INITIAL_MESSAGE case.
    /// </summary>
    public class ErrorDialog : System.Windows.Forms.Form
    {
        #region Member Variables

        private System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Label labelProblem;
        public System.Windows.Forms.Label labelSolution;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Created only by AddAdditionalWidgets, so it stays null in every case except
        /// INITIAL_MESSAGE.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel1;
        /// <summary>
        /// Also created only by AddAdditionalWidgets and is not built by InitializeComponent.
        /// </summary>
        public System.Windows.Forms.Label labelSolution2;
        /// <summary>
        /// Created only by AddAdditionalWidgetsForNoQBDialog, so it is null in every case except
        /// NO_VALID_QB_FOUND_ERROR.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabelNoValidQbFound;
        #endregion // Member Variables

        #region Constants

        // The text of a problem relating to a list limit
        private const string LIST_LIMIT_PR  =
            "Problem:\nYour [LIST NAME] list exceeds the maximum number of entries that can be converted to QuickBooks.";

        // The text of the solution to a problem relating to a list limit
        private const string LIST_LIMIT_SL =
            "Solution:\nFirst, remove unneeded [LIST NAME] entries from your company file and then re-convert your file.\n" +
            "Your [LIST NAME] list cannot include more that [LIMIT #] entries.\n" +
            "If you are unsure about which [LIST NAME] entries to remove from your company file, please call the Quickbooks" +
            " Data Conversion Team at 1-800-555-0199.";

        // The text of the problem relating to the OpenSDK
        private const string OPEN_SDK_PR =
            "Problem:\nThe Conversion Tool has experienced a problem importing data into your new QuickBooks file.";

        // The text of the solution problem relating to the OpenSDK
        private string OPEN_SDK_SL = "Solution:\nThis error typically occurs when there is a problem locating the QuickBooks shell file. To solve this problem, perform these steps:\n1. Start QuickBooks.\n2. Go to the File menu and click Open Company.\n3. Browse to " +  Utilities.GetCommonDocumentsDir() + "\\Intuit\\QuickBooks\\Company Files\\Conversion Tool Template Files\\\n4. Open the file that corresponds to your year and version of QuickBooks (for example, Shell2011.QBW).\n5. Exit QuickBooks and re-run the QuickBooks Conversion Tool.";
            

        // The text of the problem relating to the QB running
        private const string QB_RUNNING_PR =
            "Problem:\nConversion tool cannot continue while QuickBooks is running.";

        // The text of the solution relatin to the QB running
        private const string QB_RUNNING_SL =
            "Solution:\nPlease Close QuickBooks and run the tool again ";
        
        // The text of an unknown problem
        private const string DEFAULT_PR =
            "Problem:\nYour conversion encountered an unexpected error.";

        // The text of the solution to an unknown problem
        private const string DEFAULT_SL =
            "Solution:\nPlease call 1-800-555-0199, and we will help you complete the process.";

        // The text of the problem relating to converting to SimpleStart
        private const string OAP_SS_PR =
            "Problem:\nThe Conversion Tool is unable to convert your software to QuickBooks Simple Start.";

        // The text of the solution to converting to Simple Start
        private const string OAP_SS_SL =
            "Solution:\nPlease upgrade to QuickBooks Pro or higher.";

        // The text of the problem relating to no suitable QuickBooks version being found
        private const string NO_VALID_QB_FOUND_PR =
            "Problem:\nWe're sorry. We can't find a suitable QuickBooks version installed on your computer to convert your data.";

        // The text of the solution to no suitable QuickBooks version being found
        private const string NO_VALID_QB_FOUND_SL =
            "Solution:\nTo convert your data to QuickBooks, please upgrade your QuickBooks to a suitable newer version.";

        // The text of the problem relating to peachtree not running
        private const string PT_CONNECT_PR =
            "Problem:\nThe Conversion Tool is unable to determine that Peachtree is installed on this computer.";

        // The text of the solution to Peachtree not running
        private const string PT_CONNECT_SL =
            "Solution:\nMake sure Peachtree is installed on this computer.  If Peachtree is \n" +
            "installed, run the conversion again with your company file opened in \n" +
            "Peachtree.\n\n" +
            "If you have Peachtree 2010 or later version, there is a" +
                        "\nsecurity option which must be enabled in Peachtree before you \n" +
            "can convert your Peachtree company files to QuickBooks" +
            "\nOpen Peachtree and follow the steps below:" +
            "\n1. Select Maintain->Users->Setup Security..." +
            "\n2. Select Crystal Reports/Data Access tab" +
            "\n3. Please choose \"anyone\" option" +
            "\n4. Click close and exit Peachtree." +
            "\n\nIf Peachtree is not installed, or you continue to have \n" +
            "problems, please call 1-800-555-0199 for further assistance.";

        // Default text for displaying the header
        private const string INITIAL_MESSAGE_PR =
             "We suggest that you perform the following steps before proceeding with the QuickBooks Conversion Tool.";

        /// <summary>
        /// Not const because it joins a runtime call result; like OPEN_SDK_SL, the field
        /// initializer runs before the constructor body, so the text is ready when
        /// SelectErrorMessages reads it. It stops at the template folder because labelSolution2
        /// carries the remaining numbered steps.
        /// </summary>
        private string INITIAL_MESSAGE_SL = "1. Start QuickBooks.\n2. Go to the File menu and click Open Company.\n3. Browse to " + Utilities.GetCommonDocumentsDir() + "\\Intuit\\QuickBooks\\Company Files\\Conversion Tool Template Files\\";

        //Text for displaying the missing file problem
        private const string MISSING_SHELL_OR_LGB_FILE_PR =
            "Problem:\nYour conversion tool was not installed properly.";

        //Text for displaying the missing file solution
        private const string MISSING_SHELL_OR_LGB_FILE_SL =
            "Solution:\nPlease re-install the conversion tool and try again.";

        //Text for displaying the peachtree vesion not supported error
        private const string PT_NOTSUPPORTED_ER =
            "We're sorry. Conversion Tool does not support the version of PeachTree you've chosen.";
        /// <summary>
        /// Specific error messages
        /// </summary>
        public enum ErrorMessage
        {
            /// <summary>
            /// Values count from 0 in declaration order, so DEFAULT_ERROR is 17; the switch matches
            /// by name, so reordering changes only the numbers a caller might store.
            /// </summary>
            LIST_LIMIT_MASTER,
            LIST_LIMIT_CUSTOMER,
            LIST_LIMIT_ACCOUNTS,
            LIST_LIMIT_EMPLOYEES,
            LIST_LIMIT_VENDOR,
            LIST_LIMIT_CLASS,
            /// <summary>
            /// Gets the same list name and limit as LIST_LIMIT_MASTER.
            /// </summary>
            LIST_LIMIT_MULTIPLE,
            /// <summary>
            /// The two _ES members use BEL_MASTER_LIST_MAX instead of MASTER_LIST_MAX.
            /// </summary>
            LIST_LIMIT_MASTER_ES,
            LIST_LIMIT_MULTIPLE_ES,
            OPEN_SDK,
            QB_RUNNING,
            OAP_SS_ERROR,
            NO_VALID_QB_FOUND_ERROR,
            PT_CONNECT_ERROR,
            /// <summary>
            /// Selects the preparation-steps layout rather than an error, with its own title and
            /// extra widgets.
            /// </summary>
            INITIAL_MESSAGE,
            MISSING_SHELL_OR_LGB_FILE_ERROR,
            PT_NOTSUPPORTED_ERROR,
            /// <summary>
            /// Handled by the switch's default branch, together with any value that has no case of
            /// its own.
            /// </summary>
            DEFAULT_ERROR
        }

        // The string to substitute for the number in the list limit error
        private const string MASTER_LIST_MAX = "14,500";
        /// <summary>
        /// Limit text substituted for the LIST_LIMIT_MASTER_ES and LIST_LIMIT_MULTIPLE_ES cases.
        /// </summary>
        private const string BEL_MASTER_LIST_MAX = "29,000";
        /// <summary>
        /// Limit text shared by the customer, account, employee, vendor and class cases.
        /// </summary>
        private const string SINGLE_LIST_MAX = "10,000";

        //The additional height that gets added to some dialogs
        private const int ADDITIONAL_HEIGHT_LIST_LIMIT_ERROR = 50;
        /// <summary>
        /// The Peachtree connection error's solution text is the longest.
        /// </summary>
        private const int ADDITIONAL_HEIGHT_PT_CONNECT_ERROR = 170;
        /// <summary>
        /// Also reused by PopulateInitialMessageHelper to grow the form, though that case grows the
        /// label by only INITIAL_MESSAGE_SOLUTION_HEIGHT.
        /// </summary>
        private const int ADDITIONAL_HEIGHT_OPEN_SDK_ERROR = 100;

        //The additional space added to the solution height
        private const int INITIAL_MESSAGE_SOLUTION_HEIGHT = 20;

        #endregion //Constants

        /// <summary>
        /// Shows the generic unexpected-error texts.
        /// </summary>
        public ErrorDialog()
        {
            ErrorDialogCommonInit(ErrorMessage.DEFAULT_ERROR);
        }

        public ErrorDialog(ErrorMessage error)
        {
            ErrorDialogCommonInit(error);
        }

        /// <summary>
        /// Shared by both constructors so the build-then-fill order is written once.
        /// </summary>
        private void ErrorDialogCommonInit(ErrorMessage error)
        {
            // Must run first: it creates labelProblem and labelSolution, which SelectErrorMessages
            // writes to and measures.
            InitializeComponent();
            // Replaces the designer's placeholder texts and may change the title, the heights and
            // the set of controls.
            SelectErrorMessages(error);
        }
        /// <summary>
        /// Setup the problems and solutions for each error message
        /// </summary>
        /// <param name="error"></param>
        private void SelectErrorMessages(ErrorMessage error)
        {
            // The form starts at a client size of 444 by 168, with the solution label at 375 by
            // 50; each case leaves that size or adds a fixed amount to both the form and the
            // label.
            switch (error)
            {
                // Setup the list limit problems and solutions

                case ErrorMessage.LIST_LIMIT_MASTER:
                    // Yields "Your Master list exceeds..." and a limit of 14,500 entries in the
                    // solution text.
                    PopulateListLimitErrorHelper("Master", MASTER_LIST_MAX);
                    break;
                case ErrorMessage.LIST_LIMIT_CUSTOMER:
                    PopulateListLimitErrorHelper("Customer", SINGLE_LIST_MAX);
                    break;
                case ErrorMessage.LIST_LIMIT_ACCOUNTS:
                    PopulateListLimitErrorHelper("Account", SINGLE_LIST_MAX);
                    break;
                case ErrorMessage.LIST_LIMIT_EMPLOYEES:
                    PopulateListLimitErrorHelper("Employee", SINGLE_LIST_MAX);
                    break;
                case ErrorMessage.LIST_LIMIT_VENDOR:
                    PopulateListLimitErrorHelper("Vendor", SINGLE_LIST_MAX);
                    break;
                case ErrorMessage.LIST_LIMIT_CLASS:
                    PopulateListLimitErrorHelper("Class", SINGLE_LIST_MAX);
                    break;
                case ErrorMessage.LIST_LIMIT_MULTIPLE:
                    // Shows exactly the same texts as LIST_LIMIT_MASTER.
                    PopulateListLimitErrorHelper("Master", MASTER_LIST_MAX);
                    break;
                case ErrorMessage.LIST_LIMIT_MASTER_ES:
                    PopulateListLimitErrorHelper("Master", BEL_MASTER_LIST_MAX);
                    break;
                case ErrorMessage.LIST_LIMIT_MULTIPLE_ES:
                    PopulateListLimitErrorHelper("Master", BEL_MASTER_LIST_MAX);
                    break;
                case ErrorMessage.INITIAL_MESSAGE:
                    PopulateInitialMessageHelper();
                    break;
                // Setup the problems and solutions for an OpenSDK error
                case ErrorMessage.OPEN_SDK:
                    PopulateOpenSDKErrorHelper();
                    break;

                // Setup the problems and solutions for a Qb Running issue
                case ErrorMessage.QB_RUNNING:
                    PopulateQBRunningErrorHelper();
                    break;

                // Setup the problems and solutions for an error converting data to Simple Start
                case ErrorMessage.OAP_SS_ERROR:
                    // Texts only, with no resizing, so the default title and height stay.
                    labelProblem.Text = OAP_SS_PR;
                    labelSolution.Text = OAP_SS_SL;
                    break;

                // Setup the problems to display that user has to upgrade their QuickBooks
                case ErrorMessage.NO_VALID_QB_FOUND_ERROR:
                    PopulateNoValidQbFoundErrorHelper();
                    break;

                // Setup the problem and soliutions when the conversion tool encounters an issue with Peachtree
                case ErrorMessage.PT_CONNECT_ERROR:
                    labelProblem.Text = PT_CONNECT_PR;
                    labelSolution.Text = PT_CONNECT_SL;
                    // Adds 170 pixels, taking the solution label from 50 to 220 high for the
                    // longest solution text.
                    this.Height += ADDITIONAL_HEIGHT_PT_CONNECT_ERROR;
                    labelSolution.Height += ADDITIONAL_HEIGHT_PT_CONNECT_ERROR;
                    break;

                case ErrorMessage.MISSING_SHELL_OR_LGB_FILE_ERROR:
                    PopulateMissingShellOrLgbFileErrorHelper();
                    break;

                // Setup the problems and solutions when the conversion tool encounters
                // an issue with Peachtree not being supported
                case ErrorMessage.PT_NOTSUPPORTED_ERROR:
                    // Pairs its own problem sentence with the generic solution text.
                    labelProblem.Text = PT_NOTSUPPORTED_ER;
                    labelSolution.Text = DEFAULT_SL;
                    // Reuses the list-limit growth of 50 pixels.
                    this.Height += ADDITIONAL_HEIGHT_LIST_LIMIT_ERROR;
                    labelSolution.Height += ADDITIONAL_HEIGHT_LIST_LIMIT_ERROR;
                    				
                    break;

                // Setup the problems and solutions for an unkown error
                default:
                    // No resizing or title change, so the designer title and size stay.
                    labelProblem.Text = DEFAULT_PR;
                    labelSolution.Text = DEFAULT_SL;

                    break;
            }
        }

        /// <summary>
        /// Fills both labels from the list-limit templates and grows the form and solution label by
        /// 50 pixels.
        /// </summary>
        private void PopulateListLimitErrorHelper(string listNameReplacement, string listNumberReplacement)
        {
            // String.Replace returns a new string and replaces every occurrence, so each "[LIST
            // NAME]" marker in a template is filled.
            labelProblem.Text = LIST_LIMIT_PR.Replace("[LIST NAME]", listNameReplacement);
            // For "Customer" and "10,000", all three name markers become "Customer".
            labelSolution.Text = LIST_LIMIT_SL.Replace("[LIST NAME]", listNameReplacement);
            // Works on the label's text as already filled by the previous line, so the "[LIMIT #]"
            // marker becomes, for example, "10,000".
            labelSolution.Text = labelSolution.Text.Replace("[LIMIT #]", listNumberReplacement);
            // The form and the label grow by the same amount, so the bottom-anchored OK button
            // keeps its gap below the text.
            this.Height += ADDITIONAL_HEIGHT_LIST_LIMIT_ERROR;
            labelSolution.Height += ADDITIONAL_HEIGHT_LIST_LIMIT_ERROR;
           
        }
        /// <summary>
        /// Grows the solution label from 50 to 150 pixels for the numbered recovery steps.
        /// </summary>
        private void PopulateOpenSDKErrorHelper()
        {
            labelProblem.Text = OPEN_SDK_PR;
            labelSolution.Text = OPEN_SDK_SL;
            this.Height += ADDITIONAL_HEIGHT_OPEN_SDK_ERROR;
            labelSolution.Height += ADDITIONAL_HEIGHT_OPEN_SDK_ERROR;

            

        }

        /// <summary>
        /// The order matters: the label must grow before AddAdditionalWidgets, which places its
        /// link using labelSolution's current height.
        /// </summary>
        private void PopulateInitialMessageHelper()
        {
            this.Text = "QuickBooks Conversion Tool - Preparation Steps";
            labelProblem.Text = INITIAL_MESSAGE_PR;
            labelSolution.Text = INITIAL_MESSAGE_SL;
            // The solution label grows from 50 to 70, so the link added below starts at 72 + 70 =
            // 142.
            labelSolution.Height += INITIAL_MESSAGE_SOLUTION_HEIGHT;
            this.Height += ADDITIONAL_HEIGHT_OPEN_SDK_ERROR;
            // Creates linkLabel1 and labelSolution2; the Visible assignments below depend on this,
            // because both fields are null until then.
            this.AddAdditionalWidgets();
            this.linkLabel1.Visible = true;
            this.labelSolution2.Visible = true;
        }

        /// <summary>
        /// Changes the title and texts and adds a help link under the solution label.
        /// </summary>
        private void PopulateNoValidQbFoundErrorHelper()
        {
            this.Text = "QuickBooks Conversion Tool - No suitable QuickBooks version found";
            labelProblem.Text = NO_VALID_QB_FOUND_PR;
            labelSolution.Text = NO_VALID_QB_FOUND_SL;
            // Grows only the form; the label keeps its height of 50, so the link lands at 72 + 50
            // = 122.
            this.Height += INITIAL_MESSAGE_SOLUTION_HEIGHT;
            // Must follow the text and height changes because the link's position is read from
            // labelSolution.
            this.AddAdditionalWidgetsForNoQBDialog();
            this.linkLabelNoValidQbFound.Visible = true;
        }
        
        /// <summary>
        /// Builds a new link label at run time in the same italic Tahoma style as the
        /// preparation-steps link.
        /// </summary>
        private void AddAdditionalWidgetsForNoQBDialog()
        {
            linkLabelNoValidQbFound = new System.Windows.Forms.LinkLabel();
            
            linkLabelNoValidQbFound.AutoSize = true;
            // Places the link flush below the solution label at its current height.
            linkLabelNoValidQbFound.Location = new System.Drawing.Point(labelSolution.Location.X, labelSolution.Location.Y + labelSolution.Height);
            linkLabelNoValidQbFound.Name = "linkLabelNoValidQbFound";
            linkLabelNoValidQbFound.Size = new System.Drawing.Size(53, 13);
            linkLabelNoValidQbFound.TabIndex = 5;
            linkLabelNoValidQbFound.TabStop = true;
            linkLabelNoValidQbFound.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            linkLabelNoValidQbFound.Text = "Learn more";
            // The link area starts at index 0, so the caption is clickable from its first
            // character.
            linkLabelNoValidQbFound.LinkArea = new LinkArea(0, 11);
            linkLabelNoValidQbFound.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelNoValidQbFound_LinkClicked);
            // Adding it to Controls makes it a child of the form, so the form's disposal also
            // releases it.
            this.Controls.Add(linkLabelNoValidQbFound);
        }

        /// <summary>
        /// Hands a fixed help address to Help.ShowHelp with this form as the parent.
        /// </summary>
        void linkLabelNoValidQbFound_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Help.ShowHelp(this, "http://support.example/support/articles/HOW12915");
        }


        /// <summary>
        /// Texts only; no resizing or title change.
        /// </summary>
        private void PopulateMissingShellOrLgbFileErrorHelper()
        {
            labelProblem.Text = MISSING_SHELL_OR_LGB_FILE_PR;
            labelSolution.Text = MISSING_SHELL_OR_LGB_FILE_SL;
        }
        
        /// <summary>
        /// Adds the folder link and the last numbered steps below the solution label; it is used
        /// only by PopulateInitialMessageHelper.
        /// </summary>
        private void AddAdditionalWidgets()
        {
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelSolution2 = new System.Windows.Forms.Label();
                 
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            // Placed directly under the solution label at whatever height it has at this moment.
            this.linkLabel1.Location = new System.Drawing.Point( labelSolution.Location.X, labelSolution.Location.Y + labelSolution.Height);
            
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 13);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));            
            this.linkLabel1.Text = "Click here to open the folder containing the conversion tool template files.";
            // Starts at index 5 with length 5, so the characters " here" in "Click here" form the
            // link.
            this.linkLabel1.LinkArea = new LinkArea(5, 5);
            // The handler opens the template folder in Explorer.
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            // 
            // labelSolution2
            // 
            this.labelSolution2.Location = new System.Drawing.Point(linkLabel1.Location.X, linkLabel1.Location.Y + linkLabel1.Height + 3);
            this.labelSolution2.Name = "labelSolution2";
            // Tall enough for the three further steps, which continue the numbering after the
            // three in INITIAL_MESSAGE_SL.
            this.labelSolution2.Size = new System.Drawing.Size(375, 70);
            this.labelSolution2.TabIndex = 6;
            this.labelSolution2.Text = "4. Open the file that corresponds to your year and version of QuickBooks (for example, Shell2012.QBW).\n5. Exit QuickBooks.\n6. Click 'OK' below to run the QuickBooks Conversion Tool.";
            // Added to Controls so the form shows them and disposes them with itself.
            this.Controls.Add(labelSolution2);         
            this.Controls.Add(linkLabel1);
            
        }
        /// <summary>
        /// Starts explorer.exe on the template folder; the folder is not checked to exist before
        /// the start.
        /// </summary>
        void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            // Lets the shell resolve "explorer.exe" without a full path.
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.FileName = "explorer.exe";

            // The template folder is passed to explorer.exe, which opens a window on that folder.
            // The path is built the same way as in OPEN_SDK_SL and INITIAL_MESSAGE_SL, so all
            // three must be changed together. It is quoted, without its last backslash, so that
            // the spaces in it and a quote after a backslash do not split or escape it.
            p.StartInfo.Arguments = "\"" + (Utilities.GetCommonDocumentsDir() +
                "\\Intuit\\QuickBooks\\Company Files\\Conversion Tool Template Files\\").TrimEnd('\\') + "\"";

            p.Start();
            // Disposing the Process object releases only this program's handle; the Explorer
            // window stays open.
            p.Dispose();
        }    

        /// <summary>
        /// Changes the title and texts and leaves the size as designed.
        /// </summary>
        private void PopulateQBRunningErrorHelper()
        {
            this.Text = "QuickBooks Conversion Tool - QuickBooks window open error";
            labelProblem.Text = QB_RUNNING_PR;
            labelSolution.Text = QB_RUNNING_SL;
        
        }

        /// <summary>
        /// The base disposal also releases the child controls, including the link labels added at
        /// run time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Guards against disposal from a finalizer and against components never having been
            // created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Must always run so the form's own window and controls are released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDialog));
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelProblem = new System.Windows.Forms.Label();
            this.labelSolution = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonOK.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(192, 128);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // labelProblem
            // 
            this.labelProblem.Location = new System.Drawing.Point(56, 16);
            this.labelProblem.Name = "labelProblem";
            this.labelProblem.Size = new System.Drawing.Size(375, 40);
            this.labelProblem.TabIndex = 2;
            this.labelProblem.Text = "<<<place holder>>>";
            // 
            // labelSolution
            // 
            this.labelSolution.Location = new System.Drawing.Point(56, 72);
            this.labelSolution.Name = "labelSolution";
            this.labelSolution.Size = new System.Drawing.Size(375, 50);
            this.labelSolution.TabIndex = 3;
            this.labelSolution.Text = "<<<place holder>>>";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // ErrorDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(248)), ((System.Byte)(248)));
            this.ClientSize = new System.Drawing.Size(444, 168);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelSolution);
            this.Controls.Add(this.labelProblem);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(51)), ((System.Byte)(51)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Conversion Error";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
