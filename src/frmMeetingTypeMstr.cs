/*
 * Shows meeting types and their subtypes as a tree and lets the user search, add, edit and delete
 * them through web API calls. GetMeetingList fetches the rows, filtered by name when search text
 * is present, and binds them with MEETING_TYPE_ID as the key and MEETING_TYPE_PARENT_ID as the
 * parent. It runs again after the add and edit dialogs close and after a delete that at least
 * partly succeeds, so the tree follows the server. Each focus change copies the focused row into
 * mTypeObject, and the edit path passes that object to the entry form. Add, edit and delete first
 * ask CSecurity for the matching right and stop when it is refused, showing any text the check
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using System.Reflection;
using WSecurity;
using Shared;
using Nucleus_GateWay;
using Nucleus_GateWay.Masters;
using Nucleus_GateWay.Utilities;
using Tools = Shared.Tools;

namespace Masters
{
    public partial class frmMeetingTypeMstr : Form
    {
        /// <summary>
        /// Tools object passed in by the caller; it supplies the session token, application name,
        /// relogin, help and error logging used across the form.
        /// </summary>
        Tools oTools;
        DataSet oDsTemplateDetails;
        /// <summary>
        /// Security checker, created by whichever of delete, edit or add runs first and then reused
        /// by the others.
        /// </summary>
        CSecurity oNewSecurity;
        /// <summary>
        /// Result of the latest security check; each check resets it to false before calling
        /// SM_CheckSecurity.
        /// </summary>
        bool bRight = false;
        DataSet odssearch = new DataSet();
        
        string[] ssql = new string[4];
        /// <summary>
        /// Copy of the focused row's ID, parent ID and name, rewritten on each focus change and
        /// given to the entry form when editing.
        /// </summary>
        MeetingType mTypeObject;

        /// <summary>
        /// Only this constructor sets oTools, which the load, search, edit, add and delete paths
        /// all use for tokens, message captions and logging.
        /// </summary>
        public frmMeetingTypeMstr(ref Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
        }

        public frmMeetingTypeMstr()
        {
            InitializeComponent();
        }
        private void frmMeetingTypeMstr_Load(object sender, EventArgs e)
        {
            try
            {
                CWEIManager WEIManager = new CWEIManager(ref oTools);
                object refObject = this;
                string strReturn = string.Empty;
                if (WEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name,
                                                            this.Name, ref refObject,
                                                            ref strReturn) != 1)
                {
                }
                // The list must be loaded before a first node can be focused.
                GetMeetingList();

                // On an empty tree there is no node at visible index 0; the inner catch absorbs
                // that case so an empty list does not raise the load error dialog.
                try
                {
                    var node = xtlMeetingType.GetNodeByVisibleIndex(0);
                    // Focusing raises FocusedNodeChanged, which fills mTypeObject with the first
                    // row's values.
                    xtlMeetingType.SetFocusedNode(node);
                }
                catch
                { }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name, " Masters"); }
                catch
                { }
            }
            finally
            { }
        }
        /// <summary>
        /// Fetches meeting types from the server and rebinds the tree; failures end in a message
        /// box and an error-log entry rather than an exception to the caller.
        /// </summary>
        private void GetMeetingList()
        {
            try
            {
                DataSet oTemplateDataset = new DataSet();
                DataRequest request = new DataRequest();
                DataResponse response = null;

                request.filterCriteria = new List<FilterCriteria>();
                string sSearch_Name = cmblookfor.Text;
                // Blank or whitespace-only text sends an empty criteria list, so the server
                // returns the full list; otherwise one LIKE criterion on MEETING_TYPE_NAME carries
                // the text exactly as typed.
                if (!string.IsNullOrWhiteSpace(sSearch_Name))
                {

                    request.filterCriteria = new List<FilterCriteria>();

                    FilterCriteria oSearchNameCriteria = new FilterCriteria();
                    oSearchNameCriteria.PROPERTY = "MEETING_TYPE_NAME";
                    oSearchNameCriteria.OPERATOR = (int)RelationalOperators.LIKE;
                    oSearchNameCriteria.DATA_TYPE = (int)eDataTypes.STRING;
                    oSearchNameCriteria.SL_NO = 1;
                    oSearchNameCriteria.PROPERTY_VALUE = sSearch_Name;
                    request.filterCriteria.Add(oSearchNameCriteria);
                }

                // The session token taken from oTools authorises the request.
                request.Token = oTools.sToken;
                cWebAPI Api = new cWebAPI(ref oTools);

                response = Api.Post<DataRequest, DataResponse>("Master/GetMeetingTypeList", request);

                // Success is judged only by the first process detail's status.
                if (response != null && response.ProcessDetails[0].ProcessStatus == (int)eProcessStatus.PASSED)
                {
                    oTemplateDataset = Api.ConvertDataListToDataSet(response.DataList);

                    if (oTemplateDataset != null
                        && oTemplateDataset.Tables.Count > 0)
                    {
                        // An empty result may arrive without a schema, so each missing column the
                        // tree binds to or sorts by is added; without CREATED_ON the sort below
                        // would fail.
                        if (oTemplateDataset.Tables[0].Rows.Count == 0)
                        {
                            if (!oTemplateDataset.Tables[0].Columns.Contains("MEETING_TYPE_ID"))
                                oTemplateDataset.Tables[0].Columns.Add("MEETING_TYPE_ID", typeof(int));
                            if (!oTemplateDataset.Tables[0].Columns.Contains("MEETING_TYPE_PARENT_ID"))
                                oTemplateDataset.Tables[0].Columns.Add("MEETING_TYPE_PARENT_ID", typeof(int));
                            if (!oTemplateDataset.Tables[0].Columns.Contains("MEETING_TYPE_NAME"))
                                oTemplateDataset.Tables[0].Columns.Add("MEETING_TYPE_NAME", typeof(string));
                            if (!oTemplateDataset.Tables[0].Columns.Contains("LEVEL_NUMBER"))
                                oTemplateDataset.Tables[0].Columns.Add("LEVEL_NUMBER", typeof(int));
                            if (!oTemplateDataset.Tables[0].Columns.Contains("CREATED_ON"))
                                oTemplateDataset.Tables[0].Columns.Add("CREATED_ON", typeof(DateTime));

                        }
                        // The sort is applied to the view, giving newest rows first while the
                        // table keeps the server's order.
                        oTemplateDataset.Tables[0].DefaultView.Sort = "CREATED_ON DESC";

                        xtlMeetingType.DataSource = oTemplateDataset.Tables[0].DefaultView;
                        // Together with ParentFieldName this turns the flat rows into a hierarchy:
                        // a row whose MEETING_TYPE_PARENT_ID equals another row's MEETING_TYPE_ID
                        // appears under that row.
                        xtlMeetingType.KeyFieldName = "MEETING_TYPE_ID";
                        xtlMeetingType.ParentFieldName = "MEETING_TYPE_PARENT_ID";
                    }
                }
                else if (response != null && response.ProcessDetails != null && response.ProcessDetails.Count > 0)
                {
                    // Only a failure that carries a non-blank first error message is raised, and
                    // the catch below shows and logs it; a failure without a message leaves the
                    // tree unchanged and silent.
                    if (response.ProcessDetails[0].ErrorDetails != null && response.ProcessDetails[0].ErrorDetails.Count > 0
                        && !string.IsNullOrWhiteSpace(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        throw new Exception(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
                }
            }
            catch (Exception exp)
            {
                // The caught message is shown first; logging then runs, and any failure while
                // logging is ignored.
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name, " Masters"); }
                catch
                { }
            }
        }

        /// <summary>
        /// Sends one delete operation per selected node in a single request, reports full or
        /// partial success, and refreshes the tree.
        /// </summary>
        public void Remove()
        {
            cWebAPI api = new cWebAPI(ref oTools);
            try
            {
                // Holds the shared level number when every selected node has the same level, or
                // AddDelete.BOTH when the levels differ; it later picks the success message.
                int sRemove = 0;
                if (xtlMeetingType.Selection.Count > 0)
                {
                    int iCount = 0;
                    var MeetingObjectlist = new List<MeetingType>();
                    List<int> levelList = new List<int>();
                    foreach (TreeListNode node in xtlMeetingType.Selection)
                    {
                        var meeting_type_id = node.GetValue("MEETING_TYPE_ID");
                        var meeting_type_name = node.GetValue("MEETING_TYPE_NAME");
                        var meeting_type_parent_id = node.GetValue("MEETING_TYPE_PARENT_ID");

                        MeetingType ObjectMeeting = new MeetingType();
                        // PROCESS_ID numbers operations from 1 in selection order; the server
                        // reports a status per ProcessId, which is how failures are matched back
                        // to items.
                        ObjectMeeting.PROCESS_ID = (iCount + 1);
                        ObjectMeeting.OPERATION_ID = (int)ePageAction.DELETE;
                        // The direct cast needs the tree cell to hold a boxed int; any other type
                        // throws here and ends in the catch below.
                        ObjectMeeting.MEETING_TYPE_ID = (int)meeting_type_id;
                        ObjectMeeting.MEETING_TYPE_NAME = meeting_type_name.ToString();
                        // Top-level rows have a null or DBNull parent, and then the parent ID
                        // keeps its default.
                        if (meeting_type_parent_id != null && meeting_type_parent_id != DBNull.Value)
                            ObjectMeeting.MEETING_TYPE_PARENT_ID = (int)meeting_type_parent_id;


                        MeetingObjectlist.Add(ObjectMeeting);
                        iCount++;

                        // Levels are collected alongside the operations to decide whether the
                        // selection mixes types and subtypes.
                        levelList.Add((int)node.GetValue("LEVEL_NUMBER"));
                    }
                    if (levelList != null && levelList.Count > 0)
                    {
                        // Example: levels [0, 1, 1] give two distinct values, so sRemove becomes
                        // BOTH; levels [1, 1] give one, so sRemove becomes 1.
                        if (levelList.Distinct().Count() > 1)
                            sRemove = (int)AddDelete.BOTH;
                        else if (levelList.Distinct().Count() == 1)
                            sRemove = levelList[0];
                    }

                    if (MeetingObjectlist != null && MeetingObjectlist.Count > 0)
                    {
                        // With positive IDs, descending order on the parent ID puts nodes that
                        // carry a parent ahead of those left at the default, so subtypes are sent
                        // before top-level types.
                        List<MeetingType> sortedList = MeetingObjectlist.OrderByDescending(o => o.MEETING_TYPE_PARENT_ID).ToList();
                        // With mixed levels the PROCESS_IDs are renumbered in sent order;
                        // selecting type B and then subtype A gives B = 1 and A = 2, and after
                        // sorting A = 1 and B = 2. Same-level selections keep their
                        // selection-order numbers.
                        if (sRemove == (int)AddDelete.BOTH)
                        {
                            for (int iRow = 1; iRow <= sortedList.Count; iRow++)
                            {
                                sortedList[iRow - 1].PROCESS_ID = iRow;
                            }
                        }


                        MeetingTypeRequest removeMeetingRequest = new MeetingTypeRequest();
                        ProcessResponse removeMeetingResponse = new ProcessResponse();
                        removeMeetingRequest.Token = oTools.sToken;
                        removeMeetingRequest.meetingTypeMaster = new List<MeetingType>();
                        // The sorted list replaces the empty one just assigned; these same objects
                        // are searched later to match failed ProcessIds.
                        removeMeetingRequest.meetingTypeMaster = sortedList;

                        removeMeetingResponse = api.Post<MeetingTypeRequest, ProcessResponse>("Master/RemoveMeetingType", removeMeetingRequest);
                        // An empty token in the response is read as an expired session: the code
                        // logs in again and, only when Relogin returns 1, resends once with the
                        // new token.
                        if (removeMeetingResponse != null && removeMeetingResponse.Token.ToString().Length == 0)
                        {
                            string sReturn = string.Empty;
                            if (oTools.Relogin(ref sReturn) == 1)
                            {
                                removeMeetingRequest.Token = oTools.sToken;
                                removeMeetingResponse = api.Post<MeetingTypeRequest, ProcessResponse>("Master/RemoveMeetingType", removeMeetingRequest);
                            }
                        }

                        // If at least one operation passed, this counts as success; any failed
                        // items are then offered in a details dialog.
                        if (removeMeetingResponse != null && removeMeetingResponse.ProcessDetails.Where(x => x.ProcessStatus == (int)eProcessStatus.PASSED).Any())
                        {
                            // Gathers every operation that did not pass, so partial failures can
                            // be listed.
                            var processstatus = removeMeetingResponse.ProcessDetails.Where(x => x.ProcessStatus != (int)eProcessStatus.PASSED).ToList();

                            if (processstatus != null && processstatus.Count > 0)
                            {
                                DialogResult dr = MessageBox.Show("Some of the items are not removed. Do you want to see the details?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                                if (dr == DialogResult.Yes)
                                {
                                    List<MeetingTypeErrors> errorList = new List<MeetingTypeErrors>();

                                    for (int i = 0; i < processstatus.Count; i++)
                                    {
                                        // Each failure is mapped back to its sent item through
                                        // PROCESS_ID; a failure whose ProcessId matches no item is
                                        // skipped.
                                        var oMeeting = removeMeetingRequest.meetingTypeMaster.Where(x => x.PROCESS_ID == processstatus[i].ProcessId).FirstOrDefault();
                                        if (oMeeting != null)
                                        {
                                            MeetingTypeErrors oMeetingTypeErrorsObject = new MeetingTypeErrors();
                                            oMeetingTypeErrorsObject.MEETING_TYPE_ID = oMeeting.MEETING_TYPE_ID;
                                            oMeetingTypeErrorsObject.MEETING_TYPE_PARENT_ID = oMeeting.MEETING_TYPE_PARENT_ID;
                                            oMeetingTypeErrorsObject.MEETING_TYPE_NAME = oMeeting.MEETING_TYPE_NAME;


                                            if (processstatus[i].ErrorDetails != null && processstatus[i].ErrorDetails.Count > 0
                                               && !string.IsNullOrWhiteSpace(processstatus[i].ErrorDetails[0].ErrorMsg))
                                            {
                                                // Only the first error message is kept for each
                                                // item; without one the error message field stays
                                                // unset.
                                                oMeetingTypeErrorsObject.ErrorMessage = processstatus[i].ErrorDetails[0].ErrorMsg;
                                            }

                                            errorList.Add(oMeetingTypeErrorsObject);
                                        }
                                    }

                                    if (errorList != null && errorList.Count > 0)
                                    {
                                        // The details form lists the failed items; it opens only
                                        // when at least one of them matched an item that was sent.
                                        frmMeetingTypeErrDetails frmDetails = new frmMeetingTypeErrDetails(ref oTools, errorList);
                                        frmDetails.ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                // Message choice: 0 means top-level types, 1 means subtypes, and
                                // any other value, including BOTH, gets the combined text.
                                if (sRemove == 0)
                                    MessageBox.Show("Meeting type removed successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else if (sRemove == 1)
                                    MessageBox.Show("Meeting subtype removed successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); // removed the subtype
                                else
                                    MessageBox.Show("Meeting types and subtypes removed successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            }
                            // The refresh runs after full or partial success so that removed rows
                            // disappear.
                            GetMeetingList();
                        }
                        else if (removeMeetingResponse != null && removeMeetingResponse.ProcessDetails != null
                           && removeMeetingResponse.ProcessDetails.Count > 0)
                        {
                            // When nothing passed, the first non-blank error message is thrown to
                            // the catch below.
                            if (removeMeetingResponse.ProcessDetails[0].ErrorDetails != null && removeMeetingResponse.ProcessDetails[0].ErrorDetails.Count > 0
                                && !string.IsNullOrWhiteSpace(removeMeetingResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                            {
                                throw new Exception(removeMeetingResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                            }
                        }

                    }
                }
                else
                    MessageBox.Show("Select an item and try.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exp)
            {
                // The log records the method name; an exception while logging is ignored so the
                // message below still shows.
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace); }
                catch (Exception logerr)
                { }
                // Blank messages are not shown.
                if (exp.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void btnNew_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Edit delegates to OpenDetails; an exception here is only logged, not shown.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                OpenDetails();
            }
            catch (Exception exp)
            {
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name, " Masters"); }
                catch
                { }
            }
            finally
            { }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string sReturn = string.Empty;
            try
            {
                // The selection is checked before the security call, so with nothing selected the
                // user is told to select an item first.
                if (xtlMeetingType.Selection.Count == 0)
                {
                    MessageBox.Show("Select an item and try.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (oNewSecurity == null)
                    oNewSecurity = new CSecurity(ref oTools);


                bRight = false;
                // The delete right is checked with the same object and code 118 that the edit and
                // add paths use; on denial the returned text is shown only when it is not empty.
                bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.SYSTEM_ADMIN, 118, oTools.LoginName, CSecurity.SecurityAccess.Allow_Delete, ref sReturn);
                if (bRight == false)
                {
                    if (sReturn.Length > 0)
                        MessageBox.Show(sReturn, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (xtlMeetingType.Selection.Count > 0)
                {
                    // With one node selected the focused node's level decides the prompt; level 0
                    // is a top-level type, and deleting it also takes its subtypes.
                    if (xtlMeetingType.Selection.Count == 1) // For single delete
                    {
                        int level = Convert.ToInt32(xtlMeetingType.FocusedNode.GetValue("LEVEL_NUMBER").ToString());

                        if (level == 0)
                        {
                            DialogResult messageBoxResult = MessageBox.Show("Do you want to remove meeting type and all its subtypes?", oTools.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (messageBoxResult == DialogResult.Cancel)
                                return;
                        }
                        else
                        {
                            DialogResult messageBoxResult = MessageBox.Show("Are you sure to remove the selected subtype ?", oTools.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                           
                            if (messageBoxResult == DialogResult.Cancel)
                                return;
                        }
                    }
                    else if (xtlMeetingType.Selection.Count > 1)
                    {
                        bool bIsEqaulLvl = true;

                        // Every selected node's level is compared with the first one's; the loop
                        // stops at the first mismatch, so levels 1, 1, 0 end at the third node
                        // with bIsEqaulLvl false.
                        int prev = Convert.ToInt32(xtlMeetingType.Selection[0].GetValue("LEVEL_NUMBER").ToString());
                        for (int i = 1; i < xtlMeetingType.Selection.Count; i++)
                        {
                            if (prev == Convert.ToInt32(xtlMeetingType.Selection[i].GetValue("LEVEL_NUMBER").ToString()))
                            {
                                bIsEqaulLvl = true;
                            }
                            else
                            {
                                bIsEqaulLvl = false;
                                break;
                            }
                        }

                        if (bIsEqaulLvl)
                        {
                            DialogResult messageBoxResult = MessageBox.Show("Are you sure to remove all the selected items ?", oTools.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (messageBoxResult == DialogResult.Cancel)
                                return;
                        }
                        else
                        {
                            // Mixed levels mean at least one top-level type is included, so the
                            // type-and-subtypes prompt is shown.
                            DialogResult messageBoxResult = MessageBox.Show("Do you want to remove meeting type and all its subtypes?", oTools.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (messageBoxResult == DialogResult.Cancel)
                                return;
                        }

                    }


                    // Cancel in any prompt above returns before this point; Remove checks the
                    // selection again and does the server work.
                    Remove();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name, " Masters"); }
                catch
                { }
            }
            finally
            { }
        }

        private void xtlMeetingType_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                OpenDetails();
            }
            catch (Exception exp)
            {
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name, " Masters"); }
                catch
                { }
            }
            finally
            { }
        }

        /// <summary>
        /// Opens the entry form for the single selected item after the Update right is granted,
        /// then reloads the tree.
        /// </summary>
        void OpenDetails()
        {
            string sReturn = string.Empty;
            try
            {
                if (xtlMeetingType.Selection.Count == 0)
                {
                    MessageBox.Show("Select an item and try.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (oNewSecurity == null)
                    oNewSecurity = new CSecurity(ref oTools);
                bRight = false;

                bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.SYSTEM_ADMIN, 118, oTools.LoginName, CSecurity.SecurityAccess.Allow_Update, ref sReturn);
                if (bRight == false)
                {
                    if (sReturn.Length > 0)
                        MessageBox.Show(sReturn, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (xtlMeetingType.Selection.Count > 0)
                {

                    // Collects the top-level types, rows with LEVEL_NUMBER 0, from the table bound
                    // to the tree and passes them to the entry form as its list of types.
                    DataRow[] rowSelect = ((DataView)xtlMeetingType.DataSource).Table.Select("LEVEL_NUMBER = 0 ");
                    List<MeetingType> mList = new List<MeetingType>();
                    if (rowSelect != null && rowSelect.Length != 0)
                    {
                        for (int iRow = 0; iRow < rowSelect.Length; iRow++)
                        {
                            MeetingType metObject = new MeetingType();
                            metObject.MEETING_TYPE_ID = Convert.ToInt32(rowSelect[iRow]["MEETING_TYPE_ID"]);
                            metObject.MEETING_TYPE_NAME = Convert.ToString(rowSelect[iRow]["MEETING_TYPE_NAME"]);
                            mList.Add(metObject);
                        }
                    }
                    // A multi-node selection is refused here, after the list is built and before
                    // the form opens.
                    if (xtlMeetingType.Selection.Count > 1)
                    {
                        MessageBox.Show("Select one item and try.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // mTypeObject holds the values from the most recent focus change, and that
                    // same instance is given to the form.
                    frmMeetingTypeEntry frmDetails = new frmMeetingTypeEntry(ref oTools, mTypeObject);
                    frmDetails.WindowState = FormWindowState.Normal;
                    frmDetails.mList = mList;
                    frmDetails.ShowDialog();
                    // The reload runs whatever happened in the dialog, because the form reports no
                    // result here.
                    GetMeetingList();
                }
            }
            catch (Exception exp)
            {
                // Errors from this path are logged but not shown to the user.
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name, " Masters"); }
                catch
                { }
            }
            finally
            { }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Help display is left entirely to the tools object.
                oTools.ShowHelp_Event();
            }
            catch (Exception exp)
            {
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name, " Masters"); }
                catch
                { }
            }
            finally
            { }
        }

        private void btsearch_Click(object sender, EventArgs e)
        {
            try
            {

                // Empty text shows a message looked up by key instead of searching;
                // whitespace-only text passes this check, and GetMeetingList then ignores it and
                // loads every row.
                if (cmblookfor.Text == string.Empty)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2425"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    GetMeetingList();
                }
                // The typed text is added to the dropdown history only once, whether or not a
                // search ran.
                if (!cmblookfor.Items.Contains(cmblookfor.Text))
                {
                    cmblookfor.Items.Add(cmblookfor.Text);
                }
            }
            catch (Exception exp)
            {
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name, " Masters"); }
                catch
                { }
            }
        }

        private void btclear_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is cleared first so that GetMeetingList sends no filter and reloads
                // every row.
                cmblookfor.Text = string.Empty;
                GetMeetingList();
                // On an empty tree, focusing the first node and collapsing may fail; the inner
                // catch keeps that silent.
                try
                {
                    var node = xtlMeetingType.GetNodeByVisibleIndex(0);
                    xtlMeetingType.SetFocusedNode(node);
                    xtlMeetingType.CollapseAll();
                }
                catch
                { }
            }
            catch (Exception exp)
            {
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name, " Masters"); }
                catch
                { }
            }
        }

        private void txtlookfor_TextChanged(object sender, EventArgs e)
        {
        }

        private void meetingTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string sReturn = string.Empty;
                if (oNewSecurity == null)
                    oNewSecurity = new CSecurity(ref oTools);

                bRight = false;
                // Adding a top-level type needs the Add right for the same object and code used by
                // edit and delete.
                bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.SYSTEM_ADMIN, 118, oTools.LoginName, CSecurity.SecurityAccess.Allow_Add, ref sReturn);
                if (bRight == false)
                {
                    if (sReturn.Length > 0)
                        MessageBox.Show(sReturn, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The entry form is opened with false here and with true on the subtype path.
                frmMeetingTypeEntry frmDetails = new frmMeetingTypeEntry(ref oTools,false);
                frmDetails.WindowState = FormWindowState.Normal;
                frmDetails.ShowDialog();
                GetMeetingList();
                // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // disposed here after the reload.
                if (!frmDetails.IsDisposed)
                    frmDetails.Dispose();
            }
            catch (Exception exp)
            {
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, "meetingTypeToolStripMenuItem_Click", this.Name, " Masters"); }
                catch
                { }
            }
        }

        private void meetingSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string sReturn = string.Empty;
                if (oNewSecurity == null)
                    oNewSecurity = new CSecurity(ref oTools);
                bRight = false;

                bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.SYSTEM_ADMIN, 118, oTools.LoginName, CSecurity.SecurityAccess.Allow_Add, ref sReturn);
                if (bRight == false)
                {
                    if (sReturn.Length > 0)
                        MessageBox.Show(sReturn, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // DataSource stays null until a list load has succeeded, which is taken here to
                // mean no meeting type exists yet.
                if (xtlMeetingType.DataSource == null)
                {
                    MessageBox.Show("Please add a Meeting type first.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;

                }

                // This builds the same list of top-level types as OpenDetails, for the form's
                // choice of parent type.
                DataRow[] rowSelect = ((DataView)xtlMeetingType.DataSource).Table.Select("LEVEL_NUMBER = 0 ");
                List<MeetingType> mList = new List<MeetingType>();
                if (rowSelect != null && rowSelect.Length != 0)
                {
                    for (int iRow = 0; iRow < rowSelect.Length; iRow++)
                    {
                        MeetingType metObject = new MeetingType();
                        metObject.MEETING_TYPE_ID = Convert.ToInt32(rowSelect[iRow]["MEETING_TYPE_ID"]);
                        metObject.MEETING_TYPE_NAME = Convert.ToString(rowSelect[iRow]["MEETING_TYPE_NAME"]);
                        mList.Add(metObject);
                    }
                }

                // Stays 0 unless exactly one node is selected; then it takes the focused node's ID
                // when that node is a root, or the ID of its immediate parent otherwise, so a
                // focused subtype under type 7 gives 7.
                int currentMeetinfType = 0;

                if (xtlMeetingType.Selection.Count == 1)
                {
                    if (xtlMeetingType.FocusedNode.ParentNode == null)
                        currentMeetinfType = Convert.ToInt32(xtlMeetingType.FocusedNode.GetValue("MEETING_TYPE_ID").ToString());
                    else
                        currentMeetinfType = Convert.ToInt32(xtlMeetingType.FocusedNode.ParentNode.GetValue("MEETING_TYPE_ID").ToString());

                }
                // True opens the entry form for a subtype, with currentMeetingType as the
                // preselected parent.
                frmMeetingTypeEntry frmDetails = new frmMeetingTypeEntry(ref oTools,true);
                frmDetails.WindowState = FormWindowState.Normal;

                frmDetails.mList = mList;
                frmDetails.currentMeetingType = currentMeetinfType;
                frmDetails.ShowDialog();
                // The tree reloads after the dialog closes, and the form is then disposed as on
                // the type path.
                GetMeetingList();
                if (!frmDetails.IsDisposed)
                    frmDetails.Dispose();
            }
            catch (Exception exp)
            {
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, "meetingSToolStripMenuItem_Click", this.Name, " Masters"); }
                catch
                { }
            }
        }

        private void xtlMeetingType_DoubleClick_1(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception exp)
            {
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, "xtlMeetingType_DoubleClick_1", this.Name, " Masters"); }
                catch
                { }
            }
        }

        /// <summary>
        /// Copies the focused row into mTypeObject only when exactly one node is selected; a
        /// multi-selection leaves the previous values in place.
        /// </summary>
        void updateMeetingObject()
        {
            try
            {
                if (xtlMeetingType.Selection.Count == 1)
                {
                    // The object is created once and then overwritten, so the instance already
                    // given to an entry form sees later focus changes.
                    if (mTypeObject == null)
                        mTypeObject = new MeetingType();

                    mTypeObject.MEETING_TYPE_ID = Convert.ToInt32(xtlMeetingType.FocusedNode.GetValue("MEETING_TYPE_ID").ToString());
                    // A DBNull parent, as on a top-level type, is stored as 0.
                    if (xtlMeetingType.FocusedNode.GetValue("MEETING_TYPE_PARENT_ID") != DBNull.Value)
                        mTypeObject.MEETING_TYPE_PARENT_ID = Convert.ToInt32(xtlMeetingType.FocusedNode.GetValue("MEETING_TYPE_PARENT_ID").ToString());
                    else
                        mTypeObject.MEETING_TYPE_PARENT_ID = 0;

                    mTypeObject.MEETING_TYPE_NAME = xtlMeetingType.FocusedNode.GetValue("MEETING_TYPE_NAME").ToString();
                }
            }
            catch (Exception exp)
            {
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, "meetingSToolStripMenuItem_Click", this.Name, " Masters"); }
                catch
                { }
            }
        }
        /// <summary>
        /// Each focus change refreshes mTypeObject so that Edit opens the row the user is on.
        /// </summary>
        private void xtlMeetingType_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                updateMeetingObject();
            }
            catch (Exception exp)
            {
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, "meetingSToolStripMenuItem_Click", this.Name, " Masters"); }
                catch
                { }
            }
        }

        private void btnMail_Click(object sender, EventArgs e)
        {
            try
            {
                // Mail sends nothing from this form; it only shows this notice.
                MessageBox.Show("Facility available in web", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exp)
            {
                try
                { oTools.ErrorLog(exp.ToString(), exp.Message, "meetingSToolStripMenuItem_Click", this.Name, " Masters"); }
                catch
                { }
            }
        }
    }
}
