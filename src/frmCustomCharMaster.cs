using System;
using System.Data;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Characteristics (CUSTOM_CHAR_MSTR): name, value column, data type (0 integer, 1 text, 2 decimal, 3 date), size,
    /// default, mandatory and whether values come from a list (LOV_TYPE 1); "List of Values" keeps that list.
    /// A characteristic linked to a class is not removed.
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
                new PlainField("DEFAULT_VALUE", "Default Value"),
                new PlainField("IS_MANDATORY", "Mandatory", PlainField.Kinds.Check),
                new PlainField("LOV_TYPE", "List of Values", PlainField.Kinds.Check))
        {
            oInUse.Add(new System.Collections.Generic.KeyValuePair<string, string>(
                "SELECT COUNT(*) FROM CUSTOM_CLASS_CHAR_MSTR WHERE CHAR_ID = $1", "This characteristic is linked to a class and cannot be removed."));
            oRemoveAlso.Add("DELETE FROM CUSTOM_LOV_MSTR WHERE CHAR_ID = $1");
            btnLOV = new ToolStripButton("List of Values") { Name = "btnLOV" };
            btnLOV.Click += new EventHandler(btnLOV_Click);
            tsMain.Items.Insert(3, btnLOV);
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
