using ReceiptJsonReader.Attribute;
using System.ComponentModel;

namespace ReceiptJsonReader.Model
{
    /// <summary>
    /// Members are serialized by name in a block's "target" field, so renaming one breaks saved
    /// JSON. They are also used as the keys of ParserResultModel.Results. Validate is 0, so it is
    /// also default(ReceiptData). Its description says an empty final text means the receipt is not
    /// of that block's type.
    /// </summary>
    public enum ReceiptData
    {
        /// <summary>
        /// 영수증판별
        /// </summary>
        [EnumDisplayName("영수증판단")]
        [Description("최종텍스트가 공백이면 해당하는 타입의 영수증이 아니라고 판단합니다.")]
        Validate,

        /// <summary>
        /// 고객명
        /// </summary>
        [EnumDisplayName("고객명")]
        [Description( "고객명")]
        Name,

        /// <summary>
        /// 고객연락처
        /// </summary>
        [EnumDisplayName("고객연락처")]
        [Description("고객연락처")]
        Contact,

        /// <summary>
        /// 고객주소(지번)
        /// </summary>
        [EnumDisplayName("고객주소(지번)")]
        [Description("고객주소(지번)")]
        AddressOld,

        /// <summary>
        /// 고객주소(도로명)
        /// </summary>
        [EnumDisplayName("고객주소(도로명)")]
        [Description("고객주소(도로명)")]
        AddressNew,

        /// <summary>
        /// 가격
        /// </summary>
        [EnumDisplayName("상품가격")]
        [Description("상품가격")]
        Price,

        /// <summary>
        /// 시간
        /// </summary>
        [EnumDisplayName("요청시간")]
        [Description("요청시간")]
        RequestDt,

        /// <summary>
        /// 결제방법
        /// </summary>
        [EnumDisplayName("결제방법")]
        [Description("결제방법")]
        Payment,

        /// <summary>
        /// 메모
        /// </summary>
        [EnumDisplayName("메모")]
        [Description("메모")]
        Memo,

        /// <summary>
        /// 기타
        /// </summary>
        [EnumDisplayName("기타")]
        [Description("기타")]
        Etc
    }
}
