// Stand-in for DevExpress WinForms (DevExpress.XtraGrid.Views.Layout): LayoutView — a card view of the grid's rows
// (one card per row, a "caption: value" line per field of the template card), with its card and field items.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    public partial class LayoutViewOptionsView
    {
        public bool AllowHotTrackFields { get; set; } = true;
        public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool ShowCardExpandButton { get; set; } = true;
        public bool ShowCardLines { get; set; } = true;
        public bool ShowFieldHints { get; set; } = true;
        public bool ShowHeaderPanel { get; set; } = true;
        public LayoutViewMode ViewMode { get; set; } = LayoutViewMode.SingleRecord;
    }

    public partial class LayoutViewCard : LayoutControlGroup
    {
        public string CustomizationFormText { get; set; } = "";
        public GroupStyle GroupStyle { get; set; } = GroupStyle.Default;
        public GroupElementLocation HeaderButtonsLocation { get; set; } = GroupElementLocation.Default;
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public string Text { get; set; } = "";
    }

    public partial class LayoutViewField : LayoutControlItem
    {
        public int EditorPreferredWidth { get; set; }
        public bool StartNewLine { get; set; }
    }

    public partial class LayoutView : ColumnView
    {
        private CardDisplay m_display;

        public int CardHorzInterval { get; set; } = 2;
        public Size CardMinSize { get; set; } = new Size(200, 120);
        public int CardVertInterval { get; set; } = 2;
        public HiddenItemsCollection HiddenItems { get; } = new HiddenItemsCollection();
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public LayoutViewCard TemplateCard { get; set; }

        internal override Control GetDisplay()
        {
            if (m_display == null || m_display.IsDisposed)
                m_display = new CardDisplay(this);
            return m_display;
        }

        internal override Control GetExistingDisplay() => m_display;

        internal override void SyncDisplay()
        {
            m_display?.Sync();
        }

        internal override void InvalidateDisplay()
        {
            if (m_display != null && m_display.IsHandleCreated)
                DevExpress.XtraBars.BarViews.OnUi(m_display, m_display.Invalidate);
        }

        internal override void OnColumnsLayoutChanged()
        {
            SyncDisplaySoon();
            InvalidateDisplay();
        }

        /// <summary>The columns shown on a card: those whose field is not hidden, in column order.</summary>
        internal GridColumn[] CardColumns =>
            Columns.Where(c => !(c is LayoutViewColumn lc && lc.LayoutViewField != null && HiddenItems.List.Contains(lc.LayoutViewField))).ToArray();

        /// <summary>Cards laid out in rows (MultiColumn/Row) or one column; scrolls vertically.</summary>
        private sealed class CardDisplay : ScrollableControl
        {
            private readonly LayoutView m_view;

            public CardDisplay(LayoutView view)
            {
                m_view = view;
                AutoScroll = true;
                BackColor = SystemColors.Window;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            }

            private Size CardSize
            {
                get
                {
                    int lines = Math.Max(1, m_view.CardColumns.Length);
                    return new Size(Math.Max(80, m_view.CardMinSize.Width), Math.Max(m_view.CardMinSize.Height, lines * (Font.Height + 4) + 8));
                }
            }

            private int PerLine
            {
                get
                {
                    var mode = m_view.OptionsView.ViewMode;
                    // In SingleRecord mode this stub stacks every card in one scrolling column.
                    // DevExpress shows just one card at a time in that mode, and this stub also
                    // lays out Carousel like MultiColumn.
                    if (mode == LayoutViewMode.SingleRecord || mode == LayoutViewMode.Column || mode == LayoutViewMode.MultiRow)
                        return 1;
                    return Math.Max(1, (ClientSize.Width + m_view.CardHorzInterval) / (CardSize.Width + m_view.CardHorzInterval));
                }
            }

            private Rectangle CardBounds(int index)
            {
                var size = CardSize;
                int perLine = PerLine;
                return new Rectangle((index % perLine) * (size.Width + m_view.CardHorzInterval) + AutoScrollPosition.X,
                    (index / perLine) * (size.Height + m_view.CardVertInterval) + AutoScrollPosition.Y, size.Width, size.Height);
            }

            public void Sync()
            {
                int count = m_view.RowCount;
                var size = CardSize;
                int lines = (count + PerLine - 1) / PerLine;
                AutoScrollMinSize = new Size(0, lines * (size.Height + m_view.CardVertInterval));
                Invalidate();
            }

            protected override void OnHandleCreated(EventArgs e)
            {
                base.OnHandleCreated(e);
                Sync();
            }

            protected override void OnResize(EventArgs e)
            {
                base.OnResize(e);
                if (IsHandleCreated)
                    Sync();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var g = e.Graphics;
                g.Clear(BackColor);
                var columns = m_view.CardColumns;
                int focused = m_view.FocusedRowHandle;
                for (int row = 0; row < m_view.RowCount; row++)
                {
                    var card = CardBounds(row);
                    if (!card.IntersectsWith(e.ClipRectangle))
                        continue;
                    using (var back = new SolidBrush(row == focused ? Color.FromArgb(232, 240, 254) : SystemColors.Window))
                        g.FillRectangle(back, card);
                    if (m_view.OptionsView.ShowCardLines || row == focused)
                        ControlPaint.DrawBorder(g, card, row == focused ? SystemColors.Highlight : Color.FromArgb(218, 220, 224), ButtonBorderStyle.Solid);
                    int y = card.Y + 4, lineHeight = Font.Height + 4;
                    // Each field is drawn as a plain "caption: value" text line in column order.
                    // TemplateCard, its field layout and its editors are not used here, whereas
                    // DevExpress arranges and paints the fields as the template card defines.
                    foreach (var column in columns)
                    {
                        var appearance = new AppearanceObject();
                        GridView.Overlay(appearance, column.AppearanceCell);
                        string text = column.Caption + ": " + m_view.GetDisplayText(row, column, m_view.GetRowCellValue(row, column));
                        GridDisplay.DrawText(g, new Rectangle(card.X + 4, y, card.Width - 8, lineHeight), appearance, text, Font);
                        y += lineHeight;
                    }
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                Focus();
                for (int row = 0; row < m_view.RowCount; row++)
                {
                    if (CardBounds(row).Contains(e.Location))
                    {
                        m_view.FocusedRowHandle = row;
                        break;
                    }
                }
                Invalidate();
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                m_view.RaiseClick(e);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                m_view.RaiseKeyDown(e);
            }
        }
    }
}
