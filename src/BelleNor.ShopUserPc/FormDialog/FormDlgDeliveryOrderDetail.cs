/*
 * Shows one delivery order in a borderless dialog that is kept and reused, and lets the shop
 * reschedule, switch to self delivery, cancel, copy or edit that order. The owner calls
 * setDlgObject with an order key. That loads m_obj_order, fills the read-only fields, sets the
 * buttons from the order state and shop settings, and draws the route on the embedded web map. Map
 * calls made before the page is ready are held in m_map_need_draw_order_line and
 * m_map_next_center_x/y, and a 500 ms one-shot timer replays them. Actions hide the form with a
 * DialogResult instead of closing it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanlabex.Utility;
using Newtonsoft.Json;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.FormPopup;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Properties;
using Button = DevExpress.XtraEditors.SimpleButton;

namespace BelleNor.ShopUserPc.FormDialog
{
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
	public partial class FormDlgDeliveryOrderDetail : FormDlgBase
	{
		/// <summary>
		/// Key of the order last passed to setDlgObject. A value of 0 or less makes setDialogData
		/// reset the order instead of loading it, and it also blocks the cost detail popup.
		/// </summary>
		private long m_load_object_key { get; set; }

		/// <summary>
		/// The one order instance reused across every setDlgObject call. The handlers read and
		/// change this object, so it must be loaded before setControl and setDlgButtonData run.
		/// </summary>
		readonly ObjOrder         m_obj_order      = new ObjOrder();
		/// <summary>
		/// Shared shop settings taken from AppCore and reloaded in the constructor. They decide
		/// which request-time buttons are enabled.
		/// </summary>
		private readonly ObjShopOrderSetup			_shopOrderSetup = AppCore.Instance.ShopOrderSetup;
		private readonly ObjShopOrderRegistrationSetting			_shopOrderRegistrationSetting = AppCore.Instance.ShopOrderRegistrationSetting;

		/// <summary>
		/// Set when setMapOrderLine runs before the browser has a document. The timer handler then
		/// redraws the line and clears the flag.
		/// </summary>
		private bool			m_map_need_draw_order_line { get; set;}
		/// <summary>
		/// Pending map center, parked by setMapCenter while the page body is missing. Zero in
		/// either coordinate means nothing is pending.
		/// </summary>
		private Double			m_map_next_center_x { get; set; }
		private Double			m_map_next_center_y { get; set; }
		private readonly FormMain	_formMain;

		
		/// <summary>
		/// The timer is wired before the map is set up, so a deferred redraw can be replayed as
		/// soon as navigation completes. The settings for the logged-in shop are loaded before any
		/// control depends on them.
		/// </summary>
		public FormDlgDeliveryOrderDetail(FormMain _parent)
		{
			_formMain = _parent;
			InitializeComponent();

			this.ShowInTaskbar	= false;
			// KeyPreview lets FormDlgDeliveryOrderDetail_KeyDown see Escape even when a child
			// control has focus.
			this.KeyPreview		= true;
			KnUtil.setDlgLocationParentCenter(_parent, this);
			_shopOrderRegistrationSetting.loadFromDB(AppCore.Instance.LoginUserShopID);
			_shopOrderSetup.loadFromDB(AppCore.Instance.LoginUserShopID);

			setMapShowNextPosTimer();
			initDlgMapControl();
			initDlgControl();
		}

		/// <summary>
		/// FormDlgDeliveryOrderDetail_KeyDown 이벤트 처리
		/// </summary>
		private void FormDlgDeliveryOrderDetail_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Escape hides the form instead of closing it, so the same instance can be shown
				// again for another order.
				DialogResult = DialogResult.Cancel;
				Hide();
			}
		}

		private void panel_caption_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;

			// Releasing mouse capture and then sending the non-client button-down message with the
			// caption hit code makes Windows start a window move. This lets the borderless form be
			// dragged by its caption panel.
			ReleaseCapture();
			SendMessage(Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
		}



		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		public readonly int WM_NLBUTTONDOWN = 0xA1;
		public readonly int HT_CAPTION = 0x2;

		

		/// <summary>
		/// The order of these calls matters. setDialogData loads the order and fills the fields.
		/// setControl and setDlgButtonData then read its state_cd and order_type_cd, and
		/// setMapOrderLine draws from its coordinates.
		/// </summary>
		public void setDlgObject(long _obj_key)
		{
			m_load_object_key = _obj_key;
			setDialogData();
			setControl();
			setDlgButtonData();
			setMapOrderLine();
		}

		/// <summary>
		/// Cancel is always visible for states up to 2. For higher states it shows only at 3 or 4,
		/// and only when order_registration_use is 1 and the ORDER_CANCEL flag is set. Update shows
		/// for states up to 5, so an order in state 5 shows update but not cancel.
		/// </summary>
		private void setControl()
		{
			_shopOrderRegistrationSetting.loadFromDB(AppCore.Instance.LoginUserObj.m_shop_id);

			var jockey_wait = _shopOrderRegistrationSetting.getOrderRegistrationFlag(ObjShopOrderRegistrationSetting.ORDER_REGISTRATION_FLAG.ORDER_CANCEL);
			int use_wait = _shopOrderRegistrationSetting.order_registration_use;

			if (2 < m_obj_order.state_cd)
			{
				Button_cancel.Visible = (0 < m_obj_order.state_cd && m_obj_order.state_cd <= 4) && (use_wait == 1) && (jockey_wait);
			}
			else
			{
				Button_cancel.Visible = true;
			}

			Button_update.Visible = (m_obj_order.state_cd <= 5);
		}


		/// <summary>
		/// The timer works as a one-shot retry. It starts disabled and the tick handler stops it
		/// first, so each startMapShowNextPosTimer call gives at most one tick, 500 ms later.
		/// </summary>
		public void setMapShowNextPosTimer()
		{
			timerShowMapPos.Enabled = false;
			timerShowMapPos.Interval = 500;		// 0.5초
			timerShowMapPos.Tick += onTimer_MapShowNextPos;
		}

		void onTimer_MapShowNextPos(object sender, EventArgs e)
		{
			stopMapShowNextPosTimer();
			// The flag is cleared before the redraw, so if the document is still missing,
			// setMapOrderLine sets it again and restarts the timer.
			if(m_map_need_draw_order_line)
			{
				m_map_need_draw_order_line = false;
				setMapOrderLine();
			}
			if((0 != m_map_next_center_x) && (0 != m_map_next_center_y))
			{
				// The pending center is copied and cleared before setMapCenter runs. If the body
				// is still missing, setMapCenter can then park the same values again.
				double next_center_x = m_map_next_center_x;
				double next_center_y = m_map_next_center_y;
				m_map_next_center_x = 0;
				m_map_next_center_y = 0;
				setMapCenter(next_center_x, next_center_y);
			}
		}
		public void startMapShowNextPosTimer()
		{
			// A start request while the timer is already enabled is ignored, so repeated requests
			// within one interval collapse into a single tick.
			if(timerShowMapPos.Enabled) return;
			timerShowMapPos.Enabled = true;
			timerShowMapPos.Start();
		}
		private void stopMapShowNextPosTimer()
		{
			timerShowMapPos.Enabled = false;
			timerShowMapPos.Stop();
		}


		private void setDialogData()
		{
			// For a key of 0 or below, initObj resets the order instead of loading one, so the
			// fields show an empty order.
			if(0 < m_load_object_key)
			{
				m_obj_order.loadFromDB(m_load_object_key);
			}
			else
			{
				m_obj_order.initObj();
			}

			setDlgControlData();
		}

		/// <summary>
		/// Each request-time button is first enabled from its shop flag, then narrowed by order
		/// state. The panel is enabled only for orders that are not self delivery (order_type_cd
		/// not 1) and are in state 0, 2 or 4. The self button also needs order_registration_use 1,
		/// state 0 or 2, and the SELF_DELIVERY flag. For example, an ordinary order in state 4 gets
		/// its time buttons but a disabled self button.
		/// </summary>
		private void setDlgButtonData() 
		{
			ObjShopOrderRegistrationSetting _shopOrderRegistrationSetting = new ObjShopOrderRegistrationSetting();
			_shopOrderRegistrationSetting.loadFromDB(AppCore.Instance.LoginUserShopID);

			button_min_0.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.NOW);
			button_min_5.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_5);
			button_min_10.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_10);
			button_min_15.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_15);
			button_min_20.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_20);
			button_min_25.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_25);
			button_min_30.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_30);
			button_min_35.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_35);
			button_min_40.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_40);
			button_min_45.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_45);
			button_min_50.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_50);
			button_min_55.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_55);
			button_min_60.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_60);
			button_min_65.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_65);
			button_min_70.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_70);
			button_min_75.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_75);
			button_min_80.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_80);
			button_min_85.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_85);
			button_min_90.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_90);

			// 자체배달을 위한 시간 버튼 활성화
			if(m_obj_order.order_type_cd != 1 
				&& (m_obj_order.state_cd == 0 || m_obj_order.state_cd == 2 || m_obj_order.state_cd == 4))
			{
				ctr_pnl_request_time.Enabled = true;

				if(_shopOrderRegistrationSetting.order_registration_use == 1
				   && (m_obj_order.state_cd == 0 || m_obj_order.state_cd == 2))
				{
					button_min_self.Enabled = _shopOrderRegistrationSetting
						.getOrderRegistrationFlag(
							ObjShopOrderRegistrationSetting
								.ORDER_REGISTRATION_FLAG
								.SELF_DELIVERY);
				}
				else
				{
					button_min_self.Enabled = false;
				}
			}
			else
			{
				ctr_pnl_request_time.Enabled = false;
			}

			// A control reports Enabled as false when its parent panel is disabled. These lines
			// hide the text of every unavailable button by painting it in the button's own
			// background color, and that includes the case where the whole panel was turned off.
			button_min_0.ForeColor = button_min_0.Enabled ? Color.Black : button_min_0.BackColor;
			button_min_5.ForeColor = button_min_5.Enabled ? Color.Black : button_min_5.BackColor;
			button_min_10.ForeColor = button_min_10.Enabled ? Color.Black : button_min_10.BackColor;
			button_min_15.ForeColor = button_min_15.Enabled ? Color.Black : button_min_15.BackColor;
			button_min_20.ForeColor = button_min_20.Enabled ? Color.Black : button_min_20.BackColor;
			button_min_25.ForeColor = button_min_25.Enabled ? Color.Black : button_min_25.BackColor;
			button_min_30.ForeColor = button_min_30.Enabled ? Color.Black : button_min_30.BackColor;
			button_min_35.ForeColor = button_min_35.Enabled ? Color.Black : button_min_35.BackColor;
			button_min_40.ForeColor = button_min_40.Enabled ? Color.Black : button_min_40.BackColor;
			button_min_45.ForeColor = button_min_45.Enabled ? Color.Black : button_min_45.BackColor;
			button_min_50.ForeColor = button_min_50.Enabled ? Color.Black : button_min_50.BackColor;
			button_min_55.ForeColor = button_min_55.Enabled ? Color.Black : button_min_55.BackColor;
			button_min_60.ForeColor = button_min_60.Enabled ? Color.Black : button_min_60.BackColor;
			button_min_65.ForeColor = button_min_65.Enabled ? Color.Black : button_min_65.BackColor;
			button_min_70.ForeColor = button_min_70.Enabled ? Color.Black : button_min_70.BackColor;
			button_min_75.ForeColor = button_min_75.Enabled ? Color.Black : button_min_75.BackColor;
			button_min_80.ForeColor = button_min_80.Enabled ? Color.Black : button_min_80.BackColor;
			button_min_85.ForeColor = button_min_85.Enabled ? Color.Black : button_min_85.BackColor;
			button_min_90.ForeColor = button_min_90.Enabled ? Color.Black : button_min_90.BackColor;
			button_min_self.ForeColor = button_min_self.Enabled ? Color.Black : button_min_self.BackColor;
		}

		public void initDlgMapControl()
		{
			// The map opens on the shop's coordinates and falls back to the company's only when
			// both shop values are zero.
			double map_center_x = AppCore.Instance.LoginShopObj.locate_crypt_x;
			double map_center_y = AppCore.Instance.LoginShopObj.locate_crypt_y;
			if (map_center_x == 0 && map_center_y == 0)
			{
				map_center_x = AppCore.Instance.LoginCompanyObj.m_locate_crypt_x;
				map_center_y = AppCore.Instance.LoginCompanyObj.m_locate_crypt_y;
			}

			web_map.Url = new System.Uri(getMapUrl(map_center_x, map_center_y));

			web_map.AllowWebBrowserDrop = false;
			web_map.IsWebBrowserContextMenuEnabled = false;
			web_map.WebBrowserShortcutsEnabled = false;
			// Exposing the form to page script requires the class to be COM visible, which is why
			// the class carries the ComVisible attribute.
			web_map.ObjectForScripting = this;
		}

		/// <summary>
		/// All twenty time buttons share btn_save_Click, which tells them apart by control name.
		/// The constructor is the only caller shown, so each handler is attached once there.
		/// </summary>
		public void initDlgControl()
		{
			button_min_0.Click += btn_save_Click;
			button_min_5.Click += btn_save_Click;
			button_min_10.Click += btn_save_Click;
			button_min_15.Click += btn_save_Click;
			button_min_20.Click += btn_save_Click;
			button_min_25.Click += btn_save_Click;
			button_min_30.Click += btn_save_Click;
			button_min_35.Click += btn_save_Click;
			button_min_40.Click += btn_save_Click;
			button_min_45.Click += btn_save_Click;
			button_min_50.Click += btn_save_Click;
			button_min_55.Click += btn_save_Click;
			button_min_60.Click += btn_save_Click;
			button_min_65.Click += btn_save_Click;
			button_min_70.Click += btn_save_Click;
			button_min_75.Click += btn_save_Click;
			button_min_80.Click += btn_save_Click;
			button_min_85.Click += btn_save_Click;
			button_min_90.Click += btn_save_Click;
			button_min_self.Click += btn_save_Click;
		}

		string getMapUrl(double _x, double _y)
		{
			// Latitude comes from _y and longitude from _x, with a fixed level of 4. For example,
			// _x 127 and _y 37 give "?lat=37&lng=127&lev=4&nocache=" followed by a millisecond
			// timestamp, so each load bypasses the cache.
			return string.Format("{0}?{1}={2}&{3}={4}&{5}={6}&nocache={7}",
				AppCore.Instance.WebMapDriverControlUrl,
				"lat", _y,
				"lng", _x,
				"lev", 4,
				AppCore.Instance.LocalDateTime.ToString("yyyyMMddHHmmssfff"));	// nocache 캐쉬방지 키워드는 맨뒤에 추가해야 함
		}
		public void setDlgControlData()
		{
			// 베이스 컨트롤들
			setDlgControlData_Base();
		}

		private void setDlgControlData_Base()
		{
			textedit_order_num.EditValue = m_obj_order.order_num;
			textedit_order_reg_datetime.EditValue = m_obj_order.call_datetime.ToString("HH:mm:ss");
			textedit_arv_locate_address.Text = m_obj_order.arv_locate_address;
			textedit_locate_memo.EditValue = m_obj_order.arv_locate_memo;
			// The raw distance is divided by 1000 and shown with two decimals, so 2340 becomes
			// "2.34 Km".
			textedit_locate_distance.EditValue = $"{m_obj_order.locate_ratio_distance / 1000.0:0.00} Km";
			// The delivery fee and its tax each add the margin part. For example, shop_cost 3000
			// with margin_cost 500 displays as the formatted amount of 3500.
			textedit_shop_cost.EditValue = KnUtil.formatMoney(m_obj_order.shop_cost + m_obj_order.margin_cost);
			ctr_lbl_shop_cost_memo.Text = m_obj_order.shop_cost_memo;
			textedit_shop_cost_tax_amount.EditValue = KnUtil.formatMoney(m_obj_order.shop_cost_tax_amount + m_obj_order.margin_vat);
			textedit_shop_request_memo.EditValue = m_obj_order.shop_request_memo;
			textedit_driver_company_name.EditValue = m_obj_order.driver_company_name;
			if(m_obj_order.order_type_cd == 1)
			{
				textedit_driver_name.EditValue = "[자체배달]";
			}
			else
			{
				textedit_driver_name.EditValue = m_obj_order.driver_name;
			}
			textedit_driver_contact_num.EditValue = m_obj_order.driver_contact_num;
			// A self-delivery order shows [자체] as its state unless it is in state 7, which shows
			// the normal state text instead.
			if(m_obj_order.order_type_cd == 1 && m_obj_order.state_cd != 7)
			{
				textedit_state_cd.EditValue = "[자체]";
			}
			else
			{
				textedit_state_cd.EditValue = $"[{ObjOrder.getStateString(m_obj_order.state_cd)}]";
			}
			// Only states 2, 4, 5, 6 and 7 have a change time. For any other state the field keeps
			// whatever text it already held.
			switch(m_obj_order.state_cd)
			{
				case 2:
					textedit_driver_change_date.EditValue = m_obj_order.date_2.ToString("HH:mm:ss");
					break;
				case 4:
					textedit_driver_change_date.EditValue = m_obj_order.date_4.ToString("HH:mm:ss");
					break;
				case 5:
					textedit_driver_change_date.EditValue = m_obj_order.date_5.ToString("HH:mm:ss");
					break;
				case 6:
					textedit_driver_change_date.EditValue = m_obj_order.date_6.ToString("HH:mm:ss");
					break;
				case 7:
					textedit_driver_change_date.EditValue = m_obj_order.date_7.ToString("HH:mm:ss");
					break;
			}
			ctr_txt_order_proc_report_info.Text = m_obj_order.order_proc_report_info;
			textedit_arv_person_tel_num.EditValue = m_obj_order.arv_person_tel_num;
			textedit_customer_cost.EditValue = KnUtil.formatMoney(m_obj_order.customer_cost);
			textedit_customer_taxfree_cost.EditValue = KnUtil.formatMoney(m_obj_order.customer_taxfree_cost);
			// The request time is padded to two digits, so 5 shows as 05분.
			textedit_elapsed_time.EditValue = string.Format("{0:00}분", m_obj_order.shop_request_time);
			textedit_customer_pay_type.EditValue = $"[{ObjOrder.getCustPayTypeStringWithOriginal(m_obj_order.original_customer_pay_type_cd, m_obj_order.customer_pay_type_cd)}]";
		}

		private void btn_close_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		private void FormDlgDeliveryRequest_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a close started by the user is turned into a hide, which keeps the instance
			// alive for reuse. Other close reasons, and closes before a handle exists, go ahead
			// normally.
			if(e.CloseReason != CloseReason.UserClosing) return;
			else if (!IsHandleCreated) return;
			try
			{
				e.Cancel = true;
				this.Hide();
			}
			catch(Exception ex)
			{
				KnLog.writeLog(ex.Message == null || ex.Message.Length == 0 ? "FormDlgDeliveryRequest_FormClosing - error" : ex.Message);
			}
		}

		public void onObjChange(long _obj_id)
		{
			// Reports a changed order to the main form through the same callback type the
			// order-add dialog uses, passing CHANGE_OBJ and the order id.
			_formMain.onCallbackDeliveryOrderAdd(FormDlgDeliveryOrderAdd.CALLBACK_TYPE.CHANGE_OBJ, _obj_id);
		}

		private void Button_reorder_Click(object sender, EventArgs e)
		{
			long order_id = m_obj_order.order_id;
			// An order id of 0 means no order is loaded, so the button does nothing.
			if(order_id == 0)
			{
				return;
			}

			// The main form opens the order dialog in COPY mode with this order as its source, and
			// this dialog then closes with OK.
			AppCore.Instance.Mainform.showDlgDeliveryOrder(order_id, FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.COPY);

			this.DialogResult = DialogResult.OK;
			this.Hide();
		}

		private void Button_update_Click(object sender, EventArgs e)
		{
			if (m_obj_order.order_id <= 0)
			{
				KnDevexpressFunc.showMessage("선택 된 주문이 없습니다.", MessageBoxIcon.Information);
				return;
			}

			// Opens the order dialog in ORDER mode on the same order id, then closes this dialog
			// with OK.
			AppCore.Instance.Mainform.showDlgDeliveryOrder(m_obj_order.order_id, FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.ORDER);

			this.DialogResult = DialogResult.OK;
			this.Hide();
		}

		private void setMapOrderLine()
		{
			// Without a document the drawing is deferred: the flag is set and the retry timer is
			// started, and onTimer_MapShowNextPos calls back here.
			if ((web_map == null) || (web_map.Document == null)) { m_map_need_draw_order_line = true; startMapShowNextPosTimer(); return; }
			m_map_need_draw_order_line = false;
			web_map.Document.InvokeScript("setShopOrderLineClear");
			if (m_obj_order == null) return;

			System.Net.Json.JsonArrayCollection view_arr = new System.Net.Json.JsonArrayCollection();
			double center_x = 0;
			double center_y = 0;
			ObjOrder item = m_obj_order;
			// A line is produced only when both arrival coordinates are nonzero. It runs from
			// departure to arrival as one JSON object inside an array passed to the page script,
			// and the map is centered on the arrival.
			if ((item.arv_locate_crypt_x != 0) && (item.arv_locate_crypt_y != 0))
			{
				System.Net.Json.JsonObjectCollection data_item = new System.Net.Json.JsonObjectCollection();
				if (data_item != null)
				{
					data_item.Add(new System.Net.Json.JsonNumericValue("dpt_x", item.dpt_locate_crypt_x));
					data_item.Add(new System.Net.Json.JsonNumericValue("dpt_y", item.dpt_locate_crypt_y));
					data_item.Add(new System.Net.Json.JsonNumericValue("arv_x", item.arv_locate_crypt_x));
					data_item.Add(new System.Net.Json.JsonNumericValue("arv_y", item.arv_locate_crypt_y));
					center_x = item.arv_locate_crypt_x;
					center_y = item.arv_locate_crypt_y;
					view_arr.Add(data_item);
				}
			}

			if ((center_x != 0) && (center_y != 0))
			{
				setMapCenter(center_x, center_y);
			}
			// With no valid arrival the array is empty and the map is only cleared.
			if (view_arr.Count <= 0) { web_map.Document.InvokeScript("setShopOrderLineClear"); return; }
			web_map.Document.InvokeScript("setShopOrderLines", new object[] { view_arr.ToString() });
		}
		public void setMapCenter(double _x, double _y)
		{
			// Zero in either coordinate is treated as no position and ignored.
			if ((_x == 0) || (_y == 0)) return;
			// Before the page body exists the center is parked for later instead of being sent,
			// because the page script cannot be called yet.
			if (web_map.Document?.Body != null)
			{
				m_map_next_center_x = 0;
				m_map_next_center_y = 0;
				web_map.Document.InvokeScript("setCenter", new object[] { _x, _y });
			}
			else
			{
				m_map_next_center_x = _x;
				m_map_next_center_y = _y;
			}
		}

		private void btn_map_dpt_locate_Click(object sender, EventArgs e)
		{
			double map_center_x = m_obj_order.dpt_locate_crypt_x;
			double map_center_y = m_obj_order.dpt_locate_crypt_y;
			// Zero in either departure coordinate counts as missing, so a message is shown instead
			// of moving the map.
			if ((map_center_x == 0) || (map_center_y == 0)) { KnDevexpressFunc.showMessage("출발지의 좌표가 없습니다.", MessageBoxIcon.Information); return; }
			setMapCenter(map_center_x, map_center_y);
		}

		private void btn_map_arv_locate_Click(object sender, EventArgs e)
		{
			double map_center_x = m_obj_order.arv_locate_crypt_x;
			double map_center_y = m_obj_order.arv_locate_crypt_y;
			if ((map_center_x == 0) || (map_center_y == 0)) { KnDevexpressFunc.showMessage("도착지의 좌표가 없습니다.", MessageBoxIcon.Information); return; }
			setMapCenter(map_center_x, map_center_y);
		}

		private void web_map_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// Once the page finishes loading, a parked center is replayed through the timer rather
			// than at once.
			if ((m_map_next_center_x == 0) || (m_map_next_center_y == 0)) return;
			startMapShowNextPosTimer();
		}

		/// <summary>
		/// Handles all twenty time buttons. The self button switches the order to self delivery
		/// with zero fees and saves it. Any other button takes the minutes from its name and either
		/// moves a state-0 order to state 2 or saves the order. A failure that returns a message
		/// shows it and keeps the dialog open. Every other path, including a caught exception, ends
		/// with OK and hides the dialog.
		/// </summary>
		public void btn_save_Click(object sender, EventArgs e)
		{
			try
			{
				if(((DevExpress.XtraEditors.SimpleButton)sender).Name == "button_min_self")
				{
					// 자체배달
					m_obj_order.order_type_cd = 1;
					// 금액을 0으로 세팅하여 저장하자
					m_obj_order.shop_cost				= 0;
					m_obj_order.shop_cost_tax_amount	= 0;
					m_obj_order.margin_cost				= 0;
					m_obj_order.margin_vat				= 0;
					// For an order still in state 0, the save alone is not enough. When the
					// returned state equals the current one, the state is moved from 0 to 2 with
					// the request time as extra data.
					if(m_obj_order.state_cd == 0)
					{
						ObjProcedureResult _ret1 = m_obj_order.saveToDB(1, 1);
						if (_ret1.ResultCode == 1)
						{
							onObjChange(m_obj_order.order_id);

							// value 값에 새로운 상태가 넘어온다.
							if(m_obj_order.state_cd == (int)_ret1.ResultValue)
							{
								// 상태가 변경되지 않았다면 상태 수정을 진행 한다.
								ObjProcedureResult _ret2 = changeOrderState(m_obj_order.order_id, 0, 2, m_obj_order.shop_request_time, "");
								if(_ret2.ResultCode != 1)
								{
									if(_ret2.ResultMessage.Length > 0)
									{
										KnDevexpressFunc.showMessage(_ret2.ResultMessage, MessageBoxIcon.Error);
										return;
									}
								}
							}
						}
						else
						{
							if(_ret1.ResultMessage.Length > 0)
							{
								KnDevexpressFunc.showMessage(_ret1.ResultMessage, MessageBoxIcon.Error);
								return;
							}
						}
					}
					else
					{
						// 콜이 이미 시작되어있었다면... 그냥 saveToDB만 ㄱㄱ
						ObjProcedureResult _ret1 = m_obj_order.saveToDB(1, 1);
						if (_ret1.ResultCode == 1)
						{
							onObjChange(m_obj_order.order_id);
						}
						else
						{
							if(_ret1.ResultMessage.Length > 0)
							{
								KnDevexpressFunc.showMessage(_ret1.ResultMessage, MessageBoxIcon.Error);
								return;
							}
						}
					}
				}
				else
				{
					// The name prefix "button_min_" is 11 characters long, so removing it leaves
					// the minutes. For example, button_min_45 gives 45 and button_min_0 gives 0.
					m_obj_order.shop_request_time = Convert.ToInt32(((DevExpress.XtraEditors.SimpleButton)sender).Name.Remove(0, 11));

					if(m_obj_order.state_cd == 0)
					{
						// A state-0 order is only moved to state 2 with the new request time.
						// saveToDB and onObjChange are not called on this path.
						ObjProcedureResult _ret1 = changeOrderState(m_obj_order.order_id, m_obj_order.state_cd, 2, m_obj_order.shop_request_time, "");
						if(_ret1.ResultCode != 1)
						{
							if(_ret1.ResultMessage.Length > 0)
							{
								KnDevexpressFunc.showMessage(_ret1.ResultMessage, MessageBoxIcon.Error);
								return;
							}
						}
					}
					else
					{
						ObjProcedureResult _ret1 = m_obj_order.saveToDB(1, 1);
						if (_ret1.ResultCode == 1)
						{
							onObjChange(m_obj_order.order_id);
						}
						else
						{
							if(_ret1.ResultMessage.Length > 0)
							{
								KnDevexpressFunc.showMessage(_ret1.ResultMessage, MessageBoxIcon.Error);
								return;
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				AppCore.detectException (ex.Message, false, false);
			}

			DialogResult = DialogResult.OK;
			Hide();
		}

		private void Button_cancel_Click(object sender, EventArgs e)
		{
			// The confirmation mentions bundled delivery when bind_order_id is nonzero. Choosing
			// No returns without closing the dialog.
			if (KnDevexpressFunc.showMessage(m_obj_order.bind_order_id != 0 ? "선택하신 콜을 취소 상태로 변경 하시겠습니까?\r\n(묶음배송 콜도 함께 취소됩니다.)" : "선택하신 콜을 취소 상태로 변경 하시겠습니까?", "콜취소 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				// 묶음배송인 경우 모두 같이 처리 되도록
				ObjProcedureResult _ret1 = changeOrderState(m_obj_order.order_id, m_obj_order.state_cd, 7, 2, "");
				if (_ret1.ResultCode == 1)
				{
					onObjChange(m_obj_order.order_id);
				}
				// Any returned message is shown, as information on success and as an error
				// otherwise. The dialog then closes with OK whatever the result.
				if (!string.IsNullOrEmpty(_ret1.ResultMessage))
				{
					MessageBoxIcon _msg_icon = _ret1.ResultCode == 1 ? MessageBoxIcon.Information : MessageBoxIcon.Error;
					KnDevexpressFunc.showMessage(_ret1.ResultMessage, _msg_icon);
				}
			}
			else return;

			DialogResult = DialogResult.OK;
			Hide();
		}

		/// <summary>
		/// Runs the state-change procedure with the login key, the order, the expected old state,
		/// the new state and two extra values. The result starts as code 0 with an empty message,
		/// so a connection that fails to open returns that default. An exception returns code 0
		/// with its message, and the callers treat only code 1 as success.
		/// </summary>
		private ObjProcedureResult changeOrderState(long _order_id, int _old_state_cd, int _new_state_cd, int _extra_data_int, string _extra_data_var)
		{
			ObjProcedureResult _ret = new ObjProcedureResult(0, 0L, "");
			try
			{
				using(Model.ModelDBServer.MyDbConnection _conn = Model.ModelDBServer.getConnection())
				{
					if(_conn.openDB())
					{
						_conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						_conn.addParameter("order_id", _order_id);
						_conn.addParameter("req_old_state_cd", _old_state_cd);
						_conn.addParameter("req_new_state_cd", _new_state_cd);
						_conn.addParameter("extra_data_int", _extra_data_int);
						_conn.addParameter("extra_data_var", _extra_data_var);

						DataTable _result = _conn.execDatatableProcedure("csp_Order_StateChange5");
						_ret.setResult(_result);
					}
				}
			}
			catch(Exception ex)
			{
				_ret = new ObjProcedureResult(0, 0L, ex.Message);
			}
			return _ret;
		}

		private void button_shop_cost_detail_Click(object sender, EventArgs e)
		{
			// The cost detail popup opens modally, and only when an order key was loaded.
			if(m_load_object_key > 0)
			{
				Form dlg = new FormPopupShopCostDetail(this, m_obj_order.brand_company_id, m_load_object_key);
				dlg.StartPosition = FormStartPosition.CenterScreen;
				dlg.ShowDialog();
			}
		}

		private void button_arv_address_switched_Click(object sender, EventArgs e)
		{
			// Toggles between the two stored arrival addresses. If the box shows the primary
			// address it switches to the alternative one, otherwise it goes back to the primary.
			textedit_arv_locate_address.Text = textedit_arv_locate_address.Text == m_obj_order.arv_locate_address ? m_obj_order.arv_locate_alternative_address :  m_obj_order.arv_locate_address;
		}
	}
}
