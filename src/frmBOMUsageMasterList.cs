/*
 * Shows the BOM usage records in a read-only tree list and lets the user search, add, edit and
 * delete them. The load handler fills one shared DataSet through CBom and binds the tree to its
 * first table's DefaultView. Because of that binding, the later steps change what the tree shows
 * by working on the table or its view. Merges change the table, deletes remove rows from it, and
 * searches set the view's RowFilter. Each add, edit and delete first runs a security check for the
 * current login. Add and edit send a one-row copy of the data to frmBOMUsageEntry by reference and
 * read back what that form leaves in it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Shared;
using WSecurity;
using WMsg;
using WBizLogics;
using CEnum = WBizLogics.CEnum;
using Search;
using Nucleus_GateWay;

namespace Masters
{
    public partial class frmBOMUSageMasterList : Form
    {
        #region Global Declarations

        /// <summary>
        /// Application context for the login name, the application name, error logging and help.
        /// Only the constructor that takes roTools assigns it, and every catch block reads it.
        /// </summary>
        Shared.Tools oTools;

        /// <summary>
        /// Holds the full list loaded by FillBOMUsage. Its first table backs the tree, gets merged
        /// rows after add and edit, and is where rows are removed and the search filter is set.
        /// </summary>
        DataSet oDsBOMUSage = new DataSet();
        /// <summary>
        /// Data access object used both to load the usages and to remove one by ID.
        /// </summary>
        WBizLogics.CBom oCBOM = new WBizLogics.CBom();

        #endregion

        #region Constructor

        public frmBOMUSageMasterList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <remarks>   Initializes a new instance of the <see cref="frmBOMUSageMasterList" /> class. </remarks>
        /// </summary>
        /// <param name="roTools">      [in,out] The Application tools. </param>
        public frmBOMUSageMasterList(ref Shared.Tools roTools)
        {
            // Assigns the controls before the tools object is stored, so both exist by the time
            // the Load event fires.
            InitializeComponent();

            oTools = roTools;
        }

        #endregion

        /// <summary>
        /// <remarks>   Handles the Load event of the frmBOMUSageMasterList control. </remarks>
        /// </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void frmBOMUSageMasterList_Load(object sender, EventArgs e)
        {
            try
            {
                // The order of these calls matters. FillBOMUsage runs before any search is
                // possible because SearchBOMUsage filters oDsBOMUSage.Tables[0].
                // FillSearchCriteria selects index 0, which SearchBOMUsage later relies on.
                Shared.WidowsXP.XPVisualize(this);
                FillBOMUsage();
                CommomSearch search = new CommomSearch(ref oTools);
                search.FillSearchCombo(tsSearch, CommomSearch.SearhModule.BOM_USAGE);
                FillSearchCriteria();

                Localise();

                #region WEI

                //-----------------------------------------
                //Attach Localization Manager
                //-----------------------------------------
                CWEIManager loCWEIManager = new Shared.CWEIManager(ref oTools);
                object loFormObj = this;
                string lsResult = string.Empty;

                // A non-success result is not acted on, and the form stays open either way.
                if (
                    (int)CEnum.ReturnCodes.SUCCESS !=
                    loCWEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name,
                        ref loFormObj, ref lsResult)
                )
                {
                }

                #endregion
            }
            catch (Exception Ex)
            {

                // Any failure during load is shown to the user and then logged. The logging call
                // has its own empty catch, so a logging error cannot escape the event handler.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "frmBOMUSageMasterList_Load", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            { }
        }


        /// <summary>
        /// <remarks>   Filling Search criterials. </remarks>
        /// </summary>

        private void FillSearchCriteria()
        {
            tsSearchcryteria.Items.Clear();
            tsSearchcryteria.Items.Add("Code");
            tsSearchcryteria.Items.Add("Description");
            // Always selects "Code" here, because two items were just added. SearchBOMUsage and
            // tsbClear_Click depend on the combo having an item at index 0.
            tsSearchcryteria.SelectedIndex = tsSearchcryteria.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// <remarks>   Fills the list with BOM USage from the databases. </remarks>
        /// </summary>
        private void FillBOMUsage()
        {
            string errmsg = "";
            try
            {

                // GetBOMUsages fills oDsBOMUSage by reference. A non-success return leaves the
                // tree as it was, and errmsg is not shown.
                if (oCBOM.GetBOMUsages(ref oDsBOMUSage, ref errmsg) == CEnum.ReturnCodes.SUCCESS)
                {
                    if (oDsBOMUSage != null && oDsBOMUSage.Tables.Count > 0)
                    {
                        // Setting BOM_USAGE_ID as the primary key is what lets Rows.Find work in
                        // edit and delete. It also makes Merge match incoming rows to existing
                        // ones by ID, rather than always adding them.
                        oDsBOMUSage.Tables[0].PrimaryKey = new DataColumn[] { oDsBOMUSage.Tables[0].Columns["BOM_USAGE_ID"] };
                        // Marks the loaded rows as unchanged, so later merges and deletes start
                        // from a clean row state.
                        oDsBOMUSage.AcceptChanges();
                        xtlBOMUsage.Nodes.Clear();
                        // The tree binds to the DefaultView, not the table itself. Because of
                        // this, the RowFilter set in SearchBOMUsage and any rows merged or deleted
                        // later show up in the tree without rebinding.
                        xtlBOMUsage.DataSource = oDsBOMUSage.Tables[0].DefaultView;
                        xtlBOMUsage.KeyFieldName = "BOM_USAGE_Id";
                        if (xtlBOMUsage.Nodes.Count > 0)
                        {
                            // Focuses, scrolls to and selects the first row, so Edit and Delete
                            // have a selection right away. This is skipped when the table has no
                            // rows.
                            xtlBOMUsage.FocusedNode = xtlBOMUsage.Nodes.FirstNode;
                            xtlBOMUsage.MakeNodeVisible(xtlBOMUsage.Nodes.FirstNode);
                            xtlBOMUsage.Nodes.FirstNode.Selected = true;
                        }
                    }
                }

            }
            catch (Exception Ex)
            {

                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "FillBOMUsage", this.Name, "Masters");
                }
                catch
                {
                }
            }

            finally
            {
                errmsg = null;

            }

        }




        /// <summary>
        /// <remarks>   Handles the Click event of the btnAdd control. </remarks>
        /// </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataSet oDS = new DataSet();
            DataRow odr = null;

            try
            {

                string sMessage = string.Empty;

                //-----------------------------------------------------------------------
                // Add Check Security
                //-----------------------------------------------------------------------
                WSecurity.CSecurity loSecurity = new WSecurity.CSecurity(ref oTools);

                // The check uses the BOM_USAGE object and security group with ModuleAdd access.
                // When it fails, sMessage holds the text shown, and no dialog opens.
                if (loSecurity.SM_CheckSecurity((Shared.NucleusEnumerators.Nucleus_Objects.BOM_USAGE), (int)Shared.NucleusEnumerators.SecurityGroup.BOM_USAGE, oTools.LoginName, CSecurity.SecurityAccess.ModuleAdd, ref sMessage) == false)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // Clone copies the schema, including the primary key, but no rows. The entry form
                // therefore gets a one-row dataset in the same shape as the list.
                oDS = oDsBOMUSage.Clone();
                odr = oDS.Tables[0].NewRow();

                // The ID 0 and the empty strings are the placeholder for the new record. After the
                // dialog, the ID is checked for a value above 0 to decide whether a record was
                // saved.
                odr["BOM_USAGE_ID"] = 0;
                odr["BOM_USAGE"] = "";
                odr["BOM_USAGE_DESC"] = "";
                oDS.Tables[0].Rows.Add(odr);
                oDS.AcceptChanges();

                // Both arguments are passed by reference. The entry form may update the row or
                // replace the dataset, and the checks below read whatever it leaves in oDS.
                frmBOMUsageEntry frmpop = new frmBOMUsageEntry(ref oDS, ref oTools);

                frmpop.StartPosition = FormStartPosition.CenterScreen;
                frmpop.ShowDialog();

                if (oDS != null)
                {
                    if (oDS.Tables.Count > 0)
                    {
                        if (oDS.Tables[0].Rows.Count > 0)
                        {
                            // For example, if the form leaves ID 0 (cancelled or not saved),
                            // nothing is merged. If it leaves ID 57, that row is merged in. Since
                            // no row with ID 57 exists yet, Merge adds it as a new row.
                            if (Convert.ToInt32(oDS.Tables[0].Rows[0]["BOM_USAGE_ID"].ToString()) > 0)
                            {
                                oDsBOMUSage.Merge(oDS);
                                oDsBOMUSage.AcceptChanges();
                                if (xtlBOMUsage.Nodes.Count > 0)
                                {
                                    // Focuses and selects the last node in the tree after a
                                    // successful add.
                                    xtlBOMUsage.FocusedNode = xtlBOMUsage.Nodes.LastNode;
                                    xtlBOMUsage.MakeNodeVisible(xtlBOMUsage.Nodes.LastNode);
                                    xtlBOMUsage.Nodes.LastNode.Selected = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnAdd_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// <remarks>   Handles the Click event of the btnEdit control. </remarks>
        /// </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int iBOMUsageID = 0;
            DataSet oDSBOMUsage = new DataSet();
            DataRow odr = null;
            try
            {
                // With no rows there is nothing to edit. The message M_2560 is shown before the
                // security check is made.
                if (xtlBOMUsage.Nodes.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_2560"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string sMessage = string.Empty;
                WSecurity.CSecurity loSecurity = new WSecurity.CSecurity(ref oTools);

                if (loSecurity.SM_CheckSecurity((Shared.NucleusEnumerators.Nucleus_Objects.BOM_USAGE), (int)Shared.NucleusEnumerators.SecurityGroup.BOM_USAGE, oTools.LoginName, CSecurity.SecurityAccess.ModuleEdit, ref sMessage) == false)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Scrolls the first selected node into view before the dialog opens.
                if (xtlBOMUsage.Selection[0] != null)
                    xtlBOMUsage.MakeNodeVisible(xtlBOMUsage.Selection[0]);

                // Reads the ID from the first selected node. For example, if that node shows
                // BOM_USAGE_ID 12, then 12 is the key passed to Rows.Find below.
                iBOMUsageID = Convert.ToInt32(this.xtlBOMUsage.Selection[0].GetValue("BOM_USAGE_ID").ToString());

                oDSBOMUsage = null;
                oDSBOMUsage = oDsBOMUSage.Clone();
                // Rows.Find depends on the primary key set in FillBOMUsage. ImportRow copies the
                // found row into the empty clone, so the entry form works on a separate copy and
                // not on the row the tree is bound to.
                odr = oDsBOMUSage.Tables[0].Rows.Find(iBOMUsageID);
                oDSBOMUsage.Tables[0].ImportRow(odr);
                oDSBOMUsage.AcceptChanges();

                frmBOMUsageEntry frmpop = new frmBOMUsageEntry(ref oDSBOMUsage,ref oTools);

                frmpop.StartPosition = FormStartPosition.CenterScreen;
                frmpop.ShowDialog();
                // Runs whatever the dialog result is. Merge matches on BOM_USAGE_ID and overwrites
                // the list row with the values left in the copy. If the user cancelled and the
                // copy was left unchanged, this simply writes back the same values.
                oDsBOMUSage.Merge(oDSBOMUsage);
                oDsBOMUSage.AcceptChanges();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnEdit_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }

            finally
            {
                oDSBOMUsage = null;
                odr = null;
            }
        }


        /// <summary>
        /// <remarks>   Handles the Click event of the btnDelete control. </remarks>
        /// </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int iDepkId = 0;
            string sMessage = string.Empty;
            DataRow odr = null;
        
            try
            {
                // There are two guards. The first stops when the tree is empty, and the second
                // stops when nothing is selected. Both show the same message, M_2560.
                if (xtlBOMUsage.Nodes.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_2560"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (this.xtlBOMUsage.Selection.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_2560"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (xtlBOMUsage.Selection[0] != null)
                    xtlBOMUsage.MakeNodeVisible(xtlBOMUsage.Selection[0]);

                string sMesaage = string.Empty;
                WSecurity.CSecurity loSecurity = new WSecurity.CSecurity(ref oTools);

                // The check needs ModuleRemove access. It writes into sMesaage, which is a
                // different variable from sMessage, the one filled by RemoveBOMUSage further down.
                if (loSecurity.SM_CheckSecurity((Shared.NucleusEnumerators.Nucleus_Objects.BOM_USAGE), (int)Shared.NucleusEnumerators.SecurityGroup.BOM_USAGE, oTools.LoginName, CSecurity.SecurityAccess.ModuleRemove, ref sMesaage) == false)
                {
                    MessageBox.Show(sMesaage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Nothing is removed unless the user answers Yes to the confirmation message
                // M_331.
                if (MessageBox.Show(MsgManager.GetMessage("M_331"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    iDepkId = Convert.ToInt32(this.xtlBOMUsage.Selection[0].GetValue("BOM_USAGE_ID").ToString());

                    // The record is removed at the source first. The local row is deleted only
                    // after that call reports success.
                    if (oCBOM.RemoveBOMUSage(iDepkId, ref sMessage) == CEnum.ReturnCodes.SUCCESS)
                    {
                        odr = oDsBOMUSage.Tables[0].Rows.Find(iDepkId);

                        if (odr != null)
                        {
                            // Delete only marks the row as deleted. AcceptChanges then removes it
                            // from the table, which also drops it from the bound view and the
                            // tree.
                            odr.Delete();
                            oDsBOMUSage.AcceptChanges();
                        }

                        MessageBox.Show(MsgManager.GetMessage("M_443"), oTools.ApplicationName, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                    }
                    else
                    {
                        // When removal fails, the fixed message M_3773 is shown, but only if
                        // RemoveBOMUSage returned some text in sMessage. If it returned no text,
                        // the failure passes with no message.
                        if (sMessage != "")
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_3773"), oTools.ApplicationName
                                , MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Exceptions with an empty Message are neither shown nor logged.
                if (Ex.Message != "")
                {
                    MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    try
                    {
                        oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnDelete_Click", this.Name, "Masters");
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
        }

        /// <summary>
        /// <remarks>   Searches the BOM usage list. </remarks>
        /// </summary>
        
        private void SearchBOMUsage()
        {
            string sCol = string.Empty;
            string sCriteria = string.Empty;
            DataTable oDt = new DataTable();
            try
            {
                // The filter branch runs when there is search text or when a criterion is
                // selected. Since FillSearchCriteria and tsbClear_Click both select index 0, this
                // branch is normally taken even when the text is empty. The else branch runs only
                // when both are missing.
                if (tsSearch.Text.Trim() != string.Empty || !(tsSearchcryteria.SelectedIndex == -1))
                {
                    // The text is trimmed and uppercased. For example, typing " ab " gives "AB".
                    sCriteria = tsSearch.Text.ToString().Trim().ToUpper();
                    if (tsSearchcryteria.Text.ToUpper().Equals("CODE"))
                    {
                        sCol = "BOM_USAGE";
                    }
                    else if (tsSearchcryteria.Text.ToUpper().Equals("DESCRIPTION"))
                    {
                        sCol = "BOM_USAGE_DESC";
                    }
                    // sCol stays empty if the combo text is neither "Code" nor "Description". In
                    // that case neither the filter nor the saved search history changes.
                    if (sCol.Trim() != "")
                    {
                        try
                        {
                            // Builds a prefix match on the chosen column. For example, with Code
                            // and "AB", the filter is "BOM_USAGE LIKE 'AB%'" plus whatever
                            // CompileSQL does to the text. With empty text the pattern is just
                            // '%', which matches every non-null value. The filter is set on the
                            // view the tree is bound to, so the tree is filtered in place.
                            oDsBOMUSage.Tables[0].DefaultView.RowFilter = sCol + " LIKE '" + oTools.CompileSQL(sCriteria) + "%'";
                        }
                        catch
                        {
                            // A filter the view rejects shows M_2406. The method then carries on
                            // and still saves the search text to the history.
                            MessageBox.Show(MsgManager.GetMessage("M_2406"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        CommomSearch search = new CommomSearch(ref oTools);
                        // Saves the current text into the search history for the BOM_USAGE module.
                        // FillSearchCombo reads this history back when the form loads.
                        search.SaveSearchCombo(tsSearch, CommomSearch.SearhModule.BOM_USAGE);
                    }
                }
                else
                {
                    // Used only when there is no text and no criterion is selected. It shows every
                    // row whose ID is not 0.
                    oDsBOMUSage.Tables[0].DefaultView.RowFilter = "BOM_USAGE_ID <> 0";
                }
             
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "SearchBOMUsage", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// <remarks>   Handles the Click event of the btnSearch control. </remarks>
        /// </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The button and the Enter key in tsSearch both run this same search.
            SearchBOMUsage();
        }


        /// <summary>
        /// <remarks>   Handles the Click event of the tsbClear control. </remarks>
        /// </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        
        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the text and resets the criterion to "Code". FillBOMUsage then reloads
                // the data from the source, rebinds the tree and focuses the first node.
                tsSearch.Text = "";
                tsSearchcryteria.SelectedIndex = 0;
                FillBOMUsage();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "tsbClear_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// <remarks>   Handles the KeyDown event of the tsSearch control. </remarks>
        /// </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Key event information. </param>
        
        private void tsSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a search. Every other key is left to the combo box.
            if (e.KeyCode == Keys.Enter)
            {
                SearchBOMUsage();
            }
        }

        /// <summary>
        /// <remarks>   Localises this instance. </remarks>
        /// </summary>
        private void Localise()
        {
            // Uses the executing assembly's name to apply UI customisation to this form.
            // Exceptions are swallowed, so a failure here never stops the form from loading.
            CGuiApi loCustUI = new CGuiApi();
            Form loFormObj = null;
            string sError = "";

            try
            {
                loFormObj = this;

                // There are no statements after this check, so returning early and running to the
                // end give the same result.
                if ((int)CEnum.ReturnCodes.SUCCESS != loCustUI.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref loFormObj, ref sError))
                    return;
            }
            catch
            {
            }
        }

        /// <summary>
        /// <remarks>   Handles the Click event of the tsbHelp control. </remarks>
        /// </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help display is handed entirely to the shared tools object.
            this.oTools.ShowHelp_Event();
        }
    }
}
