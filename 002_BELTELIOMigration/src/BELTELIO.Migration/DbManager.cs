/*
 * Creates, migrates and compacts the SQLite database named by a connection string in the
 * application configuration. Each method looks up that connection string itself, so the methods
 * share no state. CreateDatabase and CompactDatabase turn the |DataDirectory| token into
 * AssemblyInfoHelper.CommonDataPath to get the file path. MigrateUp hands the connection string as
 * it stands to FluentMigrator, which runs the migrations found in this assembly.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using BELTELIO.Common;
using FluentMigrator.Runner;
using Microsoft.Extensions.DependencyInjection;

namespace BELTELIO.Migration
{
	public class DbManager
	{
		#region Methods (3) 

		/// <summary>
		/// Compacts in three steps: write a vacuumed copy to the path plus ".tmp" (data.db becomes
		/// data.db.tmp), close the connection, then put the copy in place of the original.
		/// </summary>
		public static void CompactDatabase(string connectionName)
		{
			var sourceConnectionStringSettings = ConfigurationManager.ConnectionStrings[connectionName];
			var sourceSqlConnectionStringBuilder = new SQLiteConnectionStringBuilder
			{ ConnectionString = sourceConnectionStringSettings.ConnectionString };
			string databaseFilePath = sourceSqlConnectionStringBuilder.DataSource.Replace("|DataDirectory|",
				AssemblyInfoHelper.CommonDataPath);
			string tempFilePath = databaseFilePath + ".tmp";
			// A temp file left over from an earlier run is removed, because VACUUM INTO refuses a
			// target file that already exists and is not empty.
			if (File.Exists(tempFilePath)) File.Delete(tempFilePath);
			using (var connection = new SQLiteConnection(sourceConnectionStringSettings.ConnectionString))
			{
				connection.Open();
				using (var command = new SQLiteCommand("VACUUM INTO @path", connection))
				{
					command.Parameters.AddWithValue("@path", tempFilePath);
					command.ExecuteNonQuery();
				}
			}
			// The write-ahead log and its index belong to the file that is replaced.
			foreach (var suffix in new[] { "", "-wal", "-shm" }) File.Delete(databaseFilePath + suffix);
			// The move runs only after the using block has closed the connection.
			File.Move(tempFilePath, databaseFilePath);
		}

		public static void CreateDatabase(string connectionName)
		{
			var connectionStringSettings = ConfigurationManager.ConnectionStrings[connectionName];
			var sqlConnectionStringBuilder = new SQLiteConnectionStringBuilder
			{ ConnectionString = connectionStringSettings.ConnectionString };
			string databaseFilePath = sqlConnectionStringBuilder.DataSource.Replace("|DataDirectory|",
				AssemblyInfoHelper.CommonDataPath);
			// An existing file is left as it is, so calling this again creates nothing.
			if (File.Exists(databaseFilePath)) return;
			SQLiteConnection.CreateFile(databaseFilePath);
		}

		public static void MigrateUp(string connectionName)
		{
			var connectionStringSettings = ConfigurationManager.ConnectionStrings[connectionName];
			var assembly = Assembly.GetExecutingAssembly();
			// LOOSE compatibility mode makes the SQLite generator skip expressions it cannot
			// express instead of throwing.
			var serviceProvider = new ServiceCollection()
				.AddFluentMigratorCore()
				.ConfigureRunner(rb => rb
					.AddSQLite(compatibilityMode: FluentMigrator.Runner.CompatibilityMode.LOOSE)
					.WithGlobalConnectionString(connectionStringSettings.ConnectionString)
					.ScanIn(assembly).For.Migrations().For.EmbeddedResources())
				.BuildServiceProvider(false);
			// The scope is disposed before the provider because the using statements unwind in
			// reverse order.
			using (serviceProvider)
			using (var scope = serviceProvider.CreateScope())
			{
				var runner = scope.ServiceProvider.GetRequiredService<IMigrationRunner>();
				// Applies, in version order, every migration not yet recorded in the runner's
				// version table.
				runner.MigrateUp();
			}
		}

		#endregion Methods 
	}
}
