/*
 * Loads backup accounts from the data layer, builds one BELTELIOAccount per record with its
 * settings copied over, keeps only those that pass ValidateAccountSetting, and forwards each
 * lifecycle command to every member in list order. Records are selected by primary key, by exact
 * description, or (with the parameterless constructor) as all active accounts. The parameterless
 * constructor leaves ConsoleMode false, so every account gets the startup delay before its first
 * schedule check.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BELTELIO.Service
{
    public class BELTELIOAccounts : Collection<BELTELIOAccount>
    {
        /// <summary>
        /// Log type codes used to find each account's last error and last success entries.
        /// </summary>
        private const short ErrorLogType = (short)BELTELIO.Data.Models.LogType.Error;
        private const short SuccessLogType = (short)BELTELIO.Data.Models.LogType.Success;

        public bool ConsoleMode { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BELTELIOAccounts"/> class.
        /// </summary>
        public BELTELIOAccounts()
        {
            GetBELTELIOAccounts();
        }

        public BELTELIOAccounts(string accountDescription, bool consoleMode = false)
        {
            ConsoleMode = consoleMode;
            // A null description also reaches the last branch, so all active accounts are loaded.
            GetBELTELIOAccounts(null, accountDescription);
        }

        public BELTELIOAccounts(int accountPK, bool consoleMode = false)
        {
            ConsoleMode = consoleMode;
            GetBELTELIOAccounts(accountPK);
        }

        /// <summary>
        /// Wraps the given list without loading from the data layer or validating.
        /// </summary>
        public BELTELIOAccounts(IList<BELTELIOAccount> list)
            : base(list)
        {
        }


        /// <summary>
        /// Continues this instance.
        /// </summary>
        public void Continue()
        {
            foreach (var account in this)
            {
                account.Continue();
            }
        }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        public void Execute()
        {
            // Runs each account's job in turn on the calling thread; each account's Execute
            // catches its own errors, so one failure does not stop the rest.
            foreach (var account in this)
            {
                account.Execute();
            }
        }

        /// <summary>
        /// Pauses this instance.
        /// </summary>
        public void Pause()
        {
            foreach (var account in this)
            {
                account.Pause();
            }
        }

        /// <summary>
        /// Shutdowns this instance.
        /// </summary>
        public void Shutdown()
        {
            foreach (var account in this)
            {
                account.Shutdown();
            }
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            foreach (var account in this)
            {
                account.Start();
            }
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            foreach (var account in this)
            {
                account.Stop();
            }
        }

        //-------------------- All Public Members above / All non-Public Members below --------------------

        /// <summary>
        /// Gets the BELTELIO accounts.
        /// </summary>
        /// <param name="accountPK">The account PK.</param>
        /// <param name="accountDescription"></param>
        protected void GetBELTELIOAccounts(int? accountPK = null, string accountDescription = null)
        {
            // The business object stays open until every account has been built and is disposed
            // when the using block ends.
            using (var accountBusinessObject = new BELTELIO.Data.BusinessObjects.AccountBusinessObject())
            {
                IEnumerable<BELTELIO.Data.Models.Account> qry;

                //**** is it a specific account? ****
                if (accountPK.HasValue)
                {
                    // Selecting by key or by description ignores whether the account is active.
                    qry = accountBusinessObject.GetAllAccounts().Where(x => x.AccountPK == accountPK);
                }
                else if (accountDescription != null)
                {
                    qry = accountBusinessObject.GetAllAccounts().Where(x => x.Description == accountDescription);
                }
                else //**** grab all the active accounts ****
                {
                    qry = accountBusinessObject.GetActiveAccounts();
                }

                foreach (var account in qry)
                {
                    // The last-run times take the AddedOn of the last matching log in Logs order,
                    // or null if there is none, which lets IsExecuteDue skip a slot already
                    // completed before a restart. RetryAfterMinutes is not assigned, so it stays 0
                    // and a failed run waits for the next slot.
                    var beltelioAccount = new BELTELIOAccount(account.AccountPK, this.ConsoleMode)
                               {
                                   AccountDescription = account.Description,
                                   ApiKey = account.ApiKey,
                                   BackupFolder = account.LocalFolder,
                                   DatabaseName = account.DatabaseName,
                                   DatabaseType = account.BackupType.ApiOperation,
                                   FtpEnableSsl = account.EnableSsl,
                                   FtpFolder = account.FtpFolder,
                                   FtpPassword = account.FtpPassword,
                                   FtpUserName = account.FtpUserName,
                                   NotificationEmailBcc = account.EmailBcc,
                                   NotificationEmailCc = account.EmailCc,
                                   NotificationEmailFrom = account.EmailFrom,
                                   NotificationEmailSubject = account.EmailSubject,
                                   NotificationEmailTo = account.EmailTo,
                                   PurgeBackupAfterDays = account.PurgeLocalAfterDays,
                                   PurgeLogAfterDays = account.PurgeLogAfterDays,
                                   ScheduleLastRunError = (account.Logs.Where(x => x.LogType == ErrorLogType).Count() > 0 ? account.Logs.Where(x => x.LogType == ErrorLogType).LastOrDefault().AddedOn : null),
                                   ScheduleLastRunSuccess = (account.Logs.Where(x => x.LogType == SuccessLogType).Count() > 0 ? account.Logs.Where(x => x.LogType == SuccessLogType).LastOrDefault().AddedOn : null),
                                   ScheduleRunEveryHours = account.RunEveryHours,
                                   ScheduleStartRunAt = account.StartRunAt,
                                   SmtpServer = account.SmtpServer,
                                   SmtpPassword = account.SmtpPassword,
                                   SmtpPort = account.SmtpPort,
                                   SmtpUserName = account.SmtpUserName,
                                   SmtpEnableSsl = account.SmtpEnableSsl,
                               };

                    // Accounts that fail validation are logged there and left out of the
                    // collection.
                    if (beltelioAccount.ValidateAccountSetting())
                    {
                        this.Add(beltelioAccount);
                    }
                }
            }
        }
    }
}
