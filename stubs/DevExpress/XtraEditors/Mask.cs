// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Mask): the mask settings of a text editor. Only the
// Numeric mask acts (TextEdit keeps digits and what the EditMask format shows, and formats the value with it).
using System;
using System.Globalization;
using System.Text;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public partial class MaskProperties
    {
        private string m_editMask = "";
        private MaskType m_maskType = MaskType.None;
        private bool m_useMaskAsDisplayFormat;

        internal event EventHandler Changed;

        public string EditMask { get => m_editMask; set { m_editMask = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public MaskType MaskType { get => m_maskType; set { m_maskType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool UseMaskAsDisplayFormat { get => m_useMaskAsDisplayFormat; set { m_useMaskAsDisplayFormat = value; Changed?.Invoke(this, EventArgs.Empty); } }

        internal bool IsNumeric => m_maskType == MaskType.Numeric;

        /// <summary>The number formatted with the EditMask (a .NET numeric format such as "###,###,##0", "c", "N00").</summary>
        internal string FormatNumber(decimal value)
        {
            string text;
            try
            {
                text = string.IsNullOrEmpty(m_editMask) ? value.ToString(CultureInfo.CurrentCulture) : value.ToString(m_editMask, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                text = value.ToString(CultureInfo.CurrentCulture);
            }
            bool hasDigit = false;
            foreach (char c in text)
                hasDigit |= char.IsDigit(c);
            return hasDigit ? text : value.ToString("0", CultureInfo.CurrentCulture);
        }

        /// <summary>Characters a numeric mask lets through: digits, '-' and whatever the mask's format writes.</summary>
        internal bool IsAllowedNumericChar(char c) => IsAllowedNumericChar(c, NumericSample());

        private static bool IsAllowedNumericChar(char c, string sample) => char.IsDigit(c) || c == '-' || sample.IndexOf(c) >= 0;

        /// <summary>Two sample numbers (negative and positive) as the mask's format writes them.</summary>
        private string NumericSample() => FormatNumber(-1234567.891m) + FormatNumber(1234567.891m);

        internal string SanitizeNumeric(string text)
        {
            string sample = NumericSample();
            var sb = new StringBuilder(text.Length);
            foreach (char c in text)
                if (IsAllowedNumericChar(c, sample))
                    sb.Append(c);
            return sb.ToString();
        }

        /// <summary>Reads a number out of text a numeric mask shows (separators and symbols are skipped); null if none.</summary>
        internal static decimal? ParseNumber(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            var nf = CultureInfo.CurrentCulture.NumberFormat;
            var sb = new StringBuilder();
            bool negative = false, seenDecimal = false;
            foreach (char c in text)
            {
                if (char.IsDigit(c))
                    sb.Append(c);
                else if (c == '-' || c == '(')
                    negative = true;
                else if (!seenDecimal && nf.NumberDecimalSeparator.IndexOf(c) >= 0 && nf.NumberGroupSeparator.IndexOf(c) < 0)
                {
                    seenDecimal = true;
                    sb.Append('.');
                }
            }
            if (sb.Length == 0 || sb.ToString() == ".")
                return null;
            if (!decimal.TryParse(sb.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal number))
                return null;
            return negative ? -number : number;
        }
    }
}
