/*
 * Migration 4 runs one embedded SQL script on upgrade and a paired script on rollback, and is
 * ordered after migration 3.
 */
using FluentMigrator;

namespace BELTELIO.Migration.v2_10
{
    [Migration(4)]
    public class Step1 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Execute.EmbeddedScript("v2_10_UpdateBackupType_Up.sql");
        }

        public override void Down()
        {
            Execute.EmbeddedScript("v2_10_UpdateBackupType_Down.sql");
        }
    }
}
