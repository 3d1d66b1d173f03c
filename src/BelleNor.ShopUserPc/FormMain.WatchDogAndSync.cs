/*
 * Drives the main form's startup and its periodic upkeep from the watch-dog timer. The first tick
 * finds the form mode still at its default, runs the one-time start-up (basic data, the sync
 * server connection, device and external API checks, the main view) and then restarts the timer.
 * Every later tick in Running mode checks the sync server link and reconnects it, drains queued
 * server packets, refreshes external API state and the surcharge labels, and shuts the app down
 * when a system exit message has been flagged. Sync server notifications are marshalled with
 * Invoke into a pool guarded by m_lock_event, and only the tick reads them back out through
 * procPacketEvent.
 */
using System;
using System.Linq;
using System.Timers;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;

using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.FormView;
using BelleNor.ShopUserPc.FormPopup;
using BelleNor.ShopUserPc.Protocol;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Controller;

using Lanlabex.Utility;

using DevExpress.XtraEditors;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

using Newtonsoft.Json;


namespace BelleNor.ShopUserPc
{
    public partial class FormMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        /// <summary>
        /// Loads the shop's order setup from the database and shows it in the ribbon: the first
        /// enabled pickup-delay time becomes the delay message, and each surcharge kind updates its
        /// bar item. A sound plays when the pickup time or the set of visible surcharges changes.
        /// </summary>
        void setControlShopOrderSetup()
        {
            // While this is true, the Running tick skips its own surcharge refresh, so the two
            // paths do not update the same bar items at the same time.
            m_is_shop_order_setup_processing = true;
            _shopOrderSetup.loadFromDB(AppCore.Instance.LoginUserShopID);

            // Flags are visited in enum order, and both branches at the end of the body break, so
            // only the first flag that is set is used.
            foreach (ObjShopOrderSetup.REQ_ORDER_TIME_FLAG flag in Enum.GetValues(typeof(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG)))
            {
                if (_shopOrderSetup.getShopOrderRequestTimeFlag(flag))
                {
                    var timeToString = string.Empty;
                    var message = string.Empty;

                    timeToString = _shopOrderSetup.getShopOrderRequestTimeString(flag);
                    message = timeToString + " 픽업";
                    // The Tag holds the last time string shown, so the text, time stamp and popup
                    // change only when the pickup time really changes.
                    if (timeToString != textedit_delay_message.Tag?.ToString())
                    {
                        var strNowDateTime = AppCore.Instance.LocalDateTime.ToString();

                        textedit_delay_upd_datetime.EditValue = strNowDateTime;
                        textedit_delay_message.EditValue = message;

                        // 첫 구동시에는 음성 알람 없음
                        if (!string.IsNullOrEmpty(textedit_delay_message.Tag?.ToString()))
                        {
                            // The sound runs on a pool task so the UI code continues without
                            // waiting for it.
                            Task.Factory.StartNew(() => playSound(PLAY_SOUND_TYPE.PickupTimeChange));

                            // The popup panel opens only when m_delay_message_flag is on; the text
                            // boxes above are updated either way.
                            if (m_delay_message_flag == true)
                            {
                                labelControl_delay_upd_datetime.Text = strNowDateTime;
                                labelControl_delay_message.Text = message;

                                if (ctr_panel_delay_message_alert.IsPopupOpen == false)
                                {
                                    ctr_panel_delay_message_alert.ShowPopup();
                                }
                            }
                        }

                        // Stored after the empty-Tag check, so the first load fills the Tag
                        // silently and later changes trigger the sound.
                        textedit_delay_message.Tag = timeToString;
                    }

                    // This method only makes the delay group visible and never hides it.
                    if (ribbonPageGroupDelayMessage.Visible)
                    {
                        break;
                    }
                    else
                    {
                        ribbonPageGroupDelayMessage.Visible = true;
                        break;
                    }
                }
            }

            // The by-day and by-time kinds reload their lists from the database and use the same
            // helpers the timer calls each tick; the other three kinds read single amounts already
            // loaded with the setup.
            foreach (ObjShopOrderSetup.ADDITIONAL_COST_FLAG flag in Enum.GetValues(typeof(ObjShopOrderSetup.ADDITIONAL_COST_FLAG)))
            {
                switch (flag)
                {
                    case ObjShopOrderSetup.ADDITIONAL_COST_FLAG.ADDITIONAL_COST_BY_DAY:
                        {
                            _shopOrderSetup.loadFromDBExtraCostByDay(AppCore.Instance.LoginUserShopID);
                            setExtraCostByDay();
                            break;
                        }

                    case ObjShopOrderSetup.ADDITIONAL_COST_FLAG.ADDITIONAL_COST_BY_TIME:
                        {
                            _shopOrderSetup.loadFromDBExtraCostByTime(AppCore.Instance.LoginUserShopID);
                            setExtraCostByTime();
                            break;
                        }

                    case ObjShopOrderSetup.ADDITIONAL_COST_FLAG.ADDITIONAL_COST_BY_SOMETHING:
                        {
                            // The item is shown only when its flag is on and the amount is above
                            // zero; the suffix is "%" when the amount is a percentage and "원"
                            // otherwise.
                            if (_shopOrderSetup.getShopOrderAdditionalCostFlag(flag) && _shopOrderSetup.extra_cost_by_something_amount > 0)
                            {
                                barStaticItem_something_extra_cost.Caption = "기타 할증 " + KnUtil.formatMoney(_shopOrderSetup.extra_cost_by_something_amount) + (_shopOrderSetup.extra_cost_by_something_is_percent ? "%" : "원");
                                barStaticItem_something_extra_cost.Visibility = BarItemVisibility.Always;
                            }
                            else
                            {
                                barStaticItem_something_extra_cost.Visibility = BarItemVisibility.Never;
                            }
                            break;
                        }

                    case ObjShopOrderSetup.ADDITIONAL_COST_FLAG.ADDITIONAL_COST_BY_WEATHER:
                        {
                            if (_shopOrderSetup.getShopOrderAdditionalCostFlag(flag) && _shopOrderSetup.extra_cost_by_weather_amount > 0)
                            {
                                barStaticItem_weather_extra_cost.Caption = "날씨 할증 " + KnUtil.formatMoney(_shopOrderSetup.extra_cost_by_weather_amount) + (_shopOrderSetup.extra_cost_by_weather_is_percent ? "%" : "원");
                                barStaticItem_weather_extra_cost.Visibility = BarItemVisibility.Always;
                            }
                            else
                            {
                                barStaticItem_weather_extra_cost.Visibility = BarItemVisibility.Never;
                            }
                            break;
                        }

                    case ObjShopOrderSetup.ADDITIONAL_COST_FLAG.ADDITIONAL_COST_BY_PICKUP:
                        {
                            if (_shopOrderSetup.getShopOrderAdditionalCostFlag(flag) && _shopOrderSetup.extra_cost_by_pickup_amount > 0)
                            {
                                barStaticItem_pickup_extra_cost.Caption = "픽업 할증 " + KnUtil.formatMoney(_shopOrderSetup.extra_cost_by_pickup_amount) + (_shopOrderSetup.extra_cost_by_pickup_is_percent ? "%" : "원");
                                barStaticItem_pickup_extra_cost.Visibility = BarItemVisibility.Always;
                            }
                            else
                            {
                                barStaticItem_pickup_extra_cost.Visibility = BarItemVisibility.Never;
                            }
                            break;
                        }
                }
            }
            // Runs once after all bar items are set, so a change in which surcharges are visible
            // plays at most one sound.
            setRibbonPageGroupAdditionalCostInfo();

            m_is_shop_order_setup_processing = false;
        }

        /// <summary>
        /// Shows the surcharge of the current weekday, or hides the item when the flag is off, the
        /// list is empty, or no positive amount matches today.
        /// </summary>
        void setExtraCostByDay()
        {
            if (!_shopOrderSetup.getShopOrderAdditionalCostFlag(ObjShopOrderSetup.ADDITIONAL_COST_FLAG.ADDITIONAL_COST_BY_DAY) || !_shopOrderSetup.extra_cost_by_day_list.Any())
            {
                barStaticItem_weekday_extra_cost.Visibility = BarItemVisibility.Never;
                return;
            }

            // Stored weekdays are one higher than DayOfWeek (Sunday = 0): on a Wednesday DayOfWeek
            // is 3, so the entry with weekday 4 matches. Only the first match is used.
            var costByDay = _shopOrderSetup.extra_cost_by_day_list.Where(w => w.weekday - 1 == (int)AppCore.Instance.LocalDateTime.DayOfWeek).FirstOrDefault();
            if (costByDay is null || costByDay.amount <= 0)
            {
                barStaticItem_weekday_extra_cost.Visibility = BarItemVisibility.Never;
            }
            else
            {
                barStaticItem_weekday_extra_cost.Caption = "요일 할증 " + KnUtil.formatMoney(costByDay.amount) + (costByDay.is_percent ? "%" : "원");
                barStaticItem_weekday_extra_cost.Visibility = BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Shows the first time-window surcharge that contains the current local time, or hides the
        /// item.
        /// </summary>
        void setExtraCostByTime()
        {
            if (!_shopOrderSetup.getShopOrderAdditionalCostFlag(ObjShopOrderSetup.ADDITIONAL_COST_FLAG.ADDITIONAL_COST_BY_TIME) || !_shopOrderSetup.extra_cost_by_time_list.Any())
            {
                barStaticItem_time_extra_cost.Visibility = BarItemVisibility.Never;
                return;
            }

            // Time as an HHmm integer, e.g. 21:05 gives 2105.
            var now_time_hm = KnUtil.parseInt32(AppCore.Instance.LocalDateTime.ToString("HHmm"));

            // Windows may cross midnight: when from is greater than to, 2400 is added to to, and
            // when now is before from, 2400 is added to now. Example 2200–0200 at 01:30: now 130
            // becomes 2530, to becomes 2600, and 2200 ≤ 2530 ≤ 2600 matches; at 15:00, 3900
            // exceeds 2600, so no match. For 0900–1200 at 08:00, now becomes 3200 and is excluded.
            var costByTime = _shopOrderSetup.extra_cost_by_time_list.Where(w =>
            w.req_time_from <= (w.req_time_from > now_time_hm ? now_time_hm + 2400 : now_time_hm) && !((w.req_time_from > w.req_time_to ? w.req_time_to + 2400 : w.req_time_to) < (w.req_time_from > now_time_hm ? now_time_hm + 2400 : now_time_hm))
            ).FirstOrDefault();

            if (costByTime is null || costByTime.amount <= 0)
            {
                barStaticItem_time_extra_cost.Visibility = BarItemVisibility.Never;
            }
            else
            {
                barStaticItem_time_extra_cost.Caption = "시간 할증 " + KnUtil.formatMoney(costByTime.amount) + (costByTime.is_percent ? "%" : "원");
                barStaticItem_time_extra_cost.Visibility = BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Compares the visible surcharge items with the set stored in the group's Tag and plays a
        /// sound when any item appeared or disappeared. Only visibility is compared, so a new
        /// amount on an item that stays visible plays no sound.
        /// </summary>
        void setRibbonPageGroupAdditionalCostInfo()
        {
            // The group shows only while at least one of its items is visible.
            ribbonPageGroupAdditionalCostInfo.Visible = ribbonPageGroupAdditionalCostInfo.ItemLinks.Where(w => w.CanVisible).Any();

            List<BarStaticItem> new_tag = ribbonPageGroupAdditionalCostInfo.ItemLinks.Where(w => w.CanVisible).Select(s => (BarStaticItem)s.Item).OrderBy(o => o.Id).ToList();

            // The first call only records the set, so start-up plays no sound.
            if (ribbonPageGroupAdditionalCostInfo.Tag is null)
            {
                ribbonPageGroupAdditionalCostInfo.Tag = new_tag;
            }
            else
            {
                // Except in both directions detects items added and items removed; sorting by Id
                // makes the stored list stable between calls.
                bool plus_checked = new_tag.Except((List<BarStaticItem>)ribbonPageGroupAdditionalCostInfo.Tag).Any();
                bool minus_checked = ((List<BarStaticItem>)ribbonPageGroupAdditionalCostInfo.Tag).Except(new_tag).Any();
                if (plus_checked || minus_checked)
                {
                    Task.Factory.StartNew(() => playSound(PLAY_SOUND_TYPE.ExtraCostInfoChange));
                    ribbonPageGroupAdditionalCostInfo.Tag = new_tag;
                }
            }
        }

        /// <summary>
        /// Opens the cash-shortage popup while the shop's cash is below the company threshold and
        /// closes it otherwise.
        /// </summary>
        void setControlShopCashShortagePopup()
        {
            int achievement = 0;
            if (AppCore.Instance.LoginCompanyObj.getCompanyConfigFlag(ObjCompany.COMPANY_CONFIG_FLAG.USING_SHOP_CASH_SHORTAGE_ALERT))
            {
                // Standards 0, 1 and 2 map to 10000, 30000 and 50000; any other value, or the
                // alert flag off, leaves 0, so the popup shows only for a negative balance.
                // Example: standard 1 with 25000 in cash opens the popup.
                switch (AppCore.Instance.LoginCompanyObj.m_shop_cash_shortage_standard)
                {
                    case 0:
                        achievement = 10000; break;
                    case 1:
                        achievement = 30000; break;
                    case 2:
                        achievement = 50000; break;
                }
            }

            if (achievement > AppCore.Instance.LoginShopObj.shop_cash_amount)
            {
                if (ctr_panel_shop_cash_alert.IsPopupOpen == false)
                {
                    ctr_panel_shop_cash_alert.ShowPopup();
                }
            }
            else
            {
                if (ctr_panel_shop_cash_alert.IsPopupOpen == true)
                {
                    ctr_panel_shop_cash_alert.HidePopup();
                }
            }
        }

        void timer_watch_dog_Tick(object sender, EventArgs e)
        {
            // The default mode means start-up has not run yet.
            if (_currentFormMode == default(FORM_MODE))
            {
                // The timer is stopped during start-up so no further tick can begin before
                // initialization is done; it is restarted near the end of this branch.
                stopWatchDogTimer();

                _currentFormMode = FORM_MODE.Init;
                loadBasicData();

                ctr_label_loading_message.Visible = true;
                Refresh();
                BringToFront();

                // Runs once, with i = 0.
                for (var i = 0; i < 1; i++)
                {
                    obtainDlgCallOrderAdd(i);
                    obtainDlgDeliveryOrderAdd(i);
                }

                // Set before the remaining checks, so ticks after the timer restart take the
                // Running branch.
                _currentFormMode = FORM_MODE.Running;

                m_is_use_input_order_parsing = ObjConfigOrderInput.loadIsUseOrderInputParsing();
                m_input_order_parsing_reg_type = ObjConfigOrderInput.loadIsUseOrderInputShowPopupWindow();

                checkOrderParsingConnection();
                setControlOrderInputParsing();

                Model.ModelDevice model_device = new Model.ModelDevice();

                m_is_use_extern_api_baemin = model_device.IsUseExternApiBaemin;

                checkConnectionExternApiBaemin();
                updateExternBaeminApiState();
                checkConnectionExternKtOpenApi();
                checkConnectionUSB();
                setOrderInputGroupVisible();

                ctr_label_loading_message.Visible = false;
                ribbonStatusBar.Visible = true;

                loadMainView();

                startWatchDogTimer(TIMER_TICK_INTERVAL);

                loadNoticeBoardPopup();

                BeginInvoke((MethodInvoker)checkShopPaymentVanCompanyAgreement); // its dialog is modal: after this tick, so the timer goes on
            }
            else if (_currentFormMode == FORM_MODE.Running)
            {
                // While connected, a countdown sends an alive message every TIMER_TICK_30_SECONDS
                // ticks and the disconnect count is reset.
                if (m_sync_server != null && m_sync_server.isRunning())
                {
                    if (--m_tick_30_seconds <= 0)
                    {
                        m_sync_server.sendAlive();

                        m_tick_30_seconds = TIMER_TICK_30_SECONDS;
                    }

                    status_sync_server.Caption = "서버:" + "연결";

                    m_sync_server_disconnect_count = 0;

                    // Set only after a reconnect, so the delivery list reloads once when the link
                    // comes back.
                    if (m_sync_server_alram_disconnect_flag)
                    {
                        m_sync_server_alram_disconnect_flag = false;

                        if (m_form_delivery_list != null)
                        {
                            m_form_delivery_list.reloadReportControlData();
                        }
                    }
                }
                else
                {
                    status_sync_server.Caption = "서버:" + "끊김";

                    if (m_sync_server == null || m_sync_server.isRunning() == false)
                    {
                        // Reconnects on the 11th disconnected tick in a row, then counts again
                        // from zero; the flag requests the reload above once the link is back.
                        if (++m_sync_server_disconnect_count > 10)
                        {
                            m_sync_server_disconnect_count = 0;

                            stopSyncServer();
                            startSyncServer();

                            m_sync_server_alram_disconnect_flag = true;
                        }
                    }
                }

                // Skipped while a drain is already in progress.
                if (m_is_wait_parsing_event == false)
                {
                    procPacketEvent();
                }

                checkExternApiReceived();

                // Post-increment: the check is true when the counter was 3, so these refreshes run
                // every fourth tick.
                if (2 < m_tick_update_extern_api_state++)
                {
                    setControlOrderInputParsing();

                    if (string.IsNullOrEmpty(m_baemin_dll_link_key) == false)
                    {
                        updateExternBaeminApiState();
                    }

                    m_tick_update_extern_api_state = 0;
                }

                checkShowStatusAlarmMessage();

                // Counts down while a previous Yogiyo order is held and clears it when the
                // countdown reaches zero, then resets the countdown to 10.
                if (AppCore.Instance.PreviousYogiyoOrder != null)
                {
                    if (--m_yogiyo_order_reset_tick == 0)
                    {
                        AppCore.Instance.PreviousYogiyoOrder = null;
                        m_yogiyo_order_reset_tick = 10;
                    }
                }

                // Post-increment: fires when the counter exceeds TIMER_TICK_15_SECONDS, so once
                // every TIMER_TICK_15_SECONDS + 2 ticks after each reset.
                if (TIMER_TICK_15_SECONDS < m_tick_check_order_state++)
                {
                    m_tick_check_order_state = 0;

                    checkState_0_AutoCancelOrder();
                }

                // Post-decrement: fires when the counter was 0, then it is reset, so once every
                // TIMER_TICK_15_SECONDS + 1 ticks.
                if (m_tick_15_seconds-- == 0)
                {
                    setControlCompanyTodayOrderState();
                    setControlShopCashPoint();
                    setControlShopCashShortagePopup();

                    m_tick_15_seconds = TIMER_TICK_15_SECONDS;
                }

                // Recomputed every tick so day and time surcharges follow the clock, except while
                // setControlShopOrderSetup is running.
                if (m_is_shop_order_setup_processing is false)
                {
                    setExtraCostByDay();
                    setExtraCostByTime();
                    setRibbonPageGroupAdditionalCostInfo();
                }

                // Exit path: stops threads, shows the system message, disposes open forms whose
                // names contain "Dlg" or "Popup", releases the form and exits.
                if (m_is_exit_app_with_system_message == true)
                {
                    stopAllThread();

                    var caption = m_obj_system_message.message_head;

                    KnDevexpressFunc.showMessage(m_obj_system_message.message_body, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    for (int i = 0; i <= Application.OpenForms.Count - 1; i++)
                    {
                        if (Application.OpenForms[i].Name.Contains("Dlg") || Application.OpenForms[i].Name.Contains("Popup"))
                        {
                            Application.OpenForms[i].Dispose();
                        }
                    }

                    releaseForm();

                    AppCore.Instance.Exit();
                }
            }
        }

        /// <summary>
        /// KT 통화매니저 연계에 로그인 정보가 있을경우 로그인
        /// </summary>
        private void checkConnectionExternKtOpenApi()
        {
            // 활성화 상태에서만 접속
            if (!KtOpenApiController.IsActivated)
            {
                return;
            }

            // 로그인 이미 완료되면 무시
            if (KtOpenApiController.IsLogined || KtOpenApiController.IsBusy)
            {
                return;
            }

            // 로그인에 필요한 정보 불러오기
            var model_device = new ModelDevice();

            // Credentials are stored per login id under the "KtOpenApi" section, with empty
            // strings as the default.
            var id = model_device.readConfigString("KtOpenApi", AppCore.Instance.LoginUserObj.m_login_id, "id", "");
            var pw = model_device.readConfigString("KtOpenApi", AppCore.Instance.LoginUserObj.m_login_id, "pw", "");

            if (string.IsNullOrWhiteSpace(id) || string.IsNullOrWhiteSpace(pw))
            {
                // Deactivating makes later calls return at the first check, so the error is shown
                // once instead of on every call.
                KtOpenApiController.IsActivated = false;
                FormPopupNotify.Show(this, "KT 통화매니저 연동에 필요한 계정 정보를 찾을 수 없습니다." + Environment.NewLine + "연동을 해제합니다.", "에러", 10000);
                return;
            }

            // Checked again after the configuration reads, before the login attempt.
            if (KtOpenApiController.IsBusy)
            {
                return;
            }

            if (!KtOpenApiController.TryLogin(id, pw, out var reason))
            {
                // A failed login also deactivates the link, and the popup shows the reason
                // returned by TryLogin.
                KtOpenApiController.IsActivated = false;
                FormPopupNotify.Show(this, "KT 통화매니저 연동 로그인에 실패했습니다." + Environment.NewLine + " : " + reason, "에러", 10000);
            }
        }

        /// <summary>
        /// Start-up data load: the sync server is started first, then the shop, company, order
        /// setup and cash controls are filled from current data.
        /// </summary>
        void loadBasicData()
        {
            startSyncServer();

            setControlShopObject();
            setControlCompanyObject();
            setControlCompanyOperatingState();
            setControlCompanyTodayOrderState();
            setControlShopOrderSetup();
            setControlShopCashPoint();
            setControlShopCashShortagePopup();
        }

        /// <summary>
        /// Replaces any existing connection with a new one to the configured IP and port; returns
        /// false only when the object is null.
        /// </summary>
        bool startSyncServer()
        {
            // Stopping first unsubscribes the old object, so its notifications no longer reach
            // this form.
            stopSyncServer();

            m_sync_server = new Model.ModelSyncServer(AppCore.Instance.SyncServerIP, AppCore.Instance.SyncServerPort);

            if (m_sync_server == null)
            {
                KnDevexpressFunc.detectError("ModelSyncServer 클래스 생성에 실패 하였습니다.", true, false);
                return false;
            }

            // The handler is attached before start so notifications raised from start on are
            // received.
            m_sync_server.Notify += onNotifySyncServer;
            m_sync_server.start();

            return true;
        }

        /// <summary>
        /// Stops the connection and detaches the handler; the reference is kept, so the tick sees
        /// isRunning() false and counts toward a reconnect.
        /// </summary>
        void stopSyncServer()
        {
            if (m_sync_server == null)
            {
                return;
            }

            m_sync_server.stop();
            m_sync_server.Notify -= onNotifySyncServer;
        }

        /// <summary>
        /// Ignores notifications before the window handle exists, then runs
        /// onReceiveSyncServerPacket through Invoke, which waits for the UI thread to finish it.
        /// </summary>
        void onNotifySyncServer(object _sender, object _what, object _obj)
        {
            if (IsHandleCreated == false)
            {
                return;
            }

            Invoke((MethodInvoker)delegate () {
                onReceiveSyncServerPacket((UInt16)_what, _obj);
            });
        }

        /// <summary>
        /// Queues the command and payload in the event pool under m_lock_event; when the pool
        /// returns no slot, the event is dropped.
        /// </summary>
        void onReceiveSyncServerPacket(UInt16 _cmd, object _obj)
        {
            lock (m_lock_event)
            {
                ObjPacketEvent ob;
                if ((ob = m_pool_event.create()) == null)
                {
                    return;
                }

                ob.cmd = _cmd;
                ob.obj = _obj;
            }
        }

        /// <summary>
        /// Drains every queued event under the same lock used when queuing, so no event is added
        /// halfway through a drain; the flag keeps the tick from starting another drain meanwhile.
        /// </summary>
        void procPacketEvent()
        {
            m_is_wait_parsing_event = true;
            {
                lock (m_lock_event)
                {
                    while (m_pool_event.pop(ref m_read_event) == true)
                    {
                        parsingPacketEvent(m_read_event);
                    }
                }
            }
            m_is_wait_parsing_event = false;
        }

        /// <summary>
        /// Only command 1101 is handled: its payload is cast to PK_JOBLOG and passed to
        /// parsingJobLog when it is not null; other commands are ignored.
        /// </summary>
        void parsingPacketEvent(ObjPacketEvent _event)
        {
            if (_event.cmd == 1101)
            {
                var packet = (ProtocolShopUserPc.PK_JOBLOG)_event.obj;
                if (packet != null)
                {
                    parsingJobLog(packet);
                }
            }
        }

    }
}
