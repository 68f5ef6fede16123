using System;
using System.Data;
using System.Windows.Forms;
using WBizLogics;
using WMstLogics;

namespace Masters
{
    /// <summary>
    /// Add or edit one material source (code, name, city, phone, mobile, fax, e-mail). Edits row 0 of
    /// the caller's DataSet; on saving it holds the source's id, and bAddEditSuccess is set.
    /// </summary>
    public class frmSourceMaster : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        DataSet oDsSource;
        /// <summary>Whether the source was saved.</summary>
        public bool bAddEditSuccess = false;
        // Columns of SOURCE_MASTER edited here, with the captions and text boxes shown for them.
        private static readonly string[] saColumns = { "SOURCE_CODE", "SOURCE_NAME", "CITY", "PHONE", "MOBILE", "FAX", "EMAIL" };
        private static readonly string[] saCaptions = { "Source Code", "Source Name", "City", "Phone", "Mobile", "Fax", "E-mail" };
        private TextBox[] txtFields;
        private Button btnSave;
        private Button btnCancel;

        public frmSourceMaster(ref DataSet roDs, ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            oDsSource = roDs;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            txtFields = new TextBox[saColumns.Length];
            for (int i = 0; i < saColumns.Length; i++)
            {
                Label oLabel = new Label();
                oLabel.Text = saCaptions[i];
                oLabel.SetBounds(12, 15 + i * 28, 100, 20);
                txtFields[i] = new TextBox();
                txtFields[i].Name = "txt" + saColumns[i];
                txtFields[i].MaxLength = i < 2 ? 50 : 100;
                txtFields[i].SetBounds(115, 12 + i * 28, 270, 20);
                this.Controls.Add(oLabel);
                this.Controls.Add(txtFields[i]);
            }
            int iTop = 20 + saColumns.Length * 28;
            this.btnSave = new Button();
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "&Save";
            this.btnSave.SetBounds(224, iTop, 75, 25);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel = new Button();
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.SetBounds(310, iTop, 75, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(btnSave);
            this.Controls.Add(btnCancel);
            this.ClientSize = new System.Drawing.Size(400, iTop + 37);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSourceMaster";
            this.Text = "Source Master";
            this.Load += new EventHandler(this.frmSourceMaster_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmSourceMaster_Load(object sender, EventArgs e)
        {
            DataRow oRow = oDsSource.Tables[0].Rows[0];
            for (int i = 0; i < saColumns.Length; i++)
                txtFields[i].Text = oRow.Table.Columns.Contains(saColumns[i]) ? oRow[saColumns[i]].ToString() : string.Empty;
            Text = Convert.ToInt32(oRow["SOURCE_ID"]) > 0 ? "Edit Source" : "New Source";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    if (txtFields[i].Text.Trim() == string.Empty)
                    {
                        MessageBox.Show("Please enter the " + saCaptions[i].ToLower() + ".", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtFields[i].Focus();
                        return;
                    }
                }
                string sMail = txtFields[6].Text.Trim();
                if (sMail.Length > 0 && (sMail.IndexOf('@') < 1 || sMail.IndexOf('.', sMail.IndexOf('@')) < 0))
                {
                    MessageBox.Show("Please enter a valid e-mail id.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtFields[6].Focus();
                    return;
                }
                // The caller's row is written only once saved.
                DataSet oDsSave = oDsSource.Copy();
                DataRow oRow = oDsSave.Tables[0].Rows[0];
                for (int i = 0; i < saColumns.Length; i++)
                    if (oRow.Table.Columns.Contains(saColumns[i]))
                        oRow[saColumns[i]] = txtFields[i].Text.Trim();
                CEnum.ReturnCodes iRC = new CSourceMaster().SaveSourceEntry(ref oDsSave, ref sErr);
                if (iRC == CEnum.ReturnCodes.ALREADY_EXISTS)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtFields[0].Focus();
                    return;
                }
                if (iRC != CEnum.ReturnCodes.SUCCESS)
                    throw new Exception(sErr);
                oDsSource.Tables[0].Rows[0].ItemArray = oRow.ItemArray;
                oDsSource.AcceptChanges();
                bAddEditSuccess = true;
                MessageBox.Show("The source is saved.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnSave_Click", this.Name, "Masters"); } catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
