// Stand-in for DevExpress WinForms (DevExpress.XtraEditors): XtraForm, XtraUserControl, PanelControl (border,
// colours, content image), GroupControl (a PanelControl with a caption bar), XtraScrollableControl, VScrollBar,
// ListBoxControl and XtraMessageBox. Each applies its Appearance (font, fore/back colour) when it changes.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public partial class XtraForm : Form
    {
        private bool m_closeBox = true;
        private bool m_shown;   // asked to be visible (shown once its Opacity is above 0)
        private bool? m_visibleChanging;   // the Visible that OnVisibleChanged is being raised for

        public XtraForm()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>False hides the close button (with the other caption buttons: WinForms has no separate switch).</summary>
        public bool CloseBox
        {
            get => m_closeBox;
            set
            {
                m_closeBox = value;
                ControlBox = value;
            }
        }

        /// <summary>
        /// A form shown with Opacity 0 is invisible. Mono on X11 can't draw a window transparent, so such a form keeps its
        /// handle but stays unshown while its Opacity is 0: it appears when its Opacity rises and goes when it drops to 0.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            m_shown = value;
            if (value && Opacity == 0)
            {
                if (!IsHandleCreated)
                    CreateHandle();
                value = false;
            }
            base.SetVisibleCore(value);
            if (Modal)
                giveBackModalOwners(value);
        }

        /// <summary>
        /// On Windows hiding a modal form ends its ShowDialog and enables the forms it disabled again. Mono enables them (and
        /// drops the form from its modal list) only in OnFormClosed, so a dialog that hides itself instead of closing would
        /// leave its owner disabled: do here what that OnFormClosed does. When the dialog is shown, only the hidden forms
        /// are given back: Windows disables just the visible windows, while Mono sets every open form's Enabled to false,
        /// so a pooled order window filled in while the dialog is up would read its buttons as disabled.
        /// </summary>
        private void giveBackModalOwners(bool hiddenOnly)
        {
            var disabled = typeof(Form).GetField("disabled_by_showdialog", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(this) as ArrayList;
            if (disabled == null)
                return;
            foreach (Form form in disabled.ToArray())
            {
                if (hiddenOnly && form.Visible)
                    continue;
                form.Enabled = true;
                disabled.Remove(form);
            }
            if (!hiddenOnly)
                (typeof(Form).GetField("modal_dialogs", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null) as ArrayList)?.Remove(this);
        }

        /// <summary>
        /// A form nothing disposes (the program's modal dialogs) is finalised on the finaliser thread, where Mono's
        /// Form.Dispose detaches it from its owner and lays that out with fonts already finalised, and the program ends.
        /// A finaliser has nothing of its own to release here (the window goes with its NativeWindow): only Dispose()
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                base.Dispose(true);
        }

        /// <summary>
        /// Mono maps the window of a form inside another control (TopLevel false) when it first gets a size after having
        /// none, and mapping raises OnVisibleChanged, which sets the form's bounds and maps it again, without end (a table
        /// board covering the whole main window squeezes the list views to no width, then gives it back). A call that
        /// comes while the same Visible is being raised tells nothing new: it is skipped.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (m_visibleChanging == Visible)
                return;
            bool? outer = m_visibleChanging;
            m_visibleChanging = Visible;
            try
            {
                base.OnVisibleChanged(e);
            }
            finally
            {
                m_visibleChanging = outer;
            }
        }

        /// <summary>Mono raises this when Opacity is set on a form that has its handle.</summary>
        protected override void OnStyleChanged(EventArgs e)
        {
            base.OnStyleChanged(e);
            if (m_shown && Visible != Opacity > 0)
                base.SetVisibleCore(Opacity > 0);
        }
    }

    public partial class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles m_borderStyle = BorderStyles.Default;
        private Image m_contentImage;
        private ContentAlignment m_contentImageAlignment = ContentAlignment.MiddleCenter;

        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public new BorderStyles BorderStyle
        {
            get => m_borderStyle;
            set
            {
                m_borderStyle = value;
                PerformLayout();
                Invalidate();
            }
        }

        public Image ContentImage
        {
            get => m_contentImage;
            set { m_contentImage = value; Invalidate(); }
        }

        public ContentAlignment ContentImageAlignment
        {
            get => m_contentImageAlignment;
            set { m_contentImageAlignment = value; Invalidate(); }
        }

        internal bool HasBorder => m_borderStyle != BorderStyles.NoBorder;

        public override Rectangle DisplayRectangle
        {
            get
            {
                var rect = base.DisplayRectangle;
                if (HasBorder)
                    rect.Inflate(-1, -1);
                return rect;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_contentImage != null)
                e.Graphics.DrawImage(m_contentImage, AlignImage(m_contentImage.Size, ClientRectangle, m_contentImageAlignment));
            if (HasBorder)
            {
                Color color = Appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : Appearance.BorderColor;
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, color, ButtonBorderStyle.Solid);
            }
        }

        internal static Rectangle AlignImage(Size size, Rectangle area, ContentAlignment alignment)
        {
            int x = area.X, y = area.Y;
            switch (alignment)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter: x = area.X + (area.Width - size.Width) / 2; break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight: x = area.Right - size.Width; break;
            }
            switch (alignment)
            {
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight: y = area.Y + (area.Height - size.Height) / 2; break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight: y = area.Bottom - size.Height; break;
            }
            return new Rectangle(new Point(x, y), size);
        }
    }

    public partial class GroupControl : PanelControl
    {
        private int CaptionHeight => Font.Height + 8;

        public GroupControl()
        {
            base.BorderStyle = BorderStyles.Simple;
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                var rect = base.DisplayRectangle;
                int caption = CaptionHeight;
                return new Rectangle(rect.X, rect.Y + caption, rect.Width, Math.Max(0, rect.Height - caption));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            using (var brush = new SolidBrush(SystemColors.ControlLight))
                e.Graphics.FillRectangle(brush, caption);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, caption.Bottom - 1, caption.Right, caption.Bottom - 1);
            var textArea = new Rectangle(6, 0, Math.Max(0, caption.Width - 12), caption.Height);
            TextRenderer.DrawText(e.Graphics, Text, Appearance.GetFont(Font), textArea, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : Appearance.BorderColor, ButtonBorderStyle.Solid);
        }
    }

    public partial class VScrollBar : System.Windows.Forms.VScrollBar
    {
        /// <summary>Clamped to Minimum..Maximum (LargeChange considered) instead of throwing.</summary>
        public new int Value
        {
            get => base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Math.Max(Minimum, Maximum - LargeChange + 1), value));
        }
    }

    public partial class ListBoxControl : ListBox, ISupportInitialize
    {
        public int ItemCount => Items.Count;

        /// <summary>The selected item's value (the item itself when the list has no data source / ValueMember).</summary>
        public new object SelectedValue
        {
            get => DataSource != null && !string.IsNullOrEmpty(ValueMember) ? base.SelectedValue : SelectedItem;
            set
            {
                if (DataSource != null && !string.IsNullOrEmpty(ValueMember))
                    base.SelectedValue = value;
                else
                    SelectedIndex = value == null ? -1 : Items.IndexOf(value);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
