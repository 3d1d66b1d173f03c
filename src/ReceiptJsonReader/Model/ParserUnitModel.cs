/*
 * Models one parsing step, serialized as type, method and value, and applies it to a string.
 * ExecuteParsing picks a handler from ParserType (Range, Word, Regex or Trim), each handler picks
 * a behaviour from ParserParam and reads ParserValue as its argument, and most of the text work is
 * delegated to RegexUtil. Range cuts the text by lines, Word matches, maps or removes text, Regex
 * extracts a date, phone number, integer or custom match, and Trim strips whitespace.
 * ValidateParserValue checks the form of ParserValue but is separate from ExecuteParsing.
 */
using ReceiptJsonReader.Util;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace ReceiptJsonReader.Model
{
    public class ParserUnitModel : CustomObservableObject
    {
        /// <summary>
        /// Marked JsonIgnore, so it is never restored from JSON and starts false on every loaded
        /// unit.
        /// </summary>
        private bool _IsChecked = false;
        [Newtonsoft.Json.JsonIgnore]
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked , value , "IsChecked" ); }
        }

        /// <summary>
        /// Written as the enum member name under "type". When null, ExecuteParsing returns a fixed
        /// message instead of text.
        /// </summary>
        private ParserType? _ParserType;
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        [Newtonsoft.Json.JsonProperty("type")]
        public ParserType? ParserType
        {
            get { return _ParserType; }
            set { SetProperty(ref this._ParserType , value , "ParserType" ); }
        }

        /// <summary>
        /// Written as the enum member name under "method". A member the chosen handler does not
        /// list leaves the text as it was, except that Range still turns CRLF into LF.
        /// </summary>
        private ParserParam? _ParserParam = null;
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        [Newtonsoft.Json.JsonProperty("method")]
        public ParserParam? ParserParam
        {
            get { return _ParserParam; }
            set { SetProperty(ref this._ParserParam , value , "ParserParam" ); }
        }

        /// <summary>
        /// Argument for the chosen ParserParam: a keyword, a line index, a regex, a date separator
        /// or a list of CDATA key/value pairs, depending on the mode.
        /// </summary>
        private string _ParserValue = "";
        [Newtonsoft.Json.JsonProperty("value")]
        public string ParserValue
        {
            get { return _ParserValue; }
            set { SetProperty(ref this._ParserValue , value , "ParserValue" ); }
        }

        /// <summary>
        /// Not serialized; only ExecuteParsing writes it, with the same text that call returns.
        /// </summary>
        private string _Result = "";
        [Newtonsoft.Json.JsonIgnore]
        public string Result
        {
            get { return _Result; }
            set { SetProperty(ref _Result , value , "Result" ); }
        }

        /// <summary>
        /// Dispatches on ParserType, returns the transformed text and also stores it in Result.
        /// With no ParserType the return value is the message rather than the input, so the next
        /// unit in a package chain works on that message. Exceptions from the handlers (a
        /// non-integer index, an invalid regex, an unreadable date) are not caught here and reach
        /// the caller.
        /// </summary>
        public string ExecuteParsing(string input)
          {
            string result = input;
            if (ParserType == null)
            {
                result = "parserType 이 지정되지 않았습니다.";
            }
            if (ParserType != null)
            {
                switch ((ParserType)ParserType)
                {
                    case Model.ParserType.Range:
                        result = RangeParsing(input, this.ParserParam, ParserValue);
                        break;
                    case Model.ParserType.Word:
                        result = WordParsing(input, this.ParserParam, ParserValue);
                        break;
                    case Model.ParserType.Regex:
                        result = RegexParsing(input, this.ParserParam, ParserValue);
                        break;
                    case Model.ParserType.Trim:
                        result = TrimParsing(input, this.ParserParam);
                        break;
                    // A ParserType member not listed here returns the input unchanged.
                    default:
                        break;
                }
            }
            Result = result;
            return result;
        }
        /// <summary>
        /// Tests only that both enums are set and that ParserValue fits ParserParam. It does not
        /// check that ParserParam is one the chosen ParserType handles.
        /// </summary>
        public bool ValidateParserValue()
        {
            if (ParserType == null) return false;
            if (ParserParam == null) return false;
            switch ((ParserParam)ParserParam)
            {
                case Model.ParserParam.Keyword_From:
                case Model.ParserParam.Keyword_Before:
                case Model.ParserParam.Keyword_Until:
                // ReplaceMatch needs a value because an empty or blank pair list matches no pair
                // and always yields "".
                case Model.ParserParam.ReplaceMatch:
                    if (string.IsNullOrWhiteSpace(ParserValue))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                case Model.ParserParam.Index_From:
                case Model.ParserParam.Index_Before:
                case Model.ParserParam.Index_Until:
                case Model.ParserParam.Index_Pick:
                    int result;
                    // Only parseability is checked. Any integer, including negative or too large,
                    // is accepted because RangeParsing wraps it into the line count.
                    if (int.TryParse(ParserValue, out result))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case Model.ParserParam.DateTime:
                    // Exactly these four strings pass. FindDate changes its behaviour only for
                    // "ko", and its patterns accept any non-digit, non-space separator, so "-",
                    // "/" and "." behave alike.
                    if (ParserValue == "-" || ParserValue == "/" || ParserValue == "." || ParserValue == "ko")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case Model.ParserParam.Keyword_After:
                case Model.ParserParam.Index_After:
                case Model.ParserParam.Left:
                case Model.ParserParam.Both:
                case Model.ParserParam.Contact:
                case Model.ParserParam.Digit:
                case Model.ParserParam.OnlyMatch:
                case Model.ParserParam.TryMatch:
                case Model.ParserParam.Remove:
                case Model.ParserParam.RemoveAll:
                // These modes pass with any value, even empty; Custom and Right also fall to
                // default. With an empty pattern, OnlyMatch and TryMatch match the empty string
                // and return "". RemoveAll with an empty keyword throws ArgumentException from
                // String.Replace.
                default:
                    return true;
            }
        }
        /// <summary>
        /// Cuts the text into lines split on "\n". With a null or unlisted param, the result is the
        /// input with CRLF turned into LF. Every branch hands the raw _input to RegexUtil, so for
        /// CRLF text the chosen lines keep a trailing "\r". Index modes wrap the number into the
        /// line range by adding or subtracting the line count, then call RangeByLineIndex; a
        /// non-integer value throws InvalidCastException.
        /// </summary>
        private string RangeParsing(string _input, ParserParam? _parserParam, string _parserValue)
        {
            string datastring = _input.Replace("\r\n", "\n");
            string spliter = "\n";

            if (_parserParam != null)
            {
                switch ((ParserParam)_parserParam)
                {
                    case Model.ParserParam.Keyword_From:
                        // Keeps the lines from the first line containing the keyword to the end,
                        // that line included. With no match the list is empty, Join gives "" and
                        // the whole normalized input is used instead.
                        var value_from = RegexUtil.RangeFromKeyword(_input, _parserValue, spliter);
                        datastring = String.Join(spliter, value_from);
                        if (string.IsNullOrEmpty(datastring))
                        {
                            datastring = _input.Replace("\r\n", "\n");
                        }
                        break;
                    case Model.ParserParam.Keyword_After:
                        // Same as Keyword_From but without the keyword line. The fallback also
                        // fires when the match is on the last line or only empty lines follow it.
                        var value_after = RegexUtil.RangeAfterKeyword(_input, _parserValue, spliter);
                        datastring = String.Join(spliter, value_after);
                        if (string.IsNullOrEmpty(datastring))
                        {
                            datastring = _input.Replace("\r\n", "\n");
                        }
                        break;
                    case Model.ParserParam.Keyword_Before:
                        // No fallback: a match on the first line gives "", and a missing keyword
                        // gives every line.
                        var value_before = RegexUtil.RangeBeforeKeyword(_input, _parserValue, spliter);
                        datastring = String.Join(spliter, value_before);
                        break;
                    case Model.ParserParam.Keyword_Until:
                        // No fallback: the lines up to the first match, that line included, are
                        // kept, or every line when the keyword is missing.
                        var value_until = RegexUtil.RangeUntilKeyword(_input, _parserValue, spliter);
                        datastring = String.Join(spliter, value_until);
                        break;
                    case Model.ParserParam.Index_From:
                        int index_from = 0;
                        int result_from;
                        if (int.TryParse(_parserValue.Trim(), out result_from))
                        {
                            // Split always returns at least one element, even for "", so the line
                            // count is never 0 and the wrap loops below always end.
                            var splitString_from = _input.Split(new string[] { spliter }, StringSplitOptions.None);
                            var totalLength_from = splitString_from.Length;
                            var ln_from = splitString_from.Length - 1;
                            var val_from = result_from + index_from;
                            if (val_from < 0)
                            {
                                while (val_from < 0)
                                {
                                    val_from += totalLength_from;
                                }
                            }
                            else if (ln_from < val_from)
                            {
                                while (ln_from < val_from)
                                {
                                    val_from -= totalLength_from;
                                }
                            }
                            datastring = RegexUtil.RangeByLineIndex(_input, val_from, ln_from, spliter);
                        }
                        else
                        {
                            throw new InvalidCastException($"'{_parserValue.Trim()}' 을 int로 변환할 수 없습니다.");
                        }

                        break;
                    case Model.ParserParam.Index_After:
                        int index_after = 1;
                        int result_after;
                        if (int.TryParse(_parserValue.Trim(), out result_after))
                        {
                            var splitString_after = _input.Split(new string[] { spliter }, StringSplitOptions.None);
                            var totalLength_after = splitString_after.Length;
                            var ln_after = splitString_after.Length - 1;
                            var val_after = result_after + index_after;
                            if (val_after < 0)
                            {
                                while (val_after < 0)
                                {
                                    val_after += totalLength_after;
                                }
                            }
                            else if (ln_after < val_after)
                            {
                                while (ln_after < val_after)
                                {
                                    val_after -= totalLength_after;
                                }
                            }
                            datastring = RegexUtil.RangeByLineIndex(_input, val_after, ln_after, spliter);
                        }
                        else
                        {
                            throw new InvalidCastException($"'{_parserValue.Trim()}' 을 int로 변환할 수 없습니다.");
                        }

                        break;
                    case Model.ParserParam.Index_Before:
                        int index_before = -1;
                        int result_before;
                        if (int.TryParse(_parserValue.Trim(), out result_before))
                        {
                            var splitString_before = _input.Split(new string[] { spliter }, StringSplitOptions.None);
                            var totalLength_before = splitString_before.Length;
                            var ln_before = splitString_before.Length - 1;
                            var val_before = result_before + index_before;
                            if (val_before < 0)
                            {
                                while (val_before < 0)
                                {
                                    val_before += totalLength_before;
                                }
                            }
                            else if (ln_before < val_before)
                            {
                                while (ln_before < val_before)
                                {
                                    val_before -= totalLength_before;
                                }
                            }
                            // Start is fixed at 0, so only the end index was wrapped.
                            datastring = RegexUtil.RangeByLineIndex(_input, 0, val_before, spliter);
                        }
                        else
                        {
                            throw new InvalidCastException($"'{_parserValue.Trim()}' 을 int로 변환할 수 없습니다.");
                        }
                        break;
                    case Model.ParserParam.Index_Until:

                        int index_until = 0;

                        int result_until;
                        if (int.TryParse(_parserValue.Trim(), out result_until))
                        {
                            var splitString_until = _input.Split(new string[] { spliter }, StringSplitOptions.None);
                            var totalLength_until = splitString_until.Length;
                            var ln_until = splitString_until.Length - 1;
                            var val_until = result_until + index_until;
                            if (val_until < 0)
                            {
                                while (val_until < 0)
                                {
                                    val_until += totalLength_until;
                                }
                            }
                            else if (ln_until < val_until)
                            {
                                while (ln_until < val_until)
                                {
                                    val_until -= totalLength_until;
                                }
                            }
                            datastring = RegexUtil.RangeByLineIndex(_input, 0, val_until, spliter);
                        }
                        else
                        {
                            throw new InvalidCastException($"'{_parserValue.Trim()}' 을 int로 변환할 수 없습니다.");
                        }
                        break;
                    case Model.ParserParam.Index_Pick:
                        int result_pick;
                        if (int.TryParse(_parserValue.Trim(), out result_pick))
                        {
                            var splitString_index_pick = _input.Split(new string[] { spliter }, StringSplitOptions.None);
                            var totalLength_index_pick = splitString_index_pick.Length;
                            var ln_index_pick = splitString_index_pick.Length - 1;
                            // No offset: a single line is picked. With 5 lines, -1 wraps to 4 (the
                            // last line) and 6 wraps to 1.
                            var val_index_pick = result_pick;

                            if (val_index_pick < 0)
                            {
                                while (val_index_pick < 0)
                                    val_index_pick += totalLength_index_pick;
                            }
                            else if (ln_index_pick < val_index_pick)
                            {
                                while (ln_index_pick < val_index_pick)
                                    val_index_pick -= totalLength_index_pick;
                            }

                            // Start and end are equal, so RangeByLineIndex returns just that line.
                            datastring = RegexUtil.RangeByLineIndex(_input, val_index_pick, val_index_pick, spliter);
                        }
                        else
                        {
                            throw new InvalidCastException($"'{_parserValue.Trim()}' 을 int로 변환할 수 없습니다.");
                        }
                        break;
                }
            }
            return datastring;
        }
        /// <summary>
        /// Delegates the match, map and remove modes to RegexUtil. A null or unlisted param passes
        /// the input through. On a miss OnlyMatch gives "" while TryMatch keeps the input, so later
        /// units still get the same text after a TryMatch miss.
        /// </summary>
        private string WordParsing(string _input, ParserParam? _parserParam, string _parserValue)
        {
            string result = _input;

            if (_parserParam != null)
            {
                switch ((ParserParam)_parserParam)
                {
                    case Model.ParserParam.OnlyMatch:
                        result = RegexUtil.OnlyMatch(_input, _parserValue);
                        break;
                    case Model.ParserParam.TryMatch:
                        result = RegexUtil.TryMatch(_input, _parserValue);
                        break;
                    case Model.ParserParam.ReplaceMatch:
                        // Not an in-place replace: the whole result becomes the value of the first
                        // pair whose key occurs in the input, or "" if no key does.
                        result = RegexUtil.MatchReplaceByKeyValuePair(_input, _parserValue);
                        break;
                    case Model.ParserParam.Remove:
                        result = RegexUtil.RemoveMatch(_input, _parserValue);
                        break;
                    case Model.ParserParam.RemoveAll:
                        result = RegexUtil.RemoveAll(_input, _parserValue);
                        break;
                }
            }
            return result;
        }
        /// <summary>
        /// Extracts a value with a fixed or custom pattern and returns it as text. A missing date
        /// or number becomes a fixed placeholder, so later units still receive a string.
        /// </summary>
        private string RegexParsing(string _input, ParserParam? _parserParam, string _parserValue)
        {
            string datastring = _input;
            if (_parserParam != null)
            {
                switch ((ParserParam)_parserParam)
                {
                    case Model.ParserParam.DateTime:
                        // ParserValue is passed as the separator; only "ko" changes how FindDate
                        // reads the text.
                        var datetime = RegexUtil.FindDateTime(_input, _parserValue);
                        if (datetime != null)
                        {
                            datastring = datetime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            // With no date found, DateTime.MinValue is formatted the same way.
                            datastring = DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        break;
                    case Model.ParserParam.Contact:
                        datastring = RegexUtil.Contact(_input);
                        break;
                    case Model.ParserParam.Digit:
                        var digit = RegexUtil.Digit(_input);
                        if (digit != null)
                        {
                            datastring = digit.Value.ToString();
                        }
                        else
                        {
                            // -1 covers both "no number found" and a number beyond int range,
                            // since Digit returns null in both cases.
                            datastring = "-1";
                        }
                        break;
                    case Model.ParserParam.Custom:
                        // Reads the ParserValue property directly; ExecuteParsing passes that same
                        // value as _parserValue, so the two agree. An invalid pattern makes the
                        // Regex constructor throw ArgumentException, and a miss gives "".
                        string pattern = ParserValue;
                        Regex r = new Regex(pattern);
                        string data = r.Match(_input).Value;
                        datastring = data;
                        break;
                }
                
            }
            return datastring;
        }
        /// <summary>
        /// Null or empty input gives "" before the param is looked at. Left, Right and Both trim
        /// .NET whitespace, newlines included, from the start, the end or both ends; any other
        /// param returns the input as is.
        /// </summary>
        private string TrimParsing(string _input, ParserParam? _parserParam)
        {
            if (string.IsNullOrEmpty(_input))
                return "";

            string datastring = _input;
            if (_parserParam != null)
            {
                switch ((ParserParam)_parserParam)
                {
                    case Model.ParserParam.Left:
                        datastring = _input.TrimStart();
                        break;
                    case Model.ParserParam.Right:
                        datastring = _input.TrimEnd();
                        break;
                    case Model.ParserParam.Both:
                        datastring = _input.Trim();
                        break;
                    default:
                        break;
                }
            }
            
            return datastring;
        }
    }
}
