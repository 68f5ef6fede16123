/*
 * Builds the form's toolbar and a read-only tree list whose four columns bind to CAUSE_CODE,
 * CAUSE_DESCR, LAST_EDITED_BY and LAST_EDITED_ON, wires button clicks, search KeyUp and Load to
 * the form's handlers, and disposes the components container.
 */
namespace Masters
{
    partial class frmCauseCodeList
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCauseCodeList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbSearch = new System.Windows.Forms.ToolStripComboBox();
            this.tbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClose = new System.Windows.Forms.ToolStripButton();
            this.ttxtCauseDesc = new System.Windows.Forms.ToolStripTextBox();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlCCM = new DevExpress.XtraTreeList.TreeList();
            this.tlcCauseCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCauseDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLastEditedBy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLastEditedOn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCCM)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsCmbSearch,
            this.tbtnSearch,
            this.toolStripSeparator3,
            this.tbtnClear,
            this.toolStripSeparator4,
            this.tbtnNew,
            this.toolStripSeparator1,
            this.tbtnEdit,
            this.toolStripSeparator2,
            this.tbtnRemove,
            this.toolStripSeparator5,
            this.tbtnClose,
            this.ttxtCauseDesc,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tsCmbSearch
            // 
            this.tsCmbSearch.Name = "tsCmbSearch";
            resources.ApplyResources(this.tsCmbSearch, "tsCmbSearch");
            this.tsCmbSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsCmbSearch_KeyUp);
            // 
            // tbtnSearch
            // 
            resources.ApplyResources(this.tbtnSearch, "tbtnSearch");
            this.tbtnSearch.Name = "tbtnSearch";
            this.tbtnSearch.Click += new System.EventHandler(this.tbtnSearch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tbtnClear
            // 
            resources.ApplyResources(this.tbtnClear, "tbtnClear");
            this.tbtnClear.Name = "tbtnClear";
            this.tbtnClear.Click += new System.EventHandler(this.tbtnClear_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tbtnNew
            // 
            resources.ApplyResources(this.tbtnNew, "tbtnNew");
            this.tbtnNew.Name = "tbtnNew";
            this.tbtnNew.Click += new System.EventHandler(this.tbtnNew_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tbtnEdit
            // 
            resources.ApplyResources(this.tbtnEdit, "tbtnEdit");
            this.tbtnEdit.Name = "tbtnEdit";
            this.tbtnEdit.Click += new System.EventHandler(this.tbtnEdit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tbtnRemove
            // 
            resources.ApplyResources(this.tbtnRemove, "tbtnRemove");
            this.tbtnRemove.Name = "tbtnRemove";
            this.tbtnRemove.Click += new System.EventHandler(this.tbtnRemove_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tbtnClose
            // 
            resources.ApplyResources(this.tbtnClose, "tbtnClose");
            this.tbtnClose.Name = "tbtnClose";
            this.tbtnClose.Click += new System.EventHandler(this.tbtnClose_Click);
            // 
            // ttxtCauseDesc
            // 
            this.ttxtCauseDesc.Name = "ttxtCauseDesc";
            resources.ApplyResources(this.ttxtCauseDesc, "ttxtCauseDesc");
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlCCM
            // 
            this.xtlCCM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCauseCode,
            this.tlcCauseDesc,
            this.tlcLastEditedBy,
            this.tlcLastEditedOn});
            resources.ApplyResources(this.xtlCCM, "xtlCCM");
            this.xtlCCM.Name = "xtlCCM";
            this.xtlCCM.OptionsBehavior.Editable = false;
            this.xtlCCM.OptionsMenu.EnableColumnMenu = false;
            this.xtlCCM.OptionsMenu.EnableFooterMenu = false;
            this.xtlCCM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCCM.OptionsView.ShowFocusedFrame = false;
            this.xtlCCM.OptionsView.ShowRoot = false;
            this.xtlCCM.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlCCM_FocusedNodeChanged);
            // 
            // tlcCauseCode
            // 
            resources.ApplyResources(this.tlcCauseCode, "tlcCauseCode");
            this.tlcCauseCode.FieldName = "CAUSE_CODE";
            this.tlcCauseCode.Name = "tlcCauseCode";
            this.tlcCauseCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCauseCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCauseDesc
            // 
            resources.ApplyResources(this.tlcCauseDesc, "tlcCauseDesc");
            this.tlcCauseDesc.FieldName = "CAUSE_DESCR";
            this.tlcCauseDesc.Name = "tlcCauseDesc";
            this.tlcCauseDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCauseDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLastEditedBy
            // 
            resources.ApplyResources(this.tlcLastEditedBy, "tlcLastEditedBy");
            this.tlcLastEditedBy.FieldName = "LAST_EDITED_BY";
            this.tlcLastEditedBy.Name = "tlcLastEditedBy";
            this.tlcLastEditedBy.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLastEditedBy.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLastEditedOn
            // 
            resources.ApplyResources(this.tlcLastEditedOn, "tlcLastEditedOn");
            this.tlcLastEditedOn.FieldName = "LAST_EDITED_ON";
            this.tlcLastEditedOn.Name = "tlcLastEditedOn";
            this.tlcLastEditedOn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLastEditedOn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmCauseCodeList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlCCM);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmCauseCodeList";
            this.Load += new System.EventHandler(this.frmCauseCodeList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCCM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
