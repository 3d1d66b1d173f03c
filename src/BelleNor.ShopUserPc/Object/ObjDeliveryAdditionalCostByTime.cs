/*
 * Holds one additional delivery cost entry for the range from req_time_from to req_time_to, filled
 * from a DataRow by setObj. The fields start at type defaults without a constructor, matching
 * initObj.
 */
namespace BelleNor.ShopUserPc.Object {
    using System;
    using System.Data;
    using Lanlabex.Utility;
    using BelleNor.ShopUserPc.AppMain;
    public class ObjDeliveryAdditionalCostByTime {
        public int req_time_from;
        public int req_time_to;
        public int amount;
        public bool is_percent;

        public void initObj() {
            this.req_time_from = 0;
            this.req_time_to = 0;
            this.amount = 0;
            this.is_percent = false;
        }

        /// <summary>
        /// A null row returns and leaves the current values. A reader exception goes to
        /// AppCore.detectException, leaving any fields read before it already updated.
        /// </summary>
        public void setObj(DataRow _dr) {
            if(null == _dr) {
                return;
            }
            try {
                this.req_time_from = KnUtil.getDataRowInt32(_dr, "req_time_from");
                this.req_time_to = KnUtil.getDataRowInt32(_dr, "req_time_to");
                this.amount = KnUtil.getDataRowInt32(_dr, "amount");
                this.is_percent = KnUtil.getDataRowBoolean(_dr, "is_percent");
            }catch(Exception ex) {
                AppCore.detectException(ex.Message);
            }
        }
    }
}
