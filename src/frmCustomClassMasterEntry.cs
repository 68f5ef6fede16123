using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NumberGenerator;

namespace Masters
{
    /// <summary>
    /// Adds or renames one custom class (CUSTOM_CLASS_MSTR) for frmCustomClassMaster; the saved row is put into
    /// the list's copy of its class table, which the list merges back.
    /// </summary>
    public class frmCustomClassMasterEntry : Form
    {
        private Shared.Tools oTools;
        private int iClassId;
        private DataSet oDsClass;
        private NumberGen.DBOperation eOperation;

        private Label lblName;
        private TextBox txtClassName;
        private Button btnOK;
        private Button btnCancel;

        public frmCustomClassMasterEntry(ref Shared.Tools roTools, int riClassId, ref DataSet roDsClass, NumberGen.DBOperation reOperation)
        {
            InitializeComponent();
            oTools = roTools;
            iClassId = riClassId;
            oDsClass = roDsClass;
            eOperation = reOperation;
            Text = eOperation == NumberGen.DBOperation.New ? "New Class" : "Edit Class";
            if (eOperation == NumberGen.DBOperation.Update && oDsClass != null && oDsClass.Tables.Count > 0)
                foreach (DataRow r in oDsClass.Tables[0].Rows)
                    if (Convert.ToInt32(r["CLASS_ID"]) == iClassId)
                        txtClassName.Text = r["CLASS_NAME"].ToString();
        }

        private void InitializeComponent()
        {
            lblName = new Label { Text = "Class Name", Location = new Point(12, 18), Size = new Size(90, 20) };
            txtClassName = new TextBox { Name = "txtClassName", Location = new Point(105, 15), Size = new Size(260, 22), MaxLength = 100 };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(209, 52), Size = new Size(75, 25) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(290, 52), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { lblName, txtClassName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(380, 90);
            Name = "frmCustomClassMasterEntry";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sName = txtClassName.Text.Trim();
            string sErr = string.Empty;
            DataTable oRows = null;
            if (sName.Length == 0)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_2400"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtClassName.Focus();
                return;
            }
            if (oTools.RunParameterised("SELECT COUNT(*) AS ICOUNT FROM CUSTOM_CLASS_MSTR WHERE UPPER(CLASS_NAME) = UPPER($1) AND CLASS_ID <> $2",
                ref oRows, ref sErr, sName, iClassId) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Convert.ToInt32(oRows.Rows[0]["ICOUNT"]) > 0)
            {
                MessageBox.Show("Class already exist, Process terminated", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (eOperation == NumberGen.DBOperation.New)
            {
                if (oTools.RunParameterised("SELECT COALESCE(MAX(CLASS_ID), 0) + 1 AS NEXT_ID FROM CUSTOM_CLASS_MSTR", ref oRows, ref sErr) != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                iClassId = Convert.ToInt32(oRows.Rows[0]["NEXT_ID"]);
            }
            string sSql = eOperation == NumberGen.DBOperation.New
                ? "INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES ($1, $2)"
                : "UPDATE CUSTOM_CLASS_MSTR SET CLASS_NAME = $2 WHERE CLASS_ID = $1";
            if (oTools.ExecuteParameterised(ref sErr, new KeyValuePair<string, object[]>(sSql, new object[] { iClassId, sName })) == -1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The list merges this copy back into its own class table.
            if (oDsClass != null && oDsClass.Tables.Count > 0)
            {
                DataTable t = oDsClass.Tables[0];
                DataRow oRow = null;
                foreach (DataRow r in t.Rows)
                    if (r.RowState != DataRowState.Deleted && Convert.ToInt32(r["CLASS_ID"]) == iClassId)
                        oRow = r;
                if (oRow == null)
                {
                    oRow = t.NewRow();
                    oRow["CLASS_ID"] = iClassId;
                    t.Rows.Add(oRow);
                }
                oRow["CLASS_NAME"] = sName;
            }
            MessageBox.Show(WMsg.MsgManager.GetMessage("M_568"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
