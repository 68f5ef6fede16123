namespace Masters
{
    partial class frmSpecialisationLocation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSpecialisationLocation));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.grdSpecialisationLocation = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdChk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.richkCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnOkClose = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSpecialisationLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkCheckEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkAll);
            this.groupBox1.Controls.Add(this.grdSpecialisationLocation);
            this.groupBox1.Location = new System.Drawing.Point(3, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 281);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(53, 22);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(15, 14);
            this.chkAll.TabIndex = 161;
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // grdSpecialisationLocation
            // 
            this.grdSpecialisationLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            gridLevelNode2.RelationName = "Level2";
            this.grdSpecialisationLocation.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.grdSpecialisationLocation.Location = new System.Drawing.Point(3, 16);
            this.grdSpecialisationLocation.MainView = this.gridView3;
            this.grdSpecialisationLocation.Name = "grdSpecialisationLocation";
            this.grdSpecialisationLocation.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.richkCheckEdit});
            this.grdSpecialisationLocation.Size = new System.Drawing.Size(364, 262);
            this.grdSpecialisationLocation.TabIndex = 6;
            this.grdSpecialisationLocation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdChk,
            this.gridFieldName});
            this.gridView3.CustomizationFormBounds = new System.Drawing.Rectangle(159, 216, 216, 183);
            this.gridView3.GridControl = this.grdSpecialisationLocation;
            this.gridView3.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView3.OptionsSelection.MultiSelect = true;
            this.gridView3.OptionsView.ColumnAutoWidth = false;
            this.gridView3.OptionsView.ShowAutoFilterRow = true;
            this.gridView3.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // grdChk
            // 
            this.grdChk.Caption = "All";
            this.grdChk.ColumnEdit = this.richkCheckEdit;
            this.grdChk.FieldName = "IS_CHECKED";
            this.grdChk.Name = "grdChk";
            this.grdChk.OptionsColumn.AllowMove = false;
            this.grdChk.OptionsColumn.AllowSize = false;
            this.grdChk.OptionsColumn.FixedWidth = true;
            this.grdChk.OptionsColumn.ShowCaption = false;
            this.grdChk.OptionsColumn.ShowInCustomizationForm = false;
            this.grdChk.Visible = true;
            this.grdChk.VisibleIndex = 0;
            // 
            // richkCheckEdit
            // 
            this.richkCheckEdit.AutoHeight = false;
            this.richkCheckEdit.Name = "richkCheckEdit";
            this.richkCheckEdit.RadioGroupIndex = 0;
            this.richkCheckEdit.ValueChecked = 1;
            this.richkCheckEdit.ValueUnchecked = 0;
            this.richkCheckEdit.CheckedChanged += new System.EventHandler(this.richkCheckEdit_CheckedChanged);
            // 
            // gridFieldName
            // 
            this.gridFieldName.Caption = "Property name";
            this.gridFieldName.FieldName = "PROPERTY_NAME";
            this.gridFieldName.Name = "gridFieldName";
            this.gridFieldName.OptionsColumn.AllowEdit = false;
            this.gridFieldName.OptionsColumn.AllowMove = false;
            this.gridFieldName.OptionsColumn.AllowSize = false;
            this.gridFieldName.OptionsColumn.FixedWidth = true;
            this.gridFieldName.OptionsColumn.ReadOnly = true;
            this.gridFieldName.Visible = true;
            this.gridFieldName.VisibleIndex = 1;
            this.gridFieldName.Width = 248;
            // 
            // btnOkClose
            // 
            this.btnOkClose.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnOkClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOkClose.Location = new System.Drawing.Point(172, 307);
            this.btnOkClose.Name = "btnOkClose";
            this.btnOkClose.Size = new System.Drawing.Size(85, 23);
            this.btnOkClose.TabIndex = 160;
            this.btnOkClose.Text = "&OK";
            this.btnOkClose.UseVisualStyleBackColor = true;
            this.btnOkClose.Click += new System.EventHandler(this.btnOkClose_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExit.Location = new System.Drawing.Point(263, 307);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 23);
            this.btnExit.TabIndex = 159;
            this.btnExit.Text = "&Cancel";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmSpecialisationLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 342);
            this.Controls.Add(this.btnOkClose);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSpecialisationLocation";
            this.Text = "frmSpecialisationLocation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSpecialisationLocation_FormClosing);
            this.Load += new System.EventHandler(this.frmSpecialisationLocation_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSpecialisationLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkCheckEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl grdSpecialisationLocation;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn grdChk;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridFieldName;
        private System.Windows.Forms.Button btnOkClose;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.CheckBox chkAll;
    }
}
