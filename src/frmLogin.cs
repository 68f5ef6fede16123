/*
 * Builds its dialog in code and imports directory people as users in USER_MSTR. The directory path
 * and bind user start from the LdapPath and LdapUser application settings. Search queries the
 * directory and fills oDtUsers with one unticked row per entry that has an account name, then
 * binds the grid to that table. Import reads the ticked rows of the same table and skips those
 * without e-mail when bEmailMandatory is set, as well as those whose login already exists. It
 * inserts the rest and reports what was added and what was skipped.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.DirectoryServices;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Imports users from the directory server (Active Directory or any LDAP server) named in the
    /// settings (appSettings LdapPath, e.g. LDAP://host/dc=example,dc=org). Search lists the
    /// directory's person entries; Import adds the checked ones that are not users yet to
    /// USER_MSTR (login = account name, name, e-mail, AD_USER_NAME, AD_DOMAIN_NAME). With
    /// bEmailMandatory an entry without e-mail is refused.
    /// </summary>
    public class frmLogin : Form
    {
        /// <summary>
        /// When true, Import refuses a ticked entry whose e-mail is blank.
        /// </summary>
        public bool bEmailMandatory = false;
        private Shared.Tools oTools;
        private TextBox txtPath, txtUser, txtPassword, txtFilter;
        private DataGridView grdUsers;
        /// <summary>
        /// Filled by Search and read by Import; while it is still null, Import does nothing.
        /// </summary>
        private DataTable oDtUsers;

        public frmLogin(ref Shared.Tools roTools)
        {
            oTools = roTools;
            Text = "Import Users from Directory";
            ClientSize = new System.Drawing.Size(560, 420);
            StartPosition = FormStartPosition.CenterParent;
            // Each Field call adds a label and a text box, spaced 28 pixels apart, with the label
            // 3 pixels lower to line up with the text.
            txtPath = Field("txtPath", "Directory:", 12, ConfigurationManager.AppSettings["LdapPath"] ?? string.Empty);
            txtUser = Field("txtUser", "User (bind DN):", 40, ConfigurationManager.AppSettings["LdapUser"] ?? string.Empty);
            // The password is not taken from settings and starts empty.
            txtPassword = Field("txtPassword", "Password:", 68, string.Empty);
            txtPassword.UseSystemPasswordChar = true;
            txtFilter = Field("txtFilter", "Name starts with:", 96, string.Empty);
            AddButton("btnSearch", "Search", 460, 94, btnSearch_Click);
            // With AllowUserToAddRows off, the grid shows no blank new row that is not a directory
            // entry.
            grdUsers = new DataGridView { Name = "grdUsers", Left = 12, Top = 126, Width = 536, Height = 250, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(grdUsers);
            AddButton("btnImport", "Import", 374, 386, btnImport_Click);
            AddButton("btnClose", "Close", 460, 386, (s, e) => Close());
        }

        private TextBox Field(string sName, string sLabel, int iTop, string sValue)
        {
            Controls.Add(new Label { Text = sLabel, Left = 12, Top = iTop + 3, Width = 110 });
            TextBox oText = new TextBox { Name = sName, Left = 126, Top = iTop, Width = 320, Text = sValue };
            Controls.Add(oText);
            return oText;
        }

        private void AddButton(string sName, string sText, int iLeft, int iTop, EventHandler oClick)
        {
            Button oButton = new Button { Name = sName, Text = sText, Left = iLeft, Top = iTop, Width = 88 };
            oButton.Click += oClick;
            Controls.Add(oButton);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // A new table is built on each search, so ticks from an earlier search are
                // dropped.
                oDtUsers = new DataTable("DIRECTORY_USERS");
                // IMPORT is the tick column that Import selects on; the other columns hold text.
                oDtUsers.Columns.Add("IMPORT", typeof(bool));
                foreach (string s in new[] { "LOGIN_NAME", "USER_NAME", "EMAIL", "DOMAIN" }) oDtUsers.Columns.Add(s);
                string sUser = txtUser.Text.Trim();
                // With a bind user given, the entry binds with that user and password using
                // AuthenticationTypes.None, a simple bind. With none, DirectoryEntry uses the
                // security context of the running process.
                using (DirectoryEntry oRoot = sUser.Length > 0
                    ? new DirectoryEntry(txtPath.Text.Trim(), sUser, txtPassword.Text, AuthenticationTypes.None)
                    : new DirectoryEntry(txtPath.Text.Trim()))
                using (DirectorySearcher oSearcher = new DirectorySearcher(oRoot))
                {
                    // Backslash is escaped first so the backslashes added for *, ( and ) are not
                    // escaped again, following LDAP filter escaping: "Lee (ext)" becomes "Lee
                    // \28ext\29".
                    string sName = txtFilter.Text.Trim().Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29");
                    // The typed text becomes a cn prefix: "Lee" gives (cn=Lee*), and an empty box
                    // gives (cn=*), which matches every person with a cn.
                    oSearcher.Filter = "(&(|(objectClass=person)(objectClass=inetOrgPerson))(cn=" + sName + "*))";
                    foreach (SearchResult oResult in oSearcher.FindAll())
                    {
                        // Active Directory holds the account in sAMAccountName; other LDAP servers
                        // use uid, which is tried second.
                        string sLogin = First(oResult, "sAMAccountName");
                        if (sLogin.Length == 0) sLogin = First(oResult, "uid");
                        // An entry with neither attribute has no login to import and is left out.
                        if (sLogin.Length == 0) continue;
                        oDtUsers.Rows.Add(false, sLogin, First(oResult, "cn"), First(oResult, "mail"), DomainOf(oResult.Path));
                    }
                }
                grdUsers.DataSource = oDtUsers;
            }
            catch (Exception ex)
            {
                // A bad path, bad credentials or a directory error ends up here as a warning.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static string First(SearchResult oResult, string sProperty)
        {
            // Returns the first value of a property, or an empty string when the entry lacks the
            // property or it has no values.
            return oResult.Properties.Contains(sProperty) && oResult.Properties[sProperty].Count > 0 ? Convert.ToString(oResult.Properties[sProperty][0]) : string.Empty;
        }

        private static string DomainOf(string sPath)
        {
            List<string> aParts = new List<string>();
            foreach (string sPart in sPath.Substring(sPath.LastIndexOf('/') + 1).Split(','))
                if (sPart.Trim().StartsWith("dc=", StringComparison.OrdinalIgnoreCase))
                    aParts.Add(sPart.Trim().Substring(3));
            return string.Join(".", aParts.ToArray());
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (oDtUsers == null)
                return;
            // Commits a tick still being edited in the grid, so the last clicked box counts.
            grdUsers.EndEdit();
            List<string> aSkipped = new List<string>();
            int iAdded = 0;
            foreach (DataRow oRow in oDtUsers.Select("IMPORT = true"))
            {
                string sErr = string.Empty;
                string sLogin = Convert.ToString(oRow["LOGIN_NAME"]);
                if (bEmailMandatory && Convert.ToString(oRow["EMAIL"]).Trim().Length == 0)
                {
                    aSkipped.Add(sLogin + ": no e-mail");
                    continue;
                }
                DataTable oFound = null;
                // The login is compared case-insensitively through citext, so "LEE" counts as
                // existing when "lee" is stored.
                oTools.RunParameterised("SELECT LOGIN_NAME FROM USER_MSTR WHERE LOGIN_NAME = $1::citext", ref oFound, ref sErr, sLogin);
                if (oFound != null && oFound.Rows.Count > 0)
                {
                    aSkipped.Add(sLogin + ": exists already");
                    continue;
                }
                int iLoginId = 0;
                // A new LOGIN_ID is taken for each user about to be inserted.
                oTools.GetNextID("LOGIN_ID", "USER_MSTR", ref iLoginId, ref sErr);
                // $2 appears twice, so AD_USER_NAME holds the same account name as LOGIN_NAME.
                // USERDISABLED is 0 and CREATED_BY is the current login.
                if (oTools.ExecuteParameterised(ref sErr, new KeyValuePair<string, object[]>("INSERT INTO USER_MSTR (LOGIN_ID, LOGIN_NAME, USER_NAME, EXT_MAIL_ID, AD_USER_NAME, AD_DOMAIN_NAME, USERDISABLED, CREATED_BY, CREATED_ON) "
                    + "VALUES ($1, $2, $3, $4, $2, $5, 0, $6, localtimestamp)", new object[] { iLoginId, sLogin, Convert.ToString(oRow["USER_NAME"]),
                    Convert.ToString(oRow["EMAIL"]), Convert.ToString(oRow["DOMAIN"]), oTools.LoginName })) == 1) iAdded++;
                else aSkipped.Add(sLogin + ": " + sErr);
            }
            // One report covers the whole run: the number added, then each skipped login with its
            // reason.
            MessageBox.Show(iAdded + " user(s) imported." + (aSkipped.Count > 0 ? "\r\nNot imported:\r\n" + string.Join("\r\n", aSkipped.ToArray()) : ""), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // If nothing was added, the dialog stays open so the user can change the ticks and try
            // again.
            if (iAdded > 0) Close();
        }
    }
}
