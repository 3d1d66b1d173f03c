/*
 * Shows today's caller-ID records in a grid, loading them from a stored procedure when the form is
 * built. One DataTable is the grid's data source, and every swap or edit of it is done under
 * m_lock_datasource. Updates pushed from other threads are moved onto the UI thread, then either
 * update the row with the same nid or insert a new row at the top, and focus it. Display handlers
 * format the time, number and order columns, and the row indicator counts upward from the bottom.
 * Left double-clicking a row passes its number to the main form's call-order dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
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
    // 기능 : 오늘의 전화수신(CID) 목록.
    //        FormViewCallList 의 아래쪽 패널에 자식폼(TopLevel = false)으로 들어가며,
    //        행을 더블클릭하면 그 번호로 전화주문 접수창을 연다.
    //-------------------------------------------------------------
    public partial class FormViewCIDList : FormDlgBase
    {
        /// <summary>
        /// Shared by loadReportControlData, getGridViewDataSource and onCallbackCallOrderAdd, so
        /// that rebinding the table and editing its rows do not overlap.
        /// </summary>
        private object m_lock_datasource = new object();

        public FormViewCIDList(Form _parent)
        {
            InitializeComponent();
            setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);

            initView();

            loadReportControlData();
        }

        private void initView()
        {
            KnDevexpressFunc.gridviewSetCommonStyle(gridControl, Font);
            gridView.OptionsView.ColumnAutoWidth = true;
            gridView.OptionsView.ShowIndicator = true;
            gridView.IndicatorWidth = 50;

            KnDevexpressFunc.gridviewColumnClearAll(gridView);
            // nid is the key that onCallbackCallOrderAdd uses with Select and LocateByValue.
            KnDevexpressFunc.gridviewColumnAdd(gridView, "번호", "nid", 1, false, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "수신시간", "reg_datetime", 90, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "전화번호", "caller_id", 130, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "회선", "caller_line", 60, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "고객정보", "caller_customer_info", 400, true, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "주문", "caller_order_id", 90, true, HorzAlignment.Center, true, false);

            gridView.OptionsView.ShowFooter = true;
            // The footer counts caller_id values. For example, 12 rows show as "12 건".
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView, "caller_id", SummaryItemType.Count, "{0:#,##0} 건");
        }

        //-------------------------------------------------------------
        // 기능 : 목록을 초기화 하고 서버의 오늘 수신 목록을 가져와서 그리드에 출력한다.
        //-------------------------------------------------------------
        public void loadReportControlData()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    // On a failed open or a null result, the grid keeps whatever it already
                    // showed, and finally still resets the cursor.
                    if (!conn.openDB())
                        return;

                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    DataTable dt = conn.execDatatableProcedure("csp_Shop_Cid_List_Today");
                    if (null == dt)
                        return;

                    lock (m_lock_datasource)
                    {
                        // Runs the same schema step as getGridViewDataSource, so a table from
                        // either path has the same shape before it is bound.
                        ObjShopCid.makeTableSchema(ref dt);
                        gridControl.SetDataSourceAllowNullAndReadOnly(dt);
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private DataTable getGridViewDataSource()
        {
            // Returns the bound table. If nothing is bound yet, for example after a failed load,
            // it binds an empty table with the schema, so callbacks always have a table to insert
            // into.
            lock (m_lock_datasource)
            {
                DataTable dt = gridControl.DataSource as DataTable;
                if (null != dt)
                    return dt;

                dt = new DataTable();
                ObjShopCid.makeTableSchema(ref dt);
                gridControl.SetDataSourceAllowNullAndReadOnly(dt);
                return dt;
            }
        }

        //-------------------------------------------------------------
        // 기능 : 전화주문 접수창에서 수신 정보가 바뀌었을 때의 콜백 (행 추가/갱신 후 포커스)
        //-------------------------------------------------------------
        public void onCallbackCallOrderAdd(DLG_TYPE _who, ObjShopCid _obj)
        {
            // Null objects and nid values of 0 or less are dropped before any thread switch.
            if (null == _obj || 0 >= _obj.nid)
                return;

            // A call from a worker thread queues itself on the UI thread with the same arguments
            // and returns at once.
            if (this.IsHandleCreated && this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate () { onCallbackCallOrderAdd(_who, _obj); }));
                return;
            }

            try
            {
                // A shop_id of 0 is accepted. A record for another shop is skipped; for example,
                // with login shop 7, shop 9 is ignored.
                if (0 != _obj.shop_id && AppCore.Instance.LoginUserShopID != _obj.shop_id)
                    return;

                DataTable dt = getGridViewDataSource();
                lock (m_lock_datasource)
                {
                    // If a row with this nid exists, it is updated in place. Otherwise a new row
                    // goes to index 0, so the newest record is at the top.
                    DataRow[] rows = dt.Select(string.Format("nid = {0}", _obj.nid));
                    DataRow row = (0 < rows.Length) ? rows[0] : dt.NewRow();
                    ObjShopCid.setTableData(ref row, _obj);
                    if (0 == rows.Length)
                        dt.Rows.InsertAt(row, 0);
                }

                // LocateByValue returns a negative handle when the row is not visible in the view,
                // and in that case focus is left unchanged.
                int row_handle = gridView.LocateByValue("nid", _obj.nid);
                if (0 <= row_handle)
                    gridView.FocusedRowHandle = row_handle;
            }
            catch (Exception ex)
            {
                KnLog.writeLog(string.Format("cid list add error: {0}", ex.Message));
            }
        }

        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Reacts only to a left double-click on a data row. Negative handles belong to
            // non-data rows.
            if (MouseButtons.Left != e.Button || 2 != e.Clicks || 0 > e.RowHandle)
                return;

            DataRow row = gridView.GetDataRow(e.RowHandle);
            if (null == row)
                return;

            string caller_id = row["caller_id"].ToString();
            // A DBNull number turns into an empty string here and gets this message.
            if (string.IsNullOrEmpty(caller_id))
            {
                KnDevexpressFunc.showMessage("전화번호가 없는 수신입니다.", MessageBoxIcon.Information);
                return;
            }
            // The null-conditional call skips the dialog when no main form is registered.
            AppCore.Instance.Mainform?.showDlgCallOrder(caller_id);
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
                    case "reg_datetime":
                        {
                            DateTime dt = KnUtil.parseDateTime(e.Value);
                            // A parse result of MinValue shows "-". Otherwise only the time is
                            // shown, for example 14:05:09.
                            e.DisplayText = (DateTime.MinValue == dt) ? "-" : dt.ToString("HH:mm:ss");
                        }
                        break;
                    case "caller_id":
                        e.DisplayText = KnUtil.formatTelNumber(e.Value.ToString());
                        break;
                    case "caller_order_id":
                        // Only a positive order id shows "[주문등록]". A value of 0 or one that cannot
                        // be parsed shows a blank.
                        e.DisplayText = (0 < KnUtil.parseInt64(e.Value.ToString())) ? "[주문등록]" : "";
                        break;
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(ex.Message);
            }
        }

        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.Kind == IndicatorKind.Row && e.RowHandle >= 0)
            {
                e.Info.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                // Numbers rows from the bottom. With 5 rows, handle 0 shows 5 and handle 4 shows
                // 1, so the newest row at the top has the highest number.
                e.Info.DisplayText = (gridView.RowCount - e.RowHandle).ToString();
            }
        }
    }
}
