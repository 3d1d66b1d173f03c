// Stand-in for DevExpress WinForms (DevExpress.XtraBars.Docking2010 and .Docking2010.Views): DocumentManager, which hands
// its MDI parent or container control to its view (TabbedView: MDI children as tabs; WidgetView: a table of documents),
// BaseView with XML layout save/restore, BaseDocument, and the view events and their arguments.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton }

    public delegate void CustomDrawBackgroundEventHandler(object sender, CustomDrawBackgroundEventArgs e);

    public partial class CustomDrawBackgroundEventArgs : EventArgs
    {
        internal CustomDrawBackgroundEventArgs(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }
    }

    public partial class DocumentManager : Component, ISupportInitialize
    {
        private ContainerControl m_containerControl;
        private Form m_mdiParent;
        private BaseView m_view;
        private int m_initCount;

        public DocumentManager()
        {
            ViewCollection = new BaseViewCollection();
        }

        public DocumentManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ContainerControl ContainerControl { get => m_containerControl; set { m_containerControl = value; AttachView(); } }
        public bool IsDisposing { get; private set; }
        public Form MdiParent { get => m_mdiParent; set { m_mdiParent = value; AttachView(); } }
        public object MenuManager { get; set; }

        public BaseView View
        {
            get => m_view;
            set
            {
                m_view = value;
                if (value != null && !ViewCollection.Contains(value))
                    ViewCollection.Add(value);
                AttachView();
            }
        }

        public BaseViewCollection ViewCollection { get; }

        public void BeginInit()
        {
            m_initCount++;
        }

        public void EndInit()
        {
            if (m_initCount > 0)
                m_initCount--;
            AttachView();
        }

        private void AttachView()
        {
            if (m_initCount > 0 || m_view == null)
                return;
            m_view.Attach(this);
        }

        protected override void Dispose(bool disposing)
        {
            IsDisposing = true;
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
    public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public partial class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document)
        {
            Document = document;
        }

        public BaseDocument Document { get; }
    }

    public partial class DocumentCancelEventArgs : CancelEventArgs
    {
        public DocumentCancelEventArgs(BaseDocument document)
        {
            Document = document;
        }

        public BaseDocument Document { get; }
    }

    public partial class PopupMenuShowingEventArgs : CancelEventArgs
    {
        internal PopupMenuShowingEventArgs() { }
    }

    public partial class BaseDocument
    {
        private string m_caption = "";

        internal BaseDocument() { }

        public string Caption { get => m_caption; set { m_caption = value ?? ""; OnCaptionChanged(); } }
        public Control Control { get; internal set; }

        internal virtual void OnCaptionChanged() { }
    }

    public abstract partial class BaseView : Component, ISupportInitialize
    {
        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        /// <summary>Lays the view out again after its definitions or documents were changed in code.</summary>
        public void LayoutChanged()
        {
            OnLayoutChanged();
        }

        public void SaveLayoutToXml(string path)
        {
            var xml = new XmlDocument();
            XmlElement root = xml.CreateElement("XtraSerializer");
            root.SetAttribute("version", "1.0");
            root.SetAttribute("application", GetType().Name);
            xml.AppendChild(root);
            SaveLayout(root);
            // The path is used as the program wrote it (File.Exists checks the same string), through file streams.
            string directory = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            using (FileStream stream = File.Create(path))
                xml.Save(stream);
        }

        public void RestoreLayoutFromXml(string path)
        {
            var xml = new XmlDocument();
            using (FileStream stream = File.OpenRead(path))
                xml.Load(stream);
            if (xml.DocumentElement != null)
                RestoreLayout(xml.DocumentElement);
            OnLayoutChanged();
        }

        internal abstract void Attach(DocumentManager manager);
        internal virtual void OnLayoutChanged() { }
        internal virtual void SaveLayout(XmlElement root) { }
        internal virtual void RestoreLayout(XmlElement root) { }

        internal static int ReadInt(XmlElement element, string name, int fallback)
        {
            return int.TryParse(element.GetAttribute(name), out int value) ? value : fallback;
        }
    }

    public partial class BaseViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
                if (view != null && !Contains(view))
                    Add(view);
        }
    }
}
