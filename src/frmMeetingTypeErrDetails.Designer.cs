namespace Masters
{
    partial class frmMeetingTypeErrDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMeetingTypeErrDetails));
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.MeetingNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.MeetingType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.MeetingSubType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ErrorMsg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.MeetingNo,
            this.MeetingType,
            this.MeetingSubType,
            this.ErrorMsg});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.KeyFieldName = "MEETING_ID";
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsView.ShowRoot = false;
            this.treeList1.ParentFieldName = "";
            this.treeList1.Size = new System.Drawing.Size(779, 316);
            this.treeList1.TabIndex = 3;
            // 
            // MeetingNo
            // 
            this.MeetingNo.Caption = "Meeting  Number";
            this.MeetingNo.FieldName = "MEETING_REF_NO";
            this.MeetingNo.Name = "MeetingNo";
            this.MeetingNo.Visible = true;
            this.MeetingNo.VisibleIndex = 0;
            this.MeetingNo.Width = 139;
            // 
            // MeetingType
            // 
            this.MeetingType.Caption = "Meeting Type";
            this.MeetingType.FieldName = "MTYPE_PARENT_NAME";
            this.MeetingType.Name = "MeetingType";
            this.MeetingType.Visible = true;
            this.MeetingType.VisibleIndex = 1;
            this.MeetingType.Width = 142;
            // 
            // MeetingSubType
            // 
            this.MeetingSubType.Caption = "Meeting Subtype";
            this.MeetingSubType.FieldName = "MEETING_TYPE_NAME";
            this.MeetingSubType.Name = "MeetingSubType";
            this.MeetingSubType.Visible = true;
            this.MeetingSubType.VisibleIndex = 2;
            this.MeetingSubType.Width = 159;
            // 
            // ErrorMsg
            // 
            this.ErrorMsg.Caption = "Error";
            this.ErrorMsg.FieldName = "ERROR_MSG";
            this.ErrorMsg.Name = "ErrorMsg";
            this.ErrorMsg.Visible = true;
            this.ErrorMsg.VisibleIndex = 3;
            this.ErrorMsg.Width = 321;
            // 
            // frmMeetingTypeErrDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 316);
            this.Controls.Add(this.treeList1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMeetingTypeErrDetails";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Error Details";
            this.Load += new System.EventHandler(this.frmMeetingTypeMailTmpl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MeetingNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MeetingType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MeetingSubType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ErrorMsg;
    }
}
