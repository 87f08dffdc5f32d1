using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;

namespace BELTELIO.Service
{
    public class BELTELIOService : ServiceBase
    {
        private BELTELIOAccounts _BELTELIOAccounts;

        /// <summary>
        /// Initializes a new instance of the <see cref="BELTELIOService"/> class.
        /// </summary>
        public BELTELIOService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When implemented in a derived class, executes when a Continue command is sent to the service by the Service Control Manager (SCM). Specifies actions to take when a service resumes normal functioning after being paused.
        /// </summary>
        protected override void OnContinue()
        {
            if (null != _BELTELIOAccounts)
            {
                _BELTELIOAccounts.Continue();
            }
        }

        /// <summary>
        /// When implemented in a derived class, executes when a Pause command is sent to the service by the Service Control Manager (SCM). Specifies actions to take when a service pauses.
        /// </summary>
        protected override void OnPause()
        {
            if (null != _BELTELIOAccounts)
            {
                _BELTELIOAccounts.Pause();
            }
        }

        /// <summary>
        /// When implemented in a derived class, executes when the system is shutting down. Specifies what should occur immediately prior to the system shutting down.
        /// </summary>
        protected override void OnShutdown()
        {
            if (null != _BELTELIOAccounts)
            {
                _BELTELIOAccounts.Shutdown();
            }
        }

        /// <summary>
        /// When implemented in a derived class, executes when a Start command is sent to the service by the Service Control Manager (SCM) or when the operating system starts (for a service that starts automatically). Specifies actions to take when the service starts.
        /// </summary>
        /// <param name="args">Data passed by the start command.</param>
        protected override void OnStart(string[] args)
        {
            if (null != _BELTELIOAccounts)
            {
                _BELTELIOAccounts.Shutdown();
            }

            _BELTELIOAccounts = new BELTELIOAccounts();
            _BELTELIOAccounts.Start();
        }

        /// <summary>
        /// When implemented in a derived class, executes when a Stop command is sent to the service by the Service Control Manager (SCM). Specifies actions to take when a service stops running.
        /// </summary>
        protected override void OnStop()
        {
            if (null != _BELTELIOAccounts)
            {
                _BELTELIOAccounts.Stop();
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.ServiceProcess.ServiceBase"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        // Override Dispose method to clean-up resources.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required designer variable.
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.eventLog = new System.Diagnostics.EventLog();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).BeginInit();
            // 
            // eventLog
            // 
            this.eventLog.Log = "Application";
            this.eventLog.Source = "DASP SQL Backup";
            // 
            // Service
            // 
            this.CanPauseAndContinue = true;
            this.CanShutdown = true;
            this.ServiceName = "DASP SQL Backup";
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).EndInit();
        }

        private EventLog eventLog;
    }
}
