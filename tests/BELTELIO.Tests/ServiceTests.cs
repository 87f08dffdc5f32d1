/*
 * Integration tests that run the backup service against the shared Servers fixture and check what
 * it leaves behind: exit codes, console output, downloaded files, stored logs and captured mails.
 * Each test starts from a fresh database and empty local and API folders. It saves accounts
 * through the fixture and then drives the service in one of three ways: as a console process,
 * through account objects and their private scheduling methods, or under mono-service with Unix
 * signals.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BELTELIO.Data.BusinessObjects;
using BELTELIO.Data.Models;
using BELTELIO.Service;
using Xunit;

namespace BELTELIO.Tests
{
    /// <summary>
    /// Sharing the "Servers" collection gives every test the same fixture instance, and xUnit runs
    /// the tests of one collection one at a time.
    /// </summary>
    [Collection("Servers")]
    public class ServiceTests
    {
        private readonly Servers _servers;

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test and
        /// leftover files or logs cannot change the counts asserted later.
        /// </summary>
        public ServiceTests(Servers servers)
        {
            _servers = servers;
            TestDatabase.Reset();
            foreach (var file in Directory.GetFiles(_servers.LocalFolder).Concat(Directory.GetFiles(_servers.ApiFolder)))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// ToArray reads all rows before the using block disposes the business object.
        /// </summary>
        private static Log[] GetLogs(int accountPK)
        {
            using (var bo = new LogBusinessObject())
            {
                return bo.GetAllLogs(accountPK).ToArray();
            }
        }

        [Fact]
        public void ConsoleRun_DownloadsTheBackupPurgesOldFilesAndLogsAndMails()
        {
            // A database name with capitals: the local backups are named in lower case.
            var account = _servers.NewAccount("Valid");
            account.DatabaseName = "TestDB";
            // Every 7 hours from 36 hours ago: the current run started an hour ago.
            var now = DateTime.Now;
            // Seconds are dropped so the minute-stamped file name can be predicted. Runs fall at
            // -36, -29, -22, -15, -8 and -1 hours, so the latest is StartRunAt + 35h.
            account.StartRunAt = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddHours(-36);
            account.RunEveryHours = 7;
            _servers.SaveAccount(account);
            var oldBackup = Path.Combine(_servers.LocalFolder, "testdb_201001010000.bak");
            File.WriteAllText(oldBackup, "old");
            // Forty days old, so the purge removes it and reports "SQL Backups Deleted: 1".
            File.SetLastWriteTime(oldBackup, DateTime.Now.AddDays(-40));
            var oldLog = new Log { AccountFK = account.AccountPK, LogType = 8, Results = "old run" };
            using (var bo = new LogBusinessObject())
            {
                // The first save stores the row and the second stores AddedOn moved forty days
                // back, which makes it the one purged account log.
                bo.SaveLog(oldLog);
                oldLog.AddedOn = DateTime.Now.AddDays(-40);
                bo.SaveLog(oldLog);
            }

            int exitCode;
            // The output and the exit code of the service process come back from RunService.
            var output = Servers.RunService("--console --account \"Valid\"", out exitCode);

            Assert.Equal(0, exitCode);
            Assert.Contains("SuccessAudit", output);
            // Single fails if the old backup survived or if more than one file arrived.
            var downloaded = Directory.GetFiles(_servers.LocalFolder).Single();
            // The stamp is the scheduled start of the current run (StartRunAt + 35h), not the
            // moment of download.
            Assert.Equal(string.Format("testdb_{0:yyyyMMddHHmm}.bak", account.StartRunAt.AddHours(35)), Path.GetFileName(downloaded));
            // Equal length with the source file in the API folder is the check that the download
            // is complete.
            Assert.Equal(new FileInfo(Path.Combine(_servers.ApiFolder, "TestDB_backup.bak")).Length, new FileInfo(downloaded).Length);
            var logs = GetLogs(account.AccountPK);
            Assert.DoesNotContain(logs, l => l.Results == "old run");
            var success = logs.Single(l => l.LogType == (short)LogType.Success);
            Assert.Contains("SQL Backups Deleted: 1", success.Results);
            Assert.Contains("Account Logs Deleted: 1", success.Results);
            using (var bo = new AccountBusinessObject())
            {
                // LastResult comes from the status list built over all accounts, of which there is
                // only this one.
                Assert.Equal(LogType.Success, AccountBusinessObject.GetAccountStatusList(bo.GetAllAccounts()).Single().LastResult);
            }
            Assert.Contains("Subject: DASP SQL Backup Completed: Valid", _servers.Mails);

            // A second run finds the FTP copy new and the local copy the same size: nothing to fetch.
            output = Servers.RunService("--console --account \"Valid\"", out exitCode);
            Assert.Contains("SQL Backup Process: Not Required", output);
            Assert.Contains("FTP Download Process: Not Required", output);
        }

        [Fact]
        public void ConsoleRun_WithARefusedKey_LogsTheFailureAndStillMails()
        {
            var account = _servers.NewAccount("Refused");
            // The fixture's API refuses this key, so the run stops at key verification.
            account.ApiKey = "BADKEY";
            account.EmailSubject = "Refused backup";
            _servers.SaveAccount(account);

            int exitCode;
            var output = Servers.RunService("--console --account \"Refused\"", out exitCode);

            // The exit code is not asserted here; only the failure audit in the output is.
            Assert.Contains("FailureAudit", output);
            var failure = GetLogs(account.AccountPK).Single(l => l.LogType == (short)LogType.Failure);
            Assert.Contains("VerifyKey() Failed", failure.Results);
            // Nothing is downloaded once the key check fails.
            Assert.Empty(Directory.GetFiles(_servers.LocalFolder));
            // On failure the mail subject is the account's EmailSubject followed by " Failed".
            Assert.Contains("Subject: Refused backup Failed", _servers.Mails);
        }

        [Fact]
        public void InvalidAccount_IsLoggedAsAnErrorAndNotLoaded()
        {
            var account = _servers.NewAccount("Invalid");
            // Together with the blank user name this gives two bad settings, and the error lists
            // them in the order FTP User Name, then Run Every Hours.
            account.RunEveryHours = 2;
            account.FtpUserName = " ";
            _servers.SaveAccount(account);
            _servers.SaveAccount(_servers.NewAccount("Loaded"));

            // Building the collection loads and validates the saved accounts; an invalid account
            // is left out and gets exactly one Error log.
            var accounts = new BELTELIOAccounts();

            Assert.Equal(new[] { "Loaded" }, accounts.Select(a => a.AccountDescription));
            var error = GetLogs(account.AccountPK).Single();
            Assert.Equal((short)LogType.Error, error.LogType);
            Assert.Contains("Invalid Settings: FTP User Name, Run Every Hours.", error.Results);
        }

        [Fact]
        public void Schedule_RunsWhenNoSuccessSinceThePreviousScheduledRun()
        {
            // RetryAfterMinutes = 30000 is 1,800,000 seconds, far above a day, so the retry
            // assertion at the end shows the cap.
            var account = new BELTELIOAccount(0, true) { ScheduleRunEveryHours = 24, RetryAfterMinutes = 30000 };
            // Calls a private, parameterless instance method of the account by reflection.
            Func<string, object> call = name => typeof(BELTELIOAccount).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(account, null);

            // A start still in the future is never due.
            account.ScheduleStartRunAt = DateTime.Now.AddHours(1);
            Assert.False((bool)call("IsExecuteDue"));

            // Runs every 24h from 73h ago fall at -73, -49, -25 and -1h, so the next is about
            // +23h: inside the next day, at the same time of day.
            account.ScheduleStartRunAt = DateTime.Now.AddDays(-3).AddHours(-1);
            Assert.True((bool)call("IsExecuteDue"));
            var next = (DateTime)call("GetNextScheduledRun");
            Assert.InRange(next, DateTime.Now, DateTime.Now.AddHours(24));
            Assert.Equal(account.ScheduleStartRunAt.TimeOfDay, next.TimeOfDay);

            // A success 23h before the next run is later than the previous scheduled run (next -
            // 24h), so nothing is due; at next - 25h it is older and a run is due.
            account.ScheduleLastRunSuccess = next.AddHours(-23);
            Assert.False((bool)call("IsExecuteDue"));
            account.ScheduleLastRunSuccess = next.AddHours(-25);
            Assert.True((bool)call("IsExecuteDue"));

            // A retry waits at most a day.
            Assert.Equal(86400, (int)call("GetSecondsUntilRetry"));
        }

        [Fact]
        public void Account_StoppedThenStartedAgain_RunsOnANewThread()
        {
            var saved = _servers.SaveAccount(_servers.NewAccount("Restarted"));
            // A separate account object is built on the saved key, so Start and Stop can be called
            // on it directly.
            var account = new BELTELIOAccount(saved.AccountPK, false) { AccountDescription = "Restarted" };

            account.Start();
            account.Stop();
            account.Start();
            account.Stop();

            // The reversed log list must read start, stop, start, stop: a Start after a Stop has
            // to succeed again.
            Assert.Equal(new[] { "Starting Restarted...Success!", "Stopping Restarted...Success!", "Starting Restarted...Success!", "Stopping Restarted...Success!" }, GetLogs(saved.AccountPK).Reverse().Select(l => l.Results));
        }

        [Fact]
        public void Maintenance_CompactsTheDatabaseAndKeepsTheData()
        {
            _servers.SaveAccount(_servers.NewAccount("Kept"));

            int exitCode;
            // The --maintenance switch compacts the database, and the saved account must still be
            // readable afterwards.
            var output = Servers.RunService("--maintenance", out exitCode);

            Assert.Equal(0, exitCode);
            Assert.Contains("Compacting Database...Success!", output);
            using (var bo = new AccountBusinessObject())
            {
                Assert.NotNull(bo.GetAccount("Kept"));
            }
        }

        [Fact]
        public void ServiceControl_PrintsTheErrorAndEnds()
        {
            int exitCode;
            var output = Servers.RunService("--start", out exitCode);

            // Mono has no service control manager; on Windows this starts the service.
            Assert.Equal(1, exitCode);
            // The text of the not-implemented exception is printed after "Error: ".
            Assert.Contains("Error: The method or operation is not implemented.", output);
        }

        [Fact]
        public void MonoService_RunsADueAccount_PausesContinuesAndStops()
        {
            var account = _servers.SaveAccount(_servers.NewAccount("Scheduled"));
            var lockFile = Path.Combine(_servers.Root, "service.lock");
            // With --no-daemon the process stays attached so the test can wait on it, and -l:
            // names the lock file that holds the process id signalled below.
            var info = new ProcessStartInfo("mono-service", string.Format("--no-daemon -l:\"{0}\" \"{1}\"", lockFile, Servers.InBin("beltelio.service.exe")))
            {
                WorkingDirectory = Servers.InBin(""),
                UseShellExecute = false,
            };
            // Each log reduced to its first line, in the reversed order the final assertion
            // expects.
            Func<string[]> results = () => GetLogs(account.AccountPK).Reverse().Select(l => l.Results.Split('\r', '\n')[0]).ToArray();
            // Sends a signal to the process id in the lock file, then polls every 200 ms for up to
            // 30 s until the expected log line shows; a timeout does not fail here, the final
            // assertion does.
            Action<string, string> signal = (name, expected) =>
            {
                Process.Start("kill", name + " " + File.ReadAllText(lockFile).Trim()).WaitForExit();
                var deadline = DateTime.Now.AddSeconds(30);
                while (!results().Contains(expected) && DateTime.Now < deadline)
                {
                    Thread.Sleep(200);
                }
            };
            using (var service = Process.Start(info))
            {
                // Up to 90 s for the scheduled run to finish and send its completion mail.
                var deadline = DateTime.Now.AddSeconds(90);
                while (!_servers.Mails.Contains("Completed: Scheduled") && DateTime.Now < deadline)
                {
                    Thread.Sleep(1000);
                }
                // The service maps USR1 to pause, USR2 to continue and TERM to stop.
                signal("-USR1", "Pausing Scheduled...Success!");
                signal("-USR2", "Continuing Scheduled...Success!");
                // The run before the pause counts: no second run follows the Continue.
                Thread.Sleep(3000);
                signal("-TERM", "Stopping Scheduled...Success!");
                Assert.True(service.WaitForExit(30000), "the service did not stop");
            }

            var logged = results();
            Assert.Equal(new[] { "Validating Scheduled...Success!", "Starting Scheduled...Success!", "Processing Scheduled...", "Pausing Scheduled...Success!", "Continuing Scheduled...Success!", "Stopping Scheduled...Success!" }, logged);
            // One downloaded file confirms a single run.
            Assert.Single(Directory.GetFiles(_servers.LocalFolder));
        }
    }
}
