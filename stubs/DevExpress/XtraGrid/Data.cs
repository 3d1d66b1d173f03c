// Stand-in for DevExpress WinForms (DevExpress.Data): sort order, summary kinds and the custom-summary event the
// grid raises (CustomSummaryCalculate: Start, Calculate once per visible row, Finalize).
using System;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    public partial class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(CustomSummaryProcess process, object item, object fieldValue, object totalValue)
        {
            SummaryProcess = process;
            Item = item;
            FieldValue = fieldValue;
            TotalValue = totalValue;
        }

        public object FieldValue { get; }
        public bool IsTotalSummary { get; internal set; } = true;
        public object Item { get; }
        public CustomSummaryProcess SummaryProcess { get; }
        public object TotalValue { get; set; }
    }
}
