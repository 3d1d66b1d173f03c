// Stand-in for DevExpress WinForms (DevExpress.XtraGrid.Columns): grid columns (field, caption, width, visibility and
// order, format, appearance, in-grid editor, sort, filter and footer summary) and their collection.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn : Component
    {
        private string m_caption = "";
        private string m_fieldName = "";
        private int m_width = 75;
        private bool m_visible;
        private int m_pendingVisibleIndex = -1;
        private RepositoryItem m_columnEdit;
        private RepositoryItem m_defaultEdit;
        private ColumnFilterInfo m_filterInfo = new ColumnFilterInfo();
        private ColumnSortOrder m_sortOrder = ColumnSortOrder.None;
        private ColumnSortMode m_sortMode = ColumnSortMode.Default;

        public GridColumn()
        {
            SummaryItem = new GridColumnSummaryItem { Column = this };
            AppearanceCell.Changed += (s, e) => View?.InvalidateDisplay();
            AppearanceHeader.Changed += (s, e) => View?.OnColumnsLayoutChanged();
            DisplayFormat = new FormatInfo();
        }

        internal ColumnView View { get; set; }

        public string Name { get; set; } = "";
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnSummaryItem SummaryItem { get; }
        public ShowButtonModeEnum ShowButtonMode { get; set; } = ShowButtonModeEnum.Default;
        public int MinWidth { get; set; } = 20;

        public string Caption
        {
            get => m_caption;
            set { m_caption = value ?? ""; View?.OnColumnsLayoutChanged(); }
        }

        public string FieldName
        {
            get => m_fieldName;
            set { m_fieldName = value ?? ""; View?.OnColumnDataChanged(); }
        }

        public int Width
        {
            get => m_width;
            set { m_width = Math.Max(value, 0); View?.OnColumnsLayoutChanged(); }
        }

        public RepositoryItem ColumnEdit
        {
            get => m_columnEdit;
            set { m_columnEdit = value; View?.OnColumnsLayoutChanged(); }
        }

        /// <summary>The editor the cells use: ColumnEdit, else a plain text editor.</summary>
        public RepositoryItem RealColumnEdit => m_columnEdit ?? (m_defaultEdit ?? (m_defaultEdit = new RepositoryItemTextEdit()));

        /// <summary>The DataColumn's type, or object when the field is not in the data source.</summary>
        public Type ColumnType
        {
            get
            {
                // The type comes only from a DataTable column, so with a list or any other data
                // source it is object for every field, whereas DevExpress reports the bound
                // property's type for list sources as well.
                var table = View?.Table;
                return table != null && table.Columns.Contains(m_fieldName) ? table.Columns[m_fieldName].DataType : typeof(object);
            }
        }

        public ColumnFilterInfo FilterInfo
        {
            get => m_filterInfo;
            set { m_filterInfo = value ?? new ColumnFilterInfo(); View?.OnColumnDataChanged(); }
        }

        public ColumnSortMode SortMode
        {
            get => m_sortMode;
            set { m_sortMode = value; if (m_sortOrder != ColumnSortOrder.None) View?.OnColumnDataChanged(); }
        }

        public ColumnSortOrder SortOrder
        {
            get => m_sortOrder;
            set
            {
                if (m_sortOrder == value)
                    return;
                m_sortOrder = value;
                View?.OnColumnSortChanged(this);
            }
        }

        public bool Visible
        {
            get => View != null ? View.VisibleColumnIndex(this) >= 0 : m_visible;
            set
            {
                if (View != null)
                {
                    if (value != Visible)
                        View.SetColumnVisibleIndex(this, value ? int.MaxValue : -1);
                }
                else
                {
                    m_visible = value;
                    if (!value)
                        m_pendingVisibleIndex = -1;
                }
            }
        }

        public int VisibleIndex
        {
            get => View != null ? View.VisibleColumnIndex(this) : (m_visible ? Math.Max(m_pendingVisibleIndex, 0) : -1);
            set
            {
                if (View != null)
                {
                    View.SetColumnVisibleIndex(this, value);
                }
                else
                {
                    m_pendingVisibleIndex = value;
                    m_visible = value >= 0;
                }
            }
        }

        public void ClearFilter()
        {
            FilterInfo = new ColumnFilterInfo();
        }

        /// <summary>Where the column goes among the visible ones when it joins a view (-1 hidden).</summary>
        internal int PendingVisibleIndex => m_visible ? (m_pendingVisibleIndex >= 0 ? m_pendingVisibleIndex : int.MaxValue) : -1;

        internal void SetSortOrderSilently(ColumnSortOrder order)
        {
            m_sortOrder = order;
        }

        /// <summary>Keeps visibility when the column leaves its view.</summary>
        internal void Detach()
        {
            if (View != null)
            {
                int index = View.VisibleColumnIndex(this);
                m_visible = index >= 0;
                m_pendingVisibleIndex = index;
            }
            View = null;
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(m_caption) ? m_fieldName : m_caption;
        }
    }

    public partial class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView m_view;

        internal GridColumnCollection(ColumnView view)
        {
            m_view = view;
        }

        /// <summary>The column bound to a field (or, failing that, named so); null when none.</summary>
        public GridColumn this[string fieldName] =>
            this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal))
            ?? this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
            ?? this.FirstOrDefault(c => string.Equals(c.Name, fieldName, StringComparison.Ordinal));

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns)
                if (column != null)
                    Add(column);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            if (item == null || Contains(item))
                return;
            item.View?.Columns.Remove(item);
            int pending = item.PendingVisibleIndex;
            base.InsertItem(index, item);
            item.View = m_view;
            m_view.OnColumnAdded(item, pending);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            m_view.OnColumnRemoving(item);
            item.Detach();
            base.RemoveItem(index);
            m_view.OnColumnDataChanged();
        }

        protected override void ClearItems()
        {
            foreach (var item in this.ToList())
            {
                m_view.OnColumnRemoving(item);
                item.Detach();
            }
            base.ClearItems();
            m_view.OnColumnDataChanged();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }
    }

    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool ReadOnly { get; set; }
    }

    public partial class ColumnFilterInfo
    {
        public ColumnFilterInfo()
        {
        }

        /// <summary>A filter in DataView.RowFilter syntax, e.g. "[state_cd] in (1,2)".</summary>
        public ColumnFilterInfo(string filterString)
        {
            FilterString = filterString ?? "";
        }

        public string FilterString { get; } = "";
    }

    public partial class LayoutViewColumn : GridColumn
    {
        public LayoutViewField LayoutViewField { get; set; }
    }
}
