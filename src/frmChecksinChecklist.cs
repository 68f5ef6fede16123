/*
 * Lets the user move checkpoints between a master list and one checklist's list, set each chosen
 * checkpoint's weightage and recurring type, and save the result. Both tables come from the
 * caller's DataSet, and the two tree lists are bound to them. Because the form calls AcceptChanges
 * after its edits, changes are tracked in a ROW_STATUS column rather than in DataRow states: A
 * marks a row added here, U a changed row and D a removed row. Select and deselect edit the
 * checklist table and then rebind it through DisplayCheckList, which hides D rows. OK hands the
 * whole DataSet to CChecklist.UpdateChecklistCheckpoints. The available list can be narrowed by a
 * prefix typed in the search box, or searched by typing on the list itself, and a timer runs that
 * search after a one-second pause.
 */
#region Namespaces
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using System.Reflection;
using DevExpress.Utils;
using Shared;
using WBizLogics;
using DevExpress.XtraEditors.Controls;
using WMsg;
#endregion

namespace Masters
{
    public partial class frmChecksinChecklist : System.Windows.Forms.Form
    {
        #region Variables
        /// <summary>
        /// Supplies the application name for message boxes and the error log; it is set only by the
        /// constructor that takes arguments.
        /// </summary>
        Tools oTools;
        CChecklist oChklist = new CChecklist();
        /// <summary>
        /// Holds the caller's DataSet itself, not a copy, so edits made to its two tables are
        /// visible to the caller even if saving fails.
        /// </summary>
        DataSet oDSCheckpoints = new DataSet();
        DataTable oDtCheckAvailable = new DataTable();
        DataTable oDtCheckSelected = new DataTable();
        /// <summary>
        /// A fresh copy of the available table, made on each type-ahead search, so the search's row
        /// filter leaves the bound table's own view alone.
        /// </summary>
        DataTable oDtCopy;
        DataTable oDtSelectedTemp=null;
        DevExpress.XtraTreeList.TreeList tlCopy;
        /// <summary>
        /// Stays at -1 when the parameterless constructor is used; it names the checklist that OK
        /// saves.
        /// </summary>
        int ChecklistID = -1;
        /// <summary>
        /// Buffer of keys typed on the available list since the last search.
        /// </summary>
        string sKeyValue = string.Empty;
        string sTimeNow = string.Empty;
        DateTime dTimeNow = new DateTime();
        string sAlpha = string.Empty;
        TimeSpan tDiff;
        /// <summary>
        /// Time of the last type-ahead key press, so the search waits for a one-second pause in
        /// typing.
        /// </summary>
        DateTime dt = new DateTime();
        /// <summary>
        /// Index of the node focused by the last type-ahead match.
        /// </summary>
        int iCount = 0;
        /// <summary>
        /// Indexes of the nodes already visited for the current prefix, so that repeating a prefix
        /// moves on to the next match.
        /// </summary>
        ArrayList sArray = new ArrayList();
        /// <summary>
        /// Prefix used by the previous search; a different prefix restarts the cycle of matches.
        /// </summary>
        string cStore = string.Empty;
        string cChar = string.Empty;
        /// <summary>
        /// Number of matches visited so far for the current prefix.
        /// </summary>
        int iSearchCnt = 0;
        DataView odtView = new DataView();
        #endregion Variables
        #region Constructor

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public frmChecksinChecklist()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iChkid"></param>
        public frmChecksinChecklist(ref Tools rTools, int iChkid, ref DataSet oDsrCheckPoints)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The tables must be named MASTER_CHECKPOINTS and CHECKLIST_CHECKPOINTS; the
            // collection's string indexer returns null for a missing name, and the later steps
            // would then fail on that null.
            oTools = rTools;
            ChecklistID = iChkid;
            oDSCheckpoints = oDsrCheckPoints;
            oDtCheckAvailable = oDSCheckpoints.Tables["MASTER_CHECKPOINTS"];
            oDtCheckSelected = oDSCheckpoints.Tables["CHECKLIST_CHECKPOINTS"];
        }

        #endregion Constructor

        #region Event Methods
        private void frmChecksinChecklist_Load(object sender, System.EventArgs e)
        {
            try
            {
                string sMessage = string.Empty;

                // The lists are bound before localisation and WEI setup run, so those steps act on
                // controls that are already filled.
                FillValues();
                Localise();//Localisation
                // Apply WEI to GUI
                Shared.CWEIManager oCWEI = null;
                object oParentObject = null;
                oCWEI = new Shared.CWEIManager(ref oTools);
                oParentObject = (object)this;
                string sErrMsg = string.Empty;
                // Passes this form, boxed as an object, so the manager can adjust its controls; a
                // result other than 1 is not acted on here.
                if (oCWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentObject, ref sErrMsg) != 1)
                {
                }

            }
            catch (System.Exception excep)
            {
                System.Windows.Forms.MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    // A failure while logging is swallowed so that the message box already shown
                    // stays the only error the user sees.
                    oTools.ErrorLog(excep.ToString(), excep.Message, "frmChecksinChecklist_Load", this.Name, "Masters");
                }
                catch
                {
                }
            }

        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            try
            {
                SelectedCheckList();
                // Rebinds the checklist tree so that rows added or restored by SelectedCheckList
                // appear.
                DisplayCheckList();

            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnSelect_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        private void btndeselect_Click(object sender, System.EventArgs e)
        {
            DataRow dr = null;
            try
            {
                if (oDtCheckSelected.Rows.Count > 0)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    DataSet oDs = new DataSet();
                    // Works on a merged copy, so the bound table is only replaced after every
                    // selected node has been handled.
                    oDs.Merge(oDtCheckSelected);
                    if (oDs != null && oDs.Tables.Count > 0)
                    {
                        foreach (TreeListNode tn in this.xtlSelectedChecks.Selection)
                        {
                            // Find needs a primary key on CHK_PNT_ID, which is expected to come
                            // with the table schema through the merge.
                            dr = oDs.Tables[0].Rows.Find(tn["CHK_PNT_ID"]);
                            if (dr != null)
                            {
                                // A row added in this form has nothing stored to remove, so it is
                                // simply deleted; an O or U row is kept but marked D so the save
                                // can remove it. Rows with any other status are left alone.
                                if (dr["ROW_STATUS"].ToString() == "A")
                                    dr.Delete();
                                else if (dr["ROW_STATUS"].ToString() == "O" || dr["ROW_STATUS"].ToString() == "U")
                                    dr["ROW_STATUS"] = "D";
                            }
                        }
                        // The bound table is cleared and refilled from the edited copy, and
                        // AcceptChanges then commits the merged rows, so ROW_STATUS alone carries
                        // the changes.
                        oDtCheckSelected.Rows.Clear();
                        oDtCheckSelected.Merge(oDs.Tables[0]);
                        oDtCheckSelected.AcceptChanges();
                        oDs = null;
                        DisplayCheckList();
                    }
                }

            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btndeselect_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }

            oTools.Msg();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string Message = "";
            try
            {
                // Commits any weightage or recurring-type cell still being edited, so the value
                // reaches the table before the save.
                xtlSelectedChecks.EndCurrentEdit();
                if (oDtCheckAvailable != null || oDtCheckSelected != null)
                {
                    oDSCheckpoints.Tables["MASTER_CHECKPOINTS"].Merge(oDtCheckAvailable);
                    oDSCheckpoints.Tables["CHECKLIST_CHECKPOINTS"].Merge(oDtCheckSelected);
                    // A return of -1 becomes an exception, so the catch below shows the returned
                    // message and the form stays open for another attempt.
                    if (oChklist.UpdateChecklistCheckpoints(ChecklistID, oDSCheckpoints, ref Message) == -1)
                    {
                        throw new Exception(Message);
                    }
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_4371"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnOK_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }

        }

        //Performed a new search .If the user enter any character
        private void txtSearchIn_TextChanged(object sender, System.EventArgs e)
        {
            if (oDtCheckAvailable.Rows.Count > 0)
            {
                try
                {
                    // The tree is bound to the table, so it shows the table's DefaultView and the
                    // filter narrows the visible nodes to descriptions that start with the typed
                    // text.
                    this.oDtCheckAvailable.DefaultView.RowFilter = "DESCR LIKE '" + oTools.CompileSQL(txtSearchIn.Text).ToString() + "%' ";
                }
                catch
                {
                    // A filter string that cannot be parsed shows a message and leaves focus where
                    // it was.
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2406"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Focuses the first node that remains visible, or none when nothing matches.
                this.xtlAvailableChecks.SetFocusedNode(this.xtlAvailableChecks.Nodes.FirstNode);
            }
            else
                return;
        }


        //Retrive charcters from the grid.
        // Assign to the variable sKeyValue
        private void xtlAvailableChecks_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (this.xtlAvailableChecks.Nodes.Count > 0)
            {
                // Keys pile up here until the timer sees a second since the last key press, so fast
                // typing searches for a whole prefix rather than for each letter.
                sKeyValue = sKeyValue + e.KeyChar.ToString();
                dt = System.DateTime.Now;
                timer1.Start();
            }
            else
                return;
        }

        //Function to search data When the First characters are selected
        //Here cChar is the input charctor and funtction will search in the sField column and reposition the treelist to that row
        //sArray is the array to check whether the position has already been searched for. 
        #region Search for datas, based on First char / chars
        private void TypeSearching(ref TreeList xtlAvailableChecks, String sField)
        {
            string s1 = string.Empty;
            oDtCopy = oDtCheckAvailable.Copy();
            odtView = oDtCopy.DefaultView;
            try
            {
                // Each pass re-applies the same filter to the copy, so odtView.Count is the number
                // of rows whose DESCR starts with the prefix. When there are none, the loop ends
                // at once and focus does not move.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode tn in xtlAvailableChecks.Nodes)
                {
                    // Index 1 is the DESCR column in the available list, matching the sField
                    // filter.
                    s1 = tn[1].ToString().ToUpper();
                    odtView.RowFilter = " " + sField + " LIKE '" + cChar.Replace("'", "''") + "%' ";
                    if (odtView.Count > 0)
                    {
                        //iSearchCnt is a counter to check whether the user entered the same character more than one time
                        if (iSearchCnt >= odtView.Count || cStore != cChar)
                        {
                            iSearchCnt = 0;
                            sArray.Clear();
                        }
                        // The comparison is made in upper case, so typed letters match
                        // descriptions regardless of case.
                        if (s1.StartsWith(cChar.ToUpper()))
                        {
                            if (!sArray.Contains(xtlAvailableChecks.Nodes.IndexOf(tn)))
                            {
                                iSearchCnt = iSearchCnt + 1;
                                this.xtlAvailableChecks.SetFocusedNode(tn);//To reposition the cursor
                                iCount = xtlAvailableChecks.Nodes.IndexOf(tn);
                                sArray.Add(iCount);
                                cStore = cChar;
                                break;
                            }

                        }
                    }
                    else
                        break;
                }


            }
            catch (System.Exception excep)
            {
                System.Windows.Forms.MessageBox.Show(excep.Message);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        #endregion

        #region Convert Seconds to date-time format, Then substract from current date-time
        //Used to increase the performance
        // to indentify whether the user entered a new search key
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The time of day converted back gives today's date with the current time, so the
            // difference is the time since the last key press. The
            // timer keeps its default 100 ms interval. For example, with the last key press at
            // 10:00:00.2, a tick at 10:00:00.9 does nothing and a tick at 10:00:01.3 searches.
            sTimeNow = System.DateTime.Now.TimeOfDay.ToString();
            dTimeNow = System.Convert.ToDateTime(sTimeNow);
            tDiff = dTimeNow - dt ;
            if (tDiff.TotalSeconds >= 1.0)
            {
                timer1.Stop();
                // TypeSearching reads the prefix from cChar rather than from a parameter.
                cChar = sKeyValue;
                TypeSearching(ref xtlAvailableChecks, "DESCR");
                // The buffer is cleared only after a search, so keys typed
                // before then join the next prefix.
                sKeyValue = "";
                // Restarting the reference time keeps a stray tick from searching again before new
                // keys arrive.
                dt = System.DateTime.Now;
                dTimeNow = dt;
            }
        }
        #endregion

        /// <summary>
        /// Fires when the spin editor's value changes; the editor limits weightage to 1 through
        /// 100.
        /// </summary>
        private void riseWeightage_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Pushes the editor value into the node before the status is changed, so the row
                // holds the new weightage.
                xtlSelectedChecks.PostEditor();
                if (xtlSelectedChecks.Selection.Count > 0)
                {
                    // Only the first selected node is marked. An A row stays A so it is still
                    // saved as new; any other row becomes U.
                    if (xtlSelectedChecks.Selection[0]["ROW_STATUS"].ToString() != "A")
                        xtlSelectedChecks.Selection[0]["ROW_STATUS"] = "U";
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "riseWeightage_ValueChanged", this.Name, "CheckList");
                }
                catch
                {
                }
            }
        }

        private void ricRecurringType_Leave(object sender, EventArgs e)
        {
        }

        private void ricRecurringType_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                xtlSelectedChecks.PostEditor();
                ricRecurringType.EndUpdate();
                if (xtlSelectedChecks.Selection.Count > 0)
                {
                    if (xtlSelectedChecks.Selection[0]["ROW_STATUS"].ToString() != "A")
                        xtlSelectedChecks.Selection[0]["ROW_STATUS"] = "U";
                    // Keeps the code in step with the chosen text. For example, choosing "Non
                    // Recurring" upper-cases to match and sets RECURRING_TYPE to "1"; any other
                    // choice sets "0".
                    if (xtlSelectedChecks.Selection[0]["RECURRING_TYPE_DESCR"].ToString().ToUpper() == "NON RECURRING")
                        xtlSelectedChecks.Selection[0]["RECURRING_TYPE"] = "1";
                    else
                        xtlSelectedChecks.Selection[0]["RECURRING_TYPE"] = "0";
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "riseWeightage_ValueChanged", this.Name, "CheckList");
                }
                catch
                {
                }
            }
        }



        #endregion Events

        #region Functions
        #region Localisation of the GUI
        /// <summary>
        /// Implement Localistaion
        /// </summary>
        private void Localise()
        {
            //initiate CGuiApi class
            Shared.CGuiApi oCGuiApi = new Shared.CGuiApi();
            // Failures in localisation are swallowed, so the form still opens with its default
            // texts.
            System.Windows.Forms.Form oGUI = null;
            String sErrMsg = String.Empty;
            try
            {
                //cast form as form 
                oGUI = (Form)this;
                //call searchfor localisation 
                if (oCGuiApi.CustomiseUI(
                    System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                    ref oGUI, ref sErrMsg) != 1)
                    return;
            }
            catch
            {
            }
        }
    #endregion
        /// <summary>
        /// Checks the selected CheckList
        /// </summary>
        public void SelectedCheckList()
        {
            int iCount = 0;
            DataRow oMasterDr, oSelectedDr;
            try
            {
                // With nothing selected in the available list, a warning is shown and the
                // checklist table is not changed.
                if (xtlAvailableChecks.Selection.Count.Equals(0))
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_7714"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else
                {
                    foreach (TreeListNode oNode1 in xtlAvailableChecks.Selection)
                    {
                        // Looks the checkpoint up in the checklist table by its primary key to
                        // avoid adding a duplicate.
                        oMasterDr = oDtCheckSelected.Rows.Find(oNode1["CHK_PNT_ID"]);
                        if (oMasterDr == null)
                        {
                            oSelectedDr = oDtCheckSelected.NewRow();
                            // New rows get status A and copy the master row's weightage and
                            // recurring type, which can then be edited in the checklist tree.
                            oSelectedDr["ROW_STATUS"] = "A";
                            oSelectedDr["CHK_PNT_ID"] = oNode1["CHK_PNT_ID"];
                            oSelectedDr["DESCR"] = oNode1["DESCR"];
                            oSelectedDr["WEIGHTAGE"] = oNode1["WEIGHTAGE"];
                            oSelectedDr["RECURRING_TYPE"] = oNode1["RECURRING_TYPE"];
                            oSelectedDr["RECURRING_TYPE_DESCR"] = oNode1["RECURRING_TYPE_DESCR"];
                            oDtCheckSelected.Rows.Add(oSelectedDr);
                            // Committing at once makes the new row Unchanged, so from here on only
                            // ROW_STATUS records that it is new.
                            oDtCheckSelected.AcceptChanges();
                        }
                        else
                        {

                            // A row removed earlier is restored as U rather than O, so the save
                            // treats it as an update. A row that is already visible is counted and
                            // left unchanged.
                            if (oMasterDr["ROW_STATUS"].ToString() == "D")
                            {
                                oMasterDr["ROW_STATUS"] = "U";

                            }
                            else
                            {
                                iCount++;
                            }
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "SelectedCheckList", this.Name, "Masters");
                }
                catch
                {
                }

            }
            oTools.Msg();
        // Resets the wait cursor that deselect sets.
        Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Displays the Selected CheckList
        /// </summary>
        public void DisplayCheckList()
        {
            try
            {
                // Rows marked D stay in the table so the save can remove them, but the filter
                // hides them from the list.
                oDtCheckSelected.DefaultView.RowFilter = "ROW_STATUS <> 'D'";
                this.xtlSelectedChecks.DataSource = oDtCheckSelected.DefaultView;
                this.xtlSelectedChecks.KeyFieldName = "CHK_PNT_Id";
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "DisplayCheckList", this.Name, "Masters");
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Displays the all the API data
        /// </summary>
        public void FillValues()
        {
            try
            {
                // Nothing is bound when no DataSet was supplied.
                if (oDSCheckpoints != null)
                {
                    this.xtlAvailableChecks.ClearNodes();
                    this.xtlAvailableChecks.DataSource = oDtCheckAvailable;
                    this.xtlAvailableChecks.KeyFieldName = "CHK_PNT_Id";
                    if (xtlAvailableChecks.Nodes.Count > 0)
                    {
                        // Focusing, scrolling to and selecting the first node lets Select act at
                        // once without a click.
                        xtlAvailableChecks.FocusedNode = xtlAvailableChecks.Nodes.FirstNode;
                        xtlAvailableChecks.MakeNodeVisible(xtlAvailableChecks.Nodes.FirstNode);
                        xtlAvailableChecks.Nodes.FirstNode.Selected = true;
                    }
                    // Binds the checklist tree before its first node is selected, since that tree
                    // has no nodes until then.
                    DisplayCheckList();
                    if (xtlSelectedChecks.Nodes.Count > 0)
                    {
                        xtlSelectedChecks.FocusedNode = xtlSelectedChecks.Nodes.FirstNode;
                        xtlSelectedChecks.MakeNodeVisible(xtlSelectedChecks.Nodes.FirstNode);
                        xtlSelectedChecks.Nodes.FirstNode.Selected = true;
                    }
                }
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "FillValues", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        #endregion

    }
}
