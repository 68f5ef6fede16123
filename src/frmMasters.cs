/*
 * Hosts a master-data browser. A grouped grid on the left lists master entries read from
 * MasterClass.CreateNavData, and the panel on the right shows either a section picture or the
 * editing form for the chosen entry. Load fills and positions the grid with its focus handler
 * detached, then re-attaches it. After that, every click or focus change runs ShowMastersDetails,
 * which sends group rows to ShowImage and data rows to ShowMasters. ShowMasters checks view rights
 * on the row's ID, then maps that ID to a MastersDetails value whose case builds or reuses a list
 * form and docks it into panel1. The PictureBox and the docked forms share panel1, so moving one
 * or the other to the front is how the view switches between them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Shared;
using Document;
using LevelManager;
using MstDBase;
using WSecurity;
using CertificationBreakdownStructure;
using TransmittalTemplate;
using Activity;
using CustomProperties;
using PartMaster;
using Search;
using DevExpress.XtraGrid.Views.Grid;
using WorkBreakdown;
using WrenchBlog;
using DevExpress.XtraNavBar;
namespace Masters
{
    public partial class frmMasters : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tools object handed in by the caller. It supplies the login name, application name and
        /// path, the blog flag and the error log, and it is passed by ref to every list form built
        /// here.
        /// </summary>
        Shared.Tools oTools;
        /// <summary>
        /// Each of these fields caches one embedded list form. Selecting the same entry again shows
        /// the instance already built, with whatever state it kept, instead of making a new one. A
        /// field is replaced only when it is still null or its form has been disposed.
        /// </summary>
        frmVendorListNew ofVendorListView;
        frmCustomerListNew ofCustomerListView;
        frmOtherUnitMasterList ofOtherUnitList;
        frmBoardMasterList ofBoardMasterList;
        frmApprovalReqCodesMasterList ofApprovalReqCodeList;
        frmApprovalStatusCodeList ofApprovalStatusCodeList;
        frmInternalStatusCodeList ofInternalStatusCodeList;
        frmRevisionSeriesList ofRevisionSeriesList;
        frmSheetSizeList ofSheetSize;
        frmLifeCycleStatusMasterList ofLifeCycleMasterList;
        frmAssociationPurposeList ofAssociationPurposeList;
        frmSubmittalDocTypeList ofSubmittaDocTypeList;
        /// <summary>
        /// The cases that use the class, characteristic, genealogy and characteristic-security
        /// fields below also set ShowInTaskbar to false on their forms, which most other cases
        /// leave alone.
        /// </summary>
        frmCustomClassMaster ofClassMasterList;
        frmCauseCodeList ofCauseCode;
        frmWBSMasterMain ofWBSMasterList;
        frmDisciplineMasterList ofDisciplineMasterList;
        frmTypeofActionList ofTypeofActionList;
        frmPrintPurposeList ofPrintPurposeList;
        frmUOMMasterList ofUOMMasterList;
        frmCommentMasterList ofCommentMasterList;
        frmProjectPositionMasterList ofProjectPositionMasterList;
        frmCustomCharMaster ofmCharMaster;
        frmClassCharLinkList ofLinkClassChar;
        frmCustomObjectClassLink ofObjectClassLink;

        frmObjectGenelogy oObjectGen;
        frmCustomCharSecurity ofObjCharSecurity;
        frmCustomCharSecurity ofObjCharSecurity1;
        frmCustomCharLOVSecurity ofObjCharLOVSecurity;
        frmChecklistMasterList ofChecklistMstr;
        frmLinkFileTypes ofrmLinkTypes;
        frmCheckItemsList ofCheckListItem;
        frmProjectTypeList ofProjectType;
        frmActionPointList ofActionPoint;
        NumberGenerator.frmBlockMaster ofBlockMaster;
        /// <summary>
        /// The two template fields hold different types. This one comes from NumberGenerator and is
        /// used by TEMPLATEMASTERS, which also calls FillTemplates on it. The unqualified
        /// frmTemplateMaster in ofrmTemplateMasterList is used by TMPLTMASTER.
        /// </summary>
        NumberGenerator.frmTemplateMaster ofTemplateMaster;
        Masters.frmTransmittalTypeList ofTransmittalType;
        frmDistributionList ofDistributionList;
        frmSystemMasterList ofrmSystem;
        frmChangeReqNarrList ofrmchngeReq;
        frmReasonForChangeList ofrmreasonforchange;
        frmTaskGenealogy ofrmTaskGen;
        frmTransmittalTemplate ofrmTrnTmpl;
        frmActivityList ofrmActivityList;
        Timesheet.frmApproverSetting ofrmApproverSettings;
        frmCustomReportTemplateMasterList ofCustTemp;
        frmConfigurableReportTemplatesMasterList ofConfigureTemp;
        frmBOMUSageMasterList ofrmBOMUsageList;
        frmBOMGroupMasterList ofrmBOMGroupList;
        frmPartTypeMaster ofrmPartTypeMaster;
        frmPartTypeMasterList ofrmPartTypeMasterList;
        Search.frmSearchConfiguration ofrmSearchConfiguration;
        frmShapeMaster ofrmShapeMaster;
        frmShapeMasterList ofrmShapeMasterList;
        frmConversionTypeMaster ofrmConversionTypeMaster;
        frmSubItemMaster ofrmSubItemMaster;
        frmSourceMasterList ofrmSourceMasterList;
        frmCRCategoryMaster ofrmCrCatMaster;
        frmTemplateMaster ofrmTemplateMasterList;
        frmDependencies ofrmDependencies;
        frmClassCharDependenciesMasterList ofrmClassCharDependenciesMasterList;

        frmMeetingTypeMstr ofrmMeetTypeMstr;
        frmBlogDiscussionGroupList ofBG;
        frmBlogRatingCriteriaList ofBRC;
        frmBlogRatigCriteriaGroupList ofBRG;
        /// <summary>
        /// Security checker built on the first ShowMasters call and then reused for every later
        /// rights check while this form lives.
        /// </summary>
        CSecurity oNewSecurity;
        frmCalendarMasterList ofCalendarList;
        frmTransMailTmpl ofTransMailTmpl;
        frmPlantList ofPlantList;
        frmAttributeMaster ofAttrMaster;

		/// <summary>
		/// Lets the caller store and read back a position in iOriginalPosition. The grid code in
		/// this class positions itself from iPos, not from this value.
		/// </summary>
		public int OriginalPosition
		{
			get{return iOriginalPosition;}
			set{iOriginalPosition = value;}
		}

		/// <summary>
		/// Section picture numbers. CM is 1 and each later member is one more, so Ideation is 14.
		/// ShowImage turns the member's number into the file name IMAGE-&lt;n&gt;.jpg, so inserting
		/// or reordering members changes which picture file each section loads.
		/// </summary>
		internal enum Image 
		{
			CM =1,
			CHKList,
			CustomChar,
			Doc,
			NumGen,
			Others,
			PartsAndSystems,
			Resource,
			Scheduling,
			CRMS,
			Project,
			Product_Structure,
			Part,
			Ideation
		}


		/// <summary>
		/// Row handle from the level constructors, otherwise 0. Load expands and focuses this
		/// handle, and VisibleChanged selects it.
		/// </summary>
		int iPos = 0;
		/// <summary>
		/// Negation of iPos, set in Load and passed to SelectRow. For iPos 3 it is -3, and for the
		/// default 0 it is also 0.
		/// </summary>
		int iVal = 0;
        /// <summary>
        /// Result of the latest view-rights check in ShowMasters. It is reset to false before each
        /// check, so a check that throws leaves it false.
        /// </summary>
        bool bRight = false;
        int iOriginalPosition = 0;

		/// <summary>
		/// Builds the controls only. oTools stays null, although Load, ShowImage, the security
		/// check and every list form read it.
		/// </summary>
		public frmMasters()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the caller's tools object. iPos stays 0, so Load expands and focuses row handle 0.
		/// </summary>
		public frmMasters(ref Shared.Tools roTools)
		{
			InitializeComponent();
			oTools = roTools;
		}

		/// <summary>
		/// Sets the starting row handle but leaves oTools null, as the parameterless constructor
		/// does.
		/// </summary>
		public frmMasters(int iLevel)
		{
			InitializeComponent();
			iPos = iLevel;
		}
		
		/// <summary>
		/// Takes both the tools object and the row handle that Load expands and focuses, and whose
		/// negation Load selects.
		/// </summary>
		public frmMasters(ref Shared.Tools roTools, int iLevel)
		{
			InitializeComponent();
			oTools = roTools;
			iPos = iLevel;
		}

		/// <summary>
		/// Close raises FormClosing, where the checklist form, if one was built, caches its layout.
		/// </summary>
		private void BtnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Fills and positions the grid, shows the section picture, applies UI customisation and
		/// starts workflow inside one try. Any failure is shown in a message box and logged, and
		/// the form still opens.
		/// </summary>
		private void frmMasters_Load(object sender, System.EventArgs e)
		{
			string s = string.Empty; ;

            try
            {
                // Detached so that binding the data and moving focus below do not run
                // ShowMastersDetails, with its rights check and form building, while the grid is
                // still being set up.
                this.gridView1.FocusedRowChanged -= gridView1_FocusedRowChanged;
				string sProdId ="";
				// Binding the data source is the first step because every later step reads rows
				// from it. The designer sorts the rows by Section, then Name, with one group
				// level. Later code reads the ID, Name and Section columns by name, so the table
				// must contain them.
				this.gridControl1.DataSource = MasterClass.CreateNavData( ref oTools);

				// iPos serves as a row handle here: that row is expanded and given focus. Because
				// the focus handler is detached, moving focus here opens no master form.
				this.gridView1.SetRowExpanded(iPos, true);
				this.gridView1.FocusedRowHandle = iPos;
				// The selected handle is the negation of iPos, so iPos 2 selects handle -2. In the
				// XtraGrid, negative handles refer to group rows and handles from 0 up refer to
				// data rows. With iPos 0 both values are 0.
				iVal =-iPos;
				this.gridView1.SelectRow(iVal);

				// ShowImage reads the Section of the first selected row, so it has to come after
				// the selection above. It decides whether the picture starts in front of panel1's
				// content.
				ShowImage();
                // Customisation runs after the data is bound. Its own failures are swallowed
                // inside Localise and never reach the catch below.
                Localise();

				// Integrate workflow
				Shared.CWEIManager oWEIManager = null;
				object oMasters = null;
				// The workflow manager gets the same tools object. Initialise below receives the
				// module file name and this form's Name.
				oWEIManager = new Shared.CWEIManager(ref oTools);

				oMasters = this ;
				string sWEIErr = string.Empty;
				// A ref argument needs a variable of type object, which is why the form is passed
				// through oMasters rather than as this. The result is ignored, and the outer catch
				// reports and logs any exception, so the form loads whether or not workflow starts.
				if(oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oMasters, ref sWEIErr) != 1)
				{}

			}
			catch(Exception exc)
			{
				// The raw exception message is shown first. Logging comes second and is wrapped in
				// its own try, so a failing logger cannot throw out of the Load handler.
				MessageBox.Show(exc.Message);
				try
				{
					oTools.ErrorLog(exc.ToString(),exc.Message,"frmMasters_Load",this.Name,"Masters");
				}catch{}
			}
			finally
			{
                // Runs even after an exception, so the grid always reacts to focus changes once
                // Load ends. The designer attached this same handler, which is why Load removes it
                // first rather than leaving two copies attached.
                this.gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;
			}
			
		}

		/// <summary>
		/// Opens the master for the selected data row. It reads the row's ID and Name, checks view
		/// rights on that ID, and only if rights are granted dispatches on the ID and hides the
		/// picture. Errors are shown and logged, and finally resets the wait cursor on every path,
		/// including the early return on denial.
		/// </summary>
		private void ShowMasters()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				MasterClass oMasterClass = new MasterClass();
				// The first selected row supplies the ID, so an empty selection makes index 0
				// throw, which the catch reports. The (int) is an unboxing cast, so the ID column
				// must hold Int32 values; a long or decimal column would throw
				// InvalidCastException.
				int iMasterId=(int)this.gridView1.GetDataRow(this.gridView1.GetSelectedRows()[0])["ID"];
				// The caption comes from the Name of the same row. A DBNull Name converts to an
				// empty string, which gives the caption "Masters - ".
				this.Text = "Masters - " + this.gridView1.GetDataRow(this.gridView1.GetSelectedRows()[0])["Name"]?.ToString();

				string sHeadId = string.Empty ;
				string sErrorStr = string.Empty ; 
				WSecurity.Tools oTool = new WSecurity.Tools(ref oTools);
                //check for MST-VIEW Security
                bRight = false;
                // Built on first use and kept in a field, so repeated selections reuse one
                // security object.
                if (oNewSecurity == null) oNewSecurity = new CSecurity(ref oTools);
				
                // Rights are checked on the MASTER_NODE object keyed by the row's ID, for the
                // logged-in user and GRANT_VIEW access. Any text the check returns for the user
                // comes back in sErrorStr.
                bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.MASTER_NODE, iMasterId, oTools.LoginName, CSecurity.SecurityAccess.GRANT_VIEW, ref sErrorStr);
                    if(!bRight)
                    {
                        // On denial the picture is put in front of any master already docked in
                        // panel1, so the previous master is covered. The message box appears only
                        // when the check returned text, so a silent denial just shows the picture.
                        PBimages.BringToFront();
						if(sErrorStr.Length > 0 )
							MessageBox.Show(sErrorStr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

				// The row's ID doubles as a MastersDetails value. The int is cast to the enum with
				// no range check, so an ID that matches no case opens no form, and the picture is
				// still sent back on the next line.
				ShowMasters((Shared.Enumerators.MastersDetails)((int)iMasterId));
				PBimages.SendToBack();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message); 
				try
				{
					oTools.ErrorLog(exc.ToString(),exc.Message,"ShowMasters",this.Name,"Masters");
				}catch{}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Maps a master kind to its list form. Most cases follow one pattern: create the form on
		/// first use or after it was disposed, make it a borderless child of panel1 that fills the
		/// panel, then call Show, BringToFront and Focus. Earlier forms stay in panel1 behind the
		/// new one, so BringToFront decides which form the user sees. A value with no case does
		/// nothing.
		/// </summary>
		private void ShowMasters(Shared.Enumerators.MastersDetails eMasters)
		{
			switch (eMasters)
			{
				#region GET BLOG MASTERS

				// These three kinds are shown only when the tools object's IntegrateBlog is 1.
				// Otherwise nothing new is docked, though the caller still sends the picture to
				// the back.
				case Shared.Enumerators.MastersDetails.BLOGMASTERS: case Shared.Enumerators.MastersDetails.BLOGCULTURE: case Shared.Enumerators.MastersDetails.MECHDESIGN:
					{
						if (oTools.IntegrateBlog == 1)
						{
							ShowBlogMasters(eMasters);
						}
						break;
					}
					#endregion


				case Shared.Enumerators.MastersDetails.CUSTOMERMASTER:
					#region CUSTOMER MASTER
				{

					// The disposed check covers a cached form that has been closed. A disposed
					// form cannot be shown again, so a new one replaces it in the field.
					if(ofCustomerListView == null) ofCustomerListView = new frmCustomerListNew("Explorer",ref oTools); 
					if(ofCustomerListView.IsDisposed) ofCustomerListView = new frmCustomerListNew("Explorer",ref oTools);
					// TopLevel has to be false before Parent is set, because WinForms refuses to
					// add a top-level form as a child control. These two lines must stay in this
					// order.
					ofCustomerListView.TopLevel = false;
					ofCustomerListView.FormBorderStyle= FormBorderStyle.None ;
					ofCustomerListView.Parent = panel1;
					ofCustomerListView.Dock = DockStyle.Fill; 
					// BringToFront after Show lifts this form above the picture and above any
					// other master still docked in panel1. Focus then gives it the keyboard.
					ofCustomerListView.Show();
					ofCustomerListView.BringToFront() ;
					ofCustomerListView.Focus();
					break;
				}
					#endregion

				case Shared.Enumerators.MastersDetails.VENDORMASTER:	
					#region VENDOR MASTER
				{
					// Vendor and customer lists take a leading "Explorer" argument, as many list
					// forms here do. Others are built from the tools object alone, so a new case
					// must match the constructor of the form it uses.
					if(ofVendorListView == null) ofVendorListView = new frmVendorListNew("Explorer",ref oTools);
					if(ofVendorListView.IsDisposed) ofVendorListView = new frmVendorListNew("Explorer",ref oTools);
					ofVendorListView.TopLevel = false;
					ofVendorListView.FormBorderStyle= FormBorderStyle.None ;
					ofVendorListView.Parent = panel1;
					ofVendorListView.Dock = DockStyle.Fill; 
					ofVendorListView.Show();
					ofVendorListView.BringToFront() ;
					ofVendorListView.Focus();
					break;
				}
				#endregion

				case Shared.Enumerators.MastersDetails.CONFIGURABLEREPORTMASTERS:
					#region CONFIGURABLE MASTER
				{
					// The configurable and custom report template lists are cached like the rest.
					// While this form lives, each keeps its state between visits.
					if(ofConfigureTemp == null) ofConfigureTemp = new frmConfigurableReportTemplatesMasterList("Explorer",ref oTools);
					if(ofConfigureTemp.IsDisposed) ofConfigureTemp = new frmConfigurableReportTemplatesMasterList("Explorer",ref oTools);
					ofConfigureTemp.TopLevel = false;
					ofConfigureTemp.FormBorderStyle= FormBorderStyle.None ;
					ofConfigureTemp.Parent = panel1;
					ofConfigureTemp.Dock = DockStyle.Fill; 
					ofConfigureTemp.Show();
					ofConfigureTemp.BringToFront() ;
					ofConfigureTemp.Focus();
					break;
				}
					#endregion
				
				case Shared.Enumerators.MastersDetails.CUSTOMREPORTMASTERS:
					#region CUSTOM REPORTS MASTER
				{
					if(ofCustTemp == null) ofCustTemp = new frmCustomReportTemplateMasterList("Explorer",ref oTools);
					if(ofCustTemp.IsDisposed) ofCustTemp = new frmCustomReportTemplateMasterList("Explorer",ref oTools);
					ofCustTemp.TopLevel = false;
					ofCustTemp.FormBorderStyle= FormBorderStyle.None ;
					ofCustTemp.Parent = panel1;
					ofCustTemp.Dock = DockStyle.Fill; 
					ofCustTemp.Show();
					ofCustTemp.BringToFront() ;
					ofCustTemp.Focus();
					break;
				}
					#endregion

				case Shared.Enumerators.MastersDetails.OTHERUNIT:
					#region OTHERUNIT REGION
				{
					// When a disposed form is replaced, the old reference is dropped. The new
					// instance starts fresh, so nothing held by the old one carries over.
					if(ofOtherUnitList == null) ofOtherUnitList = new frmOtherUnitMasterList("Explorer",ref oTools);
					if(ofOtherUnitList.IsDisposed) ofOtherUnitList = new frmOtherUnitMasterList("Explorer",ref oTools);
					ofOtherUnitList.TopLevel = false;
					ofOtherUnitList.FormBorderStyle= FormBorderStyle.None ;
					ofOtherUnitList.Parent = panel1;
					ofOtherUnitList.Dock = DockStyle.Fill; 
					ofOtherUnitList.Show();
					ofOtherUnitList.BringToFront() ;
					ofOtherUnitList.Focus();
					break;
				}
					#endregion

				case Shared.Enumerators.MastersDetails.BOARDMASTER:
					#region BOARDMASTER REGION
				{
					if(ofBoardMasterList == null) ofBoardMasterList = new frmBoardMasterList("Explorer",ref oTools);
					if(ofBoardMasterList.IsDisposed) ofBoardMasterList = new frmBoardMasterList("Explorer",ref oTools);
					ofBoardMasterList.TopLevel = false;
					ofBoardMasterList.FormBorderStyle= FormBorderStyle.None ;
					ofBoardMasterList.Parent = panel1;
					ofBoardMasterList.Dock = DockStyle.Fill; 
					ofBoardMasterList.Show();
					ofBoardMasterList.BringToFront() ;
					ofBoardMasterList.Focus();
					break;
				}
					#endregion

				case Shared.Enumerators.MastersDetails.APPROVALREQCODEMASTER:
					#region APPROVAL REQ CODE
				{
					if(ofApprovalReqCodeList == null) ofApprovalReqCodeList = new frmApprovalReqCodesMasterList("Explorer",ref oTools);
					if(ofApprovalReqCodeList.IsDisposed) ofApprovalReqCodeList = new frmApprovalReqCodesMasterList("Explorer",ref oTools);
					ofApprovalReqCodeList.TopLevel = false;
					ofApprovalReqCodeList.FormBorderStyle= FormBorderStyle.None ;
					ofApprovalReqCodeList.Parent = panel1;
					ofApprovalReqCodeList.Dock = DockStyle.Fill; 
					ofApprovalReqCodeList.Show();
					ofApprovalReqCodeList.BringToFront() ;
					ofApprovalReqCodeList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.APPROVALSTATUSCODEMASTER:
					#region APPROVAL STATUS CODE
				{
					if(ofApprovalStatusCodeList == null) ofApprovalStatusCodeList = new frmApprovalStatusCodeList("Explorer",ref oTools);
					if(ofApprovalStatusCodeList.IsDisposed) ofApprovalStatusCodeList = new frmApprovalStatusCodeList("Explorer",ref oTools);
					ofApprovalStatusCodeList.TopLevel = false;
					ofApprovalStatusCodeList.FormBorderStyle= FormBorderStyle.None ;
					ofApprovalStatusCodeList.Parent = panel1;
					ofApprovalStatusCodeList.Dock = DockStyle.Fill; 
					ofApprovalStatusCodeList.Show();
					ofApprovalStatusCodeList.BringToFront() ;
					ofApprovalStatusCodeList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.INTERNALSTATUSCODEMASTER:
					#region INTERNALSTATUSCODEMASTER
				{
					if(ofInternalStatusCodeList == null) ofInternalStatusCodeList = new frmInternalStatusCodeList("Explorer",ref oTools);
					if(ofInternalStatusCodeList.IsDisposed) ofInternalStatusCodeList = new frmInternalStatusCodeList("Explorer",ref oTools);
					ofInternalStatusCodeList.TopLevel = false;
					ofInternalStatusCodeList.FormBorderStyle= FormBorderStyle.None ;
					ofInternalStatusCodeList.Parent = panel1;
					ofInternalStatusCodeList.Dock = DockStyle.Fill; 
					ofInternalStatusCodeList.Show();
					ofInternalStatusCodeList.BringToFront() ;
					ofInternalStatusCodeList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.REVISIONSERIESMASTER:
					#region REVISIONSERIESMASTER
				{
					if(ofRevisionSeriesList == null) ofRevisionSeriesList = new frmRevisionSeriesList("Explorer",ref oTools);
					if(ofRevisionSeriesList.IsDisposed) ofRevisionSeriesList = new frmRevisionSeriesList("Explorer",ref oTools);
					ofRevisionSeriesList.TopLevel = false;
					ofRevisionSeriesList.FormBorderStyle= FormBorderStyle.None ;
					ofRevisionSeriesList.Parent = panel1;
					ofRevisionSeriesList.Dock = DockStyle.Fill; 
					ofRevisionSeriesList.Show();
					ofRevisionSeriesList.BringToFront() ;
					ofRevisionSeriesList.Focus();
					break;
				}
					#endregion

				case Shared.Enumerators.MastersDetails.SUBMITTALDOCTYPE:
					#region SUMMITTALDOCTYPE
				{
					// This submittal document type list is built from the tools object alone, with
					// no "Explorer" argument.
					if(ofSubmittaDocTypeList == null) ofSubmittaDocTypeList = new  frmSubmittalDocTypeList(ref oTools);
					if(ofSubmittaDocTypeList.IsDisposed) ofSubmittaDocTypeList = new  frmSubmittalDocTypeList(ref oTools);
					ofSubmittaDocTypeList.TopLevel = false;
					ofSubmittaDocTypeList.FormBorderStyle= FormBorderStyle.None ;
					ofSubmittaDocTypeList.Parent = panel1;
					ofSubmittaDocTypeList.Dock = DockStyle.Fill; 
					ofSubmittaDocTypeList.Show();
					ofSubmittaDocTypeList.BringToFront() ;
					ofSubmittaDocTypeList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.SHEETSIZEMASTER:
					#region SHEETSIZEMASTER
				{
					if(ofSheetSize == null) ofSheetSize = new frmSheetSizeList("Explorer",ref oTools);
					if(ofSheetSize.IsDisposed) ofSheetSize = new frmSheetSizeList("Explorer",ref oTools);
					ofSheetSize.TopLevel = false;
					ofSheetSize.FormBorderStyle= FormBorderStyle.None ;
					ofSheetSize.Parent = panel1;
					ofSheetSize.Dock = DockStyle.Fill; 
					ofSheetSize.Show();
					ofSheetSize.BringToFront() ;
					ofSheetSize.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.LIFECYCLESTATUSMASTER:
					#region LIFECYCLESTATUSMASTER
				{
					if(ofLifeCycleMasterList == null) ofLifeCycleMasterList = new frmLifeCycleStatusMasterList("Explorer",ref oTools);
					if(ofLifeCycleMasterList.IsDisposed) ofLifeCycleMasterList = new frmLifeCycleStatusMasterList("Explorer",ref oTools);
					ofLifeCycleMasterList.TopLevel = false;
					ofLifeCycleMasterList.FormBorderStyle= FormBorderStyle.None ;
					ofLifeCycleMasterList.Parent = panel1;
					ofLifeCycleMasterList.Dock = DockStyle.Fill; 
					ofLifeCycleMasterList.Show();
					ofLifeCycleMasterList.BringToFront() ;
					ofLifeCycleMasterList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.ASSOCIATIONPURPOSEMASTER:
					#region ASSOCIATIONPURPOSEMASTER
				{
					if(ofAssociationPurposeList == null) ofAssociationPurposeList = new frmAssociationPurposeList("Explorer",ref oTools);
					if(ofAssociationPurposeList.IsDisposed) ofAssociationPurposeList = new frmAssociationPurposeList("Explorer",ref oTools);
					ofAssociationPurposeList.TopLevel = false;
					ofAssociationPurposeList.FormBorderStyle= FormBorderStyle.None ;
					ofAssociationPurposeList.Parent = panel1;
					ofAssociationPurposeList.Dock = DockStyle.Fill; 
					ofAssociationPurposeList.Show();
					ofAssociationPurposeList.BringToFront() ;
					ofAssociationPurposeList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.TASKDRIVERTYPES:
					#region TASKDRIVERMASTER
				{
					// TASKDRIVERTYPES opens frmWBSMasterMain. The enum value, the field name and
					// the form name all differ, so searching for one of them will not find the
					// others.
					if(ofWBSMasterList == null) ofWBSMasterList = new frmWBSMasterMain(ref oTools);
					if(ofWBSMasterList.IsDisposed) ofWBSMasterList = new frmWBSMasterMain(ref oTools);
					ofWBSMasterList.TopLevel = false;
					ofWBSMasterList.FormBorderStyle= FormBorderStyle.None ;
					ofWBSMasterList.Parent = panel1;
					ofWBSMasterList.Dock = DockStyle.Fill; 
					ofWBSMasterList.Show();
					ofWBSMasterList.BringToFront() ;
					ofWBSMasterList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.ITEMCLASSMASTERLIST:
					#region ITEMCLASSMASTERLIST
				{
					// From here through OBJECTCHARSECURITY, each case hides its form from the
					// taskbar before calling Show.
					if(ofClassMasterList == null) ofClassMasterList = new frmCustomClassMaster("Explorer",ref oTools);
					if(ofClassMasterList.IsDisposed) ofClassMasterList = new frmCustomClassMaster("Explorer",ref oTools);
					ofClassMasterList.TopLevel = false;
					ofClassMasterList.FormBorderStyle= FormBorderStyle.None ;
					ofClassMasterList.Parent = panel1;
					ofClassMasterList.Dock = DockStyle.Fill; 
					ofClassMasterList.ShowInTaskbar = false;
					ofClassMasterList.Show();
					ofClassMasterList.BringToFront() ;
					ofClassMasterList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.CHARACTECRITICSMASTER:
					#region CHARACTECRITICSMASTER
				{
					if(ofmCharMaster == null) ofmCharMaster = new frmCustomCharMaster("Explorer",ref oTools);
					if(ofmCharMaster.IsDisposed) ofmCharMaster = new frmCustomCharMaster("Explorer",ref oTools);
					ofmCharMaster.TopLevel = false;
					ofmCharMaster.FormBorderStyle= FormBorderStyle.None ;
					ofmCharMaster.Parent = panel1;
					ofmCharMaster.Dock = DockStyle.Fill; 
					ofmCharMaster.ShowInTaskbar = false;
					ofmCharMaster.Show();
					ofmCharMaster.BringToFront() ;
					ofmCharMaster.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.CLASSCHARACTECRITICSLINK:
					#region CLASSCHARACTECRITICSLINK
				{
					if(ofLinkClassChar == null) ofLinkClassChar = new frmClassCharLinkList(ref oTools);
					if(ofLinkClassChar.IsDisposed) ofLinkClassChar = new frmClassCharLinkList(ref oTools);
					ofLinkClassChar.TopLevel = false;
					ofLinkClassChar.FormBorderStyle= FormBorderStyle.None ;
					ofLinkClassChar.Parent = panel1;
					ofLinkClassChar.Dock = DockStyle.Fill; 
					ofLinkClassChar.Show();
					// This case sets ShowInTaskbar after Show, whereas its neighbours set it
					// before.
					ofLinkClassChar.ShowInTaskbar = false;
					ofLinkClassChar.BringToFront() ;
					ofLinkClassChar.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.OBJECTGENEALOGY:
					#region OBJECTGENEALOGY
				{
					if(oObjectGen == null) oObjectGen = new frmObjectGenelogy("Explorer",ref oTools);
					if(oObjectGen.IsDisposed) oObjectGen = new frmObjectGenelogy("Explorer",ref oTools);
					oObjectGen.TopLevel = false;
					oObjectGen.FormBorderStyle= FormBorderStyle.None ;
					oObjectGen.Parent = panel1;
					oObjectGen.Dock = DockStyle.Fill; 
					oObjectGen.ShowInTaskbar = false;
					oObjectGen.Show();
					oObjectGen.BringToFront() ;
					oObjectGen.Focus();
					break;
				}
					#endregion

				case Shared.Enumerators.MastersDetails.CHARACTERISTICSDEPENDENCY:
					#region CHARACTERISTICSDEPENDENCY
				{
					// The class-characteristic dependency list is built from the tools object
					// alone and hidden from the taskbar, like the other class and characteristic
					// forms.
					if (ofrmClassCharDependenciesMasterList == null) ofrmClassCharDependenciesMasterList = new frmClassCharDependenciesMasterList(ref oTools);
					if (ofrmClassCharDependenciesMasterList.IsDisposed) ofrmClassCharDependenciesMasterList = new frmClassCharDependenciesMasterList(ref oTools);
					ofrmClassCharDependenciesMasterList.TopLevel = false;
					ofrmClassCharDependenciesMasterList.FormBorderStyle = FormBorderStyle.None;
					ofrmClassCharDependenciesMasterList.Parent = panel1;
					ofrmClassCharDependenciesMasterList.Dock = DockStyle.Fill;
					ofrmClassCharDependenciesMasterList.ShowInTaskbar = false;
					ofrmClassCharDependenciesMasterList.Show();
					ofrmClassCharDependenciesMasterList.BringToFront();
					ofrmClassCharDependenciesMasterList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.OBJECTCHARSECURITY:
					#region OBJECTCHARSECURITY
				{
					if(ofObjCharSecurity1 == null) ofObjCharSecurity1 = new frmCustomCharSecurity(ref oTools);
					if(ofObjCharSecurity1.IsDisposed) ofObjCharSecurity1 = new frmCustomCharSecurity(ref oTools);
					ofObjCharSecurity1.TopLevel = false;
					ofObjCharSecurity1.FormBorderStyle= FormBorderStyle.None ;
					ofObjCharSecurity1.Parent = panel1;
					ofObjCharSecurity1.Dock = DockStyle.Fill; 
					ofObjCharSecurity1.ShowInTaskbar = false;
					ofObjCharSecurity1.Show();
					ofObjCharSecurity1.BringToFront() ;
					ofObjCharSecurity1.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.CAUSECODEDESCRIPTION:
					#region CAUSECODEDESCRIPTION
				{
					if(ofCauseCode == null) ofCauseCode = new frmCauseCodeList("Explorer",ref oTools);
					if(ofCauseCode.IsDisposed) ofCauseCode = new frmCauseCodeList("Explorer",ref oTools);
					ofCauseCode.TopLevel = false;
					ofCauseCode.FormBorderStyle= FormBorderStyle.None ;
					ofCauseCode.Parent = panel1;
					ofCauseCode.Dock = DockStyle.Fill; 
					ofCauseCode.Show();
					ofCauseCode.BringToFront() ;
					ofCauseCode.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.DISCIPLINEMASTER:
					#region DISCIPLINEMASTER
				{
					if(ofDisciplineMasterList == null) ofDisciplineMasterList = new frmDisciplineMasterList("Explorer",ref oTools);
					if(ofDisciplineMasterList.IsDisposed) ofDisciplineMasterList = new frmDisciplineMasterList("Explorer",ref oTools);
					ofDisciplineMasterList.TopLevel = false;
					ofDisciplineMasterList.FormBorderStyle= FormBorderStyle.None ;
					ofDisciplineMasterList.Parent = panel1;
					ofDisciplineMasterList.Dock = DockStyle.Fill; 
					ofDisciplineMasterList.Show();
					ofDisciplineMasterList.BringToFront() ;
					ofDisciplineMasterList.Focus();
					break;
				}
					#endregion

				case Shared.Enumerators.MastersDetails.MEETINGTYPE:
					#region Meeting Type Reason
				{
						if(ofrmMeetTypeMstr == null) ofrmMeetTypeMstr = new frmMeetingTypeMstr(ref oTools);
					if(ofrmMeetTypeMstr.IsDisposed) ofrmMeetTypeMstr = new frmMeetingTypeMstr(ref oTools);
					ofrmMeetTypeMstr.TopLevel = false;
						ofrmMeetTypeMstr.FormBorderStyle = FormBorderStyle.None;
						ofrmMeetTypeMstr.Parent = panel1;
						ofrmMeetTypeMstr.Dock = DockStyle.Fill;
						ofrmMeetTypeMstr.Show();
						ofrmMeetTypeMstr.BringToFront();
						ofrmMeetTypeMstr.Focus();
						break ;
				}
						#endregion
						
				case Shared.Enumerators.MastersDetails.TYPEOFACTION:
					#region TYPEOFACTION
				{
					if(ofTypeofActionList == null) ofTypeofActionList = new frmTypeofActionList("Explorer",ref oTools);
					if(ofTypeofActionList.IsDisposed) ofTypeofActionList = new frmTypeofActionList("Explorer",ref oTools);
					ofTypeofActionList.TopLevel = false;
					ofTypeofActionList.FormBorderStyle= FormBorderStyle.None ;
					ofTypeofActionList.Parent = panel1;
					ofTypeofActionList.Dock = DockStyle.Fill; 
					ofTypeofActionList.Show();
					ofTypeofActionList.BringToFront() ;
					ofTypeofActionList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.PRINTPURPOSE:
					#region PRINTPURPOSE 
				{
					if(ofPrintPurposeList == null) ofPrintPurposeList = new frmPrintPurposeList("Explorer",ref oTools);
					if(ofPrintPurposeList.IsDisposed) ofPrintPurposeList = new frmPrintPurposeList("Explorer",ref oTools);
					ofPrintPurposeList.TopLevel = false;
					ofPrintPurposeList.FormBorderStyle= FormBorderStyle.None ;
					ofPrintPurposeList.Parent = panel1;
					ofPrintPurposeList.Dock = DockStyle.Fill; 
					ofPrintPurposeList.Show();
					ofPrintPurposeList.BringToFront() ;
					ofPrintPurposeList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.PROJECTPOSITION:
					#region PROJECTPOSITION
				{
					if(ofProjectPositionMasterList == null) ofProjectPositionMasterList = new frmProjectPositionMasterList("Explorer",ref oTools);
					if(ofProjectPositionMasterList.IsDisposed) ofProjectPositionMasterList = new frmProjectPositionMasterList("Explorer",ref oTools);
					ofProjectPositionMasterList.TopLevel = false;
					ofProjectPositionMasterList.FormBorderStyle= FormBorderStyle.None ;
					ofProjectPositionMasterList.Parent = panel1;
					ofProjectPositionMasterList.Dock = DockStyle.Fill; 
					ofProjectPositionMasterList.Show();
					ofProjectPositionMasterList.BringToFront() ;
					ofProjectPositionMasterList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.UOM:
					#region UOM 
				{
					if(ofUOMMasterList == null) ofUOMMasterList = new frmUOMMasterList("Explorer",ref oTools);
					if(ofUOMMasterList.IsDisposed) ofUOMMasterList = new frmUOMMasterList("Explorer",ref oTools);
					ofUOMMasterList.TopLevel = false;
					ofUOMMasterList.FormBorderStyle= FormBorderStyle.None ;
					ofUOMMasterList.Parent = panel1;
					ofUOMMasterList.Dock = DockStyle.Fill; 
					ofUOMMasterList.Show();
					ofUOMMasterList.BringToFront() ;
					ofUOMMasterList.Focus();

					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.COMMENTMASTER:
					#region COMMENT MASTER
				{
					if(ofCommentMasterList == null) ofCommentMasterList = new frmCommentMasterList("Explorer",ref oTools);
					if(ofCommentMasterList.IsDisposed) ofCommentMasterList = new frmCommentMasterList("Explorer",ref oTools);
					ofCommentMasterList.TopLevel = false;
					ofCommentMasterList.FormBorderStyle= FormBorderStyle.None ;
					ofCommentMasterList.Parent = panel1;
					ofCommentMasterList.Dock = DockStyle.Fill; 
					ofCommentMasterList.Show();
					ofCommentMasterList.BringToFront() ;
					ofCommentMasterList.Focus();

					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.CHKLISTMASTER:
					#region CHKLISTMASTER
				{
					if(ofChecklistMstr == null) ofChecklistMstr = new frmChecklistMasterList(ref oTools);
					if(ofChecklistMstr.IsDisposed) ofChecklistMstr = new frmChecklistMasterList(ref oTools);
					ofChecklistMstr.TopLevel = false;
					ofChecklistMstr.FormBorderStyle= FormBorderStyle.None ;
					ofChecklistMstr.Parent = panel1;
					ofChecklistMstr.Dock = DockStyle.Fill; 
					ofChecklistMstr.Show();
					ofChecklistMstr.BringToFront() ;
					ofChecklistMstr.Focus();

					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.CHKITEMLIST:
					#region CHKITEMLIST
				{
					if(ofCheckListItem == null) ofCheckListItem = new frmCheckItemsList("Explorer",ref oTools);
					if(ofCheckListItem.IsDisposed) ofCheckListItem = new frmCheckItemsList("Explorer",ref oTools);
					ofCheckListItem.TopLevel = false;
					ofCheckListItem.FormBorderStyle= FormBorderStyle.None ;
					ofCheckListItem.Parent = panel1;
					ofCheckListItem.Dock = DockStyle.Fill; 
					ofCheckListItem.Show();
					ofCheckListItem.BringToFront() ;
					ofCheckListItem.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.PROJECTTYPE:
					#region PROJECTTYPE
				{
					if(ofProjectType == null) ofProjectType = new frmProjectTypeList("Explorer",ref oTools);
					if(ofProjectType.IsDisposed) ofProjectType = new frmProjectTypeList("Explorer",ref oTools);
					ofProjectType.TopLevel = false;
					ofProjectType.FormBorderStyle= FormBorderStyle.None ;
					ofProjectType.Parent = panel1;
					ofProjectType.Dock = DockStyle.Fill; 
					ofProjectType.Show();
					ofProjectType.BringToFront() ;
					ofProjectType.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.ACTIONLIST:
					#region ACTIONLIST
				{
					// A fresh DataSet is made on every selection, with the ACTION_POINT_DESC table
					// the form adds its picks to, but it only reaches the form when the form is
					// built. A reused form keeps the one it was given.
					DataSet oActionDs = new DataSet();
					oActionDs.Tables.Add().Columns.Add("ACTION_POINT_DESC");
					// Only a newly built form receives oActionDs. On a reused form, the set made
					// above goes nowhere.
					if(ofActionPoint == null) ofActionPoint = new frmActionPointList("Explorer",ref oTools,ref oActionDs);
					if(ofActionPoint.IsDisposed)ofActionPoint = new frmActionPointList("Explorer",ref oTools,ref oActionDs);
					ofActionPoint.TopLevel = false;
					ofActionPoint.FormBorderStyle= FormBorderStyle.None ;
					ofActionPoint.Parent = panel1;
					ofActionPoint.Dock = DockStyle.Fill; 
					ofActionPoint.Show();
					ofActionPoint.BringToFront() ;
					ofActionPoint.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.BLOCKMASTERS:
					#region BLOCKMASTERS
				{
					// Qualified with NumberGenerator because that namespace is not among the
					// usings of this file.
					if(ofBlockMaster == null) ofBlockMaster = new NumberGenerator.frmBlockMaster("Explorer",ref oTools);
					if(ofBlockMaster.IsDisposed) ofBlockMaster = new NumberGenerator.frmBlockMaster("Explorer",ref oTools);
					ofBlockMaster.TopLevel = false;
					ofBlockMaster.FormBorderStyle= FormBorderStyle.None ;
					ofBlockMaster.Parent = panel1;
					ofBlockMaster.Dock = DockStyle.Fill; 
					ofBlockMaster.Show();
					ofBlockMaster.BringToFront() ;
					ofBlockMaster.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.TEMPLATEMASTERS:
					#region TEMPLATEMASTERS
				{
					if(ofTemplateMaster == null) ofTemplateMaster = new NumberGenerator.frmTemplateMaster("Explorer",ref oTools);
					if(ofTemplateMaster.IsDisposed) ofTemplateMaster = new NumberGenerator.frmTemplateMaster("Explorer",ref oTools);
					ofTemplateMaster.TopLevel = false;
					ofTemplateMaster.FormBorderStyle= FormBorderStyle.None ;
					ofTemplateMaster.Parent = panel1;
					ofTemplateMaster.Dock = DockStyle.Fill; 
					ofTemplateMaster.Show();
					// FillTemplates runs after Show on every selection, whether the form is cached
					// or new. The template list is therefore reloaded each time this entry is
					// chosen, not only when the form is first built.
					ofTemplateMaster.FillTemplates();
					ofTemplateMaster.BringToFront() ;
					ofTemplateMaster.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.TRANSMITTALTYPE:
					#region TRANSMITTALTYPE
				{
					if(ofTransmittalType ==null) ofTransmittalType = new Masters.frmTransmittalTypeList("Explorer",ref oTools);
					if(ofTransmittalType.IsDisposed) ofTransmittalType = new Masters.frmTransmittalTypeList("Explorer",ref oTools);
					ofTransmittalType.TopLevel = false;
					ofTransmittalType.FormBorderStyle= FormBorderStyle.None ;
					ofTransmittalType.Parent = panel1;
					ofTransmittalType.Dock = DockStyle.Fill; 
					ofTransmittalType.Show();
					ofTransmittalType.BringToFront() ;
					ofTransmittalType.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.DISTRIBUTIONLIST:
					#region DISTRIBUTIONLIST
				{
					if(ofDistributionList == null) ofDistributionList = new frmDistributionList("Explorer",ref oTools);
					if(ofDistributionList.IsDisposed) ofDistributionList = new frmDistributionList("Explorer",ref oTools);
					ofDistributionList.TopLevel = false;
					ofDistributionList.FormBorderStyle= FormBorderStyle.None ;
					ofDistributionList.Parent = panel1;
					ofDistributionList.Dock = DockStyle.Fill; 
					ofDistributionList.Show();
					ofDistributionList.BringToFront() ;
					ofDistributionList.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.SYSTEMMASTER:
					#region SYSTEMMASTER
				{
					if(ofrmSystem == null) ofrmSystem = new frmSystemMasterList("Explorer",ref oTools);
					if(ofrmSystem.IsDisposed) ofrmSystem = new frmSystemMasterList("Explorer",ref oTools);
					ofrmSystem.TopLevel = false;
					ofrmSystem.FormBorderStyle= FormBorderStyle.None ;
					ofrmSystem.Parent = panel1;
					ofrmSystem.Dock = DockStyle.Fill; 
					ofrmSystem.Show();
					ofrmSystem.BringToFront() ;
					ofrmSystem.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.CHANGEREQNARR:
					#region CHANGEREQUEST
				{
					if(ofrmchngeReq == null) ofrmchngeReq = new frmChangeReqNarrList("Explorer",ref oTools);
					if(ofrmchngeReq.IsDisposed) ofrmchngeReq = new frmChangeReqNarrList("Explorer",ref oTools);
					ofrmchngeReq.TopLevel = false;
					ofrmchngeReq.FormBorderStyle= FormBorderStyle.None ;
					ofrmchngeReq.Parent = panel1;
					ofrmchngeReq.Dock = DockStyle.Fill; 
					ofrmchngeReq.Show();
					ofrmchngeReq.BringToFront() ;
					ofrmchngeReq.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.REASONFORCHANGE:
					#region REASONFORCHANGE
				{
					if(ofrmreasonforchange == null) ofrmreasonforchange = new frmReasonForChangeList("Explorer",ref oTools);
					if(ofrmreasonforchange.IsDisposed) ofrmreasonforchange = new frmReasonForChangeList("Explorer",ref oTools);
					ofrmreasonforchange.TopLevel = false;
					ofrmreasonforchange.FormBorderStyle= FormBorderStyle.None ;
					ofrmreasonforchange.Parent = panel1;
					ofrmreasonforchange.Dock = DockStyle.Fill; 
					ofrmreasonforchange.Show();
					ofrmreasonforchange.BringToFront() ;
					ofrmreasonforchange.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.TASKGENEALOGY:
					#region TASKGENEALOGY
				{
					if(ofrmTaskGen == null) ofrmTaskGen = new frmTaskGenealogy(ref oTools);
					if(ofrmTaskGen.IsDisposed) ofrmTaskGen = new frmTaskGenealogy(ref oTools);
					ofrmTaskGen.TopLevel = false;
					ofrmTaskGen.FormBorderStyle= FormBorderStyle.None ;
					ofrmTaskGen.Parent = panel1;
					ofrmTaskGen.Dock = DockStyle.Fill; 
					ofrmTaskGen.Show();
					ofrmTaskGen.BringToFront() ;
					ofrmTaskGen.Focus();
					break;
				}
					#endregion
	
				case Shared.Enumerators.MastersDetails.LINKFILETYPES:
					#region LINKFILETYPES
				{
					if(ofrmLinkTypes == null) ofrmLinkTypes = new frmLinkFileTypes("Explorer",ref oTools);
					if(ofrmLinkTypes.IsDisposed) ofrmLinkTypes = new frmLinkFileTypes("Explorer",ref oTools);
					ofrmLinkTypes.TopLevel = false;
					ofrmLinkTypes.FormBorderStyle= FormBorderStyle.None ;
					ofrmLinkTypes.Parent = panel1;
					ofrmLinkTypes.Dock = DockStyle.Fill; 
					ofrmLinkTypes.Show();
					ofrmLinkTypes.BringToFront() ;
					ofrmLinkTypes.Focus();
					break;
				}						
					#endregion
	
				case Shared.Enumerators.MastersDetails.TRANSMITTALTEMPLATE:
					#region TRANSMITTALTEMPLATE
				{
					if(ofrmTrnTmpl == null) ofrmTrnTmpl = new frmTransmittalTemplate(ref oTools);
					if(ofrmTrnTmpl.IsDisposed) ofrmTrnTmpl = new frmTransmittalTemplate(ref oTools);
					ofrmTrnTmpl.TopLevel = false;
					ofrmTrnTmpl.FormBorderStyle= FormBorderStyle.None ;
					ofrmTrnTmpl.Parent = panel1;
					ofrmTrnTmpl.Dock = DockStyle.Fill; 
					ofrmTrnTmpl.Show();
					ofrmTrnTmpl.BringToFront() ;
					ofrmTrnTmpl.Focus();
					break;
				}						
					#endregion
	
				case Shared.Enumerators.MastersDetails.ACTIVITYMASTER:
				#region ACTIVITYMASTER
			{
				if(ofrmActivityList == null) ofrmActivityList = new frmActivityList(ref oTools);
				if(ofrmActivityList.IsDisposed) ofrmActivityList = new frmActivityList(ref oTools);
				ofrmActivityList.TopLevel = false;
				ofrmActivityList.FormBorderStyle= FormBorderStyle.None ;
				ofrmActivityList.Parent = panel1;
				ofrmActivityList.Dock = DockStyle.Fill; 
				ofrmActivityList.Show();
				ofrmActivityList.BringToFront() ;
				ofrmActivityList.Focus();
				break;
			}						
				#endregion
			
			case Shared.Enumerators.MastersDetails.APPROVERSETTINGS:
				#region APPROVERSETTINGLIST

				// This case has no braces and passes a leading 0 to the approver settings
				// constructor. Otherwise it caches and docks the form like the other cases.
				if (ofrmApproverSettings == null)
					ofrmApproverSettings = new Timesheet.frmApproverSetting(0, ref oTools);

				if (ofrmApproverSettings.IsDisposed) 
					ofrmApproverSettings = new Timesheet.frmApproverSetting(0, ref oTools);

				ofrmApproverSettings.TopLevel = false;
				ofrmApproverSettings.FormBorderStyle = FormBorderStyle.None;
				ofrmApproverSettings.Parent = panel1;
				ofrmApproverSettings.Dock = DockStyle.Fill;
				ofrmApproverSettings.Show();
				ofrmApproverSettings.BringToFront();
				ofrmApproverSettings.Focus();
				break;
			#endregion

				case Shared.Enumerators.MastersDetails.CRREASON:
					#region CRREASON MASTER
					{
						if (ofrmCrCatMaster == null) ofrmCrCatMaster = new frmCRCategoryMaster(ref oTools);
						if (ofrmCrCatMaster.IsDisposed) ofrmCrCatMaster = new frmCRCategoryMaster(ref oTools);
						ofrmCrCatMaster.TopLevel = false;
						ofrmCrCatMaster.FormBorderStyle = FormBorderStyle.None;
						ofrmCrCatMaster.Parent = panel1;
						ofrmCrCatMaster.Dock = DockStyle.Fill;
						ofrmCrCatMaster.Show();
						ofrmCrCatMaster.BringToFront();
						ofrmCrCatMaster.Focus();

						break;
					}
				#endregion
                case Shared.Enumerators.MastersDetails.BOMUSAGEMASTERS:
                    #region BOM USAGE GROUP MASTER
                    {
                        // The cases from here through TMPLTMASTER all build their forms from the
                        // tools object alone.
                        if (ofrmBOMUsageList == null) ofrmBOMUsageList = new frmBOMUSageMasterList(ref oTools);
                        if (ofrmBOMUsageList.IsDisposed) ofrmBOMUsageList = new frmBOMUSageMasterList(ref oTools);
                        ofrmBOMUsageList.TopLevel = false;
                        ofrmBOMUsageList.FormBorderStyle = FormBorderStyle.None;
                        ofrmBOMUsageList.Parent = panel1;
                        ofrmBOMUsageList.Dock = DockStyle.Fill;
                        ofrmBOMUsageList.Show();
                        ofrmBOMUsageList.BringToFront();
                        ofrmBOMUsageList.Focus();
                        break;
                    }

                    #endregion
                case Shared.Enumerators.MastersDetails.SHAPEMASTERS:
                    #region SHAPE MASTER
                    {
                        if (ofrmShapeMasterList == null) ofrmShapeMasterList = new frmShapeMasterList(ref oTools);
                        if (ofrmShapeMasterList.IsDisposed) ofrmShapeMasterList = new frmShapeMasterList(ref oTools);
                        ofrmShapeMasterList.TopLevel = false;
                        ofrmShapeMasterList.FormBorderStyle = FormBorderStyle.None;
                        ofrmShapeMasterList.Parent = panel1;
                        ofrmShapeMasterList.Dock = DockStyle.Fill;
                        ofrmShapeMasterList.Show();
                        ofrmShapeMasterList.BringToFront();
                        ofrmShapeMasterList.Focus();
                        break;
                    }
                    #endregion

                case Shared.Enumerators.MastersDetails.PART_TYPE_MASTERS:
                    #region PARTTYPE MASTER
                    {
                        if (ofrmPartTypeMasterList == null) ofrmPartTypeMasterList = new frmPartTypeMasterList(ref oTools);
                        if (ofrmPartTypeMasterList.IsDisposed) ofrmPartTypeMasterList = new frmPartTypeMasterList(ref oTools);
                        ofrmPartTypeMasterList.TopLevel = false;
                        ofrmPartTypeMasterList.FormBorderStyle = FormBorderStyle.None;
                        ofrmPartTypeMasterList.Parent = panel1;
                        ofrmPartTypeMasterList.Dock = DockStyle.Fill;
                        ofrmPartTypeMasterList.Show();
                        ofrmPartTypeMasterList.BringToFront();
                        ofrmPartTypeMasterList.Focus();
                        break;
                    }
                    #endregion

                case Shared.Enumerators.MastersDetails.BOM_GROUP_MASTERS:
                    #region BOM GROUP MASTER
                    {
                        if (ofrmBOMGroupList == null) ofrmBOMGroupList = new frmBOMGroupMasterList(ref oTools);
                        if (ofrmBOMGroupList.IsDisposed) ofrmBOMGroupList = new frmBOMGroupMasterList(ref oTools);
                        ofrmBOMGroupList.TopLevel = false;
                        ofrmBOMGroupList.FormBorderStyle = FormBorderStyle.None;
                        ofrmBOMGroupList.Parent = panel1;
                        ofrmBOMGroupList.Dock = DockStyle.Fill;
                        ofrmBOMGroupList.Show();
                        ofrmBOMGroupList.BringToFront();
                        ofrmBOMGroupList.Focus();
                        break;
                    }
                    #endregion

                case Shared.Enumerators.MastersDetails.CONVERSIONTYPE:
                    #region CONVERSIONTYPE MASTER
                    {
                        if (ofrmConversionTypeMaster == null) ofrmConversionTypeMaster = new frmConversionTypeMaster(ref oTools);
                        if (ofrmConversionTypeMaster.IsDisposed) ofrmConversionTypeMaster = new frmConversionTypeMaster(ref oTools);
                        ofrmConversionTypeMaster.TopLevel = false;
                        ofrmConversionTypeMaster.FormBorderStyle = FormBorderStyle.None;
                        ofrmConversionTypeMaster.Parent = panel1;
                        ofrmConversionTypeMaster.Dock = DockStyle.Fill;
                        ofrmConversionTypeMaster.Show();
                        ofrmConversionTypeMaster.BringToFront();
                        ofrmConversionTypeMaster.Focus();
                        break;
                    }
                    #endregion

                case Shared.Enumerators.MastersDetails.BUYGROUP:
                    #region BuyGroup MASTER
                    {
                        // BUYGROUP opens frmSubItemMaster, another case where the enum value and
                        // the form name differ.
                        if (ofrmSubItemMaster == null) ofrmSubItemMaster = new frmSubItemMaster(ref oTools);
                        if (ofrmSubItemMaster.IsDisposed) ofrmSubItemMaster = new frmSubItemMaster(ref oTools);
                        ofrmSubItemMaster.TopLevel = false;
                        ofrmSubItemMaster.FormBorderStyle = FormBorderStyle.None;
                        ofrmSubItemMaster.Parent = panel1;
                        ofrmSubItemMaster.Dock = DockStyle.Fill;
                        ofrmSubItemMaster.Show();
                        ofrmSubItemMaster.BringToFront();
                        ofrmSubItemMaster.Focus();
                        break;
                    }

                    #endregion
                case Shared.Enumerators.MastersDetails.SOURCE:
                    #region SOURCE MASTER
                    {
                        if (ofrmSourceMasterList == null) ofrmSourceMasterList = new frmSourceMasterList(ref oTools);
                        if (ofrmSourceMasterList.IsDisposed) ofrmSourceMasterList = new frmSourceMasterList(ref oTools);
                        ofrmSourceMasterList.TopLevel = false;
                        ofrmSourceMasterList.FormBorderStyle = FormBorderStyle.None;
                        ofrmSourceMasterList.Parent = panel1;
                        ofrmSourceMasterList.Dock = DockStyle.Fill;
                        ofrmSourceMasterList.Show();
                        ofrmSourceMasterList.BringToFront();
                        ofrmSourceMasterList.Focus();
                        break;
                    }
                    #endregion

                case Shared.Enumerators.MastersDetails.TMPLTMASTER:
                    #region TEMPLATEMASTER
                    {
                        // TMPLTMASTER uses the unqualified frmTemplateMaster, a different type
                        // from the NumberGenerator one behind TEMPLATEMASTERS, and it makes no
                        // FillTemplates call.
                        if (ofrmTemplateMasterList == null) ofrmTemplateMasterList = new frmTemplateMaster(ref oTools);
                        if (ofrmTemplateMasterList.IsDisposed) ofrmTemplateMasterList = new frmTemplateMaster(ref oTools);
                        ofrmTemplateMasterList.TopLevel = false;
                        ofrmTemplateMasterList.FormBorderStyle = FormBorderStyle.None;
                        ofrmTemplateMasterList.Parent = panel1;
                        ofrmTemplateMasterList.Dock = DockStyle.Fill;
                        ofrmTemplateMasterList.Show();
                        ofrmTemplateMasterList.BringToFront();
                        ofrmTemplateMasterList.Focus();
                        break;
                    }
                    #endregion
				// These four build a new form on every selection; see the helpers below.
				case Shared.Enumerators.MastersDetails.CERTMASTER:
					ShowCertificateMaster();
					break;
				case Shared.Enumerators.MastersDetails.CHARMASTER:
					ItemCharMaster();
					break;
				case Shared.Enumerators.MastersDetails.CLASSCHARLINK:
					ItemClassCharLink();
					break;
				case Shared.Enumerators.MastersDetails.ITEMCLASSMASTER:
					ItemClassMaster();
					break;
				case Shared.Enumerators.MastersDetails.CALENDAR:
					#region Calendar Master
                    {
						// Calendar, mail template, plant and attribute masters go back to the
						// cached pattern after the four helpers above.
						if (ofCalendarList == null) ofCalendarList = new frmCalendarMasterList(ref oTools);
						if (ofCalendarList.IsDisposed) ofCalendarList = new frmCalendarMasterList(ref oTools);
						ofCalendarList.TopLevel = false;
						ofCalendarList.FormBorderStyle = FormBorderStyle.None;
						ofCalendarList.Parent = panel1;
						ofCalendarList.Dock = DockStyle.Fill;
						ofCalendarList.Show();
						ofCalendarList.BringToFront();
						ofCalendarList.Focus();
						break;
					}
					#endregion
				case Shared.Enumerators.MastersDetails.MAILMASTER:
					#region Transmittal Mail Template
                    {
						if (ofTransMailTmpl == null) ofTransMailTmpl = new frmTransMailTmpl(ref oTools);
						if (ofTransMailTmpl.IsDisposed) ofTransMailTmpl = new frmTransMailTmpl(ref oTools);
						ofTransMailTmpl.TopLevel = false;
						ofTransMailTmpl.FormBorderStyle = FormBorderStyle.None;
						ofTransMailTmpl.Parent = panel1;
						ofTransMailTmpl.Dock = DockStyle.Fill;
						ofTransMailTmpl.Show();
						ofTransMailTmpl.BringToFront();
						ofTransMailTmpl.Focus();
						break;
					}
					#endregion
				case Shared.Enumerators.MastersDetails.PLANTMASTER:
					#region Plant Master
                    {
						if (ofPlantList == null) ofPlantList = new frmPlantList(ref oTools);
						if (ofPlantList.IsDisposed) ofPlantList = new frmPlantList(ref oTools);
						ofPlantList.TopLevel = false;
						ofPlantList.FormBorderStyle = FormBorderStyle.None;
						ofPlantList.Parent = panel1;
						ofPlantList.Dock = DockStyle.Fill;
						ofPlantList.Show();
						ofPlantList.BringToFront();
						ofPlantList.Focus();
						break;
					}
					#endregion
				case Shared.Enumerators.MastersDetails.ATTRIBUTEMASTERS:
					#region Attribute Master
					{
						// A new master kind needs its own field and a case like this one. Without
						// a case, selecting it opens no form but still hides the picture.
						if (ofAttrMaster == null) ofAttrMaster = new frmAttributeMaster(ref oTools);
						if (ofAttrMaster.IsDisposed) ofAttrMaster = new frmAttributeMaster(ref oTools);
						ofAttrMaster.TopLevel = false;
						ofAttrMaster.FormBorderStyle = FormBorderStyle.None;
						ofAttrMaster.Parent = panel1;
						ofAttrMaster.Dock = DockStyle.Fill;
						ofAttrMaster.Show();
						ofAttrMaster.BringToFront();
						ofAttrMaster.Focus();
						break;
					}
					#endregion
			}
		}

		/// <summary>
		/// Same cache-and-dock pattern for the three blog kinds, reached only through the
		/// IntegrateBlog check. A value outside these three does nothing.
		/// </summary>
		private void ShowBlogMasters(Shared.Enumerators.MastersDetails eMasters)
		{
			switch (eMasters)
			{
				case Shared.Enumerators.MastersDetails.BLOGMASTERS:
					{
						if (ofBG == null) ofBG = new frmBlogDiscussionGroupList(ref oTools);
						if (ofBG.IsDisposed) ofBG = new frmBlogDiscussionGroupList(ref oTools);
						ofBG.TopLevel = false;
						ofBG.FormBorderStyle = FormBorderStyle.None;
						ofBG.Parent = panel1;
						ofBG.Dock = DockStyle.Fill;
						ofBG.Show();
						ofBG.BringToFront();
						ofBG.Focus();
						break;
					}
				// BLOGCULTURE opens frmBlogRatingCriteriaList. The enum values and the forms they
				// open are paired only by these cases.
				case Shared.Enumerators.MastersDetails.BLOGCULTURE:
					{
						if (ofBRC == null) ofBRC = new frmBlogRatingCriteriaList(ref oTools);
						if (ofBRC.IsDisposed) ofBRC = new frmBlogRatingCriteriaList(ref oTools);
						ofBRC.TopLevel = false;
						ofBRC.FormBorderStyle = FormBorderStyle.None;
						ofBRC.Parent = panel1;
						ofBRC.Dock = DockStyle.Fill;
						ofBRC.Show();
						ofBRC.BringToFront();
						ofBRC.Focus();
						break;
					}
				// MECHDESIGN opens frmBlogRatigCriteriaGroupList and caches it in ofBRG.
				case Shared.Enumerators.MastersDetails.MECHDESIGN:
					{
						if (ofBRG == null) ofBRG = new frmBlogRatigCriteriaGroupList(ref oTools);
						if (ofBRG.IsDisposed) ofBRG = new frmBlogRatigCriteriaGroupList(ref oTools);
						ofBRG.TopLevel = false;
						ofBRG.FormBorderStyle = FormBorderStyle.None;
						ofBRG.Parent = panel1;
						ofBRG.Dock = DockStyle.Fill;
						ofBRG.Show();
						ofBRG.BringToFront();
						ofBRG.Focus();

						break;
					}
			}
		}
		/// <summary>
		/// The variable is local and starts null, so each call builds and docks a new certification
		/// master form. Nothing keeps the form for reuse, so its state does not carry over to the
		/// next selection, and earlier instances remain in panel1 behind the new one.
		/// </summary>
		private void ShowCertificateMaster()
		{
			CertificationBreakdownStructure.frmCertificationMaster ofrmCertificationMaster = null ;
			if (ofrmCertificationMaster == null) ofrmCertificationMaster = new CertificationBreakdownStructure.frmCertificationMaster(ref oTools);
			if (ofrmCertificationMaster.IsDisposed) ofrmCertificationMaster = new CertificationBreakdownStructure.frmCertificationMaster(ref oTools);
			ofrmCertificationMaster.TopLevel = false;
			ofrmCertificationMaster.FormBorderStyle = FormBorderStyle.None;
			ofrmCertificationMaster.Parent = panel1;
			ofrmCertificationMaster.Dock = DockStyle.Fill;
			ofrmCertificationMaster.Show();
			ofrmCertificationMaster.BringToFront();
			ofrmCertificationMaster.Focus();
		}
		/// <summary>
		/// Same as ShowCertificateMaster, but for the item class master reached by ITEMCLASSMASTER:
		/// a new form on each call, docked into panel1 and brought in front.
		/// </summary>
		private void ItemClassMaster()
		{
			CertificationBreakdownStructure.frmItemClassMaster ofrmItemClassMaster = null ;
			if (ofrmItemClassMaster == null) ofrmItemClassMaster = new CertificationBreakdownStructure.frmItemClassMaster(ref oTools);
			if (ofrmItemClassMaster.IsDisposed) ofrmItemClassMaster = new CertificationBreakdownStructure.frmItemClassMaster(ref oTools);
			ofrmItemClassMaster.TopLevel = false;
			ofrmItemClassMaster.FormBorderStyle = FormBorderStyle.None;
			ofrmItemClassMaster.Parent = panel1;
			ofrmItemClassMaster.Dock = DockStyle.Fill;
			ofrmItemClassMaster.Show();
			ofrmItemClassMaster.BringToFront();
			ofrmItemClassMaster.Focus();
		}
		/// <summary>
		/// Reached by CHARMASTER. It builds a new item characteristic list on every call, so every
		/// selection or repeat click adds another instance to panel1.
		/// </summary>
		private void ItemCharMaster()
		{
			CertificationBreakdownStructure.frmItemCharList ofrmItemCharMaster = null ;
			if (ofrmItemCharMaster == null) ofrmItemCharMaster = new CertificationBreakdownStructure.frmItemCharList(ref oTools);
			if (ofrmItemCharMaster.IsDisposed) ofrmItemCharMaster = new CertificationBreakdownStructure.frmItemCharList(ref oTools);
			ofrmItemCharMaster.TopLevel = false;
			ofrmItemCharMaster.FormBorderStyle = FormBorderStyle.None;
			ofrmItemCharMaster.Parent = panel1;
			ofrmItemCharMaster.Dock = DockStyle.Fill;
			ofrmItemCharMaster.Show();
			ofrmItemCharMaster.BringToFront();
			ofrmItemCharMaster.Focus();
		}
		/// <summary>
		/// Reached by CLASSCHARLINK. It builds a new class-characteristic link list on every call,
		/// in the same way as the other three helpers.
		/// </summary>
		private void ItemClassCharLink()
		{
			CertificationBreakdownStructure.frmCBSClassCharLinkList ofrmItemCLasCharLink = null ;
			if (ofrmItemCLasCharLink == null) ofrmItemCLasCharLink = new CertificationBreakdownStructure.frmCBSClassCharLinkList(ref oTools);
			if (ofrmItemCLasCharLink.IsDisposed) ofrmItemCLasCharLink = new CertificationBreakdownStructure.frmCBSClassCharLinkList(ref oTools);
			ofrmItemCLasCharLink.TopLevel = false;
			ofrmItemCLasCharLink.FormBorderStyle = FormBorderStyle.None;
			ofrmItemCLasCharLink.Parent = panel1;
			ofrmItemCLasCharLink.Dock = DockStyle.Fill;
			ofrmItemCLasCharLink.Show();
			ofrmItemCLasCharLink.BringToFront();
			ofrmItemCLasCharLink.Focus();
		}
		
		/// <summary>
		/// Raised both when the form is shown and when it is hidden. It selects handle iPos itself,
		/// not the negated iVal that Load selected, so for iPos 2 Load selects -2 and this selects
		/// 2.
		/// </summary>
		private void frmMasters_VisibleChanged(object sender, System.EventArgs e)
		{
			this.gridView1.SelectRow(iPos);
		}

		/// <summary>
		/// A click anywhere on the grid control runs the dispatch again for the current selection,
		/// including the rights check. Cached forms are only brought forward again, but the four
		/// helper kinds build a fresh form on each click.
		/// </summary>
		private void gridControl1_Click(object sender, System.EventArgs e)
		{
			ShowMastersDetails();
		}

		/// <summary>
		/// Decides what panel1 shows from the first selected row handle. A handle of 0 or more is a
		/// data row and opens its master, a negative handle is a group row and shows the section
		/// picture, and an empty selection changes nothing. Errors here are only logged, with no
		/// message box, while ShowMasters reports its own errors to the user.
		/// </summary>
		private void ShowMastersDetails()
		{
			int[] iRows = new int[20];
			// FocusedView is cast with as, so a focused view that is not a GridView leaves view
			// null. The next call then throws into the catch below, where the error is logged.
			GridView view = gridControl1.FocusedView as GridView;
			try
			{
				iRows = view.GetSelectedRows();
				if(iRows != null && iRows.Length != 0)
				{
					if (iRows[0] >= 0)
					{	
						// The picture is sent back before ShowMasters runs so that a granted
						// master is visible. If rights are denied, ShowMasters brings the picture
						// forward again.
						PBimages.SendToBack();
						ShowMasters();
					}
					else
					{	
						// A group row has no master of its own, so the picture for its section is
						// shown instead.
						ShowImage();
					}
				}
			}
			catch(Exception exc)
			{
				try
				{
					oTools.ErrorLog(exc.ToString(),exc.Message,"gridControl1_Click",this.Name,"Masters");
				}catch{}
			}
		}

		/// <summary>
		/// Picks the panel picture from the first selected row's Section. The exact section text
		/// maps to an Image member, and that member's number names the file IMAGE-&lt;n&gt;.jpg in
		/// the IMAGES folder under the application path. For example, "Document" gives Doc, which
		/// is 4, so the path ends in IMAGES\IMAGE-4.jpg.
		/// </summary>
		private void ShowImage()
		{
			string strFileName=string.Empty;
			int iImage = 0;
			// Reads the Section cell of the first selected row, so a selection must exist. Both
			// callers run this inside their try blocks, which catch the throw from an empty
			// selection.
			string strSection = this.gridView1.GetDataRow(this.gridView1.GetSelectedRows()[0])["Section"].ToString();
			switch (strSection)
			{
				case "Resources": 
					iImage = (int)Image.Resource; 
					break;
				case "Document": 
					iImage = (int)Image.Doc; 
					break;
				case "Scheduling" :
					iImage = (int) Image.Scheduling;
					break;
				case "Custom Characteristics": 
					iImage = (int)Image.CustomChar; 
					break;
				case "Checklist": 
					iImage = (int)Image.CHKList; 
					break;
				case "Change Management": 
					iImage = (int)Image.CM; 
					break;
				case "Others": 
					iImage = (int)Image.Others; 
					break;
				case "Number Generation": 
					iImage = (int)Image.NumGen; 
					break;
				case "Parts And System": 
					iImage = (int)Image.PartsAndSystems; 
					break;
				case "CRMS" : 
					iImage = (int)Image.CRMS;
					break ;
				case "Project" : 
					iImage = (int)Image.Project;
					break ;
				case "Product Structure" :
					iImage = (int) Image.Product_Structure ;
					break ; 
				case "Part":
					iImage = (int) Image.Part ;
					break ;
				case "Ideation":
					iImage = (int) Image.Ideation;
					break ;  
				// String matching in a switch is exact and case-sensitive, so any other text, such
				// as "document" in lower case, gives -1.
				default: 
					iImage = -1 ; 
					break ;
			}
			// Built by plain concatenation, so -1 gives IMAGE--1.jpg, and "Ideation" gives
			// IMAGE-14.jpg.
			strFileName = oTools.ApplicationPath + "\\IMAGES\\IMAGE-" + iImage.ToString() + ".jpg";
			// If the file is missing, ImageLocation is left unchanged, so the picture from the
			// previous section stays on screen.
			if(System.IO.File.Exists(strFileName))
			{
				this.PBimages.ImageLocation = strFileName.ToString();
			}
			// Whether the picture is shown depends only on whether the section was recognised, not
			// on whether its file was found. A known section brings the box forward even without a
			// file, and -1 sends it behind the docked masters.
			if(iImage == -1)
				this.PBimages.SendToBack ();
			else
				this.PBimages.BringToFront ();
		}

		/// <summary>
		/// Focus moves by keyboard or mouse reach the same dispatch as a click. ShowMastersDetails
		/// already catches and logs its own errors, so this catch is a second guard, and it logs
		/// with an empty method name.
		/// </summary>
		private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			try
			{
				ShowMastersDetails();
			}
			catch(Exception exc)
			{
				try
				{
					oTools.ErrorLog(exc.ToString(),exc.Message,"",this.Name,"Masters");
				}catch{}
			}
		}

        /// <summary>
        /// Hands the form to CGuiApi.CustomiseUI with this assembly's simple name. Load gives the
        /// workflow manager ManifestModule.Name, which is the module file name with its extension.
        /// The ref parameter needs a Form-typed variable, hence oForm.
        /// </summary>
        private void Localise()
        {
            CGuiApi objGuiTrans = new CGuiApi();
            System.Windows.Forms.Form oForm = null;
            string sError = string.Empty;
            try
            {
                oForm = this;
                // Any result other than 1, and any exception, just ends the method, so UI
                // customisation never stops the form from loading.
                if (objGuiTrans.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sError) != 1)
                    return;
            }
            catch { }
		}

		/// <summary>
		/// Only the checklist list form, and only if it was ever built, is asked to cache its
		/// layout when this form closes. No other cached form gets a closing step here.
		/// </summary>
		private void frmMasters_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (ofChecklistMstr != null)
			{
				ofChecklistMstr.CacheLayout();
			}
		}

	}
}
