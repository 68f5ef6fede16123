// TEMPORARY bridge until the users list (frmUsersList.cs, .2 to .18, .Designer) joins the build:
// the contact forms remove a contact through frmUsersList.fRemoveContactUser. Delete this file
// (and its Compile line) when the real frmUsersList files are listed in Masters.csproj.
using System;
using System.Windows.Forms;
using WSecurity;

namespace Masters
{
    public partial class frmUsersList : Form
    {
        private Shared.Tools oTools;

        public frmUsersList(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Removes one contact user after asking: its USERS_IN_GROUP links and its USER_MSTR row.
        /// The program's own login is refused. 1 when removed, -1 when refused, cancelled or failed.
        /// </summary>
        public int fRemoveContactUser(string sLoginame)
        {
            try
            {
                string sErr = string.Empty;
                if (string.Equals(oTools.LoginName, sLoginame.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4637"), 1100645, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }
                if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_9163") + sLoginame + "'s account?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return -1;
                string[] sSql = {
                    SqlText.Bind(oTools, "DELETE FROM USERS_IN_GROUP WHERE LOGIN_NAME = {0}", sLoginame),
                    SqlText.Bind(oTools, "DELETE FROM USER_MSTR WHERE LOGIN_NAME = {0}", sLoginame) };
                string[] sOut = new string[2];
                if (oTools.ExecuteSQL(oTools.Native, sSql, ref sOut, ref sErr) != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return -1;
                }
                return 1;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
        }
    }
}
