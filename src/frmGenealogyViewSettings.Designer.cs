namespace Masters
{
    partial class frmGenealogyViewSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGenealogyViewSettings));
            this.lblDocuments = new System.Windows.Forms.Label();
            this.lblParts = new System.Windows.Forms.Label();
            this.lblTasks = new System.Windows.Forms.Label();
            this.cmbDocuments = new System.Windows.Forms.ComboBox();
            this.cmbParts = new System.Windows.Forms.ComboBox();
            this.cmbTasks = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.cmbProjects = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoParentToChild = new System.Windows.Forms.RadioButton();
            this.rdoChildToParent = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gbOrientation = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbOrientation.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDocuments
            // 
            resources.ApplyResources(this.lblDocuments, "lblDocuments");
            this.lblDocuments.Name = "lblDocuments";
            // 
            // lblParts
            // 
            resources.ApplyResources(this.lblParts, "lblParts");
            this.lblParts.Name = "lblParts";
            // 
            // lblTasks
            // 
            resources.ApplyResources(this.lblTasks, "lblTasks");
            this.lblTasks.Name = "lblTasks";
            // 
            // cmbDocuments
            // 
            this.cmbDocuments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDocuments.FormattingEnabled = true;
            this.cmbDocuments.Items.AddRange(new object[] {
            resources.GetString("cmbDocuments.Items"),
            resources.GetString("cmbDocuments.Items1"),
            resources.GetString("cmbDocuments.Items2"),
            resources.GetString("cmbDocuments.Items3")});
            resources.ApplyResources(this.cmbDocuments, "cmbDocuments");
            this.cmbDocuments.Name = "cmbDocuments";
            // 
            // cmbParts
            // 
            this.cmbParts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParts.FormattingEnabled = true;
            this.cmbParts.Items.AddRange(new object[] {
            resources.GetString("cmbParts.Items"),
            resources.GetString("cmbParts.Items1"),
            resources.GetString("cmbParts.Items2"),
            resources.GetString("cmbParts.Items3")});
            resources.ApplyResources(this.cmbParts, "cmbParts");
            this.cmbParts.Name = "cmbParts";
            // 
            // cmbTasks
            // 
            this.cmbTasks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTasks.FormattingEnabled = true;
            this.cmbTasks.Items.AddRange(new object[] {
            resources.GetString("cmbTasks.Items"),
            resources.GetString("cmbTasks.Items1"),
            resources.GetString("cmbTasks.Items2"),
            resources.GetString("cmbTasks.Items3")});
            resources.ApplyResources(this.cmbTasks, "cmbTasks");
            this.cmbTasks.Name = "cmbTasks";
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
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cmbProjects
            // 
            this.cmbProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProjects.FormattingEnabled = true;
            this.cmbProjects.Items.AddRange(new object[] {
            resources.GetString("cmbProjects.Items"),
            resources.GetString("cmbProjects.Items1"),
            resources.GetString("cmbProjects.Items2"),
            resources.GetString("cmbProjects.Items3")});
            resources.ApplyResources(this.cmbProjects, "cmbProjects");
            this.cmbProjects.Name = "cmbProjects";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rdoParentToChild
            // 
            resources.ApplyResources(this.rdoParentToChild, "rdoParentToChild");
            this.rdoParentToChild.Name = "rdoParentToChild";
            this.rdoParentToChild.TabStop = true;
            this.rdoParentToChild.UseVisualStyleBackColor = true;
            // 
            // rdoChildToParent
            // 
            resources.ApplyResources(this.rdoChildToParent, "rdoChildToParent");
            this.rdoChildToParent.Name = "rdoChildToParent";
            this.rdoChildToParent.TabStop = true;
            this.rdoChildToParent.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // gbOrientation
            // 
            this.gbOrientation.Controls.Add(this.rdoParentToChild);
            this.gbOrientation.Controls.Add(this.label3);
            this.gbOrientation.Controls.Add(this.rdoChildToParent);
            this.gbOrientation.Controls.Add(this.label2);
            resources.ApplyResources(this.gbOrientation, "gbOrientation");
            this.gbOrientation.Name = "gbOrientation";
            this.gbOrientation.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnApply);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // frmGenealogyViewSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbOrientation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbProjects);
            this.Controls.Add(this.cmbTasks);
            this.Controls.Add(this.cmbParts);
            this.Controls.Add(this.cmbDocuments);
            this.Controls.Add(this.lblTasks);
            this.Controls.Add(this.lblParts);
            this.Controls.Add(this.lblDocuments);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenealogyViewSettings";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmGenealogyViewSettings_Load);
            this.gbOrientation.ResumeLayout(false);
            this.gbOrientation.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDocuments;
        private System.Windows.Forms.Label lblParts;
        private System.Windows.Forms.Label lblTasks;
        private System.Windows.Forms.ComboBox cmbDocuments;
        private System.Windows.Forms.ComboBox cmbParts;
        private System.Windows.Forms.ComboBox cmbTasks;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.ComboBox cmbProjects;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdoParentToChild;
        private System.Windows.Forms.RadioButton rdoChildToParent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbOrientation;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
