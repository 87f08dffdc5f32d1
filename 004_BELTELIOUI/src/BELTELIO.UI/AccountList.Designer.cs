namespace BELTELIO.UI
{
    partial class AccountList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountList));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.tlbAccounts = new DevExpress.XtraBars.Bar();
            this.iNew = new DevExpress.XtraBars.BarButtonItem();
            this.iEdit = new DevExpress.XtraBars.BarButtonItem();
            this.iDelete = new DevExpress.XtraBars.BarButtonItem();
            this.iLogs = new DevExpress.XtraBars.BarButtonItem();
            this.iImport = new DevExpress.XtraBars.BarButtonItem();
            this.iRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.mnuMain = new DevExpress.XtraBars.Bar();
            this.mFile = new DevExpress.XtraBars.BarSubItem();
            this.iExit = new DevExpress.XtraBars.BarButtonItem();
            this.mService = new DevExpress.XtraBars.BarSubItem();
            this.iStart = new DevExpress.XtraBars.BarButtonItem();
            this.iStop = new DevExpress.XtraBars.BarButtonItem();
            this.iRestart = new DevExpress.XtraBars.BarButtonItem();
            this.iInstall = new DevExpress.XtraBars.BarButtonItem();
            this.iUninstall = new DevExpress.XtraBars.BarButtonItem();
            this.iMaintenance = new DevExpress.XtraBars.BarButtonItem();
            this.mAbout = new DevExpress.XtraBars.BarSubItem();
            this.iCheckForUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.staMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.grdAccountList = new DevExpress.XtraGrid.GridControl();
            this.grvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAccountPK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBackupType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastRun = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartRunAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.automaticUpdater = new wyDay.Controls.AutomaticUpdater();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.automaticUpdater)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.tlbAccounts,
            this.mnuMain,
            this.staMain});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imageList;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mFile,
            this.iExit,
            this.iNew,
            this.iEdit,
            this.iDelete,
            this.iLogs,
            this.iRefresh,
            this.iImport,
            this.mService,
            this.iStart,
            this.iStop,
            this.iRestart,
            this.iInstall,
            this.iUninstall,
            this.iMaintenance,
            this.mAbout,
            this.iCheckForUpdates});
            this.barManager.MainMenu = this.mnuMain;
            this.barManager.MaxItemId = 18;
            this.barManager.StatusBar = this.staMain;
            // 
            // tlbAccounts
            // 
            this.tlbAccounts.BarName = "Accounts Toolbar";
            this.tlbAccounts.DockCol = 0;
            this.tlbAccounts.DockRow = 1;
            this.tlbAccounts.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.tlbAccounts.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.iEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.iDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.iLogs),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.iImport, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.iRefresh)});
            this.tlbAccounts.OptionsBar.AllowQuickCustomization = false;
            this.tlbAccounts.OptionsBar.DisableClose = true;
            this.tlbAccounts.OptionsBar.DisableCustomization = true;
            this.tlbAccounts.Text = "Accounts Toolbar";
            // 
            // iNew
            // 
            this.iNew.Caption = "New Account";
            this.iNew.Id = 2;
            this.iNew.ImageIndex = 1;
            this.iNew.ImageIndexDisabled = 6;
            this.iNew.Name = "iNew";
            this.iNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.iNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNew_ItemClick);
            // 
            // iEdit
            // 
            this.iEdit.Caption = "Edit Account";
            this.iEdit.Enabled = false;
            this.iEdit.Id = 3;
            this.iEdit.ImageIndex = 3;
            this.iEdit.ImageIndexDisabled = 8;
            this.iEdit.Name = "iEdit";
            this.iEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.iEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEdit_ItemClick);
            // 
            // iDelete
            // 
            this.iDelete.Caption = "Delete Account";
            this.iDelete.Enabled = false;
            this.iDelete.Id = 5;
            this.iDelete.ImageIndex = 2;
            this.iDelete.ImageIndexDisabled = 7;
            this.iDelete.Name = "iDelete";
            this.iDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.iDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDelete_ItemClick);
            // 
            // iLogs
            // 
            this.iLogs.Caption = "Account Logs";
            this.iLogs.Enabled = false;
            this.iLogs.Id = 6;
            this.iLogs.ImageIndex = 4;
            this.iLogs.ImageIndexDisabled = 9;
            this.iLogs.Name = "iLogs";
            this.iLogs.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.iLogs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLogs_ItemClick);
            // 
            // iImport
            // 
            this.iImport.Caption = "Import Accounts";
            this.iImport.Id = 8;
            this.iImport.ImageIndex = 5;
            this.iImport.ImageIndexDisabled = 12;
            this.iImport.Name = "iImport";
            this.iImport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.iImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iImport_ItemClick);
            // 
            // iRefresh
            // 
            this.iRefresh.Caption = "Refresh";
            this.iRefresh.Id = 7;
            this.iRefresh.ImageIndex = 6;
            this.iRefresh.ImageIndexDisabled = 12;
            this.iRefresh.Name = "iRefresh";
            this.iRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.iRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRefresh_ItemClick);
            // 
            // mnuMain
            // 
            this.mnuMain.BarName = "Main Menu";
            this.mnuMain.DockCol = 0;
            this.mnuMain.DockRow = 0;
            this.mnuMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mnuMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.mService),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAbout)});
            this.mnuMain.OptionsBar.AllowQuickCustomization = false;
            this.mnuMain.OptionsBar.UseWholeRow = true;
            this.mnuMain.Text = "Main Menu";
            // 
            // mFile
            // 
            this.mFile.Caption = "&File";
            this.mFile.Id = 0;
            this.mFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iExit)});
            this.mFile.Name = "mFile";
            // 
            // iExit
            // 
            this.iExit.Caption = "E&xit";
            this.iExit.Id = 1;
            this.iExit.Name = "iExit";
            this.iExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExit_ItemClick);
            // 
            // mService
            // 
            this.mService.Caption = "&Service";
            this.mService.Id = 9;
            this.mService.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iStart),
            new DevExpress.XtraBars.LinkPersistInfo(this.iStop),
            new DevExpress.XtraBars.LinkPersistInfo(this.iRestart),
            new DevExpress.XtraBars.LinkPersistInfo(this.iInstall, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iUninstall),
            new DevExpress.XtraBars.LinkPersistInfo(this.iMaintenance, true)});
            this.mService.Name = "mService";
            // 
            // iStart
            // 
            this.iStart.Caption = "&Start";
            this.iStart.Id = 10;
            this.iStart.Name = "iStart";
            this.iStart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iStart_ItemClick);
            // 
            // iStop
            // 
            this.iStop.Caption = "S&top";
            this.iStop.Id = 11;
            this.iStop.Name = "iStop";
            this.iStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iStop_ItemClick);
            // 
            // iRestart
            // 
            this.iRestart.Caption = "&Restart";
            this.iRestart.Id = 12;
            this.iRestart.Name = "iRestart";
            this.iRestart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRestart_ItemClick);
            // 
            // iInstall
            // 
            this.iInstall.Caption = "Install";
            this.iInstall.Id = 13;
            this.iInstall.Name = "iInstall";
            this.iInstall.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iInstall_ItemClick);
            // 
            // iUninstall
            // 
            this.iUninstall.Caption = "Uninstall";
            this.iUninstall.Id = 14;
            this.iUninstall.Name = "iUninstall";
            this.iUninstall.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iUninstall_ItemClick);
            // 
            // iMaintenance
            // 
            this.iMaintenance.Caption = "Maintenance";
            this.iMaintenance.Id = 15;
            this.iMaintenance.Name = "iMaintenance";
            this.iMaintenance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMaintenance_ItemClick);
            // 
            // mAbout
            // 
            this.mAbout.Caption = "&About";
            this.mAbout.Id = 16;
            this.mAbout.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iCheckForUpdates)});
            this.mAbout.Name = "mAbout";
            // 
            // iCheckForUpdates
            // 
            this.iCheckForUpdates.Caption = "Check for Update";
            this.iCheckForUpdates.Id = 17;
            this.iCheckForUpdates.Name = "iCheckForUpdates";
            this.iCheckForUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCheckForUpdates_ItemClick);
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
            this.staMain.Text = "Status Bar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(864, 53);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 599);
            this.barDockControlBottom.Size = new System.Drawing.Size(864, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 53);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 546);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(864, 53);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 546);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "database.png");
            this.imageList.Images.SetKeyName(1, "database-add.png");
            this.imageList.Images.SetKeyName(2, "database-delete.png");
            this.imageList.Images.SetKeyName(3, "database-edit.png");
            this.imageList.Images.SetKeyName(4, "database-info.png");
            this.imageList.Images.SetKeyName(5, "database-import.png");
            this.imageList.Images.SetKeyName(6, "refresh.png");
            this.imageList.Images.SetKeyName(7, "database.png");
            this.imageList.Images.SetKeyName(8, "database-add.png");
            this.imageList.Images.SetKeyName(9, "database-delete.png");
            this.imageList.Images.SetKeyName(10, "database-edit.png");
            this.imageList.Images.SetKeyName(11, "database-info.png");
            this.imageList.Images.SetKeyName(12, "database-import.png");
            this.imageList.Images.SetKeyName(13, "refresh.png");
            // 
            // grdAccountList
            // 
            this.grdAccountList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAccountList.Location = new System.Drawing.Point(0, 53);
            this.grdAccountList.MainView = this.grvMain;
            this.grdAccountList.MenuManager = this.barManager;
            this.grdAccountList.Name = "grdAccountList";
            this.grdAccountList.Size = new System.Drawing.Size(864, 546);
            this.grdAccountList.TabIndex = 4;
            this.grdAccountList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvMain});
            // 
            // grvMain
            // 
            this.grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAccountPK,
            this.colDescription,
            this.colBackupType,
            this.colStatus,
            this.colLastRun,
            this.colLastResult,
            this.colStartRunAt});
            this.grvMain.GridControl = this.grdAccountList;
            this.grvMain.Name = "grvMain";
            this.grvMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvMain.OptionsBehavior.Editable = false;
            this.grvMain.OptionsView.ColumnAutoWidth = false;
            this.grvMain.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvMain_FocusedRowChanged);
            this.grvMain.DoubleClick += new System.EventHandler(this.grvMain_DoubleClick);
            // 
            // colAccountPK
            // 
            this.colAccountPK.AppearanceCell.Options.UseTextOptions = true;
            this.colAccountPK.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAccountPK.Caption = "Account PK";
            this.colAccountPK.FieldName = "AccountPK";
            this.colAccountPK.Name = "colAccountPK";
            this.colAccountPK.Visible = true;
            this.colAccountPK.VisibleIndex = 0;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 200;
            // 
            // colBackupType
            // 
            this.colBackupType.Caption = "Backup Type";
            this.colBackupType.FieldName = "BackupType";
            this.colBackupType.Name = "colBackupType";
            this.colBackupType.Visible = true;
            this.colBackupType.VisibleIndex = 2;
            this.colBackupType.Width = 125;
            // 
            // colStatus
            // 
            this.colStatus.AppearanceCell.Options.UseTextOptions = true;
            this.colStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 3;
            // 
            // colLastRun
            // 
            this.colLastRun.Caption = "Last Run";
            this.colLastRun.DisplayFormat.FormatString = "G";
            this.colLastRun.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastRun.FieldName = "LastRun";
            this.colLastRun.Name = "colLastRun";
            this.colLastRun.Visible = true;
            this.colLastRun.VisibleIndex = 4;
            this.colLastRun.Width = 135;
            // 
            // colLastResult
            // 
            this.colLastResult.AppearanceCell.Options.UseTextOptions = true;
            this.colLastResult.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colLastResult.Caption = "Last Result";
            this.colLastResult.FieldName = "LastResult";
            this.colLastResult.Name = "colLastResult";
            this.colLastResult.Visible = true;
            this.colLastResult.VisibleIndex = 5;
            // 
            // colStartRunAt
            // 
            this.colStartRunAt.Caption = "Start Run At";
            this.colStartRunAt.DisplayFormat.FormatString = "G";
            this.colStartRunAt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colStartRunAt.FieldName = "StartRunAt";
            this.colStartRunAt.Name = "colStartRunAt";
            this.colStartRunAt.Visible = true;
            this.colStartRunAt.VisibleIndex = 6;
            this.colStartRunAt.Width = 135;
            // 
            // automaticUpdater
            // 
            this.automaticUpdater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.automaticUpdater.ContainerForm = this;
            this.automaticUpdater.GUID = "00000000-0000-0000-0000-000000000000";
            this.automaticUpdater.Location = new System.Drawing.Point(836, 13);
            this.automaticUpdater.Name = "automaticUpdater";
            this.automaticUpdater.Size = new System.Drawing.Size(16, 16);
            this.automaticUpdater.TabIndex = 9;
            this.automaticUpdater.UpdateType = wyDay.Controls.UpdateType.OnlyCheck;
            this.automaticUpdater.wyUpdateCommandline = null;
            // 
            // AccountList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 622);
            this.Controls.Add(this.automaticUpdater);
            this.Controls.Add(this.grdAccountList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AccountList";
            this.Text = "DASP SQL Backup - EvmeTor";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.automaticUpdater)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar tlbAccounts;
        private DevExpress.XtraBars.Bar mnuMain;
        private DevExpress.XtraBars.Bar staMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem mFile;
        private DevExpress.XtraBars.BarButtonItem iExit;
        private DevExpress.XtraBars.BarButtonItem iNew;
        private DevExpress.XtraBars.BarButtonItem iEdit;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraBars.BarButtonItem iDelete;
        private DevExpress.XtraBars.BarButtonItem iLogs;
        private DevExpress.XtraGrid.GridControl grdAccountList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvMain;
        private DevExpress.XtraBars.BarButtonItem iRefresh;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountPK;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colBackupType;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colLastRun;
        private DevExpress.XtraGrid.Columns.GridColumn colLastResult;
        private DevExpress.XtraGrid.Columns.GridColumn colStartRunAt;
        private DevExpress.XtraBars.BarButtonItem iImport;
        private DevExpress.XtraBars.BarSubItem mService;
        private DevExpress.XtraBars.BarButtonItem iStart;
        private DevExpress.XtraBars.BarButtonItem iStop;
        private DevExpress.XtraBars.BarButtonItem iRestart;
        private DevExpress.XtraBars.BarButtonItem iInstall;
        private DevExpress.XtraBars.BarButtonItem iUninstall;
        private DevExpress.XtraBars.BarButtonItem iMaintenance;
        private DevExpress.XtraBars.BarSubItem mAbout;
        private DevExpress.XtraBars.BarButtonItem iCheckForUpdates;
        private wyDay.Controls.AutomaticUpdater automaticUpdater;
    }
}
