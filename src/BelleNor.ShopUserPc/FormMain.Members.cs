using System;
using System.Data;
using System.Windows.Forms;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.FormPopup;

namespace BelleNor.ShopUserPc
{
    //-------------------------------------------------------------
    // FormMain 의 여러 조각이 함께 쓰는 형식과 멤버
    //-------------------------------------------------------------
    public partial class FormMain
    {
        /// <summary>
        /// 메인폼 구동 상태 : None(시작 전) → Init(첫 타이머 틱에서 기본 데이터 로딩) → Running(주기 처리)
        /// </summary>
        public enum FORM_MODE
        {
            None = 0,
            Init,
            Running,
        }

        /// <summary>
        /// 메인 리본 탭 (값 = 리본 페이지 순서)
        /// </summary>
        public enum FORM_MAIN_TAB
        {
            DeliveryOrder = 0,  // 배차 (배달 접수 목록)
            CallOrder = 1,      // 호출 (전화 주문 목록)
        }

        /// <summary>
        /// 메인폼이 직접 재생하는 알림음 종류
        /// </summary>
        public enum PLAY_SOUND_TYPE
        {
            Message,                // 관리자 메세지
            Notice,                 // 공지사항
            PickupTimeChange,       // 픽업시각 변경
            ExtraCostInfoChange,    // 할증정보 변경
        }

        /// <summary>
        /// 알림음 사용 설정을 목록 화면에 전달 (화면 설정 변경시)
        /// </summary>
        public delegate void SendUseSound(
            bool isOrderRunSound
            , bool isOrderStateChangeSound
            , bool isOrderInfoChangeSound
            , bool isOrderUpdateSound
            , bool isOrderState2Sound
            , bool isOrderState4Sound
            , bool isOrderState5Sound
            , bool isOrderState6Sound
            , bool isOrderState7Sound);

        //-------------------------------------------------------------
        // 기능 : 최소화 위젯의 대기 / 진행 / 완료 건수를 오늘 배달 목록으로 갱신한다.
        //-------------------------------------------------------------
        public void RefreshWidgetOrderCount()
        {
            // This is checked before marshalling because BeginInvoke on a disposed form throws.
            if (this.IsDisposed || this.Disposing)
                return;

            // This is called from worker threads as well. The refresh is queued to the UI thread
            // without waiting, and it is dropped when the window handle does not exist yet.
            if (this.InvokeRequired)
            {
                if (this.IsHandleCreated)
                    this.BeginInvoke(new MethodInvoker(RefreshWidgetOrderCount));
                return;
            }

            if (null == m_form_delivery_list)
                return;

            int wait_count = 0;
            int running_count = 0;
            int complete_count = 0;

            DataTable data_table = m_form_delivery_list.getGridViewDataSource();
            if (null != data_table)
            {
                foreach (DataRow row in data_table.Rows)
                {
                    // Reading a field of a deleted row throws, so deleted and detached rows are
                    // left out of all three counts.
                    if (DataRowState.Deleted == row.RowState || DataRowState.Detached == row.RowState)
                        continue;

                    int state_cd = KnUtil.parseInt32(Convert.ToString(row["state_cd"]));
                    // A state code found in none of the three arrays is not counted. A code listed
                    // in more than one array counts only in the first match, checked in wait,
                    // running, complete order.
                    if (0 <= Array.IndexOf(WaitingOrderStateCodes, state_cd))
                        wait_count++;
                    else if (0 <= Array.IndexOf(RunningOrderStateCodes, state_cd))
                        running_count++;
                    else if (0 <= Array.IndexOf(CompleteOrderStateCodes, state_cd))
                        complete_count++;
                }
            }

            // A disposed widget is cleared before WidgetDialog is read, so the property gets null
            // instead of a disposed form.
            if (null != _widgetDialog && _widgetDialog.IsDisposed)
                _widgetDialog = null;

            FormDlgWidget widget = WidgetDialog;
            widget.label_wait_count.Text = wait_count.ToString();
            widget.label_running_count.Text = running_count.ToString();
            widget.label_complete_count.Text = complete_count.ToString();
        }

        //-------------------------------------------------------------
        // 기능 : 확인할 때까지 닫히지 않는(고정) 메세지 알림을 띄운다.
        //        (메세지 종류 3 : 상세 고정 메세지, 시스템 메세지)
        //-------------------------------------------------------------
        private void showRecvMessageDetailPin(string _title, string _body)
        {
            if (this.IsDisposed)
                return;

            if (this.IsWindowMinimized)
                Utility.KnFlashWindow.Flash(this, 5);

            // The sound plays on a pool thread, so the popup below does not wait for playback.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                playSound(PLAY_SOUND_TYPE.Message);
            });

            // A null body is shown as an empty string, with surrounding whitespace trimmed.
            FormPopupNotify.Show(this, (_body ?? "").Trim(), _title, 0);
        }
    }
}
