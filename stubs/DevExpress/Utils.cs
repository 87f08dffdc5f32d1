// Stand-in for DevExpress (DevExpress.Utils), written for this project on plain WinForms;
// holds only the members the manager uses.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, DateTime }

    /// <summary>
    /// Only Default and Near exist in this stub; DevExpress's HorzAlignment also has Center and
    /// Far.
    /// </summary>
    public enum HorzAlignment { Default, Near }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        internal string Format(object value)
        {
            var f = value as System.IFormattable;
            return f != null && !string.IsNullOrEmpty(FormatString) ? f.ToString(FormatString, null) : System.Convert.ToString(value);
        }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }
}
