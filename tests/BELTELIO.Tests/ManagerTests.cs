/*
 * UI tests that run the manager's real forms in-process through FormDriver, together with the
 * servers shared through the "Servers" collection fixture. Each test first resets the database,
 * sets up accounts and logs through the business objects, and then shows AccountList or
 * AccountMaintenance. The test clicks bar items, sets editor values and answers message boxes,
 * then checks both the database and the grid rows. Dispose closes every form a test left open.
 * Some tests start separate programs, either the manager executable or the service program, and
 * poll for their effects with WaitFor.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BELTELIO.Data.BusinessObjects;
using BELTELIO.Data.Models;
using BELTELIO.UI;
using BELTELIO.UI.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BELTELIO.Tests
{
    /// <summary>
    /// Joining the collection makes xUnit share the one Servers instance with this class and keeps
    /// these tests from running in parallel with other tests in the collection.
    /// </summary>
    [Collection("Servers")]
    public class ManagerTests : IDisposable
    {
        private readonly Servers _servers;

        public ManagerTests(Servers servers)
        {
            _servers = servers;
            TestDatabase.Reset();
        }

        public void Dispose()
        {
            // The list is copied first because disposing a form changes Application.OpenForms.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        private static AccountList ShowAccountList()
        {
            // Show is used rather than ShowDialog so the test keeps control, and the pump lets the
            // form handle the messages queued by showing it.
            var list = new AccountList();
            list.Show();
            FormDriver.Pump();
            return list;
        }

        private static void Click(Form form, string item)
        {
            // The bar item is found by its private field name, and the pump lets the click's
            // handlers finish before the test checks anything.
            FormDriver.Get<BarItem>(form, item).PerformClick();
            FormDriver.Pump();
        }

        private static void Type(Form form, string editor, object value)
        {
            // The value is set directly on the editor, without simulating keystrokes.
            FormDriver.Get<BaseEdit>(form, editor).EditValue = value;
        }

        private static Account GetAccount(string description)
        {
            using (var bo = new AccountBusinessObject())
            {
                return bo.GetAccount(description);
            }
        }

        /// <summary>
        /// Each round pumps for about 100 ms and then sleeps 200 ms. The condition is checked once
        /// more at the end, so the result reflects the state at the deadline.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int seconds)
        {
            var deadline = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < deadline)
            {
                FormDriver.Pump();
                Thread.Sleep(200);
            }
            return condition();
        }

        [Fact]
        public void Start_CreatesAndMigratesTheDatabase()
        {
            // With the database file gone, the manager has to create it and migrate it on its own.
            TestDatabase.Delete();
            var info = new System.Diagnostics.ProcessStartInfo("mono", "BELTELIO.UI.exe") { WorkingDirectory = Servers.InBin(""), UseShellExecute = false };
            using (var manager = System.Diagnostics.Process.Start(info))
            {
                try
                {
                    // First waits up to 60 seconds for the file to exist and be non-empty.
                    Assert.True(WaitFor(() => File.Exists(TestDatabase.FilePath) && new FileInfo(TestDatabase.FilePath).Length > 0, 60));
                    // The tables are there once the migrations have run.
                    Assert.True(WaitFor(() =>
                    {
                        try
                        {
                            return new BackupTypeBusinessObject().GetAllBackupTypes().Count() == 6;
                        }
                        catch (System.Data.Entity.Core.EntityException)
                        {
                            return false;
                        }
                    }, 60));
                    // The manager must still be running after the schema appears, and the finally
                    // block kills it in every case.
                    Assert.False(manager.HasExited);
                }
                finally
                {
                    manager.Kill();
                }
            }
        }

        [Fact]
        public void AccountList_ShowsTheAccountsWithTheirStatus()
        {
            var list = ShowAccountList();
            // Edit stays disabled while the grid has no rows.
            Assert.False(FormDriver.Get<BarItem>(list, "iEdit").Enabled);

            var active = _servers.SaveAccount(_servers.NewAccount("Active"));
            var inactive = _servers.NewAccount("Inactive");
            inactive.Inactive = true;
            _servers.SaveAccount(inactive);
            DataTests.SaveLog(active.AccountPK, LogType.Failure, "failed");
            Click(list, "iRefresh");

            var grid = FormDriver.Get<GridView>(list, "grvMain");
            Assert.Equal(2, grid.RowCount);
            var row = (AccountStatusModel)grid.GetRow(0);
            // The active account comes first. Its BackupTypeFK of 6 from NewAccount shows as "SQL
            // Server 2014", and its only log gives LastResult Failure.
            Assert.Equal(new object[] { "Active", "SQL Server 2014", AccountStatus.Active, LogType.Failure }, new object[] { row.Description, row.BackupType, row.Status, row.LastResult });
            Assert.Equal(AccountStatus.Inactive, ((AccountStatusModel)grid.GetRow(1)).Status);
            // Once rows are loaded, Edit becomes enabled.
            Assert.True(FormDriver.Get<BarItem>(list, "iEdit").Enabled);
        }

        [Fact]
        public void NewAccount_IsNotSavedWithAnEmptyRequiredField_ThenSavesOnceFilled()
        {
            var list = ShowAccountList();
            Click(list, "iNew");
            var maintenance = FormDriver.OpenForm<AccountMaintenance>();
            // Every field is filled except the description, so the first save should fail on that
            // field alone.
            Type(maintenance, "txtApiKey", "key");
            Type(maintenance, "cboBackupTypeFK", 3);
            Type(maintenance, "txtDatabaseName", "db");
            Type(maintenance, "txtFtpFolder", Servers.FtpFolder);
            Type(maintenance, "txtFtpUserName", "ftpuser");
            Type(maintenance, "txtFtpPassword", "ftppass");
            Type(maintenance, "txtLocalFolder", _servers.LocalFolder);

            Click(maintenance, "iSave");

            var errors = FormDriver.Get<DXErrorProvider>(maintenance, "dxErrorProvider");
            var description = FormDriver.Get<BaseEdit>(maintenance, "txtDescription");
            // Only the empty description carries the "field is required" error; the filled API key
            // has an empty error.
            Assert.Contains("field is required", errors.GetError(description));
            Assert.Equal(string.Empty, errors.GetError(FormDriver.Get<BaseEdit>(maintenance, "txtApiKey")));
            // The form stays open and nothing reaches the grid.
            Assert.False(maintenance.IsDisposed);
            Assert.Equal(0, FormDriver.Get<GridView>(list, "grvMain").RowCount);

            // The padding is trimmed on save, which is why the account is later found as "New".
            Type(maintenance, "txtDescription", "  New  ");
            Click(maintenance, "iSave");

            Assert.True(maintenance.IsDisposed);
            var saved = GetAccount("New");
            // The inactive flag and the 24 run hours are never typed in, so they come from the new
            // account's defaults.
            Assert.Equal(new object[] { 3, "db", false, (short)24 }, new object[] { saved.BackupTypeFK, saved.DatabaseName, saved.Inactive, saved.RunEveryHours });
            // After a successful save the form closes and the list reloads with the new row.
            Assert.Equal(1, FormDriver.Get<GridView>(list, "grvMain").RowCount);
        }

        [Fact]
        public void EditAccount_KeepsItsChanges_SavedOnClose()
        {
            _servers.SaveAccount(_servers.NewAccount("Edited"));
            var list = ShowAccountList();
            // The private double-click handler is called directly. The grid has only this one row,
            // so that account is the one opened.
            FormDriver.Invoke(list, "grvMain_DoubleClick", list, EventArgs.Empty);
            var maintenance = FormDriver.OpenForm<AccountMaintenance>();
            maintenance.Show();
            FormDriver.Pump();
            Assert.Equal("Edited", FormDriver.Get<BaseEdit>(maintenance, "txtDescription").EditValue);

            Type(maintenance, "txtDatabaseName", "otherdb");
            Type(maintenance, "chkInactive", true);
            // Yes with a required field empty: nothing is saved and the form stays open with the edits.
            Type(maintenance, "txtDescription", "");
            // Closing the form asks whether to save. Answering Yes while the description is empty
            // is expected to leave the form open and the database unchanged.
            FormDriver.AnswerMessageBox("Yes", maintenance.Close);
            Assert.False(maintenance.IsDisposed);
            Assert.Equal(Servers.DatabaseName, GetAccount("Edited").DatabaseName);

            Type(maintenance, "txtDescription", "Edited");
            // With the description filled in again, Yes saves and the form closes. The message box
            // caption is returned.
            var question = FormDriver.AnswerMessageBox("Yes", maintenance.Close);

            Assert.Equal("Close", question);
            var saved = GetAccount("Edited");
            Assert.Equal("otherdb", saved.DatabaseName);
            Assert.True(saved.Inactive);
            Assert.NotNull(saved.UpdatedOn);
            // The list picks up the saved inactive flag.
            Assert.Equal(AccountStatus.Inactive, ((AccountStatusModel)FormDriver.Get<GridView>(list, "grvMain").GetRow(0)).Status);
        }

        [Fact]
        public void DeleteAccount_AfterYes_RemovesItAndItsLogs()
        {
            var kept = _servers.SaveAccount(_servers.NewAccount("Kept"));
            var deleted = _servers.SaveAccount(_servers.NewAccount("Deleted"));
            DataTests.SaveLog(deleted.AccountPK, LogType.Success, "gone");
            var list = ShowAccountList();
            var grid = FormDriver.Get<GridView>(list, "grvMain");
            // Row handle 1 is the second row, the "Deleted" account.
            grid.FocusedRowHandle = 1;

            // Answering No leaves the account in place.
            FormDriver.AnswerMessageBox("No", () => Click(list, "iDelete"));
            Assert.NotNull(GetAccount("Deleted"));

            FormDriver.AnswerMessageBox("Yes", () => Click(list, "iDelete"));
            Assert.Null(GetAccount("Deleted"));
            using (var logs = new LogBusinessObject())
            {
                Assert.Empty(logs.GetAllLogs(deleted.AccountPK));
            }
            // After Yes, the grid reloads with only the kept account.
            Assert.Equal(new[] { "Kept" }, Enumerable.Range(0, grid.RowCount).Select(i => ((AccountStatusModel)grid.GetRow(i)).Description));
        }

        [Fact]
        public void AccountLogs_ListTheLogsNewestFirst()
        {
            var account = _servers.SaveAccount(_servers.NewAccount("Logged"));
            DataTests.SaveLog(account.AccountPK, LogType.Failure, "older");
            DataTests.SaveLog(account.AccountPK, LogType.Success, "newer");
            var list = ShowAccountList();

            // The Logs item opens LogList for the focused account, which is the only row.
            Click(list, "iLogs");

            var logs = FormDriver.OpenForm<LogList>();
            var grid = FormDriver.Get<GridView>(logs, "grvMain");
            Assert.Equal(new[] { "newer", "older" }, Enumerable.Range(0, grid.RowCount).Select(i => ((LogModel)grid.GetRow(i)).Results));
            Assert.Equal(LogType.Success, ((LogModel)grid.GetRow(0)).LogType);
            Assert.Contains("Logged", logs.Text);
        }

        [Fact]
        public void RunNow_StartsAConsoleRunOfTheAccountFromTheManagersFolder()
        {
            var account = _servers.SaveAccount(_servers.NewAccount("Run \"now\""));
            // Opens the maintenance form for an existing account by its key.
            var maintenance = new AccountMaintenance(account.AccountPK);
            maintenance.Show();
            FormDriver.Pump();
            // Without beltelio.service.exe in the current folder the error is shown.
            Environment.CurrentDirectory = _servers.Root;
            // From the temporary root, which has no service program, Run shows an error box with
            // the caption "Run Now". The working folder is then moved back to the output folder,
            // where the program exists.
            Assert.Equal("Run Now", FormDriver.AnswerMessageBox("OK", () => Click(maintenance, "iRun")));
            Environment.CurrentDirectory = Servers.InBin("");

            Click(maintenance, "iRun");

            // The run happens in another process, so the test polls up to 60 seconds for a success
            // log.
            Assert.True(WaitFor(() => new LogBusinessObject().GetAllLogs(account.AccountPK).Any(l => l.LogType == (short)LogType.Success), 60));
            // Exactly one backup file named after the test database is written to the account's
            // local folder.
            Assert.Single(Directory.GetFiles(_servers.LocalFolder, "testdb_*.bak"));
        }

        [Fact]
        public void ServiceMenu_ReloadsTheGridWhenTheServiceProgramEnds()
        {
            var account = _servers.SaveAccount(_servers.NewAccount("Started"));
            var list = ShowAccountList();
            var grid = FormDriver.Get<GridView>(list, "grvMain");
            // The toggle gives Failure, Success, Failure, Success for iStart, iStop, iRestart and
            // iUninstall. Each expected result therefore differs from the previous one, so a grid
            // that has not reloaded cannot pass.
            var logType = LogType.Success;

            foreach (var item in new[] { "iStart", "iStop", "iRestart", "iUninstall" })
            {
                // This is PerformClick without Click's pump; WaitFor pumps while it waits.
                FormDriver.Get<BarItem>(list, item).PerformClick();
                // What the service logs while the program runs shows once it has ended (under Mono it prints its error).
                logType = logType == LogType.Success ? LogType.Failure : LogType.Success;
                DataTests.SaveLog(account.AccountPK, logType, item);
                // The item name is passed as the assertion message, so a failure shows which menu
                // item it came from.
                Assert.True(WaitFor(() => ((AccountStatusModel)grid.GetRow(0)).LastResult == logType, 30), item);
            }
        }

        [Fact]
        public void MaintenanceMenu_CompactsTheDatabase()
        {
            var account = _servers.SaveAccount(_servers.NewAccount("Compacted"));
            // 200 logs of 4,000 characters each add roughly 800,000 characters of data. All of
            // them are deleted again, so the file keeps its size until it is compacted.
            for (var i = 0; i < 200; i++)
            {
                DataTests.SaveLog(account.AccountPK, LogType.Information, new string('x', 4000));
            }
            using (var logs = new LogBusinessObject())
            {
                foreach (var log in logs.GetAllLogs(account.AccountPK).ToList())
                {
                    logs.DeleteLog(log.LogPK);
                }
            }
            var before = new FileInfo(TestDatabase.FilePath).Length;
            var list = ShowAccountList();
            Environment.CurrentDirectory = _servers.Root;
            // As in the run test, without the service program in the working folder, Maintenance
            // shows an error box with the caption "Maintenance".
            Assert.Equal("Maintenance", FormDriver.AnswerMessageBox("OK", () => Click(list, "iMaintenance")));
            Environment.CurrentDirectory = Servers.InBin("");

            Click(list, "iMaintenance");

            // Success means the file shrank to less than a quarter of its size before compaction,
            // and the account row below survived.
            Assert.True(WaitFor(() => new FileInfo(TestDatabase.FilePath).Length < before / 4, 60));
            Assert.NotNull(GetAccount("Compacted"));
        }
    }
}
