#if !NET_ORG_DEFAULT
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Linq;
	using Shared;

	namespace Masters
	{
		/// <summary>
		/// Summary description for frmCheckItemsList.
		/// </summary>
		public partial class frmCheckItemsList : System.Windows.Forms.Form
		{
			private Shared.Tools oTools;
			private WSecurity.Tools oSecurity;
			private WSecurity.CSecurity oNewSecurity;
			#region controls
			private System.Windows.Forms.ToolStrip toolStrip1;
			private System.Windows.Forms.ToolStripButton btnAdd;
			private System.Windows.Forms.ToolStripButton btnProperties;
			private System.Windows.Forms.ToolStripButton btnRemove;
			private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
			private System.Windows.Forms.ToolStripButton btnClose;
			private System.Windows.Forms.ToolStripLabel toolStripLabel1;
			private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
			private System.Windows.Forms.ToolStripComboBox tsbCmbStatus;
			private System.Windows.Forms.ToolStripButton btnSearch;
		
			private DevExpress.XtraTreeList.TreeList xtlCheckListItems;
			private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCheckList;
			private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCHKL_ID;
			private System.Windows.Forms.ToolStripButton tsRefresh;
			private DevExpress.XtraTreeList.Columns.TreeListColumn tlcWeightage;
			private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRecurringType;
			private System.Windows.Forms.ToolStripButton tsbhelp;
			private System.Windows.Forms.ToolStripButton tsbGenerateTemplate;
			private System.Windows.Forms.ToolStripButton tsbImportfromExcel;
			private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rimeChkPoints;
			private DevExpress.XtraGrid.GridControl grdCheckpoints;
			private DevExpress.XtraGrid.Views.Grid.GridView gvCheckPoints;
			private DevExpress.XtraGrid.Columns.GridColumn gcCheckpoint;
			private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rimeChkpnt;
			private DevExpress.XtraGrid.Columns.GridColumn gcCheckPointID;
			private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
			private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
			private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
			private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
			private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
			private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
			private DevExpress.XtraGrid.Views.Grid.GridView gridView23;
			private DevExpress.XtraGrid.Columns.GridColumn gcRemarks;
			private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiMemo;
			#endregion

			DataSet oDsCheckPoints = new DataSet();
			DataSet oDsCheckPointsCopy = new DataSet();
			int iChk_id = -1;
			bool bRight = false;
			bool bOnLoad = true;
			WBizLogics.CChecklist oChklist = new WBizLogics.CChecklist();

			public frmCheckItemsList()
			{
				InitializeComponent();
			}
			public frmCheckItemsList(string sView)
			{
				InitializeComponent();
				if (sView == "Classic") btnClose.Visible = true;
				else btnClose.Visible = false;
			}
			public frmCheckItemsList(string sView,ref Shared.Tools roTools)
			{
				InitializeComponent();
                if (sView == "Classic") btnClose.Visible = true;
                else btnClose.Visible = false;
				this.oTools = roTools;

				this.oSecurity = new WSecurity.Tools(ref roTools);

				oNewSecurity = new WSecurity.CSecurity(ref oTools);
			}

			private Int32 FillCheckPoint(ref string sErr)
			{
				int iRetVal = -1;

				Nucleus_GateWay.Masters.GetMasterDataRequest oGetMasterDataRequest = new Nucleus_GateWay.Masters.GetMasterDataRequest();
				Nucleus_GateWay.Utilities.DataResponse oDataResponse = new Nucleus_GateWay.Utilities.DataResponse();
				string ssErr = string.Empty;
				string strReportPath = string.Empty;
				oGetMasterDataRequest.MasterId = (int)Nucleus_GateWay.Masters.cAPIGateway.MasterNames.CHECK_POINT_MASTER;
				oGetMasterDataRequest.Token = oTools.sToken;

				Nucleus_GateWay.cWebAPI objWebClient = new Nucleus_GateWay.cWebAPI(ref oTools);
				try
				{
					oDataResponse = objWebClient.Post<Nucleus_GateWay.Masters.GetMasterDataRequest, Nucleus_GateWay.Utilities.DataResponse>("Master/GetMasterData", oGetMasterDataRequest);

					if (oDataResponse != null && oDataResponse.ProcessDetails != null && oDataResponse.ProcessDetails.Count > 0 && oDataResponse.ProcessDetails[0].ProcessStatus != 1)
					{
						if (oDataResponse.ProcessDetails[0].ErrorDetails != null && oDataResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oDataResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
						{
							sErr = oDataResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
							throw new Exception(oDataResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
						}
					}
					else if (oDataResponse != null && oDataResponse.ProcessDetails != null && oDataResponse.ProcessDetails.Count > 0 && oDataResponse.ProcessDetails[0].ProcessStatus == 1)
					{
						oDsCheckPoints = objWebClient.ConvertDataListToDataSet(oDataResponse.DataList);

						if (oDsCheckPoints == null || oDsCheckPoints.Tables.Count == 0)
							goto ret;

						if (oDsCheckPoints == null || oDsCheckPoints != null && oDsCheckPoints.Tables.Count > 0 && !(oDsCheckPoints.Tables[0].Columns.Count > 0))
						{
							string[] sSQL = new string[1];
							sSQL[0] = "*,select * from CHECK_POINT_MASTER";
							iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsCheckPoints, ref sErr);
							if (iRetVal != 1) throw new Exception(sErr);
							oDsCheckPoints.Tables[0].TableName = "CHECK_POINT_MASTER";
						}

						oDsCheckPoints.Tables[0].PrimaryKey = new DataColumn[] { oDsCheckPoints.Tables[0].Columns["CHECK_POINT_ID"] };

						oDsCheckPoints.Tables[0].AcceptChanges();
						grdCheckpoints.DataSource = null;
						grdCheckpoints.DataSource = oDsCheckPoints.Tables[0].DefaultView;
					}
				}
				catch (Exception excep)
				{
					iRetVal = -1;
					try
					{
						oTools.ErrorLog(excep.ToString(), excep.Message, "FillCheckPoint", this.Name, "Masters");
					}
					catch
					{
					}

					goto ret;
				}
				iRetVal = 1;
			ret:
				return iRetVal;
			}

			private Int32 FillChecks(ref string sFillErr)
			{
				int iRetVal = -1;
				string[] sSQL = new string[1];
				int iErr = -1;
				string sErr = string.Empty;

				try
				{
					//Check point description is fetched from CHKL_ITEMS_MASTER
					sSQL[0] = "*,SELECT DESCR, CHK_PNT_ID,WEIGHTAGE,RECURRING_TYPE,CASE RECURRING_TYPE WHEN 0 THEN 'Recurring' ELSE 'Non Recurring' END"
						+ " AS RECURRING_TYPE_DESCR,CHKL_PNT_REFERENCE FROM  CHKL_ITEMS_MASTER ORDER BY DESCR ";

					iErr = oTools.GetData(oTools.Native, sSQL, ref oDsCheckPoints, ref sErr);
					if (iErr == -1)
					{
						sFillErr = sErr;
						iRetVal = -1;
						goto ret;
					}

					if (oDsCheckPoints == null || oDsCheckPoints.Tables.Count == 0)
						goto ret;


					oDsCheckPoints.Tables[0].PrimaryKey = new DataColumn[] { oDsCheckPoints.Tables[0].Columns["CHK_PNT_ID"] };

					oDsCheckPoints.Tables[0].AcceptChanges();
					grdCheckpoints.DataSource = null;
					grdCheckpoints.DataSource = oDsCheckPoints.Tables[0].DefaultView;
				

					iRetVal = 1;
				}
				catch (Exception excep)
				{
					sFillErr = excep.Message.ToString();

					try
					{
						oTools.ErrorLog(excep.ToString(), excep.Message, "FillChecks", this.Name, "Masters");
					}
					catch
					{
					}
				}
			ret:
				return iRetVal;
			}

			/// <summary>
			/// Check weather the item is linked with check point id or not
			/// </summary>
			/// <param name="iCheckItemID">Check Point ID</param>
			/// <param name="isLinked">flag for link with check point</param>
			/// <param name="rsErr">Error</param>
			/// <returns></returns>
			private Int32 IsLinkedWithCheckID(int iCheckItemID, ref int isLinked, ref string rsErr)
			{
				DataSet dsCheck = new DataSet();
				string[] ssql = new string[1];
				int ierr = -1;
				try
				{
					ssql[0] = "*,SELECT COUNT(*) FROM CHKL_DTL_MSTR WHERE (CHK_DET_ID = " + iCheckItemID + ")";
					ierr = oTools.GetData(oTools.Native, ssql, ref dsCheck, ref rsErr);
					if (ierr < 0)
					{
						throw new Exception(rsErr);
					}

					if (Convert.ToInt32(dsCheck.Tables[0].Rows[0][0].ToString()) > 0)
					{
						isLinked = 1;
					}
				}

				catch (Exception ex)
				{
					rsErr = ex.Message;
					ierr = -1;
					try
					{
						oTools.ErrorLog(ex.ToString(), ex.Message, "IsLinkedWithCheckID", this.Name, "Masters");
					}
					catch
					{
					}
					throw new Exception(ex.Message);
				}

				return ierr;
			}

			private void DeleteCheckListItem()
			{
				Int32 iRetVal = -1;
				string[] sErr = new string[] { "" };
				string[] sSQL = new string[1];
				string strError = string.Empty;
				DataRow[] drrErrors;
				DataRow[] drrCheckPoints = null;
				DataSet oDS = new DataSet();
				Nucleus_GateWay.cWebAPI objWebClient = new Nucleus_GateWay.cWebAPI(ref oTools);
				try
				{
					DevExpress.XtraGrid.Views.Grid.GridView grdView1 = grdCheckpoints.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
					int[] selRows = grdView1.GetSelectedRows();
					if (grdView1.RowCount == 0 || grdView1.SelectedRowsCount == 0)
						return;
					if (MessageBox.Show("Are you sure to remove the checkpoint(s)?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						goto ret;
					Nucleus_GateWay.Masters.MasterDataRequest oMasterDataRequest = new Nucleus_GateWay.Masters.MasterDataRequest();
					Nucleus_GateWay.Masters.MasterDataResponse oMasterDataResponse = new Nucleus_GateWay.Masters.MasterDataResponse();
					string ssErr = string.Empty;
					string strReportPath = string.Empty;
					oMasterDataRequest.MasterId = (int)Nucleus_GateWay.Masters.cAPIGateway.MasterNames.CHECK_POINT_MASTER;
					oMasterDataRequest.Token = oTools.sToken;
					oMasterDataRequest.Operation = (int)Nucleus_GateWay.Masters.cAPIGateway.DBOperation.Delete;
					oMasterDataRequest.InputMasterData = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>();
					if (oDsCheckPoints.Tables[0].Columns.Contains("PROCESS_ID"))
						oDsCheckPoints.Tables[0].Columns.Remove("PROCESS_ID");
					if (!oDsCheckPoints.Tables[0].Columns.Contains("PROCESS_ID"))
						oDsCheckPoints.Tables[0].Columns.Add("PROCESS_ID", typeof(System.Int32));

				
					System.Collections.Generic.Dictionary<string, object> Dictonary = new System.Collections.Generic.Dictionary<string, object>();
					System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> oListOfDictonary = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>();
					DataRow[] drrSelectedRows = null;
					DataRow[] DrSelected;
					for (int CheckPont = selRows.Length - 1; CheckPont >= 0; CheckPont--)
					{
						if (selRows[CheckPont] < 0)
							continue;

						drrCheckPoints = null;
						drrCheckPoints = new DataRow[selRows.Length];
						drrCheckPoints[CheckPont] = (grdCheckpoints.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selRows[CheckPont]);

						if (drrCheckPoints.Length <= 0) continue;

						drrSelectedRows = null;

						drrSelectedRows = oDsCheckPoints.Tables[0].Select("CHECK_POINT_ID = " + drrCheckPoints[CheckPont]["CHECK_POINT_ID"]);
						if (drrSelectedRows != null && drrSelectedRows.Length > 0)
							drrSelectedRows[0]["PROCESS_ID"] = CheckPont + 1;

						Dictonary = new System.Collections.Generic.Dictionary<string, object>();
						Dictonary.Add("PROCESS_ID", CheckPont + 1);
						Dictonary.Add("CHECK_POINT_ID", drrCheckPoints[CheckPont]["CHECK_POINT_ID"]);
						oListOfDictonary.Add(Dictonary);

					}

					oMasterDataRequest.InputMasterData.Add(oListOfDictonary);

					oMasterDataResponse = objWebClient.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", oMasterDataRequest);

					if (oMasterDataResponse != null && oMasterDataResponse.Token.ToString().Length == 0)
					{
						
						string newToken = string.Empty;
						if (oTools.Relogin(ref newToken) == 1)
						{
							oMasterDataRequest.Token = oTools.sToken;
							
							oMasterDataResponse = objWebClient.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", oMasterDataRequest);
						}
					}

					if (oMasterDataResponse != null && oMasterDataResponse.ProcessDetails != null && oMasterDataResponse.ProcessDetails.Count > 0)
					{
						System.Collections.Generic.List<Nucleus_GateWay.Utilities.ProcessDetail> Results = oMasterDataResponse.ProcessDetails.Where(x => x.ProcessStatus != (int)Nucleus_GateWay.Process_Status.Success).ToList();
						if (oMasterDataResponse.ProcessDetails[0].ErrorDetails != null && oMasterDataResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oMasterDataResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
						{
							sErr[0] = oMasterDataResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
							if (oMasterDataResponse.ProcessDetails[0].ErrorDetails.Count == 1 && oMasterDataRequest.InputMasterData[0].Count == oMasterDataResponse.ProcessDetails[0].ErrorDetails.Count)
							{
								MessageBox.Show(sErr[0], oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								return;
							}
							else
							{
								oDS = new DataSet();
								oDS = objWebClient.MapErrors(oMasterDataResponse);
								DataRow[] drrObject = null;
								if(oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0) 
								{ 
									for (int i = 0; i < oDS.Tables[0].Rows.Count; i++)
									{
										drrObject = null;
										drrObject =oDsCheckPoints.Tables[0].Select("PROCESS_ID =" + oTools.ConvertToInt(oDS.Tables[0].Rows[i]["PROCESS_ID"].ToString()));
										if (drrObject != null && drrObject.Length > 0)
											oDS.Tables[0].Rows[i]["OBJECT_NAME"] = drrObject[0]["CHECK_POINT_DESCRIPTION"];

									}
                                    if (oDS.Tables[0].Columns.Contains("ERROR_CODE"))
										oDS.Tables[0].Columns.Remove("ERROR_CODE");
									oDS.Tables["OBJECTS_COMBAINED_ERRORS"].Columns["OBJECT_NAME"].ColumnName = "Object Name";
									oDS.Tables["OBJECTS_COMBAINED_ERRORS"].Columns["ERROR"].ColumnName = "Error";
									Utilities.frmHelpGrid objfrmHelpGrid = new Utilities.frmHelpGrid("Some of the checkpoints are not removed because it is linked with checklist.", oDS);
									objfrmHelpGrid.sCalledFrom = "Checkpoint";
									objfrmHelpGrid.ShowDialog();
								}
							}

						}
						else
						{
							MessageBox.Show("Checkpoint(s) removed successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}

					drrErrors = null;
					for (int CheckPont = selRows.Length - 1; CheckPont >= 0; CheckPont--)
					{
						if (selRows[CheckPont] < 0)
							continue;

						drrCheckPoints = null;
						drrCheckPoints = new DataRow[selRows.Length];
						drrCheckPoints[CheckPont] = (grdCheckpoints.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selRows[CheckPont]);

						if (drrCheckPoints.Length > 0)
						{
							if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
							{
								drrSelectedRows = null;
								drrErrors = null;
								drrSelectedRows = oDsCheckPoints.Tables[0].Select("CHECK_POINT_ID=" + drrCheckPoints[CheckPont]["CHECK_POINT_ID"]);
								if (drrSelectedRows != null && drrSelectedRows.Length > 0)
									drrErrors = oDS.Tables[0].Select("PROCESS_ID =" + drrSelectedRows[0]["PROCESS_ID"]);
								if (drrErrors != null && drrErrors.Length > 0)
								{
									continue;
								}
							}

							oDsCheckPoints.Tables[0].Rows.Remove((grdView1.GetDataRow(selRows[CheckPont])));
						}
					}
					if (oDsCheckPoints.Tables[0].Columns.Contains("PROCESS_ID"))
						oDsCheckPoints.Tables[0].Columns.Remove("PROCESS_ID");
					string strTemp = string.Empty;

				}
				catch (Exception excep)
				{
					sErr[0] = excep.Message;
					iRetVal = -1;
					try
					{
						oTools.ErrorLog(excep.ToString(), excep.Message, "DeleteCheckListItem", this.Name, "Masters");
					}
					catch
					{
					}

					goto ret;
				}
				iRetVal = 1;
			ret:
				if (iRetVal < 0)
				{
					if (sErr[0] != "")
					{
						throw new Exception(sErr[0]);
					}
				}
			}

			private void SearchChecks()
			{
				string[] sSQL = new string[1];
				int iRetVal = -1;
				string sErr = "";
				string strFilter = string.Empty;
				string sCheckPointID = string.Empty;
				string sCheckPointString = string.Empty;
				string strCheckPointString = string.Empty;

				try
				{
					//Search
					if ((tsbCmbLookFor.Text.Trim() != string.Empty) || (tsbCmbLookFor.SelectedIndex != -1))
					{
						if (!tsbCmbLookFor.Text.Equals(""))
						{
							tsbCmbLookFor.Visible = true;
							strFilter = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
							
							if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
							{
								try
								{
                                    DataRow[] drErrors = oDsCheckPoints.Tables[0].Select("CHECK_POINT_DESCRIPTION LIKE '" + WBizLogics.CAccessGateway.CompileSQL(strFilter) + "%'");
									if (drErrors.Length != 0)
									{
										for (int i = 0; i < drErrors.Length; i++)
										{
                                            if (sCheckPointString.Length == 0)
                                                sCheckPointString = drErrors[i]["CHECK_POINT_ID"].ToString();
                                            else
                                                sCheckPointString = sCheckPointString + "," + drErrors[i]["CHECK_POINT_ID"].ToString();
										}
									}
                                    drErrors = null;
                                    drErrors = oDsCheckPoints.Tables[0].Select("CHECK_POINT_ID IN(" + sCheckPointString + ")");
									if (drErrors != null && drErrors.Length != 0)
									{
										for (int i = 0; i < drErrors.Length; i++)
										{
											if (strCheckPointString.Length == 0)
												strCheckPointString = drErrors[i]["CHECK_POINT_ID"].ToString();
											else
												strCheckPointString = strCheckPointString + "," + drErrors[i]["CHECK_POINT_ID"].ToString();
										}
									}
                                    oDsCheckPoints.Tables[0].DefaultView.RowFilter = "CHECK_POINT_ID IN (" + strCheckPointString.ToString() + ")";
								}
								catch
								{
									MessageBox.Show(WMsg.MsgManager.GetMessage("M_2406"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									return;
								}
							
								Search.CommomSearch objCommSearch = new Search.CommomSearch(ref oTools);
								objCommSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.SERVER);
							}
						}
					
					}
					else
					{
						FillCheckPoint(ref sErr);
					}
				}
				catch (Exception excep)
				{
					MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					try
					{
						oTools.ErrorLog(excep.ToString(), excep.Message, "SearchChecks", this.Name, "Masters");
					}
					catch
					{
					}

				}
				Cursor.Current = Cursors.Default;
			}
	
			private void btnAdd_Click(object sender, System.EventArgs e)
			{
				try
				{
					string sSecMessage = string.Empty;
					string sSetName = string.Empty;
					WSecurity.Tools objSecTools = new WSecurity.Tools(ref oTools);
					if (oNewSecurity == null)
						oNewSecurity = new WSecurity.CSecurity(ref oTools);

					bRight = false;
					bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Check_points, (int)NucleusEnumerators.Nu_Check_Points_Object.Check_List_Items, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Rights_Insert, ref sSecMessage);


					if (!bRight)
					{
						if (sSecMessage.Length > 0)
							MessageBox.Show(sSecMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
		

					iChk_id = -1;
					oDsCheckPointsCopy = null;
					oDsCheckPointsCopy = oDsCheckPoints.Copy();
					frmCheckEntry frmEntry = new frmCheckEntry(ref oTools, iChk_id,ref oDsCheckPointsCopy,NumberGenerator.NumberGen.DBOperation.Add);
					frmEntry.StartPosition = FormStartPosition.CenterScreen;
					frmEntry.ShowDialog();
					oDsCheckPoints.Merge(oDsCheckPointsCopy);
					oDsCheckPoints.AcceptChanges();
				}
				catch (Exception excep)
				{
					MessageBox.Show(excep.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					try
					{
						oTools.ErrorLog(excep.ToString(), excep.Message, "btnAdd_Click", this.Name, "Masters");
					}
					catch
					{ }
				}
			}

			private void btnProperties_Click(object sender, System.EventArgs e)
			{
				try
				{
					string sSecMessage = string.Empty;
					string sSetName = string.Empty;
					WSecurity.Tools objSecTools = new WSecurity.Tools(ref oTools);
					if (oNewSecurity == null)
						oNewSecurity = new WSecurity.CSecurity(ref oTools);
					bRight = false;
					bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Check_points, (int)NucleusEnumerators.Nu_Check_Points_Object.Check_List_Items, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Rights_Modify, ref sSecMessage);
					if (!bRight)
					{
						if (sSecMessage.Length > 0)
							MessageBox.Show(sSecMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}

					DevExpress.XtraGrid.Views.Grid.GridView grdView1 = grdCheckpoints.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
					int[] selRows = new int[100];
					selRows = (grdCheckpoints.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
					if (selRows.Length > 1)
					{
						MessageBox.Show("Please select a checkpoint to edit.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					DataRow[] drrCheckPoints = new DataRow[selRows.Length];
					drrCheckPoints[0] = (grdCheckpoints.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selRows[0]);
					iChk_id = Convert.ToInt32(drrCheckPoints[0]["CHECK_POINT_ID"].ToString());
					oDsCheckPointsCopy = null;
					oDsCheckPointsCopy = oDsCheckPoints.Copy();
					frmCheckEntry frmEntry = new frmCheckEntry(ref oTools, iChk_id,ref oDsCheckPointsCopy, NumberGenerator.NumberGen.DBOperation.Modify);
					frmEntry.StartPosition = FormStartPosition.CenterScreen;
					frmEntry.ShowDialog();

					oDsCheckPoints.Merge(oDsCheckPointsCopy);
					oDsCheckPoints.AcceptChanges();
				}
				catch { }
			}
		
			private void frmCheckItemsList_Load(object sender, System.EventArgs e)
			{
				int iRetVal = -1;                
				string sErr = "";

				try
				{
					xtlCheckListItems.OptionsBehavior.Editable = true;
	
					string sLogin = oTools.LoginName;

					iRetVal = FillCheckPoint(ref sErr);
					if (iRetVal < 0)
					{
						throw new Exception(sErr);
					}

					Search.CommomSearch objCommSearch = new Search.CommomSearch(ref oTools);
                    objCommSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.SERVER);
					//load the menu object in combo box
					tsbCmbStatus.Items.Add("Checks" + oTools.GetString(" ", 1000) + "CHKL_ITEMS_MASTER.DESCR");
					tsbCmbStatus.SelectedIndex = tsbCmbStatus.Items.Count > 0 ? 0 : -1;

					Localise();

					Shared.CWEIManager oWEIManager = null;
					object objForms = null;

					oWEIManager = new CWEIManager(ref oTools);
					objForms = this;
					string sMessage = string.Empty;

					if (oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objForms,ref sMessage) == 1)
					{
					}

					gvCheckPoints.OptionsBehavior.Editable = true;
					gcRemarks.OptionsColumn.AllowEdit = true;
					gcRemarks.OptionsColumn.ReadOnly = true;
					rpiMemo.ReadOnly = false;
					gcRemarks.ColumnEdit = rpiMemo;

				}
				catch (Exception excep)
				{
					MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					try
					{
						oTools.ErrorLog(excep.ToString(), excep.Message, "frmCheckItemsList_Load", this.Name, "Masters");
					}
					catch
					{
					}
				}
			}

			private void btnRemove_Click(object sender, System.EventArgs e)
			{
				try
				{
					string sSecMessage = string.Empty;
					string sSetName = string.Empty;
					WSecurity.Tools objSecTools = new WSecurity.Tools(ref oTools);
					if (oNewSecurity == null)
						oNewSecurity = new WSecurity.CSecurity(ref oTools);
					bRight = false;
					bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Check_points, (int)NucleusEnumerators.Nu_Check_Points_Object.Check_List_Items, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Rights_DELETE, ref sSecMessage);
					if (!bRight)
					{
						if (sSecMessage.Length > 0)
							MessageBox.Show(sSecMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}

					DeleteCheckListItem();
				}
				catch (Exception excep)
				{
					MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					try
					{
						oTools.ErrorLog(excep.ToString(), excep.Message, "btnRemove_Click", this.Name, "Masters");
					}
					catch
					{
					}
				}

			}

			private void btnSearch_Click(object sender, System.EventArgs e)
			{
				SearchChecks();
			}

			private void tsRefresh_Click(object sender, System.EventArgs e)
			{
				int iRetVal = -1;
				string sErr = string.Empty;
				tsbCmbLookFor.Text = "";
				try
				{
					iRetVal = FillCheckPoint(ref sErr);
					if (iRetVal < 0)
						throw new Exception(sErr);
				}
				catch (Exception excep)
				{
					MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					try
					{
						oTools.ErrorLog(excep.ToString(), excep.Message, "tsRefresh_Click", this.Name, "Masters");
					}
					catch
					{
					}
				}
			}

			private void tsbCmbLookFor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Return)
				{
					SearchChecks();
				}
			}

			private void btnClose_Click(object sender, System.EventArgs e)
			{
			}

			/// <summary>
			/// To Customize Message
			/// </summary>
			private void Localise()
			{
				Shared.CGuiApi NucleusApi = new Shared.CGuiApi();
				System.Windows.Forms.Form oForm = null;
				string strError = string.Empty;
				try
				{
					oForm = this;
					if (NucleusApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref strError) != 1)
						return;
				}
				catch
				{
				}
			}

			private void tsbhelp_Click(object sender, System.EventArgs e)
			{
				oTools.ShowHelp_Event();
			}

			/// <summary>
			/// For check whether checkpoint exists in the database
			/// </summary>
			/// <param name="sItemDescr">Checkpoint Description</param>
			/// <param name="sReferences">Reference</param>
			/// <returns></returns>
			public bool fn_CheckPointExists(string sItemDescr, string sReferences)
			{
				string[] sSQL = new string[1];
				string sErr = string.Empty;
				DataSet dsTemp = new DataSet();
				bool blnExists = false;
			
				
				try
				{
					sSQL[0] = "*,SELECT COUNT(DESCR) CNT FROM CHKL_ITEMS_MASTER WHERE UPPER(DESCR)= N'" + oTools.CompileSQL(sItemDescr).ToUpper() + "' AND  UPPER(CHKL_PNT_REFERENCE)= N'" + oTools.CompileSQL(sReferences).ToUpper() + "'";
					if (oTools.GetData(oTools.Native, sSQL, ref dsTemp, ref sErr) == 1)
					{
						if(dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
						{
							if(Convert.ToInt32(dsTemp.Tables[0].Rows[0]["CNT"].ToString())>0)
							{
								blnExists = true;
							}
						}
					}

					return blnExists;
				}
				catch (Exception)
				{
					return false;
				}
			}

			//For validating the excel colums
			public bool ValidateColumn(ref DataSet oDsChekColumn)
			{
				try
				{
					if (oDsChekColumn.Tables[0].Columns.Contains("CHECKPOINT DESCRIPTION"))
						oDsChekColumn.Tables[0].Columns["CHECKPOINT DESCRIPTION"].ColumnName= "CHECK_POINT_DESCRIPTION";

					if (oDsChekColumn.Tables[0].Columns.Contains("REFERENCES"))
						oDsChekColumn.Tables[0].Columns["REFERENCES"].ColumnName = "CHECK_POINT_REMARKS";

					return true;
				}
				catch 
				{
					return false;
				}
			}

			private void tsbImportfromExcel_Click(object sender, System.EventArgs e)
			{
				DataSet oDsCheckPointData = new DataSet();
				string[] sSQL;
				string[] sUpdate;
				string sErr = string.Empty;
				bool bFlag = true;
				Nucleus_GateWay.cWebAPI objWebClient = new Nucleus_GateWay.cWebAPI(ref oTools);
				try
				{

					frmCheckPointImportfromExcel frmChkPnt = new frmCheckPointImportfromExcel(ref oTools);
					frmChkPnt.ShowDialog();
					if (frmChkPnt.bCancel) return;
					oDsCheckPointData = frmChkPnt.oDsCheckPointData;

					int iCount = 0;

					if ((oDsCheckPointData != null) && (oDsCheckPointData.Tables.Count > 0) && (oDsCheckPointData.Tables[0].Rows.Count > 0))
					{
						if (!oDsCheckPointData.Tables[0].Columns.Contains("CHECKPOINT DESCRIPTION"))
							return;

						sSQL = new string[1];
						sUpdate = new string[1];

						int iCheckListID = 0;

						if (ValidateColumn(ref oDsCheckPointData) == true)
						{
							DataRow[] drr = oDsCheckPointData.Tables[0].Select("CHECK_POINT_DESCRIPTION=''");
							if (drr.Length > 0)
								throw new System.ApplicationException("Checkpoint description is blank in the excel. Please re-check the excel");



							Nucleus_GateWay.Masters.MasterDataRequest oMasterDataRequest = new Nucleus_GateWay.Masters.MasterDataRequest();
							Nucleus_GateWay.Masters.MasterDataResponse oMasterDataResponse = new Nucleus_GateWay.Masters.MasterDataResponse();
							string ssErr = string.Empty;
							string strReportPath = string.Empty;
							oMasterDataRequest.MasterId = (int)Nucleus_GateWay.Masters.cAPIGateway.MasterNames.CHECK_POINT_MASTER;
							oMasterDataRequest.Token = oTools.sToken;
							oMasterDataRequest.Operation = (int)Nucleus_GateWay.Masters.cAPIGateway.DBOperation.Add;
							oMasterDataRequest.InputMasterData = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>();
                            if (oDsCheckPointData.Tables[0].Columns.Contains("PROCESS_ID"))
                                oDsCheckPointData.Tables[0].Columns.Remove("PROCESS_ID");
                            if (!oDsCheckPointData.Tables[0].Columns.Contains("PROCESS_ID"))
                                oDsCheckPointData.Tables[0].Columns.Add("PROCESS_ID", typeof(System.Int32));
						
							System.Collections.Generic.Dictionary<string, object> Dictonary = new System.Collections.Generic.Dictionary<string, object>();
							System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> oListOfDictonary = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>();

							for (int iTemp = 0; iTemp < oDsCheckPointData.Tables[0].Rows.Count; iTemp++)
							{

								Dictonary = new System.Collections.Generic.Dictionary<string, object>();
								oDsCheckPointData.Tables[0].Rows[iTemp]["PROCESS_ID"] = iTemp + 1;
								Dictonary.Add("PROCESS_ID", iTemp + 1);
								Dictonary.Add("CHECK_POINT_DESCRIPTION", oDsCheckPointData.Tables[0].Rows[iTemp]["CHECK_POINT_DESCRIPTION"]);
								Dictonary.Add("CHECK_POINT_REMARKS", oDsCheckPointData.Tables[0].Rows[iTemp]["CHECK_POINT_REMARKS"]);
								oListOfDictonary.Add(Dictonary);
							}

							oMasterDataRequest.InputMasterData.Add(oListOfDictonary);
							oMasterDataResponse = objWebClient.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", oMasterDataRequest);
							if (oMasterDataResponse != null && oMasterDataResponse.Token.ToString().Length == 0)
							{
								string newToken = string.Empty;
								if (oTools.Relogin(ref newToken) == 1)
								{
									oMasterDataRequest.Token = oTools.sToken;
									oMasterDataResponse = objWebClient.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", oMasterDataRequest);
								}
							}
							if (oMasterDataResponse != null && oMasterDataResponse.ProcessDetails[0].ProcessStatus == (int)Nucleus_GateWay.Process_Status.Success)
							{
								MessageBox.Show("Checkpoints imported successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							else if (oMasterDataResponse != null && oMasterDataResponse.ProcessDetails != null && oMasterDataResponse.ProcessDetails.Count > 0)
							{
								System.Collections.Generic.List<Nucleus_GateWay.Utilities.ProcessDetail> Results = oMasterDataResponse.ProcessDetails.Where(x => x.ProcessStatus != (int)Nucleus_GateWay.Process_Status.Success).ToList();
								if (oMasterDataResponse.ProcessDetails[0].ErrorDetails != null && oMasterDataResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oMasterDataResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
								{
									DataSet oDS = new DataSet();
									oDS = objWebClient.MapErrors(oMasterDataResponse);
									DataRow[] drrObject = null;
									for (int k = 0; k < oDS.Tables[0].Rows.Count; k++)
									{
                                    
										drrObject = null;
										drrObject = oDsCheckPointData.Tables[0].Select("PROCESS_ID =" + oTools.ConvertToInt(oDS.Tables[0].Rows[k]["PROCESS_ID"].ToString()));
										if (drrObject != null && drrObject.Length > 0)
											oDS.Tables[0].Rows[k]["OBJECT_NAME"] = drrObject[0]["CHECK_POINT_DESCRIPTION"];
									}
									oDS.Tables["OBJECTS_COMBAINED_ERRORS"].Columns["OBJECT_NAME"].ColumnName = "Object Name";
									oDS.Tables["OBJECTS_COMBAINED_ERRORS"].Columns["ERROR"].ColumnName = "Error";
									oDS.Tables["OBJECTS_COMBAINED_ERRORS"].Columns.Remove("PROCESS_ID");
									oDS.Tables["OBJECTS_COMBAINED_ERRORS"].Columns.Remove("OBJECT_ID");
									oDS.Tables["OBJECTS_COMBAINED_ERRORS"].Columns.Remove("ERROR_CODE");
									Utilities.frmHelpGrid objfrmHelpGrid = new Utilities.frmHelpGrid("Some of the checkpoints description and reference combination already exists,  remaining are imported successfully.", oDS);

									objfrmHelpGrid.ShowDialog();
                               
								}
							}
						}
						string sRefresh = string.Empty;

						FillCheckPoint(ref sRefresh);
					}
				}
				catch (Exception excep)
				{
					MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				finally
				{

				}
			}

			private void tsbGenerateTemplate_Click(object sender, System.EventArgs e)
			{
				try
				{
					AppLink.ExcelInterface ExcelInterface = new AppLink.ExcelInterface(); ;
					string sSaveAsPath = string.Empty;
					string sTemplatePath = string.Empty;
					string sErrMsg = string.Empty;

					sSaveAsPath = "SL NO,CHECKPOINT DESCRIPTION,REFERENCES";
					if (ExcelInterface.GenerateCheckPointExcelTemplateZALRANEX(sSaveAsPath, out sTemplatePath, out sErrMsg) < 1)
						throw new System.ApplicationException(sErrMsg);

					if (sErrMsg.Length == 0)
					{
						MessageBox.Show("Template generated successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						Utilities.frmCopyComplete frmGenerateTemplate = new Utilities.frmCopyComplete(ref oTools, 0, sTemplatePath);
						frmGenerateTemplate.bCalledForGenerateTemplate = false;
						frmGenerateTemplate.ShowDialog();
					}
				}
				catch (Exception excep)
				{
					MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}

			private void frmCheckItemsList_AutoSizeChanged(object sender, EventArgs e)
			{
                
			}

			private void frmCheckItemsList_Activated(object sender, EventArgs e)
			{
				if (bOnLoad)
				{
				    bOnLoad = false;
				}
			}
		}
	}
#endif
