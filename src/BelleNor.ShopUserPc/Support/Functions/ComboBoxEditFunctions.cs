using System;
using System.Globalization;
using DevExpress.XtraEditors;
using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.Support.Functions
{
    /// <summary>
    /// 콤보박스 (KnDevexpressFunc.ComboBoxAddItem 으로 넣은 키/값 항목) 보조 함수
    /// </summary>
    public static class ComboBoxEditFunctions
    {
        /// <summary>
        /// 선택된 항목의 키를 _T 로 바꿔서 (선택이 없거나 바꿀 수 없으면 null)
        /// </summary>
        public static T? ComboBoxGetSelectedItemKey<T>(this ComboBoxEdit _combo) where T : struct
        {
            string key = _combo.ComboBoxGetSelectedItemKey();
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }

            try
            {
                Type type = typeof(T);
                if (type.IsEnum)
                {
                    // ignoreCase is true, so "cash" and "CASH" both match. A numeric key string
                    // also parses, even if no member has that value.
                    return (T)Enum.Parse(type, key.Trim(), true);
                }
                // InvariantCulture makes "1.5" parse the same whatever the PC locale. Format and
                // overflow errors fall to the catch and give null.
                return (T)Convert.ChangeType(key.Trim(), type, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
