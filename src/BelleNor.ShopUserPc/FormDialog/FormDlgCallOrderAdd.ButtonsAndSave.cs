/*
 * Handles the call-order dialog's button, grid, map and timer events, and saves the order. The
 * form controls and the shared m_obj_ShopCall are kept in step in two directions:
 * setDlgControlData copies object to form and setDlgObjectData copies form to object. saveObject
 * calls setDlgObjectData, saves the call header, replaces its product rows from gridView_call_list
 * and notifies CallOrderCallback, then may open the delivery dialog and close. The complete, save,
 * delivery-request and print buttons all go through these helpers, and the product grid's bound
 * DataTable is created on first use by getProductGridViewDataSource. Map right-clicks and address
 * searches write location fields into the same shared object.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Lanlabex.Utility;
using Newtonsoft.Json.Linq;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.FormPopup;
using BelleNor.ShopUserPc.Model;
using static BelleNor.ShopUserPc.Model.ModelDBServer;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Printer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Remoting.Contexts;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgCallOrderAdd : FormDlgBase
    {
        #region 오브젝트 이벤트 Sector

        /// <summary>
        /// Completing is refused when the call state is already 2. Otherwise the order is first
        /// saved without closing, so validation and the product rows go through first. Only if that
        /// succeeds are state 2 and pay step 1 set and saved again. The second save, with pay step
        /// 1 and no delivery, asks whether to close.
        /// </summary>
        private void Button_completed_Click(object sender, EventArgs e)
        {
            if (m_obj_ShopCall.m_call_state_cd == 2)
            {
                KnDevexpressFunc.showMessage("계산완료 상태입니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!saveObject(false))
            {
                return;
            }
            m_obj_ShopCall.m_call_state_cd = 2;
            m_obj_ShopCall.m_customer_pay_step_cd = 1;
            saveObject();
        }

        /// <summary>
        /// Both answers save and then open the delivery dialog; the answer only decides whether
        /// this dialog closes (Yes closes, any other answer keeps it open).
        /// </summary>
        private void button_delivery_request_Click(object sender, EventArgs e)
        {
            if (KnDevexpressFunc.showMessage("현재 주문을 저장 후, 배달요청을 진행 합니다.\n저장 후 현재창을 닫으시겠습니까?", "알림", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                saveObject(false, true);
            }
            else
            {
                saveObject(true, true);
            }
        }

        /// <summary>
        /// Yes saves, opens the delivery dialog and closes. No uses saveObject's defaults, which
        /// close without the delivery step unless the paid-call prompt returns first.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)        {            DialogResult dlgResult = KnDevexpressFunc.showMessage("주문을 저장 후 바로 배달요청을 진행 하시겠습니까?", "알림", MessageBoxButtons.YesNo, MessageBoxIcon.Question);            if (DialogResult.Yes == dlgResult)            {                saveObject(true, true);            }            else            {                saveObject();            }        }

        private void button_print_Click(object sender, EventArgs e)
        {
            // The first call makes sure the grid has a bound table, creating an empty one with the
            // product schema if needed, so the cast below reads that same table.
            DataTable _dt_product = getProductGridViewDataSource();
            _dt_product = (DataTable)gridControl.DataSource;

            // 데이터 베이스에 현재 정보가 저장되지 않았다면 폼 정보를 객체에 설정
            if (this.m_obj_ShopCall.m_call_id <= 0)
            {
                // An unsaved call (ID 0 or less) copies the current form values into the shared
                // object so the printout reflects the screen; a saved call prints the object as it
                // stands.
                setDlgObjectData();
            }

            // 단말기 통신설정 - 주문서 출력 확인
            int _receipt_orderform_print_use = 0;
            int _receipt_kitchen_print_use = 0;

            var modelDevice = new ModelDevice();
            if (modelDevice != null)
            {
                // Both flags are read per login ID from the RECEIPT_PRINT section; printing needs
                // at least one nonzero flag and at least one product row.
                _receipt_orderform_print_use = modelDevice.readConfigInt("RECEIPT_PRINT",
                    AppCore.Instance.LoginUserObj.m_login_id,
                    "orderform_use");

                _receipt_kitchen_print_use = modelDevice.readConfigInt("RECEIPT_PRINT",
                    AppCore.Instance.LoginUserObj.m_login_id,
                    "kitchen_use");
            }
            
            // 주문서 출력 미사용 및 선택안함
            if (_receipt_orderform_print_use == 0 && _receipt_kitchen_print_use == 0)
            {
                KnDevexpressFunc.showMessage("단말기 통신설정에서 영수증 종류가 선택되지 않았습니다.", MessageBoxIcon.Exclamation);
                return;
            }
            else if (_dt_product == null || _dt_product.Rows.Count <= 0)
            {
                KnDevexpressFunc.showMessage("주문 상품내역을 확인 할 수 없습니다.", MessageBoxIcon.Warning);
                return;
            }
            else
            {
                var serialPrint = new SerialPrinter();
                // The call object goes by ref together with the product table, so the printer gets
                // the header and the lines in one call.
                serialPrint.printToSerialPort(ref this.m_obj_ShopCall, _dt_product);
            }
        }

        /// <summary>
        /// Sorts through the menu table's DefaultView and rebuilds the menu from a sorted copy made
        /// by ToTable. Combo key 0 orders by view_seq, key 1 by product_name, and any other key
        /// leaves the menu unchanged.
        /// </summary>
        private void sortMenuByCondition()
        {
            DataView _dv_menu = m_dt_menu.DefaultView;
            if (_dv_menu == null)
            {
                return;
            }

            int _order = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(this.combo_sort));
            switch (_order)
            {
                case 0:
                    {
                        _dv_menu.Sort = "view_seq ASC";
                        initMenu(_dv_menu.ToTable());
                    }
                    break;
                case 1:
                    {
                        _dv_menu.Sort = "product_name ASC";
                        initMenu(_dv_menu.ToTable());
                    }
                    break;
            }
        }

        private void combo_sort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A menu table with no columns has not been loaded yet, so sorting is skipped.
            if (this.m_dt_menu.Columns.Count <= 0)
            {
                return;
            }

            sortMenuByCondition();
        }

        private void combo_major_search_EditValueChanged(object sender, EventArgs e)
        {
            // Index 0 resets the minor combo to its two fixed entries, all (key -1) and
            // unclassified (key 0), and does not call LoadProduct here.
            if (this.combo_major_search.SelectedIndex == 0)
            {
                // 분류할 상품이 없음
                this.combo_minor_search.Properties.Items.Clear();
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, "-1", "-전   체-");
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, "0", "-미분류-");
                this.combo_minor_search.SelectedIndex = 0;
            }
            else
            {
                // 분류할 상품이 있음
                this.combo_minor_search.Properties.Items.Clear();
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, "-1", "-전   체-");
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, "0", "-미분류-");
                
                // Minor groups are added only for a positive major group key; a key of 0 or less
                // keeps just the two fixed entries.
                if (KnDevexpressFunc.ComboBoxGetSelectedItemKey(this.combo_major_search) != null)
                {
                    int _major_group_id = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(this.combo_major_search));
                    if (0 < _major_group_id)
                    {
                        List<ObjShopProductGroup> _list_minor_group = ObjShopProductGroup.loadShopProductGroupMinorList(_major_group_id);
                        foreach (ObjShopProductGroup _obj in _list_minor_group)
                        {
                            KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, _obj.m_product_group_id.ToString(), _obj.m_product_group_name.ToString());
                        }
                    }
                }

                // The minor combo is put back on its first entry, key -1, before products are
                // reloaded.
                this.combo_minor_search.SelectedIndex = 0;
                LoadProduct(); // 상품 갱신
            }
        }

        private void combo_minor_search_EditValueChanged(object sender, EventArgs e)
        {
            LoadProduct(); // 상품 갱신
        }

        /// <summary>
        /// Starts a new address search. The search text becomes the location name and every other
        /// location field, both coordinates included, is cleared and pushed to the form, so the
        /// previous address is not left on screen while the search runs. The popup is placed 415 px
        /// right of and 70 px below the dialog's top-left corner.
        /// </summary>
        private void showSearchMap(string _search_text, ModelWebMapSearchAPI.SearchType searchType)
        {
            // 고객 기본값 초기화
            this.m_obj_ShopCall.m_arv_locate_name = _search_text;
            this.m_obj_ShopCall.m_arv_locate_address = "";
            this.m_obj_ShopCall.m_arv_locate_alternative_address = "";
            this.m_obj_ShopCall.m_arv_locate_memo = "";
            this.m_obj_ShopCall.m_arv_locate_crypt_x = 0;
            this.m_obj_ShopCall.m_arv_locate_crypt_y = 0;
            setDlgControlAddress(); // 폼에 이벤트 바인드

            Point _point;
            _point = new Point();
            _point.X = this.Location.X + 415;
            _point.Y = this.Location.Y + 70;
            FormPopupAddressSearch.Location = _point;

            FormPopupAddressSearch.SearchMap(_search_text, searchType);
        }

        private void showCalculationAmount()
        {
            // The popup is placed 80 px right of and 185 px below the dialog's top-left corner,
            // then shown and focused.
            FormPopupCalculationAmount.Location = new System.Drawing.Point(this.Location.X + 80, this.Location.Y + 185);
            FormPopupCalculationAmount.Show();
            FormPopupCalculationAmount.Focus();
        }

        #endregion

        #region Timer Function

        // 자동닫기 타이머
        private void timer_countdown_Tick(object sender, EventArgs e)
        {
            // Counts down one per tick; reaching exactly 0 stops the timer and closes the dialog.
            m_auto_close_tick_counter--;
            if (m_auto_close_tick_counter == 0)
            {
                timer_countdown.Stop();
                this.Close();
            }

            // Title과 이벤트 밀림 방지
            DateTime currentDate = new DateTime();
            label_caption.Text = (m_auto_close_tick_counter).ToString();
            label_caption.Text = "- 신규접수 (남은시간 " + currentDate.AddSeconds(m_auto_close_tick_counter).ToString("mm:ss") + ")";
        }

        #endregion

        #region GridView Sector

        // ObjShopCallProduct를 활용하여 GridData 접근
        private void LoadProductList()
        {
            // Loads the saved product lines of the current call into the product grid. The grid is
            // emptied first, so a null result from the procedure leaves it empty. Exceptions go to
            // AppCore.detectException, and the cursor is restored in finally either way.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                getProductGridViewDataSource().Clear(); // 그리드 데이터 초기화

                DataTable _dt = null;
                using (MyDbConnection myConn = ModelDBServer.getConnection())
                {
                    if (myConn.openDB() == true)
                    {
                        myConn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        myConn.addParameter("call_id", this.m_obj_ShopCall.m_call_id);

                        // csp_ShopCallProduct_list is keyed by the login key and the call ID.
                        _dt = myConn.execDatatableProcedure("csp_ShopCallProduct_list");
                        if (_dt == null)
                        {
                            return;
                        }
                    }
                }

                getProductGridViewDataSource(_dt);
            }
            catch (Exception _ex)
            {
                AppCore.detectException(_ex.Message, false, false);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the product grid's bound DataTable, or creates one with ObjShopCallProduct's
        /// schema and binds it, so later calls return that same instance.
        /// </summary>
        public DataTable getProductGridViewDataSource()
        {
            var _dt_select = (DataTable)this.gridControl.DataSource;
            if (_dt_select != null)
            {
                return _dt_select;
            }

            DataTable _dt = new DataTable();
            ObjShopCallProduct.makeTableSchema(ref _dt);
            this.gridControl.SetDataSourceAllowNullAndReadOnly(_dt);
            return _dt;
        }

        /// <summary>
        /// Applies the product schema to the given table and binds it; because dt is passed by ref,
        /// the grid gets whatever table makeTableSchema leaves in dt.
        /// </summary>
        public void getProductGridViewDataSource(DataTable dt)
        {
            ObjShopCallProduct.makeTableSchema(ref dt);
            this.gridControl.SetDataSourceAllowNullAndReadOnly(dt);
        }

        // 고객 과거 주문 접수 이력 리스트 가져오기
        public void SearchDataOldList()
        {
            // An empty caller ID ends the search before the history grid is touched, so earlier
            // rows stay.
            if (m_obj_ShopCall.m_caller_id == "")
            {
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Same clear-then-load pattern as LoadProductList, with the shop ID and caller ID
                // selecting csp_ShopCall_Old_List rows.
                getGridViewOldDataSource().Clear(); // 그리드 데이터 초기화

                DataTable _dt = null;
                using (MyDbConnection myConn = ModelDBServer.getConnection())
                {
                    if (myConn.openDB() == true)
                    {
                        myConn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        myConn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                        myConn.addParameter("caller_id", this.m_obj_ShopCall.m_caller_id);

                        _dt = myConn.execDatatableProcedure("csp_ShopCall_Old_List");
                        if (_dt == null)
                        {
                            return;
                        }
                    }
                }

                setGridViewOldDataSource(_dt);
            }
            catch (Exception _ex)
            {
                AppCore.detectException(_ex.Message, false, false);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Same first-use binding as the product grid, for the customer history grid and using
        /// ObjShopCall's schema.
        /// </summary>
        public DataTable getGridViewOldDataSource()
        {
            var _dt_select = (DataTable)this.gridControl_customer_management.DataSource;
            if (_dt_select != null)
            {
                return _dt_select;
            }

            DataTable _dt = new DataTable();
            ObjShopCall.makeTableSchema(ref _dt);
            this.gridControl_customer_management.SetDataSourceAllowNullAndReadOnly(_dt);
            return _dt;
        }

        public void setGridViewOldDataSource(DataTable dt)
        {
            ObjShopCall.makeTableSchema(ref dt);
            this.gridControl_customer_management.SetDataSourceAllowNullAndReadOnly(dt);
        }

        #endregion

        #region Web Map Fucntion

        // 지도 뷰 호출
        private string getMapUrl(double latitudeX, double longitudeY)
        {
            // The second argument goes into lat and the first into lng, with the level fixed at 5.
            // For example, getMapUrl(127.1, 37.5) yields "?lat=37.5&lng=127.1&lev=5&nocache=…".
            // The millisecond timestamp makes each URL distinct so the browser does not serve a
            // cached page.
            return string.Format("{0}?{1}={2}&{3}={4}&{5}={6}&nocache={7}",
                AppCore.Instance.WebMapUrl,
                "lat", longitudeY,
                "lng", latitudeX,
                "lev", 5,
                AppCore.Instance.LocalDateTime.ToString("yyyyMMddHHmmssfff")
            );
        }

        // 지도의 중앙을 주어진 좌표로 이동
        public void setMapCenter(double _x, double _y)
        {
            // A zero on either axis is treated as no coordinate and leaves the map unchanged; a
            // page that has not loaded has no Document to script.
            if (_x == 0 || _y == 0)
            {
                return;
            }

            if (this.web_map.Document == null)
            {
                return;
            }

            // Calls the page's setCenter script function with x first, then y.
            this.web_map.Document.InvokeScript("setCenter", new object[] { _x, _y });
        }

        // 지도 우측클릭 이벤트
        // _x :경도 ,_y :위도
        public void onCallbackWebRightClick(double _x, double _y)
        {
            // 1. 전달받은 좌표로 해당 위치의 주소 정보 가져오기
            var ret = ModelWebMapSearchAPI.Instance.GetMapListApiResult(ModelWebMapSearchAPI.SearchType.Coord, _x, _y, "", "", false);
            // The Coord search turns the clicked point into address results; no result leaves the
            // form and the object unchanged.
            if (ret == null || ret.Count <= 0)
            {
                return;
            }
            if (ret.Count() == 1 && ret.First().x == 0 && ret.First().y == 0) // 임시:빛가람,해외일때 결과는 있으나 좌표 정보가 이상해서 팝어 예외처리
            {
                return;
            }

            // 2. 가져온 첫번째 주소 정보를 화면에 표시
            var obj = ret[0];

            // The first result's lot address fills both the name and the address, its road address
            // becomes the alternative address, and its coordinates replace the stored ones.
            this.m_obj_ShopCall.m_arv_locate_name = obj.address;
            this.m_obj_ShopCall.m_arv_locate_address = obj.address;
            this.m_obj_ShopCall.m_arv_locate_alternative_address = obj.road_address;
            this.m_obj_ShopCall.m_arv_locate_crypt_x = obj.x;
            this.m_obj_ShopCall.m_arv_locate_crypt_y = obj.y;

            // Only the name, address and memo boxes are refreshed; the memo box is set back to the
            // object's memo, which this handler does not change.
            this.textedit_arv_locate_name.Text = this.m_obj_ShopCall.m_arv_locate_name;
            this.textedit_arv_locate_address.Text = this.m_obj_ShopCall.m_arv_locate_address;
            this.textEdit_arv_locate_memo.Text = this.m_obj_ShopCall.m_arv_locate_memo;
        }

        #endregion

        #region DB Insert Function

        // 폼의 내용물에서 값을 옵젝트로 Setting
        private bool saveObject(bool _do_close = true, bool _do_delivery = false)
        {
            // 전화번호 유효검사
            if (KnUtil.parseNormalString(this.textedit_customer_phone.Text.Trim()) == "")
            {
                // Validation runs before any form value is copied or saved. An empty phone number
                // (after trimming and KnUtil.parseNormalString) or an empty product grid returns
                // false with nothing written.
                KnDevexpressFunc.showMessage("고객 전화번호가 입력되지 않았습니다.\r\n 확인해주세요.", MessageBoxIcon.Warning);
                return false;
            }

            // 배달 상품 유효검사
            if (this.gridView_call_list.RowCount <= 0)
            {
                KnDevexpressFunc.showMessage("주문 내역이 존재하지 않습니다.", MessageBoxIcon.Warning);
                return false;
            }

            // Copies the form into the shared object, which also restamps the call time and
            // recomputes the cost from the grid summary.
            setDlgObjectData();

            // DB에 저장
            ObjProcedureResult _ret = this.m_obj_ShopCall.saveToDB();
            // A result code of 0 or less is a failure, shown with the server's message or a
            // default one when it is empty. On success, ResultValue is taken as the call ID, so a
            // new call gets its ID here.
            if (_ret.ResultCode <= 0)
            {
                string _ret_code_name = "실패";
                string _msg = _ret.ResultMessage == "" ? "저장이 실패 하였습니다." : _ret.ResultMessage;
                KnDevexpressFunc.showMessage(_msg, _ret_code_name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                this.m_obj_ShopCall.m_call_id = _ret.ResultValue;
            }

            // 기존 판매상품 리스트 삭제
            if (this.m_obj_ShopCall.m_call_id > 0)
            {
                // Product lines are replaced rather than merged: the server list for this call is
                // cleared, then each grid row is inserted in grid order.
                using (MyDbConnection myConn = ModelDBServer.getConnection())
                {
                    if (myConn.openDB() == true)
                    {
                        myConn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        myConn.addParameter("call_id", this.m_obj_ShopCall.m_call_id);

                        myConn.execNoneProcedure("csp_ShopCallProduct_ClearList");
                    }
                }

                // 상품 정보 DB에 저장
                var obj = new ObjShopCallProduct();
                for (int i = 0; i < this.gridView_call_list.RowCount; i++)
                {
                    // One ObjShopCallProduct is reused for every row and reset with initObj, so no
                    // value carries over from the previous row.
                    obj.initObj();

                    obj.call_id = this.m_obj_ShopCall.m_call_id;
                    obj.view_seq = KnUtil.parseInt32(this.gridView_call_list.GetRowCellValue(i, "view_seq").ToString());
                    obj.shop_product_group_code = this.gridView_call_list.GetRowCellValue(i, "shop_product_group_code").ToString();
                    obj.shop_product_group_name = this.gridView_call_list.GetRowCellValue(i, "shop_product_group_name").ToString();

                    obj.shop_product_code = this.gridView_call_list.GetRowCellValue(i, "shop_product_code").ToString();
                    obj.shop_product_name = this.gridView_call_list.GetRowCellValue(i, "shop_product_name").ToString();
                    obj.shop_product_price = KnUtil.parseInt32(this.gridView_call_list.GetRowCellValue(i, "shop_product_price").ToString());
                    obj.shop_product_qty = KnUtil.parseInt32(this.gridView_call_list.GetRowCellValue(i, "shop_product_qty").ToString());

                    obj.shop_product_option_id = KnUtil.parseInt32(this.gridView_call_list.GetRowCellValue(i, "shop_product_option_id").ToString());
                    obj.shop_product_option_name = this.gridView_call_list.GetRowCellValue(i, "shop_product_option_name").ToString();
                    obj.shop_product_option_price = KnUtil.parseInt32(this.gridView_call_list.GetRowCellValue(i, "shop_product_option_price").ToString());

                    // A failed row insert stops the loop and returns false. The list was already
                    // cleared and rows written before it stay, and no callback, delivery or close
                    // follows.
                    if (!obj.saveToDB())
                    {
                        KnDevexpressFunc.showMessage("주문 상품 저장이 실패 하였습니다.", "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // The owner is notified with the call ID before any prompt or close, so it sees the
            // change even if the dialog stays open.
            if (this.CallOrderCallback != null)
                this.CallOrderCallback(CALLBACK_TYPE.CHANGE_OBJ, this.m_obj_ShopCall.m_call_id);

            // For a paid call (pay step 1) outside the delivery path, the user decides. No returns
            // true with the dialog still open; Yes forces closing even when the caller passed
            // _do_close false, as the complete button does.
            if (this.m_obj_ShopCall.m_customer_pay_step_cd == 1 && (_do_delivery == false))
            {
                if (KnDevexpressFunc.showMessage("금액 결제 처리가 완료되었습니다.\n 현재창을 닫으시겠습니까?",
                    "알림",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    _do_close = true;
                }
            }

            if (_do_delivery == true)
            {                
                // The delivery dialog is opened with the saved call ID and marked as coming from a
                // call.
                AppCore.Instance.Mainform.showDlgDeliveryOrder(this.m_obj_ShopCall.m_call_id, FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.CALL);
            }

            if (_do_close == true)
            {
                // DialogResult is set to OK only here, after a successful save.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            return true;
        }

        #endregion

        #region Dialog Control Event

        //폼의 내용을 초기화 하기 위한 함수
        public void setDlgControlData()
        {
            // Object-to-form direction: product lines are fetched only for a saved call (positive
            // ID), and history only when a caller ID is present.
            if (0 < this.m_obj_ShopCall.m_call_id)
            {
                LoadProductList(); // 상품목록을 조회
            }

            // 과거 유사 아이디 목록 조회
            if (this.m_obj_ShopCall.m_caller_id != "")
            {
                SearchDataOldList(); // 과거 주문 리스트 조회
            }

            this.textedit_customer_phone.Text = m_obj_ShopCall.m_caller_id;
            this.textedit_arv_locate_name.Text = m_obj_ShopCall.m_arv_locate_name;
            this.textedit_arv_locate_address.Text = m_obj_ShopCall.m_arv_locate_address;
            this.textEdit_arv_locate_memo.Text = m_obj_ShopCall.m_arv_locate_memo;

            this.combo_customer_request_memo.Text = m_obj_ShopCall.m_customer_request_memo;

            this.textEdit_call_count.Text = m_obj_ShopCall.m_order_count_accept.ToString();

            if (this.textedit_arv_locate_name.Text == "")
            {
                // An empty location name gets a bold 10 pt font in the same font family.
                this.textedit_arv_locate_name.Properties.Appearance.Font = new Font(this.textedit_arv_locate_name.Properties.Appearance.Font.FontFamily, 10, FontStyle.Bold);
            }
            
            // 계산금액
            this.textedit_customer_cost.EditValue = m_obj_ShopCall.m_customer_cost != 0 ? string.Format("{0}:{1:#,###}", ObjShopCall.getCustPayStepString(m_obj_ShopCall.m_customer_pay_step_cd), m_obj_ShopCall.m_customer_cost) : "";

            // 주문 시간
            this.textedit_call_datetime.EditValue = m_obj_ShopCall.m_call_datetime != DateTime.MinValue ? (object)m_obj_ShopCall.m_call_datetime : "";

            // 결제 방법
            if (m_obj_ShopCall.m_customer_pay_type_cd == 0)
            {
                // Pay type 0 checks cash, 1 checks card, and any other value checks prepaid;
                // setDlgObjectData maps these back to 0, 1 and 2.
                this.checkEdit_cash.Checked = true;
            }
            else if (m_obj_ShopCall.m_customer_pay_type_cd == 1)
            {
                this.checkEdit_card.Checked = true;
            }
            else
            {
                this.checkEdit_prepay.Checked = true;
            }

            // 배달 상태
            this.textEdit_call_state_cd.Text = ObjShopCall.getStateString(m_obj_ShopCall.m_call_state_cd) ?? "";

            //배달비 정보 세팅
            setDlgContrlDeliveryCost();
        }

        // 폼에 설정된 값으로 ObjOrder 설정
        private void setDlgObjectData()
        {
            // Form-to-object direction, used by saveObject and by printing an unsaved call. The
            // caller ID is trimmed and normalized the same way saveObject validates it.
            this.m_obj_ShopCall.m_caller_id = KnUtil.parseNormalString(this.textedit_customer_phone.Text.Trim());
            this.m_obj_ShopCall.m_arv_locate_memo = this.textEdit_arv_locate_memo.EditValue.ToString();

            this.m_obj_ShopCall.m_arv_locate_name = this.textedit_arv_locate_name.EditValue.ToString();
            this.m_obj_ShopCall.m_arv_locate_address = this.textedit_arv_locate_address.EditValue.ToString();

            // 고객·가게 요구사항
            this.m_obj_ShopCall.m_customer_request_memo = this.combo_customer_request_memo.EditValue.ToString();

            // 가게 ID
            this.m_obj_ShopCall.m_shop_id = AppCore.Instance.LoginUserShopID;

            // 결제 방법
            if (this.checkEdit_cash.Checked)
            {
                // Cash maps to 0, card to 1, and neither checked to 2.
                this.m_obj_ShopCall.m_customer_pay_type_cd = 0;
            }
            else if (this.checkEdit_card.Checked)
            {
                this.m_obj_ShopCall.m_customer_pay_type_cd = 1;
            }
            else
            {
                this.m_obj_ShopCall.m_customer_pay_type_cd = 2;
            }

            // 주문 시간
            this.m_obj_ShopCall.m_call_datetime = AppCore.Instance.LocalDateTime;

            // 계산금액
            int _sum = 0;
            // The call time set above is the current local time, so every save restamps it. The
            // cost is the grid's summary of shop_product_price, which holds each line's total;
            // with no column, summary item or summary value it is 0.
            if (this.gridView_call_list.Columns["shop_product_price"] != null && this.gridView_call_list.Columns["shop_product_price"].SummaryItem != null && this.gridView_call_list.Columns["shop_product_price"].SummaryItem.SummaryValue != null)
            {
                _sum = KnUtil.parseInt32(this.gridView_call_list.Columns["shop_product_price"].SummaryItem.SummaryValue.ToString());
            }
            this.m_obj_ShopCall.m_customer_cost = _sum;

            // 접수채널
            this.m_obj_ShopCall.m_call_type_cd = 0;
        }

        #endregion

        #region Shop Product Phase

        private void gridView_product_group_RowClick(object sender, RowClickEventArgs e)
        {
            // The early return needs both a negative focused row and a sender whose type is not
            // exactly GridView.
            if (this.gridView_product_group.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            // 단일 좌클릭만 처리
            if (e.Button != System.Windows.Forms.MouseButtons.Left || e.Clicks != 1)
            {
                return;
            }

            // The clicked row handle is used directly as the major combo index, so row n selects
            // combo item n; the group grid's rows must stay in the combo's item order.
            combo_major_search.SelectedIndex = e.RowHandle;
        }

        #endregion

        #region Grid Control Event

        private void gridView_call_list_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }
            
            try
            {
                string _fieldName = e.Column.FieldName;
                switch (_fieldName)
                {
                    case "display_index":
                        {
                            // Rows are numbered from 1 (row handle 0 shows "1"), except rows with
                            // view_seq 1 or 2, which show the discount or service label instead.
                            e.DisplayText = (e.RowHandle + 1).ToString();

                            switch ((int)this.gridView_call_list.GetRowCellValue(e.RowHandle, "view_seq"))
                            {
                                case 1:
                                    e.DisplayText = "*할인";
                                    break;
                                case 2:
                                    e.DisplayText = "*서비스";
                                    break;
                            }
                        }
                        break;
                    case "shop_product_qty":
                        {
                            // A zero quantity is drawn blank while a zero price is drawn as "0";
                            // nonzero values go through KnUtil.formatMoney.
                            int _qty = e.CellValue != null ? (int)e.CellValue : 0;
                            e.DisplayText = _qty != 0 ? KnUtil.formatMoney(_qty) : "";
                        }
                        break;
                    case "shop_product_price":
                        {
                            int _price = e.CellValue != null ? (int)e.CellValue : 0;
                            e.DisplayText = _price != 0 ? KnUtil.formatMoney(_price) : "0";
                        }
                        break;
                }
            }
            catch (Exception)
            {
                // The int casts throw when a cell holds another type; the exception is swallowed,
                // leaving the default display text.
                ;
            }
        }

        private void textedit_addr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            // Enter in the address box runs the same search as the search button.
            this.button_address_search.PerformClick();
        }

        // 수량 변경시 가격 변경
        private void gridView_call_list_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only quantity edits change other cells; a row in the Added, Modified or Unchanged
            // state is committed at the end.
            GridView _sender = sender as GridView;
            if (_sender == null)
            {
                return;
            }

            DataRow currentRow = _sender.GetFocusedDataRow();
            if ((currentRow.RowState == DataRowState.Modified || currentRow.RowState == DataRowState.Added ||
             currentRow.RowState == DataRowState.Unchanged))
            {
                // 수량 변경시
                if (e.Column.FieldName == "shop_product_qty")
                {
                    // Without an active editor, as when a value is set from code, the old quantity
                    // is taken as 1.
                    int _old_qty = 1;
                    if (this.gridView_call_list.ActiveEditor != null)
                    {
                        _old_qty = KnUtil.parseInt32(this.gridView_call_list.ActiveEditor.OldEditValue.ToString());
                    }

                    int _shop_product_code = KnUtil.parseInt32(this.gridView_call_list.GetRowCellValue(this.gridView_call_list.FocusedRowHandle, "shop_product_code").ToString());
                    int _shop_product_qty = KnUtil.parseInt32(this.gridView_call_list.GetRowCellValue(this.gridView_call_list.FocusedRowHandle, "shop_product_qty").ToString());
                    int _shop_product_price = KnUtil.parseInt32(this.gridView_call_list.GetRowCellValue(this.gridView_call_list.FocusedRowHandle, "shop_product_price").ToString());

                    // Rows with view_seq 1 (drawn as discount) are committed without checks or a
                    // price change.
                    if (KnUtil.parseInt32(this.gridView_call_list.GetRowCellValue(this.gridView_call_list.FocusedRowHandle, "view_seq").ToString()) == 1)
                    {
                        _sender.UpdateCurrentRow();
                    }
                    else if (_shop_product_qty <= 0)
                    {
                        // A quantity of 0 or less is refused and the previous quantity is
                        // restored.
                        KnDevexpressFunc.showMessage("1개 이상 입력하세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.gridView_call_list.SetRowCellValue(this.gridView_call_list.FocusedRowHandle, "shop_product_qty", _old_qty);
                        _sender.UpdateCurrentRow();
                    }
                    else
                    {
                        // The price column holds the line total, so the unit price is recovered by
                        // integer division and multiplied by the new quantity. For example, 9000
                        // at old quantity 3 gives 3000, and quantity 5 then sets 15000. The
                        // division truncates: 10000 at quantity 3 gives 3333, so quantity 2 sets
                        // 6666.
                        int _oldQty = (_shop_product_price / _old_qty);
                        this.gridView_call_list.SetRowCellValue(this.gridView_call_list.FocusedRowHandle, "shop_product_price", _oldQty * _shop_product_qty);
                    }
                }

                _sender.UpdateCurrentRow();
            }
        }

        #endregion
    }
}
