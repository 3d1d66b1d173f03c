// Stand-in for DevExpress WinForms (DevExpress.XtraBars.Alerter): AlertControl shows a small topmost window (AlertForm)
// with caption, text and image at the bottom right of the screen for AutoFormDelay ms; a click on it raises AlertClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormShowingEffect { FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);
    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);

    public partial class AlertClickEventArgs : EventArgs
    {
        internal AlertClickEventArgs(AlertInfo info, AlertForm form)
        {
            Info = info;
            AlertForm = form;
        }

        public AlertForm AlertForm { get; }
        public AlertInfo Info { get; }
    }

    public partial class AlertFormEventArgs : EventArgs
    {
        internal AlertFormEventArgs(AlertForm form)
        {
            AlertForm = form;
        }

        public AlertForm AlertForm { get; }
    }

    public partial class AlertInfo
    {
        internal AlertInfo(string caption, string text, Image image, object tag)
        {
            Caption = caption ?? "";
            Text = text ?? "";
            Image = image;
            Tag = tag;
        }

        internal string Caption { get; }
        internal string Text { get; }
        internal Image Image { get; }
        public object Tag { get; }
    }

    public partial class AlertForm : Form
    {
        private readonly Timer m_timer = new Timer();
        private readonly bool m_autoClose;

        internal AlertForm(AlertControl control, AlertInfo info)
        {
            Info = info;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = SystemColors.Info;
            Size = new Size(300, 100);
            Text = info.Caption;

            var close = new Label { Text = "×", Dock = DockStyle.Right, Width = 20, TextAlign = ContentAlignment.TopCenter, Cursor = Cursors.Hand };
            close.Click += (s, e) => Close();
            var caption = new Label { Text = info.Caption, Dock = DockStyle.Top, Height = 22, Font = new Font(Font, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
            var text = new Label { Text = info.Text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.TopLeft, AutoEllipsis = true };
            AppearanceObject appearance = control.AppearanceText;
            if (appearance.HasFont)
                text.Font = appearance.GetFont(text.Font);
            if (appearance.Options.UseForeColor && appearance.ForeColor.A == 255)
                text.ForeColor = appearance.ForeColor;
            var picture = new PictureBox { Image = info.Image, Dock = DockStyle.Left, Width = info.Image != null ? Math.Min(info.Image.Width + 8, 72) : 0, SizeMode = PictureBoxSizeMode.CenterImage };
            Controls.Add(text);
            Controls.Add(picture);
            Controls.Add(caption);
            Controls.Add(close);
            Padding = new Padding(6);

            foreach (Control part in new Control[] { caption, text, picture })
                part.Click += (s, e) => control.OnFormClick(this);
            Click += (s, e) => control.OnFormClick(this);

            if (control.AutoFormDelay > 0)
            {
                m_autoClose = true;
                m_timer.Interval = control.AutoFormDelay;
                m_timer.Tick += (s, e) => { m_timer.Stop(); Close(); };
            }
        }

        internal AlertInfo Info { get; }

        protected override bool ShowWithoutActivation => true;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (m_autoClose)
                m_timer.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_timer.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class AlertControl : Component
    {
        public event AlertClickEventHandler AlertClick;
        public event AlertFormEventHandler BeforeFormShow;

        public AlertControl() { }

        public AlertControl(IContainer container) : this()
        {
            container?.Add(this);
        }

        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        public int AutoFormDelay { get; set; } = 7000;
        /// <summary>
        /// The effect is stored but never applied, so the alert window appears without animation in
        /// this stub. DevExpress plays the chosen showing effect.
        /// </summary>
        public AlertFormShowingEffect FormShowingEffect { get; set; } = AlertFormShowingEffect.FadeIn;
        public bool ShowToolTips { get; set; } = true;

        /// <summary>Shows an alert window; Info.Tag of the AlertClick event is the given tag.</summary>
        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image, object tag)
        {
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
            {
                owner.BeginInvoke((MethodInvoker)(() => Show(owner, caption, text, hotTrackedText, image, tag)));
                return;
            }
            // hotTrackedText is not passed on, so the window always shows text. DevExpress shows
            // hotTrackedText in its place while the pointer is over the text.
            var form = new AlertForm(this, new AlertInfo(caption, text, image, tag));
            BeforeFormShow?.Invoke(this, new AlertFormEventArgs(form));
            Rectangle area = owner != null ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
            int stacked = 0;
            foreach (Form open in Application.OpenForms)
                if (open is AlertForm && open.Visible)
                    stacked += open.Height + 4;
            form.Location = new Point(area.Right - form.Width - 8, Math.Max(area.Top, area.Bottom - form.Height - 8 - stacked));
            form.Show();
        }

        internal void OnFormClick(AlertForm form)
        {
            AlertClick?.Invoke(this, new AlertClickEventArgs(form.Info, form));
        }
    }
}
