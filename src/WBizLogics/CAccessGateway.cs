using System.Collections.Generic;
using System.Data;
using System.Text;

namespace WBizLogics
{
    /// <summary>
    /// Access helpers of the business layer.
    /// </summary>
    public static class CAccessGateway
    {
        /// <summary>
        /// Makes user text safe inside a quoted literal of a DataTable.Select / RowFilter expression:
        /// quotes are doubled and the pattern characters * % [ ] are bracketed, so a search for
        /// "50%" matches that text and not every row starting with "50".
        /// </summary>
        public static string CompileSQL(string sText)
        {
            if (string.IsNullOrEmpty(sText))
                return string.Empty;
            StringBuilder oSB = new StringBuilder(sText.Length + 8);
            foreach (char c in sText)
            {
                switch (c)
                {
                    case '\'': oSB.Append("''"); break;
                    case '*':
                    case '%':
                    case '[':
                    case ']': oSB.Append('[').Append(c).Append(']'); break;
                    default: oSB.Append(c); break;
                }
            }
            return oSB.ToString();
        }

        /// <summary>
        /// The data layer for business objects that are created without one (new CBom(),
        /// new CShapeMaster(), ...): the program's Tools for its configured database and login.
        /// </summary>
        internal static Shared.Tools CreateTools()
        {
            return new Shared.Tools();
        }

        /// <summary>
        /// Runs SELECTs through the data layer, one result table per statement in order; returns 1
        /// or -1 with the error in sErr.
        /// </summary>
        internal static int Select(Shared.Tools oTools, ref DataSet oDs, ref string sErr, params string[] saSql)
        {
            string[] saQuery = new string[saSql.Length];
            for (int i = 0; i < saSql.Length; i++)
                saQuery[i] = "*," + saSql[i];
            oDs = new DataSet();
            return oTools.GetData(oTools.Native, saQuery, ref oDs, ref sErr) == 1 ? 1 : -1;
        }

        /// <summary>Runs the statements through the data layer in one call; returns 1 or -1 with the error in sErr.</summary>
        internal static int Execute(Shared.Tools oTools, ref string sErr, params string[] saSql)
        {
            string[] saOut = new string[saSql.Length];
            return oTools.ExecuteSQL(oTools.Native, saSql, ref saOut, ref sErr) == 1 ? 1 : -1;
        }

        /// <summary>One PostgreSQL statement with its values as parameters $1, $2, ...</summary>
        internal static KeyValuePair<string, object[]> Sql(string sPgSql, params object[] aValues)
        {
            return new KeyValuePair<string, object[]>(sPgSql, aValues);
        }

        /// <summary>Runs one PostgreSQL SELECT with its values as parameters; its rows in table 0 of oDs. 1 or -1 with the error in sErr.</summary>
        internal static int Query(Shared.Tools oTools, ref DataSet oDs, ref string sErr, string sPgSql, params object[] aValues)
        {
            DataTable oRows = null;
            oDs = new DataSet();
            if (oTools.RunParameterised(sPgSql, ref oRows, ref sErr, aValues) != 1)
                return -1;
            oRows.TableName = "Table";
            oDs.Tables.Add(oRows);
            return 1;
        }

        /// <summary>Runs the PostgreSQL statements (with parameters) in one transaction; 1 or -1 with the error in sErr.</summary>
        internal static int Execute(Shared.Tools oTools, ref string sErr, params KeyValuePair<string, object[]>[] aStatements)
        {
            return oTools.ExecuteParameterised(ref sErr, aStatements) == 1 ? 1 : -1;
        }

        /// <summary>A text value as a T-SQL literal: N'...' with quotes doubled, or NULL.</summary>
        internal static string Text(Shared.Tools oTools, object oValue)
        {
            if (oValue == null || oValue == System.DBNull.Value)
                return "NULL";
            return "N'" + oTools.CompileSQL(oValue.ToString()) + "'";
        }

        /// <summary>A text value as a parameter: null for null/DBNull.</summary>
        internal static object TextValue(object oValue)
        {
            return oValue == null || oValue == System.DBNull.Value ? null : oValue.ToString();
        }

        /// <summary>A numeric value as a parameter (decimal, invariant culture), or null when empty.</summary>
        internal static object NumberValue(object oValue)
        {
            if (oValue == null || oValue == System.DBNull.Value || oValue.ToString().Trim() == string.Empty)
                return null;
            return System.Convert.ToDecimal(oValue, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
