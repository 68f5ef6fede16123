/*
 * Lists association purposes from the ASSOCIATION_PURPOSE table in a DevExpress tree list and lets
 * the user search, reload, add, edit and delete them. LoadData and SearchData fill the shared
 * DataSet oDs and bind its first table to xtlPurpose. The add and edit dialogs receive that same
 * DataSet by reference, and DeleteData removes rows from it, so the list and the dialogs work on
 * one copy of the data. The add, edit and delete handlers first check the user's permission
 * through a CSecurity instance that is created on first use. oTools must be supplied through the
 * two-argument constructor before Load, because loading and the toolbar handlers rely on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


using System.Resources;
using System.Drawing.Printing;



using WSecurity;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Shared;
using NumberGenerator;
using WMsg;



namespace Masters
{
    public partial class frmAssociationPurposeList : System.Windows.Forms.Form
    {
        #region Global Declaration
        /// <summary>
        /// Shared helper for data access, messages, error logging, help and the login name. Only
        /// the two-argument constructor sets it; the parameterless one leaves it null.
        /// </summary>
        private Shared.Tools oTools = null;
        /// <summary>
        /// Holds the purpose rows bound to xtlPurpose. LoadData and SearchData refill it,
        /// DeleteData removes rows from its first table, and the entry form gets it by reference.
        /// </summary>
        private DataSet oDs = new DataSet();
        WSecurity.Tools oSecurity;
        /// <summary>
        /// Created on the first add, edit or delete click and reused for every later permission
        /// check.
        /// </summary>
        private CSecurity oCSecurity = null;
        /// <summary>
        /// Result of the latest permission check. It is reset to false before each check.
        /// </summary>
        bool bSecurity = false;

       
        #endregion

        #region Constructor
        public frmAssociationPurposeList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's tools object in oTools before the controls are built.
        /// </summary>
        public frmAssociationPurposeList(string sView, ref Shared.Tools roTools)
        {

            oTools = roTools;
            InitializeComponent();
        }



        #endregion

        #region Events
        /// <summary>
        /// Checks Add permission, then opens the entry form modally in Add mode. When the list has
        /// rows afterwards, it moves focus to the node for the id the entry form reports and
        /// enables edit and delete.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new record has no id yet, so -1 is passed.
            Int32 iId = -1;
            try
            {
                string sMessage = string.Empty;

                if (oCSecurity == null)
                    oCSecurity = new CSecurity(ref oTools);

                bSecurity = false;
                // The check is keyed by the Masters object, this screen's number and the login
                // name. sMessage receives any text to show when access is refused.
                bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, Convert.ToInt32(Searches.SearchNucleusScreens.frmAssociationPURPOSEList), oTools.LoginName, CSecurity.SecurityAccess.Add, ref sMessage);
                if (!bSecurity)
                {
                    // A refusal that comes with an empty message returns without telling the user.
                    if (sMessage != string.Empty)
                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                frmAssociationPurposeEntry oEntry = new frmAssociationPurposeEntry(ref  oTools, iId, ref oDs, NumberGen.DBOperation.Add);
                oEntry.StartPosition = FormStartPosition.CenterScreen;
                oEntry.ShowDialog();
                // The list is not reloaded here; the entry form is expected to have updated the
                // shared oDs.
                if (xtlPurpose.Nodes.Count > 0)
                {
                    xtlPurpose.FocusedNode = xtlPurpose.Nodes.LastNode;
                    // The last node is scrolled into view. Focus then moves to the node whose
                    // PURPOSE_ID equals oEntry.iPointID, while the Selected flag is set on the
                    // last node.
                    xtlPurpose.MakeNodeVisible(xtlPurpose.Nodes.LastNode); DevExpress.XtraTreeList.Nodes.TreeListNode drSendToList =
                      xtlPurpose.FindNodeByFieldValue("PURPOSE_ID", oEntry.iPointID);
                    xtlPurpose.FocusedNode = drSendToList;
                    xtlPurpose.Nodes.LastNode.Selected = true;
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                    return;
                }
            }
            catch (Exception Ex)
            {

                try
                {
                    // Any failure inside logging is swallowed, so the handler never raises.
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnAdd_Click", Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs LoadData synchronously on the UI thread, then localises the form and initialises
        /// CWEIManager with this module's name and the form name. Every exception is swallowed, so
        /// a failed load still leaves the form open.
        /// </summary>
        private void frmAssociationPurposeList_Load(object sender, EventArgs e)
        {
            try
            {
                Mydelegate oload = new Mydelegate(LoadData);
                MethodInvoker m1 = new MethodInvoker(oload.Invoke);
                m1.Invoke();

                Localise();

                CWEIManager oCWEIManager = null;
                System.Object ob = null;
                oCWEIManager = new CWEIManager(ref  oTools);
                ob = this;
                string sWEIActmsg = "";

                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref ob, ref sWEIActmsg) == 1)
                {
                }
            }
            catch
            {
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list becomes an exception that the catch below only logs; the user sees
                // no message.
                if (xtlPurpose.Nodes.Count == 0)
                    throw new Exception("Select one item.");

                string sMessage = string.Empty;

                if (oCSecurity == null)
                    oCSecurity = new CSecurity(ref oTools);

                bSecurity = false;
                bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, Convert.ToInt32(Searches.SearchNucleusScreens.frmAssociationPURPOSEList), oTools.LoginName, CSecurity.SecurityAccess.Edit, ref sMessage);
                if (!bSecurity)
                {
                    if (sMessage != string.Empty)
                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The id comes from the first selected node's PURPOSE_ID, converted through a
                // string to Int32. The dialog gets oDs and the Modify operation.
                frmAssociationPurposeEntry oEntry = new frmAssociationPurposeEntry(ref  oTools, Convert.ToInt32(Convert.ToString(xtlPurpose.Selection[0]["PURPOSE_ID"])), ref oDs, NumberGen.DBOperation.Modify);
                oEntry.StartPosition = FormStartPosition.CenterScreen;
                oEntry.ShowDialog();
            }

            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnEdit_Click", Name, "Masters");
                    return;
                }
                catch { }
            }


        }

        /// <summary>
        /// Unlike add and edit, this handler has no try block, so a failure while creating
        /// CSecurity or during the check propagates out of the click event.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string sMessage = string.Empty;

            if (oCSecurity == null)
                oCSecurity = new CSecurity(ref oTools);

            bSecurity = false;
            bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, Convert.ToInt32(Searches.SearchNucleusScreens.frmAssociationPURPOSEList), oTools.LoginName, CSecurity.SecurityAccess.Delete, ref sMessage);
            if (!bSecurity)
            {
                if (sMessage != string.Empty)
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // The delegate is called directly, so DeleteData runs synchronously on the UI
                // thread.
                Mydelegate oDel = new Mydelegate(DeleteData);
                oDel();
            }
        }

        /// <summary>
        /// Asks for confirmation, then looks in SUBMITTAL_DET for rows whose SUBMITTAL_DOC_TYPE_ID
        /// equals the selected id. If any exist, the delete is refused with a message. Otherwise
        /// the ASSOCIATION_PURPOSE row is deleted in the database and removed from oDs, so the list
        /// updates without a reload.
        /// </summary>
        private void DeleteData()
        {
            int iRet = 1;
            string[] sSql = new string[1];
            string[] sDeletedSQL = new string[1];
            string sErrorMsg = string.Empty;
            string sID = string.Empty;
            string[] sRetValue = new string[1];
            DataSet oSubMittalDataSet = new DataSet();
            string sMessage = string.Empty;

            try
            {

                // Selection[0] throws when nothing is selected; the outer catch then shows M_2132
                // and logs the error.
                sID = Convert.ToString(xtlPurpose.Selection[0]["PURPOSE_ID"]);
                if (sID != null)
                {
                    // Button2 is the default, so pressing Enter answers No and nothing is deleted.
                    if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_327"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        try
                        {
                            // The id passes through oTools.CompileSQL before being placed between
                            // the quotes, as in every query this form builds.
                            sSql[0] = "*, SELECT SUBMITTAL_ID FROM SUBMITTAL_DET WHERE SUBMITTAL_DOC_TYPE_ID =  N'" + oTools.CompileSQL(sID) + "'";
                            iRet = oTools.GetData(oTools.Native, sSql, ref oSubMittalDataSet, ref sErrorMsg);
                            // A non-empty result stops the delete here. If GetData returns no
                            // table, neither this block nor the delete block below runs, so
                            // nothing is deleted or shown.
                            if (oSubMittalDataSet != null && oSubMittalDataSet.Tables.Count > 0)
                            {
                                if (oSubMittalDataSet.Tables[0].Rows.Count > 0)
                                {
                                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_17441"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                            if (oSubMittalDataSet != null && oSubMittalDataSet.Tables.Count > 0)
                            {
                                if (oSubMittalDataSet.Tables[0].Rows.Count == 0)
                                {

                                    sDeletedSQL[0] = "DELETE  FROM ASSOCIATION_PURPOSE WHERE PURPOSE_ID = N'" + oTools.CompileSQL(sID) + "'";
                                    // Only -1 counts as failure; any other return value removes
                                    // the row locally.
                                    iRet = oTools.ExecuteSQL("NATIVE", sDeletedSQL, ref sRetValue, ref sErrorMsg);
                                    if (iRet != -1)
                                    {
                                        // Setting the primary key on PURPOSE_ID lets Rows.Find
                                        // locate the deleted row by sID.
                                        oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["PURPOSE_ID"] };
                                        DataRow dr = oDs.Tables[0].Rows.Find(sID);
                                        oDs.Tables[0].Rows.Remove(dr);
                                        // Commits the removal so the row is not left as a pending
                                        // change in oDs.
                                        oDs.AcceptChanges();

                                        // The list is rebound only while rows remain. After the
                                        // last row is deleted, the node count below decides
                                        // whether edit and delete are disabled.
                                        if (oDs != null && oDs.Tables != null && oDs.Tables[0].Rows.Count > 0)
                                        {
                                            xtlPurpose.KeyFieldName = "PURPOSE_Id";
                                            xtlPurpose.DataSource = oDs.Tables[0].DefaultView;
                                        }
                                        if (xtlPurpose.Nodes.Count > 0)
                                            xtlPurpose.FocusedNode = xtlPurpose.Nodes.FirstNode;
                                        else
                                        {
                                            btnEdit.Enabled = false;
                                            btnDelete.Enabled = false;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3769"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }
                        catch (Exception Ex)
                        {
                            // This message box is shown without the application caption used
                            // elsewhere.
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_978"), 1200137, true));

                            try
                            {
                                oTools.ErrorLog(Ex.ToString(), Ex.Message, "DeleteData", Name, "Masters");
                            }
                            catch { }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2132"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "DeleteData", Name, "Masters");
                }
                catch { }

            }


            // Reached on every path except the early return when the purpose is still referenced.
            Cursor.Current = Cursors.Default;


        }

        /// <summary>
        /// Queries ASSOCIATION_PURPOSE, leaving out PURPOSE_ID -999. Non-blank look-for text adds a
        /// prefix match and is saved to the combo's history. A successful result is rebound into
        /// xtlPurpose.
        /// </summary>
        private void SearchData()
        {
            string[] sRetValue = new string[1];
            int iRetValue = -1;
            string sErrorMsg = "";
            string sqry = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Without search text this query has no ORDER BY, so rows come back in whatever
                // order the database returns them.
                sRetValue[0] = "*,SELECT PURPOSE_ID " +
                "  ,ASSOC_PURPOSE " +
                "  FROM  ASSOCIATION_PURPOSE WHERE PURPOSE_ID<> -999 ";


                if (tsbCmbLookFor.Text.Trim() != string.Empty)
                {
                    if (!tsbCmbLookFor.Text.Equals(""))
                    {
                        // The text is trimmed and upper-cased. For example " abc " becomes "ABC",
                        // which produces the clause "And ASSOC_PURPOSE like N'ABC%' ORDER BY
                        // ASSOC_PURPOSE" (after CompileSQL).
                        sqry = tsbCmbLookFor.Text.Trim().ToString().ToUpper();
                    }

                    if (!tsbCmbLookFor.Text.Trim().Equals(""))
                    {
                        // No leading space is needed because the base query already ends with one.
                        sRetValue[0] = sRetValue[0] + "And ASSOC_PURPOSE like  N'" + oTools.CompileSQL(sqry.ToString()) + "%' ORDER BY ASSOC_PURPOSE";
                    }

                }

               

                if (!tsbCmbLookFor.Text.Trim().Equals(""))
                {
                    Search.CommomSearch objSrh = new Search.CommomSearch(ref oTools);
                    objSrh.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.ASSOCIATION_PURPOSE);
                }

                // Refills the same oDs that edit and delete use, so those handlers then act on the
                // filtered rows.
                iRetValue = oTools.GetData(oTools.Native, sRetValue, ref oDs, ref sErrorMsg);
                // Unlike LoadData, this does not change whether edit and delete are enabled; they
                // keep their state from before the search.
                if (iRetValue != -1 && oDs != null && oDs.Tables.Count > 0)
                {
                    oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["PURPOSE_ID"] };
                    oDs.Tables[0].AcceptChanges();
                    // Existing nodes are cleared before the new view is bound.
                    xtlPurpose.ClearNodes();
                    xtlPurpose.DataSource = oDs.Tables[0].DefaultView;
                    xtlPurpose.KeyFieldName = "PURPOSE_Id";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SearchData", this.Name, "Masters");
                }
                catch { }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads every purpose ordered by ASSOC_PURPOSE into oDs and binds it. It enables edit and
        /// delete and selects the first node only when the list has rows, fills the search combo,
        /// and warns with M_1050 when GetData returns -1. Both Load and Clear call it.
        /// </summary>
        private void LoadData()
        {

            // The visual styling is applied again each time the list is reloaded, including
            // through Clear.
            Shared.WidowsXP.XPVisualize(this);
            int iRet = -1;
            string sErr = string.Empty;
            string sUserID = oTools.LoginName;
            string[] sRetVal = new string[1];
            try
            {
                sRetVal[0] = "*,SELECT  PURPOSE_ID " +
                "  , ASSOC_PURPOSE " +
                " FROM ASSOCIATION_PURPOSE ORDER BY ASSOC_PURPOSE ";



                iRet = oTools.GetData(oTools.Native, sRetVal, ref oDs, ref sErr);

                if (iRet != -1)
                {
                    if (oDs != null && oDs.Tables != null)
                    {
                        xtlPurpose.KeyFieldName = "PURPOSE_Id"; xtlPurpose.DataSource = oDs.Tables[0].DefaultView;
                    }
                    if (xtlPurpose.Nodes.Count > 0)
                    {
                        btnEdit.Enabled = true;
                        btnDelete.Enabled = true;
                        xtlPurpose.Nodes.FirstNode.Selected = true;
                    }
                    else
                    {
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                    }
                }
                // The search combo is filled even when GetData failed.
                Search.CommomSearch objSrh = new Search.CommomSearch(ref oTools);
                objSrh.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.ASSOCIATION_PURPOSE);

                if (iRet == -1)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Cursor.Current = Cursors.Default;


            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "LoadData", Name, "Masters");
                }
                catch { }
                sErr = ex.Message;
            }

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Runs the search synchronously, the same as pressing Enter in the look-for box.
            Mydelegate oDel = new Mydelegate(SearchData);
            oDel();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {

            Close();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // The full list is reloaded before the search text is cleared; clearing the text does
            // not start another search.
            Mydelegate oDel = new Mydelegate(LoadData);
            oDel();
            tsbCmbLookFor.Text = "";
        }

        private void tsbCmbLookFor_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key starts a search; other keys pass through unchanged.
            if (e.KeyCode == Keys.Return)
            {
                Mydelegate oDel = new Mydelegate(SearchData);
                oDel();

            }
        }
        /// <summary>
        /// Asks CGuiApi to customise this form, using the assembly's name. A result other than 1,
        /// or any exception, is ignored.
        /// </summary>
        private void Localise()
        {
            CGuiApi oApi = new CGuiApi();
            System.Windows.Forms.Form oForm = null;
            string sErrMsg = string.Empty;
            try
            {

                oForm = this;
                if (oApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErrMsg) != 1)

                    return;


            }
            catch
            {

            }
        }



 

        /// <summary>
        /// Help is handled entirely by the shared tools object.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }

        #endregion
        /// <summary>
        /// Parameterless delegate used to call LoadData, SearchData and DeleteData. Every
        /// invocation in this form is synchronous.
        /// </summary>
        public delegate void Mydelegate();



    }
}
