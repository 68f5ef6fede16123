/*
 * A WinForms screen that loads every FILE_TYPE_MASTER row into a DevExpress tree list, lets the
 * user switch IS_WIN_SETTING per row or for all rows, and writes the flags back with one UPDATE
 * per row. oDsFileType is the live set bound to the grid, and oDsFileTypeDupe is a copy of it
 * refreshed after each successful load, add, edit, delete and save. Add and edit pass a one-row
 * data set by ref to frmFileTypeMasterEntry and merge the result back on the FILE_TYPE_ID primary
 * key. Delete runs the database DELETE first and only then removes the local row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;



namespace Masters
{
	public class frmAdvanceViewerSettings : Form
	{
        /// <summary>
        /// Working data set bound to the grid through table 0's DefaultView; FillFileTypes sets
        /// FILE_TYPE_ID as its primary key, which Rows.Find and Merge below depend on.
        /// </summary>
        private DataSet oDsFileType;
        /// <summary>
        /// Copy of oDsFileType, retaken after every successful change so it matches the bound data.
        /// </summary>
        private DataSet oDsFileTypeDupe;



        #region VARIABLES SPECIFIC TO FORM

        /// <summary>
        /// Passed by ref to the entry form and search helper, and used for data access, error
        /// logging and message captions; it stays null with the parameterless constructor.
        /// </summary>
        private Tools oTools = null;

        private System.Windows.Forms.ToolStrip TSUsers;
        private System.Windows.Forms.ToolStripLabel tlSearch;
        private System.Windows.Forms.ToolStripComboBox tsSearch;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnDelete;

        #endregion

		#region CONSTRUCTORS and DESTRUCTORS

		public frmAdvanceViewerSettings()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The tools object is stored before InitializeComponent so it is already set when the Load
		/// handler runs.
		/// </summary>
		public frmAdvanceViewerSettings(ref Tools roTools)
		{
			oTools = roTools;
			InitializeComponent();
		}

		#endregion

		#region FORM EVENTS

		/// <summary>
		/// Data is loaded before Localise and the CWEIManager call; any exception here is
		/// swallowed, so the form still opens, possibly with an empty grid.
		/// </summary>
		private void frmAdvanceViewerSettings_Load(object sender, EventArgs e)
		{
			try 
			{

                FillFileTypes();

                Localise();
				CWEIManager oCWEIManager = null;
				object oParent = null;
                string sError = String.Empty;

                oCWEIManager = new CWEIManager(ref oTools);
                oParent = this;

                // A result other than 1 is ignored.
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParent, ref sError) != 1) 
                {
                }
           	}
            catch
            {
            }
		}

        /// <summary>
        /// Sets the flag on every row in memory only; nothing reaches the database until Save is
        /// clicked.
        /// </summary>
        private void chkSelectAll_Click(object sender, EventArgs e)
        {
            if (chkSelectAll.Checked)
            {
                CheckWinSettings(true);
            }
            else
            {
                CheckWinSettings(false);
            }
        }

        #endregion

        

        #region BUTTON EVENT

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchFileType();
        }

      


        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataSet OdsTemp = new DataSet();
            DataRow oRow = null; 
            try
            {
		// Clone copies the schema and primary key but no rows; the blank row starts with
		// FILE_TYPE_ID 0 as its marker.
		OdsTemp = oDsFileType.Clone();
                oRow = OdsTemp.Tables[0].NewRow();
                oRow["FILE_TYPE_ID"] = 0;
                oRow["FILE_TYPE"] = "";
                oRow["IS_WIN_SETTING"] = 0;
                OdsTemp.Tables[0].Rows.Add(oRow);
                // Accepting changes makes the new row Unchanged before the entry form receives it.
                OdsTemp.AcceptChanges();

                frmFileTypeMasterEntry oFrmUsersBasicInfo = new frmFileTypeMasterEntry(ref oTools, ref OdsTemp);
                oFrmUsersBasicInfo.StartPosition = FormStartPosition.CenterScreen;
                oFrmUsersBasicInfo.ShowDialog();

                if (OdsTemp != null)
                {
                    if (OdsTemp.Tables.Count > 0)
                    {
                        if (OdsTemp.Tables[0].Rows.Count > 0)
                        {
                            // Only a positive id after the dialog closes leads to a merge; a row
                            // still at 0 is dropped with OdsTemp.
                            if (Convert.ToInt32(OdsTemp.Tables[0].Rows[0]["FILE_TYPE_ID"].ToString()) > 0)
                            {
                                // The id does not exist in the bound table yet, so Merge appends
                                // the row and the code treats the last node as the new one when
                                // focusing it.
                                oDsFileType.Merge(OdsTemp);
                                oDsFileType.AcceptChanges();

                                if (xtlFileType.Nodes.Count > 0)
                                {
                                    xtlFileType.FocusedNode = xtlFileType.Nodes.LastNode;
                                    xtlFileType.MakeNodeVisible(xtlFileType.Nodes.LastNode);
                                    xtlFileType.Nodes.LastNode.Selected = true;
                                }

                                // Refresh the copy so it includes the added row.
                                oDsFileTypeDupe = null;
                                oDsFileTypeDupe = oDsFileType.Copy();
                                oDsFileTypeDupe.AcceptChanges();

                            }
                        }
                    }
                }


                
            }
            catch (Exception ex)
            {
                // The error is shown first; logging has its own try so a logging failure cannot
                // hide the original message.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdd_Click", this.Name, "Masters");
                }
                catch
                {
                }

            }
            finally
            {
                OdsTemp = null;
                oRow = null;

            }

        }

        /// <summary>
        /// Needs at least one node and a selection, asks for confirmation, then works on the first
        /// selected node's FILE_TYPE_ID.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int iFileTypeId = 0;
            int iRetVal = 0;
            string sErr = String.Empty;
            DataRow oRow = null;

            try
            {
                if (xtlFileType.Nodes.Count == 0)
                    return;


                if (xtlFileType.Selection.Count == 0)
                    return;

                if(xtlFileType.Selection[0]!=null)
                xtlFileType.MakeNodeVisible(xtlFileType.Selection[0]);



                if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_214"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    iFileTypeId = Convert.ToInt32(xtlFileType.Selection[0]["FILE_TYPE_ID"].ToString());

                    // The local row is removed only when the database delete returns 1, keeping
                    // the grid in step with the table in the database.
                    iRetVal = RemoveFileType(iFileTypeId, ref sErr);

                    if (iRetVal == 1)
                    {
                        // Find uses the primary key set in FillFileTypes; if no row matches, only
                        // the success message is shown.
                        oRow = oDsFileType.Tables[0].Rows.Find(iFileTypeId);
                        if (oRow != null)
                        {
                            oRow.Delete();
                            oDsFileType.AcceptChanges();
                            oDsFileTypeDupe = null;
                            oDsFileTypeDupe = oDsFileType.Copy();
                            oDsFileTypeDupe.AcceptChanges();
                        }
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1746"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }

            }
            catch (Exception ex)
            {
                // An exception with an empty message is neither shown nor logged.
                if (ex.Message != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "btnDelete_Click", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Copies the selected row into a one-row clone, lets the entry form change it, then merges
        /// it back by primary key.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int iFileTypeId = 0;
            DataSet oDsTemp = new DataSet();
            DataRow oRow = null;
            try
            {
                if (xtlFileType.Nodes.Count == 0)
                    return;

                if (xtlFileType.Selection[0] != null)
                xtlFileType.MakeNodeVisible(xtlFileType.Selection[0]);

                iFileTypeId = Convert.ToInt32(xtlFileType.Selection[0]["FILE_TYPE_ID"].ToString());

                oDsTemp = null;
                oDsTemp = oDsFileType.Clone();

                oRow = oDsFileType.Tables[0].Rows.Find(iFileTypeId);
                // ImportRow copies the values of the found row into the clone, and AcceptChanges
                // clears its state before the dialog.
                oDsTemp.Tables[0].ImportRow(oRow);
                oDsTemp.AcceptChanges();

                frmFileTypeMasterEntry oFrmUsersBasicInfo = new frmFileTypeMasterEntry(ref oTools, ref oDsTemp);
                oFrmUsersBasicInfo.StartPosition = FormStartPosition.CenterScreen;
                oFrmUsersBasicInfo.ShowDialog();

                // The merge runs whatever way the dialog was closed; an untouched row simply
                // writes the same values back over the matching key.
                oDsFileType.Merge(oDsTemp);
                oDsFileType.AcceptChanges();
                oDsFileTypeDupe = null;
                oDsFileTypeDupe = oDsFileType.Copy();
                oDsFileTypeDupe.AcceptChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnEdit_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                oDsTemp = null;
                oRow = null;
            }
        }

        /// <summary>
        /// Writes IS_WIN_SETTING for every row; on success the copy is retaken and message M_3503
        /// shown, otherwise the error text from SaveAll is shown.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int iRetVal = 0;
            string sErr = String.Empty;

            iRetVal = SaveAll(ref oDsFileType, ref sErr);

            if (iRetVal == 1)
            {
                // save DuplicateTable
                oDsFileTypeDupe = null;
                oDsFileTypeDupe = oDsFileType.Copy();
                oDsFileTypeDupe.AcceptChanges();
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_3503"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region USER DEFINED METHODS
        /// <summary>
        /// Replaces oDsFileType with a new DataSet filled from FILE_TYPE_MASTER ordered by
        /// FILE_TYPE; if GetData returns -1 or no table comes back, the method returns before the
        /// grid is rebound.
        /// </summary>
        private void FillFileTypes()
        {
            string[] saFileWithColumn = new string[1];
            int iRetVal = -1;
            string sErr = String.Empty;

            oDsFileType = new DataSet();

            try
            {
                saFileWithColumn[0] = "*,SELECT * FROM FILE_TYPE_MASTER ORDER BY FILE_TYPE";

                iRetVal = oTools.GetData(oTools.Native, saFileWithColumn, ref oDsFileType, ref sErr);

                if (iRetVal == -1)
                {
                    return;
                }

                if (oDsFileType == null)
                    return;

                if (oDsFileType.Tables.Count == 0)
                    return;

                // The primary key is set before binding so later Find and Merge calls can match
                // rows by FILE_TYPE_ID.
                oDsFileType.Tables[0].PrimaryKey = new System.Data.DataColumn[] { oDsFileType.Tables[0].Columns["FILE_TYPE_ID"] };
                oDsFileType.Tables[0].AcceptChanges();

                xtlFileType.ClearNodes();
                // Binding to DefaultView lets the RowFilter set in SearchFileType narrow what the
                // grid shows.
                xtlFileType.DataSource = oDsFileType.Tables[0].DefaultView;
                xtlFileType.KeyFieldName = "FILE_TYPE_Id";

                if (xtlFileType.Nodes.Count > 0)
                {
                    xtlFileType.FocusedNode = xtlFileType.Nodes.FirstNode;
                }

                //save to duplicdate table only after the datasource is set.
                oDsFileTypeDupe = oDsFileType.Copy();

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "FillFileTypes", this.Name, "Masters");
                }
                catch
                {
                }
                return;
            }
            finally
            {
                saFileWithColumn = null;
            }
        }

        /// <summary>
        /// True maps to 1 and false to 0, the same values ritIsWinApp uses for checked and
        /// unchecked.
        /// </summary>
        private void CheckWinSettings(bool bVal)
        {
            int iVal;
            if (bVal)
            {
                iVal = 1;
            }
            else
            {
                iVal = 0;
            }

            // Every row in table 0 is changed, including rows hidden by a search filter.
            foreach (DataRow odr in oDsFileType.Tables[0].Rows)
            {
                odr["IS_WIN_SETTING"] = iVal;
            }
          
        }

        /// <summary>
        /// Reloads the data, then filters by prefix: typing " txt " gives "TXT", and the filter
        /// becomes FILE_TYPE LIKE 'TXT%'.
        /// </summary>
        private void SearchFileType()
        {
            string sTempRowFilter = String.Empty;
            string sFilter = String.Empty;

            try
            {
                // FillFileTypes below replaces oDsFileType again with a fresh query result, so the
                // grid shows database contents and unsaved flag changes are not kept.
                oDsFileType = null;
                oDsFileType = oDsFileTypeDupe.Copy();
                oDsFileType.AcceptChanges();
                FillFileTypes();

                sFilter = tsSearch.Text.ToString().Trim().ToUpper();

                // The search text is passed through oTools.CompileSQL before it goes into the
                // filter expression.
                oDsFileType.Tables[0].DefaultView.RowFilter = "FILE_TYPE LIKE '" + oTools.CompileSQL(sFilter) + "%'";

                // For searchcombo
                if (sFilter.Trim() != "")
                {
                    Search.CommomSearch objSrch = null;
                    objSrch = new Search.CommomSearch(ref oTools);
                    // Only non-empty search text is added to the search combo's history.
                    objSrch.SaveSearchCombo(tsSearch, Search.CommomSearch.SearhModule.FILE_TYPE);
                }
                else
                {
                    // With empty text, LIKE '%' matches every row with a non-null FILE_TYPE.
                    oDsFileType.Tables[0].DefaultView.RowFilter = "FILE_TYPE LIKE '%'";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SearchFileType", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns 1 when the DELETE succeeds and -1 when ExecuteSQL returns -1 or throws, setting
        /// rsErr in both failure cases.
        /// </summary>
        private int RemoveFileType(int iFileTypeId, ref string rsErr)
        {
            string[] saQuery = new string[1];
            string[] saDbErr = new string[1];
            string sErrTemp = String.Empty;

            try
            {
                // The id is an int, so only its digits are concatenated into the statement.
                saQuery[0] = "DELETE FROM FILE_TYPE_MASTER WHERE FILE_TYPE_ID=" + iFileTypeId.ToString();

                int iRetVal = oTools.ExecuteSQL(oTools.Native, saQuery, ref saDbErr, ref sErrTemp);

                if (iRetVal == -1)
                {
                    rsErr = sErrTemp;
                    return -1;
                }
                return 1;
            }
            catch (Exception exp)
            {
                rsErr = exp.Message;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "RemoveFileType", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                saQuery = null;
                saDbErr = null;
            }
            return -1;
        }

        /// <summary>
        /// Returns -1 at once when table 0 has no rows, leaving rsErr unchanged, so btnSave_Click
        /// then shows an empty message.
        /// </summary>
        private int SaveAll(ref DataSet oDsFile, ref string rsErr)
        {
            string[] saDbErr = new string[1];
            int iRetVal;

            string sErrTemp = String.Empty;
            if (oDsFile.Tables[0].Rows.Count < 1)
            {
                return -1;
            }

            // The array has one slot per row; for a row with id 7 and flag 1 the entry is "Update
            // File_Type_master set IS_WIN_SETTING=1 where FILE_TYPE_ID=7".
            string[] saSql = new string[oDsFileType.Tables[0].Rows.Count];
            int iCounter = 0;

            // Every row gets an UPDATE, not only changed ones, and all of them are sent in one
            // ExecuteSQL call.
            oDsFileType.AcceptChanges();

            foreach (DataRow odr in oDsFileType.Tables[0].Rows)
            {
                saSql[iCounter] = "Update File_Type_master set IS_WIN_SETTING=" + Convert.ToInt32(odr["IS_WIN_SETTING"].ToString()) + " where FILE_TYPE_ID=" + Convert.ToInt32(odr["FILE_TYPE_ID"].ToString());
                iCounter += 1;
            }
            
            iRetVal = oTools.ExecuteSQL(oTools.Native, saSql, ref saDbErr, ref sErrTemp);

            if (iRetVal == -1)
            {
                rsErr = sErrTemp;
                return -1;
            }
            else
            {
                return 1;
            }
        }
        #endregion

        #region TRVIEW EVENTS

        /// <summary>
        /// Flips the flag on the first selected node from 1 to 0, and any other value to 1;
        /// EndCurrentEdit then commits the change to the bound row.
        /// </summary>
        private void ritIsWinApp_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (xtlFileType.Selection.Count > 0)
                {
                    xtlFileType.Selection[0]["IS_WIN_SETTING"] = (Convert.ToInt32(xtlFileType.Selection[0]["IS_WIN_SETTING"]) == 1 ? 0 : 1);
                    xtlFileType.EndCurrentEdit();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "ritIsWinApp_CheckStateChanged", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        #endregion events



        #region CODE_FOR_LOCALISATION
        /// <summary>
        /// Passes this form and the executing assembly's name to CGuiApi.CustomiseUI; if it returns
        /// anything but 1 or throws, the texts from the resource file stay.
        /// </summary>
        private void Localise()
        {
            CGuiApi oGuiApi = default(CGuiApi);
            System.Windows.Forms.Form oLocalisationForm = default(System.Windows.Forms.Form);

            string sError = string.Empty;


            try
            {
                oGuiApi = new CGuiApi();
                oLocalisationForm = this;
                System.Reflection.Assembly oAssembly = System.Reflection.Assembly.GetExecutingAssembly();


                string sAssemblyName = oAssembly.GetName().Name;

                if (oGuiApi.CustomiseUI(sAssemblyName, ref oLocalisationForm, ref sError) != 1)
                {
                    return;
                }

            }
            catch
            {
            }
        }
        #endregion




        #region CUSTOM_DISPOSE_METHOD

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components only holds designer-created components, so it may be null when none were
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region FormDesigner_IDisposable_for_Functions_&_Variable
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ritIsWinApp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFileType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcIsWinSetting;
        private DevExpress.XtraTreeList.TreeList xtlFileType;
        private System.Windows.Forms.CheckBox chkSelectAll;

        // REQUIRED BY THE DESIGNER
        private System.ComponentModel.IContainer components = null;

        #endregion

            #region WINFORM_DESIGNER_GENERATED_CODE, DO NOT MODIFY
            /// <summary>
            /// Sets up the controls and handlers; only the IS_WIN_SETTING column can be edited, its
            /// check editor stores 1 and 0, and with ShowRoot off and no ParentFieldName the tree
            /// shows a flat list.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvanceViewerSettings));
                this.TSUsers = new System.Windows.Forms.ToolStrip();
                this.tlSearch = new System.Windows.Forms.ToolStripLabel();
                this.tsSearch = new System.Windows.Forms.ToolStripComboBox();
                this.btnSearch = new System.Windows.Forms.ToolStripButton();
                this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
                this.btnAdd = new System.Windows.Forms.ToolStripButton();
                this.btnEdit = new System.Windows.Forms.ToolStripButton();
                this.btnSave = new System.Windows.Forms.ToolStripButton();
                this.btnDelete = new System.Windows.Forms.ToolStripButton();
                this.ritIsWinApp = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                this.tlcID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                this.tlcFileType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                this.tlcIsWinSetting = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                this.xtlFileType = new DevExpress.XtraTreeList.TreeList();
                this.chkSelectAll = new System.Windows.Forms.CheckBox();
                this.TSUsers.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.ritIsWinApp)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.xtlFileType)).BeginInit();
                this.SuspendLayout();
                // 
                // TSUsers
                // 
                this.TSUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsSearch,
            this.btnSearch,
            this.toolStripSeparator2,
            this.btnAdd,
            this.btnEdit,
            this.btnSave,
            this.btnDelete});
                resources.ApplyResources(this.TSUsers, "TSUsers");
                this.TSUsers.Name = "TSUsers";
                this.TSUsers.TabStop = true;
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
                // 
                // btnSearch
                // 
                resources.ApplyResources(this.btnSearch, "btnSearch");
                this.btnSearch.Name = "btnSearch";
                this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
                // btnSave
                // 
                resources.ApplyResources(this.btnSave, "btnSave");
                this.btnSave.Name = "btnSave";
                this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
                // 
                // btnDelete
                // 
                resources.ApplyResources(this.btnDelete, "btnDelete");
                this.btnDelete.Name = "btnDelete";
                this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
                // 
                // ritIsWinApp
                // 
                resources.ApplyResources(this.ritIsWinApp, "ritIsWinApp");
                this.ritIsWinApp.Name = "ritIsWinApp";
                this.ritIsWinApp.ValueChecked = 1;
                this.ritIsWinApp.ValueUnchecked = 0;
                this.ritIsWinApp.CheckStateChanged += new System.EventHandler(this.ritIsWinApp_CheckStateChanged);
                // 
                // tlcID
                // 
                resources.ApplyResources(this.tlcID, "tlcID");
                this.tlcID.FieldName = "FILE_TYPE_ID";
                this.tlcID.Name = "tlcID";
                this.tlcID.OptionsColumn.AllowEdit = false;
                this.tlcID.OptionsColumn.AllowFocus = false;
                this.tlcID.OptionsColumn.AllowMoveToCustomizationForm = false;
                this.tlcID.OptionsColumn.AllowSize = false;
                this.tlcID.OptionsColumn.ShowInCustomizationForm = false;
                // 
                // tlcFileType
                // 
                resources.ApplyResources(this.tlcFileType, "tlcFileType");
                this.tlcFileType.FieldName = "FILE_TYPE";
                this.tlcFileType.Name = "tlcFileType";
                this.tlcFileType.OptionsColumn.AllowEdit = false;
                this.tlcFileType.OptionsColumn.AllowMoveToCustomizationForm = false;
                this.tlcFileType.OptionsColumn.FixedWidth = true;
                this.tlcFileType.OptionsColumn.ReadOnly = true;
                this.tlcFileType.OptionsColumn.ShowInCustomizationForm = false;
                // 
                // tlcIsWinSetting
                // 
                resources.ApplyResources(this.tlcIsWinSetting, "tlcIsWinSetting");
                this.tlcIsWinSetting.ColumnEdit = this.ritIsWinApp;
                this.tlcIsWinSetting.FieldName = "IS_WIN_SETTING";
                this.tlcIsWinSetting.Name = "tlcIsWinSetting";
                this.tlcIsWinSetting.OptionsColumn.AllowMove = false;
                this.tlcIsWinSetting.OptionsColumn.AllowMoveToCustomizationForm = false;
                this.tlcIsWinSetting.OptionsColumn.AllowSize = false;
                this.tlcIsWinSetting.OptionsColumn.AllowSort = false;
                this.tlcIsWinSetting.OptionsColumn.FixedWidth = true;
                // 
                // xtlFileType
                // 
                this.xtlFileType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcID,
            this.tlcFileType,
            this.tlcIsWinSetting});
                resources.ApplyResources(this.xtlFileType, "xtlFileType");
                this.xtlFileType.Name = "xtlFileType";
                this.xtlFileType.OptionsMenu.EnableColumnMenu = false;
                this.xtlFileType.OptionsMenu.EnableFooterMenu = false;
                this.xtlFileType.OptionsSelection.EnableAppearanceFocusedCell = false;
                this.xtlFileType.OptionsView.ShowRoot = false;
                this.xtlFileType.ParentFieldName = "";
                this.xtlFileType.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ritIsWinApp});
                // 
                // chkSelectAll
                // 
                resources.ApplyResources(this.chkSelectAll, "chkSelectAll");
                this.chkSelectAll.Name = "chkSelectAll";
                this.chkSelectAll.UseVisualStyleBackColor = true;
                this.chkSelectAll.Click += new System.EventHandler(this.chkSelectAll_Click);
                // 
                // frmAdvanceViewerSettings
                // 
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.chkSelectAll);
                this.Controls.Add(this.xtlFileType);
                this.Controls.Add(this.TSUsers);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "frmAdvanceViewerSettings";
                this.Load += new System.EventHandler(this.frmAdvanceViewerSettings_Load);
                this.TSUsers.ResumeLayout(false);
                this.TSUsers.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.ritIsWinApp)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.xtlFileType)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

            }
            #endregion
	}
}
