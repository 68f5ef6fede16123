/*
 * Lists revision series in a DevExpress tree list and lets the user search, add, edit, delete and
 * open the details of one series. FillTreelist runs the query into the shared oDs, binds the first
 * table's DefaultView to the tree and sets its primary key, which Edit and fRevisionDeletion rely
 * on for Rows.Find. Add and Edit open frmRevisionSeriesEntry as a modal dialog with a copy of oDs
 * and a row, then refocus the tree by DESCR. Delete asks for confirmation, runs CanDelete's usage
 * counts across other tables, and deletes only when no table reports a use. The New, Edit and
 * Remove toolbar handlers run a permission check through WSecurity before calling Add, Edit or
 * Delete.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Masters
{
    public partial class frmRevisionSeriesList : Form
    {
        #region variable
        /// <summary>
        /// Shared helper used for queries, status text, messages and error logging; it must be set
        /// before the form loads, because the Load handler calls it first.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Holds the last entry dialog so that, after ShowDialog returns, Add can read its KeyValue
        /// and Edit can read its bSaved flag.
        /// </summary>
        private frmRevisionSeriesEntry ofrmREntry;
        /// <summary>
        /// Rebuilt in Load and on each search, and used to fill and save the look-for combo
        /// history.
        /// </summary>
        private Search.CommomSearch oComenSearch;
        /// <summary>
        /// Created on the first toolbar permission check and reused for later checks.
        /// </summary>
        private WSecurity.CSecurity oCSecurity = null;
        private bool bSecurity = false;
        /// <summary>
        /// Filled by FillTreelist through GetData. Its first table's DefaultView is the tree's data
        /// source, so removing a row here also drops the node from the tree.
        /// </summary>
        private DataSet oDs = new DataSet();
        /// <summary>
        /// Copy of oDs handed to the entry dialog, so the dialog works on its own copy of the data
        /// rather than on the bound data set.
        /// </summary>
        private DataSet oDsCopy;
        private string[] sSql = new string[1];
        /// <summary>
        /// Stays -1 until Load sets it, and is passed unchanged to the details form.
        /// </summary>
        private int iAdmin = -1;
        private string sAview; //Enhancement for new look n feel.

        #endregion
        #region constructors

        /// <summary>
        /// Leaves oTools unset, so the Load handler can only run if oTools is assigned some other
        /// way first.
        /// </summary>
        public frmRevisionSeriesList()
        {
            InitializeComponent();
        }

        public frmRevisionSeriesList(ref Shared.Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
        }

        /// <summary>
        /// Only the exact text "Classic" shows the Close button; any other value, including null,
        /// hides it. Load later enables the button but never changes its visibility.
        /// </summary>
        public frmRevisionSeriesList(string sView, ref Shared.Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
            sAview = sView; //Enhancement for new look n feel2.
            if (sView == "Classic")
                tbtnClose.Visible = true;
            else
                tbtnClose.Visible = false;
        }
        #endregion
        #region events

        /// <summary>
        /// Shows the wait cursor, fills the search history, loads every series, selects the first
        /// node, applies UI customisation and initialises the window manager. Any exception is
        /// shown and logged, and the status text and cursor are reset afterwards in both cases.
        /// </summary>
        private void frmRevisionSeriesList_Load(object sender, EventArgs e)
        {
            this.oTools.Msg("Initilising...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Shared.WidowsXP.XPVisualize(this);
            try
            {

                iAdmin = 1;

                tbtnNew.Enabled = true;
                tbtnEdit.Enabled = true;
                tbtnRemove.Enabled = true;
                tbtnClear.Enabled = true;
                tbtnClose.Enabled = true;
                
                

                // Filling the search history has its own empty catch, so a failure there does not
                // stop the list from loading.
                try
                {
                    this.oComenSearch = new Search.CommomSearch(ref this.oTools);
                    this.oComenSearch.FillSearchCombo(this.tscbLookFor, Search.CommomSearch.SearhModule.REV_SERIES);
                }
                catch
                {
                }
                FillTreelist("");
                // FillTreelist clears the selection at its end, so the first node is selected
                // here, after the call.
                if (xtlRSM1.Nodes.Count > 0)
                    xtlRSM1.Nodes.FirstNode.Selected = true;

                Localise();

                Shared.CWEIManager oWeiManager = null;
                object oParent = null;
                oWeiManager = new Shared.CWEIManager(ref this.oTools);
                oParent = this;
                string strMessage = string.Empty;
                if (oWeiManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParent, ref strMessage) == 1)
                {
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "frmRevisionSeriesList_Load", this.Name, "Masters");
                }
                catch { }
            }

            // Runs after both the success path and the catch, so the cursor always returns to the
            // default.
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion

        #region fill Datagrid
        /// <summary>
        /// Reloads the tree and returns the GetData code, where 1 means success and -1 means an
        /// exception. An empty sRevision loads every series ordered by DESCR. Any other value is a
        /// DESCR prefix: "AB" becomes WHERE (DESCR LIKE N'AB%'). A null value concatenates as an
        /// empty string and gives LIKE N'%'. The tree is cleared before the query, so after a
        /// failure it stays empty.
        /// </summary>
        public int FillTreelist(string sRevision)
        {
            int iRetVal = -1;
            string sMsg = "";
            // This local array hides the sSql field, so each call builds its query afresh.
            string[] sSql = new string[1];
            // The BOM column is hidden only when both integration flags are 0. The description
            // column then widens from 350 to 515 to take up the freed space.
            if ((oTools.IntegratePart==0) && (oTools.IntegrateBOM == 0))
            {
                this.xtlcBOMSeries.VisibleIndex = -1;
                this.xclRevDesc.Width = 515;
            }
            else
            {
                this.xtlcBOMSeries.VisibleIndex = 4;
                this.xclRevDesc.Width = 350;
            }
            xtlRSM1.ClearNodes();
            try
            {
                if (sRevision == "" || sRevision == string.Empty)
                {
                    // isnull maps a missing IS_PROJECT_SERIES to 0, which the project check box
                    // shows as unchecked because its ValueUnchecked is 0.
                    sSql[0] = "*,Select REV_SERIES_ID,DESCR	,SRV_ID,LAST_EDITED_BY,LAST_EDITED_ON,USE_MINOR,	IS_BOM_SERIES,IS_DOC_SERIES,isnull(IS_PROJECT_SERIES,0) IS_PROJECT_SERIES from REV_SERIES_HDR_MST ORDER BY DESCR";

                }
                else
                {
                    sSql[0] = "*,Select REV_SERIES_ID,DESCR	,SRV_ID,LAST_EDITED_BY,LAST_EDITED_ON,USE_MINOR,	IS_BOM_SERIES,IS_DOC_SERIES,isnull(IS_PROJECT_SERIES,0) IS_PROJECT_SERIES from REV_SERIES_HDR_MST WHERE (DESCR LIKE N'" + sRevision + "%') ORDER BY DESCR";
                }
                // Any return other than 1 shows the message GetData filled in and passes its code
                // back to the caller.
                iRetVal = oTools.GetData(oTools.Native, sSql, ref oDs, ref sMsg);
                if (iRetVal != 1)
                {
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return iRetVal;
                }
                // This branch returns iRetVal, which is 1 at this point, so a caller sees success
                // even though the tree is left empty.
                if (oDs == null || oDs.Tables.Count.Equals(0))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_4083"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return iRetVal;
                }
                xtlRSM1.KeyFieldName = "REV_SERIES_Id";
                xtlRSM1.DataSource = oDs.Tables[0].DefaultView;
                // The key is set on REV_SERIES_ID so that Rows.Find in Edit and fRevisionDeletion
                // can look rows up by series id.
                oDs.Tables[0].PrimaryKey = new System.Data.DataColumn[] { oDs.Tables[0].Columns["REV_SERIES_ID"] };
                if (xtlRSM1.Nodes.Count > 0)
                {
                    // Leaves no row selected after a reload. Callers that want a node selected or
                    // focused set it afterwards.
                    xtlRSM1.Selection.Clear();

                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                iRetVal = -1;
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "FillTreelist", this.Name, "Masters");
                }
                catch { }
            }

            return iRetVal;
        }
        #endregion
        #region Form Events
        /// <summary>
        /// Opens the entry dialog in "ADD" mode with a copy of oDs and a new row built from the
        /// table's schema. The new row is never added to the table here. The list is reloaded only
        /// when the dialog has put a non-blank REV_SERIES_ID into that row; a row left untouched
        /// still holds DBNull, which converts to "".
        /// </summary>
        private void Add()
        {
            try
            {
                this.oTools.Msg("Loading");
                this.oDsCopy = new DataSet();
                oDsCopy = oDs.Copy();

                DataRow oDrFrom = oDs.Tables[0].NewRow();
                ofrmREntry = new frmRevisionSeriesEntry(ref this.oTools, ref oDsCopy, ref oDrFrom, "ADD");


                ofrmREntry.ShowDialog();
                // This check tests only the id the dialog wrote into oDrFrom; the dialog's result
                // code is not read.
                if (oDrFrom["REV_SERIES_ID"].ToString().Trim() != "")
                {
                    FillTreelist("");
                }

                if (xtlRSM1.Nodes.Count > 0)
                {

                    // Focus is cleared first, and a node is focused again only when the dialog
                    // reports a non-empty KeyValue.
                    xtlRSM1.FocusedNode = null;
                    xtlRSM1.Refresh();
                    string sKeyValue = ofrmREntry.KeyValue;
                    if (sKeyValue != "")
                    {
                        // The lookup is by DESCR, not by id, so KeyValue has to hold the
                        // description of the saved series.
                        DevExpress.XtraTreeList.Nodes.TreeListNode oTreeListNode = xtlRSM1.FindNodeByFieldValue("DESCR", sKeyValue.Trim());
                        xtlRSM1.FocusedNode = oTreeListNode;
                    }
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(this.oTools.GetMessage(oException.ToString(), 1100167, false), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "Add", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Needs a loaded tree, a focused node and non-empty display text in column 0, which is the
        /// REV_SERIES_ID column. Each failed check shows its own message. The row comes from the
        /// bound oDs through the primary key, while the dialog receives the copy, oDsCopy. The list
        /// is not reloaded afterwards; focus is moved back to the node whose DESCR matches.
        /// </summary>
        private void Edit()
        {
            string sKeyField = "";
            try
            {
                oTools.Msg("Checking...");
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                if (xtlRSM1.Nodes.Count == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2156"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (xtlRSM1.FocusedNode == null)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2628"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (xtlRSM1.FocusedNode.GetDisplayText(0) != "")
                {
                    xtlRSM1.MakeNodeVisible(xtlRSM1.FocusedNode);
                    this.oTools.Msg("Loading");
                    this.oDsCopy = new DataSet();
                    oDsCopy = oDs.Copy();
                    // The node value is read as text and converted to Int32 before the primary-key
                    // lookup.
                    DataRow oDr = oDs.Tables[0].Rows.Find(Convert.ToInt32(xtlRSM1.FocusedNode.GetValue("REV_SERIES_ID").ToString()));

                    ofrmREntry = new frmRevisionSeriesEntry(ref oTools, ref oDsCopy, ref oDr, "EDIT");
                    ofrmREntry.ShowDialog();
                    // DESCR is read from the focused node after the dialog closes, so it reflects
                    // whatever the tree shows at that moment.
                    sKeyField = xtlRSM1.FocusedNode.GetValue("DESCR").ToString().Trim();
                    if (sKeyField != "")
                    {
                        if (ofrmREntry.bSaved== true)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3170"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                   
                   
                        DevExpress.XtraTreeList.Nodes.TreeListNode oTreeListNode = xtlRSM1.FindNodeByFieldValue("DESCR", sKeyField);
                        xtlRSM1.FocusedNode = oTreeListNode;
                    }
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(this.oTools.GetMessage(oException.ToString(), 1100167, false), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "Edit", this.Name, "Masters");
                }
                catch { }
            }

            oTools.Msg();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Uses the same three guards as Edit, then asks for confirmation with No as the default
        /// button. A CanDelete result other than 1 is turned into an exception, which the inner
        /// catch shows and logs. When the usage list is non-empty, for example " Part , BOM ", the
        /// message becomes the M_3878 text followed by " Part , BOM ." and nothing is deleted.
        /// </summary>
        public void Delete()
        {
            int iRetVal = -1;
            oTools.Msg("deleting data...");
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            if (xtlRSM1.Nodes.Count == 0)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_2156"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (xtlRSM1.FocusedNode == null)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_2628"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (xtlRSM1.FocusedNode.GetDisplayText(0) != "")
            {
                try
                {
                    if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_346"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        string strMessage = string.Empty;
                    
                        iRetVal = this.CanDelete(Convert.ToInt32(xtlRSM1.FocusedNode.GetValue("REV_SERIES_ID").ToString()), ref strMessage);
                        if(iRetVal !=1 ) throw new Exception("Failed to validate the revision series usage.");
                        if (strMessage.Trim()!= string.Empty)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3878") + strMessage + ".", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // Clear runs whatever fRevisionDeletion returns; on failure
                            // fRevisionDeletion has already shown its own message.
                            fRevisionDeletion();
                            Clear();
                        }
                    }
                }
                catch (Exception oException)
                {
                    MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    try
                    {
                        this.oTools.ErrorLog(oException.ToString(), oException.Message, "Delete", this.Name, "Masters");
                    }
                    catch { }
                }
            }

            oTools.Msg();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads CAN_CHANGE_REV_IN_ORDER from the first SYS_CONFIG row and returns true only when
        /// it converts to 0. A GetData code below 1, a missing table or row, a DBNull value (which
        /// becomes "") or non-numeric text all end in the catch and return false.
        /// </summary>
        public bool IsAllowProjectWiseRevisionMapSettingDisabled()
        {
            try
            {

                string strMessage = string.Empty;
                string[] strSQL = new string[1];
                DataSet oAllowProjectWiseRevisionMapSettingDisabledDs = new DataSet();
                strSQL[0] = "*, SELECT CAN_CHANGE_REV_IN_ORDER FROM SYS_CONFIG";
                if (this.oTools.GetData(this.oTools.Native, strSQL, ref oAllowProjectWiseRevisionMapSettingDisabledDs, ref strMessage)<1) throw new Exception(strMessage);
                if (oAllowProjectWiseRevisionMapSettingDisabledDs == null || oAllowProjectWiseRevisionMapSettingDisabledDs.Tables.Count == 0 || oAllowProjectWiseRevisionMapSettingDisabledDs.Tables[0].Rows.Count==0) throw new Exception("Failed to get control settings.");
                if(Convert.ToInt32(oAllowProjectWiseRevisionMapSettingDisabledDs.Tables[0].Rows[0]["CAN_CHANGE_REV_IN_ORDER"].ToString())==0) return true;
                return false;
                                
            }
            catch
            {
                return false;
            }
        }

       
        /// <summary>
        /// Sends six count queries in one GetData call and reads the results by table index in the
        /// same order: orders, parts, BOM headers, documents, lifecycle statuses and config
        /// documents. Each count above zero appends a module name, with a comma before it when the
        /// text is already non-empty. With parts and BOMs in use, an empty input becomes " Part ,
        /// BOM ". Returns -1 when GetData returns -1, and 1 once the counts have been read.
        /// </summary>
        private int CanDelete(int iRvid, ref string sUsedModules)
        {
            string[] sSQLs = new string[6];
            Int32 iRetVal = -1;
            // This local oDs hides the form's bound data set, so the count results never touch the
            // tree.
            DataSet oDs = new DataSet();
            string sMsg = "";

            try
            {
                // Only the first table's row count is checked before indexing, and every table is
                // expected to hold one ICOUNT row.
                sSQLs[0] = "*,SELECT COUNT(*) AS ICOUNT FROM      ORDER_MASTER WHERE REV_SERIES_ID =" + iRvid.ToString();
                sSQLs[1] = "*,SELECT COUNT(*) AS ICOUNT FROM      PART_MASTER WHERE REV_SERIES_ID =" + iRvid.ToString();
                sSQLs[2] = "*,SELECT COUNT(*) AS ICOUNT FROM      BOM_HDR WHERE REV_SERIES_ID =" + iRvid.ToString();
                sSQLs[3] = "*,SELECT COUNT(*) AS ICOUNT FROM      DOC_INFO WHERE REV_SERIES_ID =" + iRvid.ToString();
                sSQLs[4] = "*,SELECT COUNT(*) AS ICOUNT FROM      LIFECYCLE_STATUS_MASTER WHERE REV_SERIES_ID =" + iRvid.ToString();
                sSQLs[5] = "*,select count(*) AS ICOUNT  from config_doc where REV_SERIES_ID = "+ iRvid.ToString();

                iRetVal = this.oTools.GetData(this.oTools.Native, sSQLs, ref oDs, ref sMsg);

                if (iRetVal == -1)
                {
                    return iRetVal;
                }
                if (iRetVal == 1)
                {
                    if (oDs != null && oDs.Tables.Count != 0)
                    {
                        if (oDs.Tables[0].Rows.Count != 0)
                        {
                            if (Convert.ToInt32(oDs.Tables[0].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                // The first entry has no leading comma because the caller passes
                                // in an empty string.
                                sUsedModules = sUsedModules + " Project ";
                            }
                            if (Convert.ToInt32(oDs.Tables[1].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                if (sUsedModules != string.Empty) sUsedModules = sUsedModules + ",";
                                sUsedModules = sUsedModules + " Part ";
                            }
                            if (Convert.ToInt32(oDs.Tables[2].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                if (sUsedModules != string.Empty) sUsedModules = sUsedModules + ",";
                                sUsedModules = sUsedModules + " BOM ";
                            }
                            if (Convert.ToInt32(oDs.Tables[3].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                if (sUsedModules != string.Empty) sUsedModules = sUsedModules + ",";
                                sUsedModules = sUsedModules + " Document ";
                            }
                            if (Convert.ToInt32(oDs.Tables[4].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                if (sUsedModules != string.Empty) sUsedModules = sUsedModules + ",";
                                sUsedModules = sUsedModules + " Life Cycle Master ";
                            }
                            if (Convert.ToInt32(oDs.Tables[5].Rows[0]["ICOUNT"].ToString()) > 0)
                            {
                                if (sUsedModules != string.Empty) sUsedModules = sUsedModules + ",";
                                sUsedModules = sUsedModules + "Control Setting";
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // An exception returns iRetVal as it stands at that point, that is, the last
                // GetData code.
                return iRetVal;
            }

            iRetVal = 1;

            return iRetVal;
        }

        /// <summary>
        /// Deletes the focused series from REV_SERIES_HDR_MST, so the caller must make sure a node
        /// is focused. If ExecuteSQL does not return 1, its message is shown and its code is
        /// returned, and oDs is left unchanged. On success the row is also removed from the bound
        /// table, which drops the node from the tree without a reload.
        /// </summary>
        public int fRevisionDeletion()
        {
            int iRetVal = -1;
            string sMessage = "";
            string[] sTemplateTable = new string[1];
            string[] sSql = new string[1];
            try
            {
                sSql[0] = " DELETE FROM REV_SERIES_HDR_MST WHERE REV_SERIES_ID=" + Convert.ToInt32(xtlRSM1.FocusedNode.GetValue("REV_SERIES_ID").ToString());
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSql, ref sTemplateTable, ref sMessage);

                if (iRetVal != 1)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return iRetVal;
                }
                // The key is passed as the raw node value here, whereas Edit converts it to Int32
                // before calling Find.
                DataRow oDr = oDs.Tables[0].Rows.Find(xtlRSM1.FocusedNode.GetValue("REV_SERIES_ID"));
                oDs.Tables[0].Rows.Remove(oDr);
                // Commits the removal in oDs so the data set holds no pending change for the
                // deleted row.
                oDs.AcceptChanges();
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_3164"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "fRevisionDeletion", this.Name, "Masters");
                }
                catch { }

                return iRetVal;
            }

            iRetVal = 1;

            return iRetVal;
        }

        /// <summary>
        /// Resets the search text and the selection but does not reload, so after a delete the tree
        /// still shows the other rows as filtered before.
        /// </summary>
        private void Clear()
        {

            tscbLookFor.Text = "";
            if (xtlRSM1.Selection.Count > 0)
            {
                xtlRSM1.Selection.Clear();
            }


        }
        #endregion
        #region events


        /// <summary>
        /// Enter in the look-for combo runs the same search as the Search button. Any exception is
        /// swallowed here, and the search handler also has its own catch.
        /// </summary>
        private void Trap_KeyUP(object sender, KeyEventArgs e)
        {


            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    tbtnSearch_Click(sender, e);
                }


            }
            catch
            {
            }
        }
        #endregion

        #region Toolstrip events

        /// <summary>
        /// Checks Read access for the revision series entry window before Add. The Enum.Parse step
        /// turns REV_SERIES into its number and back, which gives the same enum member. The handler
        /// stops only when the check fails and also returns a message; a failed check with an empty
        /// message still goes on to Add.
        /// </summary>
        private void tbtnNew_Click(object sender, EventArgs e)
        {
            try
            {
                #region security2023April12
                string strMessage = string.Empty;
                if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
                bSecurity = false;
                bSecurity = oCSecurity.SM_CheckSecurity((Shared.NucleusEnumerators.Nucleus_Objects)Enum.Parse(typeof(Shared.NucleusEnumerators.Nucleus_Objects), ((Int32)Shared.NucleusEnumerators.Nucleus_Objects.REV_SERIES).ToString()), (int)WSecurity.CSecurity.MasterSpecialSecurentry.Revision_Series_Entry_Window, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Read, ref strMessage);
                if (!bSecurity && strMessage != string.Empty)
                {
                    MessageBox.Show(strMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion
                Add();
            }
            catch (Exception oException)
            {
                MessageBox.Show(this.oTools.GetMessage(oException.ToString(), 1100167, false), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "tbtnNew_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Same check as New, but for Change access, before Edit. It likewise blocks only when the
        /// check fails with a non-empty message.
        /// </summary>
        private void tbtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                #region security2023April12
                string strMessage = string.Empty;
                if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
                bSecurity = false;
                bSecurity = oCSecurity.SM_CheckSecurity((Shared.NucleusEnumerators.Nucleus_Objects)Enum.Parse(typeof(Shared.NucleusEnumerators.Nucleus_Objects), ((Int32)Shared.NucleusEnumerators.Nucleus_Objects.REV_SERIES).ToString()), (int)WSecurity.CSecurity.MasterSpecialSecurentry.Revision_Series_Entry_Window, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Change, ref strMessage);
                if (!bSecurity && strMessage != string.Empty)
                {
                    MessageBox.Show(strMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion
                Edit();
            }
            catch (Exception oException)
            {
                MessageBox.Show(this.oTools.GetMessage(oException.ToString(), 1100167, false), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "tbtnEdit_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Same check again, but for All access, before Delete.
        /// </summary>
        private void tbtnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                #region security2023April12
                string strMessage = string.Empty;
                if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
                bSecurity = false;
                bSecurity = oCSecurity.SM_CheckSecurity((Shared.NucleusEnumerators.Nucleus_Objects)Enum.Parse(typeof(Shared.NucleusEnumerators.Nucleus_Objects), ((Int32)Shared.NucleusEnumerators.Nucleus_Objects.REV_SERIES).ToString()), (int)WSecurity.CSecurity.MasterSpecialSecurentry.Revision_Series_Entry_Window, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.All, ref strMessage);
                if (!bSecurity && strMessage != string.Empty)
                {
                    MessageBox.Show(strMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion
                Delete();
            }
            catch (Exception oException)
            {
                MessageBox.Show(this.oTools.GetMessage(oException.ToString(), 1100167, false), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "tbtnRemove_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Reloads every series, empties the look-for text and puts the cursor back in the combo.
        /// </summary>
        private void tbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                FillTreelist("");
                tscbLookFor.Text = "";
                tscbLookFor.Focus();
            }
            catch (Exception oException)
            {
                MessageBox.Show(this.oTools.GetMessage(oException.ToString(), 1100167, false), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "tbtnClear_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// The trimmed search text goes through CompileSQL before it becomes FillTreelist's DESCR
        /// prefix. The combo history is then saved through a new CommomSearch instance, and this
        /// happens even when the reload failed, because FillTreelist's return code is not checked.
        /// </summary>
        private void tbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string sLookFor = this.oTools.CompileSQL(tscbLookFor.Text.ToString().Trim());
                FillTreelist(sLookFor);
                tscbLookFor.Focus();
                this.oComenSearch = new Search.CommomSearch(ref this.oTools);
                this.oComenSearch.SaveSearchCombo(tscbLookFor, Search.CommomSearch.SearhModule.REV_SERIES);
            }
            catch (Exception oException)
            {
                MessageBox.Show(this.oTools.GetMessage(oException.ToString(), 1100167, false), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "tbtnSearch_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void tbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Opens the details form for the focused series, passing its id, USE_MINOR flag and
        /// description along with iAdmin and the view name. A USE_MINOR value that is not a number,
        /// including DBNull read as "", makes int.Parse throw; the catch then shows the message and
        /// logs it.
        /// </summary>
        private void tsbtnSeries_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 iIntId = 0;
                Int32 iIntIdMinor = 0;
                String sIntId = string.Empty;

                if (xtlRSM1.Nodes.Count == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2098"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (xtlRSM1.FocusedNode == null)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2629"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    iIntId = int.Parse(xtlRSM1.FocusedNode.GetValue("REV_SERIES_ID").ToString());
                    iIntIdMinor = int.Parse(xtlRSM1.FocusedNode.GetValue("USE_MINOR").ToString());
                    sIntId = xtlRSM1.FocusedNode.GetValue("DESCR").ToString();
                    frmRevisionSeriesDetails oRevisiondetails = new frmRevisionSeriesDetails(ref oTools, ref iIntId, ref sIntId, iIntIdMinor, iAdmin, sAview);
                    oRevisiondetails.ShowDialog();
                }


            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(oException.ToString(), oException.Message, "tsbtnSeries_Click", this.Name, "Masters");
                }
                catch { }
            }

            // The status text and cursor are reset here even though this handler never changed
            // them.
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Asks CGuiApi to customise this form for the current assembly name. A result other than 1
        /// and any exception both leave the form as InitializeComponent built it.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oApi = new Shared.CGuiApi();
            Form oForm = null;
            string sResult = string.Empty;
            try
            {

                oForm = this;
                if (oApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sResult) != 1)
                {
                    return;
                }


               

            }
            catch
            { }



        }

        /// <summary>
        /// Help is shown through the shared tools object, with nothing specific to this form passed
        /// in.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            this.oTools.ShowHelp_Event();
        }
      
    }

   
}
