using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
namespace Masters
{
    partial class frmApprovalStatusCodeList
    {
         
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
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Masters.frmApprovalStatusCodeList));
            this.TSUsers = new System.Windows.Forms.ToolStrip();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsSearch = new System.Windows.Forms.ToolStripComboBox();
            this.tsRevision = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsSearchcryteria = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlASC = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcResponseValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRevRequired = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riRevReq = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.TSUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlASC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riRevReq)).BeginInit();
            this.SuspendLayout();
            // 
            // TSUsers
            // 
            this.TSUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsSearch,
            this.tsRevision,
            this.toolStripLabel1,
            this.tsSearchcryteria,
            this.btnSearch,
            this.tsbClear,
            this.toolStripSeparator2,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnClose,
            this.tsbHelp});
            resources.ApplyResources(this.TSUsers, "TSUsers");
            this.TSUsers.Name = "TSUsers";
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
            this.tsSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsSearch_KeyUp);
            // 
            // tsRevision
            // 
            this.tsRevision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsRevision.Items.AddRange(new object[] {
            resources.GetString("tsRevision.Items"),
            resources.GetString("tsRevision.Items1")});
            this.tsRevision.Name = "tsRevision";
            resources.ApplyResources(this.tsRevision, "tsRevision");
            this.tsRevision.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsRevision_KeyUp);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tsSearchcryteria
            // 
            this.tsSearchcryteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsSearchcryteria.Items.AddRange(new object[] {
            resources.GetString("tsSearchcryteria.Items"),
            resources.GetString("tsSearchcryteria.Items1"),
            resources.GetString("tsSearchcryteria.Items2"),
            resources.GetString("tsSearchcryteria.Items3")});
            this.tsSearchcryteria.Name = "tsSearchcryteria";
            resources.ApplyResources(this.tsSearchcryteria, "tsSearchcryteria");
            this.tsSearchcryteria.SelectedIndexChanged += new System.EventHandler(this.tsSearchcryteria_SelectedIndexChanged);
            this.tsSearchcryteria.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsSearchcryteria_KeyDown);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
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
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            // xtlASC
            // 
            this.xtlASC.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcDescription,
            this.tlcFileName,
            this.tlcResponseValue,
            this.tlcRevRequired});
            resources.ApplyResources(this.xtlASC, "xtlASC");
            this.xtlASC.Name = "xtlASC";
            this.xtlASC.OptionsBehavior.Editable = false;
            this.xtlASC.OptionsMenu.EnableColumnMenu = false;
            this.xtlASC.OptionsMenu.EnableFooterMenu = false;
            this.xtlASC.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlASC.OptionsView.AutoWidth = false;
            this.xtlASC.OptionsView.ShowRoot = false;
            this.xtlASC.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riRevReq});
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "APP_STAT_CODE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDescription
            // 
            resources.ApplyResources(this.tlcDescription, "tlcDescription");
            this.tlcDescription.FieldName = "DESCRIPTION";
            this.tlcDescription.Name = "tlcDescription";
            this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFileName
            // 
            resources.ApplyResources(this.tlcFileName, "tlcFileName");
            this.tlcFileName.FieldName = "ORIGINAL_F_NAME";
            this.tlcFileName.Name = "tlcFileName";
            // 
            // tlcResponseValue
            // 
            resources.ApplyResources(this.tlcResponseValue, "tlcResponseValue");
            this.tlcResponseValue.FieldName = "RESPONSE_VALUE";
            this.tlcResponseValue.Name = "tlcResponseValue";
            this.tlcResponseValue.OptionsColumn.AllowEdit = false;
            this.tlcResponseValue.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcResponseValue.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcRevRequired
            // 
            resources.ApplyResources(this.tlcRevRequired, "tlcRevRequired");
            this.tlcRevRequired.ColumnEdit = this.riRevReq;
            this.tlcRevRequired.FieldName = "REVISION_REQUIRED";
            this.tlcRevRequired.Name = "tlcRevRequired";
            this.tlcRevRequired.OptionsColumn.AllowEdit = false;
            this.tlcRevRequired.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRevRequired.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // riRevReq
            // 
            resources.ApplyResources(this.riRevReq, "riRevReq");
            this.riRevReq.Name = "riRevReq";
            this.riRevReq.ValueChecked = 1;
            this.riRevReq.ValueUnchecked = 0;
            // 
            // frmApprovalStatusCodeList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlASC);
            this.Controls.Add(this.TSUsers);
            this.MaximizeBox = false;
            this.Name = "frmApprovalStatusCodeList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmApprovalStatusCodeListnew_Load);
            this.TSUsers.ResumeLayout(false);
            this.TSUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlASC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riRevReq)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

}
