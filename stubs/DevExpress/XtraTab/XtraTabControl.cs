// Stand-in for DevExpress WinForms (DevExpress.XtraTab): XtraTabControl (a WinForms TabControl raising
// SelectedPageChanged), XtraTabPage with its PageAppearance, XtraTabPageCollection and TabPageChangedEventArgs.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public partial class TabPageChangedEventArgs : EventArgs
    {
        internal TabPageChangedEventArgs() { }
    }

    public partial class PageAppearance
    {
        internal PageAppearance()
        {
            PageClient = new AppearanceObject();
        }

        public AppearanceObject PageClient { get; }
    }

    public partial class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            Appearance = new PageAppearance();
            Appearance.PageClient.Changed += (s, e) => ApplyAppearance();
        }

        public PageAppearance Appearance { get; }

        private void ApplyAppearance()
        {
            var client = Appearance.PageClient;
            if (client.Options.UseBackColor && !client.BackColor.IsEmpty)
            {
                UseVisualStyleBackColor = false;
                BackColor = client.BackColor;
            }
            if (client.Options.UseForeColor && !client.ForeColor.IsEmpty)
                ForeColor = client.ForeColor;
            if (client.Options.UseFont && client.HasFont)
                Font = client.GetFont(Font);
        }
    }

    public partial class XtraTabPageCollection
    {
        private readonly XtraTabControl m_owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            m_owner = owner;
        }

        public int Count => m_owner.BasePages.Count;

        public void AddRange(XtraTabPage[] pages)
        {
            if (pages == null)
                return;
            foreach (var page in pages)
                if (page != null)
                    m_owner.BasePages.Add(page);
            m_owner.ApplyPendingSelection();
        }
    }

    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage m_pendingPage;
        private XtraTabPage m_lastPage;

        /// <summary>
        /// The control is a WinForms TabControl here, so selection runs through SelectedTab and
        /// SelectedIndex. The real XtraTabControl is not a TabControl and draws its own tabs.
        /// </summary>
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public new XtraTabPageCollection TabPages { get; }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                if (value != null && !BasePages.Contains(value))
                {
                    m_pendingPage = value;   // the designer selects a page before adding the pages
                    return;
                }
                m_pendingPage = null;
                SelectedTab = value;
            }
        }

        public int SelectedTabPageIndex
        {
            get => SelectedIndex;
            set
            {
                if (value >= 0 && value < BasePages.Count)
                    SelectedIndex = value;
            }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        internal TabPageCollection BasePages => base.TabPages;

        internal void ApplyPendingSelection()
        {
            if (m_pendingPage != null && BasePages.Contains(m_pendingPage))
            {
                var page = m_pendingPage;
                m_pendingPage = null;
                SelectedTab = page;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTab as XtraTabPage;
            if (page == m_lastPage)
                return;
            m_lastPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() => ApplyPendingSelection();
    }
}
