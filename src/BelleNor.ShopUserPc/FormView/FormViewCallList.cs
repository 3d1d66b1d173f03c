/*
 * Lists today's call orders for the logged-in shop in a DevExpress grid and keeps the rows current
 * as single orders change. The constructor builds the embedded caller-ID list in the splitter's
 * second panel, sets up the columns, and loads rows from the stored procedure. SetFormMain then
 * registers the view and puts a column table into the main form's m_call_dt. grid_save reads that
 * table back to apply column visibility and order, then writes the layout to XML. All data-source
 * access goes through getGridViewDataSource and setGridViewDataSource under m_lock_datasource, and
 * onChangeObj either inserts an order at the top or updates its existing row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Properties;

namespace BelleNor.ShopUserPc.FormView
{
    public partial class FormViewCallList : FormViewBase
    {
        /// <summary>
        /// Set once in the constructor; while it stays 0, isShowOrder rejects every order, so
        /// onChangeObj never touches the grid.
        /// </summary>
        int m_login_user_shop_id = 0;
        /// <summary>
        /// Embedded in splitContainer.Panel2, which the designer starts collapsed;
        /// showToggleCIDListWindow shows or hides it, and the sync button reloads it together with
        /// the grid.
        /// </summary>
        public FormDialog.FormViewCIDList m_sub_dlg_cid_list;
        //------------------------------------------------------------------------
        // 기능 : 생성자
        //------------------------------------------------------------------------
        public FormViewCallList()
        {
            // Must run first, because initSubForm adds to splitContainer and initView configures
            // gridView, and both are created here.
            InitializeComponent();

            //-- Login Information
            m_login_user_shop_id = AppCore.Instance.LoginUserShopID;

            // The caller-ID subform is built before the grid is configured and filled.
            initSubForm();

            // false means the saved column layout from the XML file is restored after the columns
            // are rebuilt.
            initView(false);

            // Loads data only after the columns exist, so the bound table's fields match the
            // defined columns.
            loadReportControlData();
        }

        //-------------------------------------------------------------
        // 기능 : 상관 되는 객체를 메인폼을 등록한다.
        //-------------------------------------------------------------
        public void SetFormMain( FormMain _parent )
        {
            // Registers this view with the main form as the call order list before the column
            // table is published.
            setBaseFormData(_parent, VIEW_TYPE.CALL_ORDER_LIST);

            // Publishes the current column layout as a table in
            // AppCore.Instance.Mainform.m_call_dt, which grid_save reads back later.
            grid_call_list();
        }

        /// <summary>
        /// Created on first use in gridView_CustomDrawCell and then reused for each focused-row
        /// line drawn after that.
        /// </summary>
        private Pen m_focus_pen;

        //-------------------------------------------------------------
        // 기능 : 자식폼을 초기화한다.
        //-------------------------------------------------------------
        public void initSubForm()
        {
            m_sub_dlg_cid_list = new FormDialog.FormViewCIDList(null);
            if( null != m_sub_dlg_cid_list ) {
                // A Form has to be made non-top-level before it can be added to another control's
                // Controls collection, as happens below with Panel2.
                m_sub_dlg_cid_list.TopLevel         = false;
                m_sub_dlg_cid_list.FormBorderStyle  = FormBorderStyle.None;
                m_sub_dlg_cid_list.Dock             = DockStyle.Fill;
                // Shown here, but it only becomes visible when Panel2 is expanded.
                m_sub_dlg_cid_list.Show();
            }
            splitContainer.Panel2.Controls.Add(m_sub_dlg_cid_list);
        }

        //-------------------------------------------------------------
        // 기능 : 리포트 폼을 초기화한다.
        //-------------------------------------------------------------
        public void initView( bool bReset )
        {
            var column_view = gridView;
            //-- 가로줄 세로줄 표시
            KnDevexpressFunc.gridviewSetMainStyle(gridControl, Font);
            // The built-in focused cell and row highlight is turned off; gridView_CustomDrawCell
            // instead draws lines above and below the focused or selected row.
            gridView.OptionsSelection.EnableAppearanceHideSelection = true;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;    
            gridView.OptionsSelection.EnableAppearanceFocusedRow = false;     
            gridView.OptionsCustomization.AllowQuickHideColumns = false;
            gridView.FocusRectStyle = DrawFocusRectStyle.None;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsCustomization.AllowSort = true;
            // 
            gridView.OptionsView.ShowIndicator = true; // 행번호 표시 
            // Width in pixels of the indicator column, which holds the countdown row numbers drawn
            // in gridView_CustomDrawRowIndicator.
            gridView.IndicatorWidth = 50;              // 행번호 폭 조정 
            //
            KnDevexpressFunc.gridviewColumnClearAll(gridView);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "전화번호", "caller_id", 130, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "주문금액", "customer_cost", 100, true, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "수신시간", "call_datetime", 80, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "구분", "call_type_cd", 100, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "오더번호", "call_num", 100, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "상태", "call_state_cd", 70, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "배달", "call_state_flag", 100, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "주문메모", "customer_request_memo", 200, true, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "주소", "arv_locate_address", 200, true, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "도착상세", "arv_locate_memo", 300, true, HorzAlignment.Near, true, false);
            
            //
            // 합계를 담당한다.
            gridView.OptionsView.ShowFooter = true;
            // The footer shows the sum of customer_cost; the format "{0:#,##0}" turns 1234567 into
            // 1,234,567.
            KnDevexpressFunc.gridviewViewSummaryAdd(
                gridView,
                "customer_cost",
                SummaryItemType.Sum,
                "{0:#,##0}" );

            // The layout file is Name + ".xml", which is FormViewCallList.xml for this form; a
            // missing or unreadable file is ignored, and the default columns just defined stay in
            // place.
            if (!bReset) {
                try {
                    KnDevexpressFunc.gridviewLayoutRestoreFromXml(gridView, Name + ".xml");
                }
                catch( Exception ) {
                }
            }

            // Any sort restored from the layout is dropped, so rows keep data-source order, with
            // new orders inserted at row 0 by onChangeObj appearing first.
            gridView.ClearSorting();
        }

        //-------------------------------------------------------------
        // 기능 : 목록을 초기화 하고 서버의 내용을 가져와서 그리드에 출력한다.
        //-------------------------------------------------------------
        public void loadReportControlData()
        {
            // The finally block below puts the cursor back even when an early return leaves the
            // method.
            this.Cursor = Cursors.WaitCursor;
            try {
                // Existing rows are cleared first, so a failed open or a null result leaves an
                // empty grid rather than stale rows; getGridViewDataSource supplies an empty
                // schema table if nothing is bound yet.
                getGridViewDataSource().Clear();
                using( var db_server = ModelDBServer.getConnection() ) {
                    if( db_server.openDB() == false ) {
                        return;
                    }
                    //
                    // 프로시저 호출
                    db_server.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    db_server.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    // Today's calls for the logged-in shop, selected by the login key and shop id
                    // passed as parameters.
                    DataTable dataTable = db_server.execDatatableProcedure("csp_ShopCall_List_Today");
                    if( null == dataTable ) {
                        return;
                    }

                    // The returned table replaces the bound source, and from then on onChangeObj
                    // edits and inserts into this table.
                    setGridViewDataSource(dataTable);
                }
            }
            catch (Exception ex) {
                // Only the exception message is passed on to AppCore's handler.
                AppCore.detectException(ex.Message);
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        //-------------------------------------------------------------
        // 기능 : gridview 데이터 리턴
        //-------------------------------------------------------------
        public DataTable getGridViewDataSource()
        {
            // Shares the lock with setGridViewDataSource, so one caller's check-and-create cannot
            // run while another caller rebinds the source.
            lock( m_lock_datasource ) {
                var dataTable = (DataTable)gridControl.DataSource;
                if( null != dataTable ) {
                    return dataTable;
                }

                // With nothing bound yet, an empty table is given the ObjShopCall schema and
                // bound, so callers get a table back instead of null.
                dataTable = new DataTable();
                ObjShopCall.makeTableSchema(ref dataTable);
                gridControl.SetDataSourceAllowNullAndReadOnly(dataTable);
                return dataTable;
            }
        }
        //-------------------------------------------------------------
        // 기능 : gridview 데이터 설정
        //-------------------------------------------------------------
        public void setGridViewDataSource( DataTable dt )
        {
            lock( m_lock_datasource ) {
                // The incoming table goes through the same ObjShopCall schema step as the empty
                // table before it is bound.
                ObjShopCall.makeTableSchema(ref dt);
                gridControl.SetDataSourceAllowNullAndReadOnly(dt);
            }
        }

        //-------------------------------------------------------------
        // 기능 : 폼이 닫힐 때
        //-------------------------------------------------------------
        private void FormView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 프로그램 종료하기 일 때
            if (AppCore.Instance.CurrentAppMode == AppCore.ApplicationLaunchMode.Exit) {
                // The layout is saved here only when the application itself is exiting; a close in
                // any other mode does not write the XML file.
                KnDevexpressFunc.gridviewLayoutSaveToXml(gridView, Name + ".xml");
                e.Cancel = false;
            }
        }

        

        //-------------------------------------------------------------
        // 기능 : 데이터 그리드뷰 셀 데이터 표시
        //------------------------------------------------------------- 
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Returns only when both hold: no row is focused and the sender's type is not exactly
            // GridView.
            if (gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView)) {
                return;
            }
            try {
                var column_name = e.Column.FieldName;
                switch (column_name) {
                    case "call_state_cd":
                        if (e.Value != null) {
                            // The numeric state code is shown as the text that
                            // ObjShopCall.getStateString gives for it.
                            e.DisplayText = ObjShopCall.getStateString(KnUtil.parseInt32(e.Value.ToString()));
                        }
                        break;
                    case "call_state_flag":// 대기중 | 배달요청 | 배차요청 ( 콜center 에서 딜리콜을 하면 플래그 3 임 )
                        if (e.Value != null) {
                            // Any non-zero flag shows "[요청완료]" and zero shows blank; for example,
                            // 3 and 1 both show "[요청완료]".
                            e.DisplayText = KnUtil.parseInt32(e.Value.ToString()) == 0 ? "" : "[요청완료]";
                        }
                        break;
                    case "call_type_cd":
                        if( e.Value != null ) {
                            // Type 0 shows "[매장주문]"; any other value is shown as its raw text.
                            e.DisplayText = KnUtil.parseInt32(e.Value.ToString()) == 0 ? "[매장주문]" : e.Value.ToString();
                        }
                        break;
                    case "call_datetime":
                        if (e.Value != null) {
                            // A value whose text is shorter than 8 characters becomes MinValue and
                            // is shown as "-"; otherwise the cast needs a DateTime and it is shown
                            // as, for example, 14:05:09. A failed cast is caught and logged below.
                            var dt = null == e.Value || 8 > e.Value.ToString().Length ? DateTime.MinValue : (DateTime)e.Value;
                            e.DisplayText = DateTime.MinValue == dt ? "-" : dt.ToString("HH:mm:ss");
                        }
                        break;
                    // These money field names share one formatting branch; customer_cost is the
                    // only one that initView adds to this grid.
                    case "shop_order_fee":
                    case "shop_cost_company_support_amount":
                    case "driver_order_fee"://대행비
                    case "driver_shop_cost_discount_amount":
                    case "customer_cost":
                    case "shop_cost":
                        if (e.Value != null) {
                            // The value is parsed as Int32 and formatted with KnUtil.formatMoney.
                            e.DisplayText = KnUtil.formatMoney(KnUtil.parseInt32(e.Value.ToString()));
                        }
                        break;
                }
            }
            catch (Exception ex) {
                // On error the message is logged and the cell keeps the display text it already
                // had.
                KnLog.writeLog(ex.Message);
            }
        }

        //-------------------------------------------------------------------------
        // 기능    : 주문 목록 색상
        //-------------------------------------------------------------------------
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView)) {
                return;
            }
            try {
                // The cell bounds are widened by 3 pixels on each side so neighbouring cells'
                // lines join into one; for example, a cell at X=100 with width 80 gets a line from
                // 97 to 183, one pixel above the top and at the bottom edge.
                if (gridView.IsRowSelected(e.RowHandle) || gridView.FocusedRowHandle == e.RowHandle) {
                    var r = e.Bounds;
                    r.X -= 3;
                    r.Width += 6;

                    if (null == m_focus_pen) {
                        m_focus_pen = new Pen(Brushes.DimGray);
                    }
                    m_focus_pen.Width = 1.0f;
                    e.Graphics.DrawLine(m_focus_pen, new Point(r.X, r.Y - 1), new Point(r.X + r.Width, r.Y - 1));
                    e.Graphics.DrawLine(m_focus_pen, new Point(r.X, r.Y + r.Height), new Point(r.X + r.Width, r.Y + r.Height));
                }
            }
            catch (Exception ex) {
                KnLog.writeLog(ex.Message);
            }
        }

        //-------------------------------------------------------------------------
        // 기능    : 그리드를 클릭했을때의 이벤트
        //-------------------------------------------------------------------------
        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            if (gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView)) {
                return;
            }
            // Only a left-button double click opens the order, and call_id is read from the
            // underlying DataRow because it is not one of the grid's columns.
            if( MouseButtons.Left == e.Button && e.Clicks == 2 ) {
                var call_id = KnUtil.parseInt64(gridView.GetDataRow(e.RowHandle)["call_id"].ToString());
                showDlgModifyObj(call_id);
            }
        }
        //-------------------------------------------------------------
        // 기능 : 선택한 주문의 수정 폼을 출력한다.
        //-------------------------------------------------------------
        private void showDlgModifyObj( long _call_id = 0 )
        {
            // A non-positive id opens no dialog and shows an information message instead.
            if (_call_id <= 0) {
                KnDevexpressFunc.showMessage("선택 된 주문이 없습니다.", MessageBoxIcon.Information);
                return;
            }
            // The main form opens the order dialog for this call id.
            AppCore.Instance.Mainform.showDlgCallOrder(_call_id);
        }

        //-------------------------------------------------------------
        // 기능    : rownndicator(ROW번호 표시) 그리기 이벤트 
        //-------------------------------------------------------------
        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Rows are numbered downward: with RowCount 10, handle 0 shows "10" and handle 9 shows
            // "1". Group and other non-row indicators keep their default drawing.
            if (e.Info.Kind == IndicatorKind.Row && e.RowHandle >= 0) {
                e.Info.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                e.Info.DisplayText = (gridView.RowCount - e.RowHandle).ToString();
            }
        }

        //-------------------------------------------------------------------------
        // 기능    : row 칼라 처리
        //-------------------------------------------------------------------------
        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (0 > e.RowHandle && sender.GetType() != typeof(GridView)) {
                return;
            }
            // GetDataRow can return null, for example for a group row, and such rows keep their
            // default style.
            var datarow = gridView.GetDataRow(e.RowHandle);
            if (null == datarow || false == datarow.Table.Columns.Contains("call_state_cd")) {
                return;
            }
            try {
                // The background comes from the state code; Color.Empty means no color is set for
                // that state, and the default appearance is left as it is.
                var color = ObjShopCall.getStateColor(KnUtil.parseInt32(datarow["call_state_cd"].ToString()));
                if (color != Color.Empty) {
                    e.Appearance.BackColor = color;
                }
            }
            catch (Exception ex) {
                KnLog.writeLog(KnUtil.getErrorMessageString( "Form callorder list 3", ex.Message));
            }
        }


        public void grid_call_list()
        {

            // Builds one row per grid column holding its name, field name, visibility and
            // VisibleIndex, sorts the rows by index, and stores the table on the main form.
            DataTable dataTable = new DataTable("Table1");
            dataTable.Columns.Add(new DataColumn(Columns_Name, typeof(string)));
            dataTable.Columns.Add(new DataColumn(Columns_FieldName, typeof(string)));
            dataTable.Columns.Add(new DataColumn(Columns_check, typeof(bool)));
            dataTable.Columns.Add(new DataColumn(Columns_index, typeof(int)));
            DataRow dataRow = dataTable.NewRow();

            //채워준다.
            for (int i = 0; i < gridView.Columns.Count; i++) {
                dataRow[Columns_Name] = gridView.Columns[i].Name;
                dataRow[Columns_FieldName] = gridView.Columns[i].FieldName;
                dataRow[Columns_check] = (gridView.Columns[i].Visible) ? 1 : 0;
                dataRow[Columns_index] = gridView.Columns[i].VisibleIndex;
                dataTable.Rows.Add(dataRow);
                // A new row is made on each pass because a DataRow can belong to a table only
                // once; the row made after the last pass is never added.
                dataRow = dataTable.NewRow();
            }

            //정렬
            DataView dataView = new DataView(dataTable);
            // Sorting is ascending on VisibleIndex, so hidden columns, which have index -1, come
            // before the visible ones in on-screen order.
            dataView.Sort = Columns_index;
            dataTable = dataView.ToTable();

            AppCore.Instance.Mainform.m_call_dt = dataTable;
        }

        /// <summary>
        /// Column names used by both grid_call_list and grid_save.
        /// </summary>
        const string Columns_Name = "Columns_Name";
        const string Columns_FieldName = "Columns_FieldName";
        const string Columns_check = "Columns_check";
        const string Columns_index = "Columns_index";


        //  컬럼의 그리드 저장
        public void grid_save()
        {
            // Each row of m_call_dt is read in turn. A check value whose text is "false" (case
            // ignored, so a bool False counts) hides the column; otherwise the column is shown
            // with VisibleIndex equal to the row's position, so the table's row order sets the
            // column order.
            for (int i = 0; i < AppCore.Instance.Mainform.m_call_dt.Rows.Count; i++) {
                string FieldName = AppCore.Instance.Mainform.m_call_dt.Rows[i][Columns_FieldName].ToString();
                if (AppCore.Instance.Mainform.m_call_dt.Rows[i][Columns_check].ToString().ToLower() == "false") {
                    gridView.Columns[FieldName].Visible = false;
                }
                else {
                    gridView.Columns[FieldName].Visible = true;
                    gridView.Columns[FieldName].VisibleIndex = i;
                }
            }
            if (null == gridView) {
                return;
            }
            // The result is written to the same XML file that initView(false) restores at the next
            // start.
            KnDevexpressFunc.gridviewLayoutSaveToXml(gridView, Name + ".xml");
        }


        #region -- 주문 관리
        public bool isShowOrder( ObjShopCall _obj )
        {
            // Only orders of the logged-in shop pass, and a shop id of 0 lets none pass.
            if (0 == m_login_user_shop_id) {
                return false;
            }
            if (m_login_user_shop_id != _obj.m_shop_id) {
                return false;
            }
            return true;
        }

        public void onObjChange(long _obj_id)
        {
            // A new object is initialized and then loaded by id; if the load fails, the grid is
            // left unchanged.
            var obj_call = new ObjShopCall();
            obj_call.initObj();
            if (false == obj_call.loadFromDB(_obj_id)) {
                return;
            }
            onChangeObj(obj_call);
        }

        //-------------------------------------------------------------
        // 기능 : 추가 Dialog 창 주문 추가될때의 콜백
        //------------------------------------------------------------- 
        public void onCallbackCallOrderAdd( FormDlgBase.DLG_TYPE _who, ObjShopCall _obj )
        {
            var obj = _obj;
            if (null == obj) {
                return;
            }
            // Inserts the new order or updates its row before the focus step below looks it up.
            onChangeObj( obj );

            try {
                //
                // 추가 된 주문으로 포커싱
                if (null == obj) {
                    return;
                }
                if (0 >= obj.m_call_id) {
                    return;
                }
                // LocateByValue searches the call_id field and returns a row handle; if that row
                // is not visible, focus goes to row 0 instead.
                var locate_index = gridView.LocateByValue("call_id", obj.m_call_id);
                gridView.FocusedRowHandle = gridView.IsRowVisible(locate_index) == RowVisibleState.Visible ? locate_index : 0;
            }
            catch(Exception ex) {
                // A failure while focusing is only logged, and the row added or updated above
                // remains.
                KnLog.writeLog(string.Format("on call order new 2 error: {0}", ex.Message));
            }
        }
        //-------------------------------------------------------------
        // 기능 : 주문이 변경되었을때의 콜백
        //-------------------------------------------------------------
        public void onChangeObj(ObjShopCall _obj)
        {
            try {
                //
                // 필터링
                if (false == isShowOrder(_obj)) {
                    return;
                }

                // The top visible row is saved, because inserting at index 0 would otherwise
                // scroll the view; it is restored after the insert.
                var last_row_handler = gridView.TopRowIndex;
                var dataTable = getGridViewDataSource();
                if (null == dataTable) {
                    return;
                }
                // Filter expression on the numeric id, for example "call_id = 1024".
                var datarows = dataTable.Select(string.Format("call_id = {0}", _obj.m_call_id));
                // With no match, a new row is filled from the object and inserted at position 0,
                // so new orders appear first.
                if (null == datarows || 0 == datarows.Length) {
                    datarows = new DataRow[1];
                    if (null != datarows) {
                        datarows[0] = dataTable.NewRow();
                    }
                    if (null != datarows[0]) {
                        ObjShopCall.setTableData(ref datarows[0], _obj);
                        dataTable.Rows.InsertAt(datarows[0], 0);
                    }
                    gridView.TopRowIndex = last_row_handler;
                }
                else if (null != datarows[0]) {
                    ObjShopCall.setTableData(ref datarows[0], _obj);
                }
            }
            catch (Exception ex) {
                AppCore.detectException(ex.Message);
            }
        }

        #endregion
        
        private void ctr_btn_sync_call_Click(object sender, EventArgs e)
        {
            // Reloads the grid and then the caller-ID list, which is skipped when it is null.
            loadReportControlData();

            m_sub_dlg_cid_list?.loadReportControlData();
        }

        public void showToggleCIDListWindow()
        {
            // Shows or hides the caller-ID list; the designer sets Panel2 as the fixed panel, so
            // resizing the form changes only the grid's width.
            splitContainer.Panel2Collapsed = !splitContainer.Panel2Collapsed;
        }

        // 
        private List<DataRow> m_list_adding_data = new List<DataRow>();
        /// <summary>
        /// Lock object shared by getGridViewDataSource and setGridViewDataSource.
        /// </summary>
        private object m_lock_datasource = new object();
    }
}
