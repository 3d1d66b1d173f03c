/*
 * Exercises the receipt parser from the outside. Run wraps a single ParserUnitModel, which is one
 * parsing step chosen by ParserType, ParserParam and a string ParserValue. A ParserPackageModel
 * holds a list of ParserBlockModel steps. Tests execute units or packages on a fixed five-line
 * delivery receipt or on a short custom string and compare the returned text. Every assertion
 * builds a fresh unit through Run, so nothing carries over between cases.
 */
using ReceiptJsonReader.Model;
using Xunit;

namespace ShopUserPc.Tests
{
    public class ReceiptJsonReaderTests
    {
        /// <summary>
        /// Five lines split by \n, indexed 0 to 4: header, contact, address, total and closing.
        /// Every Range case below depends on this order and this count.
        /// </summary>
        private const string Receipt = "[배달주문]\n연락처: 010-1234-5678\n주소: 역삼동 123-4\n합계: 23,000원\n감사합니다";

        /// <summary>
        /// The input defaults to Receipt. The Word, Trim and Regex cases pass their own shorter
        /// text as the fourth argument.
        /// </summary>
        private static string Run(ParserType type, ParserParam param, string value, string input = Receipt)
        {
            return new ParserUnitModel { ParserType = type, ParserParam = param, ParserValue = value }.ExecuteParsing(input);
        }

        [Fact]
        public void RangeUnitsCutLinesByKeywordAndIndex()
        {
            Assert.Equal("주소: 역삼동 123-4\n합계: 23,000원\n감사합니다", Run(ParserType.Range, ParserParam.Keyword_From, "주소"));
            Assert.Equal("합계: 23,000원\n감사합니다", Run(ParserType.Range, ParserParam.Keyword_After, "주소"));
            Assert.Equal("[배달주문]\n연락처: 010-1234-5678", Run(ParserType.Range, ParserParam.Keyword_Before, "주소"));
            Assert.Equal("[배달주문]\n연락처: 010-1234-5678\n주소: 역삼동 123-4", Run(ParserType.Range, ParserParam.Keyword_Until, "주소"));
            // a keyword that is not there leaves the whole text to the next unit
            Assert.Equal(Receipt, Run(ParserType.Range, ParserParam.Keyword_From, "없는말"));
            // Lines are counted from 0, so index 1 picks the contact line.
            Assert.Equal("연락처: 010-1234-5678", Run(ParserType.Range, ParserParam.Index_Pick, "1"));
            // negative and too large indexes wrap around the line count
            Assert.Equal("감사합니다", Run(ParserType.Range, ParserParam.Index_Pick, "-1"));
            // With five lines, index 6 wraps to 6 mod 5 = 1, and index -1 picks the last line,
            // index 4.
            Assert.Equal("연락처: 010-1234-5678", Run(ParserType.Range, ParserParam.Index_Pick, "6"));
            Assert.Equal("합계: 23,000원\n감사합니다", Run(ParserType.Range, ParserParam.Index_After, "2"));
            Assert.Equal("[배달주문]\n연락처: 010-1234-5678", Run(ParserType.Range, ParserParam.Index_Before, "2"));
        }

        [Fact]
        public void WordUnitsMatchRemoveAndReplace()
        {
            Assert.Equal("배달주문", Run(ParserType.Word, ParserParam.OnlyMatch, "배달주문"));
            // OnlyMatch returns the matched word or empty text. TryMatch instead passes the input
            // on unchanged when nothing matches.
            Assert.Equal("", Run(ParserType.Word, ParserParam.OnlyMatch, "포장주문"));
            Assert.Equal(Receipt, Run(ParserType.Word, ParserParam.TryMatch, "포장주문"));
            // Remove drops one "-" from "a--b-c", giving "a-b-c". RemoveAll drops all three.
            Assert.Equal("a-b-c", Run(ParserType.Word, ParserParam.Remove, "-", "a--b-c"));
            Assert.Equal("abc", Run(ParserType.Word, ParserParam.RemoveAll, "-", "a--b-c"));
            // Pairs are separated by |, and each pair holds a key and its replacement in two CDATA
            // sections. Input containing 카드 yields "1"; input with no key yields empty text.
            const string pairs = "<![CDATA[현금]]><![CDATA[0]]>|<![CDATA[카드]]><![CDATA[1]]>|";
            Assert.Equal("1", Run(ParserType.Word, ParserParam.ReplaceMatch, pairs, "결제: 카드"));
            Assert.Equal("", Run(ParserType.Word, ParserParam.ReplaceMatch, pairs, "결제: 선결제"));
        }

        [Fact]
        public void TrimUnitsCutTheNamedSide()
        {
            Assert.Equal("가 ", Run(ParserType.Trim, ParserParam.Left, null, " 가 "));
            Assert.Equal(" 가", Run(ParserType.Trim, ParserParam.Right, null, " 가 "));
            Assert.Equal("가", Run(ParserType.Trim, ParserParam.Both, null, " 가 "));
            // A null input comes back as empty text, not null.
            Assert.Equal("", Run(ParserType.Trim, ParserParam.Both, null, null));
        }

        [Fact]
        public void RegexUnitsFindContactDigitAndDateTime()
        {
            // An empty ParserValue is enough for Contact. Both the mobile number and a number with
            // a two-digit area code are found.
            Assert.Equal("010-1234-5678", Run(ParserType.Regex, ParserParam.Contact, ""));
            Assert.Equal("02-345-6789", Run(ParserType.Regex, ParserParam.Contact, "", "전화 02-345-6789 끝"));
            Assert.Equal("", Run(ParserType.Regex, ParserParam.Contact, "", "전화 없음"));
            // Digit strips the thousands comma and the currency word. Text with no digits at all
            // yields "-1".
            Assert.Equal("53000", Run(ParserType.Regex, ParserParam.Digit, "", " 53,000원"));
            Assert.Equal("-1", Run(ParserType.Regex, ParserParam.Digit, "", "무료"));
            // ParserValue differs per date format: "." for the dotted date and "ko" for the 년/월/일
            // form. 오후 2:30 becomes 14:30:00, and text without a date yields DateTime.MinValue in
            // the same output format.
            Assert.Equal("2024-03-05 14:30:00", Run(ParserType.Regex, ParserParam.DateTime, ".", "주문 2024.03.05 오후 2:30"));
            Assert.Equal("2024-03-05 09:05:07", Run(ParserType.Regex, ParserParam.DateTime, "ko", "2024년 3월 5일 09시 05분 07"));
            Assert.Equal("0001-01-01 00:00:00", Run(ParserType.Regex, ParserParam.DateTime, "-", "날짜 없음"));
            // Custom takes the regular expression itself as ParserValue and returns the first
            // match.
            Assert.Equal("A-17", Run(ParserType.Regex, ParserParam.Custom, "[A-Z]-\\d+", "번호 A-17 입니다"));
        }

        [Fact]
        public void PackageRunsEachTargetedBlockOnTheWholeText()
        {
            // Only blocks with a TargetData get a key in Results. The untargeted Trim block adds
            // none, which is why the count is 2.
            var package = new ParserPackageModel();
            var contact = new ParserBlockModel { TargetData = ReceiptData.Contact };
            contact.ParserUnitList.Add(new ParserUnitModel { ParserType = ParserType.Regex, ParserParam = ParserParam.Contact });
            var broken = new ParserBlockModel { TargetData = ReceiptData.Price };
            // "x" is not an integer, so this block fails. Its result is "ERROR:" followed by the
            // unchanged input, and the other blocks still produce their results.
            broken.ParserUnitList.Add(new ParserUnitModel { ParserType = ParserType.Range, ParserParam = ParserParam.Index_Pick, ParserValue = "x" });
            var untargeted = new ParserBlockModel();
            untargeted.ParserUnitList.Add(new ParserUnitModel { ParserType = ParserType.Trim, ParserParam = ParserParam.Both });
            package.ParserBlockList.Add(contact);
            package.ParserBlockList.Add(broken);
            package.ParserBlockList.Add(untargeted);

            var result = package.ExecuteParsing(Receipt);

            Assert.Equal(2, result.Results.Count);
            // The contact block reads the full receipt, not the output of another block.
            Assert.Equal("010-1234-5678", result.Results[ReceiptData.Contact]);
            Assert.Equal("ERROR:" + Receipt, result.Results[ReceiptData.Price]);
        }

        [Fact]
        public void UnitValuesAreCheckedByMethod()
        {
            // A keyword of only whitespace is refused. An index must parse as an integer, and a
            // negative index is allowed.
            Assert.False(new ParserUnitModel { ParserType = ParserType.Range, ParserParam = ParserParam.Keyword_From, ParserValue = " " }.ValidateParserValue());
            Assert.False(new ParserUnitModel { ParserType = ParserType.Range, ParserParam = ParserParam.Index_Pick, ParserValue = "a" }.ValidateParserValue());
            Assert.True(new ParserUnitModel { ParserType = ParserType.Range, ParserParam = ParserParam.Index_Pick, ParserValue = "-2" }.ValidateParserValue());
            Assert.False(new ParserUnitModel { ParserType = ParserType.Regex, ParserParam = ParserParam.DateTime, ParserValue = "x" }.ValidateParserValue());
            // A unit whose ParserType is left at its default while its param is Contact fails
            // validation.
            Assert.False(new ParserUnitModel { ParserParam = ParserParam.Contact }.ValidateParserValue());
        }
    }
}
