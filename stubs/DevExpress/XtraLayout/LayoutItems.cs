// Stand-in for DevExpress WinForms (DevExpress.XtraLayout): the layout items — BaseLayoutItem, LayoutGroup,
// LayoutControlGroup, LayoutControlItem, their collections and table-layout options (row/column definitions),
// SizeConstraintsType, ILayoutControl and the layout EventArgs. The LayoutControl (LayoutControl.cs) places them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Customization;
using LayoutPadding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }

    public partial interface ILayoutControl
    {
        bool EnableCustomizationMode { get; set; }
    }

    public partial class BaseLayoutItem : Component
    {
        private LayoutPadding m_padding = new LayoutPadding(2);
        private bool m_textVisible = true;

        public BaseLayoutItem()
        {
            OptionsTableLayoutItem = new OptionsTableLayoutItem(this);
        }

        public string Name { get; set; } = "";
        public Point Location { get; set; }
        /// <summary>
        /// Setting Size here only stores the value and asks for no layout, unlike Padding and
        /// TextVisible below. In DevExpress, setting an item's Size resizes it within its group.
        /// </summary>
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; } = Locations.Default;
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; }

        public LayoutPadding Padding
        {
            get => m_padding;
            set { m_padding = value; RequestLayout(); }
        }

        public bool TextVisible
        {
            get => m_textVisible;
            set { m_textVisible = value; RequestLayout(); }
        }

        public virtual string TypeName => "BaseLayoutItem";

        /// <summary>The group holding this item (null while not added).</summary>
        internal LayoutGroup ParentGroup { get; set; }

        /// <summary>The layout control showing this item, through its groups.</summary>
        internal virtual LayoutControl OwnerControl => ParentGroup?.OwnerControl;

        /// <summary>In a regular (flow) group: whether this item begins a new row.</summary>
        internal bool StartsNewRow { get; set; } = true;

        /// <summary>Bounds of the item in the layout control's scrolled-out (virtual) coordinates.</summary>
        internal Rectangle VirtualBounds { get; set; }

        internal bool IsPlaced { get; set; }

        internal void RequestLayout() => OwnerControl?.RequestItemLayout();

        internal virtual void AttachControls(LayoutControl owner) { }

        internal virtual void DetachControls(LayoutControl owner) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ParentGroup?.RemoveItem(this);
            base.Dispose(disposing);
        }
    }

    public partial class LayoutGroup : BaseLayoutItem
    {
        public override string TypeName => "LayoutGroup";

        /// <summary>The layout control this group is the root of (only set on the root).</summary>
        internal LayoutControl RootOwner { get; set; }

        internal override LayoutControl OwnerControl => RootOwner ?? ParentGroup?.OwnerControl;

        internal virtual IList<BaseLayoutItem> ItemList => Array.Empty<BaseLayoutItem>();

        internal virtual bool IsTable => false;

        internal virtual OptionsTableLayoutGroup TableOptions => null;

        internal virtual void RemoveItem(BaseLayoutItem item) { }
    }

    public partial class LayoutControlGroup : LayoutGroup, ISupportInitialize
    {
        private readonly List<BaseLayoutItem> m_items = new List<BaseLayoutItem>();
        private DevExpress.XtraLayout.Utils.LayoutMode m_layoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Regular;

        public LayoutControlGroup()
        {
            Padding = new LayoutPadding(0);
            Items = new LayoutGroupItemCollection(this, m_items);
            OptionsTableLayoutGroup = new OptionsTableLayoutGroup(this);
        }

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
        public bool GroupBordersVisible { get; set; } = true;
        public LayoutGroupItemCollection Items { get; }
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; }

        public DevExpress.XtraLayout.Utils.LayoutMode LayoutMode
        {
            get => m_layoutMode;
            set { m_layoutMode = value; RequestLayout(); }
        }

        /// <summary>Adds the item to this group: in a regular group as a new row at the bottom.</summary>
        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            if (item == null)
                return null;
            item.StartsNewRow = true;
            InsertItem(m_items.Count, item);
            return item;
        }

        /// <summary>
        /// BeginInit does nothing in this stub, so each item added before EndInit asks for a layout
        /// at once. DevExpress holds back the group's layout updates until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() => RequestLayout();

        internal override IList<BaseLayoutItem> ItemList => m_items;

        internal override bool IsTable => m_layoutMode == DevExpress.XtraLayout.Utils.LayoutMode.Table;

        internal override OptionsTableLayoutGroup TableOptions => OptionsTableLayoutGroup;

        internal void InsertItem(int index, BaseLayoutItem item)
        {
            item.ParentGroup?.RemoveItem(item);
            if (index < 0 || index > m_items.Count)
                index = m_items.Count;
            m_items.Insert(index, item);
            item.ParentGroup = this;
            var owner = OwnerControl;
            if (owner != null)
                item.AttachControls(owner);
            RequestLayout();
        }

        internal override void RemoveItem(BaseLayoutItem item)
        {
            if (!m_items.Remove(item))
                return;
            var owner = OwnerControl;
            if (owner != null)
                item.DetachControls(owner);
            item.ParentGroup = null;
            owner?.OnItemRemoved(item);
            owner?.RequestItemLayout();
        }

        internal void RemoveAllItems(bool disposeControls)
        {
            var owner = OwnerControl;
            foreach (var item in m_items.ToArray())
            {
                if (owner != null)
                    item.DetachControls(owner);
                item.ParentGroup = null;
                if (disposeControls && item is LayoutControlItem controlItem && controlItem.Control != null)
                    controlItem.Control.Dispose();
                owner?.OnItemRemoved(item);
            }
            m_items.Clear();
            owner?.RequestItemLayout();
        }

        internal override void AttachControls(LayoutControl owner)
        {
            foreach (var item in m_items)
                item.AttachControls(owner);
        }

        internal override void DetachControls(LayoutControl owner)
        {
            foreach (var item in m_items)
                item.DetachControls(owner);
        }
    }

    public partial class LayoutControlItem : BaseLayoutItem, ISupportInitialize
    {
        private Control m_control;
        private Size m_minSize;
        private SizeConstraintsType m_sizeConstraintsType = SizeConstraintsType.Default;

        public Control Control
        {
            get => m_control;
            set
            {
                if (m_control == value)
                    return;
                var owner = OwnerControl;
                if (owner != null && m_control != null)
                    owner.UnhostControl(m_control);
                m_control = value;
                if (owner != null && m_control != null)
                    owner.HostControl(this, m_control);
                RequestLayout();
            }
        }

        public Size MinSize
        {
            get => m_minSize;
            set { m_minSize = value; RequestLayout(); }
        }

        public SizeConstraintsType SizeConstraintsType
        {
            get => m_sizeConstraintsType;
            set { m_sizeConstraintsType = value; RequestLayout(); }
        }

        public override string TypeName => "LayoutControlItem";

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() => RequestLayout();

        internal override void AttachControls(LayoutControl owner)
        {
            if (m_control != null)
                owner.HostControl(this, m_control);
        }

        internal override void DetachControls(LayoutControl owner)
        {
            if (m_control != null)
                owner.UnhostControl(m_control);
        }
    }

    public partial class LayoutGroupItemCollection : IEnumerable
    {
        private readonly LayoutControlGroup m_group;
        private readonly IList<BaseLayoutItem> m_items;

        internal LayoutGroupItemCollection(LayoutControlGroup group, IList<BaseLayoutItem> items)
        {
            m_group = group;
            m_items = items;
        }

        public int Count => m_items.Count;

        public BaseLayoutItem this[int index] => m_items[index];

        public void AddRange(BaseLayoutItem[] items)
        {
            if (items == null)
                return;
            foreach (var item in items)
            {
                if (item == null)
                    continue;
                if (m_group != null)
                    m_group.AddItem(item);
                else
                    m_items.Add(item);
            }
        }

        public IEnumerator GetEnumerator() => new List<BaseLayoutItem>(m_items).GetEnumerator();
    }

    public partial class HiddenItemsCollection
    {
        internal List<BaseLayoutItem> List { get; } = new List<BaseLayoutItem>();

        public void AddRange(BaseLayoutItem[] items)
        {
            if (items != null)
                foreach (var item in items)
                    if (item != null && !List.Contains(item))
                        List.Add(item);
        }
    }

    public partial class OptionsItemText
    {
        /// <summary>
        /// Setting TextToControlDistance asks for no layout in this stub. DevExpress rearranges the
        /// items when it changes.
        /// </summary>
        public int TextToControlDistance { get; set; } = 5;
    }

    public partial class OptionsTableLayoutItem
    {
        private readonly BaseLayoutItem m_item;
        private int m_columnIndex, m_rowIndex;

        internal OptionsTableLayoutItem(BaseLayoutItem item)
        {
            m_item = item;
        }

        public int ColumnIndex
        {
            get => m_columnIndex;
            set { m_columnIndex = value; m_item.RequestLayout(); }
        }

        public int RowIndex
        {
            get => m_rowIndex;
            set { m_rowIndex = value; m_item.RequestLayout(); }
        }
    }

    public partial class OptionsTableLayoutGroup
    {
        internal OptionsTableLayoutGroup(LayoutGroup group)
        {
            Group = group;
            ColumnDefinitions = new ColumnDefinitions(this);
            RowDefinitions = new RowDefinitions(this);
        }

        internal LayoutGroup Group { get; }

        public int ColumnCount => ColumnDefinitions.List.Count;
        public int RowCount => RowDefinitions.Count;
        public ColumnDefinitions ColumnDefinitions { get; }
        public RowDefinitions RowDefinitions { get; }

        internal void Changed() => Group.RequestLayout();
    }

    public partial class ColumnDefinition : ISupportInitialize
    {
        private double m_width = 100;
        private SizeType m_sizeType = SizeType.Percent;

        internal OptionsTableLayoutGroup Owner { get; set; }

        public double Width
        {
            get => m_width;
            set { m_width = value; Owner?.Changed(); }
        }

        public SizeType SizeType
        {
            get => m_sizeType;
            set { m_sizeType = value; Owner?.Changed(); }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() => Owner?.Changed();
    }

    public partial class RowDefinition : ISupportInitialize
    {
        private double m_height = 100;
        private SizeType m_sizeType = SizeType.Percent;

        internal OptionsTableLayoutGroup Owner { get; set; }

        public double Height
        {
            get => m_height;
            set { m_height = value; Owner?.Changed(); }
        }

        public SizeType SizeType
        {
            get => m_sizeType;
            set { m_sizeType = value; Owner?.Changed(); }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() => Owner?.Changed();
    }

    public partial class ColumnDefinitions
    {
        private readonly OptionsTableLayoutGroup m_owner;

        internal ColumnDefinitions(OptionsTableLayoutGroup owner)
        {
            m_owner = owner;
        }

        internal List<ColumnDefinition> List { get; } = new List<ColumnDefinition>();

        public void AddRange(ColumnDefinition[] definitions)
        {
            if (definitions == null)
                return;
            foreach (var definition in definitions)
            {
                if (definition == null)
                    continue;
                definition.Owner = m_owner;
                List.Add(definition);
            }
            m_owner.Changed();
        }
    }

    public partial class RowDefinitions
    {
        private readonly OptionsTableLayoutGroup m_owner;
        private readonly List<RowDefinition> m_list = new List<RowDefinition>();

        internal RowDefinitions(OptionsTableLayoutGroup owner)
        {
            m_owner = owner;
        }

        internal IList<RowDefinition> List => m_list;

        public int Count => m_list.Count;

        public RowDefinition this[int index] => m_list[index];

        public int Add(RowDefinition definition)
        {
            if (definition == null)
                throw new ArgumentNullException(nameof(definition));
            definition.Owner = m_owner;
            m_list.Add(definition);
            m_owner.Changed();
            return m_list.Count - 1;
        }

        public void AddRange(RowDefinition[] definitions)
        {
            if (definitions == null)
                return;
            foreach (var definition in definitions)
            {
                if (definition == null)
                    continue;
                definition.Owner = m_owner;
                m_list.Add(definition);
            }
            m_owner.Changed();
        }

        public void RemoveAt(int index)
        {
            m_list[index].Owner = null;
            m_list.RemoveAt(index);
            m_owner.Changed();
        }
    }

    public partial class ItemDraggingEventArgs : EventArgs
    {
        internal ItemDraggingEventArgs(LayoutItemDragController dragController)
        {
            DragController = dragController;
        }

        public LayoutItemDragController DragController { get; }
    }

    public partial class LayoutGroupEventArgs : EventArgs
    {
        internal LayoutGroupEventArgs(LayoutGroup group)
        {
            Group = group;
        }

        public LayoutGroup Group { get; }
    }
}
