using System.Collections.Generic;
using Masters;

namespace CertificationBreakdownStructure
{
    /// <summary>Item classes of the records management (CRMS_ITEM_CLASS_MSTR); a class with records is not removed.</summary>
    public class frmItemClassMaster : frmPlainMasterList
    {
        public frmItemClassMaster(ref Shared.Tools roTools)
            : base(ref roTools, "Item Classification Master", "CRMS_ITEM_CLASS_MSTR", "CLASS_ID",
                new PlainField("CLASS_NAME", "Item Class", PlainField.Kinds.Text, true, true),
                new PlainField("DESCRIPTION", "Description"))
        {
            oInUse.Add(new KeyValuePair<string, string>("SELECT COUNT(*) FROM CRMS_RECORD_MSTR WHERE ITEM_CLASS_ID = $1",
                "Records belong to this item class; it cannot be removed."));
            oRemoveAlso.Add("DELETE FROM CRMS_CLASS_CHAR_LINK WHERE CLASS_ID = $1");
        }
    }
}
