// Stand-in for DevExpress WinForms (DevExpress.XtraGrid): GridControl — the control that holds the data source, the
// views (MainView shows the data), the in-grid repository items and the level tree; plus summary items and levels.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public partial class GridControl : Control, ISupportInitialize
    {
        /// <summary>Row handle of the pending row that AddNewRow creates (not yet in the data source).</summary>
        public const int NewItemRowHandle = -2147483647;
        internal const int InvalidRowHandle = -2147483648;

        private object m_dataSource;
        private BaseView m_mainView;
        private Control m_display;
        private bool m_initializing;

        public GridControl()
        {
            Size = new Size(400, 200);
            ViewCollection = new ViewRepositoryCollection(this);
        }

        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ToolTipController ToolTipController { get; set; }
        public ViewRepositoryCollection ViewCollection { get; }

        public object DataSource
        {
            get => m_dataSource;
            set
            {
                m_dataSource = value;
                m_mainView?.OnDataSourceChanged();
            }
        }

        public BaseView MainView
        {
            get => m_mainView;
            set
            {
                if (ReferenceEquals(m_mainView, value))
                    return;
                var old = m_mainView;
                m_mainView = value;
                if (value != null)
                {
                    if (value.GridControl == null)
                        value.GridControl = this;
                    if (!ViewCollection.Contains(value))
                        ViewCollection.Add(value);
                }
                old?.OnDataSourceChanged();
                UpdateDisplay();
                value?.OnDataSourceChanged();
            }
        }

        /// <summary>The table behind DataSource (DataTable, DataView or the first table of a DataSet).</summary>
        internal DataTable DataTable
        {
            get
            {
                // Only a DataTable, DataView or DataSet yields a table here, and a List or any
                // other IList gives null, whereas DevExpress binds any IList or IListSource.
                switch (m_dataSource)
                {
                    case DataTable table: return table;
                    case DataView view: return view.Table;
                    case DataSet set: return set.Tables.Count > 0 ? set.Tables[0] : null;
                    default: return null;
                }
            }
        }

        public void BeginInit()
        {
            m_initializing = true;
        }

        public void EndInit()
        {
            m_initializing = false;
            UpdateDisplay();
        }

        internal void UpdateDisplay()
        {
            if (m_initializing)
                return;
            var display = m_mainView?.GetDisplay();
            if (ReferenceEquals(display, m_display))
                return;
            if (m_display != null)
                Controls.Remove(m_display);
            m_display = display;
            if (m_display != null)
            {
                m_display.Dock = DockStyle.Fill;
                Controls.Add(m_display);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            m_display?.Focus();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            m_mainView?.InvalidateDisplay();
        }
    }

    public partial class ViewRepositoryCollection : Collection<BaseView>
    {
        private readonly GridControl m_owner;

        internal ViewRepositoryCollection(GridControl owner)
        {
            m_owner = owner;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (var view in views)
                if (view != null && !Contains(view))
                    Add(view);
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            if (item != null && item.GridControl == null)
                item.GridControl = m_owner;
        }
    }

    public partial class GridSummaryItem
    {
        private string m_fieldName = "";

        public GridSummaryItem()
        {
        }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            m_fieldName = fieldName ?? "";
            DisplayFormat = displayFormat ?? "";
        }

        /// <summary>The field summed; a column's summary item falls back to its column's field.</summary>
        public string FieldName
        {
            get => string.IsNullOrEmpty(m_fieldName) && Column != null ? Column.FieldName : m_fieldName;
            set { m_fieldName = value ?? ""; Changed(); }
        }

        private SummaryItemType m_summaryType = SummaryItemType.None;
        private string m_displayFormat = "";

        public SummaryItemType SummaryType { get => m_summaryType; set { m_summaryType = value; Changed(); } }
        public string DisplayFormat { get => m_displayFormat; set { m_displayFormat = value ?? ""; Changed(); } }
        public object SummaryValue { get; internal set; }

        internal Columns.GridColumn Column { get; set; }

        /// <summary>The footer text: SummaryValue through DisplayFormat ("{0:#,##0}" or a plain caption).</summary>
        internal string GetDisplayText()
        {
            if (SummaryType == SummaryItemType.None)
                return "";
            var value = SummaryValue == DBNull.Value ? null : SummaryValue;
            if (string.IsNullOrEmpty(DisplayFormat))
                return value is IFormattable f && SummaryType != SummaryItemType.Count ? f.ToString("#,##0.##", null) : Convert.ToString(value);
            try
            {
                return string.Format(DisplayFormat, value);
            }
            catch (FormatException)
            {
                return DisplayFormat;
            }
        }

        private void Changed()
        {
            Column?.View?.OnSummaryChanged();
        }
    }

    public partial class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem()
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
        }
    }

    public partial class GridLevelNode
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
        public string RelationName { get; set; } = "";
    }

    public partial class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (var node in nodes)
                Add(node);
        }
    }

    public partial class GridLevelTree : GridLevelNode
    {
    }
}
