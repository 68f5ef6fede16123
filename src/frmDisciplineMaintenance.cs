/*
 * Runs a small dialog that adds or edits one discipline record: a code, a description and a 0/1
 * department flag. The constructor copies the caller's values and the add/edit mode into private
 * fields. Load fills the controls from those fields and then localises the form. OK validates both
 * text boxes, and OK or Cancel then writes the outcome into the public *send fields before
 * closing. The caller reads those fields after the dialog has closed, because the ref parameters
 * are never written back.
 */
#region UsingDirectives

using System;
using System.Data;
using System.Windows.Forms;
using WMsg;
#endregion

namespace Masters
{
    /// <summary>
    /// Summary description for frmDisciplineMaintenance.
    /// </summary>
    public class frmDisciplineMaintenance : System.Windows.Forms.Form
    {
        #region Member_Variables
        /// <summary>
        /// Tools Variable
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Dataset Variable
        /// </summary>
        private DataSet oDs = new DataSet();
        /// <summary>
        /// Boolean Click
        /// </summary>
        private bool bclk = false;
        /// <summary>
        /// Code Variable
        /// </summary>
        private string scde = "";
        /// <summary>
        /// Description
        /// </summary>
        private string sdec = "";
        /// <summary>
        /// Department
        /// </summary>
        private int iDpt = 0;
        /// <summary>
        /// Discipline code variable
        /// </summary>
        public string sACodesend = "";
        /// <summary>
        /// Description handed back to the caller: the trimmed text on OK, the original or empty
        /// value on Cancel.
        /// </summary>
        public string sADescsend = "";
        /// <summary>
        /// Department flag handed back: 1 when the checkbox is checked and 0 otherwise; Cancel in
        /// edit mode returns the original iDpt unchanged.
        /// </summary>
        public int iDptsend = 0;
        #endregion
        #region Windows_Controls_Declaration
        private System.Windows.Forms.GroupBox gbValues;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.CheckBox chkDepartment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Constructors_Region
        /// <summary>
        /// With this constructor oTools stays null and bclk stays false, so Load treats the form as
        /// edit mode with empty values.
        /// </summary>
        public frmDisciplineMaintenance()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The ref arguments are only read here and are never assigned, so the caller must read
        /// sACodesend, sADescsend and iDptsend for the result. When bclick is true the form is in
        /// add mode; when it is false, scode, sdesc and iDept are the record being edited.
        /// </summary>
        public frmDisciplineMaintenance(ref Shared.Tools roTools, ref string scode, ref string sdesc, ref int iDept, ref bool bclick)
        {
            InitializeComponent();
            oTools = roTools;
            scde = scode;
            sdec = sdesc;
            iDpt = iDept;
            bclk = bclick;
        }
        #endregion
        #region Windows_Click_Events
        /// <summary>
        /// Ok_Click event procedure
        /// </summary>
        /// <param name="sender">Parm sender</param>
        /// <param name="e">Parm e</param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An empty string from oTools.CompileSQL on the trimmed code counts as a missing
                // code. The dialog stays open with focus on the field, and no *send field is
                // changed.
                if (oTools.CompileSQL(txtCode.Text.Trim()) == "")
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_904"), 1100325, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.Focus();
                    return;
                }
                // The description gets the same check after the code, so only the first empty
                // field is reported.
                if (oTools.CompileSQL(txtName.Text.Trim()) == "")
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_905"), 1100326, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtName.Focus();
                    return;
                }
                // Add and edit mode store the same trimmed values. Edit mode gets no different
                // result here only because txtCode is read-only.
                if (bclk)
                {
                    sACodesend = txtCode.Text.ToString().Trim();
                    sADescsend = txtName.Text.ToString().Trim();
                    // The checkbox maps to 1 when checked and 0 when unchecked. Together the two
                    // branches cover every state.
                    if (chkDepartment.Checked)
                    {
                        iDptsend = 1;
                    }
                    else if (!chkDepartment.Checked)
                    {
                        iDptsend =0;
                    }

                }
                else if (!bclk)
                {
                    sACodesend = txtCode.Text.ToString().Trim();
                    sADescsend = txtName.Text.ToString().Trim();
                    if (chkDepartment.Checked)
                    {
                        iDptsend = 1;
                    }
                    else if (!chkDepartment.Checked)
                    {
                        iDptsend = 0;
                    }
                }
                // Close comes only after all three *send fields are set, so the caller reads a
                // complete result.
                this.Close();
            }
            catch (System.Exception ex)
            {
                // Any failure shows the message and keeps the dialog open. The *send fields may
                // then be partly updated.
                System.Windows.Forms.MessageBox.Show(ex.Message, this.oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                // Logging errors are swallowed so that a failing log cannot raise a second
                // exception from this handler.
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnOk_Click", this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Cancel_Click event procedure
        /// </summary>
        /// <param name="sender">Parm sender</param>
        /// <param name="e">Parm e</param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // In add mode Cancel returns empty strings and 0, which the caller can read as
                // nothing added.
                if (bclk)
                {
                    sACodesend = "";
                    sADescsend = "";
                    iDptsend = 0;
                }
                else if (!bclk)
                {
                    // In edit mode Cancel hands back the original values, so the caller sees the
                    // record unchanged.
                    sACodesend = scde.ToString().Trim();
                    sADescsend = sdec.ToString().Trim();
                    iDptsend = iDpt;
                }
                this.Close();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
            }
        }
        #endregion
        #region Windows_Load_Events
        /// <summary>
        /// Load window procedure
        /// </summary>
        /// <param name="sender">Parm sender</param>
        /// <param name="e">Parm e</param>
        private void frmDisciplineMaintenance_Load(object sender, System.EventArgs e)
        {
            try
            {
                // In edit mode the code is locked, so only the description and department flag can
                // change.
                if (!bclk)
                {
                    txtCode.ReadOnly = true;

                    txtCode.Text = scde.ToString().Trim();
                    txtName.Text = sdec.ToString().Trim();
                    // Only 1 and 0 set the checkbox. Any other iDpt, for example 2, leaves it in
                    // its designer state.
                    if (iDpt == 1)
                    {
                        chkDepartment.CheckState = CheckState.Checked;
                    }
                    else if (iDpt == 0)
                    {
                        chkDepartment.CheckState = CheckState.Unchecked;
                    }

                }
                else
                {
                    // Add mode starts from blank fields whatever values were passed in.
                    txtCode.ReadOnly = false;
                    txtCode.Text = "";
                    txtName.Text = "";
                    chkDepartment.Checked = false;
                }
                // Localisation runs after the fields are filled, so customising the UI does not
                // depend on the mode.
                this.Localise();

                Shared.CWEIManager oWei = null;
                Object oData = null;
                oWei = new Shared.CWEIManager(ref oTools);
                oData = this;
                string sMessage = string.Empty;
                // The status from Initialise is not acted on, because both outcomes fall through
                // to the end of Load. The form itself is passed in as oData.
                if (!(oWei.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oData, ref sMessage) == Shared.CWEIManager.STATUS_KEY.STATUS_ERROR))
                {
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "frmDisciplineMaintenance_Load", this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
            }
        }
        #endregion
        #region Other_Windows_Methods

        /// <summary>
        /// To Localise the UI Control's text.
        /// </summary>
        private void Localise()
        {
            // Customises this form's controls by the executing assembly's name. A STATUS_EXCEPTION
            // result and any thrown exception are both ignored, so localisation never stops the
            // form from opening.
            Shared.CGuiApi oGui = new Shared.CGuiApi();
            System.Windows.Forms.Form oForm = null;
            string sMessage = string.Empty;
            try
            {
                oForm = this;
                if (oGui.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sMessage) == Shared.CGuiApi.STATUS_KEY.STATUS_EXCEPTION)
                {
                    //ignore error.
                }
            }
            catch 
            {

            }
           
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposing is true for an explicit Dispose, and only then are the designer components
            // released before the base form cleans up.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows_Generated_Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisciplineMaintenance));
            this.gbValues = new System.Windows.Forms.GroupBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.chkDepartment = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.gbValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbValues
            // 
            this.gbValues.Controls.Add(this.txtCode);
            this.gbValues.Controls.Add(this.chkDepartment);
            this.gbValues.Controls.Add(this.label1);
            this.gbValues.Controls.Add(this.label4);
            this.gbValues.Controls.Add(this.txtName);
            resources.ApplyResources(this.gbValues, "gbValues");
            this.gbValues.Name = "gbValues";
            this.gbValues.TabStop = false;
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            // 
            // chkDepartment
            // 
            resources.ApplyResources(this.chkDepartment, "chkDepartment");
            this.chkDepartment.Name = "chkDepartment";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmDisciplineMaintenance
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbValues);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDisciplineMaintenance";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmDisciplineMaintenance_Load);
            this.gbValues.ResumeLayout(false);
            this.gbValues.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
