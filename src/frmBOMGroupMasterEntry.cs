/*
 * Edits one BOM group row in a DataSet passed in by the caller. On load, FillValues copies the
 * first row of the first table into the code, description and configurable controls and keeps the
 * row's BOM_GROUP_ID; Localise and the workflow initialiser then adjust the form. OK checks both
 * text boxes, writes the controls back into that same row and calls CBom to create the group when
 * the id is zero, or to update it otherwise. The caller holds the same DataSet object, and it is
 * cleared on any close without a successful save, so an empty DataSet tells the caller nothing was
 * saved.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WBizLogics;
using WMstLogics;

namespace Masters
{
    /// <summary>
    /// Summary description for frmBOMGroupMasterEntry.
    /// </summary>
    public class frmBOMGroupMasterEntry : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gives the application name for message boxes and the error log; only the two-argument
        /// constructor sets it.
        /// </summary>
        Shared.Tools oTools;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkIsConfigurable;
        /// <summary>
        /// The second constructor replaces this with the caller's DataSet, so edits and clears made
        /// here are seen by the caller.
        /// </summary>
        System.Data.DataSet oDsBomGroup = new System.Data.DataSet();
        /// <summary>
        /// Zero means create; any other value, read from BOM_GROUP_ID in FillValues, means update.
        /// </summary>
        int iBomGroupId = 0;
        CBom oCBOM = new CBom();
        /// <summary>
        /// Set only after a successful create or update; while false, FormClosing clears the
        /// DataSet.
        /// </summary>
        bool bIsAdded = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves oTools null and the DataSet without tables, so FillValues finds no row and the
        /// fields start blank.
        /// </summary>
        public frmBOMGroupMasterEntry()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Expects one table whose first row has the BOM_GROUP, BOM_GROUP_DESC, BOM_GROUP_ID and
        /// IS_CONFIG columns.
        /// </summary>
        public frmBOMGroupMasterEntry(ref Shared.Tools roTools, ref System.Data.DataSet oDsrGrp) 
        {
            InitializeComponent();
            this.oTools = roTools;
            oDsBomGroup = oDsrGrp;
        }
        

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string sMessage = string.Empty;
            try
            {
                 // Code is checked first, then description. Each failure focuses the empty box and
                 // returns without touching the DataSet. Text that is only whitespace counts as
                 // empty, but the untrimmed text is what gets stored.
                 if (txtCode.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2431"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.Focus();
                    return;
                }
                if (txtDesc.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2432"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtDesc.Focus();
                    return;
                }
                // Rows[0] is read without a row count check, so an empty table raises an exception
                // that the catch below reports.
                if (oDsBomGroup != null && oDsBomGroup.Tables.Count >0)
                {
                    oDsBomGroup.Tables[0].Rows[0]["BOM_GROUP"] = txtCode.Text;
                    oDsBomGroup.Tables[0].Rows[0]["BOM_GROUP_DESC"] = txtDesc.Text;
                    // Stored as 1 or 0, matching the "0" test in FillValues.
                    oDsBomGroup.Tables[0].Rows[0]["IS_CONFIG"] = (chkIsConfigurable.Checked == true ? 1 : 0);
                    // Makes the new values both the current and original values of the row before
                    // CBom receives the DataSet.
                    oDsBomGroup.AcceptChanges();
                    if (iBomGroupId == 0)
                    {
					    // A return of -1 means failure, with the reason in sMessage. Duplicate-key
					    // text keeps the dialog open with focus on the code so the user can retry.
					    // Any other text goes to the catch below.
					    if (oCBOM.CreateBOMGroup(ref oDsBomGroup, ref sMessage) == -1)
					    {
                            if (sMessage.Contains("Duplicate value") || sMessage.Contains("duplicate key"))
                            {
						       MessageBox.Show(WMsg.MsgManager.GetMessage("M_889"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						        txtCode.Focus();
						        return;
                            }
                            else 
                            {
                                throw new Exception(sMessage);
                            }
					    }
					    else
					    {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_119"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						    // Set before Close so that FormClosing keeps the saved row in the
						    // DataSet.
						    bIsAdded = true;
                            Close();
					    }
                    }
                    else
                    {
					    // Handles errors the same way as create, but here the DataSet is passed
					    // without ref.
					    if (oCBOM.UpdateBOMGroup(oDsBomGroup, ref sMessage) == -1)
					    {
                            if (sMessage.Contains("Duplicate value") || sMessage.Contains("duplicate key"))
                            {
						       MessageBox.Show(WMsg.MsgManager.GetMessage("M_889"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                               txtCode.Focus();
                               return;
                            }
                            else 
                            {
                                throw new Exception(sMessage);
                            }
					    }
					    else
					    {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						    bIsAdded = true;
                            Close();
					    }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception with an empty message is dropped silently. Otherwise it is shown
                // and logged, and a failure while logging is ignored so reporting cannot throw
                // again.
                if (ex.Message != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters");
                    }
                    catch
                    { }
                }
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Clear removes the rows but keeps the tables and columns; the caller sees an empty
            // result.
            oDsBomGroup.Clear();
            Close();            
        }
        private void frmBOMGroupMasterEntry_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Fills the fields before the UI customisation runs. Any exception is ignored, so
                // the form still opens.
                FillValues();
                Localise();
                Shared.CWEIManager oCWEIManager;
                object oParent;
                oCWEIManager = new Shared.CWEIManager(ref oTools);
                oParent = this;
                string sResult = string.Empty;
                int iReturnCode;
                iReturnCode = oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParent, ref sResult);
                if (iReturnCode == -1)
                {
                    return;
                }
            }
            catch
            { }                                   
        }
        private void FillValues()
        {
            try
            {
                if (oDsBomGroup != null && oDsBomGroup.Tables.Count > 0 && oDsBomGroup.Tables[0].Rows.Count > 0)
                {
                    txtCode.Text = oDsBomGroup.Tables[0].Rows[0]["BOM_GROUP"].ToString();
                    txtDesc.Text = oDsBomGroup.Tables[0].Rows[0]["BOM_GROUP_DESC"].ToString();
                    // Convert.ToInt32 throws on text that is not a number. For example, DBNull
                    // gives "", which leaves iBomGroupId at 0 after the code and description are
                    // already filled.
                    iBomGroupId = Convert.ToInt32(oDsBomGroup.Tables[0].Rows[0]["BOM_GROUP_ID"].ToString());
                    // Any value other than "0", including "" from DBNull, checks the box.
                    if (oDsBomGroup.Tables[0].Rows[0]["IS_CONFIG"].ToString() == "0")
                    {
                        chkIsConfigurable.Checked = false;
                    }
                    else
                    {
                        chkIsConfigurable.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", this.Name, "Masters");
                }
                catch
                { }
            }
        }
        private void frmBOMGroupMasterEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
           // Runs on every close, including the window's close button, so the caller gets an empty
           // DataSet unless a save succeeded.
           if (!bIsAdded)
               oDsBomGroup.Clear();
       }
        #region "Workflow Intialisation"

        private void Localise() 
        {
            Shared.CGuiApi objCustomUIAPI = new Shared.CGuiApi();
            Form objParentform = null;
            string lsResult = string.Empty;
            int liReturnCode = -1;
            try
            {
                objParentform = this;
                // Passes the assembly's simple name, not the module file name that Initialise
                // receives; a -1 result or an exception is ignored.
                liReturnCode = objCustomUIAPI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref objParentform,ref lsResult);
                if (liReturnCode == -1)
                {
                    return;
                }
            }
            catch
            { }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBOMGroupMasterEntry));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkIsConfigurable = new System.Windows.Forms.CheckBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkIsConfigurable);
            this.groupBox1.Controls.Add(this.txtCode);
            this.groupBox1.Controls.Add(this.txtDesc);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkIsConfigurable
            // 
            this.chkIsConfigurable.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.chkIsConfigurable, "chkIsConfigurable");
            this.chkIsConfigurable.Name = "chkIsConfigurable";
            this.chkIsConfigurable.UseVisualStyleBackColor = true;
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            // 
            // txtDesc
            // 
            resources.ApplyResources(this.txtDesc, "txtDesc");
            this.txtDesc.Name = "txtDesc";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmBOMGroupMasterEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBOMGroupMasterEntry";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBOMGroupMasterEntry_FormClosing);
            this.Load += new System.EventHandler(this.frmBOMGroupMasterEntry_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
