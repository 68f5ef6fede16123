/*
 * Lists the approval request codes held in DOC_APR_REQ_CODES_MSTR in a flat tree list, with prefix
 * search, add, edit and delete. FillTreeList loads code and description into the shared DataSet
 * oDs, sets APR_REQ_CODE as the table's primary key and binds the table's DefaultView to xtlARCM.
 * Add, edit and delete each run a permission check through WSecurity.CSecurity first. After a
 * successful change, the code updates the same bound table in place and calls AcceptChanges
 * instead of querying again. oDs must therefore be filled by a load, search or clear before the
 * row handlers run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Shared;
using System.Reflection;
using WMsg;

namespace Masters
{
	/// <summary>
	/// The form keeps no selection state across refills: each FillTreeList call clears the nodes
	/// and rebinds, so any selection made by the user is lost on search or clear.
	/// </summary>
	public class frmApprovalReqCodesMasterList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies data access, login name, messages, help and error logging to every handler;
		/// only the constructor taking Tools sets it, and the Load handler reads it outside any
		/// try.
		/// </summary>
		private Shared.Tools oTools;
		/// <summary>
		/// Filled by FillTreeList; table 0 is keyed on APR_REQ_CODE so Rows.Find can locate the row
		/// behind a selected node.
		/// </summary>
		private System.Data.DataSet oDs = new DataSet();
		/// <summary>
		/// Set by the edit handler to the trimmed code of the selected node before that code is
		/// looked up in oDs.
		/// </summary>
		private string sSelectedCode;
		private System.Windows.Forms.Button btnSelect;
		private string sSelectedDesc;
		/// <summary>
		/// Created on the first add, edit or delete and then reused for every later permission
		/// check.
		/// </summary>
		private WSecurity.CSecurity oCSecurity = null;
		/// <summary>
		/// Holds the result of the most recent permission check; each handler resets it to false
		/// before checking again.
		/// </summary>
		private bool bSecurity = false;
		private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ToolStrip TSUsers;
        private System.Windows.Forms.ToolStripLabel tlSearch;
        private System.Windows.Forms.ToolStripComboBox tsSearch;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsSearchcryteria;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnClose;
        private DevExpress.XtraTreeList.TreeList xtlARCM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesc;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbHelp;
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves oTools null, so the form cannot load through this constructor alone.
        /// </summary>
        public frmApprovalReqCodesMasterList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The match on "Classic" is exact and case-sensitive; any other value, including null,
		/// hides the Close button.
		/// </summary>
		public frmApprovalReqCodesMasterList(string sView, ref Shared.Tools roTools)
		{
			InitializeComponent();
            oTools = roTools;
            
            if (sView == "Classic")
                btnClose.Visible = true;
            else
                btnClose.Visible = false;
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Both guards must hold before any work is done: at least one node must exist and
				// a node must be selected.
				if(xtlARCM.Nodes.Count > 0)
				{
					if(xtlARCM.Selection[0] != null)
					{
						// Security Code
						if(oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref this.oTools);
						// The check is for EDIT access on the same object and number as add and
						// delete, which use ADD and DELETE.
						bSecurity = false;
						string sErr = string.Empty;
						bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.SECURITY_USERS, 36, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.EDIT, ref sErr);
						// Editing stops only when access is refused and an error text came back; a
						// false result with an empty sErr lets the edit go ahead.
						if(!bSecurity && sErr!=string.Empty)
						{
							MessageBox.Show(sErr, oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
							return;
						}

						this.sSelectedCode = xtlARCM.Selection[0]["APR_REQ_CODE"].ToString().Trim();
						// Find uses the primary key set in FillTreeList; if the trimmed node value
						// does not match the stored key, Find returns null and the handler ends
						// without a message.
						DataRow oDr = oDs.Tables[0].Rows.Find(this.sSelectedCode);
						if(oDr !=null)
						{
							// The entry form receives the bound row itself, so its changes appear
							// directly in the list; AcceptChanges then marks the row unchanged so
							// it is not reported as modified later.
							frmApprovalReqCodeEntry oForm = new frmApprovalReqCodeEntry(ref oTools, ref oDr, "EDIT");
							oForm.StartPosition = FormStartPosition.CenterScreen;
							oForm.ShowDialog();
							if(oForm.bSuccess == true)
							{
								oDs.AcceptChanges();
								this.xtlARCM.Refresh();
								oForm.Dispose();
							}
						}
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Returns 1 when the query and binding succeed, GetData's own code when the query fails,
		/// and -1 when an exception is caught; the search reads tsSearch and tsSearchcryteria and
		/// fills xtlARCM.
		/// </summary>
		public int FillTreeList(DevExpress.XtraTreeList.TreeList roTreeList, ref string rsErr)
		{
            int iReturn = -1;
            string[] saSql = new string[1];
            // Nodes are cleared first, so a failed query leaves the list empty rather than showing
            // stale rows.
            xtlARCM.Nodes.Clear();
            try
            {
                // Empty text loads every code. Otherwise index 0 matches the code prefix and any
                // other index matches the description prefix, for example "AB" with index 0 gives
                // LIKE N'AB%'. Results are always ordered by code.
                if (this.tsSearch.Text.ToString().Trim() == "")
                {
                    saSql[0] = "*, Select APR_REQ_CODE,APR_REQ_DESC From DOC_APR_REQ_CODES_MSTR ORDER BY APR_REQ_CODE";
                }
                else if (tsSearchcryteria.SelectedIndex == 0)
                    saSql[0] = "*, Select APR_REQ_CODE,APR_REQ_DESC From DOC_APR_REQ_CODES_MSTR WHERE APR_REQ_CODE LIKE  N'" + oTools.CompileSQL(this.tsSearch.Text.ToString().Trim()) + "%' ORDER BY APR_REQ_CODE";
                else
                    saSql[0] = "*, Select APR_REQ_CODE,APR_REQ_DESC From DOC_APR_REQ_CODES_MSTR WHERE APR_REQ_DESC LIKE  N'" + oTools.CompileSQL(this.tsSearch.Text.ToString().Trim()) + "%' ORDER BY APR_REQ_CODE";

                // A result other than 1 shows rsErr to the user and returns that code to the
                // caller, which then shows its own message as well.
                iReturn = oTools.GetData(oTools.Native, saSql, ref oDs, ref rsErr);
                if (iReturn != 1)
                {
                    MessageBox.Show(rsErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return iReturn;
                }

                // At this point iReturn is 1, so a result with no tables is returned as success
                // with nothing bound.
                if (oDs == null || oDs.Tables.Count.Equals(0))
                {
                    return iReturn;
                }
                xtlARCM.KeyFieldName = "APR_REQ_CODe";
                // Without this key, Rows.Find in edit and delete would throw, and Rows.Add in the
                // add handler would accept duplicate codes instead of raising a
                // ConstraintException.
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["APR_REQ_CODE"] };
                xtlARCM.DataSource = oDs.Tables[0].DefaultView;
                if (xtlARCM.Nodes.Count > 0)
                {
                    // Selecting the first node gives edit and delete a target straight after
                    // loading.
                    xtlARCM.Nodes.FirstNode.Selected = true;
                }

            }
            catch (Exception ex)
            {
                try
                {
                    // Logging sits in its own try so that a failure while logging cannot replace
                    // the original error; the caller receives ex.Message through rsErr.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillTreeList",this.Name,"Masters");

                }
                catch { }
                rsErr = ex.Message;
                return iReturn;
            }

            iReturn = 1;
            return iReturn;
		}

		/// <summary>
		/// Fills the search history combo and the list, then sets the criteria, localises the form
		/// and initialises CWEIManager, in that order.
		/// </summary>
		private void frmApprovalReqCodesMasterList_Load(object sender, System.EventArgs e)
		{
			Shared.WidowsXP.XPVisualize(this);
			sSelectedCode = sSelectedDesc = "";
			int iReturn = -1;
			string sErr = "";
			// This read happens outside the try, so a null oTools raises out of Load.
			string sUser = oTools.LoginName;
            Search.CommomSearch oComm = new Search.CommomSearch(ref this.oTools);
            oComm.FillSearchCombo(tsSearch, Search.CommomSearch.SearhModule.APP_REQ_CODEs);
			try
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// tsSearchcryteria.SelectedIndex is still -1 here, so a non-empty search text
				// restored into tsSearch would be matched against the description, not the code.
				iReturn = FillTreeList(this.xtlARCM, ref sErr);
				if(iReturn != 1)
				{
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				// FocusedNode becomes null when the list is empty.
				xtlARCM.FocusedNode = xtlARCM.Nodes.FirstNode;
                // Setting the index fires tsSearchcryteria_SelectedIndexChanged, which runs its
                // own query.
                tsSearchcryteria.SelectedIndex = 0;
			    Cursor.Current = Cursors.Default;
                // Localisation runs after the list is filled and the criteria are set.
                Localise();

                #region WEI Related
                CWEIManager oWEIManager = null;
                object oTopForm = null;
                oWEIManager = new CWEIManager(ref oTools);
                oTopForm = this;
                string sWeiMessage = string.Empty;
                Assembly currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // Passes the module file name and the form name, with the form itself, to
                // CWEIManager.Initialise.
                iReturn = oWEIManager.Initialise(currentAssembly.ManifestModule.Name, this.Name, ref oTopForm, ref sWeiMessage);
                #endregion
         
			}
			catch (Exception ex)
			{
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmApprovalReqCodesMasterList_Load",this.Name,"Masters");

                }
                catch { }
                // The message is kept only in the local sErr; the user sees nothing.
                sErr = ex.Message;
			}
		}

		/// <summary>
		/// Counts DP_LEVEL_DOC rows that reference the code. It returns 1 when the count is zero
		/// and 0 when any reference exists or when the query throws; for example, a count of 3
		/// gives 0.
		/// </summary>
		public int Can_DeleteAppReqCode_DOC_CAT_TYPE_MSTR(string sApr_Req_Code)
		{

			int iReturn = -1;
			string sErr = "";
			string[] saSql = new string[1];
			System.Data.DataSet oDsCode = new System.Data.DataSet();

			try
			{
                saSql[0] = @"*, SELECT count(*)  FROM DP_LEVEL_DOC  WHERE APR_REQ_CODE= N'" + oTools.CompileSQL(sApr_Req_Code)+ "'";
                iReturn = oTools.GetData(oTools.Native, saSql, ref oDsCode, ref sErr);
			}
			catch
			{
				iReturn = 0;
				return iReturn;
			}
			// This read is outside the try, so a missing table or row raises to the caller, where
			// Delete's catch logs it.
			if(Convert.ToInt32(oDsCode.Tables[0].Rows[0][0]) == 0)
			{
				iReturn = 1;
			}
			else
			{
				iReturn = 0;
			}
			return iReturn;
		}

		/// <summary>
		/// Returns 1 when the user answers No, when a check blocks the delete, or when the delete
		/// succeeds. Only a failed ExecuteSQL returns another code, and that makes btnDelete_Click
		/// show an error.
		/// </summary>
		private int Delete()
		{
			int iReturn = 1;
			int iSuccess = -1;
			string[] saSql = new string[1];
            string[] saResult = new string[1];
			string sErr = "";
            string sCode = string.Empty;
            System.Windows.Forms.DialogResult oResult;
            Utilities.WBSPublicTools WBSResources = new Utilities.WBSPublicTools(ref oTools);

			// Needs a loaded table with rows and a selected node; otherwise it falls straight
			// through to the cursor and Msg call.
			if(oDs.Tables.Count != 0 && oDs.Tables[0].Rows.Count != 0 && this.xtlARCM.Selection.Count != 0)
			{
				if(xtlARCM.Selection[0].GetValue("APR_REQ_CODE").ToString() != "")
				{
                    // The default button is the second one (No), so pressing Enter does not
                    // delete.
                    oResult = MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_325"), 1100039, false), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (oResult == DialogResult.Yes)
                    {
                        bool bDeleted = false;
                        // Ensure no connection to any users. Else should not be allowed to delete
                        try
                        {
                            sCode = xtlARCM.Selection[0].GetValue("APR_REQ_CODE").ToString();
                            // Two dependency checks run in turn: references in DP_LEVEL_DOC first,
                            // then WBSPublicTools.Can_DeleteAppReqCode. Both show M_3766, with
                            // different ids.
                            iSuccess = Can_DeleteAppReqCode_DOC_CAT_TYPE_MSTR(sCode);
                            if(iSuccess != 1)
                            {
                                System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3766"), 1100840, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                iSuccess = WBSResources.Can_DeleteAppReqCode(sCode);
                                if (iSuccess != 1)
                                {
                                    System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3766"), 1100040, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    // The code is read again from the selection and trimmed here,
                                    // while the two checks above used the untrimmed value.
                                    saSql[0] = 	" Delete from  DOC_APR_REQ_CODES_MSTR where APR_REQ_CODE= N'" + oTools.CompileSQL(xtlARCM.Selection[0].GetValue("APR_REQ_CODE").ToString().Trim())+"'";
                                    iReturn = oTools.ExecuteSQL("NATIVE",  saSql , ref saResult, ref sErr);
                                    if(iReturn != 1)
                                    {
                                        MessageBox.Show(sErr, oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Information  );
                                    }
                                    else
                                    {
                                        bDeleted = true;
                                    }
                                }
                            }
                        }
                        catch(Exception crap)
                        {
                            try
                            {
                                oTools.ErrorLog(crap.ToString(), crap.Message, "Delete",this.Name,"Masters");
                            }
                            catch { }
                            sErr = crap.Message;
                        }

                        // The local row is removed only after the database delete succeeded, so
                        // the list never drops a code that still exists in the table.
                        if (bDeleted)
                        {
                            try
                            {
                                // Find uses the untrimmed node value; if no row matches, oDr is
                                // null, and Delete throws and is logged here.
                                DataRow oDr = oDs.Tables[0].Rows.Find(this.xtlARCM.Selection[0].GetValue("APR_REQ_CODE"));
                                oDr.Delete();
                                oDs.AcceptChanges();
                            }
                            catch(Exception ex2)
                            {
                                try
                                {
                                    oTools.ErrorLog(ex2.ToString(), ex2.Message, "Delete",this.Name,"Masters");
                                }
                                catch { }
                                sErr = ex2.Message;
                            }
                        }
                    }
				}
			}

			// Runs on every path, including a refused confirmation or a blocked delete.
			Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			this.oTools.Msg();
            
			return iReturn;
		}


		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The new row is built from table 0, so the list must have been loaded. The row is not
		/// part of the table until the entry form reports success.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			DataRow oDr = oDs.Tables[0].NewRow();
			// Security Code
			if(oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref this.oTools);
			bSecurity = false;
			string sErr = string.Empty;
			bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.SECURITY_USERS, 36, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.ADD, ref sErr);
			// As in edit, ADD access is refused only when the check fails and an error text came
			// back.
			if(!bSecurity && sErr!=string.Empty)
			{
				MessageBox.Show(sErr, oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return;
			}
			frmApprovalReqCodeEntry oForm = new frmApprovalReqCodeEntry(ref oTools, ref oDr, "ADD");
			oForm.StartPosition = FormStartPosition.CenterScreen;
			oForm.ShowDialog();
			if(oForm.bSuccess == true)
			{
				// Adding to the keyed table raises a ConstraintException if the code already
				// exists in oDs.
				oDs.Tables[0].Rows.Add(oDr);
				oDs.AcceptChanges();
				oForm.Dispose();
				// The view has no sort set, so the appended row is the last node, and it is
				// focused, scrolled into view and selected.
				xtlARCM.FocusedNode = xtlARCM.Nodes.LastNode;
				xtlARCM.MakeNodeVisible(xtlARCM.Nodes.LastNode);
				xtlARCM.Nodes.LastNode.Selected = true;


			}
		}

		/// <summary>
		/// Checks for a selection and DELETE access before handing over to Delete, which asks for
		/// confirmation and runs the dependency checks.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int iReturn = -1;
			string sErr = "";
			if(this.xtlARCM.Selection.Count == 0) 
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7717"), 1100046, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Security Code
			if(oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref this.oTools);
			bSecurity = false;
			string sErr1 = string.Empty;
			bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.SECURITY_USERS, 36, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.DELETE, ref sErr1);
			if(!bSecurity && sErr1!=string.Empty)
			{
				MessageBox.Show(sErr1, oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return;
			}
			
			iReturn = Delete();
			if(iReturn != 1)
			{
                MessageBox.Show(oTools.GetMessage(sErr, 1100047, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
		
		}

		private void tsSearchcryteria_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// An index of -1 occurs before Load sets the criteria, and nothing is queried then.
			if(this.tsSearchcryteria.SelectedIndex == -1)
				return;
			DataSet oDs1 = new DataSet();
			string sErr = "";
			int iReturn = -1;
			string[] saSql = new string[1];
            try
            {
                // Loads either all codes or all descriptions into the local oDs1; any exception is
                // swallowed.
                if (tsSearchcryteria.SelectedIndex == 0)
                    saSql[0] = "*, Select APR_REQ_CODE From DOC_APR_REQ_CODES_MSTR ORDER BY APR_REQ_CODE";
                else
                    saSql[0] = "*, Select APR_REQ_DESC From DOC_APR_REQ_CODES_MSTR ORDER BY APR_REQ_DESC";
                iReturn = oTools.GetData(oTools.Native, saSql, ref oDs1, ref sErr);
            }
            catch { }

		}

		/// <summary>
		/// Refills the list from the current text and criteria, then stores the search text through
		/// SaveSearchCombo.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			int iReturn = -1;
			string sErr = "";
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                iReturn = FillTreeList(this.xtlARCM, ref sErr);
                if (iReturn != 1)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                Cursor.Current = Cursors.Default;
                Search.CommomSearch oComm = new Search.CommomSearch(ref this.oTools);
                // The text is saved even when the search failed, because saving follows the
                // message rather than depending on it.
                oComm.SaveSearchCombo(tsSearch, Search.CommomSearch.SearhModule.APP_REQ_CODEs);
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnSearch_Click",this.Name,"Masters");

                }
                catch { }
            }
		}

        /// <summary>
        /// Empty text makes FillTreeList load every code; the selection is then reset to the first
        /// node, if there is one.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                int iReturn = -1;
                string sErr = string.Empty;
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.tsSearch.Text = "";
                iReturn = FillTreeList(this.xtlARCM, ref sErr);
                if (iReturn != 1)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.xtlARCM.Selection.Clear();
                if (xtlARCM.Nodes.Count > 0) this.xtlARCM.Nodes.FirstNode.Selected = true;
                Cursor.Current = Cursors.Default;
            }
            catch { }
        }

        /// <summary>
        /// Pressing Enter in either the text or the criteria combo runs the same search as the
        /// Search button.
        /// </summary>
        private void tsSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        private void tsSearchcryteria_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// Applies per-application UI customisation from CGuiApi.CustomiseUI; a non-1 result or an
        /// exception leaves the form as designed.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oLoc = new Shared.CGuiApi();
            Form oTmpForm = null;
            string sMessage = string.Empty;

            try
            {
                // Get the executing Applications Name for Localisation Database Purposes
                // This name MUST be the same as the Application name assigned in the database
                string sAppName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                oTmpForm = this;
                if (!(oLoc.CustomiseUI(sAppName, ref oTmpForm, ref sMessage) == 1))
                    return;
            }
            catch
            {
            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the tool strip and a read-only, flat tree list (ShowRoot false, no parent
        /// field) with columns bound to APR_REQ_CODE and APR_REQ_DESC. The two criteria entries
        /// come from resources, and index 0 is the one FillTreeList treats as a code search.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmApprovalReqCodesMasterList));
            this.TSUsers = new System.Windows.Forms.ToolStrip();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsSearch = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsSearchcryteria = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlARCM = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TSUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlARCM)).BeginInit();
            this.SuspendLayout();
            // 
            // TSUsers
            // 
            this.TSUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsSearch,
            this.toolStripLabel1,
            this.tsSearchcryteria,
            this.btnSearch,
            this.tsbClear,
            this.toolStripSeparator2,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnClose,
            this.tsbHelp});
            resources.ApplyResources(this.TSUsers, "TSUsers");
            this.TSUsers.Name = "TSUsers";
            // 
            // tlSearch
            // 
            this.tlSearch.Name = "tlSearch";
            resources.ApplyResources(this.tlSearch, "tlSearch");
            // 
            // tsSearch
            // 
            this.tsSearch.Name = "tsSearch";
            resources.ApplyResources(this.tsSearch, "tsSearch");
            this.tsSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsSearch_KeyUp);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tsSearchcryteria
            // 
            this.tsSearchcryteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsSearchcryteria.Items.AddRange(new object[] {
            resources.GetString("tsSearchcryteria.Items"),
            resources.GetString("tsSearchcryteria.Items1")});
            this.tsSearchcryteria.Name = "tsSearchcryteria";
            resources.ApplyResources(this.tsSearchcryteria, "tsSearchcryteria");
            this.tsSearchcryteria.SelectedIndexChanged += new System.EventHandler(this.tsSearchcryteria_SelectedIndexChanged);
            this.tsSearchcryteria.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsSearchcryteria_KeyUp);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            // xtlARCM
            // 
            this.xtlARCM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcDesc});
            resources.ApplyResources(this.xtlARCM, "xtlARCM");
            this.xtlARCM.Name = "xtlARCM";
            this.xtlARCM.OptionsBehavior.Editable = false;
            this.xtlARCM.OptionsMenu.EnableColumnMenu = false;
            this.xtlARCM.OptionsMenu.EnableFooterMenu = false;
            this.xtlARCM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlARCM.OptionsView.AutoWidth = false;
            this.xtlARCM.OptionsView.ShowRoot = false;
            this.xtlARCM.ParentFieldName = "";
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "APR_REQ_CODE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowEdit = false;
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDesc
            // 
            resources.ApplyResources(this.tlcDesc, "tlcDesc");
            this.tlcDesc.FieldName = "APR_REQ_DESC";
            this.tlcDesc.Name = "tlcDesc";
            this.tlcDesc.OptionsColumn.AllowEdit = false;
            this.tlcDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmApprovalReqCodesMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlARCM);
            this.Controls.Add(this.TSUsers);
            this.MaximizeBox = false;
            this.Name = "frmApprovalReqCodesMasterList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmApprovalReqCodesMasterList_Load);
            this.TSUsers.ResumeLayout(false);
            this.TSUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlARCM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
