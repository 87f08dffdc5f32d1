/*
 * Checks that an account's database can be reached through the customer SOAP service in three
 * steps. It looks up the account's backup type, verifies the API key, and then calls the usage
 * operation matching that type. With three steps the progress values are 25, 50 and 75 percent,
 * and 100 is sent only after all steps pass. The lowercased ApiOperation from the first step
 * chooses the usage call, and one SOAP client serves both the key check and the usage call. Every
 * failure becomes an exception whose innermost message is stored as the summary.
 */
using System;
using BELTELIO.Service.DiscountASP;
using BELTELIO.Data.Models;
using BELTELIO.Data.BusinessObjects;
using System.ComponentModel;

namespace BELTELIO.Service
{
    public class TestDatabaseSettings : BaseSettingsTest
    {
        public TestDatabaseSettings()
            : base()
        {
            // Some local initialization for steps number
            MaximumOnDoWorkSteps = 3;
            TestName = "Database Settings Test";
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            TestResult = new TestResult();

            ReportProgress(0, GetTestStarted());

            // Test the settings passed to us via the event
            Account CurrentAccount = (Account)e.Argument;

            try
            {
                ////////////////////////////////////////////////////////////////////////////////////
                // Get our backup type
                ////////////////////////////////////////////////////////////////////////////////////
                ReportProgress(GetPercentProgress(1), "Getting Backup Type...");
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                String backupTypeApiOperation;

                // The business object is disposed once the operation name is read; only the
                // lowercased string is carried forward.
                using (BackupTypeBusinessObject backupTypeBusinessObject = new BackupTypeBusinessObject())
                {

                    BackupType CurrentBackupType = backupTypeBusinessObject.GetBackupType(CurrentAccount.BackupTypeFK);
                    // A missing backup type record fails the test before any service call is made.
                    if (CurrentBackupType == null)
                    {
                        throw new Exception("Get BackupTypeBusinessObject.BackupType() Failed");
                    }

                    // Lowercasing lets the switch match regardless of stored case, e.g. SQL2008R2
                    // becomes sql2008r2.
                    backupTypeApiOperation = CurrentBackupType.ApiOperation.ToLower();
                    
                    ReportProgress(GetPercentProgress(1), new UserState("Passed", true));
                }

                ////////////////////////////////////////////////////////////////////////////////////
                // Test our authentication / authorization
                ////////////////////////////////////////////////////////////////////////////////////
                ReportProgress(GetPercentProgress(2), "Testing API Key...");
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                CustomerApiSoapClient CurrentWsClient = new CustomerApiSoapClient("CustomerApiSoap");
                try
                {
                    // The same client is reused for the usage call below, so Close is reached only
                    // after both service calls succeed.
                    if (CurrentWsClient.VerifyKey(CurrentAccount.ApiKey))
                    {
                        ReportProgress(GetPercentProgress(2), new UserState("Passed", true));
                    }
                    else
                    {
                        throw new Exception("CustomerApiSoapClient.VerifyKey() Failed");
                    }

                    ////////////////////////////////////////////////////////////////////////////////////
                    // Test our access to the database
                    ////////////////////////////////////////////////////////////////////////////////////
                    ReportProgress(GetPercentProgress(3), "Getting Usage...");
                    // Returning here still runs both finally blocks, so the client is aborted and
                    // the result is stored.
                    if (CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // The returned usage data is discarded; a call that completes without throwing
                    // is what counts as database access passing.
                    switch (backupTypeApiOperation)
                    {
                        case "sql2000":
                            CurrentWsClient.Sql2000GetUsage(CurrentAccount.ApiKey, CurrentAccount.DatabaseName);
                            break;
                        case "sql2005":
                            CurrentWsClient.Sql2005GetUsage(CurrentAccount.ApiKey, CurrentAccount.DatabaseName);
                            break;
                        case "sql2008":
                            CurrentWsClient.Sql2008GetUsage(CurrentAccount.ApiKey, CurrentAccount.DatabaseName);
                            break;
                        case "sql2008r2":
                            CurrentWsClient.Sql2008R2GetUsage(CurrentAccount.ApiKey, CurrentAccount.DatabaseName);
                            break;
                        case "sql2012":
                            CurrentWsClient.Sql2012GetUsage(CurrentAccount.ApiKey, CurrentAccount.DatabaseName);
                            break;
                        case "sql2014":
                            CurrentWsClient.Sql2014GetUsage(CurrentAccount.ApiKey, CurrentAccount.DatabaseName);
                            break;
                        // Operation names outside the six listed versions fail the test with the
                        // name in the message.
                        default:
                            throw new Exception(String.Format("Invalid Backup Type: {0}", backupTypeApiOperation));
                    }

                    ReportProgress(GetPercentProgress(3), new UserState("Passed", true));
                    CurrentWsClient.Close();
                }
                finally
                {
                    // Runs after Close on success, and alone when a call throws or the test is
                    // cancelled.
                    CurrentWsClient.Abort();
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
                // Stamped here so passed, failed and cancelled runs all get a completion time,
                // which GetTestCompleted then reuses.
                TestResult.ProcessCompleted = DateTime.Now;
                e.Result = TestResult;

                if (TestResult.Status == TestStatus.Passed)
                {
                    ReportProgress(100, GetTestCompleted());
                }
            }
        }
    }
}
