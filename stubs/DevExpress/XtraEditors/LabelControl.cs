// Stand-in for DevExpress WinForms (DevExpress.XtraEditors): LabelControl, a Label painted from its Appearance
// (font, colours, text alignment, border colour), sized by AutoSizeMode, with an optional image (ImageOptions).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public partial class LabelControlImageOptions
    {
        private Image m_image;
        private ContentAlignment m_alignment = ContentAlignment.MiddleLeft;

        internal event EventHandler Changed;

        public Image Image { get => m_image; set { m_image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ContentAlignment Alignment { get => m_alignment; set { m_alignment = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public partial class LabelControl : Label
    {
        private LabelAutoSizeMode m_autoSizeMode = LabelAutoSizeMode.Default;
        private BorderStyles m_borderStyle = BorderStyles.Default;

        /// <summary>
        /// This stub derives from the WinForms Label and copies Appearance onto the Label's own
        /// properties, while the DevExpress LabelControl derives from the library's base control
        /// and paints itself from its skin.
        /// </summary>
        public LabelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
            ImageOptions.Changed += (s, e) => { Image = ImageOptions.Image; ImageAlign = ImageOptions.Alignment; };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();

        public LabelAutoSizeMode AutoSizeMode
        {
            get => m_autoSizeMode;
            set
            {
                m_autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        public new BorderStyles BorderStyle
        {
            get => m_borderStyle;
            set
            {
                m_borderStyle = value;
                ApplyBorder();
            }
        }

        private void ApplyBorder()
        {
            bool border = m_borderStyle != BorderStyles.Default && m_borderStyle != BorderStyles.NoBorder;
            // A coloured border is painted in OnPaint; otherwise the Label's own single line.
            base.BorderStyle = border && Appearance.BorderColor.IsEmpty ? (m_borderStyle == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle) : System.Windows.Forms.BorderStyle.None;
            Invalidate();
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            var options = Appearance.TextOptions;
            if (options.HAlignment != HorzAlignment.Default || options.VAlignment != VertAlignment.Default)
                TextAlign = ToContentAlignment(options.HAlignment, options.VAlignment);
            ApplyBorder();
            FitHeight();
        }

        private static ContentAlignment ToContentAlignment(HorzAlignment h, VertAlignment v)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Center ? 1 : v == VertAlignment.Bottom ? 2 : v == VertAlignment.Top ? 0 : 0;
            ContentAlignment[,] table =
            {
                { ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight },
                { ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight },
                { ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight },
            };
            return table[row, col];
        }

        // Vertical: the width stays, the height follows the wrapped text.
        private void FitHeight()
        {
            if (m_autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0)
                return;
            var size = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue), TextFormatFlags.WordBreak);
            int height = size.Height + Padding.Vertical + (base.BorderStyle == System.Windows.Forms.BorderStyle.None ? 0 : 2);
            if (Height != height)
                Height = height;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_borderStyle != BorderStyles.Default && m_borderStyle != BorderStyles.NoBorder && !Appearance.BorderColor.IsEmpty)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Appearance.BorderColor, ButtonBorderStyle.Solid);
        }
    }
}
