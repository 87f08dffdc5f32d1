/*
 * Imports backup accounts from an existing service installation folder into the local database,
 * running as a background worker whose argument is that folder. OnDoWork walks five reported
 * steps: it checks that the service config and databases.xml exist, reads the first network and
 * smtp elements from the config, reads the database elements from databases.xml, and then builds
 * and saves one inactive account per database element. The network and smtp values fill the mail
 * fields of every account. A failure ends the run through TestFailed with the innermost exception
 * message, and the TestResult is handed back through e.Result in every case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using BELTELIO.Data.BusinessObjects;

namespace BELTELIO.UI
{
    public class ProcessImportAccountSettings : Service.BaseSettingsTest
    {
        public ProcessImportAccountSettings()
        {
            // Five matches the GetPercentProgress(1) to GetPercentProgress(5) steps reported in
            // OnDoWork.
            MaximumOnDoWorkSteps = 5;
            TestName = "Import Account Settings";
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            ReportProgress(0, GetTestStarted());
            TestResult = new Service.TestResult();
            // The worker argument must be the install folder path; a non-string argument throws
            // here, before the try block, so it is not turned into a failed result.
            var installDirectory = (string)e.Argument;

            try
            {
                var serviceConfigFileName = Path.Combine(installDirectory, "BELTELIO.Service.exe.config");
                var databasesXmlFileName = Path.Combine(installDirectory, "databases.xml");

                ReportProgress(GetPercentProgress(1), "Validating Folder...");
                // Cancellation is checked once per step, right after its progress message, so a
                // cancel only takes effect between steps and is not seen while accounts are being
                // saved.
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                if (File.Exists(serviceConfigFileName) == false)
                {
                    throw new Exception(string.Format("File Not Found: {0}", serviceConfigFileName));
                }
                if (File.Exists(databasesXmlFileName) == false)
                {
                    throw new Exception(string.Format("File Not Found: {0}", databasesXmlFileName));
                }
                ReportProgress(GetPercentProgress(1), new Service.UserState("Passed", true));


                ReportProgress(GetPercentProgress(2), "Reading Network Settings...");
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                var networkSettings = GetNetworkSettings(serviceConfigFileName);
                if (networkSettings == null)
                {
                    throw new Exception("Reading Network Settings Failed");
                }
                ReportProgress(GetPercentProgress(2), new Service.UserState("Passed", true));


                ReportProgress(GetPercentProgress(3), "Reading SMTP Settings...");
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                var smtpSettings = GetSmtpSettings(serviceConfigFileName);
                if (smtpSettings == null)
                {
                    throw new Exception("Reading SMTP Settings Failed");
                }
                ReportProgress(GetPercentProgress(3), new Service.UserState("Passed", true));


				ReportProgress(GetPercentProgress(4), "Reading Database Settings...");
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // The returned sequence is a deferred query, so its sorting by Description, and
                // any error from a database element lacking that attribute, happens only when the
                // loop below enumerates it.
                var databaseSettings = GetDatabaseSettings(databasesXmlFileName);
                if (databaseSettings == null)
                {
                    throw new Exception("Reading Database Settings Failed");
                }
                ReportProgress(GetPercentProgress(4), new Service.UserState("Passed", true));


                ReportProgress(GetPercentProgress(5), "Creating Accounts...");
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                using (var business = new AccountBusinessObject())
                {
                    foreach (var dbsetting in databaseSettings)
                    {
                        try
                        {
                            // Each account starts inactive; server, port, user and password come
                            // from the network element and the sender from the smtp element, while
                            // the recipient comes from this database element's Notify attribute.
                            var account = AccountBusinessObject.NewAccount();
                            account.Description = dbsetting.Attribute("Description").Value;
                            account.ApiKey = dbsetting.Attribute("APIKey").Value;
                            account.Inactive = true;
                            // An unknown backup type name yields 0 rather than an error.
                            account.BackupTypeFK = GetBackupType(dbsetting.Attribute("BackupType").Value);
                            account.DatabaseName = dbsetting.Attribute("DatabaseName").Value;
                            account.FtpFolder = dbsetting.Attribute("FtpBackupFolder").Value;
                            account.FtpUserName = dbsetting.Attribute("FtpUserName").Value;
                            account.FtpPassword = dbsetting.Attribute("FtpPassword").Value;
							// A missing FtpEnableSsl attribute counts as false; a present one must
							// read True or False in any letter case, otherwise Convert throws.
							account.EnableSsl = Convert.ToBoolean(dbsetting.Attribute("FtpEnableSsl") == null ? bool.FalseString : dbsetting.Attribute("FtpEnableSsl").Value);
                            account.LocalFolder = dbsetting.Attribute("LocalBackupFolder").Value;
                            // Convert.ToInt16 throws on text that is not a number or lies outside
                            // -32768 to 32767, so "30" gives 30 but "40000" fails the whole
                            // import.
                            account.PurgeLocalAfterDays = Convert.ToInt16(dbsetting.Attribute("PurgeAfterDays").Value);
                            account.SmtpServer = networkSettings.Attribute("host").Value;
                            account.SmtpPort = Convert.ToInt16(networkSettings.Attribute("port").Value);
                            account.SmtpUserName = networkSettings.Attribute("userName").Value;
                            account.SmtpPassword = networkSettings.Attribute("password").Value;
                            account.EmailFrom = smtpSettings.Attribute("from").Value;
                            account.EmailTo = dbsetting.Attribute("Notify").Value;

                            // Accounts are matched by Description, so an element whose description
                            // already exists is skipped rather than updated, and two elements with
                            // the same description yield one account.
                            if (business.GetAccount(account.Description) == null)
                            {
                                business.SaveAccount(account);
                            }
                        }
                        catch (Exception ex)
                        {
                            while (ex.InnerException != null)
                                ex = ex.InnerException;
                            // The error names the failing account and stops the import; accounts
                            // saved earlier in the loop stay saved.
                            var message = string.Format("Import Failed on Account: {0}{1}{2}", dbsetting.Attribute("Description").Value, Environment.NewLine, ex.Message);
                            throw new Exception(message);
                        }
                    }
                }
                ReportProgress(GetPercentProgress(5), new Service.UserState("Passed", true));


                TestPassed();
            }
            catch (Exception ex)
            {
                // Only the innermost exception's message reaches TestFailed, so a wrapped
                // FormatException reports just its own text.
                while (ex.InnerException != null)
                    ex = ex.InnerException;
                TestFailed(ex.Message);
            }
            finally
            {
                // Runs on success, failure and cancellation alike, so the caller always gets a
                // TestResult with a completion time; only a passed run reports 100 percent.
                TestResult.ProcessCompleted = DateTime.Now;
                e.Result = TestResult;

                if (TestResult.Status == Service.TestStatus.Passed)
                {
                    ReportProgress(100, GetTestCompleted());
                }
            }
        }

        /// <summary>
        /// Looks the name up through BackupTypeBusinessObject and returns its primary key, or 0
        /// when no backup type has that name.
        /// </summary>
        protected static int GetBackupType(string backupType)
        {
            using (var business = new BackupTypeBusinessObject())
            {
                var bt = business.GetBackupType(backupType);
                return bt == null ? 0 : bt.BackupTypePK;
            }
        }

        protected static IEnumerable<XElement> GetDatabaseSettings(string databasesFileName)
        {
            var document = LoadDocument(databasesFileName);
            var settings = from xe in document.Descendants("database")
                           orderby xe.Attribute("Description").Value
                           select xe;
            return settings;
        }

        /// <summary>
        /// Returns the network element whose host sorts first, or null when the config has none;
        /// the caller turns null into a failed step, and a network element without a host attribute
        /// throws during ordering.
        /// </summary>
        protected static XElement GetNetworkSettings(string configFileName)
        {
            var document = LoadDocument(configFileName);
            var settings = from xe in document.Descendants("network")
                           orderby xe.Attribute("host").Value
                           select xe;
            return settings.FirstOrDefault();
        }

        /// <summary>
        /// Works like GetNetworkSettings but for smtp elements ordered by their from attribute.
        /// </summary>
        protected static XElement GetSmtpSettings(string configFileName)
        {
            var document = LoadDocument(configFileName);
            var settings = from xe in document.Descendants("smtp")
                           orderby xe.Attribute("from").Value
                           select xe;
            return settings.FirstOrDefault();
        }

        /// <summary>
        /// Each call parses the file anew, so the service config is read once per settings getter.
        /// DTDs are ignored and no resolver is set, so the parser does not fetch external
        /// resources.
        /// </summary>
        private static XDocument LoadDocument(string fileName)
        {
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (var reader = XmlReader.Create(fileName, readerSettings))
            {
                return XDocument.Load(reader);
            }
        }
    }
}
