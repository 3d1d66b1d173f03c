// Stand-in for DevExpress WinForms (DevExpress.Utils): FlyoutPanel (a panel hidden until ShowPopup, then shown
// anchored on its OwnerControl), FlyoutPanelControl (its content), their options and PeekFormButton (a button of the
// flyout's button panel; a click on it closes the flyout).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.ButtonsPanelControl;

namespace DevExpress.Utils
{
    public partial class FlyoutPanelOptions
    {
        public PopupToolWindowAnchor AnchorType { get; set; } = PopupToolWindowAnchor.Top;
        /// <summary>
        /// The animation type is stored but never read, so the panel appears at once in this stub;
        /// DevExpress animates the flyout with the chosen effect.
        /// </summary>
        public PopupToolWindowAnimation AnimationType { get; set; } = PopupToolWindowAnimation.Slide;
        public int HorzIndent { get; set; }
        public int VertIndent { get; set; }
    }

    public partial class FlyoutPanelButtonOptions
    {
        public int ButtonPanelHeight { get; set; } = 28;
        public BaseButtonCollection Buttons { get; } = new BaseButtonCollection();
        public bool ShowButtonPanel { get; set; }
    }

    public partial class PeekFormButton : IBaseButton
    {
        /// <summary>
        /// Only the caption, visibility, image options, enabled state and UseCaption are kept. The
        /// style, tooltip, group index, supertip, checked state, UseImage, tag, visible index and
        /// side are ignored here, while DevExpress keeps them on the button.
        /// </summary>
        public PeekFormButton(string caption, bool visible, ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style,
            string toolTip, int groupIndex, bool enabled, object superTip, bool useCaption, bool @checked, bool useImage, object tag,
            int visibleIndex, bool isLeft)
        {
            Caption = caption ?? "";
            Visible = visible;
            ImageOptions = imageOptions ?? new ButtonImageOptions();
            Enabled = enabled;
            UseCaption = useCaption;
        }

        internal string Caption { get; }
        internal bool Visible { get; }
        internal ButtonImageOptions ImageOptions { get; }
        internal bool Enabled { get; }
        internal bool UseCaption { get; }
    }

    public partial class FlyoutPanel : Panel, ISupportInitialize
    {
        private Control m_ownerControl;

        public FlyoutPanel()
        {
            Visible = false;
            BorderStyle = BorderStyle.FixedSingle;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public FlyoutPanelButtonOptions OptionsButtonPanel { get; } = new FlyoutPanelButtonOptions();

        public Control OwnerControl
        {
            get => m_ownerControl;
            set
            {
                if (m_ownerControl != null)
                    m_ownerControl.Resize -= OnOwnerResize;
                m_ownerControl = value;
                if (m_ownerControl != null)
                    m_ownerControl.Resize += OnOwnerResize;
            }
        }

        public bool IsPopupOpen { get; private set; }

        public void ShowPopup()
        {
            var owner = m_ownerControl ?? Parent;
            if (owner != null && Parent != owner)
                owner.Controls.Add(this);
            PlaceOnOwner();
            IsPopupOpen = true;
            Visible = true;
            BringToFront();
        }

        public void HidePopup()
        {
            IsPopupOpen = false;
            Visible = false;
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit()
        {
            if (!IsPopupOpen)
                Visible = false;
        }

        private void OnOwnerResize(object sender, EventArgs e)
        {
            if (IsPopupOpen)
                PlaceOnOwner();
        }

        private void PlaceOnOwner()
        {
            var parent = Parent;
            if (parent == null)
                return;
            Rectangle area = parent.ClientRectangle;
            if (m_ownerControl != null && m_ownerControl != parent && parent.IsHandleCreated && m_ownerControl.IsHandleCreated)
                area = parent.RectangleToClient(m_ownerControl.RectangleToScreen(m_ownerControl.ClientRectangle));
            int h = Options.HorzIndent, v = Options.VertIndent;
            int left = area.Left + h, right = area.Right - Width - h, centerX = area.Left + (area.Width - Width) / 2;
            int top = area.Top + v, bottom = area.Bottom - Height - v, centerY = area.Top + (area.Height - Height) / 2;
            switch (Options.AnchorType)
            {
                case PopupToolWindowAnchor.Manual: return;
                case PopupToolWindowAnchor.Top: Location = new Point(centerX, top); break;
                case PopupToolWindowAnchor.Bottom: Location = new Point(centerX, bottom); break;
                case PopupToolWindowAnchor.Left: Location = new Point(left, centerY); break;
                case PopupToolWindowAnchor.Right: Location = new Point(right, centerY); break;
                case PopupToolWindowAnchor.TopLeft: Location = new Point(left, top); break;
                case PopupToolWindowAnchor.TopRight: Location = new Point(right, top); break;
                case PopupToolWindowAnchor.BottomLeft: Location = new Point(left, bottom); break;
                case PopupToolWindowAnchor.BottomRight: Location = new Point(right, bottom); break;
                default: Location = new Point(centerX, centerY); break;
            }
        }

        // The button panel: a band along the top holding the buttons' images, right-aligned.
        private Rectangle[] GetButtonBounds(out PeekFormButton[] buttons)
        {
            var list = new System.Collections.Generic.List<PeekFormButton>();
            foreach (var b in OptionsButtonPanel.Buttons)
                if (b is PeekFormButton peek && peek.Visible)
                    list.Add(peek);
            buttons = list.ToArray();
            var bounds = new Rectangle[buttons.Length];
            int band = Math.Max(OptionsButtonPanel.ButtonPanelHeight, 16);
            int x = ClientSize.Width - 4;
            for (int i = 0; i < buttons.Length; i++)
            {
                var image = buttons[i].ImageOptions.Image;
                int w = image != null ? Math.Min(image.Width, band - 4) : band - 8;
                int hgt = image != null ? Math.Min(image.Height, band - 4) : band - 8;
                x -= w + 4;
                bounds[i] = new Rectangle(x, (band - hgt) / 2, w, hgt);
            }
            return bounds;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!OptionsButtonPanel.ShowButtonPanel)
                return;
            var bounds = GetButtonBounds(out var buttons);
            for (int i = 0; i < buttons.Length; i++)
            {
                var image = buttons[i].ImageOptions.Image;
                if (image != null)
                    e.Graphics.DrawImage(image, bounds[i]);
                else if (buttons[i].UseCaption && buttons[i].Caption.Length > 0)
                    TextRenderer.DrawText(e.Graphics, buttons[i].Caption, Font, bounds[i], ForeColor);
                else
                    ControlPaint.DrawCaptionButton(e.Graphics, bounds[i], CaptionButton.Close, ButtonState.Flat);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!OptionsButtonPanel.ShowButtonPanel)
                return;
            var bounds = GetButtonBounds(out var buttons);
            for (int i = 0; i < buttons.Length; i++)
                if (buttons[i].Enabled && bounds[i].Contains(e.Location))
                {
                    // In this stub a click on any enabled button hides the flyout. DevExpress
                    // raises the FlyoutPanel ButtonClick event instead and leaves hiding the panel
                    // to the handler.
                    HidePopup();
                    return;
                }
        }
    }

    public partial class FlyoutPanelControl : Panel, ISupportInitialize
    {
        public FlyoutPanel FlyoutPanel { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
