using BelleNor.ShopUserPc.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BelleNor.ShopUserPc.Helper
{
    /// <summary>
    /// 화면 표시 이름 : ReceiptJsonReader 의 것과 같은 속성 (앱 쪽 이름)
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDisplayNameAttribute : ReceiptJsonReader.Attribute.EnumDisplayNameAttribute
    {
        public EnumDisplayNameAttribute(string displayName) : base(displayName)
        {
        }
    }

    /// <summary>
    /// enum 값에 붙은 속성 읽기
    /// </summary>
    public static class EnumHelper
    {
        private static T getAttribute<T>(Enum _value) where T : Attribute
        {
            // GetField returns null when the value is not a single named member, such as a flag
            // combination or an undefined number, so those values fall back to ToString.
            var field = _value.GetType().GetField(_value.ToString());
            return field == null ? null : (T)Attribute.GetCustomAttribute(field, typeof(T));
        }

        /// <summary>
        /// [EnumDisplayName] 의 이름, 없으면 enum 이름
        /// </summary>
        public static string GetEnumDisplayName(this Enum _value)
        {
            // The lookup uses the base attribute type, so both the app-side subclass and the
            // ReceiptJsonReader one are found.
            return getAttribute<ReceiptJsonReader.Attribute.EnumDisplayNameAttribute>(_value)?.DisplayName ?? _value.ToString();
        }

        /// <summary>
        /// [Description] 의 설명, 없으면 enum 이름
        /// </summary>
        public static string GetDescription(this Enum _value)
        {
            return getAttribute<DescriptionAttribute>(_value)?.Description ?? _value.ToString();
        }

        /// <summary>
        /// Unlike the display helpers, a missing attribute gives an empty string, not the enum
        /// name.
        /// </summary>
        public static string GetApplicationTenantKey(this Enum _value)
        {
            return getAttribute<ApplicationTenantKeyAttribute>(_value)?.TenantKey ?? "";
        }

        public static string GetApplicationTitle(this Enum _value)
        {
            return getAttribute<ApplicationTitleAttribute>(_value)?.Title ?? "";
        }

        public static string GetApplicationCopyRights(this Enum _value)
        {
            return getAttribute<ApplicationCopyRightsAttribute>(_value)?.CopyRights ?? "";
        }

        /// <summary>
        /// enum 의 모든 값을 값 순서대로
        /// </summary>
        public static List<T> GetOrderedList<T>() where T : struct, Enum
        {
            // Sorts by signed value, so values -1, 0 and 2 come out in that order.
            return Enum.GetValues(typeof(T)).Cast<T>().OrderBy(v => Convert.ToInt64(v)).ToList();
        }
    }
}
