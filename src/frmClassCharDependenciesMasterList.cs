/*
 * Shows class-characteristic dependency relations in a DevExpress grid grouped by class name, and
 * lets the user add, edit or delete them. fn_LoadClassDependeciesList queries through the shared
 * Tools object and binds the first result table to the grid. It runs on Load and again after each
 * modal frmDependencyRelation dialog closes. Remove sends two DELETE statements per selected
 * RELATION_ID, then drops the matching row from the cached DataSet so the grid updates without a
 * new query. Every query and message caption goes through oTools, so the form needs the ref
 * constructor.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Shared;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Masters
{
    public class frmClassCharDependenciesMasterList : Form
    {  
        #region --Private Variables--
            
            private System.ComponentModel.IContainer components = null;
            
            /// <summary>
            /// Supplies GetData, ExecuteSQL, the Native connection argument and ApplicationName,
            /// which is the caption of every message box here. It stays null unless the ref
            /// constructor is used.
            /// </summary>
            private Shared.Tools oTools = null;
            /// <summary>
            /// Replaced on each load. Its first table is the grid's data source, and Remove deletes
            /// rows from that same table so they vanish from the grid at once.
            /// </summary>
            private DataSet oDsClassDependenciesList;
            /// <summary>
            /// Holds the RELATION_ID of the last row edited or removed. It is not reset between
            /// actions.
            /// </summary>
            public int iRelationID = 0;
        #endregion
      
      
       #region " Windows Form Designer generated code "
            
            private System.Windows.Forms.ToolStrip toolStrip1;
            private System.Windows.Forms.ToolStripMenuItem tsmChklstGroup;
            private System.Windows.Forms.ToolStripMenuItem tsmChkPoint;
            private System.Windows.Forms.ToolStripButton btnProperties;
            private System.Windows.Forms.ToolStripButton btnRemove;
            private System.Windows.Forms.ToolStripButton tsbHelp;
            private DevExpress.XtraGrid.GridControl grdClass_Char_MasterList;
            private DevExpress.XtraGrid.Views.Grid.GridView gvClass_Char_MasterList;
            private DevExpress.XtraGrid.Columns.GridColumn gcClass_ID;
            private DevExpress.XtraGrid.Columns.GridColumn gcClassName;
            private DevExpress.XtraGrid.Columns.GridColumn gcCharacterName;
            private DevExpress.XtraGrid.Columns.GridColumn gcDepCharIDs;
            private RepositoryItemImageComboBox rpiOperator;
            private RepositoryItemComboBox rpiGroup;
            private RepositoryItemComboBox rpiAppendBy;
            private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
            private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
            private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
            private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
            private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
            private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
            private DevExpress.XtraGrid.Views.Grid.GridView gridView23;
            private ToolStripButton tsbNew;

            
            /// <summary>
            /// Leaves oTools null. Every handler below reads oTools for queries or captions.
            /// </summary>
            public frmClassCharDependenciesMasterList()
            {
                InitializeComponent();
            }


            /// <summary>
            /// Stores the caller's Tools reference and passes that same reference on to every
            /// frmDependencyRelation opened from this form.
            /// </summary>
            public frmClassCharDependenciesMasterList(ref Tools roTools)
            {
                InitializeComponent();
                this.oTools = roTools;           
            }

            /// <summary>
            /// fn_LoadClassDependeciesList shows its own errors, so this catch is an outer layer
            /// for anything that escapes it.
            /// </summary>
            private void frmClassCharDependenciesMasterList_Load(object sender, EventArgs e)
            {
                try
                {
                    fn_LoadClassDependeciesList();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            }
            /// <summary>
            /// This function is used for load all dependencies class and char list.
            /// </summary>
            public void fn_LoadClassDependeciesList()
            {
                // A fresh DataSet on every call, so a reload never appends to the previous table.
                oDsClassDependenciesList = new DataSet();
                string[] strFetQry = new string[1];
                string sError = string.Empty;
                try
                {
                    // DISTINCT collapses repeated class name, display string and RELATION_ID
                    // triples. The IS NOT NULL filter means listed rows normally carry an ID that
                    // Edit and Remove can parse.
                    strFetQry[0] = "*,SELECT DISTINCT CCM.CLASS_NAME,CCD.CLASS_CHAR_DISPL_STRING,CCD.RELATION_ID "
                                                     +"FROM CLASS_CHAR_DEPENDENCIES CCD "
                                                     +"INNER JOIN CUSTOM_CLASS_MSTR CCM ON CCD.CLASS_ID=CCM.CLASS_ID "
                                                     +"WHERE CCD.RELATION_ID IS NOT NULL";   
                    // A GetData result below 1 counts as failure, and the text in sError becomes
                    // the message shown.
                    if (this.oTools.GetData(this.oTools.Native, strFetQry, ref oDsClassDependenciesList, ref sError) < 1)
                        throw new ApplicationException(sError);


                    // With zero rows the DataSource is not reassigned, so the grid keeps whatever
                    // table it was bound to before.
                    if (oDsClassDependenciesList != null && oDsClassDependenciesList.Tables.Count > 0 && oDsClassDependenciesList.Tables[0].Rows.Count > 0)
                    {
                        grdClass_Char_MasterList.DataSource = oDsClassDependenciesList.Tables[0];
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                }
            }


            /// <summary>
            /// Opens the dialog without a relation ID and reloads after it closes, whatever the
            /// dialog result.
            /// </summary>
            private void tsbNew_Click(object sender, EventArgs e)
            {
                try
                {
                    frmDependencyRelation oFrmDependency = new frmDependencyRelation(ref oTools );
                    oFrmDependency.ShowDialog();
                    fn_LoadClassDependeciesList();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            private void btnProperties_Click(object sender, EventArgs e)
            {
                try
                {
                    // Saved so the same row position can be refocused after the reload. The
                    // restore goes by handle, not by data: if focus was on handle 3, handle 3 is
                    // focused again even if the rows have reordered.
                    int iFocused = gvClass_Char_MasterList.FocusedRowHandle;

                    int[] iRows = new int[100];
                    // MultiSelect is on, so several handles can come back, but only the first is
                    // edited. Because the view is grouped, a selected group row has a negative
                    // handle, and a negative first handle leads to the prompt below.
                    iRows =( grdClass_Char_MasterList.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                    if (iRows.Length > 0 && iRows[0] > -1)
                    {
                        // Sized to the whole selection, but only index 0 is filled and read.
                        DataRow[] oDRows = new DataRow[iRows.Length  ];
                        oDRows[0] = ((grdClass_Char_MasterList.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(iRows[0]));
                        // An empty RELATION_ID ends the handler silently, with no message.
                        if (oDRows[0]["RELATION_ID"].ToString() != "")
                        {
                            // A value that is not an integer throws here and reaches the catch
                            // below.
                            iRelationID = Convert.ToInt32(oDRows[0]["RELATION_ID"].ToString());
                            frmDependencyRelation oFrmDependency = new frmDependencyRelation(ref oTools,iRelationID );
                            oFrmDependency.ShowDialog();
                            fn_LoadClassDependeciesList();
                            // Clears the selection first so that only the restored row ends up
                            // selected.
                            gvClass_Char_MasterList.ClearSelection();
                            gvClass_Char_MasterList.FocusedRowHandle = iFocused;
                            gvClass_Char_MasterList.SelectRow(iFocused);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select the child level to edit the dependencies.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                       
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            /// <summary>
            /// Deletes every selected relation after one confirmation, first from the database and
            /// then from the bound table.
            /// </summary>
            private void btnRemove_Click(object sender, EventArgs e)
            {
                try
                {

                    // strQryRelation holds the two DELETE statements sent together for each
                    // relation. strQryFinshRelation is only handed to ExecuteSQL by ref.
                    string[] strQryRelation = new string[2];
                    string[] strQryFinshRelation = new string[2];
                    string sError = string.Empty;
                    int[] iRows = new int[100];
                    // If the first selected handle is negative, the else branch throws, and the
                    // catch turns that into the "select" message.
                    iRows = (grdClass_Char_MasterList.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                    if (iRows.Length > 0 && iRows[0] > -1)
                    {
                        if (MessageBox.Show("Do you want to remove selected dependency?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // All DataRows are collected before anything is removed. Removing rows
                            // from the bound table shifts row handles, so later handles would
                            // otherwise point at different rows. GetDataRow on a group row gives
                            // no DataRow, which the null check below skips.
                            DataRow[] oDRow = new DataRow[iRows.Length];
                            for (int i = 0; i < iRows.Length; i++)
                                oDRow[i] = ((grdClass_Char_MasterList.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(iRows[i]));
                            for (int i = 0; i < iRows.Length; i++)
                            {
                                if (oDRow[i] != null && oDRow[i]["RELATION_ID"].ToString() != "")
                                {
                                    iRelationID = Convert.ToInt32(oDRow[i]["RELATION_ID"].ToString());
                                    // Both tables are cleared by the same integer RELATION_ID.
                                    strQryRelation[0] = "DELETE FROM CLASS_CHAR_DEPENDENCIES WHERE RELATION_ID=" + iRelationID;
                                    strQryRelation[1] = "DELETE FROM CLASS_CHAR_DEPENDENCIES_TARGET WHERE RELATION_ID=" + iRelationID;
                                    // A failure throws out of the loop, which skips the remaining
                                    // relations and the success message. Relations handled in
                                    // earlier passes have already been sent and removed from the
                                    // table.
                                    if (oTools.ExecuteSQL(oTools.Native, strQryRelation, ref strQryFinshRelation, ref sError) < 1)
                                        throw new ApplicationException(sError);
                                    if (oDsClassDependenciesList.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow[] rowtoDelete = null;
                                        // Only the first row with this ID is removed. If two rows
                                        // share RELATION_ID 5 and just one is selected, the other
                                        // stays visible until the next load.
                                        rowtoDelete = oDsClassDependenciesList.Tables[0].Select("RELATION_ID=" + iRelationID.ToString());
                                        if (rowtoDelete.Length != 0 && rowtoDelete[0] != null)
                                        {
                                            oDsClassDependenciesList.Tables[0].Rows.Remove(rowtoDelete[0]);
                                            // Asks the view to post any open cell edit after the
                                            // bound table changes.
                                            gvClass_Char_MasterList.PostEditor();
                                        }
                                    }
                                }
                            }
                            // Shown once after the loop, even when some selected rows were skipped
                            // for a null row or an empty ID.
                            MessageBox.Show("Removed successfully.", this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                            
                        }
                    }
                    else
                        throw new ApplicationException("Please select dependency relations.");
                }   
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        
            /// <summary>
            /// Releases the designer's component container before the base Form disposal.
            /// </summary>
            protected override void Dispose( bool disposing )
            {
                if( disposing )
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }

            #region Windows Form Designer generated code
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClassCharDependenciesMasterList));
                this.toolStrip1 = new System.Windows.Forms.ToolStrip();
                this.tsbNew = new System.Windows.Forms.ToolStripButton();
                this.btnProperties = new System.Windows.Forms.ToolStripButton();
                this.btnRemove = new System.Windows.Forms.ToolStripButton();
                this.tsbHelp = new System.Windows.Forms.ToolStripButton();
                this.tsmChklstGroup = new System.Windows.Forms.ToolStripMenuItem();
                this.tsmChkPoint = new System.Windows.Forms.ToolStripMenuItem();
                this.grdClass_Char_MasterList = new DevExpress.XtraGrid.GridControl();
                this.gvClass_Char_MasterList = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.gcClass_ID = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gcClassName = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gcCharacterName = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gcDepCharIDs = new DevExpress.XtraGrid.Columns.GridColumn();
                this.rpiOperator = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
                this.rpiGroup = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                this.rpiAppendBy = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                this.gridView17 = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.gridView18 = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.gridView19 = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.gridView21 = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.gridView22 = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.gridView23 = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.toolStrip1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.grdClass_Char_MasterList)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gvClass_Char_MasterList)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.rpiOperator)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.rpiGroup)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.rpiAppendBy)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView17)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView18)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView19)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView21)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView22)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView23)).BeginInit();
                this.SuspendLayout();
                // 
                // toolStrip1
                // 
                this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.btnProperties,
            this.btnRemove,
            this.tsbHelp});
                this.toolStrip1.Location = new System.Drawing.Point(0, 0);
                this.toolStrip1.Name = "toolStrip1";
                this.toolStrip1.Size = new System.Drawing.Size(784, 25);
                this.toolStrip1.TabIndex = 4;
                this.toolStrip1.Text = "Options";
                // 
                // tsbNew
                // 
                this.tsbNew.Image = global::Masters.Properties.Resources.New;
                this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.tsbNew.Name = "tsbNew";
                this.tsbNew.Size = new System.Drawing.Size(51, 22);
                this.tsbNew.Text = "New";
                this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
                // 
                // btnProperties
                // 
                this.btnProperties.Image = ((System.Drawing.Image)(resources.GetObject("btnProperties.Image")));
                this.btnProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.btnProperties.Name = "btnProperties";
                this.btnProperties.Size = new System.Drawing.Size(47, 22);
                this.btnProperties.Text = "&Edit";
                this.btnProperties.ToolTipText = "Click to edit details in the Dependencies";
                this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
                // 
                // btnRemove
                // 
                this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
                this.btnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.btnRemove.Name = "btnRemove";
                this.btnRemove.Size = new System.Drawing.Size(70, 22);
                this.btnRemove.Text = "&Remove";
                this.btnRemove.ToolTipText = "Click to remove the Dependencies";
                this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
                // 
                // tsbHelp
                // 
                this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelp.Image")));
                this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.tsbHelp.Name = "tsbHelp";
                this.tsbHelp.Size = new System.Drawing.Size(52, 22);
                this.tsbHelp.Text = "He&lp";
                // 
                // tsmChklstGroup
                // 
                this.tsmChklstGroup.Name = "tsmChklstGroup";
                this.tsmChklstGroup.Size = new System.Drawing.Size(158, 22);
                this.tsmChklstGroup.Text = "Checklist Group";
                // 
                // tsmChkPoint
                // 
                this.tsmChkPoint.Name = "tsmChkPoint";
                this.tsmChkPoint.Size = new System.Drawing.Size(158, 22);
                this.tsmChkPoint.Text = "Checkpoint";
                // 
                // grdClass_Char_MasterList
                // 
                this.grdClass_Char_MasterList.AllowDrop = true;
                this.grdClass_Char_MasterList.Dock = System.Windows.Forms.DockStyle.Fill;
                this.grdClass_Char_MasterList.Location = new System.Drawing.Point(0, 25);
                this.grdClass_Char_MasterList.MainView = this.gvClass_Char_MasterList;
                this.grdClass_Char_MasterList.Name = "grdClass_Char_MasterList";
                this.grdClass_Char_MasterList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiOperator,
            this.rpiGroup,
            this.rpiAppendBy});
                this.grdClass_Char_MasterList.Size = new System.Drawing.Size(784, 413);
                this.grdClass_Char_MasterList.TabIndex = 43;
                this.grdClass_Char_MasterList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvClass_Char_MasterList,
            this.gridView17,
            this.gridView18,
            this.gridView19,
            this.gridView20,
            this.gridView21,
            this.gridView22,
            this.gridView23});
                // 
                // gvClass_Char_MasterList
                // 
                this.gvClass_Char_MasterList.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
                this.gvClass_Char_MasterList.Appearance.GroupPanel.Options.UseBackColor = true;
                this.gvClass_Char_MasterList.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
                this.gvClass_Char_MasterList.Appearance.GroupRow.Options.UseBackColor = true;
                this.gvClass_Char_MasterList.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
                this.gvClass_Char_MasterList.Appearance.HeaderPanel.Options.UseBackColor = true;
                this.gvClass_Char_MasterList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcClass_ID,
            this.gcClassName,
            this.gcCharacterName,
            this.gcDepCharIDs});
                this.gvClass_Char_MasterList.GridControl = this.grdClass_Char_MasterList;
                this.gvClass_Char_MasterList.GroupCount = 1;
                this.gvClass_Char_MasterList.GroupFormat = "  [#image]{1} {2}";
                this.gvClass_Char_MasterList.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, "")});
                this.gvClass_Char_MasterList.Name = "gvClass_Char_MasterList";
                this.gvClass_Char_MasterList.OptionsCustomization.AllowColumnMoving = false;
                this.gvClass_Char_MasterList.OptionsMenu.EnableColumnMenu = false;
                this.gvClass_Char_MasterList.OptionsMenu.EnableFooterMenu = false;
                this.gvClass_Char_MasterList.OptionsMenu.EnableGroupPanelMenu = false;
                this.gvClass_Char_MasterList.OptionsSelection.EnableAppearanceFocusedCell = false;
                this.gvClass_Char_MasterList.OptionsSelection.MultiSelect = true;
                this.gvClass_Char_MasterList.OptionsView.ShowGroupPanel = false;
                this.gvClass_Char_MasterList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcClassName, DevExpress.Data.ColumnSortOrder.Ascending)});
                // 
                // gcClass_ID
                // 
                this.gcClass_ID.Caption = "Class_ID";
                this.gcClass_ID.FieldName = "CLASS_ID";
                this.gcClass_ID.Name = "gcClass_ID";
                // 
                // gcClassName
                // 
                this.gcClassName.Caption = "Class Name";
                this.gcClassName.FieldName = "CLASS_NAME";
                this.gcClassName.Name = "gcClassName";
                this.gcClassName.Visible = true;
                this.gcClassName.VisibleIndex = 0;
                this.gcClassName.Width = 89;
                // 
                // gcCharacterName
                // 
                this.gcCharacterName.Caption = "Character Name";
                this.gcCharacterName.FieldName = "CLASS_CHAR_DISPL_STRING";
                this.gcCharacterName.Name = "gcCharacterName";
                this.gcCharacterName.OptionsColumn.AllowEdit = false;
                this.gcCharacterName.OptionsColumn.AllowMove = false;
                this.gcCharacterName.Visible = true;
                this.gcCharacterName.VisibleIndex = 0;
                this.gcCharacterName.Width = 505;
                // 
                // gcDepCharIDs
                // 
                this.gcDepCharIDs.Caption = "DepCharIDs";
                this.gcDepCharIDs.FieldName = "DEP_CHAR_IDS";
                this.gcDepCharIDs.Name = "gcDepCharIDs";
                // 
                // rpiOperator
                // 
                this.rpiOperator.AutoHeight = false;
                this.rpiOperator.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.rpiOperator.DropDownRows = 10;
                this.rpiOperator.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Equals", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not equal", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Contains", 7, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not contains", 8, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Begins with", 9, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ends with", 10, -1)});
                this.rpiOperator.Name = "rpiOperator";
                // 
                // rpiGroup
                // 
                this.rpiGroup.AutoHeight = false;
                this.rpiGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
                this.rpiGroup.Items.AddRange(new object[] {
            "",
            "("});
                this.rpiGroup.Name = "rpiGroup";
                // 
                // rpiAppendBy
                // 
                this.rpiAppendBy.AutoHeight = false;
                this.rpiAppendBy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.rpiAppendBy.Items.AddRange(new object[] {
            "",
            "AND",
            "OR"});
                this.rpiAppendBy.Name = "rpiAppendBy";
                this.rpiAppendBy.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                // 
                // gridView17
                // 
                this.gridView17.GridControl = this.grdClass_Char_MasterList;
                this.gridView17.Name = "gridView17";
                // 
                // gridView18
                // 
                this.gridView18.GridControl = this.grdClass_Char_MasterList;
                this.gridView18.Name = "gridView18";
                // 
                // gridView19
                // 
                this.gridView19.GridControl = this.grdClass_Char_MasterList;
                this.gridView19.Name = "gridView19";
                // 
                // gridView20
                // 
                this.gridView20.GridControl = this.grdClass_Char_MasterList;
                this.gridView20.Name = "gridView20";
                // 
                // gridView21
                // 
                this.gridView21.GridControl = this.grdClass_Char_MasterList;
                this.gridView21.Name = "gridView21";
                // 
                // gridView22
                // 
                this.gridView22.GridControl = this.grdClass_Char_MasterList;
                this.gridView22.Name = "gridView22";
                // 
                // gridView23
                // 
                this.gridView23.GridControl = this.grdClass_Char_MasterList;
                this.gridView23.Name = "gridView23";
                // 
                // frmClassCharDependenciesMasterList
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(784, 438);
                this.Controls.Add(this.grdClass_Char_MasterList);
                this.Controls.Add(this.toolStrip1);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.Name = "frmClassCharDependenciesMasterList";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Dependencies";
                this.Load += new System.EventHandler(this.frmClassCharDependenciesMasterList_Load);
                this.toolStrip1.ResumeLayout(false);
                this.toolStrip1.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.grdClass_Char_MasterList)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gvClass_Char_MasterList)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.rpiOperator)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.rpiGroup)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.rpiAppendBy)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView17)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView18)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView21)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView22)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView23)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

            }
            #endregion
        #endregion
       
    }
}
