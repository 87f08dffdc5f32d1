// Stand-in for wyDay AutomaticUpdater, written for this project on plain WinForms; holds only the members
// the manager uses. There is no update server: a check always ends in "no update", shown for a few
// seconds as text in the control (no dialog), and UpdateStepOn goes back to Nothing.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace wyDay.Controls
{
    public enum UpdateType { Automatic, OnlyCheck }

    public enum UpdateStepOn { Nothing, Checking, DownloadingUpdate, ExtractingUpdate, UpdateAvailable, UpdateDownloaded, UpdateReadyToInstall }

    public class AutomaticUpdater : Control, ISupportInitialize
    {
        readonly Timer hideTimer = new Timer { Interval = 5000 };

        public AutomaticUpdater()
        {
            SetStyle(ControlStyles.Selectable, false);
            Visible = false;
            hideTimer.Tick += (s, e) => Cancel();
        }

        public Form ContainerForm { get; set; }
        public string GUID { get; set; }
        public UpdateType UpdateType { get; set; }
        public string wyUpdateCommandline { get; set; }
        public UpdateStepOn UpdateStepOn { get; private set; }

        public void ForceCheckForUpdate()
        {
            UpdateStepOn = UpdateStepOn.Checking;
            Text = "No update is available.";
            int width = TextRenderer.MeasureText(Text, Font).Width + 8;
            SetBounds(Right - width, Top, width, Math.Max(Height, Font.Height + 4));
            Visible = true;
            BringToFront();
            Invalidate();
            UpdateStepOn = UpdateStepOn.Nothing;
            hideTimer.Stop();
            hideTimer.Start();
        }

        public void Cancel()
        {
            hideTimer.Stop();
            UpdateStepOn = UpdateStepOn.Nothing;
            Visible = false;
        }

        public void InstallNow() { Cancel(); }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) hideTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
