/*
 * Adds a required boolean SmtpEnableSsl column to Account as migration 2, and removes it on
 * rollback.
 */
using FluentMigrator;

namespace BELTELIO.Migration.v2_02
{
    [Migration(2)]
    public class Step1 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The default of 0 fills existing rows, so the NOT NULL constraint holds for them.
            Alter.Table("Account").AddColumn("SmtpEnableSsl").AsBoolean().NotNullable().WithDefaultValue(0);
        }

        public override void Down()
        {
            Delete.Column("SmtpEnableSsl").FromTable("Account");
        }
    }
}
