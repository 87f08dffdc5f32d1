/*
 * Shows every account with its current backup status in a read-only grid and runs account, service
 * and update actions from the menu and toolbar. InitializeGrid is the one reload path: it rebuilds
 * the bound list from the business object and then resets the toolbar buttons. It runs on
 * construction, on Refresh, after a maintenance or log form closes, and after each service
 * command. The focused row is cached in SelectedAccount, which the edit, delete and log actions
 * read. Service commands launch the service executable elevated with a command-line switch, and
 * Start, Stop, Restart and Uninstall reload the grid again when that process exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.ComponentModel;
using System.Diagnostics;
using BELTELIO.Common;
using BELTELIO.Data;
using BELTELIO.Data.BusinessObjects;
using BELTELIO.Data.Models;
using BELTELIO.UI.Forms;
using wyDay.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace BELTELIO.UI
{
    public partial class AccountList : XtraForm
    {
        /// <summary>
        /// Bound to the grid. It is replaced with a new list on every reload rather than updated in
        /// place.
        /// </summary>
        private BindingList<AccountStatusModel> AccountStatusList = new BindingList<AccountStatusModel>();

        /// <summary>
        /// Updated from the focused row whenever focus moves. It starts as an empty model, so it is
        /// not null before any row is focused. Edit, Delete, Logs and double-click read its
        /// AccountPK.
        /// </summary>
        private AccountStatusModel SelectedAccount = new AccountStatusModel();


        public AccountList()
        {
            InitializeComponent();
            // Must run after InitializeComponent because it writes to the grid and toolbar items
            // that the designer code creates.
            InitializeGrid();

            // Display the assembly title in the caption of the form.
            Text = AssemblyInfoHelper.ApplicationTitle;
        }


        #region Private Methods

        /// <summary>	
        /// Returns the AccountStatusModel object for the current selected row.	
        /// </summary>	
        private static AccountStatusModel GetSelectedRow(GridView view)
        {
            // GetRow returns the object bound to the handle. When it returns null, the cast also
            // yields null, which the double-click handler checks for.
            return (AccountStatusModel)view.GetRow(view.FocusedRowHandle);
        }

        private void InitializeGrid()
        {
            // Retreive all of the accounts and their current status.
            using (AccountBusinessObject bo = new AccountBusinessObject())
            {
                // ToList copies the status rows into a list while the business object is still
                // open. The grid then binds to that list, not to the source sequence.
                IList<AccountStatusModel> statusList = AccountBusinessObject.GetAccountStatusList(bo.GetAllAccounts()).ToList();
                AccountStatusList = new BindingList<AccountStatusModel>(statusList);
                // Assigning a new DataSource makes the grid rebind to the fresh rows, dropping the
                // previous list.
                grdAccountList.DataSource = AccountStatusList;
            }

            // Initial toolbar controls state.
            InitializeToolbar();
        }

        private void InitializeToolbar()
        {
            // RowCount is read after the data source is set, so this must run after binding. For
            // example, with zero accounts Edit, Delete and Logs are disabled. New and Import are
            // never changed here.
            bool accountsFound = grdAccountList.MainView.RowCount > 0;
            iDelete.Enabled = accountsFound;
            iEdit.Enabled = accountsFound;
            iLogs.Enabled = accountsFound;
        }

        #endregion


        #region Event Handlers

        /// <summary>
        /// Shared by New, Edit and double-click, so every maintenance window refreshes the grid
        /// when it closes.
        /// </summary>
        private void accountMaintenance_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reload account grid.
            InitializeGrid();
        }

        private void grvMain_DoubleClick(object sender, EventArgs e)
        {
            // Edit account.
            if (SelectedAccount != null)
            {
                // The maintenance form is modeless, so this handler returns at once and the reload
                // happens through FormClosed.
                AccountMaintenance maintenance = new AccountMaintenance(SelectedAccount.AccountPK);
                maintenance.FormClosed += new FormClosedEventHandler(accountMaintenance_FormClosed);
                maintenance.Show();
            }
        }

        private void grvMain_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Save selected account.
            SelectedAccount = GetSelectedRow((GridView)sender);
        }

        private void iCheckForUpdates_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each click advances or aborts the updater depending on its current stage. For
            // example, a click while it is checking cancels the check, and a click once an update
            // is available installs it. In any other stage the click shows the updater icon and
            // starts a new check.
            switch (automaticUpdater.UpdateStepOn)
            {
                case UpdateStepOn.Checking:
                case UpdateStepOn.DownloadingUpdate:
                case UpdateStepOn.ExtractingUpdate:
                    automaticUpdater.Cancel();
                    break;

                case UpdateStepOn.UpdateAvailable:
                case UpdateStepOn.UpdateDownloaded:
                case UpdateStepOn.UpdateReadyToInstall:
                    automaticUpdater.InstallNow();
                    break;

                default:
                    automaticUpdater.Visible = true;
                    automaticUpdater.ForceCheckForUpdate();
                    break;
            }
        }
        
        private void iDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Uses the cached SelectedAccount. The button is only enabled when the grid has rows.
            string message = string.Format("Do you really want to permanently delete the ({0}) {1} account and all of it's associated logs?", SelectedAccount.AccountPK, SelectedAccount.Description);
            // Button2 makes No the default, so pressing Enter does not delete.
            DialogResult result = MessageBox.Show(this, message,  "Delete Account", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                try
                {
                    using (AccountBusinessObject bo = new AccountBusinessObject())
                    {
                        bo.DeleteAccount(SelectedAccount.AccountPK);
                    }
                    // Reloads only after a successful delete. On failure the grid keeps its
                    // current rows.
                    InitializeGrid();
                }
                catch (Exception ex)
                {
                    // Get the last exception message.
                    while (ex.InnerException != null)
                    {
                        // Walks to the innermost exception so the dialog shows the root message
                        // instead of a wrapper's.
                        ex = ex.InnerException;
                    }

                    string error = string.Format("Error: {0}.", ex.Message);
                    MessageBox.Show(this, error, "Delete Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void iEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Edit account.
            AccountMaintenance maintenance  = new AccountMaintenance(SelectedAccount.AccountPK);
            maintenance.FormClosed += new FormClosedEventHandler(accountMaintenance_FormClosed);
            maintenance.Show();
        }

        private void iExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Application.Exit closes all open forms, including any modeless maintenance or log
            // windows.
            Application.Exit();
        }

        private void iImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = string.Format("Select the directory where the previous version of {0} was installed.", AssemblyInfoHelper.Product);
                // Browsing starts at Program Files. New Folder is hidden because an existing
                // install directory is expected.
                dialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                dialog.ShowNewFolderButton = false;
                DialogResult result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    using (ProcessStatus statusForm = new ProcessStatus())
                    {
                        statusForm.Text = "Import Account Settings";
                        using (ProcessImportAccountSettings process = new ProcessImportAccountSettings())
                        {
                            // Handlers are wired before RunWorkerAsync so progress and completion
                            // reach the status form. The status form's Cancel event is routed to
                            // the import process.
                            statusForm.Cancel += new EventHandler(process.Cancel);
                            process.ProgressChanged += new ProgressChangedEventHandler(statusForm.ProgressChanged);
                            process.RunWorkerCompleted += new RunWorkerCompletedEventHandler(statusForm.RunWorkerCompleted);
                            // The chosen folder is passed as the worker's argument.
                            process.RunWorkerAsync(dialog.SelectedPath);
                        }
                        // ShowDialog blocks here until the status form closes. The grid is then
                        // reloaded whatever the import's outcome.
                        statusForm.ShowDialog(this);
                    }
                    InitializeGrid();
                }
            }
        }

        private void iInstall_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // Runs the service executable with the install switch. UseShellExecute with the runas
            // verb asks Windows for elevation, and ErrorDialog shows the system error dialog over
            // this form if the launch fails.
            startInfo.Arguments = "--install --pause";
            startInfo.ErrorDialog = true;
            startInfo.ErrorDialogParentHandle = this.Handle;
            startInfo.FileName = "beltelio.service.exe";
            startInfo.UseShellExecute = true;
            startInfo.Verb = "runas";
            startInfo.WindowStyle = ProcessWindowStyle.Normal;
            try
            {
                // A Win32Exception, for example when the user declines elevation, is shown in a
                // message box instead of propagating.
                Process.Start(startInfo);
            }
            catch (Win32Exception ex)
            {
                string error = string.Format("Error: {0}.", ex.Message);
                MessageBox.Show(this, error, "Install Service", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reloads right after launching, without waiting for the service program to finish.
            // Unlike Start, Stop, Restart and Uninstall, this command attaches no Exited handler.
            InitializeGrid();
        }
        
        private void iLogs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the logs modeless for the cached account. Closing that window reloads the
            // grid.
            LogList logList = new LogList(SelectedAccount.AccountPK);
            logList.FormClosed += new FormClosedEventHandler(logList_FormClosed);
            logList.Show();
        }

        private void iMaintenance_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // Same elevated launch as Install, with the maintenance switch. It also has no Exited
            // handler, so only the immediate reload below runs.
            startInfo.Arguments = "--maintenance --pause";
            startInfo.ErrorDialog = true;
            startInfo.ErrorDialogParentHandle = this.Handle;
            startInfo.FileName = "beltelio.service.exe";
            startInfo.UseShellExecute = true;
            startInfo.Verb = "runas";
            startInfo.WindowStyle = ProcessWindowStyle.Normal;
            try
            {
                Process.Start(startInfo);
            }
            catch (Win32Exception ex)
            {
                string error = string.Format("Error: {0}.", ex.Message);
                MessageBox.Show(this, error, "Maintenance", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            InitializeGrid();
        }


        private void iNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the maintenance form without an account key, unlike Edit, which passes the
            // selected account's key.
            AccountMaintenance maintenance = new AccountMaintenance(null);
            maintenance.FormClosed += new FormClosedEventHandler(accountMaintenance_FormClosed);
            maintenance.Show();
        }

        private void iRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            InitializeGrid();
        }
        
        private void iRestart_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // Same elevated launch pattern as the other service commands, with the restart switch.
            startInfo.Arguments = "--restart --pause";
            startInfo.ErrorDialog = true;
            startInfo.ErrorDialogParentHandle = this.Handle;
            startInfo.FileName = "beltelio.service.exe";
            startInfo.UseShellExecute = true;
            startInfo.Verb = "runas";
            startInfo.WindowStyle = ProcessWindowStyle.Normal;
            try
            {
                Process process = Process.Start(startInfo);
                // SynchronizingObject makes Exited run on this form's UI thread, so
                // serviceProcess_Exited can touch the grid. EnableRaisingEvents is set last, after
                // the handler is attached.
                process.SynchronizingObject = this;
                process.Exited += new EventHandler(serviceProcess_Exited);
                process.EnableRaisingEvents = true;
            }
            catch (Win32Exception ex)
            {
                string error = string.Format("Error: {0}.", ex.Message);
                MessageBox.Show(this, error, "Restart Service", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This reload runs right after launch. The Exited handler reloads again once the
            // service program finishes.
            InitializeGrid();
        }
        
        private void iStart_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // Same elevated launch with the start switch. The status shown by the immediate reload
            // may predate the service actually starting.
            startInfo.Arguments = "--start --pause";
            startInfo.ErrorDialog = true;
            startInfo.ErrorDialogParentHandle = this.Handle;
            startInfo.FileName = "beltelio.service.exe";
            startInfo.UseShellExecute = true;
            startInfo.Verb = "runas";
            startInfo.WindowStyle = ProcessWindowStyle.Normal;
            try
            {
                Process process = Process.Start(startInfo);
                process.SynchronizingObject = this;
                process.Exited += new EventHandler(serviceProcess_Exited);
                process.EnableRaisingEvents = true;
            }
            catch (Win32Exception ex)
            {
                string error = string.Format("Error: {0}.", ex.Message);
                MessageBox.Show(this, error, "Start Service", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            InitializeGrid();
        }

        private void iStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // Same elevated launch with the stop switch. The Exited handler refreshes the grid
            // after the stop completes.
            startInfo.Arguments = "--stop --pause";
            startInfo.ErrorDialog = true;
            startInfo.ErrorDialogParentHandle = this.Handle;
            startInfo.FileName = "beltelio.service.exe";
            startInfo.UseShellExecute = true;
            startInfo.Verb = "runas";
            startInfo.WindowStyle = ProcessWindowStyle.Normal;
            try
            {
                Process process = Process.Start(startInfo);
                process.SynchronizingObject = this;
                process.Exited += new EventHandler(serviceProcess_Exited);
                process.EnableRaisingEvents = true;
            }
            catch (Win32Exception ex)
            {
                string error = string.Format("Error: {0}.", ex.Message);
                MessageBox.Show(this, error, "Stop Service", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            InitializeGrid();
        }

        private void iUninstall_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // Same elevated launch with the uninstall switch. The grid reloads both now and when
            // the process exits.
            startInfo.Arguments = "--uninstall --pause";
            startInfo.ErrorDialog = true;
            startInfo.ErrorDialogParentHandle = this.Handle;
            startInfo.FileName = "beltelio.service.exe";
            startInfo.UseShellExecute = true;
            startInfo.Verb = "runas";
            startInfo.WindowStyle = ProcessWindowStyle.Normal;
            try
            {
                Process process = Process.Start(startInfo);
                process.SynchronizingObject = this;
                process.Exited += new EventHandler(serviceProcess_Exited);
                process.EnableRaisingEvents = true;
            }
            catch (Win32Exception ex)
            {
                string error = string.Format("Error: {0}.", ex.Message);
                MessageBox.Show(this, error, "Uninstall Service", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            InitializeGrid();
        }

        private void logList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reload account grid.
            InitializeGrid();
        }

        /// <summary>
        /// Runs on the UI thread because each launching handler sets SynchronizingObject to this
        /// form.
        /// </summary>
        private void serviceProcess_Exited(object sender, EventArgs e)
        {
            // Reload account grid once the service program has done its work.
            InitializeGrid();
        }

        #endregion
    }
}
