/*
 * Holds a test's timing, status and summary: creating it stamps the start time, and the status
 * begins as Running.
 */
using System;

namespace BELTELIO.Service
{
    public class TestResult
    {
        protected TestStatus status = TestStatus.Running;

        public TestResult()
        {
            ProcessStarted = DateTime.Now;
        }

        public DateTime? ProcessCompleted { get; set; }
        public DateTime ProcessStarted { get; set; }
        public TestStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                // ProcessCompleted is overwritten on every set, even a set back to Running, so it
                // always holds the time of the latest status change.
                this.ProcessCompleted = DateTime.Now;

                status = value;
            }
        }

        public string Summary { get; set; }
    }
}
