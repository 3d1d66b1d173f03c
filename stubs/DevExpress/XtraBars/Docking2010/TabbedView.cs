// Stand-in for DevExpress WinForms (DevExpress.XtraBars.Docking2010.Views.Tabbed): TabbedView shows the MDI children of
// the DocumentManager's MdiParent as tabs (a tab strip over the MDI area; children maximized, a tab click activates one).
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public partial class TabbedView : BaseView
    {
        private Form m_parent;
        private TabControl m_tabs;
        private bool m_syncing;

        public TabbedView() { }

        public TabbedView(IContainer container) : this()
        {
            container?.Add(this);
        }

        internal override void Attach(DocumentManager manager)
        {
            Form parent = manager.MdiParent;
            if (parent == null || parent == m_parent)
                return;
            if (m_parent != null)
                m_parent.MdiChildActivate -= OnMdiChildActivate;
            m_parent = parent;
            m_tabs?.Dispose();
            // Documents show as pages of a plain WinForms TabControl docked over the MDI area,
            // with each child form maximized beneath it, whereas DevExpress's TabbedView draws its
            // own document tabs and hosts the children in them.
            m_tabs = new TabControl { Dock = DockStyle.Top, Height = 24, Visible = false };
            m_tabs.SelectedIndexChanged += OnTabSelected;
            parent.Controls.Add(m_tabs);
            // Dock after the ribbon, bars and status bar, before the fill area.
            int index = parent.Controls.Cast<Control>()
                .Where(c => c != m_tabs && c.Dock != DockStyle.None && c.Dock != DockStyle.Fill && !(c is MdiClient))
                .Select(c => parent.Controls.GetChildIndex(c)).DefaultIfEmpty(0).Min();
            parent.Controls.SetChildIndex(m_tabs, index);
            parent.MdiChildActivate += OnMdiChildActivate;
            foreach (Form child in parent.MdiChildren)
                AddTab(child);
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            Form child = m_parent?.ActiveMdiChild;
            if (child == null)
                return;
            TabPage page = AddTab(child);
            m_syncing = true;
            try { m_tabs.SelectedTab = page; }
            finally { m_syncing = false; }
        }

        private TabPage AddTab(Form child)
        {
            TabPage page = m_tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == child);
            if (page != null)
                return page;
            page = new TabPage(child.Text) { Tag = child };
            m_tabs.TabPages.Add(page);
            m_tabs.Visible = true;
            child.TextChanged += (s, e) => page.Text = child.Text;
            child.FormClosed += (s, e) =>
            {
                m_tabs.TabPages.Remove(page);
                page.Dispose();
                m_tabs.Visible = m_tabs.TabPages.Count > 0;
            };
            if (child.WindowState != FormWindowState.Maximized)
                child.WindowState = FormWindowState.Maximized;
            return page;
        }

        private void OnTabSelected(object sender, EventArgs e)
        {
            if (m_syncing)
                return;
            if (m_tabs.SelectedTab?.Tag is Form child && !child.IsDisposed)
                child.Activate();
        }

        internal override void SaveLayout(XmlElement root)
        {
            if (m_tabs == null)
                return;
            foreach (TabPage page in m_tabs.TabPages)
            {
                XmlElement document = root.OwnerDocument.CreateElement("Document");
                document.SetAttribute("Caption", page.Text);
                document.SetAttribute("Name", (page.Tag as Form)?.Name ?? "");
                root.AppendChild(document);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_parent != null)
                    m_parent.MdiChildActivate -= OnMdiChildActivate;
                m_tabs?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
