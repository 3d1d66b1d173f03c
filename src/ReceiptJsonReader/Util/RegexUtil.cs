/*
 * Static string helpers for the parser units: line ranges keyed on a keyword or an index, regex
 * and literal matching, removal, key/value mapping, and extraction of dates, times, integers and
 * phone numbers. The range helpers split the input on a given separator and return the chosen
 * lines. The matching helpers return the match, the input or "". FindDateTime combines FindDate
 * and FindTime. No state is kept, and exceptions reach the caller except in Digit, which returns
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ReceiptJsonReader.Util
{
    /// <summary>
    /// 정규식 유틸리티
    /// </summary>
    public static class RegexUtil
    {
        /// <summary>
        /// 입력값에서 지정된 키워드가 나타나는 줄부터 이후 줄까지 반환
        /// </summary>
        /// <param name="input"></param>
        /// <param name="keyword"></param>
        /// <param name="lineSplitter"></param>
        /// <returns></returns>
        public static List<string> RangeFromKeyword(string input, string keyword, string lineSplitter = "\r\n")
        {
            // The keyword test is String.Contains, an ordinal, case-sensitive substring check.
            // Once a line matches, it and every later line are kept; no match gives an empty list.
            List<string> rangeList = new List<string>();

            var inputs = input.Split(new string[] { lineSplitter }, StringSplitOptions.None);
            var start = false;
            for (int i = 0; i < inputs.Length; i++)
            {
                var content = inputs[i];
                if (start == false)
                {
                    if (content.Contains(keyword))
                    {
                        start = true;
                        rangeList.Add(content);
                    }
                }
                else
                {
                    rangeList.Add(content);
                }
            }
            return rangeList;
        }
        /// <summary>
        /// 입력값에서 지정된 키워드가 나타나는 줄 다음 줄부터 이후 줄까지 반환
        /// </summary>
        /// <param name="input"></param>
        /// <param name="keyword"></param>
        /// <param name="lineSplitter"></param>
        /// <returns></returns>
        public static List<string> RangeAfterKeyword(string input, string keyword, string lineSplitter = "\r\n")
        {
            // Like RangeFromKeyword but without the matching line, so a match on the last line
            // gives an empty list.
            List<string> rangeList = new List<string>();
            var inputs = input.Split(new string[] { lineSplitter }, StringSplitOptions.None);
            var start = false;
            for (int i = 0; i < inputs.Length; i++)
            {
                var content = inputs[i];
                if (start == false)
                {
                    if (content.Contains(keyword))
                    {
                        start = true;
                    }
                }
                else
                {
                    rangeList.Add(content);
                }
            }
            return rangeList;
        }
        /// <summary>
        /// 입력값에서 지정된 키워드가 나타나는 줄 이전줄까지 반환
        /// </summary>
        /// <param name="input"></param>
        /// <param name="keyword"></param>
        /// <param name="lineSplitter"></param>
        /// <returns></returns>
        public static List<string> RangeBeforeKeyword(string input, string keyword, string lineSplitter = "\r\n")
        {
            // Stops at the first matching line and excludes it. No match returns every line, and a
            // match on the first line gives an empty list.
            List<string> rangeList = new List<string>();
            var inputs = input.Split(new string[] { lineSplitter }, StringSplitOptions.None);
            foreach (var content in inputs)
            {
                if (content.Contains(keyword))
                {
                    break;
                }
                else
                {
                    rangeList.Add(content);
                }
            }

            return rangeList;
        }
        /// <summary>
        /// 입력값에서 지정된 키워드가 나타나는 줄까지 반환
        /// </summary>
        /// <param name="input"></param>
        /// <param name="keyword"></param>
        /// <param name="lineSplitter"></param>
        /// <returns></returns>
        public static List<string> RangeUntilKeyword(string input, string keyword, string lineSplitter = "\r\n")
        {
            // Keeps lines up to and including the first match, or every line when nothing matches.
            List<string> rangeList = new List<string>();
            var inputs = input.Split(new string[] { lineSplitter }, StringSplitOptions.None);
            foreach (var content in inputs)
            {

                if (content.Contains(keyword))
                {
                    rangeList.Add(content);
                    break;
                }
                else
                {
                    rangeList.Add(content);
                }
            }

            return rangeList;
        }
        /// <summary>
        /// 입력값에서 순번 반환
        /// </summary>
        /// <param name="input"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <param name="lineSplitter"></param>
        /// <returns></returns>
        public static string RangeByLineIndex(string input, int startIndex, int endIndex, string lineSplitter = "\r\n")
        {
            // Indexes are zero-based and inclusive at both ends: "a\nb\nc" with 1, 2 and "\n"
            // gives "b\nc". An index outside the split array throws IndexOutOfRangeException, and
            // startIndex above endIndex gives "".
            List<string> rangeList = new List<string>();
            var inputs = input.Split(new string[] { lineSplitter }, StringSplitOptions.None);
            var end = endIndex + 1;

            for (int i = startIndex; i < end; i++)
            {
                var content = inputs[i];
                rangeList.Add(content);
            }
            return string.Join(lineSplitter, rangeList);
        }
        /// <summary>
        /// { shop, adr } 정규식 매칭
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string OnlyMatch(string input, string keyword)
        {
            try
            {
                keyword.Replace("\r\n", "\n");
                // The keyword is a regular expression and only the whole first match is returned.
                // A miss gives "", unlike TryMatch.
                Regex r = new Regex(keyword);
                //Match
                Match m = r.Match(input);
                if (m.Success)
                {
                    return m.Value;
                }
                return "";
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// 정규식 매칭
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string TryMatch(string input, string keyword)
        {
            try
            {
                keyword.Replace("\r\n", "\n");
                // Returns the whole first match, not a capture group; a miss returns the input
                // unchanged.
                Regex r = new Regex(keyword);
                //Match
                Match m = r.Match(input);
                if (m.Success)
                {
                    return m.Value;
                }
                return input;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 일치하는 부분을 제거(첫 한개)
        /// </summary>
        public static string RemoveMatch(string input, string keyword)
        {
            try
            {
                // Escape turns the keyword into a literal, so regex characters in it match
                // themselves; only the first occurrence is removed.
                Regex r = new Regex(Regex.Escape(keyword.Replace("\r\n", "\n")));
                // Matching runs on LF-normalized text, so a hit returns normalized text while a
                // miss returns the original input with its CRLFs.
                string normalized = input.Replace("\r\n", "\n");
                //Match
                Match m = r.Match(normalized);
                if (m.Success)
                {
                    return normalized.Remove(m.Index, m.Length);
                }
                return input;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 일치하는 모든 부분을 제거
        /// </summary>
        public static string RemoveAll(string input, string keyword)
        {
            try
            {
                // Plain string replacement, not regex. Every occurrence is removed and the result
                // is always LF-normalized. An empty keyword makes String.Replace throw
                // ArgumentException.
                string i = input.Replace("\r\n", "\n");
                string k = keyword.Replace("\r\n", "\n");
                return i.Replace(k,"");
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// 공백 제거
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Trim(string input)
        {
            return input.Trim();
        }
        /// <summary>
        /// Left 공백 제거
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Ltrim(string input)
        {
            return input.TrimStart();
        }
        /// <summary>
        /// Right공백 제거
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Rtrim(string input)
        {
            return input.TrimEnd();
        }
        /// <summary>
        /// 전체 공백 제거
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string RemoveWhitespace(string input)
        {
            // Removes only the space character; tabs and line breaks stay.
            return input.Replace(" ", "");
        }
        /// <summary>
        /// 일치하는 Key 부분을 value로 치환
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string MatchReplaceByKeyValuePair(string input, string keyword)
        {
            try
            {
                // keyword holds pairs of CDATA sections written back to back, key first and value
                // second. The outer pattern finds each pair and the inner pattern splits it into
                // its two sections.
                string kPattern = "<!\\[CDATA\\[.*?\\]\\]><!\\[CDATA\\[.*?\\]\\]>";
                Regex kRegex = new Regex(kPattern);
                // Line breaks are stripped first, so pairs may be written one per line, but a key
                // or value spanning lines is joined into one.
                var keys = keyword.Replace("\r", "").Replace("\n", "");
                //Match
                foreach (Match km in kRegex.Matches(keys))
                {
                    var pattern = "<!\\[CDATA\\[.*?\\]\\]>";
                    Regex r = new Regex(pattern);
                    MatchCollection m = r.Matches(km.Value);
                    if (m.Count == 2)
                    {
                        string from = m[0].Value.Replace("<![CDATA[", "").Replace("]]>", "");
                        string to = m[1].Value.Replace("<![CDATA[", "").Replace("]]>", "");

                        // Pairs are tried in written order and the first key found in the input
                        // wins; an empty key matches any input. Example: a pair with key "Visa"
                        // and value "CARD" turns any input containing "Visa" into exactly "CARD".
                        if (input.Contains(from))
                            return to;
                    }
                }
                return "";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// A date is required, so a text with only a time yields null. FindTime never returns null,
        /// only TimeSpan.Zero on a miss, and the date then keeps the midnight time DateTime.Parse
        /// gave it.
        /// </summary>
        public static DateTime? FindDateTime(string input, string seperator)
        {
            DateTime? dateTime = null;

            //날자 찾기
            var date = FindDate(input, seperator);
            if (date == null)
            {
                return null;
            }

            //시간 찾기
            var time = FindTime(input);
            dateTime = date;
            if (time != null)
            {
                dateTime = dateTime.Value.AddHours(time.Value.Hours);
                dateTime = dateTime.Value.AddMinutes(time.Value.Minutes);
                dateTime = dateTime.Value.AddSeconds(time.Value.Seconds);
            }

            return dateTime;
        }
        /// <summary>
        /// Tries three patterns in turn: a four-digit year, a two-digit year, then no year. Each is
        /// followed by month 1-12 and day 1-31, with any single non-digit, non-space character
        /// between the parts. The matched text goes to DateTime.Parse under the current culture,
        /// which throws FormatException for text it cannot read, such as day 31 in a 30-day month.
        /// </summary>
        public static DateTime? FindDate(string input, string seperator)
        {
            try
            {
                // The condition holds only for "ko". The Korean year, month and day markers become
                // dash, dash and nothing, so written-out dates reach the numeric patterns below.
                if (seperator != "-" && seperator != "/" && seperator != "." && seperator == "ko")
                {
                    input = input.Replace("년 ", "-").Replace("년", "-");
                    input = input.Replace("월 ", "-").Replace("월", "-");
                    input = input.Replace("일 ", "").Replace("일", "");
                }

                string pattern = "([\\d]{4})[^\\d\\s]((1[012])|(0?[1-9]))[^\\d\\s](3[01]|[12][0-9]|0?[1-9])";
                Regex r = new Regex(pattern);
                //Match
                Match m = r.Match(input);
                if (m.Success)
                {
                    DateTime dt = DateTime.Parse(m.Value);
                    return dt;
                }
                pattern = "([\\d]{2})[^\\d\\s]((1[012])|(0?[1-9]))[^\\d\\s](3[01]|[12][0-9]|0?[1-9])";
                r = new Regex(pattern);
                m = r.Match(input);
                if (m.Success)
                {
                    // A two-digit year gets the current century prepended, taken as the first two
                    // characters of DateTime.Now's four-digit year.
                    DateTime dt = DateTime.Parse(DateTime.Now.ToString("yyyy").Substring(0, 2) + m.Value);
                    return dt;
                }
                // {0} makes the year group empty, so the match begins at the separator before the
                // month and the current four-digit year is prepended.
                pattern = "([\\d]{0})[^\\d\\s]((1[012])|(0?[1-9]))[^\\d\\s](3[01]|[12][0-9]|0?[1-9])";
                r = new Regex(pattern);
                m = r.Match(input);
                if (m.Success)
                {
                    DateTime dt = DateTime.Parse(DateTime.Now.ToString("yyyy") + m.Value);
                    return dt;
                }
                return null;
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// The Korean hour and minute markers become colons, so 3 and 5 each followed by those
        /// markers read as "3:5:", which the pattern matches as 3:05. The PM flag comes from "PM"
        /// or the Korean afternoon marker anywhere in the input, not only next to the time.
        /// </summary>
        public static TimeSpan? FindTime(string input)
        {
            string dateTime = input.Replace("시 ", ":").Replace("분 ", ":").Replace("시", ":").Replace("분", ":");
            TimeSpan result = TimeSpan.Zero;
            var isPM = dateTime.Contains("PM") || dateTime.Contains("오후");
            string pattern = "(2[0-3]|[0-1][\\d]|[\\d])\\:([0-5][0-9]|[\\d])(?:\\:([0-5][0-9]|[\\d]))?";
            Regex r = new Regex(pattern);
            //Match
            Match m = r.Match(dateTime);
            if (m.Success)
            {
                // Every group is digits only, so Convert.ToInt32 cannot fail; with two parts the
                // seconds stay 0.
                var times = m.Value.Split(':').Select(i => Convert.ToInt32(i)).ToArray();
                int hours = 0; int minutes = 0; int seconds = 0;
                // Hours below 12 get 12 added when PM was seen, e.g. "PM 3:05" gives 15:05:00.
                // Hours 12 to 23 are kept as written.
                if (times[0] < 12 & isPM)
                {
                    hours = times[0] + 12;
                }
                else
                {
                    hours = times[0];
                }
                minutes = times[1];
                if (times.Count() == 3) seconds = times[2];

                result = new TimeSpan(hours, minutes, seconds);
            }
            // A miss returns TimeSpan.Zero rather than null.
            return result;
        }
        /// <summary>
        /// Takes the leftmost run of digits and commas, drops the commas and parses it, so " 1,250"
        /// gives 1250. A minus sign or decimal part is ignored, so "-12.50" gives 12. In "Total,
        /// 12" the leftmost run is just ",", which leaves "" for int.Parse. That case, or a value
        /// beyond int range, throws, and the catch returns null.
        /// </summary>
        public static int? Digit(string input)
        {
            try
            {
                input = input.Trim(); // " 53,000원"
                string pattern = @"[\d,]+";
                Regex r = new Regex(pattern);
                //Match
                Match m = r.Match(input);
                if (m.Success)
                {
                    int contct = int.Parse(m.Value.Replace(",", ""));
                    return contct;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the leftmost text that fits one of four phone shapes, hyphens optional. The
        /// shapes are 02 then 3-4 and 4 digits; 05 plus one digit then 4 and 5, or 5 and 4 digits;
        /// or 0 plus 2-3 digits then 3-4 and 4 digits. There are no anchors or word boundaries, so
        /// a match can lie inside a longer digit run; no match gives "".
        /// </summary>
        public static string Contact(string input)
        {
            try
            {
                string strPattern01 = "((02){1}[-]?[\\d]{3,4}[-]?[\\d]{4})";
                string strPattern02 = "((05){1}[\\d]{1}[-]?[\\d]{4}[-]?[\\d]{5})";
                string strPattern03 = "((05){1}[\\d]{1}[-]?[\\d]{5}[-]?[\\d]{4})";
                string strPattern04 = "(0{1}[\\d]{2,3}[-]?[\\d]{3,4}[-]?[\\d]{4})";
                string strPattern = strPattern01 + "|" + strPattern02 + "|" + strPattern03 + "|" + strPattern04;

                Regex r = new Regex(strPattern);
                //Match
                Match m = r.Match(input);
                if (m.Success)
                {
                    return m.Value;
                }
                return "";
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
