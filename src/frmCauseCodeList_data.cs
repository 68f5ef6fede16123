/*
 * Shows the cause code master table in a read-only tree list and lets the user search, add, edit
 * and remove entries. FillCCMList runs one query, replaces oDsCCM and binds its first table's
 * DefaultView to xtlCCM; loading, searching and clearing all go through it. The New, Edit and
 * Remove buttons each pass a security check before calling AddCauseCode, EditCauseCode or
 * RemoveCauseCode, which change oDsCCM in place rather than requerying. Edit and Remove first
 * count references to the selected code in CR_REQUESTS and DCN_REQUEST_DET and stop if either
 * count is non-zero.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;


namespace Masters
{
	public partial class frmCauseCodeList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created on the first New, Edit or Remove click and reused by later security checks.
		/// </summary>
		private WSecurity.CSecurity oNewSecurity;
		private Shared.Tools oTools;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripTextBox ttxtCauseDesc;
		private System.Windows.Forms.ToolStripButton tbtnSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tbtnNew;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbtnEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tbtnRemove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tbtnClear;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton tbtnClose;
		private DevExpress.XtraTreeList.TreeList xtlCCM;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCauseCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCauseDesc;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLastEditedBy;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLastEditedOn;
		/// <summary>
		/// Replaced with a new DataSet on every FillCCMList call, so rows taken from an earlier
		/// instance no longer belong to the bound table.
		/// </summary>
		private System.Data.DataSet oDsCCM;
		private string sCauseCode ; 
		private string sCauseDescription ; 
		/// <summary>
		/// Status shared by Load, FillCCMList and EditCauseCode; RemoveCauseCode declares its own
		/// local of the same name.
		/// </summary>
		private int iRet;
		private System.Windows.Forms.ToolStripComboBox tsCmbSearch;
		/// <summary>
		/// Result of the most recent SM_CheckSecurity call.
		/// </summary>
		private bool bRight = false;
		/// <summary>
		/// Row handed by reference to the entry dialog: a new detached row in AddCauseCode, or the
		/// selected row of oDsCCM in EditCauseCode.
		/// </summary>
		private System.Data.DataRow drCauseDesc = null ;
		private System.Windows.Forms.ToolStripButton tsbHelp;
		/// <summary>
		/// Error text shared by FillCCMList and the Edit and Remove security checks; tbtnNew_Click
		/// uses its own local instead.
		/// </summary>
		private string sErr = "";
		/// <summary>
		/// One-element query array reused by FillCCMList for each GetData call.
		/// </summary>
		private string[] sSql = new string[1];
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Stores the shared tools object; the Close button keeps the visibility set by its
		/// resources.
		/// </summary>
		public frmCauseCodeList(ref Shared.Tools roTools)
		{
			oTools = roTools;
			InitializeComponent();
		}
		/// <summary>
		/// Shows the Close button only when sView is exactly "Classic" (case-sensitive); any other
		/// value, including null, hides it.
		/// </summary>
		public frmCauseCodeList(string sView, ref Shared.Tools roTools)
		{
			oTools = roTools;
			InitializeComponent();
			if (sView == "Classic")
				tbtnClose.Visible = true;
			else
				tbtnClose.Visible = false;
		}
		/// <summary>
		/// Runs when the form loads: localizes the form, fills the search history, loads every
		/// cause code sorted by description, applies UI customization and initializes the
		/// CWEIManager, in that order.
		/// </summary>
		private void frmCauseCodeList_Load(object sender, System.EventArgs e)
		{
			try
			{
				iRet = -1;
				sErr="";

				oTools.Msg(oTools.GetMessage("Loading...", 1100134, false));
				Cursor.Current = Cursors.WaitCursor;
				oTools.Localize(this, Shared.Enumerators.FormID.frmCauseCodeList);
				string o_login = oTools.LoginName ;
				tbtnNew.Enabled	= true ;
				tbtnEdit.Enabled = true ;
				tbtnRemove.Enabled = true ;
				tbtnClear.Enabled = true;
				// Fills the search combo with entries kept under the CauseCodeLIST module, the
				// same key SaveSearchCombo writes to after a non-empty search.
				Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
				oSearch.FillSearchCombo(tsCmbSearch, Search.CommomSearch.SearhModule.CauseCodeLIST);

				string[] sSqls = new string[1];
				// Unfiltered load; tbtnClear_Click uses the same statement, and the search
				// handlers build a filtered form of it.
				sSqls[0] = "*,SELECT CAUSE_CODE,CAUSE_DESCR, LAST_EDITED_BY,LAST_EDITED_ON  FROM CAUSE_CODE_MSTR ORDER BY CAUSE_DESCR ASC ";
				FillCCMList(sSqls) ;

				Localise();
				Shared.CWEIManager pWEIHandler =null;
				Object poFormObject = null;
				pWEIHandler = new Shared.CWEIManager(ref oTools);
				poFormObject = this;
				string pcErrMsg = String.Empty;
				// Passes the executing assembly's module file name and the form name, with the
				// form itself by reference; the returned error text is not checked.
				pWEIHandler.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref poFormObject, ref pcErrMsg);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Logging has its own empty catch so a logging failure cannot raise a second
				// exception out of the handler.
				try{oTools.ErrorLog(ex.ToString(), ex.Message,"frmCauseCodeList_Load",this.Name,"Masters");}catch{}
			}
		}

		/// <summary>
		/// Runs the single query in sQlCause[0] and rebinds the list. Returns 1 on success,
		/// GetData's own status when that is not 1 (after showing sErr), or -1 when an exception
		/// was caught.
		/// </summary>
		private int FillCCMList (string[] sQlCause)
		{
			iRet = -1;
			sErr = String.Empty;
			oDsCCM = new DataSet();
			try
			{
				oTools.Msg(oTools.GetMessage("Loading Data...", 1100136, false));
				Cursor.Current = Cursors.WaitCursor;
				sSql[0]	= sQlCause[0] ;
				iRet = oTools.GetData(oTools.Native, sSql, ref oDsCCM, ref sErr);
				// Any status other than 1 counts as failure here, while EditCauseCode and
				// RemoveCauseCode treat only -1 as failure.
				if (iRet != 1)
				{
					System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iRet ;
				}

				if (oDsCCM == null)
				{
					tbtnNew.Enabled	= false ;
				}

				// Existing nodes are cleared before the new table is bound.
				xtlCCM.ClearNodes();
				// The primary key on CAUSE_CODE is what lets EditCauseCode and RemoveCauseCode use
				// Rows.Find; duplicate CAUSE_CODE values make this assignment throw, ending in the
				// catch below with -1.
				oDsCCM.Tables[0].PrimaryKey = new DataColumn[] {oDsCCM.Tables[0].Columns["CAUSE_CODE"]};
				xtlCCM.DataSource = oDsCCM.Tables[0].DefaultView;
				xtlCCM.KeyFieldName = "CAUSE_CODe";

				// On an empty result nothing is selected, and Edit and Remove find no nodes.
				if (xtlCCM.Nodes.Count>0)
				{
					xtlCCM.Refresh();
					xtlCCM.Nodes.FirstNode.Selected = true;
				}
				return iRet ;

			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(oTools.GetMessage(ex.Message, 1100184, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				iRet	= -1 ;
				try{oTools.ErrorLog(ex.ToString(), ex.Message,"FillCCMList",this.Name,"Masters");}catch{}
				return iRet ;
			}
			finally
			{
				// Runs on every exit, including the early return after a GetData failure, so the
				// wait cursor and status text never stay behind.
				Cursor.Current = Cursors.Default;
				oTools.Msg();
			}
		}

		/// <summary>
		/// Opens the entry dialog in ADD mode and, if the dialog left a non-blank CAUSE_CODE in
		/// drCauseDesc, appends that row to the bound table; a blank code discards the row.
		/// </summary>
		private void AddCauseCode()
		{
			try
			{
				drCauseDesc = null;
				// NewRow gives a detached row with the table's schema; it is not part of the table
				// until Rows.Add.
				drCauseDesc = oDsCCM.Tables[0].NewRow();
				// The dialog gets a copy of the whole dataset, while drCauseDesc still belongs to
				// oDsCCM's table, so only what the dialog writes into that row reaches the list.
				System.Data.DataSet dsTemp = oDsCCM.Copy();
				frmCauseCodeEntry frmCauseCodeEntry =  new frmCauseCodeEntry(ref oTools, ref dsTemp, ref drCauseDesc, "ADD") ;
				frmCauseCodeEntry.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen ;
				frmCauseCodeEntry.ShowDialog();
				// The code is trimmed before the test, so a code of only spaces counts as blank
				// and the row is dropped.
				if(!drCauseDesc["CAUSE_CODE"].ToString().Trim().Equals(""))
				{
					oDsCCM.Tables[0].Rows.Add(drCauseDesc);
					// AcceptChanges marks the new row Unchanged, so the dataset holds no pending
					// insert afterward.
					oDsCCM.AcceptChanges();
				}
				// The added row is the last one in the table, so this focuses and scrolls to it as
				// long as the view keeps table order.
				if(xtlCCM.Nodes.Count>0)
				{
					xtlCCM.FocusedNode = xtlCCM.Nodes.LastNode;
					xtlCCM.MakeNodeVisible(xtlCCM.Nodes.LastNode);
					xtlCCM.Nodes.LastNode.Selected = true;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1112")+Environment.NewLine+ex.Message, 1100138, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk) ;
				try{oTools.ErrorLog(ex.ToString(), ex.Message,"AddCauseCode",this.Name,"Masters");}catch{}
			}
		}

		/// <summary>
		/// Refuses to edit a cause code that any CR_REQUESTS or DCN_REQUEST_DET row references,
		/// then opens the entry dialog in EDIT mode on the matching row of oDsCCM.
		/// </summary>
		private void EditCauseCode()
		{
			string sSql = string.Empty;
			string sErr1  = string.Empty;
			string[] arrSql = null;
			try
			{
				if (xtlCCM.Nodes.Count==0)
				{
					return;
				}
				if (xtlCCM.Selection.Count==0)
				{
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2562"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
				if (xtlCCM.Selection[0].Equals(""))
				{
					return;
				}

				int totalcount = 0;
				DataSet oDscauseCodeExists = new DataSet();
				// Single quotes are doubled so the code stays inside the N'...' literal; a code of
				// AB'1 becomes AB''1.
				string ccid =  xtlCCM.Selection[0]["CAUSE_CODE"].ToString().Trim().Replace("'", "''");
				arrSql = new string[2];
				arrSql[0]	= "*,select count(*) from CR_REQUESTS where CAUSE_CODE= N'" + ccid + "'" ;
				arrSql[1] = "*,select count(*) from DCN_REQUEST_DET where CAUSE_CODE= N'" + ccid + "'";
				iRet = -1;
				sErr1 = "";
				// The code reads Tables[0] as the CR_REQUESTS count and Tables[1] as the
				// DCN_REQUEST_DET count.
				iRet = oTools.GetData(oTools.Native, arrSql, ref oDscauseCodeExists, ref sErr1);
				// Only -1 stops here; other statuses go on to the table checks.
				if (iRet==-1)
				{
					MessageBox.Show(sErr1,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
				// A null dataset or one with no tables is treated as an error and no dialog is
				// opened.
				if (oDscauseCodeExists != null && oDscauseCodeExists.Tables.Count != 0)
                {
					if (oDscauseCodeExists.Tables[0].Rows.Count != 0)
					{
						// For a count of 3 the message is shown and the method returns; only 0
						// lets the check continue.
						totalcount = Convert.ToInt32(oDscauseCodeExists.Tables[0].Rows[0][0]);
						if (totalcount!=0)
						{
						    MessageBox.Show(WMsg.MsgManager.GetMessage("M_7859"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							return ;
						}
					}
					if (oDscauseCodeExists.Tables[1].Rows.Count != 0)
					{
						totalcount = Convert.ToInt32(oDscauseCodeExists.Tables[1].Rows[0][0]);
						if (totalcount!=0)
						{
							MessageBox.Show(WMsg.MsgManager.GetMessage("M_7859"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							return ;
						}
					}
                }
                else
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_1205"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					return;
				}

				// The node is kept so it can be reselected after the dialog closes.
				DevExpress.XtraTreeList.Nodes.TreeListNode oNodeAux = xtlCCM.Selection[0];
				drCauseDesc = null ;
				// Finds the row through the primary key set in FillCCMList; if no row matches,
				// drCauseDesc is null when handed to the dialog.
				drCauseDesc=oDsCCM.Tables[0].Rows.Find(xtlCCM.Selection[0]["CAUSE_CODE"].ToString().Trim());
				System.Data.DataSet dsTemp = oDsCCM.Copy();
				frmCauseCodeEntry frmCauseCodeEntry =  new frmCauseCodeEntry(ref oTools, ref dsTemp, ref drCauseDesc, "EDIT");
				frmCauseCodeEntry.StartPosition= System.Windows.Forms.FormStartPosition.CenterScreen ;
				frmCauseCodeEntry.ShowDialog();
				// Commits whatever the dialog wrote into the row, so those values are not left as
				// pending changes in oDsCCM.
				oDsCCM.AcceptChanges();
				oNodeAux.Selected = true ;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
				try{oTools.ErrorLog(ex.ToString(), ex.Message,"EditCauseCode",this.Name,"Masters");}catch{}
			}
			finally
			{
				// Sets the status to Ready and restores the cursor on every exit, including the
				// early returns.
				oTools.Msg("Ready");Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Deletes the selected cause code after three gates: no CR_REQUESTS or DCN_REQUEST_DET row
		/// may reference it, the user must confirm, and Can_DeleteCauseCode must not return 0. The
		/// database row is deleted first, then the matching row of oDsCCM. The outer try has only a
		/// finally, so exceptions thrown before the inner try reach tbtnRemove_Click's handler.
		/// </summary>
		private void RemoveCauseCode()
		{
			int iRet = -1;
			string sError = "" ;
			DataRow dr ;
			string[] arrSql;
			string[] arrSqlResult = null;
			DCRBL.CRPublicTools rCrBl = new DCRBL.CRPublicTools(ref oTools) ;
			int? iSelectedCauseCode = null;
			int? iAllowToDelete = null;
			// The wait cursor is set before the try so the finally always restores it.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				if (xtlCCM.Nodes.Count <= 0)
				{
					MessageBox.Show(oTools.GetMessage("List is empty, No entry to delete.", 1100157, false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
				else if (xtlCCM.Selection[0] == null)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3216"), 1100158, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					int totalcount = 0;
					DataSet oDscauseCodeExists = new DataSet();
					string ccid = xtlCCM.Selection[0]["CAUSE_CODE"].ToString().Trim().Replace("'", "''");
					arrSql = new string[2];
					arrSql[0] = "*,select count(*) from CR_REQUESTS where CAUSE_CODE= N'" + ccid + "'";
					arrSql[1] = "*,select count(*) from DCN_REQUEST_DET where CAUSE_CODE= N'" + ccid + "'";
					iRet = -1;
					sError = "";
					iRet = oTools.GetData(oTools.Native, arrSql, ref oDscauseCodeExists, ref sError);
					if (iRet == -1)
					{
						MessageBox.Show(sError,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
					else
					{
						if (oDscauseCodeExists != null && oDscauseCodeExists.Tables.Count != 0)
	                    {
							if (oDscauseCodeExists.Tables[0].Rows.Count != 0)
							{
								totalcount = Convert.ToInt32(oDscauseCodeExists.Tables[0].Rows[0][0]);
								if (totalcount!=0)
								{
									MessageBox.Show(WMsg.MsgManager.GetMessage("M_3775"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	                                return;

	                            }
							}
							if (oDscauseCodeExists.Tables[1].Rows.Count != 0)
							{
								totalcount = Convert.ToInt32(oDscauseCodeExists.Tables[1].Rows[0][0]);
								if (totalcount != 0)
								{
									MessageBox.Show(WMsg.MsgManager.GetMessage("M_3775"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									return;

								}
							}
	                    }
	                    else
						{
							MessageBox.Show(WMsg.MsgManager.GetMessage("M_1205"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							return;
						}

						if(MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_332"), 1100159, false),oTools.ApplicationName,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
							return;
						// CAUSE_CODE must convert to an int; a value such as 12 gives 12, while
						// non-numeric text throws a FormatException that leaves the method.
						iSelectedCauseCode = Convert.ToInt32(xtlCCM.Selection[0].GetValue("CAUSE_CODE").ToString());

						if (iSelectedCauseCode != null)
						{
							iAllowToDelete = rCrBl.Can_DeleteCauseCode(iSelectedCauseCode.Value);

							// Only 0 blocks; any other value, or null, goes on to the delete.
							if (iAllowToDelete ==0)
							{
								MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3775"), 1100350, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								return;
							}
						}
						oTools.Msg(oTools.GetMessage("Saving Changes...", 1100160, false));
						// The numeric value goes into the statement unquoted, for example DELETE
						// FROM CAUSE_CODE_MSTR WHERE CAUSE_CODE=12.
						arrSql = new string [] {"DELETE FROM CAUSE_CODE_MSTR WHERE CAUSE_CODE=" + iSelectedCauseCode.Value.ToString()};
						try
						{
							// Only -1 is treated as a failed delete, and the local list is then
							// left unchanged.
							iRet = oTools.ExecuteSQL(oTools.Native, arrSql, ref arrSqlResult, ref sError);
							if (iRet == -1)
							{
								MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3133") + sError, 1100161, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								return;
							}

							iRet = 1;

							try
							{
								// Delete followed by AcceptChanges drops the row from the bound
								// table entirely, so its node disappears from the list.
								dr = oDsCCM.Tables[0].Rows.Find(xtlCCM.Selection[0].GetValue("CAUSE_CODE"));
								dr.Delete();
								oDsCCM.AcceptChanges();
							}
							catch(Exception ex)
							{
								// Reached when the database row is already deleted but the local
								// row could not be removed, for example when Find returns null and
								// Delete throws.
								MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_520") + Environment.NewLine + "But failed to remove from the list you are viewing." + Environment.NewLine + ex.Message, 1100162, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								try{oTools.ErrorLog(ex.ToString(), ex.Message,"RemoveCauseCode",this.Name,"Masters");}catch{}
								return;
							}
						}
						catch(Exception ex)
						{
							// Covers exceptions from ExecuteSQL and from the local removal's
							// handling after it.
							MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_519") + Environment.NewLine + ex.Message, 1100163, true),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							try{oTools.ErrorLog(ex.ToString(), ex.Message,"RemoveCauseCode",this.Name,"Masters");}catch{}
							iRet = -1;
							return;
						}
					}
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				oTools.Msg();
			}
		}

		/// <summary>
		/// Same filter as tbtnSearch_Click, run when Return is pressed in the search combo.
		/// </summary>
		private void SearchCombo()
		{
			string[] sSqls = new string[1];
			try
			{
				sCauseDescription = "";
				// The typed text is trimmed and passed through CompileSQL before it is placed
				// inside the LIKE literal.
				sCauseDescription = oTools.CompileSQL(tsCmbSearch.Text.ToString().Trim());
				sSqls[0] = "*,SELECT CAUSE_CODE,CAUSE_DESCR, LAST_EDITED_BY,LAST_EDITED_ON  FROM CAUSE_CODE_MSTR ";
				if(!sCauseDescription.Equals(""))
				{
					// Adds a prefix match: if CompileSQL returns Pow the clause is WHERE
					// CAUSE_DESCR like N'Pow%'. Empty text loads every row.
					sSqls[0] = sSqls[0]+ " WHERE CAUSE_DESCR like  N'" + sCauseDescription + "%' ";
				}
				sSqls[0] =sSqls[0] + " ORDER BY CAUSE_DESCR ASC ";
				FillCCMList(sSqls) ;
				// Only a non-empty search is saved to the search history.
				if(!sCauseDescription.Equals(""))
				{
					Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
					oSearch.SaveSearchCombo(tsCmbSearch, Search.CommomSearch.SearhModule.CauseCodeLIST);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(oTools.GetMessage(ex.ToString(), 1100148, false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				try{oTools.ErrorLog(ex.ToString(), ex.Message,"SearchCombo",this.Name,"Masters");}catch{}
			}
		}

		/// <summary>
		/// Checks Add access for the logged-in user before opening the add dialog.
		/// </summary>
		private void tbtnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				string sErr = String.Empty ;
				WSecurity.Tools wfmCStoolsObj = new WSecurity.Tools(ref oTools);
				string recAccessLock = String.Empty;
				// Created once and kept in oNewSecurity for later clicks.
				if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
				bRight = false;
				bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Security_Object, 21, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Add, ref recAccessLock);
				// A denied check shows recAccessLock only when it carries text; otherwise the
				// click ends silently.
				if (!bRight) 
				{
					if (recAccessLock.Length > 0) System.Windows.Forms.MessageBox.Show(recAccessLock, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				AddCauseCode() ;
			}
			catch(Exception ex)
			{
				MessageBox.Show(oTools.GetMessage(ex.ToString(), 1100148, false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				try{oTools.ErrorLog(ex.ToString(), ex.Message,"tbtnNew_Click",this.Name,"Masters");}catch{}
			}
		}

		/// <summary>
		/// Rejects an empty list or a missing selection before the Edit access check, then calls
		/// EditCauseCode.
		/// </summary>
		private void tbtnEdit_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (xtlCCM.Nodes.Count <= 0)
				{
					MessageBox.Show(oTools.GetMessage("List is empty, No entry to update.", 1100148, false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
				if (xtlCCM.Selection.Count <= 0 || xtlCCM.Selection[0] == null)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3215"), 1100149, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return ;
				}
				WSecurity.Tools wfmCStoolsObj = new WSecurity.Tools(ref oTools);
				if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
				bRight = false;
				// Message text for a denied check comes back in the shared sErr field.
				bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Security_Object, 21, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Edit, ref sErr);
				if (!bRight) 
				{
					if (sErr.Length > 0) System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				EditCauseCode() ;
			}
			catch(Exception ex)
			{
				MessageBox.Show(oTools.GetMessage(ex.ToString(), 1100148, false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				try{oTools.ErrorLog(ex.ToString(), ex.Message,"tbtnEdit_Click",this.Name,"Masters");}catch{}
			}
		}

		/// <summary>
		/// Checks Delete access before RemoveCauseCode, which does its own empty-list and selection
		/// checks.
		/// </summary>
		private void tbtnRemove_Click(object sender, System.EventArgs e)
		{
			try
			{
				WSecurity.Tools wfmCStoolsObj = new WSecurity.Tools(ref oTools);
				if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
				bRight = false;
				bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Security_Object, 21, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sErr);
				if (!bRight) 
				{
					if (sErr.Length > 0) System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				RemoveCauseCode();
			}
			catch(Exception ex)
			{
				MessageBox.Show(oTools.GetMessage(ex.ToString(), 1100148, false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				try{oTools.ErrorLog(ex.ToString(), ex.Message,"tbtnRemove_Click",this.Name,"Masters");}catch{}
			}
		}

		/// <summary>
		/// Builds the same filtered query as SearchCombo; the two must change together to keep the
		/// button and the Return key in step.
		/// </summary>
		private void tbtnSearch_Click(object sender, System.EventArgs e)
		{
			string[] sSqls	= new string[1];
			try
			{
				sCauseDescription	= "";
				sCauseDescription = oTools.CompileSQL(tsCmbSearch.Text.ToString().Trim());
				sSqls[0] = "*,SELECT CAUSE_CODE,CAUSE_DESCR, LAST_EDITED_BY,LAST_EDITED_ON  FROM CAUSE_CODE_MSTR ";
				if(!sCauseDescription.Equals(""))
				{
					sSqls[0] = sSqls[0]+ " WHERE CAUSE_DESCR like  N'" + sCauseDescription + "%' ";
				}
				sSqls[0] =sSqls[0] + " ORDER BY CAUSE_DESCR ASC ";
				FillCCMList(sSqls) ;
				if(!sCauseDescription.Equals(""))
				{
					Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
					oSearch.SaveSearchCombo(tsCmbSearch, Search.CommomSearch.SearhModule.CauseCodeLIST);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(oTools.GetMessage(ex.ToString(), 1100148, false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				try{oTools.ErrorLog(ex.ToString(), ex.Message,"tbtnSearch_Click",this.Name,"Masters");}catch{}

			}
		}
		/// <summary>
		/// Reloads all rows, then empties the search text; nothing is saved to the search history.
		/// </summary>
		private void tbtnClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				string[] sSqls = new string[1];
				sSqls[0] = "*,SELECT CAUSE_CODE,CAUSE_DESCR, LAST_EDITED_BY,LAST_EDITED_ON  FROM CAUSE_CODE_MSTR ORDER BY CAUSE_DESCR ASC ";
				FillCCMList(sSqls) ;
				tsCmbSearch.Text = "";
			}
			catch(Exception ex)
			{
				MessageBox.Show(oTools.GetMessage(ex.ToString(), 1100148, false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				try{oTools.ErrorLog(ex.ToString(), ex.Message,"tbtnClear_Click",this.Name,"Masters");}catch{}
			}
		}

		private void tbtnClose_Click(object sender, System.EventArgs e)
		{
			this.Close() ;
		}

		private void xtlCCM_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			
		}

 
		/// <summary>
		/// Only the Return key triggers a search; SearchCombo shows its own errors, so this catch
		/// only logs.
		/// </summary>
		private void tsCmbSearch_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{				
				try
				{
					// Invoke on the delegate runs SearchCombo synchronously on the UI thread.
					Mydelegate CityListDelegate = new Mydelegate(SearchCombo); 
					CityListDelegate.Invoke();
				}
				catch(Exception ex)
				{
					try{oTools.ErrorLog(ex.ToString(), ex.Message,"tsCmbSearch_KeyUp",this.Name,"Masters");}catch{}
				}
			}
		}

		/// <summary>
		/// Applies customization for this assembly's name to the form; any failure, returned or
		/// thrown, is ignored so loading continues.
		/// </summary>
		private void Localise()
		{
			Shared.CGuiApi cGuiApiObj = new Shared.CGuiApi();
			System.Windows.Forms.Form pForm = null;
			string sGuiErr=String.Empty;
			try
			{
				pForm = this;
				if(cGuiApiObj.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,ref pForm, ref sGuiErr)!=1) return;
			}
			catch
			{}
		}
		/// <summary>
		/// Parameterless delegate used by tsCmbSearch_KeyUp to call SearchCombo.
		/// </summary>
		public delegate void Mydelegate();



		/// <summary>
		/// Help is handled entirely by the shared tools object.
		/// </summary>
		private void tsbHelp_Click(object sender, EventArgs e)
		{
            oTools.ShowHelp_Event();
		}
	}
}
