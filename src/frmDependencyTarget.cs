/*
 * A selection dialog that queries every class and characteristic pairing into a grouped grid and
 * lets the user tick rows. A prior selection given to the constructor is merged over the fresh
 * query in the Load handler. Select refuses to close until at least one row is ticked, then copies
 * the full dataset into oDsDependencyTarget and sets bShowDialog to true. Cancel sets bShowDialog
 * to false. Callers read these public fields after the form closes, and the parameterless
 * constructor leaves oTools null, which loading depends on.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Shared;

using DevExpress.XtraGrid.Views.Base;

namespace Masters
{
    public class frmDependencyTarget : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the query call, the Native connection and ApplicationName, which is used as the
        /// title of every message box.
        /// </summary>
        private Tools oTools;
        /// <summary>
        /// Rebuilt on each load and bound to the grid, so tick changes write straight into its
        /// first table.
        /// </summary>
        public DataSet oDsClassCharTargetMaster;
        /// <summary>
        /// Stays null until Select succeeds, and then holds every queried row, ticked or not;
        /// callers must filter on CHK themselves.
        /// </summary>
        public DataSet oDsDependencyTarget;
        /// <summary>
        /// Defaults to an empty DataSet, so the merge is skipped when no prior selection is given.
        /// Supplied rows need CLASS_ID, TARGET_CHAR_ID, CHK, TARGET_VALUE, RELATION_ID and LOV_ID
        /// columns.
        /// </summary>
        public DataSet oDsDepTargt = new DataSet();
        public bool bShowDialog = false;

        #region" -> Windows Form Designer generated code ->"
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraGrid.GridControl grdDependencyTarget;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDependencyTarget;
        private DevExpress.XtraGrid.Columns.GridColumn gcCHK;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiCHK;
        private DevExpress.XtraGrid.Columns.GridColumn gcClass_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gcClassName;
        private DevExpress.XtraGrid.Columns.GridColumn gcCharacterName;
        private DevExpress.XtraGrid.Columns.GridColumn gcCharID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView23;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region" -> Constructor ->"

        public frmDependencyTarget()
        {
            InitializeComponent();
        }

        public frmDependencyTarget(ref Tools rsoTools)
        {
            InitializeComponent();
            oTools = rsoTools;
        }

        public frmDependencyTarget(ref Tools rsoTools, DataSet oDsDepTGT)
        {
            InitializeComponent();

            oTools = rsoTools;
            oDsDepTargt = oDsDepTGT;
        }

        #endregion

        /// <summary>
        /// Returns 1 on success, including when the query yields no rows and the grid stays
        /// unbound, and returns -1 after showing the error. Each queried row starts with CHK 0, an
        /// empty TARGET_VALUE and LOV_ID, and RELATION_ID 0, and the merge then overwrites these
        /// from the prior selection.
        /// </summary>
        private int fnLoadClassCharacterestics()
        {
            int iRetVal = -1;
            string[] strSql = new string[1];
            oDsClassCharTargetMaster = new DataSet();
            string strMSg = string.Empty;
            try
            {
                //Load cHAR_Mstr
                strSql[0] = "*,SELECT 0 AS CHK, CCM.CLASS_ID,CCM.CLASS_NAME,CM.CHAR_ID as TARGET_CHAR_ID,CM.CHAR_NAME,CM.LOV_TYPE,CM.FIELD_NAME,'' AS TARGET_VALUE,0 AS RELATION_ID,'' as LOV_ID,CM.DATA_TYPE FROM CUSTOM_CLASS_MSTR CCM INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CLASS_ID=CCCM.CLASS_ID\r\n                            INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCCM.CHAR_ID  \r\n                            --INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE =0\r\n                            ORDER BY CM.CHAR_NAME";
            

                // A GetData result below 1 counts as failure, and strMSg becomes the message that
                // is shown.
                if (oTools.GetData(oTools.Native, strSql, ref oDsClassCharTargetMaster, ref strMSg) < 1)
                    throw new System.ApplicationException(strMSg);

                if (oDsClassCharTargetMaster != null && oDsClassCharTargetMaster.Tables.Count > 0 && oDsClassCharTargetMaster.Tables[0].Rows.Count > 0)
                {
                    if (oDsDepTargt != null && oDsDepTargt.Tables.Count > 0 && oDsDepTargt.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in oDsDepTargt.Tables[0].Rows)
                        {
                            // The filter joins the raw values without quotes, so the IDs must be
                            // numeric. For example, CLASS_ID 5 and TARGET_CHAR_ID 12 give
                            // "CLASS_ID=5 AND TARGET_CHAR_ID=12". Prior rows that match nothing
                            // are ignored.
                            foreach (DataRow drow in oDsClassCharTargetMaster.Tables[0].Select("CLASS_ID=" + dr["CLASS_ID"].ToString() + " AND TARGET_CHAR_ID=" + dr["TARGET_CHAR_ID"].ToString()))
                            {
                                drow["CHK"] = dr["CHK"];
                                drow["TARGET_VALUE"] = dr["TARGET_VALUE"];
                                drow["RELATION_ID"] = dr["RELATION_ID"];
                                drow["LOV_ID"] = dr["LOV_ID"];
                            }
                        }
                    }
                    // Resets every row state to Unchanged, so the merged values do not show up as
                    // pending edits.
                    oDsClassCharTargetMaster.AcceptChanges();
                    grdDependencyTarget.DataSource = oDsClassCharTargetMaster.Tables[0];
                }

                iRetVal = 1;
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            return iRetVal;

        }
        /// <summary>
        /// The return value of the load is ignored, and any exception that escapes its own handler
        /// is swallowed here.
        /// </summary>
        private void frmDependencyTarget_Load(object sender, System.EventArgs e)
        {
            try
            {
                fnLoadClassCharacterestics();
            }
            catch { }
        }

        /// <summary>
        /// Flips CHK on the focused row's DataRow by hand, so the value that btnSelect_Click
        /// filters on changes at once.
        /// </summary>
        private void rpiCHK_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                int[] intRowCollection = new int[100];
                // The preallocated array is discarded and replaced by the view's own result.
                intRowCollection = ((ColumnView)this.grdDependencyTarget.FocusedView).GetSelectedRows();

                // Does nothing when no rows are selected, even if a row has focus.
                if (intRowCollection.Length != 0)
                {
                    DataRow[] drRow = new DataRow[intRowCollection.Length];
                    // Only the focused (clicked) row is flipped, even though the view allows
                    // selecting several.
                    drRow[0] = ((ColumnView)this.grdDependencyTarget.FocusedView).GetDataRow(((ColumnView)this.grdDependencyTarget.FocusedView).FocusedRowHandle);

                    // Compares the value as text: "0" becomes "1", and any other value, including
                    // "1", becomes "0".
                    if (drRow[0]["CHK"].ToString() == "0")
                        drRow[0]["CHK"] = "1";
                    else
                        drRow[0]["CHK"] = "0";
                }
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataRow[] foundRows;
                // Uses the value 1 that the check editor writes for a ticked box, so at least one
                // ticked row is needed to close with a result.
                foundRows = oDsClassCharTargetMaster.Tables[0].Select("CHK=1");
                if (foundRows.Length == 0) throw new ApplicationException("Please select any custom property");

                // Copies the whole dataset, so later grid edits cannot change what the caller
                // receives.
                oDsDependencyTarget = oDsClassCharTargetMaster.Copy();
                bShowDialog = true;
                this.Close();
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // oDsDependencyTarget is left untouched, so it stays null unless an earlier Select
            // succeeded.
            bShowDialog = false;

            this.Close();
        }


        #region" -> Windows Form Designer generated code ->"

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDependencyTarget));
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grdDependencyTarget = new DevExpress.XtraGrid.GridControl();
            this.gvDependencyTarget = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCHK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiCHK = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcClass_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCharacterName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCharID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView17 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView18 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView19 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView21 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView22 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView23 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcClassName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDependencyTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDependencyTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCHK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grdDependencyTarget);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnSelect);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Size = new System.Drawing.Size(439, 403);
            this.splitContainer1.SplitterDistance = 342;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(352, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(271, 18);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // grdDependencyTarget
            // 
            this.grdDependencyTarget.AllowDrop = true;
            this.grdDependencyTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDependencyTarget.Location = new System.Drawing.Point(0, 0);
            this.grdDependencyTarget.MainView = this.gvDependencyTarget;
            this.grdDependencyTarget.Name = "grdDependencyTarget";
            this.grdDependencyTarget.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiCHK});
            this.grdDependencyTarget.Size = new System.Drawing.Size(439, 342);
            this.grdDependencyTarget.TabIndex = 46;
            this.grdDependencyTarget.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDependencyTarget,
            this.gridView17,
            this.gridView18,
            this.gridView19,
            this.gridView20,
            this.gridView21,
            this.gridView22,
            this.gridView23});
            // 
            // gvDependencyTarget
            // 
            this.gvDependencyTarget.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvDependencyTarget.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvDependencyTarget.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gvDependencyTarget.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvDependencyTarget.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvDependencyTarget.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvDependencyTarget.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCHK,
            this.gcClass_ID,
            this.gcClassName,
            this.gcCharacterName,
            this.gcCharID});
            this.gvDependencyTarget.GridControl = this.grdDependencyTarget;
            this.gvDependencyTarget.GroupCount = 1;
            this.gvDependencyTarget.GroupFormat = "  [#image]{1} {2}";
            this.gvDependencyTarget.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "")});
            this.gvDependencyTarget.Name = "gvDependencyTarget";
            this.gvDependencyTarget.OptionsMenu.EnableColumnMenu = false;
            this.gvDependencyTarget.OptionsMenu.EnableFooterMenu = false;
            this.gvDependencyTarget.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDependencyTarget.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDependencyTarget.OptionsSelection.MultiSelect = true;
            this.gvDependencyTarget.OptionsView.ShowGroupPanel = false;
            this.gvDependencyTarget.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcClassName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gcCHK
            // 
            this.gcCHK.Caption = "C";
            this.gcCHK.ColumnEdit = this.rpiCHK;
            this.gcCHK.FieldName = "CHK";
            this.gcCHK.Name = "gcCHK";
            this.gcCHK.OptionsColumn.ShowCaption = false;
            this.gcCHK.Visible = true;
            this.gcCHK.VisibleIndex = 0;
            this.gcCHK.Width = 39;
            // 
            // rpiCHK
            // 
            this.rpiCHK.AutoHeight = false;
            this.rpiCHK.Name = "rpiCHK";
            this.rpiCHK.ValueChecked = 1;
            this.rpiCHK.ValueUnchecked = 0;
            this.rpiCHK.CheckedChanged += new System.EventHandler(this.rpiCHK_CheckedChanged);
            // 
            // gcClass_ID
            // 
            this.gcClass_ID.Caption = "Class_ID";
            this.gcClass_ID.FieldName = "CLASS_ID";
            this.gcClass_ID.Name = "gcClass_ID";
            // 
            // gcCharacterName
            // 
            this.gcCharacterName.Caption = "Character Name";
            this.gcCharacterName.FieldName = "CHAR_NAME";
            this.gcCharacterName.Name = "gcCharacterName";
            this.gcCharacterName.OptionsColumn.AllowEdit = false;
            this.gcCharacterName.Visible = true;
            this.gcCharacterName.VisibleIndex = 1;
            this.gcCharacterName.Width = 379;
            // 
            // gcCharID
            // 
            this.gcCharID.Caption = "Char_ID";
            this.gcCharID.FieldName = "CHAR_ID";
            this.gcCharID.Name = "gcCharID";
            // 
            // gridView17
            // 
            this.gridView17.GridControl = this.grdDependencyTarget;
            this.gridView17.Name = "gridView17";
            // 
            // gridView18
            // 
            this.gridView18.GridControl = this.grdDependencyTarget;
            this.gridView18.Name = "gridView18";
            // 
            // gridView19
            // 
            this.gridView19.GridControl = this.grdDependencyTarget;
            this.gridView19.Name = "gridView19";
            // 
            // gridView20
            // 
            this.gridView20.GridControl = this.grdDependencyTarget;
            this.gridView20.Name = "gridView20";
            // 
            // gridView21
            // 
            this.gridView21.GridControl = this.grdDependencyTarget;
            this.gridView21.Name = "gridView21";
            // 
            // gridView22
            // 
            this.gridView22.GridControl = this.grdDependencyTarget;
            this.gridView22.Name = "gridView22";
            // 
            // gridView23
            // 
            this.gridView23.GridControl = this.grdDependencyTarget;
            this.gridView23.Name = "gridView23";
            // 
            // gcClassName
            // 
            this.gcClassName.Caption = "Class Name";
            this.gcClassName.FieldName = "CLASS_NAME";
            this.gcClassName.Name = "gcClassName";
            this.gcClassName.Visible = true;
            this.gcClassName.VisibleIndex = 2;
            // 
            // frmDependencyTarget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 403);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDependencyTarget";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Dependency Target";
            this.Load += new System.EventHandler(this.frmDependencyTarget_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDependencyTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDependencyTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCHK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
