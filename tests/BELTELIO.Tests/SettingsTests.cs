/*
 * Tests for the account settings form: the connection tests behind its buttons and the import of
 * settings from a folder. Each test resets the database, saves the account "Tested" and opens
 * AccountMaintenance on it; Dispose closes the form. Helpers call the form's private click
 * handlers, set editor values and collect the lines the ProcessStatus window shows. A settings
 * test reports a "Started at" line, step lines ending "... Passed" or "... Failed", a "Completed
 * at" line and a closing verdict.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BELTELIO.Data.BusinessObjects;
using BELTELIO.Data.Models;
using BELTELIO.Service;
using BELTELIO.UI;
using BELTELIO.UI.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace BELTELIO.Tests
{
    [Collection("Servers")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Indexed by position below: 0 account, 1 database, 2 FTP, 3 local folder, 4 SMTP.
        /// </summary>
        private static readonly string[] TestButtons = { "cmdTestAccountSettings_Click", "cmdTestDatabaseSettings_Click", "cmdTestFtpSettings_Click", "cmdTestLocalFolderSettings_Click", "cmdTestSmtpSettings_Click" };

        private readonly Servers _servers;
        private readonly AccountMaintenance _maintenance;

        public SettingsTests(Servers servers)
        {
            _servers = servers;
            TestDatabase.Reset();
            var account = _servers.SaveAccount(_servers.NewAccount("Tested"));
            _maintenance = new AccountMaintenance(account.AccountPK);
            _maintenance.Show();
        }

        public void Dispose()
        {
            _maintenance.Dispose();
        }

        private string[] Test(string button)
        {
            // Runs the named click handler with the form as sender and returns the status lines it
            // produced.
            return FormDriver.ReadProcessStatus(() => FormDriver.Invoke(_maintenance, button, _maintenance, EventArgs.Empty));
        }

        private void Type(string editor, object value)
        {
            // Setting EditValue on the named editor stands in for typing into it.
            FormDriver.Get<BaseEdit>(_maintenance, editor).EditValue = value;
        }

        /// <summary>
        /// Imports a folder as the manager's Import Accounts does once the folder is chosen.
        /// </summary>
        private static string[] Import(string folder)
        {
            return FormDriver.ReadProcessStatus(() =>
            {
                using (var statusForm = new ProcessStatus())
                using (var process = new ProcessImportAccountSettings())
                {
                    // Handlers are wired before RunWorkerAsync so no progress or completion event
                    // is missed; ShowDialog then blocks while the worker runs.
                    statusForm.Cancel += process.Cancel;
                    process.ProgressChanged += statusForm.ProgressChanged;
                    process.RunWorkerCompleted += statusForm.RunWorkerCompleted;
                    process.RunWorkerAsync(folder);
                    statusForm.ShowDialog();
                }
            });
        }

        [Fact]
        public void EachSettingsTest_PassesAgainstTheServers()
        {
            foreach (var button in TestButtons)
            {
                var lines = Test(button);

                Assert.Contains("Started at", lines[0]);
                // Every line between the start line and the last two must be a passed step.
                Assert.All(lines.Skip(1).Take(lines.Length - 3), l => Assert.EndsWith("... Passed", l));
                Assert.Contains("Completed at", lines[lines.Length - 2]);
                Assert.Equal("Passed", lines.Last());
            }
            // The database test runs these three steps in this order.
            Assert.Equal(new[] { "Getting Backup Type... Passed", "Testing API Key... Passed", "Getting Usage... Passed" }, Test(TestButtons[1]).Skip(1).Take(3));
            Assert.Contains("Subject: BELTELIO Service SMTP Settings Test", _servers.Mails);

            // A folder whose name is escaped in the URI.
            Directory.CreateDirectory(Path.Combine(_servers.ApiFolder, "my backups"));
            // The space in "my backups" must be escaped in the FTP URI for the test to find the
            // folder.
            Type("txtFtpFolder", Servers.FtpFolder + "my backups/");
            Assert.Equal("Passed", Test(TestButtons[2]).Last());
        }

        [Fact]
        public void EachSettingsTest_FailsWithItsMessageOnAWrongSetting()
        {
            Type("txtApiKey", "BADKEY");
            // The account test's verdict carries the API call's failure text.
            Assert.Equal("Failed: CustomerApiSoapClient.VerifyKey() Failed", Test(TestButtons[0]).Last());
            // Takes the line just before the verdict: the failed key step.
            Assert.EndsWith("Testing API Key... Failed", Test(TestButtons[1]).Reverse().Skip(1).First());

            // The key is restored first so the database test gets past its key step to the name
            // check.
            Type("txtApiKey", Servers.ApiKey);
            Type("txtDatabaseName", "nodb");
            Assert.Equal("Failed: Database not found: nodb", Test(TestButtons[1]).Last());

            Type("txtFtpFolder", "ftp://127.0.0.1:2121/missing/");
            // The message names the server URL, not the missing subfolder.
            Assert.Equal("Failed: Folder Does Not Exist: ftp://127.0.0.1:2121/", Test(TestButtons[2]).Last());

            var missing = Path.Combine(_servers.Root, "missing");
            Type("txtLocalFolder", missing);
            Assert.Equal("Failed: Folder Does Not Exist: " + missing, Test(TestButtons[3]).Last());

            Type("spnSmtpPort", 2526);
            var smtp = Test(TestButtons[4]);
            // Only the first step and the "Failed: " prefix are checked, not the message text.
            Assert.EndsWith("... Failed", smtp[1]);
            Assert.StartsWith("Failed: ", smtp.Last());
        }

        [Fact]
        public void EachSettingsTest_RunAgain_ReportsItsOwnStartTime()
        {
            // Reads the form's private _Account field so the tests can be run on it directly.
            var account = FormDriver.Get<Account>(_maintenance, "_Account");
            var tests = new BaseSettingsTest[] { new TestAccountSettings(), new TestDatabaseSettings(), new TestFTPSettings(), new TestLocalFolderSettings(), new TestSMTPSettings() };
            var started = new string[tests.Length];
            for (var i = 0; i < tests.Length; i++)
            {
                var index = i;
                // The ?? keeps only the first progress message of each run, the "Started at" line.
                tests[i].ProgressChanged += (s, e) => started[index] = started[index] ?? e.UserState as string;
            }

            for (var run = 0; run < 2; run++)
            {
                // The second run starts a second later than the first.
                Thread.Sleep(1100);
                // Clearing lets the second run record its own first message.
                Array.Clear(started, 0, started.Length);
                foreach (var test in tests)
                {
                    test.RunWorkerAsync(account);
                    while (test.IsBusy)
                    {
                        // Pumping messages lets the progress and completion events queued to this
                        // thread arrive, and IsBusy clears only after that.
                        FormDriver.Pump();
                    }
                }
            }

            // Times must match the latest run's ProcessStarted; the 1.1 s pause makes a time kept
            // from the first run differ.
            Assert.Equal(tests.Select(t => t.TestName + " Started at " + t.TestResult.ProcessStarted.ToLongTimeString()), started);
        }

        [Fact]
        public void Import_CreatesInactiveAccountsAndSkipsAnExistingDescription()
        {
            var folder = Path.Combine(_servers.Root, "previous");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "BELTELIO.Service.exe.config"),
                "<configuration><system.net><mailSettings><smtp from=\"backup@example.com\"><network host=\"mail.example.com\" port=\"587\" userName=\"mailer\" password=\"secret\" /></smtp></mailSettings></system.net></configuration>");
            File.WriteAllText(Path.Combine(folder, "databases.xml"),
                "<databases>" +
                "<database Description=\"Imported\" APIKey=\"KEY1\" BackupType=\"Sql2008\" DatabaseName=\"db1\" FtpBackupFolder=\"ftp://example.com/_database/\" FtpUserName=\"u1\" FtpPassword=\"p1\" FtpEnableSsl=\"true\" LocalBackupFolder=\"/backups\" PurgeAfterDays=\"14\" Notify=\"admin@example.com\" />" +
                "<database Description=\"Tested\" APIKey=\"KEY2\" BackupType=\"Sql2012\" DatabaseName=\"db2\" FtpBackupFolder=\"ftp://example.com/\" FtpUserName=\"u2\" FtpPassword=\"p2\" LocalBackupFolder=\"/backups\" PurgeAfterDays=\"7\" Notify=\"admin@example.com\" />" +
                "</databases>");

            // The config supplies the SMTP fields and databases.xml two accounts, one of which
            // ("Tested") already exists.
            var lines = Import(folder);

            Assert.Equal("Passed", lines.Last());
            // The third line from the end is the account creation step; the two after it are the
            // completion line and the verdict.
            Assert.Equal("Creating Accounts... Passed", lines[lines.Length - 3]);
            using (var bo = new AccountBusinessObject())
            {
                var imported = bo.GetAccount("Imported");
                // An imported account is saved inactive, with each field mapped from the XML and
                // the config; the backup type is expected as key 3.
                Assert.Equal(
                    new object[] { true, "KEY1", 3, "db1", "ftp://example.com/_database/", "u1", "p1", true, "/backups", (short)14, "mail.example.com", 587, "mailer", "secret", "backup@example.com", "admin@example.com" },
                    new object[] { imported.Inactive, imported.ApiKey, imported.BackupTypeFK, imported.DatabaseName, imported.FtpFolder, imported.FtpUserName, imported.FtpPassword, imported.EnableSsl, imported.LocalFolder, imported.PurgeLocalAfterDays, imported.SmtpServer, imported.SmtpPort, imported.SmtpUserName, imported.SmtpPassword, imported.EmailFrom, imported.EmailTo });
                var existing = bo.GetAccount("Tested");
                // The existing account keeps its key and no second "Tested" is added, so the total
                // stays 2.
                Assert.Equal(Servers.ApiKey, existing.ApiKey);
                Assert.Equal(2, bo.GetAllAccounts().Count());
            }

            File.Delete(Path.Combine(folder, "databases.xml"));
            // Without databases.xml the import fails and names the missing path.
            Assert.Equal("Failed: File Not Found: " + Path.Combine(folder, "databases.xml"), Import(folder).Last());
            Directory.Delete(folder, true);
        }
    }
}
