/*
 * A Windows Forms list screen that loads rows of the BOARD_MSTR table into a DevExpress tree list,
 * filters them by a chosen column and a prefix, and adds, modifies or deletes boards. The load
 * handler fills the grid through FillBoard and then fills the two search combos; SearchBoard
 * reloads the same dataset with a WHERE clause. Add and modify hand a copy of oDsBoardMaster to
 * frmBoardMasterEntry and merge that copy back after the modal dialog closes, so the grid shows
 * the changes without a requery. Add, modify, remove and the resource list each check a permission
 * through WSecurity.CSecurity first. Only the three-argument constructor sets oTools, which the
 * load handler and most actions use.
 */
#region Using
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraTreeList;
using WSecurity;

#endregion

namespace Masters
{
	public class frmBoardMasterList:Form
	{
		#region Variables
		/// <summary>
		/// Shared tools for data access, status messages and error logging. Only the three-argument
		/// constructor assigns this field.
		/// </summary>
		Shared.Tools oTools;
		WSecurity.Tools oSecurity;
		/// <summary>
		/// Dataset bound to the tree list. FillBoard and SearchBoard both reload into it, and its
		/// first table gets BOARD_CODE as primary key so DeleteRecord and the merges after editing
		/// can match rows by code.
		/// </summary>
		DataSet oDsBoardMaster = new DataSet();
		/// <summary>
		/// Copy passed by ref to the entry dialog and merged back into oDsBoardMaster once the
		/// dialog returns.
		/// </summary>
		DataSet oDsBoardMasterCopy = new DataSet();
		/// <summary>
		/// Board code passed to the entry dialog: empty for add, the selected row's code for
		/// modify.
		/// </summary>
		string sBoardCode = string.Empty;
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Form Fields
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton btnProperties;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton btnRemove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton btnClose;
		private DevExpress.XtraTreeList.TreeList xtlBoardMasterList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcBoardCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConvenor;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcChairman;
		private System.Windows.Forms.ToolStripLabel s;
		private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
		private System.Windows.Forms.ToolStripComboBox tsbCmbStatus;
		private System.Windows.Forms.ToolStripButton btnSearch;
		private System.Windows.Forms.ToolStripButton tsbClear;
		private System.Windows.Forms.ToolStripButton tsbResourceList;
		private System.Windows.Forms.ToolStripButton tsbHelp;

		#endregion
		#region Constructors
		public frmBoardMasterList()
		{
			InitializeComponent();
		}

		public frmBoardMasterList(string sView)
		{
			InitializeComponent();

			// Only the exact, case-sensitive value "Classic" shows the close button; any other
			// value hides it.
			if (sView=="Classic") btnClose.Visible =true; else btnClose.Visible =false;
		}

		/// <summary>
		/// The only constructor that assigns oTools; it also builds the security tools from the
		/// same reference.
		/// </summary>
		public frmBoardMasterList(string sView, ref Shared.Tools roTools)
		{
			InitializeComponent();

			if (sView=="Classic") btnClose.Visible =true; else btnClose.Visible =false;

			oTools = roTools;
			oSecurity = new WSecurity.Tools(ref roTools);
		}
		#endregion


		/// <summary>
		/// Fill Board Grid
		/// </summary>
		/// <param name="sFillErr"></param>
		/// <returns></returns>
		private int FillBoard (ref string sFillErr) 
		{
			// Returns 1 only after the grid is bound. It stays -1 when GetData fails, when no
			// table comes back (sFillErr is then left untouched) or on an exception.
			int iRetVal = - 1;

			string[] sSql = new string[1] ;
			int iRerVal = -1;
			string sErrMsg = string.Empty ;



			try
			{
				// The "*," prefix is part of the text GetData receives; keep it when editing the
				// query.
				sSql[0] = "*,SELECT BOARD_CODE,DESCRIPTION,CONVENOR,CHAIRMAN  FROM  BOARD_MSTR ORDER BY DESCRIPTION ";

				// GetData fills oDsBoardMaster by ref and returns -1 on failure with the message
				// in sErrMsg.
				iRerVal = oTools.GetData(oTools.Native,sSql ,ref oDsBoardMaster,ref sErrMsg);

				if(iRerVal == -1)
				{
					sFillErr =  sErrMsg;
					goto Exit_Function;
				}

				if(oDsBoardMaster == null || oDsBoardMaster.Tables.Count == 0) goto Exit_Function;
				
				// The key on BOARD_CODE lets Rows.Find work in DeleteRecord and lets DataSet.Merge
				// update edited rows in place instead of appending them.
				oDsBoardMaster.Tables[0].PrimaryKey = new DataColumn[]{oDsBoardMaster.Tables[0].Columns["BOARD_CODE"]};
				oDsBoardMaster.Tables[0].AcceptChanges();

				// Nodes are cleared and RootValue reset before the view is bound again.
				xtlBoardMasterList.ClearNodes();
				xtlBoardMasterList.RootValue = null;
				xtlBoardMasterList.DataSource = oDsBoardMaster.Tables[0].DefaultView;
				
				iRetVal = 1;
			}
			catch(Exception ex)
			{
				sFillErr = ex.Message.ToString();
				try
				{
					// A failure while logging is swallowed so the caller still receives -1 and the
					// message.
					oTools.ErrorLog(ex.ToString(),ex.Message,"FillBoard",this.Name,"Masters");
				}
				catch
				{
				}
			}

Exit_Function:

			return iRetVal;
			
		}
		/// <summary>
		/// Delete Record from Database
		/// </summary>
		/// <returns>return 1 if it is success, 0 if the row could not be removed from the list, -1 error</returns>
		private int DeleteRecord (ref string srEDelete ) 
		{
			string[] sSql = new string[1] ;
			string[] sErrMsg = new string [1];

			string sEDelete = "" ;

			DataRow oDr = null ;

			int iRetParam = 0 ;

			int iRetVal = -1;

			try
			{
				sErrMsg [0]= "" ;


				// The code of the first selected node goes through oTools.CompileSQL before it is
				// placed inside the N'' literal. The caller has already checked that Selection[0]
				// is not null.
				sSql[0] = "DELETE FROM BOARD_MSTR WHERE BOARD_CODE= N'" + 
					oTools.CompileSQL(xtlBoardMasterList.Selection[0]["BOARD_CODE"].ToString())+"'";

				// ExecuteSQL returns -1 on failure and puts the message in sEDelete, which is
				// handed back through srEDelete.
				iRetParam = oTools.ExecuteSQL(oTools.Native,sSql,ref sErrMsg,ref sEDelete) ;	

				
				if (iRetParam == -1)
				{
                    srEDelete = sEDelete;
					goto Exit_Function;
				}

			}
			catch (Exception ) 
			{
				// On an exception srEDelete is left as the caller passed it.
				iRetVal = -1;
				goto Exit_Function;
			}

			// Remove the row of Selection user is using to a get a sense of speed with out refreshing the grid


			try
			{
				// Removes the row locally instead of requerying. If Find or Remove throws, the
				// method returns 0: the database row is already deleted but the grid still shows
				// it.
				oDr = oDsBoardMaster.Tables[0].Rows.Find(xtlBoardMasterList.Selection[0].GetValue("BOARD_CODE")) ;
				oDsBoardMaster.Tables[0].Rows.Remove(oDr) ;
				oDsBoardMaster.AcceptChanges();
			}
			catch (Exception ) 
			{

				srEDelete =sEDelete ;
				iRetVal = 0;
				goto Exit_Function;
			}


			// 1 means both the database delete and the local removal succeeded.
			iRetVal = 1;
Exit_Function:

			

			return iRetVal;
			
		}

		
		#region Search
		/// <summary>
		/// Each item is a visible caption, then a padding string of 1000 copies from
		/// oTools.GetString, then the qualified column name. SearchBoard recovers the name by
		/// cutting the text at position 850, which works while the padding is whitespace and the
		/// caption is shorter than 850 characters.
		/// </summary>
		private void FillSearchCriteria()
		{
			tsbCmbStatus.Items.Add("Board Code" + oTools.GetString(" ",1000)+"BOARD_MSTR.BOARD_CODE");
			tsbCmbStatus.Items.Add("Description" + oTools.GetString(" ",1000)+"BOARD_MSTR.DESCRIPTION");
			tsbCmbStatus.Items.Add("Convenor" + oTools.GetString(" ",1000)+"BOARD_MSTR.CONVENOR");
			tsbCmbStatus.Items.Add("Chairperson" + oTools.GetString(" ",1000)+"BOARD_MSTR.CHAIRMAN");
			
			// The first criterion is preselected so the column cut in SearchBoard always has text
			// to work on.
			tsbCmbStatus.SelectedIndex = tsbCmbStatus.Items.Count > 0 ? 0:-1;
		}
		#endregion
		/// <summary>
		/// Search board
		/// </summary>
		private void SearchBoard()
		{
			string[] sSql = new string [1];
			int iRetVal=-1;
			string sErrMsg="";
			string sFilterColumnName=string.Empty;
			string sFilterColumnValue=string.Empty;

			


			try
			{
				Cursor.Current = Cursors.WaitCursor;

				#region Search Condition
				// The base condition lets a filter be appended with "And". ORDER BY is added only
				// together with a filter, so an unfiltered search comes back in the database's
				// order.
				sSql[0] = "*,SELECT BOARD_CODE,DESCRIPTION,CONVENOR,CHAIRMAN  FROM  BOARD_MSTR WHERE BOARD_CODE<>'##@#@' ";
				if (tsbCmbLookFor.Text.Trim()!=string.Empty || tsbCmbLookFor.SelectedIndex !=-1)
				{
					if(!tsbCmbLookFor.Text.Equals(""))
					{
						tsbCmbLookFor.Visible=true;
						// Example: "Convenor" has 8 characters, so the name starts at index 1008.
						// Substring(850) gives 158 padding characters plus "BOARD_MSTR.CONVENOR",
						// and Trim leaves the name.
						sFilterColumnName=tsbCmbStatus.Text.Substring(850,tsbCmbStatus.Text.Length-850).Trim();
						// The value is upper-cased and matched as a prefix through LIKE '...%'.
						sFilterColumnValue=(tsbCmbLookFor.Text.ToString().Trim().ToUpper());

						if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
						{
							sSql[0]=sSql[0]+"And " + sFilterColumnName+ " like  N'"+oTools.CompileSQL(sFilterColumnValue.ToString()) +"%' ORDER BY DESCRIPTION";	
						}
						// A non-empty value is saved into the search history combo of the BOARD
						// module.
						if(!sFilterColumnValue.Equals(""))
						{
							Search.CommomSearch oCommSrch = new Search.CommomSearch(ref oTools);
							oCommSrch.SaveSearchCombo(tsbCmbLookFor,Search.CommomSearch.SearhModule.BOARD);
						}
					}
				}
				#endregion 
				// The results replace the same dataset that FillBoard uses. On -1 the grid keeps
				// its old binding, and sErrMsg is not shown.
				iRetVal = oTools.GetData(oTools.Native,sSql,ref oDsBoardMaster,ref sErrMsg);
				if (iRetVal == -1) 
				{
					goto Exit_Function;
				}
				if(oDsBoardMaster == null || oDsBoardMaster.Tables.Count == 0) goto Exit_Function;
				oDsBoardMaster.Tables[0].PrimaryKey = new DataColumn[]{oDsBoardMaster.Tables[0].Columns["BOARD_CODE"]};
				oDsBoardMaster.Tables[0].AcceptChanges();

				xtlBoardMasterList.ClearNodes();
				xtlBoardMasterList.RootValue = null;
				xtlBoardMasterList.DataSource = oDsBoardMaster.Tables[0].DefaultView;

			}
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK , MessageBoxIcon.Asterisk) ;
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"SearchBoard",this.Name,"Masters");
				}
				catch
				{
				}
			}

			// Every path, including the exception path, reaches this line, so the wait cursor is
			// always reset.
			Exit_Function:

			Cursor.Current = Cursors.Default;

		}
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				string sErrMsg = string.Empty;
				WSecurity.CSecurity objSecurity=new WSecurity.CSecurity(ref oTools);
				bool bStatus=true;
				// Checks the BOARDMASTER_ADD permission with ViewPermissin access. On false it
				// shows M_4666 and opens nothing.
				bStatus=objSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BoardMaster,(int)WSecurity.CSecurity.PermissionSet.BOARDMASTER_ADD,oTools.LoginName,WSecurity.CSecurity.SecurityAccess.ViewPermissin,ref sErrMsg);
				if (!bStatus)
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_4666"),oTools.ApplicationName,MessageBoxButtons.OK , MessageBoxIcon.Exclamation ) ;
					return;
				}

				// An empty code together with DBOperation.Add opens the entry form for a new
				// board.
				sBoardCode=string.Empty;

                oDsBoardMasterCopy = null ;
                // The dialog edits a copy. Whatever the dialog result, the copy is merged back
                // after ShowDialog returns, so rows the dialog added or changed appear in the
                // grid.
                oDsBoardMasterCopy = oDsBoardMaster.Copy();
			
				frmBoardMasterEntry ofrmBoardMasterEntry=new frmBoardMasterEntry(ref oTools,sBoardCode,ref oDsBoardMasterCopy,NumberGenerator.NumberGen.DBOperation.Add); 
				ofrmBoardMasterEntry.StartPosition = FormStartPosition.CenterScreen;
				ofrmBoardMasterEntry.ShowDialog();

                oDsBoardMaster.Merge(oDsBoardMasterCopy);
                oDsBoardMaster.AcceptChanges();

				// Merge appends rows with new keys to the end of the unsorted view, so the last
				// node is focused and scrolled into view.
				xtlBoardMasterList.FocusedNode = xtlBoardMasterList.Nodes.LastNode;
				xtlBoardMasterList.MakeNodeVisible(xtlBoardMasterList.Nodes.LastNode);

			}
			catch(Exception ex)
			{
				MessageBox.Show (ex.Message.ToString(),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk ) ;
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"btnAdd_Click",this.Name,"Masters");
				}
				catch
				{
				}
			}
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With an empty grid there is nothing to edit, so the handler exits at once.
				if (xtlBoardMasterList.Nodes.Count ==0) goto Exit_Function;

				if(xtlBoardMasterList.Selection[0]!=null) 
					xtlBoardMasterList.MakeNodeVisible(xtlBoardMasterList.Selection[0]);

				
				string sErrMsg = string.Empty;
				WSecurity.CSecurity objSecurity=new WSecurity.CSecurity(ref oTools);
				bool bStatus=true;
				try
				{
					// Modify access is checked against the BOARDMASTER_ADD permission id. A denial
					// or an exception shows M_4703 and returns.
					bStatus=objSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BoardMaster,(int)WSecurity.CSecurity.PermissionSet.BOARDMASTER_ADD,oTools.LoginName,WSecurity.CSecurity.SecurityAccess.Modify,ref sErrMsg);
					if (!bStatus)
					{
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_4703"),oTools.ApplicationName,MessageBoxButtons.OK , MessageBoxIcon.Exclamation ) ;
						return;
					}
				}
				catch
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_4703"),oTools.ApplicationName,MessageBoxButtons.OK , MessageBoxIcon.Exclamation ) ;
					return;
				}

				// The first selected node's code is passed with DBOperation.Modify.
				sBoardCode=xtlBoardMasterList.Selection[0]["BOARD_CODE"].ToString();

				oDsBoardMasterCopy = null ;
				oDsBoardMasterCopy = oDsBoardMaster.Copy();

				frmBoardMasterEntry ofrmBoardMasterEntry=new frmBoardMasterEntry(ref oTools,sBoardCode,ref oDsBoardMasterCopy,NumberGenerator.NumberGen.DBOperation.Modify); 
				
				ofrmBoardMasterEntry.StartPosition = FormStartPosition.CenterScreen;
				ofrmBoardMasterEntry.ShowDialog() ;

				// Because BOARD_CODE is the key, Merge overwrites the edited row in place. Any
				// exception in this handler is swallowed without a message.
				oDsBoardMaster.Merge(oDsBoardMasterCopy);
				oDsBoardMaster.AcceptChanges();
			}
			catch
			{}

			Exit_Function:;
		}

		private void frmBoardMasterList_Load(object sender, System.EventArgs e)
		{
			string sFillErr = "" ;
			int iRetVal =  0 ;

			WSecurity.Tools oSecureTools= new WSecurity.Tools(ref oTools);

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// Status text shown during loading; oTools.Msg() clears it at the end.
				oTools.Msg("Reading Board Master Details...");

				Shared.WidowsXP.XPVisualize(this);

				btnAdd.Enabled = true ;
				btnProperties.Enabled = true ;
				btnRemove.Enabled = true;

				// The grid is filled before the first node is focused. Focusing fails silently on
				// an empty grid.
				iRetVal =  FillBoard (ref sFillErr) ;
				try
				{
					xtlBoardMasterList.FocusedNode=xtlBoardMasterList.Nodes.FirstNode;
				}
				catch
				{
				}

				// On a failed fill the search combos, the localisation and the initialisation
				// below are skipped.
				if (iRetVal ==-1)
				{

					MessageBox.Show("Error reading data:, "+sFillErr, oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					goto Exit_Function;
				}

				// Order of setup: search history first, then column criteria, then localised
				// captions.
				Search.CommomSearch oSrchBoard = new Search.CommomSearch(ref oTools);
				oSrchBoard.FillSearchCombo(tsbCmbLookFor,Search.CommomSearch.SearhModule.BOARD);
				FillSearchCriteria();
				Localise();

				Shared.CWEIManager oWEIManager=null;
				object oWEIParent=null;
				oWEIManager=new Shared.CWEIManager(ref oTools);
				oWEIParent=this;
				string sErrors=String.Empty;
				// Initialises the manager with the executing module's file name and this form's
				// name; errors collected in sErrors are not shown.
				oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,this.Name,ref oWEIParent,ref sErrors);
			}
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK , MessageBoxIcon.Asterisk) ;
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"frmBoardMasterList_Load",this.Name,"Masters");
				}
				catch
				{
				}
			}

			Exit_Function:
			
			Cursor.Current = Cursors.Default;
			oTools.Msg();
		}



		/// <summary>
		/// This will Remove the data from database , using the Wtools
		/// 
		/// </summary>

		private void btnRemove_Click(object sender, System.EventArgs e)
		{

			int iRetVal = - 1;

			string srEDelete = "" ;


			// With no selected node, M_7715 is shown instead.
			if(xtlBoardMasterList.Selection[0]!=null)
			{
				string sErrMsg = string.Empty;
				WSecurity.CSecurity objSecurity=new WSecurity.CSecurity(ref oTools);
				bool bStatus=true;
				try
				{
					// Delete access is checked against the BOARDMASTER_ADD permission id. An
					// exception is logged and treated as a denial (M_4836).
					bStatus=objSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BoardMaster,(int)WSecurity.CSecurity.PermissionSet.BOARDMASTER_ADD,oTools.LoginName,WSecurity.CSecurity.SecurityAccess.Delete,ref sErrMsg);
					if (!bStatus)
					{
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_4836"),oTools.ApplicationName,MessageBoxButtons.OK , MessageBoxIcon.Exclamation ) ;
						return;
					}
				}
				catch(Exception ex)
				{
					try
					{
						oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");
					}
					catch
					{
					}
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_4836"),oTools.ApplicationName,MessageBoxButtons.OK , MessageBoxIcon.Exclamation ) ;
					return;
				}

				//Ask for Deletion
				if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_329") ,oTools.ApplicationName,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					try
					{
						Cursor.Current = Cursors.WaitCursor;
						// Only -1 shows the error text. Both 0 and 1 show M_695, because in both
						// cases the database delete has succeeded.
						iRetVal =  DeleteRecord (ref srEDelete) ;
						Cursor.Current = Cursors.Default;

						if (iRetVal ==-1)
						{
							MessageBox.Show(srEDelete, oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							goto Exit_Function;
						}
					
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_695"), oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					}
					catch (Exception ex)
					{
						try
						{
							oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");
						}
						catch
						{
						}
					}

				}

			}
			else 
			{
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_7715"), oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}


		Exit_Function:

			Cursor.Current = Cursors.Default;

		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			SearchBoard();
		}

		private void tsbClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				int iRetVal = -1;
				string sFillErr=string.Empty;
				// Resets the filter text and the first criterion, then reloads the full, ordered
				// list.
				tsbCmbLookFor.Text = "";
				tsbCmbStatus.SelectedIndex = 0;
				iRetVal = FillBoard(ref sFillErr);
				if (iRetVal ==-1)
				{

					MessageBox.Show("Error reading data:, "+sFillErr, oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				}				
				// The first node is selected even when the reload failed, as long as nodes remain.
				xtlBoardMasterList.Selection.Clear();
				if(xtlBoardMasterList.Nodes.Count>0) xtlBoardMasterList.Nodes.FirstNode.Selected=true;
			}
			catch
			{}
		}

		/// <summary>
		/// Pressing Enter in the value combo runs the same search as the search button, called
		/// synchronously through MyDelegate.
		/// </summary>
		private void tsbCmbLookFor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
				MyDelegate oMyDelegate = new MyDelegate(SearchBoard);
				oMyDelegate();
			}
		
		}

		/// <summary>
		/// Delegate with SearchBoard's signature, used by both KeyUp handlers.
		/// </summary>
		public delegate void MyDelegate();

	

		/// <summary>
		/// Pressing Enter in the criterion combo also runs SearchBoard.
		/// </summary>
		private void tsbCmbStatus_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{	
				MyDelegate oMyDelegate = new MyDelegate(SearchBoard);
				oMyDelegate();
			}
		}

		private void tsbResourceList_Click(object sender, System.EventArgs e)
		{
			string sBoardCode=string.Empty;
			if(xtlBoardMasterList.Selection.Count>0)
			{
				string sErrMsg = string.Empty;
				WSecurity.CSecurity objSecurity=new WSecurity.CSecurity(ref oTools);
				// Checks Modify access on the Procurement object with permission id -1 and shows
				// the message returned by the check.
				if(!objSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Procurement,-1,oTools.LoginName,WSecurity.CSecurity.SecurityAccess.Modify,ref sErrMsg))
				{
					MessageBox.Show(sErrMsg, oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				sBoardCode=xtlBoardMasterList.Selection[0]["BOARD_CODE"].ToString();
				// The users dialog gets the selected board's code and is disposed after it closes.
				frmBoardUsers frmBUsers=new frmBoardUsers(ref oTools,sBoardCode);
				frmBUsers.ShowDialog();
				frmBUsers.Dispose();
			}
		}


		private void Localise()
		{
			Shared.CGuiApi oGSCaptions = new Shared.CGuiApi();
			Form oForm = null;

			String sErrors=String.Empty;
			try
			{
				oForm = this;
				// Captions are customised by assembly name and this form, passed by ref. A result
				// other than 1 ends the method, and exceptions are ignored so loading continues.
				if(oGSCaptions.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErrors) != 1) return;
			}
			catch{}
		}

		private void tsbHelp_Click(object sender, System.EventArgs e)
		{
			// Help is raised through oTools, so the form needs the three-argument constructor.
			oTools.ShowHelp_Event();
		}

		protected override void Dispose(bool disposing)
		{
			// The designer's component container is disposed only on an explicit dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the toolbar in display order and wires every handler. tsbCmbStatus is a
		/// DropDownList, so only the padded criteria can be chosen. Each column's FieldName must
		/// match a column in the queries, or that column stays blank.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBoardMasterList));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.s = new System.Windows.Forms.ToolStripLabel();
			this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
			this.tsbCmbStatus = new System.Windows.Forms.ToolStripComboBox();
			this.btnSearch = new System.Windows.Forms.ToolStripButton();
			this.tsbClear = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.btnAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnProperties = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnRemove = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.btnClose = new System.Windows.Forms.ToolStripButton();
			this.tsbResourceList = new System.Windows.Forms.ToolStripButton();
			this.tsbHelp = new System.Windows.Forms.ToolStripButton();
			this.xtlBoardMasterList = new DevExpress.XtraTreeList.TreeList();
			this.tlcBoardCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcConvenor = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcChairman = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlBoardMasterList)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.s,
				this.tsbCmbLookFor,
				this.tsbCmbStatus,
				this.btnSearch,
				this.tsbClear,
				this.toolStripSeparator8,
				this.btnAdd,
				this.toolStripSeparator4,
				this.btnProperties,
				this.toolStripSeparator3,
				this.btnRemove,
				this.toolStripSeparator5,
				this.btnClose,
				this.tsbResourceList,
				this.tsbHelp});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// s
			// 
			this.s.Name = "s";
			resources.ApplyResources(this.s, "s");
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
			this.tsbCmbStatus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsbCmbStatus_KeyUp);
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
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// btnProperties
			// 
			resources.ApplyResources(this.btnProperties, "btnProperties");
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// btnRemove
			// 
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// tsbResourceList
			// 
			resources.ApplyResources(this.tsbResourceList, "tsbResourceList");
			this.tsbResourceList.Name = "tsbResourceList";
			this.tsbResourceList.Click += new System.EventHandler(this.tsbResourceList_Click);
			// 
			// tsbHelp
			// 
			resources.ApplyResources(this.tsbHelp, "tsbHelp");
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// xtlBoardMasterList
			// 
			this.xtlBoardMasterList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.tlcBoardCode,
				this.tlcDescription,
				this.tlcConvenor,
				this.tlcChairman});
			resources.ApplyResources(this.xtlBoardMasterList, "xtlBoardMasterList");
			this.xtlBoardMasterList.Name = "xtlBoardMasterList";
			this.xtlBoardMasterList.OptionsBehavior.Editable = false;
			this.xtlBoardMasterList.OptionsMenu.EnableColumnMenu = false;
			this.xtlBoardMasterList.OptionsMenu.EnableFooterMenu = false;
			this.xtlBoardMasterList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlBoardMasterList.OptionsView.AutoWidth = false;
			this.xtlBoardMasterList.OptionsView.ShowFocusedFrame = false;
			this.xtlBoardMasterList.OptionsView.ShowRoot = false;
			// 
			// tlcBoardCode
			// 
			resources.ApplyResources(this.tlcBoardCode, "tlcBoardCode");
			this.tlcBoardCode.FieldName = "BOARD_CODE";
			this.tlcBoardCode.Name = "tlcBoardCode";
			this.tlcBoardCode.OptionsColumn.AllowEdit = false;
			this.tlcBoardCode.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcBoardCode.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcDescription
			// 
			resources.ApplyResources(this.tlcDescription, "tlcDescription");
			this.tlcDescription.FieldName = "DESCRIPTION";
			this.tlcDescription.Name = "tlcDescription";
			this.tlcDescription.OptionsColumn.AllowEdit = false;
			this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcConvenor
			// 
			resources.ApplyResources(this.tlcConvenor, "tlcConvenor");
			this.tlcConvenor.FieldName = "CONVENOR";
			this.tlcConvenor.Name = "tlcConvenor";
			this.tlcConvenor.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcConvenor.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcChairman
			// 
			resources.ApplyResources(this.tlcChairman, "tlcChairman");
			this.tlcChairman.FieldName = "CHAIRMAN";
			this.tlcChairman.Name = "tlcChairman";
			this.tlcChairman.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcChairman.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// frmBoardMasterList
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtlBoardMasterList);
			this.Controls.Add(this.toolStrip1);
			this.MaximizeBox = false;
			this.Name = "frmBoardMasterList";
			this.Load += new System.EventHandler(this.frmBoardMasterList_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlBoardMasterList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
