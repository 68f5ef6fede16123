namespace Masters
{
    partial class frmMailTemplateConfiguration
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


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMailTemplateConfiguration));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lblCategory = new System.Windows.Forms.Label();
            this.txtCategory = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdMailTemplate = new DevExpress.XtraGrid.GridControl();
            this.gvMailTemplate = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcOperations = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOperationID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMailTemplate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiMailTempID = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btncancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gcMailTempName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMailTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMailTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMailTempID)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            // 
            // txtCategory
            // 
            resources.ApplyResources(this.txtCategory, "txtCategory");
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCategory);
            this.panel1.Controls.Add(this.txtCategory);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // grdMailTemplate
            // 
            resources.ApplyResources(this.grdMailTemplate, "grdMailTemplate");
            this.grdMailTemplate.MainView = this.gvMailTemplate;
            this.grdMailTemplate.Name = "grdMailTemplate";
            this.grdMailTemplate.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiMailTempID});
            this.grdMailTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMailTemplate});
            // 
            // gvMailTemplate
            // 
            this.gvMailTemplate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcOperations,
            this.gcMailTempName,
            this.gcOperationID,
            this.gcMailTemplate});
            this.gvMailTemplate.GridControl = this.grdMailTemplate;
            this.gvMailTemplate.Name = "gvMailTemplate";
            this.gvMailTemplate.OptionsCustomization.AllowColumnMoving = false;
            this.gvMailTemplate.OptionsCustomization.AllowGroup = false;
            this.gvMailTemplate.OptionsMenu.EnableColumnMenu = false;
            this.gvMailTemplate.OptionsMenu.EnableFooterMenu = false;
            this.gvMailTemplate.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvMailTemplate.OptionsView.ShowGroupPanel = false;
            this.gvMailTemplate.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // gcOperations
            // 
            resources.ApplyResources(this.gcOperations, "gcOperations");
            this.gcOperations.FieldName = "CAPTION";
            this.gcOperations.Name = "gcOperations";
            this.gcOperations.OptionsColumn.AllowEdit = false;
            this.gcOperations.OptionsColumn.AllowMove = false;
            this.gcOperations.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcOperationID
            // 
            resources.ApplyResources(this.gcOperationID, "gcOperationID");
            this.gcOperationID.FieldName = "OPRATION_ID";
            this.gcOperationID.Name = "gcOperationID";
            this.gcOperationID.OptionsColumn.AllowEdit = false;
            this.gcOperationID.OptionsColumn.AllowMove = false;
            this.gcOperationID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcMailTemplate
            // 
            resources.ApplyResources(this.gcMailTemplate, "gcMailTemplate");
            this.gcMailTemplate.FieldName = "MAIL_TMPL_ID";
            this.gcMailTemplate.Name = "gcMailTemplate";
            this.gcMailTemplate.OptionsColumn.AllowEdit = false;
            this.gcMailTemplate.OptionsColumn.AllowMove = false;
            this.gcMailTemplate.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiMailTempID
            // 
            resources.ApplyResources(this.rpiMailTempID, "rpiMailTempID");
            this.rpiMailTempID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiMailTempID.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiMailTempID.Buttons1"))), resources.GetString("rpiMailTempID.Buttons2"), ((int)(resources.GetObject("rpiMailTempID.Buttons3"))), ((bool)(resources.GetObject("rpiMailTempID.Buttons4"))), ((bool)(resources.GetObject("rpiMailTempID.Buttons5"))), ((bool)(resources.GetObject("rpiMailTempID.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rpiMailTempID.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("rpiMailTempID.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("rpiMailTempID.Buttons9"), resources.GetObject("rpiMailTempID.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("rpiMailTempID.Buttons11"))), ((bool)(resources.GetObject("rpiMailTempID.Buttons12"))))});
            this.rpiMailTempID.Name = "rpiMailTempID";
            this.rpiMailTempID.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiMailTempID_ButtonClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btncancel);
            this.panel2.Controls.Add(this.btnOk);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btncancel
            // 
            resources.ApplyResources(this.btncancel, "btncancel");
            this.btncancel.Name = "btncancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdMailTemplate);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // gcMailTempName
            // 
            resources.ApplyResources(this.gcMailTempName, "gcMailTempName");
            this.gcMailTempName.ColumnEdit = this.rpiMailTempID;
            this.gcMailTempName.FieldName = "MAIL_TEMPLATE";
            this.gcMailTempName.Name = "gcMailTempName";
            this.gcMailTempName.OptionsColumn.AllowMove = false;
            this.gcMailTempName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmMailTemplateConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMailTemplateConfiguration";
            this.Load += new System.EventHandler(this.frmMailTemplateConfiguration_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMailTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMailTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMailTempID)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.TextBox txtCategory;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl grdMailTemplate;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMailTemplate;
        private DevExpress.XtraGrid.Columns.GridColumn gcOperations;
        private DevExpress.XtraGrid.Columns.GridColumn gcMailTemplate;
        private DevExpress.XtraGrid.Columns.GridColumn gcOperationID;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gcMailTempName;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnOk;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiMailTempID;
    }
}
