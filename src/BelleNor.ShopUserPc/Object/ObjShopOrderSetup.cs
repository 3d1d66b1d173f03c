/*
 * Holds one shop's order settings: surcharge amounts with percent switches, two bit-mask ints, and
 * per-day and per-time surcharge lists. loadFromDB fills the scalar fields from one row, while
 * loadFromDBExtraCostByDay and loadFromDBExtraCostByTime each fill their own list through a
 * separate connection and procedure call. loadFromDB starts with initObj, which also replaces both
 * lists, so it must run before the two list loaders or their results are thrown away. The util
 * methods test bits of extra_cost_flag and req_order_time_flag against the two flag enums.
 */
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Attributes;
using BelleNor.ShopUserPc.Helper;
using BelleNor.ShopUserPc.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjShopOrderSetup
    {
        /// <summary>
        /// Bit values combined in extra_cost_flag; ADDITIONAL_COST_USE has no display name, unlike
        /// the others. Example: a stored 3 means ADDITIONAL_COST_USE plus ADDITIONAL_COST_BY_DAY.
        /// </summary>
        [Flags]
        public enum ADDITIONAL_COST_FLAG
        {
            ADDITIONAL_COST_USE = 1,
            [EnumDisplayName("요일 할증")]
            ADDITIONAL_COST_BY_DAY = 2,
            [EnumDisplayName("시간 할증")]
            ADDITIONAL_COST_BY_TIME = 4,
            [EnumDisplayName("기타 할증")]
            ADDITIONAL_COST_BY_SOMETHING = 8,
            [EnumDisplayName("날씨 할증")]
            ADDITIONAL_COST_BY_WEATHER = 16,
            [EnumDisplayName("픽업 할증")]
            ADDITIONAL_COST_BY_PICKUP = 32,
        }
        /// <summary>
        /// Each five-minute step doubles the bit, so MIN_n equals 2 to the power n/5: MIN_30 is 64
        /// and MIN_90 is 262144. All 19 values fit in the low bits of req_order_time_flag.
        /// </summary>
        [Flags]
        public enum REQ_ORDER_TIME_FLAG
        {
            [EnumDisplayName("즉시")]
            NOW = 1,
            [EnumDisplayName("5분 후")]
            MIN_5 = 2,
            [EnumDisplayName("10분 후")]
            MIN_10 = 4,
            [EnumDisplayName("15분 후")]
            MIN_15 = 8,
            [EnumDisplayName("20분 후")]
            MIN_20 = 16,
            [EnumDisplayName("25분 후")]
            MIN_25 = 32,
            [EnumDisplayName("30분 후")]
            MIN_30 = 64,
            [EnumDisplayName("35분 후")]
            MIN_35 = 128,
            [EnumDisplayName("40분 후")]
            MIN_40 = 256,
            [EnumDisplayName("45분 후")]
            MIN_45 = 512,
            [EnumDisplayName("50분 후")]
            MIN_50 = 1024,
            [EnumDisplayName("55분 후")]
            MIN_55 = 2048,
            [EnumDisplayName("60분 후")]
            MIN_60 = 4096,
            [EnumDisplayName("65분 후")]
            MIN_65 = 8192,
            [EnumDisplayName("70분 후")]
            MIN_70 = 16384,
            [EnumDisplayName("75분 후")]
            MIN_75 = 32768,
            [EnumDisplayName("80분 후")]
            MIN_80 = 65536,
            [EnumDisplayName("85분 후")]
            MIN_85 = 131072,
            [EnumDisplayName("90분 후")]
            MIN_90 = 262144,
        }

        public int shop_id;
        public int extra_cost_by_weather_amount;
        public bool extra_cost_by_weather_is_percent;
        public int extra_cost_by_pickup_amount;
        public bool extra_cost_by_pickup_is_percent;
        public int extra_cost_by_something_amount;
        public bool extra_cost_by_something_is_percent;
        /// <summary>
        /// Bit mask of ADDITIONAL_COST_FLAG values, read through getShopOrderAdditionalCostFlag.
        /// </summary>
        public int extra_cost_flag;
        /// <summary>
        /// Bit mask of REQ_ORDER_TIME_FLAG values, read through getShopOrderRequestTimeFlag.
        /// </summary>
        public int req_order_time_flag;

        /// <summary>
        /// Filled only by loadFromDBExtraCostByDay and loadFromDBExtraCostByTime; setObj and
        /// loadFromDB never populate them.
        /// </summary>
        public List<ObjDeliveryAdditionalCostByDay> extra_cost_by_day_list;
        public List<ObjDeliveryAdditionalCostByTime> extra_cost_by_time_list;

        /// <summary>
        /// Besides zeroing the scalars, it allocates fresh lists, so any list loaded earlier is
        /// dropped.
        /// </summary>
        public void initObj()
        {
            shop_id = 0;
            extra_cost_by_weather_amount = 0;
            extra_cost_by_weather_is_percent = false;
            extra_cost_by_pickup_amount = 0;
            extra_cost_by_pickup_is_percent = false;
            extra_cost_by_something_amount = 0;
            extra_cost_by_something_is_percent = false;
            extra_cost_flag = 0;
            req_order_time_flag = 0;

            extra_cost_by_day_list = new List<ObjDeliveryAdditionalCostByDay>();
            extra_cost_by_time_list = new List<ObjDeliveryAdditionalCostByTime>();
        }

        public ObjShopOrderSetup()
        {
            initObj();
        }

        /// <summary>
        /// Unlike loadFromDB, it does not reset fields first. A null row leaves everything as it
        /// was. If a read throws part way, fields already read keep their new values, the rest keep
        /// their old ones, and the exception message is only logged.
        /// </summary>
        public void setObj(DataRow _dr)
        {
            if (_dr == null)
                return;
            try
            {
                shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
                extra_cost_by_weather_amount = KnUtil.getDataRowInt32(_dr, "extra_cost_by_weather_amount");
                extra_cost_by_weather_is_percent = KnUtil.getDataRowBoolean(_dr, "extra_cost_by_weather_is_percent");
                extra_cost_by_pickup_amount = KnUtil.getDataRowInt32(_dr, "extra_cost_by_pickup_amount");
                extra_cost_by_pickup_is_percent = KnUtil.getDataRowBoolean(_dr, "extra_cost_by_pickup_is_percent");
                extra_cost_by_something_amount = KnUtil.getDataRowInt32(_dr, "extra_cost_by_something_amount");
                extra_cost_by_something_is_percent = KnUtil.getDataRowBoolean(_dr, "extra_cost_by_something_is_percent");
                extra_cost_flag = KnUtil.getDataRowInt32(_dr, "extra_cost_flag");
                req_order_time_flag = KnUtil.getDataRowInt32(_dr, "req_order_time_flag");
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message);
            }
        }

        /// <summary>
        /// Returns true only when a row came back and its shop_id is positive. initObj ran first,
        /// so every early return and the caught-exception path leave shop_id at 0 and yield false;
        /// a row whose shop_id is 0 also yields false.
        /// </summary>
        public bool loadFromDB(int _obj_id)
        {
            initObj();

            try
            {
                using (var _conn = ModelDBServer.getConnection())
                {
                    if (_conn.openDB() == false)
                        return false;

                    _conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    _conn.addParameter("shop_id", _obj_id);
                    DataTable _dt = _conn.execDatatableProcedure("csp_ShopOrderSetup_ObjLoad");
                    if (_dt == null || !_dt.AsEnumerable().Any())
                    {
                        return false;
                    }
                    // Only the first row is used; any further rows are ignored.
                    DataRow _dr = _dt.AsEnumerable().FirstOrDefault();
                    if (_dr == null)
                        return false;

                    setObj(_dr);
                    return shop_id > 0;
                }
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message);
            }

            return shop_id > 0;
        }

        /// <summary>
        /// The list is replaced before the query, so a failed open, an empty result or an exception
        /// leaves it empty instead of holding the previous shop's rows. Each row becomes one
        /// object, in table order.
        /// </summary>
        public void loadFromDBExtraCostByDay(int _obj_id)
        {
            extra_cost_by_day_list = new List<ObjDeliveryAdditionalCostByDay>();

            try
            {
                using (var _conn = ModelDBServer.getConnection())
                {
                    if (_conn.openDB() == false)
                        return;

                    _conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    _conn.addParameter("shop_id", _obj_id);
                    DataTable _dt = _conn.execDatatableProcedure("csp_ShopOrderSetup_ExtraCostByDay_List");
                    if (_dt == null || !_dt.AsEnumerable().Any())
                    {
                        return;
                    }
                    var _dr_list = _dt.AsEnumerable();

                    foreach (DataRow _dr in _dr_list)
                    {
                        var _obj = new ObjDeliveryAdditionalCostByDay();
                        _obj.setObj(_dr);
                        extra_cost_by_day_list.Add(_obj);
                    }
                }
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message);
            }
        }

        /// <summary>
        /// Same flow as the per-day loader, run against the per-time procedure and list.
        /// </summary>
        public void loadFromDBExtraCostByTime(int _obj_id)
        {
            extra_cost_by_time_list = new List<ObjDeliveryAdditionalCostByTime>();

            try
            {
                using (var _conn = ModelDBServer.getConnection())
                {
                    if (_conn.openDB() == false)
                        return;

                    _conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    _conn.addParameter("shop_id", _obj_id);
                    DataTable _dt = _conn.execDatatableProcedure("csp_ShopOrderSetup_ExtraCostByTime_List");
                    if (_dt == null || !_dt.AsEnumerable().Any())
                    {
                        return;
                    }
                    var _dr_list = _dt.AsEnumerable();

                    foreach (DataRow _dr in _dr_list)
                    {
                        var _obj = new ObjDeliveryAdditionalCostByTime();
                        _obj.setObj(_dr);
                        extra_cost_by_time_list.Add(_obj);
                    }
                }
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message);
            }
        }

        #region util
        public bool getShopOrderRequestTimeFlag(REQ_ORDER_TIME_FLAG _flag)
        {
            return getShopOrderRequestTimeFlag((int)_flag);
        }
        /// <summary>
        /// True when any bit of _bit_value is set in the mask. Example: req_order_time_flag 5 (NOW
        /// plus MIN_10) gives true for 4 and false for 2, and also true for a combined 6, because
        /// one of its bits matches.
        /// </summary>
        public bool getShopOrderRequestTimeFlag(int _bit_value)
        {
            return (req_order_time_flag & _bit_value) > 0;
        }

        public bool getShopOrderAdditionalCostFlag(ADDITIONAL_COST_FLAG _flag)
        {
            return getShopOrderAdditionalCostFlag((int)_flag);
        }

        /// <summary>
        /// Same any-bit test on extra_cost_flag; with a stored flag of 1, only ADDITIONAL_COST_USE
        /// tests true.
        /// </summary>
        public bool getShopOrderAdditionalCostFlag(int _bit_value)
        {
            return (extra_cost_flag & _bit_value) > 0;
        }

        /// <summary>
        /// Depends only on the argument, not on req_order_time_flag; the text comes from EnumHelper
        /// for the given enum value.
        /// </summary>
        public string getShopOrderRequestTimeString(REQ_ORDER_TIME_FLAG targetFlag)
        {
            return EnumHelper.GetEnumDisplayName(targetFlag);
        }
        #endregion
    }
}
