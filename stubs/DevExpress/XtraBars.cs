// Stand-in for DevExpress XtraBars, written for this project on plain WinForms; holds only the members
// the manager uses. At EndInit the BarManager turns its main menu into a MenuStrip, its status bar into a
// StatusStrip and other bars into ToolStrips, hosted in the form's BarDockControls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top, Bottom }

    public enum BarCanDockStyle { All, Bottom }

    public enum BarItemPaintStyle { Standard, CaptionGlyph }

    public enum BarLinkUserDefines { None, PaintStyle }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }

        public BarItem Item { get; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item)
        {
            if (userDefines == BarLinkUserDefines.PaintStyle) PaintStyle = paintStyle;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
        internal BarItemPaintStyle? PaintStyle;
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        internal void AddLinks(ToolStripItemCollection target, bool inMenu, BarManager manager)
        {
            foreach (var info in this)
            {
                if (info.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                info.Item.Manager = manager;
                target.Add(info.Item.CreateLink(inMenu, info.PaintStyle ?? info.Item.PaintStyle));
            }
        }
    }

    /// <summary>
    /// These options are only stored in this stub and change nothing. In DevExpress they change the
    /// bar; DisableClose and UseWholeRow, for example, affect how it is shown.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// DockCol is ignored in this stub, where bars are placed only by DockRow and DockStyle.
        /// DevExpress also uses the column to place bars side by side.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    }

    public abstract class BarItem
    {
        readonly List<ToolStripItem> links = new List<ToolStripItem>();
        bool enabled = true;
        internal BarManager Manager;

        public string Caption { get; set; } = "";
        public int Id { get; set; }
        public string Name { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int ImageIndexDisabled { get; set; } = -1;
        public BarItemPaintStyle PaintStyle { get; set; }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; links.ForEach(UpdateLink); }
        }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            if (Enabled && ItemClick != null) ItemClick(Manager, new ItemClickEventArgs(this));
        }

        internal ToolStripItem CreateLink(bool inMenu, BarItemPaintStyle style)
        {
            var link = NewLink(inMenu);
            link.Text = Caption;
            link.Name = Name;
            if (!inMenu && style != BarItemPaintStyle.CaptionGlyph && ImageIndex >= 0) link.DisplayStyle = ToolStripItemDisplayStyle.Image;
            link.ToolTipText = Caption.Replace("&", "");
            link.Click += (s, e) => PerformClick();
            links.Add(link);
            UpdateLink(link);
            return link;
        }

        internal abstract ToolStripItem NewLink(bool inMenu);

        void UpdateLink(ToolStripItem link)
        {
            link.Enabled = enabled;
            // Only an ImageList supplies images in this stub, while DevExpress also accepts its
            // own image collections.
            var images = Manager == null ? null : Manager.Images as ImageList;
            int index = !enabled && ImageIndexDisabled >= 0 ? ImageIndexDisabled : ImageIndex;
            link.Image = images != null && index >= 0 && index < images.Images.Count ? images.Images[index] : null;
        }
    }

    public class BarButtonItem : BarItem
    {
        internal override ToolStripItem NewLink(bool inMenu)
        {
            return inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
        }
    }

    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override ToolStripItem NewLink(bool inMenu)
        {
            var link = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            LinksPersistInfo.AddLinks(link.DropDownItems, true, Manager);
            return link;
        }
    }

    public class BarDockControl : Control
    {
        internal void Fit()
        {
            int size = Controls.Cast<Control>().Sum(c => c.Height);
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = size;
            else Width = 0;
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        bool built;

        public BarManager(IContainer container) { container.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Control Form { get; set; }
        public object Images { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        /// <summary>
        /// BeginInit does nothing in this stub, and the bars are built once in EndInit, so bars or
        /// links added later are never shown. DevExpress updates its bars as they change.
        /// </summary>
        public void BeginInit() { }

        public void EndInit()
        {
            if (built || Form == null) return;
            built = true;
            Items.ForEach(i => i.Manager = this);
            foreach (var bar in Bars.OrderByDescending(b => b.DockRow))
            {
                bool bottom = bar == StatusBar || bar.DockStyle == BarDockStyle.Bottom;
                var strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
                strip.Text = bar.Text;
                strip.Dock = bottom ? DockStyle.Bottom : DockStyle.Top;
                if (!(strip is StatusStrip)) strip.GripStyle = ToolStripGripStyle.Hidden;
                bar.LinksPersistInfo.AddLinks(strip.Items, strip is MenuStrip, this);
                if (strip.Items.Count == 0) { strip.AutoSize = false; strip.Height = 22; }
                var dock = DockFor(strip.Dock);
                dock.Controls.Add(strip);
                strip.SizeChanged += (s, e) => dock.Fit();
                if (strip is MenuStrip && Form is Form) ((Form)Form).MainMenuStrip = (MenuStrip)strip;
            }
            DockControls.ForEach(d => d.Fit());
        }

        BarDockControl DockFor(DockStyle side)
        {
            var dock = DockControls.FirstOrDefault(d => d.Dock == side);
            if (dock == null)
            {
                dock = new BarDockControl { Dock = side };
                DockControls.Add(dock);
                Form.Controls.Add(dock);
            }
            return dock;
        }
    }
}
