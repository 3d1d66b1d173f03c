// Stand-in for DevExpress WinForms (DevExpress.XtraGrid.Views.Base): BaseView and ColumnView — the data side of a grid
// view over a DataTable: row handles (0-based visible rows, negative = none / the pending new row), filtering, sorting
// (incl. CustomColumnSort), focus and selection, cell values and display text, the new-row protocol, total summaries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A grid view's data layer, working on the DataTable of the GridControl for which it is the
    /// MainView. BaseView tracks its GridControl and BeginInit/EndInit state, and passes
    /// data-source changes down to ColumnView. ColumnView hooks the table's row, column, clear and
    /// schema events, and each of these marks the view dirty. The visible row list is rebuilt
    /// lazily by EnsureData, which most accessors call first: it applies the filter strings, the
    /// find text and the sort columns, then moves focus back onto the same DataRow if that row is
    /// still visible. Display refreshes are posted with BeginInvoke, and repeated changes before
    /// the post runs share one post. A row started by AddNewRow stays outside the table until
    /// UpdateCurrentRow adds it, and that call also runs when focus moves to a real row.
    /// </summary>
    public enum ScrollVisibility { Auto, Always, Never }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, ShowForFocusedRow, Never }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public partial class CellValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries only the column, unlike DevExpress, whose CellValueChangedEventArgs also gives
        /// the RowHandle and Value of the changed cell.
        /// </summary>
        public CellValueChangedEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }

    public partial class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
            ListSourceRowIndex = listSourceRowIndex;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }

    public partial class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object rowObject1, object rowObject2)
        {
            Column = column;
            RowObject1 = rowObject1;
            RowObject2 = rowObject2;
        }

        public GridColumn Column { get; }
        public object RowObject1 { get; }
        public object RowObject2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public partial class FocusedRowChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Only the new handle is given, unlike DevExpress, whose FocusedRowChangedEventArgs also
        /// gives PrevFocusedRowHandle.
        /// </summary>
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; }
    }

    public partial class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle,
            GridColumn column, object cellValue, string displayText)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>What a view shows where (GridView's is a GridViewInfo).</summary>
    public partial class BaseViewInfo
    {
        internal BaseViewInfo(BaseView view)
        {
            View = view;
        }

        internal BaseView View { get; }
    }

    public abstract partial class BaseView : Component, ISupportInitialize
    {
        private GridControl m_gridControl;

        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;
        public int DetailHeight { get; set; } = 350;
        public string Name { get; set; } = "";

        public event EventHandler Click;
        public event KeyEventHandler KeyDown;

        public GridControl GridControl
        {
            get => m_gridControl;
            set
            {
                if (ReferenceEquals(m_gridControl, value))
                    return;
                m_gridControl = value;
                OnDataSourceChanged();
                if (value != null && ReferenceEquals(value.MainView, this))
                    value.UpdateDisplay();
            }
        }

        internal bool IsInitializing { get; private set; }

        /// <summary>True when this view shows its grid's data (it is the grid's MainView).</summary>
        internal bool IsMainView => m_gridControl != null && ReferenceEquals(m_gridControl.MainView, this);

        public virtual void BeginInit()
        {
            IsInitializing = true;
        }

        public virtual void EndInit()
        {
            IsInitializing = false;
            OnDataSourceChanged();
        }

        /// <summary>The control that paints this view inside its GridControl (created on first use).</summary>
        internal abstract Control GetDisplay();

        internal abstract void OnDataSourceChanged();

        internal abstract void InvalidateDisplay();

        internal void RaiseClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }
    }

    public abstract partial class ColumnView : BaseView
    {
        private DataTable m_table;
        private List<DataRow> m_rows = new List<DataRow>();
        private Dictionary<DataRow, int> m_handles = new Dictionary<DataRow, int>();
        private Dictionary<DataRow, int> m_sourceIndex = new Dictionary<DataRow, int>();
        private Dictionary<DataRow, DataRowView> m_rowViews;
        private bool m_dirty = true;
        private bool m_rebuilding;
        private bool m_syncPosted;
        private DataRow m_newRow;
        private int m_focused = GridControl.InvalidRowHandle;
        private DataRow m_focusedRow;
        private readonly HashSet<DataRow> m_selected = new HashSet<DataRow>();
        private readonly List<GridColumn> m_visibleColumns = new List<GridColumn>();
        private readonly List<GridColumn> m_sortColumns = new List<GridColumn>();
        private string m_activeFilter = "";
        private string m_findText = "";
        private GridColumn m_focusedColumn;
        private ScrollVisibility m_horzScrollVisibility = ScrollVisibility.Auto;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }

        /// <summary>The editor open in a cell, null when none.</summary>
        public BaseEdit ActiveEditor { get; internal set; }

        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;

        // ---- data source -------------------------------------------------------------------------------------

        internal DataTable Table
        {
            get
            {
                AttachTable();
                return m_table;
            }
        }

        private void UnhookTable()
        {
            m_table.RowChanged -= OnTableRowChanged;
            m_table.RowDeleted -= OnTableRowChanged;
            m_table.ColumnChanged -= OnTableColumnChanged;
            m_table.TableCleared -= OnTableCleared;
            m_table.Columns.CollectionChanged -= OnTableSchemaChanged;
        }

        /// <summary>Follows the grid's table; true when it changed.</summary>
        private bool AttachTable()
        {
            var table = IsMainView ? GridControl.DataTable : null;
            if (ReferenceEquals(table, m_table))
                return false;
            if (m_table != null)
                UnhookTable();
            m_table = table;
            if (m_table != null)
            {
                m_table.RowChanged += OnTableRowChanged;
                m_table.RowDeleted += OnTableRowChanged;
                m_table.ColumnChanged += OnTableColumnChanged;
                m_table.TableCleared += OnTableCleared;
                m_table.Columns.CollectionChanged += OnTableSchemaChanged;
            }
            m_newRow = null;
            m_selected.Clear();
            m_focusedRow = null;
            m_dirty = true;
            return true;
        }

        internal override void OnDataSourceChanged()
        {
            if (IsInitializing)
                return;
            int before = m_focused;
            bool changed = AttachTable();
            m_dirty = true;
            if (changed)
                m_focused = GridControl.InvalidRowHandle;
            EnsureData();
            if (changed && m_rows.Count > 0 && m_focused < 0)
                SetFocusedRowCore(0, false);
            OnColumnsLayoutChanged();
            SyncDisplaySoon();
            RaiseFocusedRowChanged(before, m_focused);
        }

        private void OnTableRowChanged(object sender, DataRowChangeEventArgs e)
        {
            MarkDirty();
        }

        private void OnTableColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
                MarkDirty();
        }

        private void OnTableCleared(object sender, DataTableClearEventArgs e)
        {
            MarkDirty();
        }

        private void OnTableSchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            MarkDirty();
            OnColumnsLayoutChanged();
        }

        private void MarkDirty()
        {
            m_dirty = true;
            m_rowViews = null;
            SyncDisplaySoon();
        }

        /// <summary>Brings the display up to date with the data on the UI thread, once per burst of changes.</summary>
        internal void SyncDisplaySoon()
        {
            var display = GetExistingDisplay();
            if (display == null || !display.IsHandleCreated || display.IsDisposed || m_syncPosted)
                return;
            m_syncPosted = true;
            try
            {
                display.BeginInvoke(new MethodInvoker(() =>
                {
                    m_syncPosted = false;
                    EnsureData();
                    SyncDisplay();
                }));
            }
            catch (InvalidOperationException)
            {
                m_syncPosted = false;
            }
        }

        /// <summary>The display if it was already created (never creates it).</summary>
        internal abstract Control GetExistingDisplay();

        /// <summary>Makes the display show the current rows, columns and focus (UI thread).</summary>
        internal abstract void SyncDisplay();

        /// <summary>Rebuilds the visible rows (filter, sort), keeps focus on the same data row, recomputes summaries.</summary>
        internal void EnsureData()
        {
            if (!m_dirty || m_rebuilding)
                return;
            int before = m_focused;
            m_rebuilding = true;
            try
            {
                m_dirty = false;
                AttachTable();
                RebuildRows();
                if (m_focused != GridControl.NewItemRowHandle || m_newRow == null)
                {
                    if (m_focusedRow != null && m_handles.TryGetValue(m_focusedRow, out int handle))
                        m_focused = handle;
                    else if (m_rows.Count == 0)
                        m_focused = GridControl.InvalidRowHandle;
                    else if (m_focused >= m_rows.Count)
                        m_focused = m_rows.Count - 1;
                    else if (m_focused < 0)
                        m_focused = 0;
                    m_focusedRow = m_focused >= 0 ? m_rows[m_focused] : null;
                }
                m_selected.RemoveWhere(r => !m_handles.ContainsKey(r));
            }
            finally
            {
                m_rebuilding = false;
            }
            CalculateSummaries();
            RaiseFocusedRowChanged(before, m_focused);
        }

        private void RebuildRows()
        {
            var rows = new List<DataRow>();
            var sourceIndex = new Dictionary<DataRow, int>();
            var table = m_table;
            if (table != null)
            {
                HashSet<DataRow> passed = FilterRows(table);
                int index = 0;
                foreach (DataRow row in table.Rows)
                {
                    sourceIndex[row] = index++;
                    if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                        continue;
                    if (passed != null && !passed.Contains(row))
                        continue;
                    if (m_findText.Length > 0 && !MatchesFind(row))
                        continue;
                    rows.Add(row);
                }
                if (m_sortColumns.Count > 0)
                    rows = rows.OrderBy(r => r, Comparer<DataRow>.Create(CompareRows)).ToList();
            }
            m_rows = rows;
            m_sourceIndex = sourceIndex;
            m_handles = new Dictionary<DataRow, int>(rows.Count);
            for (int i = 0; i < rows.Count; i++)
                m_handles[rows[i]] = i;
        }

        // ---- filtering ---------------------------------------------------------------------------------------

        public string ActiveFilterString
        {
            get => m_activeFilter;
            set { m_activeFilter = value ?? ""; MarkDirty(); }
        }

        public string FindFilterText
        {
            get => m_findText;
            set { m_findText = (value ?? "").Trim(); MarkDirty(); }
        }

        public void ApplyFindFilter(string text)
        {
            FindFilterText = text;
        }

        /// <summary>Rows passing ActiveFilterString and the columns' FilterInfo (DataView.RowFilter syntax); null = all.</summary>
        private HashSet<DataRow> FilterRows(DataTable table)
        {
            var parts = new List<string>();
            if (m_activeFilter.Trim().Length > 0)
                parts.Add(m_activeFilter);
            foreach (var column in Columns)
                if (column.FilterInfo.FilterString.Trim().Length > 0)
                    parts.Add(column.FilterInfo.FilterString);
            if (parts.Count == 0)
                return null;
            // Every part is read as a DataView.RowFilter expression, not as DevExpress criteria
            // language. A part written with criteria-only functions or operators that RowFilter
            // rejects is dropped, so the remaining parts alone decide which rows pass. DevExpress
            // would evaluate that part instead.
            var result = SelectRows(table, string.Join(" AND ", parts.Select(p => "(" + p + ")")));
            if (result != null)
                return result;
            // One part is not RowFilter syntax: apply the others.
            HashSet<DataRow> combined = null;
            foreach (var part in parts)
            {
                var rows = SelectRows(table, part);
                if (rows == null)
                    continue;
                if (combined == null)
                    combined = rows;
                else
                    combined.IntersectWith(rows);
            }
            return combined;
        }

        private static HashSet<DataRow> SelectRows(DataTable table, string filter)
        {
            try
            {
                var view = new DataView(table, filter, "", DataViewRowState.CurrentRows);
                var set = new HashSet<DataRow>();
                foreach (DataRowView rowView in view)
                    set.Add(rowView.Row);
                return set;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private bool MatchesFind(DataRow row)
        {
            foreach (var column in m_visibleColumns)
            {
                if (!row.Table.Columns.Contains(column.FieldName))
                    continue;
                string text = FormatValue(column, row[column.FieldName]);
                if (text.IndexOf(m_findText, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }

        // ---- sorting -----------------------------------------------------------------------------------------

        public void ClearSorting()
        {
            foreach (var column in Columns)
                column.SetSortOrderSilently(ColumnSortOrder.None);
            m_sortColumns.Clear();
            MarkDirty();
            OnColumnsLayoutChanged();
        }

        internal void OnColumnSortChanged(GridColumn column)
        {
            m_sortColumns.Remove(column);
            if (column.SortOrder != ColumnSortOrder.None)
                m_sortColumns.Add(column);
            MarkDirty();
            OnColumnsLayoutChanged();
        }

        /// <summary>Sorts by one column alone (header click), cycling none → ascending → descending.</summary>
        internal void SortByHeader(GridColumn column)
        {
            var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (var other in Columns)
                other.SetSortOrderSilently(ColumnSortOrder.None);
            m_sortColumns.Clear();
            column.SortOrder = order;
        }

        private int CompareRows(DataRow a, DataRow b)
        {
            foreach (var column in m_sortColumns)
            {
                if (!a.Table.Columns.Contains(column.FieldName))
                    continue;
                object v1 = a[column.FieldName], v2 = b[column.FieldName];
                int result;
                if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
                {
                    var e = new CustomColumnSortEventArgs(column, GetRowView(a), GetRowView(b));
                    // Handled is never read here. Result starts as the default comparison and
                    // whatever value the handler leaves in it is used. DevExpress uses Result only
                    // when the handler sets Handled to true, and otherwise falls back to its own
                    // comparison.
                    e.Result = CompareValues(v1, v2);
                    CustomColumnSort(this, e);
                    result = e.Result;
                }
                else if (column.SortMode == ColumnSortMode.DisplayText)
                {
                    result = string.Compare(FormatValue(column, v1), FormatValue(column, v2), StringComparison.CurrentCulture);
                }
                else
                {
                    result = CompareValues(v1, v2);
                }
                if (result != 0)
                    return column.SortOrder == ColumnSortOrder.Descending ? -result : result;
            }
            return 0;
        }

        internal static int CompareValues(object v1, object v2)
        {
            bool n1 = v1 == null || v1 == DBNull.Value, n2 = v2 == null || v2 == DBNull.Value;
            if (n1 || n2)
                return n1 == n2 ? 0 : n1 ? -1 : 1;
            if (v1 is string s1 && v2 is string s2)
                return string.Compare(s1, s2, StringComparison.CurrentCulture);
            if (v1.GetType() == v2.GetType() && v1 is IComparable c)
                return c.CompareTo(v2);
            if (IsNumber(v1) && IsNumber(v2))
                return Convert.ToDecimal(v1).CompareTo(Convert.ToDecimal(v2));
            return string.Compare(Convert.ToString(v1), Convert.ToString(v2), StringComparison.CurrentCulture);
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is byte || value is decimal || value is double
                || value is float || value is uint || value is ulong || value is ushort || value is sbyte;
        }

        private object GetRowView(DataRow row)
        {
            if (m_rowViews == null)
            {
                m_rowViews = new Dictionary<DataRow, DataRowView>();
                if (m_table != null)
                    foreach (DataRowView rowView in new DataView(m_table, "", "", DataViewRowState.CurrentRows))
                        m_rowViews[rowView.Row] = rowView;
            }
            return m_rowViews.TryGetValue(row, out var view) ? view : (object)row;
        }

        private int SourceIndexOf(DataRow row)
        {
            return row != null && m_sourceIndex.TryGetValue(row, out int index) ? index : -1;
        }

        // ---- rows and cells ----------------------------------------------------------------------------------

        public int RowCount
        {
            get { EnsureData(); return m_rows.Count; }
        }

        public int DataRowCount
        {
            get { EnsureData(); return m_rows.Count; }
        }

        /// <summary>The data row of a handle: a visible row, or the pending new row for NewItemRowHandle.</summary>
        internal DataRow RowOf(int rowHandle)
        {
            EnsureData();
            if (rowHandle == GridControl.NewItemRowHandle)
                return m_newRow;
            return rowHandle >= 0 && rowHandle < m_rows.Count ? m_rows[rowHandle] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return RowOf(rowHandle);
        }

        public DataRow GetFocusedDataRow()
        {
            return RowOf(FocusedRowHandle);
        }

        /// <summary>The row object (a DataRowView for a DataTable source; the DataRow of the pending new row).</summary>
        public object GetRow(int rowHandle)
        {
            var row = RowOf(rowHandle);
            return row == null ? null : GetRowView(row);
        }

        /// <summary>The row handle of a data source index; DataRowCount addresses the pending new row.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            EnsureData();
            if (m_newRow != null && (dataSourceIndex == m_rows.Count || m_table == null || dataSourceIndex >= m_table.Rows.Count))
                return GridControl.NewItemRowHandle;
            if (m_table == null || dataSourceIndex < 0 || dataSourceIndex >= m_table.Rows.Count)
                return GridControl.InvalidRowHandle;
            return m_handles.TryGetValue(m_table.Rows[dataSourceIndex], out int handle) ? handle : GridControl.InvalidRowHandle;
        }

        public bool IsNewItemRow(int rowHandle)
        {
            return rowHandle == GridControl.NewItemRowHandle;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = RowOf(rowHandle);
            if (row == null || fieldName == null || !row.Table.Columns.Contains(fieldName))
                return null;
            return row[fieldName];
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            var column = Columns[fieldName];
            object value = GetRowCellValue(rowHandle, fieldName);
            return column == null ? FormatValue(null, value) : GetDisplayText(rowHandle, column, value);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return column == null ? "" : GetDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var row = RowOf(rowHandle);
            if (row == null || fieldName == null || !row.Table.Columns.Contains(fieldName))
                return;
            var dataColumn = row.Table.Columns[fieldName];
            object converted = ConvertValue(value, dataColumn.DataType);
            bool readOnly = dataColumn.ReadOnly;
            try
            {
                dataColumn.ReadOnly = false;
                row[dataColumn] = converted;
            }
            finally
            {
                dataColumn.ReadOnly = readOnly;
            }
            var column = Columns[fieldName];
            if (column != null)
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(column));
            InvalidateDisplay();
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null)
                SetRowCellValue(rowHandle, column.FieldName, value);
        }

        internal static object ConvertValue(object value, Type type)
        {
            if (value == null || value == DBNull.Value)
                return DBNull.Value;
            if (type.IsInstanceOfType(value) || type == typeof(object))
                return value;
            try
            {
                if (value is string s)
                {
                    if (s.Length == 0 && type != typeof(string))
                        return DBNull.Value;
                    if (type == typeof(bool) && int.TryParse(s, out int flag))
                        return flag != 0;
                }
                if (type == typeof(bool) && IsNumber(value))
                    return Convert.ToDecimal(value) != 0;
                if (type == typeof(string))
                    return Convert.ToString(value);
                return Convert.ChangeType(value, type);
            }
            catch (Exception)
            {
                return value;
            }
        }

        /// <summary>Starts a pending row (FocusedRowHandle = NewItemRowHandle) that UpdateCurrentRow adds to the table.</summary>
        public void AddNewRow()
        {
            var table = Table;
            if (table == null)
                return;
            UpdateCurrentRow();
            m_newRow = table.NewRow();
            int before = m_focused;
            m_focused = GridControl.NewItemRowHandle;
            m_focusedRow = null;
            RaiseFocusedRowChanged(before, m_focused);
        }

        /// <summary>Commits the pending new row (if any) to the table and focuses it.</summary>
        public bool UpdateCurrentRow()
        {
            EnsureData();
            if (m_newRow == null)
                return true;
            var row = m_newRow;
            try
            {
                row.Table.Rows.Add(row);
            }
            catch (Exception)
            {
                return false;
            }
            m_newRow = null;
            m_focusedRow = row;
            m_dirty = true;
            EnsureData();
            SyncDisplaySoon();
            return true;
        }

        public void DeleteRow(int rowHandle)
        {
            if (rowHandle == GridControl.NewItemRowHandle)
            {
                m_newRow = null;
                SetFocusedRowCore(m_rows.Count > 0 ? 0 : GridControl.InvalidRowHandle, true);
                return;
            }
            var row = RowOf(rowHandle);
            if (row == null)
                return;
            if (ReferenceEquals(row, m_focusedRow))
                m_focusedRow = null;
            row.Delete();
            EnsureData();
        }

        /// <summary>The handle of the first visible row whose field equals the value, else InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            EnsureData();
            if (m_table == null || fieldName == null || !m_table.Columns.Contains(fieldName))
                return GridControl.InvalidRowHandle;
            var type = m_table.Columns[fieldName].DataType;
            object wanted = ConvertValue(value, type);
            for (int i = 0; i < m_rows.Count; i++)
            {
                object cell = m_rows[i][fieldName];
                if (Equals(cell, wanted) || (cell != DBNull.Value && wanted != DBNull.Value && CompareValues(cell, wanted) == 0))
                    return i;
            }
            return GridControl.InvalidRowHandle;
        }

        public void RefreshData()
        {
            m_dirty = true;
            EnsureData();
            SyncDisplaySoon();
            InvalidateDisplay();
        }

        // ---- focus and selection -----------------------------------------------------------------------------

        public int FocusedRowHandle
        {
            get { EnsureData(); return m_focused; }
            set { EnsureData(); SetFocusedRowCore(value, true); }
        }

        public GridColumn FocusedColumn
        {
            get => m_focusedColumn ?? m_visibleColumns.FirstOrDefault();
            set => m_focusedColumn = value;
        }

        internal void SetFocusedRowCore(int handle, bool raise)
        {
            if (handle != GridControl.NewItemRowHandle)
            {
                if (m_newRow != null)
                    UpdateCurrentRow();
                if (m_rows.Count == 0 || handle < 0)
                    handle = GridControl.InvalidRowHandle;
                else if (handle >= m_rows.Count)
                    handle = m_rows.Count - 1;
            }
            else if (m_newRow == null)
            {
                return;
            }
            int before = m_focused;
            m_focused = handle;
            m_focusedRow = handle >= 0 ? m_rows[handle] : null;
            OnFocusedRowDisplayChanged();
            if (raise)
                RaiseFocusedRowChanged(before, handle);
        }

        private void RaiseFocusedRowChanged(int before, int focused)
        {
            if (before != focused)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(focused));
        }

        /// <summary>Lets the display follow the focused row.</summary>
        internal virtual void OnFocusedRowDisplayChanged()
        {
            InvalidateDisplay();
        }

        internal virtual bool MultiSelectEnabled => false;

        public bool IsRowSelected(int rowHandle)
        {
            var row = RowOf(rowHandle);
            if (row == null)
                return false;
            return MultiSelectEnabled ? m_selected.Contains(row) : rowHandle == m_focused;
        }

        public int[] GetSelectedRows()
        {
            EnsureData();
            if (!MultiSelectEnabled)
                return m_focused >= 0 ? new[] { m_focused } : new int[0];
            return Enumerable.Range(0, m_rows.Count).Where(i => m_selected.Contains(m_rows[i])).ToArray();
        }

        internal void SelectRow(int rowHandle, bool selected)
        {
            var row = RowOf(rowHandle);
            if (row == null)
                return;
            if (selected)
                m_selected.Add(row);
            else
                m_selected.Remove(row);
            InvalidateDisplay();
        }

        internal void ClearSelection()
        {
            m_selected.Clear();
            InvalidateDisplay();
        }

        internal bool AllRowsSelected => m_rows.Count > 0 && m_rows.All(m_selected.Contains);

        internal void SelectAll(bool selected)
        {
            EnsureData();
            if (selected)
                m_selected.UnionWith(m_rows);
            else
                m_selected.Clear();
            InvalidateDisplay();
        }

        // ---- columns -----------------------------------------------------------------------------------------

        /// <summary>Visible columns in display order.</summary>
        internal IList<GridColumn> VisibleColumns => m_visibleColumns;

        internal int VisibleColumnIndex(GridColumn column)
        {
            return m_visibleColumns.IndexOf(column);
        }

        internal void SetColumnVisibleIndex(GridColumn column, int index)
        {
            m_visibleColumns.Remove(column);
            if (index >= 0)
                m_visibleColumns.Insert(Math.Min(index, m_visibleColumns.Count), column);
            if (m_findText.Length > 0)
                MarkDirty();
            OnColumnsLayoutChanged();
        }

        internal void OnColumnAdded(GridColumn column, int pendingVisibleIndex)
        {
            if (pendingVisibleIndex >= 0)
                m_visibleColumns.Insert(Math.Min(pendingVisibleIndex, m_visibleColumns.Count), column);
            if (column.SortOrder != ColumnSortOrder.None)
                m_sortColumns.Add(column);
            OnColumnDataChanged();
        }

        internal void OnColumnRemoving(GridColumn column)
        {
            m_visibleColumns.Remove(column);
            m_sortColumns.Remove(column);
            if (ReferenceEquals(m_focusedColumn, column))
                m_focusedColumn = null;
        }

        /// <summary>A column's field, filter or summary changed: rows (and summaries) must be rebuilt.</summary>
        internal void OnColumnDataChanged()
        {
            MarkDirty();
            OnColumnsLayoutChanged();
        }

        internal void OnSummaryChanged()
        {
            MarkDirty();
            InvalidateDisplay();
        }

        /// <summary>Columns were added, removed, shown, hidden, moved or resized.</summary>
        internal abstract void OnColumnsLayoutChanged();

        public ScrollVisibility HorzScrollVisibility
        {
            get => m_horzScrollVisibility;
            set { m_horzScrollVisibility = value; OnColumnsLayoutChanged(); }
        }

        // ---- display text and summaries ----------------------------------------------------------------------

        /// <summary>The text a cell shows: DisplayFormat (dates short by default), then CustomColumnDisplayText.</summary>
        internal string GetDisplayText(int rowHandle, GridColumn column, object value, string formatted = null)
        {
            string text = formatted ?? FormatValue(column, value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, value == DBNull.Value ? null : value, text, SourceIndexOf(RowOf(rowHandle)));
                CustomColumnDisplayText(this, e);
                text = e.DisplayText ?? "";
            }
            return text;
        }

        internal static string FormatValue(GridColumn column, object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            var format = column?.DisplayFormat;
            if (format != null && format.FormatType != FormatType.None && !string.IsNullOrEmpty(format.FormatString))
                return format.GetDisplayText(value);
            if (column?.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textItem
                && (textItem.DisplayFormat.FormatType != FormatType.None || textItem.Mask.IsNumeric))
                return textItem.GetDisplayText(value);
            if (value is DateTime time)
                return time.ToString("d");
            return Convert.ToString(value);
        }

        private void CalculateSummaries()
        {
            foreach (var column in Columns.ToList())
            {
                var item = column.SummaryItem;
                if (item.SummaryType == SummaryItemType.None)
                {
                    item.SummaryValue = null;
                    continue;
                }
                try
                {
                    item.SummaryValue = Summarize(item);
                }
                catch (Exception)
                {
                    item.SummaryValue = null;
                }
            }
        }

        private object Summarize(GridSummaryItem item)
        {
            string field = item.FieldName;
            bool hasField = m_table != null && m_table.Columns.Contains(field);
            var rows = m_rows;
            switch (item.SummaryType)
            {
                case SummaryItemType.Count:
                    return rows.Count;
                case SummaryItemType.Custom:
                    {
                        var e = new CustomSummaryEventArgs(CustomSummaryProcess.Start, item, null, null);
                        CustomSummaryCalculate?.Invoke(this, e);
                        object total = e.TotalValue;
                        foreach (var row in rows)
                        {
                            object value = hasField ? row[field] : null;
                            e = new CustomSummaryEventArgs(CustomSummaryProcess.Calculate, item, value == DBNull.Value ? null : value, total);
                            CustomSummaryCalculate?.Invoke(this, e);
                            total = e.TotalValue;
                        }
                        e = new CustomSummaryEventArgs(CustomSummaryProcess.Finalize, item, null, total);
                        CustomSummaryCalculate?.Invoke(this, e);
                        return e.TotalValue;
                    }
            }
            if (!hasField)
                return null;
            var values = rows.Select(r => r[field]).Where(v => v != DBNull.Value && v != null).ToList();
            switch (item.SummaryType)
            {
                case SummaryItemType.Sum:
                    return values.Where(IsNumber).Aggregate(0m, (sum, v) => sum + Convert.ToDecimal(v));
                case SummaryItemType.Average:
                    var numbers = values.Where(IsNumber).Select(Convert.ToDecimal).ToList();
                    return numbers.Count == 0 ? (object)null : numbers.Average();
                case SummaryItemType.Min:
                    return values.Count == 0 ? null : values.Aggregate((a, b) => CompareValues(a, b) <= 0 ? a : b);
                case SummaryItemType.Max:
                    return values.Count == 0 ? null : values.Aggregate((a, b) => CompareValues(a, b) >= 0 ? a : b);
            }
            return null;
        }

        // ---- editing -----------------------------------------------------------------------------------------

        /// <summary>Raises ShowingEditor; false when a handler cancels.</summary>
        internal bool RaiseShowingEditor()
        {
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseShownEditor()
        {
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each call builds a new object that holds only the view, with no layout data. In
        /// DevExpress the view info carries the calculated bounds of rows, cells and other view
        /// elements.
        /// </summary>
        public virtual BaseViewInfo GetViewInfo()
        {
            return new BaseViewInfo(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_table != null)
            {
                UnhookTable();
                m_table = null;
            }
            base.Dispose(disposing);
        }
    }
}
