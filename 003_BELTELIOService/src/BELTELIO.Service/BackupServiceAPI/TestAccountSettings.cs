/*
 * Verifies an account's API key against the customer SOAP service as a single-step background
 * test. OnDoWork receives the Account as the worker argument and reports its one step at 50
 * percent (1 of 1 + 1). It leaves a TestResult in e.Result whose status is Passed only when
 * VerifyKey returns true.
 */
using System;
using BELTELIO.Service.DiscountASP;
using BELTELIO.Data.Models;
using System.ComponentModel;

namespace BELTELIO.Service
{
    public class TestAccountSettings : BaseSettingsTest
    {
        public TestAccountSettings()
            : base()
        {
            // Some local initialization for steps number
            MaximumOnDoWorkSteps = 1;
            TestName = "Account Settings Test";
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
                // Test our authentication / authorization
                ////////////////////////////////////////////////////////////////////////////////////
                ReportProgress(GetPercentProgress(1), "Testing API Key...");
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                CustomerApiSoapClient CurrentWsClient = new CustomerApiSoapClient("CustomerApiSoap");
                try
                {
                    if (CurrentWsClient.VerifyKey(CurrentAccount.ApiKey))
                    {
                        ReportProgress(GetPercentProgress(1), new UserState("Passed", true));
                    }
                    else
                    {
                        // A rejected key becomes an exception so the catch block records it as a
                        // failure.
                        throw new Exception("CustomerApiSoapClient.VerifyKey() Failed");
                    }
                    CurrentWsClient.Close();
                }
                finally
                {
                    // Runs on every path, including a thrown VerifyKey call, so the client is torn
                    // down even when the step fails.
                    CurrentWsClient.Abort();
                }

                ////////////////////////////////////////////////////////////////////////////////////
                TestPassed();
            }
            catch (Exception ex)
            {
                // The summary takes the deepest cause's message instead of the outermost
                // wrapper's.
                while (ex.InnerException != null)
                    ex = ex.InnerException;

                TestFailed(ex.Message);
            }
            finally
            {
                TestResult.ProcessCompleted = DateTime.Now;
                e.Result = TestResult;

                // Only a passed test reports 100 percent; failures stay at the percentage
                // TestFailed reported.
                if (TestResult.Status == TestStatus.Passed)
                {
                    ReportProgress(100, GetTestCompleted());
                }
            }
        }
    }
}
