/*
 * Gives each test a newly created and migrated database file under the common data path and
 * removes it with its write-ahead and shared-memory files; the assembly attribute stops tests
 * running in parallel on that one file.
 */
using System;
using System.IO;
using BELTELIO.Common;
using BELTELIO.Migration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BELTELIO.Tests
{
    /// <summary>
    /// A new, migrated database for each test, where the programs keep theirs.
    /// </summary>
    public static class TestDatabase
    {
        public const string ConnectionName = "beltelioConnectionString";

        public static string FilePath
        {
            get { return Path.Combine(AssemblyInfoHelper.CommonDataPath, "beltelio.db"); }
        }

        public static void Reset()
        {
            // DataDirectory must point at the common data path before the database is created.
            AppDomain.CurrentDomain.SetData("DataDirectory", AssemblyInfoHelper.CommonDataPath);
            Delete();
            DbManager.CreateDatabase(ConnectionName);
            DbManager.MigrateUp(ConnectionName);
        }

        public static void Delete()
        {
            // The suffixes cover the write-ahead log and shared-memory files kept beside the
            // database.
            foreach (var suffix in new[] { "", "-wal", "-shm" })
            {
                File.Delete(FilePath + suffix);
            }
        }
    }
}
