/*
 * Lets the user enter or change one BOM usage code and description held in row 0 of table 0 of a
 * DataSet passed in by the caller. Load fills the boxes from that row. OK checks both fields,
 * writes them into a copy of the DataSet and passes the copy to CBom.SaveBOMUsage. Only when that
 * save succeeds is the caller's row overwritten and the form closed. Cancel closes without
 * touching the caller's data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WBizLogics;

namespace Masters
{
    /// <summary>
    /// Add or edit one BOM usage (code, description) through WBizLogics.CBom. Edits row 0 of the
    /// caller's DataSet only when the usage is saved; a new usage then holds its BOM_USAGE_ID.
    /// </summary>
    public class frmBOMUsageEntry : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        DataSet oDsBOMUsage;
        private Label lblCode;
        private Label lblDesc;
        private TextBox txtCode;
        private TextBox txtDesc;
        private Button btnOK;
        private Button btnCancel;

        public frmBOMUsageEntry(ref DataSet roDs, ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            oDsBOMUsage = roDs;
        }

        private void InitializeComponent()
        {
            this.lblCode = new Label();
            this.lblDesc = new Label();
            this.txtCode = new TextBox();
            this.txtDesc = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblCode.Text = "BOM Usage";
            this.lblCode.SetBounds(12, 15, 90, 20);
            this.txtCode.Name = "txtCode";
            this.txtCode.MaxLength = 20;
            this.txtCode.SetBounds(105, 12, 150, 20);
            this.lblDesc.Text = "Description";
            this.lblDesc.SetBounds(12, 45, 90, 20);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.MaxLength = 100;
            this.txtDesc.SetBounds(105, 42, 280, 20);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "&OK";
            this.btnOK.SetBounds(224, 78, 75, 25);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.SetBounds(310, 78, 75, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(400, 115);
            this.Controls.AddRange(new Control[] { lblCode, txtCode, lblDesc, txtDesc, btnOK, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBOMUsageEntry";
            this.Text = "BOM Usage";
            this.Load += new EventHandler(this.frmBOMUsageEntry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmBOMUsageEntry_Load(object sender, EventArgs e)
        {
            // Table 0 must hold at least one row, and BOM_USAGE_ID must convert to a number: 0 or
            // less titles the form as new, and 7 titles it as an edit.
            DataRow oRow = oDsBOMUsage.Tables[0].Rows[0];
            txtCode.Text = oRow["BOM_USAGE"].ToString();
            txtDesc.Text = oRow["BOM_USAGE_DESC"].ToString();
            Text = Convert.ToInt32(oRow["BOM_USAGE_ID"]) > 0 ? "Edit BOM Usage" : "New BOM Usage";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sMessage = string.Empty;
            try
            {
                if (txtCode.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please enter the BOM usage.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.Focus();
                    return;
                }
                if (txtDesc.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please enter the description.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtDesc.Focus();
                    return;
                }
                // The save works on a copy, so a failed or rejected save leaves the caller's row
                // as it was.
                DataSet oDsSave = oDsBOMUsage.Copy();
                DataRow oRow = oDsSave.Tables[0].Rows[0];
                oRow["BOM_USAGE"] = txtCode.Text.Trim();
                oRow["BOM_USAGE_DESC"] = txtDesc.Text.Trim();
                if (new CBom().SaveBOMUsage(ref oDsSave, ref sMessage) == -1)
                {
                    // A message containing "Duplicate value" is treated as a code already in use:
                    // message M_889 is shown and the form stays open, with nothing logged.
                    if (sMessage.Contains("Duplicate value"))
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_889"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtCode.Focus();
                        return;
                    }
                    // Any other failure goes to the catch below, which shows it and logs it.
                    throw new Exception(sMessage);
                }
                // Every column of the saved copy is copied back, including any BOM_USAGE_ID the
                // save placed there. The changes are then accepted, so the caller's row is marked
                // Unchanged.
                oDsBOMUsage.Tables[0].Rows[0].ItemArray = oRow.ItemArray;
                oDsBOMUsage.AcceptChanges();
                MessageBox.Show("The BOM usage is saved.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Logging is wrapped so that a failure in ErrorLog cannot escape the click
                // handler.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters"); } catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
