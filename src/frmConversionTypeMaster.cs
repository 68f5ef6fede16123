/*
 * Lists conversion-type records in a read-only DevExpress tree list and lets the user search, add,
 * edit and delete them. FillConversionTypes loads oDsConversionTypes through CShapeMaster and
 * binds the tree to its first table's DefaultView, so searching only has to change that view's
 * RowFilter. Add and edit build a one-row schema clone of the dataset, pass it by ref to the modal
 * frmConversionTypeEntry, and merge it back afterwards. Delete removes the record through
 * CShapeMaster and then from the local table. Add, edit and delete each pass a security check for
 * the current login first, and most errors are shown in a message box and logged through oTools.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Shared;
using WSecurity;
using WBizLogics;
using WMstLogics;
using WMsg;

using Search;

namespace Masters
{
	/// <summary>
	/// Summary description for ConversionType.
	/// </summary>
	public partial class frmConversionTypeMaster : System.Windows.Forms.Form
	{
		#region Variable Declaration

		private WSecurity.Tools oSecurity;
		private System.Windows.Forms.ToolStrip TSUsers;
		private System.Windows.Forms.ToolStripLabel tlSearch;
		private System.Windows.Forms.ToolStripComboBox tsSearch;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripComboBox tsSearchcryteria;
		private System.Windows.Forms.ToolStripButton btnSearch;
		private System.Windows.Forms.ToolStripButton tsbClear;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnAdd;
		private System.Windows.Forms.ToolStripButton btnEdit;
		private System.Windows.Forms.ToolStripButton btnDelete;
        private DevExpress.XtraTreeList.TreeList xtlConversionType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcShape;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcInputUOM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConversionType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConvertedUOM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConversionFormula;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcShapeID;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConversionId;
        private System.Windows.Forms.ToolStripButton tsbHelp;

		/// <summary>
		/// Data access object used both to load the conversion types and to delete one by id.
		/// </summary>
		CShapeMaster oShape = new	CShapeMaster();
		/// <summary>
		/// Dataset bound to the tree; its first table needs a primary key on CON_ID because
		/// Rows.Find is called on it.
		/// </summary>
		DataSet oDsConversionTypes = new DataSet();
		/// <summary>
		/// Working copy handed to the entry dialog: same schema as oDsConversionTypes, but holding
		/// only the single row being added or edited.
		/// </summary>
		DataSet oDsConversionTypesClone = new DataSet();
		/// <summary>
		/// Scratch row reused by add, edit and delete; it holds no state between calls.
		/// </summary>
		DataRow oDrCheckRow = null;
		Shared.Tools	oTools=null;

		/// <summary>
		/// Set to 0 before an add and to the selected row's CON_ID before an edit or delete.
		/// </summary>
		int iConv_ID = -1;
		/// <summary>
		/// Receives the error text from GetConversionTypes; DeleteConversionType declares its own
		/// local of the same name instead.
		/// </summary>
		string sErr=string.Empty;
		#endregion

		/// <summary>
		/// oTools stays null here, while Load and the handlers use it without a null check.
		/// </summary>
		public frmConversionTypeMaster()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The Tools instance passed in is shared with every dialog and helper this form creates.
		/// </summary>
		public frmConversionTypeMaster(ref Shared.Tools roTools)
		{
			InitializeComponent();
			oTools=roTools;

		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
            try
            {
                bool blnSec = false;
                string strErr = string.Empty;
                WSecurity.CSecurity oSec = new WSecurity.CSecurity(ref oTools);
                // The call fills strErr when it returns false; the message is then shown and the
                // add stops before anything changes.
                blnSec = oSec.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, 62, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Add, ref strErr);
                if (!blnSec)
                {
                    MessageBox.Show(strErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // An id of 0 is what the entry dialog receives for a new record.
                iConv_ID = 0;
                oDsConversionTypesClone = null;
                // Clone copies only the schema, including the primary key, so the clone starts
                // empty.
                oDsConversionTypesClone = oDsConversionTypes.Clone();
                // Placeholder row with CON_ID 0 and empty fields; the entry dialog reads and
                // writes it through the shared clone.
                oDrCheckRow = oDsConversionTypesClone.Tables[0].NewRow();
                oDrCheckRow["CON_ID"] = 0;
                oDrCheckRow["CON_TYPE"] = "";
                oDrCheckRow["CON_UOM"] = "";
                oDrCheckRow["CON_FORMULA"] = "";
                oDrCheckRow["SHAPE_ID"] = 0;
                oDsConversionTypesClone.Tables[0].Rows.Add(oDrCheckRow);
                // AcceptChanges marks the placeholder as Unchanged, so it is not a pending insert
                // when the dialog starts.
                oDsConversionTypesClone.AcceptChanges();

                frmConversionTypeEntry oFrm = new frmConversionTypeEntry(ref oTools, iConv_ID, ref oDsConversionTypesClone);
                oFrm.StartPosition = FormStartPosition.CenterScreen;
                oFrm.ShowDialog();

                // The clone is passed by ref, so the dialog may have replaced or emptied it; each
                // level is checked before row 0 is read.
                if (oDsConversionTypesClone != null)
                {
                    if (oDsConversionTypesClone.Tables.Count > 0)
                    {
                        if (oDsConversionTypesClone.Tables[0].Rows.Count > 0)
                        {
                            // Only a CON_ID above zero causes a merge. A row still holding 0 is
                            // dropped with the clone, leaving the main table unchanged.
                            if (Convert.ToInt32(oDsConversionTypesClone.Tables[0].Rows[0]["CON_ID"].ToString()) > 0)
                            {
                                // Merge matches rows by primary key, so a new CON_ID such as 17 is
                                // appended as a new row in oDsConversionTypes.
                                oDsConversionTypes.Merge(oDsConversionTypesClone);
                                oDsConversionTypes.AcceptChanges();

                                #region Focus and Select Last Node After Insert
                                // The new record is assumed to show as the last node, and it is
                                // focused, scrolled into view and selected.
                                if (xtlConversionType.Nodes.Count > 0)
                                {
                                    xtlConversionType.FocusedNode = xtlConversionType.Nodes.LastNode;
                                    xtlConversionType.MakeNodeVisible(xtlConversionType.Nodes.LastNode);
                                    xtlConversionType.Nodes.LastNode.Selected = true;
                                }
                                #endregion
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdd_Click", this.Name, "Masters");
                }
                catch
                {
                }
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdd_Click", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
		}

		private void frmConversionTypeMaster_Load(object sender, System.EventArgs e)
		{
			// Created outside the try, so an exception from this constructor is not caught by this
			// handler.
			oSecurity = new WSecurity.Tools(ref oTools);
			try
			{
				Shared.WidowsXP.XPVisualize(this);
				FillConversionTypes();
				//Fill Search Combos
				Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
				// Loads the saved search texts into tsSearch; SearchConversionTypes writes them
				// back through SaveSearchCombo.
				oSearch.FillSearchCombo(tsSearch,CommomSearch.SearhModule.CONVERSION_TYPES);
				FillSearchCriteria();
                
				Localise();

				{
					Shared.CWEIManager oCWEIManager=null;

					object oApp=null;
					string sWEIErr = string.Empty;

					oCWEIManager=new Shared.CWEIManager(ref oTools);

					oApp=this;

					// A return value of 1 deliberately triggers nothing, and sWEIErr is not read
					// afterwards.
					if(oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oApp,ref sWEIErr) == 1)
					{
						//Do Nothing
					};
				}
 
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message,"frmConversionTypeMaster_Load", this.Name, "Masters");
				}
				catch
				{
				}
			}
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			SearchConversionTypes();
		}

		private void tsbClear_Click(object sender, System.EventArgs e)
		{
			tsSearch.Text="";
			try
			{
				// Reloads from the data source rather than resetting the view filter in place.
				FillConversionTypes();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message,"tsbClear_Click", this.Name, "Masters");
				}
				catch
				{
				}
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Both guards run before the security check, so an empty tree or an empty
                // selection never prompts for rights.
                if (xtlConversionType.Nodes.Count == 0) return;
                if (xtlConversionType.Selection.Count == 0) return;
                bool blnSec = false;
                string strErr = string.Empty;
                WSecurity.CSecurity oSec = new WSecurity.CSecurity(ref oTools);
                blnSec = oSec.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, 62, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Update, ref strErr);
                if (!blnSec)
                {
                    MessageBox.Show(strErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (xtlConversionType.Selection[0] != null)
                    xtlConversionType.MakeNodeVisible(xtlConversionType.Selection[0]);
                // Only the first selected node is edited, and its CON_ID is read through the bound
                // field name.
                iConv_ID = Convert.ToInt32(xtlConversionType.Selection[0]["CON_ID"].ToString());
                oDsConversionTypesClone = null;
                oDsConversionTypesClone = oDsConversionTypes.Clone();
                // Find looks the record up in the full table by primary key, so it works even when
                // the row is hidden by the current RowFilter.
                oDrCheckRow = oDsConversionTypes.Tables[0].Rows.Find(iConv_ID);
                if (oDrCheckRow != null)
                {
                    // ImportRow copies the row's values into the clone, and AcceptChanges then
                    // leaves it Unchanged for the dialog.
                    oDsConversionTypesClone.Tables[0].ImportRow(oDrCheckRow);
                    oDsConversionTypesClone.AcceptChanges();

                    frmConversionTypeEntry oFrm = new frmConversionTypeEntry(ref oTools, iConv_ID, ref oDsConversionTypesClone);
                    oFrm.StartPosition = FormStartPosition.CenterScreen;
                    oFrm.ShowDialog();

                    // Merged whether or not the dialog saved. With matching keys the clone's
                    // values overwrite the existing row, so an unchanged clone leaves it as it
                    // was.
                    oDsConversionTypes.Merge(oDsConversionTypesClone);
                    oDsConversionTypes.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnEdit_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				bool blnSec = false;
				string strErr = string.Empty;
				WSecurity.CSecurity oSec = new WSecurity.CSecurity(ref oTools);
				// Same check as add and edit but with Delete access; on failure nothing is
				// removed.
				blnSec = oSec.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, 62, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref strErr);
				if(!blnSec)
				{
					MessageBox.Show(strErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				DeleteConversionType();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message,"btnDelete_Click", this.Name, "Masters");
				}
				catch
				{
				}
			}
		}

		private void FillConversionTypes()
		{
			try
			{
				// The tree is rebound only on the success code. On any other code it keeps its
				// previous data and sErr is not shown.
				if(oShape.GetConversionTypes(ref oDsConversionTypes,ref sErr) == WBizLogics.CEnum.ReturnCodes.WMSG_SUCCESS_DB_MSTR)
				{
					xtlConversionType.ClearNodes();
					xtlConversionType.KeyFieldName =  "CON_Id";
					// Binding to the DefaultView lets later RowFilter changes update the tree
					// without rebinding.
					xtlConversionType.DataSource = oDsConversionTypes.Tables[0].DefaultView;
					// After a reload the first record is focused, shown and selected, which gives
					// edit and delete a default selection.
					if (xtlConversionType.Nodes.Count > 0)
					{
						xtlConversionType.FocusedNode = xtlConversionType.Nodes.FirstNode;
						xtlConversionType.MakeNodeVisible(xtlConversionType.Nodes.FirstNode);
						xtlConversionType.Nodes.FirstNode.Selected = true;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);	
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message,"FillConversionTypes", this.Name, "Masters");
				}
				catch
				{
				}
			}
		}

		private void DeleteConversionType()
		{
			string sErr = "";

			try
			{
				if (xtlConversionType.Nodes.Count == 0)
					return;
				
				if (xtlConversionType.Selection.Count <= 0)
					return;			

				// Nothing is touched unless the user answers Yes.
				if (MessageBox.Show(MsgManager.GetMessage("M_338"),oTools.ApplicationName,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
				{
					iConv_ID = Convert.ToInt32(xtlConversionType.Selection[0]["CON_ID"].ToString());
					// Only WMSG_FAILURE aborts; any other return code continues as a success and
					// removes the local row.
					if(oShape.DeleteConversionType(iConv_ID,ref sErr) == WBizLogics.CEnum.ReturnCodes.WMSG_FAILURE)
						throw new Exception(sErr);

					MessageBox.Show(MsgManager.GetMessage("M_695"),oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					// The local row is removed only after the backend delete, and AcceptChanges
					// keeps the removal from staying as a pending change.
					oDrCheckRow = oDsConversionTypes.Tables[0].Rows.Find(iConv_ID);
					oDsConversionTypes.Tables[0].Rows.Remove(oDrCheckRow);
					oDsConversionTypes.AcceptChanges();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message,"DeleteConversionType", this.Name, "Masters");
				}
				catch
				{
				}
			}
		}

		private void FillSearchCriteria()
		{
			// Each item holds a visible label, the text returned by GetString, and then the column
			// name; SearchConversionTypes reads the column name back from the end of the item.
			tsSearchcryteria.Items.Add("Shape Code" + oTools.GetString(" ", 1000) + "SHAPE_CODE");
			tsSearchcryteria.Items.Add("Input UOM" + oTools.GetString(" ", 1000) + "INPUT_UOM");
			tsSearchcryteria.Items.Add("Conversion Type" + oTools.GetString(" ", 1000) + "CON_TYPE");
			tsSearchcryteria.Items.Add("Converted UOM" + oTools.GetString(" ", 1000) + "CON_UOM");
			tsSearchcryteria.Items.Add("Conversion Formula" + oTools.GetString(" ", 1000) + "CON_FORMULA");
		
			// Selects the first criterion so a search always has a column name to read.
			tsSearchcryteria.SelectedIndex = tsSearchcryteria.Items.Count > 0 ? 0 : -1;
		}

		private void SearchConversionTypes()
		{
			string sSearchStr=string.Empty;
			string sSearchCrit=string.Empty;
			try
			{
				// If the text is only spaces and nothing is selected, the filter falls back to
				// CON_ID <> 0, which shows every row with a non-zero id.
				if(tsSearch.Text.Trim() != string.Empty || tsSearch.SelectedIndex != -1)
				{
					if(!tsSearch.Text.Equals(""))
					{
						tsSearch.Visible=true;
						// Takes the item text from index 850 onward and trims it to get the column
						// name; text shorter than 850 characters throws and reaches the outer
						// catch.
						sSearchCrit = tsSearchcryteria.Text.Substring(850, tsSearchcryteria.Text.Length - 850).Trim();
						// The search text is trimmed and upper-cased before CompileSQL, and the
						// result is placed inside quotes in the filter.
						sSearchStr = oTools.CompileSQL(tsSearch.Text.ToString().Trim().ToUpper());
						try
						{
							if(!tsSearch.Text.ToString().Trim().Equals(""))
							{
								// Prefix match: with criterion CON_UOM and a CompileSQL result of
								// KG, the filter becomes CON_UOM LIKE 'KG%'.
								oDsConversionTypes.Tables[0].DefaultView.RowFilter			=sSearchCrit+" LIKE '"+sSearchStr+"%'";
							}
						}
						catch
						{
							// An invalid filter expression ends the search here, so the search
							// history is not saved for that text.
							MessageBox.Show(MsgManager.GetMessage("M_2406"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return;
						}
					}
					else
					{
						oDsConversionTypes.Tables[0].DefaultView.RowFilter			="CON_ID <> 0";
					}
				}
				else
				{
					oDsConversionTypes.Tables[0].DefaultView.RowFilter			="CON_ID <> 0";
				}
				
				// Reached after every filter change, so each successful search is written to the
				// stored search list.
				Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
				oSearch.SaveSearchCombo(tsSearch,CommomSearch.SearhModule.CONVERSION_TYPES);

			}		
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message,"SearchConversionTypes", this.Name, "Masters");
				}
				catch
				{
				}
			}		
		}

		/// <summary>
		/// Pressing Enter in the search box runs the same search as the Search button.
		/// </summary>
		private void tsSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				SearchConversionTypes();
			}	
		}

		private void Localise()
		{
			Shared.CGuiApi oUI = new Shared.CGuiApi();
			
			System.Windows.Forms.Form oForm = null;
			string sErr = string.Empty;
			int i=0;
			try
			{
				oForm = this;
				// The result code and sErr are ignored, and any exception is swallowed, so a
				// localisation failure leaves the designer texts in place.
				i = oUI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErr);
			}
			catch{}
		}

		/// <summary>
		/// Help is handled entirely by oTools, and no error handling wraps it.
		/// </summary>
		private void tsbHelp_Click(object sender, System.EventArgs e)
            {
                  oTools.ShowHelp_Event();
            }		
	}
	
}
