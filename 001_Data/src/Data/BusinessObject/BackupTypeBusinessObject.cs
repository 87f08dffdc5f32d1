/*
 * Looks up backup types through the inherited _db context, either listing them in BackupTypePK
 * order or finding one by key or by its ApiOperation text.
 */
using BELTELIO.Data.Models;
using System.Collections.Generic;
using System.Linq;

namespace BELTELIO.Data.BusinessObjects
{
    public class BackupTypeBusinessObject : BaseBusinessObject
    {
        #region Constructors

        public BackupTypeBusinessObject() : base() { }

        public BackupTypeBusinessObject(beltelioEntities de) : base(de) { }

        #endregion Constructors

        public IEnumerable<BackupType> GetActiveBackupTypes()
        {
            // Null Inactive counts as active.
            var result = _db.BackupTypes.Where(bt => bt.Inactive != true).OrderBy(bt => bt.BackupTypePK);
            return result;
        }

        public IEnumerable<BackupType> GetAllBackupTypes()
        {
            var result = _db.BackupTypes.OrderBy(bt => bt.BackupTypePK);
            return result;
        }

        public BackupType GetBackupType(int? backupTypePK)
        {
            var result = _db.BackupTypes
                .Where(bt => bt.BackupTypePK == backupTypePK)
                .FirstOrDefault();
            return result;
        }

        /// <summary>
        /// Lowercasing both sides makes the match case-insensitive; the first match is returned.
        /// </summary>
        public BackupType GetBackupType(string apiOperation)
        {
            var result = _db.BackupTypes
                .Where(bt => bt.ApiOperation.ToLower() == apiOperation.ToLower())
                .FirstOrDefault();
            return result;
        }
    }
}
