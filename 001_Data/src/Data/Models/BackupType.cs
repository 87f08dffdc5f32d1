/*
 * Entity model for a backup type and the accounts that point to it.
 */
using System;
using System.Collections.Generic;

namespace BELTELIO.Data.Models
{
    public class BackupType
    {
        /// <summary>
        /// Accounts starts as an empty set so the collection is never null on a new instance.
        /// </summary>
        public BackupType()
        {
            Accounts = new HashSet<Account>();
        }

        public int BackupTypePK { get; set; }
        public string Description { get; set; }
        public string ApiOperation { get; set; }
        /// <summary>
        /// Unlike Account.Inactive, this flag is nullable, so it can also be unset.
        /// </summary>
        public bool? Inactive { get; set; }
        public DateTime? AddedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }

        public virtual ICollection<Account> Accounts { get; set; }
    }
}
