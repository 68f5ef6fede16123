using System.Collections.Generic;
using System.Data;

namespace Masters
{
    /// <summary>
    /// Object-class links (CUSTOM_OBJ_TYPE_CLASS_LINK): the classes whose characteristics an object type carries, for
    /// one organisation (OBJ_TYPE_ID, DOC_ORG_MSTR.ID) as the user list reads them (OBJ_TYPE 20 = users; 0 documents and
    /// 1 tasks, as the report mapping and the checklist rules read them). The field names of the class's characteristics
    /// are kept under the link's object type (FIELD_OBJECT_TYPE, see frmCustomCharMaster.FieldLinks).
    /// </summary>
    public class frmObjectGenelogy : frmPlainMasterList
    {
        public frmObjectGenelogy(string sExplorer, ref Shared.Tools roTools)
            : base(ref roTools, "Object-Class Link", "CUSTOM_OBJ_TYPE_CLASS_LINK", null,
                new PlainField("OBJ_TYPE", "Object Type", PlainField.Kinds.List, true, true, "0=Document;1=Task;20=User"),
                new PlainField("OBJ_TYPE_ID", "Organisation", PlainField.Kinds.List, true, true, "SELECT ID, DESCR FROM DOC_ORG_MSTR ORDER BY DESCR"),
                new PlainField("CLASS_ID", "Class", PlainField.Kinds.List, true, true, "SELECT CLASS_ID, CLASS_NAME FROM CUSTOM_CLASS_MSTR ORDER BY CLASS_NAME"))
        {
            oAfterChange.AddRange(frmCustomCharMaster.FieldLinks);
        }

        protected override string BeforeSave(DataRow oOld, Dictionary<string, object> oValues)
        {
            oValues["FIELD_OBJECT_TYPE"] = oValues["OBJ_TYPE"];
            return null;
        }
    }
}
