using Masters;

namespace CertificationBreakdownStructure
{
    /// <summary>Which item characteristics each item class has (CRMS_CLASS_CHAR_LINK).</summary>
    public class frmCBSClassCharLinkList : frmPlainMasterList
    {
        public frmCBSClassCharLinkList(ref Shared.Tools roTools)
            : base(ref roTools, "Item Classification Characteristic Link Master", "CRMS_CLASS_CHAR_LINK", null,
                new PlainField("CLASS_ID", "Item Class", PlainField.Kinds.List, true, true, "SELECT CLASS_ID, CLASS_NAME FROM CRMS_ITEM_CLASS_MSTR ORDER BY CLASS_NAME"),
                new PlainField("CHAR_ID", "Characteristic", PlainField.Kinds.List, true, true, "SELECT CHAR_ID, CHAR_NAME FROM CRMS_ITEM_CHAR_MSTR ORDER BY CHAR_NAME"))
        {
        }
    }
}
