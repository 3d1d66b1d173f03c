/*
 * Shows the order list returned by csp_Order_WaitCallList for one shop, optionally including
 * shared shops, in a grid. It is loaded once in OnLoad, reloaded by a 10-second timer that runs
 * until the form closes, and also reloaded by the refresh button. Each load rebinds the grid,
 * keeps the scroll position, and counts rows as waiting or running by comparing state_cd with
 * ORDER_STATE_4. Two grid events turn raw values into display text and color each row by its
 * state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    //-------------------------------------------------------------
    // 기능 : 실시간 배차 현황 (운행현황).
    //        대리점(공유 시 같은 상위 대리점 전체)의 오늘 배차대기/운행 주문을 보여주고 주기적으로 갱신한다.
    //        대리점 운영설정 WAIT_CALL_LIST_ENABLE 일 때 메인폼에서 연다.
    //-------------------------------------------------------------
    public partial class FormDlgWaitCallList : FormDlgBase
    {
        // 자동 갱신 주기 (초)
        private const int REFRESH_INTERVAL_SEC = 10;

        /// <summary>
        /// Both values are fixed at construction and sent unchanged on every reload.
        /// </summary>
        private int m_shop_id = 0;
        private bool m_is_with_share = false;

        public FormDlgWaitCallList(Form _parent, int _shop_id, bool _is_with_share)
        {
            InitializeComponent();
            setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);
            // Manual placement keeps whatever Location the form is given instead of centering it
            // automatically.
            this.StartPosition = FormStartPosition.Manual;

            m_shop_id = _shop_id;
            m_is_with_share = _is_with_share;

            initView();
        }

        private void initView()
        {
            this.Text = m_is_with_share ? "실시간 배차 현황 (공유 대리점 포함)" : "실시간 배차 현황";

            KnDevexpressFunc.gridviewSetCommonStyle(gridControl, Font);
            gridView.OptionsView.ColumnAutoWidth = true;

            KnDevexpressFunc.gridviewColumnClearAll(gridView);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "상태", "state_cd", 70, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "가맹점", "shop_name", 130, true, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "접수시간", "call_datetime", 70, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "경과", "elapsed_min", 60, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "요청", "shop_request_time", 60, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "도착지", "arv_locate_short", 200, true, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "거리", "locate_distance", 60, true, HorzAlignment.Far, true, false);
            // Kept as a non-visible column; RowStyle reads is_my_shop straight from the DataRow.
            KnDevexpressFunc.gridviewColumnAdd(gridView, "내 가맹점", "is_my_shop", 1, false, HorzAlignment.Center, true, false);

            gridView.OptionsView.ShowFooter = true;
            // The footer shows the row count under the shop name column.
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView, "shop_name", SummaryItemType.Count, "{0:#,##0} 건");
        }

        //-------------------------------------------------------------
        // 기능 : 서버에서 배차대기/운행 목록을 읽는다.
        //-------------------------------------------------------------
        private void loadReportControlData()
        {
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    // If the connection cannot be opened, the grid and the counter keep their
                    // previous contents.
                    if (!conn.openDB())
                        return;

                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", m_shop_id);
                    conn.addParameter("is_with_share", m_is_with_share ? 1 : 0);
                    DataTable dt = conn.execDatatableProcedure("csp_Order_WaitCallList");
                    if (null == dt)
                        return;

                    // Rebinding would reset the scroll position, so the top row is saved and
                    // restored; each timer tick leaves the user's view where it was.
                    int top_row = gridView.TopRowIndex;
                    gridControl.SetDataSourceAllowNullAndReadOnly(dt);
                    gridView.TopRowIndex = top_row;

                    int wait_count = 0, running_count = 0;
                    foreach (DataRow row in dt.Rows)
                    {
                        int state_cd = KnUtil.parseInt32(row["state_cd"].ToString());
                        // A state at or above ORDER_STATE_4 counts as running; any lower state
                        // counts as waiting.
                        if ((int)ObjOrder.STATE_TYPE.ORDER_STATE_4 <= state_cd)
                            running_count++;
                        else
                            wait_count++;
                    }
                    // The time stamp records when the last successful load finished.
                    ctr_lbl_count.Text = string.Format("배차대기 {0}건 / 운행 {1}건   ({2:HH:mm:ss} 기준)", wait_count, running_count, DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported without stopping the timer, so the next tick tries again.
                AppCore.detectException(ex.Message);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The first load happens at once, so the grid is not empty for the first 10 seconds.
            loadReportControlData();

            // 10 seconds × 1000 = 10000 ms between ticks.
            timer_refresh.Interval = REFRESH_INTERVAL_SEC * 1000;
            timer_refresh.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The timer is stopped first, so no tick queries the server while the form is closing.
            timer_refresh.Stop();
            base.OnFormClosing(e);
        }

        private void timer_refresh_Tick(object sender, EventArgs e)
        {
            // No database query runs while the form is hidden.
            if (!this.Visible)
                return;
            loadReportControlData();
        }

        private void ctr_btn_refresh_Click(object sender, EventArgs e)
        {
            loadReportControlData();
        }

        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Null and DBNull cells keep the grid's default text.
            if (null == e.Value || DBNull.Value == e.Value)
                return;
            try
            {
                switch (e.Column.FieldName)
                {
                    case "state_cd":
                        e.DisplayText = ObjOrder.getStateString(KnUtil.parseInt32(e.Value.ToString()));
                        break;
                    case "call_datetime":
                        {
                            DateTime dt = KnUtil.parseDateTime(e.Value);
                            // Only hour and minute are shown, for example "14:05" for 14:05:33; a
                            // parse result of DateTime.MinValue is shown as "-".
                            e.DisplayText = (DateTime.MinValue == dt) ? "-" : dt.ToString("HH:mm");
                        }
                        break;
                    case "elapsed_min":
                    case "shop_request_time":
                        // Whole minutes with a suffix, for example 12 becomes "12분".
                        e.DisplayText = string.Format("{0}분", KnUtil.parseInt32(e.Value.ToString()));
                        break;
                    case "locate_distance":
                        // The stored number is divided by 1000 and shown with one decimal, for
                        // example 2340 becomes "2.3km".
                        e.DisplayText = string.Format("{0:0.0}km", KnUtil.parseInt32(e.Value.ToString()) / 1000.0);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On a formatting error the cell keeps its default text and the message is logged.
                KnLog.writeLog(ex.Message);
            }
        }

        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative handles do not belong to data rows, so they get no state color.
            if (0 > e.RowHandle)
                return;
            DataRow row = gridView.GetDataRow(e.RowHandle);
            if (null == row)
                return;
            try
            {
                Color color = ObjOrder.getStateColor(KnUtil.parseInt32(row["state_cd"].ToString()), true);
                // Color.Empty means the state has no color of its own, so the default background
                // stays.
                if (Color.Empty != color)
                    e.Appearance.BackColor = color;

                // 내 가맹점 주문은 글자색으로 구분
                if (1 == KnUtil.parseInt32(row["is_my_shop"].ToString()))
                    e.Appearance.ForeColor = Color.FromArgb(0x1E, 0x5A, 0xC8);
            }
            catch (Exception ex)
            {
                KnLog.writeLog(ex.Message);
            }
        }
    }
}
