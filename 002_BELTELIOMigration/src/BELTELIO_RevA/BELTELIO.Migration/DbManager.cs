using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using BELTELIO.Common;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Announcers;
using FluentMigrator.Runner.Initialization;
using FluentMigrator.Runner.Processors;
using FluentMigrator.Runner.Processors.SqlServer;

namespace BELTELIO.Migration
{
	public class DbManager
	{
		#region Methods (3) 

		public static void CompactDatabase(string connectionName)
		{
			var sourceConnectionStringSettings = ConfigurationManager.ConnectionStrings[connectionName];
			var sourceSqlConnectionStringBuilder = new SqlConnectionStringBuilder
			{ ConnectionString = sourceConnectionStringSettings.ConnectionString };
			string databaseFilePath = sourceSqlConnectionStringBuilder.DataSource.Replace("|DataDirectory|",
				AssemblyInfoHelper.CommonDataPath);
			string backupDatabaseFilePath = sourceConnectionStringSettings.ConnectionString.Replace(".sdf",
				".sdf.tmp");
			string tempFilePath = databaseFilePath + ".tmp";
			if (File.Exists(tempFilePath)) File.Delete(tempFilePath);
			using (var sqlCeEngine = new SqlCeEngine(sourceConnectionStringSettings.ConnectionString))
			{
				sqlCeEngine.Compact(backupDatabaseFilePath);
			}
			File.Delete(databaseFilePath);
			File.Move(tempFilePath, databaseFilePath);
		}

		public static void CreateDatabase(string connectionName)
		{
			var connectionStringSettings = ConfigurationManager.ConnectionStrings[connectionName];
			var sqlConnectionStringBuilder = new SqlConnectionStringBuilder
			{ ConnectionString = connectionStringSettings.ConnectionString };
			string databaseFilePath = sqlConnectionStringBuilder.DataSource.Replace("|DataDirectory|",
				AssemblyInfoHelper.CommonDataPath);
			if (File.Exists(databaseFilePath)) return;
			using (var sqlCeEngine = new SqlCeEngine(connectionStringSettings.ConnectionString))
			{
				sqlCeEngine.CreateDatabase();
			}
		}

		public static void MigrateUp(string connectionName)
		{
			var connectionStringSettings = ConfigurationManager.ConnectionStrings[connectionName];
			var sqlConnectionStringBuilder = new SqlConnectionStringBuilder();
			sqlConnectionStringBuilder.ConnectionString = connectionStringSettings.ConnectionString;
			var announcer = new TextWriterAnnouncer(s => { })
			{ ShowSql = true };
			var assembly = Assembly.GetExecutingAssembly();
			var runnerContext = new RunnerContext(announcer);
			var options = new ProcessorOptions
			{
				PreviewOnly = false, // set to true to not change the database
				Timeout = 60 // 60sec is a good default
			};
			var factory = new SqlServerCeProcessorFactory();
			var processor = factory.Create(connectionStringSettings.ConnectionString, announcer, options);
			var runner = new MigrationRunner(assembly, runnerContext, processor);
			runner.MigrateUp(true);
		}

		#endregion Methods 
	}
}
