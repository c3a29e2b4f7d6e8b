using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Threading;

namespace WorkspaceAddin
{
    public partial class Wizard_PHARMA : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard_PHARMA));
            this.tabMenu = new System.Windows.Forms.TabControl();
            this.tabWelcome = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.grpProjectDescription = new System.Windows.Forms.GroupBox();
            this.txtMangerSettings = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtCompanyNameSettings = new System.Windows.Forms.TextBox();
            this.txtAuthorSettings = new System.Windows.Forms.TextBox();
            this.txtCommentsSettings = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblProjectLoaded = new System.Windows.Forms.Label();
            this.lstCofFiles = new System.Windows.Forms.ListBox();
            this.lblSelectedWorkingFolder = new System.Windows.Forms.Label();
            this.btnSelectConfigWorkingDirectory = new System.Windows.Forms.Button();
            this.lblLoadedFileInformation = new System.Windows.Forms.Label();
            this.btnLoadFromConfigurationFile = new System.Windows.Forms.Button();
            this.btnFromProject = new System.Windows.Forms.Button();
            this.tabProjectPro = new System.Windows.Forms.TabPage();
            this.grpHistoryOfChanges = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cboHistoryofChangesDetailingLevel = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chkHistoryOfChanges = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtAcknowTimeout = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRequestTimeout = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkNetworkAuthorization = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtStandbyName = new System.Windows.Forms.TextBox();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.cboNetworkType = new System.Windows.Forms.ComboBox();
            this.lblStandbyName = new System.Windows.Forms.Label();
            this.lblServerName = new System.Windows.Forms.Label();
            this.chkNetworkActive = new System.Windows.Forms.CheckBox();
            this.tabUserAdmin = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.dgvUserLevelList = new System.Windows.Forms.DataGridView();
            this.CoNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpAutomaticLogOut = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cboDisabledButtonStyle = new System.Windows.Forms.ComboBox();
            this.chkTempLogin = new System.Windows.Forms.CheckBox();
            this.chkAutoLogout = new System.Windows.Forms.CheckBox();
            this.txtLogOutTime = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.grpADAM = new System.Windows.Forms.GroupBox();
            this.cboADAM = new System.Windows.Forms.ComboBox();
            this.lblUserStorage = new System.Windows.Forms.Label();
            this.txtADAMPwd = new System.Windows.Forms.TextBox();
            this.txtADAMUser = new System.Windows.Forms.TextBox();
            this.txtADAM = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblConnection = new System.Windows.Forms.Label();
            this.grpUserAdministration = new System.Windows.Forms.GroupBox();
            this.txtPasswordTries = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtUserTries = new System.Windows.Forms.TextBox();
            this.txtPWValid = new System.Windows.Forms.TextBox();
            this.txtMinPwLength = new System.Windows.Forms.TextBox();
            this.lblUserTries = new System.Windows.Forms.Label();
            this.lblPWValid = new System.Windows.Forms.Label();
            this.lblPasswordLength = new System.Windows.Forms.Label();
            this.chkDeletingUsers = new System.Windows.Forms.CheckBox();
            this.tabUserGroups = new System.Windows.Forms.TabPage();
            this.btnDeleteUserGroups = new System.Windows.Forms.Button();
            this.btnDeleteUserGroupsLevel = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.dgvGroupLevels = new System.Windows.Forms.DataGridView();
            this.clmGroupLevelLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGroupLevelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvUserGroups = new System.Windows.Forms.DataGridView();
            this.clmUserGroupsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabCelAlar = new System.Windows.Forms.TabPage();
            this.grpAlarmClass = new System.Windows.Forms.GroupBox();
            this.txtAlarmClassName = new System.Windows.Forms.TextBox();
            this.btnAlarmClassesAdd = new System.Windows.Forms.Button();
            this.btnAlarmClassesRemove = new System.Windows.Forms.Button();
            this.lstAlarmClasses = new System.Windows.Forms.ListBox();
            this.grpAlarmGroup = new System.Windows.Forms.GroupBox();
            this.txtAlarmGroupName = new System.Windows.Forms.TextBox();
            this.btnAlarmGroupsAdd = new System.Windows.Forms.Button();
            this.btnAlarmGroupRemove = new System.Windows.Forms.Button();
            this.lstAlarmGroups = new System.Windows.Forms.ListBox();
            this.grpLogging = new System.Windows.Forms.GroupBox();
            this.cboRecipeChangeToCEL = new System.Windows.Forms.ComboBox();
            this.cboRecipeWriteToCEL = new System.Windows.Forms.ComboBox();
            this.lblRecipeWriteToCEL = new System.Windows.Forms.Label();
            this.lblRecipeChangeToCEL = new System.Windows.Forms.Label();
            this.chkCELPokeAck = new System.Windows.Forms.CheckBox();
            this.chkAlarmCELAcknowledge = new System.Windows.Forms.CheckBox();
            this.grpDataStorageCEL = new System.Windows.Forms.GroupBox();
            this.chkSaveCelStack = new System.Windows.Forms.CheckBox();
            this.cboCelOnlyStack = new System.Windows.Forms.ComboBox();
            this.lblCelOnlyStack = new System.Windows.Forms.Label();
            this.lblCELMemCount = new System.Windows.Forms.Label();
            this.txtCelMemCount = new System.Windows.Forms.TextBox();
            this.grpCEL = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtCELTextLen = new System.Windows.Forms.TextBox();
            this.chkEditSignature = new System.Windows.Forms.CheckBox();
            this.chkLongDynLimits = new System.Windows.Forms.CheckBox();
            this.chkCELSysMsgPrint = new System.Windows.Forms.CheckBox();
            this.chkCELSpontan = new System.Windows.Forms.CheckBox();
            this.chkCELAdminActive = new System.Windows.Forms.CheckBox();
            this.tabTemplatesXML = new System.Windows.Forms.TabPage();
            this.grpReactionMatrix = new System.Windows.Forms.GroupBox();
            this.btnDeleteReactionMatrixXML = new System.Windows.Forms.Button();
            this.btnAddReactionMatrixProject = new System.Windows.Forms.Button();
            this.btnDeleteReactionMatrixProject = new System.Windows.Forms.Button();
            this.lstReactionMatrixProject = new System.Windows.Forms.ListBox();
            this.btnReactionMatrixExport = new System.Windows.Forms.Button();
            this.btnReactionMatrixImport = new System.Windows.Forms.Button();
            this.lstReactionMatrixXML = new System.Windows.Forms.ListBox();
            this.grpColorPalettes = new System.Windows.Forms.GroupBox();
            this.btnDeleteColorPalatettesXML = new System.Windows.Forms.Button();
            this.btnAddColorPalettesProject = new System.Windows.Forms.Button();
            this.btnDeleteColorPalettesProject = new System.Windows.Forms.Button();
            this.lstColorPalettesProject = new System.Windows.Forms.ListBox();
            this.btnColorPalettesExport = new System.Windows.Forms.Button();
            this.btnColorPalettesImport = new System.Windows.Forms.Button();
            this.lstColorPalettesXML = new System.Windows.Forms.ListBox();
            this.grbDataTypes = new System.Windows.Forms.GroupBox();
            this.btnDeleteDatatypesXML = new System.Windows.Forms.Button();
            this.btnAddDatatypesXML = new System.Windows.Forms.Button();
            this.btnDeleteDatatypesProject = new System.Windows.Forms.Button();
            this.lstDatatypesProject = new System.Windows.Forms.ListBox();
            this.btnExportDatatypes = new System.Windows.Forms.Button();
            this.btnImportDatatypes = new System.Windows.Forms.Button();
            this.lstDatatypesXML = new System.Windows.Forms.ListBox();
            this.grpScreens = new System.Windows.Forms.GroupBox();
            this.btnDeleteScreensXML = new System.Windows.Forms.Button();
            this.btnAddScreensXML = new System.Windows.Forms.Button();
            this.btnDeleteScreensProject = new System.Windows.Forms.Button();
            this.lstScreensProject = new System.Windows.Forms.ListBox();
            this.btnScreenExport = new System.Windows.Forms.Button();
            this.btnScreenImport = new System.Windows.Forms.Button();
            this.lstScreensXML = new System.Windows.Forms.ListBox();
            this.tabTemplatesDef = new System.Windows.Forms.TabPage();
            this.grpReports = new System.Windows.Forms.GroupBox();
            this.btnDeleteReportsXML = new System.Windows.Forms.Button();
            this.btnAddReportsProject = new System.Windows.Forms.Button();
            this.btnDeleteReportsProject = new System.Windows.Forms.Button();
            this.lstReportsProject = new System.Windows.Forms.ListBox();
            this.btnReportExport = new System.Windows.Forms.Button();
            this.btnReportsImport = new System.Windows.Forms.Button();
            this.lstReportsXML = new System.Windows.Forms.ListBox();
            this.grpSymbols = new System.Windows.Forms.GroupBox();
            this.btnDeleteSysmbolsXML = new System.Windows.Forms.Button();
            this.btnAddSymbolsProject = new System.Windows.Forms.Button();
            this.btnDeleteSymbolsProject = new System.Windows.Forms.Button();
            this.lstSymbolsProject = new System.Windows.Forms.ListBox();
            this.btnSymbolsExport = new System.Windows.Forms.Button();
            this.btnSymbolsImport = new System.Windows.Forms.Button();
            this.lstSymbolsXML = new System.Windows.Forms.ListBox();
            this.tabFinish = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtManagerFnish = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCompanyNameFinish = new System.Windows.Forms.TextBox();
            this.txtAuthorFinish = new System.Windows.Forms.TextBox();
            this.txtCommentsFinish = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.grpSaveConfiguration = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtNewProjectName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSaveConfigAsZIP = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnSaveConfigInCurrentProject = new System.Windows.Forms.Button();
            this.txtConfigFileName = new System.Windows.Forms.TextBox();
            this.btnSaveConfigInNewProject = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.picZenon = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picOEM = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabMenu.SuspendLayout();
            this.tabWelcome.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.grpProjectDescription.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabProjectPro.SuspendLayout();
            this.grpHistoryOfChanges.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabUserAdmin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserLevelList)).BeginInit();
            this.grpAutomaticLogOut.SuspendLayout();
            this.grpADAM.SuspendLayout();
            this.grpUserAdministration.SuspendLayout();
            this.tabUserGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupLevels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserGroups)).BeginInit();
            this.tabCelAlar.SuspendLayout();
            this.grpAlarmClass.SuspendLayout();
            this.grpAlarmGroup.SuspendLayout();
            this.grpLogging.SuspendLayout();
            this.grpDataStorageCEL.SuspendLayout();
            this.grpCEL.SuspendLayout();
            this.tabTemplatesXML.SuspendLayout();
            this.grpReactionMatrix.SuspendLayout();
            this.grpColorPalettes.SuspendLayout();
            this.grbDataTypes.SuspendLayout();
            this.grpScreens.SuspendLayout();
            this.tabTemplatesDef.SuspendLayout();
            this.grpReports.SuspendLayout();
            this.grpSymbols.SuspendLayout();
            this.tabFinish.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpSaveConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picZenon)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOEM)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMenu
            // 
            this.tabMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMenu.Controls.Add(this.tabWelcome);
            this.tabMenu.Controls.Add(this.tabSettings);
            this.tabMenu.Controls.Add(this.tabProjectPro);
            this.tabMenu.Controls.Add(this.tabUserAdmin);
            this.tabMenu.Controls.Add(this.tabUserGroups);
            this.tabMenu.Controls.Add(this.tabCelAlar);
            this.tabMenu.Controls.Add(this.tabTemplatesXML);
            this.tabMenu.Controls.Add(this.tabTemplatesDef);
            this.tabMenu.Controls.Add(this.tabFinish);
            this.tabMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabMenu.HotTrack = true;
            this.tabMenu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabMenu.ItemSize = new System.Drawing.Size(110, 30);
            this.tabMenu.Location = new System.Drawing.Point(0, 81);
            this.tabMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.Padding = new System.Drawing.Point(6, 6);
            this.tabMenu.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabMenu.SelectedIndex = 0;
            this.tabMenu.Size = new System.Drawing.Size(804, 546);
            this.tabMenu.TabIndex = 0;
            this.tabMenu.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabMenu_Selecting);
            // 
            // tabWelcome
            // 
            this.tabWelcome.BackColor = System.Drawing.Color.White;
            this.tabWelcome.Controls.Add(this.label2);
            this.tabWelcome.Controls.Add(this.label1);
            this.tabWelcome.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabWelcome.Location = new System.Drawing.Point(4, 34);
            this.tabWelcome.Margin = new System.Windows.Forms.Padding(0);
            this.tabWelcome.Name = "tabWelcome";
            this.tabWelcome.Size = new System.Drawing.Size(796, 508);
            this.tabWelcome.TabIndex = 0;
            this.tabWelcome.Text = "Welcome";
            this.tabWelcome.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(15, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(732, 354);
            this.label2.TabIndex = 1;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(443, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to the Pharmaceutical Wizard!";
            // 
            // tabSettings
            // 
            this.tabSettings.BackColor = System.Drawing.Color.White;
            this.tabSettings.Controls.Add(this.grpProjectDescription);
            this.tabSettings.Controls.Add(this.groupBox1);
            this.tabSettings.Location = new System.Drawing.Point(4, 34);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(796, 508);
            this.tabSettings.TabIndex = 1;
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // grpProjectDescription
            // 
            this.grpProjectDescription.Controls.Add(this.txtMangerSettings);
            this.grpProjectDescription.Controls.Add(this.label21);
            this.grpProjectDescription.Controls.Add(this.txtCompanyNameSettings);
            this.grpProjectDescription.Controls.Add(this.txtAuthorSettings);
            this.grpProjectDescription.Controls.Add(this.txtCommentsSettings);
            this.grpProjectDescription.Controls.Add(this.label16);
            this.grpProjectDescription.Controls.Add(this.label15);
            this.grpProjectDescription.Controls.Add(this.label14);
            this.grpProjectDescription.Location = new System.Drawing.Point(427, 10);
            this.grpProjectDescription.Name = "grpProjectDescription";
            this.grpProjectDescription.Size = new System.Drawing.Size(361, 481);
            this.grpProjectDescription.TabIndex = 1;
            this.grpProjectDescription.TabStop = false;
            this.grpProjectDescription.Text = "Project description";
            // 
            // txtMangerSettings
            // 
            this.txtMangerSettings.Location = new System.Drawing.Point(23, 88);
            this.txtMangerSettings.Name = "txtMangerSettings";
            this.txtMangerSettings.Size = new System.Drawing.Size(318, 23);
            this.txtMangerSettings.TabIndex = 2;
            this.txtMangerSettings.TextChanged += new System.EventHandler(this.txtMangerSettings_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(20, 68);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(64, 17);
            this.label21.TabIndex = 6;
            this.label21.Text = "Manager";
            // 
            // txtCompanyNameSettings
            // 
            this.txtCompanyNameSettings.Location = new System.Drawing.Point(23, 134);
            this.txtCompanyNameSettings.Name = "txtCompanyNameSettings";
            this.txtCompanyNameSettings.Size = new System.Drawing.Size(318, 23);
            this.txtCompanyNameSettings.TabIndex = 3;
            this.txtCompanyNameSettings.TextChanged += new System.EventHandler(this.txtCompanyNameSettings_TextChanged);
            // 
            // txtAuthorSettings
            // 
            this.txtAuthorSettings.Location = new System.Drawing.Point(23, 38);
            this.txtAuthorSettings.Name = "txtAuthorSettings";
            this.txtAuthorSettings.Size = new System.Drawing.Size(318, 23);
            this.txtAuthorSettings.TabIndex = 1;
            this.txtAuthorSettings.TextChanged += new System.EventHandler(this.txtAuthorSettings_TextChanged);
            // 
            // txtCommentsSettings
            // 
            this.txtCommentsSettings.Location = new System.Drawing.Point(23, 181);
            this.txtCommentsSettings.Multiline = true;
            this.txtCommentsSettings.Name = "txtCommentsSettings";
            this.txtCommentsSettings.Size = new System.Drawing.Size(318, 280);
            this.txtCommentsSettings.TabIndex = 4;
            this.txtCommentsSettings.TextChanged += new System.EventHandler(this.txtCommentsSettings_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 161);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(67, 17);
            this.label16.TabIndex = 2;
            this.label16.Text = "Comment";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 114);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 17);
            this.label15.TabIndex = 1;
            this.label15.Text = "Company";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 17);
            this.label14.TabIndex = 0;
            this.label14.Text = "Author";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblProjectLoaded);
            this.groupBox1.Controls.Add(this.lstCofFiles);
            this.groupBox1.Controls.Add(this.lblSelectedWorkingFolder);
            this.groupBox1.Controls.Add(this.btnSelectConfigWorkingDirectory);
            this.groupBox1.Controls.Add(this.lblLoadedFileInformation);
            this.groupBox1.Controls.Add(this.btnLoadFromConfigurationFile);
            this.groupBox1.Controls.Add(this.btnFromProject);
            this.groupBox1.Location = new System.Drawing.Point(8, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 481);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configuration";
            // 
            // lblProjectLoaded
            // 
            this.lblProjectLoaded.AutoSize = true;
            this.lblProjectLoaded.Location = new System.Drawing.Point(207, 38);
            this.lblProjectLoaded.Name = "lblProjectLoaded";
            this.lblProjectLoaded.Size = new System.Drawing.Size(85, 17);
            this.lblProjectLoaded.TabIndex = 7;
            this.lblProjectLoaded.Text = labelTextNotSelected;
            // 
            // lstCofFiles
            // 
            this.lstCofFiles.FormattingEnabled = true;
            this.lstCofFiles.ItemHeight = 16;
            this.lstCofFiles.Location = new System.Drawing.Point(19, 143);
            this.lstCofFiles.Name = "lstCofFiles";
            this.lstCofFiles.Size = new System.Drawing.Size(363, 324);
            this.lstCofFiles.TabIndex = 3;
            this.lstCofFiles.TabStop = false;
            this.lstCofFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstCofFiles_MouseDoubleClick);
            this.lstCofFiles.SelectedValueChanged += new System.EventHandler(this.lstCofFiles_SelectedValueChanged);
            // 
            // lblSelectedWorkingFolder
            // 
            this.lblSelectedWorkingFolder.AutoSize = true;
            this.lblSelectedWorkingFolder.Location = new System.Drawing.Point(207, 110);
            this.lblSelectedWorkingFolder.Name = "lblSelectedWorkingFolder";
            this.lblSelectedWorkingFolder.Size = new System.Drawing.Size(85, 17);
            this.lblSelectedWorkingFolder.TabIndex = 5;
            this.lblSelectedWorkingFolder.Text = labelTextNotSelected;
            // 
            // btnSelectConfigWorkingDirectory
            // 
            this.btnSelectConfigWorkingDirectory.Location = new System.Drawing.Point(19, 103);
            this.btnSelectConfigWorkingDirectory.Name = "btnSelectConfigWorkingDirectory";
            this.btnSelectConfigWorkingDirectory.Size = new System.Drawing.Size(182, 30);
            this.btnSelectConfigWorkingDirectory.TabIndex = 2;
            this.btnSelectConfigWorkingDirectory.TabStop = false;
            this.btnSelectConfigWorkingDirectory.Text = "Select directory";
            this.btnSelectConfigWorkingDirectory.UseVisualStyleBackColor = true;
            this.btnSelectConfigWorkingDirectory.Click += new System.EventHandler(this.btnSelectConfigWorkingDirectory_Click);
            // 
            // lblLoadedFileInformation
            // 
            this.lblLoadedFileInformation.AutoSize = true;
            this.lblLoadedFileInformation.Location = new System.Drawing.Point(207, 74);
            this.lblLoadedFileInformation.Name = "lblLoadedFileInformation";
            this.lblLoadedFileInformation.Size = new System.Drawing.Size(85, 17);
            this.lblLoadedFileInformation.TabIndex = 3;
            this.lblLoadedFileInformation.Text = labelTextNotSelected;
            // 
            // btnLoadFromConfigurationFile
            // 
            this.btnLoadFromConfigurationFile.Location = new System.Drawing.Point(19, 67);
            this.btnLoadFromConfigurationFile.Name = "btnLoadFromConfigurationFile";
            this.btnLoadFromConfigurationFile.Size = new System.Drawing.Size(182, 30);
            this.btnLoadFromConfigurationFile.TabIndex = 1;
            this.btnLoadFromConfigurationFile.TabStop = false;
            this.btnLoadFromConfigurationFile.Text = "Load from configuration file";
            this.btnLoadFromConfigurationFile.UseVisualStyleBackColor = true;
            this.btnLoadFromConfigurationFile.Click += new System.EventHandler(this.btnLoadFromConfigurationFile_Click);
            // 
            // btnFromProject
            // 
            this.btnFromProject.Location = new System.Drawing.Point(19, 31);
            this.btnFromProject.Name = "btnFromProject";
            this.btnFromProject.Size = new System.Drawing.Size(182, 30);
            this.btnFromProject.TabIndex = 0;
            this.btnFromProject.TabStop = false;
            this.btnFromProject.Text = "Load from active project";
            this.btnFromProject.UseVisualStyleBackColor = true;
            this.btnFromProject.Click += new System.EventHandler(this.btnLoadFromProject_Click);
            // 
            // tabProjectPro
            // 
            this.tabProjectPro.Controls.Add(this.grpHistoryOfChanges);
            this.tabProjectPro.Controls.Add(this.groupBox3);
            this.tabProjectPro.Controls.Add(this.groupBox2);
            this.tabProjectPro.Location = new System.Drawing.Point(4, 34);
            this.tabProjectPro.Name = "tabProjectPro";
            this.tabProjectPro.Size = new System.Drawing.Size(796, 508);
            this.tabProjectPro.TabIndex = 3;
            this.tabProjectPro.Text = "Project properties";
            this.tabProjectPro.UseVisualStyleBackColor = true;
            // 
            // grpHistoryOfChanges
            // 
            this.grpHistoryOfChanges.Controls.Add(this.label10);
            this.grpHistoryOfChanges.Controls.Add(this.cboHistoryofChangesDetailingLevel);
            this.grpHistoryOfChanges.Controls.Add(this.label9);
            this.grpHistoryOfChanges.Controls.Add(this.chkHistoryOfChanges);
            this.grpHistoryOfChanges.Location = new System.Drawing.Point(8, 358);
            this.grpHistoryOfChanges.Name = "grpHistoryOfChanges";
            this.grpHistoryOfChanges.Size = new System.Drawing.Size(410, 127);
            this.grpHistoryOfChanges.TabIndex = 2;
            this.grpHistoryOfChanges.TabStop = false;
            this.grpHistoryOfChanges.Text = "History of changes";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 17);
            this.label10.TabIndex = 15;
            this.label10.Text = "Detailing level ";
            // 
            // cboHistoryofChangesDetailingLevel
            // 
            this.cboHistoryofChangesDetailingLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHistoryofChangesDetailingLevel.FormattingEnabled = true;
            this.cboHistoryofChangesDetailingLevel.Items.AddRange(new object[] {
            "Object",
            "Properties",
            "Value changes"});
            this.cboHistoryofChangesDetailingLevel.Location = new System.Drawing.Point(232, 57);
            this.cboHistoryofChangesDetailingLevel.Name = "cboHistoryofChangesDetailingLevel";
            this.cboHistoryofChangesDetailingLevel.Size = new System.Drawing.Size(165, 24);
            this.cboHistoryofChangesDetailingLevel.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 17);
            this.label9.TabIndex = 13;
            // 
            // chkHistoryOfChanges
            // 
            this.chkHistoryOfChanges.AutoSize = true;
            this.chkHistoryOfChanges.Checked = true;
            this.chkHistoryOfChanges.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHistoryOfChanges.Location = new System.Drawing.Point(17, 30);
            this.chkHistoryOfChanges.Name = "chkHistoryOfChanges";
            this.chkHistoryOfChanges.Size = new System.Drawing.Size(65, 21);
            this.chkHistoryOfChanges.TabIndex = 12;
            this.chkHistoryOfChanges.Text = "Active";
            this.chkHistoryOfChanges.UseVisualStyleBackColor = true;
            this.chkHistoryOfChanges.CheckedChanged += new System.EventHandler(this.chkHistoryOfChanges_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtAcknowTimeout);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtRequestTimeout);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.chkNetworkAuthorization);
            this.groupBox3.Location = new System.Drawing.Point(8, 209);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(410, 127);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Network authorization";
            // 
            // txtAcknowTimeout
            // 
            this.txtAcknowTimeout.Location = new System.Drawing.Point(232, 87);
            this.txtAcknowTimeout.MaxLength = 5;
            this.txtAcknowTimeout.Name = "txtAcknowTimeout";
            this.txtAcknowTimeout.Size = new System.Drawing.Size(55, 23);
            this.txtAcknowTimeout.TabIndex = 16;
            this.txtAcknowTimeout.Text = "60";
            this.txtAcknowTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxGeneral_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(216, 17);
            this.label7.TabIndex = 15;
            this.label7.Text = "Timeout for acknowledgement [s]";
            // 
            // txtRequestTimeout
            // 
            this.txtRequestTimeout.Location = new System.Drawing.Point(232, 57);
            this.txtRequestTimeout.MaxLength = 5;
            this.txtRequestTimeout.Name = "txtRequestTimeout";
            this.txtRequestTimeout.Size = new System.Drawing.Size(55, 23);
            this.txtRequestTimeout.TabIndex = 14;
            this.txtRequestTimeout.Text = "60";
            this.txtRequestTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxGeneral_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(151, 17);
            this.label6.TabIndex = 13;
            this.label6.Text = "Timeout for request [s]";
            // 
            // chkNetworkAuthorization
            // 
            this.chkNetworkAuthorization.AutoSize = true;
            this.chkNetworkAuthorization.Checked = true;
            this.chkNetworkAuthorization.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNetworkAuthorization.Location = new System.Drawing.Point(12, 30);
            this.chkNetworkAuthorization.Name = "chkNetworkAuthorization";
            this.chkNetworkAuthorization.Size = new System.Drawing.Size(65, 21);
            this.chkNetworkAuthorization.TabIndex = 12;
            this.chkNetworkAuthorization.Text = "Active";
            this.chkNetworkAuthorization.UseVisualStyleBackColor = true;
            this.chkNetworkAuthorization.CheckedChanged += new System.EventHandler(this.chkNetworkAuthorization_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtStandbyName);
            this.groupBox2.Controls.Add(this.txtServerName);
            this.groupBox2.Controls.Add(this.cboNetworkType);
            this.groupBox2.Controls.Add(this.lblStandbyName);
            this.groupBox2.Controls.Add(this.lblServerName);
            this.groupBox2.Controls.Add(this.chkNetworkActive);
            this.groupBox2.Location = new System.Drawing.Point(8, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(410, 174);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Network";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 130);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(119, 17);
            this.label8.TabIndex = 7;
            this.label8.Text = "Redundancy type";
            // 
            // txtStandbyName
            // 
            this.txtStandbyName.Location = new System.Drawing.Point(232, 97);
            this.txtStandbyName.Name = "txtStandbyName";
            this.txtStandbyName.Size = new System.Drawing.Size(165, 23);
            this.txtStandbyName.TabIndex = 5;
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(232, 67);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(165, 23);
            this.txtServerName.TabIndex = 4;
            // 
            // cboNetworkType
            // 
            this.cboNetworkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNetworkType.FormattingEnabled = true;
            this.cboNetworkType.Items.AddRange(new object[] {
            "Software redundancy",
            "Hardware redundancy"});
            this.cboNetworkType.Location = new System.Drawing.Point(232, 127);
            this.cboNetworkType.Name = "cboNetworkType";
            this.cboNetworkType.Size = new System.Drawing.Size(165, 24);
            this.cboNetworkType.TabIndex = 3;
            // 
            // lblStandbyName
            // 
            this.lblStandbyName.AutoSize = true;
            this.lblStandbyName.Location = new System.Drawing.Point(9, 100);
            this.lblStandbyName.Name = "lblStandbyName";
            this.lblStandbyName.Size = new System.Drawing.Size(99, 17);
            this.lblStandbyName.TabIndex = 2;
            this.lblStandbyName.Text = "Standby name";
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(9, 70);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(89, 17);
            this.lblServerName.TabIndex = 1;
            this.lblServerName.Text = "Server name";
            // 
            // chkNetworkActive
            // 
            this.chkNetworkActive.AutoSize = true;
            this.chkNetworkActive.Checked = true;
            this.chkNetworkActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNetworkActive.Location = new System.Drawing.Point(12, 30);
            this.chkNetworkActive.Name = "chkNetworkActive";
            this.chkNetworkActive.Size = new System.Drawing.Size(65, 21);
            this.chkNetworkActive.TabIndex = 0;
            this.chkNetworkActive.Text = "Active";
            this.chkNetworkActive.UseVisualStyleBackColor = true;
            this.chkNetworkActive.CheckedChanged += new System.EventHandler(this.chkNetworkActive_CheckedChanged);
            // 
            // tabUserAdmin
            // 
            this.tabUserAdmin.Controls.Add(this.label23);
            this.tabUserAdmin.Controls.Add(this.dgvUserLevelList);
            this.tabUserAdmin.Controls.Add(this.grpAutomaticLogOut);
            this.tabUserAdmin.Controls.Add(this.grpADAM);
            this.tabUserAdmin.Controls.Add(this.grpUserAdministration);
            this.tabUserAdmin.Location = new System.Drawing.Point(4, 34);
            this.tabUserAdmin.Name = "tabUserAdmin";
            this.tabUserAdmin.Size = new System.Drawing.Size(796, 508);
            this.tabUserAdmin.TabIndex = 4;
            this.tabUserAdmin.Text = "User administration";
            this.tabUserAdmin.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(434, 10);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(222, 17);
            this.label23.TabIndex = 4;
            this.label23.Text = "Set names for authorization levels";
            // 
            // dgvUserLevelList
            // 
            this.dgvUserLevelList.AllowUserToAddRows = false;
            this.dgvUserLevelList.AllowUserToDeleteRows = false;
            this.dgvUserLevelList.AllowUserToResizeColumns = false;
            this.dgvUserLevelList.AllowUserToResizeRows = false;
            this.dgvUserLevelList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvUserLevelList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUserLevelList.BackgroundColor = System.Drawing.Color.White;
            this.dgvUserLevelList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvUserLevelList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUserLevelList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CoNumber,
            this.CoNames});
            this.dgvUserLevelList.GridColor = System.Drawing.Color.White;
            this.dgvUserLevelList.Location = new System.Drawing.Point(437, 30);
            this.dgvUserLevelList.Name = "dgvUserLevelList";
            this.dgvUserLevelList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvUserLevelList.ShowCellErrors = false;
            this.dgvUserLevelList.ShowCellToolTips = false;
            this.dgvUserLevelList.ShowEditingIcon = false;
            this.dgvUserLevelList.ShowRowErrors = false;
            this.dgvUserLevelList.Size = new System.Drawing.Size(351, 455);
            this.dgvUserLevelList.TabIndex = 3;
            // 
            // CoNumber
            // 
            this.CoNumber.FillWeight = 50.76142F;
            this.CoNumber.HeaderText = "Level";
            this.CoNumber.Name = "CoNumber";
            this.CoNumber.ReadOnly = true;
            this.CoNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CoNames
            // 
            this.CoNames.FillWeight = 149.2386F;
            this.CoNames.HeaderText = "Name";
            this.CoNames.Name = "CoNames";
            this.CoNames.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpAutomaticLogOut
            // 
            this.grpAutomaticLogOut.Controls.Add(this.label11);
            this.grpAutomaticLogOut.Controls.Add(this.cboDisabledButtonStyle);
            this.grpAutomaticLogOut.Controls.Add(this.chkTempLogin);
            this.grpAutomaticLogOut.Controls.Add(this.chkAutoLogout);
            this.grpAutomaticLogOut.Controls.Add(this.txtLogOutTime);
            this.grpAutomaticLogOut.Controls.Add(this.label13);
            this.grpAutomaticLogOut.Location = new System.Drawing.Point(8, 365);
            this.grpAutomaticLogOut.Name = "grpAutomaticLogOut";
            this.grpAutomaticLogOut.Size = new System.Drawing.Size(410, 120);
            this.grpAutomaticLogOut.TabIndex = 2;
            this.grpAutomaticLogOut.TabStop = false;
            this.grpAutomaticLogOut.Text = "Log out/log in";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(34, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(142, 17);
            this.label11.TabIndex = 21;
            this.label11.Text = "Locked buttons style ";
            // 
            // cboDisabledButtonStyle
            // 
            this.cboDisabledButtonStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisabledButtonStyle.FormattingEnabled = true;
            this.cboDisabledButtonStyle.Items.AddRange(new object[] {
            "Normal",
            "Gray",
            "Invisible"});
            this.cboDisabledButtonStyle.Location = new System.Drawing.Point(258, 83);
            this.cboDisabledButtonStyle.Name = "cboDisabledButtonStyle";
            this.cboDisabledButtonStyle.Size = new System.Drawing.Size(136, 24);
            this.cboDisabledButtonStyle.TabIndex = 20;
            // 
            // chkTempLogin
            // 
            this.chkTempLogin.AutoSize = true;
            this.chkTempLogin.Checked = true;
            this.chkTempLogin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTempLogin.Location = new System.Drawing.Point(16, 60);
            this.chkTempLogin.Name = "chkTempLogin";
            this.chkTempLogin.Size = new System.Drawing.Size(179, 21);
            this.chkTempLogin.TabIndex = 18;
            this.chkTempLogin.Text = "Activate temporary login";
            this.chkTempLogin.UseVisualStyleBackColor = true;
            this.chkTempLogin.CheckedChanged += new System.EventHandler(this.chkTempLogin_CheckedChanged);
            // 
            // chkAutoLogout
            // 
            this.chkAutoLogout.AutoSize = true;
            this.chkAutoLogout.Checked = true;
            this.chkAutoLogout.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoLogout.Location = new System.Drawing.Point(16, 30);
            this.chkAutoLogout.Name = "chkAutoLogout";
            this.chkAutoLogout.Size = new System.Drawing.Size(196, 21);
            this.chkAutoLogout.TabIndex = 17;
            this.chkAutoLogout.Text = "Activate automatical logout";
            this.chkAutoLogout.UseVisualStyleBackColor = true;
            // 
            // txtLogOutTime
            // 
            this.txtLogOutTime.Location = new System.Drawing.Point(339, 28);
            this.txtLogOutTime.MaxLength = 5;
            this.txtLogOutTime.Name = "txtLogOutTime";
            this.txtLogOutTime.Size = new System.Drawing.Size(55, 23);
            this.txtLogOutTime.TabIndex = 16;
            this.txtLogOutTime.Text = "5";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(260, 31);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(73, 17);
            this.label13.TabIndex = 2;
            this.label13.Text = "Time[min]:";
            // 
            // grpADAM
            // 
            this.grpADAM.Controls.Add(this.cboADAM);
            this.grpADAM.Controls.Add(this.lblUserStorage);
            this.grpADAM.Controls.Add(this.txtADAMPwd);
            this.grpADAM.Controls.Add(this.txtADAMUser);
            this.grpADAM.Controls.Add(this.txtADAM);
            this.grpADAM.Controls.Add(this.label3);
            this.grpADAM.Controls.Add(this.label4);
            this.grpADAM.Controls.Add(this.lblConnection);
            this.grpADAM.Location = new System.Drawing.Point(8, 199);
            this.grpADAM.Name = "grpADAM";
            this.grpADAM.Size = new System.Drawing.Size(410, 163);
            this.grpADAM.TabIndex = 1;
            this.grpADAM.TabStop = false;
            this.grpADAM.Text = "User administration storage";
            // 
            // cboADAM
            // 
            this.cboADAM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboADAM.FormattingEnabled = true;
            this.cboADAM.Items.AddRange(new object[] {
            "User settings stored in the project",
            "Active Directory (AD)",
            "Active Directory Application Mode (ADAM)"});
            this.cboADAM.Location = new System.Drawing.Point(172, 27);
            this.cboADAM.Name = "cboADAM";
            this.cboADAM.Size = new System.Drawing.Size(222, 24);
            this.cboADAM.TabIndex = 19;
            this.cboADAM.SelectedIndexChanged += new System.EventHandler(this.cboADAM_SelectedIndexChanged);
            // 
            // lblUserStorage
            // 
            this.lblUserStorage.AutoSize = true;
            this.lblUserStorage.Location = new System.Drawing.Point(13, 30);
            this.lblUserStorage.Name = "lblUserStorage";
            this.lblUserStorage.Size = new System.Drawing.Size(147, 17);
            this.lblUserStorage.TabIndex = 18;
            this.lblUserStorage.Text = "Selected user storage";
            // 
            // txtADAMPwd
            // 
            this.txtADAMPwd.Location = new System.Drawing.Point(243, 119);
            this.txtADAMPwd.MaxLength = 40;
            this.txtADAMPwd.Name = "txtADAMPwd";
            this.txtADAMPwd.Size = new System.Drawing.Size(151, 23);
            this.txtADAMPwd.TabIndex = 17;
            // 
            // txtADAMUser
            // 
            this.txtADAMUser.Location = new System.Drawing.Point(243, 90);
            this.txtADAMUser.MaxLength = 40;
            this.txtADAMUser.Name = "txtADAMUser";
            this.txtADAMUser.Size = new System.Drawing.Size(151, 23);
            this.txtADAMUser.TabIndex = 16;
            // 
            // txtADAM
            // 
            this.txtADAM.Location = new System.Drawing.Point(172, 60);
            this.txtADAM.MaxLength = 60;
            this.txtADAM.Name = "txtADAM";
            this.txtADAM.Size = new System.Drawing.Size(222, 23);
            this.txtADAM.TabIndex = 15;
            this.txtADAM.Text = "[PC name]:[port]/[organization]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "ADAM password ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(166, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "ADAM user identification ";
            // 
            // lblConnection
            // 
            this.lblConnection.AutoSize = true;
            this.lblConnection.Location = new System.Drawing.Point(13, 60);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new System.Drawing.Size(159, 17);
            this.lblConnection.TabIndex = 1;
            this.lblConnection.Text = "ADAM connection string";
            // 
            // grpUserAdministration
            // 
            this.grpUserAdministration.Controls.Add(this.txtPasswordTries);
            this.grpUserAdministration.Controls.Add(this.label5);
            this.grpUserAdministration.Controls.Add(this.txtUserTries);
            this.grpUserAdministration.Controls.Add(this.txtPWValid);
            this.grpUserAdministration.Controls.Add(this.txtMinPwLength);
            this.grpUserAdministration.Controls.Add(this.lblUserTries);
            this.grpUserAdministration.Controls.Add(this.lblPWValid);
            this.grpUserAdministration.Controls.Add(this.lblPasswordLength);
            this.grpUserAdministration.Controls.Add(this.chkDeletingUsers);
            this.grpUserAdministration.Location = new System.Drawing.Point(8, 10);
            this.grpUserAdministration.Name = "grpUserAdministration";
            this.grpUserAdministration.Size = new System.Drawing.Size(410, 183);
            this.grpUserAdministration.TabIndex = 0;
            this.grpUserAdministration.TabStop = false;
            this.grpUserAdministration.Text = "User administration";
            // 
            // txtPasswordTries
            // 
            this.txtPasswordTries.Location = new System.Drawing.Point(253, 148);
            this.txtPasswordTries.MaxLength = 5;
            this.txtPasswordTries.Name = "txtPasswordTries";
            this.txtPasswordTries.Size = new System.Drawing.Size(55, 23);
            this.txtPasswordTries.TabIndex = 19;
            this.txtPasswordTries.Text = "3";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(224, 17);
            this.label5.TabIndex = 18;
            this.label5.Text = "Number of invalid password inputs";
            // 
            // txtUserTries
            // 
            this.txtUserTries.Location = new System.Drawing.Point(253, 117);
            this.txtUserTries.MaxLength = 5;
            this.txtUserTries.Name = "txtUserTries";
            this.txtUserTries.Size = new System.Drawing.Size(55, 23);
            this.txtUserTries.TabIndex = 17;
            this.txtUserTries.Text = "3";
            this.txtUserTries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxGeneral_KeyPress);
            // 
            // txtPWValid
            // 
            this.txtPWValid.Location = new System.Drawing.Point(253, 87);
            this.txtPWValid.MaxLength = 5;
            this.txtPWValid.Name = "txtPWValid";
            this.txtPWValid.Size = new System.Drawing.Size(55, 23);
            this.txtPWValid.TabIndex = 16;
            this.txtPWValid.Text = "0";
            this.txtPWValid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxGeneral_KeyPress);
            // 
            // txtMinPwLength
            // 
            this.txtMinPwLength.Location = new System.Drawing.Point(253, 57);
            this.txtMinPwLength.MaxLength = 5;
            this.txtMinPwLength.Name = "txtMinPwLength";
            this.txtMinPwLength.Size = new System.Drawing.Size(55, 23);
            this.txtMinPwLength.TabIndex = 15;
            this.txtMinPwLength.Text = "6";
            this.txtMinPwLength.Leave += new System.EventHandler(this.txtMinPwLength_Leave);
            this.txtMinPwLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxGeneral_KeyPress);
            // 
            // lblUserTries
            // 
            this.lblUserTries.AutoSize = true;
            this.lblUserTries.Location = new System.Drawing.Point(13, 120);
            this.lblUserTries.Name = "lblUserTries";
            this.lblUserTries.Size = new System.Drawing.Size(231, 17);
            this.lblUserTries.TabIndex = 3;
            this.lblUserTries.Text = "Number of invalid user name inputs";
            // 
            // lblPWValid
            // 
            this.lblPWValid.AutoSize = true;
            this.lblPWValid.Location = new System.Drawing.Point(13, 90);
            this.lblPWValid.Name = "lblPWValid";
            this.lblPWValid.Size = new System.Drawing.Size(222, 17);
            this.lblPWValid.TabIndex = 2;
            this.lblPWValid.Text = "Period of password validity [days] ";
            // 
            // lblPasswordLength
            // 
            this.lblPasswordLength.AutoSize = true;
            this.lblPasswordLength.Location = new System.Drawing.Point(13, 60);
            this.lblPasswordLength.Name = "lblPasswordLength";
            this.lblPasswordLength.Size = new System.Drawing.Size(170, 17);
            this.lblPasswordLength.TabIndex = 1;
            this.lblPasswordLength.Text = "Minimum password length";
            // 
            // chkDeletingUsers
            // 
            this.chkDeletingUsers.AutoSize = true;
            this.chkDeletingUsers.Checked = true;
            this.chkDeletingUsers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDeletingUsers.Location = new System.Drawing.Point(16, 30);
            this.chkDeletingUsers.Name = "chkDeletingUsers";
            this.chkDeletingUsers.Size = new System.Drawing.Size(107, 21);
            this.chkDeletingUsers.TabIndex = 0;
            this.chkDeletingUsers.Text = "Delete users";
            this.chkDeletingUsers.UseVisualStyleBackColor = true;
            // 
            // tabUserGroups
            // 
            this.tabUserGroups.Controls.Add(this.btnDeleteUserGroups);
            this.tabUserGroups.Controls.Add(this.btnDeleteUserGroupsLevel);
            this.tabUserGroups.Controls.Add(this.label25);
            this.tabUserGroups.Controls.Add(this.label24);
            this.tabUserGroups.Controls.Add(this.dgvGroupLevels);
            this.tabUserGroups.Controls.Add(this.dgvUserGroups);
            this.tabUserGroups.Location = new System.Drawing.Point(4, 34);
            this.tabUserGroups.Name = "tabUserGroups";
            this.tabUserGroups.Size = new System.Drawing.Size(796, 508);
            this.tabUserGroups.TabIndex = 8;
            this.tabUserGroups.Text = "User groups";
            this.tabUserGroups.UseVisualStyleBackColor = true;
            // 
            // btnDeleteUserGroups
            // 
            this.btnDeleteUserGroups.Location = new System.Drawing.Point(194, 475);
            this.btnDeleteUserGroups.Name = "btnDeleteUserGroups";
            this.btnDeleteUserGroups.Size = new System.Drawing.Size(90, 30);
            this.btnDeleteUserGroups.TabIndex = 8;
            this.btnDeleteUserGroups.Text = "Delete";
            this.btnDeleteUserGroups.UseVisualStyleBackColor = true;
            this.btnDeleteUserGroups.Click += new System.EventHandler(this.btnDeleteUserGroups_Click);
            // 
            // btnDeleteUserGroupsLevel
            // 
            this.btnDeleteUserGroupsLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteUserGroupsLevel.Location = new System.Drawing.Point(676, 475);
            this.btnDeleteUserGroupsLevel.Name = "btnDeleteUserGroupsLevel";
            this.btnDeleteUserGroupsLevel.Size = new System.Drawing.Size(90, 30);
            this.btnDeleteUserGroupsLevel.TabIndex = 7;
            this.btnDeleteUserGroupsLevel.Text = "Delete";
            this.btnDeleteUserGroupsLevel.UseVisualStyleBackColor = true;
            this.btnDeleteUserGroupsLevel.Click += new System.EventHandler(this.btnDeleteUserGroupsLevel_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(317, 10);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(119, 17);
            this.label25.TabIndex = 6;
            this.label25.Text = "User group levels";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(14, 10);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(86, 17);
            this.label24.TabIndex = 5;
            this.label24.Text = "User groups";
            // 
            // dgvGroupLevels
            // 
            this.dgvGroupLevels.AllowUserToDeleteRows = false;
            this.dgvGroupLevels.AllowUserToResizeColumns = false;
            this.dgvGroupLevels.AllowUserToResizeRows = false;
            this.dgvGroupLevels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGroupLevels.BackgroundColor = System.Drawing.Color.White;
            this.dgvGroupLevels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGroupLevels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmGroupLevelLevel,
            this.clmGroupLevelName});
            this.dgvGroupLevels.GridColor = System.Drawing.Color.White;
            this.dgvGroupLevels.Location = new System.Drawing.Point(308, 36);
            this.dgvGroupLevels.Name = "dgvGroupLevels";
            this.dgvGroupLevels.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvGroupLevels.Size = new System.Drawing.Size(458, 433);
            this.dgvGroupLevels.TabIndex = 1;
            this.dgvGroupLevels.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvGroupLevels_CellBeginEdit);
            this.dgvGroupLevels.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroupLevels_CellEndEdit);
            // 
            // clmGroupLevelLevel
            // 
            this.clmGroupLevelLevel.HeaderText = "Level";
            this.clmGroupLevelLevel.Name = "clmGroupLevelLevel";
            // 
            // clmGroupLevelName
            // 
            this.clmGroupLevelName.HeaderText = "Name";
            this.clmGroupLevelName.Name = "clmGroupLevelName";
            this.clmGroupLevelName.ReadOnly = true;
            this.clmGroupLevelName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmGroupLevelName.Width = 300;
            // 
            // dgvUserGroups
            // 
            this.dgvUserGroups.AllowUserToDeleteRows = false;
            this.dgvUserGroups.AllowUserToResizeColumns = false;
            this.dgvUserGroups.AllowUserToResizeRows = false;
            this.dgvUserGroups.BackgroundColor = System.Drawing.Color.White;
            this.dgvUserGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUserGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmUserGroupsName});
            this.dgvUserGroups.GridColor = System.Drawing.Color.White;
            this.dgvUserGroups.Location = new System.Drawing.Point(19, 36);
            this.dgvUserGroups.Name = "dgvUserGroups";
            this.dgvUserGroups.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvUserGroups.Size = new System.Drawing.Size(265, 433);
            this.dgvUserGroups.TabIndex = 0;
            this.dgvUserGroups.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvUserGroups_UserAddedRow);
            this.dgvUserGroups.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUserGroups_CellEndEdit);
            this.dgvUserGroups.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUserGroups_CellClick);
            // 
            // clmUserGroupsName
            // 
            this.clmUserGroupsName.HeaderText = "Name";
            this.clmUserGroupsName.Name = "clmUserGroupsName";
            this.clmUserGroupsName.Width = 220;
            // 
            // tabCelAlar
            // 
            this.tabCelAlar.Controls.Add(this.grpAlarmClass);
            this.tabCelAlar.Controls.Add(this.grpAlarmGroup);
            this.tabCelAlar.Controls.Add(this.grpLogging);
            this.tabCelAlar.Controls.Add(this.grpDataStorageCEL);
            this.tabCelAlar.Controls.Add(this.grpCEL);
            this.tabCelAlar.Location = new System.Drawing.Point(4, 34);
            this.tabCelAlar.Name = "tabCelAlar";
            this.tabCelAlar.Size = new System.Drawing.Size(796, 508);
            this.tabCelAlar.TabIndex = 5;
            this.tabCelAlar.Text = "Audit Trail/ Alarms";
            this.tabCelAlar.UseVisualStyleBackColor = true;
            // 
            // grpAlarmClass
            // 
            this.grpAlarmClass.Controls.Add(this.txtAlarmClassName);
            this.grpAlarmClass.Controls.Add(this.btnAlarmClassesAdd);
            this.grpAlarmClass.Controls.Add(this.btnAlarmClassesRemove);
            this.grpAlarmClass.Controls.Add(this.lstAlarmClasses);
            this.grpAlarmClass.Location = new System.Drawing.Point(433, 260);
            this.grpAlarmClass.Name = "grpAlarmClass";
            this.grpAlarmClass.Size = new System.Drawing.Size(355, 236);
            this.grpAlarmClass.TabIndex = 5;
            this.grpAlarmClass.TabStop = false;
            this.grpAlarmClass.Text = "Alarm classes";
            // 
            // txtAlarmClassName
            // 
            this.txtAlarmClassName.Location = new System.Drawing.Point(9, 198);
            this.txtAlarmClassName.Name = "txtAlarmClassName";
            this.txtAlarmClassName.Size = new System.Drawing.Size(159, 23);
            this.txtAlarmClassName.TabIndex = 6;
            this.txtAlarmClassName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarmClassName_KeyPress);
            // 
            // btnAlarmClassesAdd
            // 
            this.btnAlarmClassesAdd.Location = new System.Drawing.Point(174, 195);
            this.btnAlarmClassesAdd.Name = "btnAlarmClassesAdd";
            this.btnAlarmClassesAdd.Size = new System.Drawing.Size(81, 29);
            this.btnAlarmClassesAdd.TabIndex = 5;
            this.btnAlarmClassesAdd.Text = "Add";
            this.btnAlarmClassesAdd.UseVisualStyleBackColor = true;
            this.btnAlarmClassesAdd.Click += new System.EventHandler(this.btnAlarmClassesAdd_Click);
            // 
            // btnAlarmClassesRemove
            // 
            this.btnAlarmClassesRemove.Location = new System.Drawing.Point(261, 195);
            this.btnAlarmClassesRemove.Name = "btnAlarmClassesRemove";
            this.btnAlarmClassesRemove.Size = new System.Drawing.Size(81, 29);
            this.btnAlarmClassesRemove.TabIndex = 4;
            this.btnAlarmClassesRemove.Text = "Remove";
            this.btnAlarmClassesRemove.UseVisualStyleBackColor = true;
            this.btnAlarmClassesRemove.Click += new System.EventHandler(this.btnAlarmClassesRemove_Click);
            // 
            // lstAlarmClasses
            // 
            this.lstAlarmClasses.FormattingEnabled = true;
            this.lstAlarmClasses.ItemHeight = 16;
            this.lstAlarmClasses.Location = new System.Drawing.Point(9, 23);
            this.lstAlarmClasses.Name = "lstAlarmClasses";
            this.lstAlarmClasses.Size = new System.Drawing.Size(334, 164);
            this.lstAlarmClasses.TabIndex = 1;
            // 
            // grpAlarmGroup
            // 
            this.grpAlarmGroup.Controls.Add(this.txtAlarmGroupName);
            this.grpAlarmGroup.Controls.Add(this.btnAlarmGroupsAdd);
            this.grpAlarmGroup.Controls.Add(this.btnAlarmGroupRemove);
            this.grpAlarmGroup.Controls.Add(this.lstAlarmGroups);
            this.grpAlarmGroup.Location = new System.Drawing.Point(433, 10);
            this.grpAlarmGroup.Name = "grpAlarmGroup";
            this.grpAlarmGroup.Size = new System.Drawing.Size(355, 236);
            this.grpAlarmGroup.TabIndex = 4;
            this.grpAlarmGroup.TabStop = false;
            this.grpAlarmGroup.Text = "Alarm groups";
            // 
            // txtAlarmGroupName
            // 
            this.txtAlarmGroupName.Location = new System.Drawing.Point(12, 200);
            this.txtAlarmGroupName.Name = "txtAlarmGroupName";
            this.txtAlarmGroupName.Size = new System.Drawing.Size(159, 23);
            this.txtAlarmGroupName.TabIndex = 3;
            this.txtAlarmGroupName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarmGroupName_KeyPress);
            // 
            // btnAlarmGroupsAdd
            // 
            this.btnAlarmGroupsAdd.Location = new System.Drawing.Point(177, 197);
            this.btnAlarmGroupsAdd.Name = "btnAlarmGroupsAdd";
            this.btnAlarmGroupsAdd.Size = new System.Drawing.Size(81, 29);
            this.btnAlarmGroupsAdd.TabIndex = 2;
            this.btnAlarmGroupsAdd.Text = "Add";
            this.btnAlarmGroupsAdd.UseVisualStyleBackColor = true;
            this.btnAlarmGroupsAdd.Click += new System.EventHandler(this.btnAlarmGroupsAdd_Click);
            // 
            // btnAlarmGroupRemove
            // 
            this.btnAlarmGroupRemove.Location = new System.Drawing.Point(262, 197);
            this.btnAlarmGroupRemove.Name = "btnAlarmGroupRemove";
            this.btnAlarmGroupRemove.Size = new System.Drawing.Size(81, 29);
            this.btnAlarmGroupRemove.TabIndex = 1;
            this.btnAlarmGroupRemove.Text = "Remove";
            this.btnAlarmGroupRemove.UseVisualStyleBackColor = true;
            this.btnAlarmGroupRemove.Click += new System.EventHandler(this.btnAlarmGroupRemove_Click);
            // 
            // lstAlarmGroups
            // 
            this.lstAlarmGroups.FormattingEnabled = true;
            this.lstAlarmGroups.ItemHeight = 16;
            this.lstAlarmGroups.Location = new System.Drawing.Point(12, 23);
            this.lstAlarmGroups.Name = "lstAlarmGroups";
            this.lstAlarmGroups.Size = new System.Drawing.Size(331, 164);
            this.lstAlarmGroups.TabIndex = 0;
            // 
            // grpLogging
            // 
            this.grpLogging.Controls.Add(this.cboRecipeChangeToCEL);
            this.grpLogging.Controls.Add(this.cboRecipeWriteToCEL);
            this.grpLogging.Controls.Add(this.lblRecipeWriteToCEL);
            this.grpLogging.Controls.Add(this.lblRecipeChangeToCEL);
            this.grpLogging.Controls.Add(this.chkCELPokeAck);
            this.grpLogging.Controls.Add(this.chkAlarmCELAcknowledge);
            this.grpLogging.Location = new System.Drawing.Point(8, 340);
            this.grpLogging.Name = "grpLogging";
            this.grpLogging.Size = new System.Drawing.Size(410, 156);
            this.grpLogging.TabIndex = 3;
            this.grpLogging.TabStop = false;
            this.grpLogging.Text = "Logging ";
            // 
            // cboRecipeChangeToCEL
            // 
            this.cboRecipeChangeToCEL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRecipeChangeToCEL.FormattingEnabled = true;
            this.cboRecipeChangeToCEL.Items.AddRange(new object[] {
            "No logging",
            "Log recipes",
            "Log recipes and values"});
            this.cboRecipeChangeToCEL.Location = new System.Drawing.Point(218, 117);
            this.cboRecipeChangeToCEL.Name = "cboRecipeChangeToCEL";
            this.cboRecipeChangeToCEL.Size = new System.Drawing.Size(180, 24);
            this.cboRecipeChangeToCEL.TabIndex = 16;
            // 
            // cboRecipeWriteToCEL
            // 
            this.cboRecipeWriteToCEL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRecipeWriteToCEL.FormattingEnabled = true;
            this.cboRecipeWriteToCEL.Items.AddRange(new object[] {
            "No logging",
            "Log recipes",
            "Log recipes and values"});
            this.cboRecipeWriteToCEL.Location = new System.Drawing.Point(218, 87);
            this.cboRecipeWriteToCEL.Name = "cboRecipeWriteToCEL";
            this.cboRecipeWriteToCEL.Size = new System.Drawing.Size(180, 24);
            this.cboRecipeWriteToCEL.TabIndex = 15;
            // 
            // lblRecipeWriteToCEL
            // 
            this.lblRecipeWriteToCEL.AutoSize = true;
            this.lblRecipeWriteToCEL.Location = new System.Drawing.Point(5, 90);
            this.lblRecipeWriteToCEL.Name = "lblRecipeWriteToCEL";
            this.lblRecipeWriteToCEL.Size = new System.Drawing.Size(91, 17);
            this.lblRecipeWriteToCEL.TabIndex = 14;
            this.lblRecipeWriteToCEL.Text = "Send recipes";
            // 
            // lblRecipeChangeToCEL
            // 
            this.lblRecipeChangeToCEL.AutoSize = true;
            this.lblRecipeChangeToCEL.Location = new System.Drawing.Point(5, 120);
            this.lblRecipeChangeToCEL.Name = "lblRecipeChangeToCEL";
            this.lblRecipeChangeToCEL.Size = new System.Drawing.Size(107, 17);
            this.lblRecipeChangeToCEL.TabIndex = 13;
            this.lblRecipeChangeToCEL.Text = "Change recipes";
            // 
            // chkCELPokeAck
            // 
            this.chkCELPokeAck.AutoSize = true;
            this.chkCELPokeAck.Location = new System.Drawing.Point(8, 60);
            this.chkCELPokeAck.Name = "chkCELPokeAck";
            this.chkCELPokeAck.Size = new System.Drawing.Size(128, 21);
            this.chkCELPokeAck.TabIndex = 3;
            this.chkCELPokeAck.Text = "Function Set SV";
            this.chkCELPokeAck.UseVisualStyleBackColor = true;
            // 
            // chkAlarmCELAcknowledge
            // 
            this.chkAlarmCELAcknowledge.AutoSize = true;
            this.chkAlarmCELAcknowledge.Location = new System.Drawing.Point(8, 30);
            this.chkAlarmCELAcknowledge.Name = "chkAlarmCELAcknowledge";
            this.chkAlarmCELAcknowledge.Size = new System.Drawing.Size(180, 21);
            this.chkAlarmCELAcknowledge.TabIndex = 2;
            this.chkAlarmCELAcknowledge.Text = "Alarm acknowledgement";
            this.chkAlarmCELAcknowledge.UseVisualStyleBackColor = true;
            // 
            // grpDataStorageCEL
            // 
            this.grpDataStorageCEL.Controls.Add(this.chkSaveCelStack);
            this.grpDataStorageCEL.Controls.Add(this.cboCelOnlyStack);
            this.grpDataStorageCEL.Controls.Add(this.lblCelOnlyStack);
            this.grpDataStorageCEL.Controls.Add(this.lblCELMemCount);
            this.grpDataStorageCEL.Controls.Add(this.txtCelMemCount);
            this.grpDataStorageCEL.Location = new System.Drawing.Point(8, 212);
            this.grpDataStorageCEL.Name = "grpDataStorageCEL";
            this.grpDataStorageCEL.Size = new System.Drawing.Size(410, 119);
            this.grpDataStorageCEL.TabIndex = 2;
            this.grpDataStorageCEL.TabStop = false;
            this.grpDataStorageCEL.Text = "Data storage Audit Trail";
            // 
            // chkSaveCelStack
            // 
            this.chkSaveCelStack.AutoSize = true;
            this.chkSaveCelStack.Checked = true;
            this.chkSaveCelStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveCelStack.Location = new System.Drawing.Point(9, 90);
            this.chkSaveCelStack.Name = "chkSaveCelStack";
            this.chkSaveCelStack.Size = new System.Drawing.Size(195, 21);
            this.chkSaveCelStack.TabIndex = 10;
            this.chkSaveCelStack.Text = "Save ringbuffer on change";
            this.chkSaveCelStack.UseVisualStyleBackColor = true;
            // 
            // cboCelOnlyStack
            // 
            this.cboCelOnlyStack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCelOnlyStack.FormattingEnabled = true;
            this.cboCelOnlyStack.Items.AddRange(new object[] {
            "Ringbuffer and historic data",
            "Only ringbuffer",
            "Default"});
            this.cboCelOnlyStack.Location = new System.Drawing.Point(218, 57);
            this.cboCelOnlyStack.Name = "cboCelOnlyStack";
            this.cboCelOnlyStack.Size = new System.Drawing.Size(180, 24);
            this.cboCelOnlyStack.TabIndex = 11;
            // 
            // lblCelOnlyStack
            // 
            this.lblCelOnlyStack.AutoSize = true;
            this.lblCelOnlyStack.Location = new System.Drawing.Point(9, 60);
            this.lblCelOnlyStack.Name = "lblCelOnlyStack";
            this.lblCelOnlyStack.Size = new System.Drawing.Size(102, 17);
            this.lblCelOnlyStack.TabIndex = 12;
            this.lblCelOnlyStack.Text = "Save CEL data";
            // 
            // lblCELMemCount
            // 
            this.lblCELMemCount.AutoSize = true;
            this.lblCELMemCount.Location = new System.Drawing.Point(6, 30);
            this.lblCELMemCount.Name = "lblCELMemCount";
            this.lblCELMemCount.Size = new System.Drawing.Size(140, 17);
            this.lblCELMemCount.TabIndex = 8;
            this.lblCELMemCount.Text = "Size of the ringbuffer";
            // 
            // txtCelMemCount
            // 
            this.txtCelMemCount.Location = new System.Drawing.Point(218, 27);
            this.txtCelMemCount.MaxLength = 5;
            this.txtCelMemCount.Name = "txtCelMemCount";
            this.txtCelMemCount.Size = new System.Drawing.Size(180, 23);
            this.txtCelMemCount.TabIndex = 9;
            this.txtCelMemCount.Text = "100";
            this.txtCelMemCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxGeneral_KeyPress);
            // 
            // grpCEL
            // 
            this.grpCEL.Controls.Add(this.label26);
            this.grpCEL.Controls.Add(this.txtCELTextLen);
            this.grpCEL.Controls.Add(this.chkEditSignature);
            this.grpCEL.Controls.Add(this.chkLongDynLimits);
            this.grpCEL.Controls.Add(this.chkCELSysMsgPrint);
            this.grpCEL.Controls.Add(this.chkCELSpontan);
            this.grpCEL.Controls.Add(this.chkCELAdminActive);
            this.grpCEL.Location = new System.Drawing.Point(8, 10);
            this.grpCEL.Name = "grpCEL";
            this.grpCEL.Size = new System.Drawing.Size(410, 194);
            this.grpCEL.TabIndex = 1;
            this.grpCEL.TabStop = false;
            this.grpCEL.Text = "Audit Trail and Alarm Message List";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(30, 140);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(150, 17);
            this.label26.TabIndex = 8;
            this.label26.Text = "Length static limit texts";
            // 
            // txtCELTextLen
            // 
            this.txtCELTextLen.Location = new System.Drawing.Point(218, 137);
            this.txtCELTextLen.MaxLength = 5;
            this.txtCELTextLen.Name = "txtCELTextLen";
            this.txtCELTextLen.Size = new System.Drawing.Size(180, 23);
            this.txtCELTextLen.TabIndex = 7;
            this.txtCELTextLen.Text = "127";
            this.txtCELTextLen.Leave += new System.EventHandler(this.txtCELTextLen_Leave);
            this.txtCELTextLen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxGeneral_KeyPress);
            // 
            // chkEditSignature
            // 
            this.chkEditSignature.AutoSize = true;
            this.chkEditSignature.Checked = true;
            this.chkEditSignature.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEditSignature.Location = new System.Drawing.Point(12, 170);
            this.chkEditSignature.Name = "chkEditSignature";
            this.chkEditSignature.Size = new System.Drawing.Size(168, 21);
            this.chkEditSignature.TabIndex = 4;
            this.chkEditSignature.Text = "Signature text editable";
            this.chkEditSignature.UseVisualStyleBackColor = true;
            // 
            // chkLongDynLimits
            // 
            this.chkLongDynLimits.AutoSize = true;
            this.chkLongDynLimits.Location = new System.Drawing.Point(12, 110);
            this.chkLongDynLimits.Name = "chkLongDynLimits";
            this.chkLongDynLimits.Size = new System.Drawing.Size(244, 21);
            this.chkLongDynLimits.TabIndex = 3;
            this.chkLongDynLimits.Text = "Long dynamic limit texts Audit Trail";
            this.chkLongDynLimits.UseVisualStyleBackColor = true;
            // 
            // chkCELSysMsgPrint
            // 
            this.chkCELSysMsgPrint.AutoSize = true;
            this.chkCELSysMsgPrint.Checked = true;
            this.chkCELSysMsgPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCELSysMsgPrint.Location = new System.Drawing.Point(12, 80);
            this.chkCELSysMsgPrint.Name = "chkCELSysMsgPrint";
            this.chkCELSysMsgPrint.Size = new System.Drawing.Size(172, 21);
            this.chkCELSysMsgPrint.TabIndex = 2;
            this.chkCELSysMsgPrint.Text = "Print system messages";
            this.chkCELSysMsgPrint.UseVisualStyleBackColor = true;
            // 
            // chkCELSpontan
            // 
            this.chkCELSpontan.AutoSize = true;
            this.chkCELSpontan.Checked = true;
            this.chkCELSpontan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCELSpontan.Location = new System.Drawing.Point(12, 50);
            this.chkCELSpontan.Name = "chkCELSpontan";
            this.chkCELSpontan.Size = new System.Drawing.Size(159, 21);
            this.chkCELSpontan.TabIndex = 1;
            this.chkCELSpontan.Text = "Update automatically";
            this.chkCELSpontan.UseVisualStyleBackColor = true;
            // 
            // chkCELAdminActive
            // 
            this.chkCELAdminActive.AutoSize = true;
            this.chkCELAdminActive.Checked = true;
            this.chkCELAdminActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCELAdminActive.Location = new System.Drawing.Point(12, 20);
            this.chkCELAdminActive.Name = "chkCELAdminActive";
            this.chkCELAdminActive.Size = new System.Drawing.Size(132, 21);
            this.chkCELAdminActive.TabIndex = 0;
            this.chkCELAdminActive.Text = "Audit Trail active";
            this.chkCELAdminActive.UseVisualStyleBackColor = true;
            this.chkCELAdminActive.CheckedChanged += new System.EventHandler(this.chkCELAdminActive_CheckedChanged);
            // 
            // tabTemplatesXML
            // 
            this.tabTemplatesXML.Controls.Add(this.grpReactionMatrix);
            this.tabTemplatesXML.Controls.Add(this.grpColorPalettes);
            this.tabTemplatesXML.Controls.Add(this.grbDataTypes);
            this.tabTemplatesXML.Controls.Add(this.grpScreens);
            this.tabTemplatesXML.Location = new System.Drawing.Point(4, 34);
            this.tabTemplatesXML.Name = "tabTemplatesXML";
            this.tabTemplatesXML.Size = new System.Drawing.Size(796, 508);
            this.tabTemplatesXML.TabIndex = 6;
            this.tabTemplatesXML.Text = "Templates I";
            this.tabTemplatesXML.UseVisualStyleBackColor = true;
            // 
            // grpReactionMatrix
            // 
            this.grpReactionMatrix.Controls.Add(this.btnDeleteReactionMatrixXML);
            this.grpReactionMatrix.Controls.Add(this.btnAddReactionMatrixProject);
            this.grpReactionMatrix.Controls.Add(this.btnDeleteReactionMatrixProject);
            this.grpReactionMatrix.Controls.Add(this.lstReactionMatrixProject);
            this.grpReactionMatrix.Controls.Add(this.btnReactionMatrixExport);
            this.grpReactionMatrix.Controls.Add(this.btnReactionMatrixImport);
            this.grpReactionMatrix.Controls.Add(this.lstReactionMatrixXML);
            this.grpReactionMatrix.Location = new System.Drawing.Point(408, 257);
            this.grpReactionMatrix.Name = "grpReactionMatrix";
            this.grpReactionMatrix.Size = new System.Drawing.Size(380, 241);
            this.grpReactionMatrix.TabIndex = 3;
            this.grpReactionMatrix.TabStop = false;
            this.grpReactionMatrix.Text = "Reaction matrices";
            // 
            // btnDeleteReactionMatrixXML
            // 
            this.btnDeleteReactionMatrixXML.Location = new System.Drawing.Point(314, 208);
            this.btnDeleteReactionMatrixXML.Name = "btnDeleteReactionMatrixXML";
            this.btnDeleteReactionMatrixXML.Size = new System.Drawing.Size(60, 27);
            this.btnDeleteReactionMatrixXML.TabIndex = 5;
            this.btnDeleteReactionMatrixXML.Text = "Delete";
            this.btnDeleteReactionMatrixXML.UseVisualStyleBackColor = true;
            this.btnDeleteReactionMatrixXML.Click += new System.EventHandler(this.btnDeleteReactionMatrixXML_Click);
            // 
            // btnAddReactionMatrixProject
            // 
            this.btnAddReactionMatrixProject.Location = new System.Drawing.Point(43, 208);
            this.btnAddReactionMatrixProject.Name = "btnAddReactionMatrixProject";
            this.btnAddReactionMatrixProject.Size = new System.Drawing.Size(70, 27);
            this.btnAddReactionMatrixProject.TabIndex = 4;
            this.btnAddReactionMatrixProject.Text = "Add";
            this.btnAddReactionMatrixProject.UseVisualStyleBackColor = true;
            this.btnAddReactionMatrixProject.Click += new System.EventHandler(this.btnAddReactionMatrixProject_Click);
            // 
            // btnDeleteReactionMatrixProject
            // 
            this.btnDeleteReactionMatrixProject.Location = new System.Drawing.Point(115, 208);
            this.btnDeleteReactionMatrixProject.Name = "btnDeleteReactionMatrixProject";
            this.btnDeleteReactionMatrixProject.Size = new System.Drawing.Size(70, 27);
            this.btnDeleteReactionMatrixProject.TabIndex = 3;
            this.btnDeleteReactionMatrixProject.Text = "Remove";
            this.btnDeleteReactionMatrixProject.UseVisualStyleBackColor = true;
            this.btnDeleteReactionMatrixProject.Click += new System.EventHandler(this.btnDeleteReactionMatrixProject_Click);
            // 
            // lstReactionMatrixProject
            // 
            this.lstReactionMatrixProject.FormattingEnabled = true;
            this.lstReactionMatrixProject.HorizontalScrollbar = true;
            this.lstReactionMatrixProject.ItemHeight = 16;
            this.lstReactionMatrixProject.Location = new System.Drawing.Point(5, 22);
            this.lstReactionMatrixProject.Name = "lstReactionMatrixProject";
            this.lstReactionMatrixProject.Size = new System.Drawing.Size(180, 180);
            this.lstReactionMatrixProject.TabIndex = 3;
            // 
            // btnReactionMatrixExport
            // 
            this.btnReactionMatrixExport.Location = new System.Drawing.Point(194, 208);
            this.btnReactionMatrixExport.Name = "btnReactionMatrixExport";
            this.btnReactionMatrixExport.Size = new System.Drawing.Size(60, 27);
            this.btnReactionMatrixExport.TabIndex = 2;
            this.btnReactionMatrixExport.Text = "Export";
            this.btnReactionMatrixExport.UseVisualStyleBackColor = true;
            this.btnReactionMatrixExport.Click += new System.EventHandler(this.btnReactionMatrixExport_Click);
            // 
            // btnReactionMatrixImport
            // 
            this.btnReactionMatrixImport.Location = new System.Drawing.Point(254, 208);
            this.btnReactionMatrixImport.Name = "btnReactionMatrixImport";
            this.btnReactionMatrixImport.Size = new System.Drawing.Size(60, 27);
            this.btnReactionMatrixImport.TabIndex = 1;
            this.btnReactionMatrixImport.Text = "Import";
            this.btnReactionMatrixImport.UseVisualStyleBackColor = true;
            this.btnReactionMatrixImport.Click += new System.EventHandler(this.btnReactionMatrixImport_Click);
            // 
            // lstReactionMatrixXML
            // 
            this.lstReactionMatrixXML.FormattingEnabled = true;
            this.lstReactionMatrixXML.HorizontalScrollbar = true;
            this.lstReactionMatrixXML.ItemHeight = 16;
            this.lstReactionMatrixXML.Location = new System.Drawing.Point(194, 22);
            this.lstReactionMatrixXML.Name = "lstReactionMatrixXML";
            this.lstReactionMatrixXML.Size = new System.Drawing.Size(180, 180);
            this.lstReactionMatrixXML.TabIndex = 0;
            this.lstReactionMatrixXML.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstReactionMatrixXML_MouseDoubleClick);
            // 
            // grpColorPalettes
            // 
            this.grpColorPalettes.Controls.Add(this.btnDeleteColorPalatettesXML);
            this.grpColorPalettes.Controls.Add(this.btnAddColorPalettesProject);
            this.grpColorPalettes.Controls.Add(this.btnDeleteColorPalettesProject);
            this.grpColorPalettes.Controls.Add(this.lstColorPalettesProject);
            this.grpColorPalettes.Controls.Add(this.btnColorPalettesExport);
            this.grpColorPalettes.Controls.Add(this.btnColorPalettesImport);
            this.grpColorPalettes.Controls.Add(this.lstColorPalettesXML);
            this.grpColorPalettes.Location = new System.Drawing.Point(8, 257);
            this.grpColorPalettes.Name = "grpColorPalettes";
            this.grpColorPalettes.Size = new System.Drawing.Size(380, 241);
            this.grpColorPalettes.TabIndex = 2;
            this.grpColorPalettes.TabStop = false;
            this.grpColorPalettes.Text = "Color palettes";
            // 
            // btnDeleteColorPalatettesXML
            // 
            this.btnDeleteColorPalatettesXML.Location = new System.Drawing.Point(314, 208);
            this.btnDeleteColorPalatettesXML.Name = "btnDeleteColorPalatettesXML";
            this.btnDeleteColorPalatettesXML.Size = new System.Drawing.Size(60, 27);
            this.btnDeleteColorPalatettesXML.TabIndex = 4;
            this.btnDeleteColorPalatettesXML.Text = "Delete";
            this.btnDeleteColorPalatettesXML.UseVisualStyleBackColor = true;
            this.btnDeleteColorPalatettesXML.Click += new System.EventHandler(this.btnDeleteColorPalatettesXML_Click);
            // 
            // btnAddColorPalettesProject
            // 
            this.btnAddColorPalettesProject.Location = new System.Drawing.Point(44, 208);
            this.btnAddColorPalettesProject.Name = "btnAddColorPalettesProject";
            this.btnAddColorPalettesProject.Size = new System.Drawing.Size(70, 27);
            this.btnAddColorPalettesProject.TabIndex = 4;
            this.btnAddColorPalettesProject.Text = "Add";
            this.btnAddColorPalettesProject.UseVisualStyleBackColor = true;
            this.btnAddColorPalettesProject.Click += new System.EventHandler(this.btnAddColorPalettesProject_Click);
            // 
            // btnDeleteColorPalettesProject
            // 
            this.btnDeleteColorPalettesProject.Location = new System.Drawing.Point(115, 208);
            this.btnDeleteColorPalettesProject.Name = "btnDeleteColorPalettesProject";
            this.btnDeleteColorPalettesProject.Size = new System.Drawing.Size(70, 27);
            this.btnDeleteColorPalettesProject.TabIndex = 3;
            this.btnDeleteColorPalettesProject.Text = "Remove";
            this.btnDeleteColorPalettesProject.UseVisualStyleBackColor = true;
            this.btnDeleteColorPalettesProject.Click += new System.EventHandler(this.btnDeleteColorPalettesProject_Click);
            // 
            // lstColorPalettesProject
            // 
            this.lstColorPalettesProject.FormattingEnabled = true;
            this.lstColorPalettesProject.HorizontalScrollbar = true;
            this.lstColorPalettesProject.ItemHeight = 16;
            this.lstColorPalettesProject.Location = new System.Drawing.Point(5, 22);
            this.lstColorPalettesProject.Name = "lstColorPalettesProject";
            this.lstColorPalettesProject.Size = new System.Drawing.Size(180, 180);
            this.lstColorPalettesProject.TabIndex = 3;
            // 
            // btnColorPalettesExport
            // 
            this.btnColorPalettesExport.Location = new System.Drawing.Point(194, 208);
            this.btnColorPalettesExport.Name = "btnColorPalettesExport";
            this.btnColorPalettesExport.Size = new System.Drawing.Size(60, 27);
            this.btnColorPalettesExport.TabIndex = 2;
            this.btnColorPalettesExport.Text = "Export";
            this.btnColorPalettesExport.UseVisualStyleBackColor = true;
            this.btnColorPalettesExport.Click += new System.EventHandler(this.btnColorPalettesExport_Click);
            // 
            // btnColorPalettesImport
            // 
            this.btnColorPalettesImport.Location = new System.Drawing.Point(254, 208);
            this.btnColorPalettesImport.Name = "btnColorPalettesImport";
            this.btnColorPalettesImport.Size = new System.Drawing.Size(60, 27);
            this.btnColorPalettesImport.TabIndex = 1;
            this.btnColorPalettesImport.Text = "Import";
            this.btnColorPalettesImport.UseVisualStyleBackColor = true;
            this.btnColorPalettesImport.Click += new System.EventHandler(this.btnColorPalettesImport_Click);
            // 
            // lstColorPalettesXML
            // 
            this.lstColorPalettesXML.FormattingEnabled = true;
            this.lstColorPalettesXML.HorizontalScrollbar = true;
            this.lstColorPalettesXML.ItemHeight = 16;
            this.lstColorPalettesXML.Location = new System.Drawing.Point(194, 22);
            this.lstColorPalettesXML.Name = "lstColorPalettesXML";
            this.lstColorPalettesXML.Size = new System.Drawing.Size(180, 180);
            this.lstColorPalettesXML.TabIndex = 0;
            this.lstColorPalettesXML.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstColorPalettesXML_MouseDoubleClick);
            // 
            // grbDataTypes
            // 
            this.grbDataTypes.Controls.Add(this.btnDeleteDatatypesXML);
            this.grbDataTypes.Controls.Add(this.btnAddDatatypesXML);
            this.grbDataTypes.Controls.Add(this.btnDeleteDatatypesProject);
            this.grbDataTypes.Controls.Add(this.lstDatatypesProject);
            this.grbDataTypes.Controls.Add(this.btnExportDatatypes);
            this.grbDataTypes.Controls.Add(this.btnImportDatatypes);
            this.grbDataTypes.Controls.Add(this.lstDatatypesXML);
            this.grbDataTypes.Location = new System.Drawing.Point(408, 10);
            this.grbDataTypes.Name = "grbDataTypes";
            this.grbDataTypes.Size = new System.Drawing.Size(380, 241);
            this.grbDataTypes.TabIndex = 1;
            this.grbDataTypes.TabStop = false;
            this.grbDataTypes.Text = "Data types";
            // 
            // btnDeleteDatatypesXML
            // 
            this.btnDeleteDatatypesXML.Location = new System.Drawing.Point(314, 208);
            this.btnDeleteDatatypesXML.Name = "btnDeleteDatatypesXML";
            this.btnDeleteDatatypesXML.Size = new System.Drawing.Size(60, 27);
            this.btnDeleteDatatypesXML.TabIndex = 4;
            this.btnDeleteDatatypesXML.Text = "Delete";
            this.btnDeleteDatatypesXML.UseVisualStyleBackColor = true;
            this.btnDeleteDatatypesXML.Click += new System.EventHandler(this.btnDeleteDatatypesXML_Click);
            // 
            // btnAddDatatypesXML
            // 
            this.btnAddDatatypesXML.Location = new System.Drawing.Point(43, 208);
            this.btnAddDatatypesXML.Name = "btnAddDatatypesXML";
            this.btnAddDatatypesXML.Size = new System.Drawing.Size(70, 27);
            this.btnAddDatatypesXML.TabIndex = 4;
            this.btnAddDatatypesXML.Text = "Add";
            this.btnAddDatatypesXML.UseVisualStyleBackColor = true;
            this.btnAddDatatypesXML.Click += new System.EventHandler(this.btnAddDatatypesXML_Click);
            // 
            // btnDeleteDatatypesProject
            // 
            this.btnDeleteDatatypesProject.Location = new System.Drawing.Point(115, 208);
            this.btnDeleteDatatypesProject.Name = "btnDeleteDatatypesProject";
            this.btnDeleteDatatypesProject.Size = new System.Drawing.Size(70, 27);
            this.btnDeleteDatatypesProject.TabIndex = 3;
            this.btnDeleteDatatypesProject.Text = "Remove";
            this.btnDeleteDatatypesProject.UseVisualStyleBackColor = true;
            this.btnDeleteDatatypesProject.Click += new System.EventHandler(this.btnDeleteDatatypesProject_Click);
            // 
            // lstDatatypesProject
            // 
            this.lstDatatypesProject.FormattingEnabled = true;
            this.lstDatatypesProject.HorizontalScrollbar = true;
            this.lstDatatypesProject.ItemHeight = 16;
            this.lstDatatypesProject.Location = new System.Drawing.Point(5, 22);
            this.lstDatatypesProject.Name = "lstDatatypesProject";
            this.lstDatatypesProject.Size = new System.Drawing.Size(180, 180);
            this.lstDatatypesProject.TabIndex = 3;
            // 
            // btnExportDatatypes
            // 
            this.btnExportDatatypes.Location = new System.Drawing.Point(194, 208);
            this.btnExportDatatypes.Name = "btnExportDatatypes";
            this.btnExportDatatypes.Size = new System.Drawing.Size(60, 27);
            this.btnExportDatatypes.TabIndex = 2;
            this.btnExportDatatypes.Text = "Export";
            this.btnExportDatatypes.UseVisualStyleBackColor = true;
            this.btnExportDatatypes.Click += new System.EventHandler(this.btnExportDatatypes_Click);
            // 
            // btnImportDatatypes
            // 
            this.btnImportDatatypes.Location = new System.Drawing.Point(254, 208);
            this.btnImportDatatypes.Name = "btnImportDatatypes";
            this.btnImportDatatypes.Size = new System.Drawing.Size(60, 27);
            this.btnImportDatatypes.TabIndex = 1;
            this.btnImportDatatypes.Text = "Import";
            this.btnImportDatatypes.UseVisualStyleBackColor = true;
            this.btnImportDatatypes.Click += new System.EventHandler(this.btnDatatypesImport_Click);
            // 
            // lstDatatypesXML
            // 
            this.lstDatatypesXML.FormattingEnabled = true;
            this.lstDatatypesXML.HorizontalScrollbar = true;
            this.lstDatatypesXML.ItemHeight = 16;
            this.lstDatatypesXML.Location = new System.Drawing.Point(194, 22);
            this.lstDatatypesXML.Name = "lstDatatypesXML";
            this.lstDatatypesXML.Size = new System.Drawing.Size(180, 180);
            this.lstDatatypesXML.TabIndex = 0;
            this.lstDatatypesXML.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstDatatypesXML_MouseDoubleClick);
            // 
            // grpScreens
            // 
            this.grpScreens.Controls.Add(this.btnDeleteScreensXML);
            this.grpScreens.Controls.Add(this.btnAddScreensXML);
            this.grpScreens.Controls.Add(this.btnDeleteScreensProject);
            this.grpScreens.Controls.Add(this.lstScreensProject);
            this.grpScreens.Controls.Add(this.btnScreenExport);
            this.grpScreens.Controls.Add(this.btnScreenImport);
            this.grpScreens.Controls.Add(this.lstScreensXML);
            this.grpScreens.Location = new System.Drawing.Point(8, 10);
            this.grpScreens.Name = "grpScreens";
            this.grpScreens.Size = new System.Drawing.Size(380, 241);
            this.grpScreens.TabIndex = 0;
            this.grpScreens.TabStop = false;
            this.grpScreens.Text = "Screens";
            // 
            // btnDeleteScreensXML
            // 
            this.btnDeleteScreensXML.Location = new System.Drawing.Point(314, 208);
            this.btnDeleteScreensXML.Name = "btnDeleteScreensXML";
            this.btnDeleteScreensXML.Size = new System.Drawing.Size(60, 27);
            this.btnDeleteScreensXML.TabIndex = 4;
            this.btnDeleteScreensXML.Text = "Delete";
            this.btnDeleteScreensXML.UseVisualStyleBackColor = true;
            this.btnDeleteScreensXML.Click += new System.EventHandler(this.btnDeleteScreensXML_Click);
            // 
            // btnAddScreensXML
            // 
            this.btnAddScreensXML.Location = new System.Drawing.Point(44, 208);
            this.btnAddScreensXML.Name = "btnAddScreensXML";
            this.btnAddScreensXML.Size = new System.Drawing.Size(70, 27);
            this.btnAddScreensXML.TabIndex = 4;
            this.btnAddScreensXML.Text = "Add";
            this.btnAddScreensXML.UseVisualStyleBackColor = true;
            this.btnAddScreensXML.Click += new System.EventHandler(this.btnAddScreenXML_Click);
            // 
            // btnDeleteScreensProject
            // 
            this.btnDeleteScreensProject.Location = new System.Drawing.Point(115, 208);
            this.btnDeleteScreensProject.Name = "btnDeleteScreensProject";
            this.btnDeleteScreensProject.Size = new System.Drawing.Size(70, 27);
            this.btnDeleteScreensProject.TabIndex = 3;
            this.btnDeleteScreensProject.Text = "Remove";
            this.btnDeleteScreensProject.UseVisualStyleBackColor = true;
            this.btnDeleteScreensProject.Click += new System.EventHandler(this.btnDeleteScreensProject_Click);
            // 
            // lstScreensProject
            // 
            this.lstScreensProject.FormattingEnabled = true;
            this.lstScreensProject.HorizontalScrollbar = true;
            this.lstScreensProject.ItemHeight = 16;
            this.lstScreensProject.Location = new System.Drawing.Point(5, 22);
            this.lstScreensProject.Name = "lstScreensProject";
            this.lstScreensProject.Size = new System.Drawing.Size(180, 180);
            this.lstScreensProject.TabIndex = 3;
            // 
            // btnScreenExport
            // 
            this.btnScreenExport.Location = new System.Drawing.Point(194, 208);
            this.btnScreenExport.Name = "btnScreenExport";
            this.btnScreenExport.Size = new System.Drawing.Size(60, 27);
            this.btnScreenExport.TabIndex = 2;
            this.btnScreenExport.Text = "Export";
            this.btnScreenExport.UseVisualStyleBackColor = true;
            this.btnScreenExport.Click += new System.EventHandler(this.btnScreenExport_Click);
            // 
            // btnScreenImport
            // 
            this.btnScreenImport.Location = new System.Drawing.Point(254, 208);
            this.btnScreenImport.Name = "btnScreenImport";
            this.btnScreenImport.Size = new System.Drawing.Size(60, 27);
            this.btnScreenImport.TabIndex = 1;
            this.btnScreenImport.Text = "Import";
            this.btnScreenImport.UseVisualStyleBackColor = true;
            this.btnScreenImport.Click += new System.EventHandler(this.btnScreenImport_Click);
            // 
            // lstScreensXML
            // 
            this.lstScreensXML.FormattingEnabled = true;
            this.lstScreensXML.HorizontalScrollbar = true;
            this.lstScreensXML.ItemHeight = 16;
            this.lstScreensXML.Location = new System.Drawing.Point(194, 22);
            this.lstScreensXML.Name = "lstScreensXML";
            this.lstScreensXML.Size = new System.Drawing.Size(180, 180);
            this.lstScreensXML.TabIndex = 0;
            this.lstScreensXML.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstScreensXML_MouseDoubleClick);
            // 
            // tabTemplatesDef
            // 
            this.tabTemplatesDef.Controls.Add(this.grpReports);
            this.tabTemplatesDef.Controls.Add(this.grpSymbols);
            this.tabTemplatesDef.Location = new System.Drawing.Point(4, 34);
            this.tabTemplatesDef.Name = "tabTemplatesDef";
            this.tabTemplatesDef.Size = new System.Drawing.Size(796, 508);
            this.tabTemplatesDef.TabIndex = 7;
            this.tabTemplatesDef.Text = "Templates II";
            this.tabTemplatesDef.UseVisualStyleBackColor = true;
            // 
            // grpReports
            // 
            this.grpReports.Controls.Add(this.btnDeleteReportsXML);
            this.grpReports.Controls.Add(this.btnAddReportsProject);
            this.grpReports.Controls.Add(this.btnDeleteReportsProject);
            this.grpReports.Controls.Add(this.lstReportsProject);
            this.grpReports.Controls.Add(this.btnReportExport);
            this.grpReports.Controls.Add(this.btnReportsImport);
            this.grpReports.Controls.Add(this.lstReportsXML);
            this.grpReports.Location = new System.Drawing.Point(408, 10);
            this.grpReports.Name = "grpReports";
            this.grpReports.Size = new System.Drawing.Size(380, 241);
            this.grpReports.TabIndex = 3;
            this.grpReports.TabStop = false;
            this.grpReports.Text = "Reports";
            // 
            // btnDeleteReportsXML
            // 
            this.btnDeleteReportsXML.Location = new System.Drawing.Point(314, 208);
            this.btnDeleteReportsXML.Name = "btnDeleteReportsXML";
            this.btnDeleteReportsXML.Size = new System.Drawing.Size(60, 27);
            this.btnDeleteReportsXML.TabIndex = 4;
            this.btnDeleteReportsXML.Text = "Delete";
            this.btnDeleteReportsXML.UseVisualStyleBackColor = true;
            this.btnDeleteReportsXML.Click += new System.EventHandler(this.btnDeleteReportsXML_Click);
            // 
            // btnAddReportsProject
            // 
            this.btnAddReportsProject.Location = new System.Drawing.Point(43, 208);
            this.btnAddReportsProject.Name = "btnAddReportsProject";
            this.btnAddReportsProject.Size = new System.Drawing.Size(70, 27);
            this.btnAddReportsProject.TabIndex = 4;
            this.btnAddReportsProject.Text = "Add";
            this.btnAddReportsProject.UseVisualStyleBackColor = true;
            this.btnAddReportsProject.Click += new System.EventHandler(this.btnAddReportsProject_Click);
            // 
            // btnDeleteReportsProject
            // 
            this.btnDeleteReportsProject.Location = new System.Drawing.Point(115, 208);
            this.btnDeleteReportsProject.Name = "btnDeleteReportsProject";
            this.btnDeleteReportsProject.Size = new System.Drawing.Size(70, 27);
            this.btnDeleteReportsProject.TabIndex = 3;
            this.btnDeleteReportsProject.Text = "Remove";
            this.btnDeleteReportsProject.UseVisualStyleBackColor = true;
            this.btnDeleteReportsProject.Click += new System.EventHandler(this.btnDeleteReportsProject_Click);
            // 
            // lstReportsProject
            // 
            this.lstReportsProject.FormattingEnabled = true;
            this.lstReportsProject.HorizontalScrollbar = true;
            this.lstReportsProject.ItemHeight = 16;
            this.lstReportsProject.Location = new System.Drawing.Point(5, 22);
            this.lstReportsProject.Name = "lstReportsProject";
            this.lstReportsProject.Size = new System.Drawing.Size(180, 180);
            this.lstReportsProject.TabIndex = 3;
            // 
            // btnReportExport
            // 
            this.btnReportExport.Location = new System.Drawing.Point(194, 208);
            this.btnReportExport.Name = "btnReportExport";
            this.btnReportExport.Size = new System.Drawing.Size(60, 27);
            this.btnReportExport.TabIndex = 2;
            this.btnReportExport.Text = "Export";
            this.btnReportExport.UseVisualStyleBackColor = true;
            this.btnReportExport.Click += new System.EventHandler(this.btnReportExport_Click);
            // 
            // btnReportsImport
            // 
            this.btnReportsImport.Location = new System.Drawing.Point(254, 208);
            this.btnReportsImport.Name = "btnReportsImport";
            this.btnReportsImport.Size = new System.Drawing.Size(60, 27);
            this.btnReportsImport.TabIndex = 1;
            this.btnReportsImport.Text = "Import";
            this.btnReportsImport.UseVisualStyleBackColor = true;
            this.btnReportsImport.Click += new System.EventHandler(this.btnReportsImport_Click);
            // 
            // lstReportsXML
            // 
            this.lstReportsXML.FormattingEnabled = true;
            this.lstReportsXML.HorizontalScrollbar = true;
            this.lstReportsXML.ItemHeight = 16;
            this.lstReportsXML.Location = new System.Drawing.Point(194, 22);
            this.lstReportsXML.Name = "lstReportsXML";
            this.lstReportsXML.Size = new System.Drawing.Size(180, 180);
            this.lstReportsXML.TabIndex = 0;
            this.lstReportsXML.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstReportsXML_MouseDoubleClick);
            // 
            // grpSymbols
            // 
            this.grpSymbols.Controls.Add(this.btnDeleteSysmbolsXML);
            this.grpSymbols.Controls.Add(this.btnAddSymbolsProject);
            this.grpSymbols.Controls.Add(this.btnDeleteSymbolsProject);
            this.grpSymbols.Controls.Add(this.lstSymbolsProject);
            this.grpSymbols.Controls.Add(this.btnSymbolsExport);
            this.grpSymbols.Controls.Add(this.btnSymbolsImport);
            this.grpSymbols.Controls.Add(this.lstSymbolsXML);
            this.grpSymbols.Location = new System.Drawing.Point(8, 10);
            this.grpSymbols.Name = "grpSymbols";
            this.grpSymbols.Size = new System.Drawing.Size(380, 241);
            this.grpSymbols.TabIndex = 2;
            this.grpSymbols.TabStop = false;
            this.grpSymbols.Text = "Symbols";
            // 
            // btnDeleteSysmbolsXML
            // 
            this.btnDeleteSysmbolsXML.Location = new System.Drawing.Point(314, 208);
            this.btnDeleteSysmbolsXML.Name = "btnDeleteSysmbolsXML";
            this.btnDeleteSysmbolsXML.Size = new System.Drawing.Size(60, 27);
            this.btnDeleteSysmbolsXML.TabIndex = 4;
            this.btnDeleteSysmbolsXML.Text = "Delete";
            this.btnDeleteSysmbolsXML.UseVisualStyleBackColor = true;
            this.btnDeleteSysmbolsXML.Click += new System.EventHandler(this.btnDeleteSysmbolsXML_Click);
            // 
            // btnAddSymbolsProject
            // 
            this.btnAddSymbolsProject.Location = new System.Drawing.Point(43, 208);
            this.btnAddSymbolsProject.Name = "btnAddSymbolsProject";
            this.btnAddSymbolsProject.Size = new System.Drawing.Size(70, 27);
            this.btnAddSymbolsProject.TabIndex = 4;
            this.btnAddSymbolsProject.Text = "Add";
            this.btnAddSymbolsProject.UseVisualStyleBackColor = true;
            this.btnAddSymbolsProject.Click += new System.EventHandler(this.btnAddSymbolsProject_Click);
            // 
            // btnDeleteSymbolsProject
            // 
            this.btnDeleteSymbolsProject.Location = new System.Drawing.Point(115, 208);
            this.btnDeleteSymbolsProject.Name = "btnDeleteSymbolsProject";
            this.btnDeleteSymbolsProject.Size = new System.Drawing.Size(70, 27);
            this.btnDeleteSymbolsProject.TabIndex = 3;
            this.btnDeleteSymbolsProject.Text = "Remove";
            this.btnDeleteSymbolsProject.UseVisualStyleBackColor = true;
            this.btnDeleteSymbolsProject.Click += new System.EventHandler(this.btnDeleteSymbolsProject_Click);
            // 
            // lstSymbolsProject
            // 
            this.lstSymbolsProject.FormattingEnabled = true;
            this.lstSymbolsProject.HorizontalScrollbar = true;
            this.lstSymbolsProject.ItemHeight = 16;
            this.lstSymbolsProject.Location = new System.Drawing.Point(5, 22);
            this.lstSymbolsProject.Name = "lstSymbolsProject";
            this.lstSymbolsProject.Size = new System.Drawing.Size(180, 180);
            this.lstSymbolsProject.TabIndex = 3;
            // 
            // btnSymbolsExport
            // 
            this.btnSymbolsExport.Location = new System.Drawing.Point(194, 208);
            this.btnSymbolsExport.Name = "btnSymbolsExport";
            this.btnSymbolsExport.Size = new System.Drawing.Size(60, 27);
            this.btnSymbolsExport.TabIndex = 2;
            this.btnSymbolsExport.Text = "Export";
            this.btnSymbolsExport.UseVisualStyleBackColor = true;
            this.btnSymbolsExport.Click += new System.EventHandler(this.btnSymbolsExport_Click);
            // 
            // btnSymbolsImport
            // 
            this.btnSymbolsImport.Location = new System.Drawing.Point(254, 208);
            this.btnSymbolsImport.Name = "btnSymbolsImport";
            this.btnSymbolsImport.Size = new System.Drawing.Size(60, 27);
            this.btnSymbolsImport.TabIndex = 1;
            this.btnSymbolsImport.Text = "Import";
            this.btnSymbolsImport.UseVisualStyleBackColor = true;
            this.btnSymbolsImport.Click += new System.EventHandler(this.btnSymbolsImport_Click);
            // 
            // lstSymbolsXML
            // 
            this.lstSymbolsXML.FormattingEnabled = true;
            this.lstSymbolsXML.HorizontalScrollbar = true;
            this.lstSymbolsXML.ItemHeight = 16;
            this.lstSymbolsXML.Location = new System.Drawing.Point(194, 22);
            this.lstSymbolsXML.Name = "lstSymbolsXML";
            this.lstSymbolsXML.Size = new System.Drawing.Size(180, 180);
            this.lstSymbolsXML.TabIndex = 0;
            this.lstSymbolsXML.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSymbolsXML_MouseDoubleClick);
            // 
            // tabFinish
            // 
            this.tabFinish.BackColor = System.Drawing.Color.White;
            this.tabFinish.Controls.Add(this.groupBox4);
            this.tabFinish.Controls.Add(this.grpSaveConfiguration);
            this.tabFinish.Location = new System.Drawing.Point(4, 34);
            this.tabFinish.Name = "tabFinish";
            this.tabFinish.Size = new System.Drawing.Size(796, 508);
            this.tabFinish.TabIndex = 2;
            this.tabFinish.Text = "Finish";
            this.tabFinish.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtManagerFnish);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.txtCompanyNameFinish);
            this.groupBox4.Controls.Add(this.txtAuthorFinish);
            this.groupBox4.Controls.Add(this.txtCommentsFinish);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Location = new System.Drawing.Point(8, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(361, 481);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Project description";
            // 
            // txtManagerFnish
            // 
            this.txtManagerFnish.Location = new System.Drawing.Point(23, 85);
            this.txtManagerFnish.Name = "txtManagerFnish";
            this.txtManagerFnish.ReadOnly = true;
            this.txtManagerFnish.Size = new System.Drawing.Size(318, 23);
            this.txtManagerFnish.TabIndex = 9;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 65);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(64, 17);
            this.label22.TabIndex = 8;
            this.label22.Text = "Manager";
            // 
            // txtCompanyNameFinish
            // 
            this.txtCompanyNameFinish.Location = new System.Drawing.Point(23, 131);
            this.txtCompanyNameFinish.Name = "txtCompanyNameFinish";
            this.txtCompanyNameFinish.ReadOnly = true;
            this.txtCompanyNameFinish.Size = new System.Drawing.Size(318, 23);
            this.txtCompanyNameFinish.TabIndex = 5;
            // 
            // txtAuthorFinish
            // 
            this.txtAuthorFinish.Location = new System.Drawing.Point(23, 39);
            this.txtAuthorFinish.Name = "txtAuthorFinish";
            this.txtAuthorFinish.ReadOnly = true;
            this.txtAuthorFinish.Size = new System.Drawing.Size(318, 23);
            this.txtAuthorFinish.TabIndex = 4;
            // 
            // txtCommentsFinish
            // 
            this.txtCommentsFinish.Location = new System.Drawing.Point(23, 181);
            this.txtCommentsFinish.Multiline = true;
            this.txtCommentsFinish.Name = "txtCommentsFinish";
            this.txtCommentsFinish.ReadOnly = true;
            this.txtCommentsFinish.Size = new System.Drawing.Size(318, 283);
            this.txtCommentsFinish.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 161);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 17);
            this.label17.TabIndex = 2;
            this.label17.Text = "Comment";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 111);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(67, 17);
            this.label18.TabIndex = 1;
            this.label18.Text = "Company";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 17);
            this.label19.TabIndex = 0;
            this.label19.Text = "Author";
            // 
            // grpSaveConfiguration
            // 
            this.grpSaveConfiguration.Controls.Add(this.label20);
            this.grpSaveConfiguration.Controls.Add(this.txtNewProjectName);
            this.grpSaveConfiguration.Controls.Add(this.label12);
            this.grpSaveConfiguration.Controls.Add(this.btnSaveConfigAsZIP);
            this.grpSaveConfiguration.Controls.Add(this.lblMessage);
            this.grpSaveConfiguration.Controls.Add(this.btnSaveConfigInCurrentProject);
            this.grpSaveConfiguration.Controls.Add(this.txtConfigFileName);
            this.grpSaveConfiguration.Controls.Add(this.btnSaveConfigInNewProject);
            this.grpSaveConfiguration.Location = new System.Drawing.Point(375, 10);
            this.grpSaveConfiguration.Name = "grpSaveConfiguration";
            this.grpSaveConfiguration.Size = new System.Drawing.Size(413, 481);
            this.grpSaveConfiguration.TabIndex = 5;
            this.grpSaveConfiguration.TabStop = false;
            this.grpSaveConfiguration.Text = "Save configuration settings";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(155, 223);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(45, 17);
            this.label20.TabIndex = 7;
            this.label20.Text = "Name";
            // 
            // txtNewProjectName
            // 
            this.txtNewProjectName.Location = new System.Drawing.Point(206, 220);
            this.txtNewProjectName.Name = "txtNewProjectName";
            this.txtNewProjectName.Size = new System.Drawing.Size(201, 23);
            this.txtNewProjectName.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(155, 259);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 17);
            this.label12.TabIndex = 5;
            this.label12.Text = "Name";
            // 
            // btnSaveConfigAsZIP
            // 
            this.btnSaveConfigAsZIP.Location = new System.Drawing.Point(9, 252);
            this.btnSaveConfigAsZIP.Name = "btnSaveConfigAsZIP";
            this.btnSaveConfigAsZIP.Size = new System.Drawing.Size(140, 30);
            this.btnSaveConfigAsZIP.TabIndex = 0;
            this.btnSaveConfigAsZIP.Text = "... as file";
            this.btnSaveConfigAsZIP.UseVisualStyleBackColor = true;
            this.btnSaveConfigAsZIP.Click += new System.EventHandler(this.btnSaveConfigAsZIP_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(18, 38);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(381, 135);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "Message";
            // 
            // btnSaveConfigInCurrentProject
            // 
            this.btnSaveConfigInCurrentProject.Location = new System.Drawing.Point(9, 180);
            this.btnSaveConfigInCurrentProject.Name = "btnSaveConfigInCurrentProject";
            this.btnSaveConfigInCurrentProject.Size = new System.Drawing.Size(140, 30);
            this.btnSaveConfigInCurrentProject.TabIndex = 1;
            this.btnSaveConfigInCurrentProject.Text = "... in current project";
            this.btnSaveConfigInCurrentProject.UseVisualStyleBackColor = true;
            this.btnSaveConfigInCurrentProject.Click += new System.EventHandler(this.btnSaveConfigInCurrentProject_Click);
            // 
            // txtConfigFileName
            // 
            this.txtConfigFileName.Location = new System.Drawing.Point(206, 256);
            this.txtConfigFileName.Name = "txtConfigFileName";
            this.txtConfigFileName.Size = new System.Drawing.Size(201, 23);
            this.txtConfigFileName.TabIndex = 3;
            // 
            // btnSaveConfigInNewProject
            // 
            this.btnSaveConfigInNewProject.Location = new System.Drawing.Point(9, 216);
            this.btnSaveConfigInNewProject.Name = "btnSaveConfigInNewProject";
            this.btnSaveConfigInNewProject.Size = new System.Drawing.Size(140, 30);
            this.btnSaveConfigInNewProject.TabIndex = 2;
            this.btnSaveConfigInNewProject.Text = "... as new project";
            this.btnSaveConfigInNewProject.UseVisualStyleBackColor = true;
            this.btnSaveConfigInNewProject.Click += new System.EventHandler(this.btnSaveConfigInNewProject_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(710, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.Enabled = false;
            this.btnFinish.Location = new System.Drawing.Point(614, 1);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(90, 30);
            this.btnFinish.TabIndex = 3;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Visible = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnBack
            // 
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(4, 1);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(45, 30);
            this.btnBack.TabIndex = 4;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(55, 1);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(45, 30);
            this.btnNext.TabIndex = 5;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // picZenon
            // 
            this.picZenon.Dock = System.Windows.Forms.DockStyle.Right;
            this.picZenon.Image = ((System.Drawing.Image)(resources.GetObject("picZenon.Image")));
            this.picZenon.Location = new System.Drawing.Point(31, 0);
            this.picZenon.Name = "picZenon";
            this.picZenon.Size = new System.Drawing.Size(773, 78);
            this.picZenon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picZenon.TabIndex = 6;
            this.picZenon.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(49)))), ((int)(((byte)(80)))));
            this.panel1.Controls.Add(this.picZenon);
            this.panel1.Controls.Add(this.picOEM);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(804, 78);
            this.panel1.TabIndex = 7;
            // 
            // picOEM
            // 
            this.picOEM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.picOEM.Image = ((System.Drawing.Image)(resources.GetObject("picOEM.Image")));
            this.picOEM.Location = new System.Drawing.Point(31, 0);
            this.picOEM.Name = "picOEM";
            this.picOEM.Size = new System.Drawing.Size(773, 88);
            this.picOEM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOEM.TabIndex = 7;
            this.picOEM.TabStop = false;
            this.picOEM.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnFinish);
            this.panel2.Controls.Add(this.btnNext);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 628);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(804, 34);
            this.panel2.TabIndex = 8;
            // 
            // Wizard_PHARMA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(49)))), ((int)(((byte)(80)))));
            this.ClientSize = new System.Drawing.Size(804, 662);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabMenu);
            this.Name = "Wizard_PHARMA";
            this.ShowIcon = false;
            this.Text = "Pharmaceutical Wizard";
            this.Load += new System.EventHandler(this.Wizard_PHARMA_Load);
            this.SizeChanged += new System.EventHandler(this.Wizard_PHARMA_SizeChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Wizard_PHARMA_FormClosed);
            this.tabMenu.ResumeLayout(false);
            this.tabWelcome.ResumeLayout(false);
            this.tabWelcome.PerformLayout();
            this.tabSettings.ResumeLayout(false);
            this.grpProjectDescription.ResumeLayout(false);
            this.grpProjectDescription.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabProjectPro.ResumeLayout(false);
            this.grpHistoryOfChanges.ResumeLayout(false);
            this.grpHistoryOfChanges.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabUserAdmin.ResumeLayout(false);
            this.tabUserAdmin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserLevelList)).EndInit();
            this.grpAutomaticLogOut.ResumeLayout(false);
            this.grpAutomaticLogOut.PerformLayout();
            this.grpADAM.ResumeLayout(false);
            this.grpADAM.PerformLayout();
            this.grpUserAdministration.ResumeLayout(false);
            this.grpUserAdministration.PerformLayout();
            this.tabUserGroups.ResumeLayout(false);
            this.tabUserGroups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupLevels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserGroups)).EndInit();
            this.tabCelAlar.ResumeLayout(false);
            this.grpAlarmClass.ResumeLayout(false);
            this.grpAlarmClass.PerformLayout();
            this.grpAlarmGroup.ResumeLayout(false);
            this.grpAlarmGroup.PerformLayout();
            this.grpLogging.ResumeLayout(false);
            this.grpLogging.PerformLayout();
            this.grpDataStorageCEL.ResumeLayout(false);
            this.grpDataStorageCEL.PerformLayout();
            this.grpCEL.ResumeLayout(false);
            this.grpCEL.PerformLayout();
            this.tabTemplatesXML.ResumeLayout(false);
            this.grpReactionMatrix.ResumeLayout(false);
            this.grpColorPalettes.ResumeLayout(false);
            this.grbDataTypes.ResumeLayout(false);
            this.grpScreens.ResumeLayout(false);
            this.tabTemplatesDef.ResumeLayout(false);
            this.grpReports.ResumeLayout(false);
            this.grpSymbols.ResumeLayout(false);
            this.tabFinish.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpSaveConfiguration.ResumeLayout(false);
            this.grpSaveConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picZenon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOEM)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
