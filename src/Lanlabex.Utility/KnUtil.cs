/*
 * Holds the forgiving conversions used across the program. Parsers turn strings, boxed values and
 * DBNull into numbers or dates, and return 0 or DateTime.MinValue instead of throwing. The DataRow
 * readers build on them, so a missing column or DBNull reads as the same empty value. Number
 * parsing uses the invariant culture, while date parsing follows the current culture. Formatters
 * produce money, date and phone-number text, and the dialog helpers center one form over another
 * or over the primary screen's working area.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Lanlabex.Utility
{
    /// <summary>
    /// 공통 유틸리티 (숫자/금액/날짜/전화번호 변환, DataRow 읽기/쓰기, DataTable 컬럼, 다이얼로그 위치)
    /// </summary>
    public static class KnUtil
    {
        #region 숫자/문자 변환
        public static int parseInt32(this string _str)
        {
            if (string.IsNullOrWhiteSpace(_str))
                return 0;
            // Integers with thousands separators parse directly, e.g. "12,000" gives 12000; text
            // like "12.7" fails here and falls to the double path.
            if (int.TryParse(_str.Trim(), NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out int result))
                return result;
            // Fractions are truncated toward zero, so "12.7" gives 12 and "-3.9" gives -3. Values
            // outside the int range, and unparsable text, give 0.
            if (double.TryParse(_str.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double real)
                && real >= int.MinValue && real <= int.MaxValue)
                return (int)real;
            return 0;
        }

        public static int parseInt32(object _obj)
        {
            // A boxed number is first turned into invariant text, so a double 2.5 becomes "2.5"
            // and then 2, whatever the machine's culture.
            return _obj == null || _obj == DBNull.Value ? 0 : parseInt32(Convert.ToString(_obj, CultureInfo.InvariantCulture));
        }

        public static long parseInt64(string _str)
        {
            if (string.IsNullOrWhiteSpace(_str))
                return 0;
            if (long.TryParse(_str.Trim(), NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out long result))
                return result;
            // Decimal keeps every digit across the whole long range, and Float allows exponents,
            // e.g. "1.5e3" gives 1500.
            if (decimal.TryParse(_str.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out decimal real)
                && real >= long.MinValue && real <= long.MaxValue)
                return (long)real;
            return 0;
        }

        public static long parseInt64(object _obj)
        {
            return _obj == null || _obj == DBNull.Value ? 0 : parseInt64(Convert.ToString(_obj, CultureInfo.InvariantCulture));
        }

        public static double parseDouble(string _str)
        {
            if (string.IsNullOrWhiteSpace(_str))
                return 0;
            // Empty and unparsable input both give 0, so a caller cannot tell a real zero from a
            // failure.
            return double.TryParse(_str.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double result) ? result : 0;
        }

        public static double parseDouble(object _obj)
        {
            return _obj == null || _obj == DBNull.Value ? 0 : parseDouble(Convert.ToString(_obj, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// 날짜 변환, 실패시 DateTime.MinValue
        /// </summary>
        public static DateTime parseDateTime(string _str)
        {
            if (string.IsNullOrWhiteSpace(_str))
                return DateTime.MinValue;
            // Unlike the number parsers, this uses the current culture, so the same text can give
            // different dates under different regional settings.
            return DateTime.TryParse(_str.Trim(), out DateTime result) ? result : DateTime.MinValue;
        }

        public static DateTime parseDateTime(object _obj)
        {
            // A DateTime passes through unchanged; other values go through current-culture text,
            // and null or DBNull give DateTime.MinValue.
            if (_obj is DateTime dt)
                return dt;
            return _obj == null || _obj == DBNull.Value ? DateTime.MinValue : parseDateTime(Convert.ToString(_obj));
        }

        /// <summary>
        /// 입력 문자열에서 제어문자를 없애고 앞뒤 공백을 지운 문자열 (null 은 "")
        /// </summary>
        public static string parseNormalString(object _obj)
        {
            if (_obj == null || _obj == DBNull.Value)
                return "";
            // Control characters are removed wherever they occur, so a tab or line break inside
            // the text joins its neighbours instead of becoming a space.
            return new string(Convert.ToString(_obj).Where(c => !char.IsControl(c)).ToArray()).Trim();
        }

        public static bool isDigit(string _str)
        {
            // char.IsDigit also accepts non-ASCII Unicode digits, unlike getDigitString, which
            // keeps only 0 to 9. Null or empty input is not a digit string.
            return !string.IsNullOrEmpty(_str) && _str.All(char.IsDigit);
        }

        /// <summary>
        /// 숫자만 추출
        /// </summary>
        public static string getDigitString(string _str)
        {
            // e.g. "010-1234-5678" gives "01012345678".
            return _str == null ? "" : new string(_str.Where(c => c >= '0' && c <= '9').ToArray());
        }

        /// <summary>
        /// 문자열 왼쪽에서 최대 _length 글자
        /// </summary>
        public static string TakeLeft(this string _str, int _length)
        {
            if (_str == null)
                return "";
            // When the string is longer than _length, a negative _length makes Substring throw.
            return _str.Length <= _length ? _str : _str.Substring(0, _length);
        }

        public static void ForEach<T>(this IEnumerable<T> _items, Action<T> _action)
        {
            foreach (T item in _items)
                _action(item);
        }

        public static byte[] HexStringToByteArray(string _hex)
        {
            if (string.IsNullOrEmpty(_hex))
                return new byte[0];
            // Only whole pairs are read, so an odd-length string loses its last character, e.g.
            // "0A1" gives one byte, 10. A pair that is not hex makes Convert.ToByte throw.
            byte[] bytes = new byte[_hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(_hex.Substring(i * 2, 2), 16);
            return bytes;
        }
        #endregion

        #region 금액/날짜/전화번호 형식
        /// <summary>
        /// 금액 형식 (12,000)
        /// </summary>
        public static string formatMoney(this int _money)
        {
            // Grouping uses invariant commas, e.g. 1234567 gives "1,234,567" and -3000 gives
            // "-3,000".
            return _money.ToString("#,##0", CultureInfo.InvariantCulture);
        }

        public static string formatMoney(this long _money)
        {
            return _money.ToString("#,##0", CultureInfo.InvariantCulture);
        }

        public static string formatMoney(object _money)
        {
            // Objects go through parseInt64, so 12.9 shows as "12" and DBNull as "0".
            return formatMoney(parseInt64(_money));
        }

        /// <summary>
        /// 금액 형식 문자열("12,000원", "-3,000")을 정수로
        /// </summary>
        public static int formatInt32FromMoneyFormat(string _money)
        {
            if (string.IsNullOrEmpty(_money))
                return 0;
            // All digits are joined and read as one number, so "12,000원" gives 12000, but "1,000 x
            // 2" gives 10002.
            string digits = getDigitString(_money);
            if (digits.Length == 0)
                return 0;
            // More than ten digits overflow int, and parseInt32 then returns 0.
            int value = parseInt32(digits);
            int sign_index = _money.IndexOf('-');
            // The result is negative only when a minus sign comes before the first digit, e.g.
            // "-3,000" gives -3000 while "3,000-" stays 3000.
            return sign_index >= 0 && sign_index < _money.IndexOfAny("0123456789".ToCharArray()) ? -value : value;
        }

        /// <summary>
        /// 전화번호 형식 (02-123-4567, 010-1234-5678, 0505-123-4567, 1588-1234)
        /// </summary>
        public static string formatTelNumber(string _tel)
        {
            // The layout is chosen by digit count. For example, "0212345678" has 10 digits and
            // starts with 02, so it gives "02-1234-5678", while "0311234567" gives "031-123-4567".
            string num = getDigitString(_tel);
            switch (num.Length)
            {
                case 8:
                    return num.Substring(0, 4) + "-" + num.Substring(4);
                case 9:
                    // Nine digits are split only for the 02 area code; any other nine-digit number
                    // comes back as its original text.
                    return num.StartsWith("02") ? num.Substring(0, 2) + "-" + num.Substring(2, 3) + "-" + num.Substring(5) : _tel;
                case 10:
                    return num.StartsWith("02")
                        ? num.Substring(0, 2) + "-" + num.Substring(2, 4) + "-" + num.Substring(6)
                        : num.Substring(0, 3) + "-" + num.Substring(3, 3) + "-" + num.Substring(6);
                case 11:
                    return num.Substring(0, 3) + "-" + num.Substring(3, 4) + "-" + num.Substring(7);
                case 12:
                    // Twelve digits split 4-4-4, e.g. "050512345678" gives "0505-1234-5678".
                    return num.Substring(0, 4) + "-" + num.Substring(4, 4) + "-" + num.Substring(8);
                default:
                    // Any other length, empty input included, returns the original text, or "" for
                    // null.
                    return _tel ?? "";
            }
        }

        /// <summary>
        /// yyyy-MM-dd, _is_min_empty 이면 DateTime.MinValue 는 ""
        /// </summary>
        public static string formatDateTimeYMD(DateTime _dt, bool _is_min_empty)
        {
            if (_is_min_empty && _dt == DateTime.MinValue)
                return "";
            return _dt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// yyyyMMdd 정수 (20160719)
        /// </summary>
        public static int getIntDateYMD(DateTime _dt)
        {
            // e.g. 2016-07-19 gives 2016*10000 + 7*100 + 19 = 20160719, an int that sorts in date
            // order.
            return _dt.Year * 10000 + _dt.Month * 100 + _dt.Day;
        }

        public static string getErrorMessageString(string _where, string _message)
        {
            return string.Format("[{0}] {1}", _where, _message);
        }
        #endregion

        #region DataRow / DataTable
        private static object getDataRowValue(DataRow _dr, string _column)
        {
            // A null row, a row without a table or an unknown column reads as null, the same as
            // DBNull. Each typed reader below then falls back to its empty value instead of
            // throwing.
            if (_dr == null || _dr.Table == null || !_dr.Table.Columns.Contains(_column))
                return null;
            object value = _dr[_column];
            return value == DBNull.Value ? null : value;
        }

        public static string getDataRowString(this DataRow _dr, string _column)
        {
            object value = getDataRowValue(_dr, _column);
            return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static int getDataRowInt32(this DataRow _dr, string _column)
        {
            return parseInt32(getDataRowValue(_dr, _column));
        }

        public static long getDataRowInt64(this DataRow _dr, string _column)
        {
            return parseInt64(getDataRowValue(_dr, _column));
        }

        public static double getDataRowDouble(this DataRow _dr, string _column)
        {
            return parseDouble(getDataRowValue(_dr, _column));
        }

        public static DateTime getDataRowDateTime(this DataRow _dr, string _column)
        {
            return parseDateTime(getDataRowValue(_dr, _column));
        }

        public static bool getDataRowBoolean(this DataRow _dr, string _column)
        {
            object value = getDataRowValue(_dr, _column);
            // A real bool passes through. Otherwise only "1", "true" or "Y" count as true, in any
            // letter case, so "N", "0", "yes" and missing values are false.
            if (value is bool b)
                return b;
            string text = value == null ? "" : Convert.ToString(value).Trim();
            return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase) || text.Equals("Y", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// DataRow 에 값 설정 (컬럼이 없으면 무시, 컬럼 형식으로 변환)
        /// </summary>
        public static void setDataRowData(this DataRow _dr, string _column, object _value)
        {
            // An unknown column is skipped without error, so a misspelled name silently writes
            // nothing.
            if (_dr == null || !_dr.Table.Columns.Contains(_column))
                return;
            Type type = _dr.Table.Columns[_column].DataType;
            // Null becomes DBNull. Enums are stored by number in the column's type, e.g.
            // OrderType.PICKUP gives 1 in an int column or "1" in a string column. Other values
            // become invariant text for a string column, and otherwise go through
            // Convert.ChangeType, which throws when no conversion exists.
            if (_value == null)
                _dr[_column] = DBNull.Value;
            else if (_value is Enum)
                _dr[_column] = Convert.ChangeType(Convert.ToInt64(_value), type, CultureInfo.InvariantCulture);
            else if (type == typeof(string) || type.IsInstanceOfType(_value))
                _dr[_column] = type == typeof(string) ? Convert.ToString(_value, CultureInfo.InvariantCulture) : _value;
            else
                _dr[_column] = Convert.ChangeType(_value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// DataTable 에 컬럼이 없으면 추가
        /// </summary>
        public static void insureTableColumn(ref DataTable _table, string _column, Type _type)
        {
            // A null table is replaced through the ref parameter, so the caller's variable
            // receives the new table.
            if (_table == null)
                _table = new DataTable();
            // An existing column is left as it is, even when its type differs from _type.
            if (!_table.Columns.Contains(_column))
                _table.Columns.Add(_column, _type);
        }

        public static string getJsonString(JObject _json, string _key)
        {
            // A null JObject, a missing key or a JSON null give ""; an object or array comes back
            // as its JSON text.
            JToken token = _json?[_key];
            return token == null || token.Type == JTokenType.Null ? "" : token.ToString();
        }
        #endregion

        #region 다이얼로그 위치
        /// <summary>
        /// _child 를 _parent 의 가운데에 위치
        /// </summary>
        public static void setDlgLocationParentCenter(Form _parent, Form _child)
        {
            if (_child == null)
                return;
            // A missing or minimized parent is replaced by the primary screen's working area,
            // since a minimized form's Bounds do not describe a visible area.
            Rectangle area = _parent != null && _parent.WindowState != FormWindowState.Minimized
                ? _parent.Bounds
                : Screen.PrimaryScreen.WorkingArea;
            _child.StartPosition = FormStartPosition.Manual;
            // For example, a 400-wide child over a parent at Left 100 with Width 1000 gets x = 100
            // + (1000 - 400) / 2 = 400. A child larger than the area is placed left of or above
            // it.
            _child.Location = new Point(area.Left + (area.Width - _child.Width) / 2, area.Top + (area.Height - _child.Height) / 2);
        }

        public static void SetDialogParentCenter(Form _dlg)
        {
            // The dialog's Owner is preferred, then the active form; with neither, the dialog is
            // centered on the screen.
            setDlgLocationParentCenter(_dlg?.Owner ?? Form.ActiveForm, _dlg);
        }
        #endregion
    }
}
