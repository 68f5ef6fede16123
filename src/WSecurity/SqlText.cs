using System;
using System.Globalization;

namespace WSecurity
{
    /// <summary>
    /// Puts values into the SQL written by the WSecurity and Search classes. The data layer takes
    /// SQL text only, so each value goes in as a literal: text through Tools.CompileSQL inside
    /// N'...', numbers in invariant form, null as NULL. Placeholders are {0}, {1}, ...
    /// </summary>
    internal static class SqlText
    {
        internal static string Bind(Shared.Tools oTools, string sSql, params object[] oValues)
        {
            object[] sLiterals = new object[oValues.Length];
            for (int i = 0; i < oValues.Length; i++)
            {
                object oValue = oValues[i];
                if (oValue == null || oValue is DBNull)
                    sLiterals[i] = "NULL";
                else if (oValue is string)
                    sLiterals[i] = "N'" + oTools.CompileSQL((string)oValue) + "'";
                else if (oValue is bool)
                    sLiterals[i] = ((bool)oValue) ? "1" : "0";
                else if (oValue is Enum)
                    sLiterals[i] = Convert.ToInt64(oValue).ToString(CultureInfo.InvariantCulture);
                else if (oValue is int || oValue is long || oValue is short || oValue is decimal || oValue is double)
                    sLiterals[i] = Convert.ToString(oValue, CultureInfo.InvariantCulture);
                else
                    throw new ArgumentException("Unsupported SQL value type " + oValue.GetType().Name);
            }
            return string.Format(CultureInfo.InvariantCulture, sSql, sLiterals);
        }

        /// <summary>The integers of text such as "3,5" or "'3','5'" (others left out), for a parameter compared with = ANY($n).</summary>
        internal static int[] IntArray(string sValues)
        {
            System.Collections.Generic.List<int> oItems = new System.Collections.Generic.List<int>();
            foreach (string sItem in (sValues ?? string.Empty).Split(','))
            {
                int iValue;
                if (int.TryParse(sItem.Trim().Trim('\'').Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue))
                    oItems.Add(iValue);
            }
            return oItems.ToArray();
        }

        /// <summary>
        /// A comma list of integers for an IN (...) list, from text such as "3,5" or "'3','5'".
        /// Items that are not integers are left out; an empty result gives "NULL" so that the
        /// list matches nothing.
        /// </summary>
        internal static string IntList(string sValues)
        {
            System.Collections.Generic.List<string> oItems = new System.Collections.Generic.List<string>();
            foreach (string sItem in (sValues ?? string.Empty).Split(','))
            {
                long lValue;
                if (long.TryParse(sItem.Trim().Trim('\'').Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue))
                    oItems.Add(lValue.ToString(CultureInfo.InvariantCulture));
            }
            return oItems.Count == 0 ? "NULL" : string.Join(",", oItems.ToArray());
        }
    }
}
