using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Masters
{
	/// <summary>
	/// Summary description for frmProjBehavior.
	/// </summary>
	partial class frmProjBehavior
	{
		private System.Windows.Forms.RadioButton rdoBtnAllowBoth;
		private System.Windows.Forms.RadioButton rdoBtnAllowDeny;
		private System.Windows.Forms.RadioButton rdoBtnDeny;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjBehavior));
            this.rdoBtnAllowBoth = new System.Windows.Forms.RadioButton();
            this.rdoBtnAllowDeny = new System.Windows.Forms.RadioButton();
            this.rdoBtnDeny = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoBtnAllowBoth
            // 
            resources.ApplyResources(this.rdoBtnAllowBoth, "rdoBtnAllowBoth");
            this.rdoBtnAllowBoth.Name = "rdoBtnAllowBoth";
            this.rdoBtnAllowBoth.TabStop = true;
            this.rdoBtnAllowBoth.UseVisualStyleBackColor = true;
            // 
            // rdoBtnAllowDeny
            // 
            resources.ApplyResources(this.rdoBtnAllowDeny, "rdoBtnAllowDeny");
            this.rdoBtnAllowDeny.Name = "rdoBtnAllowDeny";
            this.rdoBtnAllowDeny.TabStop = true;
            this.rdoBtnAllowDeny.UseVisualStyleBackColor = true;
            // 
            // rdoBtnDeny
            // 
            resources.ApplyResources(this.rdoBtnDeny, "rdoBtnDeny");
            this.rdoBtnDeny.Name = "rdoBtnDeny";
            this.rdoBtnDeny.TabStop = true;
            this.rdoBtnDeny.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoBtnAllowBoth);
            this.groupBox1.Controls.Add(this.rdoBtnDeny);
            this.groupBox1.Controls.Add(this.rdoBtnAllowDeny);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmProjBehavior
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjBehavior";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProjBehavior_FormClosing);
            this.Load += new System.EventHandler(this.frmProjBehavior_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
