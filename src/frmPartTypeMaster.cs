/*
 * Edits one part type in a fixed dialog bound to row 0 of the DataSet the caller passes by
 * reference. Load fills the controls from that row. Save writes them into a copy that
 * CPartTypeMaster saves. Only a successful save copies the row back into the caller's DataSet and
 * sets bAddEditSuccess.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WBizLogics;
using WMstLogics;

namespace Masters
{
    /// <summary>
    /// Add or edit one part type (code, description, assembly or not). Edits row 0 of the caller's
    /// DataSet; on saving it holds the part type's id, and bAddEditSuccess is set.
    /// </summary>
    public class frmPartTypeMaster : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        /// <summary>
        /// The caller's DataSet. Its first table must hold at least one row with PART_TYPE_ID,
        /// PART_TYPE_CODE, PART_TYPE_DESC and IS_ASSEMBLY.
        /// </summary>
        DataSet oDsPartType;
        /// <summary>Whether the part type was saved.</summary>
        public bool bAddEditSuccess = false;
        private Label lblCode;
        private Label lblDesc;
        private TextBox txtCode;
        private TextBox txtDesc;
        private CheckBox chkIsAssembly;
        private Button btnSave;
        private Button btnCancel;

        public frmPartTypeMaster(ref Shared.Tools roTools, ref DataSet roDs)
        {
            InitializeComponent();
            oTools = roTools;
            oDsPartType = roDs;
        }

        private void InitializeComponent()
        {
            this.lblCode = new Label();
            this.lblDesc = new Label();
            this.txtCode = new TextBox();
            this.txtDesc = new TextBox();
            this.chkIsAssembly = new CheckBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblCode.Text = "Part Type Code";
            this.lblCode.SetBounds(12, 15, 110, 20);
            this.txtCode.Name = "txtCode";
            this.txtCode.MaxLength = 20;
            this.txtCode.SetBounds(125, 12, 150, 20);
            this.lblDesc.Text = "Description";
            this.lblDesc.SetBounds(12, 45, 110, 20);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.MaxLength = 100;
            this.txtDesc.SetBounds(125, 42, 260, 20);
            this.chkIsAssembly.Name = "chkIsAssembly";
            this.chkIsAssembly.Text = "Is Assembly";
            this.chkIsAssembly.SetBounds(125, 72, 150, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "&Save";
            this.btnSave.SetBounds(224, 105, 75, 25);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.SetBounds(310, 105, 75, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(400, 142);
            this.Controls.AddRange(new Control[] { lblCode, txtCode, lblDesc, txtDesc, chkIsAssembly, btnSave, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPartTypeMaster";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Part Type Master";
            this.Load += new EventHandler(this.frmPartTypeMaster_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmPartTypeMaster_Load(object sender, EventArgs e)
        {
            DataRow oRow = oDsPartType.Tables[0].Rows[0];
            txtCode.Text = oRow["PART_TYPE_CODE"].ToString();
            txtDesc.Text = oRow["PART_TYPE_DESC"].ToString();
            // IS_ASSEMBLY is stored as the text "YES" or "NO"; any other value shows as unchecked.
            chkIsAssembly.Checked = oRow["IS_ASSEMBLY"].ToString() == "YES";
            // A PART_TYPE_ID above zero is titled as an edit, and 0 or less as a new part type.
            Text = Convert.ToInt32(oRow["PART_TYPE_ID"]) > 0 ? "Edit Part Type" : "New Part Type";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // The code is checked before the description, so with both blank only the code
                // message shows.
                if (txtCode.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please enter the part type code.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.Focus();
                    return;
                }
                if (txtDesc.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please enter the description.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtDesc.Focus();
                    return;
                }
                // The row is written only once saved, so a cancelled or refused edit leaves the caller's copy as it was.
                DataSet oDsSave = oDsPartType.Copy();
                DataRow oRow = oDsSave.Tables[0].Rows[0];
                oRow["PART_TYPE_CODE"] = txtCode.Text.Trim();
                oRow["PART_TYPE_DESC"] = txtDesc.Text.Trim();
                oRow["IS_ASSEMBLY"] = chkIsAssembly.Checked ? "YES" : "NO";
                CEnum.ReturnCodes iRC = new CPartTypeMaster().Save(ref oDsSave, ref sErr);
                // A duplicate keeps the dialog open with focus on the code and is not logged.
                if (iRC == CEnum.ReturnCodes.ALREADY_EXISTS)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.Focus();
                    return;
                }
                if (iRC != CEnum.ReturnCodes.SUCCESS)
                    throw new Exception(sErr);
                // ItemArray copies the saved values, including the id from the save, into the
                // caller's existing row object.
                oDsPartType.Tables[0].Rows[0].ItemArray = oRow.ItemArray;
                // AcceptChanges marks the caller's row as unchanged after the copy.
                oDsPartType.AcceptChanges();
                bAddEditSuccess = true;
                MessageBox.Show("The part type is saved.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A failure while logging is ignored, so the message already shown is the only
                // effect.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnSave_Click", this.Name, "Masters"); } catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving, and bAddEditSuccess stays false.
            Close();
        }
    }
}
