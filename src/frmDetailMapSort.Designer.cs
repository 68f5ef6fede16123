namespace Masters
{
    partial class frmDetailMapSort
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailMapSort));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gcAllproperties = new DevExpress.XtraGrid.GridControl();
            this.gvAllProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcFieldDescDet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFieldNameDet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCharIdDet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grdSelected = new DevExpress.XtraGrid.GridControl();
            this.gvSelected = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSelectedItems = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnDeselect = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAllproperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllProperties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gcAllproperties);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // gcAllproperties
            // 
            resources.ApplyResources(this.gcAllproperties, "gcAllproperties");
            this.gcAllproperties.MainView = this.gvAllProperties;
            this.gcAllproperties.Name = "gcAllproperties";
            this.gcAllproperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAllProperties});
            // 
            // gvAllProperties
            // 
            this.gvAllProperties.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcFieldDescDet,
            this.gcFieldNameDet,
            this.gcCharIdDet,
            this.gcGroupName});
            this.gvAllProperties.GridControl = this.gcAllproperties;
            this.gvAllProperties.GroupCount = 1;
            resources.ApplyResources(this.gvAllProperties, "gvAllProperties");
            this.gvAllProperties.Name = "gvAllProperties";
            this.gvAllProperties.OptionsBehavior.Editable = false;
            this.gvAllProperties.OptionsBehavior.ReadOnly = true;
            this.gvAllProperties.OptionsCustomization.AllowColumnMoving = false;
            this.gvAllProperties.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvAllProperties.OptionsSelection.InvertSelection = true;
            this.gvAllProperties.OptionsSelection.MultiSelect = true;
            this.gvAllProperties.OptionsView.ShowAutoFilterRow = true;
            this.gvAllProperties.OptionsView.ShowGroupPanel = false;
            this.gvAllProperties.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcGroupName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gcFieldDescDet
            // 
            resources.ApplyResources(this.gcFieldDescDet, "gcFieldDescDet");
            this.gcFieldDescDet.FieldName = "FIELD_DESC";
            this.gcFieldDescDet.Name = "gcFieldDescDet";
            this.gcFieldDescDet.OptionsColumn.AllowEdit = false;
            this.gcFieldDescDet.OptionsColumn.AllowMove = false;
            this.gcFieldDescDet.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcFieldDescDet.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcFieldNameDet
            // 
            resources.ApplyResources(this.gcFieldNameDet, "gcFieldNameDet");
            this.gcFieldNameDet.FieldName = "FIELD_NAME";
            this.gcFieldNameDet.Name = "gcFieldNameDet";
            // 
            // gcCharIdDet
            // 
            resources.ApplyResources(this.gcCharIdDet, "gcCharIdDet");
            this.gcCharIdDet.FieldName = "CHAR_ID";
            this.gcCharIdDet.Name = "gcCharIdDet";
            // 
            // gcGroupName
            // 
            this.gcGroupName.FieldName = "GROUP_NAME";
            this.gcGroupName.Name = "gcGroupName";
            resources.ApplyResources(this.gcGroupName, "gcGroupName");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grdSelected);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // grdSelected
            // 
            resources.ApplyResources(this.grdSelected, "grdSelected");
            this.grdSelected.MainView = this.gvSelected;
            this.grdSelected.Name = "grdSelected";
            this.grdSelected.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelected});
            // 
            // gvSelected
            // 
            this.gvSelected.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSelectedItems});
            this.gvSelected.GridControl = this.grdSelected;
            this.gvSelected.Name = "gvSelected";
            this.gvSelected.OptionsBehavior.Editable = false;
            this.gvSelected.OptionsCustomization.AllowFilter = false;
            this.gvSelected.OptionsCustomization.AllowSort = false;
            this.gvSelected.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvSelected.OptionsSelection.InvertSelection = true;
            this.gvSelected.OptionsSelection.MultiSelect = true;
            this.gvSelected.OptionsView.ShowGroupPanel = false;
            // 
            // gcSelectedItems
            // 
            resources.ApplyResources(this.gcSelectedItems, "gcSelectedItems");
            this.gcSelectedItems.FieldName = "FIELD_DESC";
            this.gcSelectedItems.Name = "gcSelectedItems";
            this.gcSelectedItems.OptionsColumn.AllowEdit = false;
            this.gcSelectedItems.OptionsColumn.AllowMove = false;
            this.gcSelectedItems.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcSelectedItems.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Image = global::Masters.Properties.Resources.btnSelect_Image;
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnDeselect
            // 
            this.btnDeselect.Image = global::Masters.Properties.Resources.btnRemove_Image;
            resources.ApplyResources(this.btnDeselect, "btnDeselect");
            this.btnDeselect.Name = "btnDeselect";
            this.btnDeselect.UseVisualStyleBackColor = true;
            this.btnDeselect.Click += new System.EventHandler(this.btnDeselect_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Image = global::Masters.Properties.Resources.btnMoveDown_Image;
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Image = global::Masters.Properties.Resources.btnMoveUp_Image;
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // frmDetailMapSort
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnDeselect);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetailMapSort";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.frmDetailMapSort_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAllproperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllProperties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelected)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraGrid.GridControl gcAllproperties;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAllProperties;
        private DevExpress.XtraGrid.Columns.GridColumn gcFieldDescDet;
        private DevExpress.XtraGrid.Columns.GridColumn gcFieldNameDet;
        private DevExpress.XtraGrid.Columns.GridColumn gcCharIdDet;
        private DevExpress.XtraGrid.GridControl grdSelected;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelected;
        private DevExpress.XtraGrid.Columns.GridColumn gcSelectedItems;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnDeselect;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroupName;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
    }
}
