// Stand-in for DevExpress WinForms (DevExpress.XtraLayout.Utils, .HitInfo, .Customization): the layout Padding
// struct, the InsertType and LayoutMode enums, the hit-test results of LayoutControl.CalcHitInfo and the drag
// controller handed to LayoutControl.ItemDragging.
namespace DevExpress.XtraLayout.Utils
{
    public enum InsertType { Right }

    public enum LayoutMode { Regular, Table }

    public partial struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }

        public Padding(int left, int right, int top, int bottom)
        {
            LeftValue = left;
            RightValue = right;
            TopValue = top;
            BottomValue = bottom;
        }

        internal int LeftValue { get; }
        internal int RightValue { get; }
        internal int TopValue { get; }
        internal int BottomValue { get; }

        internal int Horizontal => LeftValue + RightValue;
        internal int Vertical => TopValue + BottomValue;

        internal System.Drawing.Rectangle Deflate(System.Drawing.Rectangle r)
        {
            int width = System.Math.Max(0, r.Width - Horizontal);
            int height = System.Math.Max(0, r.Height - Vertical);
            return new System.Drawing.Rectangle(r.X + LeftValue, r.Y + TopValue, width, height);
        }
    }
}

namespace DevExpress.XtraLayout.HitInfo
{
    public partial class BaseLayoutItemHitInfo
    {
        internal BaseLayoutItemHitInfo(BaseLayoutItem item)
        {
            Item = item;
        }

        public BaseLayoutItem Item { get; }
    }

    /// <summary>Hit in a table group's cell: the cell is given by the lower-case fields the program reads.</summary>
    public partial class LayoutGroupHitInfo : BaseLayoutItemHitInfo
    {
        internal LayoutGroupHitInfo(LayoutGroup group, int column, int row) : base(group)
        {
            columnIndex = column;
            rowIndex = row;
        }

#pragma warning disable IDE1006 // the program reads these lower-case names
        public int columnIndex;
        public int rowIndex;
#pragma warning restore IDE1006
    }
}

namespace DevExpress.XtraLayout.Customization
{
    public partial class LayoutItemDragController
    {
        internal LayoutItemDragController(DevExpress.XtraLayout.HitInfo.BaseLayoutItemHitInfo hitInfo)
        {
            HitInfo = hitInfo;
        }

        public DevExpress.XtraLayout.HitInfo.BaseLayoutItemHitInfo HitInfo { get; }
    }
}
