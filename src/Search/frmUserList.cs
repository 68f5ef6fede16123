using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Search
{
    /// <summary>
    /// Ticks users in and out of the user set given (Tables[0] with LOGIN_NAME, USER_NAME,
    /// USER_TYPE, ROW_STATUS and ROW_STATUS_ORG). After OK the set is changed in place: users
    /// ticked off become ROW_STATUS 'D' (rows only added are dropped), users ticked on are added
    /// as 'A' with USER_TYPE iUserType, and removed users ticked again get their original status.
    /// </summary>
    public class frmUserList : frmSearchList
    {
        private Shared.Tools oTools;
        private DataSet oDsUsers;
        private int iUserType;

        public frmUserList(ref Shared.Tools roTools, ref DataSet rDsUsers, int viUserType)
        {
            oTools = roTools;
            if (rDsUsers == null) rDsUsers = new DataSet();
            if (rDsUsers.Tables.Count == 0) rDsUsers.Tables.Add(new DataTable());
            oDsUsers = rDsUsers;
            iUserType = viUserType;
            Load += new EventHandler(frmUserList_Load);
            FormClosing += new FormClosingEventHandler(frmUserList_FormClosing);
        }

        private void frmUserList_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataTable dtUsers = new CommomSearch(ref oTools).Read("*, SELECT LOGIN_NAME, USER_NAME FROM USER_MSTR " +
                "WHERE COALESCE(IS_DELETED, 0) = 0 AND COALESCE(USERDISABLED, 0) = 0 ORDER BY USER_NAME", ref sErr);
            if (dtUsers == null)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dtUsers = new DataTable();
                dtUsers.Columns.Add("LOGIN_NAME");
                dtUsers.Columns.Add("USER_NAME");
            }
            DataTable dtCurrent = oDsUsers.Tables[0];
            List<string> oChosen = new List<string>();
            if (dtCurrent.Columns.Contains("LOGIN_NAME"))
            {
                foreach (DataRow oRow in dtCurrent.Rows)
                    if (!dtCurrent.Columns.Contains("ROW_STATUS") || Convert.ToString(oRow["ROW_STATUS"]) != "D")
                        oChosen.Add(Convert.ToString(oRow["LOGIN_NAME"]).Trim());
            }
            SetRows("Select Users", dtUsers, new string[] { "USER_NAME", "LOGIN_NAME" }, new string[] { "User Name", "Login Name" },
                true, "LOGIN_NAME", oChosen);
        }

        private void frmUserList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            CommomSearch.ApplyUserSelection(oDsUsers.Tables[0], GetSelectedTable(), iUserType);
        }
    }
}
