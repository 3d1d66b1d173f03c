// Stand-in for DevExpress WinForms (DevExpress.Utils): ToolTipController. It watches the mouse over the controls
// attached to it (e.g. GridControl.ToolTipController), asks GetActiveObjectInfo what is under the pointer and shows
// the answer in a WinForms ToolTip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public partial class ToolTipControlInfo
    {
        public ToolTipControlInfo(object @object, string text)
        {
            Object = @object;
            Text = text;
        }

        internal object Object { get; }
        internal string Text { get; }
    }

    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        internal ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public partial class ToolTipController : Component
    {
        private ToolTip m_toolTip;
        private Control m_shownOn;
        private object m_shownObject;
        private string m_shownText;

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>Asks GetActiveObjectInfo about the point and shows or hides the hint accordingly.</summary>
        internal void ProcessMouseMove(Control control, Point position)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
            GetActiveObjectInfo?.Invoke(this, args);
            var info = args.Info;
            if (info == null || string.IsNullOrEmpty(info.Text))
            {
                HideHint();
                return;
            }
            if (m_shownOn == control && Equals(m_shownObject, info.Object) && m_shownText == info.Text)
                return;
            HideHint();
            if (m_toolTip == null)
                m_toolTip = new ToolTip { ShowAlways = true };
            m_shownOn = control;
            m_shownObject = info.Object;
            m_shownText = info.Text;
            // The hint shows at once, because ToolTip.Show skips the ToolTip delays. DevExpress
            // waits for the controller's InitialDelay before it shows the hint.
            m_toolTip.Show(info.Text, control, position.X + 12, position.Y + 18);
        }

        private void HideHint()
        {
            if (m_toolTip != null && m_shownOn != null && !m_shownOn.IsDisposed)
                m_toolTip.Hide(m_shownOn);
            m_shownOn = null;
            m_shownObject = null;
            m_shownText = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_toolTip?.Dispose();
                m_toolTip = null;
            }
            base.Dispose(disposing);
        }
    }
}
