// Stand-in for DevExpress XtraGrid, written for this project on plain WinForms; holds only the members the
// manager uses. GridControl hosts a read-only DataGridView showing the MainView's visible columns; the
// view's row handles are indexes into GridControl.DataSource (a list).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false,
            AutoGenerateColumns = false,
            MultiSelect = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = SystemColors.Window,
        };
        BaseView mainView;
        object dataSource;

        public GridControl()
        {
            Grid.CurrentCellChanged += (s, e) => { if (View != null) View.SyncFromGrid(); };
            // DoubleClick fires only for double-clicks on data cells; DevExpress raises
            // GridView.DoubleClick for a double-click anywhere in the view, such as on a column
            // header.
            Grid.CellDoubleClick += (s, e) => { if (View != null && e.RowIndex >= 0) View.RaiseDoubleClick(); };
            Controls.Add(Grid);
        }

        GridView View => mainView as GridView;

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) value.GridControl = this; }
        }

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; if (View != null) View.Rebind(); }
        }

        public object MenuManager { get; set; }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public void BeginInit() { }
        public void EndInit() { if (View != null) View.BuildColumns(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
    }

    public class GridColumnCollection : List<GridColumn> { }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public abstract int RowCount { get; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        /// <summary>
        /// AllowAddRows and AllowDeleteRows are stored but never read here; in DevExpress they
        /// govern whether the user may add and delete rows.
        /// </summary>
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
    }

    public class GridView : BaseView
    {
        int focused = GridControl.InvalidRowHandle;
        bool syncing;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler DoubleClick;

        IList List
        {
            get
            {
                var source = GridControl == null ? null : GridControl.DataSource;
                return source is IListSource ? ((IListSource)source).GetList() : source as IList;
            }
        }

        public override int RowCount => List == null ? 0 : List.Count;

        public int FocusedRowHandle
        {
            get => focused;
            set => SetFocus(value >= 0 && value < RowCount ? value : GridControl.InvalidRowHandle, true);
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < RowCount ? List[rowHandle] : null;
        }

        internal void BuildColumns()
        {
            var grid = GridControl.Grid;
            grid.Columns.Clear();
            foreach (var column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                // Columns cannot be sorted by a header click here, unlike a DevExpress GridView,
                // which sorts on a header click by default.
                var shown = new DataGridViewTextBoxColumn
                {
                    Name = column.Name,
                    DataPropertyName = column.FieldName,
                    HeaderText = column.Caption,
                    Width = column.Width,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                };
                shown.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                grid.Columns.Add(shown);
            }
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.ReadOnly = !OptionsBehavior.Editable;
        }

        internal void Rebind()
        {
            BuildColumns();
            syncing = true;
            try { GridControl.Grid.DataSource = GridControl.DataSource; }
            finally { syncing = false; }
            int prev = focused;
            focused = GridControl.InvalidRowHandle;
            SetFocus(RowCount > 0 ? 0 : GridControl.InvalidRowHandle, true, prev);
        }

        internal void SyncFromGrid()
        {
            var cell = GridControl.Grid.CurrentCell;
            if (!syncing && cell != null) SetFocus(cell.RowIndex, false);
        }

        internal void RaiseDoubleClick()
        {
            if (DoubleClick != null) DoubleClick(this, EventArgs.Empty);
        }

        void SetFocus(int row, bool moveGrid) { SetFocus(row, moveGrid, focused); }

        void SetFocus(int row, bool moveGrid, int prev)
        {
            var grid = GridControl.Grid;
            if (moveGrid && row >= 0 && row < grid.Rows.Count && grid.Columns.Count > 0 && !syncing)
            {
                syncing = true;
                try { grid.CurrentCell = grid.Rows[row].Cells[0]; }
                catch (InvalidOperationException) { }
                finally { syncing = false; }
            }
            focused = row;
            if (row != prev && FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, row));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    // Only so that the manager's "using DevExpress.XtraGrid.Views.Grid.ViewInfo;" resolves.
    internal static class NamespaceAnchor { }
}
