/*
 * Shows the UOM_MSTR units of measure in a read-only tree list and lets the user search, refresh,
 * add, edit and delete them. On load, FillUOM reads the table into oDsUOM and binds its
 * DefaultView to the tree. Searching only sets a RowFilter on that view, so no query runs. Add and
 * edit pass a copy of oDsUOM to a modal frmUOMMasterEntry and merge the copy back afterwards,
 * matching rows on the UOM_CODE primary key that FillUOM sets. Delete first counts ORDER_SYSTEM
 * rows that use the unit, then deletes in the database and only then drops the local row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Reflection;

using Shared;
using WSecurity;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes; 
using NucleusEnumerators = Shared.NucleusEnumerators;
using NumberGenerator;
using WMsg;
namespace Masters
{
    public class frmUOMMasterList : System.Windows.Forms.Form
    {
        #region Designer Code

        /// <summary>
        /// Shared data-access and UI helper used by every query, message and error log here; only
        /// the three-argument constructor assigns it.
        /// </summary>
        private Shared.Tools oTools;
        private WSecurity.Tools oSecurity;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnProperties;
        private System.Windows.Forms.ToolStripButton btnRemove;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        private System.Windows.Forms.ToolStripComboBox tsbCmbStatus;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsRefresh;
        private DevExpress.XtraTreeList.TreeList xtlUOM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUOMCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUOM;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcIncludeWtCalculation;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riChkEditIncludeWeightCalc;
        /// <summary>
        /// Backing data for the tree: table 0 holds UOM_CODE, UOM and INCLUDE_WEIGHT_CALCULATION,
        /// keyed on UOM_CODE.
        /// </summary>
        System.Data.DataSet oDsUOM = new System.Data.DataSet();
        /// <summary>
        /// Snapshot of oDsUOM handed by ref to the entry form, then merged back into oDsUOM; it is
        /// rebuilt before each add or edit.
        /// </summary>
        System.Data.DataSet oDsUOMCopy = new System.Data.DataSet();
        /// <summary>
        /// Code passed to the entry form: empty for add, the selected row's code for edit.
        /// </summary>
        string sUOM_Code = string.Empty;
        /// <summary>
        /// Created on the first add, edit or delete and reused after that.
        /// </summary>
        WSecurity.CSecurity oCSecurity = null;
        private bool bSecurity = false;
        private System.ComponentModel.IContainer components = null;

        public frmUOMMasterList()
        {
            InitializeComponent();
        }


        public frmUOMMasterList(string sView)
        {
            InitializeComponent();
            
            if (sView == "Classic")
                btnClose.Visible = true;
            else
                btnClose.Visible = false;
        }

        /// <summary>
        /// Load and every action call oTools, and this is the only overload that assigns it. The
        /// "Classic" view is the one that shows the Close button.
        /// </summary>
        public frmUOMMasterList(string sView, ref Shared.Tools roTools)
        {
            InitializeComponent();

            if (sView == "Classic")
                btnClose.Visible = true;
            else
                btnClose.Visible = false;

            oTools = roTools; 
            oSecurity = new WSecurity.Tools(ref roTools);// Instantiate Security

            
        }

        /// <summary>
        /// Returns 1 on success and -1 otherwise; on a failed query or an exception the error text
        /// goes to sFillErr. If no table comes back, it returns -1 and leaves sFillErr unchanged.
        /// </summary>
        private int FillUOM(ref string sFillErr)
        {
            int iRetVal = -1;
            string[] sSQL = new String[1];			
            int iExecute = -1;
            string sErrMsg = String.Empty;

            try
            {
                // isnull turns a missing flag into 0, so the check-box column gets only 0 or 1,
                // matching riChkEditIncludeWeightCalc's ValueUnchecked and ValueChecked.
                sSQL[0] = "*," +
					    "SELECT UOM_CODE, UOM, isnull(INCLUDE_WEIGHT_CALCULATION,0)  INCLUDE_WEIGHT_CALCULATION FROM UOM_MSTR ORDER BY UOM_CODE";
                iExecute = oTools.GetData(oTools.Native, sSQL, ref oDsUOM, ref sErrMsg);

                if (iExecute == -1)
                {
                    sFillErr = sErrMsg;
                    goto Err_Station;
                }

                if (oDsUOM == null || oDsUOM.Tables.Count == 0)
                    goto Err_Station;
                
                ///Primary key			
                oDsUOM.Tables[0].PrimaryKey = new System.Data.DataColumn[] { oDsUOM.Tables[0].Columns["UOM_CODE"] };
                // The primary key is what Rows.Find in DeleteRecord looks up, and what Merge uses
                // to match rows after add or edit. AcceptChanges marks all loaded rows unchanged
                // before binding.
                oDsUOM.Tables[0].AcceptChanges(); 

                // Nodes are cleared before rebinding, and focus goes to the first row only when
                // there is at least one.
                xtlUOM.ClearNodes();
                xtlUOM.DataSource = oDsUOM.Tables[0].DefaultView;
                xtlUOM.KeyFieldName = "UOM_CODe";
                if (xtlUOM.Nodes.Count > 0)
                {
                    xtlUOM.FocusedNode = xtlUOM.Nodes.FirstNode;                   
                }
                iRetVal = 1;
            }
            catch (Exception Ex)
            {
                sFillErr = Ex.Message.ToString();
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "FillUOM", this.Name, "Masters");
                }
                catch { }
            }

        Err_Station:

            return iRetVal;
        }

        /// <summary>
        /// Each item is a visible label followed by the text oTools.GetString returns and then the
        /// column name. btnSearch_Click reads the column name back from character 850 onward, so
        /// the label and separator must push it past that point.
        /// </summary>
        private void FillSearchCriteria()
        {
            tsbCmbStatus.Items.Add("UOM Code" + oTools.GetString(" ", 1000) + "UOM_CODE");
            tsbCmbStatus.Items.Add("Description" + oTools.GetString(" ", 1000) + "UOM");
            tsbCmbStatus.SelectedIndex = (tsbCmbStatus.Items.Count > 0) ? 0 : -1;
        }	

        /// <summary>
        /// Deletes the first selected node's row, first in UOM_MSTR and then in oDsUOM. Returns 1
        /// on success; otherwise returns -1 with the reason in srEDelete. The caller must ensure a
        /// node is selected.
        /// </summary>
        private int DeleteRecord(ref string srEDelete)
        {
            string[] sSQLDelete = new String[1];
            string[] sResults = new string[1];
            string sErrMsg = "";
            System.Data.DataRow oDataRow = null;
            int iRetVal = -1;
            int iExecute = 0;

            try
            {
                sResults[0] = "";
                // The code goes through oTools.CompileSQL before it is put inside the N'...'
                // literal.
                sSQLDelete[0] = "DELETE FROM UOM_MSTR WHERE UOM_CODE= N'" + oTools.CompileSQL(xtlUOM.Selection[0]["UOM_CODE"].ToString()) + "'";

                iExecute = oTools.ExecuteSQL(oTools.Native, sSQLDelete, ref sResults, ref sErrMsg);

                if (iExecute == -1)
                {
                    srEDelete = sErrMsg;
                    goto Err_Station;
                }
            }
            catch (Exception Ex)
            {
                srEDelete = Ex.Message;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "DeleteRecord", this.Name, "Masters");
                }
                catch { }
                goto Err_Station;
            }

            // The local row is removed only after the database delete succeeded, so a failed
            // delete leaves the list unchanged.
            try
            {
                oDataRow = oDsUOM.Tables[0].Rows.Find(xtlUOM.Selection[0].GetValue("UOM_CODE"));
                oDsUOM.Tables[0].Rows.Remove(oDataRow);
                oDsUOM.AcceptChanges();
            }
            catch (Exception Ex)
            {
                srEDelete = Ex.Message;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "DeleteRecord", this.Name, "Masters");
                }
                catch { }
                goto Err_Station;
            }

            iRetVal = 1;

        Err_Station:
            return iRetVal;
        }

        /// <summary>
        /// Counts ORDER_SYSTEM rows whose UOM equals sUOM into iCount. Returns -1 if the query
        /// failed, otherwise 1. If GetData returns something other than -1 or 1, iCount keeps its
        /// incoming value.
        /// </summary>
        private int CanDelete(string sUOM, ref int iCount)
        {
            string[] sSQL = new string[1];
            int iRetVal = -1;
            DataSet oDs = new DataSet();
            string sErrMsg = "";

            try
            {
                sSQL[0] = "*" +
                      ",SELECT COUNT(*) AS ICOUNT FROM      ORDER_SYSTEM WHERE UOM =  N'" + oTools.CompileSQL(sUOM) + "'";
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErrMsg);

                if (iRetVal == -1)
                {
                    goto Err_Station;
                }

                if (iRetVal == 1)
                {
                    iCount = System.Convert.ToInt32(oDs.Tables[0].Rows[0]["ICOUNT"].ToString());
                }
            }
            catch (Exception Ex)
            {
                // On an exception the count is forced to 1, so a caller that checks it treats the
                // unit as in use. If the query had already returned 1, the caller still sees a
                // success code.
                iCount = 1;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters");
                }
                catch { }
                goto Err_Station;
            }
            iRetVal = 1;

        Err_Station:

            return iRetVal;
        }
        #endregion

        /// <summary>
        /// Nothing is added if the entry dialog is cancelled, because merging an unchanged copy
        /// makes no changes. The new row is assumed to show as the last node, which then gets
        /// focus.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sErrMsg = string.Empty;
                if (oCSecurity == null)
                    oCSecurity = new CSecurity(ref oTools);

                bSecurity = false;
                bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTERS,
                56, oTools.LoginName, CSecurity.SecurityAccess.AddNew, ref sErrMsg);

                // The action stops only when access is refused with a message. A false result with
                // an empty message goes on.
                if (bSecurity == false && sErrMsg != string.Empty)
                {
                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                sUOM_Code = string.Empty;
                oDsUOMCopy = null;
                // The entry form works on a copy, so oDsUOM stays untouched until the dialog
                // closes.
                oDsUOMCopy = oDsUOM.Copy();
                frmUOMMasterEntry frmOUM = new frmUOMMasterEntry(ref oTools, sUOM_Code, ref oDsUOMCopy, NumberGen.DBOperation.AddNew);
                frmOUM.StartPosition = FormStartPosition.CenterScreen;
                frmOUM.ShowDialog();
                // Merge matches rows by the UOM_CODE primary key, so edited rows are updated and
                // new ones appended. AcceptChanges then clears their row states.
                oDsUOM.Merge(oDsUOMCopy);
                oDsUOM.AcceptChanges();
                xtlUOM.FocusedNode = xtlUOM.Nodes.LastNode;
                xtlUOM.MakeNodeVisible(xtlUOM.Nodes.LastNode); 
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnAdd_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// With an empty list it exits quietly. Any exception, such as having no selection, is
        /// swallowed without a message.
        /// </summary>
        private void btnProperties_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (xtlUOM.Nodes.Count == 0)
                    goto Local_Err;
                string sErrMsg = string.Empty;
                if (oCSecurity == null)
                    oCSecurity = new CSecurity(ref oTools);

                bSecurity = false;
                bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTERS,
                56, oTools.LoginName, CSecurity.SecurityAccess.Properties, ref sErrMsg);

                if (bSecurity == false && sErrMsg != string.Empty)
                {
                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (xtlUOM.Selection[0] != null)
                    xtlUOM.MakeNodeVisible(xtlUOM.Selection[0]);
                // The selected code opens the entry form in Edit mode on that row.
                sUOM_Code = xtlUOM.Selection[0]["UOM_CODE"].ToString();
                oDsUOMCopy = null;
                oDsUOMCopy = oDsUOM.Copy();
                frmUOMMasterEntry frmOUM = new frmUOMMasterEntry(ref oTools, sUOM_Code, ref oDsUOMCopy, NumberGen.DBOperation.Edit);
                frmOUM.StartPosition = FormStartPosition.CenterScreen;
                frmOUM.ShowDialog();
                oDsUOM.Merge(oDsUOMCopy);
                oDsUOM.AcceptChanges();
            }
            catch
            {
            }
        Local_Err:
            ;
        }

        /// <summary>
        /// The order matters. FillUOM must succeed before the search combos are filled, and
        /// FillSearchCriteria must run before any search reads tsbCmbStatus.
        /// </summary>
        private void frmUOMMasterList_Load(object sender, System.EventArgs e)
        {
            string sFillErr = "";
            int iExecute = 0;

            try
            {
                #region WEI Code Block
                Shared.CWEIManager oWEI = null;
                System.Object oWEIForm = null;

                oWEI = new Shared.CWEIManager(ref oTools);
                oWEIForm = (System.Object)this;
                string sRetVal = string.Empty;
                // Passes the form to the WEI manager using this module's name and the form's name;
                // the result in sRetVal is not checked.
                oWEI.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name,
                        ref oWEIForm, ref sRetVal);
                #endregion


                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                oTools.Msg("Reading UOM details...");
                Shared.WidowsXP.XPVisualize(this);
                oTools.Localize(this, Enumerators.FormID.UnitofMeasurementList);
                iExecute = FillUOM(ref sFillErr);

                if (iExecute == -1)
                {
                    MessageBox.Show("Error reading data:, " + sFillErr, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    // On a load failure it jumps straight to resetting the cursor and status
                    // message, so the search combos stay empty.
                    goto Err_Station;
                }
                FillSearchCriteria();
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // Fills the look-for combo with saved search entries for this module;
                // btnSearch_Click saves them back.
                oSearch.FillSearchCombo(this.tsbCmbLookFor, Search.CommomSearch.SearhModule.UNITOFMEASUREMENTMASTER);

                xtlUOM.FocusedNode = xtlUOM.Nodes.FirstNode;

                Localise();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "frmUOMMasterList_Load", this.Name, "Masters");
                }
                catch { }
            }

        // This runs on every path, including after a caught exception, so the wait cursor and
        // status text never stay set.
        Err_Station: 
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            oTools.Msg();
        }

        /// <summary>
        /// Filters by prefix. For example, with "Description" chosen and "kg" typed, the filter
        /// becomes "UOM LIKE 'KG%'". With no search text, the filter becomes UOM_CODE &lt;&gt; '',
        /// which shows every row with a non-empty code.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            string sFilterBy = string.Empty;
            string sTextToSearch = string.Empty;
            try
            {
                if (tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
                {
                    if (!tsbCmbLookFor.Text.Equals(""))
                    {
                        tsbCmbLookFor.Visible = true;
                        // Takes the column name after character 850 of the chosen item, such as
                        // "UOM_CODE" or "UOM"; see FillSearchCriteria.
                        sFilterBy = tsbCmbStatus.Text.Substring(850, tsbCmbStatus.Text.Length - 850).Trim();
                        sTextToSearch = oTools.CompileSQL(tsbCmbLookFor.Text.ToString()).Trim().ToUpper();

                        if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                        {
                            try
                            {
                                oDsUOM.Tables[0].DefaultView.RowFilter = sFilterBy + " LIKE '" + sTextToSearch + "%'";
                            }
                            catch
                            {
                                // An invalid filter expression shows message M_2406 and returns
                                // before the search entry is saved.
                                MessageBox.Show(MsgManager.GetMessage("M_2406"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    else
                    {
                        oDsUOM.Tables[0].DefaultView.RowFilter = "UOM_CODE <> ''";
                    }
                }
                else
                {
                    oDsUOM.Tables[0].DefaultView.RowFilter = "UOM_CODE <> ''";
                }
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // The search entry is saved only after the filter was applied without error.
                oSearch.SaveSearchCombo(this.tsbCmbLookFor, Search.CommomSearch.SearhModule.UNITOFMEASUREMENTMASTER);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnSearch_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Clears the search text and reloads from the database. A failed reload is rethrown so the
        /// shared catch shows and logs it.
        /// </summary>
        private void tsRefresh_Click(object sender, System.EventArgs e)
        {
            int iExecute = -1;
            string sRefErr = string.Empty;

            try
            {
                tsbCmbLookFor.Text = "";

                iExecute = FillUOM(ref sRefErr);

                if (iExecute < 0)
                    throw (new Exception(sRefErr));
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "tsRefresh_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Steps run in this order: check rights, confirm with No as the default, check usage in
        /// ORDER_SYSTEM, delete, report. Any failure ends at Local_Err, which restores the cursor.
        /// </summary>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            int iExecute = -1;
            string srEDelete = "";
            int iNode = 0;
            int bExecute = -1;

            if (xtlUOM.Selection[0] != null)
            {
                try
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    string sErrMsg = string.Empty;
                    if (oCSecurity == null)
                        oCSecurity = new CSecurity(ref oTools);

                    bSecurity = false;
                    bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTERS,
                    56, oTools.LoginName, CSecurity.SecurityAccess.Delete, ref sErrMsg);

                    if (bSecurity == false && sErrMsg != string.Empty)
                    {
                        MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (MessageBox.Show(MsgManager.GetMessage("M_354"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        bExecute = CanDelete(xtlUOM.Selection[0]["UOM_CODE"].ToString(), ref iNode);
                        // A positive count means the unit is used by orders (message M_3974). A
                        // failed count check (message M_978) also blocks the delete.
                        if (bExecute > 0)
                        {
                            if (iNode > 0)
                            {
                                MessageBox.Show(MsgManager.GetMessage("M_3974"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                goto Local_Err;
                            }
                        }
                        else
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_978"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            goto Local_Err;
                        }
                        // Deletes the same first selected node that CanDelete checked.
                        iExecute = DeleteRecord(ref srEDelete);

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                        if (iExecute == -1)
                        {
                            MessageBox.Show(srEDelete, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            goto Local_Err;
                        }

                        MessageBox.Show(MsgManager.GetMessage("M_4362"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                        // After the row is removed, focus moves to the first remaining node, if
                        // there is one.
                        if (xtlUOM.Nodes.Count > 0)
                        {
                            xtlUOM.FocusedNode = xtlUOM.Nodes.FirstNode;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                MessageBox.Show(MsgManager.GetMessage("M_7715"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        Local_Err:
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Pressing Enter in the look-for box runs the same search as the Search button.
        /// </summary>
        private void tsbCmbLookFor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        #region Custom XML
        /// <summary>
        /// Applies any custom UI settings stored for this assembly to the form. A non-success code
        /// only returns early, and errors are ignored.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oGUI = new CGuiApi();
            System.Windows.Forms.Form oForm = null;
            string sRetVal = string.Empty;

            try
            {
                oForm = this;
                if (oGUI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sRetVal) != (int)NucleusEnumerators.WEIErrorCodes.WEISucess)
                    return;
            }
            catch
            {
            }
        }
        #endregion

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }

        #region Dispose Code
        /// <summary>
        /// Releases designer components and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out the toolbar and the non-editable, rootless tree with three columns. The
        /// weight-calculation column's check box maps 1 and 0 to checked and unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUOMMasterList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tsbCmbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlUOM = new DevExpress.XtraTreeList.TreeList();
            this.tlcUOMCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUOM = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcIncludeWtCalculation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riChkEditIncludeWeightCalc = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChkEditIncludeWeightCalc)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCmbLookFor,
            this.tsbCmbStatus,
            this.btnSearch,
            this.toolStripSeparator5,
            this.tsRefresh,
            this.toolStripSeparator4,
            this.btnAdd,
            this.toolStripSeparator2,
            this.btnProperties,
            this.toolStripSeparator1,
            this.btnRemove,
            this.toolStripSeparator3,
            this.btnClose,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tsbCmbLookFor
            // 
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            this.tsbCmbLookFor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyUp);
            // 
            // tsbCmbStatus
            // 
            this.tsbCmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbCmbStatus.Name = "tsbCmbStatus";
            resources.ApplyResources(this.tsbCmbStatus, "tsbCmbStatus");
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsRefresh
            // 
            resources.ApplyResources(this.tsRefresh, "tsRefresh");
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Click += new System.EventHandler(this.tsRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnProperties
            // 
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlUOM
            // 
            this.xtlUOM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcUOMCode,
            this.tlcUOM,
            this.tlcIncludeWtCalculation});
            resources.ApplyResources(this.xtlUOM, "xtlUOM");
            this.xtlUOM.Name = "xtlUOM";
            this.xtlUOM.OptionsBehavior.Editable = false;
            this.xtlUOM.OptionsMenu.EnableColumnMenu = false;
            this.xtlUOM.OptionsMenu.EnableFooterMenu = false;
            this.xtlUOM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlUOM.OptionsView.AutoWidth = false;
            this.xtlUOM.OptionsView.ShowFocusedFrame = false;
            this.xtlUOM.OptionsView.ShowRoot = false;
            this.xtlUOM.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riChkEditIncludeWeightCalc});
            // 
            // tlcUOMCode
            // 
            resources.ApplyResources(this.tlcUOMCode, "tlcUOMCode");
            this.tlcUOMCode.FieldName = "UOM_CODE";
            this.tlcUOMCode.Name = "tlcUOMCode";
            this.tlcUOMCode.OptionsColumn.AllowEdit = false;
            this.tlcUOMCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUOMCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcUOM
            // 
            resources.ApplyResources(this.tlcUOM, "tlcUOM");
            this.tlcUOM.FieldName = "UOM";
            this.tlcUOM.Name = "tlcUOM";
            this.tlcUOM.OptionsColumn.AllowEdit = false;
            this.tlcUOM.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUOM.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcIncludeWtCalculation
            // 
            resources.ApplyResources(this.tlcIncludeWtCalculation, "tlcIncludeWtCalculation");
            this.tlcIncludeWtCalculation.ColumnEdit = this.riChkEditIncludeWeightCalc;
            this.tlcIncludeWtCalculation.FieldName = "INCLUDE_WEIGHT_CALCULATION";
            this.tlcIncludeWtCalculation.Name = "tlcIncludeWtCalculation";
            // 
            // riChkEditIncludeWeightCalc
            // 
            resources.ApplyResources(this.riChkEditIncludeWeightCalc, "riChkEditIncludeWeightCalc");
            this.riChkEditIncludeWeightCalc.Name = "riChkEditIncludeWeightCalc";
            this.riChkEditIncludeWeightCalc.ValueChecked = 1;
            this.riChkEditIncludeWeightCalc.ValueUnchecked = 0;
            // 
            // frmUOMMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlUOM);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmUOMMasterList";
            this.Load += new System.EventHandler(this.frmUOMMasterList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChkEditIncludeWeightCalc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
