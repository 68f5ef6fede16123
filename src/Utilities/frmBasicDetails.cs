using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WSecurity;

namespace Utilities
{
    /// <summary>
    /// Adds or updates one contact of an origin (customer "C", vendor "V", other unit "O"): a
    /// USER_MSTR row whose DISPLN_CODE is the origin's code and ORIGIN_CODE its kind. Opened
    /// with an empty login name it adds a contact (login id from SYS_COUNTERS.NEXT_LOGIN_ID);
    /// with the login name of a contact it updates that contact. bOkclick tells the caller that
    /// a row was saved; sGLoginName / sLoginMName give the login saved, for the caller to focus.
    /// </summary>
    public class frmBasicDetails : Form
    {
        private Shared.Tools oTools;
        private string sOriginCode;
        private string sOriginType;
        private bool bNew;

        public bool bOkclick;
        public string sGLoginName = string.Empty;
        public string sLoginMName { get { return sGLoginName; } }

        private TextBox txtOrigin, txtLoginName, txtUserName, txtDesignation, txtAddress1, txtAddress2, txtAddress3,
            txtCity, txtPhone, txtMobile, txtFax, txtEmail;
        private Button btnOK, btnCancel;

        public frmBasicDetails(ref Shared.Tools roTools, ref string rsOriginCode, ref string rsOriginType, string sOriginName,
            string sUserName, string sLoginName, string sDesignation)
        {
            oTools = roTools;
            sOriginCode = rsOriginCode ?? string.Empty;
            sOriginType = rsOriginType ?? string.Empty;
            bNew = string.IsNullOrEmpty(sLoginName);
            InitializeComponent();
            txtOrigin.Text = sOriginCode + " - " + sOriginName;
            txtLoginName.Text = sLoginName ?? string.Empty;
            txtLoginName.ReadOnly = !bNew;
            txtUserName.Text = sUserName ?? string.Empty;
            txtDesignation.Text = sDesignation ?? string.Empty;
            Text = bNew ? "Add Contact" : "Update Contact";
            Load += frmBasicDetails_Load;
        }

        private TextBox AddField(string sName, string sCaption, ref int iTop)
        {
            Controls.Add(new Label { Name = "lbl" + sName.Substring(3), Text = sCaption, Location = new Point(12, iTop + 3), Size = new Size(110, 18) });
            TextBox oBox = new TextBox { Name = sName, Location = new Point(126, iTop), Size = new Size(300, 20) };
            Controls.Add(oBox);
            iTop += 26;
            return oBox;
        }

        private void InitializeComponent()
        {
            int iTop = 12;
            txtOrigin = AddField("txtOrigin", "Origin", ref iTop);
            txtOrigin.ReadOnly = true;
            txtLoginName = AddField("txtLoginName", "Login Name *", ref iTop);
            txtUserName = AddField("txtUserName", "User Name *", ref iTop);
            txtDesignation = AddField("txtDesignation", "Designation", ref iTop);
            txtAddress1 = AddField("txtAddress1", "Address 1", ref iTop);
            txtAddress2 = AddField("txtAddress2", "Address 2", ref iTop);
            txtAddress3 = AddField("txtAddress3", "Address 3", ref iTop);
            txtCity = AddField("txtCity", "City", ref iTop);
            txtPhone = AddField("txtPhone", "Phone", ref iTop);
            txtMobile = AddField("txtMobile", "Mobile", ref iTop);
            txtFax = AddField("txtFax", "Fax", ref iTop);
            txtEmail = AddField("txtEmail", "E-mail", ref iTop);
            foreach (TextBox oNumber in new[] { txtPhone, txtMobile, txtFax })
                oNumber.KeyPress += (s, e) => Shared.Tools.AllowOnlyNumbersOnKeyPress(s, e, false);
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(270, iTop + 6), Size = new Size(75, 25) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(351, iTop + 6), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            btnCancel.Click += (s, e) => Close();
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            ClientSize = new Size(440, iTop + 44);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmBasicDetails";
        }

        private void frmBasicDetails_Load(object sender, EventArgs e)
        {
            if (bNew) return;
            string sErr = string.Empty;
            DataSet oDs = new DataSet();
            if (oTools.GetData(oTools.Native, new[] { SqlText.Bind(oTools, "*,SELECT ADD1, ADD2, ADD3, CITY, PHONE, MOBILE, FAX, EXT_MAIL_ID FROM USER_MSTR WHERE LOGIN_NAME = {0}", txtLoginName.Text) }, ref oDs, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (oDs.Tables[0].Rows.Count == 0) return;
            DataRow oRow = oDs.Tables[0].Rows[0];
            txtAddress1.Text = oRow["ADD1"].ToString();
            txtAddress2.Text = oRow["ADD2"].ToString();
            txtAddress3.Text = oRow["ADD3"].ToString();
            txtCity.Text = oRow["CITY"].ToString();
            txtPhone.Text = oRow["PHONE"].ToString();
            txtMobile.Text = oRow["MOBILE"].ToString();
            txtFax.Text = oRow["FAX"].ToString();
            txtEmail.Text = oRow["EXT_MAIL_ID"].ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            string sLogin = txtLoginName.Text.Trim();
            if (sLogin.Length == 0 || txtUserName.Text.Trim().Length == 0)
            {
                MessageBox.Show(oTools.GetMessage("Enter the login name and the user name.", 1100318, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                (sLogin.Length == 0 ? txtLoginName : txtUserName).Focus();
                return;
            }
            string sDate = string.Empty;
            if (oTools.GetDate(ref sDate, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string sSql;
            if (bNew)
            {
                string sExisting = string.Empty;
                if (oTools.GetFieldValue(SqlText.Bind(oTools, "*,SELECT COUNT(*) FROM USER_MSTR WHERE LOGIN_NAME = {0}", sLogin), ref sExisting, ref sErr) != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (oTools.ConvertToInt(sExisting) > 0)
                {
                    MessageBox.Show(oTools.GetMessage("The login name " + sLogin + " already exists.", 1100319, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtLoginName.Focus();
                    return;
                }
                int iLoginID = 0;
                if (oTools.GetNextID("NEXT_LOGIN_ID", "SYS_COUNTERS", ref iLoginID, ref sErr) != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                sSql = SqlText.Bind(oTools, "INSERT INTO USER_MSTR (LOGIN_ID, LOGIN_NAME, USER_NAME, DESIGNATION, ADD1, ADD2, ADD3, CITY, PHONE, MOBILE, FAX, EXT_MAIL_ID, " +
                    "DISPLN_CODE, ORIGIN_CODE, SRV_ID, PWD_LAST_EDITED_ON, CREATED_BY, CREATED_ON) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15}, {16}, {15})",
                    iLoginID, sLogin, txtUserName.Text.Trim(), txtDesignation.Text.Trim(), txtAddress1.Text.Trim(), txtAddress2.Text.Trim(), txtAddress3.Text.Trim(),
                    txtCity.Text.Trim(), txtPhone.Text.Trim(), txtMobile.Text.Trim(), txtFax.Text.Trim(), txtEmail.Text.Trim(), sOriginCode, sOriginType, oTools.ServerID, sDate, oTools.LoginName);
            }
            else
            {
                sSql = SqlText.Bind(oTools, "UPDATE USER_MSTR SET USER_NAME = {1}, DESIGNATION = {2}, ADD1 = {3}, ADD2 = {4}, ADD3 = {5}, CITY = {6}, PHONE = {7}, MOBILE = {8}, " +
                    "FAX = {9}, EXT_MAIL_ID = {10}, LAST_EDITED_BY = {11}, LAST_EDITED_ON = {12} WHERE LOGIN_NAME = {0}",
                    sLogin, txtUserName.Text.Trim(), txtDesignation.Text.Trim(), txtAddress1.Text.Trim(), txtAddress2.Text.Trim(), txtAddress3.Text.Trim(),
                    txtCity.Text.Trim(), txtPhone.Text.Trim(), txtMobile.Text.Trim(), txtFax.Text.Trim(), txtEmail.Text.Trim(), oTools.LoginName, sDate);
            }
            string[] sOut = new string[1];
            if (oTools.ExecuteSQL(oTools.Native, new[] { sSql }, ref sOut, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            sGLoginName = sLogin;
            bOkclick = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
