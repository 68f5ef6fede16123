/*
 * Lists shape master records in a read-only tree list and lets the user search, add, edit and
 * remove them. On load, CShapeMaster.GetShapeDetails fills the shared DataSet oDsSearchResults,
 * and FillData/FillGrid bind the tree to the DefaultView of its first table, so every search only
 * changes that view's RowFilter rather than fetching again. New and Edit pass a one-row clone of
 * the table to the frmShapeMaster dialog and merge the row back on success, which relies on the
 * SHAPE_ID primary key that FillGrid sets. Remove deletes through CShapeMaster and then drops the
 * node from the tree.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Search;
using WMsg;
using Shared;
using WMstLogics;
using WBizLogics;
using WSecurity;
using Utilities;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Reflection;
using Tools = Shared.Tools;

namespace Masters
{
	/// <summary>
	/// This is the ShapeMasterList class used for maintaining list off the Shape
    /// like create,delete or edit option
	/// </summary>
    public partial class frmShapeMasterList : System.Windows.Forms.Form 
	{
		/// <summary>
		/// Error text buffer shared by the backend calls, which fill it through ref parameters;
		/// Remove resets it before each delete.
		/// </summary>
		string sErr = null;
        /// <summary>
        /// Holds the SHAPE_ID of the row most recently opened for editing.
        /// </summary>
        public int iShapeID = 0;
        /// <summary>
        /// The one DataSet that the tree, the search filter and the add/edit merges all work on; it
        /// is filled only by GetShapeDetails on load or clear.
        /// </summary>
        DataSet oDsSearchResults;

		/// <summary>
		/// Supplies the application name, status messages, error logging, login name and help for
		/// every handler, so it must be set before any event fires.
		/// </summary>
		Tools oTools;
        frmShapeMaster ofrmShapeMaster;
        DevExpress.XtraTreeList.TreeList xtlShapeMasterList;
        DevExpress.XtraTreeList.Columns.TreeListColumn tlcSHAPEID;
        DevExpress.XtraTreeList.Columns.TreeListColumn tlcSHAPE_DESC;
        DevExpress.XtraTreeList.Columns.TreeListColumn tlcSHAPE_CODE;


        ToolStrip toolStrip1;
        ToolStripButton tbtnSearch;
        ToolStripSeparator toolStripSeparator3;
        ToolStripButton tbtnClear;
        ToolStripSeparator toolStripSeparator4;
        ToolStripButton tbtnNew;
        ToolStripSeparator toolStripSeparator1;
        ToolStripButton tbtnEdit;
        ToolStripSeparator toolStripSeparator2;
        ToolStripButton tbtnRemove;
        ToolStripSeparator toolStripSeparator5;
        ToolStripLabel toolStripLabel1;
        ToolStripComboBox tsSearch;
        ToolStripLabel tlSearch;
        ToolStripComboBox tsSearchcryteria;              
        private System.Windows.Forms.ToolStripButton tsbHelp;

		/// <summary>
		/// Constructor 
		/// </summary>
        public frmShapeMasterList()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="roTools"></param>
        public frmShapeMasterList(ref Tools roTools)
		{
			// Only this constructor assigns oTools; the parameterless one leaves it null.
			InitializeComponent();
			this.oTools = roTools;
		}
        /// <summary>
        /// For search Shape
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				//get the criteria
                SearchShape();               
			}
			catch (Exception ex)
			{
				// Shows the error, then logs it; a failure while logging is swallowed so it cannot
				// raise a second error dialog.
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "tbtnSearch_Click", this.Name, "Masters");
				}
				catch
				{}
			}
			finally
			{ }
		}
        /// <summary>
        /// Shows a status message around FillGrid and restores the cursor and status line on both
        /// the success and the exception path; it binds the form's field oDsSearchResults and
        /// returns 1 when FillGrid completes, or 0 when an exception reaches this method.
        /// </summary>
        int FillData(ref DataSet orDsSearchResults, ref string sErr)
		{            
			int iRetVal = -1 ;
			string [] sParam = new string[1];
			int iRet = -1;
			try
			{                
                oTools.Msg("Searching...");               
				// FillGrid in turn returns 1 when it binds or finds no table, and 0 when binding
				// throws.
				iRet = FillGrid(( DataSet) oDsSearchResults, ref sErr);
				Cursor.Current = Cursors.Default;
                oTools.Msg();	
				if(iRet == -1)
				{
					MessageBox.Show(sErr, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}				                
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				iRetVal = 0 ;
				try
				{
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillData", this.Name, "Masters");
				}
				catch{}
				Cursor.Current = Cursors.Default;
                oTools.Msg();
				return iRetVal;
			}
			iRetVal = 1 ;
			Cursor.Current = Cursors.Default;
            oTools.Msg();	
			return iRetVal;
		}

        /// <summary>
        /// Filling the grid in Shape Master
        /// </summary>
        /// <param name="roDsSearchResults"></param>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        int FillGrid(DataSet roDsSearchResults, ref string rsErr)       
		{         	
			int iRetVal = -1 ;
            string[] sParam = new string[1];
			try
			{
				if (roDsSearchResults != null && roDsSearchResults.Tables.Count > 0)
				{
                    // Clears existing nodes before the data source is replaced so no stale rows
                    // are left in the tree.
                    xtlShapeMasterList.ClearNodes();
                    xtlShapeMasterList.KeyFieldName = "SHAPE_Id";
                    // The SHAPE_ID primary key is what lets Edit find the selected row with
                    // Rows.Find and lets Merge update the matching row instead of appending a
                    // duplicate.
                    this.oDsSearchResults.Tables[0].PrimaryKey = new DataColumn[] { roDsSearchResults.Tables[0].Columns["SHAPE_ID"] };
                    // Binding to DefaultView means RowFilter changes made by SearchShape show up
                    // in the tree without rebinding.
                    xtlShapeMasterList.DataSource = roDsSearchResults.Tables[0].DefaultView;
                    if (xtlShapeMasterList.Nodes.Count > 0)
                    {
                        // Selects the first node so Edit and Remove have a row to act on right
                        // after loading.
                        xtlShapeMasterList.Nodes.FirstNode.Selected = true;
                    }

					iRetVal = 1 ;
					return iRetVal;
				}                		
			}
			catch(Exception ex)
			{
				iRetVal = 0 ;
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
				}
				catch
				{}
				return iRetVal;
			}
			iRetVal = 1 ;
			return iRetVal;
		}
        /// <summary>
        /// For adding new Shape
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnNew_Click(object sender, System.EventArgs e)
        {
            // Builds a blank single-row copy of the table, lets the dialog fill it, and merges the
            // result back only when the dialog left a positive SHAPE_ID.
            DataSet dstmp = new DataSet();
            DataRow dRow = null;
            
            try
            {                
                bool blPerissionGranted = false;
                string sPermissionMessage = string.Empty;
                CSecurity oSec = new CSecurity(ref oTools);
                // Adding needs AddRights on the shape master object; without them the reason text
                // is shown and nothing else happens.
                blPerissionGranted = oSec.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.SHAPEMASTER, 58, this.oTools.LoginName, CSecurity.SecurityAccess.AddRights, ref sPermissionMessage);
                if (!blPerissionGranted)
                {
                    MessageBox.Show(sPermissionMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Clone copies the table schema and its SHAPE_ID key but no rows, so the dialog
                // receives exactly one row.
                dstmp = oDsSearchResults.Clone();          
                dRow = dstmp.Tables[0].NewRow();
                // SHAPE_ID 0 marks the row as not yet saved; every other column gets an empty
                // string or zero so no field starts as DBNull.
                dRow["SHAPE_ID"] = 0 ;
                dRow["SHAPE_CODE"] = string.Empty ;
                dRow["SHAPE_DESC"] = string.Empty ;
                dRow["DIMENSION1"] = string.Empty ;
                dRow["DIMENSION2"] = string.Empty ;
                dRow["DIMENSION3"] = string.Empty ;
                dRow["DIMENSION4"] = string.Empty;
                dRow["DIMENSION5"] = string.Empty ;
                dRow["DIMENSION6"] = string.Empty ;
                dRow["DIMENSION7"] = string.Empty ;
                dRow["DIMENSION8"] = string.Empty ;
                dRow["DIMENSION9"] = string.Empty;
                dRow["CONSTANT1"] = 0;
                dRow["CONSTANT2"] = 0;
                dRow["CONSTANT3"] = 0;
                dRow["CONSTANT4"] = 0;
                dRow["CONSTANT5"] = 0;
                dRow["CONSTANT6"] = 0;
                dRow["CONSTANT7"] = 0;
                dRow["CONSTANT8"] = 0;
                dRow["CONSTANT9"] = 0;
                dRow["UOM_CODE"] = string.Empty;
                dRow["FORMULA"] = string.Empty;               
                dstmp.Tables[0].Rows.Add(dRow);
                // AcceptChanges marks the new row Unchanged before the dialog opens.
                dstmp.AcceptChanges();

                ofrmShapeMaster = new frmShapeMaster(ref dstmp, ref oTools);
                ofrmShapeMaster.ShowDialog();
                
                if (dstmp != null && dstmp.Tables.Count > 0 && dstmp.Tables[0].Rows.Count > 0)
                {
                    // A SHAPE_ID above zero after the dialog closes is taken as a successful save;
                    // cancelling leaves it at 0 and nothing is merged.
                    if (Convert.ToInt32(dstmp.Tables[0].Rows[0]["SHAPE_ID"].ToString()) > 0)
                    {
                        // To avoid the 'field not found' exception from DataSet.Merge()
                        if (this.oDsSearchResults != null && this.oDsSearchResults.Tables.Count > 0 && this.oDsSearchResults.Tables[0].Rows.Count > 0)
                            this.oDsSearchResults.Tables[0].DefaultView.RowFilter = "SHAPE_CODE  LIKE '%'";
                        // With the key on SHAPE_ID, a new positive id does not match any existing
                        // row, so Merge appends it to the shared table.
                        oDsSearchResults.Merge(dstmp);  
                        oDsSearchResults.AcceptChanges();
                        if (xtlShapeMasterList.Nodes.Count > 0)
                        {
                            // Focuses, scrolls to and selects the last node so the newly added
                            // shape is shown to the user.
                            xtlShapeMasterList.FocusedNode = xtlShapeMasterList.Nodes.LastNode;
                            xtlShapeMasterList.MakeNodeVisible(xtlShapeMasterList.Nodes.LastNode);
                            xtlShapeMasterList.Nodes.LastNode.Selected = true;
                        }
                    }
                }               
            }
            catch(Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "tbtnNew_Click", this.Name, "Masters");
                }
                catch
                {}
            }
        }
        /// <summary>
        /// For edit the Shape
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnEdit_Click(object sender, System.EventArgs e)
        {
            DataSet dstmp = new DataSet();
            DataRow dRow = null;
            try
            {
                //if no row is selected
                if (xtlShapeMasterList.Selection[0] == null)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3251"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                bool blPerissionGranted = false;
                string sPermissionMessage = string.Empty;
                CSecurity oSec = new CSecurity(ref oTools);
                // Editing needs ModifyRights; the check runs after the selection test so an empty
                // selection is reported first.
                blPerissionGranted = oSec.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.SHAPEMASTER, 58, this.oTools.LoginName, CSecurity.SecurityAccess.ModifyRights, ref sPermissionMessage);
                if (!blPerissionGranted)
                {
                    MessageBox.Show(sPermissionMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Keeps the selected id in the public iShapeID field and uses it to find the full
                // row in the shared table.
                iShapeID = Convert.ToInt32(Convert.ToInt32(xtlShapeMasterList.Selection[0]["SHAPE_ID"]));
                dstmp =null;
                // The dialog works on a separate one-row DataSet, so cancelling leaves the shared
                // table untouched.
                dstmp = oDsSearchResults.Clone();
                dRow = oDsSearchResults.Tables[0].Rows.Find(iShapeID);
                // ImportRow copies the found row with its values and row state into the clone.
                dstmp.Tables[0].ImportRow(dRow);
                
                ofrmShapeMaster = new frmShapeMaster(ref dstmp, ref oTools);
                ofrmShapeMaster.ShowDialog();
                // Only when the dialog reports success is the edited row merged back; because both
                // tables share the SHAPE_ID key, Merge overwrites the existing row instead of
                // appending it.
                if(ofrmShapeMaster.bAddEditSuccess)
                {
                    oDsSearchResults.Merge(dstmp);
                    oDsSearchResults.AcceptChanges();
                    //Search whole Shape,after edit the Shape
                    tsSearch.Text = string.Empty;
                    // Empties both search boxes; the RowFilter already applied to the view stays
                    // until the next search or clear.
                    tsSearchcryteria.Text = string.Empty;
                }
            }
            catch(Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "tbtnEdit_Click", this.Name, "Masters");
                }
                catch
                {}
            }           
        }
        /// <summary>
        /// For remove the Shape
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
       private void tbtnRemove_Click(object sender, System.EventArgs e)
		{
			// Deletes the selected shape after a selection check, a DeleteRights check and a
			// Yes/No confirmation whose default button is No.
			CEnum.ReturnCodes iRetVal = CEnum.ReturnCodes.Invalid;
			CShapeMaster oShapeMasterActs = new CShapeMaster();
			try
			{
				//if no row is selected
				if (xtlShapeMasterList.Selection[0] == null)
				{
					MessageBox.Show(MsgManager.GetMessage("M_3251"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
                bool blPerissionGranted = false;
                string sPermissionMessage = string.Empty;
                CSecurity oSec = new CSecurity(ref oTools);
                blPerissionGranted = oSec.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.SHAPEMASTER, 58, this.oTools.LoginName, CSecurity.SecurityAccess.DeleteRights, ref sPermissionMessage);
                if (!blPerissionGranted)
                {
                    MessageBox.Show(sPermissionMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
				
				//to confirm remove
				if (MessageBox.Show(MsgManager.GetMessage("M_349"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					sErr = "";
                    // The id is read from the selected node's SHAPE_ID cell and passed to
                    // CShapeMaster.Delete.
                    iRetVal = oShapeMasterActs.Delete(Convert.ToInt32(xtlShapeMasterList.Selection[0]["SHAPE_ID"]), ref sErr);
					if (iRetVal == CEnum.ReturnCodes.Error)
						throw(new Exception(sErr));
                    // The node is removed only after Delete did not return Error, so the tree
                    // keeps the row when deletion fails.
                    xtlShapeMasterList.Nodes.Remove(xtlShapeMasterList.Selection[0]);
                    // Any text left in sErr that differs from the message looked up for an empty
                    // id is shown to the user as information.
                    if(sErr != MsgManager.GetMessage(""))
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch(Exception ex)
			{
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "tbtnRemove_Click", this.Name, "Masters");
                }
                catch
                {}
			}
			finally
			{
				oShapeMasterActs = null;
			}
		}


        /// <summary>
        /// FOr Refresh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                CShapeMaster oShapeMasters = new CShapeMaster();
                oShapeMasters.GetShapeDetails(ref oDsSearchResults, ref sErr);
                FillData(ref oDsSearchResults, ref sErr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnRefresh_Click", this.Name, "Masters");
                }
                catch
                { }
            }
        }
        /// <summary>
        /// For Clear the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnClear_Click(object sender, EventArgs e)
        {
            // Empties the search text, fetches all shapes again and rebinds the tree; exceptions
            // here are swallowed without a message or log entry.
            CEnum.ReturnCodes iRetVal = CEnum.ReturnCodes.Invalid;
            CShapeMaster oShapeMasterActs = new CShapeMaster();
            try
            {
                tsSearch.Text = "";               
                iRetVal = oShapeMasterActs.GetShapeDetails(ref oDsSearchResults, ref sErr);
                // The grid is refilled only when the fetch reports Success, so on any other code
                // the old rows stay visible.
                if (iRetVal == CEnum.ReturnCodes.Success)
                    FillData(ref oDsSearchResults, ref sErr);
            }
            catch { }
            finally
            {
                oShapeMasterActs = null;
            }           
        }
        /// <summary>
        /// For Loading the record
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmShapeMasterList_Load(object sender, EventArgs e)
        {
            // The order matters: data is fetched and bound first, then the search history combo
            // and the criteria list are filled, then the UI is customised and the WEI manager is
            // initialised for this form.
            string sErr = "";
            CEnum.ReturnCodes iRetVal = CEnum.ReturnCodes.Invalid;
            try
            {
                WidowsXP.XPVisualize(this);
                CShapeMaster oShapeMasters = new CShapeMaster();
                // A fetch that does not return Success leaves the tree empty but the rest of the
                // form setup still runs.
                iRetVal = oShapeMasters.GetShapeDetails(ref oDsSearchResults, ref sErr);
                if (iRetVal == CEnum.ReturnCodes.Success)
                    FillData(ref oDsSearchResults, ref sErr);
                CommomSearch oCommonSearch = new CommomSearch(ref oTools);
                oCommonSearch.FillSearchCombo(tsSearch, (CommomSearch.SearhModule)CommomSearch.SearhModuleType.SHAPEMASTER);
                // Criteria are filled after the history combo so the criteria box starts on its
                // first item, Code.
                FillSearchCriteria();
                Localise();

                
                //Set WEI flag.
                CWEIManager oWEIMngr = null;
                Object oParentForm = null;
                oWEIMngr = new CWEIManager(ref oTools);
                oParentForm = this;
                string sWEIErr = string.Empty;
                if (oWEIMngr.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentForm, ref sWEIErr) == 1)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmShapeMasterList_Load", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
                sErr = null;
            }
        }

        /// <summary>
        /// This Funtion is used to search Shape in grid View of Shape MAster
        /// </summary>
        void SearchShape()
        {
            string sFilterExpression = string.Empty;
            string sSearchString = string.Empty;
            try
            {
                // Since FillSearchCriteria selects an item on load, this test usually passes even
                // when the search text is empty.
                if (tsSearch.Text.Trim() != string.Empty || tsSearchcryteria.SelectedIndex != -1)
                {
                    // The text is trimmed and upper-cased before it is put into the filter.
                    sSearchString = tsSearch.Text.ToString().Trim().ToUpper();

                    // The comparison is on the upper-cased display text, so it must match the
                    // items added in FillSearchCriteria; any other text leaves the column empty
                    // and falls to the else branch.
                    if (tsSearchcryteria.Text.ToUpper().Equals("CODE"))
                    {
                        sFilterExpression = "SHAPE_CODE";
                    }
                    else if (tsSearchcryteria.Text.ToUpper().Equals("DESCRIPTION"))
                    {
                        sFilterExpression = "SHAPE_DESC";
                    }

                    if (sSearchString.Trim() != "" && sFilterExpression.Trim() != "")
                    {
                        try
                        {                           
                            // An expression DataView cannot parse throws here; the user gets
                            // message M_2406 and the search text is not saved to the history.
                            oDsSearchResults.Tables[0].DefaultView.RowFilter = sFilterExpression + " LIKE '" + oTools.CompileSQL(sSearchString) + "%'";
                        }
                        catch
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_2406"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        CommomSearch oCommonSearch = new CommomSearch(ref oTools);
                        // Only a search that produced a valid filter is stored in the search
                        // history combo for this module.
                        oCommonSearch.SaveSearchCombo(tsSearch, (CommomSearch.SearhModule)CommomSearch.SearhModuleType.SHAPEMASTER);
                    }
                    else
                    {
                        // With no text or no column, the filter falls back to showing every row
                        // whose SHAPE_CODE is not an empty string.
                        oDsSearchResults.Tables[0].DefaultView.RowFilter = "SHAPE_CODE  <> ''";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SearchShape", this.Name, "Masters");
                }
                catch { }
            }
        }
        /// <summary>
        /// For  Shape in grid View of Shape MAster
        /// </summary>
        private void FillSearchCriteria()
        {
            // Fills the criteria list with the two values SearchShape compares against, "Code" and
            // "Description", and selects the first.
            tsSearchcryteria.Items.Clear();
            tsSearchcryteria.Items.Add("Code");
            tsSearchcryteria.Items.Add("Description");
            tsSearchcryteria.SelectedIndex = tsSearchcryteria.Items.Count > 0 ? 0 : -1;

        }
        /// <summary>
        /// Keyup event for Search
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same search as the Search button; errors
            // are only logged here, since SearchShape shows its own message.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    SearchShape();
                }
                catch (Exception ex)
                {
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "tsSearch_KeyUp", this.Name, "Masters");
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// For Form Localization
        /// </summary>
        private void Localise()
        {
            CGuiApi oGUIApi = new CGuiApi();
            Form oForm = null;
            String sGuiErr = String.Empty;

            try
            {
                oForm = this;
                // Applies the UI customisation for this assembly to the form; a result other than
                // 1 or an exception leaves the designer layout as it is.
                if (!(oGUIApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sGuiErr) == 1))
                {
                    return;
                }
            }
            catch
            {
            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help display is left entirely to oTools.
            oTools.ShowHelp_Event();
        }

    }
}
