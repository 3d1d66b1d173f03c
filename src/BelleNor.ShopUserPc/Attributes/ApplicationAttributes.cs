/*
 * Defines three attributes for fields, each holding one tenant string given to its constructor and
 * exposed through a getter only, so the value is fixed once the attribute is built.
 */
using System;

namespace BelleNor.ShopUserPc.Attributes
{
    /// <summary>
    /// 테넌트(브랜드) 앱 키 : DevExtraEnviroment.XData.bin 의 키와 비교
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ApplicationTenantKeyAttribute : Attribute
    {
        /// <summary>
        /// Private setter: only the constructor assigns it, and a null argument is stored as null
        /// without a check.
        /// </summary>
        public string TenantKey { get; private set; }

        public ApplicationTenantKeyAttribute(string _tenant_key)
        {
            TenantKey = _tenant_key;
        }
    }

    /// <summary>
    /// 테넌트(브랜드) 프로그램 제목
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ApplicationTitleAttribute : Attribute
    {
        public string Title { get; private set; }

        public ApplicationTitleAttribute(string _title)
        {
            Title = _title;
        }
    }

    /// <summary>
    /// 테넌트(브랜드) 저작권 표시
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ApplicationCopyRightsAttribute : Attribute
    {
        public string CopyRights { get; private set; }

        public ApplicationCopyRightsAttribute(string _copy_rights)
        {
            CopyRights = _copy_rights;
        }
    }
}
