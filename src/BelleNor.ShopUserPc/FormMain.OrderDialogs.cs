/*
 * Keeps the main window's pools of call-order and delivery-order entry dialogs and opens, places,
 * numbers and minimizes them. It also routes their callbacks to the call and delivery list forms
 * and sends raw print data to configured serial ports. It starts the caller-ID serial reader and
 * the order-input parser. Dialogs are taken from the pools through the get…Form helpers. Version 3
 * of the parser builds its per-bill parser packages from the database, turns parsed receipts into
 * orders, and logs both the raw and the parsed data.
 */
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Lanlabex.Utility;
using Newtonsoft.Json;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Controller;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.EventArgs;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Models;
using BelleNor.ShopUserPc.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static BelleNor.ShopUserPc.FormDialog.FormDlgCallOrderAdd;
using static BelleNor.ShopUserPc.FormDialog.FormDlgDeliveryOneclickOrderAdd;
using static BelleNor.ShopUserPc.FormDialog.FormDlgDeliveryOrderAdd;
using static BelleNor.ShopUserPc.Object.ObjOrder;

namespace BelleNor.ShopUserPc
{
    public partial class FormMain : RibbonForm
    {
        /// <summary>
        /// Encoding with code page 949, used to turn unfiltered receipt text into bytes before it
        /// is Base64-encoded for the parsing log.
        /// </summary>
        private static readonly Encoding KscEncoding = Encoding.GetEncoding(949);

        /// <summary>
        /// Returns the first pooled call dialog whose Is_Show is false, so hidden dialogs are
        /// reused before new ones are made. If none is free and the pool holds fewer than 10, a new
        /// one is created with the next 1-based index. With 10 dialogs all showing it returns null,
        /// and callers report too many open windows.
        /// </summary>
        private FormDlgCallOrderAdd getDlgCallOrderAddForm()
        {
            foreach(var dlg in m_list_dlg_call_order_add)
            {
                var frm = (FormDlgCallOrderAdd)dlg;
                if (!frm.Is_Show)
                {
                    return frm;
                }
            }

            if(10 > m_list_dlg_call_order_add.Count)
            {
                // The argument is the 1-based position the new dialog will take, e.g. 4 when three
                // dialogs already exist.
                return obtainDlgCallOrderAdd(m_list_dlg_call_order_add.Count + 1);
            }

            return null;
        }

        /// <summary>
        /// Opens a call-order dialog for a caller-ID string. It restores the main window first,
        /// takes a free pooled dialog, gives it the next rolling number, cascades it by its pool
        /// position, then loads the caller data into it. Layout is suspended over these steps and
        /// resumed at the end.
        /// </summary>
        public void showDlgCallOrder(string _cid)
        {
            // 최소화된 상태이면, 보여지는 상태로 바꾼다. (최소화된 상태에서는, TopMost 가 안먹힘.)
            if (WindowState == FormWindowState.Minimized)
            {
                try
                {
                    // A stored m_WindowState of 0 restores to Normal and any other value restores
                    // to Maximized. Failures while restoring are ignored, so the dialog still
                    // opens.
                    WindowState = 0 == m_WindowState ? FormWindowState.Normal : FormWindowState.Maximized;
                    Location = RestoreBounds.Location;
                    Size = RestoreBounds.Size;
                }
                catch (Exception)
                {
                }
            }

            FormDlgCallOrderAdd dlg = getDlgCallOrderAddForm();
            if (null == dlg)
            {
                KnDevexpressFunc.showMessage("너무 많은 접수창이 열려 있습니다. 닫은 후 다시 열어 주십시오.", MessageBoxIcon.Warning);
                return;
            }

            dlg.SuspendLayout();

            call_number_check();
            // The dialog gets the 1..99 rolling number that call_number_check has just advanced.
            dlg.btn_min_cnt(m_call_num_cnt);

            // The pool index, not the rolling number, drives placement, so a reused dialog goes
            // back to its own slot.
            int n = m_list_dlg_call_order_add.IndexOf(dlg);
            int x = 0, y = 0;

            // Slots 0–4 cascade from the working area's top-left in steps of 30 px across and 35
            // px down. From slot 5 a second cascade starts 70 px to the right, e.g. slot 6 lands
            // at Left+100, Top+35, so it does not cover slots 0–4.
            if (5 <= n)
            {
                x = Screen.PrimaryScreen.WorkingArea.Left + 70 + 30 * (n - 5);
                y = Screen.PrimaryScreen.WorkingArea.Top + 35 * (n - 5);
            }
            else
            {
                x = Screen.PrimaryScreen.WorkingArea.Left + 30 * n;
                y = Screen.PrimaryScreen.WorkingArea.Top + 35 * n;
            }

            dlg.Location = new Point(x, y);
            dlg.Is_Show = true;
            dlg.BringToFront();
            dlg.setDialogCIDData(_cid);

            // The product list is reloaded only when the menu-changed flag is set. The flag is
            // then cleared, so later dialogs skip the reload until the flag is set again.
            if (m_menu_change_flag)
            {
                dlg.LoadProduct();
                m_menu_change_flag = !m_menu_change_flag;
            }

            // WinForms clamps Opacity to 1.0, so this makes the dialog fully visible again after
            // it was pooled with Opacity 0.
            dlg.Opacity = 100;

            dlg.ResumeLayout(true);
        }

        /// <summary>
        /// Entry point for caller-ID events that may arrive off the UI thread. Invoke runs
        /// showDlgCallOrder synchronously on the form's thread, because WinForms controls must be
        /// touched only there.
        /// </summary>
        public void showDlgCallOrderCallback(string _cid)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate () { showDlgCallOrder(_cid); }));
                return;
            }
            showDlgCallOrder(_cid);
        }


        /// <summary>
        /// Same flow as the caller-ID overload, but it loads an existing call record by id with
        /// setDialogBasicData. It does not restore a minimized main window first.
        /// </summary>
        public void showDlgCallOrder(long _call_id)
        {
            FormDlgCallOrderAdd dlg = getDlgCallOrderAddForm();
            if (null == dlg)
            {
                KnDevexpressFunc.showMessage("너무 많은 접수창이 열려 있습니다. 닫은 후 다시 열어 주십시오.", MessageBoxIcon.Warning);
                return;
            }

            dlg.SuspendLayout();

            call_number_check();
            dlg.btn_min_cnt(m_call_num_cnt);

            int n = m_list_dlg_call_order_add.IndexOf(dlg);
            int x = 0, y = 0;

            if (5 <= n)
            {
                x = Screen.PrimaryScreen.WorkingArea.Left + 70 + 30 * (n - 5);
                y = Screen.PrimaryScreen.WorkingArea.Top + 35 * (n - 5);
            }
            else
            {
                x = Screen.PrimaryScreen.WorkingArea.Left + 30 * n;
                y = Screen.PrimaryScreen.WorkingArea.Top + 35 * n;
            }

            dlg.Location = new Point(x, y);
            dlg.Is_Show = true;
            dlg.BringToFront();

            dlg.setDialogBasicData(_call_id);

            if(m_menu_change_flag)
            {
                dlg.LoadProduct();
                m_menu_change_flag = !m_menu_change_flag;
            }

            dlg.Opacity = 100;

            dlg.ResumeLayout(true);
        }

        /// <summary>
        /// Handles notices from a call-order dialog. _key is a record id for CHANGE_OBJ and
        /// CHANGE_CID, and a 1-based pool position for MIN_LIST. MOVE_MAP_POS and SEARCH_MAP take
        /// no action here.
        /// </summary>
        private void onCallbackCallOrderAdd(FormDlgCallOrderAdd.CALLBACK_TYPE _type, long _key)
        {
            switch (_type)
            {
                default:
                    break;

                case FormDlgCallOrderAdd.CALLBACK_TYPE.CHANGE_OBJ:
                    // The saved call is reloaded from the database by id and passed to the call
                    // list. The main tab then switches to the call-order page so the change is
                    // visible.
                    if (null != m_form_call_list)
                    {
                        ObjShopCall temp = new ObjShopCall();
                        temp.loadFromDB(_key);

                        if (null != temp)
                            m_form_call_list.onCallbackCallOrderAdd(FormDlgBase.DLG_TYPE.TYPE_NORMAL, temp);

                        setMainTabSelectedPage(FORM_MAIN_TAB.CallOrder);
                    }
                    break;

                case FormDlgCallOrderAdd.CALLBACK_TYPE.CHANGE_CID:
                    // The caller-ID record is reloaded by id and passed to the caller-ID
                    // sub-dialog of the call list form.
                    if (null != m_form_call_list.m_sub_dlg_cid_list)
                    {
                        ObjShopCid temp = new ObjShopCid();

                        if (null != temp)
                            temp.loadFromDB(_key);
                        m_form_call_list.m_sub_dlg_cid_list.onCallbackCallOrderAdd(FormDlgBase.DLG_TYPE.TYPE_NORMAL, temp);
                    }
                    break;

                case FormDlgCallOrderAdd.CALLBACK_TYPE.MIN_LIST:
                    if (m_form_call_list != null)
                    {
                        // Walks the pool to the dialog at 1-based position _key. It shrinks the
                        // dialog to a 110×40 strip and places it on a row along the bottom of the
                        // screen that holds the main form. For example, _key 3 puts the strip at
                        // screen Left+220, and 40 px higher than the strip's own height above the
                        // working-area height.
                        try
                        {
                            int num = 1;
                            FormDlgCallOrderAdd dlg = null;
                            foreach (FormDlgCallOrderAdd user_form in m_list_dlg_call_order_add)
                            {
                                if (num == _key)
                                {
                                    dlg = user_form;
                                    break;
                                }
                                num++;
                            }
                            dlg.Size = new Size(110, 40);

                            var workingSpace = Screen.GetWorkingArea(this);
                            int x = 0;
                            x = 110 * (num - 1);
                            var devices = Screen.AllScreens;


                            var screen = Screen.FromControl(this);
                            dlg.Location = new Point(screen.Bounds.Left + x, workingSpace.Height - dlg.Height-40);
                        }
                        catch (ArgumentOutOfRangeException ex)
                        {
                            KnLog.writeLog(string.Format("on call order new 1 error: {0}",ex.Message));
                        }
                    }
                    break;

                case FormDlgCallOrderAdd.CALLBACK_TYPE.MOVE_MAP_POS:
                    break;

                case FormDlgCallOrderAdd.CALLBACK_TYPE.SEARCH_MAP:
                    break;
            }
        }

        /// <summary>
        /// Advances the counters shown on call dialogs. m_call_cnt counts every opening without a
        /// limit, while m_call_num_cnt cycles 1..99. From 98 it goes to 99, and from 99 it goes
        /// back to 1.
        /// </summary>
        public void call_number_check()
        {
            m_call_cnt += 1;
            if (99 <= m_call_num_cnt)
            {
                m_call_num_cnt = 1;
            }
            else
            {
                m_call_num_cnt += 1;
            }
        }

        /// <summary>
        /// Creates a delivery-order dialog wired to onCallbackDeliveryOrderAdd and adds it to the
        /// pool. It is shown at once with Opacity 0 and Is_Show false, so its window exists but
        /// stays invisible until a show call claims it. The dialog's number is its 1-based
        /// position, taken from the pool size before it is added. The _index argument is not read.
        /// </summary>
        private FormDlgDeliveryOrderAdd obtainDlgDeliveryOrderAdd(int _index)
        {
            FormDlgDeliveryOrderAdd dlg = new FormDlgDeliveryOrderAdd(this, onCallbackDeliveryOrderAdd);

            if (null != dlg)
            {
                dlg.Is_Show = false;
                dlg.Opacity = 0;

                dlg.Show();

                dlg.btn_form_cnt(m_list_dlg_delivery_order_add.Count + 1);

                m_list_dlg_delivery_order_add.Add(dlg);
            }

            return dlg;
        }

        /// <summary>
        /// Pool lookup for delivery dialogs, the same as for calls. It reuses the first hidden
        /// dialog, otherwise creates one while fewer than 10 exist, and otherwise returns null.
        /// </summary>
        private FormDlgDeliveryOrderAdd getDlgDeliveryOrderAddForm() 
        {
            foreach (var dlg in m_list_dlg_delivery_order_add)
            {
                var frm = (FormDlgDeliveryOrderAdd)dlg;
                if(!frm.Is_Show)
                {
                    return frm;
                }
            }

            if (10 > m_list_dlg_delivery_order_add.Count)
            {
                return obtainDlgDeliveryOrderAdd(m_list_dlg_delivery_order_add.Count + 1);
            }

            return null;
        }

        /// <summary>
        /// Opens a delivery-order dialog for an order id after checking the shop's daily and
        /// monthly order limits. The limits are read from the registration settings before the
        /// current counts are loaded. The check applies only when the ORDER_COUNT_LIMIT flag is on.
        /// </summary>
        public void showDlgDeliveryOrder(long _order_id, FormDlgDeliveryOrderAdd.ADD_FROM_TYPE _from_type = FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.ORDER)
        {
            _shopOrderRegistrationSetting.loadFromDB(AppMain.AppCore.Instance.LoginUserShopID);

            var isSettingUse = _shopOrderRegistrationSetting.getOrderRegistrationFlag(ObjShopOrderRegistrationSetting.ORDER_REGISTRATION_FLAG.ORDER_COUNT_LIMIT);
            var settingCountLimit = _shopOrderRegistrationSetting.order_daily_max_count;
            var settingMonthLimit = _shopOrderRegistrationSetting.order_monthly_max_count;

            if (isSettingUse)
            {
                _shopOrderRegistrationSetting.loadMaxCountFromDB(AppMain.AppCore.Instance.LoginUserObj.m_shop_id);
                int dayCnt = _shopOrderRegistrationSetting.order_daily_count;
                int monthCnt = _shopOrderRegistrationSetting.order_monthly_count;

                // The comparison is strict. With a daily limit of 100, a count of 100 still opens
                // the dialog and only 101 is refused.
                if (settingCountLimit < dayCnt)
                {
                    KnDevexpressFunc.showMessage("일 최대 콜수를 초과하였습니다.", MessageBoxIcon.Warning);
                    return;
                }
                if(settingMonthLimit < monthCnt)
                {
                    KnDevexpressFunc.showMessage("월 최대 콜수를 초과하였습니다.", MessageBoxIcon.Warning);
                    return;
                }
            }

            FormDlgDeliveryOrderAdd dlg = getDlgDeliveryOrderAddForm();

            if (null == dlg)
            {
                KnDevexpressFunc.showMessage("너무 많은 접수창이 열려 있습니다. 닫은 후 다시 열어 주십시오.", MessageBoxIcon.Warning);
                return;
            }

            // dlg size 변경으로, 화면이 정상적으로 표시되지 않는 문제가 있음. 이에 따라서, 화면 resume 순서를 일부 변경함.
            //              화면이 정상적으로 resume 되지 않은 상태에서도 크기를 구하기 위해서, 아래 코드를 추가함.
            dlg.SuspendLayout();
            // The memo list and the group bundle controls are built before the placement step
            // because the centring below reads dlg.Size.
            dlg.create_listbox_shop_request_memo();
            dlg.initGroupBundleControl();

            delivery_number_check();
            dlg.btn_min_cnt(m_delivery_num_cnt);

            int n = m_list_dlg_delivery_order_add.IndexOf(dlg);
            int x = 0, y = 0;

            // Slot 0 is centred on the primary screen's full bounds. Slots 1–4 cascade from
            // Left+20+30n, Top+35(n−1), e.g. slot 1 lands at Left+50, Top+0. From slot 5 a second
            // cascade starts at Left+110.
            if(0 == n)
            {
                dlg.Location = new Point(Screen.PrimaryScreen.Bounds.Width/2-dlg.Size.Width/2 , Screen.PrimaryScreen.Bounds.Height/2 - dlg.Size.Height/2);
            }
            else if (5 <= n)
            {
                x = Screen.PrimaryScreen.WorkingArea.Left + 110 + 30 * (n - 5);
                y = Screen.PrimaryScreen.WorkingArea.Top + 35 * (n - 5);

                dlg.Location = new Point(x, y);
            }
            else
            {
                x = Screen.PrimaryScreen.WorkingArea.Left + 20 + 30 * n;
                y = Screen.PrimaryScreen.WorkingArea.Top + 35 * (n-1);

                dlg.Location = new Point(x, y);
            }

            dlg.Is_Show = true;
            dlg.BringToFront();
            dlg.setDialogBasicData(_order_id, _from_type);

            // 사용자가 강제로 form size 변경 시, opacity 값이 1 로 변경되기 때문에, 다시 복구해줌.
            dlg.Opacity = 100;

            dlg.ResumeLayout(true);
        }

        /// <summary>
        /// Same 1..99 rolling counter as call_number_check, but for delivery dialogs.
        /// m_delivery_cnt counts every opening.
        /// </summary>
        public void delivery_number_check()
        {
            m_delivery_cnt += 1;
            if (99 <= m_delivery_num_cnt)
            {
                m_delivery_num_cnt = 1;
            }
            else
            {
                m_delivery_num_cnt += 1;
            }
        }

        /// <summary>
        /// Handles notices from a delivery dialog. CHANGE_OBJ reloads the order and passes it to
        /// the delivery list, then switches tab. MIN_LIST docks the dialog at 1-based position _key
        /// as a 110×40 strip at the bottom. CALL_ORDER_CHANGE passes a call id on to the call list.
        /// </summary>
        public void onCallbackDeliveryOrderAdd(FormDlgDeliveryOrderAdd.CALLBACK_TYPE _type, long _key)
        {
            switch (_type)
            {
                default:
                    break;

                case FormDlgDeliveryOrderAdd.CALLBACK_TYPE.CHANGE_OBJ:
                    if (null != m_form_delivery_list)
                    {
                        ObjOrder temp = new ObjOrder();
                        temp.loadFromDB(_key);

                        if (null != m_form_delivery_list)
                            m_form_delivery_list.onCallbackOrderAdd(FormDlgBase.DLG_TYPE.DELIVERY_ORDER_ADD, temp);

                        setMainTabSelectedPage(FORM_MAIN_TAB.DeliveryOrder);
                    }
                    break;

                case FormDlgDeliveryOrderAdd.CALLBACK_TYPE.MIN_LIST:
                    if (null != m_list_dlg_delivery_order_add)
                    {
                        try
                        {
                            int num = 1;
                            FormDlgDeliveryOrderAdd dlg = null;
                            foreach (FormDlgDeliveryOrderAdd user_form in m_list_dlg_delivery_order_add)
                            {
                                if (num == _key)
                                {
                                    dlg = user_form;
                                    break;
                                }
                                num++;
                            }

                            // Unlike the call version, no extra 40 px is taken off, so the strip
                            // sits flush with the working-area height measured from the screen
                            // top.
                            dlg.Size = new Size(110, 40);

                            var workingSpace = Screen.GetWorkingArea(this);
                            int x = 0;
                            x = 110 * (num - 1);


                            var screen = Screen.FromControl(this);
                            dlg.Location = new Point(screen.Bounds.Left + x, workingSpace.Height - dlg.Height);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                        }
                    }
                    break;

                case FormDlgDeliveryOrderAdd.CALLBACK_TYPE.CALL_ORDER_CHANGE:
                    // The call list is told only once its window handle exists, because updating
                    // it before then could touch controls that have not been created.
                    if (null != m_form_call_list && m_form_call_list.IsHandleCreated)
                        m_form_call_list.onObjChange(_key);
                    break;

                case FormDlgDeliveryOrderAdd.CALLBACK_TYPE.MOVE_MAP_POS:
                    break;

                case FormDlgDeliveryOrderAdd.CALLBACK_TYPE.SEARCH_MAP:
                    break;
            }
        }

        /// <summary>
        /// Callback for the one-click delivery dialog. Only CHANGE_OBJ is acted on: the order is
        /// reloaded by id, passed to the delivery list as a delivery-order addition, and the
        /// delivery tab is selected.
        /// </summary>
        public void onCallbackDeliveryOneclickOrderAdd(FormDlgDeliveryOneclickOrderAdd.CALLBACK_TYPE _type, long _key)
        {
            switch (_type)
            {
                default:
                    break;

                case FormDlgDeliveryOneclickOrderAdd.CALLBACK_TYPE.CHANGE_OBJ:
                    if (null != m_form_delivery_list)
                    {
                        ObjOrder temp = new ObjOrder();
                        temp.loadFromDB(_key);

                        if (null != temp)
                        {
                            if (null != m_form_delivery_list)
                                m_form_delivery_list.onCallbackOrderAdd(FormDlgBase.DLG_TYPE.DELIVERY_ORDER_ADD, temp);
                        }

                        setMainTabSelectedPage(FORM_MAIN_TAB.DeliveryOrder);
                    }
                    break;
            }
        }


        /// <summary>
        /// Rebuilds the main layout through createLayout with its flag set to true.
        /// </summary>
        public void grid_reset()
        {
            createLayout(true);
        }

        /// <summary>
        /// Saves the grid layouts of both list forms, so both must already exist.
        /// </summary>
        public void grid_save()
        {
            m_form_call_list.grid_save();
            m_form_delivery_list.grid_save();
        }

        /// <summary>
        /// Re-applies the grid setup of the call list and the delivery list.
        /// </summary>
        public void grid_init()
        {
            m_form_call_list.grid_call_list();
            m_form_delivery_list.grid_delevery_list();
        }

        /// <summary>
        /// Sends raw bytes to the print port registered under _port_num. It returns silently when
        /// the name is empty, the map is missing, or no port is registered. The port is opened for
        /// this one write and closed afterwards whether or not the write threw.
        /// </summary>
        public void printRawData(string _port_num, byte[] _data_buf, int _data_offset, int _data_len)
        {
            if (string.IsNullOrEmpty(_port_num))
                return;

            if (null == m_dic_serial_port_print_output)
                return;

            SerialWin32Port serial_port;
            if (!m_dic_serial_port_print_output.TryGetValue(_port_num, out serial_port))
                return;

            if (null == serial_port)
                return;

            int bytes_written = 0;
            try
            {
                serial_port.connectSerialPort();

                // A null buffer or a zero length only opens and closes the port, and no warning
                // follows because the check below needs a positive length.
                if (null != _data_buf && 0 < _data_len)
                {
                    bytes_written = serial_port.writeData(_data_buf, _data_offset, _data_len);
                }
            }
            catch (Exception error)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("FormMain 1", error.Message));
            }

            serial_port.disconnectSerialPort();

            // A positive length with nothing written, including when connect or write threw, is
            // reported to the user with the port name.
            if (0 < _data_len && 0 == bytes_written)
            {
                KnDevexpressFunc.showMessage(string.Format("프린트 포트 {0} 사용할 수 없습니다. 확인 해 주십시오.", _port_num));
            }
        }


        #region 착신표시기(CidReader)

        /// <summary>
        /// Restarts the caller-ID serial reader from the logged-in user's "CID" settings: baud rate
        /// under "cid" and port name under "port". It always stops the current reader first, so
        /// calling it again replaces the device rather than adding a second one.
        /// </summary>
        private void startCidInputDevice()
        {
            stopCidInputDevice();

            int baud_rate = 0;
            string port = "";
            string login_id = AppMain.AppCore.Instance.LoginUserObj.m_login_id;

            ModelDevice dev_model = new ModelDevice();
            if (null != dev_model)
            {
                baud_rate = dev_model.readConfigInt("CID", login_id, "cid", 0);
                port = dev_model.readConfigString("CID", login_id, "port", "");
                int port_num = dev_model.readConfigInt("CID", login_id, "port_num", 0);
            }

            // A baud rate of 0 or less, or an empty port name, means caller-ID is not configured,
            // so no reader is started.
            if (baud_rate <= 0 || "" == port)
                return;
            try
            {
                m_serial_port_cid_input = new SerialPortCidInput(port, baud_rate);
                // The error handler is attached before connecting so failures raised while
                // connecting are also reported.
                m_serial_port_cid_input.Notify += new KnNotify.MyNotifyHandler(onRecvSerialPortNotifyCidInputError);
                m_serial_port_cid_input.connectSerialPort();
            }
            catch (Exception error)
            {
                // On a connect failure the field is cleared so no half-open reader stays
                // referenced, and the error is shown.
                m_serial_port_cid_input = null;
                KnDevexpressFunc.detectError(error.Message, true, false);
            }
        }

        #endregion

        #region 주문판독기

        /// <summary>
        /// Path of the version-3 parser configuration JSON, kept in the same folder as the running
        /// executable.
        /// </summary>
        private string OrderParserConfigurationFilePath
        {
            get
            {
                var exeFilePath = Application.ExecutablePath;
                var exeFileDir = Path.GetDirectoryName(exeFilePath);

                return Path.Combine(exeFileDir, "OrderParserConifg.json");
            }
        }

        /// <summary>
        /// Restarts order-input parsing from saved settings. The use flag is cleared first and the
        /// old listener stopped, then one of two parser paths is chosen by the configured version.
        /// The flag is set again only at the end, from the stored setting.
        /// </summary>
        private void startOrderInputParsing()
        {
            m_is_use_input_order_parsing = false;

            stopOrderInputParsing();

            var isUseInputOrderParsing = ObjConfigOrderInput.loadIsUseOrderInputParsing();
            if (isUseInputOrderParsing)
            {
                button_order_parsing_state.Visibility = BarItemVisibility.Always;

                var version = ObjConfigOrderInput.loadOrderInputParsingVersion();
                switch (version)
                {
                    case 1:
                    case 2:
                        // Versions 1 and 2 share one ControllerOrderInput. It is created and
                        // subscribed only once, so later restarts reuse it and only call
                        // startListen again.
                        if (null == m_controller_input_order_parsing)
                        {
                            m_controller_input_order_parsing = new ControllerOrderInput();
                            m_controller_input_order_parsing.Notify += onNotifyOrderInput;
                        }
                        m_controller_input_order_parsing.startListen();
                        break;
                    case 3:
                        _receiptOrderParserManager.LoadConfiguration(OrderParserConfigurationFilePath);
                        // Version 3: for each pipeline that is enabled and has a positive bill
                        // code, its parser packages are loaded from the database and attached as a
                        // composite. The return statements leave only the lambda, so a failed open
                        // or an empty result skips that one pipeline and the rest continue.
                        _receiptOrderParserManager.SerialPipelineConfigs
                            .Where(config => config.Enabled && config.BillCode > 0)
                            .ForEach(config =>
                            {
                                using (var db = ModelDBServer.getConnection())
                                {
                                    if (!db.openDB())
                                    {
                                        return;
                                    }

                                    db.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                                    db.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                                    db.addParameter("app_version", AppCore.Instance.AppVersion);
                                    db.addParameter("bill_code", config.BillCode);

                                    var result = db.ExecuteProcedure("csp_Bill_ParserComposite_ObjLoad");

                                    if (result == null)
                                    {
                                        return;
                                    }

                                    var list = new List<ReceiptJsonReader.Model.ParserPackageModel>();
                                    // Each row's package_json column is deserialized into one
                                    // parser package, and the bill code plus the package list form
                                    // the composite.
                                    foreach (DataRow item in result.ReturnDataTable.Rows)
                                    {
                                        var model = JsonConvert.DeserializeObject<ReceiptJsonReader.Model.ParserPackageModel>($"{item["package_json"]}");
                                        list.Add(model);
                                    }
                                    var composite = new ReceiptParserComposite(config.BillCode, list);

                                    config.SetComposite(composite);
                                }
                            });
                        // Both events are bound to the same method name. The compiler picks the
                        // overload whose event-args type matches each event, so the unfiltered
                        // event goes to the raw-data logger and the parsed event goes to the order
                        // builder.
                        _receiptOrderParserManager.OnReceiptParsedOrderReceived += ReceiptOrderParserManager_OnReceiptParsedOrderReceived;
                        _receiptOrderParserManager.OnUnfiltedDataReceived += ReceiptOrderParserManager_OnReceiptParsedOrderReceived;
                        try
                        {
                            _receiptOrderParserManager.Listen();
                        }
                        catch (AggregateException error)
                        {
                            // Listen reports failures as an AggregateException. Every inner
                            // message is joined, one per line, into a single error display.
                            KnDevexpressFunc.detectError(string.Join("\r\n", error.InnerExceptions.Select(x => x.Message)), true, false);
                        }
                        break;
                    // An unknown version starts no listener, yet the use flag below is still set
                    // from the configuration.
                    default:
                        break;
                }
            }
            else
            {
                button_order_parsing_state.Visibility = BarItemVisibility.Never;
            }

            m_is_use_input_order_parsing = isUseInputOrderParsing;
            // Loads the setting for whether parsed orders open in a popup window, then refreshes
            // the order-input controls.
            m_input_order_parsing_reg_type = ObjConfigOrderInput.loadIsUseOrderInputShowPopupWindow();

            // update UI
            setOrderInputGroupVisible();
        }

        /// <summary>
        /// Logs the raw text of each received receipt. The text is encoded with code page 949,
        /// stored as Base64 with the input type "Base64", and the id returned by the stored
        /// procedure is written back with e.SetNid. Any failure, including a database that will not
        /// open, is swallowed so receiving continues.
        /// </summary>
        private void ReceiptOrderParserManager_OnReceiptParsedOrderReceived(object sender, UnfilteredReceiptDataEventArgs e)
        {
            showStatusAlarmMessage($"> 연동수신");
            try
            {
                var unfiltedText = Convert.ToBase64String(KscEncoding.GetBytes(e.UnfiltedText));
                using (var db = ModelDBServer.getConnection())
                {
                    if (!db.openDB())
                    {
                        return;
                    }

                    db.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    db.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    db.addParameter("app_version", AppCore.Instance.AppVersion);
                    db.addParameter("order_input_type", "Base64");
                    db.addParameter("order_input_parsing_data_string", unfiltedText);
                    var ordier = db.ExecuteProcedure("csp_Order_ParsingDataLog_ObjSave");
                    e.SetNid(ordier.ReturnValue.Value);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Handles a parsed receipt. A valid parse with either a lot address or a road address
        /// becomes an ObjOrder marked LINK_ETC. It is then passed to onNotifyOrderInput as
        /// ORDER_OBJECT, the same path the version 1/2 controller uses.
        /// </summary>
        private void ReceiptOrderParserManager_OnReceiptParsedOrderReceived(object sender, ReceiptParsedOrderEventArgs e)
        {
            var serialPort = sender as Services.ReceiptOrderParserService.Interfaces.ISerialPipeline;
            // The bill code comes from the sending pipeline's composite and is 0 when the sender
            // is not a pipeline.
            var billCode = serialPort?.ParserComposite.BillCode ?? 0;
            if (e.IsValid)
            {
                if (!string.IsNullOrWhiteSpace(e.Address) || !string.IsNullOrWhiteSpace(e.RoadAddress))
                {
                    var order = new ObjOrder
                    {
                        arv_person_tel_num = e.PhoneNumber,
                        arv_locate_address = e.Address,
                        arv_locate_alternative_address = e.RoadAddress,
                        customer_cost = e.Cost,
                        call_datetime = e.CalledAt,
                        customer_pay_type_cd = e.PaymentType,
                        memo = e.Memo,
                        extern_code = e.ExternCode,
                    };
                    order.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);

                    onNotifyOrderInput(this, ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT.ORDER_OBJECT, order);
                }
            }

            // Every parse result is logged, valid or not, with its nid, bill code and applied
            // package. Text fields go through TakeLeft with a per-field length: 20 for phone and
            // cost, 200 for addresses and memo, 1 for payment type. The time is formatted as
            // yyyy-MM-dd HH:mm:ss, which is 19 characters and within its limit of 30. Logging
            // errors are swallowed.
            try
            {
                using (var db = ModelDBServer.getConnection())
                {
                    if (!db.openDB())
                    {
                        return;
                    }
                    db.addParameter("bill_nid", e.Nid);
                    db.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    db.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    db.addParameter("app_version", AppCore.Instance.AppVersion);
                    db.addParameter("bill_code", billCode);
                    db.addParameter("package_id", e.AppliedPackagedId);
                    db.addParameter("is_valid", e.IsValid ? 1 : 0);
                    db.addParameter("arv_person_tel_num", e.PhoneNumber.TakeLeft(20));
                    db.addParameter("arv_locate_address", e.Address.TakeLeft(200));
                    db.addParameter("arv_locate_alternative_address", e.RoadAddress.TakeLeft(200));
                    db.addParameter("customer_cost", string.Format("{0}", e.Cost).TakeLeft(20));
                    db.addParameter("call_datetime", string.Format("{0:yyyy-MM-dd HH:mm:ss}", e.CalledAt).TakeLeft(30));
                    db.addParameter("customer_pay_type_cd", $"{e.PaymentType}".TakeLeft(1));
                    db.addParameter("shop_request_memo", e.Memo.TakeLeft(200));

                    db.ExecuteProcedure("csp_Bill_ParsingResultLog_ObjSave");
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}
