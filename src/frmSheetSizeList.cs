/*
 * Master list of sheet sizes from DOC_SIZE_MSTR, shown in a DevExpress TreeList bound to the first
 * table of oDs. Add and Edit run a security check, then open frmSheetSizeEntry modally with a
 * DataRow from that table. On success the new row is added or the edit is accepted locally,
 * without reloading from the database. Delete runs a DELETE statement and then removes the
 * matching local row. FillTreeList, called from Load, sets the SHT_SIZE primary key that Rows.Find
 * relies on, so it must run before any toolbar button is used.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Shared;
using DevExpress.XtraTreeList;

namespace Masters
{
	public class frmSheetSizeList : System.Windows.Forms.Form
	{
		#region Class Data Members

		/// <summary>
		/// Shared helper passed in by the caller and handed on to the entry dialog, the security
		/// check and the public-tools object.
		/// </summary>
		private Shared.Tools oTools;
		/// <summary>
		/// Filled by GetData; its first table is the tree's data source, and its rows are the
		/// objects the entry dialog edits in place.
		/// </summary>
		private DataSet oDs = new DataSet();

		private int iEditable = 1;
		private string sSelectedCode;
		private string sSelectedDesc;

		private DevExpress.XtraTreeList.TreeList xtlShtSize;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesc;
		private ToolStrip toolStrip1;
		private ToolStripButton btnAdd;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton btnEdit;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton btnDelete;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton btnClose;
		private ToolStripButton tsbHelp;
		/// <summary>
		/// Created on the first Add, Edit or Delete click and reused after that.
		/// </summary>
		WSecurity.CSecurity oCSecurity = null;// Variable for the security check.
		/// <summary>
		/// Holds the result of the most recent security check.
		/// </summary>
		bool bSecurity = false;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructors and Destructors

		public frmSheetSizeList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// The Close button is shown only when sView is "Classic".
		/// </summary>
		public frmSheetSizeList(string sView,
								ref Shared.Tools roTools)
		{
			//
			// Required for Windows Form Designer support		
			//
			InitializeComponent();
			oTools=roTools;
			if(sView == "Classic")
				btnClose.Visible = true;
			else
				btnClose.Visible =false;
					  
		}

		#endregion

		#region User Defined Events

        

       
		/// <summary>
		/// Edits the first selected node's record. Nothing happens when the list is empty, nothing
		/// is selected or the key is not found in the table, and any exception is silently ignored.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{		
			try
			{
				if(xtlShtSize.Nodes.Count > 0 )
				{			
					if(xtlShtSize.Selection[0] != null)
					{
						sSelectedCode = xtlShtSize.Selection[0]["SHT_SIZE"].ToString().Trim();
						DataRow oselectedrow = oDs.Tables[0].Rows.Find(sSelectedCode);
                        if (oselectedrow != null)
                        {

                            //Edit Sheet Size security check
                            string sMsg = string.Empty;
                            if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
                            bSecurity = false;
                            bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTER, 42, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Edit, ref sMsg);
                            // The action is blocked only when the check fails and returns a
                            // message; a failed check with an empty message still lets the edit go
                            // ahead.
                            if (bSecurity == false && sMsg != string.Empty)
                            {
                                MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }

                            // The row is passed by reference, so UpDate's write to SHT_DESC lands
                            // directly in the bound table.
                            frmSheetSizeEntry ofrmSSE = new frmSheetSizeEntry(ref oTools, ref oselectedrow, "EDIT");
                            ofrmSSE.StartPosition = FormStartPosition.CenterScreen;
                            ofrmSSE.ShowDialog();

                            if (ofrmSSE.bSuccess)
                            {
                                // Commits the row change locally so it is no longer marked
                                // modified, then redraws the tree; the database is not queried
                                // again. The dialog is disposed only on this path.
                                oDs.AcceptChanges();
                                xtlShtSize.Refresh();
                                ofrmSSE.Dispose();
                            }
                        }
                        else
                        { }
						}
						else
						{ }								
					}
				else
				{ }
			}
			catch
			{}
		}


		#endregion 

		/// <summary>
		/// Applies XP styling, loads the list under a wait cursor, and shows a message if loading
		/// did not return 1. It then localises the form and initialises CWEIManager. Exceptions are
		/// logged, not shown.
		/// </summary>
		private void frmSheetSizeList_Load(object sender, System.EventArgs e)
		{
		    WidowsXP.XPVisualize(this);
			sSelectedCode = sSelectedDesc = "";
			int iRowNo = -1;
			string sErrMsg = "";
			string sLogin = oTools.LoginName;

			try
			{        
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				// Fill sheet sizes list
				iRowNo = FillTreeList(xtlShtSize, ref sErrMsg);
				if(iRowNo != 1)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"),1100043,true),
						oTools.ApplicationName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
				}
				System.Windows.Forms.Cursor.Current = Cursors.Default;

				Localise();

                        Shared.CWEIManager fw_obj = null;
                        object ofrmCopy_Instance = null;
                        fw_obj = new Shared.CWEIManager(ref oTools);
                        ofrmCopy_Instance = this;
                        string sMessage = string.Empty;
                        if (fw_obj.Initialise(
                            Assembly.GetExecutingAssembly().ManifestModule.Name,
                            this.Name, ref ofrmCopy_Instance, ref sMessage) == 1)
                        {
                            //success
                        }
                        else
                        {
                            //show message that init failed
                        }
			}
			catch (Exception err)
			{
				sErrMsg = err.Message ; 
				try
				{
					oTools.ErrorLog(err.ToString(),err.Message,"frmSheetSizeList_Load",this.Name,"Masters");
				}
				catch{}
			}			
		}
	
		/// <summary>
		/// Clears the tree, loads SHT_SIZE and SHT_DESC into oDs, sets the primary key and binds
		/// the tree. Returns -1 if GetData fails or an exception is thrown, and 1 otherwise,
		/// including when no table came back.
		/// </summary>
		public int FillTreeList(DevExpress.XtraTreeList.TreeList roTreeList,
								ref string rsErr)
		{
			
			int iReturn = -1;
			string[] sSql = new string[1];
			xtlShtSize.Nodes.Clear();
			try
			{
				// Sorted by description at load time; rows added later are simply appended until
				// the next load.
				sSql[0] = "*, SELECT SHT_SIZE, SHT_DESC FROM DOC_SIZE_MSTR ORDER BY SHT_DESC";

				// execute sql
				iReturn = oTools.GetData(oTools.Native, sSql, ref  oDs, ref rsErr);
				if(iReturn != 1)
				{
					System.Windows.Forms.MessageBox.Show(rsErr,
						oTools.ApplicationName,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Exclamation);
					goto Cleanup;
				}
				// fill tree
				if ((oDs == null) || oDs.Tables.Count.Equals(0))
				{
					goto Cleanup;
				}

				xtlShtSize.KeyFieldName = "SHT_SIZe";
				// The primary key on SHT_SIZE is what makes Rows.Find work in Edit and Delete.
				oDs.Tables[0].PrimaryKey =
					new DataColumn[] {oDs.Tables[0].Columns["SHT_SIZE"]};

				xtlShtSize.DataSource = oDs.Tables[0].DefaultView;
				// make first node active
				if (xtlShtSize.Nodes.Count >0)
				{
					// Selecting the first node gives Edit and Delete a selection to work on
					// straight away.
					xtlShtSize.Nodes.FirstNode.Selected = true;
				}
			}
			catch (Exception e)
			{	
				rsErr = e.Message; 
				try
				{
					oTools.ErrorLog(e.ToString(),e.Message,"FillTreeList",this.Name,"Masters");
				}
				catch{}
				goto Cleanup;
			} 
			iReturn = 1;
			Cleanup:

			return iReturn;					
		}

		/// <summary>
		/// Returns 1 without deleting anything when there is no data or selection, when the
		/// selected key is blank, or when the user answers No, because the counter starts at 1.
		/// Otherwise it returns the ExecuteSQL count.
		/// </summary>
		private int Delete()
		{

			int iRowsDeleted =1;
			string[] sSql = new string[1];
			string[] sTables = new string[1];

			string sErrMsg = "";
					
			Utilities.WBSPublicTools otools = new Utilities.WBSPublicTools(ref oTools);

			DataRow odatarow;

			if(oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0 ||
			   xtlShtSize.Selection.Count == 0 )
			{
			}
			else
			{

				if(xtlShtSize.Selection[0].GetValue("SHT_SIZE").ToString() == "")
				{
					goto EditCleanup;
				}
				// The confirmation defaults to No, so pressing Enter does not delete.
				if(MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_350"),1100039,false),
					oTools.ApplicationName,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				{
					goto EditCleanup;
				}
                       
				try
				{
					// The key is parsed as an int, so "5" gives WHERE SHT_SIZE=5; a non-numeric
					// key throws and is logged.
					sSql[0] = "DELETE FROM DOC_SIZE_MSTR WHERE SHT_SIZE=" + System.Convert.ToInt32(xtlShtSize.Selection[0]["SHT_SIZE"].ToString()).ToString() + ""; 
					iRowsDeleted = oTools.ExecuteSQL(oTools.Native,sSql,ref sTables,ref sErrMsg);
							
					// If other than exactly one row was deleted, a message is shown and the local
					// row is kept, so the list still matches the database.
					if(iRowsDeleted != 1)
					{
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_3956"),
							oTools.ApplicationName,
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
						goto EditCleanup;
					}
                            
				}
				catch(Exception etrr)
				{
					sErrMsg = etrr.Message;
					try
					{
						oTools.ErrorLog(etrr.ToString(),etrr.Message,"Delete",this.Name,"Masters");
					}
					catch{}
					goto EditCleanup;
				}
				try
				{
					// Removes the row locally only after the database delete succeeded. Delete
					// followed by AcceptChanges takes it out of the table and the bound tree.
					odatarow = oDs.Tables[0].Rows.Find(xtlShtSize.Selection[0].GetValue("SHT_SIZE"));
					odatarow.Delete();
					oDs.AcceptChanges();
				}
                catch (Exception etrr)
                {
					sErrMsg = etrr.Message;
                    try
                    {
                        oTools.ErrorLog(etrr.ToString(), etrr.Message, "Delete", this.Name, "Masters");
                    }
                    catch { }
                }

			}
			EditCleanup:
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			// Clears the status-bar message.
			oTools.Msg();
			return iRowsDeleted;
		}

		
		private void btnClose_Click(object sender, System.EventArgs e)
		{
				this.Close();
		}

		/// <summary>
		/// The new row uses table 0's schema, so the list must have loaded a table first. The row
		/// joins the table only if the dialog reports success.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{		
			DataRow odatarow = oDs.Tables[0].NewRow();

			//Add Sheet Size security check
			string sMsg = string.Empty;
			if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
			bSecurity = false;
			bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTER, 42, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Add, ref sMsg);
			if (bSecurity == false && sMsg != string.Empty)
			{
				MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			frmSheetSizeEntry ofrmSSE = new frmSheetSizeEntry(ref oTools,ref odatarow, "ADD");
			ofrmSSE.StartPosition = FormStartPosition.CenterScreen;
			ofrmSSE.ShowDialog();

			if(ofrmSSE.bSuccess)
			{
				// By now the dialog has filled SHT_SIZE and SHT_DESC. Adding a row whose SHT_SIZE
				// is already in the table would break the primary key.
				oDs.Tables[0].Rows.Add(odatarow);
				oDs.AcceptChanges();
				ofrmSSE.Dispose();
				// The view has no sort, so the appended row is the last node; it is focused and
				// scrolled into view.
				xtlShtSize.FocusedNode = xtlShtSize.Nodes.LastNode;
				xtlShtSize.MakeNodeVisible(xtlShtSize.Nodes.LastNode);
			}
		}
        
		/// <summary>
		/// Shows a message if nothing is selected, then runs the security check and Delete. Delete
		/// shows its own messages for failed deletes.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int iReturn = -1;
			string sErrMsg = "";

            if (xtlShtSize.Selection.Count == 0)
            {
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7717"), 1100046, false),
					oTools.ApplicationName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				return;
            }

                    //Delete Sheet Size security check
                    string sMsg = string.Empty;
                    if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
                    bSecurity = false;
                    // Delete permission is checked with the DeleteFolder access level for object
                    // 42.
                    bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTER, 42, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.DeleteFolder, ref sMsg);
                    if (bSecurity == false && sMsg != string.Empty)
                    {
                        MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    iReturn = Delete();
                    if (iReturn != 1)
                    {
                        if (sErrMsg != "")
                        {
                            MessageBox.Show(oTools.GetMessage(sErrMsg, 1100047, true),
                                oTools.ApplicationName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                        }
                    }
		}

        
		/// <summary>
		/// Applies UI customisation for this assembly through CGuiApi; a non-1 result or an
		/// exception leaves the form as designed.
		/// </summary>
		private void Localise()
		{
			//WS Localisation (GUIApi)
			CGuiApi oGuiApi = new CGuiApi();
			System.Windows.Forms.Form F = null;
			string sErrDesc = string.Empty;

			try
			{
				F = this;
				if (oGuiApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref F, ref sErrDesc) != 1) return;
			}
			catch { }
		}

		#region Windows Form Designer generated code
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
		#endregion

		#region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSheetSizeList));
            this.xtlShtSize = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtlShtSize)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlShtSize
            // 
            this.xtlShtSize.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcDesc});
            resources.ApplyResources(this.xtlShtSize, "xtlShtSize");
            this.xtlShtSize.Name = "xtlShtSize";
            this.xtlShtSize.OptionsBehavior.Editable = false;
            this.xtlShtSize.OptionsMenu.EnableColumnMenu = false;
            this.xtlShtSize.OptionsMenu.EnableFooterMenu = false;
            this.xtlShtSize.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlShtSize.OptionsView.ShowRoot = false;
            this.xtlShtSize.ParentFieldName = "";
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "SHT_SIZE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowEdit = false;
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDesc
            // 
            resources.ApplyResources(this.tlcDesc, "tlcDesc");
            this.tlcDesc.FieldName = "SHT_DESC";
            this.tlcDesc.Name = "tlcDesc";
            this.tlcDesc.OptionsColumn.AllowEdit = false;
            this.tlcDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.toolStripSeparator4,
            this.btnEdit,
            this.toolStripSeparator3,
            this.btnDelete,
            this.toolStripSeparator5,
            this.btnClose,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // frmSheetSizeList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlShtSize);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmSheetSizeList";
            this.Load += new System.EventHandler(this.frmSheetSizeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlShtSize)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

		/// <summary>
		/// Opens help through the shared tools object.
		/// </summary>
		private void tsbHelp_Click(object sender, EventArgs e)
		{
			oTools.ShowHelp_Event();
		}
	}
}
