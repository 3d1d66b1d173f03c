// Stand-in for DevExpress WinForms (DevExpress.XtraGrid.Views.Grid): the control that paints a GridView inside its
// GridControl — a virtual-mode DataGridView (every cell owner-drawn through the view's appearance and CustomDraw*
// events, in-cell check boxes and buttons, an in-place BaseEdit editor) plus a footer with the total summaries.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// DevExpress paints and hit-tests its grid with its own engine. Here a virtual-mode
    /// DataGridView does the layout, scrolling, column dragging and hit-testing, and the view only
    /// supplies values, appearances and the CustomDraw handlers through owner-drawn cells.
    /// </summary>
    internal sealed class GridDisplay : Control
    {
        private const int ButtonWidth = 20;
        private static readonly Color LineColor = Color.FromArgb(218, 220, 224);

        private readonly GridView m_view;
        private readonly GridTable m_table;
        private readonly FooterPanel m_footer;
        private bool m_syncing;
        private bool m_layoutDirty = true;
        private bool m_layoutPosted;
        private bool m_ignoreFocusSync;
        private int? m_pendingTopRow;
        private int m_rowHeight;
        private BaseEdit m_editor;
        private int m_editRow;
        private GridColumn m_editColumn;
        private bool m_cellWasFocused;

        public GridDisplay(GridView view)
        {
            m_view = view;
            // The table is configured once here, and ApplyLayout never changes these settings, so
            // users can always drag and resize columns. In DevExpress,
            // OptionsCustomization.AllowColumnMoving and AllowColumnResizing decide this.
            m_table = new GridTable
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                EditMode = DataGridViewEditMode.EditProgrammatically,
                BorderStyle = BorderStyle.None,
                BackgroundColor = SystemColors.Window,
                ShowCellToolTips = false,
                StandardTab = true,
                RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
                GridColor = LineColor,
                AllowUserToOrderColumns = true,
                AllowUserToResizeColumns = true,
            };
            m_footer = new FooterPanel(this) { Dock = DockStyle.Bottom, Visible = false };
            // Only the table and a footer are shown. No group panel or grouping rows are drawn,
            // while DevExpress shows a group panel above the column headers by default
            // (OptionsView.ShowGroupPanel).
            Controls.Add(m_table);
            Controls.Add(m_footer);

            m_table.CellPainting += OnCellPainting;
            m_table.CurrentCellChanged += OnCurrentCellChanged;
            m_table.MouseDown += OnTableMouseDown;
            m_table.MouseClick += (s, e) => OnTableClick(e);
            m_table.MouseDoubleClick += (s, e) => OnTableClick(e);
            m_table.MouseMove += OnTableMouseMove;
            m_table.KeyDown += OnTableKeyDown;
            m_table.Click += (s, e) => m_view.RaiseClick(e);
            m_table.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            m_table.ColumnWidthChanged += OnColumnWidthChanged;
            m_table.ColumnDisplayIndexChanged += OnColumnDisplayIndexChanged;
            m_table.Scroll += (s, e) => { CloseEditor(true); m_footer.Invalidate(); };
            m_table.Enter += (s, e) => m_table.Invalidate();
            m_table.Leave += (s, e) => m_table.Invalidate();
        }

        // ---- syncing with the view ---------------------------------------------------------------------------

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            SyncNow();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            m_table.Focus();
        }

        private bool Post(MethodInvoker action)
        {
            if (!IsHandleCreated || IsDisposed)
                return false;
            try
            {
                BeginInvoke(action);
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        public void InvalidateSafe()
        {
            if (InvokeRequired)
            {
                Post(InvalidateSafe);
                return;
            }
            m_table.Invalidate();
            m_footer.Invalidate();
        }

        public void OnLayoutChanged()
        {
            m_layoutDirty = true;
            if (m_layoutPosted)
                return;
            m_layoutPosted = Post(() => { m_layoutPosted = false; SyncNow(); });
        }

        public void OnFocusedRowChanged()
        {
            if (m_ignoreFocusSync)
            {
                m_ignoreFocusSync = false;
                InvalidateSafe();
                return;
            }
            if (m_syncing)
                return;
            if (InvokeRequired)
            {
                Post(SyncNow);
                return;
            }
            if (IsHandleCreated)
                SyncNow();
        }

        /// <summary>Makes the table show the view's columns, rows, focus and options now (UI thread).</summary>
        public void SyncNow()
        {
            if (InvokeRequired)
            {
                Post(SyncNow);
                return;
            }
            if (IsDisposed || m_syncing)
                return;
            m_view.EnsureData();
            m_syncing = true;
            try
            {
                if (m_layoutDirty)
                    ApplyLayout();
                int count = m_table.ColumnCount == 0 ? 0 : m_view.RowCount;
                if (m_editor != null && (count != m_table.RowCount || m_editRow >= count))
                    CloseEditor(false);
                if (m_table.RowCount != count)
                    m_table.RowCount = count;
                SyncCurrentCell();
                if (m_pendingTopRow.HasValue && count > 0)
                {
                    m_table.FirstDisplayedScrollingRowIndex = Math.Min(m_pendingTopRow.Value, count - 1);
                    m_pendingTopRow = null;
                }
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                m_syncing = false;
            }
            m_table.Invalidate();
            m_footer.Invalidate();
        }

        private void SyncCurrentCell()
        {
            int handle = m_view.FocusedRowHandle;
            if (handle >= 0 && handle < m_table.RowCount && m_table.ColumnCount > 0)
            {
                int columnIndex = IndexOfColumn(m_view.FocusedColumn);
                if (columnIndex < 0)
                    columnIndex = m_table.CurrentCell?.ColumnIndex ?? (m_view.CheckBoxSelector && m_table.ColumnCount > 1 ? 1 : 0);
                var cell = m_table.Rows[handle].Cells[columnIndex];
                if (m_table.CurrentCell != cell)
                    m_table.CurrentCell = cell;
            }
            else if (m_table.CurrentCell != null && handle < 0)
            {
                m_table.CurrentCell = null;
            }
        }

        private void ApplyLayout()
        {
            m_layoutDirty = false;
            var options = m_view.OptionsView;
            var wanted = new List<GridColumn>();
            if (m_view.CheckBoxSelector)
                wanted.Add(null);
            wanted.AddRange(m_view.VisibleColumns);

            var current = m_table.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Tag as GridColumn).ToList();
            if (!current.SequenceEqual(wanted))
            {
                CloseEditor(false);
                m_table.RowCount = 0;
                m_table.Columns.Clear();
                foreach (var column in wanted)
                    m_table.Columns.Add(new DataGridViewTextBoxColumn { Tag = column, SortMode = DataGridViewColumnSortMode.Programmatic });
            }

            var baseFont = m_view.GridControl?.Font ?? DefaultFont;
            var rowFont = m_view.Appearance.Row.GetFont(baseFont);
            m_table.Font = rowFont;
            m_table.ColumnHeadersDefaultCellStyle.Font = m_view.Appearance.HeaderPanel.GetFont(baseFont);
            m_table.AutoSizeColumnsMode = options.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            m_table.ColumnHeadersVisible = options.ShowColumnHeaders;
            m_table.RowHeadersVisible = options.ShowIndicator;
            m_table.RowHeadersWidth = Math.Max(4, m_view.IndicatorWidth > 0 ? m_view.IndicatorWidth : 30);
            // Both Auto and Always map to ScrollBars.Both. DataGridView shows that bar only when
            // the columns overflow, so ScrollVisibility.Always does not keep the horizontal bar on
            // screen as it does in DevExpress.
            m_table.ScrollBars = m_view.HorzScrollVisibility == ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.Both;
            m_table.ColumnHeadersHeight = Math.Max(m_table.ColumnHeadersDefaultCellStyle.Font.Height + 10, 20);

            int rowHeight = m_view.RowHeight > 0 ? m_view.RowHeight : rowFont.Height + 8;
            if (rowHeight != m_rowHeight)
            {
                m_rowHeight = rowHeight;
                m_table.RowTemplate.Height = rowHeight;
                m_table.RowCount = 0;
            }

            foreach (DataGridViewColumn gridColumn in m_table.Columns)
            {
                var column = gridColumn.Tag as GridColumn;
                if (column == null)
                {
                    int width = m_view.OptionsSelection.CheckBoxSelectorColumnWidth > 0 ? m_view.OptionsSelection.CheckBoxSelectorColumnWidth : 30;
                    gridColumn.HeaderText = "";
                    gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    gridColumn.Width = width;
                    gridColumn.Resizable = DataGridViewTriState.False;
                    gridColumn.Frozen = true;
                    continue;
                }
                gridColumn.HeaderText = column.Caption;
                gridColumn.MinimumWidth = Math.Max(2, Math.Min(column.MinWidth, Math.Max(column.Width, 2)));
                gridColumn.FillWeight = Math.Max(1, column.Width);
                if (!options.ColumnAutoWidth)
                    gridColumn.Width = Math.Max(gridColumn.MinimumWidth, column.Width);
                var header = column.AppearanceHeader;
                gridColumn.HeaderCell.Style.Alignment = ToCellAlignment(header.TextOptions.HAlignment);
                gridColumn.HeaderCell.Style.Font = header.HasFont ? header.GetFont(m_table.ColumnHeadersDefaultCellStyle.Font) : null;
                gridColumn.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : column.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }

            m_footer.Height = m_rowHeight + 6;
            m_footer.Visible = options.ShowFooter;
        }

        private static DataGridViewContentAlignment ToCellAlignment(HorzAlignment alignment)
        {
            return alignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : alignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        private int IndexOfColumn(GridColumn column)
        {
            if (column == null)
                return -1;
            foreach (DataGridViewColumn gridColumn in m_table.Columns)
                if (ReferenceEquals(gridColumn.Tag, column))
                    return gridColumn.Index;
            return -1;
        }

        private GridColumn ColumnAt(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < m_table.ColumnCount ? m_table.Columns[columnIndex].Tag as GridColumn : null;
        }

        private bool IsSelectorColumn(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < m_table.ColumnCount && m_table.Columns[columnIndex].Tag == null;
        }

        public int TopRowIndex
        {
            get => m_table.RowCount > 0 ? Math.Max(0, m_table.FirstDisplayedScrollingRowIndex) : (m_pendingTopRow ?? 0);
            set
            {
                m_pendingTopRow = value;
                if (IsHandleCreated && !InvokeRequired)
                    SyncNow();
            }
        }

        public RowVisibleState IsRowVisible(int rowHandle)
        {
            if (IsHandleCreated && !InvokeRequired)
                SyncNow();
            if (!IsHandleCreated || !Visible || m_table.RowCount != m_view.RowCount || m_table.Height <= 0)
                return RowVisibleState.Visible;
            int first = m_table.FirstDisplayedScrollingRowIndex;
            if (first < 0)
                return RowVisibleState.Visible;
            int full = m_table.DisplayedRowCount(false), partial = m_table.DisplayedRowCount(true);
            if (rowHandle >= first && rowHandle < first + full)
                return RowVisibleState.Visible;
            if (rowHandle >= first && rowHandle < first + partial)
                return RowVisibleState.Partially;
            return RowVisibleState.Hidden;
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            if (m_footer.Visible && m_footer.Bounds.Contains(point))
            {
                info.Column = ColumnAtX(point.X);
                return info;
            }
            var hit = m_table.HitTest(point.X - m_table.Left, point.Y - m_table.Top);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = hit.RowIndex;
                    info.Column = ColumnAt(hit.ColumnIndex);
                    info.InRowCell = info.Column != null;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = hit.RowIndex;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.Column = ColumnAt(hit.ColumnIndex);
                    break;
            }
            return info;
        }

        private GridColumn ColumnAtX(int x)
        {
            foreach (DataGridViewColumn gridColumn in m_table.Columns)
            {
                var rect = m_table.GetColumnDisplayRectangle(gridColumn.Index, false);
                if (rect.Width > 0 && x >= rect.Left && x < rect.Right)
                    return gridColumn.Tag as GridColumn;
            }
            return null;
        }

        // ---- painting ----------------------------------------------------------------------------------------

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                if (IsSelectorColumn(e.ColumnIndex))
                {
                    e.PaintBackground(e.ClipBounds, false);
                    DrawCheck(e.Graphics, e.CellBounds, m_view.AllRowsSelected);
                    e.Handled = true;
                }
                return;
            }
            e.Handled = true;
            var g = e.Graphics;
            var bounds = e.CellBounds;
            var state = g.Save();
            try
            {
                g.SetClip(bounds, CombineMode.Intersect);
                if (e.ColumnIndex < 0)
                    PaintIndicator(g, bounds, e.RowIndex);
                else
                    PaintCell(g, bounds, e.RowIndex, e.ColumnIndex);
            }
            catch (Exception)
            {
                // A handler that throws while painting must not take the grid down.
            }
            finally
            {
                g.Restore(state);
            }
        }

        private void PaintCell(Graphics g, Rectangle bounds, int rowHandle, int columnIndex)
        {
            var content = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            DrawCellLines(g, bounds);
            var column = ColumnAt(columnIndex);
            if (column == null)
            {
                var selectorAppearance = m_view.GetCellAppearance(rowHandle, null);
                FillBackground(g, content, selectorAppearance);
                DrawCheck(g, content, m_view.IsRowSelected(rowHandle));
                return;
            }
            var appearance = m_view.GetCellAppearance(rowHandle, column);
            if (!appearance.HasFont)
                appearance.Font = m_table.Font;
            if (!appearance.Options.UseTextOptions || appearance.TextOptions.HAlignment == HorzAlignment.Default)
                appearance.TextOptions.HAlignment = DefaultAlignment(column);
            FillBackground(g, content, appearance);
            object value = m_view.GetRowCellValue(rowHandle, column);
            var item = m_view.GetCellEditor(rowHandle, column);
            string formatted = item is RepositoryItemTextEdit textItem && (textItem.DisplayFormat.FormatType != FormatType.None || textItem.Mask.IsNumeric)
                && column.DisplayFormat.FormatType == FormatType.None ? textItem.GetDisplayText(value) : null;
            string text = m_view.GetDisplayText(rowHandle, column, value, formatted);
            var args = new RowCellCustomDrawEventArgs(new GraphicsCache(g), content, appearance, rowHandle, column, value == DBNull.Value ? null : value, text);
            if (!m_view.RaiseCustomDrawCell(args))
                DrawCellContent(g, content, appearance, item, column, value, args.DisplayText, rowHandle);
            if (m_view.FocusRectStyle != DrawFocusRectStyle.None && rowHandle == m_view.FocusedRowHandle && m_table.Focused
                && (m_view.FocusRectStyle != DrawFocusRectStyle.CellFocus || ReferenceEquals(column, m_view.FocusedColumn)))
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(content, -1, -1));
        }

        private static HorzAlignment DefaultAlignment(GridColumn column)
        {
            var type = Nullable.GetUnderlyingType(column.ColumnType) ?? column.ColumnType;
            return type.IsPrimitive && type != typeof(bool) && type != typeof(char) || type == typeof(decimal) ? HorzAlignment.Far : HorzAlignment.Near;
        }

        private static bool IsCheckCell(RepositoryItem item, GridColumn column)
        {
            return item is RepositoryItemCheckEdit || (item == null && (Nullable.GetUnderlyingType(column.ColumnType) ?? column.ColumnType) == typeof(bool));
        }

        private static void DrawCellLines(Graphics g, Rectangle bounds)
        {
            using (var pen = new Pen(LineColor))
            {
                g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            }
        }

        private static void FillBackground(Graphics g, Rectangle rect, AppearanceObject appearance)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            var back = appearance.BackColor.IsEmpty ? SystemColors.Window : appearance.BackColor;
            if (!appearance.BackColor2.IsEmpty)
            {
                using (var brush = new LinearGradientBrush(rect, back, appearance.BackColor2, LinearGradientMode.Vertical))
                    g.FillRectangle(brush, rect);
            }
            else
            {
                using (var brush = new SolidBrush(back))
                    g.FillRectangle(brush, rect);
            }
        }

        private void DrawCellContent(Graphics g, Rectangle rect, AppearanceObject appearance, RepositoryItem item, GridColumn column,
            object value, string text, int rowHandle)
        {
            if (IsCheckCell(item, column))
            {
                DrawCheck(g, rect, CheckEdit.ToBool(value));
                return;
            }
            var textRect = rect;
            if (item is RepositoryItemButtonEdit buttonItem && ShowsButtons(column, rowHandle))
            {
                var buttonRect = ButtonBounds(rect, buttonItem);
                DrawEditorButton(g, buttonRect, buttonItem.Buttons.Count > 0 ? buttonItem.Buttons[0] : null, appearance);
                if (buttonItem.TextEditStyle == TextEditStyles.HideTextEditor)
                    return;
                textRect = new Rectangle(rect.X, rect.Y, Math.Max(0, rect.Width - buttonRect.Width - 1), rect.Height);
            }
            DrawText(g, textRect, appearance, text, m_table.Font);
        }

        private bool ShowsButtons(GridColumn column, int rowHandle)
        {
            bool focusedRow = rowHandle == m_view.FocusedRowHandle;
            switch (column.ShowButtonMode)
            {
                case ShowButtonModeEnum.ShowAlways: return true;
                case ShowButtonModeEnum.ShowForFocusedRow: return focusedRow;
                case ShowButtonModeEnum.ShowOnlyInEditor: return false;
                default: return focusedRow && ReferenceEquals(column, m_view.FocusedColumn);
            }
        }

        private static Rectangle ButtonBounds(Rectangle cell, RepositoryItemButtonEdit item)
        {
            var rect = Rectangle.Inflate(cell, -1, -1);
            if (item.TextEditStyle == TextEditStyles.HideTextEditor)
                return rect;
            int width = Math.Min(ButtonWidth, rect.Width);
            var button = item.Buttons.Count > 0 ? item.Buttons[0] : null;
            if (button != null && !string.IsNullOrEmpty(button.Caption))
                width = Math.Min(rect.Width, TextRenderer.MeasureText(button.Caption, DefaultFont).Width + 10);
            return new Rectangle(rect.Right - width, rect.Y, width, rect.Height);
        }

        private static void DrawEditorButton(Graphics g, Rectangle rect, EditorButton button, AppearanceObject appearance)
        {
            if (rect.Width <= 2 || rect.Height <= 2)
                return;
            ControlPaint.DrawButton(g, rect, ButtonState.Normal);
            var image = button?.ImageOptions.Image;
            if (image != null)
            {
                var size = new Size(Math.Min(image.Width, rect.Width - 2), Math.Min(image.Height, rect.Height - 2));
                g.DrawImage(image, new Rectangle(rect.X + (rect.Width - size.Width) / 2, rect.Y + (rect.Height - size.Height) / 2, size.Width, size.Height));
                return;
            }
            string caption = button == null ? "" : !string.IsNullOrEmpty(button.Caption) ? button.Caption
                : button.Kind == ButtonPredefines.Combo ? "▼" : button.Kind == ButtonPredefines.Ellipsis ? "…" : "";
            TextRenderer.DrawText(g, caption, appearance.GetFont(DefaultFont), rect, SystemColors.ControlText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
        }

        private static void DrawCheck(Graphics g, Rectangle rect, bool isChecked)
        {
            int size = Math.Min(13, Math.Min(rect.Width, rect.Height) - 2);
            if (size <= 4)
                return;
            var box = new Rectangle(rect.X + (rect.Width - size) / 2, rect.Y + (rect.Height - size) / 2, size, size);
            ControlPaint.DrawCheckBox(g, box, (isChecked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
        }

        internal static void DrawText(Graphics g, Rectangle rect, AppearanceObject appearance, string text, Font baseFont)
        {
            if (string.IsNullOrEmpty(text) || rect.Width <= 0)
                return;
            var options = appearance.TextOptions;
            var flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
            flags |= options.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter
                : options.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= options.VAlignment == VertAlignment.Top ? TextFormatFlags.Top
                : options.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            flags |= options.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            var fore = appearance.ForeColor.IsEmpty ? SystemColors.WindowText : appearance.ForeColor;
            TextRenderer.DrawText(g, text, appearance.GetFont(baseFont), Rectangle.Inflate(rect, -3, 0), fore, flags);
        }

        private void PaintIndicator(Graphics g, Rectangle bounds, int rowHandle)
        {
            using (var brush = new SolidBrush(SystemColors.Control))
                g.FillRectangle(brush, bounds);
            DrawCellLines(g, bounds);
            var info = new IndicatorObjectInfoArgs(IndicatorKind.Row);
            info.Appearance.Font = m_table.Font;
            m_view.RaiseCustomDrawRowIndicator(new RowIndicatorCustomDrawEventArgs(rowHandle, info));
            if (!string.IsNullOrEmpty(info.DisplayText))
            {
                DrawText(g, bounds, info.Appearance, info.DisplayText, m_table.Font);
            }
            else if (rowHandle == m_view.FocusedRowHandle)
            {
                int mid = bounds.Y + bounds.Height / 2, x = bounds.X + bounds.Width / 2 - 2;
                g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x, mid - 4), new Point(x + 4, mid), new Point(x, mid + 4) });
            }
        }

        private void PaintFooter(Graphics g, Rectangle client)
        {
            var panel = m_view.Appearance.FooterPanel;
            using (var brush = new SolidBrush(panel.BackColor.IsEmpty ? SystemColors.Control : panel.BackColor))
                g.FillRectangle(brush, client);
            using (var pen = new Pen(LineColor))
                g.DrawLine(pen, 0, 0, client.Width, 0);
            foreach (DataGridViewColumn gridColumn in m_table.Columns)
            {
                var column = gridColumn.Tag as GridColumn;
                if (column == null || column.SummaryItem.SummaryType == SummaryItemType.None)
                    continue;
                var columnRect = m_table.GetColumnDisplayRectangle(gridColumn.Index, false);
                if (columnRect.Width <= 0)
                    continue;
                var bounds = new Rectangle(columnRect.X + m_table.Left + 1, 3, columnRect.Width - 2, client.Height - 6);
                var appearance = new AppearanceObject();
                GridView.Overlay(appearance, panel);
                if (!appearance.HasFont)
                    appearance.Font = m_table.Font;
                if (!panel.Options.UseTextOptions || panel.TextOptions.HAlignment == HorzAlignment.Default)
                    appearance.TextOptions.HAlignment = DefaultAlignment(column) == HorzAlignment.Far || column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far
                        ? HorzAlignment.Far : column.AppearanceCell.TextOptions.HAlignment;
                var info = new FooterCellInfoArgs(column.SummaryItem);
                var args = new FooterCellCustomDrawEventArgs(new GraphicsCache(g), bounds, appearance, info);
                var state = g.Save();
                try
                {
                    g.SetClip(bounds, CombineMode.Intersect);
                    ControlPaint.DrawBorder(g, bounds, LineColor, ButtonBorderStyle.Solid);
                    if (!m_view.RaiseCustomDrawFooterCell(args))
                        DrawText(g, bounds, appearance, info.DisplayText, m_table.Font);
                }
                catch (Exception)
                {
                }
                finally
                {
                    g.Restore(state);
                }
            }
        }

        // ---- input -------------------------------------------------------------------------------------------

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (m_syncing)
                return;
            var cell = m_table.CurrentCell;
            if (cell == null)
                return;
            var column = ColumnAt(cell.ColumnIndex);
            if (column != null)
                m_view.FocusedColumn = column;
            FocusFromDisplay(cell.RowIndex);
            m_table.Invalidate();
        }

        private void FocusFromDisplay(int rowHandle)
        {
            if (rowHandle == m_view.FocusedRowHandle)
                return;
            m_ignoreFocusSync = true;
            try
            {
                m_view.SetFocusedRowCore(rowHandle, true);
            }
            finally
            {
                m_ignoreFocusSync = false;
            }
        }

        private Point ToGrid(Point tablePoint)
        {
            return new Point(tablePoint.X + m_table.Left, tablePoint.Y + m_table.Top);
        }

        private MouseEventArgs ToGrid(MouseEventArgs e)
        {
            var p = ToGrid(e.Location);
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        private void OnTableMouseDown(object sender, MouseEventArgs e)
        {
            var hit = m_table.HitTest(e.X, e.Y);
            CloseEditor(true);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && e.Button == MouseButtons.Right)
            {
                ShowColumnMenu(e.Location, hit.ColumnIndex);
                return;
            }
            if ((hit.Type != DataGridViewHitTestType.Cell && hit.Type != DataGridViewHitTestType.RowHeader) || hit.RowIndex < 0)
                return;
            int rowHandle = hit.RowIndex;
            var column = ColumnAt(hit.ColumnIndex);
            m_cellWasFocused = rowHandle == m_view.FocusedRowHandle && column != null && ReferenceEquals(column, m_view.FocusedColumn);
            if (column != null)
                m_view.FocusedColumn = column;
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                FocusFromDisplay(rowHandle);

            if (m_view.MultiSelectEnabled && e.Button == MouseButtons.Left)
            {
                // Only Ctrl or the selector column toggles a single row. A Shift+click selects no
                // range here, unlike DevExpress multi-select, where it selects the rows from the
                // focused row to the clicked one.
                if (IsSelectorColumn(hit.ColumnIndex) || (ModifierKeys & Keys.Control) != 0)
                    m_view.SelectRow(rowHandle, !m_view.IsRowSelected(rowHandle));
                else if (!m_view.CheckBoxSelector)
                {
                    m_view.ClearSelection();
                    m_view.SelectRow(rowHandle, true);
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                m_view.RaisePopupMenuShowing(new PopupMenuShowingEventArgs(GridMenuType.Row));
            }
            if (column == null)
                return;
            var item = m_view.GetCellEditor(rowHandle, column);
            if (item is RepositoryItemButtonEdit buttonItem)
                buttonItem.RaiseMouseDown(m_view, ToGrid(e));
            bool isCheck = IsCheckCell(item, column);
            if (isCheck && e.Button == MouseButtons.Left && e.Clicks == 1 && m_view.CanEdit(column, item) && m_view.RaiseShowingEditor())
                m_view.SetRowCellValue(rowHandle, column, !CheckEdit.ToBool(m_view.GetRowCellValue(rowHandle, column)));
        }

        private void OnTableClick(MouseEventArgs e)
        {
            var hit = m_table.HitTest(e.X, e.Y);
            if ((hit.Type != DataGridViewHitTestType.Cell && hit.Type != DataGridViewHitTestType.RowHeader) || hit.RowIndex < 0)
                return;
            int rowHandle = hit.RowIndex;
            var column = ColumnAt(hit.ColumnIndex);
            var gridArgs = ToGrid(e);
            if (column != null)
                m_view.RaiseRowCellClick(new RowCellClickEventArgs(gridArgs, rowHandle, column));
            m_view.RaiseRowClick(new RowClickEventArgs(gridArgs, rowHandle));
            if (column == null || e.Button != MouseButtons.Left || e.Clicks != 1 || rowHandle >= m_view.RowCount)
                return;
            var item = m_view.GetCellEditor(rowHandle, column);
            var cellRect = m_table.GetCellDisplayRectangle(hit.ColumnIndex, rowHandle, false);
            if (item is RepositoryItemButtonEdit buttonItem && !(item is RepositoryItemPopupBase) && ShowsButtons(column, rowHandle)
                && ButtonBounds(cellRect, buttonItem).Contains(e.Location))
            {
                if (m_view.OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && m_view.RaiseShowingEditor() && buttonItem.Buttons.Count > 0)
                    buttonItem.RaiseButtonClick(m_view);
                return;
            }
            // Like DevExpress' MouseDownFocused mode: a click on the focused cell opens its editor, so that
            // double clicks on other rows still reach RowClick.
            if (m_cellWasFocused)
                ShowEditor(rowHandle, column, item);
        }

        private void OnTableMouseMove(object sender, MouseEventArgs e)
        {
            var grid = m_view.GridControl;
            grid?.ToolTipController?.ProcessMouseMove(grid, ToGrid(e.Location));
        }

        private void OnTableKeyDown(object sender, KeyEventArgs e)
        {
            m_view.RaiseKeyDown(e);
            if (e.Handled)
                return;
            var cell = m_table.CurrentCell;
            if (cell == null)
                return;
            if (e.KeyCode == Keys.F2 || (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None))
            {
                var column = ColumnAt(cell.ColumnIndex);
                if (column != null)
                {
                    ShowEditor(cell.RowIndex, column, m_view.GetCellEditor(cell.RowIndex, column));
                    e.Handled = m_editor != null;
                }
            }
            else if (e.KeyCode == Keys.Space && m_view.MultiSelectEnabled)
            {
                m_view.SelectRow(cell.RowIndex, !m_view.IsRowSelected(cell.RowIndex));
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.A && e.Control && m_view.MultiSelectEnabled)
            {
                m_view.SelectAll(true);
                e.Handled = true;
            }
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            if (IsSelectorColumn(e.ColumnIndex))
            {
                m_view.SelectAll(!m_view.AllRowsSelected);
                return;
            }
            var column = ColumnAt(e.ColumnIndex);
            if (column == null || !m_view.OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False)
                return;
            CloseEditor(true);
            m_view.SortByHeader(column);
        }

        private void ShowColumnMenu(Point location, int columnIndex)
        {
            if (!m_view.RaisePopupMenuShowing(new PopupMenuShowingEventArgs(GridMenuType.Column)) || !m_view.OptionsMenu.EnableColumnMenu)
                return;
            var column = ColumnAt(columnIndex);
            // This menu offers only sorting, hiding and best fit for all columns. The DevExpress
            // column header menu also has grouping, the column chooser, single-column best fit and
            // filter commands.
            var menu = new ContextMenuStrip();
            if (column != null && m_view.OptionsCustomization.AllowSort && column.OptionsColumn.AllowSort != DefaultBoolean.False)
            {
                menu.Items.Add("Sort Ascending", null, (s, e) => { m_view.ClearSorting(); column.SortOrder = ColumnSortOrder.Ascending; });
                menu.Items.Add("Sort Descending", null, (s, e) => { m_view.ClearSorting(); column.SortOrder = ColumnSortOrder.Descending; });
                menu.Items.Add("Clear Sorting", null, (s, e) => m_view.ClearSorting());
            }
            if (column != null && m_view.OptionsCustomization.AllowQuickHideColumns)
                menu.Items.Add("Hide This Column", null, (s, e) => column.Visible = false);
            menu.Items.Add("Best Fit (all columns)", null, (s, e) => m_view.BestFitColumns());
            menu.Closed += (s, e) => BeginInvoke(new MethodInvoker(menu.Dispose));
            menu.Show(m_table, location);
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (m_syncing || m_view.OptionsView.ColumnAutoWidth)
            {
                m_footer.Invalidate();
                return;
            }
            var column = e.Column.Tag as GridColumn;
            if (column != null && column.Width != e.Column.Width)
            {
                m_syncing = true;
                try { column.Width = e.Column.Width; }
                finally { m_syncing = false; }
            }
            m_footer.Invalidate();
        }

        private void OnColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (m_syncing)
                return;
            var column = e.Column.Tag as GridColumn;
            if (column == null)
                return;
            int offset = m_view.CheckBoxSelector ? 1 : 0;
            m_syncing = true;
            try { column.VisibleIndex = Math.Max(0, e.Column.DisplayIndex - offset); }
            finally { m_syncing = false; }
            m_layoutDirty = false;
            m_footer.Invalidate();
        }

        // ---- in-place editor ---------------------------------------------------------------------------------

        private void ShowEditor(int rowHandle, GridColumn column, RepositoryItem item)
        {
            if (m_editor != null || !m_view.CanEdit(column, item))
                return;
            if (IsCheckCell(item, column))
                return;
            // A button editor whose text is disabled or hidden gets no in-place editor here, with
            // combo boxes the only exception. DevExpress still activates such editors in the cell,
            // so their buttons and popups work there.
            if (item is RepositoryItemButtonEdit buttonItem && !(item is RepositoryItemComboBox) && buttonItem.TextEditStyle != TextEditStyles.Standard)
                return;
            int columnIndex = IndexOfColumn(column);
            if (columnIndex < 0 || rowHandle < 0 || rowHandle >= m_table.RowCount)
                return;
            m_view.FocusedColumn = column;
            if (!m_view.RaiseShowingEditor())
                return;
            var rect = m_table.GetCellDisplayRectangle(columnIndex, rowHandle, false);
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            object value = m_view.GetRowCellValue(rowHandle, column);
            var editor = new BaseEdit(item ?? column.RealColumnEdit);
            editor.EditValue = value == DBNull.Value ? null : value;
            editor.Bounds = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            editor.Font = m_view.GetCellAppearance(rowHandle, column).GetFont(m_table.Font);
            m_editor = editor;
            m_editRow = rowHandle;
            m_editColumn = column;
            m_table.Controls.Add(editor);
            foreach (Control inner in editor.Controls)
            {
                inner.KeyDown += OnEditorKeyDown;
                inner.Leave += OnEditorLeave;
            }
            editor.Focus();
            if (editor.Controls.Count > 0 && editor.Controls[0] is TextBox box)
                box.SelectAll();
            m_view.ActiveEditor = editor;
            m_view.RaiseShownEditor();
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !(sender is TextBox box && box.Multiline && !e.Control))
            {
                e.Handled = e.SuppressKeyPress = true;
                CloseEditor(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = e.SuppressKeyPress = true;
                CloseEditor(false);
            }
        }

        private void OnEditorLeave(object sender, EventArgs e)
        {
            if (m_editor != null)
                BeginInvoke(new MethodInvoker(() => CloseEditor(true)));
        }

        /// <summary>Closes the in-place editor; when posting, a changed value goes to the row (CellValueChanged).</summary>
        private void CloseEditor(bool post)
        {
            var editor = m_editor;
            if (editor == null)
                return;
            m_editor = null;
            try
            {
                if (post && m_editRow < m_view.RowCount)
                {
                    object value = editor.EditValue;
                    object old = m_view.GetRowCellValue(m_editRow, m_editColumn);
                    bool same = (value == null || value == DBNull.Value) ? (old == null || old == DBNull.Value) : Equals(value, old)
                        || (old != null && old != DBNull.Value && Convert.ToString(old) == Convert.ToString(value));
                    if (!same)
                        m_view.SetRowCellValue(m_editRow, m_editColumn, value);
                }
            }
            catch (Exception)
            {
                // A value the column can't hold is dropped, as DevExpress drops an invalid edit.
            }
            finally
            {
                m_view.ActiveEditor = null;
                bool hadFocus = editor.ContainsFocus;
                m_table.Controls.Remove(editor);
                editor.Dispose();
                if (hadFocus)
                    m_table.Focus();
                m_table.Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_editor = null;
            base.Dispose(disposing);
        }

        /// <summary>The DataGridView that shows the rows (double-buffered).</summary>
        private sealed class GridTable : DataGridView
        {
            public GridTable()
            {
                DoubleBuffered = true;
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                // Enter opens the editor instead of moving to the next row.
                if ((keyData & Keys.KeyCode) == Keys.Enter && (keyData & Keys.Modifiers) == Keys.None)
                {
                    OnKeyDown(new KeyEventArgs(keyData));
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>The footer strip under the rows with a cell per summed column.</summary>
        private sealed class FooterPanel : Control
        {
            private readonly GridDisplay m_owner;

            public FooterPanel(GridDisplay owner)
            {
                m_owner = owner;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                m_owner.PaintFooter(e.Graphics, ClientRectangle);
            }
        }
    }
}
