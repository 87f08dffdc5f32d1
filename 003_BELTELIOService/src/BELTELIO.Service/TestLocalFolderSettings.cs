/*
 * Checks that an account's local folder exists and that a file can be created and deleted in it.
 * Each of the three steps is reported through ReportProgress, with a cancellation check before it.
 * The Account arrives in e.Argument, and the outcome goes back as a TestResult in e.Result. Any
 * exception ends the test early and becomes TestFailed with the innermost exception's message.
 */
using System;
using System.ComponentModel;
using BELTELIO.Data.Models;
using System.Net.Mail;
using System.IO;

namespace BELTELIO.Service
{
    public class TestLocalFolderSettings : BaseSettingsTest
    {
        #region Constructors

        public TestLocalFolderSettings()
        {
            // Matches the three steps below, numbered 1 to 3 in the GetPercentProgress calls.
            MaximumOnDoWorkSteps = 3;
            TestName = "Local Folder Settings Test";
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
                // Fixed probe file inside the account folder; a file already there under this name
                // is overwritten by File.Create and then removed. A null LocalFolder makes
                // Path.Combine throw, which ends up as a failed test.
                string fileName = Path.Combine(account.LocalFolder, "_BELTELIO.SERVICE_Test_.TXT");

                // --------------------------------------------------------------------------------
                // Test Local Folder
                // --------------------------------------------------------------------------------

                ReportProgress(GetPercentProgress(1), "Testing Local Folder...");

                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // A missing folder is turned into an exception so the shared catch reports it and
                // the write and delete steps are skipped.
                if (Directory.Exists(account.LocalFolder))
                {
                    ReportProgress(GetPercentProgress(1), new UserState("Passed", true));
                }
                else
                {
                    throw new Exception(string.Format("Folder Does Not Exist: {0}", account.LocalFolder));
                }

                // --------------------------------------------------------------------------------
                // Test Write Access to Local Folder
                // --------------------------------------------------------------------------------

                ReportProgress(GetPercentProgress(2), "Testing Write Access...");

                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                try
                {
                    // The stream is disposed at once, leaving an empty file for the delete step to
                    // remove; an access-denied error here ends the test before deletion.
                    using (FileStream fs = File.Create(fileName))
                    {
                        ReportProgress(GetPercentProgress(2), new UserState("Passed", true));
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                // --------------------------------------------------------------------------------
                // Test Delete Access to Local Folder
                // --------------------------------------------------------------------------------

                ReportProgress(GetPercentProgress(3), "Testing Delete Access...");

                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                try
                {
                    File.Delete(fileName);

                    ReportProgress(GetPercentProgress(3), new UserState("Passed", true));
                }
                catch (Exception)
                {
                    throw;
                }

                // --------------------------------------------------------------------------------
                // Success
                // --------------------------------------------------------------------------------

                TestPassed();
            }
            catch (Exception exception)
            {
                // Reports the innermost message; for example, an exception wrapping an
                // UnauthorizedAccessException reports the access-denied text.
                while (exception.InnerException != null)
                {
                    exception = exception.InnerException;
                }

                TestFailed(exception.Message);
            }
            finally
            {
                // Runs on every exit, including the cancellation returns, so e.Result is always
                // set; the 100 percent report is sent only for a passed test.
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
