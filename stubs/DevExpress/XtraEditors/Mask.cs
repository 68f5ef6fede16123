// Stand-in for DevExpress XtraEditors.Mask (input masks of text editors): written from the callers in src/.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric,
        RegEx,
        DateTime
    }

    public enum AutoCompleteType
    {
        Default,
        None,
        Strong,
        Optimistic
    }

    /// <summary>
    /// The mask of a text editor. Numeric masks are .NET custom formats ("###.##": at most three integer and two
    /// fraction digits), RegEx masks a regular expression the whole text must match, DateTime masks a date format.
    /// </summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public AutoCompleteType AutoComplete { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;

        /// <summary>Whether text typed into the editor may become its value.</summary>
        public bool IsValid(string text)
        {
            if (string.IsNullOrEmpty(text))
                return IgnoreMaskBlank || MaskType == MaskType.None;
            if (string.IsNullOrEmpty(EditMask))
                return true;
            switch (MaskType)
            {
                case MaskType.RegEx:
                    return Regex.IsMatch(text, "^(?:" + EditMask + ")$");
                case MaskType.Numeric:
                    return IsValidNumber(text);
                case MaskType.DateTime:
                    DateTime date;
                    return DateTime.TryParseExact(text, EditMask, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                        || DateTime.TryParse(text, out date);
                default:
                    return true;
            }
        }

        /// <summary>Digits allowed before and after the decimal point by a numeric mask; -1 when unlimited.</summary>
        internal void GetNumericLimits(out int integerDigits, out int fractionDigits)
        {
            integerDigits = -1;
            fractionDigits = -1;
            if (string.IsNullOrEmpty(EditMask) || EditMask.IndexOfAny(new[] { '#', '0' }) < 0)
                return;
            string mask = EditMask.Split(';')[0];
            int point = mask.IndexOf('.');
            string integerPart = point < 0 ? mask : mask.Substring(0, point);
            string fractionPart = point < 0 ? string.Empty : mask.Substring(point + 1);
            integerDigits = CountDigits(integerPart);
            fractionDigits = CountDigits(fractionPart);
        }

        private bool IsValidNumber(string text)
        {
            decimal number;
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                return false;
            int integerDigits, fractionDigits;
            GetNumericLimits(out integerDigits, out fractionDigits);
            if (integerDigits < 0)
                return true;
            string digits = Math.Abs(number).ToString(CultureInfo.InvariantCulture);
            int point = digits.IndexOf('.');
            int integerCount = (point < 0 ? digits : digits.Substring(0, point)).TrimStart('0').Length;
            int fractionCount = point < 0 ? 0 : digits.Substring(point + 1).TrimEnd('0').Length;
            return integerCount <= Math.Max(integerDigits, 1) && fractionCount <= fractionDigits;
        }

        private static int CountDigits(string part)
        {
            int count = 0;
            foreach (char c in part)
                if (c == '#' || c == '0')
                    count++;
            return count;
        }
    }
}
