/*
 * Searches for an order's destination address and then prices its delivery, writing both results
 * onto the order in place. fillOrderObjectArvLocationData passes the typed address to
 * searchCoordByAddressList, which picks a search origin, queries the map search API and takes the
 * first match for the destination's name, addresses, memo and coordinates.
 * fillOrderObjectDeliveryCost then reads those destination fields, together with the login shop's
 * coordinates, to load a cost. It writes the shop cost, the distances and the cost memo back onto
 * the order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlabex.Utility;
using Snc.PcLibrary;
using Constants = Lanlabex.Utility.Constants;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Controller
{
    public class ControllerOrderLocateFinder
    {
        /// <summary>
        /// Any exception is caught and only logged. Because fields are written one by one, a
        /// failure can leave the order partly updated.
        /// </summary>
        public void fillOrderObjectArvLocationData(ref Object.ObjOrder _order,
                                                    double _dpt_locate_crypt_x, double _dpt_locate_crypt_y,
                                                    string _search_locate_address,
                                                    string _roadAddress = "")
        {
            try
            {
                if (_order == null)
                {
                    return;
                }

                // Addresses under five characters are not searched. For example, "Main" has 4
                // characters, so the destination coordinates and both distances are set to 0
                // instead.
                if (String.IsNullOrEmpty(_search_locate_address) || _search_locate_address.Length < 5)
                {
                    _order.arv_locate_crypt_x = 0.0;
                    _order.arv_locate_crypt_y = 0.0;
                    _order.locate_distance = 0.0;
                    _order.locate_ratio_distance = 0.0;
                    return;
                }

				// Only the first match is used. An empty result list gives null and leaves the
				// order untouched.
				var _result = searchCoordByAddressList(_search_locate_address, _dpt_locate_crypt_x, _dpt_locate_crypt_y, _roadAddress).FirstOrDefault();

                if(_result != null)
                {
                    _order.arv_locate_name = _result.name;
                    _order.arv_locate_address = _result.address;
					_order.arv_locate_alternative_address = _result.road_address;

					// The memo is filled only when it is blank, or always when order_flag is 5 or
					// 8. It takes the result's address detail if that has text, and the result's
					// name otherwise.
					if (String.IsNullOrWhiteSpace (_order.arv_locate_memo) || _order.order_flag == 5 || _order.order_flag == 8) {
						_order.arv_locate_memo = (!String.IsNullOrWhiteSpace (_result.address_detail)) ? _result.address_detail : _result.name;
					}

					// Coordinates already on the order win. The result's x and y are copied only
					// when both are still 0, so a point set earlier is not moved by a later
					// search.
					if (_order.arv_locate_crypt_x == 0 && _order.arv_locate_crypt_y == 0)
					{
						_order.arv_locate_crypt_x = _result.x;
						_order.arv_locate_crypt_y = _result.y;
					}
                }
            }
            catch(Exception _e)
            {
				KnLog.writeLog("Error - FillOrdObjArvLoc: " + (_e.Message ?? "NULL ERROR MESSAGE"));
            }
        }

		/// <summary>
		/// Returns the API's result list for the text, searched around the first origin whose x and
		/// y are both non-null and non-zero: the arguments first, then the login shop, then the
		/// login company.
		/// </summary>
		private List<ObjWebMapSearchResult> searchCoordByAddressList(string _search_text, double? _locate_x = null, double? _locate_y = null, string _roadAddress = "")
        {
			int _company_id = AppCore.Instance.LoginUserCompanyID;
			int _shop_id = AppCore.Instance.LoginUserShopID;

            // A null or zero in either axis discards both values. For example, (127.0, 0) falls
            // back to the login shop's pair.
            if (_locate_x == null || 0 == _locate_x || _locate_y == null || 0 == _locate_y)
            {
                Object.ObjShop _login_shop_obj = AppCore.Instance.LoginShopObj;
                _locate_x = _login_shop_obj.locate_crypt_x;
                _locate_y = _login_shop_obj.locate_crypt_y;
            }

            if (_locate_x == null  || 0 == _locate_x || _locate_y == null || 0 == _locate_y)
            {
                Object.ObjCompany _login_company_obj = AppCore.Instance.LoginCompanyObj;
                _locate_x = _login_company_obj.m_locate_crypt_x;
                _locate_y = _login_company_obj.m_locate_crypt_y;
            }

			return ModelWebMapSearchAPI.Instance.GetMapListApiResult(ModelWebMapSearchAPI.SearchType.Address, (double)_locate_x, (double)_locate_y, _search_text, _roadAddress, false);
        }

        /// <summary>
        /// Nothing is caught here, so an exception from loadDeliveryCostFromDB reaches the caller
        /// after both distances have already been reset to 0.
        /// </summary>
        public void fillOrderObjectDeliveryCost(ref Object.ObjOrder _order)
        {
            Object.ObjShopOrderDeliveryCost _shop_order_delivery_cost = new Object.ObjShopOrderDeliveryCost();

            _order.locate_distance = 0;
            _order.locate_ratio_distance = 0;

            int _req_order_id = _order.customer_cost;
            int _req_off_customer_id = 0;
            int _req_susi_id = 0;
            int _req_locker_point_id = 0;
            int _req_extra_cost = 0;

            // The cost is measured from the login shop's coordinates, not from the department
            // coordinates used for the address search.
            double _locate_from_x = AppCore.Instance.LoginShopObj.locate_crypt_x;
            double _locate_from_y = AppCore.Instance.LoginShopObj.locate_crypt_y;

            double _locate_to_x = _order.arv_locate_crypt_x;
            double _locate_to_y = _order.arv_locate_crypt_y;

            String _setup_name = _order.arv_locate_name;
            String _setup_address = _order.arv_locate_address;
            String _setup_alternative_address = _order.arv_locate_alternative_address;
            String _setup_memo = _order.arv_locate_memo;
            int _setup_distance = (int)_order.locate_distance;

            _shop_order_delivery_cost.loadDeliveryCostFromDB(AppCore.Instance.LoginUserShopID, _req_order_id
                                                            , _locate_from_x, _locate_from_y
                                                            , _locate_to_x, _locate_to_y
                                                            , _req_off_customer_id, _req_susi_id, _req_locker_point_id, _req_extra_cost
                                                            , _setup_name, _setup_address, _setup_alternative_address, _setup_memo, _setup_distance);
            // 13> 계산 요금에 따른 주문 정보 설정
            if (_order.order_type_cd == (int)Constants.OrderType.PICKUP)
                _order.shop_cost = 0;
            else
                _order.shop_cost = _shop_order_delivery_cost.delivery_cost;
            // The distances are copied for every order type, including pickup orders whose shop
            // cost was just set to 0.
            _order.locate_distance = _shop_order_delivery_cost.delivery_distance; 
            _order.locate_ratio_distance = _shop_order_delivery_cost.delivery_ratio_distance;
            // A null message keeps the order's previous shop_cost_memo.
            if (_shop_order_delivery_cost.cost_info_message != null) _order.shop_cost_memo = _shop_order_delivery_cost.cost_info_message;
            
        }
    }
}
