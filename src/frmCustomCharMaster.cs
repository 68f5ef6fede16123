using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Characteristics (CUSTOM_CHAR_MSTR): name, value column, data type (0 integer, 1 text, 2 decimal, 3 date), size,
    /// default, mandatory and whether values come from a list (LOV_TYPE 1); "List of Values" keeps that list.
    /// A characteristic linked to a class is not removed. Integers, texts and decimals have a size (digits or
    /// characters), decimals also a decimal size below it (the readers convert both to numbers); the values are kept
    /// in value table 1 (TABLE_ID), a column named by the field name.
    /// </summary>
    public class frmCustomCharMaster : frmPlainMasterList
    {
        protected ToolStripButton btnLOV;

        public frmCustomCharMaster(string sExplorer, ref Shared.Tools roTools)
            : base(ref roTools, "Characteristics", "CUSTOM_CHAR_MSTR", "CHAR_ID",
                new PlainField("CHAR_NAME", "Characteristic", PlainField.Kinds.Text, true, true),
                new PlainField("FIELD_NAME", "Field Name", PlainField.Kinds.Text, true, true),
                new PlainField("DATA_TYPE", "Data Type", PlainField.Kinds.List, true, false, "0=Integer;1=Text;2=Decimal;3=Date"),
                new PlainField("FIELD_SIZE", "Size", PlainField.Kinds.Number),
                new PlainField("DECIMAL_SIZE", "Decimal Size", PlainField.Kinds.Number),
                new PlainField("DEFAULT_VALUE", "Default Value"),
                new PlainField("IS_MANDATORY", "Mandatory", PlainField.Kinds.Check),
                new PlainField("LOV_TYPE", "List of Values", PlainField.Kinds.Check))
        {
            oInUse.Add(new System.Collections.Generic.KeyValuePair<string, string>(
                "SELECT COUNT(*) FROM CUSTOM_CLASS_CHAR_MSTR WHERE CHAR_ID = $1", "This characteristic is linked to a class and cannot be removed."));
            oRemoveAlso.Add("DELETE FROM CUSTOM_LOV_MSTR WHERE CHAR_ID = $1");
            oRemoveAlso.Add("DELETE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE CHAR_ID = $1");
            oAfterChange.AddRange(FieldLinks);
            btnLOV = new ToolStripButton("List of Values") { Name = "btnLOV" };
            btnLOV.Click += new EventHandler(btnLOV_Click);
            tsMain.Items.Insert(3, btnLOV);
        }

        /// <summary>
        /// Keeps the field names by object type (CUSTOM_OBJECT_TYPE_CHAR_LINK), where the users list, the report
        /// mapping, the checklist rules and the dependencies read them: one row per characteristic and object type its
        /// classes are linked to (CUSTOM_OBJ_TYPE_CLASS_LINK.FIELD_OBJECT_TYPE), with the characteristic's field name.
        /// A user characteristic (object type 20) gets its value column in CUSTOM_USER_CHAR_DETAILS, which the users
        /// list reads. Run with every save and remove of characteristics, class-characteristic and object-class links.
        /// </summary>
        public static readonly string[] FieldLinks =
        {
            "DELETE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK COT WHERE NOT EXISTS (SELECT 1 FROM CUSTOM_CLASS_CHAR_MSTR CCM"
                + " INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CL ON CL.CLASS_ID = CCM.CLASS_ID WHERE CCM.CHAR_ID = COT.CHAR_ID AND CL.FIELD_OBJECT_TYPE = COT.OBJECT_TYPE)",
            "UPDATE CUSTOM_OBJECT_TYPE_CHAR_LINK COT SET FIELD_NAME = CM.FIELD_NAME FROM CUSTOM_CHAR_MSTR CM WHERE CM.CHAR_ID = COT.CHAR_ID",
            "INSERT INTO CUSTOM_OBJECT_TYPE_CHAR_LINK (CHAR_ID, FIELD_NAME, OBJECT_TYPE) SELECT DISTINCT CM.CHAR_ID, CM.FIELD_NAME, CL.FIELD_OBJECT_TYPE"
                + " FROM CUSTOM_CHAR_MSTR CM INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CHAR_ID = CM.CHAR_ID INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CL ON CL.CLASS_ID = CCM.CLASS_ID"
                + " WHERE CL.FIELD_OBJECT_TYPE IS NOT NULL AND NOT EXISTS (SELECT 1 FROM CUSTOM_OBJECT_TYPE_CHAR_LINK COT WHERE COT.CHAR_ID = CM.CHAR_ID AND COT.OBJECT_TYPE = CL.FIELD_OBJECT_TYPE)",
            "DO $$ DECLARE f record; BEGIN FOR f IN SELECT DISTINCT lower(FIELD_NAME::text) AS NAME FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE OBJECT_TYPE = 20 AND FIELD_NAME IS NOT NULL LOOP"
                + " EXECUTE format('ALTER TABLE CUSTOM_USER_CHAR_DETAILS ADD COLUMN IF NOT EXISTS %I citext', f.NAME); END LOOP; END $$"
        };

        /// <summary>The field name is a column name; sizes as the data type needs them (none for dates).</summary>
        protected override string BeforeSave(DataRow oOld, Dictionary<string, object> oValues)
        {
            if (!Regex.IsMatch(oValues["FIELD_NAME"].ToString(), "^[A-Za-z][A-Za-z0-9_]*$"))
                return "Field Name must start with a letter and hold only letters, digits and _.";
            int iType = Convert.ToInt32(oValues["DATA_TYPE"]);
            int iSize = oValues["FIELD_SIZE"] == null ? 0 : (int)oValues["FIELD_SIZE"];
            int iDecimal = oValues["DECIMAL_SIZE"] == null ? 0 : (int)oValues["DECIMAL_SIZE"];
            if (iType != 3 && iSize <= 0)
                return "Please enter Size.";
            if (iType == 2 && (iDecimal <= 0 || iDecimal >= iSize))
                return "Please enter a Decimal Size from 1 to one less than Size.";
            oValues["FIELD_SIZE"] = iSize;
            oValues["DECIMAL_SIZE"] = iType == 2 ? iDecimal : 0;
            oValues["TABLE_ID"] = 1;
            return null;
        }

        private void btnLOV_Click(object sender, EventArgs e)
        {
            DataRow r = FocusedRow();
            if (r == null || Convert.ToInt32(r["LOV_TYPE"] == DBNull.Value ? 0 : r["LOV_TYPE"]) != 1)
            {
                MessageBox.Show("Please select a characteristic that takes its values from a list.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            frmCustomLOVMaster f = new frmCustomLOVMaster(ref oTools, Convert.ToInt32(r["CHAR_ID"]), r["CHAR_NAME"].ToString());
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog();
        }
    }

    /// <summary>
    /// The list of values of one characteristic per class (CUSTOM_LOV_MSTR); a value held by an object is not removed.
    /// </summary>
    public class frmCustomLOVMaster : frmPlainMasterList
    {
        public frmCustomLOVMaster(ref Shared.Tools roTools, int iCharId, string sCharName)
            : base(ref roTools, "List of Values - " + sCharName, "CUSTOM_LOV_MSTR", "LOV_ID",
                new PlainField("LOV_VALUE", "Value", PlainField.Kinds.Text, true, true),
                new PlainField("LOV_DISPLAY", "Display Text", PlainField.Kinds.Text, true),
                new PlainField("LOV_DESCRIPTION", "Description"),
                new PlainField("CLASS_ID", "Class", PlainField.Kinds.List, true, true,
                    "SELECT C.CLASS_ID, C.CLASS_NAME FROM CUSTOM_CLASS_MSTR C INNER JOIN CUSTOM_CLASS_CHAR_MSTR L ON L.CLASS_ID = C.CLASS_ID WHERE L.CHAR_ID = $1 ORDER BY C.CLASS_NAME") { ListValues = new object[] { iCharId } })
        {
            oFixed["CHAR_ID"] = iCharId;
            bUniqueTogether = true;
            oInUse.Add(new System.Collections.Generic.KeyValuePair<string, string>(
                "SELECT COUNT(*) FROM CUSTOM_OBJECT_CHAR_LOV_VALUES WHERE LOV_ID = $1", "This value is in use and cannot be removed."));
        }
    }
}
