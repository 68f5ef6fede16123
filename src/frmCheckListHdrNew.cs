/*
 * Lists checklist header records in a DevExpress tree list and lets the user search, add, edit and
 * delete them, and open their checkpoints. FillChecks loads the rows into oDsCheckList through
 * oTools, adds two derived columns and binds the table's DefaultView to the grid; both the load
 * handler and Refresh call it. Add and Properties hand a copy of that DataSet to
 * frmCheckListHdrEntry and merge the copy back after the dialog closes, which relies on the CHK_ID
 * primary key that FillChecks sets. Delete counts the header's detail rows first and refuses while
 * any exist. Search only sets a RowFilter on the bound view and runs no query.
 */
namespace Masters
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Shared;

	/// <summary>
	/// Checklist forms user interface
	/// </summary>
	public class frmCheckListHdrNew : System.Windows.Forms.Form
	{
		#region "UI"
		/// <summary>
		/// Shared helper for data access, messages and error logging. Only the three-argument
		/// constructor assigns it, yet the Load handler and every button handler use it, so the
		/// form must be built with that constructor.
		/// </summary>
		private Shared.Tools oTools;
		/// <summary>
		/// Set in the three-argument constructor; the Load handler builds its own local
		/// WSecurity.Tools instead of reading this field.
		/// </summary>
		private WSecurity.Tools oSecurity;

		/// <summary>
		/// Holds the checklist header table in Tables[0]. It is keyed on CHK_ID and is the grid's
		/// data source, so removing or merging rows here changes the grid directly.
		/// </summary>
		private System.Data.DataSet oDsCheckList = new System.Data.DataSet();//DataSet used in the form
		/// <summary>
		/// Scratch copy given by ref to the entry dialog. It is replaced by a fresh Copy() before
		/// each dialog and merged back into oDsCheckList afterwards.
		/// </summary>
		private DataSet oDsCheckListCopy = new DataSet();//DataSet used in the form
		/// <summary>
		/// Id passed to the entry dialog: -1 for a new record, otherwise the selected row's CHK_ID.
		/// </summary>
		private int iChk_id = -1;//CheckList ID from form.
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton btnProperties;
		private System.Windows.Forms.ToolStripButton btnRemove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton btnClose;
		private TableLayoutPanel tableLayoutPanel1;
		private ToolStripLabel toolStripLabel1;
		private ToolStripComboBox tsbCmbLookFor;
		private ToolStripComboBox tsbCmbStatus;
		private ToolStripButton btnSearch;
		private ToolStripButton tsCheckPoints;
		private DevExpress.XtraTreeList.TreeList xtlCLHM;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCheckList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCHKL_ID;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlObjType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tcObjSubType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tcObjTypeDesc;
		private ToolStripButton tsRefresh;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLeaflevel;
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmCheckListHdrNew()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// When sView is "Classic" the Close button is shown; any other value hides it.
		/// </summary>
		public frmCheckListHdrNew(string sView)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (sView == "Classic")
				btnClose.Visible = true;
			else
				btnClose.Visible = false;
		}

		/// <summary>
		/// Same Close-button rule as above. It also keeps the caller's Tools instance, which the
		/// rest of the form needs.
		/// </summary>
		public frmCheckListHdrNew(string sView, ref Shared.Tools roTools)
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (sView == "Classic")
				btnClose.Visible = true;
			else
				btnClose.Visible = false;

			oTools = roTools;
			oSecurity = new WSecurity.Tools(ref roTools);
		}

		/// <summary>
		/// This function is used to fill the Grid in a Dataset
		/// </summary>
		/// <param name="sFillErr">
		/// Error String referencecs by the calling functions
		/// </param>
		/// <returns>
		/// an integer value indicating the success of the function call
		/// </returns>
		private int FillChecks(ref string sFillErr)
		{
			int iRetVal;
			string[] strFillPrjs = new string[1];
			int iFillCount = -1;
			string strFillErr = string.Empty;
			iRetVal = -1;

			try
			{
				// Returns one row per header. When GENO_KEY is null the LEFT JOIN has no GENEALOGY
				// match, so OBJSUBTYPE falls back to the header's own OBJ_SUBTYPE; otherwise it
				// takes GENEALOGY_STRING.
				strFillPrjs[0] = "*,SELECT CHK_ID, OBJ_TYPE, DESCR, CHKL_HDR_MSTR.GENO_KEY,OBJ_SUBTYPE, CASE  WHEN CHKL_HDR_MSTR.GENO_KEY IS NULL THEN OBJ_SUBTYPE  ELSE GENEALOGY_STRING END  OBJSUBTYPE  FROM CHKL_HDR_MSTR LEFT OUTER JOIN GENEALOGY  ON CHKL_HDR_MSTR.GENO_KEY = GENEALOGY.GENO_KEY ORDER BY DESCR ";
                iFillCount = oTools.GetData(oTools.Native, strFillPrjs, ref oDsCheckList, ref strFillErr);


				// A count of -1 means GetData failed. Its message is passed back to the caller and
				// the method returns -1.
				if (iFillCount == -1)
				{
					sFillErr = strFillErr;
					return iRetVal;
				}

				if (oDsCheckList == null || oDsCheckList.Tables.Count == 0)
					return iRetVal;

				// The primary key lets DeleteRecord use Rows.Find and lets Merge match edited rows
				// by CHK_ID instead of appending duplicates.
				oDsCheckList.Tables[0].PrimaryKey = new DataColumn[] { oDsCheckList.Tables[0].Columns["CHK_ID"] };
				oDsCheckList.Tables[0].AcceptChanges();
                // Computed column that maps OBJ_TYPE 1, 2, 3 and 4 to Document, Task, CR and CN;
                // any other value gives the text 'NULL'. The Object Type search filters on this
                // column.
                oDsCheckList.Tables[0].Columns.Add("OBJTYPEDESC", typeof(System.String), "IIF(OBJ_TYPE =1,'Document'," +
				"IIF(OBJ_TYPE = 2 ,'Task',IIF(OBJ_TYPE = 3 ,'CR',IIF(OBJ_TYPE = 4 ,'CN','NULL'))))");
				oDsCheckList.Tables[0].Columns.Add("LEAFLEVEL", typeof(System.String));
				oDsCheckList.Tables[0].AcceptChanges();
				foreach(DataRow dr in oDsCheckList.Tables[0].Rows)
				{
					// LEAFLEVEL drops the first '>'-separated segment and joins the rest with no
					// separator. For example, "DOC>SPEC>A" becomes "SPECA", while text with no '>'
					// gives an empty string. CN and CR are copied as they are.
					string sOBJSUBTYPE = dr["OBJSUBTYPE"].ToString().Trim().ToUpper();

					if(sOBJSUBTYPE != "CN" && sOBJSUBTYPE != "CR")
					{
						string[] arrOBJSUBTYPE = sOBJSUBTYPE.Split('>');
						string sOBJDESC = string.Empty;
						for(int i = 1; i < arrOBJSUBTYPE.Length; i++)
						{
							sOBJDESC += arrOBJSUBTYPE[i];
						}
						dr["LEAFLEVEL"] = sOBJDESC.Trim();
					}
					else
					{
						dr["LEAFLEVEL"] = sOBJSUBTYPE;
					}
				}
				xtlCLHM.ClearNodes();
				xtlCLHM.DataSource = this.oDsCheckList.Tables[0].DefaultView;
				
				// Runs after LEAFLEVEL is filled, so LEAFLEVEL keeps the value derived from the
				// text before DCR and DCN are rewritten to CR and CN.
				foreach(DataRow dr in oDsCheckList.Tables[0].Rows)
				{
					if(dr["OBJSUBTYPE"].ToString().Trim().ToUpper()=="DCR")
						dr["OBJSUBTYPE"] = "CR";
					if(dr["OBJSUBTYPE"].ToString().Trim().ToUpper()=="DCN")
						dr["OBJSUBTYPE"] = "CN";
				}
				// Tells the tree list which field identifies each node, here CHK_ID.
				xtlCLHM.KeyFieldName = tlcCHKL_ID.FieldName;
				// Selects and focuses the first row so that Properties, Remove and Checkpoints
				// have a row to act on right after loading.
				if(xtlCLHM.Nodes.Count > 0)
				{
					xtlCLHM.Nodes.FirstNode.Selected=true;
					xtlCLHM.FocusedNode = xtlCLHM.Nodes.FirstNode;
				}
				
				iRetVal = 1;
			}
			catch (Exception exc)
			{
				// Returns -1 with the exception message and logs it; a failure while logging is
				// ignored.
				sFillErr = exc.Message.ToString();
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "FillChecks", this.Name, "Masters");
				}
				catch { }
			}
			return iRetVal;
		}

		/// <summary>
		/// This function is used to delete the Record from the Database and also remove the entry from the dataset.
		/// </summary>
		/// <param name="srEDelete">
		/// Error String referencecs by the calling functions
		/// </param>
		/// <returns>
		/// an integer value indicating the success of the function call
		/// </returns>
		private int DeleteRecord(ref string srEDelete)
		{
			string[] delQuery = new string[1];
			string[] sFeild = new string[1];
			string sErr = "";
			DataRow dr = null;
			int iRows;
			int iRetVal = -1;

			try
			{
				// A negative result means detail rows exist, or that the count query failed after
				// showing its message. Either way the exception below stops the delete.
				iRows = CheckIDExistInCheckListDetails(Convert.ToInt32(xtlCLHM.Selection[0][tlcCHKL_ID.FieldName].ToString()));
				if (iRows < 0)
				{
					throw new Exception("Cannot delete, Checklist item(s) added");
				}

				sFeild[0] = string.Empty;
				// Deletes by the selected row's CHK_ID. With multi-select enabled, only
				// Selection[0] is used.
				delQuery[0] = "DELETE FROM CHKL_HDR_MSTR WHERE CHK_ID =" + Convert.ToInt32(xtlCLHM.Selection[0][tlcCHKL_ID.FieldName].ToString());
				iRows = oTools.ExecuteSQL(oTools.Native, delQuery, ref sFeild,ref sErr);
				if(iRows == -1)
				{
					srEDelete = sErr;
					return iRetVal;
				}
			} 
			catch(Exception exc)
			{
				srEDelete = exc.Message;
				iRetVal = -1;
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "DeleteRecord", this.Name, "Masters");
				} 
				catch { }
				return iRetVal;
			}
			
			// The database delete has already succeeded by this point. A failure while removing
			// the local row returns 0, which btnRemove_Click does not treat as an error.
			try
			{
				dr = this.oDsCheckList.Tables[0].Rows.Find(Convert.ToInt32(xtlCLHM.Selection[0][tlcCHKL_ID.FieldName].ToString()));
				this.oDsCheckList.Tables[0].Rows.Remove(dr);
				this.oDsCheckList.AcceptChanges();
			} 
			catch(Exception)
			{
				srEDelete = sErr;
				iRetVal = 0;
				return iRetVal;
			}
			
			iRetVal = 1;

			return iRetVal;
		}

		/// <summary>
		/// This function checks whether checkpoints added for a checklist
		/// </summary>
		/// <param name="iChkl_ID"></param>
		/// <returns></returns>
		int CheckIDExistInCheckListDetails(int iChkl_ID)
		{
			// Returns -1 when CHKL_DTL_MSTR holds rows for the id. When the count query fails, it
			// returns the negative GetData result after showing the message box. Otherwise it
			// returns GetData's non-negative result.
			int iReturn = 1;
			string sErrMsg = "";
			string[] sQuery = new string[1];
			DataSet dsResult = new DataSet();

			// Query for checking CHK_ID exist in CHKL_DTL_MSTR.
			try
			{
				sQuery[0] = "*,Select count(*) from CHKL_DTL_MSTR where CHK_ID = " + iChkl_ID.ToString();
				iReturn = oTools.GetData(oTools.Native, sQuery, ref dsResult, ref sErrMsg);

				if (iReturn < 0)
				{
					throw new Exception(sErrMsg);
				}

				if (dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
				{
					if (Convert.ToInt32(dsResult.Tables[0].Rows[0][0].ToString()) > 0)
					{
						iReturn = -1;
					}
				}			
			}
			catch (Exception ex)		
			{
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "CheckIDExistInCheckListDetails", this.Name, "Masters");
				} 
				catch { }
			}
			return iReturn;
		}
		
		private void FillSearchCriteria()
		{
			// Each item is a label, then the padding from GetString, then a column name.
			// btnSearch_Click reads from character 850 onward and trims, so it depends on that
			// padding placing the column name past position 850.
			tsbCmbStatus.Items.Add("Description" + oTools.GetString(" ", 1000) + "DESCR");
			tsbCmbStatus.Items.Add("Object Type" + oTools.GetString(" ", 1000) + "OBJTYPEDESC");
			tsbCmbStatus.Items.Add("Object Description" + oTools.GetString(" ", 1000) + "LEAFLEVEL");
 
			// Setting index 0 fires tsbCmbStatus_SelectedIndexChanged, which has no effect for
			// index 0.
			tsbCmbStatus.SelectedIndex = tsbCmbStatus.Items.Count > 0 ? 0 : -1;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				iChk_id = -1;
				oDsCheckListCopy = null;
				// The dialog works on a copy, so oDsCheckList and the grid stay unchanged until
				// the Merge below.
				oDsCheckListCopy = oDsCheckList.Copy();
				frmCheckListHdrEntry fCheckListEntry = new frmCheckListHdrEntry(ref oTools, iChk_id, ref oDsCheckListCopy, NumberGenerator.NumberGen.DBOperation.iAdd);
				fCheckListEntry.StartPosition = FormStartPosition.CenterScreen;
				fCheckListEntry.ShowDialog();
				oDsCheckList.Merge(oDsCheckListCopy);
				oDsCheckList.AcceptChanges();

				// Focuses the last node after the merge; a newly added row is appended at the end
				// of the table.
				if(xtlCLHM.Nodes.Count > 0)
				{
					this.xtlCLHM.FocusedNode = xtlCLHM.Nodes.LastNode;
					this.xtlCLHM.MakeNodeVisible(xtlCLHM.Nodes.LastNode);
					xtlCLHM.Nodes.LastNode.Selected = true;
				}
      
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "btnAdd_Click", this.Name, "Masters");
				}
				catch {}
			}
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{ 
			try
			{ 
				if(this.xtlCLHM.Nodes.Count == 0)
					return;
 
				// Selection[0] supplies the id below, so edit mode always opens the first selected
				// row.
				if(this.xtlCLHM.Selection[0]!= null)
				{
					this.xtlCLHM.MakeNodeVisible(xtlCLHM.Selection[0]);
				}
  
				iChk_id = Convert.ToInt32(this.xtlCLHM.Selection[0][tlcCHKL_ID.FieldName].ToString());

				oDsCheckListCopy = null;
				oDsCheckListCopy=oDsCheckList.Copy();
				frmCheckListHdrEntry fCLHEntry = new frmCheckListHdrEntry(ref oTools,iChk_id, ref oDsCheckListCopy, NumberGenerator.NumberGen.DBOperation.iEdit);
				fCLHEntry.StartPosition = FormStartPosition.CenterScreen;
				fCLHEntry.ShowDialog();
				oDsCheckList.Merge(oDsCheckListCopy);
				oDsCheckList.AcceptChanges();
			}
			catch {}
		}

		/// <summary>
		/// Handles the frmCheckListHdrNew.Load event
		/// </summary>
		/// <remarks>
		/// Calls all the functions to fill the grid
		/// and other functions.
		/// </remarks>
		/// <param name="sender">
		/// The source of the event
		/// </param>
		/// <param name="e">Event data</param>
		private void frmCheckListHdrNew_Load(object sender, System.EventArgs e)
		{
			string strErr = string.Empty;

			try
			{
				int iReturn = -1;
				oTools.Msg("Loading...");
				Cursor.Current = Cursors.WaitCursor;
				string sLoginName = oTools.LoginName;
				WSecurity.Tools oSecurity = new WSecurity.Tools(ref oTools);
				
				// A result of 0 disables Add, Remove and Properties; Search, Refresh and
				// Checkpoints stay available.
				iReturn = oSecurity.GetAdminAccess(sLoginName,ref strErr);

				if (iReturn == 0)
				{
					btnAdd.Enabled = false;
					btnRemove.Enabled = false;
					btnProperties.Enabled = false;
				}

				// The grid is filled before the search combos, and Localise runs after both, so
				// customised captions apply to the finished toolbar.
				iReturn = FillChecks(ref strErr);
				if(iReturn < 0)
				{
					throw new Exception(strErr);
				}

				Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);
				oCommomSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.eChecklistSearch);
				FillSearchCriteria();
				Localise();
                Shared.CWEIManager clsWIManager = null;
                object objForm = null;
                clsWIManager = new Shared.CWEIManager(ref oTools);
                objForm = this;
                string sMsg = string.Empty;
                if (clsWIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objForm, ref sMsg) == 1)
                {
                }
				
			}
			catch(Exception exc)
			{
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "frmCheckListHdrNew_Load", this.Name, "Masters");
				} 
				catch {}

                    // An exception with an empty message is logged but not shown.
                    if (exc.Message.ToString() != string.Empty) MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			int iReturn = -1;
			string srErr = "";

			if(xtlCLHM.Selection[0] != null)
			{
				// Button2 is the default, so pressing Enter answers No and cancels the delete.
				if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_317"), this.oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				{
					Cursor.Current = Cursors.Default;
					return;
				}

				try
				{
					Cursor.Current = Cursors.WaitCursor;
					iReturn = DeleteRecord(ref srErr);
					Cursor.Current = Cursors.Default;

					// Only -1 counts as a failure here, so the 0 returned by DeleteRecord still
					// shows the success message.
					if (iReturn == -1)
						MessageBox.Show(srErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					else
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_695"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				} 
				catch (Exception)
				{

				}
			}
			else
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_7715"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

			Cursor.Current = Cursors.Default;
		}
			
		/// <summary>
		/// Opens checkpoints window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsCheckPoints_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(xtlCLHM.Selection[0] != null)
				{
				// Opens checkpoints for the first selected row, passing its DESCR and CHK_ID.
				frmCheckPoints fCheckPoints = new frmCheckPoints(ref this.oTools,xtlCLHM.Selection[0][tlcCheckList.FieldName].ToString(),Convert.ToInt32(xtlCLHM.Selection[0][tlcCHKL_ID.FieldName].ToString()));
				fCheckPoints.StartPosition = FormStartPosition.CenterScreen;
				fCheckPoints.ShowDialog();
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "tsCheckPoints_Click", this.Name, "Masters");
				}
				catch {}
		
			}
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			string srWhere= string.Empty;
			string sSearchValue= string.Empty;

			try
			{
				// When the look-for text is empty the filter becomes "CHK_ID <> 0", which clears
				// any earlier search.
				if(tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
				{
					if(!tsbCmbLookFor.Text.Equals(String.Empty))
					{
						tsbCmbLookFor.Visible = true;
						// Gets the column name from the padded item text, for example OBJTYPEDESC
						// when Object Type is chosen.
						srWhere = tsbCmbStatus.Text.Substring(850,tsbCmbStatus.Text.Length-850).Trim();
						sSearchValue = oTools.CompileSQL(tsbCmbLookFor.Text.ToString().Trim().ToUpper());
						if(!tsbCmbLookFor.Text.ToString().Trim().Equals(String.Empty))
						{
							// A prefix match on the bound view. Choosing Object Type and entering
							// Task gives OBJTYPEDESC LIKE 'TASK%', provided CompileSQL leaves TASK
							// unchanged.
							this.oDsCheckList.Tables[0].DefaultView.RowFilter = srWhere+" LIKE '"+sSearchValue+"%'";
						}
					}
					else
					{
						oDsCheckList.Tables[0].DefaultView.RowFilter = "CHK_ID <> 0";
					}
				}
				else
				{
					oDsCheckList.Tables[0].DefaultView.RowFilter = "CHK_ID <> 0";
				}

				Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);
				// Stores the search text through CommomSearch after each search, whether or not a
				// filter was applied.
				oCommomSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.eChecklistSearch);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "btnSearch_Click", this.Name, "Masters");
				} 
				catch {}
			}
		}

		private void tsRefresh_Click(object sender, System.EventArgs e)
		{
			int iSuccess = -1;
			string sErrorMessage = string.Empty;
			// Clears the look-for text before reloading; the reload happens even if FillChecks
			// then fails.
			tsbCmbLookFor.Text = "" ;

			try
			{
				
				iSuccess = FillChecks(ref sErrorMessage);
				if(iSuccess < 0)
					throw new Exception(sErrorMessage);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "tsRefresh_Click", this.Name, "Masters");
				} 
				catch {}

			}
		}
		
		private void tsbCmbLookFor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void tsbCmbLookFor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter in the look-for box runs the same search as the Search button.
			if (e.KeyCode == Keys.Return)
			{
				btnSearch_Click(sender, e);
			}
		}

		private void tsbCmbStatus_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Index 1 is Object Type. The look-for list is filled with the four names the
				// OBJTYPEDESC expression produces, so a pick always matches that column.
				if(tsbCmbStatus.SelectedIndex == 1)
				{
					tsbCmbLookFor.BeginUpdate();
					tsbCmbLookFor.Items.Clear();
					tsbCmbLookFor.Items.AddRange(new object[]{"Document", "Task", "CN","CR"});
					tsbCmbLookFor.SelectedIndex = 0;
					tsbCmbLookFor.EndUpdate();
				}
			}
			catch{}
		}

		/// <summary>
		/// This function will update the Application's UI with the customized labels for this form.
		/// </summary>
		/// <returns></returns>
		private void Localise() 
		{
			// localise code.
			CGuiApi oGuiApi = new CGuiApi();
			System.Windows.Forms.Form oForm = null;
			string sErrMsg=String.Empty;
			try
			{
				oForm = this;
				// Passes the form by ref to CustomiseUI, keyed on this assembly's name; any
				// exception is swallowed and the form keeps its designer captions.
				if (oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,ref oForm, ref sErrMsg) == 1)
				{

				}
			} 
			catch 
			{
				
			}
			// localise code.

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds the designer-created components; the DataSets and tools are not
				// disposed here.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckListHdrNew));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
			this.tsbCmbStatus = new System.Windows.Forms.ToolStripComboBox();
			this.btnSearch = new System.Windows.Forms.ToolStripButton();
			this.tsRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnAdd = new System.Windows.Forms.ToolStripButton();
			this.btnProperties = new System.Windows.Forms.ToolStripButton();
			this.btnRemove = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsCheckPoints = new System.Windows.Forms.ToolStripButton();
			this.btnClose = new System.Windows.Forms.ToolStripButton();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.xtlCLHM = new DevExpress.XtraTreeList.TreeList();
			this.tlcCheckList = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcCHKL_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlObjType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tcObjSubType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tcObjTypeDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcLeaflevel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.toolStrip1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlCLHM)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCmbLookFor,
            this.tsbCmbStatus,
            this.btnSearch,
            this.tsRefresh,
            this.toolStripSeparator4,
            this.btnAdd,
            this.btnProperties,
            this.btnRemove,
            this.toolStripSeparator5,
            this.tsCheckPoints,
            this.btnClose});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.TabStop = true;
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
			this.tsbCmbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyDown);
			this.tsbCmbLookFor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tsbCmbLookFor_KeyPress);
			// 
			// tsbCmbStatus
			// 
			this.tsbCmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tsbCmbStatus.Name = "tsbCmbStatus";
			resources.ApplyResources(this.tsbCmbStatus, "tsbCmbStatus");
			this.tsbCmbStatus.SelectedIndexChanged += new System.EventHandler(this.tsbCmbStatus_SelectedIndexChanged);
			// 
			// btnSearch
			// 
			resources.ApplyResources(this.btnSearch, "btnSearch");
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
			// btnProperties
			// 
			resources.ApplyResources(this.btnProperties, "btnProperties");
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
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
			// tsCheckPoints
			// 
			resources.ApplyResources(this.tsCheckPoints, "tsCheckPoints");
			this.tsCheckPoints.Name = "tsCheckPoints";
			this.tsCheckPoints.Click += new System.EventHandler(this.tsCheckPoints_Click);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.xtlCLHM, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// xtlCLHM
			// 
			this.xtlCLHM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCheckList,
            this.tlcCHKL_ID,
            this.tlObjType,
            this.tcObjSubType,
            this.tcObjTypeDesc,
            this.tlcLeaflevel});
			resources.ApplyResources(this.xtlCLHM, "xtlCLHM");
			this.xtlCLHM.Name = "xtlCLHM";
			this.xtlCLHM.OptionsBehavior.Editable = false;
			this.xtlCLHM.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlCLHM.OptionsSelection.MultiSelect = true;
			this.xtlCLHM.OptionsView.ShowFocusedFrame = false;
			this.xtlCLHM.OptionsView.ShowRoot = false;
			// 
			// tlcCheckList
			// 
			resources.ApplyResources(this.tlcCheckList, "tlcCheckList");
			this.tlcCheckList.FieldName = "DESCR";
			this.tlcCheckList.Name = "tlcCheckList";
			this.tlcCheckList.OptionsColumn.AllowEdit = false;
			this.tlcCheckList.OptionsColumn.AllowMove = false;
			this.tlcCheckList.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcCheckList.OptionsColumn.ReadOnly = true;
			this.tlcCheckList.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcCHKL_ID
			// 
			resources.ApplyResources(this.tlcCHKL_ID, "tlcCHKL_ID");
			this.tlcCHKL_ID.FieldName = "CHK_ID";
			this.tlcCHKL_ID.Name = "tlcCHKL_ID";
			this.tlcCHKL_ID.OptionsColumn.AllowMove = false;
			// 
			// tlObjType
			// 
			resources.ApplyResources(this.tlObjType, "tlObjType");
			this.tlObjType.FieldName = "OBJ_TYPE";
			this.tlObjType.Name = "tlObjType";
			this.tlObjType.OptionsColumn.AllowEdit = false;
			this.tlObjType.OptionsColumn.AllowMove = false;
			this.tlObjType.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlObjType.OptionsColumn.ReadOnly = true;
			this.tlObjType.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tcObjSubType
			// 
			resources.ApplyResources(this.tcObjSubType, "tcObjSubType");
			this.tcObjSubType.FieldName = "OBJSUBTYPE";
			this.tcObjSubType.Name = "tcObjSubType";
			this.tcObjSubType.OptionsColumn.AllowEdit = false;
			this.tcObjSubType.OptionsColumn.AllowMove = false;
			this.tcObjSubType.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tcObjSubType.OptionsColumn.ReadOnly = true;
			this.tcObjSubType.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tcObjTypeDesc
			// 
			resources.ApplyResources(this.tcObjTypeDesc, "tcObjTypeDesc");
			this.tcObjTypeDesc.FieldName = "OBJTYPEDESC";
			this.tcObjTypeDesc.Name = "tcObjTypeDesc";
			this.tcObjTypeDesc.OptionsColumn.AllowMove = false;
			// 
			// tlcLeaflevel
			// 
			resources.ApplyResources(this.tlcLeaflevel, "tlcLeaflevel");
			this.tlcLeaflevel.FieldName = "LEAFLEVEL";
			this.tlcLeaflevel.Name = "tlcLeaflevel";
			this.tlcLeaflevel.OptionsColumn.AllowMove = false;
			// 
			// frmCheckListHdrNew
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.toolStrip1);
			this.MaximizeBox = false;
			this.Name = "frmCheckListHdrNew";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmCheckListHdrNew_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtlCLHM)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
