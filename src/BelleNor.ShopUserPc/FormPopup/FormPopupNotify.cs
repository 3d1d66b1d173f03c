/*
 * Shows small always-on-top notification windows that stack upward from the bottom-right corner of
 * the working area, on the screen that holds the owner form. Show moves the call onto the owner's
 * thread when needed, fills in the window, adds it to the static list shared by all popups,
 * restacks the list and then displays it. A popup closes when its timer ticks, when Escape is
 * pressed or when a button is clicked. OnFormClosed removes it from the list and restacks the
 * others so they drop down into the gap. While the pointer is over the message, the close timer is
 * paused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelleNor.ShopUserPc.AppMain;

namespace BelleNor.ShopUserPc.FormPopup
{
    //-------------------------------------------------------------
    // 기능 : 화면 오른쪽 아래에 잠시 떠 있다가 사라지는 알림창.
    //        여러 개가 뜨면 위로 쌓아서 표시한다.
    //        표시 시간(ms)이 0 이하이면 사용자가 닫을 때까지 고정 표시한다.
    //-------------------------------------------------------------
    public partial class FormPopupNotify : XtraForm
    {
        /// <summary>
        /// Gap in pixels between stacked popups, and between a popup and the right and bottom edges
        /// of the working area.
        /// </summary>
        private const int POPUP_MARGIN = 6;

        // 현재 떠 있는 알림창 (아래에서 위 순서)
        private static readonly List<FormPopupNotify> s_list_open_popup = new List<FormPopupNotify>();

        /// <summary>
        /// Auto-close timer; it is started only when the duration is positive, so fixed popups
        /// never tick.
        /// </summary>
        private readonly Timer m_timer_close = new Timer();
        /// <summary>
        /// Screen captured when the popup is shown; relocateOpenPopups reads it and falls back to
        /// the primary screen when it is null.
        /// </summary>
        private Screen m_screen = null;

        public FormPopupNotify()
        {
            InitializeComponent();

            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.KeyPreview = true;

            m_timer_close.Tick += timer_close_Tick;
        }

        //-------------------------------------------------------------
        // 기능 : 알림창을 띄운다.
        //        _owner : 위치 기준 메인폼 (null 이면 기본 화면)
        //        _message : 본문, _caption : 제목, _duration_ms : 표시 시간 (0 이하 = 닫을 때까지)
        //-------------------------------------------------------------
        public static void Show(FormMain _owner, string _message, string _caption, int _duration_ms)
        {
            // BeginInvoke needs a window handle, so if the owner has no handle yet, the popup is
            // built directly on the calling thread.
            if ((null != _owner) && _owner.IsHandleCreated && _owner.InvokeRequired)
            {
                // Re-enters Show on the owner's thread and returns at once, so the popup appears
                // asynchronously.
                _owner.BeginInvoke(new MethodInvoker(delegate () { Show(_owner, _message, _caption, _duration_ms); }));
                return;
            }

            FormPopupNotify popup = new FormPopupNotify();
            popup.setNotifyData(_owner, _message, _caption, _duration_ms);

            // The popup is added before restacking so it takes the top slot, and it is positioned
            // before Show so it appears in place.
            s_list_open_popup.Add(popup);
            relocateOpenPopups();

            popup.Show();
        }

        private void setNotifyData(FormMain _owner, string _message, string _caption, int _duration_ms)
        {
            m_screen = ((null != _owner) && (false == _owner.IsDisposed)) ? Screen.FromControl(_owner) : Screen.PrimaryScreen;

            label_title.Text = string.IsNullOrWhiteSpace(_caption) ? "알림" : _caption;
            // CRLF is first turned into LF and then every LF into Environment.NewLine, so both
            // line-ending styles render as line breaks; "a\nb\r\nc" becomes "a\r\nb\r\nc" on
            // Windows.
            memo_message.Text = (_message ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            label_recv_datetime.Text = AppCore.Instance.LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss");

            if (0 < _duration_ms)
            {
                // For example, 5000 closes the popup after 5 seconds unless a hover pauses the
                // timer.
                m_timer_close.Interval = _duration_ms;
                m_timer_close.Start();
            }
            else
            {
                // 고정 알림 : 확인 버튼으로만 닫는다.
                label_title.Text = "[고정] " + label_title.Text;
            }
        }

        //-------------------------------------------------------------
        // 기능 : 떠 있는 알림창을 작업영역 오른쪽 아래부터 위로 쌓는다.
        //-------------------------------------------------------------
        private static void relocateOpenPopups()
        {
            // Offset accumulates from the bottom in list order; with two 100-pixel-high popups,
            // the first gets y = Bottom - 106 and the second gets y = Bottom - 212.
            int offset_y = 0;
            foreach (FormPopupNotify popup in s_list_open_popup)
            {
                Rectangle area = (popup.m_screen ?? Screen.PrimaryScreen).WorkingArea;

                offset_y += popup.Height + POPUP_MARGIN;

                int x = area.Right - popup.Width - POPUP_MARGIN;
                int y = area.Bottom - offset_y;
                // Once the stack reaches the top of the working area, the popups that remain are
                // pinned to the top edge and overlap there.
                if (y < area.Top)
                    y = area.Top;

                popup.Location = new Point(x, y);
            }
        }

        // 활성창을 빼앗지 않고 표시한다.
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The timer is stopped so no tick arrives after closing, and the remaining popups are
            // restacked to close the gap.
            m_timer_close.Stop();
            s_list_open_popup.Remove(this);
            relocateOpenPopups();

            base.OnFormClosed(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the popup, and returning true consumes the key.
            if (Keys.Escape == keyData)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void timer_close_Tick(object sender, EventArgs e)
        {
            m_timer_close.Stop();
            this.Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 마우스가 올라가 있는 동안은 자동으로 닫지 않는다.
        private void memo_message_MouseEnter(object sender, EventArgs e)
        {
            // Pauses only a running timer, and Tag records that the hover paused it, so MouseLeave
            // never starts a timer for a fixed popup.
            if (m_timer_close.Enabled)
            {
                m_timer_close.Stop();
                m_timer_close.Tag = true;
            }
        }

        private void memo_message_MouseLeave(object sender, EventArgs e)
        {
            // Start after Stop begins a fresh full interval, so the popup stays for the whole
            // duration after the pointer leaves.
            if (true.Equals(m_timer_close.Tag))
            {
                m_timer_close.Tag = null;
                m_timer_close.Start();
            }
        }
    }
}
