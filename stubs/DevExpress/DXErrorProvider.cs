// Stand-in for DevExpress DXErrorProvider, written for this project on plain WinForms (an ErrorProvider);
// holds only the members the manager uses. An error stays until it is set again or all are cleared.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly Dictionary<Control, string> errors = new Dictionary<Control, string>();

        public DXErrorProvider(IContainer container) { container.Add(this); }

        public ContainerControl ContainerControl { get => provider.ContainerControl; set => provider.ContainerControl = value; }

        /// <summary>
        /// Only stored here. DevExpress DXErrorProvider takes errors from a bound data source, but
        /// this stub never does.
        /// </summary>
        public object DataSource { get; set; }

        public bool HasErrors => errors.Values.Any(e => !string.IsNullOrEmpty(e));

        public string GetError(Control control)
        {
            string text;
            return errors.TryGetValue(control, out text) ? text : "";
        }

        public void SetError(Control control, string errorText)
        {
            errors[control] = errorText ?? "";
            provider.SetError(control, errorText ?? "");
        }

        public void ClearErrors()
        {
            foreach (var control in errors.Keys.ToList()) SetError(control, "");
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) provider.Dispose();
            base.Dispose(disposing);
        }
    }
}
