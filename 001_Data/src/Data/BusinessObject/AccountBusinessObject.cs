/*
 * Reads, creates, updates and deletes Account rows through the _db context inherited from
 * BaseBusinessObject, and turns accounts into AccountStatusModel rows for display. SaveAccount
 * inserts when AccountPK is zero and otherwise copies onto the stored row. DeleteAccount removes
 * an account's logs before the account itself. Both end with one SaveChanges call, so all their
 * changes are saved together.
 */
using BELTELIO.Data.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELTELIO.Data.BusinessObjects
{
    public class AccountBusinessObject : BaseBusinessObject
    {
        #region Constructors

        public AccountBusinessObject() : base() { }

        public AccountBusinessObject(beltelioEntities de) : base(de) { }

        #endregion Constructors

        /// <summary>
        /// A null or unknown key returns without saving anything. The logs are copied with ToList
        /// so the loop does not walk a collection that removing its items may change.
        /// </summary>
        public void DeleteAccount(int? accountPK)
        {
            Account a = GetAccount(accountPK);
            if (a == null)
            {
                return;
            }
            foreach (Log l in a.Logs.ToList())
            {
                _db.Logs.Remove(l);
            }
            _db.Accounts.Remove(a);
            _db.SaveChanges();
        }

        /// <summary>
        /// A null key matches no row, so the result is null, as it is for an unknown key.
        /// </summary>
        public Account GetAccount(int? accountPK)
        {
            var result = _db.Accounts
                .Where(a => a.AccountPK == accountPK)
                .FirstOrDefault();
            return result;
        }

        /// <summary>
        /// Returns the first exact Description match with no ordering, so if descriptions are
        /// duplicated, which row comes back is not fixed.
        /// </summary>
        public Account GetAccount(string description)
        {
            var result = _db.Accounts
                .Where(a => a.Description == description)
                .FirstOrDefault();
            return result;
        }

        /// <summary>
        /// The Select is deferred and runs each time the result is enumerated. LastRun and
        /// LastResult come from the log with the latest AddedOn: with logs at 09:00 (Failure) and
        /// 12:00 (Success), they are 12:00 and Success. With no logs, LastRun is null and
        /// LastResult is Unknown, because GetLogType maps null to Unknown.
        /// </summary>
        public static IEnumerable<AccountStatusModel> GetAccountStatusList(IEnumerable<Account> ieAccounts)
        {
            var result = ieAccounts.ToList()
                .Select(a => new AccountStatusModel()
                {
                    AccountPK = a.AccountPK,
                    Description = a.Description,
                    BackupType = a.BackupType == null ? null : a.BackupType.Description,
                    Status = AccountStatusModel.GetAccountStatus(a.Inactive),
                    LastRun = a.Logs.Count() == 0 ? default(DateTime?) : a.Logs.OrderBy(x => x.AddedOn).LastOrDefault().AddedOn,
                    LastResult = LogModel.GetLogType(a.Logs.Count() == 0 ? default(short?) : a.Logs.OrderBy(x => x.AddedOn).LastOrDefault().LogType),
                    StartRunAt = a.StartRunAt,
                });

            return result;
        }

        /// <summary>
        /// The `!= true` test keeps rows whose Inactive is false or null. The query is returned
        /// unexecuted.
        /// </summary>
        public IEnumerable<Account> GetActiveAccounts()
        {
            var result = _db.Accounts.Where(a => a.Inactive != true).OrderBy(a => a.AccountPK);
            return result;
        }

        public IEnumerable<Account> GetAllAccounts()
        {
            var result = _db.Accounts.OrderBy(a => a.AccountPK);
            return result;
        }

        /// <summary>
        /// Builds an account with defaults only; it is not added to the context until SaveAccount.
        /// </summary>
        public static Account NewAccount()
        {
            Account result = new Account()
            {
                PurgeLogAfterDays = 30,
                PurgeLocalAfterDays = 30,
                SmtpPort = 25,
                StartRunAt = DateTime.Today,
                RunEveryHours = 24,
                RetryAfterMinutes = 60,
            };

            return result;
        }

        public void SaveAccount(Account a)
        {
            // Zero marks an unsaved account. Only inserts are trimmed and stamped with AddedOn;
            // updates copy every property but AccountPK onto the stored row and stamp UpdatedOn.
            if (a.AccountPK == 0)
            {
                // New
                TrimAllStrings(a);
                a.AddedOn = GetCurrentDateTime();
                _db.Accounts.Add(a);
            }
            else
            {
                // Update
                Account aToUpdate = GetAccount(a.AccountPK);
                UpdateProperties(aToUpdate, a, "AccountPK");
                aToUpdate.UpdatedOn = GetCurrentDateTime();
            }
            _db.SaveChanges();
        }
    }
}
