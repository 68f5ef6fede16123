/*
 * The form lists the contact users of one other unit, whose code and name come from the
 * constructor and appear in two read-only boxes. On Load it queries user_mstr for rows with that
 * DISPLN_CODE and ORIGIN_CODE 'O', binds them to the tree list through FillOUMContactsList, and
 * selects the first row. Add and Update open Utilities.frmBasicDetails as a modal dialog, then
 * rerun the same query and focus the row whose CONTACT_PERSON equals the dialog's sLoginMName.
 * Delete passes the selected login name to frmUsersList.fRemoveContactUser and reloads when that
 * returns above zero. The field iSuccess, set by Load, decides in Activated whether the form
 * closes itself.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Resources;
using System.Runtime;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

using Shared;
using Shared.ExtendInputValidation;


namespace Masters
{
	public class frmOtherUnitContact : System.Windows.Forms.Form
	{
		#region  GuiDeclaration
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnExit;
		#endregion

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Add and Update set this to true and Clear sets it to false.
		/// </summary>
		Boolean bAddNew = false;
		/// <summary>
		/// Holds the result of the first fill in Load: 1 when the list was bound and -1 when the
		/// fill failed. If Load throws before the fill, it keeps its default of 0, so Activated
		/// does not close the form.
		/// </summary>
		int iSuccess;

        /// <summary>
        /// Passed by ref to frmBasicDetails, so the dialog can change it, and the reload query
        /// built right after the dialog reads whatever value it holds then.
        /// </summary>
        string sOtherUnitCode;
        string sOtherUnitName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtCode;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label9;

		#region VariableDecleration
		Shared.Tools oTools;
		/// <summary>
		/// Starting value of the error text that GetData fills in FillOUMContactsList.
		/// </summary>
		string sEmptyString = "";
		/// <summary>
		/// Filled by ref in oTools.GetData; its first table backs the tree list and is replaced on
		/// every reload.
		/// </summary>
		DataSet oDsOUC = null;

		#endregion
		private System.Windows.Forms.GroupBox gbxDetails;
        private DevExpress.XtraTreeList.TreeList xtlOUMC;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcContactName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesignation;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPhone;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMobile;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFax;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEmail;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDisplinCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrigin;

		/// <summary>
		/// The shared Tools object is kept for every query, message and log call on this form.
		/// </summary>
		public frmOtherUnitContact(ref Shared.Tools roTools, string vsOtherUnitCode, string vsOtherUnitName)
		{
			InitializeComponent();
			oTools = roTools;
			sOtherUnitCode = vsOtherUnitCode;
			sOtherUnitName = vsOtherUnitName;
			txtCode.Text = sOtherUnitCode;
			txtName.Text = sOtherUnitName;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Each column's FieldName must match an alias in the select list used by every query on
		/// this form, such as CONTACT_PERSON, ADDR1 or EMAIL; otherwise the column stays blank.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOtherUnitContact));
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.gbxDetails = new System.Windows.Forms.GroupBox();
			this.xtlOUMC = new DevExpress.XtraTreeList.TreeList();
			this.tlcUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcContactName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcDesignation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcAddress1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcAddress2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcAddress3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcFax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcDisplinCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcOrigin = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.gbxDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlOUMC)).BeginInit();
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
			// btnExit
			// 
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.Name = "btnExit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			this.txtName.ReadOnly = true;
			this.txtName.TabStop = false;
			// 
			// txtCode
			// 
			resources.ApplyResources(this.txtCode, "txtCode");
			this.txtCode.Name = "txtCode";
			this.txtCode.ReadOnly = true;
			this.txtCode.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// gbxDetails
			// 
			this.gbxDetails.Controls.Add(this.label9);
			this.gbxDetails.Controls.Add(this.label1);
			this.gbxDetails.Controls.Add(this.txtCode);
			this.gbxDetails.Controls.Add(this.txtName);
			resources.ApplyResources(this.gbxDetails, "gbxDetails");
			this.gbxDetails.Name = "gbxDetails";
			this.gbxDetails.TabStop = false;
			// 
			// xtlOUMC
			// 
			this.xtlOUMC.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcUserName,
            this.tlcContactName,
            this.tlcDesignation,
            this.tlcAddress1,
            this.tlcAddress2,
            this.tlcAddress3,
            this.tlcCity,
            this.tlcPhone,
            this.tlcMobile,
            this.tlcFax,
            this.tlcEmail,
            this.tlcDisplinCode,
            this.tlcOrigin});
			resources.ApplyResources(this.xtlOUMC, "xtlOUMC");
			this.xtlOUMC.Name = "xtlOUMC";
			this.xtlOUMC.OptionsBehavior.Editable = false;
			this.xtlOUMC.OptionsMenu.EnableColumnMenu = false;
			this.xtlOUMC.OptionsMenu.EnableFooterMenu = false;
			this.xtlOUMC.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlOUMC.OptionsView.ShowFocusedFrame = false;
			this.xtlOUMC.OptionsView.ShowRoot = false;
			this.xtlOUMC.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlOUMC_AfterFocusNode);
			this.xtlOUMC.SelectionChanged += new System.EventHandler(this.xtlOUMC_SelectionChanged);
			this.xtlOUMC.Click += new System.EventHandler(this.xtlOUMC_Click);
			// 
			// tlcUserName
			// 
			resources.ApplyResources(this.tlcUserName, "tlcUserName");
			this.tlcUserName.FieldName = "USER_NAME";
			this.tlcUserName.Name = "tlcUserName";
			this.tlcUserName.OptionsColumn.AllowEdit = false;
			this.tlcUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcUserName.OptionsColumn.ReadOnly = true;
			this.tlcUserName.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcContactName
			// 
			resources.ApplyResources(this.tlcContactName, "tlcContactName");
			this.tlcContactName.FieldName = "CONTACT_PERSON";
			this.tlcContactName.Name = "tlcContactName";
			this.tlcContactName.OptionsColumn.AllowEdit = false;
			this.tlcContactName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcContactName.OptionsColumn.ReadOnly = true;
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
			this.tlcEmail.FieldName = "EMAIL";
			this.tlcEmail.Name = "tlcEmail";
			this.tlcEmail.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcEmail.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcDisplinCode
			// 
			resources.ApplyResources(this.tlcDisplinCode, "tlcDisplinCode");
			this.tlcDisplinCode.FieldName = "DISPLN_CODE";
			this.tlcDisplinCode.Name = "tlcDisplinCode";
			this.tlcDisplinCode.OptionsColumn.AllowEdit = false;
			this.tlcDisplinCode.OptionsColumn.AllowFocus = false;
			this.tlcDisplinCode.OptionsColumn.AllowMove = false;
			this.tlcDisplinCode.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcDisplinCode.OptionsColumn.AllowSize = false;
			this.tlcDisplinCode.OptionsColumn.AllowSort = false;
			this.tlcDisplinCode.OptionsColumn.ReadOnly = true;
			this.tlcDisplinCode.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcOrigin
			// 
			resources.ApplyResources(this.tlcOrigin, "tlcOrigin");
			this.tlcOrigin.FieldName = "origin_code";
			this.tlcOrigin.Name = "tlcOrigin";
			this.tlcOrigin.OptionsColumn.AllowEdit = false;
			this.tlcOrigin.OptionsColumn.AllowFocus = false;
			this.tlcOrigin.OptionsColumn.AllowMove = false;
			this.tlcOrigin.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcOrigin.OptionsColumn.AllowSize = false;
			this.tlcOrigin.OptionsColumn.AllowSort = false;
			this.tlcOrigin.OptionsColumn.ReadOnly = true;
			this.tlcOrigin.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// frmOtherUnitContact
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.xtlOUMC);
			this.Controls.Add(this.gbxDetails);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnClear);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOtherUnitContact";
			this.ShowInTaskbar = false;
			this.Activated += new System.EventHandler(this.frmOtherUnitContact_Activated);
			this.Load += new System.EventHandler(this.frmOtherUnitContact_Load);
			this.gbxDetails.ResumeLayout(false);
			this.gbxDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlOUMC)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Steps: show a status message and a wait cursor, localize the form, attach key-press
		/// validation to the detail group box, then fill the list and select its first row. Any
		/// exception is swallowed without a message.
		/// </summary>
		private void frmOtherUnitContact_Load(object sender, System.EventArgs e)
		{
            string sQuery;
            string sFrmClearTracker = "";
			try
			{
                oTools.Msg("Loading...");
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                oTools.Localize(this, Shared.Enumerators.FormID.frmUploadEmployees);


                Shared.Tools.AddValidateKeyPressHandler(gbxDetails, ref sFrmClearTracker);

                string sLoginName = oTools.LoginName;

                // The unit code goes through CompileSQL before it is placed inside the N'...'
                // literal; the same query text is rebuilt after each add, update and delete.
                sQuery = "*,select DISPLN_CODE ,LOGIN_NAME CONTACT_PERSON,USER_NAME,DESIGNATION,add1 ADDR1,add2 ADDR2,add3 ADDR3,CITY,PHONE,MOBILE,FAX, ext_mail_id EMAIL,origin_code from user_mstr " +
                         " where DISPLN_CODE =  N'" + oTools.CompileSQL(sOtherUnitCode) + "' AND ORIGIN_CODE ='O' order by LOGIN_NAME ";

				iSuccess = FillOUMContactsList(sQuery);
                // Mode 0 selects the first node, and only after a successful fill, so an empty or
                // failed list gets no selection.
                if (iSuccess == 1) SelectFromOUMContactsList(0);	

			}
			catch
			{
			}
		}
	
		private void frmOtherUnitContact_Activated(object sender, System.EventArgs e)
		{
			if(iSuccess == -1)
			{
				this.Close();
			}
			else
			{
				// The header boxes, first filled in the constructor (Activated is not raised without a
				// window manager), are refilled on every activation. Add and Update read txtName as the remarks text.
				txtCode.Text = sOtherUnitCode;
                txtName.Text = sOtherUnitName;
			}
		}
		
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// The data set is dropped and the list unbound before the form is closed.
			oDsOUC = null;
            xtlOUMC.DataSource = null;
			this.Close();
		}

		/// <summary>
		/// A click and a focus change both end in SelectionChanged, which only repaints the list.
		/// </summary>
		private void xtlOUMC_Click(object sender, System.EventArgs e)
		{
			xtlOUMC_SelectionChanged(sender, e);
		}

		private void xtlOUMC_SelectionChanged(object sender, System.EventArgs e)
		{
			try
			{
				xtlOUMC.Refresh();
			}
			catch
			{
			}
		}
		
		private void xtlOUMC_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			xtlOUMC_Click(sender, e);
		}

		/// <summary>
		/// After this, Update stops with its "nothing selected" message until a row is picked
		/// again.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			bAddNew = false;
			xtlOUMC.Selection.Clear();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			bAddNew = true;
			
			AddNewRecord();
		}


		/// <summary>
		/// The dialog opens with an empty user id, login name and designation, and the remarks come
		/// from txtName. After it closes, the list is reloaded and the focus moves to the row whose
		/// CONTACT_PERSON equals the dialog's sLoginMName. The method returns 1 only when that
		/// reload succeeds; btnAdd_Click ignores the value.
		/// </summary>
		private int AddNewRecord()
		{
			int iReturn=-1;
			string sUserType = "O";
			string sQuery = "";
			string sLoginName = "";
			string sUserId = "";
			string sDesignation = "";
            string sRemarks = "";
			
			try
			{
                sRemarks = txtName.Text.ToString().Trim();

                Utilities.frmBasicDetails frmBD = new Utilities.frmBasicDetails(ref oTools, ref sOtherUnitCode, ref sUserType, sRemarks, sUserId, sLoginName, sDesignation);
				frmBD.ShowDialog();

				sQuery = "*,select DISPLN_CODE ,LOGIN_NAME CONTACT_PERSON,USER_NAME,DESIGNATION,add1 ADDR1,add2 ADDR2,add3 ADDR3,CITY,PHONE,MOBILE,FAX, ext_mail_id EMAIL,origin_code from user_mstr " +
                    " where DISPLN_CODE =  N'" + oTools.CompileSQL(sOtherUnitCode) + "' AND ORIGIN_CODE ='O' order by LOGIN_NAME ";


				iReturn = FillOUMContactsList(sQuery);	
				
				DevExpress.XtraTreeList.Nodes.TreeListNode fFocusedNode = xtlOUMC.FindNodeByFieldValue("CONTACT_PERSON", frmBD.sLoginMName);
				xtlOUMC.FocusedNode = fFocusedNode;
			}
			catch
			{
			}
			return iReturn;
		}

		/// <summary>
		/// Checks in turn that the list has nodes and that a row is selected, showing a message and
		/// returning -1 if not. It then takes the login name, user id and designation from the
		/// first selected node to prefill the dialog, and reloads and refocuses the list as Add
		/// does.
		/// </summary>
		private int UpdateRecord()
		{
			int iReturn=-1;
			string sUserType = "O";
			string sQuery = "";
			string sLoginName = "";
			string sUserId = "";
			string sDesignation = "";
            string sRemarks = "";

			try
			{
				if (xtlOUMC.Nodes.Count < 1)
				{
                    MessageBox.Show(oTools.GetMessage("List is empty, No entry to update.", 1100437, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return iReturn;
				}

				if (xtlOUMC.Selection.Count < 1)
				{
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3284"), 1100438, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return iReturn;
				}

                sRemarks = txtName.Text.ToString().Trim();

				// Both guards above have already returned when either count is zero, so this test
				// always passes here.
				if (xtlOUMC.Nodes.Count > 0 && xtlOUMC.Selection.Count > 0)
				{
					sLoginName		= xtlOUMC.Selection[0]["CONTACT_PERSON"].ToString();
					sUserId			= xtlOUMC.Selection[0]["USER_NAME"].ToString();
					sDesignation	= xtlOUMC.Selection[0]["DESIGNATION"].ToString();
				}
                Utilities.frmBasicDetails frmBD = new Utilities.frmBasicDetails(ref oTools, ref sOtherUnitCode, ref sUserType, sRemarks, sUserId, sLoginName, sDesignation);
				frmBD.ShowDialog();

				sQuery = "*,select DISPLN_CODE ,LOGIN_NAME CONTACT_PERSON,USER_NAME,DESIGNATION,add1 ADDR1,add2 ADDR2,add3 ADDR3,CITY,PHONE,MOBILE,FAX, ext_mail_id EMAIL,origin_code from user_mstr " +
                    " where DISPLN_CODE =  N'" + oTools.CompileSQL(sOtherUnitCode) + "' AND ORIGIN_CODE ='O' order by LOGIN_NAME ";


				iReturn = FillOUMContactsList(sQuery);	

				DevExpress.XtraTreeList.Nodes.TreeListNode fFocusedNode = xtlOUMC.FindNodeByFieldValue("CONTACT_PERSON", frmBD.sLoginMName);
				xtlOUMC.FocusedNode = fFocusedNode;
			}
			catch
			{
			}
		
			return iReturn;
		}


		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			bAddNew = true;
			UpdateRecord();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			DeleteRecord();
		}

		/// <summary>
		/// This local iSuccess hides the form field, so a delete never changes whether Activated
		/// closes the form. When no row is selected, a message is shown instead. Exceptions are
		/// written to the error log only, and the cursor is reset in every case.
		/// </summary>
		private void DeleteRecord()
		{
			int iSuccess = -1;
			string sLoginName = "";
			string sQuery;

			if(xtlOUMC.Selection[0]!= null)
			{
				try
				{
					sLoginName = xtlOUMC.Selection[0]["CONTACT_PERSON"].ToString();

					Masters.frmUsersList objUsersList = new Masters.frmUsersList(ref oTools);

					iSuccess = objUsersList.fRemoveContactUser(sLoginName);

					// The list is reloaded only when the removal returns a count above zero;
					// otherwise it keeps its current rows.
					if (iSuccess > 0)
					{
                        sQuery = "*,select DISPLN_CODE ,LOGIN_NAME CONTACT_PERSON,USER_NAME,DESIGNATION,add1 ADDR1,add2 ADDR2,add3 ADDR3,CITY,PHONE,MOBILE,FAX, ext_mail_id EMAIL,origin_code from user_mstr " +
                            " where DISPLN_CODE =  N'" + oTools.CompileSQL(sOtherUnitCode) + "' AND ORIGIN_CODE ='O' order by LOGIN_NAME ";


						iSuccess = FillOUMContactsList(sQuery);	


					}
				}
				catch(Exception ep)
				{
					try
					{
						oTools.ErrorLog(ep.ToString(), ep.Message, "", this.Name,"Masters");
					}
					catch
					{
					}
				}
			}
			else
			{
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7715"), 1100439, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			Cursor.Current = Cursors.Default;
		}
		


		#region Methods

		/// <summary>
		/// Clears the nodes first, so after a failed read the list is empty rather than stale.
		/// GetData returns -1 with error text on failure; any other result binds table 0 and
		/// returns 1.
		/// </summary>
		private int FillOUMContactsList(string vsQuery)
		{
			int iReturn = -1;
			string sErrorString = sEmptyString;

			Cursor.Current = Cursors.WaitCursor;
			oTools.Msg("Loading Data...");

			xtlOUMC.ClearNodes();

			string[] sSqlArr = new string[] {vsQuery};

			try
			{
				iReturn = oTools.GetData(oTools.Native, sSqlArr, ref oDsOUC, ref sErrorString);

				if (iReturn == -1)
				{
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7689") + System.Environment.NewLine + sErrorString, 1100440, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					// A primary key on CONTACT_PERSON needs unique login names. If two rows share
					// one, setting the key throws, the catch shows the load error, and the method
					// returns -1.
					oDsOUC.Tables[0].PrimaryKey = new System.Data.DataColumn[] {oDsOUC.Tables[0].Columns["CONTACT_PERSON"] };
				
					xtlOUMC.DataSource = oDsOUC.Tables[0].DefaultView;
	                xtlOUMC.KeyFieldName = "CONTACT_PERSOn";

					iReturn = 1;
				}
			}
			catch (Exception ep)
			{
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7689") + System.Environment.NewLine + ep.Message, 1100441, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				try
				{
					oTools.ErrorLog(ep.ToString(), ep.Message, "FillOUMContactsList", this.Name,"Masters");
				}
				catch
				{
				}
				iReturn = -1;
			}

			Cursor.Current = Cursors.Default;
			oTools.Msg();
			return iReturn;
		}


		/// <summary>
		/// Returns -1 when the list is empty, and with mode 1 also when nothing is selected. Any
		/// current selection is cleared, then mode 0 selects the first node and mode 2 the last.
		/// Example: mode 2 on three rows leaves only the third row selected.
		/// </summary>
		int SelectFromOUMContactsList(int viSelectMode)
		{
			try
			{
				if(xtlOUMC.Nodes.FirstNode == null) return -1;
				if(viSelectMode == 1 && xtlOUMC.Selection[0] == null) return -1;

				if(xtlOUMC.Selection[0] != null)
				{
					xtlOUMC.Selection.Clear();
				}

				if (viSelectMode == 0)
				{
					xtlOUMC.Nodes.FirstNode.Selected = true;
				}

				else if (viSelectMode == 2)
				{
					xtlOUMC.Nodes.LastNode.Selected = true;
				}

				return 1;
			}
			catch (Exception ep)
			{
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7690") + System.Environment.NewLine + ep.Message, 1100442, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				try
				{
					oTools.ErrorLog(ep.ToString(), ep.Message, "SelectFromOUMContactsList", this.Name,"Masters");
				}
				catch
				{
				}
				return -1;
			}
		}


		/// <summary>
		/// Focuses the box, and with mode 1 also selects all of its text. Returns -1 for a null box
		/// or if an exception is thrown, and 1 otherwise.
		/// </summary>
		int SelectAndFocusTextBox(ref System.Windows.Forms.TextBox roTextBox, int viSelectMode)
		{
			if (roTextBox == null) return -1;

			try
			{
				roTextBox.Focus();
				if(viSelectMode == 1) roTextBox.Select(0, roTextBox.Text.Length);

				return 1;
			}
			catch
			{
				return -1;
			}
		}
		
		#endregion


		/// <summary>
		/// Hands this form and the executing assembly's name to CGuiApi.CustomiseUI. The returned
		/// code and sMessage are not acted on, and exceptions are ignored.
		/// </summary>
		private void Localise()
		{
			Shared.CGuiApi oTGUI = new Shared.CGuiApi();
			System.Windows.Forms.Form oTForm = null;
			string sMessage = string.Empty;

			try
			{
				oTForm = this;

				if (oTGUI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oTForm, ref sMessage) == 1)
				{
				}
			}
			catch
			{
			}
		}
	}

}
