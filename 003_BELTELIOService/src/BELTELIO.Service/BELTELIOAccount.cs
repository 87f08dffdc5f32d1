/*
 * Runs a scheduled database backup job for one account on its own background thread. The lifecycle
 * methods (Start, Continue, Pause, Stop, Shutdown) create, start, abort and join that thread. The
 * thread loop waits an optional startup delay, then repeatedly checks the schedule, calls Execute
 * when a run is due and sleeps until the next slot or a retry. Execute has a remote API create a
 * fresh SQL backup in the FTP folder unless a recent one exists, downloads it to a timestamped
 * local file unless a same-size copy is already there, purges old local backups and stored logs,
 * and emails a notification. Messages queued in the event logger during a run are fetched for the
 * event log entry and again for the email body.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading;

namespace BELTELIO.Service
{
    public class BELTELIOAccount
    {
        /// <summary>
        /// Seconds the worker thread sleeps before its first schedule check when not in console
        /// mode; both the constructor and Start apply it.
        /// </summary>
        private const short ExecuteDelay = 30;
        /// <summary>
        /// Upper bound on any single computed wait, so the thread rechecks the schedule at least
        /// once a day; it also keeps the millisecond value inside int range (86400 * 1000 =
        /// 86,400,000).
        /// </summary>
        private const int OneDayInSeconds = 86400;
        private readonly EventLogger _eventLogger;
        /// <summary>
        /// Worker thread running ExecuteThread; it is null before the first Start or Continue and
        /// after Pause or Stop.
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// Gets the account pk.
        /// </summary>
        /// <value>
        /// The account pk.
        /// </value>
        public int AccountPK { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether [console mode].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [console mode]; otherwise, <c>false</c>.
        /// </value>
        public bool ConsoleMode { get; protected set; }

        /// <summary>
        /// Gets the delay execute for seconds.
        /// </summary>
        /// <value>
        /// The delay execute for seconds.
        /// </value>
        public short DelayExecuteForSeconds { get; protected set; }

        //***************** Misc Properties *****************

        public string AccountDescription { get; set; }
        /// <summary>
        /// Sent to the remote backup API, first to verify the key and then with the backup request
        /// itself.
        /// </summary>
        public string ApiKey { get; set; }
        public string BackupFolder { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseType { get; set; }
        public bool FtpEnableSsl { get; set; }
        public string FtpFolder { get; set; }
        public string FtpPassword { get; set; }
        public string FtpUserName { get; set; }
        public string NotificationEmailBcc { get; set; }
        public string NotificationEmailCc { get; set; }
        public string NotificationEmailFrom { get; set; }
        public string NotificationEmailSubject { get; set; }
        public string NotificationEmailTo { get; set; }
        /// <summary>
        /// Days after which local backup files are deleted; a value below 1 turns purging off, and
        /// validation allows 0 to 32767.
        /// </summary>
        public int PurgeBackupAfterDays { get; set; }
        public int PurgeLogAfterDays { get; set; }
        /// <summary>
        /// Zero means a failed run waits for the next scheduled slot instead of retrying after a
        /// fixed number of minutes.
        /// </summary>
        public int RetryAfterMinutes { get; set; }
        public DateTime? ScheduleLastRunError { get; set; }
        /// <summary>
        /// Updated only after a successful Execute; while it is null, IsExecuteDue reports a run as
        /// due once ScheduleStartRunAt has passed.
        /// </summary>
        public DateTime? ScheduleLastRunSuccess { get; set; }
        /// <summary>
        /// Interval between slots, counted forward and backward from ScheduleStartRunAt; validation
        /// requires 6 to 720.
        /// </summary>
        public short ScheduleRunEveryHours { get; set; }
        /// <summary>
        /// Anchor of the schedule grid: every slot is this time plus or minus a whole number of
        /// intervals.
        /// </summary>
        public DateTime ScheduleStartRunAt { get; set; }
        public string SmtpServer { get; set; }
        public string SmtpPassword { get; set; }
        public int SmtpPort { get; set; }
        public string SmtpUserName { get; set; }
        public bool SmtpEnableSsl { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BELTELIOAccount"/> class.
        /// </summary>
        /// <param name="accountPK">The account pk.</param>
        /// <param name="consoleMode">if set to <c>true</c> [console mode].</param>
        public BELTELIOAccount(int accountPK, bool consoleMode)
        {
            AccountPK = accountPK;
            ConsoleMode = consoleMode;

            // In console mode DelayExecuteForSeconds keeps its default of 0, so the thread checks
            // the schedule at once.
            if (ConsoleMode == false)
            {
                DelayExecuteForSeconds = ExecuteDelay;
            }

            _eventLogger = new EventLogger(accountPK, consoleMode);
        }

        /// <summary>
        /// Continues this instance.
        /// </summary>
        public void Continue()
        {
            var message = String.Format("Continuing {0}...", GetAccountDescription());
            // Creates a new thread when Pause or Stop has cleared the reference; otherwise the
            // existing thread object is started.
            if (null == _thread)
            {
                _thread = new Thread(ExecuteThread);
            }
            _thread.Start();
            _eventLogger.LogEvent(String.Format("{0}Success!", message), EventLogEntryType.Information);
        }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <returns></returns>
        public bool Execute()
        {
            _eventLogger.LogMessage(String.Format("Processing {0}...", GetAccountDescription()), true);

            var processStarted = DateTime.Now;
            var rv = false;

            try
            {
                // The slot time is taken before any work so the local file name carries the slot
                // and not the actual run time, e.g. anchor 00:00, every 6 hours, now 14:20 gives
                // the 12:00 slot and a name ending in 1200.bak.
                var currentRun = GetCurrentRun();

                // The remote backup must exist before the download; an exception in any step skips
                // all later steps and goes to the catch.
                CreateSqlBackup();
                DownloadSqlBackup(currentRun);
                PurgeOldBackups();
                PurgeOldLogs();

                _eventLogger.LogMessage(String.Format("Total Process: {0} Seconds", DateTime.Now.Subtract(processStarted).TotalSeconds));
                _eventLogger.LogEvent(_eventLogger.GetMessageFromQueue(), EventLogEntryType.SuccessAudit);
                rv = true;
                // Only the success time is recorded; failures leave ScheduleLastRunError
                // unchanged, so IsExecuteDue still sees the slot as due.
                ScheduleLastRunSuccess = DateTime.Now;
            }
            catch (Exception ex)
            {
                // Unwraps to the innermost exception so the log shows the root cause rather than a
                // wrapper.
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                _eventLogger.LogMessage(String.Format("{0}Error: {1}", Environment.NewLine, GetErrorDetails(ex)));
                _eventLogger.LogEvent(_eventLogger.GetMessageFromQueue(), EventLogEntryType.FailureAudit);
            }

            // Runs on both outcomes and after logging, so the email body is built from the same
            // queued messages.
            SendNotification(rv);

            return rv;
        }

        /// <summary>
        /// Pauses this instance.
        /// </summary>
        public void Pause()
        {
            var message = String.Format("Pausing {0}...", GetAccountDescription());
            if (null != _thread)
            {
                // Abort raises ThreadAbortException inside ExecuteThread, which swallows it; Join
                // waits until the thread has ended before the reference is dropped.
                _thread.Abort();
                _thread.Join();
                _thread = null;
            }
            _eventLogger.LogEvent(String.Format("{0}Success!", message), EventLogEntryType.Information);
        }

        /// <summary>
        /// Shutdowns this instance.
        /// </summary>
        public void Shutdown()
        {
            // Unlike Pause and Stop, the thread reference is kept after the abort.
            var message = String.Format("Shutting Down {0}...", GetAccountDescription());
            if (null != _thread)
            {
                _thread.Abort();
                _thread.Join();
            }
            _eventLogger.LogEvent(String.Format("{0}Success!", message), EventLogEntryType.Information);
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            var message = String.Format("Starting {0}...", GetAccountDescription());

            // Restores the startup delay, because ExecuteThread resets DelayExecuteForSeconds to 0
            // after its first sleep.
            if (ConsoleMode == false)
            {
                DelayExecuteForSeconds = ExecuteDelay;
            }

            if (null == _thread)
            {
                _thread = new Thread(ExecuteThread);
            }
            _thread.Start();
            _eventLogger.LogEvent(String.Format("{0}Success!", message), EventLogEntryType.Information);
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            var message = String.Format("Stopping {0}...", GetAccountDescription());
            if (null != _thread)
            {
                _thread.Abort();
                _thread.Join();
                _thread = null;
            }
            _eventLogger.LogEvent(String.Format("{0}Success!", message), EventLogEntryType.Information);
        }

        /// <summary>
        /// Validates the account setting.
        /// </summary>
        /// <returns></returns>
        public bool ValidateAccountSetting()
        {
            var message = String.Format("Validating {0}...", GetAccountDescription());
            // Each failed check appends ", Name", and Substring(2) later removes the leading
            // separator, e.g. missing API Key and FTP Folder give "Invalid Settings: API Key, FTP
            // Folder."
            var errors = new StringBuilder();

            if (String.IsNullOrWhiteSpace(AccountDescription))
            {
                errors.Append(", Description");
            }

            if (String.IsNullOrWhiteSpace(ApiKey))
            {
                errors.Append(", API Key");
            }

            if (String.IsNullOrWhiteSpace(BackupFolder))
            {
                errors.Append(", Local Folder");
            }

            if (String.IsNullOrWhiteSpace(DatabaseName))
            {
                errors.Append(", Database Name");
            }

            if (String.IsNullOrWhiteSpace(DatabaseType))
            {
                errors.Append(", Database Type");
            }

            if (String.IsNullOrWhiteSpace(FtpFolder))
            {
                errors.Append(", FTP Folder");
            }

            if (String.IsNullOrWhiteSpace(FtpPassword))
            {
                errors.Append(", FTP Password");
            }

            if (String.IsNullOrWhiteSpace(FtpUserName))
            {
                errors.Append(", FTP User Name");
            }

            // The three day and minute counts must lie between 0 and short.MaxValue.
            if (PurgeBackupAfterDays < 0 || PurgeBackupAfterDays > short.MaxValue)
            {
                errors.Append(", Purge Backup After Days");
            }

            if (PurgeLogAfterDays < 0 || PurgeLogAfterDays > short.MaxValue)
            {
                errors.Append(", Purge Log After Days");
            }

            if (RetryAfterMinutes < 0 || RetryAfterMinutes > short.MaxValue)
            {
                errors.Append(", Retry After Minutes");
            }

            // The interval must lie between 6 and 720 hours.
            if (ScheduleRunEveryHours < 6 || ScheduleRunEveryHours > 720)
            {
                errors.Append(", Run Every Hours");
            }

            if (errors.Length == 0)
            {
                _eventLogger.LogEvent(String.Format("{0}Success!", message), EventLogEntryType.Information);
                return true;
            }

            message += "Error!";
            message = message + Environment.NewLine + String.Format("Invalid Settings: {0}.", errors.ToString().Substring(2));
            _eventLogger.LogEvent(message, EventLogEntryType.Error);
            return false;
        }

        //-------------------- All Public Methods above / All non-Public Methods below --------------------

        /// <summary>
        /// Creates the SQL backup.
        /// </summary>
        private void CreateSqlBackup()
        {
            // The remote name is the same for every run of this database, so each backup replaces
            // the previous remote file.
            var backupFileName = GetFtpBackupFileName();

            var pftp = new ProcessFTP
                       {
                           EnableSsl = FtpEnableSsl,
                           UserName = FtpUserName,
                           Password = FtpPassword
                       };

            var ftpMakeDate = pftp.GetLastModifiedDateTime(backupFileName);
            // A remote file modified within the last six hours counts as fresh and no new backup
            // is requested; when the file is absent (null date) a new backup is always requested.
            _eventLogger.LogMessage(String.Format("SQL Backup Last Modified: {0}", ftpMakeDate));

            //**** if the last modified date is within the window for backups then leave it alone if not delete it ****
            if (ftpMakeDate.HasValue && ftpMakeDate.Value > DateTime.Now.AddHours(-6))
            {
                _eventLogger.LogMessage("SQL Backup Process: Not Required");
                return;
            }

            if (ftpMakeDate.HasValue)
            {
                pftp.DeleteFile(backupFileName);
            }

            var pdasp = new ProcessDASP
                        {
                            ApiKey = ApiKey
                        };

            // DatabaseType must match one of the backup types ProcessDASP accepts; otherwise it
            // throws and Execute records a failure.
            pdasp.CreateSqlBackup(DatabaseType, DatabaseName);
            _eventLogger.LogMessage(String.Format("SQL Backup Process: {0} Seconds", pdasp.LastProcessCompletedInSeconds));
        }

        /// <summary>
        /// Downloads the SQL backup.
        /// </summary>
        /// <param name="currentRun">The current run.</param>
        private void DownloadSqlBackup(DateTime currentRun)
        {
            var ftpFileName = GetFtpBackupFileName();

            var pftp = new ProcessFTP
                       {
                           EnableSsl = FtpEnableSsl,
                           UserName = FtpUserName,
                           Password = FtpPassword
                       };

            // A null size means the remote size could not be read, which forces a download below.
            var ftpSize = pftp.GetFileSize(ftpFileName);
            _eventLogger.LogMessage(String.Format("SQL Backup Size: {0}", ftpSize));

            var plocal = new ProcessLocal();

            var localFileName = GetLocalBackupFileName(currentRun);

            var localSize = plocal.GetFileSize(localFileName);

            // The download is skipped only when both sizes are known and equal, e.g. 1,048,576
            // bytes on each side; a missing local file (null size) always forces a download.
            if (ftpSize.HasValue && localSize.HasValue && ftpSize.Value == localSize.Value)
            {
                _eventLogger.LogMessage("FTP Download Process: Not Required");
                return;
            }

            // A local file whose size differs is deleted before the new download writes to the
            // same name.
            if (localSize.HasValue)
            {
                plocal.DeleteFile(localFileName);
            }

            pftp.DownloadFile(ftpFileName, localFileName);
            _eventLogger.LogMessage(String.Format("FTP Download Process: {0} Seconds", pftp.LastProcessCompletedInSeconds));
        }

        /// <summary>
        /// Executes the thread.
        /// </summary>
        private void ExecuteThread()
        {
            try
            {
                var millisecondsBeforeNextExecute = 0;

                while (true)
                {
                    // In service mode the first pass only sleeps 30 seconds, then clears the delay
                    // so later passes go to the schedule branch.
                    if (DelayExecuteForSeconds > 0)
                    {
                        Thread.Sleep(DelayExecuteForSeconds * 1000);
                        DelayExecuteForSeconds = 0;
                    }
                    else
                    {
                        if (IsExecuteDue())
                        {
                            // A successful run, or a failed one with retry disabled, waits for the
                            // next slot; a failed run with RetryAfterMinutes = 15 waits 900,000
                            // ms.
                            if (Execute() || RetryAfterMinutes == 0)
                            {
                                // The added millisecond pushes the wake past the slot boundary; if
                                // rounding still wakes it just before the slot, IsExecuteDue
                                // returns false and the loop sleeps the remaining fraction.
                                millisecondsBeforeNextExecute = (GetSecondsUntilNextScheduledRun() * 1000) + 1;
                            }
                            else
                            {
                                millisecondsBeforeNextExecute = GetSecondsUntilRetry() * 1000;
                            }
                        }
                        else
                        {
                            // Not due yet, so sleep until the next slot, capped at one day.
                            millisecondsBeforeNextExecute = (GetSecondsUntilNextScheduledRun() * 1000) + 1;
                        }

                        Thread.Sleep(millisecondsBeforeNextExecute);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Determines whether execute is due.
        /// </summary>
        /// <returns>
        /// True if execute is due.
        /// </returns>
        private bool IsExecuteDue()
        {
            //**** if we haven't passed the StartRunAt yet then we know that we should not run yet ****
            if (ScheduleStartRunAt > DateTime.Now)
            {
                // Before the anchor time, nothing runs at all.
                return false;
            }

            //**** if we have never completed then then we should be executing now ****
            if (ScheduleLastRunSuccess == null)
            {
                // No success is known for this account, so the first check after the anchor runs
                // immediately.
                return true;
            }

            //**** since we have run now we have to check if we are past the time to run again ****
            var previousScheduledRun = GetPreviousScheduledRun();

            //**** if they last scheduled run was after the previous scheduled run then we don't need to run ****
            if (ScheduleLastRunSuccess.Value >= previousScheduledRun)
            {
                // Example: anchor 00:00, every 6 hours, now 14:20 gives next slot 18:00 and
                // previous slot 12:00; a success at 12:05 means not due, a success at 08:00 means
                // due.
                return false;
            }

            //**** haven't found a reason to prevent executing, lets run ****
            return true;
        }

        /// <summary>
        /// Gets the account description.
        /// </summary>
        /// <returns></returns>
        private string GetAccountDescription()
        {
            if (!String.IsNullOrWhiteSpace(AccountDescription))
            {
                return AccountDescription;
            }

            // Fallback label used in log messages and email subjects when the description is
            // blank.
            return String.Format("AccountPK: {0}", AccountPK);
        }

        /// <summary>
        /// Gets the current run.
        /// </summary>
        /// <returns></returns>
        private DateTime GetCurrentRun()
        {
            // Steps back from the anchor while it lies in the future, then forward while the next
            // slot is not after now, giving the latest slot at or before now; the loop count grows
            // with the number of elapsed slots.
            var now = DateTime.Now;

            var currentRun = ScheduleStartRunAt;
            while (currentRun > now)
            {
                currentRun = currentRun.AddHours(ScheduleRunEveryHours * -1);
            }
            while (currentRun.AddHours(ScheduleRunEveryHours) <= now)
            {
                currentRun = currentRun.AddHours(ScheduleRunEveryHours);
            }

            return currentRun;
        }

        /// <summary>
        /// Gets the details of the error.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        private static string GetErrorDetails(Exception ex)
        {
            // The report begins with a blank line, and its InnerException line is normally empty
            // because both callers pass the innermost exception.
            var msg = new StringBuilder();

            msg.AppendLine();
            msg.AppendLine(String.Format("Data: {0}", ex.Data));
            msg.AppendLine(String.Format("HelpLink: {0}", ex.HelpLink));
            msg.AppendLine(String.Format("InnerException: {0}", ex.InnerException));
            msg.AppendLine(String.Format("Message: {0}", ex.Message));
            msg.AppendLine(String.Format("Source: {0}", ex.Source));
            msg.AppendLine(String.Format("TargetSite: {0}", ex.TargetSite));
            msg.AppendLine("StackTrace:");
            msg.AppendLine(ex.StackTrace);

            return msg.ToString();
        }

        /// <summary>
        /// Gets the FTP backup file name.
        /// </summary>
        /// <returns></returns>
        private Uri GetFtpBackupFileName()
        {
            // The remote name keeps DatabaseName's case, unlike the lowercase local name;
            // FtpFolder must combine into an absolute URI, or the Uri constructor throws.
            return new Uri(Path.Combine(FtpFolder, String.Format("{0}_backup.bak", DatabaseName)));
        }

        /// <summary>
        /// Gets the local backup file name.
        /// </summary>
        /// <param name="currentRun">The current run.</param>
        /// <returns></returns>
        private string GetLocalBackupFileName(DateTime currentRun)
        {
            // Invariant culture keeps the timestamp digits fixed, and the lowercase database name
            // matches the pattern PurgeOldBackups searches for.
            var timestamp = currentRun.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture);
            return Path.Combine(BackupFolder, String.Format("{0}_{1}.bak", DatabaseName.ToLower(), timestamp));
        }

        /// <summary>
        /// Gets the next scheduled run.
        /// </summary>
        /// <returns></returns>
        private DateTime GetNextScheduledRun()
        {
            var now = DateTime.Now;
            var result = ScheduleStartRunAt;

            // A future anchor is returned as is; otherwise the result is the first slot strictly
            // after now, e.g. at exactly 12:00 with a 6-hour interval it is 18:00.
            while (result <= now)
            {
                result = result.AddHours(ScheduleRunEveryHours);
            }

            return result;
        }

        /// <summary>
        /// Gets the previous scheduled run.
        /// </summary>
        /// <returns></returns>
        private DateTime GetPreviousScheduledRun()
        {
            // For a past anchor this is the latest slot at or before now, the same slot
            // GetCurrentRun finds.
            return GetNextScheduledRun().AddHours(ScheduleRunEveryHours * -1);
        }

        /// <summary>
        /// Gets the seconds until next scheduled run.
        /// </summary>
        /// <returns></returns>
        private int GetSecondsUntilNextScheduledRun()
        {
            var span = GetNextScheduledRun() - DateTime.Now;

            // A 720-hour interval could mean a wait of up to 30 days; the cap makes the thread
            // wake daily, find nothing due and sleep again.
            if (span.TotalSeconds > OneDayInSeconds)
            {
                return OneDayInSeconds;
            }

            return Convert.ToInt32(span.TotalSeconds);
        }

        /// <summary>
        /// Gets the seconds until retry.
        /// </summary>
        /// <returns></returns>
        private int GetSecondsUntilRetry()
        {
            // RetryAfterMinutes is at most 32767 minutes; anything above 1440 minutes is capped at
            // one day.
            var span = new TimeSpan(0, RetryAfterMinutes, 0);

            if (span.TotalSeconds > OneDayInSeconds)
            {
                return OneDayInSeconds;
            }

            return Convert.ToInt32(span.TotalSeconds);
        }

        /// <summary>
        /// Purges the old backups.
        /// </summary>
        private void PurgeOldBackups()
        {
            // Zero or a negative value turns off backup purging.
            if (PurgeBackupAfterDays < 1)
            {
                _eventLogger.LogMessage(String.Format("SQL Backups Deleted: {0}", "Not Required"));
                return;
            }

            var plocal = new ProcessLocal();

            var searchPattern = String.Format("{0}_*.bak", DatabaseName.ToLower());

            // Deletes files whose last-write day is on or before today minus the given number of
            // days.
            var purgeOldFiles = plocal.PurgeOldFiles(BackupFolder, searchPattern, PurgeBackupAfterDays);

            _eventLogger.LogMessage(String.Format("SQL Backups Deleted: {0}", purgeOldFiles));
        }

        /// <summary>
        /// Purges the old logs.
        /// </summary>
        private void PurgeOldLogs()
        {
            if (PurgeLogAfterDays < 1)
            {
                _eventLogger.LogMessage(String.Format("Account Logs Deleted: {0}", "Not Required"));
                return;
            }

            // Logs are compared with midnight of the purge day, e.g. 30 days at 14:20 removes
            // entries added before midnight 30 days earlier.
            var purgeDate = DateTime.Now.AddDays(PurgeLogAfterDays * -1);
            int deleteCount;

            var logBusinessObject = new BELTELIO.Data.BusinessObjects.LogBusinessObject();
            try
            {
                var logsToDelete = logBusinessObject.GetAllLogs(AccountPK).Where(x => x.AddedOn < purgeDate.Date);
                deleteCount = logsToDelete.Count();
                foreach (var logToDelete in logsToDelete)
                {
                    logBusinessObject.DeleteLog(logToDelete.LogPK);
                }
                
                _eventLogger.LogMessage(String.Format("Account Logs Deleted: {0}", deleteCount));
            }
            finally 
            {
                // Disposed even when a delete throws; the exception still reaches Execute's catch.
                logBusinessObject.Dispose();
            }
        }

        /// <summary>
        /// Sends the notification.
        /// </summary>
        private void SendNotification(bool executeSuccess)
        {
            // No recipient configured means no email is sent.
            if (String.IsNullOrWhiteSpace(NotificationEmailTo))
            {
                return;
            }

            try
            {
                using (var sc = new SmtpClient
                                {
                                    Host = SmtpServer,
                                    Port = SmtpPort,
                                    EnableSsl = SmtpEnableSsl,
                                })
                {
                    sc.Credentials = new NetworkCredential(SmtpUserName, SmtpPassword);

                    using (var mm = new MailMessage())
                    {
                        mm.From = new MailAddress(NotificationEmailFrom);
                        // MailAddressCollection.Add accepts a comma-separated list, so several
                        // recipients fit in one setting.
                        mm.To.Add(NotificationEmailTo);

                        if (!String.IsNullOrWhiteSpace(NotificationEmailBcc))
                        {
                            mm.Bcc.Add(NotificationEmailBcc);
                        }

                        if (!String.IsNullOrWhiteSpace(NotificationEmailCc))
                        {
                            mm.CC.Add(NotificationEmailCc);
                        }

                        if (String.IsNullOrWhiteSpace(NotificationEmailSubject))
                        {
                            // Default subject, e.g. product name, then "Completed" or "Failed",
                            // then the account description.
                            mm.Subject = String.Format("{0} {1}: {2}", Common.AssemblyInfoHelper.Product, (executeSuccess ? "Completed" : "Failed"), GetAccountDescription());
                        }
                        else
                        {
                            mm.Subject = String.Format("{0} {1}", NotificationEmailSubject, (executeSuccess ? "Completed" : "Failed"));
                        }
                        // The body is the run's queued log text.
                        mm.Body = _eventLogger.GetMessageFromQueue();

                        sc.Send(mm);
                    }
                }
            }
            catch (Exception ex)
            {
                // Send failures are logged as a separate Error event and do not change the value
                // Execute returns.
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                var log = new StringBuilder();
                log.AppendLine(String.Format("Sending Notification: {0}", GetAccountDescription()));
                log.AppendLine("Error: " + GetErrorDetails(ex));

                _eventLogger.LogEvent(log.ToString(), EventLogEntryType.Error);
            }
        }
    }
}
