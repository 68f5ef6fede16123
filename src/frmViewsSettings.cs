/*
 * Lets a user choose default public views for several work-area lists and explorers, then turns
 * those choices into SQL statements for a caller to run. On Load, ShowControlSettings fetches
 * twenty result sets in one GetData call and appends a "Default View" row to each list. It then
 * binds every combo and preselects the item whose id matches the saved CONFIG_WS column.
 * GetQueryForExecution reads the combos' SelectedValue ids, saves the WBS module default at once
 * through cUtilities, and appends UPDATE and INSERT statements to the caller's list. Both methods
 * share oDsView and iOldViewForExplorer, so GetQueryForExecution relies on Load having filled them
 * first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Shared;
using NucleusEnumerators = Shared.NucleusEnumerators;
namespace Masters
{
	/// <summary>
	/// Summary description for frmViewsSettings.
	/// </summary>
	/// 
	///Description:
	///Modifies the initial view settings of tasks and documents,correspondences and also 
	///sets default view of their explorers from this screen
	///
	public class frmViewsSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Combos in this group are bound to WS_VIEWS rows and keyed by VIEW_ID; the matching
		/// FILE_ID and TYPE are looked up again in oDsView when saving.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cmbMydoc;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.ComboBox cmbMOM;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.ComboBox cmbCN;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.ComboBox cmbCR;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.ComboBox cmbDocuments;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.ComboBox cmbTasks;
		private System.Windows.Forms.Label label37;
		/// <summary>
		/// Combos in this group are bound to CUSTOM_VIEWS explorer views and keyed by FILE_ID, so
		/// their SelectedValue is written to the database as is.
		/// </summary>
		private System.Windows.Forms.GroupBox gbExpView;
		private System.Windows.Forms.ComboBox cboExpViewDoc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboExpViewCN;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cboExpViewCR;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cboExpViewWBS;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cboExpViewProject;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox gbDocSearch;
		private System.Windows.Forms.ComboBox cmbWBS;
		private System.Windows.Forms.Label lblWbs;
		private System.Windows.Forms.ComboBox cboDocSearch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboProductStructure;
		private System.Windows.Forms.ComboBox cboPart;
		private System.Windows.Forms.ComboBox cboCorrespondence;
		private System.Windows.Forms.Label lblProductStructre;
		private System.Windows.Forms.Label lblPart;
		private System.Windows.Forms.Label lblCorrespondence;
		private System.Windows.Forms.ComboBox cmbSendItems;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Shared helper handed in by the constructor; it supplies data access, error logging, the
		/// application name and the IntegratePart and IntegrateBOM switches.
		/// </summary>
		private Shared.Tools oTools = null;  
		/// <summary>
		/// Holds the twenty tables loaded by ShowControlSettings in query order;
		/// GetQueryForExecution reads tables 0-5 and 18 again to map a selected VIEW_ID to its
		/// FILE_ID and TYPE.
		/// </summary>
		private DataSet oDsView = new DataSet();
        /// <summary>
        /// cboMOM lists MOM_VIEWS and is saved to VW_MOM_MODULE and MOM_USER_DEFAULT_VIEWS; it is
        /// separate from cmbMOM, which lists WS_VIEWS rows of the MOM_View type.
        /// </summary>
        private ComboBox cboMOM;
        private Label lblMOM;
        /// <summary>
        /// FILE_ID of the document explorer view that CONFIG_WS.EVW_DOC named at load, or 0 if none
        /// matched; GetQueryForExecution compares it with the new choice to decide whether to raise
        /// GENO_VIEW_DIRTY.
        /// </summary>
        private int iOldViewForExplorer = 0;
        private int iNewViewForExplorer = 0;

        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The Tools object is kept for the form's lifetime; InitializeComponent runs first so the
		/// controls exist before Load fires.
		/// </summary>
		public frmViewsSettings(ref Shared.Tools roTools)
		{	
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
				oTools = roTools;
		}


        /// <summary>
        /// Fills and preselects the combos, shows or hides the Part and product-structure rows by
        /// their integration flags, localises captions and passes the form to CWEIManager. Any
        /// exception in this sequence is swallowed, so a failure leaves the form as far as it got.
        /// </summary>
        private void frmViewsSettings_Load(object sender, System.EventArgs e)
        {
            try
            {
                ShowControlSettings();
                // Hidden combos are still bound and still saved by GetQueryForExecution, so
                // whatever they hold is written back even when the user cannot see them.
                if (oTools.IntegratePart == 0)
                {
                    lblPart.Visible = false;
                    cboPart.Visible = false;
                }
                else
                {
                    lblPart.Visible = true;
                    cboPart.Visible = true;
                }

                if (oTools.IntegrateBOM == 0)
                {
                    lblProductStructre.Visible = false;
                    cboProductStructure.Visible = false;
                }
                else
                {
                    lblProductStructre.Visible = true;
                    cboProductStructure.Visible = true;
                }
                Localise();

                CWEIManager cweiMan = null;
                Object oForm = null;
                String sException = String.Empty;

                // CWEIManager receives the shared Tools object; Initialise then gets this module's
                // file name and the form's Name, with the form passed by reference.
                cweiMan = new CWEIManager(ref oTools);

                oForm = this;

                cweiMan.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                    this.Name, ref oForm, ref sException);
            }
            catch
            {

            }
        }

		/// <summary>
		/// Loads every list in one GetData call, then for each table appends a default entry, binds
		/// it to its combo and selects the saved item. The tables stay in oDsView for
		/// GetQueryForExecution.
		/// </summary>
		private void ShowControlSettings()
		{
			int iRetVal = -1;
			string sErr = "";

			// GetData returns one table per entry in this order, and this method and
			// GetQueryForExecution index the tables by these positions, so inserting or reordering
			// an entry shifts every later index.
			string[] strQuery = new string[20];
			try	
			{
				// Entries 0-5 and 18 read public WS_VIEWS of one view type each; the column order
				// VIEW_NAME, VIEW_ID, FILE_ID, TYPE fixes the order of values in the Default View
				// rows appended below.
				strQuery[0]= "*, SELECT VIEW_NAME,VIEW_ID,FILE_ID,TYPE FROM WS_VIEWS WHERE IS_PUBLIC=1 AND TYPE="+((int)Document.DocumentEnumerators.DocumentMng_ViewType.TaskManagerView).ToString();
				strQuery[1]= "*, SELECT VIEW_NAME,VIEW_ID,FILE_ID,TYPE FROM WS_VIEWS WHERE IS_PUBLIC=1 AND TYPE="+((int)Document.DocumentEnumerators.DocumentMng_ViewType.DocumentManagerView).ToString();
				strQuery[2]= "*, SELECT VIEW_NAME,VIEW_ID,FILE_ID,TYPE FROM WS_VIEWS WHERE IS_PUBLIC=1 AND TYPE="+((int)Document.DocumentEnumerators.DocumentMng_ViewType.CN_View).ToString();
				strQuery[3]= "*, SELECT VIEW_NAME,VIEW_ID,FILE_ID,TYPE FROM WS_VIEWS WHERE IS_PUBLIC=1 AND TYPE="+((int)Document.DocumentEnumerators.DocumentMng_ViewType.CR_View).ToString();
				strQuery[4]= "*, SELECT VIEW_NAME,VIEW_ID,FILE_ID,TYPE FROM WS_VIEWS WHERE IS_PUBLIC=1 AND TYPE="+((int)Document.DocumentEnumerators.DocumentMng_ViewType.MOM_View).ToString();
				strQuery[5]= "*, SELECT VIEW_NAME,VIEW_ID,FILE_ID,TYPE FROM WS_VIEWS WHERE IS_PUBLIC=1 AND TYPE="+((int)Document.DocumentEnumerators.DocumentMng_ViewType.MDN_DMN_View).ToString();
				// Public WBS views from VIEW_HEADER with USAGE 0; only VIEW_NAME and VIEW_ID come
				// back, which is why the rows added for cmbWBS carry two values.
				strQuery[6]= "*, SELECT VIEW_NAME,VIEW_ID FROM VIEW_HEADER WHERE OBJECT_TYPE ="+((int)General.GeneralEnumerators.ObjectType.WBS).ToString()
                    + " AND ACCESSIBILITY = "+ ((int)NucleusEnumerators.ViewTypeAccessibility_Nucleus.ViewType_Public).ToString()
                    + " AND MODULE = "+((int)NucleusEnumerators.ModuleType_Nucleus.WBS).ToString()
                    + " AND USAGE = 0";
			
				// Table 7 holds the CONFIG_WS settings. Only its first row is read, and its VW_*
				// and EVW_* columns give the saved ids that pick each combo's initial item.
				strQuery[7]= "*, Select * From CONFIG_WS";
				strQuery[8]= "*, SELECT VIEW_NAME,FILE_ID FROM DOC_SEARCH_VIEWS WHERE IS_PUBLIC=1 ";
				strQuery[9]= "*, SELECT VIEW_NAME,FILE_ID FROM DOC_SEARCH_VIEWS WHERE IS_PUBLIC=1 ";
				// Entries 10-17 read public explorer views from CUSTOM_VIEWS with VIEW_NAME and
				// FILE_ID; entries 14 and 15 use OBJECT_TYPE 0 and split documents from
				// correspondence by DOC_TYPE 2 and 1, the same split used when saving.
				strQuery[10]= "*, SELECT VIEW_NAME,FILE_ID FROM CUSTOM_VIEWS WHERE IS_PUBLIC = 1 AND VIEW_OBJECT="+((int)Document.DocumentEnumerators.CustomViewType.EXPLORER).ToString()+" AND OBJECT_TYPE="+((int)Document.DocumentEnumerators.CustomViewType.PROJECT_SEARCH).ToString()+"";
				strQuery[11]= "*, SELECT VIEW_NAME,FILE_ID FROM CUSTOM_VIEWS WHERE IS_PUBLIC = 1 AND VIEW_OBJECT="+((int)Document.DocumentEnumerators.CustomViewType.EXPLORER).ToString()+" AND OBJECT_TYPE="+((int)General.GeneralEnumerators.ObjectType.WBS).ToString()+"";
				strQuery[12]= "*, SELECT VIEW_NAME,FILE_ID FROM CUSTOM_VIEWS WHERE IS_PUBLIC = 1 AND VIEW_OBJECT="+((int)Document.DocumentEnumerators.CustomViewType.EXPLORER).ToString()+" AND OBJECT_TYPE="+((int)Document.DocumentEnumerators.CustomViewType.CR_SEARCH).ToString()+"";
				strQuery[13]= "*, SELECT VIEW_NAME,FILE_ID FROM CUSTOM_VIEWS WHERE IS_PUBLIC = 1 AND VIEW_OBJECT="+((int)Document.DocumentEnumerators.CustomViewType.EXPLORER).ToString()+" AND OBJECT_TYPE="+((int)Document.DocumentEnumerators.CustomViewType.CN_SEARCH).ToString()+"";
				strQuery[14]= "*, SELECT VIEW_NAME,FILE_ID FROM CUSTOM_VIEWS  WHERE IS_PUBLIC = 1  AND CORR_SOURCE=0 AND VIEW_OBJECT= "+((int)Document.DocumentEnumerators.CustomViewType.EXPLORER).ToString()+" AND OBJECT_TYPE=0 AND DOC_TYPE=2";
				strQuery[15]= "*, SELECT VIEW_NAME,FILE_ID FROM CUSTOM_VIEWS WHERE IS_PUBLIC = 1 AND CORR_SOURCE=0  AND VIEW_OBJECT= "+((int)Document.DocumentEnumerators.CustomViewType.EXPLORER).ToString()+" AND OBJECT_TYPE=0 AND DOC_TYPE=1";
				strQuery[16]= "*, SELECT VIEW_NAME,FILE_ID FROM CUSTOM_VIEWS WHERE IS_PUBLIC = 1 AND VIEW_OBJECT= "+((int)Document.DocumentEnumerators.CustomViewType.EXPLORER).ToString()+" AND OBJECT_TYPE="+((int)Document.DocumentEnumerators.CustomViewType.PART_SEARCH).ToString()+"";
				strQuery[17]= "*, SELECT VIEW_NAME,FILE_ID FROM CUSTOM_VIEWS WHERE IS_PUBLIC = 1 AND VIEW_OBJECT= "+((int)Document.DocumentEnumerators.CustomViewType.EXPLORER).ToString()+" AND OBJECT_TYPE="+((int)Document.DocumentEnumerators.CustomViewType.PRODUCT_STRUCTURE_SEARCH).ToString()+"";
				strQuery[18]= "*, SELECT VIEW_NAME,VIEW_ID,FILE_ID,TYPE FROM WS_VIEWS WHERE IS_PUBLIC=1 AND TYPE="+((int)Document.DocumentEnumerators.DocumentMng_ViewType.SendItemView).ToString();
                // Table 19 holds the public MOM_VIEWS for cboMOM, again as VIEW_NAME and FILE_ID.
                strQuery[19] = "*, SELECT VIEW_NAME,FILE_ID FROM MOM_VIEWS WHERE IS_PUBLIC=1 ";

				// A non-Success code shows sErr and leaves every combo unbound; a null or empty
				// DataSet returns without a message.
				iRetVal = oTools.GetData  (oTools.Native,strQuery,ref oDsView,ref sErr);
				if(iRetVal != (int)NucleusEnumerators.ReturnCode_Nucleus.Success)
				{
					MessageBox.Show(sErr,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				if(oDsView == null)
				{
					return;
				}
				if(oDsView.Tables.Count == 0)
				{
					return;
				}
				
				// The appended row gives the list a Default View choice with VIEW_ID and FILE_ID
				// -1. Choosing it saves -1, the same value the saving UPDATE statements look for
				// when replacing unset user rows.
				oDsView.Tables[0].Rows.Add(new object[] {"Default View",-1,-1,(int)Document.DocumentEnumerators.DocumentMng_ViewType.TaskManagerView});
				// Count is at least 1 because of the row just added, so binding always happens
				// once this point is reached.
				if (oDsView.Tables[0].Rows.Count > 0)
				{
					this.Focus();
					cmbTasks.DataSource = oDsView.Tables[0];
					cmbTasks.DisplayMember = "VIEW_NAME";
					cmbTasks.ValueMember = "VIEW_ID";
					// Setting Text on a DropDownList combo selects the item with that display
					// text. The loop picks the row whose VIEW_ID equals CONFIG_WS.VW_TASK.
					// Example: VW_TASK 7 selects the row with VIEW_ID 7; with no match, the combo
					// keeps the item that binding selected.
					foreach(DataRow drTask in oDsView.Tables[0].Rows)
					{						
                        // The empty-string test skips DBNull, whose ToString is empty, so
                        // Convert.ToInt32 never sees a null setting. If CONFIG_WS returned no row,
                        // Rows[0] throws and the outer catch reports it.
                        if (oDsView.Tables[7].Rows[0]["VW_TASK"].ToString() != string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["VW_TASK"]) == Convert.ToInt32(drTask["VIEW_ID"]))
							cmbTasks.Text = drTask["VIEW_NAME"].ToString();
					}
                }
				// Tables 1 to 5 repeat the task pattern for the document, CN, CR, MOM and Mydoc
				// combos, matched on VIEW_ID against VW_DOC, VW_CN, VW_CR, VW_MOM and VW_MYDOC.
				oDsView.Tables[1].Rows.Add(new object[] {"Default View",-1,-1,(int)Document.DocumentEnumerators.DocumentMng_ViewType.DocumentManagerView});
				if (oDsView.Tables[1].Rows.Count > 0)
				{										
					cmbDocuments.DataSource = oDsView.Tables[1];
					cmbDocuments.DisplayMember = "VIEW_NAME";	
					cmbDocuments.ValueMember = "VIEW_ID";				
					foreach(DataRow drDoc in oDsView.Tables[1].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["VW_DOC"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["VW_DOC"]) == Convert.ToInt32(drDoc["VIEW_ID"]))
                            cmbDocuments.Text = drDoc["VIEW_NAME"].ToString();
					}
                }
				oDsView.Tables[2].Rows.Add(new object[] {"Default View",-1,-1,(int)Document.DocumentEnumerators.DocumentMng_ViewType.CN_View});
				if (oDsView.Tables[2].Rows.Count > 0)
				{										
					cmbCN.DataSource = oDsView.Tables[2];
					cmbCN.DisplayMember = "VIEW_NAME";	
					cmbCN.ValueMember = "VIEW_ID";				
					foreach(DataRow drCN in oDsView.Tables[2].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["VW_CN"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["VW_CN"]) == Convert.ToInt32(drCN["VIEW_ID"]))
                            cmbCN.Text = drCN["VIEW_NAME"].ToString();
					}
                }
				oDsView.Tables[3].Rows.Add(new object[] {"Default View",-1,-1,(int)Document.DocumentEnumerators.DocumentMng_ViewType.CR_View});
				if (oDsView.Tables[3].Rows.Count > 0)
				{										
					cmbCR.DataSource = oDsView.Tables[3];
					cmbCR.DisplayMember = "VIEW_NAME";	
					cmbCR.ValueMember = "VIEW_ID";				
					foreach(DataRow drCR in oDsView.Tables[3].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["VW_CR"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["VW_CR"]) == Convert.ToInt32(drCR["VIEW_ID"]))
                            cmbCR.Text = drCR["VIEW_NAME"].ToString();
					}
                }
				oDsView.Tables[4].Rows.Add(new object[] {"Default View",-1,-1,(int)Document.DocumentEnumerators.DocumentMng_ViewType.MOM_View});
				if (oDsView.Tables[4].Rows.Count > 0)
				{										
					cmbMOM.DataSource = oDsView.Tables[4];
					cmbMOM.DisplayMember = "VIEW_NAME";
					cmbMOM.ValueMember = "VIEW_ID";					
					foreach(DataRow drMom in oDsView.Tables[4].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["VW_MOM"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["VW_MOM"]) == Convert.ToInt32(drMom["VIEW_ID"]))
                            cmbMOM.Text = drMom["VIEW_NAME"].ToString();
					}
                }
				oDsView.Tables[5].Rows.Add(new object[] {"Default View",-1,-1,(int)Document.DocumentEnumerators.DocumentMng_ViewType.MDN_DMN_View});
				if (oDsView.Tables[5].Rows.Count > 0)
				{										
					cmbMydoc.DataSource = oDsView.Tables[5];
					cmbMydoc.DisplayMember = "VIEW_NAME";	
					cmbMydoc.ValueMember = "VIEW_ID";				
					foreach(DataRow drMydoc in oDsView.Tables[5].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["VW_MYDOC"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["VW_MYDOC"]) == Convert.ToInt32(drMydoc["VIEW_ID"]))
                            cmbMydoc.Text = drMydoc["VIEW_NAME"].ToString();
					}
                }				
				// cmbWBS gets two fixed entries with VIEW_IDs 2 and 1. Here "Default View" means
				// VIEW_ID 1, not -1 as in the other lists, and that id is what
				// GetQueryForExecution saves for it.
				oDsView.Tables[6].Rows.Add(new object[] {"WBS Level And Task View",2});
				oDsView.Tables[6].Rows.Add(new object[] {"Default View",1});
				if (oDsView.Tables[6].Rows.Count > 0)
				{					
					cmbWBS.DataSource = oDsView.Tables[6];
					cmbWBS.DisplayMember = "VIEW_NAME";	
					cmbWBS.ValueMember = "VIEW_ID";				
                    // The WBS selection comes from VIEW_HEADER, not CONFIG_WS. This second query
                    // reads WBS views together with their IS_MODULE_DEFAULT flag.
                    DataSet dsDefaultView = new DataSet();
                    string[] oWBSView = new string[1];
                    oWBSView[0] = "*,SELECT VIEW_NAME,VIEW_ID,IS_MODULE_DEFAULT FROM VIEW_HEADER WHERE OBJECT_TYPE = "
                        + ((int)General.GeneralEnumerators.ObjectType.WBS).ToString() + " AND MODULE =" + ((int)NucleusEnumerators.ModuleType_Nucleus.WBS).ToString()
                        + " AND (ACCESSIBILITY = "+ ((int)NucleusEnumerators.ViewTypeAccessibility_Nucleus.ViewType_Public).ToString() 
                        + " OR ACCESSIBILITY = "+((int)NucleusEnumerators.ViewTypeAccessibility_Nucleus.ViewType_User).ToString()
                        + " AND USAGE = 0 )";
                    iRetVal = oTools.GetData(oTools.Native, oWBSView, ref dsDefaultView, ref sErr);

                    if (iRetVal == (int)NucleusEnumerators.ReturnCode_Nucleus.Success)
                    {
                        if (dsDefaultView != null && dsDefaultView.Tables.Count > 0 
                            && dsDefaultView.Tables[0].Rows.Count > 0)
                        {
                            // The first row flagged IS_MODULE_DEFAULT gives the VIEW_ID to find in
                            // table 6. If that id is not in table 6, no row is flagged, or the
                            // query fails, the combo falls back to "Default View", VIEW_ID 1.
                            // Table 6 holds only public views.
                            DataRow[] rModuleDefaultView = dsDefaultView.Tables[0].Select("IS_MODULE_DEFAULT = 1");
                            if (rModuleDefaultView != null && rModuleDefaultView.Length != 0)
                            {
                                DataRow[] rTempViewType = oDsView.Tables[6].Select("VIEW_ID = "+rModuleDefaultView[0]["VIEW_ID"].ToString());
                                if (rTempViewType != null && rTempViewType.Length != 0)
                                {
                                    cmbWBS.Text = rTempViewType[0]["VIEW_NAME"].ToString();
                                }
                                else
                                {
                                    cmbWBS.Text = "Default View";
                                }
                            }
                            else
                            {
                                cmbWBS.Text = "Default View";
                            }
                        }
                        else
                        {
                            cmbWBS.Text = "Default View";
                        }
                    }
                    else
                    {
                        cmbWBS.Text = "Default View";
                    }
				}
				
				// Table 9 feeds the document search combo, keyed by FILE_ID and preselected from
				// VW_DOC_SEARCH; the Default View row carries FILE_ID -1.
				oDsView.Tables[9].Rows.Add(new object[] {"Default View",-1});
				if (oDsView.Tables[9].Rows.Count > 0)
				{										
					cboDocSearch.DataSource = oDsView.Tables[9];
					cboDocSearch.DisplayMember = "VIEW_NAME";	
					cboDocSearch.ValueMember = "FILE_ID";				
					foreach(DataRow drDocSearch in oDsView.Tables[9].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["VW_DOC_SEARCH"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["VW_DOC_SEARCH"]) == Convert.ToInt32(drDocSearch["FILE_ID"]))
                            cboDocSearch.Text = drDocSearch["VIEW_NAME"].ToString();
					}
                }
				// Tables 10 to 13 bind the project, WBS, CR and CN explorer combos by FILE_ID,
				// preselected from EVW_PROJECT, EVW_WBS, EVW_CR and EVW_CN.
				oDsView.Tables[10].Rows.Add(new object[] {"Default View",-1});
				if (oDsView.Tables[10].Rows.Count > 0)
				{										
					cboExpViewProject.DataSource = oDsView.Tables[10];
					cboExpViewProject.DisplayMember = "VIEW_NAME";	
					cboExpViewProject.ValueMember = "FILE_ID";				
					foreach(DataRow drViewProject in oDsView.Tables[10].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["EVW_PROJECT"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["EVW_PROJECT"]) == Convert.ToInt32(drViewProject["FILE_ID"]))
                            cboExpViewProject.Text = drViewProject["VIEW_NAME"].ToString();
					}
                }
				oDsView.Tables[11].Rows.Add(new object[] {"Default View",-1});
				if (oDsView.Tables[11].Rows.Count > 0)
				{										
					cboExpViewWBS.DataSource = oDsView.Tables[11];
					cboExpViewWBS.DisplayMember = "VIEW_NAME";	
					cboExpViewWBS.ValueMember = "FILE_ID";				
					foreach(DataRow drViewWBS in oDsView.Tables[11].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["EVW_WBS"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["EVW_WBS"]) == Convert.ToInt32(drViewWBS["FILE_ID"]))
                            cboExpViewWBS.Text = drViewWBS["VIEW_NAME"].ToString();
					}
                }
				oDsView.Tables[12].Rows.Add(new object[] {"Default View",-1});
				if (oDsView.Tables[12].Rows.Count > 0)
				{										
					cboExpViewCR.DataSource = oDsView.Tables[12];
					cboExpViewCR.DisplayMember = "VIEW_NAME";	
					cboExpViewCR.ValueMember = "FILE_ID";				
					foreach(DataRow drViewCR in oDsView.Tables[12].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["EVW_CR"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["EVW_CR"]) == Convert.ToInt32(drViewCR["FILE_ID"]))
                            cboExpViewCR.Text = drViewCR["VIEW_NAME"].ToString();
					}
                }
				oDsView.Tables[13].Rows.Add(new object[] {"Default View",-1});
				if (oDsView.Tables[13].Rows.Count > 0)
				{										
					cboExpViewCN.DataSource = oDsView.Tables[13];
					cboExpViewCN.DisplayMember = "VIEW_NAME";	
					cboExpViewCN.ValueMember = "FILE_ID";				
					foreach(DataRow drViewCN in oDsView.Tables[13].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["EVW_CN"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["EVW_CN"]) == Convert.ToInt32(drViewCN["FILE_ID"]))
                            cboExpViewCN.Text = drViewCN["VIEW_NAME"].ToString();
					}
                }
				// The document explorer list is built the same way from EVW_DOC, but it also
				// records the matched FILE_ID for the later change check.
				oDsView.Tables[14].Rows.Add(new object[] {"Default View",-1});
				if (oDsView.Tables[14].Rows.Count > 0)
				{										
					cboExpViewDoc.DataSource = oDsView.Tables[14];
					cboExpViewDoc.DisplayMember = "VIEW_NAME";	
					cboExpViewDoc.ValueMember = "FILE_ID";				
					foreach(DataRow drViewDoc in oDsView.Tables[14].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["EVW_DOC"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["EVW_DOC"]) == Convert.ToInt32(drViewDoc["FILE_ID"]))
						{
							cboExpViewDoc.Text = drViewDoc["VIEW_NAME"].ToString();						
							// If EVW_DOC matches no row, iOldViewForExplorer stays 0, so saving
							// any document explorer view whose FILE_ID is not 0, including Default
							// View (-1), counts as a change.
							Int32.TryParse(drViewDoc["FILE_ID"].ToString(), out iOldViewForExplorer);
						}
					}
                }
				// Tables 15 to 17 bind the correspondence, Part and product-structure explorer
				// combos by FILE_ID from EVW_CORRES, EVW_PART and EVW_PS.
				oDsView.Tables[15].Rows.Add(new object[] {"Default View",-1});
				if (oDsView.Tables[15].Rows.Count > 0)
				{										
					cboCorrespondence.DataSource = oDsView.Tables[15];
					cboCorrespondence.DisplayMember = "VIEW_NAME";	
					cboCorrespondence.ValueMember = "FILE_ID";				
					foreach(DataRow drViewCorres in oDsView.Tables[15].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["EVW_CORRES"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["EVW_CORRES"]) == Convert.ToInt32(drViewCorres["FILE_ID"]))
							cboCorrespondence.Text = drViewCorres["VIEW_NAME"].ToString();						
					}
                }
				oDsView.Tables[16].Rows.Add(new object[] {"Default View",-1});
				if (oDsView.Tables[16].Rows.Count > 0)
				{										
					cboPart.DataSource = oDsView.Tables[16];
					cboPart.DisplayMember = "VIEW_NAME";	
					cboPart.ValueMember = "FILE_ID";				
					foreach(DataRow drViewPart in oDsView.Tables[16].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["EVW_PART"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["EVW_PART"]) == Convert.ToInt32(drViewPart["FILE_ID"]))
							cboPart.Text = drViewPart["VIEW_NAME"].ToString();						
					}
                }
				
				oDsView.Tables[17].Rows.Add(new object[] {"Default View",-1});
				if (oDsView.Tables[17].Rows.Count > 0)
				{										
					cboProductStructure.DataSource = oDsView.Tables[17];
					cboProductStructure.DisplayMember = "VIEW_NAME";	
					cboProductStructure.ValueMember = "FILE_ID";				
					foreach(DataRow drViewPS in oDsView.Tables[17].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["EVW_PS"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["EVW_PS"]) == Convert.ToInt32(drViewPS["FILE_ID"]))
							cboProductStructure.Text = drViewPS["VIEW_NAME"].ToString();						
					}
                }


				// Table 18 returns to the WS_VIEWS pattern: send-item views keyed by VIEW_ID and
				// preselected from VW_SITEM.
				oDsView.Tables[18].Rows.Add(new object[] {"Default View",-1,-1,(int)Document.DocumentEnumerators.DocumentMng_ViewType.SendItemView});
				if (oDsView.Tables[18].Rows.Count > 0)
				{										
					cmbSendItems.DataSource = oDsView.Tables[18];
					cmbSendItems.DisplayMember = "VIEW_NAME";	
					cmbSendItems.ValueMember = "VIEW_ID";				
					foreach(DataRow drSendItems in oDsView.Tables[18].Rows)
					{						
						if(oDsView.Tables[7].Rows[0]["VW_SITEM"].ToString()!= string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["VW_SITEM"]) == Convert.ToInt32(drSendItems["VIEW_ID"]))
							cmbSendItems.Text = drSendItems["VIEW_NAME"].ToString();	
					}
                }

                // The MOM module combo is keyed by FILE_ID and preselected from VW_MOM_MODULE.
                oDsView.Tables[19].Rows.Add(new object[] { "Default View", -1 });
                if (oDsView.Tables[19].Rows.Count > 0)
                {
                    cboMOM.DataSource = oDsView.Tables[19];
                    cboMOM.DisplayMember = "VIEW_NAME";
                    cboMOM.ValueMember = "FILE_ID";
                    foreach (DataRow drCommon in oDsView.Tables[19].Rows)
                    {
                        if (oDsView.Tables[7].Rows[0]["VW_MOM_MODULE"].ToString() != string.Empty && Convert.ToInt32(oDsView.Tables[7].Rows[0]["VW_MOM_MODULE"]) == Convert.ToInt32(drCommon["FILE_ID"]))
                            cboMOM.Text = drCommon["VIEW_NAME"].ToString();
                    }
                }
            }
			catch(Exception ex)
			{
				
				// Any failure stops filling at that point, so later combos stay unbound. The
				// message is shown and logged, and a failure while logging is ignored.
				MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"ShowControlSettings",this.Name,"Masters");
				}
				catch{}
				
			}
			
		}

		/// <summary>
		/// Builds the save statements from the current combo selections and appends them to
		/// roArLstSQL in run order. The WBS default is written to the database here directly.
		/// Returns Success, or Error with the message in rsErr.
		/// </summary>
		public int GetQueryForExecution(ref System.Collections.ArrayList roArLstSQL, ref string rsErr) 
		{			
			int iRetVal = (int)NucleusEnumerators.ReturnCode_Nucleus.Success;
			int iTaskId=0;
			int iDocId=0;
			int iCnId=0;
			int iCrId=0;
			int iMomId=0;
			int iMydocId=0;
			int iWbsId=0;
			int iSIId=0;
			int iDocSearchId = 0;

			int iExplorerViewProject=0;
			int iExplorerViewWBS=0;
			int iExplorerViewCR=0;
			int iExplorerViewCN=0;	
			int iExplorerViewDoc=0;
			int iExplorerViewCorres=0;
			int iExplorerViewPart=0;
			int iExplorerViewPS = 0;
			int iMOMModule=0;
			
			// The WS_VIEWS combos hold VIEW_ID only, so the FILE_ID and TYPE they need are found
			// by scanning oDsView further down.
			int iFileIdTask=0;
			int iFileTypeTask=0;
			int iFileIdDoc=0;
			int iFileTypeDoc=0;

			int iFileIdCn=0;
			int iFileTypeCn=0;

			int iFileIdCr=0;
			int iFileTypeCr=0;
			int iFileIdMom=0;
			int iFileTypeMom=0;
			int iFileIdMydoc=0;
			int iFileTypeMydoc=0;
			int iFileIdSendItem=0;
			int iFileTypeSendItem=0;
			
			try
			{
			// SelectedValue is null when a combo has no data source or no selection, such as after
			// loading stopped early; that case is saved as 0.
			object SelectedValueTask = cmbTasks.SelectedValue ;
			object SelectedValueDoc = cmbDocuments.SelectedValue ;
			object SelectedValueCN = cmbCN.SelectedValue ;
			object SelectedValueCR = cmbCR.SelectedValue ;
			object SelectedValueMOM = cmbMOM.SelectedValue ;
			object SelectedValueMydoc = cmbMydoc.SelectedValue ;
			object SelectedValueWBS = cmbWBS.SelectedValue ;
            object SelectedValueSIView = cmbSendItems.SelectedValue;
            object SelectedValueDocSearch = cboDocSearch.SelectedValue;
            object SelectedValueMOM_module = cboMOM.SelectedValue;
            object SelectedValueExpViewProject = cboExpViewProject.SelectedValue ;
			object SelectedValueExpViewWBS = cboExpViewWBS.SelectedValue ;
			object SelectedValueExpViewCR = cboExpViewCR.SelectedValue ;
			object SelectedValueExpViewCN = cboExpViewCN.SelectedValue ;
			object SelectedValueExpViewDoc = cboExpViewDoc.SelectedValue ;
			object SelectedValueCorrespondence = cboCorrespondence.SelectedValue ;
			object SelectedValuePart = cboPart.SelectedValue ;
			object SelectedValueProductStructure = cboProductStructure.SelectedValue;
			// The direct casts unbox SelectedValue and need the bound column to be Int32; any
			// other type throws InvalidCastException, which ends in the catch and returns Error.
			if (SelectedValueTask == null)
				iTaskId = 0;
			else
				iTaskId = (int)cmbTasks .SelectedValue;			

			if (SelectedValueDoc == null)
				iDocId = 0;
			else
				iDocId = (int)cmbDocuments.SelectedValue;
			
			if (SelectedValueCN == null)
				iCnId = 0;
			else
				iCnId = (int)cmbCN.SelectedValue;
			
			if (SelectedValueCR == null)
				iCrId = 0;
			else
				iCrId = (int)cmbCR.SelectedValue;
			
			if (SelectedValueMOM == null)
				iMomId = 0;
			else
				iMomId = (int)cmbMOM.SelectedValue;
			
			if (SelectedValueMydoc == null)
				iMydocId = 0;
			else
				iMydocId = (int)cmbMydoc.SelectedValue;
			
			if (SelectedValueWBS == null)
				iWbsId = 0;
			else
				iWbsId = (int)cmbWBS.SelectedValue;
				
			if (SelectedValueSIView == null)
				iSIId = 0;
			else
				iSIId = (int)cmbSendItems.SelectedValue;

			if (SelectedValueDocSearch == null)
				iDocSearchId = 0;
			else
				iDocSearchId = (int)cboDocSearch.SelectedValue;
			
			if (SelectedValueExpViewProject == null)
				iExplorerViewProject = 0;
			else
				iExplorerViewProject = (int)cboExpViewProject.SelectedValue;

			if (SelectedValueExpViewWBS == null)
				iExplorerViewWBS = 0;
			else
				iExplorerViewWBS= (int)cboExpViewWBS.SelectedValue;
			
			if (SelectedValueExpViewCR == null)
				iExplorerViewCR = 0;
			else
				iExplorerViewCR= (int)cboExpViewCR.SelectedValue;
			
			if (SelectedValueExpViewCN == null)
				iExplorerViewCN = 0;
			else
				iExplorerViewCN= (int)cboExpViewCN.SelectedValue;
			
			if (SelectedValueExpViewDoc == null)
				iExplorerViewDoc = 0;
			else
				iExplorerViewDoc= (int)cboExpViewDoc.SelectedValue;
            if (SelectedValueMOM_module == null)
                iMOMModule = 0;
            else
                iMOMModule = (int)cboMOM.SelectedValue;
			if (SelectedValueCorrespondence == null)
				iExplorerViewCorres = 0;
			else
				iExplorerViewCorres= (int)cboCorrespondence.SelectedValue;
			
			if (SelectedValuePart == null)
				iExplorerViewPart = 0;
			else
				iExplorerViewPart= (int)cboPart.SelectedValue;
			
			if (SelectedValueProductStructure == null)
				iExplorerViewPS = 0;
			else
				iExplorerViewPS= (int)cboProductStructure.SelectedValue;
			
				string sSql = string.Empty ;

                DataRow drNew = null;
                string sErr = string.Empty;
                DataSet dsRetrivedValues = new DataSet();
                // The WBS choice is saved immediately rather than through roArLstSQL.
                // GetSchemaUpdateView supplies the INPUT_MAIN schema, one row marks iWbsId as
                // module default with USAGE 0, and UpdateView writes it, whether or not the caller
                // later runs the returned statements.
                Nucleus_GateWay.cUtilities oUtilities = new Nucleus_GateWay.cUtilities(ref oTools);
                NucleusEnumerators.ReturnCode_Nucleus iReturnNucleus = NucleusEnumerators.ReturnCode_Nucleus.Error;
                if (oUtilities.GetSchemaUpdateView(ref dsRetrivedValues, ref sErr) != NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    throw new Exception(sErr);
                }
                drNew = dsRetrivedValues.Tables["INPUT_MAIN"].NewRow();
                drNew["PROCESS_ID"] = iWbsId;
                drNew["VIEW_ID"] = iWbsId;
                drNew["IS_MODULE_DEFAULT"] = 1;
                drNew["USAGE"] = 0;
                dsRetrivedValues.Tables["INPUT_MAIN"].Rows.Add(drNew);
                dsRetrivedValues.AcceptChanges();
                if (dsRetrivedValues != null && dsRetrivedValues.Tables.Count > 0
                    && dsRetrivedValues.Tables[0].Rows.Count > 0)
                {
                    iReturnNucleus = oUtilities.UpdateView(ref dsRetrivedValues, ref sErr);
                    if (iReturnNucleus == NucleusEnumerators.ReturnCode_Nucleus.Error)
                    {
                        throw new Exception(sErr);
                    }
                }


				// This UPDATE has no WHERE clause, so every CONFIG_WS row gets the chosen ids: -1
				// for a Default View choice, 0 for an empty combo, and 1 or 2 or a view id for
				// WBS.
				sSql = "UPDATE CONFIG_WS SET  VW_DOC= " +iDocId.ToString()+ " ,  VW_TASK= " +iTaskId.ToString()+ " ,  VW_CN= " +iCnId.ToString()+ " ,  VW_CR= " +iCrId.ToString()+ " ,  VW_MOM= " +iMomId.ToString()+ " ,  VW_MYDOC= " +iMydocId.ToString()+ " ,  VW_WBS= " +iWbsId.ToString() +" ,  VW_DOC_SEARCH = " + iDocSearchId.ToString()+ " ,  EVW_PROJECT  = "+iExplorerViewProject.ToString()+" ,  EVW_WBS  = "+iExplorerViewWBS.ToString()+" ,  EVW_CR   = "+iExplorerViewCR.ToString()+" ,  EVW_CN = "+iExplorerViewCN.ToString()+" ,  EVW_DOC = "+iExplorerViewDoc.ToString()+",  EVW_PART="+iExplorerViewPart.ToString()+",  EVW_PS="+iExplorerViewPS+",  EVW_CORRES="+iExplorerViewCorres+",  VW_SITEM="+iSIId+",  VW_MOM_MODULE  ="+iMOMModule;
				roArLstSQL.Add(sSql);

				roArLstSQL.Add(sSql);

				sSql = string.Empty;
				// Users whose DOC_SEARCH_VIEW_FILE_ID is still -1 take the new document search
				// view, while users with their own FILE_ID keep it. This setting has no INSERT
				// step.
				sSql = "UPDATE USER_MSTR SET DOC_SEARCH_VIEW_FILE_ID=" + iDocSearchId.ToString() + " WHERE  DOC_SEARCH_VIEW_FILE_ID = -1 ";
				roArLstSQL.Add(sSql);
				// For each WS_VIEWS list, the row whose VIEW_ID equals the combo's value gives the
				// FILE_ID and TYPE. The INSERT adds a row for each login with none of that TYPE,
				// and the UPDATE moves rows still at -1 to the new FILE_ID. Example: choosing
				// FILE_ID 31 inserts 31 for new users and turns -1 into 31, while a user's 12
				// stays 12.
				if (oDsView != null )
				{
					if(oDsView.Tables.Count > 0)
					{
						if(oDsView.Tables[0].Rows.Count > 0)
						{
							// This first-row TYPE check passes whenever loading succeeded, because
							// either the query's rows or the appended Default View row carry this
							// TYPE.
							if((int)oDsView.Tables[0].Rows[0]["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.TaskManagerView)
							{
								foreach(DataRow drTempTask in oDsView.Tables[0].Rows)
								{
									if((int)drTempTask["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.TaskManagerView)
									{
										// Choosing Default View matches the appended row. FILE_ID
										// -1 is then inserted for users without a row, and the
										// UPDATE sets -1 rows to -1, which leaves them unchanged.
										if((int)cmbTasks.SelectedValue == (int)drTempTask["VIEW_ID"])
										{
											iFileIdTask = (int)drTempTask["FILE_ID"];
											iFileTypeTask = (int)drTempTask["TYPE"];
											sSql = string.Empty;
											sSql = "INSERT INTO WS_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE) "+
												"SELECT LOGIN_NAME,"+iFileIdTask.ToString()+","+iFileTypeTask.ToString()+" "+
												"FROM USER_MSTR "+
												"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM WS_USER_DEFAULT_VIEWS "+
												"WHERE TYPE="+iFileTypeTask.ToString()+" )";

											roArLstSQL.Add(sSql);
											sSql = string.Empty;
											sSql = "UPDATE WS_USER_DEFAULT_VIEWS SET FILE_ID="+iFileIdTask.ToString()+" "+
												"WHERE TYPE="+iFileTypeTask.ToString()+" "+
												"AND FILE_ID=-1";

											roArLstSQL.Add(sSql);
										}
									}
								}
							}
						}
					}
				}
				if (oDsView != null )
				{
					if (oDsView.Tables.Count > 0)
					{
            
						// These blocks index Tables[1] through Tables[18] directly; if loading
						// produced fewer tables, the index throws and the method returns Error
						// with some statements already in the list.
						if (oDsView.Tables[1].Rows.Count > 0)
						{
							if ((int)oDsView.Tables[1].Rows[0]["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.DocumentManagerView)
							{
								foreach(DataRow drTempDoc in oDsView.Tables[1].Rows)
								{
									if((int)drTempDoc["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.DocumentManagerView)
									{
										if((int)cmbDocuments.SelectedValue == (int)drTempDoc["VIEW_ID"])
										{
											iFileIdDoc = (int)drTempDoc["FILE_ID"];
											iFileTypeDoc = (int)drTempDoc["TYPE"];
											sSql = string.Empty;
											sSql = "INSERT INTO WS_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE) "+
												"SELECT LOGIN_NAME,"+iFileIdDoc.ToString()+","+iFileTypeDoc.ToString()+" "+
												"FROM USER_MSTR "+
												"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM WS_USER_DEFAULT_VIEWS "+
												"WHERE TYPE="+iFileTypeDoc.ToString()+")";

											roArLstSQL.Add(sSql);
											sSql = string.Empty;
											sSql = "UPDATE WS_USER_DEFAULT_VIEWS SET FILE_ID="+iFileIdDoc.ToString()+" "+
												"WHERE TYPE="+iFileTypeDoc.ToString()+" "+
												"AND FILE_ID=-1";

											roArLstSQL.Add(sSql);
										}
									}
								}
							}
						}
					}
				}
				if (oDsView != null )
				{
					if (oDsView.Tables.Count > 0)
					{
						if (oDsView.Tables[2].Rows.Count > 0)
						{
							if ((int)oDsView.Tables[2].Rows[0]["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.CN_View)
							{
								foreach(DataRow drTempCn in oDsView.Tables[2].Rows)
								{
									if((int)drTempCn["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.CN_View)
									{
										if((int)cmbCN.SelectedValue == (int)drTempCn["VIEW_ID"])
										{
											iFileIdCn = (int)drTempCn["FILE_ID"];
											iFileTypeCn = (int)drTempCn["TYPE"];
											sSql = string.Empty;
											sSql = "INSERT INTO WS_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE) "+
												"SELECT LOGIN_NAME,"+iFileIdCn.ToString()+","+iFileTypeCn.ToString()+" "+
												"FROM USER_MSTR "+
												"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM WS_USER_DEFAULT_VIEWS "+
												"WHERE TYPE="+iFileTypeCn.ToString()+")";

											roArLstSQL.Add(sSql);
											sSql = string.Empty;
											sSql = "UPDATE WS_USER_DEFAULT_VIEWS SET FILE_ID="+iFileIdCn.ToString()+" "+
												"WHERE TYPE="+iFileTypeCn.ToString()+" "+
												"AND FILE_ID=-1";

											roArLstSQL.Add(sSql);
										}
									}
								}
							}
						}
					}
				}
				if (oDsView != null )
				{
					if (oDsView.Tables.Count > 0)
					{
						if (oDsView.Tables[3].Rows.Count > 0)
						{
							if ((int)oDsView.Tables[3].Rows[0]["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.CR_View)
							{
								foreach(DataRow drTempCr in oDsView.Tables[3].Rows)
								{
									if((int)drTempCr["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.CR_View)
									{
										if((int)cmbCR.SelectedValue == (int)drTempCr["VIEW_ID"])
										{
											iFileIdCr = (int)drTempCr["FILE_ID"];
											iFileTypeCr = (int)drTempCr["TYPE"];
											sSql = string.Empty;
											sSql = "INSERT INTO WS_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE) "+
												"SELECT LOGIN_NAME,"+iFileIdCr.ToString()+","+iFileTypeCr.ToString()+" "+
												"FROM USER_MSTR "+
												"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM WS_USER_DEFAULT_VIEWS "+
												"WHERE TYPE="+iFileTypeCr.ToString()+")";

											roArLstSQL.Add(sSql);
											sSql = string.Empty;
											sSql = "UPDATE WS_USER_DEFAULT_VIEWS SET FILE_ID="+iFileIdCr.ToString()+" "+
												"WHERE TYPE="+iFileTypeCr.ToString()+" "+
												"AND FILE_ID=-1";

											roArLstSQL.Add(sSql);
										}
									}
								}
							}
						}
					}
				}
				if (oDsView != null )
				{
					if (oDsView.Tables.Count > 0)
					{
						if (oDsView.Tables[4].Rows.Count > 0)
						{
							if ((int)oDsView.Tables[4].Rows[0]["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.MOM_View)
							{
								foreach(DataRow drTempMom in oDsView.Tables[4].Rows)
								{
									if((int)drTempMom["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.MOM_View)
									{
										if((int)cmbMOM.SelectedValue == (int)drTempMom["VIEW_ID"])
										{
											iFileIdMom = (int)drTempMom["FILE_ID"];
											iFileTypeMom = (int)drTempMom["TYPE"];
											sSql = string.Empty;
											sSql = "INSERT INTO WS_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE) "+
												"SELECT LOGIN_NAME,"+iFileIdMom.ToString()+","+iFileTypeMom.ToString()+" "+
												"FROM USER_MSTR "+
												"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM WS_USER_DEFAULT_VIEWS "+
												"WHERE TYPE="+iFileTypeMom.ToString()+")";

											roArLstSQL.Add(sSql);
											sSql = string.Empty;
											sSql = "UPDATE WS_USER_DEFAULT_VIEWS SET FILE_ID="+iFileIdMom.ToString()+" "+
												"WHERE TYPE="+iFileTypeMom.ToString()+" "+
												"AND FILE_ID=-1";

											roArLstSQL.Add(sSql);
										}
									}
								}
							}
						}
					}
				}
				if (oDsView != null )
				{
					if (oDsView.Tables.Count > 0)
					{
						if (oDsView.Tables[5].Rows.Count > 0)
						{
							if ((int)oDsView.Tables[5].Rows[0]["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.MDN_DMN_View)
							{
								foreach(DataRow drTempMydoc in oDsView.Tables[5].Rows)
								{
									if((int)drTempMydoc["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.MDN_DMN_View)
									{
										if((int)cmbMydoc.SelectedValue == (int)drTempMydoc["VIEW_ID"])
										{
											iFileIdMydoc = (int)drTempMydoc["FILE_ID"];
											iFileTypeMydoc = (int)drTempMydoc["TYPE"];
											sSql = string.Empty;
											sSql = "INSERT INTO WS_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE) "+
												"SELECT LOGIN_NAME,"+iFileIdMydoc.ToString()+","+iFileTypeMydoc.ToString()+" "+
												"FROM USER_MSTR "+
												"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM WS_USER_DEFAULT_VIEWS "+
												"WHERE TYPE="+iFileTypeMydoc.ToString()+")";

											roArLstSQL.Add(sSql);
											sSql = string.Empty;
											sSql = "UPDATE WS_USER_DEFAULT_VIEWS SET FILE_ID="+iFileIdMydoc.ToString()+" "+
												"WHERE TYPE="+iFileTypeMydoc.ToString()+" "+
												"AND FILE_ID=-1";

											roArLstSQL.Add(sSql);
										}
									}
								}
							}
						}
					}
				}

				// Send-item views follow the same lookup and insert-then-update steps, using table
				// 18 and cmbSendItems.
				if (oDsView != null )
				{
					if (oDsView.Tables.Count > 0)
					{
						if (oDsView.Tables[18].Rows.Count > 0)
						{
							if ((int)oDsView.Tables[18].Rows[0]["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.SendItemView)
							{
								foreach(DataRow drTempSI in oDsView.Tables[18].Rows)
								{
									if((int)drTempSI["TYPE"] == (int)Document.DocumentEnumerators.DocumentMng_ViewType.SendItemView)
									{
										if((int)cmbSendItems.SelectedValue == (int)drTempSI["VIEW_ID"])
										{
											iFileIdSendItem = (int)drTempSI["FILE_ID"];
											iFileTypeSendItem = (int)drTempSI["TYPE"];
											sSql = string.Empty;
											sSql = "INSERT INTO WS_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE) "+
												"SELECT LOGIN_NAME,"+iFileIdSendItem.ToString()+","+iFileTypeSendItem.ToString()+" "+
												"FROM USER_MSTR "+
												"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM WS_USER_DEFAULT_VIEWS "+
												"WHERE TYPE="+iFileTypeSendItem.ToString()+")";

											roArLstSQL.Add(sSql);
											sSql = string.Empty;
											sSql = "UPDATE WS_USER_DEFAULT_VIEWS SET FILE_ID="+iFileIdSendItem.ToString()+" "+
												"WHERE TYPE="+iFileTypeSendItem.ToString()+" "+
												"AND FILE_ID=-1";

											roArLstSQL.Add(sSql);
										}
									}
								}
							}
						}
					}
				}				
				// Explorer defaults use the same insert-then-replace-minus-one steps in
				// EXPLORER_USER_DEFAULT_VIEWS, keyed by TYPE and DOC_TYPE. The FILE_ID comes
				// straight from the combo, because explorer combos are keyed by FILE_ID.
				sSql = "INSERT INTO EXPLORER_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE,DOC_TYPE) "+
					"SELECT LOGIN_NAME,"+iExplorerViewProject.ToString()+","+((int)Document.DocumentEnumerators.CustomViewType.PROJECT_SEARCH).ToString()+",0 "+
					"FROM USER_MSTR "+
					"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM EXPLORER_USER_DEFAULT_VIEWS "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.PROJECT_SEARCH).ToString()+")";
				roArLstSQL.Add(sSql);
				sSql = string.Empty;
				sSql = "UPDATE EXPLORER_USER_DEFAULT_VIEWS SET FILE_ID="+iExplorerViewProject.ToString()+" "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.PROJECT_SEARCH).ToString()+" "+
					"AND FILE_ID=-1";
				roArLstSQL.Add(sSql);
				// The WBS explorer default is stored under CustomViewType.WBS_SEARCH with DOC_TYPE
				// 0.
				sSql = "INSERT INTO EXPLORER_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE,DOC_TYPE) "+
					"SELECT LOGIN_NAME,"+iExplorerViewWBS.ToString()+","+((int)Document.DocumentEnumerators.CustomViewType.WBS_SEARCH).ToString()+",0 "+
					"FROM USER_MSTR "+
					"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM EXPLORER_USER_DEFAULT_VIEWS "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.WBS_SEARCH).ToString()+")";
				roArLstSQL.Add(sSql);
				sSql = string.Empty;
				sSql = "UPDATE EXPLORER_USER_DEFAULT_VIEWS SET FILE_ID="+iExplorerViewWBS.ToString()+" "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.WBS_SEARCH).ToString()+" "+
					"AND FILE_ID=-1";
				roArLstSQL.Add(sSql);
				// MOM_USER_DEFAULT_VIEWS has no TYPE column, so a login gets at most one row from
				// this INSERT, and the UPDATE replaces every -1 FILE_ID in the table.
				sSql = "INSERT INTO MOM_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID) "+
					"SELECT LOGIN_NAME,"+iMOMModule.ToString()+
					"FROM USER_MSTR "+
					"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM MOM_USER_DEFAULT_VIEWS )";
				roArLstSQL.Add(sSql);
				sSql = string.Empty;
                sSql = "UPDATE MOM_USER_DEFAULT_VIEWS SET FILE_ID=" + iMOMModule.ToString() +
                    " WHERE FILE_ID =-1";
                roArLstSQL.Add(sSql);
				sSql = "INSERT INTO EXPLORER_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE,DOC_TYPE) "+
					"SELECT LOGIN_NAME,"+iExplorerViewCR.ToString()+","+((int)Document.DocumentEnumerators.CustomViewType.CR_SEARCH).ToString()+",0 "+
					"FROM USER_MSTR "+
					"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM EXPLORER_USER_DEFAULT_VIEWS "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.CR_SEARCH).ToString()+")";
				roArLstSQL.Add(sSql);
				sSql = string.Empty;
				sSql = "UPDATE EXPLORER_USER_DEFAULT_VIEWS SET FILE_ID="+iExplorerViewCR.ToString()+" "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.CR_SEARCH).ToString()+" "+
					"AND FILE_ID=-1";
				roArLstSQL.Add(sSql);

				
				
				sSql = "INSERT INTO EXPLORER_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE,DOC_TYPE) "+
					"SELECT LOGIN_NAME,"+iExplorerViewCN.ToString()+","+((int)Document.DocumentEnumerators.CustomViewType.CN_SEARCH).ToString()+",0 "+
					"FROM USER_MSTR "+
					"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM EXPLORER_USER_DEFAULT_VIEWS "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.CN_SEARCH).ToString()+")";
				roArLstSQL.Add(sSql);
				sSql = string.Empty;
				sSql = "UPDATE EXPLORER_USER_DEFAULT_VIEWS SET FILE_ID="+iExplorerViewCN.ToString()+" "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.CN_SEARCH).ToString()+" "+
					"AND FILE_ID=-1";
				roArLstSQL.Add(sSql);

				
				
				
				// Document and correspondence explorers share TYPE 0 and differ only by DOC_TYPE 2
				// and 1, matching load entries 14 and 15.
				sSql = "INSERT INTO EXPLORER_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE,DOC_TYPE) "+
					"SELECT LOGIN_NAME,"+iExplorerViewDoc.ToString()+",0,2 "+
					"FROM USER_MSTR "+
					"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM EXPLORER_USER_DEFAULT_VIEWS "+
					"WHERE TYPE=0 AND DOC_TYPE=2)";
				roArLstSQL.Add(sSql);
				sSql = string.Empty;
				sSql = "UPDATE EXPLORER_USER_DEFAULT_VIEWS SET FILE_ID="+iExplorerViewDoc.ToString()+" "+
					"WHERE TYPE=0 "+
					"AND FILE_ID=-1 AND DOC_TYPE=2 ";
				roArLstSQL.Add(sSql);
				
				
				
				sSql = "INSERT INTO EXPLORER_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE,DOC_TYPE) "+
					"SELECT LOGIN_NAME,"+iExplorerViewCorres.ToString()+",0,1 "+
					"FROM USER_MSTR "+
					"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM EXPLORER_USER_DEFAULT_VIEWS "+
					"WHERE TYPE=0 AND DOC_TYPE=1 )";
				roArLstSQL.Add(sSql);
				sSql = string.Empty;
				sSql = "UPDATE EXPLORER_USER_DEFAULT_VIEWS SET FILE_ID="+iExplorerViewCorres.ToString()+" "+
					"WHERE TYPE=0 "+
					"AND FILE_ID=-1 AND DOC_TYPE=1";
				roArLstSQL.Add(sSql);
				
				
				
				// Part and product-structure defaults are saved even when their combos were hidden
				// because the integration flag was 0.
				sSql = "INSERT INTO EXPLORER_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE,DOC_TYPE) "+
					"SELECT LOGIN_NAME,"+iExplorerViewPart.ToString()+","+((int)Document.DocumentEnumerators.CustomViewType.PART_SEARCH).ToString()+",0 "+
					"FROM USER_MSTR "+
					"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM EXPLORER_USER_DEFAULT_VIEWS "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.PART_SEARCH).ToString()+")";
				roArLstSQL.Add(sSql);
				sSql = string.Empty;
				sSql = "UPDATE EXPLORER_USER_DEFAULT_VIEWS SET FILE_ID="+iExplorerViewPart.ToString()+" "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.PART_SEARCH).ToString()+" "+
					"AND FILE_ID=-1";
				roArLstSQL.Add(sSql);
				
				sSql = "INSERT INTO EXPLORER_USER_DEFAULT_VIEWS(LOGIN_NAME,FILE_ID,TYPE,DOC_TYPE) "+
					"SELECT LOGIN_NAME,"+iExplorerViewPS.ToString()+","+((int)Document.DocumentEnumerators.CustomViewType.PRODUCT_STRUCTURE_SEARCH).ToString()+",0 "+
					"FROM USER_MSTR "+
					"WHERE LOGIN_NAME NOT IN (SELECT LOGIN_NAME FROM EXPLORER_USER_DEFAULT_VIEWS "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.PRODUCT_STRUCTURE_SEARCH).ToString()+")";
				roArLstSQL.Add(sSql);
				sSql = string.Empty;
				sSql = "UPDATE EXPLORER_USER_DEFAULT_VIEWS SET FILE_ID="+iExplorerViewPS.ToString()+" "+
					"WHERE TYPE="+((int)Document.DocumentEnumerators.CustomViewType.PRODUCT_STRUCTURE_SEARCH).ToString()+" "+
					"AND FILE_ID=-1";
				roArLstSQL.Add(sSql);
				// GENO_VIEW_DIRTY rises only when the document explorer choice differs from the
				// one found at load. Example: EVW_DOC 31 still selected adds nothing, while
				// switching to Default View (-1) adds one statement that raises the counter by 1.
				if (iOldViewForExplorer != iExplorerViewDoc)
				{
					sSql = string.Empty;
					sSql = "UPDATE CONFIG_GENO  SET GENO_VIEW_DIRTY=GENO_VIEW_DIRTY+1";
					roArLstSQL.Add(sSql);
				}
				iRetVal = (int)NucleusEnumerators.ReturnCode_Nucleus.Success;
			}
			catch(Exception ex)
			{
				// The caller gets Error and the message in rsErr. Statements appended before the
				// failure stay in roArLstSQL, and a WBS update already made through UpdateView is
				// not undone here.
				rsErr = ex.Message;
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"GetQueryForExecution",this.Name,"Masters");
				}
				catch{}
				iRetVal = (int)NucleusEnumerators.ReturnCode_Nucleus.Error;
				
			}
			return iRetVal ;
		}

        /// <summary>
        /// Hands the form to CGuiApi.CustomiseUI together with this assembly's simple name. An
        /// Error result only ends the method, and exceptions stay silent.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oGuiLocalizer = new Shared.CGuiApi();
            System.Windows.Forms.Form oForm = null;
            string sErrorMsg = string.Empty;

            try
            {
                oForm = this;

                if (oGuiLocalizer.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErrorMsg) == (int)NucleusEnumerators.ReturnCode_Nucleus.Error)
                    return;
            }
            catch
            {
                //Don't show any error, otherwise we will end up showing error message multiple times
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only on an explicit Dispose; the base call then releases the
            // form and its child controls.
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
        /// Designer-generated: captions, positions and sizes come from the form's resources through
        /// ApplyResources. Every combo is DropDownList, which lets ShowControlSettings select items
        /// by setting Text, and the Load handler is attached near the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewsSettings));
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbExpView = new System.Windows.Forms.GroupBox();
            this.cboProductStructure = new System.Windows.Forms.ComboBox();
            this.cboPart = new System.Windows.Forms.ComboBox();
            this.cboCorrespondence = new System.Windows.Forms.ComboBox();
            this.lblProductStructre = new System.Windows.Forms.Label();
            this.lblPart = new System.Windows.Forms.Label();
            this.lblCorrespondence = new System.Windows.Forms.Label();
            this.cboExpViewDoc = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboExpViewCN = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboExpViewCR = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboExpViewWBS = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboExpViewProject = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gbDocSearch = new System.Windows.Forms.GroupBox();
            this.cboMOM = new System.Windows.Forms.ComboBox();
            this.lblMOM = new System.Windows.Forms.Label();
            this.cboDocSearch = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbWBS = new System.Windows.Forms.ComboBox();
            this.lblWbs = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbSendItems = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbMydoc = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cmbMOM = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbCN = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cmbCR = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbDocuments = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbTasks = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbExpView.SuspendLayout();
            this.gbDocSearch.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbExpView);
            this.panel1.Controls.Add(this.gbDocSearch);
            this.panel1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // gbExpView
            // 
            this.gbExpView.Controls.Add(this.cboProductStructure);
            this.gbExpView.Controls.Add(this.cboPart);
            this.gbExpView.Controls.Add(this.cboCorrespondence);
            this.gbExpView.Controls.Add(this.lblProductStructre);
            this.gbExpView.Controls.Add(this.lblPart);
            this.gbExpView.Controls.Add(this.lblCorrespondence);
            this.gbExpView.Controls.Add(this.cboExpViewDoc);
            this.gbExpView.Controls.Add(this.label2);
            this.gbExpView.Controls.Add(this.cboExpViewCN);
            this.gbExpView.Controls.Add(this.label3);
            this.gbExpView.Controls.Add(this.cboExpViewCR);
            this.gbExpView.Controls.Add(this.label4);
            this.gbExpView.Controls.Add(this.cboExpViewWBS);
            this.gbExpView.Controls.Add(this.label5);
            this.gbExpView.Controls.Add(this.cboExpViewProject);
            this.gbExpView.Controls.Add(this.label6);
            resources.ApplyResources(this.gbExpView, "gbExpView");
            this.gbExpView.Name = "gbExpView";
            this.gbExpView.TabStop = false;
            // 
            // cboProductStructure
            // 
            this.cboProductStructure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductStructure.FormattingEnabled = true;
            resources.ApplyResources(this.cboProductStructure, "cboProductStructure");
            this.cboProductStructure.Name = "cboProductStructure";
            // 
            // cboPart
            // 
            this.cboPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPart.FormattingEnabled = true;
            resources.ApplyResources(this.cboPart, "cboPart");
            this.cboPart.Name = "cboPart";
            // 
            // cboCorrespondence
            // 
            this.cboCorrespondence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCorrespondence.FormattingEnabled = true;
            resources.ApplyResources(this.cboCorrespondence, "cboCorrespondence");
            this.cboCorrespondence.Name = "cboCorrespondence";
            // 
            // lblProductStructre
            // 
            resources.ApplyResources(this.lblProductStructre, "lblProductStructre");
            this.lblProductStructre.Name = "lblProductStructre";
            // 
            // lblPart
            // 
            resources.ApplyResources(this.lblPart, "lblPart");
            this.lblPart.Name = "lblPart";
            // 
            // lblCorrespondence
            // 
            resources.ApplyResources(this.lblCorrespondence, "lblCorrespondence");
            this.lblCorrespondence.Name = "lblCorrespondence";
            // 
            // cboExpViewDoc
            // 
            this.cboExpViewDoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpViewDoc.FormattingEnabled = true;
            resources.ApplyResources(this.cboExpViewDoc, "cboExpViewDoc");
            this.cboExpViewDoc.Name = "cboExpViewDoc";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cboExpViewCN
            // 
            this.cboExpViewCN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpViewCN.FormattingEnabled = true;
            resources.ApplyResources(this.cboExpViewCN, "cboExpViewCN");
            this.cboExpViewCN.Name = "cboExpViewCN";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cboExpViewCR
            // 
            this.cboExpViewCR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpViewCR.FormattingEnabled = true;
            resources.ApplyResources(this.cboExpViewCR, "cboExpViewCR");
            this.cboExpViewCR.Name = "cboExpViewCR";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cboExpViewWBS
            // 
            this.cboExpViewWBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpViewWBS.FormattingEnabled = true;
            resources.ApplyResources(this.cboExpViewWBS, "cboExpViewWBS");
            this.cboExpViewWBS.Name = "cboExpViewWBS";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cboExpViewProject
            // 
            this.cboExpViewProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpViewProject.FormattingEnabled = true;
            resources.ApplyResources(this.cboExpViewProject, "cboExpViewProject");
            this.cboExpViewProject.Name = "cboExpViewProject";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // gbDocSearch
            // 
            this.gbDocSearch.Controls.Add(this.cboMOM);
            this.gbDocSearch.Controls.Add(this.lblMOM);
            this.gbDocSearch.Controls.Add(this.cboDocSearch);
            this.gbDocSearch.Controls.Add(this.label1);
            this.gbDocSearch.Controls.Add(this.cmbWBS);
            this.gbDocSearch.Controls.Add(this.lblWbs);
            resources.ApplyResources(this.gbDocSearch, "gbDocSearch");
            this.gbDocSearch.Name = "gbDocSearch";
            this.gbDocSearch.TabStop = false;
            // 
            // cboMOM
            // 
            this.cboMOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMOM.FormattingEnabled = true;
            resources.ApplyResources(this.cboMOM, "cboMOM");
            this.cboMOM.Name = "cboMOM";
            // 
            // lblMOM
            // 
            resources.ApplyResources(this.lblMOM, "lblMOM");
            this.lblMOM.Name = "lblMOM";
            // 
            // cboDocSearch
            // 
            this.cboDocSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDocSearch.FormattingEnabled = true;
            resources.ApplyResources(this.cboDocSearch, "cboDocSearch");
            this.cboDocSearch.Name = "cboDocSearch";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbWBS
            // 
            this.cmbWBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWBS.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWBS, "cmbWBS");
            this.cmbWBS.Name = "cmbWBS";
            // 
            // lblWbs
            // 
            resources.ApplyResources(this.lblWbs, "lblWbs");
            this.lblWbs.Name = "lblWbs";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbSendItems);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cmbMydoc);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.cmbMOM);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.cmbCN);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.cmbCR);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.cmbDocuments);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.cmbTasks);
            this.groupBox2.Controls.Add(this.label37);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmbSendItems
            // 
            this.cmbSendItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendItems.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSendItems, "cmbSendItems");
            this.cmbSendItems.Name = "cmbSendItems";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmbMydoc
            // 
            this.cmbMydoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMydoc.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMydoc, "cmbMydoc");
            this.cmbMydoc.Name = "cmbMydoc";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // cmbMOM
            // 
            this.cmbMOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMOM.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMOM, "cmbMOM");
            this.cmbMOM.Name = "cmbMOM";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // cmbCN
            // 
            this.cmbCN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCN.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCN, "cmbCN");
            this.cmbCN.Name = "cmbCN";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // cmbCR
            // 
            this.cmbCR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCR.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCR, "cmbCR");
            this.cmbCR.Name = "cmbCR";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // cmbDocuments
            // 
            this.cmbDocuments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDocuments.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDocuments, "cmbDocuments");
            this.cmbDocuments.Name = "cmbDocuments";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // cmbTasks
            // 
            this.cmbTasks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTasks.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTasks, "cmbTasks");
            this.cmbTasks.Name = "cmbTasks";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // frmViewsSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmViewsSettings";
            this.Load += new System.EventHandler(this.frmViewsSettings_Load);
            this.panel1.ResumeLayout(false);
            this.gbExpView.ResumeLayout(false);
            this.gbExpView.PerformLayout();
            this.gbDocSearch.ResumeLayout(false);
            this.gbDocSearch.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
