// Stand-in for DevExpress WinForms (DevExpress.XtraSpreadsheet, .Import): SpreadsheetControl — an editable
// DataGridView sheet (column letters, row numbers) showing the active worksheet of its Document; typing edits
// cells, Ctrl+V pastes tab-separated text from the clipboard at the current cell, Delete clears the selection —
// and its Options (import encodings for CSV/TXT).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Import;

namespace DevExpress.XtraSpreadsheet.Import
{
    public partial class CsvDocumentImporterOptions
    {
        public Encoding Encoding { get; set; }
    }

    public partial class TxtDocumentImporterOptions
    {
        public Encoding Encoding { get; set; }
    }
}

namespace DevExpress.XtraSpreadsheet
{
    public partial class SpreadsheetImportOptions
    {
        public CsvDocumentImporterOptions Csv { get; } = new CsvDocumentImporterOptions();
        public TxtDocumentImporterOptions Txt { get; } = new TxtDocumentImporterOptions();
    }

    public partial class SpreadsheetControlOptions
    {
        public SpreadsheetImportOptions Import { get; } = new SpreadsheetImportOptions();
    }

    public partial class SpreadsheetControl : UserControl
    {
        /// <summary>
        /// The grid starts at 100 rows and 26 columns (A to Z) and grows, with SpareRows extra
        /// rows, as cells past its end are set. The real SpreadsheetControl shows a full
        /// Excel-sized sheet from the start.
        /// </summary>
        private const int MinRows = 100, MinColumns = 26, SpareRows = 50;

        private readonly DataGridView m_grid;
        private readonly Workbook m_workbook;
        private Worksheet m_sheet;
        private bool m_syncing;

        public SpreadsheetControl()
        {
            m_workbook = new Workbook();
            // The sheet is shown in a plain DataGridView and edited as that grid edits. The real
            // control draws and edits its own spreadsheet view.
            m_grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeColumns = true,
                AllowUserToOrderColumns = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
                RowHeadersWidth = 50,
                BackgroundColor = SystemColors.Window,
                Name = "grid",
            };
            m_grid.CellValueChanged += Grid_CellValueChanged;
            m_grid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            m_grid.KeyDown += Grid_KeyDown;
            Controls.Add(m_grid);
            Attach(m_workbook.Worksheets.ActiveWorksheet);
        }

        public IWorkbook Document => m_workbook;

        public SpreadsheetControlOptions Options { get; } = new SpreadsheetControlOptions();

        /// <summary>Pastes tab-separated text (rows on lines) with its top-left at the current cell.</summary>
        internal void PasteText(string text)
        {
            if (string.IsNullOrEmpty(text) || m_sheet == null)
                return;
            var start = m_grid.CurrentCell;
            int row0 = start?.RowIndex ?? 0, col0 = start?.ColumnIndex ?? 0;
            var lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            int count = lines.Length;
            if (count > 0 && lines[count - 1].Length == 0)
                count--;   // the line break after the last row
            for (int r = 0; r < count; r++)
            {
                var fields = lines[r].Split('\t');
                for (int c = 0; c < fields.Length; c++)
                    SetCell(row0 + r, col0 + c, fields[c]);
            }
        }

        private void Attach(Worksheet sheet)
        {
            m_sheet = sheet;
            sheet.CellChanged += Sheet_CellChanged;
            sheet.LayoutChanged += Sheet_LayoutChanged;
            sheet.AutoFitRequested += Sheet_AutoFitRequested;
            EnsureSize(MinRows - 1, MinColumns - 1);
            Sheet_LayoutChanged(-1);
        }

        /// <summary>Runs a change of the grid or sheet made here, so that the grid's change events ignore it.</summary>
        private void Syncing(Action action)
        {
            bool was = m_syncing;
            m_syncing = true;
            try
            {
                action();
            }
            finally
            {
                m_syncing = was;
            }
        }

        /// <summary>Sets a cell from the control (paste, delete): the sheet and bound data sources follow.</summary>
        private void SetCell(int row, int column, object value)
        {
            m_sheet.SetValue(row, column, value);
            m_sheet.DataBindings.WriteBack(row, column, value);
        }

        private void EnsureSize(int row, int column)
        {
            Syncing(() =>
            {
                while (m_grid.ColumnCount <= column)
                {
                    int index = m_grid.ColumnCount;
                    var col = new DataGridViewTextBoxColumn
                    {
                        Name = ColumnName(index),
                        HeaderText = ColumnName(index),
                        SortMode = DataGridViewColumnSortMode.NotSortable,
                        Width = ToPixels(m_sheet.GetColumnWidth(index)),
                    };
                    m_grid.Columns.Add(col);
                }
                if (m_grid.RowCount <= row)
                {
                    int first = m_grid.RowCount;
                    m_grid.Rows.Add(row + SpareRows - first + 1);
                    for (int r = first; r < m_grid.RowCount; r++)
                        m_grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
                }
            });
        }

        private void Sheet_CellChanged(int row, int column)
        {
            EnsureSize(row, column);
            Syncing(() => m_grid.Rows[row].Cells[column].Value = m_sheet.GetDisplayText(row, column));
        }

        private void Sheet_LayoutChanged(int column)
        {
            Syncing(() =>
            {
                for (int c = 0; c < m_grid.ColumnCount; c++)
                    if (column < 0 || column == c)
                        m_grid.Columns[c].Width = ToPixels(m_sheet.GetColumnWidth(c));
                if (column >= m_grid.ColumnCount)
                    EnsureSize(0, column);
            });
        }

        private void Sheet_AutoFitRequested(int firstColumn, int lastColumn)
        {
            EnsureSize(0, lastColumn);
            for (int c = Math.Max(0, firstColumn); c <= lastColumn; c++)
            {
                m_grid.AutoResizeColumn(c, DataGridViewAutoSizeColumnMode.AllCells);
                Syncing(() => m_sheet.SetColumnWidth(c, ToUnits(m_grid.Columns[c].Width)));
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (m_syncing || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            var value = m_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // Typed text is stored as a string, so numbers, dates and "=" formulas are neither
            // parsed nor calculated. The real control converts what is typed and calculates
            // formulas.
            m_sheet.SetValueFromView(e.RowIndex, e.ColumnIndex, value == null ? null : Convert.ToString(value));
            if (e.RowIndex >= m_grid.RowCount - 1)
                EnsureSize(e.RowIndex + 1, e.ColumnIndex);
        }

        private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (m_syncing)
                return;
            Syncing(() => m_sheet.SetColumnWidth(e.Column.Index, ToUnits(e.Column.Width)));
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_grid.IsCurrentCellInEditMode)
                return;
            if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
            {
                string text = null;
                try
                {
                    if (Clipboard.ContainsText())
                        text = Clipboard.GetText();
                }
                catch (Exception ex) when (ex is System.Runtime.InteropServices.ExternalException || ex is InvalidOperationException)
                {
                    text = null;
                }
                PasteText(text);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                var cells = new List<DataGridViewCell>();
                foreach (DataGridViewCell cell in m_grid.SelectedCells)
                    cells.Add(cell);
                foreach (var cell in cells)
                    SetCell(cell.RowIndex, cell.ColumnIndex, null);
                e.Handled = true;
            }
        }

        /// <summary>Document units (1/300 inch) to pixels at 96 dpi.</summary>
        private static int ToPixels(float width) => Math.Max(5, (int)Math.Round(width * 96f / 300f));

        /// <summary>Pixels at 96 dpi to document units (1/300 inch).</summary>
        private static float ToUnits(int pixels) => pixels * 300f / 96f;

        private static string ColumnName(int index)
        {
            string name = "";
            for (int n = index + 1; n > 0; n = (n - 1) / 26)
                name = (char)('A' + (n - 1) % 26) + name;
            return name;
        }
    }
}
