// Stand-in for DevExpress XtraEditors, written for this project on plain WinForms; holds only the
// members the manager uses. Each editor is a Control around one WinForms control; EditValue is the
// bindable value: every change of it (typed or set) is written to the editor's "EditValue"/"Checked"
// bindings unless the data source already holds it, and raises EditValueChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class TextBoxMaskBox : TextBox { }

    public class SimpleButton : Button { }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract class BaseEdit : Control
    {
        static readonly ToolTip Tips = new ToolTip();
        readonly RepositoryItem properties;
        object editValue;
        string toolTip;
        protected bool Showing;

        protected BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            properties = CreateProperties();
            properties.Owner = this;
        }

        public event EventHandler EditValueChanged;

        public RepositoryItem Properties => properties;

        [Bindable(true)]
        public object EditValue { get => editValue; set => SetEditValue(value, false); }

        public string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value;
                Tips.SetToolTip(this, value);
                foreach (Control c in Controls) Tips.SetToolTip(c, value);
            }
        }

        /// <summary>
        /// Only redisplays the value and writes it to every bound property; DevExpress's DoValidate
        /// returns a bool and raises the editor's validation events, which this stub neither
        /// returns nor raises.
        /// </summary>
        public void DoValidate()
        {
            ShowValue();
            foreach (Binding b in DataBindings) WriteBack(b);
        }

        protected abstract RepositoryItem CreateProperties();

        internal virtual void PropertiesChanged() { }

        protected abstract void ShowValue();

        protected virtual object Normalize(object value) => value is DBNull ? null : value;

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            if (EditValueChanged != null) EditValueChanged(this, e);
        }

        protected void SetEditValue(object value, bool typed)
        {
            value = Normalize(value);
            if (Same(editValue, value)) return;
            editValue = value;
            if (!typed) ShowValue();
            // Writes to the data source on every change, whatever each binding's
            // DataSourceUpdateMode says; a plain WinForms Binding writes only as that mode allows,
            // which is OnValidation by default.
            foreach (Binding b in DataBindings)
            {
                object row;
                var p = Target(b, out row);
                if (p != null && !Same(p.GetValue(row), value)) WriteBack(b);
            }
            OnEditValueChanged(EventArgs.Empty);
        }

        // The bound property of an "EditValue"/"Checked" binding, on the binding's current row.
        static PropertyDescriptor Target(Binding b, out object row)
        {
            var m = b.BindingManagerBase;
            row = m != null ? (m.Count > 0 ? m.Current : null) : b.DataSource is IList || b.DataSource is IListSource ? null : b.DataSource;
            if (row == null || (b.PropertyName != "EditValue" && b.PropertyName != "Checked")) return null;
            return TypeDescriptor.GetProperties(row).Find(b.BindingMemberInfo.BindingField, true);
        }

        // Writes EditValue, converted to the property's type, to the bound property (Mono's Binding.WriteValue
        // turns null into DBNull); a value that does not convert leaves the property as it is.
        void WriteBack(Binding b)
        {
            object row, value = editValue;
            var p = Target(b, out row);
            if (p == null || p.IsReadOnly) return;
            var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            if (value == null ? type == p.PropertyType && type.IsValueType : !type.IsInstanceOfType(value))
            {
                try
                {
                    value = value is IConvertible && !type.IsEnum && typeof(IConvertible).IsAssignableFrom(type)
                        ? Convert.ChangeType(value, type, CultureInfo.CurrentCulture)
                        : TypeDescriptor.GetConverter(type).ConvertFrom(null, CultureInfo.CurrentCulture, value);
                }
                catch (Exception) { return; }
            }
            p.SetValue(row, value);
        }

        internal static bool Same(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return a.Equals(b);
        }

        static bool IsNumber(object o)
        {
            var c = Convert.GetTypeCode(o);
            return !(o is Enum) && c >= TypeCode.SByte && c <= TypeCode.Decimal && c != TypeCode.Double && c != TypeCode.Single;
        }
    }

    public class TextEdit : BaseEdit
    {
        internal readonly TextBoxMaskBox Box = new TextBoxMaskBox { Dock = DockStyle.Fill };

        public TextEdit()
        {
            Box.TextChanged += (s, e) => { if (!Showing) OnTextEdited(Box.Text); };
            Box.Leave += (s, e) => ShowValue();
            Controls.Add(Box);
            Size = new Size(100, 20);
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public override string Text { get => Box.Text; set => Box.Text = value; }

        protected override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();

        internal override void PropertiesChanged()
        {
            Box.ReadOnly = Properties.ReadOnly;
            // A MaxLength of 0 or less caps input at 32767 characters here, whereas in DevExpress
            // a MaxLength of 0 means no limit.
            Box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
        }

        protected virtual void OnTextEdited(string text) { SetEditValue(text, true); }

        protected override void ShowValue()
        {
            Showing = true;
            Box.Text = EditValue == null ? "" : Properties.DisplayFormat.Format(EditValue);
            Showing = false;
        }
    }

    public class SpinEdit : TextEdit
    {
        readonly VScrollBar spin = new VScrollBar { Dock = DockStyle.Right, Width = 16, Minimum = 0, Maximum = 2, LargeChange = 1, Value = 1, TabStop = false };

        public SpinEdit()
        {
            spin.Scroll += (s, e) =>
            {
                Step(e.Type == ScrollEventType.SmallDecrement ? 1 : e.Type == ScrollEventType.SmallIncrement ? -1 : 0);
                e.NewValue = 1;
            };
            Box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) { Step(e.KeyCode == Keys.Up ? 1 : -1); e.Handled = true; }
            };
            Controls.Add(spin);
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        protected override RepositoryItem CreateProperties() => new RepositoryItemSpinEdit();

        protected override object Normalize(object value)
        {
            value = base.Normalize(value);
            try { return value == null || (value as string) == "" ? null : (object)Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
            catch (FormatException) { return null; }
        }

        protected override void OnTextEdited(string text)
        {
            decimal d;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d)) SetEditValue(Clamp(d), true);
        }

        /// <summary>
        /// Steps by a fixed 1 per arrow key or spin click; DevExpress steps by the repository
        /// item's Increment.
        /// </summary>
        void Step(int delta)
        {
            if (delta == 0 || Properties.ReadOnly || !Enabled) return;
            SetEditValue(Clamp((EditValue == null ? 0m : (decimal)EditValue) + delta), true);
            ShowValue();
        }

        decimal Clamp(decimal d)
        {
            var p = Properties;
            if (!p.IsFloatValue) d = decimal.Round(d);
            return p.MaxValue > p.MinValue ? Math.Max(p.MinValue, Math.Min(p.MaxValue, d)) : d;
        }
    }

    public class DateEdit : TextEdit
    {
        readonly Button drop = new Button { Dock = DockStyle.Right, Width = 18, Text = "\u25BE", TabStop = false, FlatStyle = FlatStyle.Flat };

        public DateEdit()
        {
            drop.FlatAppearance.BorderSize = 0;
            drop.Click += (s, e) => ShowCalendar();
            Controls.Add(drop);
        }

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected override RepositoryItem CreateProperties() => new RepositoryItemDateEdit();

        protected override object Normalize(object value)
        {
            value = base.Normalize(value);
            var s = value as string;
            DateTime d;
            return s == null ? value : DateTime.TryParse(s, out d) ? (object)d : null;
        }

        protected override void OnTextEdited(string text)
        {
            DateTime d;
            if (text.Trim() == "") SetEditValue(null, true);
            else if (DateTime.TryParse(text, out d)) SetEditValue(d, true);
        }

        void ShowCalendar()
        {
            if (Properties.ReadOnly) return;
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            var time = EditValue is DateTime ? ((DateTime)EditValue).TimeOfDay : TimeSpan.Zero;
            if (EditValue is DateTime) calendar.SetDate((DateTime)EditValue);
            var popup = new ToolStripDropDown();
            popup.Items.Add(new ToolStripControlHost(calendar));
            calendar.DateSelected += (s, e) =>
            {
                SetEditValue(e.Start.Date + time, true);
                ShowValue();
                popup.Close();
            };
            popup.Closed += (s, e) => popup.Dispose();
            popup.Show(this, 0, Height);
        }
    }

    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill };

        public CheckEdit()
        {
            box.CheckedChanged += (s, e) => { if (!Showing) SetEditValue(box.Checked, true); };
            Controls.Add(box);
            Size = new Size(75, 19);
            EditValue = false;
        }

        public event EventHandler CheckedChanged;

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        [Bindable(true)]
        public bool Checked { get => box.Checked; set => EditValue = value; }

        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();

        internal override void PropertiesChanged()
        {
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
        }

        /// <summary>
        /// Null and DBNull become false, so this stub has no third, grayed state, which
        /// DevExpress's CheckEdit offers through AllowGrayed.
        /// </summary>
        protected override object Normalize(object value)
        {
            value = base.Normalize(value);
            return value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        protected override void ShowValue()
        {
            Showing = true;
            box.Checked = (bool)EditValue;
            Showing = false;
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            if (CheckedChanged != null) CheckedChanged(this, e);
        }
    }

    public class LookUpEdit : BaseEdit
    {
        /// <summary>
        /// A plain drop-down list of display texts; DevExpress's LookUpEdit shows its rows in a
        /// popup with columns.
        /// </summary>
        readonly ComboBox box = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly List<object> values = new List<object>();

        public LookUpEdit()
        {
            box.SelectedIndexChanged += (s, e) =>
            {
                if (!Showing) SetEditValue(box.SelectedIndex < 0 ? null : values[box.SelectedIndex], true);
            };
            Controls.Add(box);
            Size = new Size(100, 20);
        }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override RepositoryItem CreateProperties() => new RepositoryItemLookUpEdit();

        internal override void PropertiesChanged()
        {
            var p = Properties;
            box.Enabled = !p.ReadOnly;
            Showing = true;
            box.Items.Clear();
            values.Clear();
            var rows = p.DataSource is IListSource ? ((IListSource)p.DataSource).GetList() : p.DataSource as IEnumerable;
            if (rows != null)
                foreach (object row in rows)
                {
                    values.Add(Member(row, p.ValueMember));
                    box.Items.Add(Convert.ToString(Member(row, p.DisplayMember)));
                }
            Showing = false;
            ShowValue();
        }

        static object Member(object row, string name)
        {
            if (string.IsNullOrEmpty(name)) return row;
            var p = TypeDescriptor.GetProperties(row).Find(name, true);
            return p == null ? null : p.GetValue(row);
        }

        protected override void ShowValue()
        {
            Showing = true;
            box.SelectedIndex = values.FindIndex(v => Same(v, EditValue));
            Showing = false;
        }
    }
}
