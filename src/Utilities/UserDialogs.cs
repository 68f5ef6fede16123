using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
    /// <summary>
    /// Small dialogs of the user administration, built in code in the style of the master entry
    /// forms: a panel of fields, OK and Cancel at the bottom.
    /// </summary>
    internal static class DialogLayout
    {
        internal static void Setup(Form oForm, string sText, int iWidth, int iHeight)
        {
            oForm.Text = sText;
            oForm.ClientSize = new Size(iWidth, iHeight);
            oForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            oForm.StartPosition = FormStartPosition.CenterParent;
            oForm.MaximizeBox = false;
            oForm.MinimizeBox = false;
        }

        internal static TextBox Field(Form oForm, string sName, string sLabel, int iTop, bool bPassword)
        {
            Label oLabel = new Label { Text = sLabel, Left = 12, Top = iTop + 3, Width = 130 };
            TextBox oText = new TextBox { Name = sName, Left = 150, Top = iTop, Width = 220, UseSystemPasswordChar = bPassword };
            oForm.Controls.Add(oLabel);
            oForm.Controls.Add(oText);
            return oText;
        }

        internal static Button Button(Form oForm, string sName, string sText, int iLeft, int iTop, EventHandler oClick)
        {
            Button oButton = new Button { Name = sName, Text = sText, Left = iLeft, Top = iTop, Width = 80 };
            oButton.Click += oClick;
            oForm.Controls.Add(oButton);
            return oButton;
        }

        internal static DataGridView Grid(Form oForm, string sName, int iTop, int iBottomMargin)
        {
            DataGridView oGrid = new DataGridView
            {
                Name = sName, Left = 12, Top = iTop, Width = oForm.ClientSize.Width - 24,
                Height = oForm.ClientSize.Height - iTop - iBottomMargin, ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom
            };
            oForm.Controls.Add(oGrid);
            return oGrid;
        }
    }

    /// <summary>
    /// A user's basic details (login, name, origin, groups, settings): the user entry form
    /// Masters.frmContact, opened for a new user, for the user of a login, or for a disabled user.
    /// </summary>
    public class frmBasicDetails : Masters.frmContact
    {
        public bool bEdit = false;
        public bool bEmailMandatory = false;
        public int iEnableOriginAdministration = 0;

        /// <summary>The login entered in the form (the new user's login after OK).</summary>
        public string sLoginMName
        {
            get
            {
                Control[] aFound = Controls.Find("txtlginname", true);
                return aFound.Length > 0 ? aFound[0].Text.Trim() : string.Empty;
            }
        }

        public string sGLoginName { get { return sLoginMName; } }

        private Tools oBasicTools;

        public frmBasicDetails(ref Tools roTools, ref bool rbClick) : base(ref roTools, ref rbClick)
        {
            WireGroups(roTools);
        }

        private static bool bContactClick;

        /// <summary>
        /// A contact of an origin (customer "C", vendor "V", other unit "O"): the user entry form with the origin
        /// fixed to the given code and name. An empty login name adds a contact (the form's checks: user name, login,
        /// designation, groups; a login that exists is refused by the insert); a login name edits that contact.
        /// </summary>
        public frmBasicDetails(ref Tools roTools, ref string rsOriginCode, ref string rsOriginType, string sOriginName,
            string sUserName, string sLoginName, string sDesignation)
            : base(ref roTools, ref sLoginName, ref sUserName, ref bContactClick)
        {
            WireGroups(roTools);
            string sCode = rsOriginCode ?? string.Empty, sType = rsOriginType ?? string.Empty;
            bool bNew = string.IsNullOrEmpty(sLoginName);
            // After the entry form's own Load (origins listed, an existing contact read): fix the origin.
            Load += (s, e) =>
            {
                ComboBox cboOrigin = Controls.Find("cboorigin", true)[0] as ComboBox;
                Control txtDiscipline = Controls.Find("txtdiscipline", true)[0];
                if (bNew)
                {
                    cboOrigin.SelectedValue = sType;
                    txtDiscipline.Text = sOriginName ?? string.Empty;
                    txtDiscipline.Tag = sCode;
                    Controls.Find("txtusername", true)[0].Text = sUserName ?? string.Empty;
                    Controls.Find("txtDesg", true)[0].Text = sDesignation ?? string.Empty;
                }
                cboOrigin.Enabled = false;
                txtDiscipline.Enabled = false;
                foreach (Control oBrowse in Controls.Find("button4", true))
                    oBrowse.Enabled = false;
                Text = bNew ? "Add Contact" : "Update Contact";
            };
        }

        /// <summary>A new user's groups are picked here: the groups box's button of the entry form.</summary>
        private void WireGroups(Tools roTools)
        {
            oBasicTools = roTools;
            Control[] aButton = Controls.Find("button1", true);
            if (aButton.Length > 0)
            {
                aButton[0].Text = "Groups...";
                aButton[0].Click += (s, e) => PickGroups();
            }
        }

        /// <summary>
        /// After a save, a user without an origin gets the origin of what was picked for it: the discipline,
        /// customer, vendor or other unit (each has its ORIGIN row), as the users list and the enabling read USER_MSTR.ORIGIN_ID.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Control[] aOrigin = Controls.Find("cboorigin", true);
            Control[] aPicked = Controls.Find("txtdiscipline", true);
            if (!bOkclick || oBasicTools == null || aOrigin.Length == 0 || aPicked.Length == 0 || aPicked[0].Tag == null || !(aOrigin[0] is ComboBox c) || c.SelectedValue == null)
                return;
            string sSource;
            switch (c.SelectedValue.ToString().Trim())
            {
                case "C": sSource = "SELECT ORIGIN_ID FROM CUSTOMER_MSTR WHERE CUSTOMER_CODE = $2::citext"; break;
                case "V": sSource = "SELECT ORIGIN_ID FROM VENDOR_HDR_MST WHERE VENDOR_CODE = $2::citext"; break;
                case "O": sSource = "SELECT ORIGIN_ID FROM OTHUNIT_HDR_MSTR WHERE OTHER_UNIT_CODE = $2::citext"; break;
                default: sSource = "SELECT ORIGIN_ID FROM DISCIPLINE_MSTR WHERE DISPLN_CODE = $2::citext"; break;
            }
            string sErr = string.Empty;
            oBasicTools.ExecuteParameterised(ref sErr, new System.Collections.Generic.KeyValuePair<string, object[]>(
                "UPDATE USER_MSTR SET ORIGIN_ID = COALESCE((" + sSource + "), (SELECT MIN(ORIGIN_ID) FROM ORIGIN WHERE ORIGIN = 3)) WHERE LOGIN_NAME = $1::citext AND ORIGIN_ID IS NULL",
                new object[] { sLoginMName, aPicked[0].Tag.ToString() }));
        }

        /// <summary>Picks the groups of the new user (frmGroupList); fills sGroups and the groups box.</summary>
        private void PickGroups()
        {
            string sLogin = sLoginMName;
            Control[] aOrigin = Controls.Find("cboorigin", true);
            string sOrigin = aOrigin.Length > 0 && aOrigin[0] is ComboBox c && c.SelectedValue != null ? c.SelectedValue.ToString() : string.Empty;
            using (frmGroupList oGroups = new frmGroupList(ref oBasicTools, ref sLogin, ref sOrigin, true, 0))
            {
                oGroups.ShowDialog(this);
                if (!oGroups.bOkclick)
                    return;
                sGroups = Array.ConvertAll(oGroups.oRow, r => r["GROUP_DESC"].ToString());
                Control[] aText = Controls.Find("txtgroups", true);
                if (aText.Length > 0)
                    aText[0].Text = string.Join(",", sGroups);
            }
        }

        public frmBasicDetails(ref Tools roTools, ref string rsLoginName, ref string rsUserName, ref bool rbClick)
            : base(ref roTools, ref rsLoginName, ref rsUserName, ref rbClick)
        {
        }

        public frmBasicDetails(ref Tools roTools, ref string rsLoginName, ref string rsUserName, ref string rsUserId, ref bool rbClick)
            : base(ref roTools, ref rsLoginName, ref rsUserName, ref rbClick)
        {
        }
    }

    /// <summary>
    /// Changes the password of the logged-in user: old password, new password twice. The old one
    /// must match USER_MSTR.PASSWORD; passwords are stored encrypted (Shared.Cryptography).
    /// </summary>
    public class frmChangePassword : Form
    {
        private Tools oTools;
        private string sLoginName;
        private TextBox txtOld, txtNew, txtConfirm;

        public frmChangePassword(ref Tools roTools, string sDetails, string sUserName, int iMode)
        {
            oTools = roTools;
            sLoginName = sDetails;
            DialogLayout.Setup(this, "Change Password - " + sUserName, 390, 150);
            txtOld = DialogLayout.Field(this, "txtOldPassword", "Old password:", 12, true);
            txtNew = DialogLayout.Field(this, "txtNewPassword", "New password:", 42, true);
            txtConfirm = DialogLayout.Field(this, "txtConfirmPassword", "Confirm password:", 72, true);
            AcceptButton = DialogLayout.Button(this, "btnOk", "OK", 204, 112, btnOk_Click);
            CancelButton = DialogLayout.Button(this, "btnCancel", "Cancel", 290, 112, (s, e) => Close());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty, sStored = string.Empty, sClear = string.Empty, sNew = string.Empty;
            if (txtNew.Text.Trim().Length == 0 || txtNew.Text != txtConfirm.Text)
            {
                MessageBox.Show("The new password is empty or does not match its confirmation.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable oRows = null;
            if (oTools.RunParameterised("SELECT PASSWORD FROM USER_MSTR WHERE LOGIN_NAME = $1::citext", ref oRows, ref sErr, sLoginName ?? string.Empty) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (oRows.Rows.Count > 0)
                sStored = Convert.ToString(oRows.Rows[0]["PASSWORD"]);
            if (sStored.Length > 0)
                Cryptography.Decrypt_String(sStored, ref sClear, ref sErr);
            if (sClear.Replace("\0", "") != txtOld.Text)
            {
                MessageBox.Show("The old password is not correct.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Cryptography.Encrypt_String(txtNew.Text, ref sNew, ref sErr);
            if (oTools.RunParameterised("UPDATE USER_MSTR SET PASSWORD = $1, PWD_LAST_EDITED_ON = localtimestamp WHERE LOGIN_NAME = $2::citext", ref oRows, ref sErr,
                sNew ?? string.Empty, sLoginName ?? string.Empty) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// Sets another user's password (reset by an administrator): new password twice; on OK bClick
    /// is true and sPwd holds the password encrypted, which the caller stores.
    /// </summary>
    public class frmChangeUserPassword : Form
    {
        public bool bClick = false;
        public bool bFromResetPassword = false;
        public string sPwd = string.Empty;
        private Tools oTools;
        private TextBox txtNew, txtConfirm;

        public frmChangeUserPassword(ref Tools roTools, string sDetails, string sUserName)
        {
            oTools = roTools;
            DialogLayout.Setup(this, "Change Password - " + sUserName + " (" + sDetails + ")", 390, 120);
            txtNew = DialogLayout.Field(this, "txtNewPassword", "New password:", 12, true);
            txtConfirm = DialogLayout.Field(this, "txtConfirmPassword", "Confirm password:", 42, true);
            AcceptButton = DialogLayout.Button(this, "btnOk", "OK", 204, 82, btnOk_Click);
            CancelButton = DialogLayout.Button(this, "btnCancel", "Cancel", 290, 82, (s, e) => Close());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            if (txtNew.Text.Trim().Length == 0 || txtNew.Text != txtConfirm.Text)
            {
                MessageBox.Show("The new password is empty or does not match its confirmation.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string sEncrypted = string.Empty;
            if (Cryptography.Encrypt_String(txtNew.Text, ref sEncrypted, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            sPwd = sEncrypted;
            bClick = true;
            Close();
        }
    }
}

namespace WorkBreakdown
{
    /// <summary>
    /// Asks how to write an Excel template: basic (the mandatory columns) or with chosen columns,
    /// and where. On OK bOk is true, sFilePath holds the file and oDsTemplateFiels the options.
    /// </summary>
    public class frmGenerateTemplate : Form
    {
        public bool bOk = false;
        public bool bBasic = true;
        public bool bChooseCols = false;
        public string sFilePath = string.Empty;
        public DataSet oDsTemplateFiels = new DataSet();
        private RadioButton optBasic, optAll;
        private TextBox txtPath;

        public frmGenerateTemplate(ref Tools roTools, int iObjectType)
        {
            Utilities.DialogLayout.Setup(this, "Generate Template", 420, 150);
            optBasic = new RadioButton { Name = "optBasic", Text = "Basic (mandatory columns)", Left = 12, Top = 12, Width = 300, Checked = true };
            optAll = new RadioButton { Name = "optAll", Text = "All columns", Left = 12, Top = 36, Width = 300 };
            Controls.Add(optBasic);
            Controls.Add(optAll);
            txtPath = Utilities.DialogLayout.Field(this, "txtPath", "File:", 66, false);
            txtPath.Left = 60; txtPath.Width = 260;
            txtPath.Text = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "UsersTemplate.xlsx");
            Utilities.DialogLayout.Button(this, "btnBrowse", "...", 326, 65, btnBrowse_Click).Width = 40;
            Utilities.DialogLayout.Button(this, "btnOk", "OK", 234, 112, btnOk_Click);
            CancelButton = Utilities.DialogLayout.Button(this, "btnCancel", "Cancel", 320, 112, (s, e) => Close());
            DataTable oDt = oDsTemplateFiels.Tables.Add("TEMPLATE_OPTIONS");
            oDt.Columns.Add("OBJECT_TYPE", typeof(int));
            oDt.Columns.Add("BASIC", typeof(bool));
            oDt.Rows.Add(iObjectType, true);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog oDlg = new SaveFileDialog { Filter = "Excel files (*.xlsx)|*.xlsx", FileName = txtPath.Text })
                if (oDlg.ShowDialog(this) == DialogResult.OK)
                    txtPath.Text = oDlg.FileName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtPath.Text.Trim().Length == 0)
            {
                MessageBox.Show("Give the file to write.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            bBasic = optBasic.Checked;
            bChooseCols = !bBasic;
            sFilePath = txtPath.Text.Trim();
            oDsTemplateFiels.Tables[0].Rows[0]["BASIC"] = bBasic;
            bOk = true;
            Close();
        }
    }
}
