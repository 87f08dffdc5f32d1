/*
 * Verifies an account's SMTP settings by sending one test email from EmailFrom through the
 * configured server, port, SSL flag and credentials. It takes the Account from e.Argument, reports
 * its single step, returns early on cancellation and leaves a TestResult in e.Result. Any failure
 * is reported through TestFailed with the innermost exception message.
 */
using System;
using System.ComponentModel;
using BELTELIO.Data.Models;
using System.Net;
using System.Net.Mail;

namespace BELTELIO.Service
{
    public class TestSMTPSettings : BaseSettingsTest
    {
        #region Constructors

        public TestSMTPSettings()
        {
            // One step, so GetPercentProgress is called only with 1.
            MaximumOnDoWorkSteps = 1;
            TestName = "SMTP Settings Test";
        }

        #endregion

        #region Overrides

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            TestResult = new TestResult();

            ReportProgress(0, GetTestStarted());

            Account account = (Account)e.Argument;

            try
            {
                // A null EmailTo falls back to EmailFrom, so the sender mails itself.
                string emailTo = account.EmailTo ?? account.EmailFrom;

                // --------------------------------------------------------------------------------
                // Send Email
                // --------------------------------------------------------------------------------

                ReportProgress(GetPercentProgress(1), string.Format("Sending Email to {0}...", emailTo));

                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }


                // Disposing the client and message after Send releases their resources; an invalid
                // address in EmailFrom or emailTo throws while the message is built, before Send
                // is called.
                using (SmtpClient client = new SmtpClient
                {
                    Host = account.SmtpServer,
                    Port = account.SmtpPort,
                    EnableSsl = account.SmtpEnableSsl
                })
                {
                    client.Credentials = new NetworkCredential(account.SmtpUserName, account.SmtpPassword);

                    using (MailMessage message = new MailMessage())
                    {
                        message.From = new MailAddress(account.EmailFrom);
                        message.To.Add(emailTo);

                        message.Subject = "BELTELIO Service SMTP Settings Test";
                        message.Body = string.Format("Test email generated on {0} at {1}.", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());

                        client.Send(message);

                        // Reported only after Send returns without throwing.
                        ReportProgress(GetPercentProgress(1), new UserState("Passed", true));
                    }
                }

                // --------------------------------------------------------------------------------
                // Success
                // --------------------------------------------------------------------------------

                TestPassed();
            }
            catch (Exception exception)
            {
                // A wrapped failure, such as an SmtpException around a socket error, is reported
                // with the socket error's message.
                while (exception.InnerException != null)
                {
                    exception = exception.InnerException;
                }

                TestFailed(exception.Message);
            }
            finally
            {
                // Runs on every exit, including cancellation; the completion report at 100 is sent
                // only when the test passed.
                TestResult.ProcessCompleted = DateTime.Now;

                e.Result = TestResult;

                if (TestResult.Status == TestStatus.Passed)
                {
                    ReportProgress(100, GetTestCompleted());
                }
            }
        }

        #endregion
    }
}
