/*
 * Tests the data layer against the SQLite database that TestDatabase.Reset prepares before every
 * test. SaveAccount and SaveLog write rows through the business objects, and each test reads them
 * back through business objects or a raw SQLiteConnection on TestDatabase.FilePath. The tests
 * cover the applied migrations and seeded backup types, account insert then update, the status
 * list built from the newest log, deleting an account together with its logs, newest-first log
 * order, and compaction.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using BELTELIO.Data.BusinessObjects;
using BELTELIO.Data.Models;
using BELTELIO.Migration;
using Xunit;

namespace BELTELIO.Tests
{
    public class DataTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so this reset runs before every
        /// test and no test sees rows left by another.
        /// </summary>
        public DataTests()
        {
            TestDatabase.Reset();
        }

        /// <summary>
        /// Fills every field the save needs. BackupTypeFK 5 is expected to read back as "SQL Server
        /// 2012" in the status test. SaveAccount sets AccountPK on the object passed in, which is
        /// why the same object is returned and its key is read by callers.
        /// </summary>
        internal static Account SaveAccount(string description, bool inactive = false)
        {
            var account = AccountBusinessObject.NewAccount();
            account.Description = description;
            account.ApiKey = "key";
            account.Inactive = inactive;
            account.BackupTypeFK = 5;
            account.DatabaseName = "db";
            // Each business object lives only for one save and is disposed straight after it.
            using (var bo = new AccountBusinessObject())
            {
                bo.SaveAccount(account);
            }
            return account;
        }

        internal static void SaveLog(int accountPK, LogType logType, string results)
        {
            using (var bo = new LogBusinessObject())
            {
                // Log.LogType is stored as a short, so the enum is cast down.
                bo.SaveLog(new Log { AccountFK = accountPK, LogType = (short)logType, Results = results });
            }
        }

        [Fact]
        public void MigrateUp_CreatesTheSchemaAndSeedsSixBackupTypes()
        {
            using (var connection = new SQLiteConnection("data source=" + TestDatabase.FilePath))
            {
                connection.Open();
                // group_concat joins the Version column of VersionInfo, so "1,2,3,4" means exactly
                // four migrations were recorded, in that row order.
                var versions = new SQLiteCommand("SELECT group_concat(Version) FROM VersionInfo", connection).ExecuteScalar();
                Assert.Equal("1,2,3,4", versions);
            }
            using (var bo = new BackupTypeBusinessObject())
            {
                var types = bo.GetAllBackupTypes().ToList();
                Assert.Equal(6, types.Count);
                // Backup types are also looked up by a short code, for example "sql2014" gives the
                // description "SQL Server 2014".
                Assert.Equal("SQL Server 2014", bo.GetBackupType("sql2014").Description);
            }
            // A second run finds nothing to do.
            DbManager.MigrateUp(TestDatabase.ConnectionName);
        }

        [Fact]
        public void SaveAccount_AddsThenUpdatesAndReadsBackWithBackupType()
        {
            var account = AccountBusinessObject.NewAccount();
            account.Description = "  Main site  ";
            account.ApiKey = "key";
            account.BackupTypeFK = 6;
            using (var bo = new AccountBusinessObject())
            {
                bo.SaveAccount(account);
            }
            Assert.NotEqual(0, account.AccountPK);
            Assert.Equal("Main site", account.Description);

            // This is a new object with the existing key rather than the one that was saved, so
            // saving it must update the existing row. AddedOn and StartRunAt are copied over, and
            // BackupTypeFK 2 is expected to read back as "SQL Server 2005".
            var changed = new Account { AccountPK = account.AccountPK, Description = "Renamed", BackupTypeFK = 2, AddedOn = account.AddedOn, StartRunAt = account.StartRunAt, RunEveryHours = 12 };
            using (var bo = new AccountBusinessObject())
            {
                bo.SaveAccount(changed);
            }

            using (var bo = new AccountBusinessObject())
            {
                var saved = bo.GetAccount("Renamed");
                Assert.Equal(account.AccountPK, saved.AccountPK);
                Assert.Equal("SQL Server 2005", saved.BackupType.Description);
                Assert.Equal((short)12, saved.RunEveryHours);
                Assert.NotNull(saved.AddedOn);
                Assert.NotNull(saved.UpdatedOn);
                // The old description is gone, which shows the second save replaced the row
                // instead of adding another one.
                Assert.Null(bo.GetAccount("Main site"));
            }
        }

        [Fact]
        public void GetAccountStatusList_TakesTheNewestLogAndTheStatus()
        {
            var active = SaveAccount("Active");
            var inactive = SaveAccount("Inactive", true);
            SaveLog(active.AccountPK, LogType.Failure, "first");
            // The pause keeps the two log times more than a second apart, so the success log is
            // clearly the newest.
            System.Threading.Thread.Sleep(1100);
            SaveLog(active.AccountPK, LogType.Success, "second");

            using (var bo = new AccountBusinessObject())
            {
                var list = AccountBusinessObject.GetAccountStatusList(bo.GetAllAccounts()).ToList();
                var a = list.Single(x => x.AccountPK == active.AccountPK);
                var i = list.Single(x => x.AccountPK == inactive.AccountPK);
                Assert.Equal(AccountStatus.Active, a.Status);
                Assert.Equal(LogType.Success, a.LastResult);
                Assert.NotNull(a.LastRun);
                Assert.Equal("SQL Server 2012", a.BackupType);
                Assert.Equal(AccountStatus.Inactive, i.Status);
                // An account that has no logs reports LogType.Unknown and a null LastRun.
                Assert.Equal(LogType.Unknown, i.LastResult);
                Assert.Null(i.LastRun);
                // The inactive account is left out, so only the active key remains.
                Assert.Equal(new[] { active.AccountPK }, bo.GetActiveAccounts().Select(x => x.AccountPK));
            }
        }

        [Fact]
        public void DeleteAccount_RemovesItsLogs()
        {
            var kept = SaveAccount("Kept");
            var deleted = SaveAccount("Deleted");
            SaveLog(kept.AccountPK, LogType.Success, "kept");
            SaveLog(deleted.AccountPK, LogType.Success, "gone");

            using (var bo = new AccountBusinessObject())
            {
                bo.DeleteAccount(deleted.AccountPK);
            }

            using (var bo = new AccountBusinessObject())
            using (var logs = new LogBusinessObject())
            {
                Assert.Null(bo.GetAccount(deleted.AccountPK));
                // Deleting the account also removed its logs.
                Assert.Empty(logs.GetAllLogs(deleted.AccountPK));
                var keptLog = logs.GetAllLogs(kept.AccountPK).Single();

                // A repeated delete request finds nothing left to delete.
                bo.DeleteAccount(deleted.AccountPK);
                // The log is deleted twice to show that a second delete of a key that is already
                // gone does not throw.
                logs.DeleteLog(keptLog.LogPK);
                logs.DeleteLog(keptLog.LogPK);
                Assert.Empty(logs.GetAllLogs(kept.AccountPK));
            }
        }

        [Fact]
        public void GetLogList_GivesNewestFirstWithTheAccountDescription()
        {
            var account = SaveAccount("Logged");
            SaveLog(account.AccountPK, LogType.Information, "older");
            // Both logs are saved with no pause between them, yet the list is still expected with
            // the later one first.
            SaveLog(account.AccountPK, LogType.Error, "newer");

            using (var bo = new LogBusinessObject())
            {
                var list = LogBusinessObject.GetLogList(bo.GetAllLogs(account.AccountPK)).ToList();
                Assert.Equal(new[] { "newer", "older" }, list.Select(l => l.Results));
                Assert.Equal(LogType.Error, list[0].LogType);
                Assert.All(list, l => Assert.Equal("Logged", l.AccountDescription));
            }
        }

        [Fact]
        public void CompactDatabase_KeepsTheData()
        {
            var account = SaveAccount("Compacted");
            SaveLog(account.AccountPK, LogType.Success, "kept");

            // Compaction runs on the same database file the business objects use, so the saved
            // rows must survive it.
            DbManager.CompactDatabase(TestDatabase.ConnectionName);

            using (var logs = new LogBusinessObject())
            {
                Assert.Equal("kept", logs.GetAllLogs(account.AccountPK).Single().Results);
            }
            // No ".tmp" file is left next to the database after compaction.
            Assert.False(System.IO.File.Exists(TestDatabase.FilePath + ".tmp"));
        }
    }
}
