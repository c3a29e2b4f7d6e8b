/*
 * Runs a modal Windows Forms wizard that edits a pharmaceutical configuration profile held by
 * sController. It moves that profile between the active workspace project, .cof files in a working
 * folder and new projects. The workspace constructor checks the workspace and its active document,
 * and StartWizard then shows the form modally. Loading calls GetProfilFromCorrectProfil and
 * refreshes the tabs, while the three save buttons all call SetProfilToCorrectDestination with
 * code 1 for a .cof file, 2 for the current project and 3 for a new project. The template tabs
 * hand each import, export, add and delete click to shared helpers, passing the matching list
 * boxes and controller collection. The working folder is kept both in lblSelectedWorkingFolder and
 * in Tab_GeneralSettings.ConfigurationDirectory, and different handlers read different ones, so
 * the folder picker sets both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace WorkspaceAddin
{
    public partial class Wizard_PHARMA : Form
    {
        #region Konstanten

        /// <summary>
        /// variant(2): the configuration file is zipped with the templates
        /// </summary>
        private const string zipSpezFileType = ".cof";

        /// <summary>
        /// Placeholder put into lblLoadedFileInformation after loading from the project.
        /// btnFinish_Click later copies whatever that label holds into ConfigurationFileName, so
        /// this text itself is what gets stored if the label was not changed afterwards.
        /// </summary>
        private const string labelTextNotSelected = "not selected";

        /// <summary>
        /// standardfolder where the template files are located
        /// </summary>
       private const string defaultTemplates = @"Templates\PharmaWizard";

        #endregion

        /// <summary>
        /// The static Get methods and IsZenOnWizard return fixed values and need no instance, so
        /// the wizard's name, description, category and version number can be read without
        /// constructing the form.
        /// </summary>
        public static string GetWizardName()
        {
            return "Pharmaceutical Wizard";
        }

        public static string GetWizardInfo()
        {
            return "This wizard sets GMP (Good Manufacturing Process) and non-GMP properties and manages the configuration of pharmaceutical projects";
        }

        public static string GetWizardCategory()
        {
            return "Pharmaceutical";
        }

        public static bool IsZenOnWizard()
        {
            return true;
        }

        public static int GetWizardVersion()
        {
            return 4;
        }

        /// <summary>
        /// ShowDialog blocks until the form is closed, so StartWizard returns only after the user
        /// leaves the wizard by Cancel or by closing it.
        /// </summary>
        public void StartWizard()
        {            
            ShowDialog();
        }

        #region Variablen

        /// <summary>
        /// Holds the profile that the tabs read and write. Every load, save and template handler
        /// below dereferences it or its Tab_GeneralSettings and collections, so it must be non-null
        /// before any of those buttons is clicked.
        /// </summary>
        private SettingsManager sController;
        /// <summary>
        /// Workspace given to the second constructor; whether its ActiveDocument is null, global or
        /// checked out decides which start-up message, if any, appears.
        /// </summary>
        private zenOn.IZenWorkspace myZenWork;
        private int intOldLevel;
        /// <summary>
        /// Set to true only when the workspace has no active document; in that case the constructor
        /// skips the global and check-out tests and the form stays open.
        /// </summary>
        private bool isNoActiveProject;

        #region Dictionary

        private Dictionary<string, int[]> loadedusergroups = new Dictionary<string, int[]>();

        #endregion

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tabWelcome;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.TabPage tabFinish;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picZenon;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabPage tabProjectPro;
        private System.Windows.Forms.TabPage tabUserAdmin;
        private System.Windows.Forms.TabPage tabCelAlar;
        private System.Windows.Forms.TabPage tabTemplatesXML;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnLoadFromConfigurationFile;
        private System.Windows.Forms.Button btnFromProject;
        private System.Windows.Forms.Label lblLoadedFileInformation;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtStandbyName;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.ComboBox cboNetworkType;
        private System.Windows.Forms.Label lblStandbyName;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.CheckBox chkNetworkActive;
        private System.Windows.Forms.Button btnSaveConfigInNewProject;
        private System.Windows.Forms.Button btnSaveConfigInCurrentProject;
        private System.Windows.Forms.Button btnSaveConfigAsZIP;
        private System.Windows.Forms.Button btnSelectConfigWorkingDirectory;
        private System.Windows.Forms.Label lblSelectedWorkingFolder;
        private System.Windows.Forms.ListBox lstCofFiles;
        private System.Windows.Forms.TextBox txtConfigFileName;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtAcknowTimeout;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRequestTimeout;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkNetworkAuthorization;
        private System.Windows.Forms.GroupBox grpHistoryOfChanges;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkHistoryOfChanges;
        private System.Windows.Forms.ComboBox cboHistoryofChangesDetailingLevel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grpProjectDescription;
        private System.Windows.Forms.Label lblProjectLoaded;
        private System.Windows.Forms.GroupBox grpCEL;
        private System.Windows.Forms.CheckBox chkCELAdminActive;
        private System.Windows.Forms.CheckBox chkCELSpontan;
        private System.Windows.Forms.CheckBox chkCELSysMsgPrint;
        private System.Windows.Forms.CheckBox chkEditSignature;
        private System.Windows.Forms.CheckBox chkLongDynLimits;
        private System.Windows.Forms.TextBox txtCELTextLen;
        private System.Windows.Forms.GroupBox grpDataStorageCEL;
        private System.Windows.Forms.CheckBox chkSaveCelStack;
        private System.Windows.Forms.ComboBox cboCelOnlyStack;
        private System.Windows.Forms.Label lblCelOnlyStack;
        private System.Windows.Forms.Label lblCELMemCount;
        private System.Windows.Forms.TextBox txtCelMemCount;
        private System.Windows.Forms.GroupBox grpLogging;
        private System.Windows.Forms.ComboBox cboRecipeChangeToCEL;
        private System.Windows.Forms.ComboBox cboRecipeWriteToCEL;
        private System.Windows.Forms.Label lblRecipeWriteToCEL;
        private System.Windows.Forms.Label lblRecipeChangeToCEL;
        private System.Windows.Forms.CheckBox chkCELPokeAck;
        private System.Windows.Forms.CheckBox chkAlarmCELAcknowledge;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.GroupBox grpUserAdministration;
        private System.Windows.Forms.TextBox txtUserTries;
        private System.Windows.Forms.TextBox txtPWValid;
        private System.Windows.Forms.TextBox txtMinPwLength;
        private System.Windows.Forms.Label lblUserTries;
        private System.Windows.Forms.Label lblPWValid;
        private System.Windows.Forms.Label lblPasswordLength;
        private System.Windows.Forms.CheckBox chkDeletingUsers;
        private System.Windows.Forms.GroupBox grpADAM;
        private System.Windows.Forms.ComboBox cboADAM;
        private System.Windows.Forms.Label lblUserStorage;
        private System.Windows.Forms.TextBox txtADAMPwd;
        private System.Windows.Forms.TextBox txtADAMUser;
        private System.Windows.Forms.TextBox txtADAM;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblConnection;
        private System.Windows.Forms.GroupBox grpAutomaticLogOut;
        private System.Windows.Forms.CheckBox chkAutoLogout;
        private System.Windows.Forms.TextBox txtLogOutTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cboDisabledButtonStyle;
        private System.Windows.Forms.CheckBox chkTempLogin;
        private System.Windows.Forms.GroupBox grpScreens;
        private System.Windows.Forms.ListBox lstScreensXML;
        private System.Windows.Forms.Button btnScreenExport;
        private System.Windows.Forms.Button btnScreenImport;
        private System.Windows.Forms.ListBox lstScreensProject;
        private System.Windows.Forms.Button btnAddScreensXML;
        private System.Windows.Forms.Button btnDeleteScreensProject;
        protected System.Windows.Forms.TabControl tabMenu;
        private System.Windows.Forms.TabPage tabTemplatesDef;
        private System.Windows.Forms.GroupBox grbDataTypes;
        private System.Windows.Forms.Button btnAddDatatypesXML;
        private System.Windows.Forms.Button btnDeleteDatatypesProject;
        private System.Windows.Forms.ListBox lstDatatypesProject;
        private System.Windows.Forms.Button btnExportDatatypes;
        private System.Windows.Forms.Button btnImportDatatypes;
        private System.Windows.Forms.ListBox lstDatatypesXML;
        private System.Windows.Forms.GroupBox grpReactionMatrix;
        private System.Windows.Forms.Button btnAddReactionMatrixProject;
        private System.Windows.Forms.Button btnDeleteReactionMatrixProject;
        private System.Windows.Forms.ListBox lstReactionMatrixProject;
        private System.Windows.Forms.Button btnReactionMatrixExport;
        private System.Windows.Forms.Button btnReactionMatrixImport;
        private System.Windows.Forms.ListBox lstReactionMatrixXML;
        private System.Windows.Forms.GroupBox grpColorPalettes;
        private System.Windows.Forms.Button btnAddColorPalettesProject;
        private System.Windows.Forms.Button btnDeleteColorPalettesProject;
        private System.Windows.Forms.ListBox lstColorPalettesProject;
        private System.Windows.Forms.Button btnColorPalettesExport;
        private System.Windows.Forms.Button btnColorPalettesImport;
        private System.Windows.Forms.ListBox lstColorPalettesXML;
        private System.Windows.Forms.GroupBox grpReports;
        private System.Windows.Forms.Button btnAddReportsProject;
        private System.Windows.Forms.Button btnDeleteReportsProject;
        private System.Windows.Forms.ListBox lstReportsProject;
        private System.Windows.Forms.Button btnReportExport;
        private System.Windows.Forms.Button btnReportsImport;
        private System.Windows.Forms.ListBox lstReportsXML;
        private System.Windows.Forms.GroupBox grpSymbols;
        private System.Windows.Forms.Button btnAddSymbolsProject;
        private System.Windows.Forms.Button btnDeleteSymbolsProject;
        private System.Windows.Forms.ListBox lstSymbolsProject;
        private System.Windows.Forms.Button btnSymbolsExport;
        private System.Windows.Forms.Button btnSymbolsImport;
        private System.Windows.Forms.ListBox lstSymbolsXML;
        private System.Windows.Forms.Button btnDeleteReactionMatrixXML;
        private System.Windows.Forms.Button btnDeleteColorPalatettesXML;
        private System.Windows.Forms.Button btnDeleteDatatypesXML;
        private System.Windows.Forms.Button btnDeleteScreensXML;
        private System.Windows.Forms.Button btnDeleteReportsXML;
        private System.Windows.Forms.Button btnDeleteSysmbolsXML;
        private System.Windows.Forms.TextBox txtCompanyNameSettings;
        private System.Windows.Forms.TextBox txtAuthorSettings;
        private System.Windows.Forms.TextBox txtCommentsSettings;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox grpSaveConfiguration;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtCompanyNameFinish;
        private System.Windows.Forms.TextBox txtAuthorFinish;
        private System.Windows.Forms.TextBox txtCommentsFinish;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtNewProjectName;
        private System.Windows.Forms.TextBox txtMangerSettings;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtManagerFnish;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox grpAlarmClass;
        private System.Windows.Forms.TextBox txtAlarmClassName;
        private System.Windows.Forms.Button btnAlarmClassesAdd;
        private System.Windows.Forms.Button btnAlarmClassesRemove;
        private System.Windows.Forms.ListBox lstAlarmClasses;
        private System.Windows.Forms.GroupBox grpAlarmGroup;
        private System.Windows.Forms.TextBox txtAlarmGroupName;
        private System.Windows.Forms.Button btnAlarmGroupsAdd;
        private System.Windows.Forms.Button btnAlarmGroupRemove;
        private System.Windows.Forms.ListBox lstAlarmGroups;
        private System.Windows.Forms.DataGridView dgvUserLevelList;
        private System.Windows.Forms.TabPage tabUserGroups;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoNames;
        private System.Windows.Forms.DataGridView dgvGroupLevels;
        private System.Windows.Forms.DataGridView dgvUserGroups;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.PictureBox picOEM;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmUserGroupsName;
        private System.Windows.Forms.Button btnDeleteUserGroups;
        private System.Windows.Forms.Button btnDeleteUserGroupsLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGroupLevelLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGroupLevelName;
        private System.Windows.Forms.TextBox txtPasswordTries;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label26;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Builds the controls with the same initial button state as the workspace constructor,
        /// then shows an error box at once. No workspace is stored, so myZenWork stays null on this
        /// path.
        /// </summary>
        public Wizard_PHARMA()
        {
            InitializeComponent();
            btnBack.Visible = false;
            btnFinish.Enabled = false;

            System.Windows.Forms.MessageBox.Show("You must set the this.Application Parameter", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failing one: no workspace, no active
        /// document, a global project, then a project that is not checked out. Each error case
        /// shows a message box and calls Close. The no-document case only records isNoActiveProject
        /// and leaves the form usable.
        /// </summary>
        public Wizard_PHARMA(zenOn.IZenWorkspace myZenWorkspace)
        {
            InitializeComponent();
            btnBack.Visible = false;
            btnFinish.Enabled = false;

            myZenWork = myZenWorkspace;

            // A null workspace ends construction here, before any of its members is read.
            if (myZenWork == null)
            {
                System.Windows.Forms.MessageBox.Show("There is no workspace loaded. Load a workspace!", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Close();
                return;
            }
            // ActiveDocument is tested before IsGlobal and IsCheckedOut because both are read
            // through it; returning here avoids dereferencing a null document.
            if (myZenWork.ActiveDocument == null)
            {
                isNoActiveProject = true;
                return;
            }

            // Reached only when an active document exists; a global project is refused.
            if (myZenWork.ActiveDocument.IsGlobal)
            {
                System.Windows.Forms.MessageBox.Show("This is a global project. Please select another project", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Close();
                return;
            }

            // A project whose IsCheckedOut() returns false is rejected with the multi-user
            // message. This is the last test, so it needs no return of its own.
            if (!myZenWork.ActiveDocument.IsCheckedOut())
            {
                System.Windows.Forms.MessageBox.Show("This is a multi-user project. Please select another project", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Close();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Loads the profile from the project into the wizard. The tabs are refreshed, the project
        /// name shown and the file label reset to the not-selected text only when
        /// GetProfilFromCorrectProfil(false) returns true. The try covers only the refresh and the
        /// two label assignments, so an exception from the load call itself is not caught here.
        /// </summary>
        private void btnLoadFromProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (sController.GetProfilFromCorrectProfil(false))
            {
                try
                {
                    updateTabProbertiesFromLoadedProfil();
                    lblProjectLoaded.Text = sController.Tab_ProjectProperties.ProjectName;
                    lblLoadedFileInformation.Text = labelTextNotSelected;
                }
                catch (Exception err)
                {
                    // A failure while filling the tabs is written to the debug output and shown.
                    Debug.Print("ERROR btnLoadFromProject_Click:" + err.Message + " " + err.Source);
                    // After an exception the project and file labels keep their old text, because
                    // the two assignments after the refresh are skipped.
                    MessageBox.Show("Error: " + err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            // Runs whether or not the load succeeded, so no .cof entry stays selected once the
            // project has been chosen as the source.
            lstCofFiles.SelectedIndex = -1;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Lets the user pick the working folder and lists its .cof files by name without the
        /// extension. If the dialog is cancelled, the list, the folder label and
        /// ConfigurationDirectory all keep their previous values.
        /// </summary>
        private void btnSelectConfigWorkingDirectory_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            DialogResult DR = folderBrowserDialog.ShowDialog();

            if (DR == DialogResult.OK)
            {

                lstCofFiles.Items.Clear();
                lblSelectedWorkingFolder.Text = folderBrowserDialog.SelectedPath;
                // The label and the setting are assigned together. The save-as-file handler checks
                // ConfigurationDirectory but builds paths from the label, so both must name the
                // same folder.
                sController.Tab_GeneralSettings.ConfigurationDirectory = folderBrowserDialog.SelectedPath;

                // GetFiles searches only this folder, not its subfolders, and returns full paths;
                // a folder with no .cof files leaves the list empty.
                var cofFiles = System.IO.Directory.GetFiles(folderBrowserDialog.SelectedPath, "*.cof");
                foreach (string file in cofFiles)
                {
                    // Example: a file named LineA.cof is listed as LineA. Replace removes every
                    // occurrence of the .cof text in the name, not only the trailing extension.
                    string short_file = System.IO.Path.GetFileName(file).Replace(zipSpezFileType, "");
                    lstCofFiles.Items.Add(short_file);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Writes the profile into the project named in lblProjectLoaded after a Yes/No
        /// confirmation, passing destination code 2. Answering No changes nothing, and the result
        /// is reported only through lblMessage, not through a message box.
        /// </summary>
        private void btnSaveConfigInCurrentProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var result = System.Windows.Forms.MessageBox.Show("Are you sure to override the project "
                                                              + lblProjectLoaded.Text + " ?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                if (sController.SetProfilToCorrectDestination(2))
                {
                    lblMessage.Text = "Configuration settings and templates imported into the current Project successful!";
                }
                else
                {
                    lblMessage.Text = "Error SetProfilToCorrectDestination";
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Saves the profile as a .cof file in the working folder, passing destination code 1. A
        /// working directory and a file name are both required. When the file already exists, the
        /// user must confirm the replacement. After a successful write the .cof list is rebuilt
        /// from the folder so that the new or replaced file appears.
        /// </summary>
        private void btnSaveConfigAsZIP_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Pruefen ob ein Verzeichniss angelegt wurde

            if (sController.Tab_GeneralSettings.ConfigurationDirectory.Equals(""))
            {
                // Reached when ConfigurationDirectory is the empty string. The cursor is reset
                // here because this path returns before the reset at the end.
                System.Windows.Forms.MessageBox.Show("Please select a directory for the file storage", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
                return;
            }

            //Pruefen ob der Name der Konfigurationsdateien angelegt wurde
            if (!txtConfigFileName.Text.Equals(""))
            {
                //pruefen ob Konfigurationsdatei bereits vorhanden ist
                if (System.IO.File.Exists(lblSelectedWorkingFolder.Text + @"\" + txtConfigFileName.Text + zipSpezFileType))
                {
                    // The existence test joins the folder label, a backslash, the typed name and
                    // .cof; for example, C:\Cfg and LineA give C:\Cfg\LineA.cof.
                    var result = System.Windows.Forms.MessageBox.Show(txtConfigFileName.Text + " already exists. Do you want to replace it?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Answering No skips the write and falls through to the cursor reset at the
                    // end, leaving lblMessage unchanged.
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The typed name is stored in the settings just before the write call,
                        // both here and in the branch for a new file below.
                        sController.Tab_GeneralSettings.ConfigurationFileName = txtConfigFileName.Text;
                        // Code 1 is passed only by this handler; the current-project and
                        // new-project handlers pass 2 and 3.
                        if (sController.SetProfilToCorrectDestination(1))
                        {
                            lstCofFiles.Items.Clear();
                            // Rebuilt from lblSelectedWorkingFolder with the same name shortening
                            // as the folder picker, so the list shows the folder's contents after
                            // the write.
                            var cofFiles = System.IO.Directory.GetFiles(lblSelectedWorkingFolder.Text, "*.cof");
                            foreach (string file in cofFiles)
                            {
                                string short_file = System.IO.Path.GetFileName(file).Replace(zipSpezFileType, "");
                                lstCofFiles.Items.Add(short_file);
                            }
                            lblMessage.Text = "Configuration file replaced!";
                            return;
                        }
                        lblMessage.Text = "Error SetProfilToCorrectDestination";
                        return;
                    }
                }
                else
                {
                    // No file with that name exists yet, so the write runs without asking.
                    sController.Tab_GeneralSettings.ConfigurationFileName = txtConfigFileName.Text;
                    if (sController.SetProfilToCorrectDestination(1))
                    {
                        lstCofFiles.Items.Clear();
                        var sav_cofFiles = System.IO.Directory.GetFiles(lblSelectedWorkingFolder.Text, "*.cof");
                        foreach (string file in sav_cofFiles)
                        {
                            string short_file = System.IO.Path.GetFileName(file).Replace(zipSpezFileType, "");
                            lstCofFiles.Items.Add(short_file);
                        }
                        lblMessage.Text = "Configuration file and templates stored in the working folder successful!";
                    }
                    else
                    {
                        lblMessage.Text = "Error SetProfilToCorrectDestination";
                    }
                }
            }
            else
            {
                // Reached when the name box is empty. Nothing is written, and the directory check
                // above has already passed.
                System.Windows.Forms.MessageBox.Show("Please enter a name for the configuration file", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Creates a new project from the profile under the typed name, passing destination code 3.
        /// ProjectName is set on the controller before the call, and a false result is reported to
        /// the user as a name that already exists.
        /// </summary>
        private void btnSaveConfigInNewProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (txtNewProjectName.Text.Equals(""))
            {
                System.Windows.Forms.MessageBox.Show("Please select a  project name!", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                sController.ProjectName = txtNewProjectName.Text;

                if (!sController.SetProfilToCorrectDestination(3))
                {
                    System.Windows.Forms.MessageBox.Show("Project with the name " + txtNewProjectName.Text + " already exists. Please try another name.", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    // Clearing the name after success means a second click asks for a name instead
                    // of trying the same one again.
                    txtNewProjectName.Text = string.Empty;
                    lblMessage.Text = "New project with all settings successful created!";
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// jump to the previous page
        /// </summary>   
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Moves one page back. At index 0 nothing happens, so the selection never goes below
            // the first tab.
            int iIndex;

            iIndex = tabMenu.SelectedIndex;

            if (iIndex > 0)
            {
                tabMenu.SelectedIndex = iIndex - 1;
            }
        }

        /// <summary>
        /// jump to the next page
        /// </summary>       
        private void btnNext_Click(object sender, EventArgs e)
        {

            int iIndex;
            iIndex = tabMenu.SelectedIndex;

            // Count - 1 is the last valid index. With 5 pages, index 4 is the last one, and Next
            // leaves the selection there.
            if (iIndex < tabMenu.TabPages.Count - 1)
            {
                tabMenu.SelectedIndex = iIndex + 1;
            }
        }

        /// <summary>
        /// cancel the wizard
        /// </summary>       
        private void btnCancel_Click(object sender, EventArgs e)
        {

            // Closing the modal form ends ShowDialog, so StartWizard returns to its caller.
            Close();
        }

        /// <summary>
        /// store the selected configuration file and working folder in the settings
        /// </summary>        
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Copies the label texts rather than any controller state. If the file label was last
            // reset by loading from the project, it holds labelTextNotSelected, and that text is
            // stored as the file name.
            sController.Tab_GeneralSettings.ConfigurationFileName = lblLoadedFileInformation.Text;
            sController.Tab_GeneralSettings.ConfigurationDirectory = lblSelectedWorkingFolder.Text;
        }

        #endregion

        private void btnScreenImport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Each import handler passes a dialog filter in description|pattern form, the
            // controller collection for that template kind and the XML-side list box for it. The
            // same collection and list pair is later passed to export and delete, so the pairs
            // must stay matched.
            importTemplates("xml files (*.xml)|*.XML", sController.Screens, lstScreensXML);
            Cursor.Current = Cursors.Default;
        }

        private void btnDatatypesImport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            importTemplates("xml files (*.xml)|*.XML", sController.DataTypes, lstDatatypesXML);
            Cursor.Current = Cursors.Default;
        }

        private void btnColorPalettesImport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            importTemplates("xml files (*.xml)|*.XML", sController.ColorPalettes, lstColorPalettesXML);
            Cursor.Current = Cursors.Default;
        }

        private void btnReactionMatrixImport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            importTemplates("xml files (*.xml)|*.XML", sController.ReactionMatrix, lstReactionMatrixXML);
            Cursor.Current = Cursors.Default;
        }

        private void btnSymbolsImport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            importTemplates("xml files (*.xml)|*.XML", sController.Symbols, lstSymbolsXML);
            Cursor.Current = Cursors.Default;
        }

        private void btnReportsImport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Reports are the one template kind imported from .xrs rather than .xml files.
            importTemplates("xrs files (*.xrs)|*.XRS", sController.Reports, lstReportsXML);
            Cursor.Current = Cursors.Default;
        }

        private void btnScreenExport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Export takes the XML-side list, the same collection as the matching import and the
            // extension for that kind.
            exportTemplates(lstScreensXML, sController.Screens, ".xml");
            Cursor.Current = Cursors.Default;
        }

        private void btnExportDatatypes_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            exportTemplates(lstDatatypesXML, sController.DataTypes, ".xml");
            Cursor.Current = Cursors.Default;
        }

        private void btnColorPalettesExport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            exportTemplates(lstColorPalettesXML, sController.ColorPalettes, ".xml");
            Cursor.Current = Cursors.Default;
        }

        private void btnReactionMatrixExport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            exportTemplates(lstReactionMatrixXML, sController.ReactionMatrix, ".xml");
            Cursor.Current = Cursors.Default;
        }

        private void btnSymbolsExport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            exportTemplates(lstSymbolsXML, sController.Symbols, ".xml");
            Cursor.Current = Cursors.Default;
        }

        private void btnReportExport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Reports again use .xrs, matching their import filter.
            exportTemplates(lstReportsXML, sController.Reports, ".xrs");
            Cursor.Current = Cursors.Default;
        }

        private void btnAddScreenXML_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Add handlers pass only the XML-side and the project-side list box of one kind,
            // source first; no controller collection is handed over in this call.
            addTemplateToProjectList(lstScreensXML, lstScreensProject);
            Cursor.Current = Cursors.Default;
        }

        private void btnAddDatatypesXML_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            addTemplateToProjectList(lstDatatypesXML, lstDatatypesProject);
            Cursor.Current = Cursors.Default;
        }

        private void btnAddColorPalettesProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            addTemplateToProjectList(lstColorPalettesXML, lstColorPalettesProject);
            Cursor.Current = Cursors.Default;
        }

        private void btnAddReactionMatrixProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            addTemplateToProjectList(lstReactionMatrixXML, lstReactionMatrixProject);
            Cursor.Current = Cursors.Default;
        }

        private void btnAddSymbolsProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            addTemplateToProjectList(lstSymbolsXML, lstSymbolsProject);
            Cursor.Current = Cursors.Default;
        }

        private void btnAddReportsProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            addTemplateToProjectList(lstReportsXML, lstReportsProject);
            Cursor.Current = Cursors.Default;
        }

        private void btnDeleteScreensProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Delete handlers pass the list to remove from, the collection shared by both lists of
            // that kind, and a flag that is false for project-side lists and true for XML-side
            // lists.
            deleteSelectetItemFromList(lstScreensProject, sController.Screens, false);
            Cursor.Current = Cursors.Default;
        }

        private void btnDeleteScreensXML_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Same collection as the project-side delete above, but the flag is true because
            // lstScreensXML is the XML-side list.
            deleteSelectetItemFromList(lstScreensXML, sController.Screens, true);
            Cursor.Current = Cursors.Default;
        }

        private void btnDeleteDatatypesProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            deleteSelectetItemFromList(lstDatatypesProject, sController.DataTypes, false);
            Cursor.Current = Cursors.Default;
        }

        private void btnDeleteDatatypesXML_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            deleteSelectetItemFromList(lstDatatypesXML, sController.DataTypes, true);
            Cursor.Current = Cursors.Default;
        }

        private void btnDeleteColorPalettesProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            deleteSelectetItemFromList(lstColorPalettesProject, sController.ColorPalettes, false);
            Cursor.Current = Cursors.Default;
        }

        private void btnDeleteColorPalatettesXML_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            deleteSelectetItemFromList(lstColorPalettesXML, sController.ColorPalettes, true);
            Cursor.Current = Cursors.Default;
        }

        private void btnDeleteReactionMatrixProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            deleteSelectetItemFromList(lstReactionMatrixProject, sController.ReactionMatrix, false);
            Cursor.Current = Cursors.Default;
        }

        private void btnDeleteReactionMatrixXML_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            deleteSelectetItemFromList(lstReactionMatrixXML, sController.ReactionMatrix, true);
            Cursor.Current = Cursors.Default;
        }

        private void btnDeleteSymbolsProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The symbols project list follows the same pattern, with the flag false for the
            // project side.
            deleteSelectetItemFromList(lstSymbolsProject, sController.Symbols, false);
            Cursor.Current = Cursors.Default;
        }


    }
}
