/*
 * Shows a dialog that lists the available checkpoints with a Selection check box and saves which
 * of them are assigned to checklist iChk_id. The caller passes a DataSet. Its first table holds
 * the checkpoints already assigned and its second holds all available ones. On load,
 * FillCheckPoints adds an integer Selection column to the second table and seeds it from the
 * first. Check box clicks flip Selection in that table. OK or Apply then runs fn_saveCheckPoint,
 * which compares both tables and sends removals and additions through
 * CChecklist.UpdateChecklistCheckPoint. fn_getMainCheckListID separately finds the root checklist
 * by walking parent groups in the database.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using WSecurity;
using Shared;
using System.Linq;
using WBizLogics;

namespace Masters
{
	/// <summary> 
	/// Summary description for frmCheckinChecklist.
	/// </summary>
	public class frmCheckinChecklistPoints : System.Windows.Forms.Form
	{
		#region Private Declaration
		/// <summary>
		/// Checklist whose checkpoints are edited here; it is passed to every update and used in
		/// the root-checklist query. It stays -1 when the parameterless constructor is used.
		/// </summary>
		private int iChk_id = -1;
		private Shared.Tools oTools;
		/// <summary>
		/// The constructors store the caller's DataSet reference, so the Selection column and its
		/// values written here are visible to the caller. Tables[0] is read as the assigned set and
		/// Tables[1] as the available set shown in the grid.
		/// </summary>
		private DataSet oDSCheckpoints = new DataSet();
		private TimeSpan tDiff;
		private int iSlNumber = 0;
		private int iGroupSLNum = 0;
		/// <summary>
		/// Set by the caller before saving; passed unchanged to every UpdateChecklistCheckPoint
		/// call.
		/// </summary>
		public int iParentItemId = 0;
		/// <summary>
		/// Receives the value UpdateChecklistCheckPoint writes back through its ref parameter.
		/// </summary>
		public int iNewlyAssignedCheckpoint = 0;
		/// <summary>
		/// Filled by fn_getMainCheckListID with the CHKL_ID of the top-level checklist; stays 0 if
		/// the query returns no row.
		/// </summary>
		private int iMainChkListID = 0;
		private string sKeyValue = string.Empty;
		private string sTimeNow = string.Empty;
		private DateTime dTimeNow = new DateTime();
		private DataTable oDtCopy;
		private string sAlpha = string.Empty;
		private DateTime dt = new DateTime();
		private int iCount = 0;
		/// <summary>
		/// Indexes of the tree nodes ypeSearching has already focused for the current character, so
		/// that repeated searches move on to the next match.
		/// </summary>
		private ArrayList sArray = new ArrayList();
		/// <summary>
		/// Character of the previous search; a different character clears the visit history.
		/// </summary>
		private string cStore = string.Empty;
		private string cChar = string.Empty;
		/// <summary>
		/// Number of matches visited so far; once it reaches the filtered row count, the cycle
		/// starts over.
		/// </summary>
		private int iSearchCnt = 0;
		DataView odtView = new DataView();
		
		#endregion

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnApply;
        private DevExpress.XtraGrid.Columns.GridColumn gcChk1;

        #region Member Declaration For Available Checklist Grid
        private DevExpress.XtraGrid.GridControl grdAvailableChecks;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAvailableChecklist;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkSelect;
        private DevExpress.XtraGrid.Columns.GridColumn gcChk;
        private DevExpress.XtraGrid.Columns.GridColumn gcChkId;
        private DevExpress.XtraGrid.Columns.GridColumn gcDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rimeDesc;
        private DevExpress.XtraGrid.Columns.GridColumn gcWeightage;
        private DevExpress.XtraGrid.Columns.GridColumn gcChk_PNT_ID;
        #endregion

        #region Constructor
		/// <summary>
		/// Builds the controls only; oTools stays null and oDSCheckpoints is an empty DataSet with
		/// no tables.
		/// </summary>
		public frmCheckinChecklistPoints()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The ref parameters are only read; the form keeps the same Tools and DataSet objects that
		/// the caller holds.
		/// </summary>
		public frmCheckinChecklistPoints(ref Shared.Tools ochkTools, int iChkID,ref  DataSet oDsData)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			oTools = ochkTools;
			oDSCheckpoints = oDsData;
			iChk_id = iChkID;
		}

		/// <summary>
		/// Same as the three-argument constructor, and also keeps iSlNum and iGSlNo in iSlNumber
		/// and iGroupSLNum.
		/// </summary>
		public frmCheckinChecklistPoints(ref Shared.Tools ochkTools, int iChkID,ref  DataSet oDsData,int iSlNum,int iGSlNo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			oTools = ochkTools;
			oDSCheckpoints = oDsData;
			iChk_id = iChkID;
			iSlNumber = iSlNum;
			iGroupSLNum = iGSlNo;
		}
		#endregion

		private void frmCheckinChecklistPoints_Load(object sender, System.EventArgs e)
		{
			try
			{
				FillCheckPoints();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
				
		}



		#region "fill data"
		/// <summary>
		/// This function is used to fill checklist points to the grids
		/// </summary>
		public void FillCheckPoints()
		{
			try
			{
				if(oDSCheckpoints != null)
				{
					// With assigned rows present, each available row takes the SELECTED value of
					// the first assigned row with the same CHECK_POINT_ID, or 0 if there is none.
					// Example: assigned 4 with SELECTED 1 and available 4 and 7 gives Selection 1
					// for 4 and 0 for 7.
					if(oDSCheckpoints.Tables.Count > 0 && oDSCheckpoints.Tables[0].Rows.Count >0)
					{
						if(oDSCheckpoints.Tables[1].Rows.Count>0)
						{
							// Adding the column only when it is absent lets the form open again on
							// the same DataSet without a duplicate column name exception.
							if(!oDSCheckpoints.Tables[1].Columns.Contains("Selection"))
								oDSCheckpoints.Tables[1].Columns.Add("Selection",typeof(System.Int32));
									
							foreach(DataRow drRow in oDSCheckpoints.Tables[1].Rows)
							{
								// The filter is built from the raw value, so CHECK_POINT_ID must
								// be numeric for the expression to parse.
								DataRow[] drLookUp = oDSCheckpoints.Tables[0].Select("CHECK_POINT_ID="+drRow["CHECK_POINT_ID"].ToString());
								if(drLookUp.Length!=0)
									drRow["Selection"] = drLookUp[0]["SELECTED"];
								else
									drRow["Selection"]= 0;
							}
							// Marks the seeded values in both tables as unchanged, so only later
							// clicks show up as row edits.
							oDSCheckpoints.AcceptChanges();
							grdAvailableChecks.DataSource = oDSCheckpoints.Tables[1].DefaultView;
						}
					}	
					else
					{
					    // With no assigned rows, every available checkpoint starts unchecked, and
					    // the grid is bound even when Tables[1] is empty.
					    if(oDSCheckpoints.Tables[1].Rows.Count>0)
						{
							if(!oDSCheckpoints.Tables[1].Columns.Contains("Selection"))
								oDSCheckpoints.Tables[1].Columns.Add("Selection",typeof(System.Int32));

							foreach(DataRow drRow in oDSCheckpoints.Tables[1].Rows)
							{								
								drRow["Selection"]	= 0;							
							}
							oDSCheckpoints.AcceptChanges();
						}

                        grdAvailableChecks.DataSource = oDSCheckpoints.Tables[1].DefaultView;
					}
				}	
				
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}
		#endregion

        /// <summary>
        /// Looks up the top-level checklist above iChk_id and stores its CHKL_ID in iMainChkListID.
        /// </summary>
        public void fn_getMainCheckListID()
        {
            string[] sSQL = new string[1];
            string sUserMsg = string.Empty;
            System.Data.DataSet oData = new System.Data.DataSet();
            try
            {
                // The recursive CTE starts at iChk_id and repeatedly joins each row to its parent
                // through PARENT_GROUP_ID. A null parent becomes -1, so the final filter keeps
                // only the root. Example: 12 has parent 5, and 5 has no parent, so the row for 5
                // is returned; a checklist with no parent returns itself.
                sSQL[0] = @"*,;WITH CTE AS
                                (
                                SELECT CMH.CHKL_ID, ISNULL(PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,DESCR,RECURRING_TYPE,ISNULL(LEVEL,0)LEVEL
                                FROM CHKL_MST_HDR CMH where CMH.CHKL_ID=" + iChk_id.ToString() + @"
                                UNION ALL
                                SELECT CMH.CHKL_ID, ISNULL(CMH.PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,CMH.DESCR,CMH.RECURRING_TYPE,ISNULL(CMH.LEVEL,0)LEVEL
                                FROM CHKL_MST_HDR CMH INNER JOIN CTE ON CTE.PARENT_GROUP_ID = CMH.CHKL_ID  
                                )
                                SELECT distinct * FROM CTE where PARENT_GROUP_ID=-1";

                // A GetData result below 1 means failure; its user message becomes the exception
                // text.
                if (oTools.GetData(oTools.Native, sSQL, ref oData, ref sUserMsg) < 1)
                    throw (new ApplicationException(sUserMsg));

                if (oData != null)
                {
                    if (oData.Tables.Count > 0)
                    {
                        if (oData.Tables[0].Rows.Count > 0)
                        {
                            // Only the first row is read, and an empty CHKL_ID leaves
                            // iMainChkListID unchanged.
                            if (oData.Tables[0].Rows[0]["CHKL_ID"].ToString() != "")
                                iMainChkListID = Convert.ToInt32(oData.Tables[0].Rows[0]["CHKL_ID"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An empty message, such as an empty sUserMsg from GetData, produces neither a
                // message box nor a log entry. Any exception from ErrorLog is swallowed so that it
                // cannot raise a second error.
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try { oTools.ErrorLog(ex.ToString(), ex.Message, "fn_getMainCheckListID", this.Name, "Masters"); }
                    catch { }
                }
            }
        }

        #region "Method to Save Checkpoint"
        /// <summary>
		/// This function is used to save checklist points to the grids
		/// </summary>
		public int fn_saveCheckPoint()
		{
			// 1 after the chosen branch finishes without error and -1 after an error has been
			// shown; btnOK_Click relies on this to decide whether to close.
			int iReturn = -1;
			//Retrive and save data in the database
			string sUserMsg = string.Empty;
			DataSet oData = new DataSet();
			string sChkIds = string.Empty;
			DataSet oCheckPoints = new DataSet();
			DataSet oCheckPointsSelected = new DataSet();
			DataRow[] Rows = null;
			WBizLogics.CChecklist oChecklist; 

			try
			{
				oChecklist = new WBizLogics.CChecklist();
				// When assigned rows exist, saving is a diff between the assigned set and the
				// checked rows of Tables[1].
				if(oDSCheckpoints != null && oDSCheckpoints.Tables.Count>0 && oDSCheckpoints.Tables[0].Rows.Count>0)
				{
					if( oDSCheckpoints.Tables.Count > 1)
					{
						Rows = oDSCheckpoints.Tables[1].Select("Selection=1");
						if(Rows != null && Rows.Length > 0)
						{
							// Comma list of the checked CHECKPOINT_ID values, each read as int,
							// used by the NOT IN filters below.
							sChkIds = String.Join(",", Rows.CopyToDataTable().AsEnumerable().Select(r => r.Field<int>("CHECKPOINT_ID")));

                            Rows = null;

                            // Assigned rows whose id is no longer checked are collected; they go
                            // to the update with mode 2, the same mode the removal branch uses.
                            if (sChkIds != string.Empty && sChkIds.Length > 0)
                                Rows = oDSCheckpoints.Tables[0].Select("CHECKPOINT_ID NOT IN(" + sChkIds + ")");
							
							if(Rows != null && Rows.Length > 0)
							{
								// CopyToDataTable makes a new table, because a DataTable can
								// belong to only one DataSet.
								oCheckPointsSelected.Tables.Add(Rows.CopyToDataTable());
								// A -1 result becomes an exception carrying sUserMsg, which skips
								// the second pass and the success message.
								if((int)oChecklist.UpdateChecklistCheckPoint(ref oCheckPointsSelected,iChk_id,iParentItemId,2,ref oTools, ref iNewlyAssignedCheckpoint, ref sUserMsg)==-1)
								{
									throw(new Exception(sUserMsg));
								}
							}
							
							// Second pass: checked rows whose id is not already assigned are sent
							// with mode 0. Example: assigned 3 and 5 with 5 and 7 checked sends 3
							// with mode 2 above and 7 with mode 0 here.
							sChkIds = String.Join(",", oDSCheckpoints.Tables[0].AsEnumerable().Select(r => r.Field<int>("CHECKPOINT_ID")));
							
							Rows = null;

                            if (sChkIds != string.Empty && sChkIds.Length > 0)
                                Rows = oDSCheckpoints.Tables[1].Select("Selection=1 AND CHECKPOINT_ID NOT IN(" + sChkIds + ")");

							if(Rows != null && Rows.Length > 0)
							{
								oCheckPoints.Tables.Add(Rows.CopyToDataTable());
								if((int)oChecklist.UpdateChecklistCheckPoint(ref oCheckPoints,iChk_id,iParentItemId,0,ref oTools, ref iNewlyAssignedCheckpoint,ref sUserMsg) ==-1)
								{
									throw(new Exception(sUserMsg));
								}
							}

							// Shown once both passes finish, even when neither pass found any rows
							// to send.
							MessageBox.Show("Checkpoint(s) updated successfully",oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						}
						else
						{
							// Nothing is checked, so every assigned row is sent with mode 2.
							// Copy() is needed because the original table already belongs to
							// oDSCheckpoints.
							oCheckPointsSelected = new DataSet();
							oCheckPointsSelected.Tables.Add(oDSCheckpoints.Tables[0].Copy());
							if((int)oChecklist.UpdateChecklistCheckPoint(ref oCheckPointsSelected,iChk_id,iParentItemId,2,ref oTools, ref iNewlyAssignedCheckpoint,ref sUserMsg)==-1)
							{
								throw(new Exception(sUserMsg));
							}
							MessageBox.Show("Checkpoint(s) removed successfully",oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						}
					}
				}		
				else
				{
					// With no assigned rows, only the checked rows are sent, with mode 0; the
					// success message appears even when nothing is checked.
					if(oDSCheckpoints != null && oDSCheckpoints.Tables.Count > 1&& oDSCheckpoints.Tables[1].Rows.Count>0)
					{
						Rows = null;
						Rows = oDSCheckpoints.Tables[1].Select("Selection=1");
						if(Rows != null && Rows.Length > 0)
						{
							oCheckPoints.Tables.Add(Rows.CopyToDataTable());
							if((int)oChecklist.UpdateChecklistCheckPoint(ref oCheckPoints,iChk_id,iParentItemId,0,ref oTools, ref iNewlyAssignedCheckpoint,ref sUserMsg)==-1)
							{
								throw(new Exception(sUserMsg));
							}
						}
						MessageBox.Show("Checkpoint(s) added successfully.",oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
				}
				// Also reached when no branch sent anything, for example when the DataSet has only
				// one table.
				iReturn = 1;
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				iReturn = -1;
			}
			
			return iReturn;
		}
		#endregion
		
	
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The dialog closes only after a successful save, so after an error the user's checks
			// stay in place for another try.
			if(fn_saveCheckPoint()==1)
			     Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		private void timer1_Tick(object sender, System.EventArgs e)
		{
		}

        #region "Checklist search method"
        /// <summary>
        /// This function is used to search the function
        /// when the user search the checklist through the keypress event
        /// </summary>
        private void ypeSearching(ref DevExpress.XtraTreeList.TreeList xtlAvailableChecks, string sField)
        {
            string sTempVal = string.Empty;
            // Each call filters a fresh copy of Tables[1], so the RowFilter never touches the view
            // that is bound to the grid.
            oDtCopy = oDSCheckpoints.Tables[1].Copy();
            odtView = oDtCopy.DefaultView;
            try
            {
                // Walks the top-level nodes in order and focuses the first node, not yet visited
                // for this character, whose column 1 text starts with cChar in upper case.
                // Example: with matches at indexes 2 and 6, the first call focuses 2 and the next
                // focuses 6. Once the count reaches the filtered total, the history resets and 2
                // comes back.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode pnode in xtlAvailableChecks.Nodes)
                {
                    sTempVal = pnode.GetValue(1).ToString().ToUpper();
                    odtView.RowFilter = " " + sField + " LIKE '" + cChar + "%' ";
                    // An empty filtered view means no row starts with cChar, so the loop stops
                    // without moving the focus.
                    if (odtView.Count > 0)
                    {
                        if (iSearchCnt >= odtView.Count || cStore != cChar)
                        {
                            iSearchCnt = 0;
                            sArray.Clear();
                        }
                        if (sTempVal.StartsWith(cChar.ToUpper()))
                        {
                            if (!sArray.Contains(xtlAvailableChecks.Nodes.IndexOf(pnode)))
                            {
                                iSearchCnt++;
                                xtlAvailableChecks.SetFocusedNode(pnode);
                                iCount = xtlAvailableChecks.Nodes.IndexOf(pnode);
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters"); }
                catch { }
            }
        }

        #endregion
        private void btnApply_Click(object sender, EventArgs e)
		{
			fn_saveCheckPoint();
		}

        

        private void grdAvailableChecks_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (gvAvailableChecklist.DataRowCount > 0)
                {
                    // Typed characters build up in sKeyValue, and timer1 is started; nothing is
                    // recorded when the grid has no rows.
                    sKeyValue += Convert.ToString(e.KeyChar);
                    timer1.Start();
                }
            }
            catch (Exception ex)
			{				
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);	
			}
		}

        /// <summary>
        /// Flips Selection in Tables[1] for every row selected in the grid, matching rows on
        /// CHECK_POINT_ID.
        /// </summary>
        private void rptChk_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (gvAvailableChecklist.SelectedRowsCount > 0)
                {
                    System.Collections.ArrayList iSelectedRows = new System.Collections.ArrayList();
                    int[] iRowHandles = gvAvailableChecklist.GetSelectedRows();

                    foreach (int iRowsHandle in iRowHandles)
                    {
                        DataRow[] Rows = oDSCheckpoints.Tables[1].Select("CHECK_POINT_ID=" + gvAvailableChecklist.GetRowCellValue(iRowsHandle, "CHECK_POINT_ID")?.ToString());
                        foreach (System.Data.DataRow dr in Rows)
                        {
                            // Any value other than 1 becomes 1, so 0 and 1 swap; a null Selection
                            // makes the conversion throw and ends in the catch.
                            if (Convert.ToInt32(dr["Selection"].ToString()) == 1)
                                dr["Selection"] = 0;
                            else
                                dr["Selection"] = 1;
                        }
                    }

                    // Rebinding the DataSource makes the grid show the flipped values.
                    grdAvailableChecks.DataSource = oDSCheckpoints.Tables[1].DefaultView;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Runs when the Selection check box editor changes state, because the designer setup hooks
        /// this handler to richkSelect.
        /// </summary>
        private void richkSelect_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (gvAvailableChecklist.SelectedRowsCount > 0)
                {
                    System.Collections.ArrayList iSelectedRows = new System.Collections.ArrayList();
                    int[] iRowHandles = gvAvailableChecklist.GetSelectedRows();

                    foreach (int iRowsHandle in iRowHandles)
                    {
                        // Negative handles are not data rows, for example group rows or the
                        // auto-filter row this view shows, so there is no CHECK_POINT_ID to look
                        // up.
                        if (iRowsHandle < 0)
                            continue;
                        DataRow[] Rows = oDSCheckpoints.Tables[1].Select("CHECK_POINT_ID=" + gvAvailableChecklist.GetRowCellValue(iRowsHandle, "CHECK_POINT_ID")?.ToString());
                        foreach (System.Data.DataRow dr in Rows)
                        {
                            if (Convert.ToInt32(dr["Selection"].ToString()) == 1)
                                dr["Selection"] = 0;
                            else
                                dr["Selection"] = 1;
                        }
                    }

                    grdAvailableChecks.DataSource = oDSCheckpoints.Tables[1].DefaultView;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

		#region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it also disposes the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer setup: the Selection column edits through richkSelect, whose checked and
        /// unchecked values are the integers 1 and 0 that FillCheckPoints seeds and the save
        /// filters on. The Apply button is hidden, and the grid shows an auto-filter row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckinChecklistPoints));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnApply = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grdAvailableChecks = new DevExpress.XtraGrid.GridControl();
            this.gvAvailableChecklist = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcChk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.richkSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rimeDesc = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gcChkId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWeightage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcChk_PNT_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gcChk1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAvailableChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAvailableChecklist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rimeDesc)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(538, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(79, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(446, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 278F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(632, 366);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 320);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(626, 43);
            this.panel1.TabIndex = 0;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(365, 12);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Visible = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(626, 33);
            this.panel3.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Available Checkpoints";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grdAvailableChecks);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 42);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(626, 272);
            this.panel4.TabIndex = 3;
            // 
            // grdAvailableChecks
            // 
            this.grdAvailableChecks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAvailableChecks.Location = new System.Drawing.Point(0, 0);
            this.grdAvailableChecks.MainView = this.gvAvailableChecklist;
            this.grdAvailableChecks.Name = "grdAvailableChecks";
            this.grdAvailableChecks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.richkSelect,
            this.rimeDesc});
            this.grdAvailableChecks.Size = new System.Drawing.Size(626, 272);
            this.grdAvailableChecks.TabIndex = 52;
            this.grdAvailableChecks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAvailableChecklist});
            this.grdAvailableChecks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdAvailableChecks_KeyPress);
            // 
            // gvAvailableChecklist
            // 
            this.gvAvailableChecklist.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcChk,
            this.gcDesc,
            this.gcChkId,
            this.gcWeightage,
            this.gcChk_PNT_ID});
            this.gvAvailableChecklist.GridControl = this.grdAvailableChecks;
            this.gvAvailableChecklist.Name = "gvAvailableChecklist";
            this.gvAvailableChecklist.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAvailableChecklist.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvAvailableChecklist.OptionsView.ShowAutoFilterRow = true;
            this.gvAvailableChecklist.OptionsView.ShowGroupPanel = false;
            // 
            // gcChk
            // 
            this.gcChk.Caption = "Selection";
            this.gcChk.ColumnEdit = this.richkSelect;
            this.gcChk.FieldName = "Selection";
            this.gcChk.Name = "gcChk";
            this.gcChk.Visible = true;
            this.gcChk.VisibleIndex = 0;
            this.gcChk.Width = 79;
            // 
            // richkSelect
            // 
            this.richkSelect.AutoHeight = false;
            this.richkSelect.Name = "richkSelect";
            this.richkSelect.ValueChecked = 1;
            this.richkSelect.ValueUnchecked = 0;
            this.richkSelect.CheckStateChanged += new System.EventHandler(this.richkSelect_CheckStateChanged);
            // 
            // gcDesc
            // 
            this.gcDesc.Caption = "Checkpoints";
            this.gcDesc.ColumnEdit = this.rimeDesc;
            this.gcDesc.FieldName = "CHECK_POINT_DESCRIPTION";
            this.gcDesc.Name = "gcDesc";
            this.gcDesc.Visible = true;
            this.gcDesc.VisibleIndex = 1;
            this.gcDesc.Width = 526;
            // 
            // rimeDesc
            // 
            this.rimeDesc.Name = "rimeDesc";
            // 
            // gcChkId
            // 
            this.gcChkId.Caption = "Check Id";
            this.gcChkId.FieldName = "CHECK_POINT_DESCRIPTION";
            this.gcChkId.Name = "gcChkId";
            this.gcChkId.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gcWeightage
            // 
            this.gcWeightage.Caption = "Weightage";
            this.gcWeightage.FieldName = "WEIGHTAGE";
            this.gcWeightage.Name = "gcWeightage";
            // 
            // gcChk_PNT_ID
            // 
            this.gcChk_PNT_ID.Caption = "Check Point ID";
            this.gcChk_PNT_ID.FieldName = "CHECK_POINT_ID";
            this.gcChk_PNT_ID.Name = "gcChk_PNT_ID";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // gcChk1
            // 
            this.gcChk1.Caption = "Selection";
            this.gcChk1.FieldName = "Selection";
            this.gcChk1.Name = "gcChk1";
            this.gcChk1.Visible = true;
            this.gcChk1.VisibleIndex = 0;
            this.gcChk1.Width = 101;
            // 
            // frmCheckinChecklistPoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 366);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCheckinChecklistPoints";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Checkpoints";
            this.Load += new System.EventHandler(this.frmCheckinChecklistPoints_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAvailableChecks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAvailableChecklist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rimeDesc)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
