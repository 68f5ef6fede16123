/*
 * Shows the contact users of one customer by reading USER_MSTR rows whose DISPLN_CODE equals the
 * customer code and whose ORIGIN_CODE is 'C', and binding them to the xtlCCM tree list. Selecting
 * a row copies its columns into the detail text boxes. Add and Update open frmBasicDetails as a
 * modal dialog, then reload the list and focus the row whose LOGIN_NAME the dialog reports, while
 * Delete hands the selected login name to frmUsersList and reloads. All database, message and
 * logging work goes through oTools, which only the three-argument constructor sets, so the form
 * must be built that way before Load runs. oDsLoad holds the most recent load and is replaced by
 * each FillGrid call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using DevExpress.XtraTreeList.Nodes;
using Shared;
using Utilities;
using WSecurity;

namespace Masters
{
	public class frmCustomerContact : System.Windows.Forms.Form
	{
		#region "Windows Form Designer generated code"
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Read-only. FillGrid reads the customer code from this box on every reload, while the
		/// dialogs receive the sCode field, which the constructor copies from it once.
		/// </summary>
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtDesignation;
		private System.Windows.Forms.TextBox txtAddress1;
		private System.Windows.Forms.TextBox txtAddress2;
		private System.Windows.Forms.TextBox txtAddress3;
		private System.Windows.Forms.TextBox txtPhone;
		private System.Windows.Forms.TextBox txtMobile;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.TextBox txtCustomer;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.TextBox txtCity;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Grid bound to USER_MSTR rows. MultiSelect is on, but every handler reads only
		/// Selection[0], the first selected node.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList xtlCCM;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPhone;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMobile;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEmail;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
		private System.Windows.Forms.Label lblCity;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesigination;
		private System.Windows.Forms.Label lblFax;
		private System.Windows.Forms.TextBox txtFax;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFax;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserName;
		private System.ComponentModel.IContainer components;
		
		//Required by the Windows Form Designer
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerContact));
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtDesignation = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.xtlCCM = new DevExpress.XtraTreeList.TreeList();
            this.tlcCustomerCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesigination = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCCM)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // txtDesignation
            // 
            resources.ApplyResources(this.txtDesignation, "txtDesignation");
            this.txtDesignation.Name = "txtDesignation";
            // 
            // txtAddress1
            // 
            resources.ApplyResources(this.txtAddress1, "txtAddress1");
            this.txtAddress1.Name = "txtAddress1";
            // 
            // txtAddress2
            // 
            resources.ApplyResources(this.txtAddress2, "txtAddress2");
            this.txtAddress2.Name = "txtAddress2";
            // 
            // txtAddress3
            // 
            resources.ApplyResources(this.txtAddress3, "txtAddress3");
            this.txtAddress3.Name = "txtAddress3";
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            // 
            // txtMobile
            // 
            resources.ApplyResources(this.txtMobile, "txtMobile");
            this.txtMobile.Name = "txtMobile";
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
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            // 
            // txtCustomer
            // 
            resources.ApplyResources(this.txtCustomer, "txtCustomer");
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtCity
            // 
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblFax);
            this.groupBox1.Controls.Add(this.txtFax);
            this.groupBox1.Controls.Add(this.lblCity);
            this.groupBox1.Controls.Add(this.txtPhone);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtDesignation);
            this.groupBox1.Controls.Add(this.txtAddress1);
            this.groupBox1.Controls.Add(this.txtAddress2);
            this.groupBox1.Controls.Add(this.txtAddress3);
            this.groupBox1.Controls.Add(this.txtMobile);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.txtCity);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblFax
            // 
            resources.ApplyResources(this.lblFax, "lblFax");
            this.lblFax.Name = "lblFax";
            // 
            // txtFax
            // 
            resources.ApplyResources(this.txtFax, "txtFax");
            this.txtFax.Name = "txtFax";
            // 
            // lblCity
            // 
            resources.ApplyResources(this.lblCity, "lblCity");
            this.lblCity.Name = "lblCity";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtCode);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtCustomer);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // xtlCCM
            // 
            this.xtlCCM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCustomerCode,
            this.tlcName,
            this.tlcUserName,
            this.tlcDesigination,
            this.tlcPhone,
            this.tlcMobile,
            this.tlcFax,
            this.tlcEmail,
            this.tlcAddress1,
            this.tlcAddress2,
            this.tlcAddress3,
            this.tlcCity});
            resources.ApplyResources(this.xtlCCM, "xtlCCM");
            this.xtlCCM.Name = "xtlCCM";
            this.xtlCCM.OptionsBehavior.Editable = false;
            this.xtlCCM.OptionsMenu.EnableColumnMenu = false;
            this.xtlCCM.OptionsMenu.EnableFooterMenu = false;
            this.xtlCCM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCCM.OptionsSelection.MultiSelect = true;
            this.xtlCCM.OptionsView.ShowFocusedFrame = false;
            this.xtlCCM.OptionsView.ShowRoot = false;
            this.xtlCCM.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlCCM_FocusedNodeChanged);
            this.xtlCCM.SelectionChanged += new System.EventHandler(this.xtlCCM_SelectionChanged);
            this.xtlCCM.Click += new System.EventHandler(this.xtlCCM_Click);
            // 
            // tlcCustomerCode
            // 
            resources.ApplyResources(this.tlcCustomerCode, "tlcCustomerCode");
            this.tlcCustomerCode.FieldName = "DISPLN_CODE";
            this.tlcCustomerCode.Name = "tlcCustomerCode";
            this.tlcCustomerCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcName
            // 
            resources.ApplyResources(this.tlcName, "tlcName");
            this.tlcName.FieldName = "LOGIN_NAME";
            this.tlcName.Name = "tlcName";
            this.tlcName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcUserName
            // 
            resources.ApplyResources(this.tlcUserName, "tlcUserName");
            this.tlcUserName.FieldName = "USER_NAME";
            this.tlcUserName.Name = "tlcUserName";
            // 
            // tlcDesigination
            // 
            resources.ApplyResources(this.tlcDesigination, "tlcDesigination");
            this.tlcDesigination.FieldName = "DESIGNATION";
            this.tlcDesigination.Name = "tlcDesigination";
            this.tlcDesigination.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesigination.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPhone
            // 
            resources.ApplyResources(this.tlcPhone, "tlcPhone");
            this.tlcPhone.FieldName = "PHONE";
            this.tlcPhone.Name = "tlcPhone";
            this.tlcPhone.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPhone.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcMobile
            // 
            resources.ApplyResources(this.tlcMobile, "tlcMobile");
            this.tlcMobile.FieldName = "MOBILE";
            this.tlcMobile.Name = "tlcMobile";
            this.tlcMobile.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcMobile.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFax
            // 
            resources.ApplyResources(this.tlcFax, "tlcFax");
            this.tlcFax.FieldName = "FAX";
            this.tlcFax.Name = "tlcFax";
            this.tlcFax.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFax.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcEmail
            // 
            resources.ApplyResources(this.tlcEmail, "tlcEmail");
            this.tlcEmail.FieldName = "EXT_MAIL_ID";
            this.tlcEmail.Name = "tlcEmail";
            this.tlcEmail.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcEmail.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress1
            // 
            resources.ApplyResources(this.tlcAddress1, "tlcAddress1");
            this.tlcAddress1.FieldName = "ADD1";
            this.tlcAddress1.Name = "tlcAddress1";
            this.tlcAddress1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress2
            // 
            resources.ApplyResources(this.tlcAddress2, "tlcAddress2");
            this.tlcAddress2.FieldName = "ADD2";
            this.tlcAddress2.Name = "tlcAddress2";
            this.tlcAddress2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress3
            // 
            resources.ApplyResources(this.tlcAddress3, "tlcAddress3");
            this.tlcAddress3.FieldName = "ADD3";
            this.tlcAddress3.Name = "tlcAddress3";
            this.tlcAddress3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress3.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCity
            // 
            resources.ApplyResources(this.tlcCity, "tlcCity");
            this.tlcCity.FieldName = "CITY";
            this.tlcCity.Name = "tlcCity";
            this.tlcCity.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCity.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmCustomerContact
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.xtlCCM);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomerContact";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.frmCustomerContact_Activated);
            this.Load += new System.EventHandler(this.frmCustomerContact_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCCM)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


		#region "--------------- Common To All Forms -------------"

		/// <summary>
		/// Shared helper for SQL execution, messages, localisation and error logging; it stays null
		/// when the parameterless constructor is used.
		/// </summary>
		Shared.Tools oTools=null;
		WSecurity.Tools oSecurity=null;
      
		#endregion
		#region "---------- Private/Form Variables ---------"
		/// <summary>
		/// Result of the last FillGrid query. Its first table is the grid's data source and carries
		/// LOGIN_NAME as its primary key.
		/// </summary>
		DataSet oDsLoad=null;
		/// <summary>
		/// Customer code and name captured once in the constructor. sCode is passed by reference to
		/// frmBasicDetails, so the dialog can overwrite it.
		/// </summary>
		public string sCode=string.Empty;
		public string sName=string.Empty;
        
		public bool bclick_User=false;
      
		#endregion



		public frmCustomerContact()
		{
			
			InitializeComponent();
			
		}


		/// <summary>
		/// Stores the shared tools and shows the customer code and name in the read-only boxes. Any
		/// exception, including one from InitializeComponent, is swallowed, so a failure here
		/// leaves oTools or the boxes unset without any message.
		/// </summary>
		public frmCustomerContact(ref Shared.Tools roTools,string sTextCode,string sCustomer)
		{
			try
			{
				InitializeComponent();
				
				oTools =roTools;
				txtCode.Text=sTextCode;
				sCode=txtCode.Text;
				
				txtCustomer.Text=sCustomer;
				sName=txtCustomer.Text;
				
				oSecurity = new WSecurity.Tools(ref roTools);
				
				
			}
			catch
			{
			}
			
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region "SUPPLIER CONTACT "
		/// <summary>
		/// Load handler: fills the grid, then clears the detail area, applies localisation and
		/// initialises the workflow interface. FillGrid's result picks the path: -1 shows the read
		/// error and returns before Localise and the workflow code, 1 clears the boxes and disables
		/// Update and Delete, and 0 (binding failed) skips the clearing but still continues.
		/// Exceptions are logged, and the cursor is reset at the end on every path.
		/// </summary>
		private void frmCustomerContact_Load(object sender, System.EventArgs e)
		{
			string sFillErr="";
			int iRet=-1;

			try
			{

				System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
             
				WidowsXP.XPVisualize(this);
				oTools.Localize(this,Enumerators.FormID._frmCustomerContact);

				iRet=FillGrid(ref sFillErr);
             
				System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
				if (iRet==-1)
				{
					MessageBox.Show(oTools.GetMessage("Error reading data:, "+ sFillErr,1100318,true),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					return ;
				}
				if (iRet>0)
				{
                    
					// Reuses the Clear handler so the form opens with empty boxes, Update and
					// Delete disabled and no row selected.
					btnClear_Click(sender,e);				
				}

                Localise();
                // START -->	Workflow Interface Code
                CWEIManager oWEIManager = null;
                object oCallingForm = null;

                oWEIManager = new CWEIManager(ref oTools);

                oCallingForm = this;
                string sDefaultParent = string.Empty;

                // Registers the form with the workflow manager under the module name and form
                // name; neither branch acts on the result.
                if (oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                    this.Name, ref oCallingForm, ref sDefaultParent) == 1)
                {
                    //do nothing
                }
                else
                {
                    //Error occurred in initialise
                }
                //<--	End Of Workflow Interface Code
			}
			catch(Exception ex){
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");}catch{}						
			}
			
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
		}
		#endregion

		#region "Data Methods"

		/// <summary>
		/// Edits the first selected contact. An empty list or no selection shows a message and
		/// returns -1. Otherwise the login name, user name and designation of the first selected
		/// node go to frmBasicDetails, together with origin "C" and the customer code, and the
		/// dialog is shown modally. Returns -1 when the dialog closes without OK, otherwise
		/// FillGrid's result (-1, 0 or 1).
		/// </summary>
		private int UpdateRecord()
		{
			int iRet=-1;
			string sFillErr="";
			string sOrigin="C";
			string sUserName="";
			string sLoginName="";
			string sDesignation="";
			string sCustomer="";
			try
			{
				if (xtlCCM.Nodes.Count<1)
				{
					MessageBox.Show(oTools.GetMessage("List is empty, No entry to update...",1100316,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					return iRet;
				}
				if (xtlCCM.Selection.Count<1)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3224"),1100317,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					return iRet;
				}
				sCustomer=txtCustomer.Text.ToString();
				if (xtlCCM.Nodes.Count>0 && xtlCCM.Selection.Count>0)
				{
					sLoginName=xtlCCM.Selection[0]["LOGIN_NAME"].ToString();
					sUserName=xtlCCM.Selection[0]["USER_NAME"].ToString();
					sDesignation=xtlCCM.Selection[0]["DESIGNATION"].ToString();
				}
				TreeListNode oNode;
				frmBasicDetails oBasicDetails=new frmBasicDetails(ref oTools,ref sCode,ref sOrigin,sCustomer,sUserName,sLoginName,sDesignation);
				oBasicDetails.ShowDialog();
				if (oBasicDetails.bOkclick)
				{
					iRet=FillGrid(ref sFillErr);
				}
				// Runs whether or not OK was pressed: looks up the row whose LOGIN_NAME matches
				// the dialog's sGLoginName after CompileSQL, scrolls it into view and focuses it.
				oNode=xtlCCM.FindNodeByFieldValue("LOGIN_NAME",oTools.CompileSQL(oBasicDetails.sGLoginName.ToString()));
				xtlCCM.MakeNodeVisible(oNode);
				xtlCCM.FocusedNode=oNode;
			}
			catch(Exception ex)
			{
				// Logging sits in its own try so that a failing logger cannot escape the method.
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");}catch{}
			}
			return iRet;
		}

		/// <summary>
		/// Same flow as UpdateRecord, but user name, login name and designation are passed empty,
		/// so the dialog opens without a preselected contact and no list or selection check is
		/// needed. Exceptions are swallowed without logging, and the result is -1 unless OK was
		/// pressed.
		/// </summary>
		private int AddNewContact()
		{
			int iRet=-1;
			string sFillErr="";
			string sOrigin="C";
			string sUserName="";
			string sLoginName="";
			string sDesignation="";
			string sCustomer="";
			try
			{
				sCustomer=txtCustomer.Text.ToString();
				TreeListNode oNode;
				frmBasicDetails oBasicDetails=new frmBasicDetails(ref oTools,ref sCode,ref sOrigin,sCustomer,sUserName,sLoginName,sDesignation);
				oBasicDetails.ShowDialog();
				if (oBasicDetails.bOkclick)
				{
					iRet=FillGrid(ref sFillErr);
				}
				oNode=xtlCCM.FindNodeByFieldValue("LOGIN_NAME",oTools.CompileSQL(oBasicDetails.sGLoginName.ToString()));
				xtlCCM.MakeNodeVisible(oNode);
				xtlCCM.FocusedNode=oNode;
			}
			catch
			{
			}
			return iRet;
		}

		/// <summary>
		/// Reloads oDsLoad and rebinds the grid. Returns -1 if the query reports failure (error
		/// text copied to sFillErr) or throws, 0 if binding or key setup throws, and 1 on success.
		/// For a code X, the statement selects rows with DISPLN_CODE = N'X' and ORIGIN_CODE 'C',
		/// sorted by USER_NAME.
		/// </summary>
		private int FillGrid(ref string sFillErr)
		{
			string[] sSQL=new string[1];
			string sErrMsg="";
			int iRet=-1;
			int iResult=-1;
			try
			{
				// Single-statement array in the form GetData takes. The code is embedded as a
				// Unicode N'' literal after passing through CompileSQL.
				sSQL[0]="*,SELECT * FROM USER_MSTR WHERE DISPLN_CODE =  N'"+oTools.CompileSQL(txtCode.Text)+"' AND ORIGIN_CODE= 'C' ORDER BY USER_NAME";
				iRet=oTools.GetData(oTools.Native,sSQL,ref oDsLoad,ref sErrMsg);
				if (iRet==-1)
				{
					sFillErr=sErrMsg;
					iResult=iRet;
					return iResult;
				}
			}
			catch(Exception ex)
			{
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");}catch{}
				return iResult;
			}
			try
			{
				xtlCCM.ClearNodes();
				xtlCCM.DataSource=oDsLoad.Tables[0].DefaultView;
				xtlCCM.KeyFieldName="LOGIN_NAMe";
				// DataTable rejects a key over duplicate or null values, so this throws if two
				// loaded rows share a LOGIN_NAME. The catch then returns 0 with the grid already
				// bound.
				oDsLoad.Tables[0].PrimaryKey=new DataColumn[]{oDsLoad.Tables[0].Columns["LOGIN_NAME"]};
			}
			catch(Exception ex)
			{
				iResult=0;
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");}catch{}
				return iResult;
			}
			iResult=1;
			return iResult;
		}

		/// <summary>
		/// Copies ten columns of the first selected node into the detail boxes. A missing column
		/// throws partway through; boxes set before the failure keep their new values, the message
		/// goes to sErrSel and the result is -1. Otherwise the result is 1.
		/// </summary>
		private int FillTextBoxs(ref string sErrSel)
		{
			int iRet=-1;
			try
			{
				txtName.Text=xtlCCM.Selection[0]["USER_NAME"].ToString();
				txtDesignation.Text=xtlCCM.Selection[0]["DESIGNATION"].ToString();
				txtPhone.Text=xtlCCM.Selection[0]["PHONE"].ToString();
				txtMobile.Text=xtlCCM.Selection[0]["MOBILE"].ToString();
				txtEmail.Text=xtlCCM.Selection[0]["EXT_MAIL_ID"].ToString();
				txtAddress1.Text=xtlCCM.Selection[0]["ADD1"].ToString();
				txtAddress2.Text=xtlCCM.Selection[0]["ADD2"].ToString();
				txtAddress3.Text=xtlCCM.Selection[0]["ADD3"].ToString();
				txtCity.Text=xtlCCM.Selection[0]["CITY"].ToString();
				txtFax.Text=xtlCCM.Selection[0]["FAX"].ToString();
			}
			catch(Exception ex)
			{
				sErrSel=ex.Message.ToString();
				iRet=-1;
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"FillTextBoxs",this.Name,"Masters");}catch{}
				return iRet;
			}
			iRet=1;
			return iRet;
		}

		private int InsertToDataBase(ref string srErrIns)
		{
			string[] sSQL=new string[1];
			string[] sArrErr=new string[1];
			string sErrMsg="";
			DataRow oRow=null;
			int iRet=0;
			int iResult=-1;
			try
			{
				sArrErr[0]="";
				sSQL[0]="INSERT INTO CUSTOMER_DTL_MSTR(CUSTOMER_CODE,CONTACT_NAME, DESIGNATION,ADDR1, ADDR2, ADDR3, CITY, PHONE, MOBILE, FAX, EMAIL) VALUES( N'"+oTools.CompileSQL(txtCode.Text)+"', N'"+oTools.CompileSQL(txtName.Text)+"', N'"+oTools.CompileSQL(txtDesignation.Text)+"', N'"+oTools.CompileSQL(txtAddress1.Text)+"', N'"+oTools.CompileSQL(txtAddress2.Text)+"', N'"+oTools.CompileSQL(txtAddress3.Text)+"', N'"+oTools.CompileSQL(txtCity.Text)+"', N'"+oTools.CompileSQL(txtPhone.Text)+"', N'"+oTools.CompileSQL(txtMobile.Text)+"', N'"+oTools.CompileSQL(txtFax.Text)+"', N'"+oTools.CompileSQL(txtEmail.Text)+"')";
				iRet=oTools.ExecuteSQL(oTools.Native,sSQL,ref sArrErr,ref sErrMsg);
				if (iRet==-1)
				{
					srErrIns=sErrMsg;
					iResult=iRet;
					return iResult;
				}
			}
			catch(Exception ex)
			{
				iResult=-1;
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"InsertToDataBase",this.Name,"Masters");}catch{}
				return iResult;
			}
			try
			{
				oRow=oDsLoad.Tables[0].NewRow();
				oRow["CUSTOMER_CODE"]=txtCode.Text;
				oRow["CONTACT_NAME"]=txtName.Text;
				oRow["DESIGNATION"]=txtDesignation.Text;
				oRow["PHONE"]=txtPhone.Text;
				oRow["MOBILE"]=txtMobile.Text;
				oRow["EMAIL"]=txtEmail.Text;
				oRow["ADDR1"]=txtAddress1.Text;
				oRow["ADDR2"]=txtAddress2.Text;
				oRow["ADDR3"]=txtAddress3.Text;
				oRow["CITY"]=txtCity.Text;
				oRow["EMAIL"]=txtEmail.Text;
				oRow["FAX"]=txtFax.Text;
				oDsLoad.Tables[0].Rows.Add(oRow);
				oDsLoad.AcceptChanges();
			}
			catch(Exception ex)
			{
				srErrIns=sErrMsg;
				iResult=0;
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");}catch{}
				return iResult;
			}
			iResult=1;
			return iResult;
		}

		private int UpdateDataBase(ref string srErrUpdate)
		{
			string[] sSQL=new string[1];
			string[] sArrErr=new string[1];
			string sErrMsg="";
			DataRow oRow=null;
			int iRet=0;
			int iResult=-1;
			try
			{
				sArrErr[0]="";
				sSQL[0]="UPDATE CUSTOMER_DTL_MSTR SET CONTACT_NAME= N'"+oTools.CompileSQL(txtName.Text)+"',DESIGNATION= N'"+oTools.CompileSQL(txtDesignation.Text)+"',ADDR1= N'"+oTools.CompileSQL(txtAddress1.Text)+"',ADDR2= N'"+oTools.CompileSQL(txtAddress2.Text)+"',ADDR3= N'"+oTools.CompileSQL(txtAddress3.Text)+"',CITY= N'"+oTools.CompileSQL(txtCity.Text)+"',PHONE= N'"+oTools.CompileSQL(txtPhone.Text)+"',MOBILE= N'"+oTools.CompileSQL(txtMobile.Text)+"',FAX= N'"+oTools.CompileSQL(txtFax.Text)+"',EMAIL= N'"+oTools.CompileSQL(txtEmail.Text)+"' WHERE CUSTOMER_CODE= N'"+oTools.CompileSQL(xtlCCM.Selection[0]["CUSTOMER_CODE"].ToString())+"' AND CONTACT_NAME= N'"+oTools.CompileSQL(xtlCCM.Selection[0]["CONTACT_NAME"].ToString())+"'";
				iRet=oTools.ExecuteSQL(oTools.Native,sSQL,ref sArrErr,ref sErrMsg);
				if (iRet==-1)
				{
					srErrUpdate=sErrMsg;
					iResult=iRet;
					return iResult;
				}
			}
			catch(Exception ex)
			{
				iResult=-1;
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"UpdateDataBase",this.Name,"Masters");}catch{}
				return iResult;
			}
			try
			{
				object[] oKeys=new object[2];
				oKeys[0]=xtlCCM.Selection[0].GetValue("CUSTOMER_CODE");
				oKeys[1]=xtlCCM.Selection[0].GetValue("CONTACT_NAME");
				oRow=oDsLoad.Tables[0].Rows.Find(oKeys);
				oRow["CUSTOMER_CODE"]=txtCode.Text;
				oRow["CONTACT_NAME"]=txtName.Text;
				oRow["DESIGNATION"]=txtDesignation.Text;
				oRow["PHONE"]=txtPhone.Text;
				oRow["MOBILE"]=txtMobile.Text;
				oRow["EMAIL"]=txtEmail.Text;
				oRow["ADDR1"]=txtAddress1.Text;
				oRow["ADDR2"]=txtAddress2.Text;
				oRow["ADDR3"]=txtAddress3.Text;
				oRow["CITY"]=txtCity.Text;
				oRow["EMAIL"]=txtEmail.Text;
				oRow["FAX"]=txtFax.Text;
				oDsLoad.AcceptChanges();
			}
			catch(Exception ex)
			{
				srErrUpdate=sErrMsg;
				iResult=0;
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");}catch{}
				return iResult;
			}
			iResult=1;
			return iResult;
		}

		private int DeleteRecord(ref string srEDelete)
		{
			string[] sSQL=new string[1];
			string[] sArrErr=new string[1];
			string sErrMsg="";
			DataRow oRow=null;
			int iRet=0;
			int iResult=-1;
			try
			{
				sArrErr[0]="";
				sSQL[0]="DELETE FROM CUSTOMER_DTL_MSTR WHERE CONTACT_NAME= N'"+oTools.CompileSQL(xtlCCM.Selection[0]["CONTACT_NAME"].ToString())+"'";
				iRet=oTools.ExecuteSQL(oTools.Native,sSQL,ref sArrErr,ref sErrMsg);
				if (iRet==-1)
				{
					srEDelete=sErrMsg;
					iResult=iRet;
					return iResult;
				}
			}
			catch(Exception ex)
			{
				iResult=-1;
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"DeleteRecord",this.Name,"Masters");}catch{}
				return iResult;
			}
			try
			{
				object[] oKeys=new object[2];
				oKeys[0]=xtlCCM.Selection[0].GetValue("CUSTOMER_CODE");
				oKeys[1]=xtlCCM.Selection[0].GetValue("CONTACT_NAME");
				oRow=oDsLoad.Tables[0].Rows.Find(oKeys);
				oDsLoad.Tables[0].Rows.Remove(oRow);
				oDsLoad.AcceptChanges();
				txtName.Text="";
				txtDesignation.Text="";
				txtPhone.Text="";
				txtMobile.Text="";
				txtEmail.Text="";
				txtAddress1.Text="";
				txtAddress2.Text="";
				txtAddress3.Text="";
				txtCity.Text="";
				txtFax.Text="";
			}
			catch(Exception ex)
			{
				srEDelete=sErrMsg;
				iResult=0;
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");}catch{}
				return iResult;
			}
			iResult=1;
			return iResult;
		}
		#endregion

		#region "User Click Events"

		/// <summary>
		/// Return value ignored; AddNewContact does its own reload and focusing.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			AddNewContact();
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}


		/// <summary>
		/// Refreshes the grid. If anything is selected, it enables Update and Delete and loads the
		/// first selected row into the boxes. An empty selection returns early and leaves boxes and
		/// buttons as they were, which keeps the state that Clear set. A -1 from FillTextBoxs is
		/// ignored here because that method has already logged it.
		/// </summary>
		private void xtlCCM_SelectionChanged(object sender, System.EventArgs e)
		{
			string sErrSel="";
			int iRet=-1;
            xtlCCM.Refresh();
			if (xtlCCM.Selection.Count==0)
			{
				return ;
			}
			btnUpdate.Enabled=true;
			btnDelete.Enabled=true;
			
			try
			{
				iRet=FillTextBoxs(ref sErrSel);
				if (iRet==-1)
				{
					return ;
				}
			}
			catch(Exception ex)
			{
				try{
				    oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");}catch{}
				
			}
		}

		/// <summary>
		/// Re-runs the selection handler so that clicking a row which is already selected still
		/// refills the boxes when the selection itself does not change.
		/// </summary>
		private void xtlCCM_Click(object sender, System.EventArgs e)
		{
			try
			{
				xtlCCM_SelectionChanged(sender,e);

			}
			catch
			{
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			
			UpdateRecord();
			
		}

		/// <summary>
		/// Resets the detail area: empties all ten boxes, disables Update and Delete and deselects
		/// the first selected node. Any exception is swallowed. The boxes are emptied before the
		/// deselection step, so they stay empty either way.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				txtName.Text="";
				txtDesignation.Text="";
				txtPhone.Text="";	
				txtMobile.Text="";	
				txtEmail.Text="";
				txtAddress1.Text="";	
				txtAddress2.Text="";	
				txtAddress3.Text="";	
				txtCity.Text="";	
				txtFax.Text="";
				btnDelete.Enabled=false;
				btnUpdate.Enabled=false;
				if(xtlCCM.Nodes.Count > 0)
				{
					// Only the first selected node is deselected; with several selected, the
					// others stay selected.
					xtlCCM.Selection[0].Selected = false;
				}

			}
			catch
			{
			}
		}

		/// <summary>
		/// Removes the first selected contact by passing its LOGIN_NAME to
		/// frmUsersList.fRemoveContactUser. A result of -1 returns silently. Any other result shows
		/// the success message and reloads the grid, and that reload's result is ignored. Nothing
		/// happens when no row is selected, and exceptions are not caught here.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int icount=-1;
			string sFillErr="";
			string sLoginName="";
			if(xtlCCM.Selection.Count > 0)
			{
				sLoginName = xtlCCM.Selection[0]["LOGIN_NAME"].ToString();
				frmUsersList objuser= new frmUsersList(ref oTools);
				icount = objuser.fRemoveContactUser(sLoginName);
				if(icount == -1)
				{
					return;
				}
				MessageBox.Show("Successfully Removed.",oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				icount=FillGrid(ref sFillErr);
			}
		}
		#endregion

        private void frmCustomerContact_Activated(object sender, System.EventArgs e)
        {

        }

        private void xtlCCM_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {

        }
        /// <summary>
        /// Applies CGuiApi UI customisation for this assembly. Load calls it after oTools.Localize.
        /// The result is ignored and any exception is swallowed.
        /// </summary>
        private void Localise()
        {
            CGuiApi oLocalize = new CGuiApi();
            Form myForm = null;
            string sErr = string.Empty;

            try
            {
                myForm = this;

                if (oLocalize.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref myForm, ref sErr) == 1)
                {
                    //do nothing
                }
            }
            catch
            {
            }
        }
	}
}
