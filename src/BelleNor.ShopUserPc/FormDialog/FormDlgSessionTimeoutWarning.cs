/*
 * Shows a live countdown of the seconds left before the session times out. The value comes from
 * the session manager and is refreshed once a second by a timer. OnLoad displays the first value
 * before starting the timer, so the label is filled at once rather than after the first tick. OK
 * means the user chose to continue; Cancel means they closed the dialog or the time ran out. Every
 * exit path stops the timer before closing.
 */
using System;
using System.Windows.Forms;


using BelleNor.ShopUserPc.AppMain;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 세션 자동 종료 경고 : 남은 시간 카운트다운, [계속 사용] = OK (세션 연장), [닫기] / 시간 만료 = Cancel
    /// </summary>
    public partial class FormDlgSessionTimeoutWarning : FormDlgBase
    {
        private const int TIMER_TICK_INTERVAL = 1000;

        public FormDlgSessionTimeoutWarning(FormMain _parent)
        {
            InitializeComponent();
            setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            showRemainingTime();
            timer_countdown.Interval = TIMER_TICK_INTERVAL;
            timer_countdown.Start();
        }

        private void timer_countdown_Tick(object sender, EventArgs e)
        {
            showRemainingTime();
        }

        /// <summary>
        /// 남은 시간 표시, 0 이 되면 닫음 (메인 화면이 세션 만료로 종료됨)
        /// </summary>
        private void showRemainingTime()
        {
            int remaining = AppCore.Instance.SessionManager.RemainingTimeoutSeconds;
            // Minutes and seconds come from integer division and remainder, e.g. 125 seconds shows
            // "02:05".
            ctr_lbl_remain_time.Text = string.Format("{0:00}:{1:00}", remaining / 60, remaining % 60);

            // Closing happens inside the same refresh that reads zero or below, so the final tick
            // both paints and dismisses.
            if (remaining <= 0)
            {
                timer_countdown.Stop();
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void CtrlBtn_Continue_Click(object sender, EventArgs e)
        {
            timer_countdown.Stop();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void CtrlBtn_Close_Click(object sender, EventArgs e)
        {
            timer_countdown.Stop();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
