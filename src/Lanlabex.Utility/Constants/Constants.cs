namespace Lanlabex.Utility.Constants
{
    /// <summary>
    /// 주문 유형 (ObjOrder.order_type_cd)
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// The explicit numbers, not the names, are what order_type_cd holds, so keep them fixed.
        /// </summary>
        DELIVERY = 0,
        PICKUP = 1,
    }
}

namespace Lanlabex.EnumCode
{
    public class KnCode
    {
        public enum Code
        {
            /// <summary>
            /// 주문 접수(대기) 상태
            /// </summary>
            E_ORDER_STATE_ORDER = 0,
        }
    }
}
