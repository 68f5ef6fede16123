namespace Masters
{
    partial class frmMeetingTypeToTemplateMap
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMeetingTypeToTemplateMap));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtSub = new System.Windows.Forms.TextBox();
            this.lblSub = new System.Windows.Forms.Label();
            this.wbMessage = new System.Windows.Forms.WebBrowser();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnChooseCode = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xtlOperations = new DevExpress.XtraTreeList.TreeList();
            this.Operation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnRemove = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlOperations)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(375, 397);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Save";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(456, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtCode
            // 
            this.txtCode.Enabled = false;
            this.txtCode.Location = new System.Drawing.Point(250, 32);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(200, 20);
            this.txtCode.TabIndex = 4;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(247, 16);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(38, 13);
            this.lblCode.TabIndex = 6;
            this.lblCode.Text = "Code :";
            // 
            // txtDesc
            // 
            this.txtDesc.Enabled = false;
            this.txtDesc.Location = new System.Drawing.Point(250, 80);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(284, 20);
            this.txtDesc.TabIndex = 7;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(247, 64);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(66, 13);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "Description :";
            // 
            // txtSub
            // 
            this.txtSub.Enabled = false;
            this.txtSub.Location = new System.Drawing.Point(26, 131);
            this.txtSub.Name = "txtSub";
            this.txtSub.Size = new System.Drawing.Size(508, 20);
            this.txtSub.TabIndex = 9;
            // 
            // lblSub
            // 
            this.lblSub.AutoSize = true;
            this.lblSub.Location = new System.Drawing.Point(23, 115);
            this.lblSub.Name = "lblSub";
            this.lblSub.Size = new System.Drawing.Size(49, 13);
            this.lblSub.TabIndex = 10;
            this.lblSub.Text = "Subject :";
            // 
            // wbMessage
            // 
            this.wbMessage.AllowNavigation = false;
            this.wbMessage.IsWebBrowserContextMenuEnabled = false;
            this.wbMessage.Location = new System.Drawing.Point(26, 175);
            this.wbMessage.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbMessage.Name = "wbMessage";
            this.wbMessage.Size = new System.Drawing.Size(508, 209);
            this.wbMessage.TabIndex = 11;
            this.wbMessage.WebBrowserShortcutsEnabled = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(23, 159);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(56, 13);
            this.lblMsg.TabIndex = 12;
            this.lblMsg.Text = "Message :";
            // 
            // btnChooseCode
            // 
            this.btnChooseCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChooseCode.Location = new System.Drawing.Point(456, 30);
            this.btnChooseCode.Name = "btnChooseCode";
            this.btnChooseCode.Size = new System.Drawing.Size(30, 23);
            this.btnChooseCode.TabIndex = 13;
            this.btnChooseCode.Text = "...";
            this.btnChooseCode.UseVisualStyleBackColor = true;
            this.btnChooseCode.Click += new System.EventHandler(this.btnChooseCode_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xtlOperations);
            this.panel1.Controls.Add(this.txtSub);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.btnChooseCode);
            this.panel1.Controls.Add(this.wbMessage);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Controls.Add(this.lblSub);
            this.panel1.Controls.Add(this.txtDesc);
            this.panel1.Controls.Add(this.lblDesc);
            this.panel1.Location = new System.Drawing.Point(5, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(561, 432);
            this.panel1.TabIndex = 14;
            // 
            // xtlOperations
            // 
            this.xtlOperations.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightGray;
            this.xtlOperations.Appearance.FocusedCell.Options.UseBackColor = true;
            this.xtlOperations.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightGray;
            this.xtlOperations.Appearance.FocusedRow.Options.UseBackColor = true;
            this.xtlOperations.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGray;
            this.xtlOperations.Appearance.SelectedRow.Options.UseBackColor = true;
            this.xtlOperations.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.Operation,
            this.ID});
            this.xtlOperations.Location = new System.Drawing.Point(26, 16);
            this.xtlOperations.Name = "xtlOperations";
            this.xtlOperations.BeginUnboundLoad();
            this.xtlOperations.AppendNode(new object[] {
            "Meeting Invitation",
            "3"}, -1);
            this.xtlOperations.AppendNode(new object[] {
            "Publish Minutes",
            "4"}, -1);
            this.xtlOperations.AppendNode(new object[] {
            "Assigning Action Items",
            "6"}, -1);
            this.xtlOperations.EndUnboundLoad();
            this.xtlOperations.OptionsBehavior.Editable = false;
            this.xtlOperations.OptionsView.ShowButtons = false;
            this.xtlOperations.OptionsView.ShowHorzLines = false;
            this.xtlOperations.OptionsView.ShowIndicator = false;
            this.xtlOperations.OptionsView.ShowRoot = false;
            this.xtlOperations.Size = new System.Drawing.Size(204, 96);
            this.xtlOperations.TabIndex = 14;
            this.xtlOperations.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlOperations_FocusedNodeChanged);
            // 
            // Operation
            // 
            this.Operation.Caption = "Operations";
            this.Operation.FieldName = "Operations";
            this.Operation.MinWidth = 34;
            this.Operation.Name = "Operation";
            this.Operation.Visible = true;
            this.Operation.VisibleIndex = 0;
            // 
            // ID
            // 
            this.ID.Caption = "ID";
            this.ID.FieldName = "ID";
            this.ID.Name = "ID";
            this.ID.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.ID.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            // 
            // btnRemove
            // 
            this.btnRemove.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new System.Drawing.Point(489, 30);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(25, 23);
            this.btnRemove.TabIndex = 13;
            this.btnRemove.Text = "x";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // frmMeetingTypeToTemplateMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 433);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMeetingTypeToTemplateMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mail Configurator";
            this.Load += new System.EventHandler(this.frmMeetingTypeToTemplateMap_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlOperations)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtSub;
        private System.Windows.Forms.Label lblSub;
        private System.Windows.Forms.WebBrowser wbMessage;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnChooseCode;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTreeList.TreeList xtlOperations;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Operation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ID;
        private System.Windows.Forms.Button btnRemove;
    }
}
