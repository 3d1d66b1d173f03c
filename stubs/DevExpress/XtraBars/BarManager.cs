// Stand-in for DevExpress WinForms (DevExpress.XtraBars): BarManager with its bars (each shown as a ToolStrip inside the
// BarDockControl of its side), Bar/Bars/BarOptions, BarDockControl(s) and PopupMenu (a ContextMenuStrip built from its links).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraBars
{
    public partial class BarManager : Component, ISupportInitialize
    {
        private Control m_form;
        private int m_initCount;

        public BarManager()
        {
            Bars = new Bars(this);
            DockControls = new BarDockControls(this);
            Items = new BarItems(this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public Bars Bars { get; }
        public BarDockControls DockControls { get; }
        public DockManager DockManager { get; set; }
        public Control Form { get => m_form; set { m_form = value; LayoutBars(); } }
        public BarItems Items { get; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }

        public void BeginInit()
        {
            m_initCount++;
        }

        public void EndInit()
        {
            if (m_initCount > 0)
                m_initCount--;
            LayoutBars();
        }

        /// <summary>Puts every bar, as a ToolStrip, into the dock control of its side and sizes the dock controls.</summary>
        internal void LayoutBars()
        {
            if (m_initCount > 0)
                return;
            foreach (Bar bar in Bars)
            {
                // BarDockStyle.None, which DevExpress shows as a floating bar at FloatLocation,
                // goes into the top dock here, like every style other than Bottom, Left and Right.
                // DockRow and DockCol are not read either, so bars sharing a side are not placed
                // by them as they are in DevExpress.
                DockStyle dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                    : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                BarDockControl dockControl = DockControls.FirstOrDefault(d => d.Dock == dock);
                ToolStrip strip = bar.GetStrip(bar == StatusBar ? BarViewKind.Status : BarViewKind.Toolbar);
                strip.Dock = dock;
                if (dockControl != null && strip.Parent != dockControl)
                    dockControl.Controls.Add(strip);
                strip.Visible = bar.Visible;
            }
            foreach (BarDockControl dockControl in DockControls)
                dockControl.UpdateSize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (Bar bar in Bars)
                    bar.DisposeStrip();
            base.Dispose(disposing);
        }
    }

    public partial class Bars : Collection<Bar>
    {
        private readonly BarManager m_manager;

        internal Bars(BarManager manager)
        {
            m_manager = manager;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
            {
                if (bar != null)
                    bar.m_manager = m_manager;
                Add(bar);
            }
            m_manager.LayoutBars();
        }
    }

    public partial class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawBorder { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public partial class Bar
    {
        private bool m_visible = true;
        private bool m_linksDirty = true;
        private ToolStrip m_strip;
        internal BarManager m_manager;

        public Bar()
        {
            LinksPersistInfo.Changed += (s, e) =>
            {
                m_linksDirty = true;
                m_manager?.LayoutBars();
            };
        }

        public string BarName { get; set; } = "";
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public Point FloatLocation { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; } = "";

        public bool Visible
        {
            get => m_visible;
            set
            {
                m_visible = value;
                if (m_strip != null)
                {
                    BarViews.OnUi(m_strip, () =>
                    {
                        m_strip.Visible = m_visible;
                        (m_strip.Parent as BarDockControl)?.UpdateSize();
                    });
                }
            }
        }

        /// <summary>The ToolStrip that shows the bar, (re)filled from LinksPersistInfo when those changed.</summary>
        internal ToolStrip GetStrip(BarViewKind kind)
        {
            if (m_strip == null)
                m_strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, CanOverflow = true, Text = Text };
            if (m_linksDirty)
            {
                m_linksDirty = false;
                BarViews.Fill(m_strip.Items, LinksPersistInfo.Select(p => p.Link), kind, m_manager);
            }
            return m_strip;
        }

        internal ToolStrip GetStripIfCreated() => m_strip;

        internal void DisposeStrip()
        {
            m_strip?.Dispose();
            m_strip = null;
            m_linksDirty = true;
        }
    }

    public partial class BarDockControl : Panel
    {
        private BarManager m_manager;

        public BarDockControl()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        public BarManager Manager
        {
            get => m_manager;
            set
            {
                m_manager = value;
                if (value != null && !value.DockControls.Contains(this))
                    value.DockControls.Add(this);
            }
        }

        internal void SetManager(BarManager manager)
        {
            m_manager = manager;
        }

        /// <summary>Fits the dock control to the bars it holds (zero when it holds none or they are hidden).</summary>
        internal void UpdateSize()
        {
            var bars = m_manager == null ? new ToolStrip[0]
                : m_manager.Bars.Where(b => b.Visible).Select(b => b.GetStripIfCreated()).Where(s => s != null && s.Parent == this).ToArray();
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                Height = bars.Sum(s => s.Height);
            else if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                Width = bars.Sum(s => s.Width);
        }
    }

    public partial class BarDockControls : Collection<BarDockControl>
    {
        private readonly BarManager m_manager;

        internal BarDockControls(BarManager manager)
        {
            m_manager = manager;
        }

        protected override void InsertItem(int index, BarDockControl item)
        {
            base.InsertItem(index, item);
            item?.SetManager(m_manager);
        }
    }

    public partial class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip m_menu;

        public PopupMenu()
        {
            ItemLinks = new BarItemLinkCollection(this);
        }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public BarManager Manager { get; set; }
        public string Name { get; set; } = "";

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Shows the menu at a screen point, with the links whose items are visible now.</summary>
        public void ShowPopup(Point point)
        {
            if (m_menu == null || m_menu.IsDisposed)
                m_menu = new ContextMenuStrip();
            BarViews.Fill(m_menu.Items, ItemLinks, BarViewKind.Menu, this);
            if (m_menu.Items.Cast<ToolStripItem>().Any(i => i.Available))
                m_menu.Show(point);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_menu?.Dispose();
            base.Dispose(disposing);
        }
    }
}
