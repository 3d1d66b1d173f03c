/*
 * Lists the four kinds of parser step, each with a Korean display name and description, which
 * ParserParam options point back to.
 */
using ReceiptJsonReader.Attribute;
using System.ComponentModel;

namespace ReceiptJsonReader.Model
{
    /// <summary>
    /// Implicit values follow declaration order: Range 0, Word 1, Trim 2 and Regex 3.
    /// </summary>
    public enum ParserType
    {
        /// <summary>
        /// 범위설정
        /// </summary>
        [EnumDisplayName("범위설정")]
        [Description("텍스트에서 추려낼 범위를 설정합니다.")]
        Range,

        /// <summary>
        /// 단어검색
        /// </summary>
        [EnumDisplayName("단어검색")]
        [Description("특정 단어를 찾아내어 추출/삭제합니다.")]
        Word,

        /// <summary>
        /// 공백제거
        /// </summary>
        [EnumDisplayName("공백제거")]
        [Description("텍스트에서 공백을 제거합니다.")]
        Trim,

        /// <summary>
        /// 정규식
        /// </summary>
        [EnumDisplayName("정규식")]
        [Description("정규식(Regex)를 이용하여 특정한 형태의 텍스트를 추출합니다.")]
        Regex
    }
}
