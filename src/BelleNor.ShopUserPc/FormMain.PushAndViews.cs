/*
 * Dispatches server job-log pushes to the main form's views and pop-ups, and sets up the embedded
 * list views, window placement, sound flags and reconnect polling for external order inputs.
 * parsingJobLog switches on the packet's job type. It forwards order changes and edit locks to the
 * delivery list, reloads the login company or shop, and shows talk messages, notices or system
 * messages when the packet's shop or company fields match the logged-in user.
 * checkExternApiReceived first restarts or stops the order-parsing and
 * m_controller_extern_api_baemin connections, then opens at most one queued external order per
 * call. initListView creates the delivery, call, statistics and notice views as borderless child
 * forms of panel_main, and the push handlers check those fields for null before using them.
 */
using DevExpress.XtraBars;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Controller;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.FormPopup;
using BelleNor.ShopUserPc.FormView;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BelleNor.ShopUserPc.Model.ModelDBServer;
using static BelleNor.ShopUserPc.Object.ObjTalkMessage;

namespace BelleNor.ShopUserPc
{
    public partial class FormMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Reads data_key, data[] and the shop and company ids differently for each job type, so
        /// the meaning of data[0], data[1] and data[2] depends on the case.
        /// </summary>
        private void parsingJobLog(BelleNor.ShopUserPc.Protocol.ProtocolShopUserPc.PK_JOBLOG _packet)
        {
            // A null packet is ignored.
            if (_packet == null)
                return;
            // Job types with no case here fall to default and are dropped without any effect.
            switch ((ObjJobLog.TYPE)_packet.job_type)
            {
                case ObjJobLog.TYPE.ORDER_STATE_CHANGE:
                case ObjJobLog.TYPE.ORDER_INSERT:
                case ObjJobLog.TYPE.ORDER_UPDATE:
                    // For the three order types data_key is the order id, and a zero or negative
                    // id is skipped.
                    if (0 < _packet.data_key)
                        onRecvOrderChange(_packet.data_key);
                    break;
                case ObjJobLog.TYPE.CHANGE_COMPANY_OPERATING_STATE:
                    // This case uses no packet fields and only refreshes the operating-state,
                    // today-order and order-setup controls from current data.
                    setControlCompanyOperatingState();
                    setControlCompanyTodayOrderState();
                    setControlShopOrderSetup();
                    break;
                case ObjJobLog.TYPE.ORDER_EDIT_LOCK:
                    {
                        long order_id = _packet.data_key;
                        // data[0] is read before order_id is checked, so the packet must carry at
                        // least one data element even when the id is zero.
                        int _edit_lock = _packet.data[0];
                        if (0 < order_id)
                            onRecvOrderEditLock(order_id, _edit_lock);
                    }
                    break;
                case ObjJobLog.TYPE.OBJECT_CHANGE:
                    {
                        long object_id = _packet.data_key;

                        if (0 < object_id)
                        {
                            // The object type is only read from data[0] once the id has proved
                            // positive.
                            int object_type = _packet.data[0];
                            onRecvChangeObject(object_id, object_type);
                        }
                    }
                    break;
                case ObjJobLog.TYPE.BOARD_NOTICE_INSERT:
                case ObjJobLog.TYPE.BOARD_NOTICE_UPDATE:
                    // Notices are handled only when data[0] is 20, and then data[1] is a target
                    // shop id and data[2] the reach of the notice.
                    if (_packet.data[0] == 20)
                    {
                        int _nid = (int)_packet.data_key;
                        // A notice aimed at the login shop is always shown. Otherwise reach 2
                        // matches the user's company or any of its four level ids, and reach 1
                        // matches the user's own company only. For example, when company_id equals
                        // m_company_level_1_id, reach 2 shows the notice and reach 1 does not.
                        if (AppCore.Instance.LoginUserShopID == _packet.data[1])
                        {
                            showRecvMessage(MESSAGE_DIRECTION.NOTICE_SHOP, _nid);
                        }
                        else if (_packet.data[2] == 2)
                        {
                            if (_packet.company_id == AppCore.Instance.LoginUserCompanyID ||
                                _packet.company_id == AppCore.Instance.LoginUserObj.m_company_level_0_id ||
                                _packet.company_id == AppCore.Instance.LoginUserObj.m_company_level_1_id ||
                                _packet.company_id == AppCore.Instance.LoginUserObj.m_company_level_2_id ||
                                _packet.company_id == AppCore.Instance.LoginUserObj.m_company_level_3_id)
                            {
                                showRecvMessage(MESSAGE_DIRECTION.NOTICE_SHOP, _nid);
                            }
                        }
                        else if (_packet.data[2] == 1)
                        {
                            if (_packet.company_id == AppCore.Instance.LoginUserCompanyID)
                            {
                                showRecvMessage(MESSAGE_DIRECTION.NOTICE_SHOP, _nid);
                            }
                        }

                        // The notice view is refreshed for every notice with data[0] of 20, even
                        // when no pop-up was shown, so its list stays current.
                        if(this.m_form_notice !=null)
                            m_form_notice.onChangeObj(_nid);
                    }
                    break;
                case ObjJobLog.TYPE.SHUTDOWN_CLIENT:
                    {
                        // data_key goes through unchanged, and OnRecieve_ShutdownClient treats
                        // zero or below as a shutdown with no stored message.
                        long message_id = _packet.data_key;
                        OnRecieve_ShutdownClient(message_id);
                    }
                    break;
                case ObjJobLog.TYPE.SEND_MSG_DRIVER_TO_SHOP:
                    {
                        int message_id = (int)_packet.data_key;
                        // Driver messages are matched on the packet's shop_id field, while company
                        // messages below use data[1].
                        if (AppCore.Instance.LoginUserShopID == _packet.shop_id)
                        {
                            showRecvMessage(MESSAGE_DIRECTION.DRIVER_TO_SHOP, message_id);
                        }
                    }
                    break;
                case ObjJobLog.TYPE.SEND_MSG_COMPANY_TO_SHOP:
                    {
                        int message_id = (int)_packet.data_key;
                        // The matching follows the notice rules above, except that the reach value
                        // is in data[0] rather than data[2].
                        if (AppCore.Instance.LoginUserShopID == _packet.data[1])
                        {
                            showRecvMessage(MESSAGE_DIRECTION.COMPANY_TO_SHOP, message_id);
                        }
                        else
                        {
                            if (_packet.data[0] == 2)
                            {
                                if (_packet.company_id == AppCore.Instance.LoginUserCompanyID ||
                                    _packet.company_id == AppCore.Instance.LoginUserObj.m_company_level_0_id ||
                                    _packet.company_id == AppCore.Instance.LoginUserObj.m_company_level_1_id ||
                                    _packet.company_id == AppCore.Instance.LoginUserObj.m_company_level_2_id ||
                                    _packet.company_id == AppCore.Instance.LoginUserObj.m_company_level_3_id)
                                {
                                    showRecvMessage(MESSAGE_DIRECTION.COMPANY_TO_SHOP, message_id);
                                }
                            }
                            else if (_packet.data[0] == 1)
                            {
                                if (_packet.company_id == AppCore.Instance.LoginUserCompanyID)
                                {
                                    showRecvMessage(MESSAGE_DIRECTION.COMPANY_TO_SHOP, message_id);
                                }
                            }

                        }
                    }
                    break;
                case ObjJobLog.TYPE.SYSTEM_MSG_TO_CLIENT:
                    // data_key is cut to int here and then widened back to long by the called
                    // method.
                    int message_id_1 = (int)_packet.data_key;
                    OnRecieveMessage_FromSystem(message_id_1);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Does nothing until initListView has created the delivery list.
        /// </summary>
        public void onRecvOrderChange(long _order_id)
        {
            if(this.m_form_delivery_list != null)
                m_form_delivery_list.onObjChange(_order_id);
        }
        /// <summary>
        /// The lock value comes straight from data[0] of the ORDER_EDIT_LOCK packet and is passed
        /// on uninterpreted.
        /// </summary>
        public void onRecvOrderEditLock(long _order_id, int _edit_lock)
        {
            if (this.m_form_delivery_list != null)
                m_form_delivery_list.onObjEditLock(_order_id, _edit_lock);
        }
        /// <summary>
        /// Type 1 is checked against the login company id and type 3 against the login shop id or
        /// its management group id; other types are ignored.
        /// </summary>
        public void onRecvChangeObject(long _object_id, int _object_type)
        {
            switch (_object_type)
            {
                case 1:
                    if (AppCore.Instance.LoginUserCompanyID == (int)_object_id)
                    {
                        // Reloads the cached company object from the database before the company
                        // controls are redrawn from it.
                        AppCore.Instance.LoginCompanyObj.loadFromDB((int)_object_id);
                        setControlCompanyObject();
                    }
                    break;
                case 3:
                    if (AppCore.Instance.LoginUserShopID == (int)_object_id ||
                        AppCore.Instance.LoginShopObj.shop_management_group_id == (int)_object_id)
                    {
                        // The reload always uses LoginUserShopID, so a match on the management
                        // group id still reloads the user's own shop and its order registration
                        // setting.
                        AppCore.Instance.LoginShopObj.loadFromDB(AppCore.Instance.LoginUserShopID);
                        AppCore.Instance.ShopOrderRegistrationSetting.loadFromDB(AppCore.Instance.LoginUserShopID);
                        setControlShopObject();
                    }
                    break;
            }
        }

        /// <summary>
        /// 메세지 수신시 발생
        /// </summary>
        /// <param name="_message_id"></param>
        private void OnRecieveMessage_FromSystem(long _message_id)
        {
            // Builds a pinned pop-up from a stored system message and shows nothing when the load
            // fails.
            ObjSystemMessageToClient message = new ObjSystemMessageToClient();
            if (false == message.loadFromDB(_message_id))
                return;

            // A blank or whitespace head falls back to the fixed default title.
            string title = string.IsNullOrWhiteSpace(message.message_head) ? "시스템 메세지" : message.message_head;
            // The send time is added in yyyy-MM-dd HH:mm form only when reg_datetime is later than
            // DateTime.MinValue, that is, when the loaded row set it.
            string body = ("\r\n발신: " + message.reg_user_name +
                           (DateTime.MinValue < message.reg_datetime ? " (" + message.reg_datetime.ToString("yyyy-MM-dd HH:mm") + ")" : "") +
                           " \r\n\r\n" + message.message_body + " \r\n ");
            showRecvMessageDetailPin(title, body);
        }

        /// <summary>
        /// Talk messages from the company or a driver go to an alert, the move-cash notify dialog
        /// or a pinned detail window. Shop notices play a sound and open a detail dialog.
        /// </summary>
        private void showRecvMessage(MESSAGE_DIRECTION _message_direction, long _message_id)
        {
            switch (_message_direction)
            {
                case MESSAGE_DIRECTION.COMPANY_TO_SHOP:
                case MESSAGE_DIRECTION.DRIVER_TO_SHOP:
                    {
                        string title;
                        string body;
                        ObjTalkMessage message = new ObjTalkMessage(_message_direction);
                        message.loadFromDB(_message_id);
                        // A non-positive nid after loading means no message was found, so nothing
                        // is shown.
                        if (0 >= message.nid)
                            return;

                        title = ObjTalkMessage.getMessageDirectionString(_message_direction) + " 메세지";
                        body = ("\r\n발신: " + message.reg_user_name +
                                " \r\n\r\n" + message.message_body + " \r\n ");
                        // Type codes 0 to 2 go to the move-cash notify dialog when
                        // message_config_flag is 1 and to an alertControl pop-up otherwise. Type 3
                        // opens a pinned detail window, and any other code shows nothing.
                        switch (message.message_type_cd)
                        {
                            case 0:
                            case 1:
                            case 2:
                                if (message.message_config_flag == 1)
                                {
                                    _formDlgMoveCashNotify.AddMessage(_message_id, _message_direction);
                                }
                                else
                                {
                                    // The loaded message object is handed to the alert as its tag
                                    // along with the direction's image.
                                    alertControl.Show(this, title, body, body, ObjTalkMessage.getMessageDirectionImage(_message_direction), message);
                                }
                                break;
                            case 3:
                                // Control.Invoke runs the pinned window on the form's UI thread
                                // and blocks the caller until it returns.
                                Invoke(new MethodInvoker(delegate ()
                                        {
                                            showRecvMessageDetailPin(title, body);
                                        }));
                                    
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case MESSAGE_DIRECTION.NOTICE_SHOP:
                    {
                        ObjNoticeBoard message = new ObjNoticeBoard();
                        message.loadFromDB(_message_id);
                        string title = ObjTalkMessage.getMessageDirectionString(_message_direction);
                        string body = ("\r\n" + message.notice_head +
                                    " \r\n\r\n" + message.notice_body + " \r\n ");

                        // The sound runs on a thread-pool task, so the detail dialog opens without
                        // waiting for playback.
                        Task.Factory.StartNew(() =>
                        {
                            playSound(PLAY_SOUND_TYPE.Notice);
                        });

                        // Each call opens a new non-modal dialog, so several notices give several
                        // windows.
                        FormDlgNoticeDetail dlgNoticeDetail = new FormDlgNoticeDetail(this, _message_id);
                        dlgNoticeDetail.Show();
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Prepares the text for a shutdown request and marks the application for exit; the form is
        /// not closed in this method.
        /// </summary>
        private void OnRecieve_ShutdownClient(long _message_id)
        {
            // A non-positive id gets a fixed shutdown head and body, while a positive id loads the
            // stored message after the object is reset.
            if (0 >= _message_id)
            {
                m_obj_system_message.initObj();
                m_obj_system_message.message_head = "시스템 종료";
                m_obj_system_message.message_body = "시스템 요청에 의해 클라이언트를 종료 합니다.";
            }
            else
            {
                m_obj_system_message.initObj();
                m_obj_system_message.loadFromDB(_message_id);
                
            }
            // Only this flag is set here, and m_obj_system_message holds the text that goes with
            // it.
            m_is_exit_app_with_system_message = true;
        }

        /// <summary>
        /// The caption shows "사용안함" when parsing is disabled or there is neither a controller nor a
        /// serial pipeline. A controller takes priority: its version is shown when at least one
        /// input port is connected, and "연동끊김" otherwise. Only serial pipelines, for example 2 with
        /// a null controller, give "출력연동 V3".
        /// </summary>
        private void setControlOrderInputParsing()
        {
            if (false == m_is_use_input_order_parsing)
                button_order_parsing_state.Caption = "사용안함";
            else if (null == m_controller_input_order_parsing && _receiptOrderParserManager.SerialPipelines.Count == 0)
                button_order_parsing_state.Caption = "사용안함";
            else
            {
                if (null != m_controller_input_order_parsing)
                    button_order_parsing_state.Caption = 0 < m_controller_input_order_parsing.CONNECTED_INPUT_PORT_COUNT ?
                    string.Format("출력연동 V{0}", m_controller_input_order_parsing.ParsingVersion) : "연동끊김";
                else if (_receiptOrderParserManager.SerialPipelines.Count != 0)
                    button_order_parsing_state.Caption = "출력연동 V3";
            }
        }
        /// <summary>
        /// The caption reads "사용안함" when the feature is off or no controller exists, and otherwise
        /// follows the controller's IsStart.
        /// </summary>
        private void updateExternBaeminApiState()
        {
            if (false == m_is_use_extern_api_baemin ||
                null == m_controller_extern_api_baemin)
                button_extern_api_baemin_state.Caption = "사용안함";
            else
                button_extern_api_baemin_state.Caption = (m_controller_extern_api_baemin.IsStart) ? "배민연결" : "연결끊김";
        }

        /// <summary>
        /// Meant to be called repeatedly. Each call checks all three connections before taking at
        /// most one order from the queue, so a backlog of three orders needs three calls to open.
        /// </summary>
        private void checkExternApiReceived()
        {
            checkOrderParsingConnection();
            checkConnectionExternApiBaemin();
            checkConnectionExternKtOpenApi();
            // An empty queue ends the call after the connection checks.
            if (0 >= m_pool_extern_api_order_recv_to_delivery_window.Count)
                return;

            ObjOrder order = m_pool_extern_api_order_recv_to_delivery_window.Dequeue();
            if (null == order)
                return;
            showDeliveryOrderNew(order);
        }

        /// <summary>
        /// When parsing is disabled, a running controller is stopped and the retry count cleared.
        /// When it is enabled and the controller is not running, a start is retried on every call.
        /// </summary>
        private void checkOrderParsingConnection()
        {
            if (false == m_is_use_input_order_parsing)
            {
                // With parsing disabled and no controller there is nothing to stop.
                if (null == m_controller_input_order_parsing)
                    return;
                stopOrderInputParsing();
                m_order_parsing_reconnect_try_count = 0;
            }
            else
            {
                // This method never creates the parsing controller, unlike the
                // m_controller_extern_api_baemin path below, so without one nothing happens.
                if (null == m_controller_input_order_parsing)
                    return;

                if (false == m_controller_input_order_parsing.IS_RUNNING)
                {
                    // Each check that finds the controller stopped makes one start attempt and
                    // adds one to the count. When the count passes TIMER_TICK_30_SECONDS the error
                    // pop-up is shown and counting starts again, so the pop-up repeats while
                    // starting keeps failing.
                    startOrderInputParsing();
                    ++m_order_parsing_reconnect_try_count;
                    if (TIMER_TICK_30_SECONDS < m_order_parsing_reconnect_try_count)
                    {
                        m_order_parsing_reconnect_try_count = 0;
                        FormPopupNotify.Show(this, "주문 파싱을 시작할 수 없습니다. 확인 해 주십시오.", "에러", 10000);
                    }
                }
                else
                {
                    // A running controller clears the count, so only consecutive failed checks
                    // lead to the pop-up.
                    m_order_parsing_reconnect_try_count = 0;
                }
            }
        }

        /// <summary>
        /// Creates, starts, retries or tears down m_controller_extern_api_baemin from the enable
        /// flag and m_baemin_dll_link_key, with the same retry counting as the order-parsing check.
        /// </summary>
        private void checkConnectionExternApiBaemin()
        {
            if (false == m_is_use_extern_api_baemin)
            {
                if (null == m_controller_extern_api_baemin)
                    return;
                // The controller is dropped after stopping, so turning the feature back on builds
                // a new one with fresh callbacks.
                m_controller_extern_api_baemin.stopExternApiConnection();
                m_controller_extern_api_baemin = null;
                m_extern_api_baemin_reconnect_try_count = 0;
            }
            else
            {
                // Without a link key no attempt is made and the retry count is left as it is.
                if (string.IsNullOrEmpty(m_baemin_dll_link_key))
                    return;

                if (null == m_controller_extern_api_baemin)
                {
                    // Created lazily, with callbacks for new orders and changed orders.
                    m_controller_extern_api_baemin = new ControllerExternApiBaemin(
                        onCallbackExternApiBaeminOrderNew,
                        onCallbackExternApiBaeminOrderChange);
                }

                if (false == m_controller_extern_api_baemin.IsStart)
                {
                    if (false == m_controller_extern_api_baemin.startExternApiConnection(m_baemin_dll_link_key))
                    {
                        // A failed start is followed by stop, so the next check begins from a
                        // stopped controller.
                        m_controller_extern_api_baemin.stopExternApiConnection();
                        ++m_extern_api_baemin_reconnect_try_count;
                        if (TIMER_TICK_30_SECONDS < m_extern_api_baemin_reconnect_try_count)
                        {
                            m_extern_api_baemin_reconnect_try_count = 0;
                            FormPopupNotify.Show(this, "배달의민족 연동을 시작할 수 없습니다. 확인 해 주십시오.", "에러", 10000);
                        }
                    }
                }
                else
                {
                    m_extern_api_baemin_reconnect_try_count = 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds the table view only when it is missing or its window is not created; otherwise
        /// the event is ignored.
        /// </summary>
        private void invalidateTablePanel(object sender, System.Windows.Forms.InvalidateEventArgs e)
        {
            if (m_form_table_list != null && m_form_table_list.Created)
                return;
            initTABLEList();
        }

        /// <summary>
        /// Does nothing unless bReset is true; then the delivery and call views are reinitialised
        /// and their grids rebuilt, and any view not yet created is skipped.
        /// </summary>
        private void createLayout(bool bReset)
        {
            if (false == bReset) return;

            if (m_form_delivery_list != null)
            {
                m_form_delivery_list.initView(true);

                m_form_delivery_list.grid_delevery_list();
            }

            if (m_form_call_list != null)
            {
                m_form_call_list.initView(true);

                m_form_call_list.grid_call_list();
            }
        }

        /// <summary>
        /// Fetches the pop-up notice list for the login key through a stored procedure and opens
        /// one dialog holding all rows. Any exception is passed to detectException with false and
        /// not rethrown.
        /// </summary>
        private void loadNoticeBoardPopup()
        {
            DataTable dt;
            try
            {
                dt = null;
                // The using block disposes the connection before the dialog is created.
                using (MyDbConnection con = ModelDBServer.getConnection())
                {
                    // When the connection does not open, dt stays null and no dialog is shown.
                    if (con.openDB())
                    {
                        string login_key = AppCore.Instance.LoginUserLoginKey;
                        con.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        dt = con.execDatatableProcedure("csp_NoticeBoard_PopupList");
                    }
                }

                // An empty result set opens no dialog.
                if (dt != null && 0 < dt.Rows.Count)
                {
                    FormDlgLoadNotice form_pop = new FormDlgLoadNotice(this, dt);
                    form_pop.Show();
                }
            }
            catch(Exception ex)
            {
                BelleNor.ShopUserPc.AppMain.AppCore.detectException(ex.Message, false);
            }
        }

        /// <summary>
        /// Reads window placement, table view, order-add button choice and delay-message settings
        /// from the PROGRAM_SETUP section, keyed by the login id, so each account keeps its own
        /// layout.
        /// </summary>
        private void initControl()
        {
            label_shop_notify.Text = "";
            ModelDevice model_device = new ModelDevice();
            if (null == model_device)
                return;

            string login_id = BelleNor.ShopUserPc.AppMain.AppCore.Instance.LoginUserObj.m_login_id;

            // The window state defaults to Maximized when nothing is stored.
            int window_state_num = model_device.readConfigInt("PROGRAM_SETUP", login_id, "window_state", (int)FormWindowState.Maximized);
            int window_state_x = model_device.readConfigInt("PROGRAM_SETUP", login_id, "window_state_x", 0);
            int window_state_y = model_device.readConfigInt("PROGRAM_SETUP", login_id, "window_state_y", 0);
            int window_state_width = model_device.readConfigInt("PROGRAM_SETUP", login_id, "window_state_width", 0);
            int window_state_height = model_device.readConfigInt("PROGRAM_SETUP", login_id, "window_state_height", 0);

            // 0 is FormWindowState.Normal, so the saved position and size apply only to a normal
            // window; the size defaults to zero width and height when not stored.
            if(0 == window_state_num)
            {
                this.Location = new Point(window_state_x, window_state_y);
                this.Width = window_state_width;
                this.Height = window_state_height;
            }

            // The state is set after the bounds, so a maximized state overrides any bounds set
            // above.
            this.WindowState = (FormWindowState)window_state_num;

            // A stored value of 1 builds the table view and makes its ribbon button visible; any
            // other value leaves both untouched.
            if (1 == model_device.readConfigInt("PROGRAM_SETUP", login_id, "check_table", 0))
            {
                initTABLEList();
                button_table_list.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }

            int check_order_add_window = model_device.readConfigInt("PROGRAM_SETUP", login_id, "check_order_add_window", 1);
            // A stored 0 is rewritten as 1 and read again, so 0 ends up behaving like the default.
            if (0 == check_order_add_window)
            {
                model_device.writeConfigLong("PROGRAM_SETUP", login_id, "check_order_add_window", 1);
                check_order_add_window = model_device.readConfigInt("PROGRAM_SETUP", login_id, "check_order_add_window", 1);
            }
            // Value 1 hides the oneclick add button and value 2 hides the popup add button; any
            // other value leaves both visible.
            switch (check_order_add_window)
            {
                case 1:
                    button_delivery_oneclick_order_add.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    break;
                case 2:
                    button_delivery_order_add_popup.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    break;
                default:
                    break;
            }

            //지연 메세지 출력
            int delay_message_flag = model_device.readConfigInt("PROGRAM_SETUP", login_id, "check_delay_message_popup", 1);
            // The flag is only ever set to true here, so any value other than 1 keeps whatever it
            // already held.
            if (1 == delay_message_flag)
                m_delay_message_flag = true;
        }

        private void initControlStatusBar()
        {
            status_login_company.Caption = "소속:" + AppCore.Instance.LoginUserCompanyName;
            status_login_user.Caption = "계정:" + AppCore.Instance.LoginUserObj.m_login_id;
        }
        /// <summary>
        /// Reuses an existing table view if there is one, makes it a borderless child form and
        /// docks it inside dockPanel_table_list.
        /// </summary>
        private void initTABLEList()
        {
            if (null == m_form_table_list)
                m_form_table_list = new FormViewTableList();
            m_form_table_list.setFormMain(this);
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection; WinForms throws otherwise.
            m_form_table_list.TopLevel = false;
            m_form_table_list.FormBorderStyle = FormBorderStyle.None;
            m_form_table_list.Dock = DockStyle.Fill;
            m_form_table_list.Show();

            // The dock panel is widened to the dockManager's form width before the view is added.
            dockPanel_table_list.Width = this.dockManager.Form.Width;
            dockPanel_table_list.Invalidated += invalidateTablePanel;
            dockPanel_table_list.Controls.Add(m_form_table_list);
        }

        /// <summary>
        /// Creates the four main views as borderless child forms filling panel_main. Only the
        /// delivery list is shown here; the call, statistics and notice views are added but stay
        /// hidden until shown.
        /// </summary>
        private void initListView()
        {
            m_form_delivery_list = new FormViewDeliveryList();
            m_form_delivery_list.setFormMain(this);
            m_form_delivery_list.TopLevel = false;
            m_form_delivery_list.Dock = DockStyle.Fill;
            m_form_delivery_list.ControlBox = false;
            m_form_delivery_list.FormBorderStyle = FormBorderStyle.None;
            m_form_delivery_list.Show();
            panel_main.Controls.Add(m_form_delivery_list);

            m_form_call_list = new FormViewCallList();
            // The call list takes the main form through SetFormMain, while the statistics and
            // notice views take it in their constructors.
            m_form_call_list.SetFormMain(this);
            m_form_call_list.TopLevel = false;
            m_form_call_list.Dock = DockStyle.Fill;
            m_form_call_list.ControlBox = false;
            m_form_call_list.FormBorderStyle = FormBorderStyle.None;
            panel_main.Controls.Add(m_form_call_list);

            m_form_statistics = new FormViewStatistics(this);
            m_form_statistics.TopLevel = false;
            m_form_statistics.Dock = DockStyle.Fill;
            m_form_statistics.ControlBox = false;
            m_form_statistics.FormBorderStyle = FormBorderStyle.None;
            panel_main.Controls.Add(m_form_statistics);

            m_form_notice = new FormViewNotice(this);
            m_form_notice.TopLevel = false;
            m_form_notice.Dock = DockStyle.Fill;
            m_form_notice.ControlBox = false;
            m_form_notice.FormBorderStyle = FormBorderStyle.None;
            panel_main.Controls.Add(m_form_notice);
        }

        private void initControlAuthority()
        {
            // Bit 16 (value 65536) of m_login_extra_flag shows the function-test button. For
            // example, a flag of 65537 shows it and a flag of 1 hides it.
            if(0 < (AppCore.Instance.LoginUserObj.m_login_extra_flag & 65536))
                bar_button_function_test.Visibility = BarItemVisibility.Always;
            else
                bar_button_function_test.Visibility = BarItemVisibility.Never;
        }

        private void loadMainView()
        {
            panel_main.Visible = true;
        }

        /// <summary>
        /// Only a stored 1 turns a sound on. The first five keys default to off and the tts keys
        /// default to on.
        /// </summary>
        private void LoadSoundUsing()
        {
            ModelDevice model = new ModelDevice();
            if (null != model)
            {
                m_is_use_order_run_sound            = 1==model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "state_3_sound", 0);
                m_is_use_order_state_change_sound   = 1 == model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "state_change_sound", 0);
                m_is_use_order_info_change_sound    = 1 == model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "order_change_sound", 0);
                m_is_use_message_sound              = 1==model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "message_sound", 0);
                m_is_use_notice_sound               = 1==model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "notice_sound", 0);
                m_is_use_order_state_2_sound        = 1 == model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "tts_order_state_2_sound", 1);
                m_is_use_order_state_4_sound        = 1 == model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "tts_order_state_4_sound", 1);
                m_is_use_order_state_5_sound        = 1 == model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "tts_order_state_5_sound", 1);
                m_is_use_order_state_6_sound        = 1 == model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "tts_order_state_6_sound", 1);
                m_is_use_order_state_7_sound        = 1 == model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "tts_order_state_7_sound", 1);
                m_is_use_order_update_sound         = 1 == model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "tts_order_update_sound", 1);
                m_is_use_pickup_time_change_sound   = 1 == model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "tts_pickup_time_change_sound", 1);
                m_is_use_extra_cost_info_sound      = 1 == model.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "tts_extra_cost_info_change_sound", 1);
                // Nine of the flags go to m_send_use_sound; the message, notice, pickup-time and
                // extra-cost flags are kept only on this form.
                m_send_use_sound(m_is_use_order_run_sound, m_is_use_order_state_change_sound, m_is_use_order_info_change_sound, m_is_use_order_update_sound, m_is_use_order_state_2_sound, m_is_use_order_state_4_sound, m_is_use_order_state_5_sound, m_is_use_order_state_6_sound, m_is_use_order_state_7_sound);
            }
        }

        private void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            // A system clock change makes AppCore recompute its local time offset.
            AppCore.Instance.RefreashLocalTimeOffset();
        }

        /// <summary>
        /// Values below 1 are raised to 1, because a WinForms Timer rejects an Interval of zero or
        /// less.
        /// </summary>
        private void startWatchDogTimer(int _interval_ms)
        {
            _interval_ms = 1 > _interval_ms ? 1 : _interval_ms;
            timer_watch_dog.Enabled = true;
            timer_watch_dog.Interval = _interval_ms;
            timer_watch_dog.Start();
        }
        private void stopWatchDogTimer()
        {
            timer_watch_dog.Stop();
            timer_watch_dog.Enabled = false;
        }

        /// <summary>
        /// Returns the first pooled dialog whose Is_Show is false and creates a new one only when
        /// every pooled dialog is in use.
        /// </summary>
        private FormDlgDeliveryOneclickOrderAdd getDlgDeliveryOneclickOrderAddForm()
        {
            foreach (FormDlgDeliveryOneclickOrderAdd dlg in m_list_dlg_DeliveryOneclick_order_add)
            {
                if (false == dlg.Is_Show)
                    return dlg;
            }
            return obtainDlgDeliveryOneclickOrderAdd();
        }

        /// <summary>
        /// The new dialog is shown at zero opacity so it is created without being seen, then added
        /// to the pool for reuse.
        /// </summary>
        private FormDlgDeliveryOneclickOrderAdd obtainDlgDeliveryOneclickOrderAdd()
        {
            FormDlgDeliveryOneclickOrderAdd dlg_order_action = new FormDlgDeliveryOneclickOrderAdd(this, onCallbackDeliveryOneclickOrderAdd);
            if (null == dlg_order_action)
                return dlg_order_action;
            dlg_order_action.Is_Show = false;
            dlg_order_action.Opacity = 0;
            dlg_order_action.Show();
            m_list_dlg_DeliveryOneclick_order_add.Add(dlg_order_action);
            return dlg_order_action;
        }

        /// <summary>
        /// Takes a free dialog from the pool, centres it over the main form, makes it visible and
        /// disables the main form while it is up; this method does not enable the main form again.
        /// </summary>
        public void showDlgOneClickOrder()
        {
            FormDlgDeliveryOneclickOrderAdd dlg_order_action = getDlgDeliveryOneclickOrderAddForm();
            if (null == dlg_order_action)
                return;
            dlg_order_action.Is_Show = true;
            Lanlabex.Utility.KnUtil.setDlgLocationParentCenter(this, dlg_order_action);
            dlg_order_action.Is_Show = true;
            dlg_order_action.BringToFront();
            dlg_order_action.Opacity = 100;
            dlg_order_action.ResumeLayout(true);
            this.Enabled = false;
            dlg_order_action.Show();
        }

        /// <summary>
        /// Builds a hidden call-order dialog and adds it to m_list_dlg_call_order_add.
        /// </summary>
        private FormDlgCallOrderAdd obtainDlgCallOrderAdd(int _index)
        {
            FormDlgCallOrderAdd dlg_order_action = new FormDlgCallOrderAdd(this, onCallbackCallOrderAdd);
            if (null == dlg_order_action)
                return dlg_order_action;
            dlg_order_action.Is_Show = false;
            dlg_order_action.Opacity = 0;
            dlg_order_action.Show();
            // btn_form_cnt gets the dialog's one-based place in the list, so the third dialog
            // created receives 3.
            dlg_order_action.btn_form_cnt(m_list_dlg_call_order_add.Count + 1);
            m_list_dlg_call_order_add.Add(dlg_order_action);
            return dlg_order_action;
        }
    }
}
