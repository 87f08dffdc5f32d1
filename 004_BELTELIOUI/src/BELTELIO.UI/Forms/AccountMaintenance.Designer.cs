namespace BELTELIO.UI.Forms
{
    partial class AccountMaintenance
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountMaintenance));
            this.lblAccountPK = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountPK = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtApiKey = new DevExpress.XtraEditors.TextEdit();
            this.lblApiKey = new DevExpress.XtraEditors.LabelControl();
            this.lblBackupTypeFK = new DevExpress.XtraEditors.LabelControl();
            this.txtDatabaseName = new DevExpress.XtraEditors.TextEdit();
            this.lblDatabaseName = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpFolder = new DevExpress.XtraEditors.TextEdit();
            this.lblFtpFolder = new DevExpress.XtraEditors.LabelControl();
            this.cmdTestAccountSettings = new DevExpress.XtraEditors.SimpleButton();
            this.cmdTestDatabaseSettings = new DevExpress.XtraEditors.SimpleButton();
            this.chkInactive = new DevExpress.XtraEditors.CheckEdit();
            this.txtFtpUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblFtpUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblFtpPassword = new DevExpress.XtraEditors.LabelControl();
            this.chkEnableSsl = new DevExpress.XtraEditors.CheckEdit();
            this.cmdTestFtpSettings = new DevExpress.XtraEditors.SimpleButton();
            this.cmdTestLocalFolderSettings = new DevExpress.XtraEditors.SimpleButton();
            this.lblPurgeLocalAfterDays = new DevExpress.XtraEditors.LabelControl();
            this.lblLocalFolder = new DevExpress.XtraEditors.LabelControl();
            this.txtLocalFolder = new DevExpress.XtraEditors.TextEdit();
            this.spnPurgeLocalAfterDays = new DevExpress.XtraEditors.SpinEdit();
            this.lblSmtpPort = new DevExpress.XtraEditors.LabelControl();
            this.lblSmtpServer = new DevExpress.XtraEditors.LabelControl();
            this.txtSmtpServer = new DevExpress.XtraEditors.TextEdit();
            this.spnSmtpPort = new DevExpress.XtraEditors.SpinEdit();
            this.txtSmtpPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblSmtpPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtSmtpUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblSmtpUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtEmailFrom = new DevExpress.XtraEditors.TextEdit();
            this.lblEmailFrom = new DevExpress.XtraEditors.LabelControl();
            this.grpAccountSettings = new DevExpress.XtraEditors.GroupControl();
            this.lblPurgeLogAfterDays2 = new DevExpress.XtraEditors.LabelControl();
            this.spnPurgeLogAfterDays = new DevExpress.XtraEditors.SpinEdit();
            this.lblPurgeLogAfterDays = new DevExpress.XtraEditors.LabelControl();
            this.grpDatabaseSettings = new DevExpress.XtraEditors.GroupControl();
            this.cboBackupTypeFK = new DevExpress.XtraEditors.LookUpEdit();
            this.grpFtpSettings = new DevExpress.XtraEditors.GroupControl();
            this.grpLocalFolderSettings = new DevExpress.XtraEditors.GroupControl();
            this.lblPurgeLocalAfterDays2 = new DevExpress.XtraEditors.LabelControl();
            this.grpSmtpSettings = new DevExpress.XtraEditors.GroupControl();
            this.chkSmtpEnableSsl = new DevExpress.XtraEditors.CheckEdit();
            this.cmdTestSmtpSettings = new DevExpress.XtraEditors.SimpleButton();
            this.grpNotificationSettings = new DevExpress.XtraEditors.GroupControl();
            this.txtEmailTo = new DevExpress.XtraEditors.TextEdit();
            this.lblEmailTo = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailBcc = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailCc = new DevExpress.XtraEditors.LabelControl();
            this.txtEmailSubject = new DevExpress.XtraEditors.TextEdit();
            this.txtEmailBcc = new DevExpress.XtraEditors.TextEdit();
            this.lblEmailSubject = new DevExpress.XtraEditors.LabelControl();
            this.txtEmailCc = new DevExpress.XtraEditors.TextEdit();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.tlbAccountMaintenance = new DevExpress.XtraBars.Bar();
            this.iSave = new DevExpress.XtraBars.BarButtonItem();
            this.iCancel = new DevExpress.XtraBars.BarButtonItem();
            this.iRun = new DevExpress.XtraBars.BarButtonItem();
            this.staMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.grpScheduleSettings = new DevExpress.XtraEditors.GroupControl();
            this.lblRetryAfterMinutes2 = new DevExpress.XtraEditors.LabelControl();
            this.spnRetryAfterMinutes = new DevExpress.XtraEditors.SpinEdit();
            this.lblRetryAfterMinutes = new DevExpress.XtraEditors.LabelControl();
            this.lblRunEveryHours2 = new DevExpress.XtraEditors.LabelControl();
            this.spnRunEveryHours = new DevExpress.XtraEditors.SpinEdit();
            this.lblStartRunAt = new DevExpress.XtraEditors.LabelControl();
            this.lblRunEveryHours = new DevExpress.XtraEditors.LabelControl();
            this.txtStartRunAt = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountPK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApiKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabaseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableSsl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocalFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPurgeLocalAfterDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmtpServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnSmtpPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmtpPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmtpUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAccountSettings)).BeginInit();
            this.grpAccountSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnPurgeLogAfterDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDatabaseSettings)).BeginInit();
            this.grpDatabaseSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboBackupTypeFK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFtpSettings)).BeginInit();
            this.grpFtpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpLocalFolderSettings)).BeginInit();
            this.grpLocalFolderSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSmtpSettings)).BeginInit();
            this.grpSmtpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSmtpEnableSsl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpNotificationSettings)).BeginInit();
            this.grpNotificationSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailBcc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailCc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpScheduleSettings)).BeginInit();
            this.grpScheduleSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnRetryAfterMinutes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnRunEveryHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartRunAt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartRunAt.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAccountPK
            // 
            this.lblAccountPK.Location = new System.Drawing.Point(10, 40);
            this.lblAccountPK.Name = "lblAccountPK";
            this.lblAccountPK.Size = new System.Drawing.Size(54, 13);
            this.lblAccountPK.TabIndex = 0;
            this.lblAccountPK.Text = "Account PK";
            // 
            // txtAccountPK
            // 
            this.txtAccountPK.Enabled = false;
            this.txtAccountPK.Location = new System.Drawing.Point(110, 37);
            this.txtAccountPK.Name = "txtAccountPK";
            this.txtAccountPK.Properties.ReadOnly = true;
            this.txtAccountPK.Size = new System.Drawing.Size(225, 20);
            this.txtAccountPK.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(110, 63);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.MaxLength = 100;
            this.txtDescription.Size = new System.Drawing.Size(225, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(10, 66);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(53, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            // 
            // txtApiKey
            // 
            this.txtApiKey.Location = new System.Drawing.Point(110, 89);
            this.txtApiKey.Name = "txtApiKey";
            this.txtApiKey.Properties.MaxLength = 100;
            this.txtApiKey.Size = new System.Drawing.Size(225, 20);
            this.txtApiKey.TabIndex = 5;
            this.txtApiKey.ToolTip = "Get value from the DiscountASP.NET Control Panel API.";
            // 
            // lblApiKey
            // 
            this.lblApiKey.Location = new System.Drawing.Point(10, 92);
            this.lblApiKey.Name = "lblApiKey";
            this.lblApiKey.Size = new System.Drawing.Size(38, 13);
            this.lblApiKey.TabIndex = 4;
            this.lblApiKey.Text = "API Key";
            // 
            // lblBackupTypeFK
            // 
            this.lblBackupTypeFK.Location = new System.Drawing.Point(10, 40);
            this.lblBackupTypeFK.Name = "lblBackupTypeFK";
            this.lblBackupTypeFK.Size = new System.Drawing.Size(61, 13);
            this.lblBackupTypeFK.TabIndex = 0;
            this.lblBackupTypeFK.Text = "Backup Type";
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.Location = new System.Drawing.Point(110, 63);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Properties.MaxLength = 100;
            this.txtDatabaseName.Size = new System.Drawing.Size(225, 20);
            this.txtDatabaseName.TabIndex = 3;
            this.txtDatabaseName.ToolTip = "Get value from the DiscountASP.NET MS SQL Database Manager.";
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.Location = new System.Drawing.Point(10, 66);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(76, 13);
            this.lblDatabaseName.TabIndex = 2;
            this.lblDatabaseName.Text = "Database Name";
            // 
            // txtFtpFolder
            // 
            this.txtFtpFolder.Location = new System.Drawing.Point(110, 37);
            this.txtFtpFolder.Name = "txtFtpFolder";
            this.txtFtpFolder.Properties.MaxLength = 250;
            this.txtFtpFolder.Size = new System.Drawing.Size(304, 20);
            this.txtFtpFolder.TabIndex = 1;
            this.txtFtpFolder.ToolTip = "The location where the DiscountASP.NET Backup API stores SQL Backups.  Typically, this is ftp://ftp.yourdomain.com/_database/.";
            // 
            // lblFtpFolder
            // 
            this.lblFtpFolder.Location = new System.Drawing.Point(10, 40);
            this.lblFtpFolder.Name = "lblFtpFolder";
            this.lblFtpFolder.Size = new System.Drawing.Size(51, 13);
            this.lblFtpFolder.TabIndex = 0;
            this.lblFtpFolder.Text = "FTP Folder";
            // 
            // cmdTestAccountSettings
            // 
            this.cmdTestAccountSettings.Location = new System.Drawing.Point(339, 112);
            this.cmdTestAccountSettings.Name = "cmdTestAccountSettings";
            this.cmdTestAccountSettings.Size = new System.Drawing.Size(75, 23);
            this.cmdTestAccountSettings.TabIndex = 10;
            this.cmdTestAccountSettings.Text = "Test";
            this.cmdTestAccountSettings.Click += new System.EventHandler(this.cmdTestAccountSettings_Click);
            // 
            // cmdTestDatabaseSettings
            // 
            this.cmdTestDatabaseSettings.Location = new System.Drawing.Point(341, 60);
            this.cmdTestDatabaseSettings.Name = "cmdTestDatabaseSettings";
            this.cmdTestDatabaseSettings.Size = new System.Drawing.Size(75, 23);
            this.cmdTestDatabaseSettings.TabIndex = 4;
            this.cmdTestDatabaseSettings.Text = "Test";
            this.cmdTestDatabaseSettings.Click += new System.EventHandler(this.cmdTestDatabaseSettings_Click);
            // 
            // chkInactive
            // 
            this.chkInactive.Location = new System.Drawing.Point(341, 38);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Properties.Caption = "Inactive?";
            this.chkInactive.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.chkInactive.Size = new System.Drawing.Size(75, 19);
            this.chkInactive.TabIndex = 9;
            // 
            // txtFtpUserName
            // 
            this.txtFtpUserName.Location = new System.Drawing.Point(110, 63);
            this.txtFtpUserName.Name = "txtFtpUserName";
            this.txtFtpUserName.Properties.MaxLength = 100;
            this.txtFtpUserName.Size = new System.Drawing.Size(225, 20);
            this.txtFtpUserName.TabIndex = 3;
            this.txtFtpUserName.ToolTip = "Must have delete rights to the FTP Backup Folder.";
            // 
            // lblFtpUserName
            // 
            this.lblFtpUserName.Location = new System.Drawing.Point(10, 66);
            this.lblFtpUserName.Name = "lblFtpUserName";
            this.lblFtpUserName.Size = new System.Drawing.Size(73, 13);
            this.lblFtpUserName.TabIndex = 2;
            this.lblFtpUserName.Text = "FTP User Name";
            // 
            // txtFtpPassword
            // 
            this.txtFtpPassword.Location = new System.Drawing.Point(110, 89);
            this.txtFtpPassword.Name = "txtFtpPassword";
            this.txtFtpPassword.Properties.MaxLength = 100;
            this.txtFtpPassword.Size = new System.Drawing.Size(225, 20);
            this.txtFtpPassword.TabIndex = 5;
            // 
            // lblFtpPassword
            // 
            this.lblFtpPassword.Location = new System.Drawing.Point(10, 92);
            this.lblFtpPassword.Name = "lblFtpPassword";
            this.lblFtpPassword.Size = new System.Drawing.Size(67, 13);
            this.lblFtpPassword.TabIndex = 4;
            this.lblFtpPassword.Text = "FTP Password";
            // 
            // chkEnableSsl
            // 
            this.chkEnableSsl.Location = new System.Drawing.Point(341, 64);
            this.chkEnableSsl.Name = "chkEnableSsl";
            this.chkEnableSsl.Properties.Caption = "Enable SSL";
            this.chkEnableSsl.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.chkEnableSsl.Size = new System.Drawing.Size(75, 19);
            this.chkEnableSsl.TabIndex = 6;
            // 
            // cmdTestFtpSettings
            // 
            this.cmdTestFtpSettings.Location = new System.Drawing.Point(341, 86);
            this.cmdTestFtpSettings.Name = "cmdTestFtpSettings";
            this.cmdTestFtpSettings.Size = new System.Drawing.Size(75, 23);
            this.cmdTestFtpSettings.TabIndex = 7;
            this.cmdTestFtpSettings.Text = "Test";
            this.cmdTestFtpSettings.Click += new System.EventHandler(this.cmdTestFtpSettings_Click);
            // 
            // cmdTestLocalFolderSettings
            // 
            this.cmdTestLocalFolderSettings.Location = new System.Drawing.Point(341, 60);
            this.cmdTestLocalFolderSettings.Name = "cmdTestLocalFolderSettings";
            this.cmdTestLocalFolderSettings.Size = new System.Drawing.Size(75, 23);
            this.cmdTestLocalFolderSettings.TabIndex = 5;
            this.cmdTestLocalFolderSettings.Text = "Test";
            this.cmdTestLocalFolderSettings.Click += new System.EventHandler(this.cmdTestLocalFolderSettings_Click);
            // 
            // lblPurgeLocalAfterDays
            // 
            this.lblPurgeLocalAfterDays.Location = new System.Drawing.Point(10, 66);
            this.lblPurgeLocalAfterDays.Name = "lblPurgeLocalAfterDays";
            this.lblPurgeLocalAfterDays.Size = new System.Drawing.Size(98, 13);
            this.lblPurgeLocalAfterDays.TabIndex = 2;
            this.lblPurgeLocalAfterDays.Text = "Purge Backups After";
            // 
            // lblLocalFolder
            // 
            this.lblLocalFolder.Location = new System.Drawing.Point(10, 40);
            this.lblLocalFolder.Name = "lblLocalFolder";
            this.lblLocalFolder.Size = new System.Drawing.Size(57, 13);
            this.lblLocalFolder.TabIndex = 0;
            this.lblLocalFolder.Text = "Local Folder";
            // 
            // txtLocalFolder
            // 
            this.txtLocalFolder.Location = new System.Drawing.Point(110, 37);
            this.txtLocalFolder.Name = "txtLocalFolder";
            this.txtLocalFolder.Properties.MaxLength = 250;
            this.txtLocalFolder.Size = new System.Drawing.Size(304, 20);
            this.txtLocalFolder.TabIndex = 1;
            this.txtLocalFolder.ToolTip = "The location where the backups will be stored.";
            // 
            // spnPurgeLocalAfterDays
            // 
            this.spnPurgeLocalAfterDays.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnPurgeLocalAfterDays.Location = new System.Drawing.Point(110, 63);
            this.spnPurgeLocalAfterDays.Name = "spnPurgeLocalAfterDays";
            this.spnPurgeLocalAfterDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spnPurgeLocalAfterDays.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spnPurgeLocalAfterDays.Properties.IsFloatValue = false;
            this.spnPurgeLocalAfterDays.Properties.Mask.EditMask = "N00000";
            this.spnPurgeLocalAfterDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.spnPurgeLocalAfterDays.Properties.MaxValue = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.spnPurgeLocalAfterDays.Size = new System.Drawing.Size(100, 20);
            this.spnPurgeLocalAfterDays.TabIndex = 3;
            this.spnPurgeLocalAfterDays.ToolTip = "If greater than zero, any backups that are older than XX days are deleted from the Local Folder.";
            // 
            // lblSmtpPort
            // 
            this.lblSmtpPort.Location = new System.Drawing.Point(10, 66);
            this.lblSmtpPort.Name = "lblSmtpPort";
            this.lblSmtpPort.Size = new System.Drawing.Size(49, 13);
            this.lblSmtpPort.TabIndex = 2;
            this.lblSmtpPort.Text = "SMTP Port";
            // 
            // lblSmtpServer
            // 
            this.lblSmtpServer.Location = new System.Drawing.Point(10, 40);
            this.lblSmtpServer.Name = "lblSmtpServer";
            this.lblSmtpServer.Size = new System.Drawing.Size(61, 13);
            this.lblSmtpServer.TabIndex = 0;
            this.lblSmtpServer.Text = "SMTP Server";
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Location = new System.Drawing.Point(110, 37);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Properties.MaxLength = 100;
            this.txtSmtpServer.Size = new System.Drawing.Size(225, 20);
            this.txtSmtpServer.TabIndex = 1;
            // 
            // spnSmtpPort
            // 
            this.spnSmtpPort.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnSmtpPort.Location = new System.Drawing.Point(110, 63);
            this.spnSmtpPort.Name = "spnSmtpPort";
            this.spnSmtpPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spnSmtpPort.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spnSmtpPort.Properties.IsFloatValue = false;
            this.spnSmtpPort.Properties.Mask.EditMask = "N00000";
            this.spnSmtpPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.spnSmtpPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spnSmtpPort.Size = new System.Drawing.Size(100, 20);
            this.spnSmtpPort.TabIndex = 3;
            // 
            // txtSmtpPassword
            // 
            this.txtSmtpPassword.Location = new System.Drawing.Point(110, 115);
            this.txtSmtpPassword.Name = "txtSmtpPassword";
            this.txtSmtpPassword.Properties.MaxLength = 100;
            this.txtSmtpPassword.Size = new System.Drawing.Size(225, 20);
            this.txtSmtpPassword.TabIndex = 7;
            // 
            // lblSmtpPassword
            // 
            this.lblSmtpPassword.Location = new System.Drawing.Point(10, 118);
            this.lblSmtpPassword.Name = "lblSmtpPassword";
            this.lblSmtpPassword.Size = new System.Drawing.Size(75, 13);
            this.lblSmtpPassword.TabIndex = 6;
            this.lblSmtpPassword.Text = "SMTP Password";
            // 
            // txtSmtpUserName
            // 
            this.txtSmtpUserName.Location = new System.Drawing.Point(110, 89);
            this.txtSmtpUserName.Name = "txtSmtpUserName";
            this.txtSmtpUserName.Properties.MaxLength = 100;
            this.txtSmtpUserName.Size = new System.Drawing.Size(225, 20);
            this.txtSmtpUserName.TabIndex = 5;
            // 
            // lblSmtpUserName
            // 
            this.lblSmtpUserName.Location = new System.Drawing.Point(10, 92);
            this.lblSmtpUserName.Name = "lblSmtpUserName";
            this.lblSmtpUserName.Size = new System.Drawing.Size(81, 13);
            this.lblSmtpUserName.TabIndex = 4;
            this.lblSmtpUserName.Text = "SMTP User Name";
            // 
            // txtEmailFrom
            // 
            this.txtEmailFrom.Location = new System.Drawing.Point(110, 141);
            this.txtEmailFrom.Name = "txtEmailFrom";
            this.txtEmailFrom.Properties.MaxLength = 100;
            this.txtEmailFrom.Size = new System.Drawing.Size(225, 20);
            this.txtEmailFrom.TabIndex = 9;
            // 
            // lblEmailFrom
            // 
            this.lblEmailFrom.Location = new System.Drawing.Point(10, 144);
            this.lblEmailFrom.Name = "lblEmailFrom";
            this.lblEmailFrom.Size = new System.Drawing.Size(51, 13);
            this.lblEmailFrom.TabIndex = 8;
            this.lblEmailFrom.Text = "Email From";
            // 
            // grpAccountSettings
            // 
            this.grpAccountSettings.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpAccountSettings.AppearanceCaption.Options.UseFont = true;
            this.grpAccountSettings.Controls.Add(this.lblPurgeLogAfterDays2);
            this.grpAccountSettings.Controls.Add(this.spnPurgeLogAfterDays);
            this.grpAccountSettings.Controls.Add(this.lblPurgeLogAfterDays);
            this.grpAccountSettings.Controls.Add(this.cmdTestAccountSettings);
            this.grpAccountSettings.Controls.Add(this.lblAccountPK);
            this.grpAccountSettings.Controls.Add(this.txtAccountPK);
            this.grpAccountSettings.Controls.Add(this.chkInactive);
            this.grpAccountSettings.Controls.Add(this.lblDescription);
            this.grpAccountSettings.Controls.Add(this.txtDescription);
            this.grpAccountSettings.Controls.Add(this.lblApiKey);
            this.grpAccountSettings.Controls.Add(this.txtApiKey);
            this.grpAccountSettings.Location = new System.Drawing.Point(5, 35);
            this.grpAccountSettings.Name = "grpAccountSettings";
            this.grpAccountSettings.Size = new System.Drawing.Size(425, 151);
            this.grpAccountSettings.TabIndex = 0;
            this.grpAccountSettings.Text = "Account Settings";
            // 
            // lblPurgeLogAfterDays2
            // 
            this.lblPurgeLogAfterDays2.Location = new System.Drawing.Point(216, 118);
            this.lblPurgeLogAfterDays2.Name = "lblPurgeLogAfterDays2";
            this.lblPurgeLogAfterDays2.Size = new System.Drawing.Size(24, 13);
            this.lblPurgeLogAfterDays2.TabIndex = 8;
            this.lblPurgeLogAfterDays2.Text = "Days";
            // 
            // spnPurgeLogAfterDays
            // 
            this.spnPurgeLogAfterDays.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnPurgeLogAfterDays.Location = new System.Drawing.Point(110, 115);
            this.spnPurgeLogAfterDays.Name = "spnPurgeLogAfterDays";
            this.spnPurgeLogAfterDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spnPurgeLogAfterDays.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spnPurgeLogAfterDays.Properties.IsFloatValue = false;
            this.spnPurgeLogAfterDays.Properties.Mask.EditMask = "N00000";
            this.spnPurgeLogAfterDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.spnPurgeLogAfterDays.Properties.MaxValue = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.spnPurgeLogAfterDays.Size = new System.Drawing.Size(100, 20);
            this.spnPurgeLogAfterDays.TabIndex = 7;
            this.spnPurgeLogAfterDays.ToolTip = "If greater than zero, any logs that are older than XX days are deleted.";
            // 
            // lblPurgeLogAfterDays
            // 
            this.lblPurgeLogAfterDays.Location = new System.Drawing.Point(10, 118);
            this.lblPurgeLogAfterDays.Name = "lblPurgeLogAfterDays";
            this.lblPurgeLogAfterDays.Size = new System.Drawing.Size(81, 13);
            this.lblPurgeLogAfterDays.TabIndex = 6;
            this.lblPurgeLogAfterDays.Text = "Purge Logs After";
            // 
            // grpDatabaseSettings
            // 
            this.grpDatabaseSettings.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpDatabaseSettings.AppearanceCaption.Options.UseFont = true;
            this.grpDatabaseSettings.Controls.Add(this.lblBackupTypeFK);
            this.grpDatabaseSettings.Controls.Add(this.lblDatabaseName);
            this.grpDatabaseSettings.Controls.Add(this.txtDatabaseName);
            this.grpDatabaseSettings.Controls.Add(this.cmdTestDatabaseSettings);
            this.grpDatabaseSettings.Controls.Add(this.cboBackupTypeFK);
            this.grpDatabaseSettings.Location = new System.Drawing.Point(5, 192);
            this.grpDatabaseSettings.Name = "grpDatabaseSettings";
            this.grpDatabaseSettings.Size = new System.Drawing.Size(425, 99);
            this.grpDatabaseSettings.TabIndex = 1;
            this.grpDatabaseSettings.Text = "Database Settings";
            // 
            // cboBackupTypeFK
            // 
            this.cboBackupTypeFK.Location = new System.Drawing.Point(110, 37);
            this.cboBackupTypeFK.Name = "cboBackupTypeFK";
            this.cboBackupTypeFK.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cboBackupTypeFK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBackupTypeFK.Properties.NullText = "";
            this.cboBackupTypeFK.Properties.PopupSizeable = false;
            this.cboBackupTypeFK.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cboBackupTypeFK.Size = new System.Drawing.Size(225, 20);
            this.cboBackupTypeFK.TabIndex = 1;
            // 
            // grpFtpSettings
            // 
            this.grpFtpSettings.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpFtpSettings.AppearanceCaption.Options.UseFont = true;
            this.grpFtpSettings.Controls.Add(this.txtFtpUserName);
            this.grpFtpSettings.Controls.Add(this.lblFtpFolder);
            this.grpFtpSettings.Controls.Add(this.txtFtpFolder);
            this.grpFtpSettings.Controls.Add(this.lblFtpUserName);
            this.grpFtpSettings.Controls.Add(this.lblFtpPassword);
            this.grpFtpSettings.Controls.Add(this.txtFtpPassword);
            this.grpFtpSettings.Controls.Add(this.chkEnableSsl);
            this.grpFtpSettings.Controls.Add(this.cmdTestFtpSettings);
            this.grpFtpSettings.Location = new System.Drawing.Point(5, 297);
            this.grpFtpSettings.Name = "grpFtpSettings";
            this.grpFtpSettings.Size = new System.Drawing.Size(425, 125);
            this.grpFtpSettings.TabIndex = 2;
            this.grpFtpSettings.Text = "FTP Settings";
            // 
            // grpLocalFolderSettings
            // 
            this.grpLocalFolderSettings.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpLocalFolderSettings.AppearanceCaption.Options.UseFont = true;
            this.grpLocalFolderSettings.Controls.Add(this.lblPurgeLocalAfterDays2);
            this.grpLocalFolderSettings.Controls.Add(this.txtLocalFolder);
            this.grpLocalFolderSettings.Controls.Add(this.spnPurgeLocalAfterDays);
            this.grpLocalFolderSettings.Controls.Add(this.lblLocalFolder);
            this.grpLocalFolderSettings.Controls.Add(this.lblPurgeLocalAfterDays);
            this.grpLocalFolderSettings.Controls.Add(this.cmdTestLocalFolderSettings);
            this.grpLocalFolderSettings.Location = new System.Drawing.Point(5, 428);
            this.grpLocalFolderSettings.Name = "grpLocalFolderSettings";
            this.grpLocalFolderSettings.Size = new System.Drawing.Size(425, 99);
            this.grpLocalFolderSettings.TabIndex = 3;
            this.grpLocalFolderSettings.Text = "Local Folder Settings";
            // 
            // lblPurgeLocalAfterDays2
            // 
            this.lblPurgeLocalAfterDays2.Location = new System.Drawing.Point(216, 66);
            this.lblPurgeLocalAfterDays2.Name = "lblPurgeLocalAfterDays2";
            this.lblPurgeLocalAfterDays2.Size = new System.Drawing.Size(24, 13);
            this.lblPurgeLocalAfterDays2.TabIndex = 4;
            this.lblPurgeLocalAfterDays2.Text = "Days";
            // 
            // grpSmtpSettings
            // 
            this.grpSmtpSettings.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpSmtpSettings.AppearanceCaption.Options.UseFont = true;
            this.grpSmtpSettings.Controls.Add(this.chkSmtpEnableSsl);
            this.grpSmtpSettings.Controls.Add(this.cmdTestSmtpSettings);
            this.grpSmtpSettings.Controls.Add(this.txtSmtpServer);
            this.grpSmtpSettings.Controls.Add(this.spnSmtpPort);
            this.grpSmtpSettings.Controls.Add(this.lblSmtpServer);
            this.grpSmtpSettings.Controls.Add(this.lblSmtpPort);
            this.grpSmtpSettings.Controls.Add(this.lblSmtpUserName);
            this.grpSmtpSettings.Controls.Add(this.txtEmailFrom);
            this.grpSmtpSettings.Controls.Add(this.txtSmtpUserName);
            this.grpSmtpSettings.Controls.Add(this.lblEmailFrom);
            this.grpSmtpSettings.Controls.Add(this.lblSmtpPassword);
            this.grpSmtpSettings.Controls.Add(this.txtSmtpPassword);
            this.grpSmtpSettings.Location = new System.Drawing.Point(435, 35);
            this.grpSmtpSettings.Name = "grpSmtpSettings";
            this.grpSmtpSettings.Size = new System.Drawing.Size(425, 177);
            this.grpSmtpSettings.TabIndex = 4;
            this.grpSmtpSettings.Text = "SMTP Settings";
            // 
            // chkSmtpEnableSsl
            // 
            this.chkSmtpEnableSsl.Location = new System.Drawing.Point(341, 116);
            this.chkSmtpEnableSsl.Name = "chkSmtpEnableSsl";
            this.chkSmtpEnableSsl.Properties.Caption = "Enable SSL";
            this.chkSmtpEnableSsl.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.chkSmtpEnableSsl.Size = new System.Drawing.Size(75, 19);
            this.chkSmtpEnableSsl.TabIndex = 10;
            // 
            // cmdTestSmtpSettings
            // 
            this.cmdTestSmtpSettings.Location = new System.Drawing.Point(341, 138);
            this.cmdTestSmtpSettings.Name = "cmdTestSmtpSettings";
            this.cmdTestSmtpSettings.Size = new System.Drawing.Size(75, 23);
            this.cmdTestSmtpSettings.TabIndex = 11;
            this.cmdTestSmtpSettings.Text = "Test";
            this.cmdTestSmtpSettings.Click += new System.EventHandler(this.cmdTestSmtpSettings_Click);
            // 
            // grpNotificationSettings
            // 
            this.grpNotificationSettings.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpNotificationSettings.AppearanceCaption.Options.UseFont = true;
            this.grpNotificationSettings.Controls.Add(this.txtEmailTo);
            this.grpNotificationSettings.Controls.Add(this.lblEmailTo);
            this.grpNotificationSettings.Controls.Add(this.lblEmailBcc);
            this.grpNotificationSettings.Controls.Add(this.lblEmailCc);
            this.grpNotificationSettings.Controls.Add(this.txtEmailSubject);
            this.grpNotificationSettings.Controls.Add(this.txtEmailBcc);
            this.grpNotificationSettings.Controls.Add(this.lblEmailSubject);
            this.grpNotificationSettings.Controls.Add(this.txtEmailCc);
            this.grpNotificationSettings.Location = new System.Drawing.Point(435, 218);
            this.grpNotificationSettings.Name = "grpNotificationSettings";
            this.grpNotificationSettings.Size = new System.Drawing.Size(425, 151);
            this.grpNotificationSettings.TabIndex = 5;
            this.grpNotificationSettings.Text = "Notification Settings";
            // 
            // txtEmailTo
            // 
            this.txtEmailTo.Location = new System.Drawing.Point(110, 37);
            this.txtEmailTo.Name = "txtEmailTo";
            this.txtEmailTo.Properties.MaxLength = 250;
            this.txtEmailTo.Size = new System.Drawing.Size(225, 20);
            this.txtEmailTo.TabIndex = 1;
            this.txtEmailTo.ToolTip = "Separate multiple email addresses with a semi-colon.";
            // 
            // lblEmailTo
            // 
            this.lblEmailTo.Location = new System.Drawing.Point(10, 40);
            this.lblEmailTo.Name = "lblEmailTo";
            this.lblEmailTo.Size = new System.Drawing.Size(39, 13);
            this.lblEmailTo.TabIndex = 0;
            this.lblEmailTo.Text = "Email To";
            // 
            // lblEmailBcc
            // 
            this.lblEmailBcc.Location = new System.Drawing.Point(10, 66);
            this.lblEmailBcc.Name = "lblEmailBcc";
            this.lblEmailBcc.Size = new System.Drawing.Size(47, 13);
            this.lblEmailBcc.TabIndex = 2;
            this.lblEmailBcc.Text = "Email BCC";
            // 
            // lblEmailCc
            // 
            this.lblEmailCc.Location = new System.Drawing.Point(10, 92);
            this.lblEmailCc.Name = "lblEmailCc";
            this.lblEmailCc.Size = new System.Drawing.Size(41, 13);
            this.lblEmailCc.TabIndex = 4;
            this.lblEmailCc.Text = "Email CC";
            // 
            // txtEmailSubject
            // 
            this.txtEmailSubject.Location = new System.Drawing.Point(110, 115);
            this.txtEmailSubject.Name = "txtEmailSubject";
            this.txtEmailSubject.Properties.MaxLength = 250;
            this.txtEmailSubject.Size = new System.Drawing.Size(225, 20);
            this.txtEmailSubject.TabIndex = 7;
            this.txtEmailSubject.ToolTip = "Separate multiple email addresses with a semi-colon.";
            // 
            // txtEmailBcc
            // 
            this.txtEmailBcc.Location = new System.Drawing.Point(110, 63);
            this.txtEmailBcc.Name = "txtEmailBcc";
            this.txtEmailBcc.Properties.MaxLength = 250;
            this.txtEmailBcc.Size = new System.Drawing.Size(225, 20);
            this.txtEmailBcc.TabIndex = 3;
            this.txtEmailBcc.ToolTip = "Separate multiple email addresses with a semi-colon.";
            // 
            // lblEmailSubject
            // 
            this.lblEmailSubject.Location = new System.Drawing.Point(10, 118);
            this.lblEmailSubject.Name = "lblEmailSubject";
            this.lblEmailSubject.Size = new System.Drawing.Size(63, 13);
            this.lblEmailSubject.TabIndex = 6;
            this.lblEmailSubject.Text = "Email Subject";
            // 
            // txtEmailCc
            // 
            this.txtEmailCc.Location = new System.Drawing.Point(110, 89);
            this.txtEmailCc.Name = "txtEmailCc";
            this.txtEmailCc.Properties.MaxLength = 250;
            this.txtEmailCc.Size = new System.Drawing.Size(225, 20);
            this.txtEmailCc.TabIndex = 5;
            this.txtEmailCc.ToolTip = "Separate multiple email addresses with a semi-colon.";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.tlbAccountMaintenance,
            this.staMain});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imageList;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.iSave,
            this.iCancel,
            this.iRun});
            this.barManager.MaxItemId = 3;
            this.barManager.StatusBar = this.staMain;
            // 
            // tlbAccountMaintenance
            // 
            this.tlbAccountMaintenance.BarName = "Account Maintenance Toolbar";
            this.tlbAccountMaintenance.DockCol = 0;
            this.tlbAccountMaintenance.DockRow = 0;
            this.tlbAccountMaintenance.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.tlbAccountMaintenance.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.iCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.iRun)});
            this.tlbAccountMaintenance.OptionsBar.AllowQuickCustomization = false;
            this.tlbAccountMaintenance.Text = "Account Maintenance Toolbar";
            // 
            // iSave
            // 
            this.iSave.Caption = "Save and Close";
            this.iSave.Id = 0;
            this.iSave.ImageIndex = 2;
            this.iSave.ImageIndexDisabled = 5;
            this.iSave.Name = "iSave";
            this.iSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.iSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSave_ItemClick);
            // 
            // iCancel
            // 
            this.iCancel.Caption = "Cancel and Close";
            this.iCancel.Id = 1;
            this.iCancel.ImageIndex = 0;
            this.iCancel.ImageIndexDisabled = 3;
            this.iCancel.Name = "iCancel";
            this.iCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.iCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCancel_ItemClick);
            // 
            // iRun
            // 
            this.iRun.Caption = "Run Now";
            this.iRun.Id = 2;
            this.iRun.ImageIndex = 1;
            this.iRun.ImageIndexDisabled = 4;
            this.iRun.Name = "iRun";
            this.iRun.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.iRun.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRun_ItemClick);
            // 
            // staMain
            // 
            this.staMain.BarName = "Status Bar";
            this.staMain.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.staMain.DockCol = 0;
            this.staMain.DockRow = 0;
            this.staMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.staMain.OptionsBar.AllowQuickCustomization = false;
            this.staMain.OptionsBar.DrawDragBorder = false;
            this.staMain.OptionsBar.UseWholeRow = true;
            this.staMain.Text = "Status bar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(864, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 539);
            this.barDockControlBottom.Size = new System.Drawing.Size(864, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 508);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(864, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 508);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "cancel.png");
            this.imageList.Images.SetKeyName(1, "ok.png");
            this.imageList.Images.SetKeyName(2, "save.png");
            this.imageList.Images.SetKeyName(3, "cancel.png");
            this.imageList.Images.SetKeyName(4, "ok.png");
            this.imageList.Images.SetKeyName(5, "save.png");
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // grpScheduleSettings
            // 
            this.grpScheduleSettings.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpScheduleSettings.AppearanceCaption.Options.UseFont = true;
            this.grpScheduleSettings.Controls.Add(this.lblRetryAfterMinutes2);
            this.grpScheduleSettings.Controls.Add(this.spnRetryAfterMinutes);
            this.grpScheduleSettings.Controls.Add(this.lblRetryAfterMinutes);
            this.grpScheduleSettings.Controls.Add(this.lblRunEveryHours2);
            this.grpScheduleSettings.Controls.Add(this.spnRunEveryHours);
            this.grpScheduleSettings.Controls.Add(this.lblStartRunAt);
            this.grpScheduleSettings.Controls.Add(this.lblRunEveryHours);
            this.grpScheduleSettings.Controls.Add(this.txtStartRunAt);
            this.grpScheduleSettings.Location = new System.Drawing.Point(435, 375);
            this.grpScheduleSettings.Name = "grpScheduleSettings";
            this.grpScheduleSettings.Size = new System.Drawing.Size(425, 125);
            this.grpScheduleSettings.TabIndex = 6;
            this.grpScheduleSettings.Text = "Schedule Settings";
            // 
            // lblRetryAfterMinutes2
            // 
            this.lblRetryAfterMinutes2.Location = new System.Drawing.Point(216, 92);
            this.lblRetryAfterMinutes2.Name = "lblRetryAfterMinutes2";
            this.lblRetryAfterMinutes2.Size = new System.Drawing.Size(37, 13);
            this.lblRetryAfterMinutes2.TabIndex = 7;
            this.lblRetryAfterMinutes2.Text = "Minutes";
            // 
            // spnRetryAfterMinutes
            // 
            this.spnRetryAfterMinutes.EditValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spnRetryAfterMinutes.Location = new System.Drawing.Point(110, 89);
            this.spnRetryAfterMinutes.Name = "spnRetryAfterMinutes";
            this.spnRetryAfterMinutes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spnRetryAfterMinutes.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spnRetryAfterMinutes.Properties.IsFloatValue = false;
            this.spnRetryAfterMinutes.Properties.Mask.EditMask = "N00000";
            this.spnRetryAfterMinutes.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.spnRetryAfterMinutes.Properties.MaxValue = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.spnRetryAfterMinutes.Size = new System.Drawing.Size(100, 20);
            this.spnRetryAfterMinutes.TabIndex = 6;
            // 
            // lblRetryAfterMinutes
            // 
            this.lblRetryAfterMinutes.Location = new System.Drawing.Point(10, 92);
            this.lblRetryAfterMinutes.Name = "lblRetryAfterMinutes";
            this.lblRetryAfterMinutes.Size = new System.Drawing.Size(55, 13);
            this.lblRetryAfterMinutes.TabIndex = 5;
            this.lblRetryAfterMinutes.Text = "Retry After";
            // 
            // lblRunEveryHours2
            // 
            this.lblRunEveryHours2.Location = new System.Drawing.Point(216, 66);
            this.lblRunEveryHours2.Name = "lblRunEveryHours2";
            this.lblRunEveryHours2.Size = new System.Drawing.Size(28, 13);
            this.lblRunEveryHours2.TabIndex = 4;
            this.lblRunEveryHours2.Text = "Hours";
            // 
            // spnRunEveryHours
            // 
            this.spnRunEveryHours.EditValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.spnRunEveryHours.Location = new System.Drawing.Point(110, 63);
            this.spnRunEveryHours.Name = "spnRunEveryHours";
            this.spnRunEveryHours.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spnRunEveryHours.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spnRunEveryHours.Properties.IsFloatValue = false;
            this.spnRunEveryHours.Properties.Mask.EditMask = "N000";
            this.spnRunEveryHours.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.spnRunEveryHours.Properties.MaxValue = new decimal(new int[] {
            720,
            0,
            0,
            0});
            this.spnRunEveryHours.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.spnRunEveryHours.Size = new System.Drawing.Size(100, 20);
            this.spnRunEveryHours.TabIndex = 3;
            // 
            // lblStartRunAt
            // 
            this.lblStartRunAt.Location = new System.Drawing.Point(10, 40);
            this.lblStartRunAt.Name = "lblStartRunAt";
            this.lblStartRunAt.Size = new System.Drawing.Size(60, 13);
            this.lblStartRunAt.TabIndex = 0;
            this.lblStartRunAt.Text = "Start Run At";
            // 
            // lblRunEveryHours
            // 
            this.lblRunEveryHours.Location = new System.Drawing.Point(10, 66);
            this.lblRunEveryHours.Name = "lblRunEveryHours";
            this.lblRunEveryHours.Size = new System.Drawing.Size(50, 13);
            this.lblRunEveryHours.TabIndex = 2;
            this.lblRunEveryHours.Text = "Run Every";
            // 
            // txtStartRunAt
            // 
            this.txtStartRunAt.EditValue = "";
            this.txtStartRunAt.Location = new System.Drawing.Point(110, 37);
            this.txtStartRunAt.Name = "txtStartRunAt";
            this.txtStartRunAt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtStartRunAt.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.txtStartRunAt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtStartRunAt.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "g";
            this.txtStartRunAt.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStartRunAt.Properties.CalendarTimeProperties.EditFormat.FormatString = "g";
            this.txtStartRunAt.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStartRunAt.Properties.DisplayFormat.FormatString = "g";
            this.txtStartRunAt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStartRunAt.Properties.EditFormat.FormatString = "g";
            this.txtStartRunAt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStartRunAt.Properties.Mask.EditMask = "";
            this.txtStartRunAt.Size = new System.Drawing.Size(225, 20);
            this.txtStartRunAt.TabIndex = 1;
            // 
            // AccountMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 562);
            this.Controls.Add(this.grpScheduleSettings);
            this.Controls.Add(this.grpNotificationSettings);
            this.Controls.Add(this.grpSmtpSettings);
            this.Controls.Add(this.grpLocalFolderSettings);
            this.Controls.Add(this.grpFtpSettings);
            this.Controls.Add(this.grpDatabaseSettings);
            this.Controls.Add(this.grpAccountSettings);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AccountMaintenance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account Maintenance";
            this.Shown += new System.EventHandler(this.AccountMaintenance_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountPK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApiKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabaseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableSsl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocalFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPurgeLocalAfterDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmtpServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnSmtpPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmtpPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmtpUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAccountSettings)).EndInit();
            this.grpAccountSettings.ResumeLayout(false);
            this.grpAccountSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnPurgeLogAfterDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDatabaseSettings)).EndInit();
            this.grpDatabaseSettings.ResumeLayout(false);
            this.grpDatabaseSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboBackupTypeFK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFtpSettings)).EndInit();
            this.grpFtpSettings.ResumeLayout(false);
            this.grpFtpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpLocalFolderSettings)).EndInit();
            this.grpLocalFolderSettings.ResumeLayout(false);
            this.grpLocalFolderSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSmtpSettings)).EndInit();
            this.grpSmtpSettings.ResumeLayout(false);
            this.grpSmtpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSmtpEnableSsl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpNotificationSettings)).EndInit();
            this.grpNotificationSettings.ResumeLayout(false);
            this.grpNotificationSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailBcc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailCc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpScheduleSettings)).EndInit();
            this.grpScheduleSettings.ResumeLayout(false);
            this.grpScheduleSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnRetryAfterMinutes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnRunEveryHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartRunAt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartRunAt.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblAccountPK;
        private DevExpress.XtraEditors.TextEdit txtAccountPK;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.TextEdit txtApiKey;
        private DevExpress.XtraEditors.LabelControl lblApiKey;
        private DevExpress.XtraEditors.LabelControl lblBackupTypeFK;
        private DevExpress.XtraEditors.TextEdit txtDatabaseName;
        private DevExpress.XtraEditors.LabelControl lblDatabaseName;
        private DevExpress.XtraEditors.TextEdit txtFtpFolder;
        private DevExpress.XtraEditors.LabelControl lblFtpFolder;
        private DevExpress.XtraEditors.SimpleButton cmdTestAccountSettings;
        private DevExpress.XtraEditors.SimpleButton cmdTestDatabaseSettings;
        private DevExpress.XtraEditors.CheckEdit chkInactive;
        private DevExpress.XtraEditors.TextEdit txtFtpUserName;
        private DevExpress.XtraEditors.LabelControl lblFtpUserName;
        private DevExpress.XtraEditors.TextEdit txtFtpPassword;
        private DevExpress.XtraEditors.LabelControl lblFtpPassword;
        private DevExpress.XtraEditors.CheckEdit chkEnableSsl;
        private DevExpress.XtraEditors.SimpleButton cmdTestFtpSettings;
        private DevExpress.XtraEditors.SimpleButton cmdTestLocalFolderSettings;
        private DevExpress.XtraEditors.LabelControl lblPurgeLocalAfterDays;
        private DevExpress.XtraEditors.LabelControl lblLocalFolder;
        private DevExpress.XtraEditors.TextEdit txtLocalFolder;
        private DevExpress.XtraEditors.SpinEdit spnPurgeLocalAfterDays;
        private DevExpress.XtraEditors.LabelControl lblSmtpPort;
        private DevExpress.XtraEditors.LabelControl lblSmtpServer;
        private DevExpress.XtraEditors.TextEdit txtSmtpServer;
        private DevExpress.XtraEditors.SpinEdit spnSmtpPort;
        private DevExpress.XtraEditors.TextEdit txtSmtpPassword;
        private DevExpress.XtraEditors.LabelControl lblSmtpPassword;
        private DevExpress.XtraEditors.TextEdit txtSmtpUserName;
        private DevExpress.XtraEditors.LabelControl lblSmtpUserName;
        private DevExpress.XtraEditors.TextEdit txtEmailFrom;
        private DevExpress.XtraEditors.LabelControl lblEmailFrom;
        private DevExpress.XtraEditors.GroupControl grpAccountSettings;
        private DevExpress.XtraEditors.GroupControl grpDatabaseSettings;
        private DevExpress.XtraEditors.GroupControl grpFtpSettings;
        private DevExpress.XtraEditors.GroupControl grpLocalFolderSettings;
        private DevExpress.XtraEditors.GroupControl grpSmtpSettings;
        private DevExpress.XtraEditors.SimpleButton cmdTestSmtpSettings;
        private DevExpress.XtraEditors.GroupControl grpNotificationSettings;
        private DevExpress.XtraEditors.TextEdit txtEmailTo;
        private DevExpress.XtraEditors.LabelControl lblEmailTo;
        private DevExpress.XtraEditors.LabelControl lblEmailBcc;
        private DevExpress.XtraEditors.LabelControl lblEmailCc;
        private DevExpress.XtraEditors.TextEdit txtEmailSubject;
        private DevExpress.XtraEditors.TextEdit txtEmailBcc;
        private DevExpress.XtraEditors.LabelControl lblEmailSubject;
        private DevExpress.XtraEditors.TextEdit txtEmailCc;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar tlbAccountMaintenance;
        private DevExpress.XtraBars.Bar staMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraBars.BarButtonItem iSave;
        private DevExpress.XtraBars.BarButtonItem iCancel;
        private DevExpress.XtraBars.BarButtonItem iRun;
        private DevExpress.XtraEditors.LookUpEdit cboBackupTypeFK;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        private DevExpress.XtraEditors.GroupControl grpScheduleSettings;
        private DevExpress.XtraEditors.SpinEdit spnRunEveryHours;
        private DevExpress.XtraEditors.LabelControl lblStartRunAt;
        private DevExpress.XtraEditors.LabelControl lblRunEveryHours;
        private DevExpress.XtraEditors.DateEdit txtStartRunAt;
        private DevExpress.XtraEditors.LabelControl lblPurgeLogAfterDays;
        private DevExpress.XtraEditors.LabelControl lblPurgeLogAfterDays2;
        private DevExpress.XtraEditors.SpinEdit spnPurgeLogAfterDays;
        private DevExpress.XtraEditors.LabelControl lblPurgeLocalAfterDays2;
        private DevExpress.XtraEditors.LabelControl lblRunEveryHours2;
        private DevExpress.XtraEditors.LabelControl lblRetryAfterMinutes2;
        private DevExpress.XtraEditors.SpinEdit spnRetryAfterMinutes;
        private DevExpress.XtraEditors.LabelControl lblRetryAfterMinutes;
        private DevExpress.XtraEditors.CheckEdit chkSmtpEnableSsl;
    }
}
