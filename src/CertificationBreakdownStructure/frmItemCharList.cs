using System.Collections.Generic;
using Masters;

namespace CertificationBreakdownStructure
{
    /// <summary>Item characteristics of the records management (CRMS_ITEM_CHAR_MSTR); one linked to a class is not removed.</summary>
    public class frmItemCharList : frmPlainMasterList
    {
        public frmItemCharList(ref Shared.Tools roTools)
            : base(ref roTools, "Item Characteristic Master", "CRMS_ITEM_CHAR_MSTR", "CHAR_ID",
                new PlainField("CHAR_NAME", "Characteristic", PlainField.Kinds.Text, true, true),
                new PlainField("DATA_TYPE", "Data Type", PlainField.Kinds.List, true, false, "0=Integer;1=Text;2=Decimal;3=Date"),
                new PlainField("IS_MANDATORY", "Mandatory", PlainField.Kinds.Check))
        {
            oInUse.Add(new KeyValuePair<string, string>("SELECT COUNT(*) FROM CRMS_CLASS_CHAR_LINK WHERE CHAR_ID = $1",
                "This characteristic is linked to an item class and cannot be removed."));
        }
    }
}
