/*
 * Shows the rows of REPORT_TEMPLATE_MASTER in a read-only tree list and lets the user search,
 * reset, add, edit and delete templates. The public DataSet oDs is the one store behind the list:
 * LoadData and SearchData fill it through oTools.GetData, DeleteData removes the deleted row from
 * it, and the add and edit dialogs receive it by reference. Add, edit and delete each check a
 * permission through a lazily created CSecurity before doing any work. On load the form fills the
 * list, then localises its controls, then starts workflow handling. Every data call goes through
 * oTools, which only the two-argument constructor assigns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using WSecurity;
using Shared;


namespace Masters
{
    public partial class frmCustomReportTemplateMasterList : Form
    {
        /// <summary>
        /// Created on the first add, edit or delete click and reused for later permission checks.
        /// </summary>
        WSecurity.CSecurity oNewSecurity;

        private Shared.Tools oTools = null;
        /// <summary>
        /// Shared with frmCustomReportTemplateMapping by reference, so rows that dialog changes
        /// land in the same table the tree list is bound to.
        /// </summary>
        public DataSet oDs = new DataSet();
        /// <summary>
        /// Holds the result of the latest permission check; each handler resets it to false before
        /// asking again.
        /// </summary>
        bool bRight = false;

        public frmCustomReportTemplateMasterList(string sView, ref Shared.Tools roTools)
        {
            InitializeComponent();
            // Keeps the caller's Tools instance for database access, messages, error logging and
            // help.
            oTools = roTools;
        }
        public frmCustomReportTemplateMasterList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load the Data
        /// </summary>
        private void LoadData()
        {
            Shared.WidowsXP.XPVisualize(this);
            int iResult = -1;
            string sErr = string.Empty;
            string strLoginName = oTools.LoginName;
            string[] sSQL = new string[1];
            try
            {
                sSQL[0] = "*,Select TEMPLATE_ID,TEMPLATE_NAME,TEMPLATE_FILE_ID,LAST_EDITED_ON,LAST_EDITED_BY from REPORT_TEMPLATE_MASTER order by TEMPLATE_NAME ASC ";
                iResult = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErr);
                // GetData signals failure with -1; any other result binds the first table's
                // default view to the tree list.
                if (iResult != -1)
                {
                    if (oDs != null && oDs.Tables != null)
                    {
                        xtlCustRepTemp.KeyFieldName = "TEMPLATE_Id";
                        xtlCustRepTemp.DataSource = oDs.Tables[0].DefaultView;
                    }
                    if (xtlCustRepTemp.Nodes.Count > 0)
                    {
                        // Focusing the first node gives edit and delete a selected row right after
                        // loading.
                        xtlCustRepTemp.FocusedNode = xtlCustRepTemp.Nodes.FirstNode;
                    }
                }
                // Refills the look-for combo with the saved search history for this module on
                // every load, including after Clear.
                Search.CommomSearch oCommonSearch = new Search.CommomSearch(ref oTools);
                oCommonSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.CUSTOM_REPORT_TEMPLATE);
                // The warning depends on the result being exactly 1, so a result other than 1 and
                // -1 both binds the data and shows the warning.
                if (iResult != 1)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception e)
            {
                // Errors are only logged; the inner try drops any failure of the logger itself, so
                // LoadData never throws to the Load handler or Clear button.
                sErr = e.Message;
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, "LoadData", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Delete the Data
        /// </summary>
        private void DeleteData()
        {
            // Deletes the template behind the first selected node: confirm with the user, refuse
            // if a report configuration still uses it, delete it in the database, then remove it
            // from oDs and rebind.
            int iResult = 1;
            string[] sSQL = new string[2];
            string[] sSQLSelect = new string[1];
            string sErr = string.Empty;
            string sPranerIds = string.Empty;
            string[] str = new string[2];
            DataSet ds = new DataSet();
            try
            {
                // With no selection, Selection[0] throws and the outer catch shows the M_2132
                // message.
                sPranerIds = xtlCustRepTemp.Selection[0]["TEMPLATE_ID"].ToString();
                if (sPranerIds != null)
                {
                    // Button2 is the default, so pressing Enter answers No and leaves the template
                    // in place.
                    if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_352"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    // Doubling single quotes keeps the ID inside the N'...' literal, for example
                    // O'X becomes O''X; the unescaped ID is still used for the local row lookup.
                    string sSafeId = sPranerIds.Replace("'", "''");
                    sSQLSelect[0] = "*,SELECT TEMPLATE_ID FROM REPORT_CONFIG_VIEW WHERE TEMPLATE_ID IN( N'" + sSafeId + "')";
                    iResult = oTools.GetData(oTools.Native, sSQLSelect, ref ds, ref sErr);
                    // Only a successful lookup that returns rows stops the delete; if the lookup
                    // itself fails, execution falls through to the delete statements.
                    if (iResult == 1)
                    {
                        if (ds != null && ds.Tables.Count >= 1 && ds.Tables[0].Rows.Count > 0)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3970"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Cursor.Current = Cursors.Default;
                            return;
                        }
                    }
                    try
                    {
                        // The master row and its mapping rows are deleted by both statements
                        // passed together in a single ExecuteSQL call.
                        sSQL[0] = "DELETE  FROM REPORT_TEMPLATE_MASTER WHERE TEMPLATE_ID = N'" + sSafeId + "'";
                        sSQL[1] = "DELETE  FROM REPORT_TEMPLATE_MAPPING WHERE TEMPLATE_ID = N'" + sSafeId + "'";
                        iResult = oTools.ExecuteSQL("NATIVE", sSQL, ref str, ref sErr);
                        if (iResult != -1)
                        {
                            // Setting TEMPLATE_ID as primary key lets Rows.Find locate the deleted
                            // template's row in oDs by its ID.
                            System.Data.DataColumn[] keys = new System.Data.DataColumn[1];
                            keys[0] = oDs.Tables[0].Columns["TEMPLATE_ID"];
                            oDs.Tables[0].PrimaryKey = keys;
                            DataRow dr = oDs.Tables[0].Rows.Find(sPranerIds);
                            if (dr != null) oDs.Tables[0].Rows.Remove(dr);
                            // AcceptChanges commits the removal so the row does not stay in the
                            // table as a pending deletion.
                            oDs.AcceptChanges();
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3750"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // The list is rebound only while rows remain.
                            if (oDs != null && oDs.Tables != null && oDs.Tables[0].Rows.Count > 0)
                            {

                                xtlCustRepTemp.KeyFieldName = "TEMPLATE_Id";
                                xtlCustRepTemp.DataSource = oDs.Tables[0].DefaultView;
                            }
                            if (xtlCustRepTemp.Nodes.Count > 0)
                            {
                                xtlCustRepTemp.FocusedNode = xtlCustRepTemp.Nodes.FirstNode;
                            }
                        }
                        else
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_665"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception se)
                    {
                        // A failure while deleting or updating the local table is reported with
                        // M_978 and logged under DeleteData.
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_978"), 1200137, true));
                        try
                        {
                            oTools.ErrorLog(se.ToString(), se.Message, "DeleteData", this.Name, "Masters");
                        }
                        catch
                        {
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2132"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters");
                }
                catch
                {
                }
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Searches the data.
        /// </summary>
        private void SearchData()
        {
            // Builds a filtered query from the look-for text and search-in choice, saves the text
            // to search history, reloads oDs and rebinds the list.
            string[] sSql = new string[1];
            int iRtn = -1;
            string sErr = "";
            string strFileName = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The base query already has a WHERE clause, so a search condition can be appended
                // starting with And.
                sSql[0] = "*,SELECT TEMPLATE_ID,TEMPLATE_NAME,TEMPLATE_FILE_ID,LAST_EDITED_ON,LAST_EDITED_BY FROM REPORT_TEMPLATE_MASTER where TEMPLATE_ID <> -999 ";
                if (tsbCmbLookFor.Text.Trim() != string.Empty)
                {
                    if (!tsbCmbLookFor.Text.Equals(""))
                        strFileName = tsbCmbLookFor.Text.Trim().ToString().ToUpper();

                    if (!tsbCmbLookFor.Text.Trim().Equals(""))
                    {
                        // Index 0 matches on template name and index 1 on last editor, both as a
                        // prefix: INV yields TEMPLATE_NAME like N'INV%'. Any other index,
                        // including no selection, adds no filter and no ORDER BY.
                        if (tsbsearchin.SelectedIndex == 0) // TEMPLATE_NAME
                            sSql[0] = sSql[0] + "And TEMPLATE_NAME  like  N'" + oTools.CompileSQL(strFileName.ToString()) + "%' ORDER BY TEMPLATE_NAME ASC";
                        else if (tsbsearchin.SelectedIndex == 1)
                        { // Modified By
                            sSql[0] = sSql[0] + "And LAST_EDITED_BY  like  N'" + oTools.CompileSQL(strFileName.ToString()) + "%' ORDER BY TEMPLATE_NAME ASC";
                        }
                    }
                }
                // Only non-empty search text is saved to the combo's history.
                if (!tsbCmbLookFor.Text.Trim().Equals(""))
                {
                    Search.CommomSearch oCommonSearch = new Search.CommomSearch(ref oTools);
                    oCommonSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.CUSTOM_REPORT_TEMPLATE);
                }
                iRtn = oTools.GetData(oTools.Native, sSql, ref oDs, ref sErr);
                // On a failed query or an empty DataSet the list keeps its current binding.
                if (iRtn == -1)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
                if (oDs == null || oDs.Tables.Count == 0)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                // Sorting the view by name also orders results from queries without an ORDER BY.
                oDs.Tables[0].DefaultView.Sort = "TEMPLATE_NAME";
                // The primary key set here lets DeleteData find rows after a search as well as
                // after a load.
                oDs.Tables[0].PrimaryKey = new System.Data.DataColumn[] { oDs.Tables[0].Columns["TEMPLATE_ID"] };
                oDs.Tables[0].AcceptChanges();
                // Existing nodes are cleared before the new view is bound.
                xtlCustRepTemp.ClearNodes();
                xtlCustRepTemp.DataSource = oDs.Tables[0].DefaultView;
                xtlCustRepTemp.KeyFieldName = "TEMPLATE_Id";
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, "SearchData", this.Name, "Masters");
                }
                catch
                {
                }
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Handles the Load event of the frmCustomReportTemplateMasterList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmCustomReportTemplateMasterList_Load(object sender, EventArgs e)
        {
            try
            {
                // The delegate's Invoke runs LoadData synchronously on the UI thread, so the list
                // is filled before localisation starts.
                Mydelegate theTask = new Mydelegate(LoadData);
                theTask.Invoke();
                Localise();
                #region Workflow Enablement
                // Workflow handling is set up with this assembly's module name and this form's
                // name; its result and message are not acted on.
                CWEIManager oCwei = null;
                object oForm = null;
                oCwei = new CWEIManager(ref oTools);
                oForm = this;
                string sMsg = string.Empty;
                if (oCwei.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oForm, ref sMsg) != 1)
                {
                }
                #endregion
            }
            catch { }
        }

        /// <summary>
        /// Checks Delete permission on security object 49 for the logged-in user; when access is
        /// refused, a message appears only if the check returned error text.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            WSecurity.Tools oWSecurityTool = new WSecurity.Tools(ref oTools);
            string sX = string.Empty;
            string sErr = string.Empty;
            if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
            bRight = false;
            bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.OBJ_SECURITY, 49, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sErr);
            if (bRight == false)
            {
                if (sErr.Length > 0)
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Mydelegate theTask = new Mydelegate(DeleteData);
                // DeleteData itself asks for confirmation and checks that the template is unused.
                theTask.Invoke();
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Search runs synchronously on the UI thread.
            Mydelegate theTask = new Mydelegate(SearchData);
            theTask.Invoke();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Reloads the full list first and then empties the search text; LoadData does not read
            // the text.
            Mydelegate theTask = new Mydelegate(LoadData);
            theTask.Invoke();
            tsbCmbLookFor.Text = "";
        }

        private void tsbCmbLookFor_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the look-for box runs the same search as the Search button.
            if (e.KeyCode == Keys.Enter)
            {
                Mydelegate theTask = new Mydelegate(SearchData);
                theTask.Invoke();
            }
        }

        /// <summary>
        /// Checks New permission on security object 49, then opens the mapping dialog modally with
        /// the shared oDs.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            WSecurity.Tools oWSecurityTool = new WSecurity.Tools(ref oTools);
            string sX = string.Empty;
            string sErr = string.Empty;
            if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
            bRight = false;
            bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.OBJ_SECURITY, 49, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.New, ref sErr);
            if (bRight == false)
            {
                if (sErr.Length > 0)
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                frmCustomReportTemplateMapping oThefrmPostCodeMaster = new frmCustomReportTemplateMapping(ref oTools, ref oDs);
                oThefrmPostCodeMaster.ShowDialog();
                oThefrmPostCodeMaster.Dispose();
                // After the dialog closes, the node whose TEMPLATE_ID equals the dialog's iPointID
                // gets focus, so a newly added template is shown as current.
                DevExpress.XtraTreeList.Nodes.TreeListNode cliNode = xtlCustRepTemp.FindNodeByFieldValue("TEMPLATE_ID", oThefrmPostCodeMaster.iPointID);
                xtlCustRepTemp.FocusedNode = cliNode;
            }
        }

        /// <summary>
        /// Requires a selection before checking Edit permission, so an empty list reports M_3246
        /// without a security call.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int xGroupId = -1;
                if (xtlCustRepTemp.Selection.Count == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3246"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string stemp = string.Empty;
                string sErr = string.Empty;
                WSecurity.Tools oWSecurityTool = new WSecurity.Tools(ref oTools);
                if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.OBJ_SECURITY, 49, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Edit, ref sErr);
                if (bRight == false)
                {
                    if (sErr.Length > 0)
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (xtlCustRepTemp.Selection[0] != null)
                {
                    if (xtlCustRepTemp.Selection[0]["TEMPLATE_ID"].ToString().Length > 0)
                    {
                        // A TEMPLATE_ID that is not an integer makes Convert.ToInt32 throw, and
                        // the catch below shows the exception message.
                        xGroupId = Convert.ToInt32(xtlCustRepTemp.Selection[0]["TEMPLATE_ID"].ToString());
                        // The parsed ID is passed by reference along with oDs so the dialog opens
                        // that template for editing.
                        frmCustomReportTemplateMapping oThefrmPostCodeMaster = new frmCustomReportTemplateMapping(ref oTools, ref oDs, ref xGroupId);
                        oThefrmPostCodeMaster.ShowDialog();
                        oThefrmPostCodeMaster.Dispose();
                    }
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Asks CGuiApi to customise this form's controls for the executing assembly; a result
        /// other than 1 or an exception leaves the form as the designer built it.
        /// </summary>
        private void Localise()
        {
            CGuiApi gui = new CGuiApi();
            Form xForm = null;
            string sResult = string.Empty;
            try
            {
                xForm = this;
                if (gui.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref xForm, ref sResult) != 1)
                    return;
            }
            catch { }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }

        #region " Threading "
        /// <summary>
        /// Wraps the parameterless data methods; its Invoke calls run synchronously on the calling
        /// thread.
        /// </summary>
        public delegate void Mydelegate();
        #endregion
    }
}
