/*
 * Reads, saves and deletes Log rows through the inherited _db context, and turns logs into
 * LogModel rows. SaveLog inserts when LogPK is zero and otherwise copies onto the stored row. Each
 * change method ends with SaveChanges.
 */
using BELTELIO.Data.Models;
using System.Collections.Generic;
using System.Linq;

namespace BELTELIO.Data.BusinessObjects
{
    public class LogBusinessObject : BaseBusinessObject
    {
        #region Constructors

        public LogBusinessObject() : base() { }

        public LogBusinessObject(beltelioEntities de) : base(de) { }

        #endregion Constructors

        public void DeleteLog(int? logPK)
        {
            // A null or unknown key returns without saving.
            Log l = GetLog(logPK);
            if (l == null)
            {
                return;
            }
            _db.Logs.Remove(l);
            _db.SaveChanges();
        }

        public Log GetLog(int? logPK)
        {
            var result = _db.Logs
                .Where(l => l.LogPK == logPK)
                .FirstOrDefault();
            return result;
        }

        /// <summary>
        /// Deferred projection; each log's Account must be reachable, since its Description is
        /// read.
        /// </summary>
        public static IEnumerable<LogModel> GetLogList(IEnumerable<Log> ieLogs)
        {
            var result = ieLogs.ToList()
                .Select(l => new LogModel()
                {
                    LogPK = l.LogPK,
                    AccountFK = l.AccountFK,
                    AccountDescription = l.Account.Description,
                    AddedOn = l.AddedOn,
                    LogType = LogModel.GetLogType(l.LogType),
                    Results = l.Results,
                });
            return result;
        }

        /// <summary>
        /// Newest first; logs with the same AddedOn are ordered by LogPK, highest first.
        /// </summary>
        public IEnumerable<Log> GetAllLogs(int? accountPK)
        {
            var result = _db.Logs
                .Where(l => l.AccountFK == accountPK)
                .OrderByDescending(l => l.AddedOn)
                .ThenByDescending(l => l.LogPK);
            return result;
        }

        /// <summary>
        /// LogPK stays 0, so SaveLog will insert it.
        /// </summary>
        public static Log NewLog()
        {
            Log result = new Log()
            {
            };

            return result;
        }

        public void SaveLog(Log l)
        {
            // Only inserts get trimmed and stamped; updates copy all properties except LogPK and
            // set no timestamp.
            if (l.LogPK == 0)
            {
                // New
                TrimAllStrings(l);
                l.AddedOn = GetCurrentDateTime();
                _db.Logs.Add(l);
            }
            else
            {
                // Update
                Log lToUpdate = GetLog(l.LogPK);
                UpdateProperties(lToUpdate, l, "LogPK");
            }
            _db.SaveChanges();
        }
    }
}
