/*
 * Lists internal status codes from INT_STAT_MSTR in a read-only tree list and lets the user
 * search, add, edit and delete them. FillTreeList loads the rows into the form-level DataSet oDs,
 * keys them on INTR_STAT_CODE and binds the first table to the tree list. Load, search, clear and
 * the Enter key all route through that method. Add, edit and delete each first run a permission
 * check through a lazily created security object. They then either open the entry form on a
 * DataRow of oDs or run delete statements, and afterwards commit the local change with
 * AcceptChanges instead of querying again. The two-argument constructor supplies the shared tools
 * object that the queries, messages and error logging go through.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Masters
{
    public class frmInternalStatusCodeList  : System.Windows.Forms.Form
	{
		#region ControlsDeclaration

		/// <summary>
		/// Set only by the two-argument constructor and used for every query, message lookup, error
		/// log and the login name.
		/// </summary>
		private Shared.Tools oTools;
		/// <summary>
		/// Holds the loaded status codes. FillTreeList fills it and sets its key, and add, edit and
		/// delete change its first table directly so the bound list follows without another query.
		/// </summary>
		private System.Data.DataSet oDs = new System.Data.DataSet();
		/// <summary>
		/// Created on the first add, edit or delete and reused for later permission checks.
		/// </summary>
		private WSecurity.CSecurity oCSecurity = null;
		/// <summary>
		/// Result of the latest permission check; each check resets it to false before asking.
		/// </summary>
		private bool bSecurity = false;
		/// <summary>
		/// Code of the row last opened for edit; the load handler clears it together with
		/// sSelectedDesc.
		/// </summary>
		string sSelectedCode;
		string sSelectedDesc;		
		private System.Windows.Forms.ToolStrip TSUsers;
		private System.Windows.Forms.ToolStripLabel tlSearch;
		private System.Windows.Forms.ToolStripComboBox tsSearch;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripComboBox tsSearchcryteria;
		private System.Windows.Forms.ToolStripButton btnSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnAdd;
		private  System.Windows.Forms.ToolStripButton btnEdit;
		private  System.Windows.Forms.ToolStripButton btnDelete;
		private  System.Windows.Forms.ToolStripButton btnClose;	   
		private  System.ComponentModel.IContainer components = null;
		private DevExpress.XtraTreeList.TreeList xtlISC;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcInternalStatusCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
		private System.Windows.Forms.ToolStripButton tsbClear;
		private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStampFileName;
		#endregion


		#region Methods

		/// <summary>
		/// CanDelete
		/// </summary>
		/// <param name="sStatCode"></param>
		/// <param name="iCount"></param>
		/// <returns></returns>
		private int CanDelete(string sStatCode, ref int iCount)
		{
			// One count query per table that can refer to the status code; the sum below reads
			// their results as Tables[0] and Tables[1] in this order.
			string[] saSql = new string[2]; //Holds the query structure.
			int iRet = (int)en_Status.Failed;
			System.Data.DataSet oDsCount = new System.Data.DataSet(); //Local DataSet holding the counts.
			string sErrMsg = "";
		    
			try 
			{

				saSql[0] = "*,SELECT COUNT(*) AS ICOUNT FROM      TRANS_DOC_DET "
					+ "WHERE INT_APPR_STATUS_CODE = N'" + oTools.CompileSQL(sStatCode) + "'";

				saSql[1] = "*,SELECT COUNT(*) AS ICOUNT FROM      DOC_INFO "
					+ "WHERE INT_APPR_STATUS_CODE = N'" + oTools.CompileSQL(sStatCode) + "'";

				iRet = oTools.GetData(oTools.Native, saSql, ref oDsCount, ref sErrMsg);

				// On a failed query iCount is left as the caller passed it.
				if(iRet == (int)en_Status.Failed)
				{
					return iRet;
				}
				
				// A status that is neither Failed nor Successful leaves iCount unchanged but still
				// reaches the Successful return below. Example: 2 rows in TRANS_DOC_DET and 0 in
				// DOC_INFO give iCount 2.
				if(iRet == (int)en_Status.Successful)
				{
					iCount = Convert.ToInt32(oDsCount.Tables[0].Rows[0]["ICOUNT"].ToString()) + 
						Convert.ToInt32(oDsCount.Tables[1].Rows[0]["ICOUNT"].ToString());
				}
			}
			catch(Exception er) 
			{
                // The count is forced to 1 so the code reads as in use. The returned status is
                // whatever iRet held, which is Failed if GetData never returned.
                iCount = 1;
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "CanDelete", this.Name, "Masters");
                }
                catch
                {
                }
				return iRet;
			}
			return (int)en_Status.Successful;
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="roTreeList"></param>
		/// <param name="rsErr"></param>
		/// <returns></returns>
		public int FillTreeList(DevExpress.XtraTreeList.TreeList roTreeList, ref string rsErr)
		{
			int iRet = (int)en_Status.Failed;
			string[] saSql = new string[1];
			xtlISC.Nodes.Clear();
			try
			{
				
				// Empty search text loads every code. Otherwise, criteria index 0 matches a code
				// prefix and any other index matches a description prefix, each sorted by the
				// column searched. Example: text "AP" with index 0 adds WHERE INTR_STAT_CODE LIKE
				// N'AP%'.
				if(tsSearch.Text.ToString().Trim() == "")
				{		
					saSql[0] = "*, SELECT INTR_STAT_CODE, INTR_STAT_DESC,REVISION_REQUIRED,STAMP_FILE_ID,ORIGINAL_F_NAME "
						+ " FROM INT_STAT_MSTR ORDER BY INTR_STAT_CODE";
				}
				else if (tsSearchcryteria.SelectedIndex == 0)
				{
					saSql[0] = "*, SELECT INTR_STAT_CODE, INTR_STAT_DESC,REVISION_REQUIRED,STAMP_FILE_ID,ORIGINAL_F_NAME "
						+ "FROM INT_STAT_MSTR "
						+ "WHERE INTR_STAT_CODE " +
											"LIKE  N'" + oTools.CompileSQL(tsSearch.Text.ToString().Trim()) + "%' ORDER BY INTR_STAT_CODE";
				}
				else
				{
					saSql[0] = "*, SELECT INTR_STAT_CODE, INTR_STAT_DESC,REVISION_REQUIRED,STAMP_FILE_ID,ORIGINAL_F_NAME "
						+ "FROM INT_STAT_MSTR "
						+ "WHERE INTR_STAT_DESC " +
											"LIKE  N'" + oTools.CompileSQL(tsSearch.Text.ToString().Trim()) + "%' ORDER BY INTR_STAT_DESC";
				}
				// Fills the form-level oDs, the same DataSet that add, edit and delete later read
				// and change.
				iRet = oTools.GetData(oTools.Native, saSql, ref oDs, ref rsErr);

				if(iRet != (int)en_Status.Successful)
				{
					MessageBox.Show(rsErr ,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
					return iRet;
				}

				// A successful call that returns no tables leaves the list unbound and still
				// reports the status it got.
				if ( oDs == null || oDs.Tables.Count.Equals(0) )
				{
					return iRet;
				}                

                // Only non-empty text is saved to the search history, and only after the query has
                // succeeded.
                if (!tsSearch.Text.ToString().Trim().Equals(""))
                {
                    Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                    oSearch.SaveSearchCombo(tsSearch, Search.CommomSearch.SearhModule.Internal_Status_Codes);
                }


				xtlISC.KeyFieldName = "INTR_STAT_CODe";
				// This key lets btnEdit_Click and Delete locate the selected row with Rows.Find.
				oDs.Tables[0].PrimaryKey = new System.Data.DataColumn[]{oDs.Tables[0].Columns["INTR_STAT_CODE"]};
				// Binding to the table's DefaultView means rows added, deleted or accepted in oDs
				// appear in the tree list.
				xtlISC.DataSource = oDs.Tables[0].DefaultView;
				if(xtlISC.Nodes.Count > 0)
				{
					xtlISC.FocusedNode = xtlISC.Nodes.FirstNode;		
				}
			}
			catch(Exception er)
			{
				// Hands the exception text back to the caller; the status returned is Failed
				// unless GetData had already returned.
				rsErr = er.Message;
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "FillTreeList", this.Name, "Masters");
                }
                catch
                {
                }
				return iRet;
			}
			return (int)en_Status.Successful;
		}
		

		#endregion

        #region ConstructorMethods
        /// <summary>
        /// Leaves oTools null, while the load handler and every query dereference it.
        /// </summary>
        public frmInternalStatusCodeList()
		{
			InitializeComponent();
		}
  		public frmInternalStatusCodeList(string sView, ref Shared.Tools roTools)
		{
			InitializeComponent();
			oTools = roTools;

            // The Close button is shown only for the "Classic" view; any other value hides it.
            if (sView == "Classic")
                btnClose.Visible = true;
            else
                btnClose.Visible = false;
		}
		#endregion

		#region Events

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			try
			{
				
				// An empty list does nothing, and the catch below swallows any exception in this
				// handler without a message.
				if(xtlISC.Nodes.Count > 0)
				{
					if(xtlISC.Selection[0] != null)
					{
						// Only the first selected node is edited. Its trimmed code is looked up
						// through the primary key that FillTreeList set.
						sSelectedCode = xtlISC.Selection[0]["INTR_STAT_CODE"].ToString().Trim();

						// Get the correspondind row from the dataset.
						System.Data.DataRow dr = oDs.Tables[0].Rows.Find(sSelectedCode);


						if(dr!=null){

							string sErrMsg = string.Empty;

							// The permission check runs only after the row is found, so a
							// selection with no matching row ends without a message.
							if (oCSecurity == null)
								oCSecurity = new WSecurity.CSecurity(ref oTools);

							bSecurity = false;

							// Check the security group permission.  
							bSecurity = oCSecurity.SM_CheckSecurity (Shared.NucleusEnumerators.Nucleus_Objects.Internal_Status_Codes,
								39 , oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Edit, ref sErrMsg);

							// Without permission the handler stops; a message appears only when
							// the check returned error text.
							if(!bSecurity)
							{
								if(sErrMsg != string.Empty)
								{
									MessageBox.Show(sErrMsg,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
								}
								return;
							}

							// Create an instance of frmInternalStatusCodeEntry object.
							frmInternalStatusCodeEntry loEditForm = new frmInternalStatusCodeEntry(ref oTools,ref dr,"EDIT");
							loEditForm.StartPosition = FormStartPosition.CenterScreen;
							loEditForm.ShowDialog();
							// On success, the row that was passed by reference to the entry form
							// is committed in oDs and the list is redrawn. The entry form is
							// disposed only on this path.
							if(loEditForm.bSuccess == true)
							{   
								oDs.AcceptChanges();
								xtlISC.Refresh();
								loEditForm.Dispose();
							}
						}

					}
				}
				else
				{
					return;
				}
			}
			catch
			{
				return;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmInternalStatusCodeList_Load(object sender, System.EventArgs e)
		{
			Shared.WidowsXP.XPVisualize(this);
			// Resets the selection fields before the first load.
			sSelectedCode = sSelectedDesc = "";
			int iRet = (int)en_Status.Failed;
			string sErrMsg = "";
		    string sLoginName = oTools.LoginName;

			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// This first load runs before the criteria index is set and before the search
				// history is filled.
				iRet = FillTreeList(xtlISC, ref sErrMsg);
				if(iRet != (int)en_Status.Successful)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"),
						(int)en_Internal_Status_Code_Common.Failed_To_Retrieve_Internal_Status_Code,true),
					oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
				}
				// Setting the index raises tsSearchcryteria_SelectedIndexChanged, which runs its
				// own lookup query.
				tsSearchcryteria.SelectedIndex = 0;	
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // Fills the search box drop-down with the history kept for this module.
                oSearch.FillSearchCombo(tsSearch, Search.CommomSearch.SearhModule.Internal_Status_Codes);

                // Applies localisation first, then the per-form UI customisation keyed on the
                // module file name and the form name.
                Localise();
                // Customization for the User Interface.
                Shared.CWEIManager oWEIMgr = null;
                object oParentObject = null;

				oWEIMgr = new Shared.CWEIManager(ref oTools);

                // Cast the Form to a variant.
				oParentObject = this;

                string sWEIErr = string.Empty;
                // Set Customization for the UI - For Windows and Web.
                if (oWEIMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentObject, ref sWEIErr) != (int)en_Status.Successful)
                {
                }
            }
			catch(Exception er)
			{
				// Errors are only logged; the form still opens with whatever loaded.
				sErrMsg = er.Message;
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "frmInternalStatusCodeList_Load", this.Name, "Masters");
                }
                catch
                {
                }
			}
		}

		/// <summary>
		/// Deletes the selected row
		/// </summary>
		/// <returns></returns>
		private int Delete()
		{
			// Starts as Successful. When there is no loaded row or selection, the selected code is
			// empty, or the user does not answer Yes, nothing runs and this value is returned, so
			// btnDelete_Click shows no error.
			int iRet = (int)en_Status.Successful;
			int iCanDelete = (int)en_Status.Failed;
			int iCount = 0;
			const int FIRST_PARAMETER = 0;
			const int SECOND_PARAMETER = 1;
			const int THREE_PARAMETER = 2;
			string[] saSql = new string[3];
			string[] saResFlds = new string[1];
			string sErrMsg = "";
			string sDescription = "";
			bool bDeleted = false;
			System.Data.DataRow drDataRow;
			Utilities.WBSPublicTools oWbsTools = new Utilities.WBSPublicTools(ref oTools);
			
			// Checks whether the DataSet object is null or not.
			if(((oDs.Tables.Count == 0) || (oDs.Tables[0].Rows.Count == 0)) || (xtlISC.Selection.Count == 0))
			{
				
			}
			else if((xtlISC.Selection[FIRST_PARAMETER].GetValue("INTR_STAT_CODE")).ToString() == "")
			{
				// Returns to the calling function.
			}
				// Displays confirmation message for the deletion.
			else if(MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_341"),
				(int)en_Internal_Status_Code_Common.Confirm_Delete,false),
				oTools.ApplicationName, 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2)!= DialogResult.Yes)
			{
				
			}
			else
			{
				try
				{

                    sDescription = xtlISC.Selection[FIRST_PARAMETER].GetValue("INTR_STAT_CODE").ToString();
					
					// CanDelete sums references in TRANS_DOC_DET and DOC_INFO; a Failed result
					// skips both the message and the delete.
					iCanDelete = CanDelete(xtlISC.Selection[FIRST_PARAMETER]["INTR_STAT_CODE"].ToString(), ref iCount);

					if (iCanDelete != (int)en_Status.Failed)
					{
						// Deletion is refused only when the check passed and at least one
						// referencing row exists. Example: counts 0 and 0 give iCount 0, and the
						// delete proceeds.
						if (iCanDelete > 0 && iCount > 0)
						{
                            // Don't allow the user to delete the selected internal status if it is being used elsewhere.
							MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3838"),1100392,false),
								oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
						}
						else
						{
                            // Three statements go to ExecuteSQL in one call. They remove the
                            // master row, remove its ORDER_INT_STATUS_CODES rows, and clear
                            // INT_STATUS_CODE and REV_REQ_INTERNAL in WBS_DETAILS wherever the
                            // code was used.
                            saSql[FIRST_PARAMETER] = "DELETE FROM INT_STAT_MSTR "
								+ "WHERE INTR_STAT_CODE= N'" + oTools.CompileSQL(xtlISC.Selection[FIRST_PARAMETER]["INTR_STAT_CODE"].ToString()) + "'";
							saSql[SECOND_PARAMETER] = "DELETE FROM ORDER_INT_STATUS_CODES "
								+ "WHERE INT_STATUS_CODE= N'" +  oTools.CompileSQL(xtlISC.Selection[FIRST_PARAMETER]["INTR_STAT_CODE"].ToString()) + "'";
							saSql[THREE_PARAMETER] = "UPDATE WBS_DETAILS SET INT_STATUS_CODE=null , REV_REQ_INTERNAL = null " 
								+ " WHERE INT_STATUS_CODE= N'" + oTools.CompileSQL(xtlISC.Selection[FIRST_PARAMETER]["INTR_STAT_CODE"].ToString()) + "'";
							
							// Process the Deletion Code.
							iRet = oTools.ExecuteSQL(oTools.Native, saSql, ref saResFlds, ref sErrMsg);
							// On failure, iRet carries the ExecuteSQL status back to
							// btnDelete_Click.
							if(iRet != (int)en_Status.Successful)
							{
								MessageBox.Show(sErrMsg,
								oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
							}
							else
							{
								bDeleted = true;
							}
						}
					}
				}
				catch(Exception er)
				{
					sErrMsg = er.Message;
                    try
                    {
                        oTools.ErrorLog(er.ToString(), er.Message, "Delete", this.Name, "Masters");
                    }
                    catch
                    {
                    }
				}

				// The row leaves oDs only after the database delete succeeded. Rows.Find uses the
				// primary key, and AcceptChanges removes the deleted row so the bound list drops
				// it.
				if (bDeleted)
				{
					try
					{
						drDataRow = oDs.Tables[0].Rows.Find(xtlISC.Selection[FIRST_PARAMETER].GetValue("INTR_STAT_CODE"));
						drDataRow.Delete();					
                        oDs.AcceptChanges(); 
					}
					catch(Exception er)
					{
						sErrMsg = er.Message;
                        try
                        {
                            oTools.ErrorLog(er.ToString(), er.Message, "Delete", this.Name, "Masters");
                        }
                        catch
                        {
                        }
					}
				}
			}
			// Runs on every path, including the guards that did nothing.
			Cursor.Current = Cursors.WaitCursor;
			oTools.Msg();
			return iRet;
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Creates a new DataRow object.
			System.Data.DataRow dr = oDs.Tables[0].NewRow();
			
			// The NewRow call above needs FillTreeList to have loaded a table into oDs. The row
			// stays detached and is discarded unless the entry form reports success.
			string sErrMsg = string.Empty;
			if (oCSecurity == null)
				oCSecurity = new WSecurity.CSecurity(ref oTools);
			
			bSecurity = false;

			// Check the security group permission.  
			bSecurity = oCSecurity.SM_CheckSecurity (Shared.NucleusEnumerators.Nucleus_Objects.Internal_Status_Codes,
				39 , oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Add, ref sErrMsg);

			// Same permission pattern as editing, checked with Add access.
			if(!bSecurity)
			{
				if(sErrMsg != string.Empty)
				{
					MessageBox.Show(sErrMsg,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
				}
				return;
			}


			frmInternalStatusCodeEntry loAddForm = new frmInternalStatusCodeEntry(ref oTools,ref dr,"ADD");
			loAddForm.StartPosition = FormStartPosition.CenterScreen;
			loAddForm.ShowDialog();
			// The new row joins the table and is committed. The list then focuses the last node,
			// refocuses on the node whose code equals loAddForm.iPonitID, and marks the last node
			// selected.
			if(loAddForm.bSuccess == true)
			{
				// Add the new row to the data set object.
				oDs.Tables[0].Rows.Add(dr);
				oDs.AcceptChanges();
				loAddForm.Dispose();
				xtlISC.FocusedNode = xtlISC.Nodes.LastNode;
				xtlISC.MakeNodeVisible(xtlISC.Nodes.LastNode);	
				DevExpress.XtraTreeList.Nodes.TreeListNode loNode = xtlISC.FindNodeByFieldValue("INTR_STAT_CODE",loAddForm.iPonitID);
				xtlISC.FocusedNode = loNode;
				xtlISC.Nodes.LastNode.Selected = true;

			}
			
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{			
			int iTreeListRet = (int)en_Status.Failed;
			string sErrMsg = "";
			
			// Displays an information message if no node is selected
			if (xtlISC.Selection.Count == 0)
			{
				// With nothing selected, only this warning shows and no permission check runs.
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7717"),
					(int)en_Internal_Status_Code_Common.No_Row_Selected,false),
					oTools.ApplicationName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}			
			else
			{
				
				string sErrMsg1 = string.Empty;
				if (oCSecurity == null)
					oCSecurity = new WSecurity.CSecurity(ref oTools);
				
				bSecurity = false;

				// Check the security group permission.  
				bSecurity = oCSecurity.SM_CheckSecurity (Shared.NucleusEnumerators.Nucleus_Objects.Internal_Status_Codes,
					39 , oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sErrMsg1);

				// Without Delete permission the handler stops; a message appears only when the
				// check returned text.
				if(!bSecurity)
				{
					if(sErrMsg1 != string.Empty)
					{
						MessageBox.Show(sErrMsg1,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
					}
					return;
				}



				// Inform the user if row cannot be deleted.
				iTreeListRet = Delete ();
				// Delete returns the ExecuteSQL status when it ran the statements and Successful
				// on every other path. This message therefore follows only a failed database call.
				if (iTreeListRet != (int)en_Status.Successful)
				{
					MessageBox.Show(oTools.GetMessage(sErrMsg,
						1100047,true),
						oTools.ApplicationName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
		}
		/// <summary>
		/// Called when the Search Combo box is selected.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsSearchcryteria_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Checks whether the selected index to be current index.
			if (tsSearchcryteria.SelectedIndex == -1)
			{
				// -1 means no criteria item is selected.
				return;
			}
			DataSet oDataSet = new DataSet();
			string sErrMsg = "";
			int iRet = (int)en_Status.Failed;
			// Declaring local array variables for the implementation.
			string[] saSql = new string[1];
			// Assigning SQL structure to the local array.

			try
			{
				
				// Index 0 reads codes and any other index reads descriptions, matching how
				// FillTreeList reads the criteria. The rows go into the local oDataSet, and
				// exceptions are swallowed.
				if (tsSearchcryteria.SelectedIndex == 0) 
				{
					saSql[0] = "*, Select INTR_STAT_CODE From INT_STAT_MSTR ORDER BY INTR_STAT_CODE";
				}
				else 
				{
					saSql[0] = "*, Select INTR_STAT_DESC From INT_STAT_MSTR ORDER BY INTR_STAT_DESC";
				}

				// The return indicator shows the status of the operation.
				iRet = oTools.GetData(oTools.Native, saSql, ref oDataSet,ref sErrMsg);
			}
			catch{}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			int iRet = (int)en_Status.Failed;
			string sErrMsg = "";
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Reruns the query with the current text and criteria; the cursor is reset only
				// when no exception occurs.
				iRet = FillTreeList(xtlISC, ref sErrMsg);
				if(iRet != (int)en_Status.Successful)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"),(int)en_Internal_Status_Code_Common.Failed_To_Retrieve_Internal_Status_Code,true),
						oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
				}
				Cursor.Current = Cursors.Default;
			}
			catch(Exception er)
			{
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "btnSearch_Click", this.Name, "Masters");
                }
                catch
                {
                }
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				int iRet = (int)en_Status.Failed;
				string sErrMsg = string.Empty;
				
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// Emptying the text first makes FillTreeList take its unfiltered branch.
				tsSearch.Text = "";	
				iRet = FillTreeList(xtlISC, ref sErrMsg);
				if(iRet != (int)en_Status.Successful)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"),(int)en_Internal_Status_Code_Common.Failed_To_Retrieve_Internal_Status_Code,true),
						oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
				}
				// Selection is reset even after a failed load, when the list may be empty, hence
				// the count check.
				xtlISC.Selection.Clear();
				if (xtlISC.Nodes.Count > 0 )
                    xtlISC.Nodes.FirstNode.Selected = true;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			catch
			{}
		}


		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter in the search text runs the same search as the button.
			if (e.KeyCode == Keys.Return)
			{
				btnSearch_Click(sender, e); 
			}	
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsSearchcryteria_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter on the criteria list also searches, here on KeyDown rather than KeyUp.
			if (e.KeyCode == Keys.Return)
			{
				btnSearch_Click(sender, e); 
			}		
		}

		/// <summary>
		/// 
		/// </summary>
		private void Localise()
		{
			// Object Declaration.
			Shared.CGuiApi oGuiAPI = new Shared.CGuiApi();
			Form loForm = null;
			string sErr = string.Empty;

			try
			{
				// Cast the Form to a variant.
				loForm = this;

                // Customises the UI by this assembly's name. A failure returns early and
                // exceptions inside the try are ignored, so localisation problems do not stop
                // loading.
                if (oGuiAPI.CustomiseUI(
                    System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                    ref loForm, ref sErr) != (int)en_Status.Successful) return;   
				
			}
			catch{}
		}
        #endregion

        private void tsbHelp_Click(object sender, System.EventArgs e)
		{
            // Help is delegated to the shared tools object.
            oTools.ShowHelp_Event();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's components container is disposed here.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInternalStatusCodeList));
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
            this.xtlISC = new DevExpress.XtraTreeList.TreeList();
            this.tlcInternalStatusCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcStampFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TSUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlISC)).BeginInit();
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
            this.tsSearchcryteria.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsSearchcryteria_KeyDown);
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
            // xtlISC
            // 
            this.xtlISC.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcInternalStatusCode,
            this.tlcDescription,
            this.tlcStampFileName});
            resources.ApplyResources(this.xtlISC, "xtlISC");
            this.xtlISC.Name = "xtlISC";
            this.xtlISC.OptionsBehavior.Editable = false;
            this.xtlISC.OptionsMenu.EnableColumnMenu = false;
            this.xtlISC.OptionsMenu.EnableFooterMenu = false;
            this.xtlISC.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlISC.OptionsView.AutoWidth = false;
            this.xtlISC.OptionsView.ShowFocusedFrame = false;
            this.xtlISC.OptionsView.ShowRoot = false;
            // 
            // tlcInternalStatusCode
            // 
            resources.ApplyResources(this.tlcInternalStatusCode, "tlcInternalStatusCode");
            this.tlcInternalStatusCode.FieldName = "INTR_STAT_CODE";
            this.tlcInternalStatusCode.Name = "tlcInternalStatusCode";
            this.tlcInternalStatusCode.OptionsColumn.AllowEdit = false;
            this.tlcInternalStatusCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcInternalStatusCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDescription
            // 
            resources.ApplyResources(this.tlcDescription, "tlcDescription");
            this.tlcDescription.FieldName = "INTR_STAT_DESC";
            this.tlcDescription.Name = "tlcDescription";
            this.tlcDescription.OptionsColumn.AllowEdit = false;
            this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcStampFileName
            // 
            resources.ApplyResources(this.tlcStampFileName, "tlcStampFileName");
            this.tlcStampFileName.FieldName = "ORIGINAL_F_NAME";
            this.tlcStampFileName.Name = "tlcStampFileName";
            // 
            // frmInternalStatusCodeList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlISC);
            this.Controls.Add(this.TSUsers);
            this.MaximizeBox = false;
            this.Name = "frmInternalStatusCodeList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmInternalStatusCodeList_Load);
            this.TSUsers.ResumeLayout(false);
            this.TSUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlISC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		
	}
}
