using System;
using System.Collections.Generic;

namespace BelleNor.ShopUserPc.AppMain
{
    /// <summary>
    /// 프로그램이 떠 있는 동안의 문서(세션) 상태. AppCore 가 하나를 가집니다.
    /// POS 연동(주문 영수증 파싱)으로 들어온 주문 중 이미 배차창을 띄운 주문을 외부 주문키로 기억합니다.
    /// </summary>
    public class AppDoc
    {
        private readonly object m_lock = new object();
        /// <summary>
        /// Ordinal comparison, so keys that differ only in case count as different orders.
        /// </summary>
        private readonly HashSet<string> m_popup_pos_link_order = new HashSet<string>(StringComparer.Ordinal);

        public AppDoc()
        {
        }

        /// <summary>
        /// POS 연동 주문을 띄운 것으로 기록합니다. 이미 띄운 주문(같은 외부 주문키)이면 false.
        /// 주문키가 비어 있으면 구별할 수 없으므로 기록하지 않고 true.
        /// </summary>
        public bool addPopupPosLinkOrder(string _extern_key)
        {
            // An empty key cannot be deduplicated, so the caller is always told to show it and
            // nothing is stored.
            if (string.IsNullOrEmpty(_extern_key))
            {
                return true;
            }
            lock (m_lock)
            {
                // HashSet.Add returns false when the key is already present, which is what reports
                // a repeat.
                return m_popup_pos_link_order.Add(_extern_key);
            }
        }

        /// <summary>
        /// POS 연동 주문의 기록을 지웁니다 (다시 띄울 수 있게).
        /// </summary>
        public void delPopupPosLinkOrder(string _extern_key)
        {
            if (string.IsNullOrEmpty(_extern_key))
            {
                return;
            }
            lock (m_lock)
            {
                m_popup_pos_link_order.Remove(_extern_key);
            }
        }

        /// <summary>
        /// POS 연동 주문 기록을 모두 지웁니다 (연동 중지).
        /// </summary>
        public void clearPopupPosLinkOrder()
        {
            lock (m_lock)
            {
                m_popup_pos_link_order.Clear();
            }
        }
    }
}
