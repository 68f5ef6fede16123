using System;
using System.Collections.Generic;
using System.Data;
using Masters;

namespace NumberGenerator
{
    /// <summary>
    /// Number blocks (NUMBER_BLOCK_MSTR): a named range of numbers (start to end) that numbering templates draw from;
    /// the next number starts at the start. A block used by a template is not removed.
    /// </summary>
    public class frmBlockMaster : frmPlainMasterList
    {
        public frmBlockMaster(string sExplorer, ref Shared.Tools roTools)
            : base(ref roTools, "Block Master", "NUMBER_BLOCK_MSTR", "BLOCK_ID",
                new PlainField("BLOCK_CODE", "Block Code", PlainField.Kinds.Text, true, true),
                new PlainField("DESCRIPTION", "Description"),
                new PlainField("START_NO", "Start Number", PlainField.Kinds.Number, true),
                new PlainField("END_NO", "End Number", PlainField.Kinds.Number, true))
        {
            oInUse.Add(new KeyValuePair<string, string>("SELECT COUNT(*) FROM NUMBER_TEMPLATE_MSTR WHERE BLOCK_ID = $1",
                "This block is used by a numbering template and cannot be removed."));
        }

        protected override string BeforeSave(DataRow oOld, Dictionary<string, object> oValues)
        {
            int iStart = Convert.ToInt32(oValues["START_NO"]);
            int iEnd = Convert.ToInt32(oValues["END_NO"]);
            if (iStart < 0 || iEnd < iStart)
                return "The end number must not be below the start number.";
            int iNext = oOld == null || oOld["NEXT_NO"] == DBNull.Value ? iStart : Math.Max(Convert.ToInt32(oOld["NEXT_NO"]), iStart);
            if (iNext > iEnd + 1)
                return "Numbers up to " + (iNext - 1) + " of this block are already given out.";
            oValues["NEXT_NO"] = iNext;
            return null;
        }
    }
}
