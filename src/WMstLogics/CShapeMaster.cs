/*
 * Keeps shapes and conversion types in the database through CAccessGateway and one Shared.Tools
 * instance per object. Create and Edit read row 0 of table 0 and check the shape code with
 * CodeInUse. They then write 22 columns with numbered $n parameters built in step with a value
 * list. ValidateFormula collects the row's dimension names and runs FormulaParser over the text,
 * and AddFormula stores the text separately without checking it. The methods return different
 * families of codes (Success/Error, PASSED/lngFAILED, WMSG_*, SUCCESS/ALREADY_EXISTS), so each
 * caller must compare against the codes of the method it calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using WBizLogics;

namespace WMstLogics
{
    /// <summary>
    /// Shapes (SHAPE_MASTER: code, description, up to nine named dimensions with a constant flag
    /// each, unit and a weight/size formula over the dimension names) and conversion types
    /// (CONVERSION_TYPE_MSTR), which refer to shapes.
    /// </summary>
    public class CShapeMaster
    {
        /// <summary>
        /// Ties the loops in Create, Edit and ValidateFormula to the columns DIMENSION1..DIMENSION9
        /// and CONSTANT1..CONSTANT9; the loops run from 1 to this value inclusive.
        /// </summary>
        private const int DIMENSIONS = 9;
        private Shared.Tools oTools = CAccessGateway.CreateTools();

        /// <summary>All shapes (SHAPE_MASTER columns and UOM, the unit's name) into table 0 of oDs, by code.</summary>
        public CEnum.ReturnCodes GetShapeDetails(ref DataSet oDs, ref string sErr)
        {
            // The left join keeps shapes whose UOM_CODE has no row in UOM_MSTR; UOM is then null
            // for them.
            return Result(CAccessGateway.Select(oTools, ref oDs, ref sErr, "SELECT S.*, U.UOM FROM SHAPE_MASTER S LEFT OUTER JOIN UOM_MSTR U ON U.UOM_CODE = S.UOM_CODE ORDER BY S.SHAPE_CODE"));
        }

        /// <summary>Saves row 0 of table 0 as a new shape; sets SHAPE_ID in the row and in iShapeID. A code in use fails.</summary>
        public CEnum.ReturnCodes Create(ref DataSet oDs, ref int iShapeID, ref string sErr)
        {
            DataRow oRow = oDs.Tables[0].Rows[0];
            // Passing -1 as the id to exclude means any shape with the same code, compared
            // case-insensitively, counts as a clash.
            if (CodeInUse(oRow, -1, ref sErr))
                return CEnum.ReturnCodes.lngFAILED;
            int iID = -1;
            // The new id comes from the NEXT_SHAPE_ID counter in SYS_COUNTERS; any result other
            // than 1 stops before anything is written.
            if (oTools.GetNextID("NEXT_SHAPE_ID", "SYS_COUNTERS", ref iID, ref sErr) != 1)
                return CEnum.ReturnCodes.lngFAILED;
            List<string> oCols = new List<string> { "SHAPE_ID", "SHAPE_CODE", "SHAPE_DESC", "UOM_CODE" };
            // Values line up with oCols index by index, so oCols[k] gets parameter $(k+1); after
            // the loop both lists hold 22 entries.
            List<object> oValues = new List<object> { iID, Col(oRow, "SHAPE_CODE"), Col(oRow, "SHAPE_DESC"), Col(oRow, "UOM_CODE") };
            for (int i = 1; i <= DIMENSIONS; i++)
            {
                oCols.Add("DIMENSION" + i);
                oValues.Add(Col(oRow, "DIMENSION" + i));
                oCols.Add("CONSTANT" + i);
                // A missing or null CONSTANT column reaches Flag as an empty string and is stored
                // as 0.
                oValues.Add(Flag(Col(oRow, "CONSTANT" + i)));
            }
            // The placeholders come from each value's index: index 0 gives $1 and index 21 gives
            // $22, so the column list and the parameter list stay the same length.
            if (CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("INSERT INTO SHAPE_MASTER(" + string.Join(", ", oCols) + ") VALUES ("
                + string.Join(", ", oValues.Select((v, i) => "$" + (i + 1))) + ")", oValues.ToArray())) != 1)
                return CEnum.ReturnCodes.lngFAILED;
            // The row gets the id written to the table, and AcceptChanges then clears the change
            // state of the whole DataSet, not just this row.
            oRow["SHAPE_ID"] = iID;
            oDs.AcceptChanges();
            iShapeID = iID;
            // sErr carries the success message as well as errors.
            sErr = "The shape " + Col(oRow, "SHAPE_CODE") + " is saved.";
            return CEnum.ReturnCodes.PASSED;
        }

        /// <summary>Saves row 0 of table 0 over shape SHAPE_ID. A code in use by another shape fails.</summary>
        public CEnum.ReturnCodes Edit(ref DataSet oDs, ref string sErr)
        {
            DataRow oRow = oDs.Tables[0].Rows[0];
            int iID = oTools.ConvertToInt(Col(oRow, "SHAPE_ID"));
            if (CodeInUse(oRow, iID, ref sErr))
                return CEnum.ReturnCodes.lngFAILED;
            // $1 is reserved for SHAPE_ID in the WHERE clause, so the value list starts with iID
            // and the fixed columns take $2..$4.
            StringBuilder oSql = new StringBuilder("UPDATE SHAPE_MASTER SET SHAPE_CODE = $2, SHAPE_DESC = $3, UOM_CODE = $4");
            List<object> oValues = new List<object> { iID, Col(oRow, "SHAPE_CODE"), Col(oRow, "SHAPE_DESC"), Col(oRow, "UOM_CODE") };
            for (int i = 1; i <= DIMENSIONS; i++)
            {
                oValues.Add(Col(oRow, "DIMENSION" + i));
                oValues.Add(Flag(Col(oRow, "CONSTANT" + i)));
                // After the two values are added, Count-1 and Count are their placeholder numbers;
                // for i = 1 the count is 6, giving DIMENSION1 = $5 and CONSTANT1 = $6, and for i =
                // 9 it gives $21 and $22.
                oSql.Append(", DIMENSION" + i + " = $" + (oValues.Count - 1) + ", CONSTANT" + i + " = $" + oValues.Count);
            }
            if (CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql(oSql.Append(" WHERE SHAPE_ID = $1").ToString(), oValues.ToArray())) != 1)
                return CEnum.ReturnCodes.lngFAILED;
            oDs.AcceptChanges();
            sErr = "The shape " + Col(oRow, "SHAPE_CODE") + " is saved.";
            return CEnum.ReturnCodes.PASSED;
        }

        /// <summary>Deletes a shape; one used by a conversion type is refused (Error with the reason).</summary>
        public CEnum.ReturnCodes Delete(int iShapeID, ref string sErr)
        {
            bool bUsed = false;
            // A failed lookup and a shape that is in use both give Error; only sErr tells them
            // apart.
            if (IsShapeUsed(iShapeID, ref bUsed, ref sErr) != CEnum.ReturnCodes.PASSED)
                return CEnum.ReturnCodes.Error;
            if (bUsed)
            {
                sErr = "The shape is used by a conversion type and cannot be deleted.";
                return CEnum.ReturnCodes.Error;
            }
            return CAccessGateway.Execute(oTools, ref sErr, "DELETE FROM SHAPE_MASTER WHERE SHAPE_ID = " + iShapeID.ToString()) == 1
                ? CEnum.ReturnCodes.Success : CEnum.ReturnCodes.Error;
        }

        /// <summary>Whether a conversion type refers to the shape.</summary>
        public CEnum.ReturnCodes IsShapeUsed(int iShapeID, ref bool bIsUsed, ref string sErr)
        {
            DataSet oDs = null;
            if (CAccessGateway.Select(oTools, ref oDs, ref sErr, "SELECT COUNT(*) AS CNT FROM CONVERSION_TYPE_MSTR WHERE SHAPE_ID = " + iShapeID.ToString()) != 1)
                return CEnum.ReturnCodes.FAILED;
            // COUNT(*) is read through its text form and ConvertToInt.
            bIsUsed = oTools.ConvertToInt(oDs.Tables[0].Rows[0]["CNT"].ToString()) > 0;
            return CEnum.ReturnCodes.PASSED;
        }

        /// <summary>
        /// Checks that sFormula is an arithmetic expression (+ - * / ^, brackets, numbers) over the
        /// dimension names in row 0 of table 0 (DIMENSION1..9).
        /// </summary>
        public CEnum.ReturnCodes ValidateFormula(DataSet oDs, string sFormula)
        {
            // A missing table, a missing row, or an empty or blank formula fails before any
            // parsing.
            if (oDs == null || oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0 || string.IsNullOrWhiteSpace(sFormula))
                return CEnum.ReturnCodes.FAILED;
            HashSet<string> oNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // Only non-empty dimension names join the set; Col trims them, and the set compares
            // names without regard to case.
            for (int i = 1; i <= DIMENSIONS; i++)
                if (Col(oDs.Tables[0].Rows[0], "DIMENSION" + i).Length > 0)
                    oNames.Add(Col(oDs.Tables[0].Rows[0], "DIMENSION" + i));
            // A new parser is built for each call because it keeps its read position in a field.
            return new FormulaParser(sFormula, oNames).IsValid() ? CEnum.ReturnCodes.PASSED : CEnum.ReturnCodes.FAILED;
        }

        /// <summary>Stores the formula of the shape; sFormula returns it as stored (blanks removed).</summary>
        public CEnum.ReturnCodes AddFormula(int iShapeID, ref string sFormula, ref string sErr)
        {
            // Every whitespace character is removed, so "L * W" is stored as "L*W"; a null formula
            // is stored as an empty string, not NULL.
            string sStored = new string((sFormula ?? string.Empty).Where(c => !char.IsWhiteSpace(c)).ToArray());
            if (CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("UPDATE SHAPE_MASTER SET FORMULA = $1 WHERE SHAPE_ID = $2", sStored, iShapeID)) != 1)
                return CEnum.ReturnCodes.FAILED;
            // sFormula is rewritten only after the update succeeds.
            sFormula = sStored;
            sErr = "The formula is saved.";
            return CEnum.ReturnCodes.PASSED;
        }

        /// <summary>Removes the formula of the shape.</summary>
        public CEnum.ReturnCodes DeleteFormula(int iShapeID, ref string sErr)
        {
            if (CAccessGateway.Execute(oTools, ref sErr, "UPDATE SHAPE_MASTER SET FORMULA = NULL WHERE SHAPE_ID = " + iShapeID.ToString()) != 1)
                return CEnum.ReturnCodes.FAILED;
            sErr = "The formula is removed.";
            return CEnum.ReturnCodes.PASSED;
        }

        /// <summary>All conversion types (CON_ID, CON_TYPE, CON_UOM, CON_FORMULA, SHAPE_ID, SHAPE_CODE, INPUT_UOM: the shape's unit) into table 0 of oDs, keyed by CON_ID.</summary>
        public CEnum.ReturnCodes GetConversionTypes(ref DataSet oDs, ref string sErr)
        {
            if (CAccessGateway.Select(oTools, ref oDs, ref sErr, "SELECT C.CON_ID, C.CON_TYPE, C.CON_UOM, C.CON_FORMULA, C.SHAPE_ID, S.SHAPE_CODE, U.UOM AS INPUT_UOM"
                + " FROM CONVERSION_TYPE_MSTR C LEFT OUTER JOIN SHAPE_MASTER S ON S.SHAPE_ID = C.SHAPE_ID"
                + " LEFT OUTER JOIN UOM_MSTR U ON U.UOM_CODE = S.UOM_CODE ORDER BY C.CON_TYPE") != 1)
                return CEnum.ReturnCodes.WMSG_FAILURE;
            // The list finds the row of a conversion type by its id (Rows.Find) and merges edits by it.
            oDs.Tables[0].PrimaryKey = new[] { oDs.Tables[0].Columns["CON_ID"] };
            return CEnum.ReturnCodes.WMSG_SUCCESS_DB_MSTR;
        }

        /// <summary>
        /// Saves row 0 of table 0 (CON_TYPE, CON_UOM, CON_FORMULA, SHAPE_ID): a new conversion type
        /// when CON_ID is 0 (the new id is put in the row), else over that one. A type name in use
        /// for the same shape fails with ALREADY_EXISTS.
        /// </summary>
        public CEnum.ReturnCodes SaveConversionType(ref DataSet oDs, ref string sErr)
        {
            DataRow oRow = oDs.Tables[0].Rows[0];
            // A CON_ID of 0, or one that ConvertToInt turns into 0, takes the insert path below;
            // only ids above 0 update.
            int iID = oTools.ConvertToInt(Col(oRow, "CON_ID"));
            int iShape = oTools.ConvertToInt(Col(oRow, "SHAPE_ID"));
            string sType = Col(oRow, "CON_TYPE");
            DataSet oDsCount = null;
            // Type names clash only within the same shape, compared case-insensitively; the row's
            // own CON_ID is excluded so that an update can keep its name.
            if (CAccessGateway.Query(oTools, ref oDsCount, ref sErr, "SELECT COUNT(*) AS CNT FROM CONVERSION_TYPE_MSTR WHERE UPPER(CON_TYPE) = UPPER($1)"
                + " AND SHAPE_ID = $2 AND CON_ID <> $3", sType, iShape, iID) != 1)
                return CEnum.ReturnCodes.FAILED;
            if (oTools.ConvertToInt(oDsCount.Tables[0].Rows[0]["CNT"].ToString()) > 0)
            {
                sErr = "The conversion type " + Col(oRow, "CON_TYPE") + " exists already for this shape.";
                return CEnum.ReturnCodes.ALREADY_EXISTS;
            }
            // The update path returns here and writes nothing back into the row.
            if (iID > 0)
                return CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("UPDATE CONVERSION_TYPE_MSTR SET CON_TYPE = $1, CON_UOM = $2, CON_FORMULA = $3, SHAPE_ID = $4 WHERE CON_ID = $5",
                    sType, Col(oRow, "CON_UOM"), Col(oRow, "CON_FORMULA"), iShape, iID)) == 1
                    ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
            // GetNextID overwrites iID through ref, replacing the 0 it held.
            if (oTools.GetNextID("NEXT_CON_ID", "SYS_COUNTERS", ref iID, ref sErr) != 1)
                return CEnum.ReturnCodes.FAILED;
            if (CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("INSERT INTO CONVERSION_TYPE_MSTR(CON_ID, CON_TYPE, CON_UOM, CON_FORMULA, SHAPE_ID) VALUES ($1, $2, $3, $4, $5)",
                iID, sType, Col(oRow, "CON_UOM"), Col(oRow, "CON_FORMULA"), iShape)) != 1)
                return CEnum.ReturnCodes.FAILED;
            // Unlike Create, no AcceptChanges follows, so the row keeps its change state.
            oRow["CON_ID"] = iID;
            return CEnum.ReturnCodes.SUCCESS;
        }

        /// <summary>Deletes conversion type iConversionID.</summary>
        public CEnum.ReturnCodes DeleteConversionType(int iConversionID, ref string sErr)
        {
            return CAccessGateway.Execute(oTools, ref sErr, "DELETE FROM CONVERSION_TYPE_MSTR WHERE CON_ID = " + iConversionID.ToString()) == 1
                ? CEnum.ReturnCodes.WMSG_SUCCESS_DB_MSTR : CEnum.ReturnCodes.WMSG_FAILURE;
        }

        /// <summary>
        /// Returns true when the count query fails as well as on a clash, so callers refuse the
        /// save either way; sErr then holds the query error instead of the clash message.
        /// </summary>
        private bool CodeInUse(DataRow oRow, int iExceptID, ref string sErr)
        {
            DataSet oDs = null;
            if (CAccessGateway.Query(oTools, ref oDs, ref sErr, "SELECT COUNT(*) AS CNT FROM SHAPE_MASTER WHERE UPPER(SHAPE_CODE) = UPPER($1) AND SHAPE_ID <> $2",
                Col(oRow, "SHAPE_CODE"), iExceptID) != 1)
                return true;
            if (oTools.ConvertToInt(oDs.Tables[0].Rows[0]["CNT"].ToString()) == 0)
                return false;
            sErr = "The shape code " + Col(oRow, "SHAPE_CODE") + " exists already.";
            return true;
        }

        private static string Col(DataRow oRow, string sColumn)
        {
            // A missing column or a DBNull value gives an empty string; anything else is its
            // trimmed text.
            return oRow.Table.Columns.Contains(sColumn) && oRow[sColumn] != DBNull.Value ? oRow[sColumn].ToString().Trim() : string.Empty;
        }

        private static int Flag(string sValue)
        {
            // Only "1" and "True" in any case give 1; values such as "Yes" or "-1" give 0.
            return sValue == "1" || sValue.Equals("True", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
        }

        private static CEnum.ReturnCodes Result(int iRet)
        {
            // Maps the gateway's 1 to Success and every other value to Error.
            return iRet == 1 ? CEnum.ReturnCodes.Success : CEnum.ReturnCodes.Error;
        }

        /// <summary>
        /// Checks the syntax of a formula: expr = term {(+|-) term}; term = factor {(*|/) factor};
        /// factor = (+|-) factor | primary [^ factor]; primary = number | name | ( expr ).
        /// </summary>
        private class FormulaParser
        {
            private readonly string sText;
            private readonly HashSet<string> oNames;
            /// <summary>
            /// A shared cursor into sText; every parse method reads and advances it, so calls must
            /// follow the grammar's order.
            /// </summary>
            private int iPos;

            internal FormulaParser(string sFormula, HashSet<string> oDimensionNames)
            {
                sText = sFormula;
                oNames = oDimensionNames;
            }

            internal bool IsValid()
            {
                iPos = 0;
                // Peek returning '\0' means all of the text was consumed; "L)" parses L and then
                // fails here.
                return Expr() && Peek() == '\0';
            }

            private char Peek()
            {
                // Skipping whitespace moves iPos past it, so spaces may appear between any two
                // tokens; the returned character itself is not consumed.
                while (iPos < sText.Length && char.IsWhiteSpace(sText[iPos]))
                    iPos++;
                return iPos < sText.Length ? sText[iPos] : '\0';
            }

            private bool Expr()
            {
                if (!Term())
                    return false;
                // The loop makes + and - chains left-associative, so "L+W-2" is read as (L+W)-2.
                while (Peek() == '+' || Peek() == '-')
                {
                    iPos++;
                    if (!Term())
                        return false;
                }
                return true;
            }

            private bool Term()
            {
                if (!Factor())
                    return false;
                while (Peek() == '*' || Peek() == '/')
                {
                    iPos++;
                    if (!Factor())
                        return false;
                }
                return true;
            }

            private bool Factor()
            {
                // A sign recurses into Factor, so "--L" and "-(L)" are accepted.
                if (Peek() == '+' || Peek() == '-')
                {
                    iPos++;
                    return Factor();
                }
                if (!Primary())
                    return false;
                // Recursing into Factor after ^ makes powers right-associative and allows a signed
                // exponent: "L^2^3" is read as L^(2^3), and "L^-2" is valid.
                if (Peek() == '^')
                {
                    iPos++;
                    return Factor();
                }
                return true;
            }

            private bool Primary()
            {
                char c = Peek();
                if (c == '(')
                {
                    iPos++;
                    // An unclosed bracket such as "(L" fails because Peek finds '\0' rather than
                    // ')'.
                    if (!Expr() || Peek() != ')')
                        return false;
                    iPos++;
                    return true;
                }
                int iStart = iPos;
                // Digits and dots are taken greedily, and TryParse then decides: ".5" is accepted,
                // while "1.2.3" and "." are rejected; the invariant culture makes '.' the only
                // decimal separator.
                if (char.IsDigit(c) || c == '.')
                {
                    while (iPos < sText.Length && (char.IsDigit(sText[iPos]) || sText[iPos] == '.'))
                        iPos++;
                    decimal dValue;
                    return decimal.TryParse(sText.Substring(iStart, iPos - iStart), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out dValue);
                }
                // A name is a letter or '_' followed by letters, digits or '_'. "2L" splits into 2
                // and L, and IsValid then rejects it at L, so implicit multiplication is not
                // allowed.
                if (char.IsLetter(c) || c == '_')
                {
                    while (iPos < sText.Length && (char.IsLetterOrDigit(sText[iPos]) || sText[iPos] == '_'))
                        iPos++;
                    return oNames.Contains(sText.Substring(iStart, iPos - iStart));
                }
                // Any other character, such as '%' or ',', makes the formula invalid.
                return false;
            }
        }
    }
}
