/*
 * Runs settings tests as cancellable, progress-reporting BackgroundWorkers. Derived tests set
 * MaximumOnDoWorkSteps and TestName in their constructors. In OnDoWork they create a fresh
 * TestResult, announce it through GetTestStarted, report each numbered step through
 * GetPercentProgress, and finish with TestPassed or TestFailed. PercentageCompleted mirrors the
 * last value sent through the hiding ReportProgress overloads, so TestFailed can report at the
 * step where the work stopped.
 */
using System;
using System.ComponentModel;

namespace BELTELIO.Service
{
    public class BaseSettingsTest : BackgroundWorker
    {
        #region Public Properties
        /// <summary>
        /// GetPercentProgress divides by one more than this, so step percentages stay below 100 and
        /// 100 is left for completion.
        /// </summary>
        public int MaximumOnDoWorkSteps { get; protected set; }
        public int PercentageCompleted { get; protected set; }
        public string TestName { get; set; }
        public TestResult TestResult { get; protected set; }
        #endregion Public Properties

        #region Constructors
        public BaseSettingsTest()
        {
            // Initialize base properties / members
            MaximumOnDoWorkSteps = 1;                       // Intended to be overwritten by deriving classes
            PercentageCompleted = 0;
            // Both flags are needed: the base ReportProgress and CancelAsync throw
            // InvalidOperationException when their flag is false.
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
        }
        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// Handles the Test Cancel event
        /// </summary>
        /// <param name="sender">Who is sending this event?</param>
        /// <param name="e">Any extra data we want to send to the event handler?</param>
        public void Cancel(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending; the running OnDoWork sees it at its next
            // step check and returns with e.Cancel set.
            CancelAsync();

            // TestResult must already exist, which holds once OnDoWork has created it.
            TestResult.Status = TestStatus.Cancelled;
            ReportProgress(0, GetTestCancelled());
        }

        public int GetPercentProgress(int stepNo)
        {
            // With MaximumOnDoWorkSteps 3, step 2 gives 2/4*100 = 50; with 2, step 1 gives 33.33,
            // truncated to 33.
            return Convert.ToInt32(Math.Truncate((Convert.ToDouble(stepNo) / Convert.ToDouble(MaximumOnDoWorkSteps + 1)) * 100));
        }

        public string GetTestCancelled()
        {
            // An existing completion time is kept, so the message shows the time that OnDoWork
            // stamped in its finally block.
            if (TestResult.ProcessCompleted == null)
                TestResult.ProcessCompleted = DateTime.Now;
            return String.Format("{0} Cancelled at {1}", TestName, TestResult.ProcessCompleted.Value.ToLongTimeString());
        }

        public string GetTestCompleted()
        {
            if (TestResult.ProcessCompleted == null)
                TestResult.ProcessCompleted = DateTime.Now;
            return String.Format("{0} Completed at {1}", TestName, TestResult.ProcessCompleted.Value.ToLongTimeString());
        }

        public string GetTestStarted()
        {
            // A result is created only when none exists; derived OnDoWork creates one first, so
            // this normally just reads its start time.
            if (TestResult == null)
                TestResult = new TestResult();
            return String.Format("{0} Started at {1}", TestName, TestResult.ProcessStarted.ToLongTimeString());
        }

        /// <summary>
        /// These overloads hide the base methods rather than override them, so PercentageCompleted
        /// is updated only for calls made through this type.
        /// </summary>
        public new void ReportProgress(int percentProgress)
        {
            PercentageCompleted = percentProgress;
            base.ReportProgress(percentProgress);
        }

        public new void ReportProgress(int percentProgress, string userState)
        {
            PercentageCompleted = percentProgress;
            base.ReportProgress(percentProgress, userState);
        }

        public new void ReportProgress(int percentProgress, UserState userState)
        {
            PercentageCompleted = percentProgress;
            base.ReportProgress(percentProgress, userState);
        }

        public void TestFailed(String summary)
        {
            // Reports at the last recorded percentage so the failure shows on the step that was
            // running.
            ReportProgress(PercentageCompleted, new UserState("Failed", true));
            TestResult.Status = TestStatus.Failed;
            TestResult.Summary = summary;
        }

        public void TestPassed()
        {
            TestResult.Status = TestStatus.Passed;
        }
        #endregion Public Methods

    }
}
