/*
 * Shows the detail rows of one revision series in a tree list and lets an administrator add rows
 * through an entry dialog or delete the highest row. On load, FillTreelist reads
 * REV_SERIES_DTL_MSTR for iRevisionSeriesID into oDs, binds Tables[0] to the tree list and sets a
 * composite primary key. New gives the entry dialog a copy of oDs and merges the result back.
 * Delete runs a confirmation, a security check, CanDelete, fMax and then fRevisionDetailsDeletion
 * in that order, and each step works on the first selected node. Deletion depends on the primary
 * key that FillTreelist sets, so the list must be filled before any row can be removed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Data;
using Shared;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using WSecurity;
using System.Reflection;
using Tools = Shared.Tools;


namespace Masters
{
    /// <summary>
    /// A fixed-size dialog that cannot be maximised and has no taskbar entry. Each constructor sets
    /// a different part of its state, and only the third one supplies the series id, the name, the
    /// minor-series flag and the admin flag.
    /// </summary>
    public class frmRevisionSeriesDetails : System.Windows.Forms.Form
    {        
        /// <summary>
        /// Holds the result of the latest SM_CheckSecurity call made by the New or Delete handler.
        /// </summary>
        private bool bRight = false;
        /// <summary>
        /// Created on the first New or Delete click and then reused for every later security check.
        /// </summary>
        CSecurity oNewSecurity = null;
        Shared.Tools oTools;
        /// <summary>
        /// The dataset bound to the tree list, with the detail rows in Tables[0]. It is passed by
        /// ref to GetData and is later merged into and pruned by the New and Delete paths.
        /// </summary>
        private DataSet oDs = new DataSet();
        private string[] sSql = new string[1];
        private string sErr = "";
        /// <summary>
        /// Holds FillTreelist's last result. The other methods declare their own local iRet with
        /// the same name.
        /// </summary>
        int iRet = -1;
        /// <summary>
        /// The value 1 shows the minor external revision column, and any other value hides it on
        /// load.
        /// </summary>
        int iUseMinorSeries = 0;
        /// <summary>
        /// The value 1 enables New, Edit and Delete on load. Any other value, including the default
        /// -1 kept by the first two constructors, disables them.
        /// </summary>
        int iAdminWrights = -1;
        /// <summary>
        /// Kept as a field so that sPoint can still be read after the modal dialog has closed.
        /// </summary>
        frmRevisionSeriesDetailsEntry ofrmRSDEntry;
        string sRevisionSeriesName;
        /// <summary>
        /// Used in the load query. It stays 0 unless the third constructor sets it.
        /// </summary>
        int iRevisionSeriesID;

        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TextBox txtSeriesName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private DevExpress.XtraTreeList.TreeList xtlRSM2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclRevSeriesId;
        private System.Windows.Forms.ToolStrip TS_System;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtnNew;
        private System.Windows.Forms.ToolStripButton tsbnEdit;
        private System.Windows.Forms.ToolStripButton tsbtnClear;
        private System.Windows.Forms.ToolStripButton tsbnDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclInternalNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclExternalId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclExternalRevisionMinor;
        private System.Windows.Forms.ToolStripLabel tslLookFor;
        private System.Windows.Forms.ToolStripComboBox tsbCmblookFor;
        private System.Windows.Forms.ToolStripComboBox tsSearchCryteria;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;

        /// <summary>
        /// Sets only the tools object, so on load the admin flag is -1 and the buttons are
        /// disabled. tsbtnCancel keeps the visibility given by InitializeComponent.
        /// </summary>
        public frmRevisionSeriesDetails(ref Tools roTools)
        {
            this.oTools = roTools;
            InitializeComponent();

        }

        /// <summary>
        /// Shows the Cancel button only when sView is exactly "Classic", because the comparison is
        /// case-sensitive.
        /// </summary>
        public frmRevisionSeriesDetails(string sView,ref Tools roTools)
        {
            this.oTools = roTools;
            InitializeComponent();


            if (sView == "Classic") tsbtnCancel.Visible = true;
            else tsbtnCancel.Visible = false;
        }

        /// <summary>
        /// The id and name are passed by ref but are only read and copied into fields.
        /// InitializeComponent runs first here, which is harmless because it does not read these
        /// fields.
        /// </summary>
        public frmRevisionSeriesDetails(ref Tools roTools, ref int riRevisionSeriesID, ref string rsRevisionSeriesName, int viUseMinorSeries,int iAdmin, string sView)
        {
            InitializeComponent();

            this.oTools = roTools;
            this.iRevisionSeriesID = riRevisionSeriesID;
            this.sRevisionSeriesName = rsRevisionSeriesName;
            this.iUseMinorSeries = viUseMinorSeries;
            this.iAdminWrights = iAdmin;

            if (sView == "Classic") tsbtnCancel.Visible = true;
            else tsbtnCancel.Visible = false;
            
        }

        /// <summary>
        /// Runs the setup steps in order: visual style, header text, column layout, button rights,
        /// data fill, localisation and CWEI initialisation. If any step throws, the remaining steps
        /// are skipped and no message is shown.
        /// </summary>
        private void frmRevisionSeriesDetails_Load(object sender, System.EventArgs e)
        {
            try
            {
                oTools.Msg("Initilising...");
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                WidowsXP.XPVisualize(this);

                txtSeriesName.Text = sRevisionSeriesName;

                // With the minor series off, VisibleIndex -1 hides the minor column and the
                // external column is renamed to stand for the whole revision. With it on, the
                // minor column is placed third.
                if (iUseMinorSeries != 1)
                {
                    xclExternalRevisionMinor.VisibleIndex = -1;
                    xclExternalId.Caption = "External Revision Series";
                }
                else
                {
                    xclExternalRevisionMinor.VisibleIndex = 2;
                }

                // Hide edit/delete / new rights if not administrators
                if (iAdminWrights != 1)
                {
                    tsbnDelete.Enabled = false;
                    tsbnEdit.Enabled = false;
                    tsbtnNew.Enabled = false;
                }
                else
                {
                    tsbnDelete.Enabled = true;
                    tsbnEdit.Enabled = true;
                    tsbtnNew.Enabled = true;
                }


                // The return value is ignored. On failure the user has already seen a message and
                // the list stays empty.
                FillTreelist(xtlRSM2);
                oTools.Msg();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                Localise();

                CWEIManager CWEI = null;
                object o = null;
                CWEI = new CWEIManager(ref oTools);
                o = this;
                string sErrString = string.Empty;
                if (!(CWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref o, ref sErrString) == 1))
                {
                }
            }
            catch
            {
                // Do nothing
            }
        }

        #region Treelist

        /// <summary>
        /// The parameter has the same name as the field and is the control that gets filled. The
        /// method returns -1 on a query error or an exception. It returns 1 on success and also
        /// when GetData succeeds but returns no tables, in which case message M_4083 is shown
        /// first.
        /// </summary>
        public int FillTreelist(DevExpress.XtraTreeList.TreeList xtlRSM2)
        {
            iRet = -1;
            sErr = "";

            string[] sSql = new string[1];

            xtlRSM2.ClearNodes();
            try
            {
                // The integer id is concatenated into the query, so id 7 gives "...WHERE
                // REV_SERIES_ID=7 ORDER BY INTERNAL_REV_NO", and rows come back sorted by internal
                // number.
                sSql[0] = "*,Select * from REV_SERIES_DTL_MSTR WHERE REV_SERIES_ID=" + iRevisionSeriesID.ToString() +" ORDER BY INTERNAL_REV_NO";

                iRet = oTools.GetData(oTools.Native, sSql, ref oDs, ref sErr);

                if (iRet != 1)
                {
                    System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    goto CleanExit;
                }
                else if (oDs == null || oDs.Tables.Count.Equals(0))
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_4083"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    goto CleanExit;
                }

                xtlRSM2.RootValue = null;
                // Binding to DefaultView means rows later removed from or merged into Tables[0]
                // show up in the list without reloading.
                xtlRSM2.DataSource = oDs.Tables[0].DefaultView;
                                
                // The (REV_SERIES_ID, INTERNAL_REV_NO) key is what lets Rows.Find locate a row in
                // fRevisionDetailsDeletion. It also makes Merge in the New handler match rows by
                // key rather than append duplicates. If duplicate key values exist, setting the
                // key throws, and the catch below returns -1.
                DataColumn[] keys = new DataColumn[2];
                keys[0] = oDs.Tables[0].Columns["REV_SERIES_ID"];
                keys[1] = oDs.Tables[0].Columns["INTERNAL_REV_NO"];
                oDs.Tables[0].PrimaryKey = keys;


                // Pre-selects the first row so that Delete has a selection right after loading.
                if (xtlRSM2.Nodes.Count > 0)
                {
                    xtlRSM2.Nodes.FirstNode.Selected = true;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                iRet = -1;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillTreelist", this.Name, "Masters");
                }
                catch
                {
                    // Do nothing
                }
            }

        // Every path, successful or not, returns through this label.
        CleanExit:
            return iRet;
        }

        #endregion

        #region DELETE REVISION SERIES

        /// <summary>
        /// Sends nine COUNT queries in one GetData call and reads result tables 0 to 8 in the same
        /// order. Queries 0 to 4 count any reference to the whole series, and queries 5 to 8 count
        /// references to the selected row's INTERNAL_REV_NO as a revision index. The method returns
        /// -1 when GetData returns -1 or anything throws, such as fewer tables than expected, and 1
        /// otherwise, even when nothing was read.
        /// </summary>
        private int CanDelete(int iRvid, ref string sUsedModules)
        {            
            string[] sSql = new string[9];
            int iRet = -1;
            DataSet oDS = new DataSet();
            string sErrStr = "";

            try
            {
                //Orders
                sSql[0] = "*,SELECT COUNT(*) AS ICOUNT FROM      ORDER_MASTER WHERE REV_SERIES_ID =" + iRvid.ToString();

                // Parts
                sSql[1] = "*,SELECT COUNT(*) AS ICOUNT FROM      PART_MASTER WHERE REV_SERIES_ID =" + iRvid.ToString();

                // BOM
                sSql[2] = "*,SELECT COUNT(*) AS ICOUNT FROM      BOM_HDR WHERE REV_SERIES_ID =" + iRvid.ToString();

                // Documents
                sSql[3] = "*,SELECT COUNT(*) AS ICOUNT FROM      DOC_INFO WHERE REV_SERIES_ID =" + iRvid.ToString();

                // Life Cycle Status
                sSql[4] = "*,SELECT COUNT(*) AS ICOUNT FROM      LIFECYCLE_STATUS_MASTER WHERE REV_SERIES_ID =" + iRvid.ToString();

                // Revision
                sSql[5] = "*,SELECT COUNT(*) AS ICOUNT FROM      DOC_INFO WHERE REV_SERIES_ID =" + iRvid.ToString() + " AND REV_NO_INDEX=" + System.Convert.ToInt32(xtlRSM2.Selection[0]["INTERNAL_REV_NO"].ToString()).ToString();
                // The same revision check runs against DOC_INFO_REV and against the USER_ columns,
                // so a match in any of the four tables counts as a revision in use.
                sSql[6] = "*,SELECT COUNT(*) AS ICOUNT FROM      DOC_INFO_REV WHERE REV_SERIES_ID =" + iRvid.ToString() + " AND REV_NO_INDEX=" + System.Convert.ToInt32(xtlRSM2.Selection[0]["INTERNAL_REV_NO"].ToString()).ToString();           
                sSql[7] = "*,SELECT COUNT(*) AS ICOUNT FROM      DOC_INFO WHERE USER_REV_SERIES_ID =" + iRvid.ToString() + " AND USER_REV_NO_INDEX=" + System.Convert.ToInt32(xtlRSM2.Selection[0]["INTERNAL_REV_NO"].ToString()).ToString();                
                sSql[8] = "*,SELECT COUNT(*) AS ICOUNT FROM      DOC_INFO_REV WHERE USER_REV_SERIES_ID =" + iRvid.ToString() + " AND USER_REV_NO_INDEX=" + System.Convert.ToInt32(xtlRSM2.Selection[0]["INTERNAL_REV_NO"].ToString()).ToString();

                iRet = oTools.GetData(oTools.Native, sSql, ref oDS, ref sErrStr);

                // Any GetData result other than -1 or 1 skips the checks and still ends with 1
                // below.
                if (iRet == -1)
                {
                    goto CleanExit;
                }
                else if (iRet == 1)
                {
                    if (oDS != null && oDS.Tables.Count != 0)
                    {
                        if (oDS.Tables[0].Rows.Count != 0)
                        {
                            //order maser modules                      
                            if (System.Convert.ToInt32(oDS.Tables[0].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                // Module names are appended with a leading comma after the first
                                // one. If only the part and BOM counts are positive, the empty
                                // string becomes " part , BOM ".
                                sUsedModules = sUsedModules + " project ";
                            }

                            //part master 
                            if (System.Convert.ToInt32(oDS.Tables[1].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                if (sUsedModules != string.Empty) sUsedModules = sUsedModules + ",";

                                sUsedModules = sUsedModules + " part ";
                            }

                            //BOM
                            if (System.Convert.ToInt32(oDS.Tables[2].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                if (sUsedModules != string.Empty) sUsedModules = sUsedModules + ",";

                                sUsedModules = sUsedModules + " BOM ";
                            }

                            //Documents
                            if (System.Convert.ToInt32(oDS.Tables[3].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                if (sUsedModules != string.Empty) sUsedModules = sUsedModules + ",";

                                sUsedModules = sUsedModules + " document ";
                            }

                            //Check the status master
                            if (System.Convert.ToInt32(oDS.Tables[4].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                if (sUsedModules != string.Empty) sUsedModules = sUsedModules + ",";

                                sUsedModules = sUsedModules + " life cycle master ";
                            }

                            //Revision
                            if (System.Convert.ToInt32(oDS.Tables[5].Rows[0]["ICOUNT"].ToString()) > 0 || System.Convert.ToInt32(oDS.Tables[6].Rows[0]["ICOUNT"].ToString()) > 0 || System.Convert.ToInt32(oDS.Tables[7].Rows[0]["ICOUNT"].ToString()) > 0 || System.Convert.ToInt32(oDS.Tables[8].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                // The word "revision" appears only from this branch, and the
                                // Delete handler uses it to choose the more specific message.
                                if (sUsedModules != string.Empty) sUsedModules = sUsedModules + ",";

                                sUsedModules = sUsedModules + " revision ";
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                goto CleanExit;
            }

            iRet = 1;

            CleanExit:
            return iRet;
        }

        // METHOD TO GET THE MAXIMUM VALUE OF SELECTED REV SERIES

        public int fMax()
        {
            // Returns 1 when the selected row's INTERNAL_REV_NO equals the series maximum and 0
            // when it does not, after showing M_17409. It returns -1 on a query error or an
            // exception. For rows 1, 2 and 3 with row 2 selected, the maximum is 3, so the result
            // is 0.
            int iRet = -1;
            int iCurnodelevel = 0;
            int iSelectedLevel = 0;
            string sErrStr = string.Empty;
            
            DataSet oDs = new DataSet();
            string[] sSql = new string[1];
            try
            {
                iSelectedLevel = System.Convert.ToInt32(xtlRSM2.Selection[0]["INTERNAL_REV_NO"].ToString());
                // The series id comes from the selected row, not from the iRevisionSeriesID field.
                sSql[0] = "*,SELECT MAX(INTERNAL_REV_NO) FROM REV_SERIES_DTL_MSTR WHERE REV_SERIES_ID=" + System.Convert.ToInt32(xtlRSM2.Selection[0]["REV_SERIES_ID"].ToString()).ToString();

                iRet = oTools.GetData(oTools.Native, sSql, ref oDs, ref sErrStr);
                if (iRet != 1)
                {
                    MessageBox.Show(sErrStr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    goto CleanExit;
                }

                if (oDs.Tables[0].Rows.Count > 0)
                {
                    // A NULL maximum converts to an empty string, Convert.ToInt32 throws
                    // FormatException on it, and the catch returns -1.
                    iCurnodelevel = System.Convert.ToInt32(oDs.Tables[0].Rows[0][0].ToString());
                }

                if (iCurnodelevel != iSelectedLevel)
                {
                    iRet = 0;
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_17409"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    goto CleanExit;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "fMax", this.Name, "Masters");
                }
                catch
                {
                    // Do Nothing
                }
                goto CleanExit;
            }
            iRet = 1;

        CleanExit:
            return iRet;
        }

        // METHOD TO DELETE REVISION DETAILS

        public int fRevisionDetailsDeletion()
        {
            // Deletes the row in the database first and only then from oDs. A failed DELETE
            // returns -1 and leaves the list unchanged.
            int iRet = -1;            
            string sErrStr = "";            
            object[] objKey = new object[2];
            string[] sRetVals = new string[1];
            string[] sSql = new string[1];

            try
            {
                // Both key cells are parsed as integers and written back as text, so a non-numeric
                // cell throws FormatException and is handled by the catch below.
                sSql[0] = "DELETE FROM REV_SERIES_DTL_MSTR WHERE REV_SERIES_ID=" + System.Convert.ToInt32(xtlRSM2.Selection[0]["REV_SERIES_ID"].ToString()).ToString() + " AND INTERNAL_REV_NO=" + System.Convert.ToInt32(xtlRSM2.Selection[0]["INTERNAL_REV_NO"].ToString()).ToString();

                iRet = oTools.ExecuteSQL(oTools.Native, sSql, ref sRetVals, ref sErrStr);
                if (iRet != 1)
                {
                    MessageBox.Show(sErrStr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    goto CleanExit;
                }

                //to delete in Dataset               
                objKey[0] = xtlRSM2.Selection[0].GetValue("REV_SERIES_ID");
                objKey[1] = xtlRSM2.Selection[0].GetValue("INTERNAL_REV_NO");
                DataRow oRow = oDs.Tables[0].Rows.Find(objKey);
                oDs.Tables[0].Rows.Remove(oRow);
                // Commits every pending change in oDs, including rows merged in after New, so they
                // no longer count as modified.
                oDs.AcceptChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "fRevisionDetailsDeletion", this.Name, "Masters");
                }
                catch
                {
                    // DO Nothing
                }
                goto CleanExit;
            }
            iRet = 1;

        CleanExit:
            return iRet;
        }
        #endregion

        #region NEW REV SERIES

        #region CALLING ENTRY FORM

        /// <summary>
        /// Requires Add access before opening the entry dialog. When access is refused, sSegment is
        /// shown only if the security check filled it.
        /// </summary>
        private void tsbtnNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sErrString = string.Empty;
                string sSegment = string.Empty;

                if (oNewSecurity == null) oNewSecurity = new CSecurity(ref this.oTools);

                bRight = false;

                bRight = oNewSecurity.SM_CheckSecurity(
                    NucleusEnumerators.Nucleus_Objects.Security,
                    (int)(NucleusEnumerators.SecurityAction.Owner_Edit),
                    oTools.LoginName,
                    CSecurity.SecurityAccess.Add,
                    ref sSegment);

                

                if (!bRight)
                {
                    if (sSegment.Length > 0)
                        MessageBox.Show(sSegment, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DataSet oDsTemp = new DataSet();
                oDsTemp = oDs.Copy();
                // The dialog edits a copy of oDs, so the bound data changes only through the Merge
                // below, which runs however the dialog was closed.
                ofrmRSDEntry = new frmRevisionSeriesDetailsEntry(ref oTools, ref oDsTemp, iRevisionSeriesID, iUseMinorSeries);
                ofrmRSDEntry.ShowDialog();
                // Merge matches rows on the primary key copied with the schema, so existing rows
                // are updated and new ones appended.
                oDs.Merge(oDsTemp);

                if (xtlRSM2.Nodes.Count > 0)
                {
                    xtlRSM2.Refresh();
                    // Selects the last node first, then moves focus to the row whose
                    // EXTERNAL_REV_NO equals the dialog's sPoint when it is not empty.
                    xtlRSM2.Nodes.LastNode.Selected = true;

                    string sRetVal = ofrmRSDEntry.sPoint;
                    if (sRetVal != "")
                    {
                        TreeListNode oTreeNode = xtlRSM2.FindNodeByFieldValue("EXTERNAL_REV_NO", sRetVal);
                        xtlRSM2.FocusedNode = oTreeNode;
                    }
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "tsbtnNew_Click", this.Name, "Masters");
                }
                catch
                {
                    // DO Nothing
                }
            }
        }

        #endregion


        #endregion

        #region CLEAR

        /// <summary>
        /// Only clears the selection without reloading, so a Delete click afterwards stops at the
        /// no-selection message M_7717.
        /// </summary>
        private void tsbtnClear_Click(object sender, System.EventArgs e)
        {

            if (xtlRSM2.Nodes.Count > 0)
            {
                xtlRSM2.Refresh();
                xtlRSM2.Selection.Clear();
            }
        }

        #endregion

        #region DELETING THE REV SERIES

        /// <summary>
        /// The cheap checks, an empty list and no selection, run before the confirmation and the
        /// security check. Every exit passes through CleanUp, which clears the status message and
        /// restores the cursor.
        /// </summary>
        private void tsbnDelete_Click(object sender, System.EventArgs e)
        {
            int iRet = -1;
            oTools.Msg("deleting data...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            if (xtlRSM2.Nodes.Count == 0)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_3165"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                goto CleanUp;
            }

            if (xtlRSM2.Selection.Count == 0)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_7717"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                goto CleanUp;
            }

            if (xtlRSM2.Selection[0].Equals(""))
            {
                goto CleanUp;
            }
            // Button2 makes No the default, so pressing Enter cancels the deletion.
            if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_273"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                string sErrString = string.Empty;
                string sSegment = string.Empty;

                if (oNewSecurity == null) oNewSecurity = new CSecurity(ref this.oTools);

                bRight = false;

                // Uses the same Owner_Edit check with Add access as the New button.
                bRight = oNewSecurity.SM_CheckSecurity(
                    NucleusEnumerators.Nucleus_Objects.Security,
                    (int)(NucleusEnumerators.SecurityAction.Owner_Edit),
                    oTools.LoginName,
                    CSecurity.SecurityAccess.Add,
                    ref sSegment);

                if (!bRight)
                {
                    if (sSegment.Length > 0)
                        MessageBox.Show(sSegment, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    goto CleanUp;
                }

                try
                {
                    string sUsed = string.Empty;
                    // Passes the series id from the selected row, and CanDelete reads the same
                    // selected row for its revision checks.
                    iRet = CanDelete(System.Convert.ToInt32(xtlRSM2.Selection[0]["REV_SERIES_ID"].ToString()), ref sUsed);

                    // A failed usage check is turned into an exception so that the catch below
                    // shows and logs it.
                    if (iRet != 1) throw new Exception("Failed to validate the revision series usage.");

                    // Any module name blocks deletion. A reference to the whole series in orders,
                    // parts, BOMs, documents or life cycle status therefore blocks deleting every
                    // row of that series.
                    if (sUsed.Trim() != string.Empty)
                    {
                        if (sUsed.Trim().Contains("revision"))
                        {
                            MessageBox.Show("This revision number is in use and cannot be removed.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_17408"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);                            
                        }
                      
                        goto CleanUp;
                    }

                    iRet = fMax();

                    // A result of 0 means the selected row is not the highest internal number, and
                    // fMax has already told the user.
                    if (iRet == 0)
                    {
                        goto CleanUp;
                    }

                    // The return value is ignored, because the method shows its own error
                    // messages.
                    fRevisionDetailsDeletion(); 
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "tsbnDelete_Click", this.Name, "Masters");
                    }
                    catch
                    {
                        // Do Nothing
                    }
                }
            }


        // Shared exit for every path, including the ones that end early before the confirmation.
        CleanUp:
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        #region Customize UI

        /// <summary>
        /// Passes this assembly's name and the form to CustomiseUI. Failures and exceptions are
        /// ignored, so the form keeps its designer text.
        /// </summary>
        private void Localise()
        {
            CGuiApi oCGuiApi = new CGuiApi();
            Form frm = null;
            string sGuiErr = string.Empty;
            try
            {
                frm = this;

                int id = oCGuiApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref frm, ref sGuiErr);
                if (id != 1) return;
            }
            catch { }
        }

        #endregion
        #region Dispose

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region InitializeComponent

        /// <summary>
        /// The FieldName of each column must match the REV_SERIES_DTL_MSTR columns that
        /// FillTreelist loads and that the delete path reads from the selected node. The tree list
        /// and the series-name box are both read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRevisionSeriesDetails));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtSeriesName = new System.Windows.Forms.TextBox();
            this.xtlRSM2 = new DevExpress.XtraTreeList.TreeList();
            this.xclRevSeriesId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xclInternalNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xclExternalId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xclExternalRevisionMinor = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TS_System = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbnEdit = new System.Windows.Forms.ToolStripButton();
            this.tslLookFor = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmblookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tsSearchCryteria = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlRSM2)).BeginInit();
            this.TS_System.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblHeader);
            this.groupBox1.Controls.Add(this.txtSeriesName);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.Name = "lblHeader";
            // 
            // txtSeriesName
            // 
            resources.ApplyResources(this.txtSeriesName, "txtSeriesName");
            this.txtSeriesName.Name = "txtSeriesName";
            this.txtSeriesName.ReadOnly = true;
            this.txtSeriesName.TabStop = false;
            // 
            // xtlRSM2
            // 
            this.xtlRSM2.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.xclRevSeriesId,
            this.xclInternalNo,
            this.xclExternalId,
            this.xclExternalRevisionMinor});
            resources.ApplyResources(this.xtlRSM2, "xtlRSM2");
            this.xtlRSM2.Name = "xtlRSM2";
            this.xtlRSM2.OptionsBehavior.Editable = false;
            this.xtlRSM2.OptionsMenu.EnableColumnMenu = false;
            this.xtlRSM2.OptionsMenu.EnableFooterMenu = false;
            this.xtlRSM2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlRSM2.OptionsView.ShowFocusedFrame = false;
            this.xtlRSM2.OptionsView.ShowRoot = false;
            // 
            // xclRevSeriesId
            // 
            this.xclRevSeriesId.AppearanceCell.Options.UseTextOptions = true;
            this.xclRevSeriesId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.xclRevSeriesId, "xclRevSeriesId");
            this.xclRevSeriesId.FieldName = "REV_SERIES_ID";
            this.xclRevSeriesId.Name = "xclRevSeriesId";
            this.xclRevSeriesId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xclRevSeriesId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xclInternalNo
            // 
            this.xclInternalNo.AppearanceCell.Options.UseTextOptions = true;
            this.xclInternalNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.xclInternalNo, "xclInternalNo");
            this.xclInternalNo.FieldName = "INTERNAL_REV_NO";
            this.xclInternalNo.Name = "xclInternalNo";
            this.xclInternalNo.OptionsColumn.AllowEdit = false;
            this.xclInternalNo.OptionsColumn.AllowFocus = false;
            this.xclInternalNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xclInternalNo.OptionsColumn.ReadOnly = true;
            this.xclInternalNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xclExternalId
            // 
            this.xclExternalId.AppearanceCell.Options.UseTextOptions = true;
            this.xclExternalId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.xclExternalId, "xclExternalId");
            this.xclExternalId.FieldName = "EXTERNAL_REV_NO";
            this.xclExternalId.Name = "xclExternalId";
            this.xclExternalId.OptionsColumn.AllowEdit = false;
            this.xclExternalId.OptionsColumn.AllowFocus = false;
            this.xclExternalId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xclExternalId.OptionsColumn.ReadOnly = true;
            this.xclExternalId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xclExternalRevisionMinor
            // 
            this.xclExternalRevisionMinor.AppearanceCell.Options.UseTextOptions = true;
            this.xclExternalRevisionMinor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.xclExternalRevisionMinor, "xclExternalRevisionMinor");
            this.xclExternalRevisionMinor.FieldName = "EXTERNAL_REV_NO_MINOR";
            this.xclExternalRevisionMinor.Name = "xclExternalRevisionMinor";
            this.xclExternalRevisionMinor.OptionsColumn.AllowEdit = false;
            this.xclExternalRevisionMinor.OptionsColumn.AllowFocus = false;
            this.xclExternalRevisionMinor.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xclExternalRevisionMinor.OptionsColumn.ReadOnly = true;
            this.xclExternalRevisionMinor.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // TS_System
            // 
            this.TS_System.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.tsbtnNew,
            this.toolStripSeparator1,
            this.tsbnDelete,
            this.toolStripSeparator4,
            this.tsbtnCancel,
            this.toolStripSeparator2,
            this.tsbtnClear,
            this.tsbnEdit,
            this.tslLookFor,
            this.tsbCmblookFor,
            this.tsSearchCryteria,
            this.tsbtnSearch});
            resources.ApplyResources(this.TS_System, "TS_System");
            this.TS_System.Name = "TS_System";
            this.TS_System.TabStop = true;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbtnNew
            // 
            resources.ApplyResources(this.tsbtnNew, "tsbtnNew");
            this.tsbtnNew.Name = "tsbtnNew";
            this.tsbtnNew.Click += new System.EventHandler(this.tsbtnNew_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbnDelete
            // 
            resources.ApplyResources(this.tsbnDelete, "tsbnDelete");
            this.tsbnDelete.Name = "tsbnDelete";
            this.tsbnDelete.Click += new System.EventHandler(this.tsbnDelete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbtnCancel
            // 
            resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
            this.tsbtnCancel.Name = "tsbtnCancel";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnClear
            // 
            resources.ApplyResources(this.tsbtnClear, "tsbtnClear");
            this.tsbtnClear.Name = "tsbtnClear";
            this.tsbtnClear.Click += new System.EventHandler(this.tsbtnClear_Click);
            // 
            // tsbnEdit
            // 
            resources.ApplyResources(this.tsbnEdit, "tsbnEdit");
            this.tsbnEdit.Name = "tsbnEdit";
            // 
            // tslLookFor
            // 
            this.tslLookFor.Name = "tslLookFor";
            resources.ApplyResources(this.tslLookFor, "tslLookFor");
            // 
            // tsbCmblookFor
            // 
            this.tsbCmblookFor.Name = "tsbCmblookFor";
            resources.ApplyResources(this.tsbCmblookFor, "tsbCmblookFor");
            // 
            // tsSearchCryteria
            // 
            this.tsSearchCryteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsSearchCryteria.Name = "tsSearchCryteria";
            resources.ApplyResources(this.tsSearchCryteria, "tsSearchCryteria");
            // 
            // tsbtnSearch
            // 
            resources.ApplyResources(this.tsbtnSearch, "tsbtnSearch");
            this.tsbtnSearch.Name = "tsbtnSearch";
            // 
            // frmRevisionSeriesDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TS_System);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.xtlRSM2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmRevisionSeriesDetails";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmRevisionSeriesDetails_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlRSM2)).EndInit();
            this.TS_System.ResumeLayout(false);
            this.TS_System.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        } 
        #endregion
    }
}
