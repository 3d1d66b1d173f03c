/*
 * Routes orders that arrive from outside the main screen into order registration. The sources are
 * the order-input controller's notifications, WM_COPYDATA window messages and the Baemin API
 * callback. All of them go through registerExternOrderInput, which either opens a delivery-add
 * dialog directly or saves the order to the database and refreshes the list. Worker-thread callers
 * reach the UI through Invoke. The same partial also sends raw received bytes on to receipt-print
 * serial ports, handles alert popup clicks and sounds, and tracks the window state that
 * showDeliveryOrderNew uses when it restores the form. It also switches ribbon pages with their
 * session timeouts, counts down a short status-bar message, and auto-cancels orders left in state
 * 0.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using Lanlabex.Utility;
using Snc.PcLibrary;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc
{
    public partial class FormMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Handles notifications from the order-input controller, where the what argument is an
        /// ORDER_INPUT_NOTIFY_WHAT value that decides how obj is cast: raw bytes are relayed to the
        /// printer, and parsed orders are registered and reported in the status bar.
        /// </summary>
        private void onNotifyOrderInput(object _sender, object _what, object _obj)
        {
            // Registration and window flashing use Invoke, which needs a created window handle, so
            // notifications that arrive before the form has one are dropped.
            if (!this.IsHandleCreated)
                return;

            Controller.ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT order_input_what = (Controller.ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT)_what;
            switch (order_input_what)
            {
                case Controller.ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT.TEXT_NOTIFY_MESSAGE:
                    if (typeof(string) == _obj.GetType())
                    {
                    }
                    break;

                case Controller.ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT.TEXT_ERROR_MESSAGE:
                    if (typeof(string) == _obj.GetType())
                    {
                    }
                    break;

                case Controller.ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT.RAW_DATA_STREAM:
                    {
                        // Shows the receive marker for the status-bar countdown, then passes the
                        // raw buffer on so it can be reprinted on the configured output port.
                        showStatusAlarmMessage("> 연동수신");
                        onOrderInputSerialPortReceiveRawData((Controller.SerialPortOrderInput.SerialRawDataBufInfo)_obj);
                    }
                    break;

                case Controller.ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT.ORDER_OBJECT:
                    {
                        Object.ObjOrder new_order = (Object.ObjOrder)_obj;
                        // An order without an arrival phone number (null, empty or whitespace) is
                        // not registered; only the status text reports it.
                        if (String.IsNullOrWhiteSpace(new_order.arv_person_tel_num))
                        {
                            showStatusAlarmMessage("X 대상아님");
                            break;
                        }

                        // True means the order was either handed to a delivery-add dialog or saved
                        // with a positive result value; either way the success text is shown.
                        if (registerExternOrderInput(new_order))
                        {
                            showStatusAlarmMessage("+ 연동성공");
                            // Runs on the UI thread and flashes the taskbar five times, but only
                            // while the main window is minimized, so a visible window is not
                            // disturbed.
                            this.Invoke(new MethodInvoker(() =>
                            {
                                if (this.IsWindowMinimized)
                                    Utility.KnFlashWindow.Flash(this, 5);
                            }));
                        }
                        else
                        {
                            showStatusAlarmMessage("- 등록실패");
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies received bytes to the printer port named on the serial input that received them,
        /// using the buffer's own offset and length. It does nothing when the info or its port is
        /// missing, the port name is empty, or the length is zero or negative.
        /// </summary>
        private void onOrderInputSerialPortReceiveRawData(Controller.SerialPortOrderInput.SerialRawDataBufInfo receivedBufferInfo)
        {
            if (null == receivedBufferInfo)
                return;

            Controller.SerialPortOrderInput serial_port_order_input = receivedBufferInfo.SerialPortOrderInput;
            if (null == serial_port_order_input || null == serial_port_order_input.OutputPrintPortNum || 0 >= serial_port_order_input.OutputPrintPortNum.Length)
                return;

            if (0 >= receivedBufferInfo.Length)
                return;

            printRawData(serial_port_order_input.OutputPrintPortNum, receivedBufferInfo.Buffer, receivedBufferInfo.Offset, receivedBufferInfo.Length);
        }

        /// <summary>
        /// Rebuilds the receipt-print output ports from device configuration. The port name and
        /// speed are read from the RECEIPT_PRINT section for the logged-in user, with defaults of
        /// "" and 0, and an empty port name leaves no output port registered.
        /// </summary>
        private void startPrintOutputDevice()
        {
            // Disconnects and clears existing ports first, so calling this again does not reach
            // Dictionary.Add with a port name that is already a key.
            stopPrintOutputDevice();

            Object.ObjConfigPrintOutput print_output_info = new Object.ObjConfigPrintOutput();
            print_output_info.m_is_use = 0;
            print_output_info.m_config_id = 0;
            print_output_info.m_is_use = 1;
            print_output_info.m_print_connect_type = "0";
            String _port = "";
            int _speed = 0;
            Model.ModelDevice modelDevice = new Model.ModelDevice();
            if (!(modelDevice is null))
            {
                String login_id = AppMain.AppCore.Instance.LoginUserObj.m_login_id;
                _port = modelDevice.readConfigString("RECEIPT_PRINT", login_id, "port", "");
                _speed = modelDevice.readConfigInt("RECEIPT_PRINT", login_id, "speed", 0);
            }
            // The port name is the dictionary key, and it is the same string a serial input
            // carries as OutputPrintPortNum when raw data is printed.
            if (print_output_info.IS_USE && 0 < _port.Length)
            {
                print_output_info.m_print_port_baud = _speed;
                print_output_info.m_print_port_num = _port;
                Controller.SerialWin32Port serial_port_out = new Controller.SerialWin32Port(print_output_info.m_print_port_num, print_output_info.m_print_port_baud);
                m_dic_serial_port_print_output.Add(print_output_info.m_print_port_num, serial_port_out);
            }
        }

        /// <summary>
        /// Disconnects the caller-ID serial input and drops the reference, so a second call finds
        /// null and returns.
        /// </summary>
        private void stopCidInputDevice()
        {
            if (null == m_serial_port_cid_input)
                return;

            m_serial_port_cid_input.disconnectSerialPort();
            m_serial_port_cid_input = null;
        }

        /// <summary>
        /// Detaches onNotifyOrderInput before releasing the controller so a stopped listener no
        /// longer drives registration, then stops the receipt parser manager; removing a handler
        /// that was never attached is a no-op in C#.
        /// </summary>
        private void stopOrderInputParsing()
        {
            if (null != m_controller_input_order_parsing)
            {
                m_controller_input_order_parsing.stopListen();
                m_controller_input_order_parsing.Notify -= onNotifyOrderInput;
                m_controller_input_order_parsing = null;
            }

            _receiptOrderParserManager.OnReceiptParsedOrderReceived -= ReceiptOrderParserManager_OnReceiptParsedOrderReceived;
            _receiptOrderParserManager.OnUnfiltedDataReceived -= ReceiptOrderParserManager_OnReceiptParsedOrderReceived;
            _receiptOrderParserManager.Stop();
        }

        /// <summary>
        /// Disconnects every output port, then empties the map; with no ports configured the loop
        /// does nothing.
        /// </summary>
        private void stopPrintOutputDevice()
        {
            foreach (KeyValuePair<String, Controller.SerialWin32Port> map in m_dic_serial_port_print_output)
            {
                map.Value.disconnectSerialPort();
            }
            m_dic_serial_port_print_output.Clear();
        }

        /// <summary>
        /// Shows only TEXT_ERROR_MESSAGE notifications from the caller-ID input, using the
        /// payload's ToString; other kinds and null payloads are ignored.
        /// </summary>
        private void onRecvSerialPortNotifyCidInputError(object _sender, object _what, object _obj)
        {
            if (null == _what)
                return;

            if (Controller.SerialPortCidInput.ORDER_INPUT_NOTIFY_WHAT.TEXT_ERROR_MESSAGE != (Controller.SerialPortCidInput.ORDER_INPUT_NOTIFY_WHAT)_what)
                return;

            if (null == _obj)
                return;

            KnDevexpressFunc.detectError(_obj.ToString(), true, false);
        }

        /// <summary>
        /// Opens the detail dialog for whatever object was attached to the clicked alert as its
        /// Tag. The finally block closes the alert on every path, including the early returns for a
        /// missing id or an unhandled type.
        /// </summary>
        private void alertControl_AlertClick(object sender, AlertClickEventArgs e)
        {
            if (e.Info.Tag == null) return;


            try
            {
                Type objType = e.Info.Tag.GetType();

                // Compares exact runtime types, so a subclass of either tag type is not matched
                // and the alert just closes.
                if (objType == typeof(Object.ObjTalkMessage))//톡메세지
                {
                    Object.ObjTalkMessage data = (Object.ObjTalkMessage)e.Info.Tag;
                    if (data.nid <= 0L)
                        return;

                    // Talk messages open a reply dialog chosen by direction (head office or driver
                    // to shop); any other direction opens nothing.
                    switch (data.MessageDirection)
                    {
                        case Object.ObjTalkMessage.MESSAGE_DIRECTION.COMPANY_TO_SHOP://본사 ▶ 가맹점
                            {
                                FormDialog.FormDlgTalkMessageToCompany fialog = new FormDialog.FormDlgTalkMessageToCompany(this, data);
                                fialog.Show();
                                KnUtil.setDlgLocationParentCenter(this, fialog);
                            }
                            break;

                        case Object.ObjTalkMessage.MESSAGE_DIRECTION.DRIVER_TO_SHOP://배달원 ▶ 가맹점
                            {
                                FormDialog.FormDlgTalkMessageToDriver fialog = new FormDialog.FormDlgTalkMessageToDriver(this, data);
                                fialog.Show();
                                KnUtil.setDlgLocationParentCenter(this, fialog);
                            }
                            break;
                    }
                }
                else if (objType == typeof(Object.ObjNoticeBoard))//공지사항
                {
                    Object.ObjNoticeBoard data = (Object.ObjNoticeBoard)e.Info.Tag;
                    if (data.nid <= 0L)
                        return;
                    // Only notices with target type 20 open the detail dialog; other notices close
                    // the alert without showing anything.
                    if (data.target_type_cd != 20)
                        return;

                    FormDialog.FormDlgNoticeDetail fialog = new FormDialog.FormDlgNoticeDetail(this, data.nid);
                    KnUtil.setDlgLocationParentCenter(this, fialog);
                    fialog.Show();
                }

            }
            finally
            {
                e.AlertForm.Close();
            }


        }

        /// <summary>
        /// Every alert form is sized 450x150. The message sound plays on a thread-pool task because
        /// playSound uses PlaySync, which would otherwise block the UI thread until the sound ends.
        /// </summary>
        private void alertControl_BeforeFormShow(object sender, AlertFormEventArgs e)
        {
            e.AlertForm.Width = 450;
            e.AlertForm.Height = 150;

            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                playSound(PLAY_SOUND_TYPE.Message);
            });
        }

        /// <summary>
        /// Plays the wave resource for the given type only when that type's own enable flag is set.
        /// PlaySync blocks the calling thread until playback finishes, and a new SoundPlayer is
        /// created for each call.
        /// </summary>
        private void playSound(PLAY_SOUND_TYPE _type)
        {
            switch (_type)
            {
                case PLAY_SOUND_TYPE.Message:
                    {
                        if (m_is_use_message_sound)
                        {
                            System.Media.SoundPlayer player = new System.Media.SoundPlayer(Properties.Resources.message);
                            player.PlaySync();
                        }
                    }
                    break;
                case PLAY_SOUND_TYPE.Notice:
                    {
                        if (m_is_use_notice_sound)
                        {
                            System.Media.SoundPlayer player = new System.Media.SoundPlayer(Properties.Resources.notice);
                            player.PlaySync();
                        }
                    }
                    break;
                case PLAY_SOUND_TYPE.PickupTimeChange:
                    {
                        if (m_is_use_pickup_time_change_sound)
                        {
                            System.Media.SoundPlayer player = new System.Media.SoundPlayer(Properties.Resources.tts_pickup_time_change);
                            player.PlaySync();
                        }
                    }
                    break;
                case PLAY_SOUND_TYPE.ExtraCostInfoChange:
                    {
                        if (m_is_use_extra_cost_info_sound)
                        {
                            System.Media.SoundPlayer player = new System.Media.SoundPlayer(Properties.Resources.tts_extra_cost_info_change);
                            player.PlaySync();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Dialog result callback; only SCREEN_SETTING is handled, and sound flags are reloaded
        /// when the payload's text parses as true. bool.Parse throws on text other than true or
        /// false.
        /// </summary>
        public void onCallbackFormDlg(FormDialog.FormDlgBase.DLG_TYPE _type, object _obj)
        {
            switch (_type)
            {
                case FormDialog.FormDlgBase.DLG_TYPE.SCREEN_SETTING://화면 설정
                    {
                        if ((null != _obj) && bool.Parse(_obj.ToString()))
                        {
                            LoadSoundUsing();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Keeps the table-list dock panel as wide as the form. Normal and maximized states are
        /// recorded, the widget is hidden and the cash alert is re-anchored; minimizing shows the
        /// widget when the check_widget setting is 1, which is also its default.
        /// </summary>
        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            if ((null != dockPanel_table_list) && (null != dockManager.Form))
            {
                int easy_width = dockManager.Form.Width;
                dockPanel_table_list.Width = this.Width;
            }

            switch (this.WindowState)
            {
                case FormWindowState.Normal:
                case FormWindowState.Maximized:
                    {
                        try
                        {
                            m_cur_window_state = this.WindowState;

                            WidgetDialog.Hide();
                        }
                        catch (Exception) { }

                        // Places the cash alert just above the status bar with a 10 px gap, e.g.
                        // height 800, alert 100 and status bar 30 give an indent of 800 - 100 - 40
                        // = 660.
                        int _alert_py = this.Height - ctr_panel_shop_cash_alert.Height - (ribbonStatusBar.Height + 10);
                        ctr_panel_shop_cash_alert.Options.VertIndent = _alert_py;
                    }
                    break;

                case FormWindowState.Minimized:
                    {
                        try
                        {
                            if (1 == new Model.ModelDevice().readConfigInt("PROGRAM_SETUP", AppMain.AppCore.Instance.LoginUserObj.m_login_id, "check_widget", 1))
                                WidgetDialog.Show();

                        }
                        catch (Exception) { }
                    }
                    break;
            }
        }

        /// <summary>
        /// Lets the USB HID controller inspect every message before normal processing, logging its
        /// exceptions so they never stop base handling. After base.WndProc, a WM_COPYDATA payload
        /// is parsed as order JSON and registered.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (null != m_controller_usb_hid)
            {
                try
                {
                    m_controller_usb_hid.parseWndProcMessage(ref m);
                }
                catch (Exception ex)
                {
                    Snc.PcLibrary.KnLog.writeLog(String.Format("Error WM_COPYDATA USB: {0}", ex.Message));
                }
            }


            base.WndProc(ref m);

            if (m.Msg == Win32API.WM_COPYDATA)
            {
                object objWMData = null;

                try
                {
                    // Marshals the COPYDATASTRUCT that lParam points to; a failure is logged and
                    // treated the same as no data.
                    objWMData = m.GetLParam(typeof(Win32API.COPYDATASTRUCT));
                }
                catch (Exception ex)
                {
                    objWMData = null;
                    Snc.PcLibrary.KnLog.writeLog(String.Format("Error WM_COPYDATA 2: {0}", ex.Message));
                }

                if (null != objWMData)
                {
                    Win32API.COPYDATASTRUCT cs = (Win32API.COPYDATASTRUCT)objWMData;

                    Parser.ParserOrderInputShopAngel parser_order_input = new Parser.ParserOrderInputShopAngel();
                    if (null != parser_order_input)
                    {
                        Object.ObjOrder obj_order = new Object.ObjOrder();
                        if (null != obj_order && parser_order_input.parseWndMessageJsonToOrder(ref obj_order, cs.lpData))
                        {
                            // Only an exact empty string is rejected here, so a null or whitespace
                            // phone number still reaches registration, unlike the
                            // IsNullOrWhiteSpace check in onNotifyOrderInput.
                            if ("" != obj_order.arv_person_tel_num)
                            {
                                registerExternOrderInput(obj_order);
                            }
                        }
                    }
                }
            }
        }
        private void Find_msg(String msg)
        {
            IntPtr p = FindWindow(null, null);
            if (p != IntPtr.Zero)
            {
                Win32API.COPYDATASTRUCT cd;
                cd = new Win32API.COPYDATASTRUCT();
                cd.dwData = IntPtr.Zero;
                cd.cbData = System.Text.Encoding.Default.GetBytes(msg).Length + 1;
                cd.lpData = msg;
            }
        }


        /// <summary>
        /// Returns false without registering when the database already holds an order with the same
        /// order flag and external data string. Otherwise it registers the order marked as coming
        /// from the Baemin DLL.
        /// </summary>
        public bool onCallbackExternApiBaeminOrderNew(Object.ObjOrder _new_order)
        {
            if (Object.ObjOrder.isHaveSameExternOrderFromDB(_new_order.order_flag, _new_order.extern_data_string))
                return false;

            return registerExternOrderInput(_new_order, isBaeminDllOrder: true);
        }

        public void onCallbackExternApiBaeminOrderChange(String _AOrderNo, int _AOrderStatus)
        {
        }

        /// <summary>
        /// Sends a delivery status update only while the Baemin controller exists and reports
        /// started; otherwise the update is dropped without notice.
        /// </summary>
        public void sendBaeminOrderUpdateDeliveryStatus(String _AOrderNo, int _ADeliveryStatus, String _ARiderKey = "", String _ARiderName = "", int _ETA = 0)
        {
            if (null == m_controller_extern_api_baemin || false == m_controller_extern_api_baemin.IsStart)
                return;
            m_controller_extern_api_baemin.sendUpdateDeliveryStatus(_AOrderNo, _ADeliveryStatus, _ARiderKey, _ARiderName, _ETA);
        }

        /// <summary>
        /// Brings the main window forward, then fills the next available delivery-add dialog with
        /// the order and positions it. When no dialog is free, the order is queued instead.
        /// </summary>
        public void showDeliveryOrderNew(Object.ObjOrder _new_order)
        {
            // GetWindowThreadProcessId returns the owning thread id, so these two values compare
            // threads. When another thread owns the foreground, input is attached to it for the
            // duration of BringWindowToTop and ShowWindow, and detached afterwards.
            IntPtr fore_window_handle = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
            IntPtr this_window_handle = GetWindowThreadProcessId(this.Handle, IntPtr.Zero);
            if (fore_window_handle != this_window_handle)
            {
                AttachThreadInput(fore_window_handle, this_window_handle, true);
                GetFocus();
                BringWindowToTop(this.Handle);
                // Shows the window with command 1 (normal) or 3 (maximized), following
                // m_WindowState, the last non-minimized state recorded in FormMain_Resize.
                ShowWindow(this.Handle, (0 == m_WindowState) ? 1 : 3);
                AttachThreadInput(fore_window_handle, this_window_handle, false);
            }
            else
            {
                BringWindowToTop(this.Handle);
                ShowWindow(this.Handle, (0 == m_WindowState) ? 1 : 3);
            }

            FormDialog.FormDlgDeliveryOrderAdd form_dlg_delivery_order_add = getDlgDeliveryOrderAddForm();
            // With no dialog free, the order's link key is removed from the popup set and the
            // order is pooled in m_pool_extern_api_order_recv_to_delivery_window.
            if (null == form_dlg_delivery_order_add)
            {
                AppMain.AppCore.Instance.AppDoc.delPopupPosLinkOrder(_new_order.extern_data_string);
                m_pool_extern_api_order_recv_to_delivery_window.Enqueue(_new_order);
                return;
            }

            form_dlg_delivery_order_add.SuspendLayout();

            delivery_number_check();

            form_dlg_delivery_order_add.btn_min_cnt(m_delivery_num_cnt);  ////20180131 배차건수

            // The dialog's index in the open-dialog list picks its position. Index 0 is centered
            // on the primary screen. Indexes 1 to 4 cascade from the working-area left + 20,
            // shifting right by TIMER_TICK_30_SECONDS pixels per index and down 35 px per index
            // after the first. Index 5 and later start a second cascade at left + 110, e.g. index
            // 2 gives y = top + 35 and index 5 gives y = top.
            int _order = m_list_dlg_delivery_order_add.IndexOf(form_dlg_delivery_order_add);
            switch (_order)
            {
                case 0:
                    {
                        Int64 x = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2) - (form_dlg_delivery_order_add.Size.Width / 2);
                        Int64 y = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2) - (form_dlg_delivery_order_add.Size.Height / 2);
                        form_dlg_delivery_order_add.Location = new System.Drawing.Point((int)x, (int)y);
                    }
                    break;
                default:
                    {
                        if (5 <= _order)
                        {
                            Int64 x = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Left + 110 + (TIMER_TICK_30_SECONDS * (_order - 5));
                            Int64 y = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Top + (35 * (_order - 5));
                            form_dlg_delivery_order_add.Location = new System.Drawing.Point((int)x, (int)y);
                        }
                        else
                        {
                            Int64 x = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Left + 20 + (TIMER_TICK_30_SECONDS * _order);
                            Int64 y = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Top + (35 * (_order - 1));
                            form_dlg_delivery_order_add.Location = new System.Drawing.Point((int)x, (int)y);
                        }
                    }
                    break;
            }

            // Layout stays suspended while the show flag, basic data (id 0, source OTHER) and the
            // order's fields are applied, so the dialog is laid out once when ResumeLayout runs.
            form_dlg_delivery_order_add.Is_Show = true;

            form_dlg_delivery_order_add.BringToFront();

            form_dlg_delivery_order_add.setDialogBasicData(0L, FormDialog.FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.OTHER);

            form_dlg_delivery_order_add.setDlgControlDataFromOrderNew(_new_order);

            form_dlg_delivery_order_add.Opacity = 100;

            form_dlg_delivery_order_add.ResumeLayout(true);

            form_dlg_delivery_order_add.Focus();
        }

        /// <summary>
        /// Records Normal as 0 and Maximized as 1; a minimized state leaves the last value, so a
        /// restore returns the window to how it was before minimizing.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            switch (this.WindowState)
            {
                case FormWindowState.Normal:
                    m_WindowState = 0;
                    break;
                case FormWindowState.Maximized:
                    m_WindowState = 1;
                    break;
            }
        }

        /// <summary>
        /// Draws only the wait-call ribbon button: its text is drawn normally, then one of three
        /// icons is drawn at the item's top-left, and Handled suppresses default drawing.
        /// </summary>
        private void ribbon_CustomDrawItem(object sender, BarItemCustomDrawEventArgs e)
        {
            if (null == e.RibbonItemInfo)
                return;

            string item_waitcall_list_captipn = button_waitcall_list.Caption;
            if (null == e.RibbonItemInfo.Item.Text || e.RibbonItemInfo.Item.Text != item_waitcall_list_captipn)
                return;

            e.DrawText();

            System.Drawing.Image call_image = Properties.Resources.waitcall_1_32X32;

            // In auto mode the icon follows the waiting-order count against two thresholds, e.g.
            // thresholds 5 and 10 with 7 waiting select icon 2 and 10 waiting select icon 3. In
            // manual mode call_state_type_cd 0, 1 or 2 selects the icon, and any other code keeps
            // icon 1.
            if (m_obj_company_operating_state.getCallStateFlag(Object.ObjCompanyOperatingState.CALL_STATE_FLAG.STATE_VIEW_IS_AUTO))
            {
                if (m_obj_company_operating_state.call_auto_state_1_count > m_obj_company_today_order_state.order_count_wait)
                {
                    call_image = Properties.Resources.waitcall_1_32X32;
                }
                else if ((m_obj_company_operating_state.call_auto_state_1_count <= m_obj_company_today_order_state.order_count_wait) && (m_obj_company_operating_state.call_auto_state_2_count > m_obj_company_today_order_state.order_count_wait))
                {
                    call_image = Properties.Resources.waitcall_2_32X32;
                }
                else if (m_obj_company_operating_state.call_auto_state_2_count <= m_obj_company_today_order_state.order_count_wait)
                {
                    call_image = Properties.Resources.waitcall_3_32X32;
                }
            }
            else
            {
                if (m_obj_company_operating_state.call_state_type_cd == 0)
                {
                    call_image = Properties.Resources.waitcall_1_32X32;
                }
                else if (m_obj_company_operating_state.call_state_type_cd == 1)
                {
                    call_image = Properties.Resources.waitcall_2_32X32;
                }
                else if (m_obj_company_operating_state.call_state_type_cd == 2)
                {
                    call_image = Properties.Resources.waitcall_3_32X32;
                }
            }

            System.Drawing.Point ptImg = new System.Drawing.Point(e.Bounds.X, e.Bounds.Y);
            e.Graphics.DrawImage(call_image, ptImg);
            e.Handled = true;
        }

        /// <summary>
        /// Lists the VAN company agreements for this login and shows a modal agreement dialog for
        /// each row whose shop flag is 0. The dialogs appear one after another while the connection
        /// stays open, and nothing is shown if the database cannot be opened.
        /// </summary>
        private void checkShopPaymentVanCompanyAgreement()
        {
            using (Model.ModelDBServer.MyDbConnection conn = Model.ModelDBServer.getConnection())
            {
                if (false == conn.openDB())
                    return;

                conn.addParameter("login_key", AppMain.AppCore.Instance.LoginUserLoginKey);

                DataTable dt = conn.execDatatableProcedure("csp_ShopPaymentVanCompanyAgreement_List");
                if ((null != dt) && 0 < dt.Rows.Count)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        Object.ObjShopPaymentVanCompanyAgreement data = new Object.ObjShopPaymentVanCompanyAgreement();
                        data.setObj(row);

                        if (0 == data.shop_agreement_flag)
                        {
                            FormDialog.FormDlgShopPaymentVanCompanyAgreement dlg = new FormDialog.FormDlgShopPaymentVanCompanyAgreement(this, data);
                            dlg.ShowDialog(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns order parsing off, clears the popup link keys used by direct-dialog registration,
        /// then stops the parsing controller and the receipt parser manager.
        /// </summary>
        public void stopOrderInputParsingSerialPort()
        {
            m_is_use_input_order_parsing = false;
            AppMain.AppCore.Instance.AppDoc.clearPopupPosLinkOrder();
            stopOrderInputParsing();
        }

        /// <summary>
        /// Starts a countdown of 5 that checkShowStatusAlarmMessage consumes, so a newer message
        /// restarts the countdown and replaces the older one.
        /// </summary>
        private void showStatusAlarmMessage(String _message)
        {
            m_status_alarm_show_tick = 5;
            m_status_alarm_message = _message;
        }

        /// <summary>
        /// Cancels orders still in state 0 once they pass the configured age, moving each from
        /// state 0 to 7 with an auto-cancel reason text. It runs only when the setting equals 1 and
        /// the delivery list form exists.
        /// </summary>
        private void checkState_0_AutoCancelOrder()
        {
            if (1 != m_is_use_state_0_auto_cancel)
                return;
            if (null == m_form_delivery_list)
                return;

            List<long> state_0_auto_cancel_order_list = new List<long>();

            // The threshold must be above 5 minutes, e.g. 5 leaves the list empty and nothing is
            // cancelled, while 10 asks the delivery list for orders older than 10 minutes.
            if (5 < m_state_0_auto_cancel_min)
                state_0_auto_cancel_order_list = m_form_delivery_list.getState_0_AutoCancelOrderList(m_state_0_auto_cancel_min);

            if (false == state_0_auto_cancel_order_list.Any())
                return;

            foreach (Int64 order_id in state_0_auto_cancel_order_list)
            {
                int old_state_cd = 0;
                int new_state_cd = 7;
                int extra_data_int = 0;
                String extra_data_var = "대기건 자동취소";

                Object.ObjProcedureResult objResult = changeOrderState(order_id, old_state_cd, new_state_cd, extra_data_int, extra_data_var);
                // A list row is refreshed only when the procedure returns result code 1; failed or
                // null results leave the row unchanged.
                if (null != objResult && 1 == objResult.ResultCode)
                {
                    m_form_delivery_list.onObjChange((long)order_id);
                }
            }
        }

        /// <summary>
        /// Each call counts the tick down: at 5 the message is shown, at 1 it is replaced by "...",
        /// and below that nothing changes, e.g. 5 shows it, 4 to 2 keep it and 1 clears it.
        /// </summary>
        private void checkShowStatusAlarmMessage()
        {
            if (5 == m_status_alarm_show_tick)
            {
                status_message.Caption = m_status_alarm_message;
            }
            else if (1 == m_status_alarm_show_tick)
            {
                status_message.Caption = "...";
            }
            m_status_alarm_show_tick--;
        }

        /// <summary>
        /// Asks csp_Order_StateChange5 to move an order from the requested old state to the new
        /// one, filling the result from the returned table. If the database cannot be opened, the
        /// default (0, 0, "") result is returned; any exception returns null, so callers must check
        /// for both.
        /// </summary>
        public Object.ObjProcedureResult changeOrderState(long _order_id, int _old_state_cd, int _new_state_cd, int _extra_data_int, String _extra_data_var)
        {
            Int64 order_id = _order_id;
            int old_state_cd = _old_state_cd;
            int new_state_cd = _new_state_cd;
            int extra_data_int = _extra_data_int;
            String extra_data_var = _extra_data_var;

            Object.ObjProcedureResult proc_result_obj = new Object.ObjProcedureResult(0, 0, "");

            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB())
                    {
                        conn.addParameter("login_key", AppMain.AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("order_id", order_id);
                        conn.addParameter("req_old_state_cd", old_state_cd);
                        conn.addParameter("req_new_state_cd", new_state_cd);
                        conn.addParameter("extra_data_int", extra_data_int);
                        conn.addParameter("extra_data_var", extra_data_var);

                        DataTable dt = conn.execDatatableProcedure("csp_Order_StateChange5");
                        proc_result_obj.setResult(dt);
                    }
                }
            }
            catch (Exception)
            {
                proc_result_obj = null;
            }


            return proc_result_obj;
        }

        /// <summary>
        /// Shows the form for the selected page and hides the other three, resetting the session
        /// manager's timeout on each switch. The statistics page uses the CRM timeout while its CRM
        /// page is active, and every other case uses the application timeout.
        /// </summary>
        private void ribbon_SelectedPageChanged(object sender, EventArgs e)
        {
            new Model.ModelDevice();
            Int32 application_timeout = AppMain.AppCore.Instance.LoginUserObj.m_application_timeout;
            switch (ribbon.SelectedPage.PageIndex)
            {
                case 0:   //배차
                    {
                        _sessionManager.Initialize(application_timeout);
                        m_form_delivery_list.Show();
                        m_form_call_list.Hide();
                        m_form_statistics.Hide();
                        m_form_notice.Hide();
                    }
                    break;
                case 1:   //호출
                    {
                        _sessionManager.Initialize(application_timeout);
                        m_form_call_list.Show();
                        m_form_delivery_list.Hide();
                        m_form_statistics.Hide();
                        m_form_notice.Hide();
                    }

                    break;
                case 2:   //통계
                    {
                        if (m_form_statistics.IsCrmPageActivated)
                        {
                            Int32 crm_timeout = AppMain.AppCore.Instance.LoginUserObj.m_crm_timeout;
                            _sessionManager.Initialize(crm_timeout);
                        }
                        else
                        {
                            _sessionManager.Initialize(application_timeout);
                        }
                        m_form_statistics.Show();
                        m_form_call_list.Hide();
                        m_form_delivery_list.Hide();
                        m_form_notice.Hide();

                    }
                    break;
                case 3:   //공지방
                    {
                        _sessionManager.Initialize(application_timeout);
                        m_form_notice.Show();
                        m_form_call_list.Hide();
                        m_form_delivery_list.Hide();
                        m_form_statistics.Hide();
                    }
                    break;
            }
        }

        /// <summary>
        /// The tab enum value is used as the page index. An index past the last page is ignored,
        /// and SelectPage is not called for a page that is already selected.
        /// </summary>
        private void setMainTabSelectedPage(FORM_MAIN_TAB _next_tab)
        {
            int _index = (int)_next_tab;
            if ((int)ribbon.Pages.Count <= _index)
                return;

            DevExpress.XtraBars.Ribbon.RibbonPage _page = ribbon.Pages[_index];
            if (_page != ribbon.SelectedPage)
                ribbon.SelectPage(_page);
        }

        /// <summary>
        /// Hides the parsing group when neither order parsing nor the Baemin link is enabled;
        /// otherwise each state button is shown only when its own feature is on.
        /// </summary>
        private void setOrderInputGroupVisible()
        {
            if (false == m_is_use_input_order_parsing && false == m_is_use_extern_api_baemin)
            {
                ribbonPageGroupParsing.Visible = false;
                return;
            }

            ribbonPageGroupParsing.Visible = true;
            button_order_parsing_state.Visibility = (true == m_is_use_input_order_parsing) ? BarItemVisibility.Always : BarItemVisibility.Never;
            button_extern_api_baemin_state.Visibility = (true == m_is_use_extern_api_baemin) ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Runs the connection check once with the link disabled and again with the new key
        /// enabled, so checkConnectionExternApiBaemin sees the off state before the key change
        /// takes effect.
        /// </summary>
        public void changeBaeminDllLinkKeyForTemporary(String _dll_link_key)
        {
            m_is_use_extern_api_baemin = false;
            checkConnectionExternApiBaemin();

            m_baemin_dll_link_key = _dll_link_key;
            m_is_use_extern_api_baemin = true;
            checkConnectionExternApiBaemin();
        }

        /// <summary>
        /// Registers an external order in one of two ways chosen by m_input_order_parsing_reg_type.
        /// Type 1 records the order's link key and opens it in a delivery-add dialog; if the key is
        /// not accepted, the order is rejected. Other types save the order to the database and
        /// report the result.
        /// </summary>
        private bool registerExternOrderInput(Object.ObjOrder _recv_order, bool isBaeminDllOrder = false)
        {
            if (1 == m_input_order_parsing_reg_type)
            {
                //메세지팝업에서 등록하지 않고 직접배차창으로 보내기
                if (false == AppMain.AppCore.Instance.AppDoc.addPopupPosLinkOrder(_recv_order.extern_data_string))
                    return false;

                // Invoke is synchronous, so the calling thread waits until the dialog has been
                // filled on the UI thread before true is returned.
                this.Invoke(new MethodInvoker(() => { showDeliveryOrderNew(_recv_order); }));
                return true;
            }
            else
            {
                try
                {
                    //메세지팝업에서 주문을 등록해 달라는 상태로 등록하기
                    int req_state_cd = (2 == m_input_order_parsing_reg_type) ? 2 : 0;

                    Object.ObjProcedureResult proc_result = null;

                    // The lock serializes saves, so orders from the serial parser, window messages
                    // and the Baemin callback reach the database one at a time.
                    lock (m_lock_extern_order_save)
                    {
                        proc_result = ExternInputOrderSaveController.saveExternOrderToDB(req_state_cd, _recv_order, isBaeminDllOrder);

                        // A null result shows a network error popup for 60 seconds and returns
                        // false.
                        if (proc_result == null)
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                string caption = "네트워크 오류로 연동주문을 저장하지 못 했습니다.";
                                FormPopup.FormPopupNotify.Show(this, caption, "알림", 60000);
                            })
                            );
                            return false;
                        }
                    }


                    // A result value of zero or less is a rejection; the procedure's message, if
                    // any, is shown for 30 seconds.
                    if (0 >= proc_result.ResultValue)
                    {
                        if (false == String.IsNullOrWhiteSpace(proc_result.ResultMessage))
                        {
                            this.Invoke(new MethodInvoker(() =>
                                 {
                                     FormPopup.FormPopupNotify.Show(this, proc_result.ResultMessage, "알림", 30000);
                                 }));
                        }
                        return false;
                    }

                    // A positive result value is the saved order's id, passed to the delivery-add
                    // callback as a CHANGE_OBJ so the list picks up the new order.
                    this.Invoke(new MethodInvoker(() => { onCallbackDeliveryOrderAdd(FormDialog.FormDlgDeliveryOrderAdd.CALLBACK_TYPE.CHANGE_OBJ, proc_result.ResultValue); }));
                    return true;
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and fall through to return false, so callers treat
                    // them as a failed registration.
                    KnLog.writeLog(KnUtil.getErrorMessageString("FormMain 2", ex.Message));
                }
            }

            return false;
        }

        /// <summary>
        /// Closes the delay message popup panel when its button is clicked.
        /// </summary>
        private void ctr_btn_delay_message_Click(object sender, EventArgs e)
        {
            ctr_panel_delay_message_alert.HidePopup();
        }
    }
}
