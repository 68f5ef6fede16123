using System;
using System.Windows.Forms;
using Shared;
namespace Masters
{
	partial class frmPrintPurposeList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintPurposeList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.s = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlPrintPurpose = new DevExpress.XtraTreeList.TreeList();
            this.tlcId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPrintPurpose)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.s,
            this.tsbCmbLookFor,
            this.btnSearch,
            this.toolStripSeparator1,
            this.tsbClear,
            this.toolStripSeparator5,
            this.btnAdd,
            this.toolStripSeparator4,
            this.btnProperties,
            this.toolStripSeparator3,
            this.btnRemove,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // s
            // 
            this.s.Name = "s";
            resources.ApplyResources(this.s, "s");
            // 
            // tsbCmbLookFor
            // 
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            this.tsbCmbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyDown);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // btnProperties
            // 
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlPrintPurpose
            // 
            this.xtlPrintPurpose.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcId,
            this.tlcDescription});
            resources.ApplyResources(this.xtlPrintPurpose, "xtlPrintPurpose");
            this.xtlPrintPurpose.Name = "xtlPrintPurpose";
            this.xtlPrintPurpose.OptionsBehavior.Editable = false;
            this.xtlPrintPurpose.OptionsMenu.EnableColumnMenu = false;
            this.xtlPrintPurpose.OptionsMenu.EnableFooterMenu = false;
            this.xtlPrintPurpose.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlPrintPurpose.OptionsView.ShowFocusedFrame = false;
            this.xtlPrintPurpose.OptionsView.ShowRoot = false;
            // 
            // tlcId
            // 
            resources.ApplyResources(this.tlcId, "tlcId");
            this.tlcId.FieldName = "PURPOSE_ID";
            this.tlcId.Name = "tlcId";
            this.tlcId.OptionsColumn.AllowEdit = false;
            this.tlcId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDescription
            // 
            resources.ApplyResources(this.tlcDescription, "tlcDescription");
            this.tlcDescription.FieldName = "PURPOSE_DESC";
            this.tlcDescription.Name = "tlcDescription";
            this.tlcDescription.OptionsColumn.AllowEdit = false;
            this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmPrintPurposeList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlPrintPurpose);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmPrintPurposeList";
            this.Load += new System.EventHandler(this.frmPrintPurposeList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPrintPurpose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private ToolStrip toolStrip1;
        private ToolStripButton btnAdd;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton btnProperties;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnRemove;
        private ToolStripSeparator toolStripSeparator5;
        private DevExpress.XtraTreeList.TreeList xtlPrintPurpose;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
        private ToolStripButton tsbClear;
        private ToolStripLabel s;
        private ToolStripComboBox tsbCmbLookFor;
        private ToolStripButton btnSearch;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbHelp;
        


	}
}
