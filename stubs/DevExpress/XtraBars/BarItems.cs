// Stand-in for DevExpress WinForms (DevExpress.XtraBars): the bar items (buttons, check buttons, static texts, editors,
// drop-down containers, lists), their links and link collections, ItemClick and the bar enums. Each link is shown as a
// plain ToolStripItem (ribbon group, toolbar, status bar or menu); an item keeps its shown views up to date.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarStaticItemSize { None, Content, Spring }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemLinkAlignment { Default, Left, Right }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public delegate void BarItemCustomDrawEventHandler(object sender, BarItemCustomDrawEventArgs e);

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    /// <summary>Where a link is shown; decides the kind of ToolStripItem made for it.</summary>
    internal enum BarViewKind { Ribbon, Toolbar, Status, Menu }

    /// <summary>Kept in ToolStripItem.Tag of every view: the link it shows and where.</summary>
    internal sealed class BarViewTag
    {
        internal BarViewTag(BarItemLink link, BarViewKind kind)
        {
            Link = link;
            Kind = kind;
        }

        internal BarItemLink Link { get; }
        internal BarViewKind Kind { get; }
    }

    public partial class BarItemImageOptions
    {
        private Image m_image, m_largeImage;

        internal event EventHandler Changed;

        public Image Image { get => m_image; set { m_image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image LargeImage { get => m_largeImage; set { m_largeImage = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public partial class BarItem : Component
    {
        private string m_caption = "";
        private string m_hint = "";
        private bool m_enabled = true;
        private BarItemVisibility m_visibility = BarItemVisibility.Always;
        private BarItemLinkAlignment m_alignment;
        private readonly List<ToolStripItem> m_views = new List<ToolStripItem>();

        /// <summary>The BarManager or RibbonControl the item belongs to (the sender of ItemClick).</summary>
        internal object m_manager;

        public event ItemClickEventHandler ItemClick;

        public BarItem()
        {
            ImageOptions.Changed += (s, e) => UpdateViews();
            ItemAppearance.Normal.Changed += (s, e) => UpdateViews();
            ItemInMenuAppearance.Normal.Changed += (s, e) => UpdateViews();
        }

        public BarItemLinkAlignment Alignment { get => m_alignment; set { m_alignment = value; UpdateViews(); } }
        public string Caption { get => m_caption; set { m_caption = value ?? ""; UpdateViews(); } }
        public string Description { get; set; } = "";
        public bool Enabled { get => m_enabled; set { m_enabled = value; UpdateViews(); } }
        public string Hint { get => m_hint; set { m_hint = value ?? ""; UpdateViews(); } }
        public int Id { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public StateAppearances ItemAppearance { get; } = new StateAppearances();
        public StateAppearances ItemInMenuAppearance { get; } = new StateAppearances();
        public int LargeWidth { get; set; }
        public string Name { get; set; } = "";
        public RibbonItemStyles RibbonStyle { get; set; } = RibbonItemStyles.All;
        public DefaultBoolean ShowItemShortcut { get; set; } = DefaultBoolean.Default;
        public object Tag { get; set; }
        public BarItemVisibility Visibility { get => m_visibility; set { m_visibility = value; UpdateViews(); } }

        internal bool IsShown => m_visibility == BarItemVisibility.Always || m_visibility == BarItemVisibility.OnlyInRuntime;

        /// <summary>True when the item is shown as a big button (own column) in a ribbon group.</summary>
        internal virtual bool IsLargeInRibbon => false;

        /// <summary>Makes the ToolStripItem that shows one link of this item.</summary>
        internal ToolStripItem CreateView(BarItemLink link, BarViewKind kind, object owner)
        {
            ToolStripItem view = CreateViewCore(link, kind, owner);
            view.Tag = new BarViewTag(link, kind);
            m_views.Add(view);
            view.Disposed += (s, e) => m_views.Remove(view);
            ApplyState(view, kind);
            return view;
        }

        internal virtual ToolStripItem CreateViewCore(BarItemLink link, BarViewKind kind, object owner)
        {
            return kind == BarViewKind.Menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripLabel();
        }

        internal void ApplyCommonState(ToolStripItem view)
        {
            view.ToolTipText = string.IsNullOrEmpty(m_hint) ? Description : m_hint;
            view.Enabled = m_enabled;
            view.Available = IsShown;
            view.Alignment = m_alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }

        internal virtual void ApplyState(ToolStripItem view, BarViewKind kind)
        {
            view.Text = m_caption;
            ApplyCommonState(view);
            Image image = ImageOptions.Image ?? ImageOptions.LargeImage;
            if (kind == BarViewKind.Ribbon && IsLargeInRibbon)
                image = ImageOptions.LargeImage ?? ImageOptions.Image;
            if (!(view is ToolStripControlHost))
            {
                view.Image = image;
                view.ImageScaling = kind == BarViewKind.Ribbon && IsLargeInRibbon ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
            }
            AppearanceObject appearance = kind == BarViewKind.Menu ? ItemInMenuAppearance.Normal : ItemAppearance.Normal;
            if (appearance.Options.UseFont && appearance.HasFont)
                view.Font = appearance.GetFont(view.Font);
            if (appearance.Options.UseForeColor && appearance.ForeColor.A == 255)
                view.ForeColor = appearance.ForeColor;
        }

        /// <summary>Brings every shown link of the item up to date (on the UI thread of its tool strip).</summary>
        internal void UpdateViews()
        {
            foreach (ToolStripItem view in m_views.ToArray())
            {
                BarViewKind kind = view.Tag is BarViewTag tag ? tag.Kind : BarViewKind.Toolbar;
                BarViews.OnUi(view, () => { if (!view.IsDisposed) ApplyState(view, kind); });
            }
        }

        internal IEnumerable<ToolStripItem> Views => m_views;

        /// <summary>Runs the click of a link: raises ItemClick with the item and the link.</summary>
        internal virtual void OnLinkClick(BarItemLink link)
        {
            if (!m_enabled)
                return;
            object sender = (link != null ? link.Sender : null) ?? m_manager ?? this;
            ItemClick?.Invoke(sender, new ItemClickEventArgs(this, link));
        }
    }

    public partial class BarBaseButtonItem : BarItem
    {
        internal override bool IsLargeInRibbon => (RibbonStyle & RibbonItemStyles.Large) != 0;

        internal override ToolStripItem CreateViewCore(BarItemLink link, BarViewKind kind, object owner)
        {
            ToolStripItem view;
            if (kind == BarViewKind.Menu)
                view = new ToolStripMenuItem();
            else
                view = new BarButtonView(owner as RibbonControl, kind == BarViewKind.Ribbon && IsLargeInRibbon, LargeWidth);
            view.Click += (s, e) => OnLinkClick(link);
            return view;
        }
    }

    public partial class BarButtonItem : BarBaseButtonItem
    {
    }

    public partial class BarCheckItem : BarBaseButtonItem
    {
        private bool m_checked;

        public bool Checked { get => m_checked; set { m_checked = value; UpdateViews(); } }

        internal override void ApplyState(ToolStripItem view, BarViewKind kind)
        {
            base.ApplyState(view, kind);
            if (view is ToolStripButton button)
                button.Checked = m_checked;
            else if (view is ToolStripMenuItem menuItem)
                menuItem.Checked = m_checked;
        }

        internal override void OnLinkClick(BarItemLink link)
        {
            if (!Enabled)
                return;
            Checked = !m_checked;
            base.OnLinkClick(link);
        }
    }

    public partial class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;

        internal override ToolStripItem CreateViewCore(BarItemLink link, BarViewKind kind, object owner)
        {
            if (kind == BarViewKind.Menu)
                return new ToolStripMenuItem();
            if (kind == BarViewKind.Status)
                return new ToolStripStatusLabel { Spring = AutoSize == BarStaticItemSize.Spring };
            return new ToolStripLabel();
        }

        internal override void ApplyState(ToolStripItem view, BarViewKind kind)
        {
            base.ApplyState(view, kind);
            view.TextImageRelation = TextImageRelation.ImageBeforeText;
            view.ImageAlign = ContentAlignment.MiddleLeft;
            view.TextAlign = ContentAlignment.MiddleLeft;
        }
    }

    public partial class BarLinkContainerItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override bool IsLargeInRibbon => (RibbonStyle & RibbonItemStyles.Large) != 0;

        internal override ToolStripItem CreateViewCore(BarItemLink link, BarViewKind kind, object owner)
        {
            ToolStripDropDownItem view = kind == BarViewKind.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            if (kind == BarViewKind.Ribbon && IsLargeInRibbon)
            {
                view.TextImageRelation = TextImageRelation.ImageAboveText;
                if (LargeWidth > 0)
                {
                    view.AutoSize = false;
                    view.Size = new Size(LargeWidth, BarButtonView.LargeHeight);
                }
            }
            view.DropDownItems.Add(new ToolStripMenuItem("..."));
            view.DropDownOpening += (s, e) =>
                BarViews.Fill(view.DropDownItems, LinksPersistInfo.Select(p => p.Link), BarViewKind.Menu, owner);
            return view;
        }
    }

    public partial class BarListItem : BarItem
    {
        public BarListItemStrings Strings { get; } = new BarListItemStrings();

        internal override ToolStripItem CreateViewCore(BarItemLink link, BarViewKind kind, object owner)
        {
            ToolStripDropDownItem view = kind == BarViewKind.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            view.DropDownItems.Add(new ToolStripMenuItem("..."));
            view.DropDownOpening += (s, e) =>
            {
                view.DropDownItems.Clear();
                foreach (object text in Strings)
                {
                    var entry = new ToolStripMenuItem(Convert.ToString(text));
                    // Choosing an entry only raises ItemClick in this stub, and the entry's index
                    // is not stored. DevExpress sets the list item's ItemIndex and raises
                    // ListItemClick.
                    entry.Click += (s2, e2) => OnLinkClick(link);
                    view.DropDownItems.Add(entry);
                }
            };
            return view;
        }
    }

    public partial class BarListItemStrings : Collection<object>
    {
        public void AddRange(object[] items)
        {
            foreach (object item in items)
                Add(item);
        }
    }

    public partial class BarDockingMenuItem : BarItem
    {
        internal override ToolStripItem CreateViewCore(BarItemLink link, BarViewKind kind, object owner)
        {
            // The drop-down stays empty in this stub. In DevExpress it lists the dock panels of
            // the form's dock manager.
            return kind == BarViewKind.Menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
        }
    }

    public partial class SkinRibbonGalleryBarItem : BarItem
    {
        // Skins are not painted here: the gallery is shown as its caption only.
    }

    public partial class BarEditItem : BarItem
    {
        private RepositoryItem m_edit;
        private object m_editValue;
        private int m_editWidth, m_editHeight;

        public DefaultBoolean AutoFillWidthInMenu { get; set; } = DefaultBoolean.Default;
        /// <summary>
        /// CanOpenEdit is stored but never read, so each view's editor is always live in this stub.
        /// DevExpress does not open the in-place editor when the value is false.
        /// </summary>
        public bool CanOpenEdit { get; set; } = true;
        public RepositoryItem Edit { get => m_edit; set { m_edit = value; RebuildEditors(); } }
        public int EditHeight { get => m_editHeight; set { m_editHeight = value; UpdateViews(); } }
        public object EditValue { get => m_editValue; set { m_editValue = value; UpdateViews(); } }
        public int EditWidth { get => m_editWidth; set { m_editWidth = value; UpdateViews(); } }

        internal override ToolStripItem CreateViewCore(BarItemLink link, BarViewKind kind, object owner)
        {
            var host = new BarEditorHost(this);
            var view = new ToolStripControlHost(host) { AutoSize = false, Margin = new Padding(1) };
            // Mono's ToolStripControlHost disposes its control even from the finalizer thread, which crashes in X11;
            // views are disposed explicitly with their tool strip.
            GC.SuppressFinalize(view);
            return view;
        }

        internal override void ApplyState(ToolStripItem view, BarViewKind kind)
        {
            ApplyCommonState(view);
            if (view is ToolStripControlHost controlHost && controlHost.Control is BarEditorHost host)
            {
                host.UpdateFromItem();
                view.Size = host.Size;
            }
        }

        private void RebuildEditors()
        {
            foreach (ToolStripItem view in Views.ToArray())
                BarViews.OnUi(view, () =>
                {
                    if (view is ToolStripControlHost controlHost && controlHost.Control is BarEditorHost host)
                    {
                        host.RebuildEditor();
                        view.Size = host.Size;
                    }
                });
        }

        /// <summary>Called by an editor when the user changed its value.</summary>
        internal void SetValueFromEditor(object value, Control editor)
        {
            m_editValue = value;
            foreach (ToolStripItem view in Views.ToArray())
                if (view is ToolStripControlHost controlHost && controlHost.Control is BarEditorHost host && host.Editor != editor)
                    host.UpdateFromItem();
            (m_edit as RepositoryItemTrackBar)?.RaiseValueChanged(editor);
        }
    }

    public partial class BarItemLink
    {
        internal readonly bool m_beginGroup;
        internal object m_owner;

        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            m_beginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool CanVisible => Item != null && Item.IsShown;

        /// <summary>The object DevExpress raises ItemClick from: the bar manager or ribbon that shows the link.</summary>
        internal object Sender
        {
            get
            {
                switch (m_owner)
                {
                    case PopupMenu popup: return (object)popup.Manager ?? popup;
                    case ApplicationMenu menu: return (object)menu.Ribbon ?? menu;
                    case RibbonStatusBar statusBar: return (object)statusBar.Ribbon ?? statusBar;
                    case RibbonPageGroup group: return (object)group.Ribbon ?? group;
                    default: return m_owner;
                }
            }
        }
    }

    public partial class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> m_links = new List<BarItemLink>();
        private readonly object m_owner;

        internal event EventHandler Changed;

        internal BarItemLinkCollection(object owner)
        {
            m_owner = owner;
        }

        public BarItemLink Add(BarItem item) => AddLink(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup) => AddLink(item, beginGroup);
        /// <summary>
        /// The key tip is ignored in this stub and in the overload below. DevExpress makes it the
        /// link's KeyTip for ribbon keyboard access.
        /// </summary>
        public BarItemLink Add(BarItem item, string keyTip) => AddLink(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip) => AddLink(item, beginGroup);

        private BarItemLink AddLink(BarItem item, bool beginGroup)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            var link = new BarItemLink(item, beginGroup) { m_owner = m_owner };
            m_links.Add(link);
            Changed?.Invoke(this, EventArgs.Empty);
            return link;
        }

        public IEnumerator<BarItemLink> GetEnumerator() => m_links.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => m_links.GetEnumerator();
    }

    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Link = new BarItemLink(item, beginGroup);
        }

        internal BarItemLink Link { get; }
    }

    public partial class LinksInfo : Collection<LinkPersistInfo>
    {
        internal event EventHandler Changed;

        public void AddRange(LinkPersistInfo[] items)
        {
            foreach (LinkPersistInfo info in items)
                Add(info);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class BarItems : Collection<BarItem>
    {
        private readonly object m_owner;

        internal BarItems(object owner)
        {
            m_owner = owner;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            if (item != null)
                item.m_manager = m_owner;
        }
    }

    public partial class BarItemCustomDrawEventArgs : EventArgs
    {
        private readonly Action<Graphics> m_drawText;

        internal BarItemCustomDrawEventArgs(Graphics graphics, Rectangle bounds, RibbonItemViewInfo info, Action<Graphics> drawText)
        {
            Graphics = graphics;
            Bounds = bounds;
            RibbonItemInfo = info;
            m_drawText = drawText;
        }

        public Rectangle Bounds { get; }
        public Graphics Graphics { get; }
        public bool Handled { get; set; }
        public RibbonItemViewInfo RibbonItemInfo { get; }

        public void DrawText()
        {
            m_drawText?.Invoke(Graphics);
        }
    }
}
