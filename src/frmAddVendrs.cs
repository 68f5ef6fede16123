/*
 * Lists the vendors linked to one source id in a read-only tree list, and lets the user add
 * vendors through a common search or delete the selected ones. On load, oDsVendor is filled with
 * all vendors and bound, then reloaded with the source's own vendors and rebound, so the second
 * load decides what is shown when it succeeds. After that the form is localised and a workflow
 * manager is initialised. Adding and deleting both go through oCSourceMaster, reload oDsVendor
 * into the tree and raise eOnAddSucc on success so the owner can refresh.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Shared;
using WSecurity;
using WMsg;

namespace Masters
{
	public partial class frmAddVendrs : System.Windows.Forms.Form
	{
		/// <summary>
		/// Raised after a successful add or delete; when it is null, nothing is notified.
		/// </summary>
		public System.EventHandler eOnAddSucc = null;
        private WSecurity.Tools oSecurity;

		private DataSet oDsVendor = null;		
		private DataSet oDsVendorSearchResults = null;		
		/// <summary>
		/// Stays 0 when the form is built without a source id, and the add button then does
		/// nothing.
		/// </summary>
		int SourceIdValue=0;
       
        /// <summary>
        /// Set only by the constructors that take roTools; the message boxes and error logging in
        /// every handler read it.
        /// </summary>
        private Shared.Tools oTools = null;
		WMstLogics.CSourceMaster oCSourceMaster = new WMstLogics.CSourceMaster();

		frmSourceMasterList oSourceMasterList = new frmSourceMasterList();


		public frmAddVendrs()
		{
			//
			// Required for Windows Form Designer support
			//
            

			InitializeComponent();

		}
		public frmAddVendrs(ref Shared.Tools roTools)
		{
			InitializeComponent();
			oTools = roTools;
		}
		public frmAddVendrs(ref Shared.Tools roTools,int riSourceIdValue)
		{
			InitializeComponent();
			oTools = roTools;

			SourceIdValue = riSourceIdValue;
		}
		private void btnDeleVendor_Click(object sender, System.EventArgs e)
		{
			int Del;
			string ErrMsg = "";

            if (xtlVendrList.Selection[0] != null)
            {
                // The confirmation defaults to No (Button2), so pressing Enter does not delete.
                if (System.Windows.Forms.MessageBox.Show(this, oTools.GetMessage("Are you sure  to Delete the selected Vendor?", 2300029, true), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {

                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        
                        // DeleteVendor returns 1 after a successful delete and -1 otherwise: when
                        // the tree has no nodes, when the business call fails, or when an
                        // exception is thrown.
                        Del = DeleteVendor(ref ErrMsg);
                        Cursor.Current = Cursors.Default;
                        if (Del == -1)
                        {
                            System.Windows.Forms.MessageBox.Show(oTools.GetMessage((MsgManager.GetMessage("M_965") + ErrMsg), 2300030, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (Del > 0)
                        {
                            // Only a positive result notifies the owner; -1 shows an error message
                            // instead.
                            if (eOnAddSucc != null)
                            {
                                eOnAddSucc(this, new EventArgs());
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        try
                        {
                            oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Masters");
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(oTools.GetMessage((MsgManager.GetMessage("M_2725")), 2300031, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Reset here as well, because an exception inside the try skips the reset after
            // DeleteVendor.
            Cursor.Current = Cursors.Default;
		
		}

		private void frmAddVendrs_Load(object sender, System.EventArgs e)
		{
            try
            {
                string Err = "";               
                string MyErr = "";                

                // This first fill is bound by FillList; FillVendorList then replaces oDsVendor
                // with the source's vendors and rebinds the tree.
                oCSourceMaster.FillAllVendorList(SourceIdValue, ref oDsVendor, ref Err);
                FillList();

                FillVendorList(ref MyErr);

                this.Localise();

                //-------------WorkFlow--------------//
                Shared.CWEIManager oWEIManager = null;
                object oParentObject = null;
                oWEIManager = new Shared.CWEIManager(ref oTools);

                oParentObject = (object)this;
                string sErrDescription = string.Empty;

                try
                {
                    // The return value is ignored, and any failure is swallowed so the form still
                    // opens without workflow.
                    if (oWEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentObject, ref sErrDescription) == 1)
                    {
                    }
                }
                catch
                {
                }
                //-------------------------------------//

            }
            catch
            {
            }
		}
		private void FillList()
		{
			string Err = string.Empty;

			try
			{

				if(oDsVendor !=null && oDsVendor.Tables.Count>0)
				{
                    // Keys the table on VENDOR_CODE; duplicate or null codes make this assignment
                    // throw, which the catch below reports to the user and logs.
                    oDsVendor.Tables[0].PrimaryKey = new DataColumn[] { oDsVendor.Tables[0].Columns["VENDOR_CODE"] };
					oDsVendor.AcceptChanges();

                    xtlVendrList.Nodes.Clear();
                    xtlVendrList.RootValue = null;
                    xtlVendrList.DataSource = oDsVendor.Tables[0].DefaultView;
                    if (xtlVendrList.Nodes.Count > 0)
                    {
                        // Focuses and selects the first vendor, so the delete button has a
                        // selection straight after loading.
                        xtlVendrList.FocusedNode = xtlVendrList.Nodes.FirstNode;
                        xtlVendrList.MakeNodeVisible(xtlVendrList.Nodes.FirstNode);
                        xtlVendrList.Nodes.FirstNode.Selected = true;
                    }
				}
			}
			catch(Exception Ex)
			{
				System.Windows.Forms.MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"FillList",this.Name,"Masters");
				}
				catch
				{
				}
			}
			finally
			{
				Err = null;
			}

		}	
		private int FillVendorList(ref string sFillErr)
		{
			string[] OrderBy = new string[2];
			string Err ="";			
			int functionReturnValue =-1;

			try
			{
				// The method returns 1 even when this call is not SUCCESS; only an exception gives
				// -1, and in that case the tree keeps its old binding.
				if(oCSourceMaster.FillVendorList(ref oDsVendor,SourceIdValue,ref Err)==WBizLogics.CEnum.ReturnCodes.SUCCESS) 
				{
                    xtlVendrList.RootValue = null;
                    xtlVendrList.ClearNodes();
                    xtlVendrList.RootValue = null;
                    // Clearing DataSource before assigning makes the tree rebuild its nodes even
                    // when the new view belongs to the same table object.
                    xtlVendrList.DataSource = null;
                    xtlVendrList.DataSource = oDsVendor.Tables[0].DefaultView ;
					oDsVendor.Tables[0].PrimaryKey =new System.Data.DataColumn[]{oDsVendor.Tables[0].Columns["VENDOR_CODE"]};                    
                    if (xtlVendrList.Nodes.Count > 0)
                    {
                        xtlVendrList.FocusedNode = xtlVendrList.Nodes.FirstNode;
                    }
				}
				functionReturnValue=1;
			}
			catch
			{
				functionReturnValue=-1;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// To Show the List of Vendors and to add the to the source Master
		/// </summary>
		
		private void ShowVenderList()
		{
			int ExecReturnValue=-1;
			string Err = "";

			try
			{
				Search.CommomSearch objCommonSearch = new Search.CommomSearch(ref oTools) ;
				// Fills oDsVendorSearchResults from the vendor search; any result other than 1
				// ends the method without inserting anything or notifying the owner.
				ExecReturnValue = objCommonSearch.Get_Vendor(ref oDsVendorSearchResults,ref Err);
				if(ExecReturnValue!=1)
				{
					return;
				}

				Cursor.Current = Cursors.WaitCursor;

				// Inserts the searched vendors into the details of SourceIdValue; only on SUCCESS
				// is the owner notified.
				if(oCSourceMaster.InsertToSource_Details(SourceIdValue,ref oDsVendor,ref oDsVendorSearchResults, ref Err)==WBizLogics.CEnum.ReturnCodes.SUCCESS) 
				{
					Cursor.Current = Cursors.Default;

					if(eOnAddSucc!=null)
					{
						eOnAddSucc(this,new EventArgs());
					}
				}
				else
				{
					return;
				}
			}
			catch (Exception Ex)
			{
				System.Windows.Forms.MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"ShowVenderList",this.Name,"Masters");
				}
				catch
				{
				}
			}                 
			              
		}
		private int DeleteVendor(ref string srEDelete)
		{
			string Err="";
			object[] objIDs = new object[3];
            DataRow dr = null;
			int Ret=-1;

            DataSet oDsDelete = new DataSet();
            oDsDelete.Tables.Add("vendor");
            oDsDelete.Tables["vendor"].Columns.Add("vcode");
            try
            {          
                if (xtlVendrList.Nodes.Count > 0)
                {
                    // Walks only the top-level nodes, which covers the flat list because ShowRoot
                    // is off; for example, two selected nodes with codes A and B give two rows in
                    // the vendor table's vcode column.
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode tn in xtlVendrList.Nodes)
                    {
                        if (tn.Selected == true)
                        {
                            dr = oDsDelete.Tables["vendor"].NewRow();
                            oDsDelete.Tables["vendor"].Rows.Add(new object[] { tn["VENDOR_CODE"].ToString() });
                            
                        }
                    }

                    // Marks the built rows as unchanged before they are handed to the business
                    // object.
                    oDsDelete.AcceptChanges();
                    // On success, shows the confirmation, reloads the tree from the data source
                    // and returns 1; otherwise Ret stays -1.
                    if (oCSourceMaster.DeleteVendor(ref oDsDelete, ref Err) == WBizLogics.CEnum.ReturnCodes.SUCCESS)
                    {
                        System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_4434"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        FillVendorList(ref Err);
                        Ret = 1;
                    }
                
                }
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "DeleteVendor", this.Name, "Masters");
                }
                catch
                {
                }

               return -1;
            }
            return Ret;
		}
		private void btnListofVendors_Click(object sender, System.EventArgs e)
		{
			string  Err="";
			
			// Adding needs a source id, so a form built without one ignores this button.
			if (this.SourceIdValue != 0)
			{
				ShowVenderList();
				// The list is reloaded after any add attempt, whether the insert succeeded or was
				// cancelled.
				FillVendorList(ref Err);
			}
		}
		private void Localise()
		{
			Shared.CGuiApi oCGuiApi = new Shared.CGuiApi();
			Form MyForm= null;
			string Err = string.Empty;

			try 
			{
				MyForm = (Form) this;

				// The customisation result is ignored, and errors are swallowed so the form still
				// loads.
				if (oCGuiApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name,ref MyForm,ref Err) == 1)
				{
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Frees the designer's components container, then lets the base form release its controls.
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
    }
}
