// Stand-in for DevExpress WinForms (DevExpress.XtraBars.Ribbon and .Ribbon.ViewInfo): RibbonForm, RibbonControl (a panel
// docked on top: an application button + quick access strip over a TabControl whose tabs are the RibbonPages), pages,
// page groups (columns of tool strips), RibbonStatusBar (a StatusStrip), ApplicationMenu and the CustomDrawItem view info.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, Office2019, TabletOffice, OfficeUniversal }
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonPageGroupState { Auto, Expanded, Collapsed }

    public partial class RibbonForm : XtraForm
    {
        /// <summary>
        /// Only stored in this stub. DevExpress also draws the assigned ribbon inside the form's
        /// title bar.
        /// </summary>
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public bool IsWindowMinimized => WindowState == FormWindowState.Minimized;
    }

    public partial class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; } = true;
    }

    public partial class RibbonControl : Control, ISupportInitialize
    {
        private readonly ToolStrip m_topStrip;
        private readonly ToolStripDropDownButton m_appButton;
        private readonly TabControl m_tabs;
        private readonly List<ToolStripItem> m_quickViews = new List<ToolStripItem>();
        private RibbonPage m_lastPage;
        private DefaultBoolean m_drawGroupCaptions = DefaultBoolean.Default;
        private int m_initCount;

        public event BarItemCustomDrawEventHandler CustomDrawItem;
        public event EventHandler SelectedPageChanged;

        public RibbonControl()
        {
            Items = new BarItems(this);
            Pages = new RibbonPageCollection(this);
            QuickToolbarItemLinks = new BarItemLinkCollection(this);
            QuickToolbarItemLinks.Changed += (s, e) => FillQuickToolbar();
            ExpandCollapseItem = new BarButtonItem { Visibility = BarItemVisibility.Never };
            ApplicationButtonImageOptions.Changed += (s, e) => UpdateApplicationButton();

            m_appButton = new ToolStripDropDownButton { ShowDropDownArrow = false, Text = "≡", ToolTipText = "", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            m_appButton.DropDownItems.Add(new ToolStripMenuItem("..."));
            m_appButton.DropDownOpening += OnApplicationButtonOpening;
            m_topStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, CanOverflow = true };
            m_topStrip.Items.Add(m_appButton);
            m_tabs = new TabControl { Dock = DockStyle.Fill };
            m_tabs.SelectedIndexChanged += (s, e) => OnTabChanged();
            Controls.Add(m_tabs);
            Controls.Add(m_topStrip);
            Dock = DockStyle.Top;
            Height = 143;
        }

        public object ApplicationButtonDropDownControl { get; set; }
        public BarItemImageOptions ApplicationButtonImageOptions { get; } = new BarItemImageOptions();
        public string ApplicationButtonKeyTip { get; set; } = "";
        public DefaultBoolean DrawGroupCaptions { get => m_drawGroupCaptions; set { m_drawGroupCaptions = value; RebuildGroups(); } }
        public BarButtonItem ExpandCollapseItem { get; }
        public BarItems Items { get; }
        public int MaxItemId { get; set; }
        public RibbonPageCollection Pages { get; }
        public BarItemLinkCollection QuickToolbarItemLinks { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// Only stored in this stub and never read, so the layout looks the same for every style.
        /// In DevExpress the style changes how the ribbon is drawn.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; } = RibbonControlStyle.Default;
        /// <summary>
        /// This option and ShowToolbarCustomizeItem are only stored in this stub and change nothing
        /// on screen. In DevExpress they show or hide those quick access toolbar elements.
        /// </summary>
        public bool ShowQatLocationSelector { get; set; } = true;
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();

        /// <summary>
        /// Read-only in this stub, unlike DevExpress, where SelectedPage can also be set. Here a
        /// page is selected only through SelectPage or by clicking its tab.
        /// </summary>
        public RibbonPage SelectedPage
        {
            get
            {
                int index = m_tabs.SelectedIndex;
                if (index >= 0 && index < m_tabs.TabPages.Count)
                    return Pages.FirstOrDefault(p => p.TabPage == m_tabs.TabPages[index]);
                return Pages.Count > 0 ? Pages[0] : null;
            }
        }

        public void SelectPage(RibbonPage page)
        {
            if (page == null || !Pages.Contains(page))
                return;
            BarViews.OnUi(this, () =>
            {
                m_tabs.SelectedTab = page.TabPage;
                OnTabChanged();
            });
        }

        public void BeginInit()
        {
            m_initCount++;
        }

        public void EndInit()
        {
            if (m_initCount > 0)
                m_initCount--;
            if (m_initCount == 0)
            {
                RebuildGroups();
                FillQuickToolbar();
                UpdateApplicationButton();
                if (m_lastPage == null)
                    m_lastPage = SelectedPage;
            }
        }

        internal bool IsInitializing => m_initCount > 0;

        internal bool HasCustomDrawItem => CustomDrawItem != null;

        internal bool RaiseCustomDrawItem(BarItemCustomDrawEventArgs e)
        {
            BarItemCustomDrawEventHandler handler = CustomDrawItem;
            if (handler == null)
                return false;
            handler(this, e);
            return true;
        }

        internal bool ShowGroupCaptions => m_drawGroupCaptions != DefaultBoolean.False;

        internal void OnPageInserted(RibbonPage page, int index)
        {
            page.m_ribbon = this;
            m_tabs.TabPages.Insert(Math.Min(index, m_tabs.TabPages.Count), page.TabPage);
            if (m_lastPage == null)
                m_lastPage = SelectedPage;
            page.RebuildGroups();
        }

        private void RebuildGroups()
        {
            foreach (RibbonPage page in Pages)
                page.RebuildGroups();
        }

        private void OnTabChanged()
        {
            RibbonPage page = SelectedPage;
            if (page == m_lastPage || IsInitializing)
                return;
            m_lastPage = page;
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        private void FillQuickToolbar()
        {
            if (IsInitializing)
                return;
            foreach (ToolStripItem view in m_quickViews)
            {
                m_topStrip.Items.Remove(view);
                view.Dispose();
            }
            m_quickViews.Clear();
            foreach (BarItemLink link in QuickToolbarItemLinks)
            {
                ToolStripItem view = link.Item.CreateView(link, BarViewKind.Toolbar, this);
                m_quickViews.Add(view);
                m_topStrip.Items.Add(view);
            }
        }

        private void UpdateApplicationButton()
        {
            Image image = ApplicationButtonImageOptions.Image ?? ApplicationButtonImageOptions.LargeImage;
            m_appButton.Image = image;
            m_appButton.Text = image == null ? "≡" : "";
            m_appButton.ImageScaling = ToolStripItemImageScaling.SizeToFit;
        }

        /// <summary>
        /// Only ApplicationMenu and PopupMenu get items in this stub. Any other control assigned as
        /// the drop-down, such as a backstage view, leaves the menu empty, whereas DevExpress shows
        /// that control.
        /// </summary>
        private void OnApplicationButtonOpening(object sender, EventArgs e)
        {
            switch (ApplicationButtonDropDownControl)
            {
                case ApplicationMenu menu:
                    BarViews.Fill(m_appButton.DropDownItems, menu.ItemLinks, BarViewKind.Menu, menu);
                    break;
                case PopupMenu popup:
                    BarViews.Fill(m_appButton.DropDownItems, popup.ItemLinks, BarViewKind.Menu, popup);
                    break;
                default:
                    m_appButton.DropDownItems.Clear();
                    break;
            }
        }
    }

    public partial class RibbonPageCollection : Collection<RibbonPage>
    {
        private readonly RibbonControl m_ribbon;

        internal RibbonPageCollection(RibbonControl ribbon)
        {
            m_ribbon = ribbon;
        }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages)
                Add(page);
        }

        /// <summary>
        /// Only insertion is overridden here. Removing or clearing pages in this stub leaves their
        /// tabs on the control, whereas DevExpress takes removed pages off the ribbon.
        /// </summary>
        protected override void InsertItem(int index, RibbonPage item)
        {
            base.InsertItem(index, item);
            m_ribbon.OnPageInserted(item, index);
        }
    }

    public partial class RibbonPage : Component
    {
        private readonly FlowLayoutPanel m_groupsPanel;
        private string m_text = "";
        internal RibbonControl m_ribbon;

        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection(this);
            m_groupsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, FlowDirection = FlowDirection.LeftToRight, Padding = new Padding(1) };
            TabPage = new TabPage();
            TabPage.Controls.Add(m_groupsPanel);
        }

        public RibbonPageGroupCollection Groups { get; }
        public string KeyTip { get; set; } = "";
        public string Name { get; set; } = "";
        public int PageIndex => m_ribbon != null ? m_ribbon.Pages.IndexOf(this) : -1;
        public string Text { get => m_text; set { m_text = value ?? ""; TabPage.Text = m_text; } }

        internal TabPage TabPage { get; }
        internal RibbonControl Ribbon => m_ribbon;

        internal void OnGroupInserted(RibbonPageGroup group, int index)
        {
            group.m_page = this;
            m_groupsPanel.Controls.Add(group.View);
            m_groupsPanel.Controls.SetChildIndex(group.View, Math.Min(index, m_groupsPanel.Controls.Count - 1));
            group.Rebuild();
        }

        internal void RebuildGroups()
        {
            foreach (RibbonPageGroup group in Groups)
                group.Rebuild();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                TabPage.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        private readonly RibbonPage m_page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            m_page = page;
        }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups)
                Add(group);
        }

        /// <summary>
        /// As with pages, only insertion reaches the view. A group removed from this collection
        /// stays on the page in this stub, unlike DevExpress.
        /// </summary>
        protected override void InsertItem(int index, RibbonPageGroup item)
        {
            base.InsertItem(index, item);
            m_page.OnGroupInserted(item, index);
        }
    }

    public partial class RibbonPageGroup : Component
    {
        private readonly FlowLayoutPanel m_columns;
        private readonly Label m_caption;
        private string m_text = "";
        private bool m_visible = true;
        internal RibbonPage m_page;

        public RibbonPageGroup()
        {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += (s, e) => Rebuild();
            m_columns = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, FlowDirection = FlowDirection.LeftToRight, Margin = Padding.Empty };
            m_caption = new Label { AutoSize = false, Height = 14, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText, Margin = Padding.Empty };
            View = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, FlowDirection = FlowDirection.TopDown, BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(1, 1, 2, 1) };
            View.Controls.Add(m_columns);
            View.Controls.Add(m_caption);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public string Name { get; set; } = "";
        /// <summary>
        /// ShowCaptionButton and State are only stored in this stub. A group never collapses and
        /// never shows a caption button, whereas DevExpress honours both.
        /// </summary>
        public bool ShowCaptionButton { get; set; } = true;
        public RibbonPageGroupState State { get; set; } = RibbonPageGroupState.Auto;
        public object Tag { get; set; }
        public string Text { get => m_text; set { m_text = value ?? ""; m_caption.Text = m_text; } }

        public bool Visible
        {
            get => m_visible;
            set
            {
                m_visible = value;
                BarViews.OnUi(View, () => View.Visible = m_visible);
            }
        }

        internal FlowLayoutPanel View { get; }
        internal RibbonControl Ribbon => m_page?.Ribbon;

        /// <summary>Lays the links out as DevExpress does: a big button per column, small items three to a column.</summary>
        internal void Rebuild()
        {
            RibbonControl ribbon = Ribbon;
            if (ribbon == null || ribbon.IsInitializing)
                return;
            BarViews.OnUi(View, () =>
            {
                View.SuspendLayout();
                foreach (Control column in m_columns.Controls.Cast<Control>().ToArray())
                {
                    m_columns.Controls.Remove(column);
                    column.Dispose();
                }
                ToolStrip smallColumn = null;
                foreach (BarItemLink link in ItemLinks)
                {
                    bool large = link.Item.IsLargeInRibbon;
                    if (large || smallColumn == null || smallColumn.Items.Count >= 3 || link.m_beginGroup)
                    {
                        ToolStrip column = NewColumn();
                        m_columns.Controls.Add(column);
                        smallColumn = large ? null : column;
                        column.Items.Add(link.Item.CreateView(link, BarViewKind.Ribbon, ribbon));
                    }
                    else
                    {
                        smallColumn.Items.Add(link.Item.CreateView(link, BarViewKind.Ribbon, ribbon));
                    }
                }
                m_caption.Visible = ribbon.ShowGroupCaptions;
                m_caption.Width = Math.Max(m_columns.PreferredSize.Width, 40);
                View.Visible = m_visible;
                View.ResumeLayout(true);
            });
        }

        private static ToolStrip NewColumn()
        {
            return new ToolStrip
            {
                Dock = DockStyle.None,
                AutoSize = true,
                GripStyle = ToolStripGripStyle.Hidden,
                LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow,
                CanOverflow = false,
                RenderMode = ToolStripRenderMode.System,
                Margin = Padding.Empty,
                Padding = new Padding(1)
            };
        }
    }

    public partial class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += (s, e) => BarViews.OnUi(this, () => BarViews.Fill(Items, ItemLinks, BarViewKind.Status, this));
            SizingGrip = false;
            LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get; set; }
    }

    public partial class ApplicationMenu : Component, ISupportInitialize
    {
        public ApplicationMenu()
        {
            ItemLinks = new BarItemLinkCollection(this);
        }

        public ApplicationMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public string Name { get; set; } = "";
        public RibbonControl Ribbon { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public partial interface IRibbonItem
    {
        string Text { get; }
    }

    public partial class RibbonItemViewInfo
    {
        internal RibbonItemViewInfo(IRibbonItem item)
        {
            Item = item;
        }

        public IRibbonItem Item { get; }
    }
}
