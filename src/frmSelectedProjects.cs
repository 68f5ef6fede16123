/*
 * Shows the orders linked to one template in a read-only DevExpress tree list. The two-argument
 * constructor stores the shared tools and the template ID. On Load, FillProjects queries
 * ORDER_MASTER joined to ORDER_DOC_TEMPLATES for that template and binds the first result table.
 * Localise then customises the UI, and a CWEIManager is initialised with this form. Errors appear
 * in message boxes titled with the application name from the tools.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Shared;
using WSecurity;
using WMsg;

namespace Masters
{
    public class frmSelectedProjects : System.Windows.Forms.Form
    {
        #region " Windows Form Designer generated code "

        /// <summary>
        /// Template whose orders are listed. It stays 0 with the parameterless constructor, and
        /// FillProjects then loads nothing.
        /// </summary>
        private int iTemplate_ID = 0;
        /// <summary>
        /// Holds the query result. Its first table's DefaultView becomes the tree list's data
        /// source, so it must live as long as that binding.
        /// </summary>
        private DataSet oDsProject = null;
        Shared.Tools oTools;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraTreeList.TreeList xtlProjects;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPDes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPDesc;
        private System.Windows.Forms.Button btnExit;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmSelectedProjects()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Only the reference in roTools is kept. It supplies data access, the message box title
        /// and the WEI manager setup.
        /// </summary>
        public frmSelectedProjects(ref Shared.Tools roTools, int iTemplateID)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            iTemplate_ID = iTemplateID;
            oTools = roTools;
        }

        #endregion

        #region " Initializers "

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void FillProjects()
        {
            StringBuilder self = null;
            string[] args = null;
            string objError= string.Empty;

            try
            {
                // Zero or negative template IDs skip the query entirely, so the tree list stays
                // empty and no message is shown.
                if (iTemplate_ID < 1) return;

                self = new StringBuilder();

                args = new string[1];

                oDsProject = new DataSet();

                // The template ID is appended as a number. For example, template 7 gives
                // "...OT.TEMPLATE_ID=7 order by ORDER_NO", which is passed to GetData as the
                // single element of args.
                self.Append("*,select OM.ORDER_ID,OM.ORDER_NO,OM.ORDER_DESCRIPTION,OM.ORDER_SHORT_DESCRIPTION from ORDER_MASTER OM ");
                self.Append("INNER JOIN ORDER_DOC_TEMPLATES OT ON OT.ORDER_ID=OM.ORDER_ID AND OT.TEMPLATE_ID=");
                self.Append(iTemplate_ID);
                self.Append(" order by ORDER_NO");

                args[0] = self.ToString();

                // A result below 1 counts as failure. The localised message plus the returned
                // error text is shown, and nothing is bound.
                if (oTools.GetData(oTools.Native, args, ref oDsProject, ref objError) < 1)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_1564") + objError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Binding happens only when the first table has at least one row. An empty result
                // leaves the list unbound without any message.
                if (!(oDsProject == null) && oDsProject.Tables.Count > 0 && oDsProject.Tables[0].Rows.Count > 0)
                {
                    xtlProjects.KeyFieldName = "ORDER_Id";
                    xtlProjects.DataSource = oDsProject.Tables[0].DefaultView;                
                }

            }
            catch (System.Exception self_Error)
            {
                MessageBox.Show(self_Error.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                self = null;
                args = null;
            }
        }

        private void frmSelectedProjects_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The list is filled before the UI is customised and before the WEI manager is
                // initialised with this form.
                FillProjects();
                Localise();

                Shared.CWEIManager oWEIManager = default(Shared.CWEIManager);
                object oForm = null;

                oWEIManager = new Shared.CWEIManager(ref oTools);
                oForm = this;

                string sErrorMessage = string.Empty;
                // The result of Initialise is compared with 1, but no action follows for either
                // outcome.
                if (oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oForm, ref sErrorMessage) == 1)
                {
                }
            }
            catch (System.Exception self_Error)
            {
                MessageBox.Show(self_Error.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void Localise()
        {
            CGuiApi oGui = new CGuiApi();
            Form oForm = null;
            string sErrorMsg = string.Empty;

            // CustomiseUI failures and any exceptions are ignored, so the form still opens with
            // its designer resources.
            try
            {
                oForm = this;
                if (oGui.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                    ref oForm, ref sErrorMsg) != 1) { return; }
            }
            catch
            { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. The base class is
            // disposed in both cases.
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectedProjects));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.xtlProjects = new DevExpress.XtraTreeList.TreeList();
            this.tlcID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPDes = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlProjects)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExit);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.xtlProjects);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // xtlProjects
            // 
            this.xtlProjects.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcID,
            this.tlcNo,
            this.tlcPDes,
            this.tlcPDesc});
            resources.ApplyResources(this.xtlProjects, "xtlProjects");
            this.xtlProjects.Name = "xtlProjects";
            this.xtlProjects.OptionsBehavior.Editable = false;
            this.xtlProjects.OptionsMenu.EnableColumnMenu = false;
            this.xtlProjects.OptionsMenu.EnableFooterMenu = false;
            this.xtlProjects.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlProjects.OptionsView.ShowFocusedFrame = false;
            this.xtlProjects.OptionsView.ShowRoot = false;
            // 
            // tlcID
            // 
            resources.ApplyResources(this.tlcID, "tlcID");
            this.tlcID.FieldName = "ORDER_ID";
            this.tlcID.Name = "tlcID";
            this.tlcID.OptionsColumn.AllowEdit = false;
            this.tlcID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcNo
            // 
            resources.ApplyResources(this.tlcNo, "tlcNo");
            this.tlcNo.FieldName = "ORDER_NO";
            this.tlcNo.Name = "tlcNo";
            this.tlcNo.OptionsColumn.AllowEdit = false;
            this.tlcNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPDes
            // 
            resources.ApplyResources(this.tlcPDes, "tlcPDes");
            this.tlcPDes.FieldName = "ORDER_DESCRIPTION";
            this.tlcPDes.Name = "tlcPDes";
            this.tlcPDes.OptionsColumn.AllowEdit = false;
            this.tlcPDes.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPDes.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPDesc
            // 
            resources.ApplyResources(this.tlcPDesc, "tlcPDesc");
            this.tlcPDesc.FieldName = "ORDER_SHORT_DESCRIPTION";
            this.tlcPDesc.Name = "tlcPDesc";
            this.tlcPDesc.OptionsColumn.AllowEdit = false;
            this.tlcPDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmSelectedProjects
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectedProjects";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSelectedProjects_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlProjects)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
