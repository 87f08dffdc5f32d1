/*
 * Entity model for one account row, holding its backup, FTP, local folder, SMTP mail and schedule
 * settings, plus navigation to its backup type and its log entries; the class only carries data
 * and has no logic.
 */
using System;
using System.Collections.Generic;

namespace BELTELIO.Data.Models
{
    public class Account
    {
        /// <summary>
        /// Starting Logs as an empty set means a newly built account never has a null collection,
        /// so log entries can be added before it is saved.
        /// </summary>
        public Account()
        {
            Logs = new HashSet<Log>();
        }

        public int AccountPK { get; set; }
        public string Description { get; set; }
        public string ApiKey { get; set; }
        public bool Inactive { get; set; }
        public short PurgeLogAfterDays { get; set; }
        /// <summary>
        /// Key value that goes with the BackupType navigation property below.
        /// </summary>
        public int BackupTypeFK { get; set; }
        public string DatabaseName { get; set; }
        public string FtpFolder { get; set; }
        public string FtpUserName { get; set; }
        public string FtpPassword { get; set; }
        public bool EnableSsl { get; set; }
        public string LocalFolder { get; set; }
        public short PurgeLocalAfterDays { get; set; }
        public string SmtpServer { get; set; }
        public int SmtpPort { get; set; }
        public string SmtpUserName { get; set; }
        public string SmtpPassword { get; set; }
        public string EmailFrom { get; set; }
        public string EmailTo { get; set; }
        public string EmailBcc { get; set; }
        public string EmailCc { get; set; }
        public string EmailSubject { get; set; }
        public DateTime StartRunAt { get; set; }
        public short RunEveryHours { get; set; }
        public short RetryAfterMinutes { get; set; }
        public DateTime? AddedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool SmtpEnableSsl { get; set; }

        /// <summary>
        /// Virtual navigation properties let Entity Framework load related rows lazily when proxies
        /// are enabled.
        /// </summary>
        public virtual BackupType BackupType { get; set; }
        public virtual ICollection<Log> Logs { get; set; }
    }
}
