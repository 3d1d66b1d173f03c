/*
 * Lists every option a parser step can take, grouped by the ParserType named in each member's
 * ParentParserType attribute: Range has nine options, Trim three, Regex four and Word five. Each
 * member carries a Korean display name and description. RequireParserValue appears on all nine
 * Range options, and elsewhere only on DateTime and ReplaceMatch. Members get implicit numbers in
 * declaration order, Keyword_From 0 through ReplaceMatch 20, so inserting or reordering a member
 * shifts the number of every later one.
 */
using ReceiptJsonReader.Attribute;
using System.ComponentModel;

namespace ReceiptJsonReader.Model
{
    /// <summary>
    /// The Range descriptions pair each keyword option with a mnemonic sign: ≤ and ≥ include the
    /// keyword line, while ＜ and ＞ exclude it. The Index options follow the same split: From and
    /// Until include the indexed line, After and Before exclude it, and Pick returns only that
    /// line. Among the Word options, the descriptions say OnlyMatch gives a blank on failure and
    /// TryMatch gives the original text. Remove drops the first match and RemoveAll drops every
    /// match.
    /// </summary>
    public enum ParserParam
    {
        #region RangeParam
        /// <summary>
        /// 키워드 부터
        /// </summary>
        [EnumDisplayName("키워드 부터")]
        [Description("≤ 키워드가 포함되어 있는 줄을 포함한 이후의 영역")]
        [ParentParserType(ParserType.Range)]
        [RequireParserValue]
        Keyword_From,

        /// <summary>
        /// 키워드 이후
        /// </summary>
        [EnumDisplayName("키워드 이후")]
        [Description("＜ 키워드가 포함되어 있는 줄을 제외한 이후의 영역")]
        [ParentParserType(ParserType.Range)]
        [RequireParserValue]
        Keyword_After,

        /// <summary>
        /// 키워드 이전
        /// </summary>
        [EnumDisplayName("키워드 이전")]
        [Description("＞ 키워드가 포함되어 있는 줄을 제외한 이전의 영역")]
        [ParentParserType(ParserType.Range)]
        [RequireParserValue]
        Keyword_Before,

        /// <summary>
        /// 키워드 까지
        /// </summary>
        [EnumDisplayName("키워드 까지")]
        [Description("≥ 키워드가 포함되어 있는 줄을 포함한 이전의 영역")]
        [ParentParserType(ParserType.Range)]
        [RequireParserValue]
        Keyword_Until,

        /// <summary>
        /// 특정줄 부터
        /// </summary>
        [EnumDisplayName("특정줄 부터")]
        [Description("인덱스에 해당하는 줄을 포함한 이후의 영역")]
        [ParentParserType(ParserType.Range)]
        [RequireParserValue]
        Index_From,

        /// <summary>
        /// 특정줄 이후
        /// </summary>
        [EnumDisplayName("특정줄 이후")]
        [Description("인덱스에 해당하는 줄을 제외한 이후의 영역")]
        [ParentParserType(ParserType.Range)]
        [RequireParserValue]
        Index_After,

        /// <summary>
        /// 특정줄 이전
        /// </summary>
        [EnumDisplayName("특정줄 이전")]
        [Description("인덱스에 해당하는 줄을 제외한 이전의 영역")]
        [ParentParserType(ParserType.Range)]
        [RequireParserValue]
        Index_Before,

        /// <summary>
        /// 특정줄 까지
        /// </summary>
        [EnumDisplayName("특정줄 까지")]
        [Description("인덱스에 해당하는 줄을 포함한 이전의 영역")]
        [ParentParserType(ParserType.Range)]
        [RequireParserValue]
        Index_Until,

        /// <summary>
        /// 특정줄만
        /// </summary>
        [EnumDisplayName("특정줄만")]
        [Description("인덱스에 해당하는 줄만 반환")]
        [ParentParserType(ParserType.Range)]
        [RequireParserValue]
        Index_Pick,
        #endregion

        #region TrimParam
        /// <summary>
        /// 좌측 공백제거
        /// </summary>
        [EnumDisplayName("좌측 공백제거")]
        [Description("텍스트의 좌측의 공백을 제거합니다.")]
        [ParentParserType(ParserType.Trim)]
        Left,

        /// <summary>
        /// 우측 공백제거
        /// </summary>
        [EnumDisplayName("우측 공백제거")]
        [Description("텍스트의 우측의 공백을 제거합니다.")]
        [ParentParserType(ParserType.Trim)]
        Right,

        /// <summary>
        /// 양측 공백제거
        /// </summary>
        [EnumDisplayName("양측 공백제거")]
        [Description("텍스트의 양측의 공백을 제거합니다.")]
        [ParentParserType(ParserType.Trim)]
        Both,
        #endregion

        #region RegexParam
        /// <summary>
        /// 연락처 정규식
        /// </summary>
        [EnumDisplayName("연락처 정규식")]
        [Description("전화번호 형태의 텍스트를 추출합니다.\n ex) 01X-DDD(D)-DDDD 또는 01XDDD(D)DDDD")]
        [ParentParserType(ParserType.Regex)]
        Contact,

        /// <summary>
        /// 날짜값 정규식
        /// </summary>
        [EnumDisplayName("날짜값 정규식")]
        [Description("날짜값 형태의 텍스트를 추출합니다.\n ex) [yyyy-MM-dd 또는 yyyy/MM/dd 또는 yyyy.MM.dd 또는 yyyy년 MM월 dd일]\n    + HH:mm(:ss) 형태의 텍스트를 추출합니다.")]
        [ParentParserType(ParserType.Regex)]
        [RequireParserValue]
        DateTime,

        /// <summary>
        /// 숫자값 정규식
        /// </summary>
        [EnumDisplayName("숫자값 정규식")]
        [Description("반점(,)을 포함한 숫자값을 추출해 냅니다.\n ex) 1,234,567")]
        [ParentParserType(ParserType.Regex)]
        Digit,

        /// <summary>
        /// 커스텀 정규식
        /// </summary>
        [EnumDisplayName("커스텀 정규식")]
        [Description("사용자가 직접 작성한 정규식을 이용해 매칭되는 값을 추출합니다.")]
        [ParentParserType(ParserType.Regex)]
        Custom,
        #endregion

        #region WordParam
        /// <summary>
        /// 매칭반환
        /// </summary>
        [EnumDisplayName("매칭반환")]
        [Description("사용자가 입력한 값과 매칭되는 단어만 반환합니다.\n실패 시 공백을 반환합니다.")]
        [ParentParserType(ParserType.Word)]
        OnlyMatch,

        /// <summary>
        /// 매칭반환 시도
        /// </summary>
        [EnumDisplayName("매칭반환 시도")]
        [Description("사용자가 입력한 값과 매칭되는 단어를 반환합니다.\n실패 시 원문을 반환합니다.")]
        [ParentParserType(ParserType.Word)]
        TryMatch,

        /// <summary>
        /// 지우기
        /// </summary>
        [EnumDisplayName("매칭제거")]
        [Description("사용자가 입력한 값과 매칭되는 최초단어 하나를 제거 후 반환합니다.")]
        [ParentParserType(ParserType.Word)]
        Remove,

        /// <summary>
        /// 매칭전체제거
        /// </summary>
        [EnumDisplayName("매칭전체제거")]
        [Description("사용자가 입력한 값과 매칭되는 단어를 전부 제거 후 반환합니다.")]
        [ParentParserType(ParserType.Word)]
        RemoveAll,

        /// <summary>
        /// 대체
        /// </summary>
        [EnumDisplayName("매칭대체")]
        [Description("사용자가 입력한 값과 매칭되는 단어를 특정 단어로 변환하여 반환합니다.\n실패 시 공백을 반환합니다.\n가장 첫번째 매칭을 우선적으로 반환합니다.\n ex) <![CDATA[현금]]><![CDATA[0]]>|<![CDATA[카드]]><![CDATA[1]]>|<![CDATA[선결제]]><![CDATA[2]]>|")]
        [ParentParserType(ParserType.Word)]
        [RequireParserValue]
        ReplaceMatch,
        #endregion
    }
}
