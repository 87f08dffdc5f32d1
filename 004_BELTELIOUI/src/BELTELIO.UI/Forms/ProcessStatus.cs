/*
 * Displays a running process through the event arguments of a BackgroundWorker's ProgressChanged
 * and RunWorkerCompleted events. A cancel click is passed on through the Cancel event to whoever
 * runs the process. IsCompleted, set only in RunWorkerCompleted, switches the button from
 * cancelling to closing, and until it is set the form cannot be closed.
 */
namespace BELTELIO.UI.Forms
{
    #region Using Directives
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using BELTELIO.Service;

    using DevExpress.XtraEditors;
    #endregion

    /// <summary>
    /// Shows the progress of a settings test or an import
    /// </summary>
    public partial class ProcessStatus : XtraForm
    {
        #region Public Constructors
        public ProcessStatus()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Events
        /// <summary>
        /// Raised when the user cancels the running process.
        /// </summary>
        public event EventHandler Cancel;
        #endregion

        #region Private Member Variables
        private bool IsCompleted;
        #endregion

        #region Event Procedures
        public void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage is clamped to the bar's range: with a 0 to 100 bar, 120 shows as 100
            // and -5 as 0.
            this.prgProgress.Value = Math.Max(this.prgProgress.Minimum, Math.Min(this.prgProgress.Maximum, e.ProgressPercentage));

            UserState _UserState = e.UserState as UserState;
            int _LastLine = this.lstMessages.Items.Count - 1;

            // An Append state adds its message to the last line after a space, so "Testing..."
            // followed by "OK" gives "Testing... OK". Without lines yet or without Append, the
            // message becomes a new line. Any other non-null state is listed by its ToString, and
            // a null state only moves the bar.
            if (_UserState != null && _UserState.Append && _LastLine >= 0)
            {
                this.lstMessages.Items[_LastLine] = string.Format("{0} {1}", this.lstMessages.Items[_LastLine], _UserState.Message);
            }
            else if (_UserState != null)
            {
                this.lstMessages.Items.Add(_UserState.Message);
            }
            else if (e.UserState != null)
            {
                this.lstMessages.Items.Add(e.UserState.ToString());
            }
        }

        public void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.lblStatus.Text = string.Format("{0}: {1}", TestStatus.Failed, e.Error.Message);
            }
            else if (e.Cancelled)
            {
                this.lblStatus.Text = TestStatus.Cancelled.ToString();
            }
            else
            {
                // On success, e.Result must be a TestResult, or the cast throws. The status shows
                // alone when the summary is empty.
                TestResult _TestResult = (TestResult)e.Result;
                this.lblStatus.Text = string.IsNullOrEmpty(_TestResult.Summary) ? _TestResult.Status.ToString() : string.Format("{0}: {1}", _TestResult.Status, _TestResult.Summary);
            }

            this.IsCompleted = true;
            this.cmdCancel.Text = "Close";
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            if (this.IsCompleted)
            {
                this.Close();
            }
            else if (this.Cancel != null)
            {
                this.Cancel(this, EventArgs.Empty);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Base runs first, so FormClosing handlers run before e.Cancel is set here and cannot
            // override it. Closing does not raise Cancel.
            base.OnFormClosing(e);

            // The process reports to this form until it has completed.
            e.Cancel = !this.IsCompleted;
        }
        #endregion
    }
}
