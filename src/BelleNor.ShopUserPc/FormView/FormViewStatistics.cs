/*
 * Shows the logged-in shop's order statistics for a chosen date range on two tab pages: daily
 * totals and per-customer orders. The constructor builds both grids and sets the range from the
 * first of the current month to today; each quick-range button resets the range and searches.
 * searchData checks the range and loads the selected page's grid, so changing tabs or showing the
 * view starts a new search. Both queries go through loadFromDB, which sends the login key, shop id
 * and a whole-day datetime range to a stored procedure. Selecting the CRM page also restarts the
 * session with the CRM timeout.
 */
using System;
using System.Data;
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

namespace BelleNor.ShopUserPc.FormView
{
    //-------------------------------------------------------------
    // 기능 : 매출통계 탭 (메인폼 리본 페이지 2)
    //        조회기간 동안 가맹점 주문의 일자별 건수/금액과
    //        고객(전화번호)별 주문 내역(CRM)을 보여준다.
    //-------------------------------------------------------------
    public partial class FormViewStatistics : FormViewBase
    {
        // 조회 가능한 최대 기간 (일)
        private const int MAX_SEARCH_DAYS = 92;

        public FormViewStatistics(FormMain _parent)
        {
            InitializeComponent();

            setBaseFormData(_parent, VIEW_TYPE.STATISTICS);

            initView();

            // AddDays(1 - Day) gives the first of the month: on the 17th it goes back 16 days. No
            // search runs here; VisibleChanged starts it once the view is shown.
            setSearchPeriod(DateTime.Today.AddDays(1 - DateTime.Today.Day), DateTime.Today);
        }

        //-------------------------------------------------------------
        // 기능 : 고객정보(CRM) 페이지가 보이고 있는지 여부.
        //        메인폼은 이때 세션 타임아웃을 CRM 타임아웃으로 바꾼다.
        //-------------------------------------------------------------
        public bool IsCrmPageActivated
        {
            get
            {
                // searchData and the tab handler branch on this to pick the CRM or the daily
                // query.
                return (ctr_tab_statistics.SelectedTabPage == ctr_tab_page_crm);
            }
        }

        #region 초기화
        private void initView()
        {
            // 일자별 매출
            KnDevexpressFunc.gridviewSetCommonStyle(gridControl_daily, Font);
            gridView_daily.OptionsView.ColumnAutoWidth = true;
            KnDevexpressFunc.gridviewColumnClearAll(gridView_daily);
            KnDevexpressFunc.gridviewColumnAdd(gridView_daily, "일자", "stat_date", 120, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_daily, "전체건수", "order_count", 90, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_daily, "완료건수", "complete_count", 90, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_daily, "진행건수", "running_count", 90, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_daily, "취소건수", "cancel_count", 90, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_daily, "주문금액", "customer_cost", 130, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_daily, "현금", "customer_cost_cash", 110, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_daily, "카드", "customer_cost_card", 110, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_daily, "선결제", "customer_cost_prepaid", 110, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_daily, "배달비", "shop_cost", 130, true, HorzAlignment.Far, true, false);

            gridView_daily.OptionsView.ShowFooter = true;
            foreach (string field_name in new string[] { "order_count", "complete_count", "running_count", "cancel_count",
                                                         "customer_cost", "customer_cost_cash", "customer_cost_card",
                                                         "customer_cost_prepaid", "shop_cost" })
            {
                // Each count and amount column gets a summed footer over the whole range.
                KnDevexpressFunc.gridviewViewSummaryAdd(gridView_daily, field_name, SummaryItemType.Sum, "{0:#,##0}");
            }

            // 고객별 주문 (CRM)
            KnDevexpressFunc.gridviewSetCommonStyle(gridControl_crm, Font);
            gridView_crm.OptionsView.ColumnAutoWidth = true;
            KnDevexpressFunc.gridviewColumnClearAll(gridView_crm);
            KnDevexpressFunc.gridviewColumnAdd(gridView_crm, "전화번호", "arv_person_tel_num", 130, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_crm, "최근 배달지", "arv_locate_address", 260, true, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_crm, "상세주소", "arv_locate_alternative_address", 160, true, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_crm, "주문건수", "order_count", 80, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_crm, "주문금액", "customer_cost", 110, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_crm, "첫 주문", "first_order_datetime", 140, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView_crm, "최근 주문", "last_order_datetime", 140, true, HorzAlignment.Center, true, false);

            gridView_crm.OptionsView.ShowFooter = true;
            // Counting the phone column gives the number of customers listed.
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView_crm, "arv_person_tel_num", SummaryItemType.Count, "{0:#,##0} 명");
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView_crm, "order_count", SummaryItemType.Sum, "{0:#,##0}");
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView_crm, "customer_cost", SummaryItemType.Sum, "{0:#,##0}");
        }

        /// <summary>
        /// Time of day is dropped so both pickers hold whole days.
        /// </summary>
        private void setSearchPeriod(DateTime _from, DateTime _to)
        {
            ctr_date_from.Value = _from.Date;
            ctr_date_to.Value = _to.Date;
        }
        #endregion

        #region 조회
        //-------------------------------------------------------------
        // 기능 : 조회기간을 확인하고 선택된 페이지의 목록을 읽는다.
        //-------------------------------------------------------------
        private void searchData()
        {
            DateTime date_from = ctr_date_from.Value.Date;
            DateTime date_to = ctr_date_to.Value.Date;

            // A reversed range is refused before any query runs.
            if (date_from > date_to)
            {
                KnDevexpressFunc.showMessage("조회 시작일이 종료일보다 늦습니다.", MessageBoxIcon.Warning);
                return;
            }
            // The range counts both end days: first to last of a 31-day month is 30 + 1 = 31; Jan
            // 1 to Apr 2 in a non-leap year gives 91 + 1 = 92 and passes, one more day is refused.
            if (MAX_SEARCH_DAYS < (date_to - date_from).TotalDays + 1)
            {
                KnDevexpressFunc.showMessage(string.Format("조회기간은 최대 {0}일 입니다.", MAX_SEARCH_DAYS), MessageBoxIcon.Warning);
                return;
            }

            // Only the selected page is loaded; the other grid keeps whatever it showed before.
            if (IsCrmPageActivated)
                loadCustomerList(date_from, date_to);
            else
                loadDailyList(date_from, date_to);
        }

        private void loadDailyList(DateTime _from, DateTime _to)
        {
            DataTable dt = loadFromDB("csp_Order_Statistics_List", _from, _to);
            if (null == dt)
                return;

            gridControl_daily.SetDataSourceAllowNullAndReadOnly(dt);
            // The day count is the number of rows returned, not the length of the range.
            ctr_lbl_summary.Text = string.Format("{0:yyyy-MM-dd} ~ {1:yyyy-MM-dd} : {2}일", _from, _to, dt.Rows.Count);
        }

        private void loadCustomerList(DateTime _from, DateTime _to)
        {
            // On a null result the grid and the summary label keep their earlier contents.
            DataTable dt = loadFromDB("csp_Order_Statistics_CustomerList", _from, _to);
            if (null == dt)
                return;

            gridControl_crm.SetDataSourceAllowNullAndReadOnly(dt);
            // The customer count is the number of rows the procedure returned.
            ctr_lbl_summary.Text = string.Format("{0:yyyy-MM-dd} ~ {1:yyyy-MM-dd} : 고객 {2}명", _from, _to, dt.Rows.Count);
        }

        private DataTable loadFromDB(string _procedure_name, DateTime _from, DateTime _to)
        {
            // The wait cursor is reset in finally, including when opening the connection fails.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (!conn.openDB())
                        return null;

                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    // The start is midnight of the first day.
                    conn.addParameter("from_datetime", _from.Date.ToString("yyyy-MM-dd HH:mm:ss"));
                    // The end is the last second of the end day, one day later minus one second,
                    // so orders placed late that day are included.
                    conn.addParameter("to_datetime", _to.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));

                    return conn.execDatatableProcedure(_procedure_name);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and null is returned, so the callers leave their grids
                // unchanged.
                AppCore.detectException(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            return null;
        }
        #endregion

        #region 이벤트
        private void ctr_btn_search_Click(object sender, EventArgs e)
        {
            searchData();
        }

        private void ctr_btn_today_Click(object sender, EventArgs e)
        {
            setSearchPeriod(DateTime.Today, DateTime.Today);
            searchData();
        }

        private void ctr_btn_week_Click(object sender, EventArgs e)
        {
            // Today minus 6 days gives a 7-day range including today.
            setSearchPeriod(DateTime.Today.AddDays(-6), DateTime.Today);
            searchData();
        }

        private void ctr_btn_month_Click(object sender, EventArgs e)
        {
            // Same first-of-month range the constructor sets.
            setSearchPeriod(DateTime.Today.AddDays(1 - DateTime.Today.Day), DateTime.Today);
            searchData();
        }

        private void ctr_tab_statistics_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // CRM 페이지로 바뀌면 고객정보 화면이므로 세션을 새로 시작한다. (메인폼이 CRM 타임아웃을 적용)
            if (IsCrmPageActivated)
            {
                // ?. skips the call when there is no session manager; failures are only logged so
                // the search below still runs.
                try
                {
                    AppCore.Instance.SessionManager?.Initialize(AppCore.Instance.LoginUserObj.m_crm_timeout);
                }
                catch (Exception ex)
                {
                    KnLog.writeLog(ex.Message);
                }
            }
            // Every tab change reloads the newly selected page for the current range.
            searchData();
        }

        private void FormViewStatistics_VisibleChanged(object sender, EventArgs e)
        {
            // Becoming visible reloads the data; hiding does not.
            if (this.Visible)
                searchData();
        }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Null and DBNull cells keep their default text.
            if (null == e.Value || DBNull.Value == e.Value)
                return;
            try
            {
                switch (e.Column.FieldName)
                {
                    case "stat_date":
                        {
                            DateTime dt = KnUtil.parseDateTime(e.Value);
                            // ddd adds the short day name in the current culture.
                            e.DisplayText = (DateTime.MinValue == dt) ? "" : dt.ToString("yyyy-MM-dd (ddd)");
                        }
                        break;
                    case "first_order_datetime":
                    case "last_order_datetime":
                        {
                            DateTime dt = KnUtil.parseDateTime(e.Value);
                            // A value that parses to DateTime.MinValue is shown blank.
                            e.DisplayText = (DateTime.MinValue == dt) ? "" : dt.ToString("yyyy-MM-dd HH:mm");
                        }
                        break;
                    case "arv_person_tel_num":
                        e.DisplayText = KnUtil.formatTelNumber(e.Value.ToString());
                        break;
                    case "order_count":
                    case "complete_count":
                    case "running_count":
                    case "cancel_count":
                    case "customer_cost":
                    case "customer_cost_cash":
                    case "customer_cost_card":
                    case "customer_cost_prepaid":
                    case "shop_cost":
                        // Counts and amounts share one path: the text is parsed to long and shown
                        // with formatMoney.
                        e.DisplayText = KnUtil.formatMoney(KnUtil.parseInt64(e.Value.ToString()));
                        break;
                }
            }
            catch (Exception ex)
            {
                // A formatting error is logged and the cell keeps its default text.
                KnLog.writeLog(ex.Message);
            }
        }
        #endregion
    }
}
