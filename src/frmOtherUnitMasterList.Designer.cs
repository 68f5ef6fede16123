namespace Masters
{
    partial class frmOtherUnitMasterList
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOtherUnitMasterList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslLookFor = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tsbCmbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbAdvanced = new System.Windows.Forms.ToolStripButton();
            this.tsbAdvnImage = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.btnContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.lblcity = new System.Windows.Forms.Label();
            this.lblphone = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblcode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.xtlOUM = new DevExpress.XtraTreeList.TreeList();
            this.tlcOtherUnitCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcOtherUnitName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLastEditedBY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLastEditedOn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDocOriginCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDocOriginDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tlcOrigin_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlOUM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLookFor,
            this.tsbCmbLookFor,
            this.tsbCmbStatus,
            this.btnSearch,
            this.tsbAdvanced,
            this.tsbAdvnImage,
            this.tsbClear,
            this.toolStripSeparator1,
            this.btnAdd,
            this.btnProperties,
            this.btnRemove,
            this.toolStripDropDownButton1,
            this.btnClose,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tslLookFor
            // 
            this.tslLookFor.Name = "tslLookFor";
            resources.ApplyResources(this.tslLookFor, "tslLookFor");
            // 
            // tsbCmbLookFor
            // 
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            this.tsbCmbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyDown);
            this.tsbCmbLookFor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyUp);
            // 
            // tsbCmbStatus
            // 
            this.tsbCmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbCmbStatus.Name = "tsbCmbStatus";
            resources.ApplyResources(this.tsbCmbStatus, "tsbCmbStatus");
            this.tsbCmbStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsbCmbStatus_KeyDown);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tsbAdvanced
            // 
            resources.ApplyResources(this.tsbAdvanced, "tsbAdvanced");
            this.tsbAdvanced.Name = "tsbAdvanced";
            this.tsbAdvanced.Click += new System.EventHandler(this.tsbAdvanced_Click);
            // 
            // tsbAdvnImage
            // 
            this.tsbAdvnImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbAdvnImage, "tsbAdvnImage");
            this.tsbAdvnImage.Name = "tsbAdvnImage";
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnProperties
            // 
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // btnContacts
            // 
            this.btnContacts.Name = "btnContacts";
            resources.ApplyResources(this.btnContacts, "btnContacts");
            this.btnContacts.Click += new System.EventHandler(this.btnContacts_Click);
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.lblcity);
            this.gbxDetails.Controls.Add(this.lblphone);
            this.gbxDetails.Controls.Add(this.txtCode);
            this.gbxDetails.Controls.Add(this.txtName);
            this.gbxDetails.Controls.Add(this.txtAddress1);
            this.gbxDetails.Controls.Add(this.txtAddress2);
            this.gbxDetails.Controls.Add(this.txtPhone);
            this.gbxDetails.Controls.Add(this.txtFax);
            this.gbxDetails.Controls.Add(this.lblFax);
            this.gbxDetails.Controls.Add(this.lblEmail);
            this.gbxDetails.Controls.Add(this.txtEmail);
            this.gbxDetails.Controls.Add(this.txtAddress3);
            this.gbxDetails.Controls.Add(this.txtCity);
            this.gbxDetails.Controls.Add(this.lblcode);
            this.gbxDetails.Controls.Add(this.lblName);
            this.gbxDetails.Controls.Add(this.lblAddress);
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // lblcity
            // 
            resources.ApplyResources(this.lblcity, "lblcity");
            this.lblcity.Name = "lblcity";
            // 
            // lblphone
            // 
            resources.ApplyResources(this.lblphone, "lblphone");
            this.lblphone.Name = "lblphone";
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyUp);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyDown);
            // 
            // txtAddress1
            // 
            resources.ApplyResources(this.txtAddress1, "txtAddress1");
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAddress1_KeyUp);
            // 
            // txtAddress2
            // 
            resources.ApplyResources(this.txtAddress2, "txtAddress2");
            this.txtAddress2.Name = "txtAddress2";
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPhone_KeyUp);
            // 
            // txtFax
            // 
            resources.ApplyResources(this.txtFax, "txtFax");
            this.txtFax.Name = "txtFax";
            this.txtFax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFax_KeyUp);
            // 
            // lblFax
            // 
            resources.ApplyResources(this.lblFax, "lblFax");
            this.lblFax.Name = "lblFax";
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEmail_KeyUp);
            // 
            // txtAddress3
            // 
            resources.ApplyResources(this.txtAddress3, "txtAddress3");
            this.txtAddress3.Name = "txtAddress3";
            // 
            // txtCity
            // 
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            this.txtCity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCity_KeyUp);
            // 
            // lblcode
            // 
            resources.ApplyResources(this.lblcode, "lblcode");
            this.lblcode.Name = "lblcode";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            // 
            // xtlOUM
            // 
            this.xtlOUM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcOtherUnitCode,
            this.tlcOtherUnitName,
            this.tlcAddress1,
            this.tlcAddress2,
            this.tlcAddress3,
            this.tlcCity,
            this.tlcPhone,
            this.tlcFax,
            this.tlcEmail,
            this.tlcLastEditedBY,
            this.tlcLastEditedOn,
            this.tlcDocOriginCode,
            this.tlcDocOriginDesc,
            this.tlcOrigin_ID});
            resources.ApplyResources(this.xtlOUM, "xtlOUM");
            this.xtlOUM.Name = "xtlOUM";
            this.xtlOUM.OptionsBehavior.Editable = false;
            this.xtlOUM.OptionsMenu.EnableColumnMenu = false;
            this.xtlOUM.OptionsMenu.EnableFooterMenu = false;
            this.xtlOUM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlOUM.OptionsSelection.MultiSelect = true;
            this.xtlOUM.OptionsView.AutoWidth = false;
            this.xtlOUM.OptionsView.ShowFocusedFrame = false;
            this.xtlOUM.OptionsView.ShowRoot = false;
            // 
            // tlcOtherUnitCode
            // 
            resources.ApplyResources(this.tlcOtherUnitCode, "tlcOtherUnitCode");
            this.tlcOtherUnitCode.FieldName = "OTHER_UNIT_CODE";
            this.tlcOtherUnitCode.Name = "tlcOtherUnitCode";
            this.tlcOtherUnitCode.OptionsColumn.AllowMove = false;
            // 
            // tlcOtherUnitName
            // 
            resources.ApplyResources(this.tlcOtherUnitName, "tlcOtherUnitName");
            this.tlcOtherUnitName.FieldName = "OTHER_UNIT_NAME";
            this.tlcOtherUnitName.Name = "tlcOtherUnitName";
            this.tlcOtherUnitName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcAddress1
            // 
            resources.ApplyResources(this.tlcAddress1, "tlcAddress1");
            this.tlcAddress1.FieldName = "ADDR1";
            this.tlcAddress1.Name = "tlcAddress1";
            this.tlcAddress1.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcAddress2
            // 
            resources.ApplyResources(this.tlcAddress2, "tlcAddress2");
            this.tlcAddress2.FieldName = "ADDR2";
            this.tlcAddress2.Name = "tlcAddress2";
            this.tlcAddress2.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcAddress3
            // 
            resources.ApplyResources(this.tlcAddress3, "tlcAddress3");
            this.tlcAddress3.FieldName = "ADDR3";
            this.tlcAddress3.Name = "tlcAddress3";
            this.tlcAddress3.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcCity
            // 
            resources.ApplyResources(this.tlcCity, "tlcCity");
            this.tlcCity.FieldName = "CITY";
            this.tlcCity.Name = "tlcCity";
            this.tlcCity.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcPhone
            // 
            resources.ApplyResources(this.tlcPhone, "tlcPhone");
            this.tlcPhone.FieldName = "PHONE";
            this.tlcPhone.Name = "tlcPhone";
            this.tlcPhone.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcFax
            // 
            resources.ApplyResources(this.tlcFax, "tlcFax");
            this.tlcFax.FieldName = "FAX";
            this.tlcFax.Name = "tlcFax";
            this.tlcFax.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcEmail
            // 
            resources.ApplyResources(this.tlcEmail, "tlcEmail");
            this.tlcEmail.FieldName = "EMAIL";
            this.tlcEmail.Name = "tlcEmail";
            this.tlcEmail.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcLastEditedBY
            // 
            resources.ApplyResources(this.tlcLastEditedBY, "tlcLastEditedBY");
            this.tlcLastEditedBY.FieldName = "LAST_EDITED_BY";
            this.tlcLastEditedBY.Name = "tlcLastEditedBY";
            // 
            // tlcLastEditedOn
            // 
            resources.ApplyResources(this.tlcLastEditedOn, "tlcLastEditedOn");
            this.tlcLastEditedOn.FieldName = "LAST_EDITED_ON";
            this.tlcLastEditedOn.Name = "tlcLastEditedOn";
            // 
            // tlcDocOriginCode
            // 
            resources.ApplyResources(this.tlcDocOriginCode, "tlcDocOriginCode");
            this.tlcDocOriginCode.FieldName = "DOC_ORIGIN_CODE";
            this.tlcDocOriginCode.Name = "tlcDocOriginCode";
            // 
            // tlcDocOriginDesc
            // 
            resources.ApplyResources(this.tlcDocOriginDesc, "tlcDocOriginDesc");
            this.tlcDocOriginDesc.FieldName = "DOC_ORIGIN_DESC";
            this.tlcDocOriginDesc.Name = "tlcDocOriginDesc";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gbxDetails);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.xtlOUM);
            this.splitContainer1.TabStop = false;
            // 
            // tlcOrigin_ID
            // 
            resources.ApplyResources(this.tlcOrigin_ID, "tlcOrigin_ID");
            this.tlcOrigin_ID.FieldName = "ORIGIN_ID";
            this.tlcOrigin_ID.Name = "tlcOrigin_ID";
            // 
            // frmOtherUnitMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmOtherUnitMasterList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmOtherUnitMasterList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlOUM)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslLookFor;
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        private System.Windows.Forms.ToolStripComboBox tsbCmbStatus;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsbAdvanced;
        private System.Windows.Forms.ToolStripButton tsbAdvnImage;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnProperties;
        private System.Windows.Forms.ToolStripButton btnRemove;
        private System.Windows.Forms.ToolStripMenuItem btnContacts;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.Label lblcity;
        private System.Windows.Forms.Label lblphone;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblcode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblAddress;
        private DevExpress.XtraTreeList.TreeList xtlOUM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOtherUnitCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOtherUnitName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPhone;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFax;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEmail;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLastEditedBY;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLastEditedOn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDocOriginCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDocOriginDesc;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrigin_ID;
    }
}
