/*
 * Builds the first version of a schema holding accounts, backup types and per-account log entries.
 * Up creates the Account, BackupType and Log tables, links them with two foreign keys, and seeds
 * five BackupType rows. Down removes the same objects in reverse dependency order. FluentMigrator
 * records the version from the attribute once Up succeeds.
 */
using System;
using FluentMigrator;

namespace BELTELIO.Migration.v1_0_00
{
	/// <summary>
	/// Version 1 puts this migration ahead of any higher-numbered migration when the runner applies
	/// them in ascending order.
	/// </summary>
	[Migration(1)]
	public class Step1 : FluentMigrator.Migration
	{
		#region Methods (2) 

		/// <summary>
		/// Foreign keys are dropped before the tables because a table still referenced by a
		/// constraint cannot be dropped; once both constraints are gone, the table order no longer
		/// matters.
		/// </summary>
		public override void Down()
		{
            Delete.ForeignKey("FK_Account_BackupType").OnTable("Account");
            Delete.ForeignKey("FK_Log_Account").OnTable("Log");
            Delete.Table("Account");
            Delete.Table("BackupType");
            Delete.Table("Log");
		}

		public override void Up()
		{
			// Account is created before BackupType exists, which works only because the constraint
			// on BackupTypeFK is added later, once both tables are in place.
			Create.Table("Account")
                .WithColumnPK("AccountPK")
                .WithColumn("Description").AsString(100).Nullable()
                .WithColumn("ApiKey").AsString(100).Nullable()
                .WithColumn("Inactive").AsBoolean().NotNullable()
                .WithColumn("PurgeLogAfterDays").AsInt16().NotNullable()
                .WithColumnFK("BackupTypeFK")
                .WithColumn("DatabaseName").AsString(100).Nullable()
                .WithColumn("FtpFolder").AsString(250).Nullable()
                .WithColumn("FtpUserName").AsString(100).Nullable()
                .WithColumn("FtpPassword").AsString(100).Nullable()
                .WithColumn("EnableSsl").AsBoolean().NotNullable()
                .WithColumn("LocalFolder").AsString(250).Nullable()
                .WithColumn("PurgeLocalAfterDays").AsInt16().NotNullable()
                .WithColumn("SmtpServer").AsString(100).Nullable()
                .WithColumn("SmtpPort").AsInt32().NotNullable()
                .WithColumn("SmtpUserName").AsString(100).Nullable()
                .WithColumn("SmtpPassword").AsString(100).Nullable()
                .WithColumn("EmailFrom").AsString(100).Nullable()
                .WithColumn("EmailTo").AsString(250).Nullable()
                .WithColumn("EmailBcc").AsString(250).Nullable()
                .WithColumn("EmailCc").AsString(250).Nullable()
                .WithColumn("EmailSubject").AsString(250).Nullable()
                .WithColumn("StartRunAt").AsDateTime().NotNullable()
                .WithColumn("RunEveryHours").AsInt16().NotNullable()
                .WithColumn("RetryAfterMinutes").AsInt16().NotNullable()
				.WithColumnsAddedUpdated();

			// Inactive is nullable here, unlike Account.Inactive, so the seed rows below can leave
			// it unset.
			Create.Table("BackupType")
                .WithColumnPK("BackupTypePK")
                .WithColumn("Description").AsString(100).Nullable()
                .WithColumn("ApiOperation").AsString(100).Nullable()
                .WithColumn("Inactive").AsBoolean().Nullable()
				.WithColumnsAddedUpdated();

			// Log gets no WithColumnsAddedUpdated call; its AddedOn column is declared explicitly,
			// and Results requests the largest string size.
			Create.Table("Log")
                .WithColumnPK("LogPK")
                .WithColumnFK("AccountFK")
                .WithColumn("AddedOn").AsDateTime().Nullable()
                .WithColumn("LogType").AsInt16().Nullable()
                .WithColumn("Results").AsString(int.MaxValue).Nullable();

			// Both constraints are created only after all three tables exist, so the table order
			// above is free.
			Create.ForeignKey("FK_Account_BackupType").FromTable("Account").ForeignColumn("BackupTypeFK")
				.ToTable("BackupType").PrimaryColumn("BackupTypePK");

			Create.ForeignKey("FK_Log_Account").FromTable("Log").ForeignColumn("AccountFK")
				.ToTable("Account").PrimaryColumn("AccountPK");

			// Each row calls DateTime.Now separately, so the local-time AddedOn values can differ
			// slightly between the five rows.
			Insert.IntoTable("BackupType").Row(new { Description = "SQL Server 2000", ApiOperation = "Sql2000", AddedOn = DateTime.Now });
			Insert.IntoTable("BackupType").Row(new { Description = "SQL Server 2005", ApiOperation = "Sql2005", AddedOn = DateTime.Now });
			Insert.IntoTable("BackupType").Row(new { Description = "SQL Server 2008", ApiOperation = "Sql2008", AddedOn = DateTime.Now });
			Insert.IntoTable("BackupType").Row(new { Description = "SQL Server 2008 R2", ApiOperation = "Sql2008R2", AddedOn = DateTime.Now });
			Insert.IntoTable("BackupType").Row(new { Description = "SQL Server 2012", ApiOperation = "Sql2012", AddedOn = DateTime.Now });
		}

		#endregion Methods 
	}
}
