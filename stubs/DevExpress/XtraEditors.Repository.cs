// Stand-in for DevExpress editors' settings (Properties of each editor and their enums), written for this
// project on plain WinForms; holds only the members the manager uses. Most settings are kept but only
// ReadOnly, MaxLength, Caption, MinValue/MaxValue, DisplayFormat and the lookup's data settings act.
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        internal BaseEdit Owner;
        bool readOnly;

        public bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            if (Owner != null) Owner.PropertiesChanged();
        }

        public void BeginInit() { }
        public void EndInit() { if (Owner != null) Owner.PropertiesChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;

        public int MaxLength { get => maxLength; set => Set(ref maxLength, value); }
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue;

        public bool IsFloatValue { get; set; } = true;
        public decimal MinValue { get => minValue; set => Set(ref minValue, value); }
        public decimal MaxValue { get => maxValue; set => Set(ref maxValue, value); }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";

        public string Caption { get => caption; set => Set(ref caption, value); }
        public StyleIndeterminate NullStyle { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource;
        string displayMember = "", valueMember = "";

        public object DataSource { get => dataSource; set => Set(ref dataSource, value); }
        public string DisplayMember { get => displayMember; set => Set(ref displayMember, value); }
        public string ValueMember { get => valueMember; set => Set(ref valueMember, value); }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public bool PopupSizeable { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Only Combo exists in this stub; DevExpress's ButtonPredefines also has kinds such as
    /// Ellipsis, Close and Glyph.
    /// </summary>
    public enum ButtonPredefines { Combo }

    public enum EditValueChangedFiringMode { Default }

    /// <summary>
    /// Only Unchecked exists in this stub; DevExpress also has Grayed and Inactive.
    /// </summary>
    public enum StyleIndeterminate { Unchecked }

    public enum TextEditStyles { Standard }

    public enum BestFitMode { None, BestFitResizePopup }

    public enum SearchMode { OnlyInPopup, AutoComplete }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width) { FieldName = fieldName; Width = width; }

        public string FieldName { get; }
        public int Width { get; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo> { }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Only None exists in this stub, unlike DevExpress, whose MaskType also has Numeric, DateTime
    /// and RegEx masks.
    /// </summary>
    public enum MaskType { None }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
    }
}
