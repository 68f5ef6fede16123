/*
 * Lists the contact users of one vendor, meaning the USER_MSTR rows whose DISPLN_CODE equals the
 * code shown and whose ORIGIN_CODE is 'V'. They appear in a read-only tree list keyed by login.
 * Add, Update and a double-click on the list all open the same details dialog, blank for a new
 * user or filled from the selected row. After a confirmed dialog the list is reloaded and the
 * saved login is refocused. Delete hands the selected login to a users-list form's removal routine
 * and reloads when that succeeds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace Masters
{
    /// <summary>
    /// A vendor's contact users (USER_MSTR rows with DISPLN_CODE = the vendor code and
    /// ORIGIN_CODE 'V'): add and update through Utilities.frmBasicDetails, delete through the
    /// users list, as the customer and other-unit contact forms do.
    /// </summary>
    public partial class frmVendorContact : Form
    {
        private Shared.Tools oTools;
        private DataSet oDsLoad = new DataSet();

        public frmVendorContact(ref Shared.Tools roTools, string sVendorCode, string sVendorName)
        {
            oTools = roTools;
            InitializeComponent();
            // The code box is the query's filter, so it must hold the vendor code before Load runs
            // FillGrid.
            txtCode.Text = sVendorCode;
            txtName.Text = sVendorName;
            Load += (s, e) => FillGrid();
        }

        /// <summary>
        /// Returns 1 after rebinding. On a query error it shows the message and returns -1 before
        /// the list is cleared, so the previous rows stay.
        /// </summary>
        private int FillGrid()
        {
            string sErr = string.Empty;
            DataTable oRows = null;
            if (oTools.RunParameterised("SELECT LOGIN_NAME, USER_NAME, DESIGNATION, PHONE, MOBILE, EXT_MAIL_ID, CITY FROM USER_MSTR " +
                "WHERE DISPLN_CODE = $1::citext AND ORIGIN_CODE = 'V' ORDER BY LOGIN_NAME", ref oRows, ref sErr, txtCode.Text) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return -1;
            }
            // The previous set is replaced rather than cleared, and the new table becomes its only
            // table.
            oDsLoad = new DataSet();
            oDsLoad.Tables.Add(oRows);
            xtlVC.ClearNodes();
            // Login names act as node keys, which lets OpenDetails find the saved user's node
            // after a reload.
            xtlVC.KeyFieldName = "LOGIN_NAME";
            xtlVC.DataSource = oDsLoad.Tables[0].DefaultView;
            return 1;
        }

        private void OpenDetails(string sUserName, string sLoginName, string sDesignation)
        {
            // The dialog gets copies passed by ref, so anything it writes to them changes neither
            // the text box nor the 'V' used by later calls.
            string sCode = txtCode.Text;
            string sOrigin = "V";
            Utilities.frmBasicDetails oBasicDetails = new Utilities.frmBasicDetails(ref oTools, ref sCode, ref sOrigin, txtName.Text, sUserName, sLoginName, sDesignation);
            oBasicDetails.ShowDialog();
            // Nothing reloads unless the dialog reports OK. After that, the node for the login the
            // dialog saved is focused if it is in the reloaded list.
            if (!oBasicDetails.bOkclick) return;
            FillGrid();
            TreeListNode oNode = xtlVC.FindNodeByFieldValue("LOGIN_NAME", oBasicDetails.sGLoginName);
            if (oNode != null) xtlVC.FocusedNode = oNode;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenDetails(string.Empty, string.Empty, string.Empty);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // When several nodes are selected, only the first is used.
            if (xtlVC.Selection.Count < 1)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3224"), 1100317, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TreeListNode oNode = xtlVC.Selection[0];
            OpenDetails(oNode["USER_NAME"].ToString(), oNode["LOGIN_NAME"].ToString(), oNode["DESIGNATION"].ToString());
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (xtlVC.Selection.Count < 1)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3224"), 1100317, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The users-list form is created only to run its contact removal. A result of -1 ends
            // the handler with no success message and no reload.
            frmUsersList oUsers = new frmUsersList(ref oTools);
            if (oUsers.fRemoveContactUser(xtlVC.Selection[0]["LOGIN_NAME"].ToString()) == -1) return;
            MessageBox.Show("Successfully Removed.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            FillGrid();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
