// Stand-in for DevExpress WinForms (DevExpress.XtraLayout): LayoutControl — a scrolling panel that hosts the
// controls of its items and places them: a regular group as rows (AddItem() starts a row, AddItem(prev,
// InsertType.Right) goes right of prev; a row shares the width), a table group as a grid sized by its row and
// column definitions. CalcHitInfo finds the item or table cell under a point; in customization mode a click
// selects an item (ItemSelectionChanged, sender = the item) and a drag raises ItemDragging; drops on hosted
// controls are passed on to the LayoutControl's own drag events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.HitInfo;

namespace DevExpress.XtraLayout
{
    public partial class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public partial class LayoutControl : Panel, ISupportInitialize, ILayoutControl
    {
        private const int DefaultItemHeight = 24;

        private readonly Dictionary<Control, LayoutControlItem> m_hosted = new Dictionary<Control, LayoutControlItem>();
        private LayoutControlGroup m_root;
        private int m_updateCount;
        private bool m_inLayout;
        private bool m_customization;
        private CustomizationFilter m_filter;
        private LayoutControlItem m_selectedItem;
        private LayoutControlItem m_pressedItem;
        private Point m_pressPoint;
        private Rectangle m_rootArea;

        public LayoutControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            AutoScroll = true;
            DoubleBuffered = true;
            OptionsCustomizationForm = new OptionsCustomizationForm();
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false };
        }

        public bool AllowCustomization { get; set; } = true;

        public OptionsCustomizationForm OptionsCustomizationForm { get; }

        /// <summary>Every item of the layout, the root group first (a snapshot).</summary>
        public LayoutGroupItemCollection Items
        {
            get
            {
                var all = new List<BaseLayoutItem>();
                if (m_root != null)
                    Collect(m_root, all);
                return new LayoutGroupItemCollection(null, all);
            }
        }

        public LayoutControlGroup Root
        {
            get => m_root;
            set
            {
                if (value == null || value == m_root)
                    return;
                if (m_root != null)
                {
                    m_root.DetachControls(this);
                    m_root.RootOwner = null;
                }
                m_root = value;
                m_root.ParentGroup?.RemoveItem(m_root);
                m_root.RootOwner = this;
                m_root.AttachControls(this);
                RequestItemLayout();
            }
        }

        public event EventHandler<ItemDraggingEventArgs> ItemDragging;

        public event EventHandler ItemSelectionChanged;

        bool ILayoutControl.EnableCustomizationMode
        {
            get => m_customization;
            set
            {
                if (m_customization == value)
                    return;
                m_customization = value;
                if (value)
                {
                    m_filter = new CustomizationFilter(this);
                    Application.AddMessageFilter(m_filter);
                }
                else
                {
                    if (m_filter != null)
                        Application.RemoveMessageFilter(m_filter);
                    m_filter = null;
                    m_selectedItem = null;
                    m_pressedItem = null;
                }
                Invalidate();
            }
        }

        /// <summary>Adds a new item to the root group, in a new row at the bottom.</summary>
        public LayoutControlItem AddItem()
        {
            var item = new LayoutControlItem { Name = "layoutControlItem" + (CountItems() + 1) };
            Root.AddItem(item);
            return item;
        }

        /// <summary>Adds a new item next to the given one.</summary>
        public LayoutControlItem AddItem(LayoutControlItem baseItem, DevExpress.XtraLayout.Utils.InsertType insertType)
        {
            if (baseItem == null || !(baseItem.ParentGroup is LayoutControlGroup group))
                return AddItem();
            var item = new LayoutControlItem { Name = "layoutControlItem" + (CountItems() + 1), StartsNewRow = false };
            group.InsertItem(group.ItemList.IndexOf(baseItem) + 1, item);
            return item;
        }

        public void BeginUpdate() => m_updateCount++;

        public void EndUpdate()
        {
            if (m_updateCount > 0)
                m_updateCount--;
            if (m_updateCount == 0)
                RequestItemLayout();
        }

        /// <summary>Removes every item of the root group and disposes their controls.</summary>
        public void Clear()
        {
            BeginUpdate();
            try
            {
                Root.RemoveAllItems(true);
                m_selectedItem = null;
                m_pressedItem = null;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>The item under a client point; over an empty table cell, the group with that cell.</summary>
        public BaseLayoutItemHitInfo CalcHitInfo(Point hitPoint)
        {
            var p = new Point(hitPoint.X - AutoScrollPosition.X, hitPoint.Y - AutoScrollPosition.Y);
            BaseLayoutItem found = null;
            foreach (BaseLayoutItem item in Items)
                if (!(item is LayoutGroup) && item.IsPlaced && item.VirtualBounds.Contains(p))
                    found = item;
            if (found != null)
                return new BaseLayoutItemHitInfo(found);

            var root = m_root;
            if (root != null && root.IsTable && root.VirtualBounds.Contains(p))
            {
                ComputeTableGrid(root, m_rootArea, out int[] xs, out int[] ys);
                int column = FindSpan(xs, p.X), row = FindSpan(ys, p.Y);
                return new LayoutGroupHitInfo(root, Math.Max(0, column), Math.Max(0, row));
            }
            if (root != null && root.VirtualBounds.Contains(p))
                return new BaseLayoutItemHitInfo(root);
            return new BaseLayoutItemHitInfo(null);
        }

        void ISupportInitialize.BeginInit() => BeginUpdate();

        void ISupportInitialize.EndInit() => EndUpdate();

        // ---- hosting ------------------------------------------------------------------------------------------

        internal void HostControl(LayoutControlItem item, Control control)
        {
            m_hosted[control] = item;
            if (control.Parent != this)
                Controls.Add(control);
            control.DragEnter -= HostedDragEnter;
            control.DragOver -= HostedDragOver;
            control.DragDrop -= HostedDragDrop;
            control.DragEnter += HostedDragEnter;
            control.DragOver += HostedDragOver;
            control.DragDrop += HostedDragDrop;
        }

        internal void UnhostControl(Control control)
        {
            m_hosted.Remove(control);
            control.DragEnter -= HostedDragEnter;
            control.DragOver -= HostedDragOver;
            control.DragDrop -= HostedDragDrop;
            if (control.Parent == this && !control.IsDisposed)
                Controls.Remove(control);
        }

        internal void OnItemRemoved(BaseLayoutItem item)
        {
            if (m_selectedItem == item)
                m_selectedItem = null;
            if (m_pressedItem == item)
                m_pressedItem = null;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            // A hosted control disposed by the program leaves its item empty.
            if (e.Control != null && e.Control.IsDisposed)
                m_hosted.Remove(e.Control);
            base.OnControlRemoved(e);
        }

        private void HostedDragEnter(object sender, DragEventArgs e)
        {
            if (AllowDrop)
                OnDragEnter(e);
        }

        private void HostedDragOver(object sender, DragEventArgs e)
        {
            if (AllowDrop)
                OnDragOver(e);
        }

        private void HostedDragDrop(object sender, DragEventArgs e)
        {
            if (AllowDrop)
                OnDragDrop(e);
        }

        // ---- layout -------------------------------------------------------------------------------------------

        internal void RequestItemLayout()
        {
            if (m_updateCount > 0 || m_inLayout || IsDisposed)
                return;
            PerformItemLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (m_updateCount == 0)
                PerformItemLayout();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            RequestItemLayout();
        }

        private void PerformItemLayout()
        {
            if (m_inLayout || m_root == null)
                return;
            m_inLayout = true;
            SuspendLayout();
            try
            {
                var area = new Rectangle(Point.Empty, ClientSize);
                Size content = LayoutContent(m_root, area);
                if (content.Height > area.Height && !VScroll && area.Width > SystemInformation.VerticalScrollBarWidth)
                {
                    // the vertical scroll bar is about to take its share of the width
                    area.Width -= SystemInformation.VerticalScrollBarWidth;
                    content = LayoutContent(m_root, area);
                }
                m_rootArea = area;
                m_root.VirtualBounds = new Rectangle(Point.Empty, new Size(Math.Max(area.Width, content.Width), Math.Max(area.Height, content.Height)));
                m_root.Location = Point.Empty;
                m_root.Size = m_root.VirtualBounds.Size;
                m_root.IsPlaced = true;
                AutoScrollMinSize = new Size(content.Width > area.Width ? content.Width : 0, content.Height > area.Height ? content.Height : 0);
                PlaceControls(m_root);
            }
            finally
            {
                ResumeLayout(false);
                m_inLayout = false;
            }
            Invalidate();
        }

        private static Size ItemMinSize(BaseLayoutItem item)
        {
            var control = (item as LayoutControlItem)?.Control;
            int width = 20, height = DefaultItemHeight;
            if (control != null)
                height = Math.Max(control.MinimumSize.Height, control is TextBoxBase || control is ComboBox ? control.PreferredSize.Height : DefaultItemHeight) + item.Padding.Vertical;
            if (item is LayoutControlItem lci && lci.SizeConstraintsType == SizeConstraintsType.Custom)
            {
                if (lci.MinSize.Width > 0)
                    width = lci.MinSize.Width;
                if (lci.MinSize.Height > 0)
                    height = lci.MinSize.Height;
            }
            return new Size(width, height);
        }

        /// <summary>Places the items of a group as a table or as rows, by its layout mode.</summary>
        private Size LayoutContent(LayoutGroup group, Rectangle area) => group.IsTable ? LayoutTable(group, area) : LayoutRegular(group, area);

        /// <summary>Rows of items (a new row where an item starts one); each row shares the width.</summary>
        private Size LayoutRegular(LayoutGroup group, Rectangle area)
        {
            var inner = group.Padding.Deflate(area);
            var rows = new List<List<BaseLayoutItem>>();
            foreach (var item in group.ItemList)
            {
                if (rows.Count == 0 || item.StartsNewRow)
                    rows.Add(new List<BaseLayoutItem>());
                rows[rows.Count - 1].Add(item);
            }

            int y = inner.Y, maxRight = inner.Right;
            foreach (var row in rows)
            {
                var mins = row.Select(ItemMinSize).ToList();
                int rowHeight = mins.Max(s => s.Height);
                int share = row.Count > 0 ? inner.Width / row.Count : inner.Width;
                int x = inner.X;
                for (int i = 0; i < row.Count; i++)
                {
                    int width = Math.Max(mins[i].Width, i == row.Count - 1 ? inner.Right - x : share);
                    SetItemBounds(row[i], new Rectangle(x, y, width, rowHeight));
                    x += width;
                }
                maxRight = Math.Max(maxRight, x);
                y += rowHeight;
            }
            return new Size(maxRight + group.Padding.RightValue, y + group.Padding.BottomValue);
        }

        /// <summary>A grid: column widths and row heights from the definitions, items in their cells.</summary>
        private Size LayoutTable(LayoutGroup group, Rectangle area)
        {
            ComputeTableGrid(group, area, out int[] xs, out int[] ys);
            foreach (var item in group.ItemList)
            {
                int column = item.OptionsTableLayoutItem.ColumnIndex, row = item.OptionsTableLayoutItem.RowIndex;
                if (column < 0 || row < 0 || column >= xs.Length - 1 || row >= ys.Length - 1)
                {
                    item.IsPlaced = false;
                    item.VirtualBounds = Rectangle.Empty;
                    continue;
                }
                SetItemBounds(item, Rectangle.FromLTRB(xs[column], ys[row], xs[column + 1], ys[row + 1]));
            }
            return new Size(xs[xs.Length - 1] + group.Padding.RightValue, ys[ys.Length - 1] + group.Padding.BottomValue);
        }

        private void ComputeTableGrid(LayoutGroup group, Rectangle area, out int[] xs, out int[] ys)
        {
            var options = group.TableOptions;
            var inner = group.Padding.Deflate(area);
            var columns = options?.ColumnDefinitions.List.Select(c => (c.SizeType, c.Width)).ToList() ?? new List<(SizeType, double)>();
            var rows = options?.RowDefinitions.List.Select(r => (r.SizeType, r.Height)).ToList() ?? new List<(SizeType, double)>();
            if (columns.Count == 0)
                columns.Add((SizeType.Percent, 100));
            if (rows.Count == 0)
                rows.Add((SizeType.Percent, 100));

            var widths = Distribute(columns, inner.Width, index => group.ItemList
                .Where(i => i.OptionsTableLayoutItem.ColumnIndex == index).Select(i => ItemMinSize(i).Width).DefaultIfEmpty(-1).Max());
            var heights = Distribute(rows, inner.Height, index => group.ItemList
                .Where(i => i.OptionsTableLayoutItem.RowIndex == index).Select(i => ItemMinSize(i).Height).DefaultIfEmpty(-1).Max());

            xs = new int[widths.Length + 1];
            xs[0] = inner.X;
            for (int i = 0; i < widths.Length; i++)
                xs[i + 1] = xs[i] + widths[i];
            ys = new int[heights.Length + 1];
            ys[0] = inner.Y;
            for (int i = 0; i < heights.Length; i++)
                ys[i + 1] = ys[i] + heights[i];
        }

        /// <summary>Absolute sizes as given, auto sizes from content (else the given size), percent ones share
        /// what is left.</summary>
        private static int[] Distribute(List<(SizeType type, double size)> definitions, int available, Func<int, int> contentSize)
        {
            var sizes = new int[definitions.Count];
            int used = 0;
            double percentTotal = 0;
            for (int i = 0; i < definitions.Count; i++)
            {
                var (type, size) = definitions[i];
                if (type == SizeType.Percent)
                {
                    percentTotal += Math.Max(0, size);
                    continue;
                }
                int content = type == SizeType.AutoSize ? contentSize(i) : -1;
                sizes[i] = content >= 0 ? content : (int)Math.Round(Math.Max(0, size));
                used += sizes[i];
            }
            int rest = Math.Max(0, available - used);
            if (percentTotal > 0)
            {
                int given = 0, lastPercent = -1;
                for (int i = 0; i < definitions.Count; i++)
                {
                    if (definitions[i].type != SizeType.Percent)
                        continue;
                    sizes[i] = (int)(rest * Math.Max(0, definitions[i].size) / percentTotal);
                    given += sizes[i];
                    lastPercent = i;
                }
                if (lastPercent >= 0)
                    sizes[lastPercent] += rest - given;
            }
            return sizes;
        }

        private static int FindSpan(int[] edges, int value)
        {
            for (int i = 0; i < edges.Length - 1; i++)
                if (value >= edges[i] && value < edges[i + 1])
                    return i;
            return value < edges[0] ? 0 : edges.Length - 2;
        }

        private void SetItemBounds(BaseLayoutItem item, Rectangle bounds)
        {
            item.VirtualBounds = bounds;
            item.Location = bounds.Location;
            item.Size = bounds.Size;
            item.IsPlaced = true;
            if (item is LayoutGroup nested)
                LayoutContent(nested, bounds);
        }

        private void PlaceControls(LayoutGroup group)
        {
            foreach (var item in group.ItemList)
            {
                if (item is LayoutGroup nested)
                {
                    PlaceControls(nested);
                    continue;
                }
                var control = (item as LayoutControlItem)?.Control;
                if (control == null || control.IsDisposed)
                    continue;
                if (!item.IsPlaced)
                {
                    control.Visible = false;
                    continue;
                }
                // The hosted control fills the whole item area less its padding. No space is kept
                // for a text label, and nothing here draws one. In DevExpress, a layout item shows
                // its text beside the control by default.
                var r = item.Padding.Deflate(item.VirtualBounds);
                r.Offset(AutoScrollPosition);
                control.Bounds = r;
                if (!control.Visible)
                    control.Visible = true;
            }
        }

        private static void Collect(BaseLayoutItem item, List<BaseLayoutItem> into)
        {
            into.Add(item);
            if (item is LayoutGroup group)
                foreach (var child in group.ItemList)
                    Collect(child, into);
        }

        private int CountItems() => Items.OfType<LayoutControlItem>().Count();

        // ---- customization mode -------------------------------------------------------------------------------

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_customization || m_root == null)
                return;
            var offset = AutoScrollPosition;
            if (m_root.IsTable)
            {
                ComputeTableGrid(m_root, m_rootArea, out int[] xs, out int[] ys);
                using (var pen = new Pen(Color.LightGray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                {
                    foreach (int x in xs)
                        e.Graphics.DrawLine(pen, x + offset.X, ys[0] + offset.Y, x + offset.X, ys[ys.Length - 1] + offset.Y);
                    foreach (int y in ys)
                        e.Graphics.DrawLine(pen, xs[0] + offset.X, y + offset.Y, xs[xs.Length - 1] + offset.X, y + offset.Y);
                }
            }
            if (m_selectedItem != null && m_selectedItem.IsPlaced)
            {
                var r = m_selectedItem.VirtualBounds;
                r.Offset(offset);
                r.Width -= 1;
                r.Height -= 1;
                using (var pen = new Pen(SystemColors.Highlight, 2))
                    e.Graphics.DrawRectangle(pen, r);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (m_customization && e.Button == MouseButtons.Left)
                CustomizationMouseDown(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_customization)
                CustomizationMouseMove(e.Location, e.Button);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_pressedItem = null;
        }

        private void CustomizationMouseDown(Point client)
        {
            var item = CalcHitInfo(client).Item as LayoutControlItem;
            m_pressedItem = item;
            m_pressPoint = client;
            if (item != null && item != m_selectedItem)
            {
                m_selectedItem = item;
                Invalidate();
                ItemSelectionChanged?.Invoke(item, EventArgs.Empty);
            }
        }

        private void CustomizationMouseMove(Point client, MouseButtons buttons)
        {
            if (m_pressedItem == null || (buttons & MouseButtons.Left) == 0)
                return;
            var drag = SystemInformation.DragSize;
            if (Math.Abs(client.X - m_pressPoint.X) < drag.Width && Math.Abs(client.Y - m_pressPoint.Y) < drag.Height)
                return;
            var item = m_pressedItem;
            m_pressedItem = null;
            ItemDragging?.Invoke(this, new ItemDraggingEventArgs(new LayoutItemDragController(new BaseLayoutItemHitInfo(item))));
            RequestItemLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_filter != null)
            {
                Application.RemoveMessageFilter(m_filter);
                m_filter = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>In customization mode the hosted controls get no mouse input: the layout control takes it.</summary>
        private sealed class CustomizationFilter : IMessageFilter
        {
            private const int WM_MOUSEMOVE = 0x0200, WM_LBUTTONDOWN = 0x0201, WM_LBUTTONUP = 0x0202, WM_LBUTTONDBLCLK = 0x0203;
            private readonly LayoutControl m_owner;

            public CustomizationFilter(LayoutControl owner)
            {
                m_owner = owner;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_MOUSEMOVE && m.Msg != WM_LBUTTONDOWN && m.Msg != WM_LBUTTONUP && m.Msg != WM_LBUTTONDBLCLK)
                    return false;
                if (!m_owner.m_customization || m_owner.IsDisposed || !m_owner.IsHandleCreated)
                    return false;
                var target = Control.FromChildHandle(m.HWnd);
                if (target == null || target == m_owner || !IsHostedOrInside(target))
                    return false;
                long lParam = m.LParam.ToInt64();
                var local = new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF));
                var client = m_owner.PointToClient(target.PointToScreen(local));
                switch (m.Msg)
                {
                    case WM_LBUTTONDOWN:
                    case WM_LBUTTONDBLCLK:
                        m_owner.CustomizationMouseDown(client);
                        break;
                    case WM_MOUSEMOVE:
                        const long MK_LBUTTON = 0x0001;
                        m_owner.CustomizationMouseMove(client, (m.WParam.ToInt64() & MK_LBUTTON) != 0 ? MouseButtons.Left : MouseButtons.None);
                        break;
                    case WM_LBUTTONUP:
                        m_owner.m_pressedItem = null;
                        break;
                }
                return true;
            }

            private bool IsHostedOrInside(Control control)
            {
                for (var c = control; c != null && c != m_owner; c = c.Parent)
                    if (m_owner.m_hosted.ContainsKey(c))
                        return c.Parent == m_owner;
                return false;
            }
        }
    }
}
