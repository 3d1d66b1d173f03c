/*
 * Holds one additional delivery cost entry keyed by the weekday code, filled from a DataRow by
 * setObj. There is no constructor, so the fields start at their type defaults, which are the same
 * values initObj sets.
 */
namespace BelleNor.ShopUserPc.Object {
    using System;
    using System.Data;
    using Lanlabex.Utility;
    using BelleNor.ShopUserPc.AppMain;
    public class ObjDeliveryAdditionalCostByDay {
        /// <summary>
        /// 0 is HOLIDAY and 1 to 7 run from Sunday to Saturday, so a .NET DayOfWeek value plus one
        /// gives the matching code.
        /// </summary>
        public enum WEEKDAY : int {
            HOLIDAY             = 0,
            SUNDAY       = 1,
            MONDAY       = 2,
            TUESDAY      = 3,
            WEDNESDAY    = 4,
            THURSDAY     = 5,
            FRIDAY       = 6,
            SATURDAY     = 7,
        }
        public int weekday;
        public int amount;
        public bool is_percent;

        public void initObj() {
            this.weekday = 0;
            this.amount = 0;
            this.is_percent = false;
        }

        /// <summary>
        /// A null row returns and leaves the current values. An exception goes to
        /// AppCore.detectException, and the fields read before the failing column keep their new
        /// values.
        /// </summary>
        public void setObj(DataRow _dr) {
            if(null == _dr) {
                return;
            }
            try {
                this.weekday = KnUtil.getDataRowInt32(_dr, "weekday");
                this.amount = KnUtil.getDataRowInt32(_dr, "amount");
                this.is_percent = KnUtil.getDataRowBoolean(_dr, "is_percent");
            }catch(Exception ex) {
                AppCore.detectException(ex.Message);
            }
        }
    }
}
