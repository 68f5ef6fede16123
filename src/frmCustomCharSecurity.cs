using System;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Characteristic security (CUSTOM_CHAR_SECURITY): which user group may see or change a characteristic's value.
    /// "List of Values Security" limits single values of a list (frmCustomCharLOVSecurity).
    /// </summary>
    public class frmCustomCharSecurity : frmPlainMasterList
    {
        protected ToolStripButton btnLOVSecurity;

        public frmCustomCharSecurity(ref Shared.Tools roTools)
            : base(ref roTools, "Characteristics Security", "CUSTOM_CHAR_SECURITY", null,
                new PlainField("CHAR_ID", "Characteristic", PlainField.Kinds.List, true, true, "SELECT CHAR_ID, CHAR_NAME FROM CUSTOM_CHAR_MSTR ORDER BY CHAR_NAME"),
                new PlainField("GROUP_CODE", "User Group", PlainField.Kinds.List, true, true, "SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC"),
                new PlainField("CAN_VIEW", "View", PlainField.Kinds.Check),
                new PlainField("CAN_EDIT", "Edit", PlainField.Kinds.Check))
        {
            btnLOVSecurity = new ToolStripButton("List of Values Security") { Name = "btnLOVSecurity" };
            btnLOVSecurity.Click += new EventHandler(btnLOVSecurity_Click);
            tsMain.Items.Insert(3, btnLOVSecurity);
        }

        private void btnLOVSecurity_Click(object sender, EventArgs e)
        {
            frmCustomCharLOVSecurity f = new frmCustomCharLOVSecurity(ref oTools);
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog();
        }
    }
}
