/*
 * Loads every CHECK_POINT_MASTER row ordered by description, each with a LINKED flag of 1 when
 * CHKL_DTL_MSTR holds a row for this header id and that checkpoint. The descriptions go into a
 * checked list with the linked ones ticked. dtPoints keeps the rows in list order, so an item
 * index is also a row index. OK replaces all links of the header with the ticked ones. A failed
 * query shows the error and leaves the list empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// The checkpoints of an older checklist header (CHKL_HDR_MSTR): every checkpoint of the List of Checkpoints
    /// (CHECK_POINT_MASTER), those linked to the header (CHKL_DTL_MSTR) ticked. OK saves the ticks.
    /// </summary>
    public class frmCheckPoints : Form
    {
        private Shared.Tools oTools;
        private readonly string sChecklist;
        private readonly int iChkID;
        private DataTable dtPoints;
        private CheckedListBox clbPoints;
        private Button btnOK;
        private Button btnCancel;

        public frmCheckPoints(ref Shared.Tools roTools, string sChecklistName, int iChk_ID)
        {
            oTools = roTools;
            sChecklist = sChecklistName;
            iChkID = iChk_ID;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.clbPoints = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.clbPoints.Location = new Point(12, 12);
            this.clbPoints.Size = new Size(400, 274);
            this.clbPoints.CheckOnClick = true;
            this.clbPoints.Name = "clbPoints";
            this.btnOK.Location = new Point(256, 296);
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.Text = "&OK";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(337, 296);
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.clbPoints, this.btnOK, this.btnCancel });
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(424, 330);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "frmCheckPoints";
            this.Load += new EventHandler(this.frmCheckPoints_Load);
        }

        private void frmCheckPoints_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Checkpoints - " + sChecklist;
                DataSet oDs = new DataSet();
                string sErr = string.Empty;
                // The header id is an int joined into the SQL text. EXISTS yields 1 or 0 per
                // checkpoint, so a checkpoint linked twice still gives one row, with LINKED 1.
                string[] sSQL = { "*,SELECT I.CHECK_POINT_ID AS CHK_PNT_ID, I.CHECK_POINT_DESCRIPTION AS DESCR, CASE WHEN EXISTS (SELECT 1 FROM CHKL_DTL_MSTR D WHERE D.CHK_ID = " + iChkID.ToString()
                    + " AND D.CHK_DET_ID = I.CHECK_POINT_ID) THEN 1 ELSE 0 END AS LINKED FROM CHECK_POINT_MASTER I ORDER BY I.CHECK_POINT_DESCRIPTION" };
                if (oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErr) != 1)
                    throw new Exception(sErr);
                dtPoints = oDs.Tables[0];
                // Items are added in row order and Sorted is left at its default, which keeps list
                // index i equal to row i of dtPoints.
                foreach (DataRow oRow in dtPoints.Rows)
                    clbPoints.Items.Add(oRow["DESCR"].ToString(), Convert.ToInt32(oRow["LINKED"]) == 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The DELETE comes first, followed by one INSERT per ticked item, all passed in
                // one call. Unticked checkpoints therefore lose their link, and ticking nothing
                // removes every link. For example, ticks on items 0 and 2 leave exactly two rows
                // for the header.
                List<string> oSql = new List<string> { "DELETE FROM CHKL_DTL_MSTR WHERE CHK_ID = " + iChkID.ToString() };
                foreach (int i in clbPoints.CheckedIndices)
                    oSql.Add("INSERT INTO CHKL_DTL_MSTR (CHK_DET_ID, CHK_ID) VALUES (" + Convert.ToInt32(dtPoints.Rows[i]["CHK_PNT_ID"]).ToString() + ", " + iChkID.ToString() + ")");
                string[] saOut = new string[oSql.Count];
                string sErr = string.Empty;
                // Any return other than 1 throws with sErr, and the dialog stays open.
                if (oTools.ExecuteSQL(oTools.Native, oSql.ToArray(), ref saOut, ref sErr) != 1)
                    throw new Exception(sErr);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
