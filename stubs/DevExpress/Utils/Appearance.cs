// Stand-in for DevExpress WinForms (DevExpress.Utils appearance): colours, font, image and text options of a
// control or of a part of one. Never null where DevExpress has it; owners listen to Changed and paint with it.
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public partial class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        public StringFormat GetStringFormat()
        {
            var format = new StringFormat
            {
                Alignment = ToStringAlignment(HAlignment),
                LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter
            };
            if (WordWrap != WordWrap.Wrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            return format;
        }

        public static StringAlignment ToStringAlignment(HorzAlignment alignment)
        {
            return alignment == HorzAlignment.Center ? StringAlignment.Center : alignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
        }

        public static ContentAlignment ToContentAlignment(HorzAlignment alignment)
        {
            return alignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : alignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }

        public static System.Windows.Forms.HorizontalAlignment ToHorizontalAlignment(HorzAlignment alignment)
        {
            return alignment == HorzAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
                : alignment == HorzAlignment.Far ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;
        }
    }

    public partial class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable formattable)
                return formattable.ToString(FormatString, null);
            return Convert.ToString(value);
        }
    }

    public partial class AppearanceObject
    {
        private Color m_backColor = Color.Empty, m_backColor2 = Color.Empty, m_borderColor = Color.Empty, m_foreColor = Color.Empty;
        private Font m_font;
        private FontStyle m_fontStyleDelta = FontStyle.Regular;
        private Image m_image;

        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor { get => m_backColor; set { m_backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get => m_backColor2; set { m_backColor2 = value; OnChanged(); } }
        public Color BorderColor { get => m_borderColor; set { m_borderColor = value; Options.UseBorderColor = true; OnChanged(); } }
        public Color ForeColor { get => m_foreColor; set { m_foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get => m_font ?? System.Windows.Forms.Control.DefaultFont; set { m_font = value; Options.UseFont = true; OnChanged(); } }
        public FontStyle FontStyleDelta { get => m_fontStyleDelta; set { m_fontStyleDelta = value; OnChanged(); } }
        public Image Image { get => m_image; set { m_image = value; Options.UseImage = true; OnChanged(); } }

        /// <summary>True when a font was set on this appearance (not only the default one).</summary>
        public bool HasFont => m_font != null || m_fontStyleDelta != FontStyle.Regular;

        /// <summary>The font to paint with: the set font, or the given one, with FontStyleDelta added.</summary>
        public Font GetFont(Font fallback)
        {
            var font = m_font ?? fallback ?? System.Windows.Forms.Control.DefaultFont;
            return m_fontStyleDelta == FontStyle.Regular ? font : new Font(font, font.Style | m_fontStyleDelta);
        }

        public void Assign(AppearanceObject source)
        {
            if (source == null)
                return;
            m_backColor = source.m_backColor;
            m_backColor2 = source.m_backColor2;
            m_borderColor = source.m_borderColor;
            m_foreColor = source.m_foreColor;
            m_font = source.m_font;
            m_fontStyleDelta = source.m_fontStyleDelta;
            m_image = source.m_image;
            Options.UseBackColor = source.Options.UseBackColor;
            Options.UseBorderColor = source.Options.UseBorderColor;
            Options.UseFont = source.Options.UseFont;
            Options.UseForeColor = source.Options.UseForeColor;
            Options.UseImage = source.Options.UseImage;
            Options.UseTextOptions = source.Options.UseTextOptions;
            TextOptions.HAlignment = source.TextOptions.HAlignment;
            TextOptions.VAlignment = source.TextOptions.VAlignment;
            TextOptions.WordWrap = source.TextOptions.WordWrap;
            OnChanged();
        }

        /// <summary>Applies the colours and font that were set to a WinForms control.</summary>
        public void ApplyTo(System.Windows.Forms.Control control)
        {
            if (control == null)
                return;
            if (!m_backColor.IsEmpty)
                control.BackColor = m_backColor;
            if (!m_foreColor.IsEmpty)
                control.ForeColor = m_foreColor;
            if (HasFont)
                control.Font = GetFont(control.Font);
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var brush = new SolidBrush(m_foreColor.IsEmpty ? SystemColors.ControlText : m_foreColor))
            using (var format = TextOptions.GetStringFormat())
                cache.Graphics.DrawString(text ?? "", GetFont(null), brush, bounds, format);
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public partial class GraphicsCache
    {
        public Graphics Graphics { get; }

        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }
    }
}
