/*
 * Lets the user pick a saved layout of the users list or save the current layout as a new named
 * view. The dialog builds its controls in code. On load it lists the views that are public or
 * belong to the login, comparing the login case-insensitively through citext. On OK a typed name
 * takes priority over a selected view. The layout file is copied into the views folder under a new
 * FILE_ID and a USER_SEARCH_VIEWS row is inserted. The caller reads the public fields after the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Custom views of the users list (USER_SEARCH_VIEWS): pick a saved view, or save the grid's
    /// current layout (CurrentSearchGridViewFilePath) under a new name, public or private. A view's
    /// layout file is kept in the program's views folder as &lt;FILE_ID&gt;.xml. On OK OperationStatus
    /// is 1, IViewFileID the view's file and CurrentSearchGridViewFilePath its layout file.
    /// </summary>
    public class frmSearchView : Form
    {
        /// <summary>
        /// The caller sets this to the layout file to save before showing the dialog. A completed
        /// OK replaces it.
        /// </summary>
        public string CurrentSearchGridViewFilePath = string.Empty;
        public int IViewFileID = -1;
        /// <summary>
        /// Stays 0 on Cancel or on any OK that stops with a message.
        /// </summary>
        public int OperationStatus = 0;
        private Shared.Tools oTools;
        private ListBox lstViews;
        private TextBox txtViewName;
        private CheckBox chkPublic;
        private DataTable oDtViews;

        public frmSearchView(ref Shared.Tools roTools)
        {
            oTools = roTools;
            Text = "Custom Views";
            ClientSize = new System.Drawing.Size(360, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            lstViews = new ListBox { Name = "lstViews", Left = 12, Top = 12, Width = 336, Height = 170, DisplayMember = "VIEW_NAME" };
            Controls.Add(lstViews);
            Controls.Add(new Label { Text = "Save current view as:", Left = 12, Top = 194, Width = 140 });
            txtViewName = new TextBox { Name = "txtViewName", Left = 152, Top = 190, Width = 196 };
            Controls.Add(txtViewName);
            chkPublic = new CheckBox { Name = "chkPublic", Text = "Public", Left = 152, Top = 218, Width = 100 };
            Controls.Add(chkPublic);
            Button btnOk = new Button { Name = "btnOk", Text = "OK", Left = 182, Top = 262, Width = 80 };
            btnOk.Click += btnOk_Click;
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Left = 268, Top = 262, Width = 80 };
            btnCancel.Click += (s, e) => Close();
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            Load += (s, e) => FillViews();
        }

        internal static string ViewsFolder()
        {
            // The folder is Masters\UserViews under the user's local application data.
            // CreateDirectory does nothing if it already exists, so every caller gets a folder
            // that exists.
            string sFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Masters", "UserViews");
            Directory.CreateDirectory(sFolder);
            return sFolder;
        }

        private void FillViews()
        {
            DataTable oRows = null;
            string sErr = string.Empty;
            if (oTools.RunParameterised("SELECT VIEW_NAME, FILE_ID FROM USER_SEARCH_VIEWS WHERE IS_PUBLIC = 1 OR LOGIN_NAME = $1::citext ORDER BY VIEW_NAME",
                ref oRows, ref sErr, oTools.LoginName) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            oDtViews = oRows;
            lstViews.DataSource = oDtViews;
            // Binding selects the first row by default. Clearing that selection means an OK with
            // no name and no pick shows the prompt instead of opening the first view.
            lstViews.SelectedIndex = -1;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            string sName = txtViewName.Text.Trim();
            if (sName.Length > 0)
            {
                // Single quotes are doubled for the Select expression, so "Bob's" becomes
                // VIEW_NAME = 'Bob''s'. The check sees only the views loaded in FillViews.
                if (oDtViews != null && oDtViews.Select("VIEW_NAME = '" + sName.Replace("'", "''") + "'").Length > 0)
                {
                    MessageBox.Show("A view of this name exists already.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int iFileId = 0;
                if (oTools.GetNextID("FILE_ID", "USER_SEARCH_VIEWS", ref iFileId, ref sErr) != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // For example FILE_ID 17 gives 17.xml in the views folder, and an existing file of
                // that name is overwritten.
                string sTarget = Path.Combine(ViewsFolder(), iFileId + ".xml");
                File.Copy(CurrentSearchGridViewFilePath, sTarget, true);
                // The row is inserted after the file copy. IS_PUBLIC is stored as 1 or 0 from the
                // check box.
                if (oTools.ExecuteParameterised(ref sErr, new KeyValuePair<string, object[]>("INSERT INTO USER_SEARCH_VIEWS (FILE_ID, VIEW_NAME, IS_PUBLIC, LOGIN_NAME) VALUES ($1, $2, $3, $4)",
                    new object[] { iFileId, sName, chkPublic.Checked ? 1 : 0, oTools.LoginName })) != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                IViewFileID = iFileId;
                CurrentSearchGridViewFilePath = sTarget;
            }
            else if (lstViews.SelectedItem is DataRowView oView)
            {
                // With no typed name, the selected row's FILE_ID gives the file path, using the
                // same <id>.xml naming as the save branch.
                IViewFileID = Convert.ToInt32(oView["FILE_ID"]);
                CurrentSearchGridViewFilePath = Path.Combine(ViewsFolder(), IViewFileID + ".xml");
            }
            else
            {
                MessageBox.Show("Choose a view or give a name to save the current one.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            OperationStatus = 1;
            Close();
        }
    }
}
