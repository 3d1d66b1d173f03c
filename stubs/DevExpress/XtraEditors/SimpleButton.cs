// Stand-in for DevExpress WinForms (DevExpress.XtraEditors): SimpleButton (a Button painted from its Appearance,
// with per-state images from Appearance/AppearanceHovered/AppearancePressed/AppearanceDisabled and the glyph of
// ImageOptions), CheckButton (a toggling SimpleButton, exclusive within its GroupIndex) and their enums.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public partial class SimpleButtonImageOptions
    {
        private Image m_image;
        private ImageLocation m_location;
        private ImageAlignToText m_imageToTextAlignment;

        internal event EventHandler Changed;

        /// <summary>
        /// Nothing in this class reads this, so the glyph is drawn untinted; in DevExpress, True
        /// tints the glyph with the skin's text colour.
        /// </summary>
        public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
        public Image Image { get => m_image; set { m_image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageLocation Location { get => m_location; set { m_location = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageAlignToText ImageToTextAlignment { get => m_imageToTextAlignment; set { m_imageToTextAlignment = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public partial class SimpleButton : Button
    {
        private BorderStyles m_buttonStyle = BorderStyles.Default;
        private bool m_allowFocus = true;
        private bool m_hovered, m_pressed;
        private readonly Color m_defaultBackColor;

        /// <summary>
        /// This stub derives from the WinForms Button, and UpdateLook copies the appearances onto
        /// its properties, while the DevExpress SimpleButton derives from the library's own base
        /// control and is painted by its skin.
        /// </summary>
        public SimpleButton()
        {
            m_defaultBackColor = BackColor;
            BackgroundImageLayout = ImageLayout.Stretch;
            // Like DevExpress, the caption is drawn clipped in a button lower than a line of text: Mono's TextBoxControl
            // flag (a line limit) would draw none in a button of 21 pixels or less.
            var textFlags = typeof(ButtonBase).GetField("text_format_flags", BindingFlags.NonPublic | BindingFlags.Instance);
            textFlags?.SetValue(this, (TextFormatFlags)textFlags.GetValue(this) & ~TextFormatFlags.TextBoxControl);
            Appearance.Changed += (s, e) => UpdateLook();
            AppearanceHovered.Changed += (s, e) => UpdateLook();
            AppearancePressed.Changed += (s, e) => UpdateLook();
            AppearanceDisabled.Changed += (s, e) => UpdateLook();
            ImageOptions.Changed += (s, e) => UpdateLook();
            UpdateLook();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        /// <summary>
        /// UpdateLook never consults this object, so skin or style settings made through it change
        /// nothing here, unlike DevExpress, where the button paints from its LookAndFeel.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public BorderStyles ButtonStyle
        {
            get => m_buttonStyle;
            set { m_buttonStyle = value; UpdateLook(); }
        }

        public bool AllowFocus
        {
            get => m_allowFocus;
            set
            {
                m_allowFocus = value;
                SetStyle(ControlStyles.Selectable, value);
            }
        }

        /// <summary>True while the button shows as pressed (mouse held down, or a checked CheckButton).</summary>
        internal virtual bool ShowsPressed => m_pressed && m_hovered;

        internal void UpdateLook()
        {
            // Colours and font of the normal appearance.
            if (!Appearance.BackColor.IsEmpty)
            {
                BackColor = Appearance.BackColor;
                UseVisualStyleBackColor = false;
            }
            else if (BackColor != m_defaultBackColor && !ShowsPressed)
                BackColor = m_defaultBackColor;
            if (!Appearance.ForeColor.IsEmpty)
                ForeColor = Appearance.ForeColor;
            if (Appearance.HasFont)
                Font = Appearance.GetFont(Font);
            if (Appearance.TextOptions.HAlignment != HorzAlignment.Default)
                TextAlign = TextOptions.ToContentAlignment(Appearance.TextOptions.HAlignment);

            // Border style.
            switch (m_buttonStyle)
            {
                case BorderStyles.NoBorder:
                    FlatStyle = FlatStyle.Flat;
                    FlatAppearance.BorderSize = 0;
                    FlatAppearance.MouseOverBackColor = BackColor;
                    FlatAppearance.MouseDownBackColor = BackColor;
                    break;
                case BorderStyles.Simple:
                case BorderStyles.Flat:
                case BorderStyles.UltraFlat:
                case BorderStyles.HotFlat:
                    FlatStyle = FlatStyle.Flat;
                    FlatAppearance.BorderSize = 1;
                    FlatAppearance.BorderColor = Appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : Appearance.BorderColor;
                    break;
                default:
                    FlatStyle = FlatStyle.Standard;
                    break;
            }

            // The state image (a whole-button picture) goes to the background, the glyph to Image.
            BackgroundImage = GetStateImage();
            Image = ImageOptions.Image;
            if (Image != null)
            {
                ImageAlign = ToContentAlignment(ImageOptions.Location);
                TextImageRelation = GetTextImageRelation();
            }
            Invalidate();
        }

        private Image GetStateImage()
        {
            Image normal = Appearance.Image;
            if (!Enabled)
                return AppearanceDisabled.Image ?? normal;
            if (ShowsPressed)
                return AppearancePressed.Image ?? AppearanceHovered.Image ?? normal;
            if (m_hovered)
                return AppearanceHovered.Image ?? normal;
            return normal;
        }

        private TextImageRelation GetTextImageRelation()
        {
            if (string.IsNullOrEmpty(Text))
                return TextImageRelation.Overlay;
            switch (ImageOptions.ImageToTextAlignment)
            {
                case ImageAlignToText.TopLeft:
                case ImageAlignToText.TopCenter:
                case ImageAlignToText.TopRight: return TextImageRelation.ImageAboveText;
                case ImageAlignToText.BottomLeft:
                case ImageAlignToText.BottomCenter:
                case ImageAlignToText.BottomRight: return TextImageRelation.TextAboveImage;
                case ImageAlignToText.LeftTop:
                case ImageAlignToText.LeftCenter:
                case ImageAlignToText.LeftBottom: return TextImageRelation.ImageBeforeText;
                case ImageAlignToText.RightTop:
                case ImageAlignToText.RightCenter:
                case ImageAlignToText.RightBottom: return TextImageRelation.TextBeforeImage;
            }
            switch (ImageOptions.Location)
            {
                case ImageLocation.TopCenter:
                case ImageLocation.TopLeft:
                case ImageLocation.TopRight: return TextImageRelation.ImageAboveText;
                case ImageLocation.BottomCenter:
                case ImageLocation.BottomLeft:
                case ImageLocation.BottomRight: return TextImageRelation.TextAboveImage;
                case ImageLocation.MiddleRight: return TextImageRelation.TextBeforeImage;
                case ImageLocation.MiddleCenter: return TextImageRelation.Overlay;
                default: return TextImageRelation.ImageBeforeText;
            }
        }

        private static ContentAlignment ToContentAlignment(ImageLocation location)
        {
            switch (location)
            {
                case ImageLocation.TopCenter: return ContentAlignment.TopCenter;
                case ImageLocation.TopLeft: return ContentAlignment.TopLeft;
                case ImageLocation.TopRight: return ContentAlignment.TopRight;
                case ImageLocation.MiddleLeft: return ContentAlignment.MiddleLeft;
                case ImageLocation.MiddleRight: return ContentAlignment.MiddleRight;
                case ImageLocation.BottomCenter: return ContentAlignment.BottomCenter;
                case ImageLocation.BottomLeft: return ContentAlignment.BottomLeft;
                case ImageLocation.BottomRight: return ContentAlignment.BottomRight;
                default: return ContentAlignment.MiddleCenter;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_hovered = true;
            UpdateLook();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_hovered = false;
            UpdateLook();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left)
            {
                m_pressed = true;
                m_hovered = true;
                UpdateLook();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            m_pressed = false;
            UpdateLook();
            base.OnMouseUp(mevent);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateLook();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Image != null)
                TextImageRelation = GetTextImageRelation();
        }

        protected override bool ShowFocusCues => m_allowFocus && base.ShowFocusCues && ShowFocusRectangleCore;

        internal virtual bool ShowFocusRectangleCore => true;
    }

    public partial class CheckButton : SimpleButton
    {
        private bool m_checked;
        private int m_groupIndex = -1;

        public bool AllowAllUnchecked { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; } = DefaultBoolean.Default;

        public bool Checked
        {
            get => m_checked;
            set
            {
                if (m_checked == value)
                    return;
                m_checked = value;
                if (value)
                    UncheckGroup();
                UpdateLook();
            }
        }

        public int GroupIndex
        {
            get => m_groupIndex;
            set
            {
                m_groupIndex = value;
                if (m_checked)
                    UncheckGroup();
            }
        }

        internal override bool ShowsPressed => m_checked || base.ShowsPressed;

        internal override bool ShowFocusRectangleCore => ShowFocusRectangle != DefaultBoolean.False;

        private void UncheckGroup()
        {
            if (m_groupIndex < 0 || Parent == null)
                return;
            foreach (Control sibling in Parent.Controls)
                if (sibling != this && sibling is CheckButton other && other.m_groupIndex == m_groupIndex)
                    other.Checked = false;
        }

        protected override void OnClick(EventArgs e)
        {
            if (m_groupIndex < 0)
                Checked = !m_checked;
            else if (!m_checked)
                Checked = true;
            else if (AllowAllUnchecked)
                Checked = false;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (m_checked && BackgroundImage == null)
            {
                // A checked button without a state picture: a sunken frame and a tint mark the state.
                using (var tint = new SolidBrush(Color.FromArgb(40, SystemColors.Highlight)))
                    pevent.Graphics.FillRectangle(tint, ClientRectangle);
                // The checked state is drawn here as a tint and a sunken frame, whereas DevExpress
                // draws a checked CheckButton with the pressed look of its skin.
                ControlPaint.DrawBorder3D(pevent.Graphics, ClientRectangle, Border3DStyle.Sunken);
            }
        }
    }
}
