/*
 * Lists other-unit master records in a tree list and lets the user search, add, edit, delete and
 * open contacts for them. Loading and clearing run FillOtherUnits, and searching runs
 * SearchOtherUnit; both query the same joined tables, refill oDsOtherUnit, key its first table on
 * OTHER_UNIT_CODE and bind its default view to xtlOUM. Add and edit pass a copy of that data set
 * by ref to frmOtherUnitEntry and merge it back once the dialog closes. Delete posts to the
 * Master/ManageOrigin web API, then runs local SQL and removes the row from oDsOtherUnit by its
 * key. The add, edit and delete buttons each check a security right before doing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection; 
using Shared;
using Nucleus_GateWay;
using WMsg;


namespace Masters
{
    public partial class frmOtherUnitMasterList : Form
    {

        #region Variables

        /// <summary>
        /// Shared helper supplied by the third constructor; it provides messages, error logging,
        /// data access, the CompileSQL call applied to values placed in SQL text, and the session
        /// token used by delete.
        /// </summary>
        private Tools oTools = null;
        private WSecurity.Tools oSecurity = null;

        /// <summary>
        /// Data bound to xtlOUM. After each load its first table gets OTHER_UNIT_CODE as primary
        /// key, which Merge in add and edit and Rows.Find in the delete methods rely on.
        /// </summary>
        private DataSet oDsOtherUnit = new DataSet();
        /// <summary>
        /// Scratch copy handed by ref to frmOtherUnitEntry on add and edit. It is rebuilt from
        /// oDsOtherUnit before each dialog, so changes made in the child only reach the list
        /// through the Merge that follows ShowDialog.
        /// </summary>
        private DataSet oDsOtherUnitCopy = new DataSet();
        string sEmptyString = string.Empty;
        /// <summary>
        /// Code and origin ID of the record being edited or deleted. Add passes an empty code with
        /// ID -1; edit and delete fill both from the first selected node, and int.TryParse leaves
        /// iOtherUnitID at 0 when ORIGIN_ID is not a number, for example an empty string.
        /// </summary>
        string sOtherUnitcode = string.Empty;
        int iOtherUnitID = -1;

        #endregion


        #region Init
        /// <summary>
        /// Constructor
        /// </summary>
        public frmOtherUnitMasterList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public frmOtherUnitMasterList(string sView)
        {
            InitializeComponent();

            // Only the exact view name "Classic" shows the Close button; any other value,
            // including null, hides it.
            if (sView == "Classic")
                btnClose.Visible = true;
            else
                btnClose.Visible = false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public frmOtherUnitMasterList(string sView, ref Tools roTools)
        {
            try
            {
                InitializeComponent();

                if (sView == "Classic")
                    btnClose.Visible = true;
                else
                    btnClose.Visible = false;

                // Only this constructor stores oTools and builds oSecurity; the other two leave
                // both null, while most handlers below read oTools. Exceptions here are swallowed,
                // so a failure while building the security helper leaves oTools set and oSecurity
                // null.
                oTools = roTools;
                oSecurity = new WSecurity.Tools(ref roTools);
            }
            catch { }

        }
        #endregion

        #region Events


        /// <summary>
        /// Opens the contacts dialog for the selected unit from the drop-down menu. An empty list
        /// or an empty selection each stops with its own message before the Read right on the
        /// VENDOR object is checked.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (xtlOUM.Nodes.Count <= 0)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2143"), 1100443, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;

            }
            if (xtlOUM.Selection.Count <= 0)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3286"), 1100444, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Form oFrm;
            //check for the security rights
            bool bCreated;
            string sErrMsg = string.Empty;
            WSecurity.CSecurity crs = new WSecurity.CSecurity(ref oTools);
            // When the check returns false the user sees the text the check placed in sErrMsg, and
            // no dialog opens.
            bCreated = crs.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.VENDOR, (int)Shared.NucleusEnumerators.Nucleus_SecurityTasks.SECREAD, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Read, ref sErrMsg);
            if (!bCreated)
            {
                MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The tree allows multiple selection, but only Selection[0] is used, so choosing
            // several nodes opens contacts for the first one; code and name are passed as read
            // from the node.
            oFrm = new frmOtherUnitContact(ref oTools, xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString(), xtlOUM.Selection[0]["OTHER_UNIT_NAME"].ToString());
            oFrm.WindowState = FormWindowState.Normal;
            oFrm.ShowDialog();
        }


        #region "ToolStrip Events"

        /// <summary>
        /// Switches between the simple toolbar search and the advanced panel of text boxes. Each
        /// click flips the panel and the enabled state of the Look For combo, the column combo and
        /// its label, so the inputs of the mode not in use are disabled. SearchOtherUnit reads
        /// tsbAdvanced.CheckState to choose which set of filters to apply.
        /// </summary>
        private void tsbAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
                tsbCmbLookFor.Enabled = !tsbCmbLookFor.Enabled;
                tsbCmbStatus.Enabled = !tsbCmbStatus.Enabled;
                tslLookFor.Enabled = !tslLookFor.Enabled;
                tsbAdvanced.CheckState = (tsbAdvanced.CheckState == CheckState.Checked) ? CheckState.Unchecked : CheckState.Checked;
                System.ComponentModel.ComponentResourceManager oResManager = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerListNew));
                // CheckState.Unchecked has the value 0, so an unchecked button shows the
                // tsbAdvanced image and a checked one the tsbAdvnImage image, both read from the
                // resource manager created just above.
                tsbAdvanced.Image = ((int)tsbAdvanced.CheckState == 0) ? (System.Drawing.Image)(oResManager.GetObject("tsbAdvanced.Image")) : (System.Drawing.Image)(oResManager.GetObject("tsbAdvnImage.Image"));
                // Emptying the boxes on every toggle means the advanced panel opens with no
                // filters carried over from its last use.
                ClearAllTextBoxes();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "tsbAdvanced_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the list to its unfiltered state: drops column sorting and the selection,
        /// empties the inputs of both search modes, points the column combo back at its first entry
        /// and reloads all records through FillOtherUnits. Exceptions are swallowed.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                int iRowsReturned = -1;
                string sErr = string.Empty;
                xtlOUM.ClearSorting();

                if (xtlOUM.Nodes.Count > 0)
                {
                    // Focus moves to the first node and then to none, so no row remains focused
                    // when the selection is cleared and the data reloaded.
                    xtlOUM.FocusedNode = xtlOUM.Nodes.FirstNode;
                    xtlOUM.FocusedNode = null;
                    xtlOUM.Selection.Clear();
                }

                ClearAllTextBoxes();
                tsbCmbLookFor.Text = "";
                // Index 0 is the Code entry once FillSearchCriteria has filled the combo; an empty
                // combo gets -1 instead of throwing.
                tsbCmbStatus.SelectedIndex = (tsbCmbStatus.Items.Count > 0) ? 0 : -1;

                //Get all data
                iRowsReturned = FillOtherUnits(ref sErr);

                Cursor.Current = System.Windows.Forms.Cursors.Default;

                // A -1 from FillOtherUnits covers a failed query, an exception and a result with
                // no tables; in the last case sErr stays empty and the message ends with the bare
                // prefix.
                if (iRowsReturned == -1)
                {
                    System.Windows.Forms.MessageBox.Show("Error reading data:, " + sErr, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch { }

        }

        /// <summary>
        /// Opens frmOtherUnitEntry in Add mode after checking the Create right on VENDOR. The child
        /// works on a copy of oDsOtherUnit; when it closes, the copy is merged back and accepted,
        /// and if the table has rows the last tree node is focused, scrolled into view and
        /// selected.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                //check for the security rights
                bool bCreated;
                string sErrMsg = string.Empty;
                WSecurity.CSecurity crs = new WSecurity.CSecurity(ref oTools);
                bCreated = crs.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.VENDOR, (int)Shared.NucleusEnumerators.Nucleus_SecurityTasks.SECREAD, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Create, ref sErrMsg);
                if (!bCreated)
                {
                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Add has no current record, so the code is cleared and the child receives origin
                // ID -1.
                sOtherUnitcode = string.Empty;
                oDsOtherUnitCopy = null;
                oDsOtherUnitCopy = oDsOtherUnit.Copy();

                frmOtherUnitEntry oChild = new frmOtherUnitEntry(ref oTools, -1, sOtherUnitcode, ref oDsOtherUnitCopy, NumberGenerator.NumberGen.DBOperation.Add);
                oChild.StartPosition = FormStartPosition.CenterScreen;
                oChild.ShowDialog();
                // Copy keeps the primary key on OTHER_UNIT_CODE, so Merge updates rows with
                // matching codes in place and adds rows with new codes; AcceptChanges then marks
                // them all unchanged.
                oDsOtherUnit.Merge(oDsOtherUnitCopy);
                oDsOtherUnit.AcceptChanges();

                if (oDsOtherUnit != null)
                {
                    if (oDsOtherUnit.Tables.Count > 0)
                    {
                        if (oDsOtherUnit.Tables[0].Rows.Count > 0)
                        {
                            // The last node in tree order is picked; the tree shows the table's
                            // default view, so which record that is depends on the row order of
                            // that view.
                            xtlOUM.FocusedNode = xtlOUM.Nodes.LastNode;
                            xtlOUM.MakeNodeVisible(xtlOUM.Nodes.LastNode);
                            xtlOUM.Nodes.LastNode.Selected = true;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "btnAdd_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens frmOtherUnitEntry in Edit mode for the first selected node after checking the Read
        /// right on VENDOR. The node's code and ORIGIN_ID go to the child along with a copy of
        /// oDsOtherUnit, which is merged back and accepted when the dialog closes. Any exception,
        /// such as reading a column when nothing is selected, is swallowed and the dialog does not
        /// open.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                //check for the security rights
                bool bCreated;
                string sErrMsg = string.Empty;
                WSecurity.CSecurity crs = new WSecurity.CSecurity(ref oTools);
                bCreated = crs.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.VENDOR, (int)Shared.NucleusEnumerators.Nucleus_SecurityTasks.SECREAD, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Read, ref sErrMsg);
                if (!bCreated)
                {
                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // An empty list ends the edit quietly, with no message.
                if (xtlOUM.Nodes.Count == 0) return;

                if (xtlOUM.Selection[0] != null)
                    xtlOUM.MakeNodeVisible(xtlOUM.Selection[0]);


                sOtherUnitcode = xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString();
                // ORIGIN_ID is the numeric key handed to the entry form; "57" gives 57, and a
                // value that is not a number gives 0.
                int.TryParse(xtlOUM.Selection[0]["ORIGIN_ID"].ToString(), out iOtherUnitID);

                oDsOtherUnitCopy = null;
                oDsOtherUnitCopy = oDsOtherUnit.Copy();
                // The child receives the copy by ref, so anything it writes into that data set is
                // what the Merge below brings into the list.
                frmOtherUnitEntry oChild = new frmOtherUnitEntry(ref oTools, iOtherUnitID, sOtherUnitcode, ref oDsOtherUnitCopy, NumberGenerator.NumberGen.DBOperation.Edit);
                oChild.StartPosition = FormStartPosition.CenterScreen;
                oChild.ShowDialog();
                oDsOtherUnit.Merge(oDsOtherUnitCopy);
                oDsOtherUnit.AcceptChanges();

            }
            catch { }
        }

        /// <summary>
        /// Checks the Delete right on VENDOR and then hands over to DeleteOtherUnitRecord, which
        /// does its own selection checks, confirmation and messages. Exceptions are swallowed.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                //check for the security rights
                bool bCreated;
                string sErrMsg = string.Empty;
                WSecurity.CSecurity crs = new WSecurity.CSecurity(ref oTools);
                bCreated = crs.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.VENDOR, (int)Shared.NucleusEnumerators.Nucleus_SecurityTasks.SECREAD, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sErrMsg);
                if (!bCreated)
                {
                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DeleteOtherUnitRecord();
            }
            catch { }
        }

        /// <summary>
        /// Same empty-list and empty-selection checks as the drop-down handler, but without a
        /// security check, and the code and name are passed through oTools.CompileSQL before
        /// frmOtherUnitContact receives them.
        /// </summary>
        private void btnContacts_Click(object sender, EventArgs e)
        {
            if (xtlOUM.Nodes.Count <= 0)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2143"), 1100443, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (xtlOUM.Selection.Count <= 0)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3286"), 1100444, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Form oFrm;
            oFrm = new frmOtherUnitContact(ref oTools, oTools.CompileSQL(xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString()), oTools.CompileSQL(xtlOUM.Selection[0]["OTHER_UNIT_NAME"].ToString()) );
            oFrm.WindowState = FormWindowState.Normal;
            oFrm.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Exceptions escaping SearchOtherUnit are swallowed here; it reports its own errors in a
        /// message box.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                SearchOtherUnit();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Calls when dialog is loading 
        /// </summary>
        private void frmOtherUnitMasterList_Load(object sender, EventArgs e)
        {
            // Hides the advanced panel, loads all records, fills the two search combos, applies UI
            // customisation and starts the WEI manager for this form. A failed load shows the
            // error and jumps past the combo filling and the rest; success and failure both reach
            // Handler_Exit, which restores the cursor and clears the status text.
            int iRowsReturned = -1;
            string sErr = string.Empty;

            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The advanced panel starts hidden; each tsbAdvanced click flips it from here.
                splitContainer1.Panel1Collapsed = true;
                oTools.Msg("Loading details...");
                Shared.WidowsXP.XPVisualize((Form)this);
                //Get all data
                iRowsReturned = FillOtherUnits(ref sErr);
                
                Cursor.Current = System.Windows.Forms.Cursors.Default;

                if (iRowsReturned == -1)
                {
                    System.Windows.Forms.MessageBox.Show("Error reading data:, " + sErr, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    goto Handler_Exit;
                }
                //fill extended combo box for 'look for'
                FillSearchCriteria();

                Localise();

                CWEIManager oWEIManager = null;
                object oWeiParent = null;

                oWEIManager = new CWEIManager(ref oTools);
                oWeiParent = this;
                string sWEIErr = string.Empty;
                // Initialise receives the module file name and the form name to identify this
                // form, and the form itself by ref as its parent.
                if (oWEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oWeiParent, ref sWEIErr) == 1)
                {
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "frmOtherUnitMasterList_Load", this.Name, "Masters");
                }
                catch { }
            }


        // Reached after success, after the early load failure and after the catch, so the wait
        // cursor is reset and the "Loading details..." status is cleared on each path.
        Handler_Exit:
            Cursor.Current = System.Windows.Forms.Cursors.Default;
            oTools.Msg();
            return;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Builds one SELECT over the same joins as FillOtherUnits, adds filters from whichever
        /// search mode is active, and reloads oDsOtherUnit and the tree with the result. In simple
        /// mode the column comes from the selected column-combo item and the value from the Look
        /// For text; in advanced mode each non-empty text box adds its own prefix match. A GetData
        /// failure leaves the tree's data source unchanged.
        /// </summary>
        private void SearchOtherUnit()
        {
            string[] sSQL = new string[1];
            int iReturn = -1;
            string sErr = string.Empty;
            string sChecktxt = string.Empty;
            string sCheck;
            sCheck = string.Empty;
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The base WHERE puts a fixed condition on OTHER_UNIT_CODE so every later filter
                // can be appended starting with AND. The LEFT JOINs keep units that have no
                // document origin or logo, with those columns null.
                sSQL[0] = "*,SELECT ORIGIN_ID,OTHER_UNIT_CODE,OTHER_UNIT_NAME,ADDR1,ADDR2,ADDR3,CITY,PHONE,FAX,EMAIL,MAXIMUM_ALLOWED_FILE_SIZE,LAST_EDITED_BY,LAST_EDITED_ON,OTHUNIT_HDR_MSTR.DOC_ORIGIN AS DOC_ORIGIN_CODE, DOC_ORG_MSTR.DESCR AS DOC_ORIGIN_DESC,LIM.LOGO_BINARY,LIM.LOGO_NAME " +
                              "FROM OTHUNIT_HDR_MSTR LEFT OUTER JOIN DOC_ORG_MSTR ON OTHUNIT_HDR_MSTR.DOC_ORIGIN = DOC_ORG_MSTR.CODE " +
                              "LEFT JOIN LOGO_OBJECT_LINK LOL ON OTHUNIT_HDR_MSTR.OTHER_UNIT_CODE = LOL.LOGO_OBJECT_CODE " +
                              "LEFT JOIN LOGO_IMAGE_MSTR LIM ON LIM.LOGO_ID = LOL.LOGO_ID " +
                              "WHERE OTHER_UNIT_CODE<>'##@#@' ";
                if (tsbAdvanced.CheckState == CheckState.Unchecked)
                {
                    // Simple mode filters only when the Look For text is non-empty after trimming;
                    // with empty text neither a filter nor an ORDER BY is added.
                    if (tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
                    {
                        if (!tsbCmbLookFor.Text.Equals(""))
                        {
                            tsbCmbLookFor.Visible = true;
                            // Each column-combo item ends with a qualified column name after
                            // padding (see FillSearchCriteria); the text from position 850 on,
                            // trimmed, is used as that column name. Text shorter than 850
                            // characters makes Substring throw, and the catch below shows the
                            // error.
                            sCheck = tsbCmbStatus.Text.Substring(850, tsbCmbStatus.Text.Length - 850).Trim(); //Extract the string
                            // The trimmed, upper-cased Look For text is both the match value and
                            // the flag that decides whether the search is saved below.
                            sChecktxt = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
                            if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                            {
                                // When sCheck is OTHUNIT_HDR_MSTR.OTHER_UNIT_NAME and the Look For
                                // text is " ab ", this appends "And
                                // OTHUNIT_HDR_MSTR.OTHER_UNIT_NAME like  N'AB%' ORDER BY
                                // OTHER_UNIT_NAME", with AB first passed through
                                // oTools.CompileSQL.
                                sSQL[0] = sSQL[0] + "And " + sCheck + " like  N'" + oTools.CompileSQL(sChecktxt.ToString()) + "%' ORDER BY OTHER_UNIT_NAME";
                            }
                        }
                    }
                }
                else if (tsbAdvanced.CheckState == CheckState.Checked)
                {
                    // Each filled box adds an AND clause comparing the upper-cased column with the
                    // trimmed, upper-cased text as a prefix; empty boxes add nothing. For example,
                    // code "ab" and city "Par" give UPPER(OTHER_UNIT_CODE) LIKE N'AB%' and
                    // UPPER(CITY) LIKE N'PAR%', each value passed through CompileSQL.
                    if (txtCode.Text.Trim() != "")
                    {
                        sSQL[0] = sSQL[0] + " AND UPPER(OTHER_UNIT_CODE) LIKE  N'" + oTools.CompileSQL(txtCode.Text.Trim().ToUpper()) + "%' ";
                    }
                    if (txtName.Text.Trim() != "")
                    {
                        sSQL[0] = sSQL[0] + "AND UPPER(OTHER_UNIT_NAME) LIKE  N'" + oTools.CompileSQL(txtName.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtPhone.Text.Trim() != "")
                    {
                        sSQL[0] = sSQL[0] + "AND UPPER(PHONE) LIKE  N'" + oTools.CompileSQL(txtPhone.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtFax.Text.Trim() != "")
                    {
                        sSQL[0] = sSQL[0] + "AND UPPER(FAX) LIKE  N'" + oTools.CompileSQL(txtFax.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtEmail.Text.Trim() != "")
                    {
                        sSQL[0] = sSQL[0] + "AND UPPER(EMAIL) LIKE N'" + oTools.CompileSQL(txtEmail.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtAddress1.Text.Trim() != "")
                    {
                        sSQL[0] = sSQL[0] + "AND UPPER(ADDR1) LIKE N'" + oTools.CompileSQL(txtAddress1.Text.Trim().ToUpper()) + "%' ";
                    }
                    if (txtAddress2.Text.Trim() != "")
                    {
                        sSQL[0] = sSQL[0] + "AND UPPER(ADDR2) LIKE N'" + oTools.CompileSQL(txtAddress2.Text.Trim().ToUpper()) + "%' ";
                    }
                    if (txtAddress3.Text.Trim() != "")
                    {
                        sSQL[0] = sSQL[0] + "AND UPPER(ADDR3) LIKE N'" + oTools.CompileSQL(txtAddress3.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtCity.Text.Trim() != "")
                    {
                        sSQL[0] = sSQL[0] + "AND UPPER(CITY) LIKE N'" + oTools.CompileSQL(txtCity.Text.Trim().ToUpper()) + "%'  ";
                    }
                    // Advanced mode always ends with this ORDER BY, even when no box is filled, in
                    // which case it lists every unit that passes the base condition, sorted by
                    // name.
                    sSQL[0] = sSQL[0] + " ORDER BY OTHER_UNIT_NAME";
                }



                // The search text saving to database 
                if (!sChecktxt.Equals(""))
                {
                    // Only the simple branch sets sChecktxt, so only simple-mode searches with
                    // text are saved; they go under the same module value FillSearchCriteria uses
                    // to fill the Look For list.
                    Search.CommomSearch CSearch = new Search.CommomSearch(ref oTools);
                    CSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.MANUFACTURER);
                }

                // GetData receives oDsOtherUnit by ref, so the field may refer to a different
                // DataSet afterwards; the checks below cover a failure, a null result and one
                // without tables.
                iReturn = oTools.GetData(oTools.Native, sSQL, ref oDsOtherUnit, ref sErr);
                if (iReturn == -1)
                {
                    goto Handler_Exit;
                }
                if (oDsOtherUnit == null || oDsOtherUnit.Tables.Count <= 0)
                    goto Handler_Exit;

                // Keying on OTHER_UNIT_CODE lets Merge and Rows.Find locate rows; a duplicate code
                // in the result makes this assignment throw, and the catch below shows and logs
                // it.
                oDsOtherUnit.Tables[0].PrimaryKey = new DataColumn[] { oDsOtherUnit.Tables[0].Columns["OTHER_UNIT_CODE"] };
                oDsOtherUnit.Tables[0].AcceptChanges();

                // Existing nodes are cleared before rebinding so the tree is rebuilt from the new
                // view.
                xtlOUM.ClearNodes();
                xtlOUM.DataSource = oDsOtherUnit.Tables[0].DefaultView;
                xtlOUM.KeyFieldName = "OTHER_UNIT_CODe";


            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "SearchOtherUnit", this.Name, "Masters");
                }
                catch { }
            }

            // Success, the early exits and the catch all fall through to this cursor reset.
            Handler_Exit:
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Deletes the first selected unit: asks for confirmation, checks Can_DeleteOrginName,
        /// posts a delete request for its ORIGIN_ID to Master/ManageOrigin and, on a success
        /// status, removes its MAIL_CONFIG_DTLS rows with SQL and its row from oDsOtherUnit.
        /// Returns 1 once that SQL has run and -1 on every earlier stop or failure. Each exit
        /// passes through Handler_Exit.
        /// </summary>
        private int DeleteOtherUnitRecord()
        {
            int iReturn = -1;
            string sSQLMessage = this.sEmptyString;
            string sCode, sName;
            string[] sSQL, sParameters;
            DataRow oDataRow;
            int liDel = 0;
             
            sParameters = null;

            Utilities.WBSPublicTools clsPublicTools = new Utilities.WBSPublicTools(ref oTools);
            Nucleus_GateWay.cWebAPI objcWebAPI = new cWebAPI(ref oTools);
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // An empty list and a missing first selection each stop with a message before anything
            // is asked or sent.
            if (xtlOUM.Nodes.Count <= 0)
            {
                MessageBox.Show(oTools.GetMessage ("List is empty, No entry to delete",1100467,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                goto Handler_Exit;
            }
            else
                if (xtlOUM.Selection[0] == null)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3285"), 1100468, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    goto Handler_Exit;
                }
            //Get confirmation for deleting from database
            if (MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_319") + Environment.NewLine + "Other Unit Code:" + xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString(), 1100471, false), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                goto Handler_Exit;

            oTools.Msg("Saving Changes...");

            // Code and name are kept for the message shown when the database delete succeeds but
            // the row cannot be removed from the list.
            sCode = oTools.CompileSQL(xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString());
            sName = oTools.CompileSQL(xtlOUM.Selection[0]["OTHER_UNIT_NAME"].ToString());
            // ORIGIN_ID identifies the record in the web request; a value that is not a number
            // leaves iOtherUnitID at 0, and the request then carries 0.
            int.TryParse(xtlOUM.Selection[0]["ORIGIN_ID"].ToString(), out iOtherUnitID);

            sSQL = new string[2];
            sParameters = new string[2];

            #region "Delete to Database (New)" 
            Nucleus_GateWay.Masters.OriginMasterRequest objRequest = new Nucleus_GateWay.Masters.OriginMasterRequest();
            Nucleus_GateWay.Masters.OriginMaster objOrigin = new Nucleus_GateWay.Masters.OriginMaster();
            Nucleus_GateWay.Utilities.ProcessResponse ProcResponse = new Nucleus_GateWay.Utilities.ProcessResponse();
             
            objOrigin.OPERATION_ID =2;
            objOrigin.ORIGIN_ID = iOtherUnitID;
            objOrigin.PROCESS_ID = 1;

            string sTableName = string.Empty;
            string sKeyName = string.Empty;

            // Can_DeleteOrginName with type "O" and the unit code must not return 0 before the
            // request is sent; the same test runs again after the API succeeds, just before the
            // local SQL.
            liDel = clsPublicTools.Can_DeleteOrginName("O", xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString());
            if (liDel == 0)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3952"), 1100472, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                goto Handler_Exit;
            }

            objRequest.originMaster = new List<Nucleus_GateWay.Masters.OriginMaster>();
            objRequest.originMaster.Add(objOrigin);
            // The request takes the current session token from oTools.sToken.
            objRequest.Token = oTools.sToken;
            ProcResponse = objcWebAPI.Post<Nucleus_GateWay.Masters.OriginMasterRequest, Nucleus_GateWay.Utilities.ProcessResponse>("Master/ManageOrigin", objRequest);

            // An empty Token on a non-null response leads to oTools.Relogin; when that returns 1
            // the request gets the new token and is posted once more. An empty token on the second
            // response is not retried.
            if (ProcResponse != null && ProcResponse.Token.ToString().Length == 0)
            {
                string sMsg = string.Empty;
                if (oTools.Relogin(ref sMsg) == 1)
                {
                    objRequest.Token = oTools.sToken;
                    ProcResponse = objcWebAPI.Post<Nucleus_GateWay.Masters.OriginMasterRequest, Nucleus_GateWay.Utilities.ProcessResponse>("Master/ManageOrigin", objRequest);
                }
            }
            // No response from either attempt ends the delete with a warning and returns -1.
            if (ProcResponse == null)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2326"), 1100475, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto Handler_Exit;
            }
            // Only the first entry of ProcessDetails decides the outcome; status 1 leads to the
            // local clean-up below, any other status to the messages further down.
            if (ProcResponse.ProcessDetails[0].ProcessStatus == 1)
            {
                // This batch carries the MAIL_CONFIG_DTLS delete in its second slot, for rows
                // whose ORIGIN_TYPE is the SEND_TO_OTHER_UNIT link type and whose ORIGIN_CODE is
                // this unit's code.
                sSQL[1] = "DELETE FROM MAIL_CONFIG_DTLS WHERE ORIGIN_TYPE=" + ((int)Shared.NucleusEnumerators.MESG_LINK_TYPE.SEND_TO_OTHER_UNIT).ToString() + " AND  ORIGIN_CODE= N'" + oTools.CompileSQL(xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString()) + "'";
                try
                {
                    liDel = clsPublicTools.Can_DeleteOrginName("O", xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString());
                    if (liDel == 0)
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3952"), 1100472, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        goto Handler_Exit;
                    }
                    // A -1 from ExecuteSQL shows sSQLMessage after the M_3136 text and returns -1.
                    iReturn = oTools.ExecuteSQL(oTools.Native, sSQL, ref sParameters, ref sSQLMessage);
                    if (iReturn == -1)
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3136") + sSQLMessage, 1100473, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        goto Handler_Exit;
                    }

                    // From here iReturn stays 1 even when removing the row from the displayed list
                    // fails, because that failure exits without resetting it.
                    iReturn = 1;
                    //Remove the current node from the list
                    try
                    {
                        // Find uses the primary key on OTHER_UNIT_CODE; if no row matches it
                        // returns null and Delete throws, which lands in the catch below with the
                        // message saying the list could not be updated.
                        oDataRow = oDsOtherUnit.Tables[0].Rows.Find(xtlOUM.Selection[0]["OTHER_UNIT_CODE"]);
                        oDataRow.Delete();
                        // Accepting the change removes the deleted row from the table and so from
                        // the default view the tree is bound to.
                        oDsOtherUnit.AcceptChanges();
                    }
                    catch (Exception removeErr)
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2327") + Environment.NewLine + "Code:" + sCode + ", Name:" + sName + Environment.NewLine + "But failed to remove from the list you are viewing." + Environment.NewLine + removeErr.Message, 1100474, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        try
                        {
                            oTools.ErrorLog(removeErr.ToString(), removeErr.Message, "DeleteCurrentRecord", this.Name, "Masters");
                        }
                        catch { }
                        goto Handler_Exit;
                    }

                    
                }
                catch (Exception err)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2326") + Environment.NewLine + err.Message, 1100475, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    try
                    {
                        oTools.ErrorLog(err.ToString(), err.Message, "DeleteCurrentRecord", this.Name, "Masters");
                    }
                    catch { }
                    // Any other exception in this block reports the delete as failed and returns
                    // -1.
                    iReturn = -1;
                }

            }

            // A non-success status keeps iReturn at -1 and shows one of two messages: M_7977 when
            // the description contains "Data is used by other modules" (IndexOf above 0),
            // otherwise the first error text from ErrorDetails.
            if (ProcResponse.ProcessDetails[0].ProcessStatus != 1)
            {
                if (ProcResponse.ProcessDetails[0].ProcessDesc.ToString().IndexOf("Data is used by other modules") > 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7977"), 1100508, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7743") + ProcResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg.ToString(), 1100541, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);                }
            }

            #endregion
        // Every exit, including a No at the confirmation, comes here to reset the cursor and call
        // oTools.Msg() with no text after the earlier "Saving Changes..." status.
        Handler_Exit:
            Cursor.Current = System.Windows.Forms.Cursors.Default;
            oTools.Msg();
            return iReturn;
        }
        /// <summary>
        /// Deletes the first selected unit directly in the database, without the web API. After the
        /// same checks, confirmation and Can_DeleteOrginName test as DeleteOtherUnitRecord, it runs
        /// one batch deleting the OTHUNIT_HDR_MSTR row and the unit's MAIL_CONFIG_DTLS rows, then
        /// removes the row from oDsOtherUnit. Returns 1 once the batch succeeds, even if the list
        /// removal fails, and -1 otherwise.
        /// </summary>
        private int DeleteCurrentRecord()
        {
            int iReturn = -1;
            string sSQLMessage = this.sEmptyString;
            string sCode, sName;
            string[] sSQL, sParameters;
            DataRow oDataRow;
            int liDel=0;

            sParameters = null;

            Utilities.WBSPublicTools clsPublicTools = new Utilities.WBSPublicTools(ref oTools);

            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (xtlOUM.Nodes.Count <= 0)
            {
                MessageBox.Show(oTools.GetMessage ("List is empty, No entry to delete",1100467,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                goto Handler_Exit;
            }
            else
                if (xtlOUM.Selection[0] == null)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3285"), 1100468, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    goto Handler_Exit;
                }
            //Get confirmation for deleting from database
            if (MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_319") + Environment.NewLine +  "Other Unit Code:" + xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString(), 1100471, false), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                goto Handler_Exit;

            oTools.Msg("Saving Changes...");

            sCode = oTools.CompileSQL(xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString());
            sName = oTools.CompileSQL(xtlOUM.Selection[0]["OTHER_UNIT_NAME"].ToString());

            sSQL = new string[2];
            sParameters = new string[2];

            // Both statements match the unit code, passed through CompileSQL, as a Unicode
            // literal.
            sSQL[0] = "DELETE FROM OTHUNIT_HDR_MSTR WHERE OTHER_UNIT_CODE= N'" + oTools.CompileSQL(xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString()) + "'";
            sSQL[1] = "DELETE FROM MAIL_CONFIG_DTLS WHERE ORIGIN_TYPE=" + ((int)Shared.NucleusEnumerators.MESG_LINK_TYPE.SEND_TO_OTHER_UNIT).ToString() + " AND  ORIGIN_CODE= N'" + oTools.CompileSQL(xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString()) + "'";
            try
            {
                liDel = clsPublicTools.Can_DeleteOrginName("O", xtlOUM.Selection[0]["OTHER_UNIT_CODE"].ToString());
                if (liDel == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3952"), 1100472, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    goto Handler_Exit;
                }
                iReturn = oTools.ExecuteSQL(oTools.Native, sSQL, ref sParameters, ref sSQLMessage);
                if (iReturn == -1)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3136") + sSQLMessage, 1100473, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    goto Handler_Exit;
                }

                iReturn = 1;
                //Remove the current node from the list
                try
                {
                    oDataRow = oDsOtherUnit.Tables[0].Rows.Find(xtlOUM.Selection[0]["OTHER_UNIT_CODE"]);
                    oDataRow.Delete();                

                    oDsOtherUnit.AcceptChanges();
                }
                catch (Exception removeErr)
                {
                    MessageBox.Show (oTools.GetMessage(MsgManager.GetMessage("M_2327")+Environment.NewLine + "Code:" + sCode + ", Name:" + sName +Environment.NewLine+ "But failed to remove from the list you are viewing."+ Environment.NewLine + removeErr.Message, 1100474, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    try
                    {
                        oTools.ErrorLog(removeErr.ToString(), removeErr.Message, "DeleteCurrentRecord", this.Name, "Masters");
                    }
                    catch { }
                    goto Handler_Exit;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2326") + Environment.NewLine + err.Message, 1100475, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "DeleteCurrentRecord", this.Name, "Masters");
                }
                catch { }
                iReturn = -1;
            }
        Handler_Exit:
            Cursor.Current = System.Windows.Forms.Cursors.Default;
            oTools.Msg();
            return iReturn;
        }
        /// <summary>
        /// Empties the text and Tag of the text boxes that sit directly in gbxDetails; controls
        /// nested deeper are not visited and labels are left alone. The advanced search reads these
        /// boxes, so this removes every advanced filter.
        /// </summary>
        private void ClearAllTextBoxes()
        {
            foreach (Control oControl in gbxDetails.Controls)
            {
                if (oControl is TextBox)
                {
                    oControl.Text = sEmptyString;
                    oControl.Tag = null;
                }
            }
        }

        private void FillSearchCriteria()
        {
            //Fill Extended Combo
            tsbCmbStatus.Items.Add("Code" + oTools.GetString (" ", 1000) + "OTHUNIT_HDR_MSTR.OTHER_UNIT_CODE");
            // The entries after Code follow the same label, padding and column pattern; the
            // Address entry searches ADDR1 only, so text in ADDR2 or ADDR3 is not matched in
            // simple mode.
            tsbCmbStatus.Items.Add("Name" + oTools.GetString(" ", 1000) + "OTHUNIT_HDR_MSTR.OTHER_UNIT_NAME");
            tsbCmbStatus.Items.Add("Address" + oTools.GetString(" ", 1000) + "OTHUNIT_HDR_MSTR.ADDR1");
            tsbCmbStatus.Items.Add("Phone" + oTools.GetString(" ", 1000) + "OTHUNIT_HDR_MSTR.PHONE");
            tsbCmbStatus.Items.Add("Email" + oTools.GetString(" ", 1000) + "OTHUNIT_HDR_MSTR.EMAIL");
            // Code, the first entry, is selected so a simple search has a column before the user
            // picks one.
            tsbCmbStatus.SelectedIndex = (tsbCmbStatus.Items.Count > 0) ? 0 : -1;
            Search.CommomSearch oCSearch = new Search.CommomSearch(ref oTools);
            // The Look For combo is filled with saved searches for the same module value that
            // SearchOtherUnit saves under.
            oCSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.MANUFACTURER);
        }

        /// <summary>
        /// Loads all units ordered by name, with their document origin and logo columns, into
        /// oDsOtherUnit, keys the first table on OTHER_UNIT_CODE and binds its default view to
        /// xtlOUM. Returns 1 on success and -1 otherwise; srErr gets the GetData error or the
        /// exception message, but stays untouched when the result is null or has no tables.
        /// </summary>
        private int FillOtherUnits(ref string srErr)
        {
            int iReturn = -1;
            int iDataReturned = -1;
            string[] sSQL = new string[1];
            string sErr = string.Empty;
            try
            {
                //Create SQL String
                sSQL[0] = "*,SELECT ORIGIN_ID,OTHER_UNIT_CODE,OTHER_UNIT_NAME,ADDR1,ADDR2,ADDR3,CITY,LIM.LOGO_BINARY,LIM.LOGO_NAME, PHONE,FAX,EMAIL,MAXIMUM_ALLOWED_FILE_SIZE,LAST_EDITED_BY,LAST_EDITED_ON,OTHUNIT_HDR_MSTR.DOC_ORIGIN AS DOC_ORIGIN_CODE, DOC_ORG_MSTR.DESCR AS DOC_ORIGIN_DESC FROM OTHUNIT_HDR_MSTR LEFT OUTER JOIN DOC_ORG_MSTR ON OTHUNIT_HDR_MSTR.DOC_ORIGIN = DOC_ORG_MSTR.CODE LEFT JOIN LOGO_OBJECT_LINK LOL ON OTHUNIT_HDR_MSTR.OTHER_UNIT_CODE = LOL.LOGO_OBJECT_CODE  /*AND LOL.LOGO_LINK_TYPE = DOC_ORG_MSTR.CODE*/ LEFT JOIN LOGO_IMAGE_MSTR LIM ON LIM.LOGO_ID = LOL.LOGO_ID ORDER BY OTHER_UNIT_NAME ASC";
                iDataReturned = oTools.GetData(oTools.Native, sSQL, ref oDsOtherUnit, ref sErr);
                if (iDataReturned == -1)
                {
                    srErr = sErr;
                    goto Handler_Exit;
                }
                if (oDsOtherUnit == null || oDsOtherUnit.Tables.Count <= 0)
                    goto Handler_Exit;

                // A duplicate OTHER_UNIT_CODE in the result makes this throw; the catch logs it,
                // copies its message into srErr and returns -1, and the caller shows the message.
                oDsOtherUnit.Tables[0].PrimaryKey = new DataColumn[] { oDsOtherUnit.Tables[0].Columns["OTHER_UNIT_CODE"] };
                oDsOtherUnit.Tables[0].AcceptChanges();

                xtlOUM.ClearNodes();
                xtlOUM.DataSource = oDsOtherUnit.Tables[0].DefaultView;
                xtlOUM.KeyFieldName = "OTHER_UNIT_CODe";
                // 1 is set only after binding, so a caller seeing 1 knows the tree now shows the
                // new data.
                iReturn = 1;
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "FillOtherUnits", this.Name, "Masters");
                }
                catch { }
                srErr = err.Message;
            }
        Handler_Exit:
            return iReturn;
        }
        #endregion

        /// <summary>
        /// Enter in the Look For combo runs the same search as the Search button; the key handlers
        /// below do the same for the other search inputs.
        /// </summary>
        private void tsbCmbLookFor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        private void txtCode_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        private void txtPhone_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        private void txtFax_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        private void txtEmail_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        private void tsbCmbLookFor_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        private void txtAddress1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        private void txtCity_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        private void tsbCmbStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        #region MyRegion
        /// <summary>
        /// Lets CGuiApi.CustomiseUI adjust this form using the executing assembly's name; a result
        /// other than 1 and any exception are both ignored, and the form carries on as it is.
        /// </summary>
        private void Localise()
        {
            CGuiApi oCGuiApi = new CGuiApi();
            Form oFrmApi = null;
            string sErr = string.Empty;
            try
            {
                oFrmApi = (Form)this;
                if (oCGuiApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref oFrmApi, ref sErr) != 1)
                    return;
            }
            catch { }

        }
        #endregion

        /// <summary>
        /// Showing help is left entirely to oTools.ShowHelp_Event.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }

    }
}
