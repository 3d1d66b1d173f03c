// Stand-in for DevExpress WinForms (DevExpress.XtraGrid.Views.Grid + .ViewInfo): GridView — the table view of a
// GridControl (options, appearances, row/cell/footer/indicator events, hit testing, layout XML) — its option
// objects, EventArgs and enums, and the hit/cell info classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum RowVisibleState { Hidden, Visible, Partially }

    [Flags]
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2, Default = 3 }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public partial class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public partial class FooterCellInfoArgs
    {
        internal FooterCellInfoArgs(GridSummaryItem summaryItem)
        {
            SummaryItem = summaryItem;
            DisplayText = summaryItem?.GetDisplayText() ?? "";
        }

        public GridSummaryItem SummaryItem { get; }
        public string DisplayText { get; set; }
    }

    public partial class FooterCellCustomDrawEventArgs : EventArgs
    {
        public FooterCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, FooterCellInfoArgs info)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            Info = info;
        }

        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public FooterCellInfoArgs Info { get; }
        public bool Handled { get; set; }
    }

    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType)
        {
            MenuType = menuType;
        }

        /// <summary>
        /// This stub carries only Allow and MenuType. The DevExpress event args also give the menu
        /// to fill (Menu), the hit info and the point where the menu opens.
        /// </summary>
        public bool Allow { get; set; } = true;
        public GridMenuType MenuType { get; }
    }

    public partial class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public partial class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public partial class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public partial class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public partial class IndicatorObjectInfoArgs
    {
        internal IndicatorObjectInfoArgs(IndicatorKind kind)
        {
            Kind = kind;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string DisplayText { get; set; } = "";
        public IndicatorKind Kind { get; }
    }

    public partial class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
    }

    /// <summary>Change notification for the option objects: the view re-applies them to its display.</summary>
    public abstract partial class GridOptionsBase
    {
        internal event EventHandler Changed;

        protected void Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class GridOptionsView : GridOptionsBase
    {
        private bool m_columnAutoWidth = true, m_showColumnHeaders = true, m_showFooter, m_showGroupPanel = true, m_showIndicator = true;
        private ShowFilterPanelMode m_showFilterPanelMode;

        public bool ColumnAutoWidth { get => m_columnAutoWidth; set => Set(ref m_columnAutoWidth, value); }
        public bool ShowColumnHeaders { get => m_showColumnHeaders; set => Set(ref m_showColumnHeaders, value); }
        public ShowFilterPanelMode ShowFilterPanelMode { get => m_showFilterPanelMode; set => Set(ref m_showFilterPanelMode, value); }
        public bool ShowFooter { get => m_showFooter; set => Set(ref m_showFooter, value); }
        public bool ShowGroupPanel { get => m_showGroupPanel; set => Set(ref m_showGroupPanel, value); }
        public bool ShowIndicator { get => m_showIndicator; set => Set(ref m_showIndicator, value); }
    }

    public partial class GridOptionsCustomization : GridOptionsBase
    {
        private bool m_allowFilter = true, m_allowQuickHideColumns = true, m_allowSort = true;

        public bool AllowFilter { get => m_allowFilter; set => Set(ref m_allowFilter, value); }
        public bool AllowQuickHideColumns { get => m_allowQuickHideColumns; set => Set(ref m_allowQuickHideColumns, value); }
        public bool AllowSort { get => m_allowSort; set => Set(ref m_allowSort, value); }
    }

    public partial class GridOptionsMenu : GridOptionsBase
    {
        private bool m_enableColumnMenu = true;

        public bool EnableColumnMenu { get => m_enableColumnMenu; set => Set(ref m_enableColumnMenu, value); }
    }

    public partial class GridOptionsBehavior : GridOptionsBase
    {
        private bool m_editable = true, m_readOnly;

        public bool Editable { get => m_editable; set => Set(ref m_editable, value); }
        public bool ReadOnly { get => m_readOnly; set => Set(ref m_readOnly, value); }
    }

    public partial class GridOptionsFilter : GridOptionsBase
    {
        private DefaultBoolean m_allowAutoFilterConditionChange = DefaultBoolean.Default;
        private bool m_allowFilterEditor = true;

        public DefaultBoolean AllowAutoFilterConditionChange { get => m_allowAutoFilterConditionChange; set => Set(ref m_allowAutoFilterConditionChange, value); }
        public bool AllowFilterEditor { get => m_allowFilterEditor; set => Set(ref m_allowFilterEditor, value); }
    }

    public partial class GridOptionsSelection : GridOptionsBase
    {
        private int m_checkBoxSelectorColumnWidth;
        private bool m_enableAppearanceFocusedCell = true, m_enableAppearanceFocusedRow = true, m_enableAppearanceHideSelection = true, m_multiSelect;
        private GridMultiSelectMode m_multiSelectMode;

        public int CheckBoxSelectorColumnWidth { get => m_checkBoxSelectorColumnWidth; set => Set(ref m_checkBoxSelectorColumnWidth, value); }
        public bool EnableAppearanceFocusedCell { get => m_enableAppearanceFocusedCell; set => Set(ref m_enableAppearanceFocusedCell, value); }
        public bool EnableAppearanceFocusedRow { get => m_enableAppearanceFocusedRow; set => Set(ref m_enableAppearanceFocusedRow, value); }
        public bool EnableAppearanceHideSelection { get => m_enableAppearanceHideSelection; set => Set(ref m_enableAppearanceHideSelection, value); }
        public bool MultiSelect { get => m_multiSelect; set => Set(ref m_multiSelect, value); }
        public GridMultiSelectMode MultiSelectMode { get => m_multiSelectMode; set => Set(ref m_multiSelectMode, value); }
    }

    /// <summary>The view's appearances (enumerable so that a font can be applied to all of them).</summary>
    public partial class GridViewAppearances : IEnumerable<AppearanceObject>
    {
        internal GridViewAppearances(EventHandler changed)
        {
            foreach (var appearance in this)
                appearance.Changed += changed;
        }

        /// <summary>
        /// This stub has only three appearances (FooterPanel, HeaderPanel and Row). DevExpress
        /// GridView offers many more, such as FocusedRow, SelectedRow and EvenRow, which are then
        /// used to paint those rows.
        /// </summary>
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();

        public IEnumerator<AppearanceObject> GetEnumerator()
        {
            yield return FooterPanel;
            yield return HeaderPanel;
            yield return Row;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class GridView : ColumnView
    {
        private GridDisplay m_display;
        private int m_indicatorWidth = -1;
        private int m_rowHeight = -1;
        private int m_topRowIndex;

        public GridView()
        {
            Appearance = new GridViewAppearances((s, e) => OnColumnsLayoutChanged());
            EventHandler changed = (s, e) => OnColumnsLayoutChanged();
            OptionsView.Changed += changed;
            OptionsCustomization.Changed += changed;
            OptionsMenu.Changed += changed;
            OptionsBehavior.Changed += changed;
            OptionsFilter.Changed += changed;
            OptionsSelection.Changed += (s, e) => { if (!OptionsSelection.MultiSelect) ClearSelection(); OnColumnsLayoutChanged(); };
        }

        public GridViewAppearances Appearance { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public ScrollStyleFlags ScrollStyle { get; set; } = ScrollStyleFlags.Default;

        public int IndicatorWidth
        {
            get => m_indicatorWidth;
            set { m_indicatorWidth = value; OnColumnsLayoutChanged(); }
        }

        /// <summary>Data row height in pixels; -1 = from the font.</summary>
        public int RowHeight
        {
            get => m_rowHeight;
            set { m_rowHeight = value; OnColumnsLayoutChanged(); }
        }

        public int TopRowIndex
        {
            get => m_display != null && m_display.IsHandleCreated ? m_display.TopRowIndex : m_topRowIndex;
            set
            {
                m_topRowIndex = Math.Max(0, value);
                if (m_display != null)
                    m_display.TopRowIndex = m_topRowIndex;
            }
        }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowCellClickEventHandler RowCellClick;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowClickEventHandler RowClick;
        public event RowStyleEventHandler RowStyle;

        internal override bool MultiSelectEnabled => OptionsSelection.MultiSelect;

        internal bool CheckBoxSelector => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;

        internal bool CanEdit(GridColumn column, RepositoryItem item)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly
                && (item == null || !item.ReadOnly);
        }

        /// <summary>What is at a point of the GridControl (row, column, cell, header, footer).</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            return m_display != null ? m_display.CalcHitInfo(point) : new GridHitInfo();
        }

        public RowVisibleState IsRowVisible(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount)
                return RowVisibleState.Hidden;
            return m_display != null ? m_display.IsRowVisible(rowHandle) : RowVisibleState.Visible;
        }

        /// <summary>Sizes the visible columns to their caption and the text of their cells.</summary>
        public void BestFitColumns()
        {
            var font = GridControl?.Font ?? Control.DefaultFont;
            // This stub measures at most the first 500 rows with TextRenderer and adds fixed
            // paddings of 24 pixels for the caption and 10 for each cell. DevExpress GridView
            // measures with its own painters and, by default (BestFitMaxRowCount of -1), takes
            // every row into account.
            int rows = Math.Min(RowCount, 500);
            foreach (var column in VisibleColumns.ToList())
            {
                int width = TextRenderer.MeasureText(column.Caption, Appearance.HeaderPanel.GetFont(font)).Width + 24;
                for (int i = 0; i < rows; i++)
                    width = Math.Max(width, TextRenderer.MeasureText(GetRowCellDisplayText(i, column), column.AppearanceCell.GetFont(font)).Width + 10);
                column.Width = Math.Max(column.MinWidth, width);
            }
        }

        public override BaseViewInfo GetViewInfo()
        {
            return new GridViewInfo(this);
        }

        /// <summary>Writes column order, width, visibility and sorting to an XML file.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            // This stub writes its own small GridLayout format with only each column's Name,
            // FieldName, VisibleIndex, Width and SortOrder. DevExpress writes its serializer's
            // layout format, which also holds other view and column settings such as filtering and
            // grouping.
            var root = new XElement("GridLayout", new XAttribute("Name", Name ?? ""));
            foreach (var column in Columns)
                root.Add(new XElement("Column",
                    new XAttribute("Name", column.Name ?? ""),
                    new XAttribute("FieldName", column.FieldName ?? ""),
                    new XAttribute("VisibleIndex", column.VisibleIndex),
                    new XAttribute("Width", column.Width),
                    new XAttribute("SortOrder", column.SortOrder.ToString())));
            string folder = Path.GetDirectoryName(Path.GetFullPath(xmlFile));
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            new XDocument(root).Save(xmlFile);
        }

        /// <summary>Reads a layout written by SaveLayoutToXml; columns not in the file keep their settings.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            // Only the stub's own GridLayout format is understood, so a layout file saved by
            // DevExpress restores nothing here. Every column found in the file is first hidden,
            // then the ones with an index of zero or more are shown again in ascending index
            // order.
            var root = XDocument.Load(xmlFile).Root;
            if (root == null)
                return;
            var entries = new List<(GridColumn column, int index)>();
            foreach (var element in root.Elements("Column"))
            {
                string name = (string)element.Attribute("Name") ?? "";
                string field = (string)element.Attribute("FieldName") ?? "";
                var column = Columns.FirstOrDefault(c => name.Length > 0 && c.Name == name) ?? Columns.FirstOrDefault(c => c.FieldName == field);
                if (column == null)
                    continue;
                if (int.TryParse((string)element.Attribute("Width"), out int width))
                    column.Width = width;
                if (Enum.TryParse((string)element.Attribute("SortOrder"), out ColumnSortOrder order))
                    column.SortOrder = order;
                entries.Add((column, int.TryParse((string)element.Attribute("VisibleIndex"), out int index) ? index : -1));
            }
            foreach (var entry in entries)
                entry.column.Visible = false;
            foreach (var entry in entries.Where(e => e.index >= 0).OrderBy(e => e.index))
                entry.column.VisibleIndex = entry.index;
        }

        // ---- display and events (used by GridDisplay) --------------------------------------------------------

        internal override Control GetDisplay()
        {
            if (m_display == null || m_display.IsDisposed)
            {
                m_display = new GridDisplay(this);
                m_display.TopRowIndex = m_topRowIndex;
            }
            return m_display;
        }

        internal override Control GetExistingDisplay() => m_display;

        internal override void SyncDisplay()
        {
            m_display?.SyncNow();
        }

        internal override void InvalidateDisplay()
        {
            m_display?.InvalidateSafe();
        }

        internal override void OnColumnsLayoutChanged()
        {
            m_display?.OnLayoutChanged();
        }

        internal override void OnFocusedRowDisplayChanged()
        {
            m_display?.OnFocusedRowChanged();
        }

        /// <summary>The editor of a cell: CustomRowCellEdit's choice, else the column's ColumnEdit (null = plain text).</summary>
        internal RepositoryItem GetCellEditor(int rowHandle, GridColumn column)
        {
            var item = column.ColumnEdit;
            if (CustomRowCellEdit != null && rowHandle >= 0)
            {
                var e = new CustomRowCellEditEventArgs(rowHandle, column, item);
                CustomRowCellEdit(this, e);
                item = e.RepositoryItem;
            }
            return item;
        }

        /// <summary>Cell appearance: Row, column AppearanceCell, RowStyle, RowCellStyle, then focus/selection.</summary>
        internal AppearanceObject GetCellAppearance(int rowHandle, GridColumn column)
        {
            var appearance = new AppearanceObject();
            Overlay(appearance, Appearance.Row);
            if (column != null)
                Overlay(appearance, column.AppearanceCell);
            if (RowStyle != null)
            {
                var rowAppearance = new AppearanceObject();
                RowStyle(this, new RowStyleEventArgs(rowHandle, rowAppearance));
                Overlay(appearance, rowAppearance);
            }
            if (RowCellStyle != null && column != null)
            {
                var cellAppearance = new AppearanceObject();
                Overlay(cellAppearance, appearance);
                RowCellStyle(this, new RowCellStyleEventArgs(rowHandle, column, cellAppearance));
                appearance = cellAppearance;
            }
            bool focused = rowHandle == FocusedRowHandle;
            bool hasFocus = m_display != null && m_display.ContainsFocus;
            if (MultiSelectEnabled && IsRowSelected(rowHandle) && (hasFocus || !OptionsSelection.EnableAppearanceHideSelection))
            {
                // A selected row gets a fixed light blue here, whatever the skin. DevExpress takes
                // the colours for selected rows from the view's SelectedRow appearance and the
                // skin.
                appearance.BackColor = Color.FromArgb(214, 228, 245);
                appearance.BackColor2 = Color.Empty;
            }
            if (focused && OptionsSelection.EnableAppearanceFocusedRow && (hasFocus || !OptionsSelection.EnableAppearanceHideSelection))
            {
                // The focused row uses the system highlight colours in this stub, where DevExpress
                // uses the FocusedRow appearance and the skin. Because this step runs after
                // RowStyle and RowCellStyle, it overrides any colours those handlers set for the
                // focused row.
                appearance.BackColor = SystemColors.Highlight;
                appearance.ForeColor = SystemColors.HighlightText;
                appearance.BackColor2 = Color.Empty;
            }
            return appearance;
        }

        /// <summary>Copies what the source sets (colours, font, text options) over the target.</summary>
        internal static void Overlay(AppearanceObject target, AppearanceObject source)
        {
            if (!source.BackColor.IsEmpty)
                target.BackColor = source.BackColor;
            if (!source.BackColor2.IsEmpty)
                target.BackColor2 = source.BackColor2;
            if (!source.ForeColor.IsEmpty)
                target.ForeColor = source.ForeColor;
            if (!source.BorderColor.IsEmpty)
                target.BorderColor = source.BorderColor;
            if (source.HasFont)
                target.Font = source.GetFont(target.HasFont ? target.Font : null);
            if (source.Options.UseTextOptions || source.TextOptions.HAlignment != HorzAlignment.Default)
            {
                target.TextOptions.HAlignment = source.TextOptions.HAlignment;
                target.TextOptions.VAlignment = source.TextOptions.VAlignment;
                target.TextOptions.WordWrap = source.TextOptions.WordWrap;
                target.Options.UseTextOptions = true;
            }
            if (source.Image != null)
                target.Image = source.Image;
        }

        internal bool RaiseCustomDrawCell(RowCellCustomDrawEventArgs e)
        {
            CustomDrawCell?.Invoke(this, e);
            return e.Handled;
        }

        internal bool RaiseCustomDrawFooterCell(FooterCellCustomDrawEventArgs e)
        {
            CustomDrawFooterCell?.Invoke(this, e);
            return e.Handled;
        }

        internal void RaiseCustomDrawRowIndicator(RowIndicatorCustomDrawEventArgs e)
        {
            CustomDrawRowIndicator?.Invoke(this, e);
        }

        internal bool RaisePopupMenuShowing(PopupMenuShowingEventArgs e)
        {
            PopupMenuShowing?.Invoke(this, e);
            return e.Allow;
        }

        internal void RaiseRowCellClick(RowCellClickEventArgs e)
        {
            RowCellClick?.Invoke(this, e);
        }

        internal void RaiseRowClick(RowClickEventArgs e)
        {
            RowClick?.Invoke(this, e);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public partial class GridHitInfo
    {
        internal GridHitInfo()
        {
        }

        /// <summary>
        /// DevExpress GridHitInfo also reports HitTest, InRow, InColumn and other areas. This stub
        /// holds only the column, the row handle and InRowCell, and RowHandle stays
        /// InvalidRowHandle when nothing is hit.
        /// </summary>
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public bool InRowCell { get; internal set; }
    }

    public partial class GridCellInfo
    {
        internal GridCellInfo(AppearanceObject appearance)
        {
            Appearance = appearance;
        }

        public AppearanceObject Appearance { get; }
    }

    public partial class GridViewInfo : BaseViewInfo
    {
        internal GridViewInfo(GridView view) : base(view)
        {
        }

        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
        {
            var view = (GridView)View;
            // DevExpress returns null for a cell that is not currently on screen. This stub builds
            // the info for any row for which GetDataRow returns a row, visible or not.
            if (column == null || view.GetDataRow(rowHandle) == null)
                return null;
            return new GridCellInfo(view.GetCellAppearance(rowHandle, column));
        }
    }
}
