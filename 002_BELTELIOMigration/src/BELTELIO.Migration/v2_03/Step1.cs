/*
 * Migration 3 adds two ascending non-clustered indexes, on Account.BackupTypeFK and Log.AccountFK,
 * and its rollback drops them by name.
 */
using System;
using System.Linq;
using FluentMigrator;

namespace BELTELIO.Migration.v2_03
{
    [Migration(3)]
    public class Step1 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Create.Index("FK_BackupType").OnTable("Account").OnColumn("BackupTypeFK").Ascending().WithOptions().NonClustered();
            Create.Index("FK_Account").OnTable("Log").OnColumn("AccountFK").Ascending().WithOptions().NonClustered();
        }

        public override void Down()
        {
            // Down must use the same index names and tables as Up, or the rollback cannot find
            // them.
            Delete.Index("FK_BackupType").OnTable("Account");
            Delete.Index("FK_Account").OnTable("Log");
        }
    }
}
