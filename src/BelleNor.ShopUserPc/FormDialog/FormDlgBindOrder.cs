using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.FormPopup;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgBindOrder : FormDlgBase
    {
        #region APIs

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        #endregion APIs

        internal class Columns
        {
            internal const String is_checked = "선택여부";
            internal const String order_id = "ID";
            internal const String reg_user_login_id = "등록자명";
            internal const String order_num = "주문번호";
            internal const String state_cd = "상태";
            internal const String customer_cost = "결제금액";
            internal const String call_datetime = "등록시간";
            internal const String arv_person_tel_num = "고객전화";
            internal const String arv_locate_name = "도착지명";
            internal const String arv_locate_address = "지번주소";
            internal const String arv_locate_alternative_address = "도로명주소";
            internal const String arv_locate_memo = "도착상세";
        }

        internal class Consts
        {
            internal const int MaximumBindingOrders = 10;
        }

        #region Field
        public readonly int WM_NLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;

        private readonly List<ObjOrder> _orders = new List<ObjOrder>();
        private readonly ObjShopOrderSetup _shopOrderSetup = ShopUserPc.AppMain.AppCore.Instance.ShopOrderSetup;
        private readonly ObjShopOrderRegistrationSetting _shopOrderRegistrationSetting = ShopUserPc.AppMain.AppCore.Instance.ShopOrderRegistrationSetting;
        private readonly List<ObjOrder.STATE_TYPE> _validOrderStateTargets = new List<ObjOrder.STATE_TYPE> { ObjOrder.STATE_TYPE.ORDER_STATE_0, ObjOrder.STATE_TYPE.ORDER_STATE_2, };
        #endregion

        #region Properties
        private DataTable GridViewDataSource
        {
            get
            {
                var dt1 = gridControl.DataSource as DataTable;
                if (dt1 != null)
                {
                    return dt1;
                }

                var dt = new DataTable();
                ObjOrder.makeTableSchema(ref dt);
                gridControl.SetDataSourceAllowNullAndReadOnly(dt);
                return dt;
            }
        }
        #endregion

        ///////////////////////////////////////////////////////////////////////////
        #region Method
        public FormDlgBindOrder(System.Windows.Forms.Form _parent, IEnumerable<ObjOrder> orders = null)
        {
            InitializeComponent();


            KnUtil.setDlgLocationParentCenter(_parent, this);
            KnUtil.SetDialogParentCenter(this);
            _shopOrderSetup.loadFromDB(ShopUserPc.AppMain.AppCore.Instance.LoginUserShopID);
            _shopOrderRegistrationSetting.loadFromDB(ShopUserPc.AppMain.AppCore.Instance.LoginUserShopID);
            
            {
                _orders = (orders ?? Enumerable.Empty<ObjOrder>()).OrderByDescending(o => o.order_id).ToList();
                
                InitializeControl();
                InitializeGridView();
                
                var dt = this.GridViewDataSource;
                _orders.ForEach(order =>
                {
                    var row = dt.NewRow();
                    ObjOrder.setTableData(ref row, order);
                    dt.Rows.Add(row);
                });
            }
        }

        private void InitializeControl()
        {
        }

        private void InitializeGridView()
        {
            var gridView = gridControl.MainView as GridView;
            KnDevexpressFunc.gridviewSetCommonStyle(gridControl, this.Font);
            this.gridView.IndicatorWidth = 20;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView.OptionsSelection.CheckBoxSelectorColumnWidth = 60;
            KnDevexpressFunc.gridviewColumnClearAll(this.gridView);
            this.gridView.HorzScrollVisibility = ScrollVisibility.Always;
            KnDevexpressFunc.gridviewColumnAdd(this.gridView, Columns.order_id, "order_id", 70, false, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView, Columns.reg_user_login_id, "reg_user_login_id", 90, true, DevExpress.Utils.HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView, Columns.order_num, "order_num", 70, true, DevExpress.Utils.HorzAlignment.Center, true, false);            
            KnDevexpressFunc.gridviewColumnAdd(this.gridView, Columns.state_cd, "state_cd", 60, true, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView, Columns.customer_cost, "customer_cost", 60, true, DevExpress.Utils.HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView, Columns.call_datetime, "call_datetime", 60, true, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView, Columns.arv_person_tel_num, "arv_person_tel_num", 120, true, DevExpress.Utils.HorzAlignment.Center, true, false);            
            KnDevexpressFunc.gridviewColumnAdd(this.gridView, Columns.arv_locate_name, "arv_locate_name", 120, true, DevExpress.Utils.HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView, Columns.arv_locate_address, "arv_locate_address", 120, true, DevExpress.Utils.HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView, Columns.arv_locate_alternative_address, "arv_locate_alternative_address", 120, true, DevExpress.Utils.HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView, Columns.arv_locate_memo, "arv_locate_memo", 120, true, DevExpress.Utils.HorzAlignment.Near, true, false);
            this.gridView.BestFitColumns();
        }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            try
            {
                switch (e.Column.FieldName)
                {
                    case "call_datetime":
                        {
                            DateTime result;
                            if (e.Value == null || !DateTime.TryParse($"{e.Value}", out result) || result == DateTime.MinValue)
                            {
                                e.DisplayText = "-";
                            }
                            else
                            {
                                e.DisplayText = result.ToString("HH:mm:ss");
                            }

                            break;
                        }
                    case "customer_cost":
                        if (e.Value != null)
                        {
                            e.DisplayText = KnUtil.formatMoney(KnUtil.parseInt32(((object)e.Value).ToString()));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("Form delivery list 1", ex.Message));
            }
        }

        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            try
            {
                switch (e.Column.FieldName)
                {
                    case "reg_user_login_id":
                        {
                            var orderFlag = KnUtil.parseInt32(gridView.GetRowCellValue(e.RowHandle, "order_flag").ToString());
                            var text = ((object)e.CellValue).ToString();

                            var flagImage = ObjOrder.getOrderFlagImage(orderFlag);
                            int imageWidth = 4;
                            if (flagImage != null)
                            {
                                imageWidth += flagImage.Width;
                                Point location = new Point(e.Bounds.Location.X + 2, e.Bounds.Location.Y + (e.Bounds.Height - flagImage.Height) / 2);
                                e.Graphics.DrawImage(flagImage, location.X, location.Y, flagImage.Width, flagImage.Height);
                            }

                            Rectangle newCellRect = new Rectangle(e.Bounds.X + imageWidth, e.Bounds.Y, e.Bounds.Width - imageWidth, e.Bounds.Height);
                            e.Appearance.DrawString(e.Cache, text, newCellRect);

                            e.Handled = true; //do your custom drawing and set event.Handled = true if you don't want to use the built-in drawing routines

                            break;
                        }
                    case "state_cd":
                        {
                            var orderFlag = KnUtil.parseInt32(gridView.GetDataRow(e.RowHandle)["state_cd"].ToString());
                            var orderState = (int)e.CellValue;
                            var text = ObjOrder.getStateString(orderState);

                            var flagImage = ObjOrder.getStateImage(orderState);
                            if (flagImage != null)
                            {
                                int imageWidth = 4 + flagImage.Width;
                                Point location = new Point(e.Bounds.Location.X + 2, e.Bounds.Location.Y + (e.Bounds.Height - flagImage.Height) / 2);
                                e.Graphics.DrawImage(flagImage, location.X, location.Y, flagImage.Width, flagImage.Height);
                                Rectangle newCellRect = new Rectangle(e.Bounds.X + imageWidth, e.Bounds.Y, e.Bounds.Width - imageWidth, e.Bounds.Height);
                                e.Appearance.DrawString(e.Cache, text, newCellRect);
                                e.Handled = true; //do your custom drawing and set event.Handled = true if you don't want to use the built-in drawing routines
                            }

                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("Form MenuSetting 2", ex.Message));
            }
        }

        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            if (gridView.FocusedRowHandle < 0)
            {
                return;
            }
        }
        #endregion

        ///////////////////////////////////////////////////////////////////////////
        #region Events
        #region Form Event
        private void CtrlBtn_SaveAsState0_Click(object sender, EventArgs e)
        {
            SaveBindingOrders(ObjOrder.STATE_TYPE.ORDER_STATE_0);
        }

        private void CtrlBtn_SaveAsState2_Click(object sender, EventArgs e)
        {
            SaveBindingOrders(ObjOrder.STATE_TYPE.ORDER_STATE_2);
        }

        private void SaveBindingOrders(ObjOrder.STATE_TYPE targetOrderState)
        {
            if (!_validOrderStateTargets.Contains(targetOrderState))
            {
                KnDevexpressFunc.showMessage("묶음배송 등록은 [대기] 또는 [접수]만 가능합니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (_shopOrderRegistrationSetting.order_bind_option_flag <= 0)
            {
                KnDevexpressFunc.showMessage("묶음배송 등록 권한이 없습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var targetOrderIds =
                gridView.GetSelectedRows()
                .Select(index => gridView.GetDataRow(index))
                .Select(row => KnUtil.parseInt64(row["order_id"].ToString()))
                .Distinct()
                .Where(order_id => order_id > 0)
                .ToList();

            if (!targetOrderIds.Any())
            {
                KnDevexpressFunc.showMessage("선택된 주문이 없습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (targetOrderIds.Count == 1)
            {
                KnDevexpressFunc.showMessage("묶음배송은 2개 이상의 주문을 선택해야 합니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (targetOrderIds.Count > Consts.MaximumBindingOrders)
            {
                KnDevexpressFunc.showMessage($"묶음배송 최대 갯수({Consts.MaximumBindingOrders})를 초과했습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var frm = new FormPopupRequestTimeSelect(this);
            var dialogResult = frm.ShowDialog();

            if (dialogResult != DialogResult.OK) return;
            if (!frm.SelectedRequestTimeFlag.HasValue) return;

            var requestTimeFlag = frm.SelectedRequestTimeFlag.Value;
            SaveToDatabase(targetOrderIds, requestTimeFlag, targetOrderState);
        }

        private int GetRequestMinute(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG requestTimeFlag)
        {
            switch (requestTimeFlag)
            {
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.NOW:
                    return 0;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_5:
                    return 5;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_10:
                    return 10;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_15:
                    return 15;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_20:
                    return 20;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_25:
                    return 25;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_30:
                    return 30;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_35:
                    return 35;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_40:
                    return 40;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_45:
                    return 45;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_50:
                    return 50;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_55:
                    return 55;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_60:
                    return 60;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_65:
                    return 65;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_70:
                    return 70;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_75:
                    return 75;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_80:
                    return 80;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_85:
                    return 85;
                case ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_90:
                    return 90;
                default:
                    throw new ArgumentException("알 수 없는 요청시간입니다.");
            }
        }

        private void SaveToDatabase(List<long> targetOrderIds, ObjShopOrderSetup.REQ_ORDER_TIME_FLAG requestTimeFlag, ObjOrder.STATE_TYPE stateType)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var convertedOrderIds = string.Join(",", targetOrderIds);
                var requestMinute = GetRequestMinute(requestTimeFlag);

                using (var conn = ModelDBServer.getConnection())
                {
                    if (!conn.openDB()) return;

                    conn.addParameter("login_key", ShopUserPc.AppMain.AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("order_id_split_text", convertedOrderIds);
                    conn.addParameter("shop_request_time", requestMinute);
                    conn.addParameter("state_cd", (int)stateType);

                    var result = conn.execDatatableProcedure("csp_Order_BindOrderChange");
                    if (result == null)
                    {
                        KnDevexpressFunc.showMessage("묶음배송 등록이 실패하였습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    else if (ObjProcedureResult.TryGetObjProcedureResult(result, out var objProcedureResult))
                    {
                        if (objProcedureResult.ResultCode == 1)
                        {
                            KnDevexpressFunc.showMessage(!String.IsNullOrEmpty(objProcedureResult.ResultMessage) ? objProcedureResult.ResultMessage : "묶음배송 등록이 완료되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            base.DialogResult = DialogResult.OK;
                            Close();
                        }
                        else
                        {
                            KnDevexpressFunc.showMessage(!String.IsNullOrEmpty(objProcedureResult.ResultMessage) ? objProcedureResult.ResultMessage : "묶음배송 등록이 실패하였습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ShopUserPc.AppMain.AppCore.detectException(e.Message, false, false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void CtrlBtn_Cancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void CtrlBtn_Close_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
            }
            base.OnMouseDown(e);
        }

        #endregion Form Event
        #endregion
    }
}
