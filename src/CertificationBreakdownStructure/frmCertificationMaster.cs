using System.Collections.Generic;
using Masters;

namespace CertificationBreakdownStructure
{
    /// <summary>Records of the records management (CRMS_RECORD_MSTR): a record code, its description and item class.</summary>
    public class frmCertificationMaster : frmPlainMasterList
    {
        public frmCertificationMaster(ref Shared.Tools roTools)
            : base(ref roTools, "Record Master", "CRMS_RECORD_MSTR", "RECORD_ID",
                new PlainField("RECORD_CODE", "Record Code", PlainField.Kinds.Text, true, true),
                new PlainField("DESCRIPTION", "Description", PlainField.Kinds.Text, true),
                new PlainField("ITEM_CLASS_ID", "Item Class", PlainField.Kinds.List, false, false, "SELECT CLASS_ID, CLASS_NAME FROM CRMS_ITEM_CLASS_MSTR ORDER BY CLASS_NAME"))
        {
        }
    }
}
