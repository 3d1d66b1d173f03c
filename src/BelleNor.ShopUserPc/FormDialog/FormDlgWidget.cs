/*
 * Keeps a small borderless window on the desktop that can be dragged by any of its panels or
 * labels and that brings the main form back on double-click. Mouse events from the nine child
 * controls are re-raised as the form's own mouse events, so whatever the form does with them also
 * happens over the children. The window is placed once, near the bottom-right corner of the
 * primary screen's working area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    //-------------------------------------------------------------
    // 기능 : 메인폼이 최소화되면 바탕화면에 떠 있는 작은 위젯.
    //        오늘 주문의 대기/운행/완료 건수를 보여준다. (값은 FormMain.RefreshWidgetOrderCount 가 채운다)
    //        더블클릭하면 메인폼을 원래 크기로 되돌린다. 끌어서 옮길 수 있다.
    //-------------------------------------------------------------
    public partial class FormDlgWidget : FormDlgBase
    {
        private FormMain m_form_main = null;
        /// <summary>
        /// Set after the first placement, so later OnShown calls keep the position the user dragged
        /// the window to.
        /// </summary>
        private bool m_is_located = false;

        public FormDlgWidget(FormMain _parent)
        {
            InitializeComponent();
            setBaseFormBorderNone(null, null, DLG_TYPE.TYPE_NORMAL);
            // Manual start position makes Windows keep the Location that OnShown assigns.
            this.StartPosition = FormStartPosition.Manual;

            m_form_main = _parent;

            // 라벨 위에서도 창을 끌고, 더블클릭으로 메인폼 복원
            foreach (Control ctrl in new Control[] { panel_wait, panel_running, panel_complete,
                                                     label_wait_title, label_running_title, label_complete_title,
                                                     label_wait_count, label_running_count, label_complete_count })
            {
                ctrl.MouseDown += child_MouseDown;
                ctrl.MouseMove += child_MouseMove;
                ctrl.MouseUp += child_MouseUp;
                ctrl.DoubleClick += child_DoubleClick;
            }
        }

        //-------------------------------------------------------------
        // 기능 : 처음 보일 때 작업영역 오른쪽 아래에 놓는다.
        //-------------------------------------------------------------
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (m_is_located)
                return;

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Leaves a 20-pixel margin. For example, a working area ending at 1920 by 1040 and a
            // 200 by 100 widget give (1700, 920).
            this.Location = new Point(area.Right - this.Width - 20, area.Bottom - this.Height - 20);
            m_is_located = true;
        }

        private void restoreMainForm()
        {
            // Does nothing if there is no main form or it has been disposed.
            if (null == m_form_main || m_form_main.IsDisposed)
                return;

            // Restores the state stored in m_cur_window_state rather than forcing Normal, then
            // brings the form to the front.
            m_form_main.WindowState = m_form_main.m_cur_window_state;
            m_form_main.Activate();
        }

        #region 자식 컨트롤 이벤트 → 폼으로 전달
        private void child_MouseDown(object sender, MouseEventArgs e)
        {
            Control ctrl = (Control)sender;
            // Converts the click point to form coordinates by adding the child's Left and Top. For
            // example, (5, 4) on a control at Left 10, Top 30 becomes (15, 34).
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, ctrl.Left + e.X, ctrl.Top + e.Y, e.Delta));
        }

        private void child_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        private void child_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        private void child_DoubleClick(object sender, EventArgs e)
        {
            restoreMainForm();
        }
        #endregion

        private void FormDlgWidget_DoubleClick(object sender, EventArgs e)
        {
            restoreMainForm();
        }
    }
}
