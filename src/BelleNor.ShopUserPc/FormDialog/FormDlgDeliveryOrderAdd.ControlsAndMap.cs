/*
 * Fills and refreshes the delivery-order dialog's controls from the shared m_obj_order and keeps
 * its destination fields, web map and delivery cost in step. An existing order is shown as loaded,
 * while a new order first has its destination coordinates resolved from its address text. Later
 * changes come from the address-search and phone-search popup callbacks, a map right-click, and
 * the road/lot address selector. Each of these writes destination fields into m_obj_order, zeroes
 * the distances, recenters the map, then calls setobject_cost, which reloads cost and distance
 * from the database and redraws the cost boxes. Popup callbacks are moved onto the UI thread
 * before they touch controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraBars.Docking;
using DevExpress.Utils;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.FormDialog
{
	[System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
	public partial class FormDlgDeliveryOrderAdd : FormDlgBase
	{
		#region setDlgControlData 화면 기본 화면에 데이터 체움
		/// <summary>
		/// Shows an order that is already loaded without recalculating its cost, so the shop cost
		/// box shows the stored shop_cost plus margin_cost as they are.
		/// </summary>
		public void setDlgControlData()
		{
			// 고객정보
			this.textedit_customer_phone.EditValue = m_obj_order.arv_person_tel_num;

			// 배송정보
			this.textedit_arv_locate_memo.EditValue = m_obj_order.arv_locate_memo;
			this.textedit_arv_locate_name.EditValue = m_obj_order.arv_locate_name;
			// When no destination name is loaded, the name box's font becomes 10pt bold in its
			// current font family.
			if (this.textedit_arv_locate_name.Text == "")	
				textedit_arv_locate_name.Properties.Appearance.Font = new Font(textedit_arv_locate_name.Properties.Appearance.Font.FontFamily, 10f, FontStyle.Bold);
			this.textedit_arv_locate_address.EditValue = m_obj_order.arv_locate_address;
			// The switched box starts out showing the lot address; setSelectAddress later swaps it
			// between this and the alternative address.
			this.textedit_arv_locate_address_switched.EditValue = m_obj_order.arv_locate_address;

			this.textedit_locate_distance.EditValue = string.Format("{0:0.00} Km", m_obj_order.locate_ratio_distance / 1000);
			// The #,### format adds group separators and prints nothing for zero, so 12000 shows
			// as 12,000 and a zero cost leaves the box empty.
			this.textedit_shop_cost.EditValue = string.Format("{0:#,###}", m_obj_order.shop_cost + m_obj_order.margin_cost);
			this.textedit_shop_cost_tax_amount.EditValue = string.Format("{0:#,###}", m_obj_order.shop_cost_tax_amount + m_obj_order.margin_vat);
			this.ctr_lbl_shop_cost_info.Text = m_obj_order.shop_cost_memo;
            this.ctr_check_use_state_1.Enabled = true;
            // DateTime.MinValue marks an unset date_1, so the box is checked only when a real date
            // is stored; the time control gets date_1 either way.
            this.ctr_check_use_state_1.Checked = (m_obj_order.date_1 == DateTime.MinValue ? 0 : 1) == 1;
            this.ctr_dte_state_1.Time = m_obj_order.date_1 == DateTime.MinValue ? DateTime.MinValue : m_obj_order.date_1;

            // Only the cash and card codes have their own boxes; every other pay type code,
            // including unknown ones, checks the prepay box.
            switch (m_obj_order.customer_pay_type_cd)
			{
				case (int)ObjOrder.CUSTOMER_PAY_TYPE.CASH:
					this.checkEdit_cash.Checked = true;
					break;
				case (int)ObjOrder.CUSTOMER_PAY_TYPE.CARD:
					this.checkEdit_card.Checked = true;
					break;
				default:
					this.checkEdit_prepay.Checked = true;
					break;
			}
			this.textedit_customer_cost.EditValue = m_obj_order.customer_cost;
			this.textedit_customer_taxfree_cost.EditValue = m_obj_order.customer_taxfree_cost;
			// 추가금 상시적용 여부
			ModelDevice model_device = new ModelDevice();
			if (model_device != null)
			{
				// The setting is read per login id under PROGRAM_SETUP with a default of 0, so a
				// user with no stored value gets the box unchecked.
				this.ctr_chk_enable_customer_taxfree_cost.Checked = model_device.readConfigInt("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "always_enable_customer_taxfree_cost", 0) != 0;
			}
			if (!this.ctr_chk_enable_customer_taxfree_cost.Checked)
			{
				// 추가금 항상 보이는게 아니면 읽어온 데이타에 따라 활성화
				string taxfree_cost = string.Format("{0}", this.textedit_customer_taxfree_cost.EditValue);
				// With the always-on option off, the enable button appears only when the loaded
				// tax-free cost is empty or formats as "0"; any other amount hides it because that
				// amount is already in use.
				if (string.IsNullOrEmpty(taxfree_cost) || taxfree_cost == "0")
				{
                    this.ctr_btn_enable_customer_taxfree_cost.Show();
				}
				else
				{
					this.ctr_btn_enable_customer_taxfree_cost.Hide();
				}
			}
			else
			{
				// 항상 활성화 설정이 되어 있으면 무조건 숨김
                this.ctr_btn_enable_customer_taxfree_cost.Hide();
			}

			this.textedit_shop_request_memo.EditValue = m_obj_order.shop_request_memo;

			// 주문화물건수 콤보
			KnDevexpressFunc.ComboBoxSetSelectByKey(this.combobox_order_count, m_order_total_count, true);

			// A zero on either axis is treated as having no location, so the map keeps its current
			// position.
			if (0 != m_obj_order.arv_locate_crypt_x && 0 != m_obj_order.arv_locate_crypt_y)
			{
				this.setMapCenter(m_obj_order.arv_locate_crypt_x, m_obj_order.arv_locate_crypt_y);
			}

			this.checkEdit_food_after.Checked = m_obj_order.isHaveOrderExtraFlag(2);
		}
		#endregion // setDlgControlData

		/// <summary>
		/// Resolves a new order's destination and cost before filling the controls; coordinates
		/// must be found first because both the cost lookup and the map depend on them.
		/// </summary>
		public void setDlgControlDataFromOrderNew(ObjOrder _new_order)
		{
			this.m_obj_order.initObj();
			this.m_obj_order.setObj(_new_order);

			double shop_crypt_x = AppCore.Instance.LoginShopObj.locate_crypt_x;
			double shop_crypt_y = AppCore.Instance.LoginShopObj.locate_crypt_y;

			// When a memo exists it is joined to both address strings with a space, so address "A"
			// and memo "B" are searched as "A B".
			bool is_memo = !string.IsNullOrEmpty(m_obj_order.arv_locate_memo);
			string address1 = is_memo ? m_obj_order.arv_locate_address + " " + m_obj_order.arv_locate_memo : m_obj_order.arv_locate_address;
			string address2 = is_memo ? m_obj_order.arv_locate_alternative_address + " " + m_obj_order.arv_locate_memo : m_obj_order.arv_locate_alternative_address;

			// The finder gets the order by ref together with the shop's coordinates, and any
			// coordinates it resolves are written back into m_obj_order.
			this.m_order_locate_finder.fillOrderObjectArvLocationData(ref m_obj_order, shop_crypt_x, shop_crypt_y, address1, address2);

			// The finder's cost fill runs only when both coordinates were resolved.
			if (m_obj_order.arv_locate_crypt_x != 0 && m_obj_order.arv_locate_crypt_y != 0)
			{
				this.m_order_locate_finder.fillOrderObjectDeliveryCost(ref m_obj_order);
			}

			// 맵 설정 및 센터 이동
			if (0 != m_obj_order.arv_locate_crypt_x && 0 != m_obj_order.arv_locate_crypt_y)
			{
				// The map is set up before it is centered, and this happens only for a resolved
				// location.
				this.setDlgMap();
				this.setMapCenter(m_obj_order.arv_locate_crypt_x, m_obj_order.arv_locate_crypt_y);
			}

            // setobject_cost overwrites shop_cost, tax, margins and both distances with database
            // values, so any cost the finder filled in above is replaced; passing true leaves the
            // memo box untouched.
            this.setobject_cost(true);

            // 고객정보
            this.textedit_customer_phone.EditValue = m_obj_order.arv_person_tel_num;

			// 배송정보
			this.setDlgControlAddress(this.m_obj_order);
			if (this.textedit_arv_locate_name.Text == "")
				textedit_arv_locate_name.Properties.Appearance.Font = new Font(textedit_arv_locate_name.Properties.Appearance.Font.FontFamily, 10f, FontStyle.Bold);
			this.textedit_locate_distance.EditValue = string.Format("{0:0.00} Km", m_obj_order.locate_ratio_distance / 1000);
			this.textedit_shop_cost.EditValue = string.Format("{0:#,###}", m_obj_order.shop_cost + m_obj_order.margin_cost);
			this.textedit_shop_cost_tax_amount.EditValue = string.Format("{0:#,###}", m_obj_order.shop_cost_tax_amount + m_obj_order.margin_vat);

			switch (m_obj_order.customer_pay_type_cd)
			{
				case (int)ObjOrder.CUSTOMER_PAY_TYPE.CASH:
					this.checkEdit_cash.Checked = true;
					break;
				case (int)ObjOrder.CUSTOMER_PAY_TYPE.CARD:
					this.checkEdit_card.Checked = true;
					break;
				default:
					this.checkEdit_prepay.Checked = true;
					break;
			}
			this.textedit_customer_cost.EditValue = m_obj_order.customer_cost;
			this.textedit_customer_taxfree_cost.EditValue = m_obj_order.customer_taxfree_cost;
			this.textedit_shop_request_memo.EditValue = m_obj_order.shop_request_memo;

			// 주문화물건수 콤보
			KnDevexpressFunc.ComboBoxSetSelectByKey(this.combobox_order_count, m_order_total_count, true);
		}

        /// <summary>
        /// Passing _clear empties the name box first. The page's setCenter script is called with x
        /// then y, and only once the browser holds a document with a body; before that the call
        /// does nothing.
        /// </summary>
        public void setMapCenter(double _x, double _y, bool _clear = false)
        {
			if(_clear)
			{
				this.textedit_arv_locate_name.Text = "";
			}
			if (null != this.web_map.Document && null != this.web_map.Document.Body)
            {
                this.web_map.Document.InvokeScript("setCenter", new object[] { _x, _y });
            }
        }
		/// <summary>
		/// Recomputes delivery cost for the current destination and redraws the cost, distance and
		/// info controls. The distance fields and the info label are reset first, so a failed or
		/// empty lookup does not leave old values on screen.
		/// </summary>
		public void setobject_cost(bool remain_memo = true)
		{
			ObjShopOrderDeliveryCost shop_cost = new ObjShopOrderDeliveryCost();
			this.ctr_lbl_shop_cost_info.Text = "";
			m_obj_order.locate_distance = 0;
			m_obj_order.locate_ratio_distance = 0;

			int customer_cost = this.m_obj_order.customer_cost;
			double shop_crypt_x = AppCore.Instance.LoginShopObj.locate_crypt_x;
			double shop_crypt_y = AppCore.Instance.LoginShopObj.locate_crypt_y;
			double arv_crypt_x = this.m_obj_order.arv_locate_crypt_x;
			double arv_crypt_y = this.m_obj_order.arv_locate_crypt_y;
			// The instant, cash-call, motorbike and lifting options are always passed as 0 from
			// here.
			int instanty = 0;
			int cash_call = 0;
			int motobike = 0;
			int lifting_flag = 0;
			string arv_locate_name = this.m_obj_order.arv_locate_name;
			string arv_locate_address = this.m_obj_order.arv_locate_address;
			string arv_locate_alt_address = this.m_obj_order.arv_locate_alternative_address;
			string arv_locate_memo = this.m_obj_order.arv_locate_memo;
			// locate_distance was zeroed a few lines above, so the distance passed to the lookup
			// here is always 0.
			int locate_distance = (int)this.m_obj_order.locate_distance;
			shop_cost.loadDeliveryCostFromDB(AppMain.AppCore.Instance.LoginUserShopID, customer_cost, shop_crypt_x, shop_crypt_y, arv_crypt_x, arv_crypt_y, instanty, cash_call, motobike, lifting_flag, 
				arv_locate_name, arv_locate_address, arv_locate_alt_address, arv_locate_memo, locate_distance
			);

			// The lookup's results are copied back into the order. The shop cost box then shows
			// delivery_cost plus margin_cost, and the tax box shows the delivery tax plus
			// margin_vat.
			this.m_obj_order.shop_cost = shop_cost.delivery_cost;
			this.m_obj_order.shop_cost_tax_amount = shop_cost.delivery_cost_tax_amount;
			this.m_obj_order.margin_cost = shop_cost.margin_cost;
			this.m_obj_order.margin_vat = shop_cost.margin_vat;
			this.m_obj_order.locate_distance = shop_cost.delivery_distance;
			this.m_obj_order.locate_ratio_distance = shop_cost.delivery_ratio_distance;

			this.textedit_arv_locate_address.Text = this.m_obj_order.arv_locate_address;
            this.textedit_arv_locate_address_switched.Text = this.m_obj_order.arv_locate_address;
            // With remain_memo true, whatever the user typed in the memo box is kept. With false,
            // the box is overwritten with the order's memo, as after a customer lookup.
            if (!remain_memo)
            {
                this.textedit_arv_locate_memo.Text = this.m_obj_order.arv_locate_memo;
            }
            this.textedit_locate_distance.EditValue = string.Format("{0:0.00} Km", this.m_obj_order.locate_ratio_distance / 1000);
			this.textedit_shop_cost.EditValue = string.Format("{0:#,###}", this.m_obj_order.shop_cost + this.m_obj_order.margin_cost);
			this.textedit_shop_cost_tax_amount.EditValue = string.Format("{0:#,###}", this.m_obj_order.shop_cost_tax_amount + this.m_obj_order.margin_vat);

			// shop_cost_memo is updated only when a message comes back; on null the label is
			// cleared but shop_cost_memo keeps its earlier text.
			if (shop_cost.cost_info_message != null)
			{
				this.ctr_lbl_shop_cost_info.Text = shop_cost.cost_info_message;
				this.m_obj_order.shop_cost_memo = this.ctr_lbl_shop_cost_info.Text;
			}
			else
				this.ctr_lbl_shop_cost_info.Text = "";
		}

		/// <summary>
		/// Centers the map and clears the name box, or shows a warning when either coordinate is
		/// zero.
		/// </summary>
		private void showMapPos(double _x, double _y)
		{
			if (0 != _x && 0 != _y)
			{
				this.setMapCenter(_x, _y, true);
			}
			else
			{
				KnDevexpressFunc.showMessage("좌표 정보가 없습니다.", MessageBoxIcon.Warning);
			}
		}

		// valid error
		private bool isVailDataToSave(ObjOrder.STATE_TYPE _state, ObjOrder.ORDER_TYPE _order_type)
		{
            switch (_order_type)
            {
                case ObjOrder.ORDER_TYPE.EATS:
                case ObjOrder.ORDER_TYPE.EATS_FOOD:
                case ObjOrder.ORDER_TYPE.SHOPPING:
                case ObjOrder.ORDER_TYPE.SHOPPING_LARGE:
                case ObjOrder.ORDER_TYPE.AGENCY_DELIVERY:
                default:
                    break;
                case ObjOrder.ORDER_TYPE.ERRAND:
                    break;
            }

            return true;
		}

		#region onSelectAddressCallBack 주소 찾기 찾기 콜백
		/// <summary>
		/// Search popups may call back from another thread, so Invoke runs setSelectAddress on the
		/// UI thread and waits for it to finish.
		/// </summary>
		private void onSelectAddressCallBack(ObjWebMapSearchResult _obj, bool _is_selected)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new System.Windows.Forms.MethodInvoker(() => { setSelectAddress(_obj, _is_selected); }));
			}
			else
			{
				setSelectAddress(_obj, _is_selected);
			}
		}
		#endregion

		private void onSelectCustomerCallBack(ObjPhoneNumSearchResult _obj)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new System.Windows.Forms.MethodInvoker(() => { setSelectCustomer(_obj); }));
			}
			else
			{
				setSelectCustomer(_obj);
			}
		}

		#region setSelectAddress 주소 선택 후 화면 표시 설정
		/// <summary>
		/// A null result clears every destination field, including the coordinates. A result that
		/// is not marked selected only recenters the map. A selected result is copied into the
		/// order and the controls. All three paths then recompute the cost.
		/// </summary>
		private void setSelectAddress(ObjWebMapSearchResult _obj, bool _is_selected)
		{
			if (null == _obj)
			{
				this.m_obj_order.arv_locate_name = "";
				this.m_obj_order.arv_locate_address = "";
				this.m_obj_order.arv_locate_alternative_address = "";
				this.m_obj_order.arv_locate_memo = "";
				this.m_obj_order.arv_locate_crypt_x = 0;
				this.m_obj_order.arv_locate_crypt_y = 0;
				this.m_obj_order.locate_distance = 0;
				this.m_obj_order.locate_ratio_distance = 0;
			}
			else
			{
				if (_is_selected)
				{
					this.m_obj_order.arv_locate_name = this.textedit_arv_locate_name.Text;
					this.m_obj_order.arv_locate_address = _obj.address;
					this.m_obj_order.arv_locate_alternative_address = _obj.road_address;
					// The memo is filled from the result only when the memo box is blank, taking
					// address_detail first and falling back to name.
					if (string.IsNullOrWhiteSpace(this.textedit_arv_locate_memo.Text))
					{
						this.m_obj_order.arv_locate_memo = (string.IsNullOrWhiteSpace(_obj.address_detail) ? _obj.name : _obj.address_detail);
					}
					this.m_obj_order.arv_locate_crypt_x = _obj.x;
					this.m_obj_order.arv_locate_crypt_y = _obj.y;
					this.m_obj_order.locate_distance = 0;
					this.m_obj_order.locate_ratio_distance = 0;

                    this.textedit_arv_locate_name.Text = this.textedit_arv_locate_name.Text;
					// The switched box alternates between the two addresses. If it shows road
					// address "R" and the new lot address is "A", it changes to "A"; if it already
					// shows "A", it changes to "R".
					bool isF = textedit_arv_locate_address_switched.Text != this.m_obj_order.arv_locate_address;       // 일치하지 않는 주소인지
					this.textedit_arv_locate_address_switched.Text = isF ? this.m_obj_order.arv_locate_address : this.m_obj_order.arv_locate_alternative_address;
					if (string.IsNullOrWhiteSpace(this.textedit_arv_locate_memo.Text))
					{
						this.textedit_arv_locate_memo.Text = (string.IsNullOrWhiteSpace(_obj.address_detail) ? _obj.name : _obj.address_detail);
					}
					// Focus and the caret move to the end of the memo so the user can keep typing
					// the detail.
					this.textedit_arv_locate_memo.Focus();
					this.textedit_arv_locate_memo.SelectionStart = this.textedit_arv_locate_memo.Text.Length;
				}

				this.setMapCenter(_obj.x, _obj.y);
			}

			// The default argument keeps the memo box text as typed.
			setobject_cost();
		}
		#endregion

		/// <summary>
		/// Copies a looked-up customer's phone, destination and request memo into the order, or
		/// clears them all on null, then refreshes the boxes. Here setobject_cost(false) overwrites
		/// the memo box with the customer's stored memo.
		/// </summary>
		private void setSelectCustomer(ObjPhoneNumSearchResult _obj)
		{
			if (null == _obj)
			{
				this.m_obj_order.arv_person_tel_num = "";

				this.m_obj_order.arv_locate_name = "";
				this.m_obj_order.arv_locate_address = "";
				this.m_obj_order.arv_locate_alternative_address = "";
				this.m_obj_order.arv_locate_memo = "";
				this.m_obj_order.arv_locate_crypt_x = 0;
				this.m_obj_order.arv_locate_crypt_y = 0;

				this.m_obj_order.shop_request_memo = "";
				this.m_obj_order.locate_distance = 0;
				this.m_obj_order.locate_ratio_distance = 0;
			}
			else
			{
				this.m_obj_order.arv_person_tel_num = _obj.ARV_PERSON_TEL_NUM;

				this.m_obj_order.arv_locate_name = _obj.ARV_LOCATE_NAME;
				this.m_obj_order.arv_locate_address = _obj.ARV_LOCATE_ADDRESS;
				this.m_obj_order.arv_locate_alternative_address = _obj.ARV_LOCATE_ALTERNATIVE_ADDRESS;
				this.m_obj_order.arv_locate_memo = _obj.ARV_LOCATE_MEMO;
				this.m_obj_order.arv_locate_crypt_x = _obj.LOCATE_CRYPT_X;
				this.m_obj_order.arv_locate_crypt_y = _obj.LOCATE_CRYPT_Y;

				this.m_obj_order.shop_request_memo = _obj.SHOP_REQUEST_MEMO;
				this.m_obj_order.locate_distance = 0;
				this.m_obj_order.locate_ratio_distance = 0;

				// The map is recentered only when a customer was found; the null path leaves it
				// where it is.
				this.setMapCenter(_obj.LOCATE_CRYPT_X, _obj.LOCATE_CRYPT_Y);
			}

			// These boxes are refreshed on both paths. The address boxes are refreshed afterwards
			// by setobject_cost.
			this.textedit_arv_locate_name.Text = this.m_obj_order.arv_locate_name;
			this.textedit_arv_locate_memo.Text = this.m_obj_order.arv_locate_memo;
			this.textedit_customer_phone.Text = this.m_obj_order.arv_person_tel_num;
			this.textedit_shop_request_memo.Text = this.m_obj_order.shop_request_memo;

			setobject_cost(false);
		}

		/// <summary>
		/// check_map defaults to 1, so the map browser is hidden only when the user's setting is
		/// explicitly 0.
		/// </summary>
		private void loadMap()
		{
			ModelDevice modelDevice = new ModelDevice();
			if (modelDevice == null)
			{
				return;
			}
			if (modelDevice.readConfigLong("PROGRAM_SETUP", AppCore.Instance.LoginUserObj.m_login_id, "check_map", 1) == 0)
			{
				web_map.Visible = false;
			}
		}

		#region 돋보기 검색 팝업 띄우기
		public void setPhoneSearch(System.Data.DataRowView sel_row)
		{
			if (sel_row != null && sel_row.Row != null)
			{
				// The name box receives the row's ARV_LOCATE_ADDRESS, so the address search opened
				// below uses that address as its query.
				this.textedit_customer_phone.EditValue = KnUtil.getDataRowString(sel_row.Row, "ARV_PERSON_TEL_NUM");
				this.textedit_arv_locate_name.EditValue = KnUtil.getDataRowString(sel_row.Row, "ARV_LOCATE_ADDRESS");
				this.textedit_arv_locate_memo.EditValue = KnUtil.getDataRowString(sel_row.Row, "ARV_LOCATE_MEMO");

				this.showDlgAddressNameSearch(ModelWebMapSearchAPI.SearchType.Address);
			}
		}
        private void searchPhone()
        {
            string phoneNum = this.textedit_customer_phone.Text;
            phoneNum = phoneNum.Trim();
            if (phoneNum == "")
            {
                KnDevexpressFunc.showMessage("검색하실 전화번호를 입력 하세요!", MessageBoxIcon.Warning);
                return;
            }

            // The phone search popup is created once and reused, and it is placed 90 by 75 pixels
            // from the dialog's top-left corner on each search.
            if (this.m_dlg_phone_num_search == null)
            {
                this.m_dlg_phone_num_search = new BelleNor.ShopUserPc.FormPopup.FormPopupPhoneNumSearch(this, this.onSelectCustomerCallBack);
            }
			if (this.m_dlg_phone_num_search != null)
			{
				Point gap = new Point();
				gap.X = this.Location.X + 90;
				gap.Y = this.Location.Y + 75;
				this.m_dlg_phone_num_search.Location = gap;

				this.m_dlg_phone_num_search.SearchData(phoneNum);
			}
		}
		
		private void showDlgAddressNameSearch(ModelWebMapSearchAPI.SearchType searchType)
		{
			string searchStr = this.textedit_arv_locate_name.Text.Trim();
			// A blank query or the fixed prompt string clears the name, address and memo, but not
			// the alternative address or the coordinates, and then shows a warning.
			if (searchStr == "" || searchStr == "지번주소 검색")
			{
				this.m_obj_order.arv_locate_name = "";
				this.m_obj_order.arv_locate_address = "";
				this.m_obj_order.arv_locate_memo = "";
				this.setDlgControlAddress(this.m_obj_order);

				KnDevexpressFunc.showMessage("검색하실 주소 또는 명칭을 입력 하세요!", MessageBoxIcon.Warning);
				return;
			}

			// Both search types share an x offset of 200. The y offset is 80 for an address search
			// and 105 for any other type.
			int x = searchType == ModelWebMapSearchAPI.SearchType.Address ? 200 : 200;
			int y = searchType == ModelWebMapSearchAPI.SearchType.Address ? 80 : 105;
			this.FormPopupAddressSearch.Location = new Point(this.Location.X + x, this.Location.Y + y);
			this.FormPopupAddressSearch.SearchMap(searchStr, searchType);
		}
		#endregion

		/// <summary>
		/// Builds the map page URL with lat taken from _y, lng from _x, and zoom level 5. The
		/// millisecond timestamp makes each call's URL different.
		/// </summary>
		private string getMapUrl(double _x, double _y)
		{
			return String.Format("{0}?{1}={2}&{3}={4}&{5}={6}&nocache={7}",
				AppCore.Instance.WebMapUrl, "lat", _y, "lng", _x, "lev", 5,
				AppCore.Instance.LocalDateTime.ToString("yyyyMMddHHmmssfff"));
		}

        /// <summary>
        /// Reverse-looks up the right-clicked point and, when a usable address comes back, makes it
        /// the destination. The lot address fills both the name and the address, and the memo is
        /// left as it was.
        /// </summary>
        public void onCallbackWebRightClick(double _x, double _y)
        {
            List<ObjWebMapSearchResult> mapList = ModelWebMapSearchAPI.Instance.GetMapListApiResult(ModelWebMapSearchAPI.SearchType.Coord, _x, _y);
            ObjWebMapSearchResult obj = mapList.FirstOrDefault();

            // An empty list skips this test, so obj is only dereferenced when one entry exists; a
            // single entry at 0,0 means nothing was found.
            if (mapList.Count() == 1 && obj.x == 0 && obj.y == 0)
                return;

            // Covers an empty list, where obj is null, and any first result with a zero
            // coordinate.
            if (null == obj || obj.x == 0 || obj.y == 0) return;

            this.m_obj_order.arv_locate_name = obj.address;
            this.m_obj_order.arv_locate_address = obj.address;
            this.m_obj_order.arv_locate_alternative_address = obj.road_address;
            this.m_obj_order.arv_locate_crypt_x = obj.x;
            this.m_obj_order.arv_locate_crypt_y = obj.y;
            this.m_obj_order.locate_distance = 0;
            this.m_obj_order.locate_ratio_distance = 0;

            this.textedit_arv_locate_name.EditValue = this.m_obj_order.arv_locate_name;
            this.textedit_arv_locate_address.EditValue = this.m_obj_order.arv_locate_address;
            this.textedit_arv_locate_address_switched.Text = this.m_obj_order.arv_locate_address;

            // The memo box keeps its text because the default argument is true.
            setobject_cost();
        }

		#region web map과 관련한 함수
		/// <summary>
		/// 주소 선택 UC에서 도로명 또는 지번이 선택 됨
		/// </summary>
		/// <param name="int_gubun"> 0:도로명 , 1:지번</param>
		/// <param name="str_locate_name"> 목표 지점 이름</param>
		/// <param name="str_ROAD_BUILDING_NAME"> 건물 이름</param>
		/// <param name="str_ADDRESS_NAME"> 지번 주소</param>
		/// <param name="str_ROAD_ADDRESS_NAME">도로명 주소</param>
		/// <param name="double_x"> 경도</param>
		/// <param name="double_y"> 위도</param>
		private void setSelect_ucAddressJiBun(int int_gubun, string str_locate_name, string str_ROAD_BUILDING_NAME, string str_ADDRESS_NAME, string str_ROAD_ADDRESS_NAME, double double_x, double double_y)
		{
			// Both addresses are always taken, and the distances are zeroed so setobject_cost
			// recalculates them.
			this.m_obj_order.arv_locate_address = str_ADDRESS_NAME;
			this.m_obj_order.arv_locate_alternative_address = str_ROAD_ADDRESS_NAME; // 도로명
			this.m_obj_order.locate_distance = 0;
			this.m_obj_order.locate_ratio_distance = 0;

			// For gubun 0 the name gets a trailing space, the memo is cleared and the coordinates
			// are zeroed, so the cost lookup runs without a destination point. For any other value
			// the name is cleared, str_locate_name goes to the memo and the coordinates are kept.
			if (int_gubun == 0)
			{
				this.m_obj_order.arv_locate_name = !string.IsNullOrEmpty(str_locate_name) ? str_locate_name + " " : string.Empty;
				this.m_obj_order.arv_locate_memo = "";
				this.m_obj_order.arv_locate_crypt_x = 0;
				this.m_obj_order.arv_locate_crypt_y = 0;
			}
			else
			{
				this.m_obj_order.arv_locate_name = "";
				this.m_obj_order.arv_locate_memo = str_locate_name;
				this.m_obj_order.arv_locate_crypt_x = double_x;
				this.m_obj_order.arv_locate_crypt_y = double_y;
			}

			// The map is centered on the given point in both branches, even when the stored
			// coordinates were just zeroed.
			this.setMapCenter(double_x, double_y);

            // 배송비 확인
            setobject_cost();

            // 데이터 출력
            setDlgControlAddress(this.m_obj_order);
           
            this.textedit_arv_locate_name.Focus();
            // The caret goes after the name, including any trailing space, so typing continues the
            // name.
            this.textedit_arv_locate_name.Select(this.textedit_arv_locate_name.Text.Length, 0);
        }
        #endregion // web map과 관련한 함수

        /// <summary>
        /// Both address boxes show the lot address; the alternative address is not displayed here.
        /// </summary>
        private void setDlgControlAddress(ObjOrder order)
        {
            this.textedit_arv_locate_name.Text = order.arv_locate_name;
            this.textedit_arv_locate_address.Text = order.arv_locate_address;
            this.textedit_arv_locate_address_switched.Text = order.arv_locate_address;
            this.textedit_arv_locate_memo.Text = order.arv_locate_memo;
        }
    }
}
