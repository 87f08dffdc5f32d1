/*
 * Tests an account's FTP settings in two steps. First it lists the server root to prove that the
 * credentials and SSL setting work. Then it walks each segment of the configured folder path,
 * listing the parent directory and checking that the next folder name appears in it. Progress for
 * the steps is 33 and 66 percent (one and two of three, truncated). The process-wide certificate
 * validation callback is swapped for OnValidateCertificate during the test, and the previous
 * callback is restored in the finally block.
 */
using System;
using System.Net;
using System.Net.Security;
using BELTELIO.Data.Models;
using System.ComponentModel;
using System.IO;

namespace BELTELIO.Service
{
    public class TestFTPSettings : BaseSettingsTest
    {
        public TestFTPSettings()
            : base()
        {
            // Some local initialization for steps number
            MaximumOnDoWorkSteps = 2;
            TestName = "FTP Settings Test";
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            TestResult = new TestResult();

            ReportProgress(0, GetTestStarted());

            // Test the settings passed to us via the event
            Account CurrentAccount = (Account)e.Argument;

            // ServicePointManager settings are global to the process, so the current callback is
            // saved and put back when the test ends, whatever the outcome.
            RemoteCertificateValidationCallback serverCertVerification = ServicePointManager.ServerCertificateValidationCallback;

            try
            {
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(OnValidateCertificate);
                ServicePointManager.Expect100Continue = true;

                // The folder setting must be an absolute URI; a relative or malformed value throws
                // here, inside the try, and is recorded as a failure.
                Uri folderUri = new Uri(CurrentAccount.FtpFolder);
                String ftpFullPath = String.Format("{0}://{1}", folderUri.Scheme, folderUri.Authority);

                ////////////////////////////////////////////////////////////////////////////////////
                // Test our FTP connection
                ////////////////////////////////////////////////////////////////////////////////////
                ReportProgress(GetPercentProgress(1), "Testing FTP Connection...");
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                try
                {
                    FtpWebRequest CurrentFtpRequest = (FtpWebRequest)WebRequest.Create(ftpFullPath);
                    CurrentFtpRequest.Credentials = new NetworkCredential(CurrentAccount.FtpUserName, CurrentAccount.FtpPassword);
                    CurrentFtpRequest.EnableSsl = CurrentAccount.EnableSsl;
                    CurrentFtpRequest.KeepAlive = true;
                    CurrentFtpRequest.Method = WebRequestMethods.Ftp.ListDirectory;

                    // Getting the response is the connection test; the listing content is not
                    // read.
                    using (FtpWebResponse CurrentFtpResponse = (FtpWebResponse)CurrentFtpRequest.GetResponse())
                    {
                        ReportProgress(GetPercentProgress(1), new UserState("Passed", true));
                    }
                }
                catch (Exception)
                {
                    // Rethrowing passes the failure unchanged to the outer catch, which records
                    // the innermost message.
                    throw;
                }

                ////////////////////////////////////////////////////////////////////////////////////
                // Test our FTP folder 
                ////////////////////////////////////////////////////////////////////////////////////
                ReportProgress(GetPercentProgress(2), "Testing FTP Folder...");
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                try
                {
                    foreach (String folder in folderUri.Segments)
                    {
                        bool folderExists = false;
                        if (folder.Equals("/", StringComparison.OrdinalIgnoreCase))
                        {
                            ftpFullPath += folder;
                        }
                        else
                        {
                            FtpWebRequest CurrentFtpRequest = (FtpWebRequest)WebRequest.Create(ftpFullPath);
                            CurrentFtpRequest.Credentials = new NetworkCredential(CurrentAccount.FtpUserName, CurrentAccount.FtpPassword);
                            CurrentFtpRequest.EnableSsl = CurrentAccount.EnableSsl;
                            CurrentFtpRequest.KeepAlive = true;
                            CurrentFtpRequest.Method = WebRequestMethods.Ftp.ListDirectory;

                            using (FtpWebResponse CurrentFtpResponse = (FtpWebResponse)CurrentFtpRequest.GetResponse())
                            {
                                using (StreamReader CurrentStreamReader = new StreamReader(CurrentFtpResponse.GetResponseStream()))
                                {
                                    String currentLine = CurrentStreamReader.ReadLine();

                                    // Reading stops at end of stream or at the first empty line,
                                    // so names after a blank line are not checked.
                                    while (!String.IsNullOrEmpty(currentLine))
                                    {
                                        // Each listing line is compared whole and
                                        // case-insensitively with the segment after removing its
                                        // slash and unescaping, so db%20files/ matches a line
                                        // reading db files.
                                        if (Uri.UnescapeDataString(folder.Replace("/", "")).Equals(currentLine, StringComparison.OrdinalIgnoreCase))
                                        {
                                            folderExists = true;
                                            break;
                                        }
                                        currentLine = CurrentStreamReader.ReadLine();
                                    }

                                    // At this point ftpFullPath is still the parent that was
                                    // listed, so the message names the directory searched rather
                                    // than the missing folder.
                                    if (!folderExists)
                                        throw new Exception(String.Format("Folder Does Not Exist: {0}", ftpFullPath));
                                }
                            }
                            // Only a found folder extends the path used for the next listing.
                            ftpFullPath += folder;
                        }
                    }

                    ReportProgress(GetPercentProgress(2), new UserState("Passed", true));
                }
                catch (Exception)
                {
                    throw;
                }
                ////////////////////////////////////////////////////////////////////////////////////
                TestPassed();
            }
            catch (Exception ex)
            {
                while (ex.InnerException != null)
                    ex = ex.InnerException;

                TestFailed(ex.Message);
            }
            finally
            {
                // Restored first in the finally block so the global callback is put back on pass,
                // failure and cancellation alike.
                ServicePointManager.ServerCertificateValidationCallback = serverCertVerification;

                TestResult.ProcessCompleted = DateTime.Now;
                e.Result = TestResult;

                if (TestResult.Status == TestStatus.Passed)
                {
                    ReportProgress(100, GetTestCompleted());
                }
            }
        }

        private bool OnValidateCertificate(
        object sender,
        System.Security.Cryptography.X509Certificates.X509Certificate certificate,
        System.Security.Cryptography.X509Certificates.X509Chain chain,
        System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when the presence, name and chain checks all
            // report no errors.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
    }
}
