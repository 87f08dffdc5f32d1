/*
 * Drives WinForms forms from tests. Get and Invoke use reflection to reach private fields and
 * methods by name. Answer starts a WinForms timer on the calling thread and then runs an action
 * that opens a dialog. The timer's ticks fire while messages are being pumped, either inside the
 * dialog's modal loop or in DoEvents calls made by the action, and on each tick it polls for the
 * dialog and answers it. If nothing is answered within 60 seconds, Answer disposes every modal
 * form so the action can return, and then throws TimeoutException.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BELTELIO.UI.Forms;

namespace BELTELIO.Tests
{
    /// <summary>
    /// Drives the manager's forms as a user would: clicks, and answers the modal dialogs they open.
    /// </summary>
    internal static class FormDriver
    {
        public static T Get<T>(object form, string field)
        {
            // The field must exist as a private instance field, otherwise GetField returns null
            // and the call fails.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Invoke(object form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        public static T OpenForm<T>() where T : Form
        {
            // Takes the most recently opened form of that type, or null if none is open.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// Runs the action; the message box it shows is answered with the button of that text. Returns its caption.
        /// </summary>
        public static string AnswerMessageBox(string button, Action action)
        {
            string text = null;
            Answer(() =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                // Searches every nested control. The '&' mnemonic markers are removed first, so a
                // button labelled "&Yes" matches "Yes".
                var answer = box == null ? null : Controls(box).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
                if (answer == null)
                {
                    return false;
                }
                // The caption is read before the click, while the box still exists.
                text = box.Text;
                answer.PerformClick();
                return true;
            }, action);
            return text;
        }

        /// <summary>
        /// Runs the action; the ProcessStatus dialog it shows is read when its process has completed, then closed.
        /// Returns its lines, the last being the status.
        /// </summary>
        public static string[] ReadProcessStatus(Action action)
        {
            string[] lines = null;
            Answer(() =>
            {
                var status = OpenForm<ProcessStatus>();
                // Returning false keeps the timer polling until the dialog's cancel button has
                // changed its text to "Close", which marks the process as finished.
                if (status == null || Get<Button>(status, "cmdCancel").Text != "Close")
                {
                    return false;
                }
                // The message list comes first and the status label is added last, so the status
                // is always the final element.
                lines = Get<ListBox>(status, "lstMessages").Items.Cast<object>().Select(o => o.ToString())
                    .Concat(new[] { Get<Label>(status, "lblStatus").Text }).ToArray();
                Get<Button>(status, "cmdCancel").PerformClick();
                return true;
            }, action);
            return lines;
        }

        private static void Answer(Func<bool> answer, Action action)
        {
            var deadline = DateTime.Now.AddSeconds(60);
            var answered = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The assignment inside the condition records success. The !answered guard
                    // makes sure a dialog is answered at most once.
                    if (!answered && (answered = answer()))
                    {
                        timer.Stop();
                    }
                    else if (DateTime.Now > deadline)
                    {
                        timer.Stop();
                        // The list is copied because disposing a form removes it from
                        // Application.OpenForms during the loop. Disposing also ends the modal
                        // loops, so the action returns.
                        foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            form.Dispose();
                        }
                    }
                };
                timer.Start();
                // If the action never opens a modal loop or pumps messages, the timer never ticks,
                // answered stays false, and the exception below is thrown.
                action();
            }
            if (!answered)
            {
                throw new TimeoutException("No dialog to answer");
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            // Flattens the control tree depth-first, with each control listed before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        /// <summary>
        /// Lets the forms handle their pending messages.
        /// </summary>
        public static void Pump()
        {
            // Five rounds of DoEvents, each followed by a 20 ms sleep, give roughly 100 ms of
            // message handling.
            for (var i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
