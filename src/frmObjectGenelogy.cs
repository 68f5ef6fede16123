using System.Collections.Generic;
using System.Data;

namespace Masters
{
    /// <summary>
    /// Object-class links (CUSTOM_OBJ_TYPE_CLASS_LINK): the classes whose characteristics an object type carries, for
    /// one organisation (OBJ_TYPE_ID, DOC_ORG_MSTR.ID) of users (OBJ_TYPE 20) as the user list reads them, or one leaf
    /// genealogy level documents (0) or tasks (1) are filed under (OBJ_TYPE_ID, GENEALOGY.GENO_KEY with a DP_LEVEL_DOC or
    /// DP_LEVEL_TASK row) as the checklist rules read them (the report mapping reads the object type alone). The field
    /// names of the class's characteristics are kept under the link's object type (FIELD_OBJECT_TYPE, see
    /// frmCustomCharMaster.FieldLinks).
    /// </summary>
    public class frmObjectGenelogy : frmPlainMasterList
    {
        public frmObjectGenelogy(string sExplorer, ref Shared.Tools roTools)
            : base(ref roTools, "Object-Class Link", "CUSTOM_OBJ_TYPE_CLASS_LINK", null,
                new PlainField("OBJ_TYPE", "Object Type", PlainField.Kinds.List, true, true, "0=Document;1=Task;20=User"),
                new PlainField("OBJ_TYPE_ID", "Organisation / Level", PlainField.Kinds.List, true, true,
                    "SELECT ID, DESCR FROM DOC_ORG_MSTR WHERE $1 = 20 UNION ALL SELECT GENO_KEY, GENEALOGY_STRING FROM GENEALOGY G WHERE GENO_KEY IN"
                    + " (SELECT GENO_KEY FROM DP_LEVEL_DOC WHERE $1 = 0 UNION SELECT GENO_KEY FROM DP_LEVEL_TASK WHERE $1 = 1)"
                    + " AND NOT EXISTS (SELECT 1 FROM GENEALOGY C WHERE C.PARENT_GENO_KEY = G.GENO_KEY) ORDER BY 2") { DependsOn = "OBJ_TYPE" },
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
