// Stand-in for DevExpress WinForms (DevExpress.XtraBars.Docking2010.Views.Widget): WidgetView lays its documents (each a
// captioned frame around a control) out in a table of equal rows and columns inside a WidgetsHost control that it adds to
// the DocumentManager's container; row/column definitions, the internal TableGroup (read by reflection), XML layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking2010.Views.Widget
{
    public enum LayoutMode { StackLayout, TableLayout, FlowLayout, FreeLayout }

    public partial class ColumnDefinition : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class RowDefinition : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class ColumnDefinitionCollection : Collection<ColumnDefinition>
    {
        private readonly WidgetView m_view;

        internal ColumnDefinitionCollection(WidgetView view)
        {
            m_view = view;
        }

        public void AddRange(ColumnDefinition[] columns)
        {
            foreach (ColumnDefinition column in columns)
                base.InsertItem(Count, column);
            m_view.RequestLayout();
        }

        protected override void InsertItem(int index, ColumnDefinition item) { base.InsertItem(index, item); m_view.RequestLayout(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); m_view.RequestLayout(); }
    }

    public partial class RowDefinitionCollection : Collection<RowDefinition>
    {
        private readonly WidgetView m_view;

        internal RowDefinitionCollection(WidgetView view)
        {
            m_view = view;
        }

        public void AddRange(RowDefinition[] rows)
        {
            foreach (RowDefinition row in rows)
                base.InsertItem(Count, row);
            m_view.RequestLayout();
        }

        protected override void InsertItem(int index, RowDefinition item) { base.InsertItem(index, item); m_view.RequestLayout(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); m_view.RequestLayout(); }
    }

    public partial class ColumnDefinitionInfo
    {
        internal ColumnDefinitionInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; }
    }

    public partial class RowDefinitionInfo
    {
        internal RowDefinitionInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; }
    }

    public partial class TableGroupInfo
    {
        internal TableGroupInfo() { }
        public Dictionary<ColumnDefinition, ColumnDefinitionInfo> ColumnDefinitionInfos { get; } = new Dictionary<ColumnDefinition, ColumnDefinitionInfo>();
        public Dictionary<RowDefinition, RowDefinitionInfo> RowDefinitionInfos { get; } = new Dictionary<RowDefinition, RowDefinitionInfo>();
    }

    /// <summary>The table of a WidgetView in table layout; DevExpress keeps it internal (the program reads it by reflection).</summary>
    public partial class TableGroup
    {
        private readonly TableGroupInfo m_info = new TableGroupInfo();

        internal TableGroup(WidgetView view)
        {
            WidgetView = view;
        }

        public WidgetView WidgetView { get; }

        /// <summary>The current bounds of every row and column (in WidgetsHost coordinates).</summary>
        public TableGroupInfo Info
        {
            get
            {
                Rectangle area = WidgetView.Bounds;
                int[] xs = WidgetView.Splits(area.X, area.Width, WidgetView.Columns.Count);
                int[] ys = WidgetView.Splits(area.Y, area.Height, WidgetView.Rows.Count);
                m_info.ColumnDefinitionInfos.Clear();
                m_info.RowDefinitionInfos.Clear();
                for (int i = 0; i < WidgetView.Columns.Count; i++)
                    if (WidgetView.Columns[i] != null && !m_info.ColumnDefinitionInfos.ContainsKey(WidgetView.Columns[i]))
                        m_info.ColumnDefinitionInfos.Add(WidgetView.Columns[i], new ColumnDefinitionInfo(new Rectangle(xs[i], area.Y, xs[i + 1] - xs[i], area.Height)));
                for (int i = 0; i < WidgetView.Rows.Count; i++)
                    if (WidgetView.Rows[i] != null && !m_info.RowDefinitionInfos.ContainsKey(WidgetView.Rows[i]))
                        m_info.RowDefinitionInfos.Add(WidgetView.Rows[i], new RowDefinitionInfo(new Rectangle(area.X, ys[i], area.Width, ys[i + 1] - ys[i])));
                return m_info;
            }
        }
    }

    public partial class StackGroup
    {
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
    }

    public partial class DocumentProperties
    {
        private DefaultBoolean m_allowClose = DefaultBoolean.Default;

        internal event EventHandler Changed;

        public DefaultBoolean AllowClose { get => m_allowClose; set { m_allowClose = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public DefaultBoolean AllowDock { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDragging { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowFloat { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowMaximize { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowResize { get; set; } = DefaultBoolean.Default;
    }

    public partial class WidgetViewDocumentProperties
    {
        private bool m_allowClose = true;

        internal event EventHandler Changed;

        public bool AllowClose { get => m_allowClose; set { m_allowClose = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public partial class Document : BaseDocument
    {
        private int m_rowIndex = -1, m_columnIndex = -1, m_rowSpan = 1, m_columnSpan = 1;
        internal WidgetView m_view;
        internal DocumentFrame m_frame;

        public Document()
        {
            AppearanceCaption.Changed += (s, e) => m_frame?.Invalidate();
            AppearanceActiveCaption.Changed += (s, e) => m_frame?.Invalidate();
            Properties.Changed += (s, e) => m_frame?.Invalidate();
        }

        public AppearanceObject AppearanceActiveCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public int ColumnIndex { get => m_columnIndex; set { m_columnIndex = value; m_view?.RequestLayout(); } }
        public int ColumnSpan { get => m_columnSpan; set { m_columnSpan = value; m_view?.RequestLayout(); } }
        public DocumentProperties Properties { get; } = new DocumentProperties();
        public int RowIndex { get => m_rowIndex; set { m_rowIndex = value; m_view?.RequestLayout(); } }
        public int RowSpan { get => m_rowSpan; set { m_rowSpan = value; m_view?.RequestLayout(); } }

        internal override void OnCaptionChanged()
        {
            m_frame?.Invalidate();
        }

        internal bool CanClose => Properties.AllowClose == DefaultBoolean.True
            || (Properties.AllowClose == DefaultBoolean.Default && m_view != null && m_view.DocumentProperties.AllowClose);
    }

    public partial class DocumentCollection : IEnumerable<BaseDocument>
    {
        private readonly List<BaseDocument> m_documents = new List<BaseDocument>();
        private readonly WidgetView m_view;

        internal DocumentCollection(WidgetView view)
        {
            m_view = view;
        }

        public int Count => m_documents.Count;
        public BaseDocument this[int index] => m_documents[index];

        public void Clear()
        {
            foreach (BaseDocument document in m_documents.ToArray())
                m_view.RemoveDocument(document.Control);
            m_documents.Clear();
        }

        internal void Add(BaseDocument document) => m_documents.Add(document);
        internal void Remove(BaseDocument document) => m_documents.Remove(document);

        public IEnumerator<BaseDocument> GetEnumerator() => m_documents.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => m_documents.GetEnumerator();
    }

    /// <summary>The control the documents of a WidgetView live in; its mouse events are the board's own.</summary>
    public partial class WidgetsHost : Control
    {
        private readonly WidgetView m_view;

        internal WidgetsHost(WidgetView view)
        {
            m_view = view;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Dock = DockStyle.Fill;
            BackColor = SystemColors.ControlLight;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            m_view.LayoutDocuments();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            m_view.RaiseCustomDrawBackground(e.Graphics);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
                m_view.RaisePopupMenuShowing();
        }
    }

    /// <summary>A document on the board: a caption bar (with a close glyph when it may close) over the document's control.</summary>
    internal sealed class DocumentFrame : Panel
    {
        private const int CaptionHeight = 22;
        private readonly Document m_document;

        internal DocumentFrame(Document document)
        {
            m_document = document;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Padding = new Padding(1, CaptionHeight, 1, 1);
            BackColor = SystemColors.Window;
            if (document.Control != null)
            {
                document.Control.Dock = DockStyle.Fill;
                Controls.Add(document.Control);
                Hook(document.Control);
            }
        }

        private Rectangle CloseBounds => new Rectangle(Width - CaptionHeight, 0, CaptionHeight, CaptionHeight);

        internal void Release()
        {
            if (m_document.Control != null)
            {
                Unhook(m_document.Control);
                Controls.Remove(m_document.Control);
            }
        }

        private void Hook(Control control)
        {
            control.MouseDown += OnContentMouseDown;
            control.ControlAdded += OnContentControlAdded;
            foreach (Control child in control.Controls)
                Hook(child);
        }

        private void Unhook(Control control)
        {
            control.MouseDown -= OnContentMouseDown;
            control.ControlAdded -= OnContentControlAdded;
            foreach (Control child in control.Controls)
                Unhook(child);
        }

        private void OnContentControlAdded(object sender, ControlEventArgs e) => Hook(e.Control);

        private void OnContentMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                m_document.m_view?.OnUserActivate(m_document);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            WidgetView view = m_document.m_view;
            if (view == null)
                return;
            // A left press only closes or activates the document. Unlike DevExpress widgets, the
            // frame cannot be dragged, resized or maximized, whatever AllowDragging, AllowResize
            // or AllowMaximize hold.
            if (e.Button == MouseButtons.Right)
                view.RaisePopupMenuShowing();
            else if (e.Button == MouseButtons.Left && m_document.CanClose && CloseBounds.Contains(e.Location))
                view.CloseDocument(m_document);
            else if (e.Button == MouseButtons.Left)
                view.OnUserActivate(m_document);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool active = m_document.m_view != null && m_document.m_view.ActiveDocument == m_document;
            Color color = (active ? m_document.AppearanceActiveCaption : m_document.AppearanceCaption).BackColor;
            if (color.IsEmpty)
                color = active ? SystemColors.GradientActiveCaption : SystemColors.GradientInactiveCaption;
            else if (color.A < 255)
                color = Color.FromArgb(255, color);
            var caption = new Rectangle(0, 0, Width, CaptionHeight);
            using (var brush = new SolidBrush(color))
                e.Graphics.FillRectangle(brush, caption);
            var textBounds = new Rectangle(4, 0, Width - 8 - (m_document.CanClose ? CaptionHeight : 0), CaptionHeight);
            TextRenderer.DrawText(e.Graphics, m_document.Caption, Font, textBounds, SystemColors.ControlText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (m_document.CanClose)
                TextRenderer.DrawText(e.Graphics, "×", Font, CloseBounds, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, active ? SystemColors.Highlight : SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    public partial class WidgetView : BaseView
    {
        private WidgetsHost m_host;
        private int m_documentSpacing = 6;
        private int m_updateCount;
        private bool m_inActivation;

        public event CustomDrawBackgroundEventHandler CustomDrawBackground;
        public event DocumentEventHandler DocumentActivated;
        public event DocumentCancelEventHandler DocumentClosing;
        public event DocumentEventHandler DocumentDeactivated;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public WidgetView()
        {
            Columns = new ColumnDefinitionCollection(this);
            Rows = new RowDefinitionCollection(this);
            Documents = new DocumentCollection(this);
            TableGroup = new TableGroup(this);
            DocumentProperties.Changed += (s, e) => m_host?.Invalidate(true);
        }

        public WidgetView(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BaseDocument ActiveDocument { get; private set; }
        public Rectangle Bounds => m_host != null ? m_host.ClientRectangle : Rectangle.Empty;
        public ColumnDefinitionCollection Columns { get; }
        public WidgetViewDocumentProperties DocumentProperties { get; } = new WidgetViewDocumentProperties();
        public int DocumentSpacing { get => m_documentSpacing; set { m_documentSpacing = Math.Max(0, value); RequestLayout(); } }
        public DocumentCollection Documents { get; }
        public LayoutMode LayoutMode { get; set; } = LayoutMode.StackLayout;
        public StackGroup RootContainer { get; } = new StackGroup();
        public RowDefinitionCollection Rows { get; }

        /// <summary>DevExpress keeps this internal; FormViewTableList reads it through reflection (NonPublic | Instance).</summary>
        private TableGroup TableGroup { get; }

        public BaseDocument AddDocument(Control control)
        {
            var document = new Document { m_view = this, Control = control };
            document.Caption = string.IsNullOrEmpty(control?.Text) ? control?.Name ?? "" : control.Text;
            PlaceInFreeCell(document);
            Documents.Add(document);
            if (m_host != null && control != null)
                BarViews.OnUi(m_host, () => AddFrame(document));
            return document;
        }

        public void RemoveDocument(Control control)
        {
            Document document = Find(control);
            if (document == null)
                return;
            Documents.Remove(document);
            if (ActiveDocument == document)
                ActiveDocument = null;
            DocumentFrame frame = document.m_frame;
            document.m_frame = null;
            if (frame != null)
            {
                BarViews.OnUi(frame, () =>
                {
                    frame.Release();
                    m_host?.Controls.Remove(frame);
                    frame.Dispose();
                });
            }
        }

        public void ActivateDocument(Control control)
        {
            Document document = Find(control);
            if (document == null)
                return;
            // Unlike the click path through OnUserActivate, this sets ActiveDocument without
            // raising DocumentDeactivated or DocumentActivated, which DevExpress also raises when
            // a document is activated from code.
            ActiveDocument = document;
            m_host?.Invalidate(true);
        }

        public void BeginUpdate()
        {
            m_updateCount++;
        }

        public void EndUpdate()
        {
            if (m_updateCount > 0)
                m_updateCount--;
            RequestLayout();
        }

        internal override void Attach(DocumentManager manager)
        {
            ContainerControl container = manager.ContainerControl;
            if (container == null || (m_host != null && m_host.Parent == container))
                return;
            if (m_host == null)
            {
                m_host = new WidgetsHost(this);
                foreach (Document document in Documents.OfType<Document>())
                    AddFrame(document);
            }
            container.Controls.Add(m_host);
            m_host.BringToFront();
        }

        internal override void OnLayoutChanged()
        {
            RequestLayout();
        }

        internal void RequestLayout()
        {
            if (m_updateCount > 0 || m_host == null)
                return;
            BarViews.OnUi(m_host, () =>
            {
                LayoutDocuments();
                m_host.Invalidate();
            });
        }

        /// <summary>Splits a length into n nearly equal parts; returns the n + 1 edges.</summary>
        internal static int[] Splits(int start, int length, int count)
        {
            var edges = new int[Math.Max(count, 0) + 1];
            for (int i = 0; i <= count; i++)
                edges[i] = start + (count == 0 ? 0 : (int)((long)length * i / count));
            return edges;
        }

        internal void LayoutDocuments()
        {
            if (m_host == null || m_updateCount > 0)
                return;
            Rectangle area = m_host.ClientRectangle;
            int columns = Math.Max(1, Columns.Count), rows = Math.Max(1, Rows.Count);
            // Columns and rows always get equal shares of the host here, and TableGroup.Info
            // reports the same equal bounds, whereas DevExpress sizes each by its definition's
            // Length. LayoutMode is not read either, so documents are laid out as a table even in
            // the default StackLayout.
            int[] xs = Splits(area.X, area.Width, columns);
            int[] ys = Splits(area.Y, area.Height, rows);
            int inset = Math.Max(1, m_documentSpacing);
            foreach (Document document in Documents.OfType<Document>())
            {
                if (document.m_frame == null)
                    continue;
                int c0 = Clamp(document.ColumnIndex, 0, columns - 1);
                int c1 = Clamp(c0 + Math.Max(1, document.ColumnSpan) - 1, c0, columns - 1);
                int r0 = Clamp(document.RowIndex, 0, rows - 1);
                int r1 = Clamp(r0 + Math.Max(1, document.RowSpan) - 1, r0, rows - 1);
                var bounds = Rectangle.FromLTRB(xs[c0], ys[r0], xs[c1 + 1], ys[r1 + 1]);
                bounds.Inflate(-inset, -inset);
                document.m_frame.Bounds = bounds;
            }
        }

        internal void RaiseCustomDrawBackground(Graphics graphics)
        {
            CustomDrawBackground?.Invoke(this, new CustomDrawBackgroundEventArgs(graphics));
        }

        internal void RaisePopupMenuShowing()
        {
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs());
        }

        /// <summary>A click in a document: makes it the active one and raises DocumentDeactivated/DocumentActivated.</summary>
        internal void OnUserActivate(Document document)
        {
            if (m_inActivation || document == ActiveDocument || !Documents.Contains(document))
                return;
            // called from MouseDown handlers, on the UI thread: activates after the click has been handled
            if (m_host == null || !m_host.IsHandleCreated)
                Activate(document);
            else
                m_host.BeginInvoke((MethodInvoker)(() => Activate(document)));
        }

        private void Activate(Document document)
        {
            if (m_inActivation || document == ActiveDocument || !Documents.Contains(document))
                return;
            m_inActivation = true;
            try
            {
                BaseDocument previous = ActiveDocument;
                ActiveDocument = document;
                m_host?.Invalidate(true);
                if (previous != null)
                    DocumentDeactivated?.Invoke(this, new DocumentEventArgs(previous));
                DocumentActivated?.Invoke(this, new DocumentEventArgs(document));
            }
            finally
            {
                m_inActivation = false;
            }
        }

        internal void CloseDocument(Document document)
        {
            var e = new DocumentCancelEventArgs(document);
            DocumentClosing?.Invoke(this, e);
            if (e.Cancel)
                return;
            Control control = document.Control;
            RemoveDocument(control);
            control?.Dispose();
        }

        internal override void SaveLayout(XmlElement root)
        {
            XmlDocument xml = root.OwnerDocument;
            // The layout is written in this stub's own element and attribute names, not in
            // DevExpress's layout format, so only this stub's RestoreLayout reads it back.
            XmlElement view = xml.CreateElement("WidgetView");
            view.SetAttribute("DocumentSpacing", m_documentSpacing.ToString());
            view.SetAttribute("Columns", Columns.Count.ToString());
            view.SetAttribute("Rows", Rows.Count.ToString());
            root.AppendChild(view);
            foreach (Document document in Documents.OfType<Document>())
            {
                XmlElement element = xml.CreateElement("Document");
                element.SetAttribute("ControlName", document.Control?.Name ?? "");
                element.SetAttribute("Caption", document.Caption);
                element.SetAttribute("RowIndex", document.RowIndex.ToString());
                element.SetAttribute("ColumnIndex", document.ColumnIndex.ToString());
                element.SetAttribute("RowSpan", document.RowSpan.ToString());
                element.SetAttribute("ColumnSpan", document.ColumnSpan.ToString());
                view.AppendChild(element);
            }
        }

        internal override void RestoreLayout(XmlElement root)
        {
            if (!(root.SelectSingleNode("WidgetView") is XmlElement view))
                return;
            BeginUpdate();
            try
            {
                m_documentSpacing = ReadInt(view, "DocumentSpacing", m_documentSpacing);
                int columns = ReadInt(view, "Columns", Columns.Count), rows = ReadInt(view, "Rows", Rows.Count);
                while (Columns.Count < columns) Columns.Add(new ColumnDefinition());
                while (Columns.Count > columns && Columns.Count > 0) Columns.RemoveAt(Columns.Count - 1);
                while (Rows.Count < rows) Rows.Add(new RowDefinition());
                while (Rows.Count > rows && Rows.Count > 0) Rows.RemoveAt(Rows.Count - 1);
                foreach (XmlElement element in view.SelectNodes("Document").OfType<XmlElement>())
                {
                    string name = element.GetAttribute("ControlName");
                    Document document = Documents.OfType<Document>().FirstOrDefault(d => d.Control != null && d.Control.Name == name);
                    if (document == null)
                        continue;
                    document.Caption = element.GetAttribute("Caption");
                    document.RowIndex = ReadInt(element, "RowIndex", document.RowIndex);
                    document.ColumnIndex = ReadInt(element, "ColumnIndex", document.ColumnIndex);
                    document.RowSpan = ReadInt(element, "RowSpan", document.RowSpan);
                    document.ColumnSpan = ReadInt(element, "ColumnSpan", document.ColumnSpan);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        private Document Find(Control control)
        {
            return control == null ? null : Documents.OfType<Document>().FirstOrDefault(d => d.Control == control);
        }

        private void AddFrame(Document document)
        {
            if (m_host == null || document.Control == null || document.m_frame != null)
                return;
            document.m_frame = new DocumentFrame(document);
            m_host.Controls.Add(document.m_frame);
            LayoutDocuments();
        }

        /// <summary>Gives a new document the first cell no other document covers.</summary>
        private void PlaceInFreeCell(Document document)
        {
            int columns = Math.Max(1, Columns.Count), rows = Math.Max(1, Rows.Count);
            var placed = Documents.OfType<Document>().ToArray();
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                    if (!placed.Any(d => c >= d.ColumnIndex && c < d.ColumnIndex + Math.Max(1, d.ColumnSpan)
                                      && r >= d.RowIndex && r < d.RowIndex + Math.Max(1, d.RowSpan)))
                    {
                        document.RowIndex = r;
                        document.ColumnIndex = c;
                        return;
                    }
            document.RowIndex = 0;
            document.ColumnIndex = 0;
        }

        private static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
    }
}
