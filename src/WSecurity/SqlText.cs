using System;
using System.Globalization;

namespace WSecurity
{
    /// <summary>Integer lists for the SQL of the WSecurity and Search classes.</summary>
    internal static class SqlText
    {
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
