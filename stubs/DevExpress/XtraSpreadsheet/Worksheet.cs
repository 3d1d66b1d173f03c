// Stand-in for DevExpress WinForms (DevExpress.Spreadsheet): the workbook model behind SpreadsheetControl —
// IWorkbook, WorksheetCollection, Worksheet (cell values, column widths, used range, CreateDataTable), CellRange,
// Cell, CellCollection, Column, ColumnCollection and WorksheetDataBindingCollection (DataTable → cells).
// Widths are in DevExpress document units (1/300 inch).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    public partial interface IWorkbook
    {
        WorksheetCollection Worksheets { get; }
    }

    /// <summary>
    /// Internal here, so only the control creates a workbook. The real
    /// DevExpress.Spreadsheet.Workbook is a public class that code can create and use without any
    /// control.
    /// </summary>
    internal sealed class Workbook : IWorkbook
    {
        public Workbook()
        {
            Worksheets = new WorksheetCollection(this);
        }

        public WorksheetCollection Worksheets { get; }
    }

    public partial class WorksheetCollection
    {
        private readonly List<Worksheet> m_sheets = new List<Worksheet>();

        internal WorksheetCollection(IWorkbook workbook)
        {
            m_sheets.Add(new Worksheet("Sheet1"));
            ActiveWorksheet = m_sheets[0];
        }

        public Worksheet ActiveWorksheet { get; private set; }
    }

    public partial class Worksheet
    {
        /// <summary>Excel's default column width (64 px) in document units.</summary>
        internal const float StandardColumnWidth = 200f;

        private readonly Dictionary<(int row, int column), object> m_values = new Dictionary<(int, int), object>();
        private readonly Dictionary<int, float> m_columnWidths = new Dictionary<int, float>();
        private float m_defaultColumnWidth = StandardColumnWidth;

        internal Worksheet(string name)
        {
            Name = name;
            Cells = new CellCollection(this);
            Columns = new ColumnCollection(this);
            DataBindings = new WorksheetDataBindingCollection(this);
        }

        internal string Name { get; }

        public CellCollection Cells { get; }
        public ColumnCollection Columns { get; }
        public WorksheetDataBindingCollection DataBindings { get; }

        public float DefaultColumnWidth
        {
            get => m_defaultColumnWidth;
            set
            {
                m_defaultColumnWidth = value;
                LayoutChanged?.Invoke(-1);
            }
        }

        /// <summary>Raised with (row, column) when a cell value is set through the model.</summary>
        internal event Action<int, int> CellChanged;

        /// <summary>Raised with a column index (or -1 for all) when column widths change.</summary>
        internal event Action<int> LayoutChanged;

        /// <summary>Raised with the first and last column to fit to their contents.</summary>
        internal event Action<int, int> AutoFitRequested;

        /// <summary>The range from the first to the last used row and column (A1 when the sheet is empty).</summary>
        public CellRange GetUsedRange()
        {
            var used = m_values.Keys.ToList();
            if (used.Count == 0)
                return new CellRange(this, 0, 0, 1, 1);
            int top = used.Min(k => k.row), bottom = used.Max(k => k.row);
            int left = used.Min(k => k.column), right = used.Max(k => k.column);
            return new CellRange(this, top, left, bottom - top + 1, right - left + 1);
        }

        /// <summary>An empty table with one text column for each column of the range; with headers the first row
        /// of the range names the columns.</summary>
        public DataTable CreateDataTable(CellRange range, bool rangeHasHeaders)
        {
            if (range == null)
                throw new ArgumentNullException(nameof(range));
            var table = new DataTable(Name);
            for (int c = 0; c < range.ColumnCount; c++)
            {
                string name = rangeHasHeaders ? GetDisplayText(range.TopRowIndex, range.LeftColumnIndex + c).Trim() : "";
                if (name.Length == 0)
                    name = "Column" + (c + 1);
                string unique = name;
                for (int n = 1; table.Columns.Contains(unique); n++)
                    unique = name + n;
                table.Columns.Add(unique, typeof(string));
            }
            return table;
        }

        internal object GetValue(int row, int column) => m_values.TryGetValue((row, column), out var value) ? value : null;

        internal string GetDisplayText(int row, int column)
        {
            var value = GetValue(row, column);
            if (value == null || value == DBNull.Value)
                return "";
            // Display text ignores number formats: dates always show as yyyy-MM-dd text and other
            // values go through Convert.ToString. The real Cell.DisplayText follows the cell's
            // number format.
            if (value is DateTime date)
                return date.TimeOfDay == TimeSpan.Zero ? date.ToString("yyyy-MM-dd") : date.ToString("yyyy-MM-dd HH:mm:ss");
            return Convert.ToString(value);
        }

        /// <summary>Sets a cell from code (or paste): the control showing the sheet follows.</summary>
        internal void SetValue(int row, int column, object value)
        {
            if (row < 0 || column < 0)
                return;
            StoreValue(row, column, value);
            CellChanged?.Invoke(row, column);
        }

        /// <summary>Sets a cell edited in the control: bound data sources follow.</summary>
        internal void SetValueFromView(int row, int column, object value)
        {
            StoreValue(row, column, value);
            DataBindings.WriteBack(row, column, value);
        }

        private void StoreValue(int row, int column, object value)
        {
            if (IsEmpty(value))
                m_values.Remove((row, column));
            else
                m_values[(row, column)] = value;
        }

        internal float GetColumnWidth(int column) => m_columnWidths.TryGetValue(column, out var width) ? width : m_defaultColumnWidth;

        internal void SetColumnWidth(int column, float width)
        {
            m_columnWidths[column] = Math.Max(0, width);
            LayoutChanged?.Invoke(column);
        }

        /// <summary>Fits columns to their text through the control that shows the sheet.</summary>
        internal void AutoFit(int firstColumn, int lastColumn) => AutoFitRequested?.Invoke(firstColumn, lastColumn);

        private static bool IsEmpty(object value) => value == null || value == DBNull.Value || (value is string s && s.Length == 0);
    }

    public partial class CellRange
    {
        internal CellRange(Worksheet worksheet, int top, int left, int rowCount, int columnCount)
        {
            Worksheet = worksheet;
            TopRowIndex = top;
            LeftColumnIndex = left;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        internal Worksheet Worksheet { get; }
        internal int TopRowIndex { get; }
        internal int LeftColumnIndex { get; }

        public int RowCount { get; }
        public int ColumnCount { get; }

        public void AutoFitColumns()
        {
            // Widths are fitted only when a SpreadsheetControl showing this sheet handles
            // AutoFitRequested, so with no control attached the call changes nothing. The real
            // method fits the columns in the workbook model itself.
            Worksheet.AutoFit(LeftColumnIndex, LeftColumnIndex + ColumnCount - 1);
        }
    }

    public partial class Cell : CellRange
    {
        internal Cell(Worksheet worksheet, int row, int column) : base(worksheet, row, column, 1, 1) { }

        public string DisplayText => Worksheet.GetDisplayText(TopRowIndex, LeftColumnIndex);
    }

    public partial class CellCollection
    {
        private readonly Worksheet m_worksheet;

        internal CellCollection(Worksheet worksheet)
        {
            m_worksheet = worksheet;
        }

        public Cell this[int rowIndex, int columnIndex]
        {
            get
            {
                if (rowIndex < 0 || columnIndex < 0)
                    throw new ArgumentOutOfRangeException(rowIndex < 0 ? nameof(rowIndex) : nameof(columnIndex));
                return new Cell(m_worksheet, rowIndex, columnIndex);
            }
        }
    }

    public partial class Column
    {
        private readonly Worksheet m_worksheet;
        private readonly int m_index;

        internal Column(Worksheet worksheet, int index)
        {
            m_worksheet = worksheet;
            m_index = index;
        }

        public float ColumnWidth
        {
            get => m_worksheet.GetColumnWidth(m_index);
            set => m_worksheet.SetColumnWidth(m_index, value);
        }
    }

    public partial class ColumnCollection
    {
        private readonly Worksheet m_worksheet;

        internal ColumnCollection(Worksheet worksheet)
        {
            m_worksheet = worksheet;
        }

        public Column this[int index]
        {
            get
            {
                if (index < 0)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return new Column(m_worksheet, index);
            }
        }
    }

    public partial class WorksheetDataBindingCollection
    {
        private readonly Worksheet m_worksheet;
        private readonly List<Binding> m_bindings = new List<Binding>();

        internal WorksheetDataBindingCollection(Worksheet worksheet)
        {
            m_worksheet = worksheet;
        }

        /// <summary>Writes the rows of a DataTable (or DataView) into the cells from (rowIndex, columnIndex) on;
        /// cells edited later in the bound range are written back to the rows.</summary>
        public object BindToDataSource(object dataSource, int rowIndex, int columnIndex)
        {
            // Only a DataTable or a DataView is accepted here. The real method also binds lists of
            // objects and other data sources.
            DataView view = dataSource as DataView ?? (dataSource as DataTable)?.DefaultView;
            if (view == null)
                throw new ArgumentException("Only a DataTable or DataView can be bound to a worksheet.", nameof(dataSource));
            int columns = view.Table.Columns.Count;
            var rows = new List<DataRow>();
            foreach (DataRowView rowView in view)
                rows.Add(rowView.Row);
            for (int r = 0; r < rows.Count; r++)
                for (int c = 0; c < columns; c++)
                    m_worksheet.SetValue(rowIndex + r, columnIndex + c, rows[r][c]);
            var binding = new Binding(rows, rowIndex, columnIndex, columns);
            m_bindings.Add(binding);
            return binding;
        }

        /// <summary>Removes the bindings; the cells keep their values.</summary>
        public void Clear()
        {
            m_bindings.Clear();
        }

        internal void WriteBack(int row, int column, object value)
        {
            foreach (var binding in m_bindings)
            {
                int r = row - binding.Row, c = column - binding.Column;
                if (r < 0 || c < 0 || r >= binding.Rows.Count || c >= binding.ColumnCount)
                    continue;
                var dataRow = binding.Rows[r];
                if (dataRow.RowState == DataRowState.Deleted || dataRow.RowState == DataRowState.Detached)
                    continue;
                try
                {
                    var type = dataRow.Table.Columns[c].DataType;
                    if (value == null || (value is string s && s.Length == 0 && type != typeof(string)))
                        dataRow[c] = DBNull.Value;
                    else
                        dataRow[c] = type == typeof(string) ? Convert.ToString(value) : Convert.ChangeType(value, type);
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
                {
                    // a text that does not fit the column's type stays in the cell only
                }
            }
        }

        private sealed class Binding
        {
            public Binding(List<DataRow> rows, int row, int column, int columnCount)
            {
                Rows = rows;
                Row = row;
                Column = column;
                ColumnCount = columnCount;
            }

            public List<DataRow> Rows { get; }
            public int Row { get; }
            public int Column { get; }
            public int ColumnCount { get; }
        }
    }
}
