/*
 * Shows workflow team stages in a DevExpress grid, lets the user pick one or more of them
 * (optionally with a destination stage) and returns the picks through the public oDsSelectedStages
 * field. A constructor stores the caller's team, stage, mode and flag values. On Load, FillDetails
 * queries the stages, pre-edits and preselects the rows matching the passed stage, and gives
 * oDsSelectedStages an empty table with the stage columns. OK or a double-click copies the
 * selected grid rows into that table through GetSelectedStage and hides the form with
 * DialogResult.OK. Focus and editor events keep the destination combo filled from odtWfStages for
 * the focused team, and write the chosen destination name and id back into the row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using Shared;
using System.Linq;
using DevExpress.XtraEditors.Controls;
namespace Masters
{
    public class frmSelectWFStages : System.Windows.Forms.Form
	{
		/// <summary>
		/// Result of the dialog. FillDetails replaces whatever a constructor stored here with a new
		/// DataSet holding one empty table shaped like the stage rows. GetSelectedStage fills that
		/// table, and Cancel swaps in an empty DataSet with no tables.
		/// </summary>
		public DataSet oDsSelectedStages;
		private Tools oTools;
		/// <summary>
		/// Stage rows returned by GetData in FillDetails. The grid is bound to the DefaultView of
		/// one of these tables, so grid edits land directly in these rows.
		/// </summary>
		private DataSet oDsStages;
        /// <summary>
        /// 1 for the checklist path: FillDetails then uses the second query's table, honours the
        /// destination stage and hides the mode and routing columns.
        /// </summary>
        private int iSfromCheckList = 0;
        /// <summary>
        /// Full copy of the second query's table, made in FillDetails when at least two tables come
        /// back. It serves as the per-team stage list for the destination combo and for turning a
        /// destination name back into a stage id.
        /// </summary>
        public DataTable odtWfStages = new DataTable();

		/// <summary>
		/// Team to filter on and to preselect in. Above 1 it is appended as a filter to the
		/// queries; at 0 or below, the preselection matches by stage name alone.
		/// </summary>
		int iWFTeamId = -1;
		string sStageName = string.Empty;
        string sDestinationStageName = string.Empty;
		/// <summary>
		/// Set only by the last constructor, otherwise -1. On the checklist path only a value above
		/// 0 is written into the matching row.
		/// </summary>
		int iDestinationStageId = -1;
        /// <summary>
        /// 0 marks the preselected rows as Entry; any other value leaves the query default, Exit.
        /// </summary>
        int iStageMode = -1;
		/// <summary>
		/// Written as-is into APPLY_ONLY_WHILE_ROUTING of every preselected row; the check editor
		/// treats 1 as checked and 0 as unchecked.
		/// </summary>
		int iApplyOnSending = -1;
		bool isRemovedStages = false;
		/// <summary>
		/// When true, the grid is switched to single selection on Load.
		/// </summary>
		public bool bPrimaryRuleWFUpdate = false;
		bool bShift = false;

		MouseEventArgs oMEA = null;

		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private DevExpress.XtraGrid.GridControl gcAvailableStages;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gclWFTId;
		private DevExpress.XtraGrid.Columns.GridColumn gclTeamName;
		private DevExpress.XtraGrid.Columns.GridColumn gclStageName;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private DevExpress.XtraGrid.Columns.GridColumn gdMode;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiCmb;
		private DevExpress.XtraGrid.Columns.GridColumn gcApplyOnRouting;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rICEApplyOnRouting;
		private DevExpress.XtraGrid.Columns.GridColumn gcID;
		private DevExpress.XtraGrid.Columns.GridColumn gcDestination;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiCmbDestSage;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpicmbDest_Stage;
		/// <summary>
		/// Hit info of the last unmodified left-button press on a data row; gridView1_MouseDown
		/// resets it to null on every press.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo = null;
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each overload copies its arguments into fields and then builds the controls. Fields an
        /// overload does not take keep their defaults: checklist flag 0, primary-rule flag false,
        /// destination id -1 and an empty destination name. The DataSet passed in is held only
        /// until FillDetails replaces oDsSelectedStages, so the caller reads the selection from
        /// that public field.
        /// </summary>
        public frmSelectWFStages(ref Tools roTools, int iWFTID, string rsStageName, int riStageMode, int riApply, ref DataSet roDsStages)
		{
			oTools = roTools;
			this.oDsSelectedStages = roDsStages;
			iWFTeamId = iWFTID;
			this.sStageName = rsStageName;
			iStageMode = riStageMode;
			iApplyOnSending = riApply;

			
			InitializeComponent();
		}
        public frmSelectWFStages(ref Tools roTools, int iWFTID, string rsStageName, int riStageMode, int riApply, ref DataSet roDsStages,int iSfromChklist)
        {
            oTools = roTools;
            this.oDsSelectedStages = roDsStages;
            iWFTeamId = iWFTID;
            this.sStageName = rsStageName;
            iStageMode = riStageMode;
            iApplyOnSending = riApply;
            this.iSfromCheckList = iSfromChklist;
            InitializeComponent();
        }
        public frmSelectWFStages(ref Tools roTools, int iWFTID, string rsStageName, int riStageMode, int riApply, ref DataSet roDsStages, int iSfromChklist, bool bUpdateChklWFPrimaryRule)
        {
            oTools = roTools;
            this.oDsSelectedStages = roDsStages;
            iWFTeamId = iWFTID;
            this.sStageName = rsStageName;
            iStageMode = riStageMode;
            iApplyOnSending = riApply;
            this.iSfromCheckList = iSfromChklist;
            this.bPrimaryRuleWFUpdate = bUpdateChklWFPrimaryRule;
            InitializeComponent();
        }
        /// <summary>
        /// This is the only overload that sets a destination stage. FillDetails applies it only
        /// when iSfromChklist is 1 and the id is above 0.
        /// </summary>
        public frmSelectWFStages(ref Tools roTools, int iWFTID, string rsStageName, int rsDestination_StageID, string rsDestinationStageName, int riStageMode, int riApply, ref DataSet roDsStages, int iSfromChklist,bool bUpdateChklWFPrimaryRule)
        {
            oTools = roTools;
            this.oDsSelectedStages = roDsStages;
            iWFTeamId = iWFTID;
            this.sStageName = rsStageName;
            this.sDestinationStageName = rsDestinationStageName;
            this.iDestinationStageId = rsDestination_StageID;
            iStageMode = riStageMode;
            iApplyOnSending = riApply;
            this.iSfromCheckList = iSfromChklist;
            this.bPrimaryRuleWFUpdate = bUpdateChklWFPrimaryRule;
            InitializeComponent();
        }
		/// <summary>
		/// MultiSelect is switched off before FillDetails selects the preselected row, so a
		/// primary-rule update starts with a single selection. Any exception here is shown to the
		/// user and then logged, and a failure of the logging itself is swallowed.
		/// </summary>
		private void frmSelectWFStages_Load(object sender, System.EventArgs e)
		{
			try
			{
                if (bPrimaryRuleWFUpdate)
                  this.gridView1.OptionsSelection.MultiSelect = false;
				FillDetails();
                if (iSfromCheckList == 1)
                {
                    gcApplyOnRouting.Visible = false;
                    gdMode.Visible = false;
                }
				CWEIManager oCWEIManager = null;
				object o = null;

				oCWEIManager = new CWEIManager(ref oTools);
				o = this;
				string sMessage = string.Empty;
				// Initialise receives the executing module's name, this form's name and the form
				// itself. A return value of 1 triggers nothing further here.
				if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref o, ref sMessage) == 1)
				{
					
				}
			}
			catch(System.Exception oException)
			{
				System.Windows.Forms.MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				try
				{
					oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "Workflow");
				}
				catch{}
			}
		}

		/// <summary>
		/// Loads the stages with two queries, binds the grid, applies the caller's stage, mode,
		/// routing and destination values to the matching rows, selects the matching row and
		/// prepares the empty result table. Errors are only logged. If GetData returns -1 or an
		/// exception is thrown, oDsSelectedStages can be left with no table, and GetSelectedStage
		/// then returns -1.
		/// </summary>
		private void FillDetails()
		{
			string[] sSQL = new string[2];
			int iRetValue = -1;

			string sCondition = string.Empty;
            DataTable dtEntry = new DataTable();
            string sTeamCond = string.Empty;
            DataRow[] dr = null;
			try
			{
                // Every query already excludes team 1, so the extra filter is added only for ids
                // from 2 up; for example, iWFTeamId 7 appends " and T.WF_TEAM_ID=7".
                if (iWFTeamId > 1)
                {
                    sTeamCond = " and T.WF_TEAM_ID="+iWFTeamId.ToString();
                }
				oDsSelectedStages = new DataSet();
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				// The first query returns stages of teams whose STATUS is not 2 and that are
				// linked to module 1, one row per team-stage pair. Each row carries the defaults
				// Exit, 0, -1 and 'Any', plus an ID numbered by ROW_NUMBER in team order. That ID
				// becomes the table key and the value used to find grid rows.
				sSQL[0] = "*, SELECT  ROW_NUMBER() OVER (ORDER BY T.WF_TEAM_ID) AS ID,  T.WF_TEAM_ID,WF_TEAM_NAME,TS.STAGE_ID,STAGE_NAME,'Exit' AS WF_STAGE_MODE, 0 AS APPLY_ONLY_WHILE_ROUTING,-1 AS Destination_Stage_Id,'Any' AS Destination_Stage_Name  FROM WF_TEAM_MST T  INNER JOIN WF_TEAM_STAGE_DET TS ON T.WF_TEAM_ID=TS.WF_TEAM_ID  INNER JOIN WF_MODULE_MANGER WMM ON WMM.WF_TEAM_ID=T.WF_TEAM_ID  WHERE T.STATUS<>2 AND WMM.MODULE_ID=1 and T.WF_TEAM_ID<>1  "+sTeamCond;

                // The second query has the same columns but no module join. The checklist path
                // leaves it unfiltered by team, so all teams' stages (except team 1 and status 2)
                // are available; other callers get the same team filter as the first query.
                if (iSfromCheckList == 1)
                {
                    sSQL[1] = "*,select  ROW_NUMBER() OVER (ORDER BY T.WF_TEAM_ID) AS ID, T.WF_TEAM_ID,WF_TEAM_NAME,TS.STAGE_ID,STAGE_NAME,'Exit' AS WF_STAGE_MODE, 0 AS APPLY_ONLY_WHILE_ROUTING,-1 AS Destination_Stage_Id,'Any' AS Destination_Stage_Name  from WF_TEAM_MST T INNER JOIN WF_TEAM_STAGE_DET TS ON T.WF_TEAM_ID=TS.WF_TEAM_ID WHERE T.STATUS<>2  and T.WF_TEAM_ID<>1  ";
                }
                else
                    sSQL[1] = "*,select  ROW_NUMBER() OVER (ORDER BY T.WF_TEAM_ID) AS ID, T.WF_TEAM_ID,WF_TEAM_NAME,TS.STAGE_ID,STAGE_NAME,'Exit' AS WF_STAGE_MODE, 0 AS APPLY_ONLY_WHILE_ROUTING,-1 AS Destination_Stage_Id,'Any' AS Destination_Stage_Name  from WF_TEAM_MST T INNER JOIN WF_TEAM_STAGE_DET TS ON T.WF_TEAM_ID=TS.WF_TEAM_ID WHERE T.STATUS<>2  and T.WF_TEAM_ID<>1  "+sTeamCond;
               
                // The code below treats Tables[0] as the module query's result and Tables[1] as
                // the other query's result. A return of -1 skips everything, and oDsSelectedStages
                // is then left without a table.
                iRetValue = oTools.GetData(oTools.Native, sSQL, ref oDsStages, ref sCondition);
				if(iRetValue != -1)
				{
                    if (oDsStages != null && oDsStages.Tables.Count > 1)
                        odtWfStages = oDsStages.Tables[1].Copy();
                    DataRow[] dr1 = null;
					if (oDsStages != null && oDsStages.Tables.Count > 0)
					{
                        // The checklist path works only on Tables[1], and only when that table has
                        // rows; otherwise the grid stays unbound.
                        if (iSfromCheckList == 1)
                        {
                            if (oDsStages.Tables.Count > 1 && oDsStages.Tables[1].Rows.Count > 0)
                            {
                                if (sStageName != null && sStageName.Trim().Length > 0 && iWFTeamId > 0)
                                {
                                    // dr1 holds the rows to pre-edit; for stage 'Review' and team
                                    // 5 the filter is STAGE_NAME='Review' AND WF_TEAM_ID=5. dr
                                    // then looks for the destination stage by name within the same
                                    // team.
                                    dr1 = oDsStages.Tables[1].Select("STAGE_NAME='" + oTools.CompileSQL(sStageName) + "' AND WF_TEAM_ID =" + iWFTeamId.ToString());
                                    if (iDestinationStageId > 0)
                                        dr = oDsStages.Tables[1].Select("WF_TEAM_ID=" + iWFTeamId.ToString() + " AND STAGE_NAME='" + sDestinationStageName.Replace("'", "''") + "'");

                                    if (iDestinationStageId != -1 && sDestinationStageName != null)
                                    {
                                        if (dr1.Length != 0)
                                        {
                                            if (iDestinationStageId > 0)
                                            {
                                            
                                                // The destination is written into the first matched
                                                // row only if that stage exists in the team.
                                                // AcceptChanges then makes the write part of the
                                                // unchanged baseline.
                                                if (dr != null && dr.Length != 0)
                                                {
                                                    dr1[0]["Destination_Stage_Id"] = iDestinationStageId;
                                                    dr1[0]["Destination_Stage_Name"] = sDestinationStageName;
                                                }
                                                oDsStages.AcceptChanges();

                                            }
                                        
                                        }
                                    }
                                }
                                else if (sStageName != null && sStageName.Trim().Length > 0 && iWFTeamId <= 0)
                                {
                                    dr1 = oDsStages.Tables[1].Select("STAGE_NAME='" + oTools.CompileSQL(sStageName) + "'");
                                }
                                // ID is made the primary key before binding; gcID displays it, and
                                // the preselection finds rows by its display text.
                                oDsStages.Tables[1].PrimaryKey = new DataColumn[] { oDsStages.Tables[1].Columns["ID"] };
                                this.gcAvailableStages.DataSource = oDsStages.Tables[1].DefaultView;
                                // Preselects the row for the caller's stage, narrowed to the
                                // caller's destination name when one was given. If that
                                // destination was not found in the team, the row still holds 'Any'
                                // and nothing is preselected.
                                if (sDestinationStageName != "")
                                    dr = oDsStages.Tables[1].Select("WF_TEAM_ID=" + iWFTeamId.ToString() + " AND STAGE_NAME='" + sStageName.Replace("'", "''") + "' AND DESTINATION_STAGE_NAME='" + sDestinationStageName.Replace("'", "''") + "'");
                                else
                                    dr = oDsStages.Tables[1].Select("WF_TEAM_ID=" + iWFTeamId.ToString() + " AND STAGE_NAME='" + sStageName.Replace("'", "''") + "'");
                                if (dr.Length != 0)
                                {
                                    // LocateByDisplayText searches the ID column, starting from
                                    // row handle 0, for the text of the matched ID.
                                    int iRow = gridView1.LocateByDisplayText(0, gcID, dr[0]["ID"].ToString());
                                    gridView1.FocusedRowHandle = iRow;
                                    gridView1.SelectRow(iRow);
                                }
                                // Fills the destination combo for the caller's team; with a team
                                // id of 0 or below, only 'Any' is offered.
                                FillDestinationStage(iWFTeamId);
                            }
                        }
                        else
                        {
                            // Other callers use the module query's table and fall back to
                            // Tables[1] only when Tables[0] has no rows.
                            if (oDsStages.Tables[0].Rows.Count > 0)
                            {
                                if (sStageName != null && sStageName.Trim().Length > 0 && iWFTeamId > 0)
                                {
                                    dr1 = oDsStages.Tables[0].Select("STAGE_NAME='" + oTools.CompileSQL(sStageName) + "' AND WF_TEAM_ID =" + iWFTeamId.ToString());
                                }
                                else if (sStageName != null && sStageName.Trim().Length > 0 && iWFTeamId <= 0)
                                {
                                    dr1 = oDsStages.Tables[0].Select("STAGE_NAME='" + oTools.CompileSQL(sStageName) + "'");
                                }
                                oDsStages.Tables[0].PrimaryKey = new DataColumn[] { oDsStages.Tables[0].Columns["ID"] };
                                this.gcAvailableStages.DataSource = oDsStages.Tables[0].DefaultView;
                                
                            }
                            else if (oDsStages.Tables.Count > 1 && oDsStages.Tables[1].Rows.Count > 0)
                            {
                                if (sStageName.Trim().Length > 0 && iWFTeamId > 0)
                                {
                                    dr1 = oDsStages.Tables[1].Select("STAGE_NAME='" + oTools.CompileSQL(sStageName) + "' AND WF_TEAM_ID =" + iWFTeamId.ToString());
                                }
                                else if (sStageName.Trim().Length > 0 && iWFTeamId <= 0)
                                {
                                    dr1 = oDsStages.Tables[1].Select("STAGE_NAME='" + oTools.CompileSQL(sStageName) + "'");
                                }


                                oDsStages.Tables[1].PrimaryKey = new DataColumn[] { oDsStages.Tables[1].Columns["ID"] };
                                this.gcAvailableStages.DataSource = oDsStages.Tables[1].DefaultView;
                            }
                        }
						// Applies the caller's mode and routing flag to every matched row. For
						// example, iStageMode 0 with iApplyOnSending 1 turns each matched row into
						// Entry with APPLY_ONLY_WHILE_ROUTING 1.
						if(dr1 != null && dr1.Length != 0)
						{
							for(int i=0; i<dr1.Length; i++)
							{
                                if (iStageMode == 0)
                                {
                                    dr1[i]["WF_STAGE_MODE"] = "Entry";
                                }
								dr1[i]["APPLY_ONLY_WHILE_ROUTING"] = iApplyOnSending;
							}
                            int iRow =0;
                            // Non-checklist callers get the first matched row selected here; the
                            // checklist path made its own selection above. Only an ID above 0
                            // together with a non-blank stage name leads to selection, and
                            // ClearSelection runs first so that only this row ends up selected.
                            if (iSfromCheckList != 1)
                            {
                                iRow = oTools.ConvertToInt(dr1[0]["ID"].ToString());
                                if (iRow > 0 && sStageName.Trim().Length > 0)
                                {
                                    DevExpress.XtraGrid.Views.Base.ColumnView view = gridView1;
                                    view.ClearSelection();

                                    DevExpress.XtraGrid.Columns.GridColumn wfId = view.Columns["ID"];

                                    if (wfId != null)
                                    {
                                        int wfr = view.LocateByDisplayText(0, wfId, iRow.ToString());
                                        if (wfr != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                                        {
                                            view.FocusedRowHandle = wfr;
                                            view.FocusedColumn = wfId;
                                            view.SelectRow(wfr);
                                        }
                                    }
                                }
                            }
						}
						// AcceptChanges makes the pre-edited values the baseline. The result table
						// then gets Tables[0]'s columns with no rows, and GetSelectedStage
						// requires it as oDsSelectedStages.Tables[0]. Both queries list the same
						// columns, so rows shown from Tables[1] also import into it.
						oDsStages.AcceptChanges();
                        dtEntry = oDsStages.Tables[0].Clone();
						oDsSelectedStages.Tables.Add(dtEntry);
						
					}
				}
			}
			catch(System.Exception oException)
			{
				try
				{
					oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "Workflow");

				}
				catch{}

			}
			finally
			{
				// Restores the cursor whether loading succeeded or not.
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				sSQL = null;
                dtEntry = null;
				
				
			}
		}

		/// <summary>
		/// Rebuilds oDsSelectedStages.Tables[0] from the grid's current selection. Returns 1 when
		/// the view reports any selected handle, 0 when it reports none, and -1 when an exception
		/// is caught, for example when FillDetails never added the result table.
		/// </summary>
		private int GetSelectedStage()
		{
			int iRetValue = 0;
			int iRow = gridView1.FocusedRowHandle;
            DataRow dtr = null;
            int[] selection = null;            

			try
			{
                // Commits a cell that is still being edited (mode, routing flag or destination) so
                // that the copied rows carry its value.
                this.gcAvailableStages.MainView.PostEditor();
				oDsStages.AcceptChanges();

                // Cleared first so that repeated OK attempts do not accumulate duplicate rows.
                oDsSelectedStages.Tables[0].Clear();
                selection = (this.gcAvailableStages.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                if (selection.Length > 0)
                {
                    DataRow[] dr = new DataRow[selection.Length];
                    for (int i = 0; i < selection.Length; i++)
                    {
                        // Negative handles are group rows (the view has GroupCount 1) and have no
                        // data row, so they are skipped. A selection made only of group rows still
                        // returns 1, with an empty result table.
                        if (selection[i] < 0)
                            continue;
                        // Only dr[0] is used, as a scratch slot for each row in turn. ImportRow
                        // copies the row's values and row state into the result table.
                        dr[0] = (this.gcAvailableStages.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selection[i]);
                        if (dr[0] != null)
                        {
                            oDsSelectedStages.Tables[0].ImportRow(dr[0]);
                        }
                    }
                    iRetValue = 1;
                    
                }
                else
                {
                    iRetValue = 0;
                }
               
			}
			catch(System.Exception oException)
			{
				try
				{
					oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "Workflow");
				}
				catch{}

				iRetValue = -1;

			}
			finally
			{
                dtr = null;
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}

			return iRetValue;
		}
		
		/// <summary>
		/// Swaps in an empty DataSet so that a caller reading oDsSelectedStages after Cancel finds
		/// no tables. Hide is used rather than Close, so the form and its fields stay readable.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				oDsSelectedStages = new DataSet();
				this.DialogResult = DialogResult.Cancel;
				this.Hide();
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);

				this.oTools.ErrorLog(ex.ToString(),ex.ToString(), "btnCancel_Click", "frmSelectWFStages","Workflow");
			}
		}
		
		/// <summary>
		/// The dialog closes only when GetSelectedStage returns 1; on 0 or -1 it stays open without
		/// a message.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(GetSelectedStage() == 1)
				{
					// Marks the imported rows unchanged before the caller reads them.
					oDsSelectedStages.AcceptChanges();
					this.DialogResult = DialogResult.OK;
					this.Hide();
				}
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);

				this.oTools.ErrorLog(ex.ToString(),ex.ToString(), "btnOK_Click", "frmSelectWFStages","Workflow");
			}
		}
		
		
		/// <summary>
		/// Double-clicking anywhere on the grid acts like OK, using whatever rows are selected at
		/// that moment.
		/// </summary>
		private void gcAvailableStages_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				if(GetSelectedStage() == 1)
				{
					oDsSelectedStages.AcceptChanges();
					this.DialogResult = DialogResult.OK;
					this.Hide();
				}
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);

				this.oTools.ErrorLog(ex.ToString(),ex.ToString(), "btnOK_Click", "frmSelectWFStages","Workflow");
			}
		}

		/// <summary>
		/// Acts only when a routing check box becomes checked; unchecking does nothing. Every row
		/// of oDsStages.Tables[0] holding 1 is reset to 0 and the changes are accepted, and
		/// RefreshData in finally redraws the grid even after an error.
		/// </summary>
		private void rICEApplyOnRouting_CheckStateChanged(object sender, System.EventArgs e)
		{
			DataRow[] drTemp = null;
			try
			{
				DevExpress.XtraEditors.CheckEdit ceState = (DevExpress.XtraEditors.CheckEdit)sender;
				if (ceState.Checked == false)
					return;
				
                drTemp = oDsStages.Tables[0].Select("APPLY_ONLY_WHILE_ROUTING = 1");

				if (drTemp != null && drTemp.Length > 0)
				{
					for (int i = 0; i < drTemp.Length; i++)
					{
						drTemp[i]["APPLY_ONLY_WHILE_ROUTING"] = "0";
					}
				}
				oDsStages.AcceptChanges();
			}
			catch (System.Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message, "rICEApplyOnRouting_CheckStateChanged", this.Name, "Workflow");
				}
				catch{}
			}
			finally
			{
				gridView1.RefreshData();
				drTemp = null;
			}
		}

        /// <summary>
        /// Ctrl+A is marked handled; every other key passes through untouched.
        /// </summary>
        private void gcAvailableStages_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.A && (e.Control))
                {
                    e.Handled = true;
                }
            }
            catch
            { }

           
        }

        /// <summary>
        /// Attaches the destination image combo to the Destination_Stage_Name column whenever that
        /// column gains focus; errors are ignored.
        /// </summary>
        private void gridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            try
            {
                if (e.FocusedColumn == gcDestination)
                    this.gridView1.Columns["Destination_Stage_Name"].ColumnEdit = this.rpiCmbDestSage;
                
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Stores the chosen destination in the first selected row. The row's WF_TEAM_ID and the
        /// chosen name are looked up in odtWfStages; for example, team 5 and 'Approval' stores that
        /// stage's stage_id. 'Any' (unless the team has a stage named Any) or a name with no match
        /// stores -1. The name is then written, the open editor's text is synced, and the grid is
        /// rebound to the row's table. All exceptions are silently dropped.
        /// </summary>
        private void rpiCmbDestSage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.gridView1.PostEditor();
                int[] iArrSelectedIndices = new int[100];
               
                int iSelectedRow = -1;
                DevExpress.XtraEditors.ComboBoxEdit eCmbEdit = (DevExpress.XtraEditors.ComboBoxEdit)sender;
                iArrSelectedIndices = (this.gcAvailableStages.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                if (iArrSelectedIndices.Length != 0)
                {
                    DevExpress.XtraEditors.ImageComboBoxEdit imgCmbEdit = (DevExpress.XtraEditors.ImageComboBoxEdit)sender;
                    object objDestinationStage = imgCmbEdit.EditValue;

                    DataRow[] drr = new DataRow[iArrSelectedIndices.Length];
                    drr[0] = (this.gcAvailableStages.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(iArrSelectedIndices[0]);
                    if (drr[0] != null)
                    {
                        int.TryParse(drr[0]["WF_TEAM_ID"].ToString(), out iSelectedRow);
                    }
                    DataRow[] drr1 = odtWfStages.Select("WF_TEAM_ID=" + iSelectedRow.ToString()+" and stage_name='" + objDestinationStage.ToString().Replace("'", "''") + "'");
                    if (drr1.Length != 0)
                      drr[0]["Destination_Stage_id"] = drr1[0]["stage_id"].ToString();
                    else
                      drr[0]["Destination_Stage_id"] = -1;
                    drr[0]["Destination_Stage_Name"] = objDestinationStage.ToString();
                    ((System.Windows.Forms.Control)this.gridView1.ActiveEditor).Text = drr[0]["Destination_Stage_Name"].ToString(); 
                    this.gcAvailableStages.DataSource = drr[0].Table.DefaultView;

                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Whenever focus moves, the destination combo is refilled with the stages of the first
        /// selected row's team and attached to the destination column. With no selection the combo
        /// keeps its previous items. A null row or an unparseable team id leaves only 'Any'.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            
            try
            {
                int[] iArrSelectedIndices = new int[100];
                DataRow[] drr;
                int iSelectedRow = -1;
                string sStageNames = string.Empty;
                string sStageIds = string.Empty;
                

                iArrSelectedIndices = (this.gcAvailableStages.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                if (iArrSelectedIndices.Length != 0)
                {
                    drr = new DataRow[iArrSelectedIndices.Length];
                    drr[0] = (this.gcAvailableStages.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(iArrSelectedIndices[0]);
                    if (drr[0] != null)
                    {
                        int.TryParse(drr[0]["WF_TEAM_ID"].ToString(), out iSelectedRow);
                    }
                    FillDestinationStage(iSelectedRow);
                 }
                this.gridView1.Columns["Destination_Stage_Name"].ColumnEdit = this.rpiCmbDestSage;
                    
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the destination items: 'Any' always comes first, followed by each stage of the
        /// given team from odtWfStages in table order. For a team id of 0 or below, or a team with
        /// no stages, only 'Any' remains; in the second case CopyToDataTable throws on the empty
        /// result and the catch swallows it.
        /// </summary>
        private void FillDestinationStage(int iWfTeamId)
        {
            string sStageName = string.Empty;
            string sStageId = string.Empty;
            try
            {
                this.rpiCmbDestSage.Items.Clear();
                this.rpiCmbDestSage.Items.Add((object)new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Any", (object)"Any"));

                if (iWfTeamId > 0)
                {
                    DataTable dt1 = odtWfStages.Select("WF_TEAM_ID=" + iWfTeamId.ToString()).CopyToDataTable<DataRow>();
                    if (dt1.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            sStageName = dt1.Rows[i]["STAGE_NAME"].ToString();
                            sStageId = dt1.Rows[i]["STAGE_ID"].ToString();
                            // Every stage entry carries its stage name as the value. The
                            // destination id is resolved by stage name in
                            // rpiCmbDestSage_SelectedIndexChanged, not taken from the item.
                            this.rpiCmbDestSage.Items.Add((object)new DevExpress.XtraEditors.Controls.ImageComboBoxItem(sStageName, (object)sStageName));
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
           
        }

        /// <summary>
        /// Records each press: oMEA always, and downHitInfo only for a left-button press on a data
        /// row (handle 0 or above). Any pressed modifier key leaves downHitInfo null. Errors are
        /// logged.
        /// </summary>
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
           
            try
            {
                oMEA = e;
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                downHitInfo = null;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView1.CalcHitInfo(new Point(e.X, e.Y));

                if (Control.ModifierKeys != Keys.None)
                    return;

                if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
                    downHitInfo = hitInfo;
            }
            catch (System.Exception oException)
            {
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, " grdviewDoc_MouseDown", this.Text, "Document");
                }
                catch { }
            }
            
        }

		/// <summary>
		/// Disposes the designer components, then the base form.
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
		/// Designer layout: the grid has GroupCount 1 and is sorted ascending by team name,
		/// multi-select is on by default, and stage name and ID cells are read-only. The routing
		/// check editor maps checked and unchecked to 1 and 0. Sizes, texts and the mode combo's
		/// two items come from resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectWFStages));
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gcAvailableStages = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gclStageName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gdMode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiCmb = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.gcApplyOnRouting = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rICEApplyOnRouting = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gclWFTId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gclTeamName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcDestination = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiCmbDestSage = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.rpicmbDest_Stage = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			((System.ComponentModel.ISupportInitialize)(this.gcAvailableStages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiCmb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rICEApplyOnRouting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiCmbDestSage)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rpicmbDest_Stage)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gcAvailableStages
			// 
			resources.ApplyResources(this.gcAvailableStages, "gcAvailableStages");
			gridLevelNode1.RelationName = "Level1";
			this.gcAvailableStages.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
			this.gcAvailableStages.MainView = this.gridView1;
			this.gcAvailableStages.Name = "gcAvailableStages";
			this.gcAvailableStages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiCmb,
            this.rICEApplyOnRouting,
            this.rpiCmbDestSage});
			this.gcAvailableStages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			this.gcAvailableStages.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcAvailableStages_KeyDown);
			this.gcAvailableStages.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gcAvailableStages_MouseDoubleClick);
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gclStageName,
            this.gdMode,
            this.gcApplyOnRouting,
            this.gclWFTId,
            this.gclTeamName,
            this.gcID,
            this.gcDestination});
			this.gridView1.GridControl = this.gcAvailableStages;
			this.gridView1.GroupCount = 1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsSelection.MultiSelect = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gclTeamName, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
			this.gridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridView1_FocusedColumnChanged);
			this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
			// 
			// gclStageName
			// 
			resources.ApplyResources(this.gclStageName, "gclStageName");
			this.gclStageName.FieldName = "STAGE_NAME";
			this.gclStageName.Name = "gclStageName";
			this.gclStageName.OptionsColumn.AllowEdit = false;
			this.gclStageName.OptionsColumn.AllowMove = false;
			// 
			// gdMode
			// 
			resources.ApplyResources(this.gdMode, "gdMode");
			this.gdMode.ColumnEdit = this.rpiCmb;
			this.gdMode.FieldName = "WF_STAGE_MODE";
			this.gdMode.Name = "gdMode";
			this.gdMode.OptionsColumn.AllowMove = false;
			// 
			// rpiCmb
			// 
			resources.ApplyResources(this.rpiCmb, "rpiCmb");
			this.rpiCmb.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiCmb.Buttons"))))});
			this.rpiCmb.Items.AddRange(new object[] {
            resources.GetString("rpiCmb.Items"),
            resources.GetString("rpiCmb.Items1")});
			this.rpiCmb.Name = "rpiCmb";
			this.rpiCmb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// gcApplyOnRouting
			// 
			resources.ApplyResources(this.gcApplyOnRouting, "gcApplyOnRouting");
			this.gcApplyOnRouting.ColumnEdit = this.rICEApplyOnRouting;
			this.gcApplyOnRouting.FieldName = "APPLY_ONLY_WHILE_ROUTING";
			this.gcApplyOnRouting.Name = "gcApplyOnRouting";
			this.gcApplyOnRouting.OptionsColumn.AllowMove = false;
			// 
			// rICEApplyOnRouting
			// 
			resources.ApplyResources(this.rICEApplyOnRouting, "rICEApplyOnRouting");
			this.rICEApplyOnRouting.Name = "rICEApplyOnRouting";
			this.rICEApplyOnRouting.ValueChecked = 1;
			this.rICEApplyOnRouting.ValueUnchecked = 0;
			this.rICEApplyOnRouting.CheckStateChanged += new System.EventHandler(this.rICEApplyOnRouting_CheckStateChanged);
			// 
			// gclWFTId
			// 
			resources.ApplyResources(this.gclWFTId, "gclWFTId");
			this.gclWFTId.FieldName = "WF_TEAM_ID";
			this.gclWFTId.Name = "gclWFTId";
			// 
			// gclTeamName
			// 
			resources.ApplyResources(this.gclTeamName, "gclTeamName");
			this.gclTeamName.FieldName = "WF_TEAM_NAME";
			this.gclTeamName.Name = "gclTeamName";
			// 
			// gcID
			// 
			resources.ApplyResources(this.gcID, "gcID");
			this.gcID.FieldName = "ID";
			this.gcID.Name = "gcID";
			this.gcID.OptionsColumn.AllowEdit = false;
			this.gcID.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gcDestination
			// 
			resources.ApplyResources(this.gcDestination, "gcDestination");
			this.gcDestination.FieldName = "Destination_Stage_Name";
			this.gcDestination.Name = "gcDestination";
			// 
			// rpiCmbDestSage
			// 
			resources.ApplyResources(this.rpiCmbDestSage, "rpiCmbDestSage");
			this.rpiCmbDestSage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiCmbDestSage.Buttons"))))});
			this.rpiCmbDestSage.Name = "rpiCmbDestSage";
			this.rpiCmbDestSage.SelectedIndexChanged += new System.EventHandler(this.rpiCmbDestSage_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.gcAvailableStages);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// rpicmbDest_Stage
			// 
			resources.ApplyResources(this.rpicmbDest_Stage, "rpicmbDest_Stage");
			this.rpicmbDest_Stage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpicmbDest_Stage.Buttons"))))});
			this.rpicmbDest_Stage.Name = "rpicmbDest_Stage";
			// 
			// frmSelectWFStages
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectWFStages";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmSelectWFStages_Load);
			((System.ComponentModel.ISupportInitialize)(this.gcAvailableStages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiCmb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rICEApplyOnRouting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiCmbDestSage)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rpicmbDest_Stage)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
