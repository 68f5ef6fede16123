/*
 * Saves one approval requirement code. In add mode it refuses a code already in
 * DOC_APR_REQ_CODES_MSTR, ignoring case, before inserting; in edit mode only the description is
 * updated. The caller's oDrARC is written on success in either mode, so it must be a row even for
 * "ADD". The form is hidden rather than closed, leaving bSuccess and DialogResult for the caller
 * to read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Masters
{
    /// <summary>
    /// Adds ("ADD") or edits ("EDIT") one approval requirement code (DOC_APR_REQ_CODES_MSTR) for the
    /// approval requirement code list; on success the list's row gets the saved values and bSuccess is set.
    /// </summary>
    public partial class frmApprovalReqCodeEntry : Form
    {
        private Tools oTools;
        private DataRow oDrARC;
        private string sAction;
        public bool bSuccess;

        /// <summary>
        /// Creates the controls only; the dialog needs the other constructor for its tools, row and
        /// action.
        /// </summary>
        public frmApprovalReqCodeEntry()
        {
            InitializeComponent();
        }

        public frmApprovalReqCodeEntry(ref Tools roTools, ref DataRow roDrARC, string csAction)
        {
            InitializeComponent();
            oTools = roTools;
            oDrARC = roDrARC;
            sAction = csAction;
        }

        private void frmApprovalReqCodeEntry_Load(object sender, EventArgs e)
        {
            if (sAction == "EDIT" && oDrARC != null)
            {
                txtCode.Text = oDrARC["APR_REQ_CODE"].ToString();
                txtDesc.Text = oDrARC["APR_REQ_DESC"].ToString();
                // The code is the key the update goes by, so it is locked while editing.
                txtCode.ReadOnly = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            bSuccess = false;
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sCode = txtCode.Text.Trim();
            string sDesc = txtDesc.Text.Trim();
            string sErr = string.Empty;
            DataTable oRows = null;
            bSuccess = false;
            if (sCode == string.Empty)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_904"), 1100386, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCode.Focus();
                return;
            }
            if (sDesc == string.Empty)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_916"), 1100388, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtDesc.Focus();
                return;
            }
            int iRet;
            if (sAction == "ADD")
            {
                // $1::citext makes the comparison case-insensitive, so "abc" is refused when "ABC"
                // exists.
                iRet = oTools.RunParameterised("SELECT COUNT(*) FROM DOC_APR_REQ_CODES_MSTR WHERE APR_REQ_CODE = $1::citext", ref oRows, ref sErr, sCode);
                if (iRet == 1 && Convert.ToInt32(oRows.Rows[0][0]) > 0)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_889"), 1100387, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.Focus();
                    return;
                }
                // When the duplicate count itself fails, the insert is skipped and iRet carries
                // the failure to the error message below.
                if (iRet == 1)
                    iRet = oTools.RunParameterised("INSERT INTO DOC_APR_REQ_CODES_MSTR (APR_REQ_CODE, APR_REQ_DESC) VALUES ($1, $2)", ref oRows, ref sErr, sCode, sDesc);
            }
            else
            {
                // Edit mode takes the code from the row, not from the read-only box.
                sCode = oDrARC["APR_REQ_CODE"].ToString();
                iRet = oTools.RunParameterised("UPDATE DOC_APR_REQ_CODES_MSTR SET APR_REQ_DESC = $2 WHERE APR_REQ_CODE = $1::citext", ref oRows, ref sErr, sCode, sDesc);
            }
            if (iRet != 1)
            {
                MessageBox.Show(oTools.GetMessage(sErr, sAction == "ADD" ? 1100044 : 1100045, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            oDrARC["APR_REQ_CODE"] = sCode;
            oDrARC["APR_REQ_DESC"] = sDesc;
            // bSuccess is reset at the start of OK, so it stays false on every early return and is
            // true only here.
            bSuccess = true;
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }
    }
}
