/*
 * Flat status view of an account, with a helper that turns a nullable inactive flag into the
 * AccountStatus enum.
 */
using System;

namespace BELTELIO.Data.Models
{
    public enum AccountStatus
    {
        Active = 0,
        Inactive = 1,
    }

    public class AccountStatusModel
    {
        public int AccountPK { get; set; }
        public string Description { get; set; }
        public string BackupType { get; set; }
        public AccountStatus Status { get; set; }
        public DateTime? LastRun { get; set; }
        public LogType LastResult { get; set; }
        public DateTime? StartRunAt { get; set; }

        /// <summary>
        /// Only a true value gives Inactive: GetAccountStatus(null) and GetAccountStatus(false)
        /// both return Active.
        /// </summary>
        public static AccountStatus GetAccountStatus(bool? inactive)
        {
            if (!inactive.HasValue || inactive.Value == false)
            {
                return AccountStatus.Active;
            }
            else
            {
                return AccountStatus.Inactive;
            }
        }
    }
}
