/*
 * Creates or edits one row of USER_MSTR through a tabbed dialog. The first page holds the login
 * name, user name, designation, origin and the linked customer, discipline, other unit or vendor.
 * The second page holds the password, mail address, validity dates, flags, address, cost and
 * signature document. The login name given to the constructor is stored in sDt and decides the
 * mode. When sDt is set, Load and the tab handler read the existing row, btnOk_Click runs
 * fUserDetailsUpdation and button5_Click runs fUserUpdation. When sDt is empty, btnOk_Click runs
 * fUserDetailsInsertion, which adds the user and one USERS_IN_GROUP row for each entry of the
 * public sGroups array. The origin code ("C", "I", "O" or "V") picks the search that fills
 * txtdiscipline, whose Tag holds the chosen code, and every successful save ends by bumping the
 * USER_MASTER cache version.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Shared;
using WMsg;
using System.Reflection;

namespace Masters
{
	/// <summary>
	/// Summary description for frmContact.
	/// </summary>
	public class frmContact : System.Windows.Forms.Form 
	{
		/// <summary>
		/// Shared tools object handed in by reference through either constructor. Every query,
		/// statement, message lookup, status text and error log in this form goes through it.
		/// </summary>
		private Shared.Tools oTools;
		/// <summary>
		/// Group descriptions the new user is added to when OK runs in create mode.
		/// fUserDetailsInsertion loops over it, so it has to be assigned from outside before OK is
		/// pressed. It is not filled from the database when an existing user is edited.
		/// </summary>
		public String[] sGroups;
		public String[] sGrprcvget;
		/// <summary>
		/// Login name of the user being edited, after CompileSQL. Empty means create mode.
		/// Non-empty makes Load, tcUserdetails_Selected and both save handlers read and update that
		/// USER_MSTR row.
		/// </summary>
		public String sDt = "";
		/// <summary>
		/// Name supplied by the caller. Load shows it in upper case on the second page's label2.
		/// </summary>
		public string suser = "";
		/// <summary>
		/// Created anew on each successful save, only to bump the USER_MASTER cache version.
		/// </summary>
		private Shared.CacheManager oCacheManager;
		private bool bflagcheck = false;
		private bool btmp = false;
		/// <summary>
		/// Public result flag. btnOk_Click sets it true on entry, before any validation runs, and
		/// button3_Click sets it false before closing.
		/// </summary>
		public bool bOkclick = false;
		/// <summary>
		/// Accumulates the comma-separated group list in filluserGroups. Because it is a field, it
		/// keeps earlier text between calls.
		/// </summary>
		private string SGroups = "";
		private bool bflag = false;
        /// <summary>
        /// Receives the user's group rows in filluserGroups; it is not read anywhere else.
        /// </summary>
        private DataSet oDsGroup = new DataSet();
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox textBox19;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox textBox20;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox textBox21;
		private System.Windows.Forms.TextBox textBox22;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox textBox23;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox textBox24;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox textBox25;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.TextBox textBox26;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox textBox27;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox textBox28;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.TextBox textBox58;
		private System.Windows.Forms.TextBox textBox59;
		private System.Windows.Forms.TextBox textBox60;
		private System.Windows.Forms.TextBox textBox61;
		private System.Windows.Forms.TextBox textBox62;
		private System.Windows.Forms.TextBox textBox63;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.TextBox textBox64;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.TextBox textBox65;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.TextBox textBox66;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.TextBox textBox67;
		private System.Windows.Forms.Label label64;
		private System.Windows.Forms.DataGridView dataGridView3;
		private System.Windows.Forms.TextBox textBox68;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.TextBox textBox69;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.TextBox textBox76;
		private System.Windows.Forms.TextBox textBox77;
		private System.Windows.Forms.TextBox textBox78;
		private System.Windows.Forms.TextBox textBox79;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.TextBox textBox80;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.TextBox textBox81;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.OpenFileDialog ofdSP;
		private System.Windows.Forms.FolderBrowserDialog fbdDefaultCP;	
		/// <summary>
		/// These four fields hold 0 or 1 copies of the disable, deny-external-mail, pop-up-message
		/// and VIP checkboxes. CheckBoxInsertion sets them just before fUserUpdation puts them into
		/// its UPDATE.
		/// </summary>
		public int iuserdisable = 0;
		public int idenyExtMail = 0;
		public int iPOPMess = 0;
		public int ivipUser = 0;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.Button button11;
		private DevExpress.XtraTreeList.TreeList xtlOUMC;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcContactPerson;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn38;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBox110;
		private System.Windows.Forms.Label label95;
		private System.Windows.Forms.TextBox textBox88;
		private System.Windows.Forms.TextBox textBox111;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label96;
		private System.Windows.Forms.TextBox textBox109;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.Button button10;
		private DevExpress.XtraTreeList.TreeList xtlOUM;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOtherUnitCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOtherUnitName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn27;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn28;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn29;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn30;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn31;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn32;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn33;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn34;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn35;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn36;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn37;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBox106;
		private System.Windows.Forms.Label label79;
		private System.Windows.Forms.TextBox textBox108;
		private System.Windows.Forms.Label label89;
		private System.Windows.Forms.TextBox textBox107;
		private System.Windows.Forms.TextBox textBox100;
		private System.Windows.Forms.TextBox textBox105;
		private System.Windows.Forms.TextBox textBox101;
		private System.Windows.Forms.TextBox textBox102;
		private System.Windows.Forms.TextBox textBox104;
		private System.Windows.Forms.TextBox textBox103;
		private System.Windows.Forms.Label label94;
		private System.Windows.Forms.Label label93;
		private System.Windows.Forms.Label label90;
		private System.Windows.Forms.Label label92;
		private System.Windows.Forms.Label label91;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.Button button9;
		private DevExpress.XtraTreeList.TreeList xtlVCM;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcContactName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesignation;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn22;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn23;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn24;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn25;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn26;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label87;
		private System.Windows.Forms.TextBox textBox98;
		private System.Windows.Forms.Label label86;
		private System.Windows.Forms.TextBox textBox97;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox textBox94;
		private System.Windows.Forms.TextBox textBox99;
		private System.Windows.Forms.Label label85;
		private System.Windows.Forms.Label label88;
		private System.Windows.Forms.TextBox textBox96;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label84;
		private System.Windows.Forms.Label label80;
		private System.Windows.Forms.TextBox textBox95;
		private System.Windows.Forms.TextBox textBox87;
		private System.Windows.Forms.Label label83;
		private System.Windows.Forms.TextBox textBox89;
		private System.Windows.Forms.Label label82;
		private System.Windows.Forms.TextBox textBox90;
		private System.Windows.Forms.TextBox textBox93;
		private System.Windows.Forms.TextBox textBox91;
		private System.Windows.Forms.Label label81;
		private System.Windows.Forms.TextBox textBox92;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Button button8;
		private DevExpress.XtraTreeList.TreeList xtlVPC;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerName;
		private DevExpress.XtraTreeList.TreeList xtlVM;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcVendorCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcVendorName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlsServerID;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLastEditedBy;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLastEditedOn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDocOriginCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDocOriginDesc;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox textBox82;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.TextBox textBox70;
		private System.Windows.Forms.TextBox textBox86;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.Label label77;
		private System.Windows.Forms.TextBox textBox71;
		private System.Windows.Forms.TextBox textBox85;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.Label label76;
		private System.Windows.Forms.TextBox textBox72;
		private System.Windows.Forms.TextBox textBox84;
		private System.Windows.Forms.TextBox textBox73;
		private System.Windows.Forms.Label label75;
		private System.Windows.Forms.TextBox textBox74;
		private System.Windows.Forms.TextBox textBox83;
		private System.Windows.Forms.TextBox textBox75;
		private System.Windows.Forms.Label label74;
		private System.Windows.Forms.Label label73;
		private System.Windows.Forms.Label label78;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Button button7;
		private DevExpress.XtraTreeList.TreeList xtlCCM;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesigination;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFax;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.TextBox textBox47;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.TextBox textBox46;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.TextBox textBox55;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.TextBox textBox48;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.TextBox textBox53;
		private System.Windows.Forms.TextBox textBox49;
		private System.Windows.Forms.TextBox textBox54;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.TextBox textBox50;
		private System.Windows.Forms.TextBox textBox56;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.TextBox textBox57;
		private System.Windows.Forms.TextBox textBox51;
		private System.Windows.Forms.TextBox textBox52;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Button button6;
		private DevExpress.XtraTreeList.TreeList xtlAM;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcApprovalCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPercentage;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFirstAnticipated;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerApprovalCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRevisionRequired;
		private DevExpress.XtraTreeList.TreeList xtlCM;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPhone;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMobile;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEmail;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.TextBox textBox43;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBox45;
		private System.Windows.Forms.TextBox textBox36;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.TextBox textBox44;
		private System.Windows.Forms.TextBox textBox37;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.TextBox textBox38;
		private System.Windows.Forms.TextBox textBox42;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox textBox41;
		private System.Windows.Forms.TextBox textBox39;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox textBox40;
		private System.Windows.Forms.TabPage tpUserdet2;
		private System.Windows.Forms.Button btncncl;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.Button button12;
		private System.Windows.Forms.Button btnSF;
		private System.Windows.Forms.LinkLabel llblShowSignature;
		private System.Windows.Forms.NumericUpDown nudCost;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox txtpwd;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtSP;
		private System.Windows.Forms.TextBox txtConfirmPwd;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox txtEmailId;
		private System.Windows.Forms.TextBox txtmobile;
		private System.Windows.Forms.Label lblCostperHr;
		private System.Windows.Forms.TextBox txtCheckoutpath;
		private System.Windows.Forms.TextBox txtphone;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox txtcity;
		private System.Windows.Forms.TextBox txtfax;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox txtpin;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.DateTimePicker dtpvalidTo;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox txtAdd1;
		private System.Windows.Forms.TextBox txtAdd4;
		private System.Windows.Forms.TextBox txtStaffCode;
		private System.Windows.Forms.TextBox txtMessagetoPopup;
		private System.Windows.Forms.CheckBox chkShowmessage;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.CheckBox chkDenyExternal;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.CheckBox chkDisableUser;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.CheckBox chkVIPUser;
		private System.Windows.Forms.DateTimePicker dtpValidFrom;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox txtAdd3;
		private System.Windows.Forms.TextBox txtAdd2;
		private System.Windows.Forms.TabPage tpuserdet1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.TextBox txtgroups;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.TextBox txtDesg;
		private System.Windows.Forms.Label lblDiscipline;
		private System.Windows.Forms.TextBox txtusername;
		private System.Windows.Forms.TextBox txtdiscipline;
		private System.Windows.Forms.Label lblDesg;
		private System.Windows.Forms.Label lblOrigin;
		private System.Windows.Forms.Label lblLoginName;
		private System.Windows.Forms.Label lblUsername;
		private System.Windows.Forms.ComboBox cboorigin;
		private System.Windows.Forms.TextBox txtlginname;
		/// <summary>
		/// Public, so the page to show can be chosen before the form loads. Load and
		/// tcUserdetails_Selected both branch on its SelectedIndex, and only indexes 0 and 1 are
		/// handled.
		/// </summary>
		public System.Windows.Forms.TabControl tcUserdetails;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="roTools"></param>
        /// <param name="sDet"></param>
		public frmContact(ref Shared.Tools roTools, ref string sDet, ref string sUsr, ref bool bflagtmp)
		{
			// InitializeComponent runs first so the controls exist before any field is set from
			// them.
			InitializeComponent();
			oTools = roTools;
			// A non-empty login name selects edit mode. The name passes through CompileSQL before
			// it is stored in sDt, and that stored value is later placed into the WHERE clauses of
			// every query.
			if (sDet != "")
			{
				sDt = oTools.CompileSQL(sDet);
			}
            else
            {
                sDet=oTools.CompileSQL(txtlginname.Text.ToString().Trim());
            }
			// An empty sUsr leaves suser at its empty default, so label2 on the second page shows
			// nothing.
			if (sUsr != "")
			{
				suser = sUsr;
			}

			btmp = bflagtmp;
		}
	

        /// <summary>
        /// combo box selected index logic
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void cboorigin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			bflag = true;
			if (bflag)
			{
				// Changing origin clears the shown name but leaves txtdiscipline.Tag alone, so a
				// code picked for the old origin stays in the Tag until button4 or FillDetails
				// replaces it. The empty-text check in btnOk_Click is what forces a new pick after
				// a change.
				txtdiscipline.Text ="";
				// The combo's value is the CODE column bound in FillCombo. Only C, I, O and V
				// relabel the name box; any other code keeps whatever label was there before.
				if (cboorigin.SelectedValue.ToString().Trim().Equals("C"))
				{
					lblDiscipline.Text = "Customer:*";
				}
				else if (cboorigin.SelectedValue.ToString().Trim().Equals("I"))
				{
					lblDiscipline.Text = "Discipline:*";
				}
				else if (cboorigin.SelectedValue.ToString().Trim().Equals("O"))
				{
					lblDiscipline.Text = "Other Unit:*";
				}
				else if (cboorigin.SelectedValue.ToString().Trim().Equals("V"))
				{
					lblDiscipline.Text = "Vendor:*";
				}
			}
		}
		/// <summary>
		/// Overload without a login name. sDt is taken from the login textbox as
		/// InitializeComponent left it, so the mode follows that text rather than a caller value.
		/// </summary>
		public frmContact(ref Shared.Tools roTools, ref bool bflagtmp)
		{
		
			// Must come before the next lines, because sDt is read from txtlginname, which
			// InitializeComponent creates.
			InitializeComponent();
			oTools = roTools;
			btmp = bflagtmp;
			sDt = oTools.CompileSQL(txtlginname.Text.ToString().Trim());
		}

        /// <summary>
        /// cancel event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btncncl_Click(object sender, System.EventArgs e)
		{
			// Closes the dialog without touching bOkclick, unlike button3_Click on the first page.
			Close();
		}

        /// <summary>
        /// browse button event -- not in use
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button1_Click(object sender, System.EventArgs e)
		{
			
		}

        /// <summary>
        /// bind the discipline form in the discipline combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button4_Click(object sender, System.EventArgs e)
		{
            
			try
			{
				bflagcheck = true;

				if (bflagcheck == true)
				{
					// FillDiscipline branches on the combo's selected value, so no search runs
					// until an origin is shown. The name is also cleared, so the user has to pick
					// again.
					if(cboorigin.Text=="")
					{
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7720"), 1100264, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						cboorigin.Focus();
						txtdiscipline.Text="";
						return;
					}
				    
					// FillDiscipline returns 1 on every path and reports its own errors, so its
					// result is not checked here.
					FillDiscipline();
					
				}
				

			}
			catch (Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "button4_Click", this.Name, "Masters");
				}
				catch
				{
				}
			}
		}
		
        /// <summary>
        /// set the signature file path 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnSF_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The chosen file must already exist. Only its path is stored here; the upload
				// happens later in button5_Click.
				ofdSP.CheckFileExists	= true;
				ofdSP.CheckPathExists	= true; 
				ofdSP.Multiselect		= false;
				
				if  (ofdSP.ShowDialog() != DialogResult.Cancel)
				{
					// A real path replaces the "<Signature file attached>" placeholder, and that
					// difference is what makes button5_Click upload the file. txtSP.Tag keeps the
					// old document id until that upload.
					txtSP.Text = ofdSP.FileName;
					// The link is enabled now, but llblShowSignature_LinkClicked opens the id in
					// txtSP.Tag. Before saving, it therefore shows the previously stored
					// signature, if there is one, not the file just picked.
					llblShowSignature.Enabled = true;
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "btnSF_Click", this.Name, "Masters");
				}
				catch
				{
				}
			}
		}

        /// <summary>
        /// load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void frmContact_Load(object sender, System.EventArgs e)
		{
			int iret = -1;
			string sMsg = "";

			try
			{
                // Only the page that is selected at load time is filled here. The other page is
                // filled when tcUserdetails_Selected fires for it.
                if (tcUserdetails.SelectedIndex == 0)
                {
                    // The origin list has to be bound before FillDetails, because FillDetails
                    // selects an entry by its description and then reads SelectedValue.
                    iret = FillCombo(ref sMsg);
                    if (iret != 1)
                    {
                        return;
                    }

                    // With sDt empty, FillDetails returns -1. In create mode Load therefore
                    // returns here, and filluserGroups, Localise and the CWEIManager step below do
                    // not run.
                    iret = FillDetails(ref sMsg);
                    if (iret != 1)
                    {
                        return;
                    }

                    if (sDt != "")
                    {
                        // The user's current groups are only shown as text in txtgroups. The
                        // sGroups array is not filled from them.
                        filluserGroups(ref sMsg);
                    }
                }
                else if (tcUserdetails.SelectedIndex == 1)
                {
                    label2.Text = suser.ToString().ToUpper();
                    // Both pickers start unchecked. fUserUpdation writes dates only when both are
                    // checked and writes NULL for both otherwise.
                    dtpValidFrom.Checked = false;
                    dtpvalidTo.Checked = false;

                    // Appends the currency symbol to the cost label. It runs only here, so the
                    // label is extended once per Load and not again on later tab switches.
                    iret = fCurrencySymbol();
                    // fCurrencySymbol returns 1 even when SYS_CONFIG has no rows. This message
                    // appears only when its GetData fails or an exception comes before that call.
                    if (iret == -1)
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1032"), 1100265, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    iret = FillDetailsofUsers(ref sMsg);
                    if (iret != 1)
                    {
                        return;
                    }
                }

                // Localisation
                Localise();

                // Initialise is given this module's name, the form name and the form itself. Its
                // result lands in an empty block, so a failure there, like a failure inside
                // Localise above, does not stop the form from opening.
                CWEIManager oCWEIManager = null;
                object objForm = null;
                oCWEIManager = new CWEIManager(ref oTools);
                objForm = this;
                string sWEIErr = string.Empty;
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objForm, ref sWEIErr) != (int)NucleusEnumerators.UR.Success)
                { }
			}
			catch (Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "frmContact_Load", this.Name, "Masters");
				}
				catch
				{
				}
			}
					
		}

        /// <summary>
        /// show the link for signature file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void llblShowSignature_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			int iRet = -1;
			string sError = "";
			int iSPDocumentID = 0;
			Utilities.DocumentTools odoctool = new Utilities.DocumentTools(ref oTools);

			try
			{
				// Tag holds the SIGN_FILE_ID text set by FillDetailsofUsers, or the new id set by
				// button5_Click. An empty or zero Tag means there is nothing stored to view. A Tag
				// that is not a number makes Convert.ToInt32 throw, and the catch reports it.
				if (txtSP.Tag != null && txtSP.Tag.ToString().Trim() != "" && Convert.ToInt32(txtSP.Tag.ToString()) != 0)
				{
					iSPDocumentID = Convert.ToInt32(txtSP.Tag);
					
					// View_File reports failure through sError. Any result other than 1 shows that
					// text through GetMessage.
					iRet = odoctool.View_File(iSPDocumentID, ref sError);
					if (iRet != 1)
					{
						MessageBox.Show(oTools.GetMessage(sError.ToString(), 1100266, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "llblShowSignature_LinkClicked", this.Name, "Masters");
				}
				catch
				{
				}
			}
			// Runs after both success and failure, resetting the status text and the cursor.
			oTools.Msg();
			Cursor.Current = Cursors.Default;

		}

        /// <summary>
        /// chck box check change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void chkShowmessage_CheckedChanged(object sender, System.EventArgs e)
		{
			// The pop-up text can be edited only while the box is checked.
			if (chkShowmessage.Checked)
			{
				txtMessagetoPopup.ReadOnly = false;
			}
			else
			{
				// Unchecking also clears the text, so a save with POP_MSG 0 stores an empty
				// MESSAGE_TO_POP as well.
				txtMessagetoPopup.Text = "";
				txtMessagetoPopup.ReadOnly = true;
			}
		}

        /// <summary>
        /// ok button event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            int iRet = -1;
            oTools.Msg("Saving class details...");
            Cursor.Current = Cursors.WaitCursor;
            string sMessage = "";

            try
            {
                // Set before validation, so it is already true when a check below fails and the
                // form stays open.
                bOkclick = true;

                // Edit mode: the row named by sDt already exists, so only the first-page fields
                // are updated. Group membership is not changed on this path.
                if (sDt != "")
                {
                    // The login name is the WHERE key used by fUserDetailsUpdation, so it is
                    // locked before anything is written.
                    txtlginname.ReadOnly = true;

                    // Each required field is tested after CompileSQL and Trim. The first empty
                    // field gets its own message, takes focus and ends the handler, so the user
                    // fixes fields one at a time in this order.
                    if (oTools.CompileSQL(txtusername.Text.ToString().Trim()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7706"), 1100267, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtusername.Focus();
                        return;
                    }
                  if (oTools.CompileSQL(txtlginname.Text.ToString().Trim()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7705"), 1100268, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtlginname.Focus();
                        return;
                    }
                    if (oTools.CompileSQL(txtDesg.Text.ToString().Trim()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7703"), 1100269, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtDesg.Focus();
                        return;
                    }

                    if (oTools.CompileSQL(txtdiscipline.Text.ToString().Trim()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7704"), 1100270, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtdiscipline.Focus();
                        return;
                    }

                    if (oTools.CompileSQL(cboorigin.Text.ToString()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7724"), 1100271, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cboorigin.Focus();
                        return;
                    }

                    if (oTools.CompileSQL(txtgroups.Text.ToString().Trim()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7709"), 1100272, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtgroups.Focus();
                        return;
                    }

                    // Tag is set only by FillDiscipline or FillDetails. A null Tag becomes empty
                    // text so that the next test can call ToString on it.
                    if (txtdiscipline.Tag == null)
                    {
                        txtdiscipline.Tag = "";
                    }

                    // An empty code means nothing was picked from the search, and the message
                    // depends on the origin. An origin outside C, I, O and V passes this block
                    // with an empty code.
                    if (txtdiscipline.Tag.ToString() == "")
                    {
                        if (cboorigin.SelectedValue.ToString().Trim().Equals("C"))
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7721"), 1100273, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtdiscipline.Focus();
                            return;
                        }
                        else if (cboorigin.SelectedValue.ToString().Trim().Equals("I"))
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7723"), 1100274, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtdiscipline.Focus();
                            return;
                        }
                        else if (cboorigin.SelectedValue.ToString().Trim().Equals("O"))
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7725"), 1100275, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtdiscipline.Focus();
                            return;
                        }
                        else if (cboorigin.SelectedValue.ToString().Trim().Equals("V"))
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7726"), 1100276, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtdiscipline.Focus();
                            return;
                        }
                    }

                    // fUserDetailsUpdation shows its own error, so a failure here just keeps the
                    // form open for another try.
                    if (fUserDetailsUpdation() != 1)
                    {
                        return;
                    }
                    // The cache version is bumped only after the row is written. A result of -1
                    // shows a message and keeps the form open, although the update has already
                    // run.
                    oCacheManager = new CacheManager(ref oTools);
                    iRet = oCacheManager.UpdateCacheVersion("USER_MASTER", ref sMessage);
                    if (iRet == -1)
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1021"), 1100277, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return;
                    }
                }
                else
                {
                    // Create mode: the same required fields as above, plus two checks on the login
                    // name. After that come the INSERT of the user and its group rows.
                    if (oTools.CompileSQL(txtusername.Text.ToString().Trim()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7706"), 1100278, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtusername.Focus();
                        return;
                    }
                    if (oTools.CompileSQL(txtlginname.Text.ToString().Trim()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7705"), 1100279, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtlginname.Focus();
                        return;
                    }
                    // Rejects a login name that CompileSQL would change, compared in upper case
                    // after Trim, so the name stored as the key is exactly what was typed.
                    if (txtlginname.Text.ToString().ToUpper().Trim() != oTools.CompileSQL(txtlginname.Text.ToString().ToUpper().Trim()))
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1870"), 1100280, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtlginname.Focus();
                        txtlginname.SelectAll();
                        return;
                    }
                    // A semicolon in the login name is rejected separately, with the same message
                    // as the previous check.
                    if (txtlginname.Text.ToString().Trim().Contains(";"))
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1870"), 1100281, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtlginname.Focus();
                        txtlginname.SelectAll();
                        return;
                    }

                    if (oTools.CompileSQL(txtDesg.Text.ToString().Trim()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7703"), 1100282, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtDesg.Focus();
                        return;
                    }

                    if (oTools.CompileSQL(txtdiscipline.Text.ToString().Trim()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7704"), 1100283, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtdiscipline.Focus();
                        return;
                    }

                    if (oTools.CompileSQL(cboorigin.Text.ToString()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7724"), 1100284, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cboorigin.Focus();
                        return;
                    }

                    if (oTools.CompileSQL(txtgroups.Text.ToString().Trim()) == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7709"), 1100285, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtgroups.Focus();
                        return;
                    }

                    if (txtdiscipline.Tag == null)
                    {
                        txtdiscipline.Tag = "";
                    }

                    if (txtdiscipline.Tag.ToString() == "")
                    {
                        if (cboorigin.SelectedValue.ToString().Trim().Equals("C"))
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7721"), 1100286, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtdiscipline.Focus();
                            return;
                        }
                        else if (cboorigin.SelectedValue.ToString().Trim().Equals("I"))
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7723"), 1100287, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtdiscipline.Focus();
                            return;
                        }
                        else if (cboorigin.SelectedValue.ToString().Trim().Equals("O"))
                        {

                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7725"), 1100288, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtdiscipline.Focus();
                            return;
                        }
                        else if (cboorigin.SelectedValue.ToString().Trim().Equals("V"))
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7726"), 1100289, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtdiscipline.Focus();
                            return;
                        }
                    }

                    // fUserDetailsInsertion inserts the user row and one group row per sGroups
                    // entry. It shows its own success or error message, so a failure just returns.
                    if (fUserDetailsInsertion() != 1)
                    {
                        return;
                    }
                    oCacheManager = new CacheManager(ref oTools);
                    iRet = oCacheManager.UpdateCacheVersion("USER_MASTER", ref sMessage);
                    if (iRet == -1)
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1021"), 1100290, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                // Reached only after a save and a cache bump that both succeeded.
                Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "btnOk_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// save event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button5_Click(object sender, System.EventArgs e)
        {
            int iRet = -1;
            int iSPDocumentID = 0, iTempID = 0;
            oTools.Msg("Saving class details...");
            Cursor.Current = Cursors.WaitCursor;
            string sMessage = "";
            try
            {
                // The mail, password and signature checks run only in edit mode. In create mode
                // fUserUpdation has no row to update, returns -1, and the form stays open.
                if (sDt != "")
                {
                    //Validating Email Id for the format
                    if (!oTools.CompileSQL(txtEmailId.Text.Trim()).Equals(""))
                    {
                        // The match must cover the whole trimmed text. For input such as a stray
                        // word, a space, then a valid address, the pattern finds only the address
                        // part. That part differs from the trimmed text, so the input is rejected.
                        System.Text.RegularExpressions.Regex regx = new System.Text.RegularExpressions.Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                        System.Text.RegularExpressions.Match match = regx.Match(txtEmailId.Text);
                        if (!match.Success || !match.Value.Equals(txtEmailId.Text.Trim()))
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1845"), 1100291, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtEmailId.Focus();
                            txtEmailId.SelectAll();
                            return;
                        }
                    }


                    // Both boxes are compared after Trim, so they may differ only in surrounding
                    // spaces. FillDetailsofUsers fills both with the stored value, so an untouched
                    // password passes.
                    if (txtpwd.Text.ToString().Trim() != txtConfirmPwd.Text.ToString().Trim())
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2349"), 1100292, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtConfirmPwd.Text = "";
                        txtConfirmPwd.Focus();
                        return;
                    }
                    // An upload happens only when txtSP holds a path chosen through btnSF_Click.
                    // The placeholder written by FillDetailsofUsers means the stored signature
                    // stays as it is.
                    if (oTools.CompileSQL(txtSP.Text.ToString().Trim()) != "" && !(txtSP.Text.ToString().Equals("<Signature file attached>")))
                    {

                        // Used below for the remove-then-add sequence on the signature document.
                        Utilities.DocumentTools odoctool = new Utilities.DocumentTools(ref oTools);


                        //Check whether document is already uploaded in the workleaf
                        if (txtSP.Tag.ToString() != "" && Convert.ToInt32(txtSP.Tag.ToString()) != 0)
                        {
                            iSPDocumentID = Convert.ToInt32(txtSP.Tag.ToString());
                            iRet = odoctool.Remove_File(iSPDocumentID, ref sMessage);

                            if (iRet == -1)
                            {
                                MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return;

                            }
                        }


                        //Adding file in workleaf as com_sign
                        string sResult;
                        sResult = txtSP.Text.ToString().Trim();



                        //Adding and checkingin the document in the wrench drive
                        iRet = odoctool.Add_File(ref iTempID, sResult, ref sMessage, NucleusEnumerators.Document.DocumentType.com_sign);

                        // The new id is stored in Tag before the result is checked. fUserUpdation
                        // later writes this Tag as SIGN_FILE_ID.
                        txtSP.Tag = iTempID;

                        if (iRet == -1)
                        {
                            MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
                // Writes every second-page field to USER_MSTR and reports its own errors, so a
                // non-1 result just returns.
                if (fUserUpdation() != 1)
                {
                    return;
                }
                // Close does not end this method, so the cache bump after the try block still runs
                // after a successful update.
                Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "button5_Click", this.Name, "Masters");
                }
                catch
                {
                }
                // Returning here skips the cache bump when an exception was caught.
                return;
            }

            // Reached only when the try block ran to its end, which needs fUserUpdation to have
            // returned 1.
            oCacheManager = new CacheManager(ref oTools);
            iRet = oCacheManager.UpdateCacheVersion("USER_MASTER", ref sMessage);
            if (iRet == -1)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1021"), 1100293, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// cancel event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button3_Click(object sender, System.EventArgs e)
		{
			// Marks the dialog as cancelled through the public flag before closing.
			bOkclick = false;
			Close();

		}
		
        /// <summary>
        /// browse button event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button12_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The chosen folder is only shown in the box here. fUserUpdation stores it as
				// DEFAULT_CHECK_OUT_PATH on the next save.
				if (fbdDefaultCP.ShowDialog() != DialogResult.Cancel)
				{
					txtCheckoutpath.Text = fbdDefaultCP.SelectedPath;
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "button12_Click", this.Name, "Masters");
				}
				catch
				{
				}
			}
		}
		
        /// <summary>
        /// event on tab change 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void tcUserdetails_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
		{
			int iret = -1;
			string sMsg = "";

			try
			{
				// Runs every time a page is selected and reloads that page from the database,
				// replacing any unsaved edits on it. Pages after the second are not handled.
				if (tcUserdetails.SelectedIndex == 0)
				{
					iret = FillDetails(ref sMsg);
					if (iret != 1)
					{
						return;
					}
				}
				else if (tcUserdetails.SelectedIndex == 1)
				{
					// Unlike Load, this path does not reset the date pickers or append the
					// currency symbol.
					iret = FillDetailsofUsers(ref sMsg);
					if (iret != 1)
					{
						return;
					}
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "tcUserdetails_Selected", this.Name, "Masters");
				}
				catch
				{
				}
			}
		}
		#region functionsInsertion
		/// <summary>
		/// Copies each checkbox into its 0/1 field. fUserUpdation calls it just before building the
		/// UPDATE, so the fields match what is on screen at save time.
		/// </summary>
		public void CheckBoxInsertion()
		{
			if (chkDisableUser.Checked)	iuserdisable = 1; else if (chkDisableUser.Checked == false)  iuserdisable = 0;
			if (chkDenyExternal.Checked) idenyExtMail = 1; else if (chkDenyExternal.Checked == false)  idenyExtMail = 0;
			if (chkShowmessage.Checked) iPOPMess = 1; else if (chkShowmessage.Checked == false) iPOPMess = 0;
			if (chkVIPUser.Checked) ivipUser = 1; else if (!chkVIPUser.Checked) ivipUser = 0;
		}

		/// <summary>
		/// Writes the second page to the USER_MSTR row named by sDt and returns 1 on success. It
		/// reads the server date, refreshes the checkbox fields and turns the two pickers into SQL
		/// literals, then runs one UPDATE. With sDt empty no statement runs; an error box with
		/// empty text is shown and -1 is returned.
		/// </summary>
		private int fUserUpdation()
		{
			int iRet = -1;
			string sDate;
			string sDOB = "";
			string sDOJ ="";
			string sError = "";
			string[] sFields = new string[1];
			string[] pkFields = new string[1];
			string[] natFields = new string[1];
			string[] snatFields = new string[1];

			try
			{
				// Used for LAST_EDITED_ON. fGetDate returns the text Error if it throws.
				sDate = fGetDate();
				
				//calling function for checking boxes
				CheckBoxInsertion();

				//checking null values
				if (dtpValidFrom.Checked == true && dtpvalidTo.Checked == true)
				{
					//compare it
					if ((dtpvalidTo.Value >= dtpValidFrom.Value))
					{
						// Both dates are parsed again from the pickers' display text and written
						// as quoted yyyy/MM/dd HH:mm in en-US formatting, so the literal does not
						// depend on the local date format. Equal from and to values pass the check
						// above.
						sDOJ = Convert.ToDateTime(dtpValidFrom.Text.ToString()).ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
						sDOB = Convert.ToDateTime(dtpvalidTo.Text.ToString()).ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));

						sDOJ = "'" + sDOJ + "'";
						sDOB = "'" + sDOB + "'";
					}
					else
					{
                        // A to-date before the from-date stops the save with -1 before any SQL
                        // runs.
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4422"), 1100294, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return -1;
					}
				}
				else
				{
					// If either picker is unchecked, both columns become NULL, so a single
					// validity date cannot be saved on its own.
					sDOJ = "NULL";
					sDOB = "NULL";
				}
				
				if (sDt != "")
				{
					// SIGN_FILE_ID is written as NULL when the Tag text is empty, otherwise as the
					// unquoted id. COST_PER_HR takes the up-down value, which the designer limits
					// to 0 to 1000 with two decimals. SRV_ID, LAST_EDITED_BY and the edit date
					// come from oTools and fGetDate, and the WHERE key is sDt, not the login
					// textbox.
					sFields[0] = "UPDATE USER_MSTR SET PASSWORD = N'" + oTools.CompileSQL(txtpwd.Text.ToString()).Trim() + "',EXT_MAIL_ID = N'" + oTools.CompileSQL(txtEmailId.Text.ToString()).Trim() + "',SIGN_FILE_ID =" + (txtSP.Tag.ToString().Trim() == "" ? "NULL" : oTools.CompileSQL(txtSP.Tag.ToString()).Trim()) +",VALID_FROM =" + sDOJ + ",VALID_TO =" + sDOB + ",USERDISABLED =" + iuserdisable.ToString() + ",DENY_EXT_MAIL =" + idenyExtMail.ToString() + ",POP_MSG =" + iPOPMess.ToString() + ",MESSAGE_TO_POP = N'" + oTools.CompileSQL(txtMessagetoPopup.Text.ToString()).Trim() + "',SRV_ID =" + oTools.ServerID.ToString() + ",COST_PER_HR =" + oTools.CompileSQL(nudCost.Value.ToString()).Trim() + ",STAFF_CODE = N'" + oTools.CompileSQL(txtStaffCode.Text.ToString()).Trim() + "',ADD1 = N'" + oTools.CompileSQL(txtAdd1.Text.ToString()).Trim() + "',ADD2 = N'" + oTools.CompileSQL(txtAdd2.Text.ToString()).Trim() + "',ADD3 = N'" + oTools.CompileSQL(txtAdd3.Text.ToString()).Trim() + "',ADD4 = N'" + oTools.CompileSQL(txtAdd4.Text.ToString()).Trim() + "',CITY = N'" + oTools.CompileSQL(txtcity.Text.ToString()).Trim() + "',PIN = N'" + oTools.CompileSQL(txtpin.Text.ToString()).Trim() + "',PHONE = N'" + oTools.CompileSQL(txtphone.Text.ToString()).Trim() + "',MOBILE = N'" + oTools.CompileSQL(txtmobile.Text.ToString()).Trim() + "',FAX = N'" + oTools.CompileSQL(txtfax.Text.ToString()).Trim() + "',DEFAULT_CHECK_OUT_PATH = N'" + oTools.CompileSQL(txtCheckoutpath.Text.ToString()).Trim() + "',LAST_EDITED_BY = N'" + oTools.LoginName + "',LAST_EDITED_ON = N'" + sDate + "',IS_VIP_USER = " + ivipUser.ToString() + "WHERE LOGIN_NAME = N'" + oTools.CompileSQL(sDt.ToString()).Trim() + "'";

					// ExecuteSQL takes the statement array and returns its failure text in sError.
					iRet = oTools.ExecuteSQL(oTools.Native, sFields, ref natFields, ref sError);
				}

				// Also reached when sDt is empty, with iRet still -1 and sError empty.
				if (iRet != 1)
				{
					MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iRet;
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "fUserUpdation", this.Name, "Masters");
				}
				catch
				{
				}
			}
			return iRet;
		}
		
		/// <summary>
		/// Reads CURRENCY_SYMBOL from SYS_CONFIG and appends it to the cost label. It returns 1 on
		/// success and also when the table has no rows. It returns GetData's own value when that
		/// call fails.
		/// </summary>
		private int fCurrencySymbol()
		{
			int iret = -1;
			string sCurrency = "";
			string sError = "";
            DataSet oDsGen = new DataSet();
			string[] sFields = new string[1];

			try
			{
				sFields[0] = "*,SELECT CURRENCY_SYMBOL FROM SYS_CONFIG";
			
				iret = oTools.GetData(oTools.Native, sFields, ref oDsGen, ref sError);
				if (iret != 1)
				{
					MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iret;
				}
				// An empty result returns with iret still 1 from GetData, leaving the label as it
				// was.
				if (oDsGen.Tables[0].Rows.Count == 0)
				{
					return iret;
				}
				
				if (oDsGen==null || oDsGen.Tables.Count.Equals(0))
				{
					MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1100295, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iret;
				}

				// A null or empty symbol adds only a colon. Otherwise the symbol goes in brackets:
				// a label reading Cost becomes Cost(EUR): for the symbol EUR.
				if (oDsGen.Tables[0].Rows[0][0]==DBNull.Value || oDsGen.Tables[0].Rows[0][0].ToString() == "" && oDsGen.Tables[0].Rows.Count!=0)
				{
					lblCostperHr.Text = lblCostperHr.Text + ":";
				}
				else
				{
					sCurrency = oDsGen.Tables[0].Rows[0][0].ToString();
					lblCostperHr.Text = lblCostperHr.Text + "(" + sCurrency + "):";
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "fCurrencySymbol", this.Name, "Masters");
				}
				catch
				{
				}
				return iret;
			}
			
			// Reached only after the label was extended.
			iret = 1;
			return iret;
		}
		
		/// <summary>
		/// Returns the server date text from oTools.GetDate. On a non-1 result it shows the message
		/// GetDate left in sSQL and still returns whatever sDate holds. On an exception it returns
		/// the literal Error, which callers then put into LAST_EDITED_ON or parse.
		/// </summary>
		public string fGetDate()
		{
			
			int iRet = -1;
			string sSQL = "";
			string sDate = "";
			string sError = "Error";
			
			try
			{
				iRet = oTools.GetDate(ref sDate, ref sSQL);
				if (iRet != 1)
				{
					MessageBox.Show(sSQL, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return sDate;
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "fGetDate", this.Name, "Masters");
				}
				catch
				{
				}
				return sError;
			}
			return sDate;
		}

		/// <summary>
		/// Inserts a new USER_MSTR row from the first page, then one USERS_IN_GROUP row per sGroups
		/// entry. It returns 1 after showing the success message, or the failing result after
		/// showing an error. The user row is written before any group row, so a later group failure
		/// leaves the user in place.
		/// </summary>
		private int fUserDetailsInsertion()
		{
			// New users start with NULL validity dates; the second page sets them later.
			string sDOB = "NULL";
			string sDOJ = "NULL";
			int iRet = -1;
            string sDate;
			string sError = "";
			string[] sFields = new string[1];
			string[] pkFields = new string[1];
			string[] natFields = new string[1];
			string[] snatFields = new string[1];

			try
			{
				// sDate fills LAST_EDITED_ON, and parsed by Convert.ToDateTime it also fills
				// PWD_LAST_EDITED_ON. If fGetDate returned Error, the parse throws, the catch
				// reports it, and nothing is inserted.
				sDate = fGetDate();

				// DISPLN_CODE takes txtdiscipline.Tag, which btnOk_Click has checked, and
				// ORIGIN_CODE takes the combo's CODE value. PWD_LAST_EDITED_ON uses yyyy/MMM/dd
				// with en-US names, so the month is a three-letter English abbreviation whatever
				// the local culture.
				sFields[0] = "INSERT INTO USER_MSTR(LOGIN_NAME,USER_NAME,SRV_ID,VALID_FROM,VALID_TO,DISPLN_CODE,DESIGNATION,ORIGIN_CODE,LAST_EDITED_BY,LAST_EDITED_ON,PWD_LAST_EDITED_ON) VALUES ( N'" + oTools.CompileSQL(txtlginname.Text.ToString().Trim()) + "', N'" + oTools.CompileSQL(txtusername.Text.ToString().Trim()) + "'," + oTools.ServerID.ToString() + "," + sDOJ + "," + sDOB + ", N'" + oTools.CompileSQL(txtdiscipline.Tag.ToString()).Trim() + "', N'" + oTools.CompileSQL(txtDesg.Text.ToString()).Trim() + "', N'" + oTools.CompileSQL(cboorigin.SelectedValue.ToString()).Trim() + "', N'" + oTools.LoginName + "', N'" + sDate + "', N'" + Convert.ToDateTime(sDate).ToString("yyyy/MMM/dd",System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + "')";

				iRet = oTools.ExecuteSQL(oTools.Native, sFields, ref snatFields, ref sError);
				// If the user row is not written, no group rows are attempted.
				if (iRet != 1)
				{
					MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7876") + sError, 1100296, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iRet;
				}

				// A null sGroups throws here, and the catch reports it after the user row already
				// exists. An empty array leaves iRet at 1 from the user insert, so the success
				// message still shows.
				foreach (string sGroup in sGroups)
				{
					string sGrp = sGroup;
					int iGrpCode = 0;

					// Looks the group code up by its description.
					iGrpCode = GetGrpCode(ref sGrp);

					// GetGrpCode returns 0, not a negative value, when the description is not
					// found or its query fails. Those cases reach the insert below with group code
					// 0 instead of stopping here.
					if (iGrpCode <= -1)
					{
						iRet = -1;
						return iRet;
					}

					sFields[0] = "INSERT INTO USERS_IN_GROUP (GROUP_CODE,LOGIN_NAME) VALUES (" + iGrpCode.ToString() + ", N'" + oTools.CompileSQL(txtlginname.Text.ToString()).Trim() + "')";

					// Each pass overwrites iRet, so the check after the loop sees only the last
					// insert's result.
					iRet = oTools.ExecuteSQL(oTools.Native, sFields, ref snatFields, ref sError);
				}

				if (iRet != 1)
				{
					MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iRet;
				}

				if (iRet == 1)
				{
                    // When wrench drive integration is switched on, the security layer is told
                    // that a user was added to a group. Its return value is not checked.
                    if (oTools.IntegrateWrenchDrive == 1) oTools.oIShowObj.CreateWrenchDriveSecurityFlag(-1, NucleusEnumerators.Nucleus_Objects.UsersInGroup, -1, NucleusEnumerators.Utilities.WrenchDriveSecurityOperation.AddUser, txtlginname.Text.ToString(), "User added to group.");
                    // The success text is a stored message followed by the login name and a fixed
                    // suffix.
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_85") + txtlginname.Text.ToString().Trim() + " is created", 1100297, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return iRet;
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "fUserDetailsInsertion", this.Name, "Masters");
				}
				catch
				{
				}
			}
			return iRet;
		}
		
		/// <summary>
		/// Updates the first-page fields of an existing user, keyed by the login textbox, which
		/// FillDetails filled from sDt and locked. It returns ExecuteSQL's result, or -1 after an
		/// exception.
		/// </summary>
		private int fUserDetailsUpdation()
		{
			int iRet = -1;
            string sDate;
			string sError = "";
			string[] sFields = new string[1];			
			string[] pkFields = new string[1];
			string[] natFields = new string[1];
			string[] snatFields = new string[1];

			try
			{
				sDate = fGetDate();
				// The same first-page columns as the insert, but the login name and group
				// membership are left unchanged.
				sFields[0] = "UPDATE USER_MSTR SET USER_NAME = N'" + oTools.CompileSQL(txtusername.Text.ToString().Trim()) + "',  DISPLN_CODE = N'" + oTools.CompileSQL(txtdiscipline.Tag.ToString()).Trim() + "', DESIGNATION = N'" + oTools.CompileSQL(txtDesg.Text.ToString()).Trim() + "', ORIGIN_CODE = N'" + oTools.CompileSQL(cboorigin.SelectedValue.ToString()).Trim() + "', LAST_EDITED_BY = N'" + oTools.LoginName + "', LAST_EDITED_ON = N'" + sDate + "' WHERE LOGIN_NAME =  N'" + oTools.CompileSQL(txtlginname.Text.ToString().Trim()) + "'";

				iRet = oTools.ExecuteSQL(oTools.Native, sFields, ref natFields, ref sError);
				if (iRet != 1)
				{
					MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7876") + sError, 1100298, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iRet;
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "fUserDetailsUpdation", this.Name, "Masters");
				}
				catch
				{
				}
			}
			return iRet;
		}

		/// <summary>
		/// Returns the GROUP_CODE of the first USER_GROUP_MSTR row whose GROUP_DESC equals sGroup.
		/// A missing group, a failed query and an exception all give 0; the last two also show an
		/// error box.
		/// </summary>
		public int GetGrpCode(ref string sGroup)
		{
			int iCode = 0;
			int iret = -1;
			string sError="";
            DataSet oDsgroup = new DataSet();
			string[] sFields = new string[1];

			try
			{
				sFields[0] = "*,SELECT GROUP_CODE FROM USER_GROUP_MSTR WHERE GROUP_DESC = N'" + oTools.CompileSQL(sGroup) + "'";

				iret = oTools.GetData(oTools.Native, sFields, ref oDsgroup, ref sError);
				if (iret != 1)
				{
					MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iCode;
				}

				// When several groups share a description, only the first returned row counts.
				if (oDsgroup != null && oDsgroup.Tables.Count > 0 && oDsgroup.Tables[0].Rows.Count > 0)
				{
					iCode = Convert.ToInt32(oDsgroup.Tables[0].Rows[0]["GROUP_CODE"].ToString());
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				iret = -1;
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "GetGrpCode", this.Name, "Masters");
				}
				catch
				{
				}
			}

			return iCode;
		}

		#endregion
	
		#region functionscallings
        /// <summary>
        /// function to display search form for discipline
        /// </summary>
        /// <returns></returns>
		public int FillDiscipline()
		{
			int iRet = -1;
			string sMsg="";
			DataSet oDs = new DataSet();

			try
			{
				// Each origin reads different columns from its result: CUSTOMER_CODE and NAME,
				// DISPLN_CODE and DISPLN_NAME, OTHER_UNIT_CODE and OTHER_UNIT_NAME, or VENDOR_CODE
				// and VENDOR_NAME.
				if (cboorigin.SelectedValue.ToString().Trim().Equals("C"))
				{
					Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);
					// Both branches make the same call, so the current text does not change the
					// search.
					if (txtdiscipline.Text.ToString().Trim().Equals(""))
					{
						iRet = oCommomSearch.Get_Customer(ref oDs, ref sMsg);
					}
					else
					{
						iRet = oCommomSearch.Get_Customer(ref oDs, ref sMsg);
					}
					if (iRet != 1)
					{
						MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return 1;
					}
					// A null result, no table or no rows all mean nothing was picked, and the
					// previous Tag is kept.
					if (oDs == null)
					{
						return 1;
					}
					if (oDs.Tables.Count == 0)
					{
						return 1;
					}
					if (oDs.Tables[0].Rows.Count == 0)
					{
						return 1;
					}
					else
					{
						txtdiscipline.Tag = oDs.Tables[0].Rows[0]["CUSTOMER_CODE"].ToString();
						txtdiscipline.Text = oDs.Tables[0].Rows[0]["NAME"].ToString();
					}
				}
				else if (cboorigin.SelectedValue.ToString().Trim().Equals("I"))
				{
					int iFindType = 0;
					// The internal-origin search passes find type 1 to Get_Discipline.
					iFindType = 1;
					Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);
					if (txtdiscipline.Text.ToString().Trim().Equals(""))
					{
						iRet = oCommomSearch.Get_Discipline(ref oDs, iFindType, ref sMsg);
					}
					else
					{
						iRet = oCommomSearch.Get_Discipline(ref oDs, iFindType, ref sMsg);
					}
					if (iRet != 1)
					{
						MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return 1;
					}
					if (oDs == null)
					{
						return 1;
					}
					if (oDs.Tables.Count == 0)
					{
						return 1;
					}
					if (oDs.Tables[0].Rows.Count == 0)
					{
						return 1;
					}
					else
					{
						txtdiscipline.Tag = oDs.Tables[0].Rows[0]["DISPLN_CODE"].ToString();
						txtdiscipline.Text = oDs.Tables[0].Rows[0]["DISPLN_NAME"].ToString();
					}
				}
				else if (cboorigin.SelectedValue.ToString().Trim().Equals("O"))
				{
					Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);
					if (txtdiscipline.Text.ToString().Trim().Equals(""))
					{
						iRet = oCommomSearch.Get_OtherUnit(ref oDs, ref sMsg);
					}
					else
					{
						iRet = oCommomSearch.Get_OtherUnit(ref oDs, ref sMsg);
					}
					if (iRet != 1)
					{
						MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return 1;
					}
					if (oDs == null)
					{
						return 1;
					}
					if (oDs.Tables.Count == 0)
					{
						return 1;
					}
					if (oDs.Tables[0].Rows.Count == 0)
					{
						return 1;
					}
					else
					{
						txtdiscipline.Tag = oDs.Tables[0].Rows[0]["OTHER_UNIT_CODE"].ToString();
						txtdiscipline.Text = oDs.Tables[0].Rows[0]["OTHER_UNIT_NAME"].ToString();
					}
				}
				else if (cboorigin.SelectedValue.ToString().Trim().Equals("V"))
				{
					Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);
					if (txtdiscipline.Text.ToString().Trim().Equals(""))
					{
						iRet = oCommomSearch.Get_Vendor(ref oDs, ref sMsg);
					}
					else
					{
						iRet = oCommomSearch.Get_Vendor(ref oDs, ref sMsg);
					}
					if (iRet != 1)
					{
						MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return 1;
					}
					if (oDs == null)
					{
						return 1;
					}
					if (oDs.Tables.Count == 0)
					{
						return 1;
					}
					if (oDs.Tables[0].Rows.Count == 0)
					{
						return 1;
					}
					else
					{
						txtdiscipline.Tag = oDs.Tables[0].Rows[0]["VENDOR_CODE"].ToString();
						txtdiscipline.Text = oDs.Tables[0].Rows[0]["VENDOR_NAME"].ToString();
					}
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "FillDiscipline", this.Name, "Masters");
				}
				catch
				{
				}
			}

			// An origin code outside C, I, O and V also ends here, with nothing searched.
			return 1;
		}
		/// <summary>
		/// called on load to fill the login name, user name, designation and origin of the user being edited
		///</summary>
		///<param name="sError"> error string to be composed incase of failure </param>
		/// <returns>int  1 on Success  -1 on Failure</returns>
		public int FillDetails(ref string sError) //user master
		{
			int iret = -1;
			string sMessage = "";
			string[] sFields = new string[1];
            DataSet oDsgen = new DataSet();
            oDsgen = null;

			try
			{
				// Create mode has no row to read, so -1 is returned, which also makes Load stop
				// early.
				if (sDt.ToString() == "")
				{
					return iret;
				}

				// The INNER JOIN on DOC_ORG_MSTR supplies DESCR for the origin combo. The four
				// LEFT JOINs each match DISPLN_CODE against a different master, so the name for
				// the applicable origin is present and the others come back null.
				sFields[0] = " *,SELECT USER_MSTR.DISPLN_CODE, USER_MSTR.ORIGIN_CODE,USER_MSTR.LOGIN_NAME, USER_MSTR.USER_NAME, USER_MSTR.SRV_ID,USER_MSTR.DESIGNATION,DOC_ORG_MSTR.DESCR, USER_MSTR.ADD4, USER_MSTR.CITY, USER_MSTR.PIN, USER_MSTR.PHONE, USER_MSTR.MOBILE, USER_MSTR.FAX,USER_MSTR.IS_VIP_USER, USER_MSTR.SEC_WBS_APPROVE, VENDOR_HDR_MST.VENDOR_NAME, CUSTOMER_MSTR.NAME, OTHUNIT_HDR_MSTR.OTHER_UNIT_NAME, DISCIPLINE_MSTR.DISPLN_NAME FROM USER_MSTR INNER JOIN DOC_ORG_MSTR ON USER_MSTR.ORIGIN_CODE = DOC_ORG_MSTR.CODE LEFT OUTER JOIN  DISCIPLINE_MSTR ON USER_MSTR.DISPLN_CODE = DISCIPLINE_MSTR.DISPLN_CODE LEFT OUTER JOIN  VENDOR_HDR_MST ON USER_MSTR.DISPLN_CODE = VENDOR_HDR_MST.VENDOR_CODE LEFT OUTER JOIN  CUSTOMER_MSTR ON USER_MSTR.DISPLN_CODE = CUSTOMER_MSTR.CUSTOMER_CODE LEFT OUTER JOIN  OTHUNIT_HDR_MSTR ON USER_MSTR.DISPLN_CODE = OTHUNIT_HDR_MSTR.OTHER_UNIT_CODE  WHERE USER_MSTR.LOGIN_NAME=N'" + oTools.CompileSQL(sDt.Trim().ToString()) + "'";

				iret = oTools.GetData(oTools.Native, sFields, ref oDsgen, ref sMessage);

				if (iret != 1)
				{
					// The failure text is appended to the caller's sError as well as shown.
					sError = sError + sMessage;
					MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iret;
				}

				if (oDsgen == null || oDsgen.Tables.Count.Equals(0))
				{
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1100299, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iret;
				}

				// When no row matches, the controls are left untouched and 1 is still returned.
				if (oDsgen.Tables.Count > 0 && oDsgen.Tables[0].Rows.Count > 0)
				{
					txtlginname.Text = oDsgen.Tables[0].Rows[0]["LOGIN_NAME"].ToString();

					// Locked because the login name is the key fUserDetailsUpdation updates by.
					txtlginname.ReadOnly = true ;
					txtusername.Text = oDsgen.Tables[0].Rows[0]["USER_NAME"].ToString(); 
					txtDesg.Text = oDsgen.Tables[0].Rows[0]["DESIGNATION"].ToString();
					bflagcheck = false ;
					// Setting the text to a description selects the matching item. The resulting
					// cboorigin_SelectedIndexChanged clears txtdiscipline.Text, which is why the
					// name is written after this line.
					cboorigin.Text = oDsgen.Tables[0].Rows[0]["DESCR"].ToString();
					// Each origin takes its display name from a different joined column, while the
					// Tag gets DISPLN_CODE in all four cases.
					if (cboorigin.SelectedValue.ToString() == "C")
					{
						lblDiscipline.Text = "Customer:*" ;
						txtdiscipline.Text = oDsgen.Tables[0].Rows[0]["NAME"].ToString();
						txtdiscipline.Tag = oDsgen.Tables[0].Rows[0]["DISPLN_CODE"].ToString();

					}
					else if (cboorigin.SelectedValue.ToString() == "I")
					{
						lblDiscipline.Text = "Discipline:*" ;
						txtdiscipline.Text = oDsgen.Tables[0].Rows[0]["DISPLN_NAME"].ToString();
						txtdiscipline.Tag = oDsgen.Tables[0].Rows[0]["DISPLN_CODE"].ToString();
					}
					else if (cboorigin.SelectedValue.ToString() == "O")
					{
						lblDiscipline.Text = "Other Unit:*"	;
						txtdiscipline.Text = oDsgen.Tables[0].Rows[0]["OTHER_UNIT_NAME"].ToString();
						txtdiscipline.Tag = oDsgen.Tables[0].Rows[0]["DISPLN_CODE"].ToString();
					}
					else if (cboorigin.SelectedValue.ToString() == "V")
					{
						lblDiscipline.Text = "Vendor:*" ;
						txtdiscipline.Text = oDsgen.Tables[0].Rows[0]["VENDOR_NAME"].ToString();
						txtdiscipline.Tag = oDsgen.Tables[0].Rows[0]["DISPLN_CODE"].ToString();
					}
					bflagcheck = true ;
					oDsgen.Tables[0].PrimaryKey = new DataColumn[] {oDsgen.Tables[0].Columns["LOGIN_NAME"]};
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				iret = -1;
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "FillDetails", this.Name, "Masters");
				}
				catch
				{
				}
			}
			return iret; 
		}
		/// <summary>
		/// called to fill user details from the user master for edit to the second tab fields(txt area)
		/// </summary>      
		/// <param name="sError"> error string to be composed incase of failure </param>
		/// <returns>int  1 on Success  -1 on Failure</returns>
		public int FillDetailsofUsers( ref string sError) //user master
		{
			int iret = -1;
			string sMessage = "";
			string[] sFields = new string [1];
            DataSet oDsgen = new DataSet();
            oDsgen = null;

			try
			{
				// As in FillDetails, create mode has nothing to load and returns -1.
				if (sDt.ToString() == "")
				{
					return iret;
				}
		
				// The same joins as FillDetails, with the second-page columns added.
				sFields[0] =" *,SELECT USER_MSTR.DISPLN_CODE, USER_MSTR.ORIGIN_CODE, DOC_ORG_MSTR.DESCR, USER_MSTR.LOGIN_NAME, USER_MSTR.PASSWORD, USER_MSTR.USER_NAME, USER_MSTR.EXT_MAIL_ID, USER_MSTR.VALID_FROM, USER_MSTR.SIGN_FILE_ID, USER_MSTR.VALID_TO, USER_MSTR.USERDISABLED, USER_MSTR.DENY_EXT_MAIL, USER_MSTR.POP_MSG, USER_MSTR.MESSAGE_TO_POP, USER_MSTR.COST_PER_HR, USER_MSTR.STAFF_CODE, USER_MSTR.SRV_ID, USER_MSTR.ADD1, USER_MSTR.ADD3, USER_MSTR.ADD2, USER_MSTR.ADD4, USER_MSTR.CITY, USER_MSTR.PIN, USER_MSTR.PHONE, USER_MSTR.MOBILE, USER_MSTR.FAX,USER_MSTR.IS_VIP_USER, USER_MSTR.DESIGNATION, USER_MSTR.DEFAULT_CHECK_OUT_PATH, USER_MSTR.SEC_ORDER_MANAGE, USER_MSTR.SEC_WBS_MANAGE, USER_MSTR.SEC_WBS_APPROVE, VENDOR_HDR_MST.VENDOR_NAME, CUSTOMER_MSTR.NAME, OTHUNIT_HDR_MSTR.OTHER_UNIT_NAME, DISCIPLINE_MSTR.DISPLN_NAME FROM USER_MSTR INNER JOIN DOC_ORG_MSTR ON USER_MSTR.ORIGIN_CODE = DOC_ORG_MSTR.CODE LEFT OUTER JOIN  DISCIPLINE_MSTR ON USER_MSTR.DISPLN_CODE = DISCIPLINE_MSTR.DISPLN_CODE LEFT OUTER JOIN  VENDOR_HDR_MST ON USER_MSTR.DISPLN_CODE = VENDOR_HDR_MST.VENDOR_CODE LEFT OUTER JOIN  CUSTOMER_MSTR ON USER_MSTR.DISPLN_CODE = CUSTOMER_MSTR.CUSTOMER_CODE LEFT OUTER JOIN  OTHUNIT_HDR_MSTR ON USER_MSTR.DISPLN_CODE = OTHUNIT_HDR_MSTR.OTHER_UNIT_CODE  WHERE USER_MSTR.LOGIN_NAME=N'" + oTools.CompileSQL(sDt.ToString().Trim()) + "'";
				
				iret = oTools.GetData(oTools.Native, sFields, ref oDsgen, ref sMessage);

				if (iret != 1)
				{
					sError = sError + sMessage;
					MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iret;
				}

				if (oDsgen == null || oDsgen.Tables.Count.Equals(0))
				{
					MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1100300, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iret;
				}

				if (oDsgen.Tables.Count > 0 && oDsgen.Tables[0].Rows.Count > 0)
				{
					// The stored password goes into both boxes, so the match check in
					// button5_Click passes unless one of them is edited.
					txtpwd.Text = oDsgen.Tables[0].Rows[0]["PASSWORD"].ToString();
					txtConfirmPwd.Text = oDsgen.Tables[0].Rows[0]["PASSWORD"].ToString();
					txtEmailId.Text = oDsgen.Tables[0].Rows[0]["EXT_MAIL_ID"].ToString();
					// A null COST_PER_HR gives empty text, and Convert.ToDecimal throws. A value
					// above nudCost's maximum of 1000 is rejected by the control. Either way the
					// catch reports it, iret becomes -1, and the fields after this line stay
					// unfilled.
					nudCost.Value = Convert.ToDecimal(oDsgen.Tables[0].Rows[0]["COST_PER_HR"].ToString());
					txtcity.Text = oDsgen.Tables[0].Rows[0]["CITY"].ToString();
					txtpin.Text = oDsgen.Tables[0].Rows[0]["PIN"].ToString();
					dtpValidFrom.Text = oDsgen.Tables[0].Rows[0]["VALID_FROM"].ToString();
					dtpvalidTo.Text = oDsgen.Tables[0].Rows[0]["VALID_TO"].ToString();
					txtphone.Text = oDsgen.Tables[0].Rows[0]["PHONE"].ToString();
					txtmobile.Text = oDsgen.Tables[0].Rows[0]["MOBILE"].ToString();
					txtfax.Text = oDsgen.Tables[0].Rows[0]["FAX"].ToString();
					// SIGN_FILE_ID decides the signature controls. Empty or 0 leaves txtSP blank
					// with the link disabled. Any other id shows the placeholder, which
					// button5_Click treats as already uploaded.
					txtSP.Tag = oDsgen.Tables[0].Rows[0]["SIGN_FILE_ID"].ToString();
					//checking whether signature file exists or not
					if (!txtSP.Tag.ToString().Equals(""))
					{
					if(Convert.ToInt32(txtSP.Tag.ToString())!=0)
					{
						txtSP.Text = "<Signature file attached>";
						llblShowSignature.Enabled = true;
					}
					else
					{
						txtSP.Text = "";
						llblShowSignature.Enabled=false;
					}
					}
					else
					{
						txtSP.Text = "";
						llblShowSignature.Enabled=false;
					}
				
					// Bare "\n" line breaks are widened to "\r\n" so that the multi-line textbox
					// shows them as new lines.
					txtMessagetoPopup.Text = oDsgen.Tables[0].Rows[0]["MESSAGE_TO_POP"].ToString().Replace("\n", "\r\n");
					txtStaffCode.Text = oDsgen.Tables[0].Rows[0]["STAFF_CODE"].ToString();
					txtCheckoutpath.Text = oDsgen.Tables[0].Rows[0]["DEFAULT_CHECK_OUT_PATH"].ToString();
					txtAdd1.Text = oDsgen.Tables[0].Rows[0]["ADD1"].ToString();
					txtAdd2.Text = oDsgen.Tables[0].Rows[0]["ADD2"].ToString();
					txtAdd3.Text = oDsgen.Tables[0].Rows[0]["ADD3"].ToString();
					txtAdd4.Text = oDsgen.Tables[0].Rows[0]["ADD4"].ToString();
					
					// Each flag column counts as set only when it equals 1. A null column makes
					// Convert.ToInt32 throw into the catch.
					if (Convert.ToInt32(oDsgen.Tables[0].Rows[0]["USERDISABLED"].ToString()).Equals(1)) chkDisableUser.Checked = true; else chkDisableUser.Checked = false;
					if (Convert.ToInt32(oDsgen.Tables[0].Rows[0]["DENY_EXT_MAIL"].ToString()).Equals(1)) chkDenyExternal.Checked = true; else chkDenyExternal.Checked = false;
					// Changing Checked fires chkShowmessage_CheckedChanged. When the box goes from
					// checked to unchecked, that handler clears the message text loaded just
					// above.
					if (Convert.ToInt32(oDsgen.Tables[0].Rows[0]["POP_MSG"].ToString()).Equals(1)) 
					{ 
						chkShowmessage.Checked = true ; 
						txtMessagetoPopup.ReadOnly = false; 
					} 
					else chkShowmessage.Checked = false;
					if (Convert.ToInt32(oDsgen.Tables[0].Rows[0]["IS_VIP_USER"].ToString()).Equals(1)) chkVIPUser.Checked = true; else chkVIPUser.Checked = false;
					oDsgen.Tables[0].PrimaryKey = new DataColumn[] {oDsgen.Tables[0].Columns["LOGIN_NAME"]};
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				iret = -1;
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "FillDetailsofUsers", this.Name, "Masters");
				}
				catch
				{
				}
			}
			return iret; 
		}

        /// <summary>
        /// function to select groups under which user is created
        /// </summary>
        /// <param name="rsErr"></param>
		private void filluserGroups( ref string rsErr) //user master
		{
			int iret = -1;
			string sErr = "";
			string[] sFields = new string [1];

			try
			{
				// Joins membership rows to the group master to get each group's description for
				// this login.
				sFields[0] =" *,SELECT USERS_IN_GROUP.GROUP_CODE, USERS_IN_GROUP.LOGIN_NAME, USER_GROUP_MSTR.GROUP_DESC FROM USERS_IN_GROUP INNER JOIN USER_GROUP_MSTR ON USERS_IN_GROUP.GROUP_CODE = USER_GROUP_MSTR.GROUP_CODE WHERE USERS_IN_GROUP.LOGIN_NAME= N'" + oTools.CompileSQL(sDt.ToString().Trim()) + "'";

				iret = oTools.GetData(oTools.Native, sFields, ref oDsGroup, ref sErr);
				// An empty result, or a failed GetData that leaves no rows, shows the no-groups
				// message and returns before iret is looked at. In that case txtgroups keeps its
				// earlier text.
				if (oDsGroup == null || oDsGroup.Tables.Count.Equals(0) || oDsGroup.Tables[0].Rows.Count <= 0)
				{
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4088"), 1100301, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				if (iret != 1)
				{
					MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}


				// Descriptions are joined with commas: rows Admin and Design give "Admin,Design"
				// once the trailing comma is removed. Because SGroups is a field, a second call
				// would append to the first list.
				foreach (DataRow drd in oDsGroup.Tables[0].Rows)
				{
					SGroups = SGroups + drd["GROUP_DESC"].ToString() + ",";
				}

				if (SGroups != "")
				{
					SGroups = SGroups.Remove(SGroups.Length - 1);
				}

				txtgroups.Text = "";
				txtgroups.Text = SGroups.ToString();
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				iret = -1;
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "filluserGroups", this.Name, "Masters");
				}
				catch
				{
				}
			}
		}

        /// <summary>
        /// fill the combo box
        /// </summary>
        /// <param name="sError"></param>
        /// <returns></returns>
		public int FillCombo(ref string sError) //user master
		{
			int iret = -1;
			string sMessage = "";
			string[] sFields = new string[1];
            DataSet oDsgen = new DataSet();

			try
			{
				// Every DOC_ORG_MSTR row becomes an origin. CODE is the value compared with C, I,
				// O and V elsewhere, and DESCR is the text FillDetails matches when selecting.
				sFields[0] = "*,SELECT CODE,DESCR FROM DOC_ORG_MSTR";
				
				iret = oTools.GetData(oTools.Native, sFields, ref oDsgen, ref sMessage);

				if (iret != 1)
				{
					MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iret;
				}
				
				// An empty table shows a message and returns 1, so Load goes on with an unbound
				// combo. A DataSet without tables throws on the first test and ends in the catch
				// with -1.
				if (oDsgen.Tables[0].Rows.Count.Equals(0) || oDsgen==null || oDsgen.Tables.Count.Equals(0))
				{
					iret = 1;
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4089") + sMessage, 1100302, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iret;
				}

				// Binding and then choosing the first item fires cboorigin_SelectedIndexChanged,
				// which sets the name label for that first origin.
				cboorigin.DataSource = oDsgen.Tables[0];
				cboorigin.ValueMember = "CODE";
				cboorigin.DisplayMember = "DESCR";
				
				if (cboorigin.Items.Count > 0)
				{
					cboorigin.SelectedIndex = 0 ;
				}
			}
			catch(Exception exc)
			{
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				iret = -1;
				try
				{
					oTools.ErrorLog(exc.ToString(), exc.Message, "FillCombo", this.Name, "Masters");
				}
				catch
				{
				}
				return iret;
			}
			
			iret = 1;
			return iret;
		}
		#endregion
     
		#region Localisation
        /// <summary>
        /// localise the controls with the help of CGuiApi
        /// </summary>
        private void Localise()
        {
            // CustomiseUI is given this form and the executing assembly's name. A failure result
            // returns early, and any exception is swallowed, so the form opens either way.
            CGuiApi oCGuiApi = new CGuiApi();
            Form oForm = null;
            string sMsg = string.Empty;
            try
            {
                oForm = this;
                if (oCGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sMsg) != (int)NucleusEnumerators.UR.Success)
                    return;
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
			// Only the designer's components container is disposed here; everything else is left
			// to base.Dispose.
			if( disposing )
			{
				if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContact));
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.textBox58 = new System.Windows.Forms.TextBox();
            this.textBox59 = new System.Windows.Forms.TextBox();
            this.textBox60 = new System.Windows.Forms.TextBox();
            this.textBox61 = new System.Windows.Forms.TextBox();
            this.textBox62 = new System.Windows.Forms.TextBox();
            this.textBox63 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.textBox64 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.textBox65 = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.textBox66 = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox67 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.textBox68 = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.textBox69 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.textBox76 = new System.Windows.Forms.TextBox();
            this.textBox77 = new System.Windows.Forms.TextBox();
            this.textBox78 = new System.Windows.Forms.TextBox();
            this.textBox79 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.textBox80 = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.textBox81 = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.ofdSP = new System.Windows.Forms.OpenFileDialog();
            this.fbdDefaultCP = new System.Windows.Forms.FolderBrowserDialog();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.button11 = new System.Windows.Forms.Button();
            this.xtlOUMC = new DevExpress.XtraTreeList.TreeList();
            this.tlcContactPerson = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn38 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox110 = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.textBox88 = new System.Windows.Forms.TextBox();
            this.textBox111 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.textBox109 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.button10 = new System.Windows.Forms.Button();
            this.xtlOUM = new DevExpress.XtraTreeList.TreeList();
            this.tlcOtherUnitCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcOtherUnitName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn27 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn28 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn29 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn30 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn31 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn32 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn33 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn34 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn35 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn36 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn37 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox106 = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.textBox108 = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.textBox107 = new System.Windows.Forms.TextBox();
            this.textBox100 = new System.Windows.Forms.TextBox();
            this.textBox105 = new System.Windows.Forms.TextBox();
            this.textBox101 = new System.Windows.Forms.TextBox();
            this.textBox102 = new System.Windows.Forms.TextBox();
            this.textBox104 = new System.Windows.Forms.TextBox();
            this.textBox103 = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.button9 = new System.Windows.Forms.Button();
            this.xtlVCM = new DevExpress.XtraTreeList.TreeList();
            this.tlcContactName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesignation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn19 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn20 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn21 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn22 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn23 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn24 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn25 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn26 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label87 = new System.Windows.Forms.Label();
            this.textBox98 = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.textBox97 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox94 = new System.Windows.Forms.TextBox();
            this.textBox99 = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.textBox96 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.textBox95 = new System.Windows.Forms.TextBox();
            this.textBox87 = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.textBox89 = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.textBox90 = new System.Windows.Forms.TextBox();
            this.textBox93 = new System.Windows.Forms.TextBox();
            this.textBox91 = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.textBox92 = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.button8 = new System.Windows.Forms.Button();
            this.xtlVPC = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCustomerName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtlVM = new DevExpress.XtraTreeList.TreeList();
            this.tlcVendorCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcVendorName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlsServerID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLastEditedBy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLastEditedOn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDocOriginCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDocOriginDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBox82 = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.textBox70 = new System.Windows.Forms.TextBox();
            this.textBox86 = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.textBox71 = new System.Windows.Forms.TextBox();
            this.textBox85 = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.textBox72 = new System.Windows.Forms.TextBox();
            this.textBox84 = new System.Windows.Forms.TextBox();
            this.textBox73 = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.textBox74 = new System.Windows.Forms.TextBox();
            this.textBox83 = new System.Windows.Forms.TextBox();
            this.textBox75 = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.button7 = new System.Windows.Forms.Button();
            this.xtlCCM = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesigination = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox46 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.textBox55 = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox53 = new System.Windows.Forms.TextBox();
            this.textBox49 = new System.Windows.Forms.TextBox();
            this.textBox54 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox50 = new System.Windows.Forms.TextBox();
            this.textBox56 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox57 = new System.Windows.Forms.TextBox();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.textBox52 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button6 = new System.Windows.Forms.Button();
            this.xtlAM = new DevExpress.XtraTreeList.TreeList();
            this.tlcCustomerCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcApprovalCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPercentage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFirstAnticipated = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCustomerApprovalCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRevisionRequired = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtlCM = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox45 = new System.Windows.Forms.TextBox();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.textBox44 = new System.Windows.Forms.TextBox();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox38 = new System.Windows.Forms.TextBox();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.tpUserdet2 = new System.Windows.Forms.TabPage();
            this.btncncl = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.button12 = new System.Windows.Forms.Button();
            this.btnSF = new System.Windows.Forms.Button();
            this.llblShowSignature = new System.Windows.Forms.LinkLabel();
            this.nudCost = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtpwd = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSP = new System.Windows.Forms.TextBox();
            this.txtConfirmPwd = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtEmailId = new System.Windows.Forms.TextBox();
            this.txtmobile = new System.Windows.Forms.TextBox();
            this.lblCostperHr = new System.Windows.Forms.Label();
            this.txtCheckoutpath = new System.Windows.Forms.TextBox();
            this.txtphone = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtcity = new System.Windows.Forms.TextBox();
            this.txtfax = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtpin = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.txtMessagetoPopup = new System.Windows.Forms.TextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.dtpvalidTo = new System.Windows.Forms.DateTimePicker();
            this.label41 = new System.Windows.Forms.Label();
            this.txtAdd1 = new System.Windows.Forms.TextBox();
            this.txtAdd4 = new System.Windows.Forms.TextBox();
            this.txtStaffCode = new System.Windows.Forms.TextBox();
            this.chkShowmessage = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.chkDenyExternal = new System.Windows.Forms.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.chkDisableUser = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.chkVIPUser = new System.Windows.Forms.CheckBox();
            this.dtpValidFrom = new System.Windows.Forms.DateTimePicker();
            this.label40 = new System.Windows.Forms.Label();
            this.txtAdd3 = new System.Windows.Forms.TextBox();
            this.txtAdd2 = new System.Windows.Forms.TextBox();
            this.tpuserdet1 = new System.Windows.Forms.TabPage();
            this.btnOk = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtgroups = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.txtDesg = new System.Windows.Forms.TextBox();
            this.lblDiscipline = new System.Windows.Forms.Label();
            this.txtusername = new System.Windows.Forms.TextBox();
            this.txtdiscipline = new System.Windows.Forms.TextBox();
            this.lblDesg = new System.Windows.Forms.Label();
            this.lblOrigin = new System.Windows.Forms.Label();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.cboorigin = new System.Windows.Forms.ComboBox();
            this.txtlginname = new System.Windows.Forms.TextBox();
            this.tcUserdetails = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlOUMC)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlOUM)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVCM)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVM)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCCM)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCM)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.tpUserdet2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCost)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.tpuserdet1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tcUserdetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox5
            // 
            resources.ApplyResources(this.textBox5, "textBox5");
            this.textBox5.Name = "textBox5";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // textBox6
            // 
            resources.ApplyResources(this.textBox6, "textBox6");
            this.textBox6.Name = "textBox6";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox7
            // 
            resources.ApplyResources(this.textBox7, "textBox7");
            this.textBox7.Name = "textBox7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBox19
            // 
            resources.ApplyResources(this.textBox19, "textBox19");
            this.textBox19.Name = "textBox19";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // textBox20
            // 
            resources.ApplyResources(this.textBox20, "textBox20");
            this.textBox20.Name = "textBox20";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // textBox21
            // 
            resources.ApplyResources(this.textBox21, "textBox21");
            this.textBox21.Name = "textBox21";
            // 
            // textBox22
            // 
            resources.ApplyResources(this.textBox22, "textBox22");
            this.textBox22.Name = "textBox22";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // textBox23
            // 
            resources.ApplyResources(this.textBox23, "textBox23");
            this.textBox23.Name = "textBox23";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // textBox24
            // 
            resources.ApplyResources(this.textBox24, "textBox24");
            this.textBox24.Name = "textBox24";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // textBox25
            // 
            resources.ApplyResources(this.textBox25, "textBox25");
            this.textBox25.Name = "textBox25";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // textBox26
            // 
            resources.ApplyResources(this.textBox26, "textBox26");
            this.textBox26.Name = "textBox26";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // textBox27
            // 
            resources.ApplyResources(this.textBox27, "textBox27");
            this.textBox27.Name = "textBox27";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // textBox28
            // 
            resources.ApplyResources(this.textBox28, "textBox28");
            this.textBox28.Name = "textBox28";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // textBox58
            // 
            resources.ApplyResources(this.textBox58, "textBox58");
            this.textBox58.Name = "textBox58";
            // 
            // textBox59
            // 
            resources.ApplyResources(this.textBox59, "textBox59");
            this.textBox59.Name = "textBox59";
            // 
            // textBox60
            // 
            resources.ApplyResources(this.textBox60, "textBox60");
            this.textBox60.Name = "textBox60";
            // 
            // textBox61
            // 
            resources.ApplyResources(this.textBox61, "textBox61");
            this.textBox61.Name = "textBox61";
            // 
            // textBox62
            // 
            resources.ApplyResources(this.textBox62, "textBox62");
            this.textBox62.Name = "textBox62";
            // 
            // textBox63
            // 
            resources.ApplyResources(this.textBox63, "textBox63");
            this.textBox63.Name = "textBox63";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // textBox64
            // 
            resources.ApplyResources(this.textBox64, "textBox64");
            this.textBox64.Name = "textBox64";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // textBox65
            // 
            resources.ApplyResources(this.textBox65, "textBox65");
            this.textBox65.Name = "textBox65";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // textBox66
            // 
            resources.ApplyResources(this.textBox66, "textBox66");
            this.textBox66.Name = "textBox66";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // textBox67
            // 
            resources.ApplyResources(this.textBox67, "textBox67");
            this.textBox67.Name = "textBox67";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // dataGridView3
            // 
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView3, "dataGridView3");
            this.dataGridView3.Name = "dataGridView3";
            // 
            // textBox68
            // 
            resources.ApplyResources(this.textBox68, "textBox68");
            this.textBox68.Name = "textBox68";
            this.textBox68.ReadOnly = true;
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // textBox69
            // 
            resources.ApplyResources(this.textBox69, "textBox69");
            this.textBox69.Name = "textBox69";
            this.textBox69.ReadOnly = true;
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // textBox76
            // 
            resources.ApplyResources(this.textBox76, "textBox76");
            this.textBox76.Name = "textBox76";
            // 
            // textBox77
            // 
            resources.ApplyResources(this.textBox77, "textBox77");
            this.textBox77.Name = "textBox77";
            // 
            // textBox78
            // 
            resources.ApplyResources(this.textBox78, "textBox78");
            this.textBox78.Name = "textBox78";
            // 
            // textBox79
            // 
            resources.ApplyResources(this.textBox79, "textBox79");
            this.textBox79.Name = "textBox79";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            // 
            // textBox80
            // 
            resources.ApplyResources(this.textBox80, "textBox80");
            this.textBox80.Name = "textBox80";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // textBox81
            // 
            resources.ApplyResources(this.textBox81, "textBox81");
            this.textBox81.Name = "textBox81";
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.button11);
            this.tabPage8.Controls.Add(this.xtlOUMC);
            this.tabPage8.Controls.Add(this.groupBox1);
            this.tabPage8.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // button11
            // 
            resources.ApplyResources(this.button11, "button11");
            this.button11.Name = "button11";
            this.button11.UseVisualStyleBackColor = true;
            // 
            // xtlOUMC
            // 
            this.xtlOUMC.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcContactPerson,
            this.treeListColumn38});
            resources.ApplyResources(this.xtlOUMC, "xtlOUMC");
            this.xtlOUMC.Name = "xtlOUMC";
            this.xtlOUMC.OptionsBehavior.Editable = false;
            this.xtlOUMC.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlOUMC.OptionsSelection.MultiSelect = true;
            this.xtlOUMC.OptionsView.ShowFocusedFrame = false;
            this.xtlOUMC.OptionsView.ShowRoot = false;
            // 
            // tlcContactPerson
            // 
            resources.ApplyResources(this.tlcContactPerson, "tlcContactPerson");
            this.tlcContactPerson.FieldName = "CONTACT_PERSON";
            this.tlcContactPerson.Name = "tlcContactPerson";
            this.tlcContactPerson.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn38
            // 
            resources.ApplyResources(this.treeListColumn38, "treeListColumn38");
            this.treeListColumn38.FieldName = "DESIGNATION";
            this.treeListColumn38.Name = "treeListColumn38";
            this.treeListColumn38.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox110);
            this.groupBox1.Controls.Add(this.label95);
            this.groupBox1.Controls.Add(this.textBox88);
            this.groupBox1.Controls.Add(this.textBox111);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label96);
            this.groupBox1.Controls.Add(this.textBox109);
            this.groupBox1.Controls.Add(this.label15);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // textBox110
            // 
            resources.ApplyResources(this.textBox110, "textBox110");
            this.textBox110.Name = "textBox110";
            // 
            // label95
            // 
            resources.ApplyResources(this.label95, "label95");
            this.label95.Name = "label95";
            // 
            // textBox88
            // 
            resources.ApplyResources(this.textBox88, "textBox88");
            this.textBox88.Name = "textBox88";
            // 
            // textBox111
            // 
            resources.ApplyResources(this.textBox111, "textBox111");
            this.textBox111.Name = "textBox111";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label96
            // 
            resources.ApplyResources(this.label96, "label96");
            this.label96.Name = "label96";
            // 
            // textBox109
            // 
            resources.ApplyResources(this.textBox109, "textBox109");
            this.textBox109.Name = "textBox109";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.button10);
            this.tabPage7.Controls.Add(this.xtlOUM);
            this.tabPage7.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            resources.ApplyResources(this.button10, "button10");
            this.button10.Name = "button10";
            this.button10.UseVisualStyleBackColor = true;
            // 
            // xtlOUM
            // 
            this.xtlOUM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcOtherUnitCode,
            this.tlcOtherUnitName,
            this.treeListColumn27,
            this.treeListColumn28,
            this.treeListColumn29,
            this.treeListColumn30,
            this.treeListColumn31,
            this.treeListColumn32,
            this.treeListColumn33,
            this.treeListColumn34,
            this.treeListColumn35,
            this.treeListColumn36,
            this.treeListColumn37});
            resources.ApplyResources(this.xtlOUM, "xtlOUM");
            this.xtlOUM.Name = "xtlOUM";
            this.xtlOUM.OptionsBehavior.Editable = false;
            this.xtlOUM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlOUM.OptionsSelection.MultiSelect = true;
            this.xtlOUM.OptionsView.ShowFocusedFrame = false;
            this.xtlOUM.OptionsView.ShowRoot = false;
            // 
            // tlcOtherUnitCode
            // 
            resources.ApplyResources(this.tlcOtherUnitCode, "tlcOtherUnitCode");
            this.tlcOtherUnitCode.FieldName = "OTHER_UNIT_CODE";
            this.tlcOtherUnitCode.Name = "tlcOtherUnitCode";
            // 
            // tlcOtherUnitName
            // 
            resources.ApplyResources(this.tlcOtherUnitName, "tlcOtherUnitName");
            this.tlcOtherUnitName.FieldName = "OTHER_UNIT_NAME";
            this.tlcOtherUnitName.Name = "tlcOtherUnitName";
            this.tlcOtherUnitName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn27
            // 
            resources.ApplyResources(this.treeListColumn27, "treeListColumn27");
            this.treeListColumn27.FieldName = "ADDR1";
            this.treeListColumn27.Name = "treeListColumn27";
            this.treeListColumn27.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn28
            // 
            resources.ApplyResources(this.treeListColumn28, "treeListColumn28");
            this.treeListColumn28.FieldName = "ADDR2";
            this.treeListColumn28.Name = "treeListColumn28";
            this.treeListColumn28.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn29
            // 
            resources.ApplyResources(this.treeListColumn29, "treeListColumn29");
            this.treeListColumn29.FieldName = "ADDR3";
            this.treeListColumn29.Name = "treeListColumn29";
            this.treeListColumn29.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn30
            // 
            resources.ApplyResources(this.treeListColumn30, "treeListColumn30");
            this.treeListColumn30.FieldName = "CITY";
            this.treeListColumn30.Name = "treeListColumn30";
            this.treeListColumn30.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn31
            // 
            resources.ApplyResources(this.treeListColumn31, "treeListColumn31");
            this.treeListColumn31.FieldName = "PHONE";
            this.treeListColumn31.Name = "treeListColumn31";
            this.treeListColumn31.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn32
            // 
            resources.ApplyResources(this.treeListColumn32, "treeListColumn32");
            this.treeListColumn32.FieldName = "FAX";
            this.treeListColumn32.Name = "treeListColumn32";
            this.treeListColumn32.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn33
            // 
            resources.ApplyResources(this.treeListColumn33, "treeListColumn33");
            this.treeListColumn33.FieldName = "EMAIL";
            this.treeListColumn33.Name = "treeListColumn33";
            this.treeListColumn33.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn34
            // 
            resources.ApplyResources(this.treeListColumn34, "treeListColumn34");
            this.treeListColumn34.FieldName = "LAST_EDITED_BY";
            this.treeListColumn34.Name = "treeListColumn34";
            // 
            // treeListColumn35
            // 
            resources.ApplyResources(this.treeListColumn35, "treeListColumn35");
            this.treeListColumn35.FieldName = "LAST_EDITED_ON";
            this.treeListColumn35.Name = "treeListColumn35";
            // 
            // treeListColumn36
            // 
            resources.ApplyResources(this.treeListColumn36, "treeListColumn36");
            this.treeListColumn36.FieldName = "DOC_ORIGIN_CODE";
            this.treeListColumn36.Name = "treeListColumn36";
            // 
            // treeListColumn37
            // 
            resources.ApplyResources(this.treeListColumn37, "treeListColumn37");
            this.treeListColumn37.FieldName = "DOC_ORIGIN_DESC";
            this.treeListColumn37.Name = "treeListColumn37";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox106);
            this.groupBox2.Controls.Add(this.label79);
            this.groupBox2.Controls.Add(this.textBox108);
            this.groupBox2.Controls.Add(this.label89);
            this.groupBox2.Controls.Add(this.textBox107);
            this.groupBox2.Controls.Add(this.textBox100);
            this.groupBox2.Controls.Add(this.textBox105);
            this.groupBox2.Controls.Add(this.textBox101);
            this.groupBox2.Controls.Add(this.textBox102);
            this.groupBox2.Controls.Add(this.textBox104);
            this.groupBox2.Controls.Add(this.textBox103);
            this.groupBox2.Controls.Add(this.label94);
            this.groupBox2.Controls.Add(this.label93);
            this.groupBox2.Controls.Add(this.label90);
            this.groupBox2.Controls.Add(this.label92);
            this.groupBox2.Controls.Add(this.label91);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // textBox106
            // 
            resources.ApplyResources(this.textBox106, "textBox106");
            this.textBox106.Name = "textBox106";
            // 
            // label79
            // 
            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";
            // 
            // textBox108
            // 
            resources.ApplyResources(this.textBox108, "textBox108");
            this.textBox108.Name = "textBox108";
            // 
            // label89
            // 
            resources.ApplyResources(this.label89, "label89");
            this.label89.Name = "label89";
            // 
            // textBox107
            // 
            resources.ApplyResources(this.textBox107, "textBox107");
            this.textBox107.Name = "textBox107";
            // 
            // textBox100
            // 
            resources.ApplyResources(this.textBox100, "textBox100");
            this.textBox100.Name = "textBox100";
            // 
            // textBox105
            // 
            resources.ApplyResources(this.textBox105, "textBox105");
            this.textBox105.Name = "textBox105";
            // 
            // textBox101
            // 
            resources.ApplyResources(this.textBox101, "textBox101");
            this.textBox101.Name = "textBox101";
            // 
            // textBox102
            // 
            resources.ApplyResources(this.textBox102, "textBox102");
            this.textBox102.Name = "textBox102";
            // 
            // textBox104
            // 
            resources.ApplyResources(this.textBox104, "textBox104");
            this.textBox104.Name = "textBox104";
            // 
            // textBox103
            // 
            resources.ApplyResources(this.textBox103, "textBox103");
            this.textBox103.Name = "textBox103";
            // 
            // label94
            // 
            resources.ApplyResources(this.label94, "label94");
            this.label94.Name = "label94";
            // 
            // label93
            // 
            resources.ApplyResources(this.label93, "label93");
            this.label93.Name = "label93";
            // 
            // label90
            // 
            resources.ApplyResources(this.label90, "label90");
            this.label90.Name = "label90";
            // 
            // label92
            // 
            resources.ApplyResources(this.label92, "label92");
            this.label92.Name = "label92";
            // 
            // label91
            // 
            resources.ApplyResources(this.label91, "label91");
            this.label91.Name = "label91";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.button9);
            this.tabPage6.Controls.Add(this.xtlVCM);
            this.tabPage6.Controls.Add(this.groupBox4);
            this.tabPage6.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // button9
            // 
            resources.ApplyResources(this.button9, "button9");
            this.button9.Name = "button9";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // xtlVCM
            // 
            this.xtlVCM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcContactName,
            this.tlcDesignation,
            this.treeListColumn19,
            this.treeListColumn20,
            this.treeListColumn21,
            this.treeListColumn22,
            this.treeListColumn23,
            this.treeListColumn24,
            this.treeListColumn25,
            this.treeListColumn26});
            resources.ApplyResources(this.xtlVCM, "xtlVCM");
            this.xtlVCM.Name = "xtlVCM";
            this.xtlVCM.OptionsBehavior.Editable = false;
            this.xtlVCM.OptionsMenu.EnableColumnMenu = false;
            this.xtlVCM.OptionsMenu.EnableFooterMenu = false;
            this.xtlVCM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlVCM.OptionsSelection.MultiSelect = true;
            this.xtlVCM.OptionsView.ShowFocusedFrame = false;
            this.xtlVCM.OptionsView.ShowRoot = false;
            // 
            // tlcContactName
            // 
            resources.ApplyResources(this.tlcContactName, "tlcContactName");
            this.tlcContactName.FieldName = "CONTACT_PER";
            this.tlcContactName.Name = "tlcContactName";
            this.tlcContactName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcContactName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDesignation
            // 
            resources.ApplyResources(this.tlcDesignation, "tlcDesignation");
            this.tlcDesignation.FieldName = "DESIGNATION";
            this.tlcDesignation.Name = "tlcDesignation";
            this.tlcDesignation.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesignation.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn19
            // 
            resources.ApplyResources(this.treeListColumn19, "treeListColumn19");
            this.treeListColumn19.FieldName = "ADDR1";
            this.treeListColumn19.Name = "treeListColumn19";
            this.treeListColumn19.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn19.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn20
            // 
            resources.ApplyResources(this.treeListColumn20, "treeListColumn20");
            this.treeListColumn20.FieldName = "ADDR2";
            this.treeListColumn20.Name = "treeListColumn20";
            this.treeListColumn20.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn20.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn21
            // 
            resources.ApplyResources(this.treeListColumn21, "treeListColumn21");
            this.treeListColumn21.FieldName = "ADDR3";
            this.treeListColumn21.Name = "treeListColumn21";
            this.treeListColumn21.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn21.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn22
            // 
            resources.ApplyResources(this.treeListColumn22, "treeListColumn22");
            this.treeListColumn22.FieldName = "CITY";
            this.treeListColumn22.Name = "treeListColumn22";
            this.treeListColumn22.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn22.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn23
            // 
            resources.ApplyResources(this.treeListColumn23, "treeListColumn23");
            this.treeListColumn23.FieldName = "PHONE";
            this.treeListColumn23.Name = "treeListColumn23";
            this.treeListColumn23.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn23.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn24
            // 
            resources.ApplyResources(this.treeListColumn24, "treeListColumn24");
            this.treeListColumn24.FieldName = "MOBILE";
            this.treeListColumn24.Name = "treeListColumn24";
            this.treeListColumn24.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn24.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn25
            // 
            resources.ApplyResources(this.treeListColumn25, "treeListColumn25");
            this.treeListColumn25.FieldName = "FAX";
            this.treeListColumn25.Name = "treeListColumn25";
            this.treeListColumn25.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn25.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn26
            // 
            resources.ApplyResources(this.treeListColumn26, "treeListColumn26");
            this.treeListColumn26.FieldName = "EMAIL";
            this.treeListColumn26.Name = "treeListColumn26";
            this.treeListColumn26.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn26.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label87);
            this.groupBox4.Controls.Add(this.textBox98);
            this.groupBox4.Controls.Add(this.label86);
            this.groupBox4.Controls.Add(this.textBox97);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label87
            // 
            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";
            // 
            // textBox98
            // 
            resources.ApplyResources(this.textBox98, "textBox98");
            this.textBox98.Name = "textBox98";
            this.textBox98.ReadOnly = true;
            // 
            // label86
            // 
            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";
            // 
            // textBox97
            // 
            resources.ApplyResources(this.textBox97, "textBox97");
            this.textBox97.Name = "textBox97";
            this.textBox97.ReadOnly = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox94);
            this.groupBox3.Controls.Add(this.textBox99);
            this.groupBox3.Controls.Add(this.label85);
            this.groupBox3.Controls.Add(this.label88);
            this.groupBox3.Controls.Add(this.textBox96);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label84);
            this.groupBox3.Controls.Add(this.label80);
            this.groupBox3.Controls.Add(this.textBox95);
            this.groupBox3.Controls.Add(this.textBox87);
            this.groupBox3.Controls.Add(this.label83);
            this.groupBox3.Controls.Add(this.textBox89);
            this.groupBox3.Controls.Add(this.label82);
            this.groupBox3.Controls.Add(this.textBox90);
            this.groupBox3.Controls.Add(this.textBox93);
            this.groupBox3.Controls.Add(this.textBox91);
            this.groupBox3.Controls.Add(this.label81);
            this.groupBox3.Controls.Add(this.textBox92);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // textBox94
            // 
            resources.ApplyResources(this.textBox94, "textBox94");
            this.textBox94.Name = "textBox94";
            // 
            // textBox99
            // 
            resources.ApplyResources(this.textBox99, "textBox99");
            this.textBox99.Name = "textBox99";
            // 
            // label85
            // 
            resources.ApplyResources(this.label85, "label85");
            this.label85.Name = "label85";
            // 
            // label88
            // 
            resources.ApplyResources(this.label88, "label88");
            this.label88.Name = "label88";
            // 
            // textBox96
            // 
            resources.ApplyResources(this.textBox96, "textBox96");
            this.textBox96.Name = "textBox96";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label84
            // 
            resources.ApplyResources(this.label84, "label84");
            this.label84.Name = "label84";
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.Name = "label80";
            // 
            // textBox95
            // 
            resources.ApplyResources(this.textBox95, "textBox95");
            this.textBox95.Name = "textBox95";
            // 
            // textBox87
            // 
            resources.ApplyResources(this.textBox87, "textBox87");
            this.textBox87.Name = "textBox87";
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";
            // 
            // textBox89
            // 
            resources.ApplyResources(this.textBox89, "textBox89");
            this.textBox89.Name = "textBox89";
            // 
            // label82
            // 
            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";
            // 
            // textBox90
            // 
            resources.ApplyResources(this.textBox90, "textBox90");
            this.textBox90.Name = "textBox90";
            // 
            // textBox93
            // 
            resources.ApplyResources(this.textBox93, "textBox93");
            this.textBox93.Name = "textBox93";
            // 
            // textBox91
            // 
            resources.ApplyResources(this.textBox91, "textBox91");
            this.textBox91.Name = "textBox91";
            // 
            // label81
            // 
            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";
            // 
            // textBox92
            // 
            resources.ApplyResources(this.textBox92, "textBox92");
            this.textBox92.Name = "textBox92";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.button8);
            this.tabPage5.Controls.Add(this.xtlVPC);
            this.tabPage5.Controls.Add(this.xtlVM);
            this.tabPage5.Controls.Add(this.groupBox5);
            this.tabPage5.Controls.Add(this.label78);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            resources.ApplyResources(this.button8, "button8");
            this.button8.Name = "button8";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // xtlVPC
            // 
            this.xtlVPC.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn18,
            this.tlcCustomerName});
            resources.ApplyResources(this.xtlVPC, "xtlVPC");
            this.xtlVPC.Name = "xtlVPC";
            this.xtlVPC.OptionsBehavior.Editable = false;
            this.xtlVPC.OptionsMenu.EnableColumnMenu = false;
            this.xtlVPC.OptionsMenu.EnableFooterMenu = false;
            this.xtlVPC.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlVPC.OptionsView.ShowFocusedFrame = false;
            this.xtlVPC.OptionsView.ShowRoot = false;
            // 
            // treeListColumn18
            // 
            resources.ApplyResources(this.treeListColumn18, "treeListColumn18");
            this.treeListColumn18.FieldName = "CODE";
            this.treeListColumn18.Name = "treeListColumn18";
            this.treeListColumn18.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn18.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCustomerName
            // 
            resources.ApplyResources(this.tlcCustomerName, "tlcCustomerName");
            this.tlcCustomerName.FieldName = "NAME";
            this.tlcCustomerName.Name = "tlcCustomerName";
            this.tlcCustomerName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xtlVM
            // 
            this.xtlVM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcVendorCode,
            this.tlcVendorName,
            this.treeListColumn10,
            this.treeListColumn11,
            this.treeListColumn12,
            this.treeListColumn13,
            this.treeListColumn14,
            this.treeListColumn15,
            this.treeListColumn16,
            this.treeListColumn17,
            this.tlsServerID,
            this.tlcLastEditedBy,
            this.tlcLastEditedOn,
            this.tlcDocOriginCode,
            this.tlcDocOriginDesc});
            resources.ApplyResources(this.xtlVM, "xtlVM");
            this.xtlVM.Name = "xtlVM";
            this.xtlVM.OptionsBehavior.Editable = false;
            this.xtlVM.OptionsMenu.EnableColumnMenu = false;
            this.xtlVM.OptionsMenu.EnableFooterMenu = false;
            this.xtlVM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlVM.OptionsSelection.MultiSelect = true;
            this.xtlVM.OptionsView.ShowFocusedFrame = false;
            this.xtlVM.OptionsView.ShowRoot = false;
            // 
            // tlcVendorCode
            // 
            resources.ApplyResources(this.tlcVendorCode, "tlcVendorCode");
            this.tlcVendorCode.FieldName = "VENDOR_CODE";
            this.tlcVendorCode.Name = "tlcVendorCode";
            this.tlcVendorCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcVendorCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcVendorName
            // 
            resources.ApplyResources(this.tlcVendorName, "tlcVendorName");
            this.tlcVendorName.FieldName = "VENDOR_NAME";
            this.tlcVendorName.Name = "tlcVendorName";
            this.tlcVendorName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcVendorName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn10
            // 
            resources.ApplyResources(this.treeListColumn10, "treeListColumn10");
            this.treeListColumn10.FieldName = "ADDR1";
            this.treeListColumn10.Name = "treeListColumn10";
            this.treeListColumn10.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn10.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn11
            // 
            resources.ApplyResources(this.treeListColumn11, "treeListColumn11");
            this.treeListColumn11.FieldName = "ADDR2";
            this.treeListColumn11.Name = "treeListColumn11";
            this.treeListColumn11.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn11.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn12
            // 
            resources.ApplyResources(this.treeListColumn12, "treeListColumn12");
            this.treeListColumn12.FieldName = "ADDR3";
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn12.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn13
            // 
            resources.ApplyResources(this.treeListColumn13, "treeListColumn13");
            this.treeListColumn13.FieldName = "CITY";
            this.treeListColumn13.Name = "treeListColumn13";
            this.treeListColumn13.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn13.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn14
            // 
            resources.ApplyResources(this.treeListColumn14, "treeListColumn14");
            this.treeListColumn14.FieldName = "PHONE";
            this.treeListColumn14.Name = "treeListColumn14";
            this.treeListColumn14.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn14.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn15
            // 
            resources.ApplyResources(this.treeListColumn15, "treeListColumn15");
            this.treeListColumn15.FieldName = "MOBILE";
            this.treeListColumn15.Name = "treeListColumn15";
            this.treeListColumn15.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn15.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn16
            // 
            resources.ApplyResources(this.treeListColumn16, "treeListColumn16");
            this.treeListColumn16.FieldName = "FAX";
            this.treeListColumn16.Name = "treeListColumn16";
            this.treeListColumn16.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn16.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn17
            // 
            resources.ApplyResources(this.treeListColumn17, "treeListColumn17");
            this.treeListColumn17.FieldName = "EMAIL";
            this.treeListColumn17.Name = "treeListColumn17";
            this.treeListColumn17.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn17.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlsServerID
            // 
            resources.ApplyResources(this.tlsServerID, "tlsServerID");
            this.tlsServerID.FieldName = "SRV_ID";
            this.tlsServerID.Name = "tlsServerID";
            this.tlsServerID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlsServerID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLastEditedBy
            // 
            resources.ApplyResources(this.tlcLastEditedBy, "tlcLastEditedBy");
            this.tlcLastEditedBy.FieldName = "LAST_ED_BY";
            this.tlcLastEditedBy.Name = "tlcLastEditedBy";
            this.tlcLastEditedBy.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLastEditedBy.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLastEditedOn
            // 
            resources.ApplyResources(this.tlcLastEditedOn, "tlcLastEditedOn");
            this.tlcLastEditedOn.FieldName = "LAST_ED_ON";
            this.tlcLastEditedOn.Name = "tlcLastEditedOn";
            this.tlcLastEditedOn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLastEditedOn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDocOriginCode
            // 
            resources.ApplyResources(this.tlcDocOriginCode, "tlcDocOriginCode");
            this.tlcDocOriginCode.FieldName = "DOC_ORIGIN_CODE";
            this.tlcDocOriginCode.Name = "tlcDocOriginCode";
            this.tlcDocOriginCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDocOriginCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDocOriginDesc
            // 
            resources.ApplyResources(this.tlcDocOriginDesc, "tlcDocOriginDesc");
            this.tlcDocOriginDesc.FieldName = "tlcDocOriginDesc";
            this.tlcDocOriginDesc.Name = "tlcDocOriginDesc";
            this.tlcDocOriginDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDocOriginDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBox82);
            this.groupBox5.Controls.Add(this.label67);
            this.groupBox5.Controls.Add(this.textBox70);
            this.groupBox5.Controls.Add(this.textBox86);
            this.groupBox5.Controls.Add(this.label68);
            this.groupBox5.Controls.Add(this.label77);
            this.groupBox5.Controls.Add(this.textBox71);
            this.groupBox5.Controls.Add(this.textBox85);
            this.groupBox5.Controls.Add(this.label69);
            this.groupBox5.Controls.Add(this.label76);
            this.groupBox5.Controls.Add(this.textBox72);
            this.groupBox5.Controls.Add(this.textBox84);
            this.groupBox5.Controls.Add(this.textBox73);
            this.groupBox5.Controls.Add(this.label75);
            this.groupBox5.Controls.Add(this.textBox74);
            this.groupBox5.Controls.Add(this.textBox83);
            this.groupBox5.Controls.Add(this.textBox75);
            this.groupBox5.Controls.Add(this.label74);
            this.groupBox5.Controls.Add(this.label73);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // textBox82
            // 
            resources.ApplyResources(this.textBox82, "textBox82");
            this.textBox82.Name = "textBox82";
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // textBox70
            // 
            resources.ApplyResources(this.textBox70, "textBox70");
            this.textBox70.Name = "textBox70";
            // 
            // textBox86
            // 
            resources.ApplyResources(this.textBox86, "textBox86");
            this.textBox86.Name = "textBox86";
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            // 
            // textBox71
            // 
            resources.ApplyResources(this.textBox71, "textBox71");
            this.textBox71.Name = "textBox71";
            // 
            // textBox85
            // 
            resources.ApplyResources(this.textBox85, "textBox85");
            this.textBox85.Name = "textBox85";
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // label76
            // 
            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";
            // 
            // textBox72
            // 
            resources.ApplyResources(this.textBox72, "textBox72");
            this.textBox72.Name = "textBox72";
            // 
            // textBox84
            // 
            resources.ApplyResources(this.textBox84, "textBox84");
            this.textBox84.Name = "textBox84";
            // 
            // textBox73
            // 
            resources.ApplyResources(this.textBox73, "textBox73");
            this.textBox73.Name = "textBox73";
            // 
            // label75
            // 
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            // 
            // textBox74
            // 
            resources.ApplyResources(this.textBox74, "textBox74");
            this.textBox74.Name = "textBox74";
            // 
            // textBox83
            // 
            resources.ApplyResources(this.textBox83, "textBox83");
            this.textBox83.Name = "textBox83";
            // 
            // textBox75
            // 
            resources.ApplyResources(this.textBox75, "textBox75");
            this.textBox75.Name = "textBox75";
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // label78
            // 
            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.button7);
            this.tabPage4.Controls.Add(this.xtlCCM);
            this.tabPage4.Controls.Add(this.groupBox7);
            this.tabPage4.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // xtlCCM
            // 
            this.xtlCCM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.tlcDesigination,
            this.treeListColumn3,
            this.treeListColumn4,
            this.tlcFax,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8,
            this.treeListColumn9});
            resources.ApplyResources(this.xtlCCM, "xtlCCM");
            this.xtlCCM.Name = "xtlCCM";
            this.xtlCCM.OptionsBehavior.Editable = false;
            this.xtlCCM.OptionsMenu.EnableColumnMenu = false;
            this.xtlCCM.OptionsMenu.EnableFooterMenu = false;
            this.xtlCCM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCCM.OptionsSelection.MultiSelect = true;
            this.xtlCCM.OptionsView.ShowFocusedFrame = false;
            this.xtlCCM.OptionsView.ShowRoot = false;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "CUSTOMER_CODE";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "CONTACT_NAME";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDesigination
            // 
            resources.ApplyResources(this.tlcDesigination, "tlcDesigination");
            this.tlcDesigination.FieldName = "DESIGNATION";
            this.tlcDesigination.Name = "tlcDesigination";
            this.tlcDesigination.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesigination.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "PHONE";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn3.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "MOBILE";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn4.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFax
            // 
            resources.ApplyResources(this.tlcFax, "tlcFax");
            this.tlcFax.FieldName = "FAX";
            this.tlcFax.Name = "tlcFax";
            this.tlcFax.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFax.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "EMAIL";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn5.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "ADDR1";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn6.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn7
            // 
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.FieldName = "ADDR2";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn7.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn8
            // 
            resources.ApplyResources(this.treeListColumn8, "treeListColumn8");
            this.treeListColumn8.FieldName = "ADDR3";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn8.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn9
            // 
            resources.ApplyResources(this.treeListColumn9, "treeListColumn9");
            this.treeListColumn9.FieldName = "CITY";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn9.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.textBox47);
            this.groupBox7.Controls.Add(this.label49);
            this.groupBox7.Controls.Add(this.textBox46);
            this.groupBox7.Controls.Add(this.label12);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // textBox47
            // 
            resources.ApplyResources(this.textBox47, "textBox47");
            this.textBox47.Name = "textBox47";
            this.textBox47.ReadOnly = true;
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // textBox46
            // 
            resources.ApplyResources(this.textBox46, "textBox46");
            this.textBox46.Name = "textBox46";
            this.textBox46.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.textBox55);
            this.groupBox6.Controls.Add(this.label57);
            this.groupBox6.Controls.Add(this.label50);
            this.groupBox6.Controls.Add(this.label56);
            this.groupBox6.Controls.Add(this.textBox48);
            this.groupBox6.Controls.Add(this.label55);
            this.groupBox6.Controls.Add(this.label51);
            this.groupBox6.Controls.Add(this.textBox53);
            this.groupBox6.Controls.Add(this.textBox49);
            this.groupBox6.Controls.Add(this.textBox54);
            this.groupBox6.Controls.Add(this.label52);
            this.groupBox6.Controls.Add(this.textBox50);
            this.groupBox6.Controls.Add(this.textBox56);
            this.groupBox6.Controls.Add(this.label53);
            this.groupBox6.Controls.Add(this.textBox57);
            this.groupBox6.Controls.Add(this.textBox51);
            this.groupBox6.Controls.Add(this.textBox52);
            this.groupBox6.Controls.Add(this.label54);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // textBox55
            // 
            resources.ApplyResources(this.textBox55, "textBox55");
            this.textBox55.Name = "textBox55";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // textBox48
            // 
            resources.ApplyResources(this.textBox48, "textBox48");
            this.textBox48.Name = "textBox48";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // textBox53
            // 
            resources.ApplyResources(this.textBox53, "textBox53");
            this.textBox53.Name = "textBox53";
            // 
            // textBox49
            // 
            resources.ApplyResources(this.textBox49, "textBox49");
            this.textBox49.Name = "textBox49";
            // 
            // textBox54
            // 
            resources.ApplyResources(this.textBox54, "textBox54");
            this.textBox54.Name = "textBox54";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // textBox50
            // 
            resources.ApplyResources(this.textBox50, "textBox50");
            this.textBox50.Name = "textBox50";
            // 
            // textBox56
            // 
            resources.ApplyResources(this.textBox56, "textBox56");
            this.textBox56.Name = "textBox56";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // textBox57
            // 
            resources.ApplyResources(this.textBox57, "textBox57");
            this.textBox57.Name = "textBox57";
            // 
            // textBox51
            // 
            resources.ApplyResources(this.textBox51, "textBox51");
            this.textBox51.Name = "textBox51";
            // 
            // textBox52
            // 
            resources.ApplyResources(this.textBox52, "textBox52");
            this.textBox52.Name = "textBox52";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.button6);
            this.tabPage3.Controls.Add(this.xtlAM);
            this.tabPage3.Controls.Add(this.xtlCM);
            this.tabPage3.Controls.Add(this.groupBox10);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // xtlAM
            // 
            this.xtlAM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCustomerCode,
            this.tlcApprovalCode,
            this.tlcDescription,
            this.tlcPercentage,
            this.tlcFirstAnticipated,
            this.tlcCustomerApprovalCode,
            this.tlcRevisionRequired});
            resources.ApplyResources(this.xtlAM, "xtlAM");
            this.xtlAM.Name = "xtlAM";
            this.xtlAM.OptionsMenu.EnableColumnMenu = false;
            this.xtlAM.OptionsMenu.EnableFooterMenu = false;
            this.xtlAM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlAM.OptionsSelection.MultiSelect = true;
            this.xtlAM.OptionsView.ShowFocusedFrame = false;
            this.xtlAM.OptionsView.ShowRoot = false;
            // 
            // tlcCustomerCode
            // 
            resources.ApplyResources(this.tlcCustomerCode, "tlcCustomerCode");
            this.tlcCustomerCode.FieldName = "CUSTOMER_CODE";
            this.tlcCustomerCode.Name = "tlcCustomerCode";
            this.tlcCustomerCode.OptionsColumn.AllowEdit = false;
            this.tlcCustomerCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcApprovalCode
            // 
            resources.ApplyResources(this.tlcApprovalCode, "tlcApprovalCode");
            this.tlcApprovalCode.FieldName = "APP_STAT_CODE";
            this.tlcApprovalCode.Name = "tlcApprovalCode";
            this.tlcApprovalCode.OptionsColumn.AllowEdit = false;
            this.tlcApprovalCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcApprovalCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDescription
            // 
            resources.ApplyResources(this.tlcDescription, "tlcDescription");
            this.tlcDescription.FieldName = "DESCRIPTION";
            this.tlcDescription.Name = "tlcDescription";
            this.tlcDescription.OptionsColumn.AllowEdit = false;
            this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPercentage
            // 
            resources.ApplyResources(this.tlcPercentage, "tlcPercentage");
            this.tlcPercentage.FieldName = "RESPONSE_VALUE";
            this.tlcPercentage.Name = "tlcPercentage";
            this.tlcPercentage.OptionsColumn.AllowEdit = false;
            this.tlcPercentage.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPercentage.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcPercentage.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // tlcFirstAnticipated
            // 
            resources.ApplyResources(this.tlcFirstAnticipated, "tlcFirstAnticipated");
            this.tlcFirstAnticipated.FieldName = "FAC";
            this.tlcFirstAnticipated.Name = "tlcFirstAnticipated";
            this.tlcFirstAnticipated.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFirstAnticipated.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCustomerApprovalCode
            // 
            resources.ApplyResources(this.tlcCustomerApprovalCode, "tlcCustomerApprovalCode");
            this.tlcCustomerApprovalCode.FieldName = "CAC";
            this.tlcCustomerApprovalCode.Name = "tlcCustomerApprovalCode";
            this.tlcCustomerApprovalCode.OptionsColumn.AllowEdit = false;
            this.tlcCustomerApprovalCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerApprovalCode.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcCustomerApprovalCode.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // tlcRevisionRequired
            // 
            resources.ApplyResources(this.tlcRevisionRequired, "tlcRevisionRequired");
            this.tlcRevisionRequired.FieldName = "REQ";
            this.tlcRevisionRequired.Name = "tlcRevisionRequired";
            this.tlcRevisionRequired.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRevisionRequired.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xtlCM
            // 
            this.xtlCM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcName,
            this.tlcPhone,
            this.tlcMobile,
            this.tlcEmail,
            this.tlcAddress1,
            this.tlcAddress2,
            this.tlcAddress3,
            this.tlcCity});
            resources.ApplyResources(this.xtlCM, "xtlCM");
            this.xtlCM.Name = "xtlCM";
            this.xtlCM.OptionsBehavior.Editable = false;
            this.xtlCM.OptionsMenu.EnableColumnMenu = false;
            this.xtlCM.OptionsMenu.EnableFooterMenu = false;
            this.xtlCM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCM.OptionsSelection.MultiSelect = true;
            this.xtlCM.OptionsView.ShowFocusedFrame = false;
            this.xtlCM.OptionsView.ShowRoot = false;
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "CUSTOMER_CODE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcName
            // 
            resources.ApplyResources(this.tlcName, "tlcName");
            this.tlcName.FieldName = "NAME";
            this.tlcName.Name = "tlcName";
            this.tlcName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcName.OptionsColumn.ShowInCustomizationForm = false;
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
            // tlcEmail
            // 
            resources.ApplyResources(this.tlcEmail, "tlcEmail");
            this.tlcEmail.FieldName = "EMAIL";
            this.tlcEmail.Name = "tlcEmail";
            this.tlcEmail.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcEmail.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress1
            // 
            resources.ApplyResources(this.tlcAddress1, "tlcAddress1");
            this.tlcAddress1.FieldName = "ADDR1";
            this.tlcAddress1.Name = "tlcAddress1";
            this.tlcAddress1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress2
            // 
            resources.ApplyResources(this.tlcAddress2, "tlcAddress2");
            this.tlcAddress2.FieldName = "ADDR2";
            this.tlcAddress2.Name = "tlcAddress2";
            this.tlcAddress2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress3
            // 
            resources.ApplyResources(this.tlcAddress3, "tlcAddress3");
            this.tlcAddress3.FieldName = "ADDR3";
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
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.textBox43);
            this.groupBox10.Controls.Add(this.label11);
            this.groupBox10.Controls.Add(this.textBox45);
            this.groupBox10.Controls.Add(this.textBox36);
            this.groupBox10.Controls.Add(this.label48);
            this.groupBox10.Controls.Add(this.label42);
            this.groupBox10.Controls.Add(this.textBox44);
            this.groupBox10.Controls.Add(this.textBox37);
            this.groupBox10.Controls.Add(this.label47);
            this.groupBox10.Controls.Add(this.label43);
            this.groupBox10.Controls.Add(this.textBox38);
            this.groupBox10.Controls.Add(this.textBox42);
            this.groupBox10.Controls.Add(this.label44);
            this.groupBox10.Controls.Add(this.textBox41);
            this.groupBox10.Controls.Add(this.textBox39);
            this.groupBox10.Controls.Add(this.label46);
            this.groupBox10.Controls.Add(this.label45);
            this.groupBox10.Controls.Add(this.textBox40);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // textBox43
            // 
            resources.ApplyResources(this.textBox43, "textBox43");
            this.textBox43.Name = "textBox43";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // textBox45
            // 
            resources.ApplyResources(this.textBox45, "textBox45");
            this.textBox45.Name = "textBox45";
            // 
            // textBox36
            // 
            resources.ApplyResources(this.textBox36, "textBox36");
            this.textBox36.Name = "textBox36";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // textBox44
            // 
            resources.ApplyResources(this.textBox44, "textBox44");
            this.textBox44.Name = "textBox44";
            // 
            // textBox37
            // 
            resources.ApplyResources(this.textBox37, "textBox37");
            this.textBox37.Name = "textBox37";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // textBox38
            // 
            resources.ApplyResources(this.textBox38, "textBox38");
            this.textBox38.Name = "textBox38";
            // 
            // textBox42
            // 
            resources.ApplyResources(this.textBox42, "textBox42");
            this.textBox42.Name = "textBox42";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // textBox41
            // 
            resources.ApplyResources(this.textBox41, "textBox41");
            this.textBox41.Name = "textBox41";
            // 
            // textBox39
            // 
            resources.ApplyResources(this.textBox39, "textBox39");
            this.textBox39.Name = "textBox39";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // textBox40
            // 
            resources.ApplyResources(this.textBox40, "textBox40");
            this.textBox40.Name = "textBox40";
            // 
            // tpUserdet2
            // 
            this.tpUserdet2.Controls.Add(this.btncncl);
            this.tpUserdet2.Controls.Add(this.label1);
            this.tpUserdet2.Controls.Add(this.label2);
            this.tpUserdet2.Controls.Add(this.button5);
            this.tpUserdet2.Controls.Add(this.groupBox12);
            this.tpUserdet2.Controls.Add(this.groupBox11);
            resources.ApplyResources(this.tpUserdet2, "tpUserdet2");
            this.tpUserdet2.Name = "tpUserdet2";
            this.tpUserdet2.UseVisualStyleBackColor = true;
            // 
            // btncncl
            // 
            resources.ApplyResources(this.btncncl, "btncncl");
            this.btncncl.Name = "btncncl";
            this.btncncl.UseVisualStyleBackColor = true;
            this.btncncl.Click += new System.EventHandler(this.btncncl_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.button12);
            this.groupBox12.Controls.Add(this.btnSF);
            this.groupBox12.Controls.Add(this.llblShowSignature);
            this.groupBox12.Controls.Add(this.nudCost);
            this.groupBox12.Controls.Add(this.label4);
            this.groupBox12.Controls.Add(this.label37);
            this.groupBox12.Controls.Add(this.txtpwd);
            this.groupBox12.Controls.Add(this.label17);
            this.groupBox12.Controls.Add(this.txtSP);
            this.groupBox12.Controls.Add(this.txtConfirmPwd);
            this.groupBox12.Controls.Add(this.label18);
            this.groupBox12.Controls.Add(this.label35);
            this.groupBox12.Controls.Add(this.txtEmailId);
            this.groupBox12.Controls.Add(this.txtmobile);
            this.groupBox12.Controls.Add(this.lblCostperHr);
            this.groupBox12.Controls.Add(this.txtCheckoutpath);
            this.groupBox12.Controls.Add(this.txtphone);
            this.groupBox12.Controls.Add(this.label25);
            this.groupBox12.Controls.Add(this.label21);
            this.groupBox12.Controls.Add(this.label23);
            this.groupBox12.Controls.Add(this.txtcity);
            this.groupBox12.Controls.Add(this.txtfax);
            this.groupBox12.Controls.Add(this.label24);
            this.groupBox12.Controls.Add(this.txtpin);
            this.groupBox12.Controls.Add(this.label22);
            resources.ApplyResources(this.groupBox12, "groupBox12");
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;
            // 
            // button12
            // 
            resources.ApplyResources(this.button12, "button12");
            this.button12.Name = "button12";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // btnSF
            // 
            resources.ApplyResources(this.btnSF, "btnSF");
            this.btnSF.Name = "btnSF";
            this.btnSF.UseVisualStyleBackColor = true;
            this.btnSF.Click += new System.EventHandler(this.btnSF_Click);
            // 
            // llblShowSignature
            // 
            resources.ApplyResources(this.llblShowSignature, "llblShowSignature");
            this.llblShowSignature.Name = "llblShowSignature";
            this.llblShowSignature.TabStop = true;
            this.llblShowSignature.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblShowSignature_LinkClicked);
            // 
            // nudCost
            // 
            this.nudCost.DecimalPlaces = 2;
            resources.ApplyResources(this.nudCost, "nudCost");
            this.nudCost.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCost.Name = "nudCost";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // txtpwd
            // 
            resources.ApplyResources(this.txtpwd, "txtpwd");
            this.txtpwd.Name = "txtpwd";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // txtSP
            // 
            resources.ApplyResources(this.txtSP, "txtSP");
            this.txtSP.Name = "txtSP";
            // 
            // txtConfirmPwd
            // 
            resources.ApplyResources(this.txtConfirmPwd, "txtConfirmPwd");
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // txtEmailId
            // 
            resources.ApplyResources(this.txtEmailId, "txtEmailId");
            this.txtEmailId.Name = "txtEmailId";
            // 
            // txtmobile
            // 
            resources.ApplyResources(this.txtmobile, "txtmobile");
            this.txtmobile.Name = "txtmobile";
            // 
            // lblCostperHr
            // 
            resources.ApplyResources(this.lblCostperHr, "lblCostperHr");
            this.lblCostperHr.Name = "lblCostperHr";
            // 
            // txtCheckoutpath
            // 
            resources.ApplyResources(this.txtCheckoutpath, "txtCheckoutpath");
            this.txtCheckoutpath.Name = "txtCheckoutpath";
            // 
            // txtphone
            // 
            resources.ApplyResources(this.txtphone, "txtphone");
            this.txtphone.Name = "txtphone";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // txtcity
            // 
            resources.ApplyResources(this.txtcity, "txtcity");
            this.txtcity.Name = "txtcity";
            // 
            // txtfax
            // 
            resources.ApplyResources(this.txtfax, "txtfax");
            this.txtfax.Name = "txtfax";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // txtpin
            // 
            resources.ApplyResources(this.txtpin, "txtpin");
            this.txtpin.Name = "txtpin";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.txtMessagetoPopup);
            this.groupBox11.Controls.Add(this.groupBox15);
            this.groupBox11.Controls.Add(this.groupBox14);
            this.groupBox11.Controls.Add(this.groupBox13);
            this.groupBox11.Controls.Add(this.dtpvalidTo);
            this.groupBox11.Controls.Add(this.label41);
            this.groupBox11.Controls.Add(this.txtAdd1);
            this.groupBox11.Controls.Add(this.txtAdd4);
            this.groupBox11.Controls.Add(this.txtStaffCode);
            this.groupBox11.Controls.Add(this.chkShowmessage);
            this.groupBox11.Controls.Add(this.label36);
            this.groupBox11.Controls.Add(this.chkDenyExternal);
            this.groupBox11.Controls.Add(this.label38);
            this.groupBox11.Controls.Add(this.chkDisableUser);
            this.groupBox11.Controls.Add(this.label39);
            this.groupBox11.Controls.Add(this.chkVIPUser);
            this.groupBox11.Controls.Add(this.dtpValidFrom);
            this.groupBox11.Controls.Add(this.label40);
            this.groupBox11.Controls.Add(this.txtAdd3);
            this.groupBox11.Controls.Add(this.txtAdd2);
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // txtMessagetoPopup
            // 
            resources.ApplyResources(this.txtMessagetoPopup, "txtMessagetoPopup");
            this.txtMessagetoPopup.Name = "txtMessagetoPopup";
            this.txtMessagetoPopup.ReadOnly = true;
            // 
            // groupBox15
            // 
            resources.ApplyResources(this.groupBox15, "groupBox15");
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.TabStop = false;
            // 
            // groupBox14
            // 
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            // 
            // groupBox13
            // 
            resources.ApplyResources(this.groupBox13, "groupBox13");
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.TabStop = false;
            // 
            // dtpvalidTo
            // 
            resources.ApplyResources(this.dtpvalidTo, "dtpvalidTo");
            this.dtpvalidTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpvalidTo.Name = "dtpvalidTo";
            this.dtpvalidTo.ShowCheckBox = true;
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // txtAdd1
            // 
            resources.ApplyResources(this.txtAdd1, "txtAdd1");
            this.txtAdd1.Name = "txtAdd1";
            // 
            // txtAdd4
            // 
            resources.ApplyResources(this.txtAdd4, "txtAdd4");
            this.txtAdd4.Name = "txtAdd4";
            // 
            // txtStaffCode
            // 
            resources.ApplyResources(this.txtStaffCode, "txtStaffCode");
            this.txtStaffCode.Name = "txtStaffCode";
            // 
            // chkShowmessage
            // 
            resources.ApplyResources(this.chkShowmessage, "chkShowmessage");
            this.chkShowmessage.Name = "chkShowmessage";
            this.chkShowmessage.UseVisualStyleBackColor = true;
            this.chkShowmessage.CheckedChanged += new System.EventHandler(this.chkShowmessage_CheckedChanged);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // chkDenyExternal
            // 
            resources.ApplyResources(this.chkDenyExternal, "chkDenyExternal");
            this.chkDenyExternal.Name = "chkDenyExternal";
            this.chkDenyExternal.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // chkDisableUser
            // 
            resources.ApplyResources(this.chkDisableUser, "chkDisableUser");
            this.chkDisableUser.Name = "chkDisableUser";
            this.chkDisableUser.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // chkVIPUser
            // 
            resources.ApplyResources(this.chkVIPUser, "chkVIPUser");
            this.chkVIPUser.Name = "chkVIPUser";
            this.chkVIPUser.UseVisualStyleBackColor = true;
            // 
            // dtpValidFrom
            // 
            resources.ApplyResources(this.dtpValidFrom, "dtpValidFrom");
            this.dtpValidFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpValidFrom.Name = "dtpValidFrom";
            this.dtpValidFrom.ShowCheckBox = true;
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // txtAdd3
            // 
            resources.ApplyResources(this.txtAdd3, "txtAdd3");
            this.txtAdd3.Name = "txtAdd3";
            // 
            // txtAdd2
            // 
            resources.ApplyResources(this.txtAdd2, "txtAdd2");
            this.txtAdd2.Name = "txtAdd2";
            // 
            // tpuserdet1
            // 
            this.tpuserdet1.Controls.Add(this.btnOk);
            this.tpuserdet1.Controls.Add(this.label9);
            this.tpuserdet1.Controls.Add(this.groupBox9);
            this.tpuserdet1.Controls.Add(this.button3);
            this.tpuserdet1.Controls.Add(this.groupBox8);
            resources.ApplyResources(this.tpuserdet1, "tpuserdet1");
            this.tpuserdet1.Name = "tpuserdet1";
            this.tpuserdet1.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txtgroups);
            this.groupBox9.Controls.Add(this.button1);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // txtgroups
            // 
            resources.ApplyResources(this.txtgroups, "txtgroups");
            this.txtgroups.Name = "txtgroups";
            this.txtgroups.ReadOnly = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.button4);
            this.groupBox8.Controls.Add(this.txtDesg);
            this.groupBox8.Controls.Add(this.lblDiscipline);
            this.groupBox8.Controls.Add(this.txtusername);
            this.groupBox8.Controls.Add(this.txtdiscipline);
            this.groupBox8.Controls.Add(this.lblDesg);
            this.groupBox8.Controls.Add(this.lblOrigin);
            this.groupBox8.Controls.Add(this.lblLoginName);
            this.groupBox8.Controls.Add(this.lblUsername);
            this.groupBox8.Controls.Add(this.cboorigin);
            this.groupBox8.Controls.Add(this.txtlginname);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // txtDesg
            // 
            resources.ApplyResources(this.txtDesg, "txtDesg");
            this.txtDesg.Name = "txtDesg";
            // 
            // lblDiscipline
            // 
            resources.ApplyResources(this.lblDiscipline, "lblDiscipline");
            this.lblDiscipline.Name = "lblDiscipline";
            // 
            // txtusername
            // 
            resources.ApplyResources(this.txtusername, "txtusername");
            this.txtusername.Name = "txtusername";
            // 
            // txtdiscipline
            // 
            resources.ApplyResources(this.txtdiscipline, "txtdiscipline");
            this.txtdiscipline.Name = "txtdiscipline";
            this.txtdiscipline.ReadOnly = true;
            // 
            // lblDesg
            // 
            resources.ApplyResources(this.lblDesg, "lblDesg");
            this.lblDesg.Name = "lblDesg";
            // 
            // lblOrigin
            // 
            resources.ApplyResources(this.lblOrigin, "lblOrigin");
            this.lblOrigin.Name = "lblOrigin";
            // 
            // lblLoginName
            // 
            resources.ApplyResources(this.lblLoginName, "lblLoginName");
            this.lblLoginName.Name = "lblLoginName";
            // 
            // lblUsername
            // 
            resources.ApplyResources(this.lblUsername, "lblUsername");
            this.lblUsername.Name = "lblUsername";
            // 
            // cboorigin
            // 
            this.cboorigin.FormattingEnabled = true;
            resources.ApplyResources(this.cboorigin, "cboorigin");
            this.cboorigin.Name = "cboorigin";
            this.cboorigin.SelectedIndexChanged += new System.EventHandler(this.cboorigin_SelectedIndexChanged);
            // 
            // txtlginname
            // 
            resources.ApplyResources(this.txtlginname, "txtlginname");
            this.txtlginname.Name = "txtlginname";
            // 
            // tcUserdetails
            // 
            resources.ApplyResources(this.tcUserdetails, "tcUserdetails");
            this.tcUserdetails.Controls.Add(this.tpuserdet1);
            this.tcUserdetails.Controls.Add(this.tpUserdet2);
            this.tcUserdetails.Controls.Add(this.tabPage3);
            this.tcUserdetails.Controls.Add(this.tabPage4);
            this.tcUserdetails.Controls.Add(this.tabPage5);
            this.tcUserdetails.Controls.Add(this.tabPage6);
            this.tcUserdetails.Controls.Add(this.tabPage7);
            this.tcUserdetails.Controls.Add(this.tabPage8);
            this.tcUserdetails.Name = "tcUserdetails";
            this.tcUserdetails.SelectedIndex = 0;
            this.tcUserdetails.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcUserdetails_Selected);
            // 
            // frmContact
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcUserdetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmContact";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmContact_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.tabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlOUMC)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlOUM)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlVCM)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVM)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlCCM)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCM)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tpUserdet2.ResumeLayout(false);
            this.tpUserdet2.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCost)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tpuserdet1.ResumeLayout(false);
            this.tpuserdet1.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tcUserdetails.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
