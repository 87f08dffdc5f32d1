using System;

namespace BELTELIO.Service
{
    internal class BaseProcess
    {
        /// <summary>
        /// Gets the last process completed in seconds.
        /// </summary>
        /// <value>
        /// The last process completed in seconds.
        /// </value>
        public double LastProcessCompletedInSeconds { get; protected set; }

        /// <summary>
        /// Gets the last process started on.
        /// </summary>
        /// <value>
        /// The last process started on.
        /// </value>
        public DateTime LastProcessStartedOn { get; protected set; }

        /// <summary>
        /// Processes the begin.
        /// </summary>
        protected void ProcessBegin()
        {
            LastProcessStartedOn = DateTime.Now;
            LastProcessCompletedInSeconds = -1;
        }

        /// <summary>
        /// Processes the end.
        /// </summary>
        protected void ProcessEnd()
        {
            LastProcessCompletedInSeconds = DateTime.Now.Subtract(LastProcessStartedOn).TotalSeconds;
        }
    }
}
