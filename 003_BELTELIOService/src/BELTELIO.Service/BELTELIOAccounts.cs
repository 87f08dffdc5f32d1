using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BELTELIO.Service
{
    public class BELTELIOAccounts : Collection<BELTELIOAccount>
    {
        private const short ErrorLogType = 1;
        private const short SuccessLogType = 8;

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
            GetBELTELIOAccounts(null, accountDescription);
        }

        public BELTELIOAccounts(int accountPK, bool consoleMode = false)
        {
            ConsoleMode = consoleMode;
            GetBELTELIOAccounts(accountPK);
        }

        public BELTELIOAccounts(IList<BELTELIOAccount> list)
            : base(list)
        {
        }


        /// <summary>
        /// Continues this instance.
        /// </summary>
        public void Continue()
        {
            foreach (var t1 in this)
            {
                t1.Continue();
            }
        }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        public void Execute()
        {
            foreach (var t1 in this)
            {
                t1.Execute();
            }
        }

        /// <summary>
        /// Pauses this instance.
        /// </summary>
        public void Pause()
        {
            foreach (var t1 in this)
            {
                t1.Pause();
            }
        }

        /// <summary>
        /// Shutdowns this instance.
        /// </summary>
        public void Shutdown()
        {
            foreach (var t1 in this)
            {
                t1.Shutdown();
            }
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            foreach (var t1 in this)
            {
                t1.Start();
            }
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            foreach (var t1 in this)
            {
                t1.Stop();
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
            using (var accountBusinessObject = new BELTELIO.Data.BusinessObjects.AccountBusinessObject())
            {
                IEnumerable<BELTELIO.Data.Models.Account> qry;

                //**** is it a specific account? ****
                if (accountPK.HasValue)
                {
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

                foreach (var a1 in qry)
                {
                    var dsba = new BELTELIOAccount(a1.AccountPK, this.ConsoleMode)
                               {
                                   AccountDescription = a1.Description,
                                   ApiKey = a1.ApiKey,
                                   BackupFolder = a1.LocalFolder,
                                   DatabaseName = a1.DatabaseName,
                                   DatabaseType = a1.BackupType.ApiOperation,
                                   FtpEnableSsl = a1.EnableSsl,
                                   FtpFolder = a1.FtpFolder,
                                   FtpPassword = a1.FtpPassword,
                                   FtpUserName = a1.FtpUserName,
                                   NotificationEmailBcc = a1.EmailBcc,
                                   NotificationEmailCc = a1.EmailCc,
                                   NotificationEmailFrom = a1.EmailFrom,
                                   NotificationEmailSubject = a1.EmailSubject,
                                   NotificationEmailTo = a1.EmailTo,
                                   PurgeBackupAfterDays = a1.PurgeLocalAfterDays,
                                   PurgeLogAfterDays = a1.PurgeLogAfterDays,
                                   ScheduleLastRunError = (a1.Logs.Where(x => x.LogType == ErrorLogType).Count() > 0 ? a1.Logs.Where(x => x.LogType == ErrorLogType).LastOrDefault().AddedOn : null),
                                   ScheduleLastRunSuccess = (a1.Logs.Where(x => x.LogType == SuccessLogType).Count() > 0 ? a1.Logs.Where(x => x.LogType == SuccessLogType).LastOrDefault().AddedOn : null),
                                   ScheduleRunEveryHours = a1.RunEveryHours,
                                   ScheduleStartRunAt = a1.StartRunAt,
                                   SmtpServer = a1.SmtpServer,
                                   SmtpPassword = a1.SmtpPassword,
                                   SmtpPort = a1.SmtpPort,
                                   SmtpUserName = a1.SmtpUserName,
                                   SmtpEnableSsl = a1.SmtpEnableSsl,
                               };

                    if (dsba.ValidateAccountSetting())
                    {
                        this.Add(dsba);
                    }
                }
            }
        }
    }
}
