// Stand-in for the control library (Infragistics.Win and its grid, dock, tab, editor and
// masked-edit parts): plain types that accept what the designer code sets. The grid itself is in
// UltraGrid.cs and the dock manager's tabs are built in UltraDockManager.EndInit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum AutoCompleteMode { None, Suggest, Append, SuggestAppend }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, RaisedSoft, WindowsVista }

    public class Appearance
    {
        public Image Image { get; set; }
        public Color ForeColorDisabled { get; set; }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Decimal, Double }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum AutoFillDate { None, Month, Day }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, VisualStudio2005 }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderClickAction { Default, SortSingle, SortMulti }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { Vertical, OutlookGroupBy }
    public enum UpdateMode { OnRowChange, OnCellChange }

    public class ColumnHeader
    {
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        public UltraGridColumn(string key) { this.Key = key; this.Header = new ColumnHeader(); }
        public string Key { get; private set; }
        public ColumnHeader Header { get; private set; }
        public bool Hidden { get; set; }
        public int Width { get; set; }
    }

    public class ColumnsCollection : List<UltraGridColumn>
    {
        public void AddRange(object[] columns)
        {
            foreach (object column in columns) this.Add((UltraGridColumn)column);
        }
    }

    public class UltraGridOverride
    {
        public HeaderClickAction HeaderClickAction { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
    }

    public class UltraGridBand
    {
        /// <summary>
        /// The key and parent index are ignored in this stub, so the band keeps no key and no
        /// parent. In Infragistics they name the band and place it under its parent band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            this.Columns = new ColumnsCollection();
            this.Override = new UltraGridOverride();
        }
        public ColumnsCollection Columns { get; private set; }
        public UltraGridOverride Override { get; private set; }
        public bool ColHeadersVisible { get; set; }
    }

    public class UltraGridLayout
    {
        public UltraGridLayout()
        {
            this.BandsSerializer = new List<UltraGridBand>();
            this.Override = new UltraGridOverride();
        }
        public List<UltraGridBand> BandsSerializer { get; private set; }
        public List<UltraGridBand> Bands { get { return this.BandsSerializer; } }
        public UltraGridOverride Override { get; private set; }
        public int MaxBandDepth { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }

        /// <summary>Applies the first band's column settings (hidden, order, width) to a grid.</summary>
        internal void ApplyTo(DataGridView grid)
        {
            if (this.BandsSerializer.Count == 0) return;
            // Columns are applied in VisiblePosition order. A column whose key the grid lacks is
            // skipped. A width of 0 keeps the grid's width. A position at or past the grid's
            // column count leaves the display index as it is.
            foreach (UltraGridColumn column in this.BandsSerializer[0].Columns.OrderBy(c => c.Header.VisiblePosition))
            {
                DataGridViewColumn shown = grid.Columns[column.Key];
                if (shown == null) continue;
                shown.Visible = !column.Hidden;
                if (column.Width > 0) shown.Width = column.Width;
                if (column.Header.VisiblePosition < grid.Columns.Count) shown.DisplayIndex = column.Header.VisiblePosition;
            }
        }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum ChildPaneStyle { VerticalSplit, HorizontalSplit, TabGroup }
    public enum Location { Top, Bottom, BottomLeft }

    public class GroupSettings
    {
        public Location TabLocation { get; set; }
        public Infragistics.Win.UltraWinTabs.TabStyle TabStyle { get; set; }
    }

    public class PaneSettings
    {
        public DefaultableBoolean ShowCaption { get; set; }
    }

    public abstract class DockablePaneBase
    {
        public Size Size { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid parentId, int parentIndex, Guid floatingParentId, int floatingIndex)
        {
            this.Settings = new PaneSettings();
        }
        public Control Control { get; set; }
        public string Key { get; set; }
        public string Text { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        public PaneSettings Settings { get; private set; }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id) { this.Panes = new List<DockablePaneBase>(); }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public List<DockablePaneBase> Panes { get; private set; }
        public Size UnfilledSize { get; set; }
    }

    /// <summary>
    /// Plain dock manager: at EndInit each tab group becomes a TabControl in the docking area,
    /// one tab a pane, captioned with the pane's Text.
    /// </summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        internal WindowDockingArea Area;

        public UltraDockManager()
        {
            this.DefaultGroupSettings = new GroupSettings();
            this.DefaultPaneSettings = new PaneSettings();
            this.DockAreas = new List<DockAreaPane>();
        }
        public GroupSettings DefaultGroupSettings { get; private set; }
        public PaneSettings DefaultPaneSettings { get; private set; }
        public List<DockAreaPane> DockAreas { get; private set; }

        public void BeginInit() { }

        public void EndInit()
        {
            // Nothing is built until a WindowDockingArea has set Area through its Owner. Only
            // TabGroup areas become TabControls. Any tab location other than Top puts the tabs at
            // the bottom.
            if (this.Area == null) return;
            foreach (DockAreaPane area in this.DockAreas)
            {
                if (area.ChildPaneStyle != ChildPaneStyle.TabGroup) continue;
                TabControl tabs = new TabControl();
                tabs.Dock = DockStyle.Fill;
                if (this.DefaultGroupSettings.TabLocation != Location.Top) tabs.Alignment = TabAlignment.Bottom;
                foreach (DockableControlPane pane in area.Panes)
                {
                    TabPage page = new TabPage(pane.Text);
                    page.Name = pane.Key;
                    page.AutoScroll = true;
                    page.Controls.Add(pane.Control);
                    tabs.TabPages.Add(page);
                }
                this.Area.Controls.Clear();
                this.Area.Controls.Add(tabs);
            }
        }
    }

    public class DockableWindow : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class WindowDockingArea : Panel
    {
        private UltraDockManager owner;
        public UltraDockManager Owner
        {
            get { return this.owner; }
            // Setting Owner also links the manager back to this area. It must be set before
            // EndInit runs, or no tabs are built.
            set { this.owner = value; value.Area = this; }
        }
    }
}
