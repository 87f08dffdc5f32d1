/*
 * Edits a single account record. The constructor first loads or creates the Account. It then fills
 * the backup type lookup, binds every editor to an Account property, hooks change tracking and
 * attaches the error provider. Edits flow through data binding into the shared _Account object,
 * which the test buttons, validation, save and Run Now all read. IsModified tracks unsaved edits:
 * any editor change sets it; it is cleared when the form is first shown, after a successful save
 * and on cancel, and it decides whether closing or running asks to save first. Saving validates
 * the focused editor, checks required fields and ranges, and persists through the business object
 * before closing or launching the service.
 */
namespace BELTELIO.UI.Forms
{
    #region Using Directives
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using BELTELIO.Data.BusinessObjects;
    using BELTELIO.Data.Models;
    using BELTELIO.Service;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    #endregion

    /// <summary>
    /// Manage Account Records
    /// </summary>
    public partial class AccountMaintenance : XtraForm
    {
        #region Public Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public AccountMaintenance(int? accountPK = null)
        {
            // The designer controls must exist before any of the following steps touch them.
            InitializeComponent();

            // Order matters: _Account must be loaded before bindings and the error provider refer
            // to it, and the lookup's data source is set up before its EditValue is bound.
            this.InitializeData(accountPK);
            this.InitializeControl_BackupType();
            this.InitializeControlsDataBinding();
            // Change handlers are attached after binding; any change events raised while the form
            // is being built are later cleared in AccountMaintenance_Shown.
            this.InitializeControlsValidation();
            this.InitializeErrorProvider();
        }
        #endregion

        #region Private Member Variables
        /// <summary>
        /// The account being edited. Bindings, the error provider, the test workers, HasErrors,
        /// saving and RunNow all share this one instance.
        /// </summary>
        private Account _Account;
        /// <summary>
        /// True once any grouped editor changes after the form is shown or last saved; it drives
        /// the "Save Changes?" prompts in iRun_ItemClick and OnFormClosing.
        /// </summary>
        private bool IsModified;
        /// <summary>
        /// Replaced with the loaded list in InitializeControl_BackupType.
        /// </summary>
        private BindingList<BackupType> BackupTypeList = new BindingList<BackupType>();
        #endregion

        #region Event Procedures
        private void AccountMaintenance_Shown(object sender, EventArgs e)
        {
            // Discards any modification flag raised while controls were initialised and bound, so
            // only user edits count as unsaved changes.
            this.IsModified = false;
        }

        private void BaseEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.IsModified = true;
        }

        /// <summary>
        /// The worker is started before the modal dialog opens; ShowDialog then blocks while the
        /// dialog receives progress and completion events, and its Cancel event is forwarded to the
        /// worker's Cancel handler.
        /// </summary>
        private void cmdTestAccountSettings_Click(object sender, EventArgs e)
        {
            using (ProcessStatus _ProcessStatus = new ProcessStatus())
            {
                _ProcessStatus.Text = "Test Account Settings";

                using (TestAccountSettings _TestAccountSettings = new TestAccountSettings())
                {
                    _ProcessStatus.Cancel += new EventHandler(_TestAccountSettings.Cancel);
                    _TestAccountSettings.ProgressChanged += new ProgressChangedEventHandler(_ProcessStatus.ProgressChanged);
                    _TestAccountSettings.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_ProcessStatus.RunWorkerCompleted);
                    // The in-memory account is passed, so the test uses the values bound so far,
                    // whether or not they have been saved.
                    _TestAccountSettings.RunWorkerAsync(this._Account);
                }

                _ProcessStatus.ShowDialog(this);
            }
        }

        /// <summary>
        /// Same pattern as the account test, using the database test worker.
        /// </summary>
        private void cmdTestDatabaseSettings_Click(object sender, EventArgs e)
        {
            using (ProcessStatus _ProcessStatus = new ProcessStatus())
            {
                _ProcessStatus.Text = "Test Database Settings";

                using (TestDatabaseSettings _TestDatabaseSettings = new TestDatabaseSettings())
                {
                    _ProcessStatus.Cancel += new EventHandler(_TestDatabaseSettings.Cancel);
                    _TestDatabaseSettings.ProgressChanged += new ProgressChangedEventHandler(_ProcessStatus.ProgressChanged);
                    _TestDatabaseSettings.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_ProcessStatus.RunWorkerCompleted);
                    _TestDatabaseSettings.RunWorkerAsync(this._Account);
                }

                _ProcessStatus.ShowDialog(this);
            }
        }

        /// <summary>
        /// Same pattern as the account test, using the FTP test worker.
        /// </summary>
        private void cmdTestFtpSettings_Click(object sender, EventArgs e)
        {
            using (ProcessStatus _ProcessStatus = new ProcessStatus())
            {
                _ProcessStatus.Text = "Test FTP Settings";

                using (TestFTPSettings _TestFTPSettings = new TestFTPSettings())
                {
                    _ProcessStatus.Cancel += new EventHandler(_TestFTPSettings.Cancel);
                    _TestFTPSettings.ProgressChanged += new ProgressChangedEventHandler(_ProcessStatus.ProgressChanged);
                    _TestFTPSettings.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_ProcessStatus.RunWorkerCompleted);
                    _TestFTPSettings.RunWorkerAsync(this._Account);
                }

                _ProcessStatus.ShowDialog(this);
            }
        }

        /// <summary>
        /// Same pattern as the account test, using the local folder test worker.
        /// </summary>
        private void cmdTestLocalFolderSettings_Click(object sender, EventArgs e)
        {
            using (ProcessStatus _ProcessStatus = new ProcessStatus())
            {
                _ProcessStatus.Text = "Test Local Folder Settings";

                using (TestLocalFolderSettings _TestLocalFolderSettings = new TestLocalFolderSettings())
                {
                    _ProcessStatus.Cancel += new EventHandler(_TestLocalFolderSettings.Cancel);
                    _TestLocalFolderSettings.ProgressChanged += new ProgressChangedEventHandler(_ProcessStatus.ProgressChanged);
                    _TestLocalFolderSettings.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_ProcessStatus.RunWorkerCompleted);
                    _TestLocalFolderSettings.RunWorkerAsync(this._Account);
                }

                _ProcessStatus.ShowDialog(this);
            }
        }

        /// <summary>
        /// Same pattern as the account test, using the SMTP test worker.
        /// </summary>
        private void cmdTestSmtpSettings_Click(object sender, EventArgs e)
        {
            using (ProcessStatus _ProcessStatus = new ProcessStatus())
            {
                _ProcessStatus.Text = "Test SMTP Settings";

                using (TestSMTPSettings _TestSMTPSettings = new TestSMTPSettings())
                {
                    _ProcessStatus.Cancel += new EventHandler(_TestSMTPSettings.Cancel);
                    _TestSMTPSettings.ProgressChanged += new ProgressChangedEventHandler(_ProcessStatus.ProgressChanged);
                    _TestSMTPSettings.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_ProcessStatus.RunWorkerCompleted);
                    _TestSMTPSettings.RunWorkerAsync(this._Account);
                }

                _ProcessStatus.ShowDialog(this);
            }
        }

        private void iCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CancelAndClose();
        }

        private void iRun_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only pending edits trigger the prompt. The default button is Cancel, and Cancel does
            // nothing: the switch has no branch for it.
            if (this.IsModified)
            {
                DialogResult result = MessageBox.Show(this, "Save Changes?", "Run Now", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);

                switch (result)
                {
                    case DialogResult.No:
                        // No runs the service against the saved record; unsaved edits stay in the
                        // form.
                        this.RunNow();
                        break;
                    case DialogResult.Yes:
                        // SaveAndRun launches the service only if validation and saving both
                        // succeed.
                        this.SaveAndRun();
                        break;
                }
            }
            else
            {
                this.RunNow();
            }
        }

        private void iSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.SaveAndClose();
        }

        /// <summary>
        /// Only user-initiated closes with pending edits are questioned; closes from code or the
        /// system pass straight through.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            if (e.CloseReason == CloseReason.UserClosing && this.IsModified)
            {
                DialogResult result = MessageBox.Show(this, "Save Changes?", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);

                switch (result)
                {
                    case DialogResult.No:
                        // No lets the close continue and discards the edits.
                        break;
                    case DialogResult.Yes:
                        // SaveAndClose clears IsModified and calls Close again; that nested close
                        // finds IsModified false and does not prompt again.
                        this.SaveAndClose();
                        // If validation failed or the save threw, IsModified is still true, so the
                        // close is cancelled and the user can correct the form.
                        e.Cancel = this.IsModified;
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }
        #endregion

        #region Private Member Procedures
        private void CancelAndClose()
        {
            // Clearing the flag first stops OnFormClosing from asking to save the discarded edits.
            this.IsModified = false;
            this.Close();
        }

        /// <summary>
        /// Bindings normally push a value to _Account when the editor validates, so the focused
        /// editor may still hold uncommitted text; validating it here makes HasErrors and the save
        /// see the latest value.
        /// </summary>
        private void ForceValidation()
        {
            Control _Control = this.ActiveControl;

            // Follows the ActiveControl chain through nested containers to the innermost focused
            // control.
            while (_Control is ContainerControl)
            {
                _Control = ((ContainerControl)_Control).ActiveControl;
            }

            // A DevExpress text editor takes focus through an inner mask box, so the parent is the
            // BaseEdit that owns the binding.
            if (_Control is TextBoxMaskBox)
            {
                _Control = _Control.Parent;
            }

            if (_Control is BaseEdit)
            {
                ((BaseEdit)_Control).DoValidate();
            }
        }

        /// <summary>
        /// Checks the bound Account rather than the controls and records a message per failing
        /// editor, so every problem is shown at once. Errors are cleared first so fields fixed
        /// since the last attempt lose their marker.
        /// </summary>
        private bool HasErrors()
        {
            this.dxErrorProvider.ClearErrors();

            if (string.IsNullOrWhiteSpace(this._Account.Description))
            {
                this.dxErrorProvider.SetError(this.txtDescription, string.Format("The {0} field is required.", lblDescription.Text));
            }

            if (string.IsNullOrWhiteSpace(this._Account.ApiKey))
            {
                this.dxErrorProvider.SetError(this.txtApiKey, string.Format("The {0} field is required.", lblApiKey.Text));
            }

            // These bounds match the spin editors' limits in the designer: 0 to 32767 for the
            // purge and retry fields.
            if (this._Account.PurgeLogAfterDays < 0 || this._Account.PurgeLogAfterDays > Int16.MaxValue)
            {
                this.dxErrorProvider.SetError(this.spnPurgeLogAfterDays, string.Format("The {0} field must be between 0 and 32,767.", lblPurgeLogAfterDays.Text));
            }

            // A key of 0 is treated as no backup type chosen.
            if (this._Account.BackupTypeFK == 0)
            {
                this.dxErrorProvider.SetError(this.cboBackupTypeFK, string.Format("The {0} field is required.", lblBackupTypeFK.Text));
            }

            if (string.IsNullOrWhiteSpace(this._Account.DatabaseName))
            {
                this.dxErrorProvider.SetError(this.txtDatabaseName, string.Format("The {0} field is required.", lblDatabaseName.Text));
            }

            if (string.IsNullOrWhiteSpace(this._Account.FtpFolder))
            {
                this.dxErrorProvider.SetError(this.txtFtpFolder, string.Format("The {0} field is required.", lblFtpFolder.Text));
            }

            if (string.IsNullOrWhiteSpace(this._Account.FtpUserName))
            {
                this.dxErrorProvider.SetError(this.txtFtpUserName, string.Format("The {0} field is required.", lblFtpUserName.Text));
            }

            if (string.IsNullOrWhiteSpace(this._Account.FtpPassword))
            {
                this.dxErrorProvider.SetError(this.txtFtpPassword, string.Format("The {0} field is required.", lblFtpPassword.Text));
            }

            if (string.IsNullOrWhiteSpace(this._Account.LocalFolder))
            {
                this.dxErrorProvider.SetError(this.txtLocalFolder, string.Format("The {0} field is required.", lblLocalFolder.Text));
            }

            if (this._Account.PurgeLocalAfterDays < 0 || this._Account.PurgeLocalAfterDays > Int16.MaxValue)
            {
                this.dxErrorProvider.SetError(this.spnPurgeLocalAfterDays, string.Format("The {0} field must be between 0 and 32,767.", lblPurgeLocalAfterDays.Text));
            }

            // 24 * 30 = 720 hours, the spinner's maximum; for example, RunEveryHours 5 gives "The
            // Run Every field must be between 6 and 720."
            if (this._Account.RunEveryHours < 6 || this._Account.RunEveryHours > 24 * 30)
            {
                this.dxErrorProvider.SetError(this.spnRunEveryHours, string.Format("The {0} field must be between 6 and {1:#,0}.", lblRunEveryHours.Text, 24 * 30));
            }

            if (this._Account.RetryAfterMinutes < 0 || this._Account.RetryAfterMinutes > Int16.MaxValue)
            {
                this.dxErrorProvider.SetError(this.spnRetryAfterMinutes, string.Format("The {0} field must be between 0 and 32,767.", lblRetryAfterMinutes.Text));
            }
            // True if any SetError call above ran during this pass.
            return this.dxErrorProvider.HasErrors;
        }

        private void InitializeErrorProvider()
        {
            this.dxErrorProvider.DataSource = this._Account;
        }

        private void InitializeData(int? accountPK)
        {
            using (AccountBusinessObject _AccountBusinessObject = new AccountBusinessObject())
            {
                // A null result falls back to a fresh account, so _Account is never null for the
                // bindings and validation that follow.
                Account _Account = _AccountBusinessObject.GetAccount(accountPK);

                if (_Account == null)
                {
                    _Account = AccountBusinessObject.NewAccount();
                }

                this._Account = _Account;
            }
        }

        private void InitializeControl_BackupType()
        {
            using (BackupTypeBusinessObject _BackupTypeBusinessObject = new BackupTypeBusinessObject())
            {
                // Reads every backup type once and wraps the list in a BindingList for the lookup.
                this.BackupTypeList = new BindingList<BackupType>(_BackupTypeBusinessObject.GetAllBackupTypes().ToList());
                this.cboBackupTypeFK.Properties.DataSource = this.BackupTypeList;
            }

            this.cboBackupTypeFK.Properties.DataSource = this.BackupTypeList;
            // Description is shown, and BackupTypePK is the value written to Account.BackupTypeFK
            // through the binding.
            this.cboBackupTypeFK.Properties.DisplayMember = "Description";
            this.cboBackupTypeFK.Properties.ValueMember = "BackupTypePK";

            LookUpColumnInfoCollection _Columns = this.cboBackupTypeFK.Properties.Columns;
            // The popup shows Description and Inactive; AutoSearchColumnIndex 0 makes typed text
            // autocomplete against Description.
            _Columns.Add(new LookUpColumnInfo("Description", 0));
            _Columns.Add(new LookUpColumnInfo("Inactive", 0));

            this.cboBackupTypeFK.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            this.cboBackupTypeFK.Properties.SearchMode = SearchMode.AutoComplete;
            this.cboBackupTypeFK.Properties.AutoSearchColumnIndex = 0;
        }

        private void InitializeControlsDataBinding()
        {
            // Editors bind EditValue and check boxes bind Checked. Property names are strings, so
            // a misspelt name fails at run time rather than compile time.
            this.txtAccountPK.DataBindings.Add("EditValue", this._Account, "AccountPK");
            this.txtDescription.DataBindings.Add("EditValue", this._Account, "Description");
            this.txtApiKey.DataBindings.Add("EditValue", this._Account, "ApiKey");
            this.chkInactive.DataBindings.Add("Checked", this._Account, "Inactive");

            this.spnPurgeLogAfterDays.DataBindings.Add("EditValue", this._Account, "PurgeLogAfterDays");

            this.cboBackupTypeFK.DataBindings.Add("EditValue", this._Account, "BackupTypeFK");
            this.txtDatabaseName.DataBindings.Add("EditValue", this._Account, "DatabaseName");

            this.txtFtpFolder.DataBindings.Add("EditValue", this._Account, "FtpFolder");
            this.txtFtpUserName.DataBindings.Add("EditValue", this._Account, "FtpUserName");
            this.txtFtpPassword.DataBindings.Add("EditValue", this._Account, "FtpPassword");
            this.chkEnableSsl.DataBindings.Add("Checked", this._Account, "EnableSsl");

            this.txtLocalFolder.DataBindings.Add("EditValue", this._Account, "LocalFolder");
            this.spnPurgeLocalAfterDays.DataBindings.Add("EditValue", this._Account, "PurgeLocalAfterDays");

            this.txtSmtpServer.DataBindings.Add("EditValue", this._Account, "SmtpServer");
            this.spnSmtpPort.DataBindings.Add("EditValue", this._Account, "SmtpPort");
            this.txtSmtpUserName.DataBindings.Add("EditValue", this._Account, "SmtpUserName");
            this.txtSmtpPassword.DataBindings.Add("EditValue", this._Account, "SmtpPassword");

            this.txtEmailFrom.DataBindings.Add("EditValue", this._Account, "EmailFrom");
            this.chkSmtpEnableSsl.DataBindings.Add("Checked", this._Account, "SmtpEnableSsl");
            this.txtEmailTo.DataBindings.Add("EditValue", this._Account, "EmailTo");
            this.txtEmailBcc.DataBindings.Add("EditValue", this._Account, "EmailBcc");
            this.txtEmailCc.DataBindings.Add("EditValue", this._Account, "EmailCc");
            this.txtEmailSubject.DataBindings.Add("EditValue", this._Account, "EmailSubject");

            this.txtStartRunAt.DataBindings.Add("EditValue", this._Account, "StartRunAt");
            this.spnRunEveryHours.DataBindings.Add("EditValue", this._Account, "RunEveryHours");
            this.spnRetryAfterMinutes.DataBindings.Add("EditValue", this._Account, "RetryAfterMinutes");
        }
        /// <summary>
        /// Only editors placed directly inside a top-level GroupControl are hooked. An editor added
        /// outside a group, or nested deeper, would not set IsModified.
        /// </summary>
        private void InitializeControlsValidation()
        {
            foreach (GroupControl _GroupControl in Controls.OfType<GroupControl>())
            {
                foreach (Control _Control in _GroupControl.Controls)
                {
                    if (_Control is BaseEdit)
                    {
                        BaseEdit _BaseEdit = (BaseEdit)_Control;
                        _BaseEdit.EditValueChanged += new EventHandler(this.BaseEdit_EditValueChanged);
                    }
                }
            }
        }

        private void RunNow()
        {
            // Escapes the description for a quoted Windows command-line argument: backslashes
            // before a quote are doubled and the quote escaped, e.g. a\"b becomes a\\\"b.
            string _Description = _Account.Description ?? string.Empty;
            _Description = Regex.Replace(_Description, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so they do not escape the closing quote: C:\x\
            // becomes C:\x\\, which the service parses back to C:\x\.
            _Description = Regex.Replace(_Description, @"(\\+)$", @"$1$1");

            // The service is started in console mode for the account named by its description.
            // Shell execution with ErrorDialog lets Windows show its own launch error dialog,
            // parented to this form.
            ProcessStartInfo _ProcessStartInfo = new ProcessStartInfo()
            {
                Arguments = string.Format("--console --account \"{0}\" --pause", _Description),
                ErrorDialog = true,
                ErrorDialogParentHandle = this.Handle,
                FileName = "beltelio.service.exe",
                UseShellExecute = true,
                WindowStyle = ProcessWindowStyle.Normal,
            };

            try
            {
                // Does not wait for the process, so the form stays usable while the run proceeds.
                Process.Start(_ProcessStartInfo);
            }
            catch (Win32Exception ex)
            {
                // Start failures such as a missing executable surface here as a message box; the
                // form stays open.
                string _Message = string.Format("Error: {0}.", ex.Message);
                MessageBox.Show(this, _Message, "Run Now", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveAndClose()
        {
            // Commits the focused editor's pending text to _Account before it is checked.
            this.ForceValidation();

            if (this.HasErrors())
            {
                // The error provider marks the failing fields; the form stays open and IsModified
                // is unchanged, so closing will prompt again.
                return;
            }

            try
            {
                using (AccountBusinessObject _AccountBusinessObject = new AccountBusinessObject())
                {
                    _AccountBusinessObject.SaveAccount(this._Account);
                }

                // The flag is cleared before Close so OnFormClosing lets the form close without a
                // prompt.
                this.IsModified = false;
                this.Close();
            }
            catch (Exception ex)
            {
                // Only the innermost exception's message is shown; the outer wrappers are dropped.
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                string _Message = string.Format("Error: {0}.", ex.Message);
                MessageBox.Show(this, _Message, "Save and Close", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same validate-and-save sequence as SaveAndClose, except that on success the form stays
        /// open and the service is launched.
        /// </summary>
        private void SaveAndRun()
        {
            this.ForceValidation();

            if (this.HasErrors())
            {
                return;
            }

            try
            {
                using (AccountBusinessObject _AccountBusinessObject = new AccountBusinessObject())
                {
                    _AccountBusinessObject.SaveAccount(this._Account);
                }

                // Cleared before RunNow, so a later close does not ask to save changes that are
                // already stored.
                this.IsModified = false;
                this.RunNow();
            }
            catch (Exception ex)
            {
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                string _Message = string.Format("Error: {0}.", ex.Message);
                MessageBox.Show(this, _Message, "Save and Run", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
