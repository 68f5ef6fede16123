namespace Masters
{
    partial class frmMeetingTypeMailTmpl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMeetingTypeMailTmpl));
            this.xtlMtypeTemplates = new DevExpress.XtraTreeList.TreeList();
            this.Code = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Description = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Subject = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Body = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.xtlMtypeTemplates)).BeginInit();
            this.SuspendLayout();
            // 
            // xtlMtypeTemplates
            // 
            this.xtlMtypeTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtlMtypeTemplates.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.Code,
            this.Description,
            this.Subject,
            this.Body});
            this.xtlMtypeTemplates.KeyFieldName = "TRANS_MAIL_TMPL_ID";
            this.xtlMtypeTemplates.Location = new System.Drawing.Point(0, 0);
            this.xtlMtypeTemplates.Name = "xtlMtypeTemplates";
            this.xtlMtypeTemplates.OptionsBehavior.Editable = false;
            this.xtlMtypeTemplates.OptionsView.ShowRoot = false;
            this.xtlMtypeTemplates.ParentFieldName = "";
            this.xtlMtypeTemplates.Size = new System.Drawing.Size(407, 371);
            this.xtlMtypeTemplates.TabIndex = 0;
            this.xtlMtypeTemplates.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlMtypeTemplates_FocusedNodeChanged);
            this.xtlMtypeTemplates.DoubleClick += new System.EventHandler(this.xtlMtypeTemplates_DoubleClick);
            // 
            // Code
            // 
            this.Code.Caption = "Code";
            this.Code.FieldName = "CODE";
            this.Code.Name = "Code";
            this.Code.Visible = true;
            this.Code.VisibleIndex = 0;
            this.Code.Width = 193;
            // 
            // Description
            // 
            this.Description.Caption = "Description";
            this.Description.FieldName = "DESCRIPTION";
            this.Description.Name = "Description";
            this.Description.Visible = true;
            this.Description.VisibleIndex = 1;
            this.Description.Width = 328;
            // 
            // Subject
            // 
            this.Subject.Caption = "Subject";
            this.Subject.FieldName = "SUBJECT";
            this.Subject.Name = "Subject";
            // 
            // Body
            // 
            this.Body.Caption = "Body";
            this.Body.FieldName = "HEADER_MESSGE";
            this.Body.Name = "Body";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(236, 377);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(320, 377);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmMeetingTypeMailTmpl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 408);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.xtlMtypeTemplates);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMeetingTypeMailTmpl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Mail Template";
            this.Load += new System.EventHandler(this.frmMeetingTypeMailTmpl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlMtypeTemplates)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList xtlMtypeTemplates;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Code;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Description;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Subject;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Body;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
