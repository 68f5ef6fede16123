/*
 * Lists print purpose records from PRINT_PURPOSE_MSTR in a tree list and lets the user add, edit,
 * delete and search them. Loading, searching and deleting all read or refill the one DataSet
 * oDsView, whose first table is bound to the tree, and the entry dialog receives that same DataSet
 * by reference. Add, edit and delete each first ask CSecurity for the matching access, and stop
 * when it is refused, showing the returned message if there is one. LoadData also disables those
 * three buttons when the admin access check returns 0 or -1.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace Masters
{
	public partial class frmPrintPurposeList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Parameterless delegate through which the handlers run LoadData, SearchData and
		/// DeleteData; Invoke runs the target synchronously on the calling thread.
		/// </summary>
		public delegate void Mydelegate();
		/// <summary>
		/// Built from the tools object in the second constructor and used only by LoadData for the
		/// admin access check.
		/// </summary>
		private WSecurity.Tools oSecurity;
		private Shared.Tools  oTools = null;
		/// <summary>
		/// Filled by LoadData and SearchData and handed by reference to the entry dialog; table 0
		/// is always the one bound to the tree list.
		/// </summary>
		private System.Data.DataSet oDsView=new System.Data.DataSet();		
		/// <summary>
		/// Created on the first add, edit or delete and then reused for later permission checks.
		/// </summary>
		private WSecurity.CSecurity oCSecurity = null;
		/// <summary>
		/// Holds the result of the latest permission check; it is reset to false before each call.
		/// </summary>
		private bool bSecurity = false;


       #region Constructor
        /// <summary>
        /// Leaves oTools and oSecurity null, and every data and security method here relies on
        /// them.
        /// </summary>
        public frmPrintPurposeList()
		{
			InitializeComponent();			
		}
		/// <summary>
		/// sView is not used; roTools is stored and passed on to each helper and dialog the form
		/// creates.
		/// </summary>
		public frmPrintPurposeList(string sView,ref Shared.Tools roTools)
		{
			InitializeComponent();						
			oTools = roTools;			
			oSecurity = new WSecurity.Tools(ref roTools);
		}
		#endregion		

		#region button events
	

		#region btnAdd_Click
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
                string sErrorMsg = string.Empty;
                if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
                bSecurity = false;
                // Asks whether the logged-in user may add print purpose masters; when refused with
                // an empty message the handler returns without showing anything.
                bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, (int)RefObjectType.ePrintPurpose, oTools.LoginName,
                    WSecurity.CSecurity.SecurityAccess.eAdd, ref sErrorMsg);

                if (!bSecurity)
                {
                    if (sErrorMsg != string.Empty)
                        MessageBox.Show(sErrorMsg, oTools.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
				// Opens the entry dialog modally in add mode with an empty ID, sharing oDsView by
				// reference.
				frmPrintPurposeEntry frmDlg = new frmPrintPurposeEntry(ref oTools,"",ref oDsView,NumberGenerator.NumberGen.DBOperation.Add);
				frmDlg.StartPosition=FormStartPosition.CenterScreen;
				frmDlg.ShowDialog();				
				// After the dialog closes, scrolls to the last node, then focuses the node whose
				// PURPOSE_ID equals the dialog's iPointID.
				if(xtlPrintPurpose.Nodes.Count > 0)
				{
					xtlPrintPurpose.FocusedNode=xtlPrintPurpose.Nodes.LastNode;
					xtlPrintPurpose.MakeNodeVisible(xtlPrintPurpose.Nodes.LastNode);
					DevExpress.XtraTreeList.Nodes.TreeListNode selNode = null;
					selNode = xtlPrintPurpose.FindNodeByFieldValue("PURPOSE_ID",frmDlg.iPointID);
					xtlPrintPurpose.FocusedNode=selNode;
					xtlPrintPurpose.Nodes.LastNode.Selected=true;
				}
				
			}
			catch(Exception ex)
			{
				try
				{
					// Logging has its own try so a failure while logging cannot escape the click
					// handler.
					oTools.ErrorLog(ex.ToString(), ex.Message,"btnAdd_Click",this.Name,"Masters");	
				}
				catch
				{
				
				}
			}
		}
		#endregion
		#region btnProperties_Click
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The thrown exception lands in the catch below, which only logs it, so an empty
				// list gives no message on screen.
				if(xtlPrintPurpose.Nodes.Count==0)
					throw new Exception("Please select an entry.");

                string sErrorMsg = string.Empty;
                if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
                bSecurity = false;
                bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters,(int)RefObjectType.ePrintPurpose , oTools.LoginName,
                    WSecurity.CSecurity.SecurityAccess.eModify, ref sErrorMsg);

                if (!bSecurity)
                {
                    if (sErrorMsg != string.Empty)
                        MessageBox.Show(sErrorMsg, oTools.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    return;
                }
				// Passes the first selected node's PURPOSE_ID in modify mode; reading Selection[0]
				// throws when nothing is selected, and the catch logs it.
				frmPrintPurposeEntry frmDlg = new frmPrintPurposeEntry(ref oTools,xtlPrintPurpose.Selection[0]["PURPOSE_ID"].ToString(),ref oDsView,NumberGenerator.NumberGen.DBOperation.Modify);
				frmDlg.StartPosition=FormStartPosition.CenterScreen;				
					frmDlg.ShowDialog();
				if(xtlPrintPurpose.Nodes.Count>0)
				{
				}

			}
			catch(Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message,"btnProperties_Click",this.Name,"Masters");	
				}
				catch
				{
				
				}
			}
		}
		#endregion
		#region btnRemove_Click
		/// <summary>
		/// Delete permission is checked before any selection is read; DeleteData then asks the user
		/// to confirm.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			string sErrorMsg = string.Empty;
            if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
            bSecurity = false;
            bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters,(int)RefObjectType.ePrintPurpose , oTools.LoginName,
                WSecurity.CSecurity.SecurityAccess.eDelete, ref sErrorMsg);

            if (!bSecurity)
            {
                if (sErrorMsg != string.Empty)
                    MessageBox.Show(sErrorMsg, oTools.ApplicationName,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
			frmPrintPurposeList.Mydelegate oDel1 = new Mydelegate(DeleteData);
			oDel1.Invoke();
		}

		#endregion
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		#region frmPrintPurposeList_Load
		/// <summary>
		/// Fills and binds the data, localises the controls, then hands the form to
		/// CWEIManager.Initialise; both result branches are empty, so its return value and error
		/// text are ignored, and any exception is swallowed.
		/// </summary>
		private void frmPrintPurposeList_Load(object sender, System.EventArgs e)
		{
			try
			{
				frmPrintPurposeList.Mydelegate oDel1 = new Mydelegate(LoadData);
				oDel1.Invoke();
				Localise();
                Shared.CWEIManager objCWEI = null;
                object var = null;
                objCWEI = new Shared.CWEIManager(ref oTools);
                var = (object)(this);
                string sErrorMessage = string.Empty;
                if (objCWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref var, ref sErrorMessage) == 1)
                {
                }
                else
                {
                }
			}
			catch
			{
			}
		}
		#endregion
		#endregion

		#region Search
		#region tsbClear_Click
		/// <summary>
		/// Reloads every row first, then empties the search text.
		/// </summary>
		private void tsbClear_Click(object sender, System.EventArgs e)
		{
			frmPrintPurposeList.Mydelegate oDel1 = new Mydelegate(LoadData);
			oDel1.Invoke();
			tsbCmbLookFor.Text="";
		}
		#endregion
		#region btnSearch_Click
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			frmPrintPurposeList.Mydelegate oDel1 = new Mydelegate(SearchData);
			oDel1.Invoke();
		}
		#endregion
		#region tsbCmbLookFor_KeyDown
		/// <summary>
		/// Pressing Enter in the search box runs the same search as the search button.
		/// </summary>
		private void tsbCmbLookFor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
			{
				frmPrintPurposeList.Mydelegate oDel1 = new Mydelegate(SearchData);
				oDel1.Invoke();
			}
		}
		#endregion
		
		#endregion 

		#region Methods
		#region DeleteData
		/// <summary>
		/// Deletes the first selected record from the database after a Yes/No prompt that defaults
		/// to No, then removes the same row from oDsView so the tree updates without a reload.
		/// </summary>
		private void DeleteData()
		{
			int iRetVal =1;
			string[] aQuery = new string[1];
			string sErrMsg =string.Empty;
			string sDelPointID=string.Empty;
			string[] aParaName =new string[1];
			try
			{
				// With no selection Selection[0] throws, and the outer catch shows a message and
				// logs the error.
				sDelPointID = xtlPrintPurpose.Selection[0]["PURPOSE_ID"].ToString();
				if(sDelPointID!=null)
				{
					if(MessageBox.Show(WMsg.MsgManager.GetMessage("M_343"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)==System.Windows.Forms.DialogResult.Yes)
					{
						try
						{
							// The ID is passed through CompileSQL before being placed inside the
							// N'...' literal.
							aQuery[0] = "DELETE  FROM PRINT_PURPOSE_MSTR WHERE PURPOSE_ID = N'" + oTools.CompileSQL(sDelPointID) + "'";
							// Only -1 from ExecuteSQL counts as failure; any other value is
							// treated as a successful delete.
							iRetVal = oTools.ExecuteSQL("NATIVE", aQuery, ref aParaName, ref sErrMsg);
							if(iRetVal != -1)
							{

								//delete the row from the dataset
								DataColumn[] column = new DataColumn[1];
								// Rows.Find works only on a table with a primary key, so
								// PURPOSE_ID is made the key just before the lookup.
								column[0] = oDsView.Tables[0].Columns["PURPOSE_ID"];
								oDsView.Tables[0].PrimaryKey = column;

								DataRow row = oDsView.Tables[0].Rows.Find(sDelPointID);
								// Rows.Remove detaches the row at once; AcceptChanges then commits
								// any other pending row states in the DataSet.
								oDsView.Tables[0].Rows.Remove(row);
								oDsView.AcceptChanges();
								// The rebind and the success message run only while rows remain,
								// so deleting the last row skips both.
								if(oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count >0)
								{
									xtlPrintPurpose.KeyFieldName = "PURPOSE_Id";
									xtlPrintPurpose.DataSource = oDsView.Tables[0].DefaultView;									
									MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_709"),1100343,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
								if(xtlPrintPurpose.Nodes.Count>0)
								{
									xtlPrintPurpose.FocusedNode=xtlPrintPurpose.Nodes.FirstNode;
								}
							}
							else
							{
								MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3861"),1100343,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						catch(Exception er)
						{
							// This inner catch covers the SQL and DataSet steps; the outer catch
							// covers reading the selection and the prompt.
							MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_978"),1200137,true));
							try
							{
								oTools.ErrorLog(er.ToString(), er.Message,"DeleteData",this.Name,"Masters");	
							}
							catch
							{
				
							}
						}
					}
				}
			}
			catch(Exception er)
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2132"),1100343,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);				
				try
				{
					oTools.ErrorLog(er.ToString(), er.Message,"DeleteData",this.Name,"Masters");	
				}
				catch
				{
				
				}
			}
			
			// Restores the default cursor on every path, including after a caught error.
			System.Windows.Forms.Cursor.Current=Cursors.Default;
		}
		#endregion

		#region LoadData
		/// <summary>
		/// Fetches all print purposes, binds them and selects the first node, then applies the
		/// admin check and fills the search combo.
		/// </summary>
		private void LoadData()
		{
			int iRetVal =1;
			string[] aQuery = new string[1];
			string sErrMsg =string.Empty;
			try
			{
				aQuery[0] = "*,SELECT  PURPOSE_ID, PURPOSE_DESC FROM PRINT_PURPOSE_MSTR " ;
				// GetData refills oDsView by reference; on -1 the tree keeps whatever it was bound
				// to before.
				iRetVal = oTools.GetData(oTools.Native, aQuery, ref oDsView, ref sErrMsg);
				if(iRetVal != -1)
				{
					if(oDsView != null && oDsView.Tables != null)
					{
						xtlPrintPurpose.KeyFieldName = "PURPOSE_Id";
						xtlPrintPurpose.DataSource = oDsView.Tables[0].DefaultView;
					}
					if(xtlPrintPurpose.Nodes.Count>0)
					{
						xtlPrintPurpose.Nodes.FirstNode.Selected = true;
					}
				}
				// Own try so a failing admin check is only logged and the search combo is still
				// filled.
				try
				{
					iRetVal = oSecurity.GetAdminAccess(oTools.LoginName, ref sErrMsg);
					// A result of 0 or -1 disables add, edit and delete; any other value leaves
					// the buttons as they are.
					if(iRetVal == -1 || iRetVal == 0)
					{
						btnAdd.Enabled = false;
						btnProperties.Enabled = false;
						btnRemove.Enabled = false;
					}
				}
				catch(Exception er)
				{
					try
					{
						oTools.ErrorLog(er.ToString(), er.Message,"LoadData",this.Name,"Masters");	
					}
					catch
					{
				
					}
				}

				// Fills the search box with the entries stored for the print purpose module.
				Search.CommomSearch objSearch =new Search.CommomSearch(ref oTools);
				objSearch.FillSearchCombo(tsbCmbLookFor,Search.CommomSearch.SearhModule.ePrintPurpose);
			}
			catch(Exception er)
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2127"),1200137,true));
				try
				{
					oTools.ErrorLog(er.ToString(), er.Message,"LoadData",this.Name,"Masters");	
				}
				catch
				{
				
				}
			}
		}
		#endregion		

		#region SearchData
		/// <summary>
		/// Re-queries the table, optionally filtering by a description prefix, and rebinds the tree
		/// to the result.
		/// </summary>
		private void SearchData()
		{
			string[] aQuery = new string[1];
			int iRetVal = -1;
			string sSQL = "";			
			string sSearchString = string.Empty;
			try
			{
				System.Windows.Forms.Cursor.Current=Cursors.WaitCursor;	
				// The base query already excludes PURPOSE_ID -999, so that row never appears in
				// search results; with no search text this query runs as is, without ORDER BY.
				aQuery[0] = "*,SELECT PURPOSE_ID,PURPOSE_DESC  FROM  PRINT_PURPOSE_MSTR WHERE PURPOSE_ID<> -999 ";
				
				if(tsbCmbLookFor.Text.Trim() != string.Empty)
				{					
				if( !tsbCmbLookFor.Text.Equals(""))
					{
						// Example: typing " inv " gives "INV", so the query gains "And
						// PURPOSE_DESC like N'INV%' ORDER BY PURPOSE_DESC".
						sSearchString = (tsbCmbLookFor.Text.Trim()).ToString().ToUpper();
					}
					if( !tsbCmbLookFor.Text.Trim().Equals(""))
					{
						aQuery[0] =	aQuery[0]+ "And PURPOSE_DESC like  N'" + oTools.CompileSQL(sSearchString.ToString()) + "%' ORDER BY PURPOSE_DESC";
					}
				}


				// Only a non-empty search is saved back into the combo history.
				if (!(sSearchString.Equals("")))
				{
					Search.CommomSearch objSearch =new Search.CommomSearch(ref oTools);
					objSearch.SaveSearchCombo(tsbCmbLookFor,Search.CommomSearch.SearhModule.ePrintPurpose);
				}

				// The error text from GetData goes into sSQL, which is not read afterwards.
				iRetVal = oTools.GetData(oTools.Native, aQuery, ref oDsView, ref sSQL);

				if(iRetVal != -1 && oDsView != null && oDsView.Tables.Count > 0)
				{
					
					//adding the primary key to the datatable, required for carring out edit/delete operations
					oDsView.Tables[0].PrimaryKey = new DataColumn[] {oDsView.Tables[0].Columns["PURPOSE_ID"]};
					// AcceptChanges marks the freshly fetched rows as unchanged before the tree is
					// cleared and rebound.
					oDsView.Tables[0].AcceptChanges();
					xtlPrintPurpose.ClearNodes();
					xtlPrintPurpose.DataSource = oDsView.Tables[0].DefaultView;
					xtlPrintPurpose.KeyFieldName = "PURPOSE_Id";


				}
								
			}
			catch(Exception er)
			{
				// Shows the raw exception message, then logs the full exception.
				System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName,
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				try
				{
					oTools.ErrorLog(er.ToString(), er.Message,"SearchData",this.Name,"Masters");	
				}
				catch
				{
				
				}
			}
		
			System.Windows.Forms.Cursor.Current=Cursors.Default;
		}
		#endregion
		#region Localise
	

		/// <summary>
        /// Localises the resources based on the user's regional setting
		/// </summary>
		private void Localise()
		{
			Shared.CGuiApi objGuiApi = new Shared.CGuiApi();
			System.Windows.Forms.Form frmDlg = null;
			string sErrMsg = string.Empty;

			try			
			{
				frmDlg = this;
				// CustomiseUI applies the settings for this assembly to the form; its return value
				// and error text are ignored and any exception is swallowed.
				if (objGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, 
					ref frmDlg, ref sErrMsg) == 1)
				{
				}
				else
				{
				}

				return;
			}
			catch
			{}
		}
		#endregion
		#endregion

		/// <summary>
		/// Help is delegated entirely to the shared tools object.
		/// </summary>
		private void tsbHelp_Click(object sender, System.EventArgs e)
		{
			oTools.ShowHelp_Event();
		}
	}
}
