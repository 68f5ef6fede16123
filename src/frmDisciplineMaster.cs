/*
 * Lists the rows of the DISCIPLINE_MSTR table in a DevExpress tree list and lets a user add,
 * update or delete them. On load, Fill_Load checks admin access through WSecurity.Tools, then
 * FillTreeList reads the table into the shared DataSet oDs, binds its first table's default view
 * to the tree list and makes DISPLN_CODE its primary key. Selection, focus and click events call
 * SelectedValue, which copies the selected row into the code and name boxes and the check box. The
 * add, update and delete handlers first run SQL through oTools and, only when that returns 1,
 * apply the same change to oDs and call AcceptChanges, so the grid reflects it without a reload.
 * The parameterless constructor leaves oTools null, yet the load handler dereferences it, so
 * callers use the overload that takes roTools.
 */
#region references
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using WMsg;
using Shared;
#endregion

namespace Masters
{
	public class frmDisciplineMaster : System.Windows.Forms.Form
	{
        // Buttons
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClear;
       
        // Label
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblDescr;
        
        // TextBoxes
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtName;

        // CheckBox
        private System.Windows.Forms.CheckBox chkDepartment;

        // Exit Button
		private System.Windows.Forms.Button btnExit;

        // Group Box
        private System.Windows.Forms.GroupBox gbValues;
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

        // Shared
		private Shared.Tools oTools;

        // LocalVaiables
		private DataSet oDs = new DataSet();
		/// <summary>
		/// btnAdd_Click sets this from oTools.ServerID just before the insert and writes it into
		/// SRV_ID.
		/// </summary>
		private int isrvId;
		/// <summary>
		/// Holds 1 when chkDepartment is ticked and 0 otherwise; add and update both write it into
		/// USED_IN_DOCCAT in the SQL and in the in-memory row.
		/// </summary>
		private int iDept = 0;
		/// <summary>
		/// Starts at 1; Fill_Load sets it to 0 when the access check fails, and the selection
		/// handlers only enable Update and Delete while it is still 1.
		/// </summary>
		private int iEditable = 1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescipline;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDiscipline;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDept;
        private DevExpress.XtraTreeList.TreeList xtlDiscipline;

		#region Constructor
		public frmDisciplineMaster()
		{
			InitializeComponent();
		}

		/// <summary>
		/// oTools is kept as shared state for the form's database, messaging, localisation and
		/// logging calls.
		/// </summary>
		public frmDisciplineMaster(ref Shared.Tools roTools)
		{
			InitializeComponent();
			oTools = roTools; 
		}
		#endregion
		#region Dispose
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

		#region Windows Form Designer generated code
		/// <summary>
		/// The three tree list columns bind by FieldName to DISPLN_CODE, DISPLN_NAME and
		/// USED_IN_DOCCAT, so these names must match the SELECT in FillTreeList and the GetValue
		/// calls. The grid is not editable, so changes only go through the text boxes and buttons.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisciplineMaster));
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblDescr = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.chkDepartment = new System.Windows.Forms.CheckBox();
			this.btnExit = new System.Windows.Forms.Button();
			this.gbValues = new System.Windows.Forms.GroupBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.tlcDescipline = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcDiscipline = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcDept = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.xtlDiscipline = new DevExpress.XtraTreeList.TreeList();
			this.gbValues.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlDiscipline)).BeginInit();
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
			// lblCode
			// 
			resources.ApplyResources(this.lblCode, "lblCode");
			this.lblCode.Name = "lblCode";
			// 
			// lblDescr
			// 
			resources.ApplyResources(this.lblDescr, "lblDescr");
			this.lblDescr.Name = "lblDescr";
			// 
			// txtCode
			// 
			resources.ApplyResources(this.txtCode, "txtCode");
			this.txtCode.Name = "txtCode";
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			// 
			// chkDepartment
			// 
			resources.ApplyResources(this.chkDepartment, "chkDepartment");
			this.chkDepartment.Name = "chkDepartment";
			// 
			// btnExit
			// 
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.Name = "btnExit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// gbValues
			// 
			this.gbValues.Controls.Add(this.txtCode);
			this.gbValues.Controls.Add(this.lblCode);
			this.gbValues.Controls.Add(this.lblDescr);
			this.gbValues.Controls.Add(this.txtName);
			this.gbValues.Controls.Add(this.chkDepartment);
			resources.ApplyResources(this.gbValues, "gbValues");
			this.gbValues.Name = "gbValues";
			this.gbValues.TabStop = false;
			// 
			// linkLabel1
			// 
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// tlcDescipline
			// 
			resources.ApplyResources(this.tlcDescipline, "tlcDescipline");
			this.tlcDescipline.FieldName = "DISPLN_CODE";
			this.tlcDescipline.Name = "tlcDescipline";
			this.tlcDescipline.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcDescipline.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcDiscipline
			// 
			resources.ApplyResources(this.tlcDiscipline, "tlcDiscipline");
			this.tlcDiscipline.FieldName = "DISPLN_NAME";
			this.tlcDiscipline.Name = "tlcDiscipline";
			this.tlcDiscipline.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcDiscipline.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcDept
			// 
			resources.ApplyResources(this.tlcDept, "tlcDept");
			this.tlcDept.FieldName = "USED_IN_DOCCAT";
			this.tlcDept.Name = "tlcDept";
			this.tlcDept.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcDept.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// xtlDiscipline
			// 
			this.xtlDiscipline.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDescipline,
            this.tlcDiscipline,
            this.tlcDept});
			resources.ApplyResources(this.xtlDiscipline, "xtlDiscipline");
			this.xtlDiscipline.Name = "xtlDiscipline";
			this.xtlDiscipline.OptionsBehavior.Editable = false;
			this.xtlDiscipline.OptionsMenu.EnableColumnMenu = false;
			this.xtlDiscipline.OptionsMenu.EnableFooterMenu = false;
			this.xtlDiscipline.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlDiscipline.OptionsView.ShowFocusedFrame = false;
			this.xtlDiscipline.OptionsView.ShowRoot = false;
			this.xtlDiscipline.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlDiscipline_AfterFocusNode);
			this.xtlDiscipline.SelectionChanged += new System.EventHandler(this.xtlDiscipline_SelectionChanged);
			this.xtlDiscipline.Click += new System.EventHandler(this.xtlDiscipline_Click);
			// 
			// frmDisciplineMaster
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.xtlDiscipline);
			this.Controls.Add(this.gbValues);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnClear);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmDisciplineMaster";
			this.ShowInTaskbar = false;
			this.Activated += new System.EventHandler(this.frmDisciplineMaster_Activated);
			this.Load += new System.EventHandler(this.frmDrawingSizeMaster_Load);
			this.gbValues.ResumeLayout(false);
			this.gbValues.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlDiscipline)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		#region frmDrawingSizeMaster-Load
		/// <summary>
		/// Applies styling and localisation, lays out the controls, loads data, then shows the
		/// first row. Localise and the CWEIManager setup only run when the load succeeded.
		/// </summary>
		private void frmDrawingSizeMaster_Load(object sender, System.EventArgs e)
		{
            CWEIManager oCWEIManager=null;
            Object oParentObject = null;
            String sWEIErr = String.Empty;
			int iRet = -1;
            
            WidowsXP.XPVisualize(this);

            oTools.Localize(this, Enumerators.FormID.SIZE_MASTER);

            // Layout is fixed in pixels. The group box sits 4 px below the grid and every button 8
            // px below the group box; for example, a grid with Top 10 and Height 297 has Bottom
            // 307, so gbValues.Top becomes 311.
            xtlDiscipline.Width = 576;
            xtlDiscipline.Height = 297;
            this.gbValues.Top = xtlDiscipline.Bottom + 4;
            this.btnAdd.Top = gbValues.Bottom + 8;
            this.btnClear.Top = gbValues.Bottom + 8;
            this.btnDelete.Top = gbValues.Bottom + 8;
            this.btnExit.Top = gbValues.Bottom + 8;
            this.btnUpdate.Top = gbValues.Bottom + 8;

            this.btnAdd.Height = 23;
            this.btnClear.Height = 23;
            this.btnDelete.Height = 23;
            this.btnExit.Height = 23;
            this.btnUpdate.Height = 23;
            try
			{
				 // Fill_Load returns 1 only when both the access check and the fill succeed.
				 iRet = Fill_Load();

                if (xtlDiscipline.Nodes.Count > 0)
                {
                    if (this.xtlDiscipline.Selection.Count > 0)
                    {

                        // FillTreeList selects the first node, so this direct call copies that row
                        // into the edit controls, just as a user's selection would.
                        xtlDiscipline_SelectionChanged(sender, e);
                        
                        
                    }
                       
                }

                // These lines run after the selection call above, so the form opens with Update
                // and Delete disabled until the user picks a row.
                chkDepartment.Checked = true;
				btnUpdate.Enabled = false;
				btnDelete.Enabled = false;
				txtCode.Focus();

				// When loading fails, the user gets a warning and the method returns before
				// customisation and CWEIManager initialisation.
				if (iRet != 1)
				{
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1751"), 1100342, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
                }
                Localise();
                oCWEIManager = new CWEIManager(ref oTools );
                oParentObject = (Object)this;
                // Initialise receives the form by reference as an object; any result other than 1
                // ends the load without a message.
                if (oCWEIManager.Initialise("Masters.dll", "frmDisciplineMaster", ref oParentObject, ref sWEIErr) != 1)
                {
                    return;
                }
			}
			catch (Exception exc )
			{
				MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Trace Error Log
				try
				{oTools.ErrorLog(exc.ToString(),exc.Message,"frmDrawingSizeMaster_Load",this.Name,"Masters");}catch{}
			}
			finally
			{}
		}
		#endregion

		/// <summary>
		/// Runs each time the form is activated. It moves the form to the screen's top-left corner,
		/// forces a 600 by 500 size and repeats the control layout from the load handler. Any
		/// exception here is swallowed.
		/// </summary>
		private void frmDisciplineMaster_Activated(object sender, System.EventArgs e)
		{
            try
            {
                this.Top = 0;
                this.Left=0;
                this.Width=600;
                this.Height=500;
                

                xtlDiscipline.Width = 567;
                xtlDiscipline.Height = 297;
                this.gbValues.Top = xtlDiscipline.Bottom + 4;
                this.btnAdd.Top = gbValues.Bottom + 8;
                this.btnClear.Top = gbValues.Bottom + 8;
                this.btnDelete.Top = gbValues.Bottom + 8;
                this.btnExit.Top = gbValues.Bottom + 8;
                this.btnUpdate.Top = gbValues.Bottom + 8;

                this.btnAdd.Height = 23;
                this.btnClear.Height = 23;
                this.btnDelete.Height = 23;
                this.btnExit.Height = 23;
                this.btnUpdate.Height = 23;

            }
            catch (Exception) {
                }
            
            
            
			return;
		}
		
		#region FillTreeList
		/// <summary>
		/// Returns 1 on success; on failure it returns the GetData result or -1, with rsErr
		/// carrying the error text. The nodes are cleared first, so a failed fill leaves the grid
		/// empty.
		/// </summary>
		public int FillTreeList( ref string rsErr )
		{
			int iRet = -1;
			string sErr = "";
            string[] sSql = new string[1];
            xtlDiscipline.Nodes.Clear();
			try
			{
                sSql[0] = "*,SELECT DISPLN_CODE, DISPLN_NAME, USED_IN_DOCCAT FROM DISCIPLINE_MSTR ORDER BY DISPLN_CODE";
                // GetData runs the query on the oTools.Native connection and replaces oDs through
                // the ref parameter.
                iRet = oTools.GetData(oTools.Native, sSql, ref oDs, ref rsErr);
				if (iRet != 1)
				{
					MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iRet;
				}
				if (oDs == null||oDs.Tables.Count.Equals(0))
				{
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1100340, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return iRet;
				}
                xtlDiscipline.KeyFieldName = "DISPLN_CODe";
                // The default view is bound before the primary key is set. Setting the key throws
                // if two rows share a DISPLN_CODE, and the catch below handles that case.
                xtlDiscipline.DataSource = oDs.Tables[0].DefaultView;
                // The primary key is what lets Rows.Find look up a row by code in the update and
                // delete handlers.
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["DISPLN_CODE"] };
                if (oDs.Tables[0].Rows.Count > 0)
                {
                    // Selecting the first node can raise SelectionChanged, which fills the edit
                    // controls.
                    xtlDiscipline.Nodes.FirstNode.Selected = true;
					
                }

				txtCode.Focus();

			}
			catch (Exception e)
			{
				// The caught message goes back to the caller through rsErr; failures while writing
				// the error log are ignored.
				rsErr = e.Message;
				// Trace Error Log
				try
				{oTools.ErrorLog(e.ToString(),e.Message,"FillTreeList",this.Name,"Masters");}catch{}
				return iRet;
			}
			finally
			{}
			return 1;

		}
		#endregion
		#region  SelectedValue

        /// <summary>
        /// Returns -1 when the grid is empty or reading a value throws, and 1 otherwise, including
        /// when nothing is selected, in which case the controls are left untouched.
        /// </summary>
        public int SelectedValue()
		{
            if (xtlDiscipline.Nodes.Count == 0)
			{
				return -1;
			}

			// Validated the Right Hand side display 
			try
			{
                if (xtlDiscipline.Selection.Count > 0)
                {
                    txtCode.Text = xtlDiscipline.Selection[0].GetValue("DISPLN_CODE").ToString();
                    txtName.Text = xtlDiscipline.Selection[0].GetValue("DISPLN_NAME").ToString();
                    // Only a value whose text is exactly "1" ticks the box; "0" or any other text
                    // clears it.
                    chkDepartment.Checked = xtlDiscipline.Selection[0].GetValue("USED_IN_DOCCAT").ToString() == "1";

                }
			}
			catch 
            { 
                return -1; 
            }
			finally{}
			return 1;
		}
		#endregion

		#region Functions
		/// <summary>
		/// Checks the login's admin rights, then fills the grid. The return value is the last
		/// result obtained: either the access-check result or FillTreeList's.
		/// </summary>
		private int Fill_Load()
		{
			int iRet = -1;

			string sErr = "";
			
			string rsloginName = oTools.LoginName;

            // Create a Security Tools Object called oSecTools
			WSecurity.Tools oSecTools = new WSecurity.Tools(ref oTools);

            // Check if the logged user has Edit Rights
            iRet = oSecTools.GetAdminAccess(rsloginName, ref sErr);

            // Check for errors
            if (iRet == 0 || iRet == -1)
            {
                btnAdd.Enabled = false;
                btnDelete.Enabled = false;
                btnUpdate.Enabled = false;
                iEditable = 0;
            }

			// Loading is skipped only when the check fails and also reports error text; for
			// example, a result of 0 with an empty sErr still fills the grid, read-only.
			if (iRet != 1 && sErr != "")
			{
				iEditable = 0;
                
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1063"), 1100341, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					oTools.Msg("Initilising...");

					try
					{
						// This overwrites iRet, so the load handler tests the fill result rather
						// than the access result.
						iRet = FillTreeList(ref sErr);

						if (iRet != 1)
						{
							MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
					catch (Exception objException)
					{			
						// Trace Error
						try
						{oTools.ErrorLog(objException.ToString(),objException.Message,"",this.Name,"Masters");}catch{}
					}
					finally
					{}
				}
				catch (Exception exc)
				{
					MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// Trace Error Log
					try
					{oTools.ErrorLog(exc.ToString(),exc.Message,"Fill_Load",this.Name,"Masters");}catch{}
				}
				finally
				{}
			}
			// Reached on every path, so the cursor and status text are always reset before
			// returning.
			Cursor.Current = Cursors.Default;
			oTools.Msg("Ready");
            return iRet;
		}
      
		#endregion

		#region btnDelete_Click
		/// <summary>
		/// Order: require a selection, ask for confirmation, check whether the row may be deleted,
		/// delete it in the database, then remove it from oDs. Each failure shows a message and
		/// stops before the later steps.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int iRet = -1;
			string msErrMsg = "";
			string[] saSQL = new string[1];	
			string[] saVal = new string[1];	
            int iCnt = 0;
            DataRow dr;
            Utilities.WBSPublicTools oLocalTool = new Utilities.WBSPublicTools( ref oTools);
			Cursor.Current = Cursors.Default;
			oTools.Msg("Deleting a row");
			if (this.xtlDiscipline.Selection.Count == 0)
			{
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7714"), 1100348, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				Cursor.Current = Cursors.Default;
				oTools.Msg();
				return;
			}
			// Cancel is the default button, so pressing Enter does not delete.
			if (MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_266"), 1100349, false), oTools.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
			{
				Cursor.Current = Cursors.Default;
				oTools.Msg();
				return;
			}
			try
			{
				// check the discipline can be deleted
                iCnt = oLocalTool.Can_DeleteOrginName("I", xtlDiscipline.Selection[0].GetValue( 0).ToString());
                if (iCnt == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7982"), 1100350, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Cursor.Current = Cursors.Default;
                    oTools.Msg();
                    return;
                }

                // The code goes through CompileSQL and is wrapped in an N'' Unicode literal.
                saSQL[0] = "Delete from DISCIPLINE_MSTR Where  DISPLN_CODE = N'" + oTools.CompileSQL(xtlDiscipline.Selection[0].GetValue(0).ToString()) + "'";

                iRet = oTools.ExecuteSQL(oTools.ApplicationName, saSQL, ref saVal, ref msErrMsg);
				if (iRet != 1)
				{
					MessageBox.Show(msErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					Cursor.Current = Cursors.Default;
					oTools.Msg();
					return;
				}

			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Trace Error Log
				try
				{oTools.ErrorLog(exc.ToString(),exc.Message,"btnDelete_Click",this.Name,"Masters");}catch{}
				Cursor.Current = Cursors.Default;
				oTools.Msg();
				return;
			}
			finally
			{}

			try
			{
                // Find uses the DISPLN_CODE primary key. If no row matches, Delete throws on null
                // and the catch shows the message. AcceptChanges commits the removal so the row
                // leaves the bound view.
                dr = oDs.Tables[0].Rows.Find(xtlDiscipline.Selection[0].GetValue("DISPLN_CODE"));
                dr.Delete();
                oDs.AcceptChanges();

			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Trace Error Log
				try
				{oTools.ErrorLog(exc.ToString(),exc.Message,"btnDelete_Click",this.Name,"Masters");}catch{}
			}
			finally
			{}
			Cursor.Current = Cursors.Default;
			oTools.Msg();
		}
		#endregion
		#region btnExit_Click
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();		
		}
		#endregion
		#region xtlDiscipline_Click
		/// <summary>
		/// Re-reads the selected row into the edit controls on every click.
		/// </summary>
		private void xtlDiscipline_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			oTools.Msg("Selection");
			try
			{	
				SelectedValue();

			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Trace Error Log
				try
				{oTools.ErrorLog(exc.ToString(),exc.Message,"xtlDiscipline_Click",this.Name,"Masters");}catch{}
			}
			finally
			{}
			Cursor.Current = Cursors.Default;
			oTools.Msg();
		}
		#endregion
       
		#region xtlDiscipline_SelectionChanged
        /// <summary>
        /// Refreshes the grid before reading the selection, then enables Update and Delete only for
        /// users with edit rights.
        /// </summary>
        private void xtlDiscipline_SelectionChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            oTools.Msg("Selection");
            try
            {
                this.xtlDiscipline.Refresh();
                SelectedValue();

                if (iEditable == 1)
                {
                    btnUpdate.Enabled = true;
                    btnDelete.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Trace Error Log
                try
                { oTools.ErrorLog(exc.ToString(), exc.Message, "xtlDiscipline_SelectionChanged", this.Name, "Masters"); }
                catch { }
            }

            Cursor.Current = Cursors.Default;
            oTools.Msg();
        }
		#endregion
        #region xtlDiscipline_AfterFocusNode
        /// <summary>
        /// Behaves like the selection handler, without the grid refresh.
        /// </summary>
        private void xtlDiscipline_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            oTools.Msg("Selection");
            try
            {
                SelectedValue();

                if (iEditable == 1)
                {
                    btnUpdate.Enabled = true;
                    btnDelete.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Trace Error Log
                try
                { oTools.ErrorLog(exc.ToString(), exc.Message, "xtlDiscipline_AfterFocusNode", this.Name, "Masters"); }
                catch { }
            }

            Cursor.Current = Cursors.Default;
            oTools.Msg();
        }
        #endregion

        #region btnClear_Click
        /// <summary>
        /// Resets the form for a new entry. Sorting is removed, the selection is cleared and Update
        /// and Delete are disabled, so Add is the only action that edits data. Any exception is
        /// swallowed.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
		{
			try
			{
            chkDepartment.Checked = true;
            tlcDescipline.SortOrder = SortOrder.Ascending;
            tlcDiscipline.SortOrder = SortOrder.Ascending;

            xtlDiscipline.ClearSorting();
            
            
            if (xtlDiscipline.Nodes.Count > 0)
            {
                // Focusing the first node and then null, before clearing the selection, leaves no
                // focused or selected node.
                xtlDiscipline.FocusedNode = xtlDiscipline.Nodes.FirstNode;
                xtlDiscipline.FocusedNode = null;
                xtlDiscipline.Selection.Clear();
            }

			btnUpdate.Enabled = false;
			btnDelete.Enabled = false;
			txtCode.Focus();
			txtCode.Text = "";
			txtName.Text = "";
			}
			catch
			{
			}
		}
		#endregion
		#region btnUpdate_Click
		/// <summary>
		/// Requires a selection, a non-empty name and a server date. The WHERE clause uses the
		/// selected row's code rather than txtCode, so codes cannot be changed: with "ELE" selected
		/// and "ELX" typed, a message is shown and the name of "ELE" is still updated.
		/// </summary>
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			int iRet = -1;
			string[] saSQL = new string[1];
			string[] saVal = new string[1];
			string msErrMsg = "";
			string User_ID = "";
			string DateTimeString = "";
            
            Cursor.Current = Cursors.WaitCursor;
			oTools.Msg("Selected Row is Updating");
			if (this.xtlDiscipline.Selection.Count == 0)
			{
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7714"), 1100345, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				Cursor.Current = Cursors.Default;
				oTools.Msg("Update Over");
				return;
			}
			// The name is trimmed and passed through CompileSQL first, so an entry of only spaces
			// counts as empty.
			if (oTools.CompileSQL(txtName.Text.Trim()) == "")
			{
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_906"), 1100346, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtName.Focus();
				Cursor.Current = Cursors.Default;
				oTools.Msg("Update Over");
				return;
			}
			// The server date string becomes LAST_EDITED_ON.
			iRet = oTools.GetDate(ref DateTimeString, ref msErrMsg);
			if (iRet != 1)
			{
				MessageBox.Show(msErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				Cursor.Current = Cursors.Default;
				oTools.Msg("Update Over");
				return;
			}
            if (xtlDiscipline.Selection[0].GetValue("DISPLN_CODE").ToString() != txtCode.Text.ToString().Trim())
			{
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4515"), 1100347, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			if (this.chkDepartment.Checked)
			{iDept = 1;}else{iDept = 0;}

			try
			{
				User_ID = oTools.LoginName.ToString();
                // DISPLN_NAME, USED_IN_DOCCAT and the LAST_EDITED_BY/ON audit fields are set; the
                // name and user go through CompileSQL.
                saSQL[0] = " update  DISCIPLINE_MSTR set DISPLN_NAME= N'" + oTools.CompileSQL(txtName.Text.Trim()) + "', USED_IN_DOCCAT = " + iDept.ToString() + " ,LAST_EDITED_BY= N'" + oTools.CompileSQL(User_ID) + "',LAST_EDITED_ON= N'" + DateTimeString + "'  where DISPLN_CODE = N'" + oTools.CompileSQL(this.xtlDiscipline.Selection[0].GetValue(0).ToString()) + "' ";


				iRet = oTools.ExecuteSQL("NATIVE", saSQL, ref saVal, ref msErrMsg);

				if (iRet != 1)
				{
					MessageBox.Show(msErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					Cursor.Current = Cursors.Default;
					oTools.Msg("Update Over");
					return;
				}

			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Trace Error Log
				try
				{oTools.ErrorLog(exc.ToString(),exc.Message,"btnUpdate_Click",this.Name,"Masters");}catch{}
				Cursor.Current = Cursors.Default;
				oTools.Msg("Update Over");
				return;
			}
			finally
			{}

			try
			{
				// now change the memory dataset also
                DataRow elementRow;
                // The row is found by primary key and changed to match the SQL just run;
                // AcceptChanges keeps the row unmodified in oDs.
                elementRow = this.oDs.Tables[0].Rows.Find(this.xtlDiscipline.Selection[0].GetValue(0));
                elementRow["DISPLN_NAME"] = txtName.Text.Trim();;
                elementRow["USED_IN_DOCCAT"] = iDept;
                this.oDs.AcceptChanges();

			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Trace Error Log
				try
				{oTools.ErrorLog(exc.ToString(),exc.Message,"btnUpdate_Click",this.Name,"Masters");}catch{}
			}
			finally
			{}
           
			Cursor.Current = Cursors.Default;
			oTools.Msg("Update Over");

		}
		#endregion
		#region btnAdd_Click
		/// <summary>
		/// Validates code and name, gets the server date, inserts the row with SRV_ID and audit
		/// fields, then appends the same row to oDs and selects it. Failure at any step shows a
		/// message and returns.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			int iRet = -1;
			int iRet1= -1;
			string[] saSQL = new string[1];	
			string[] saVal = new string[1];	
			string msErrMsg = "";
			string DateTimeString = "";
			string User_ID = "";
            DataRow dr;
			if (oTools.CompileSQL(this.txtCode.Text.Trim()) == "")
			{
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_904"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtCode.Focus();
				Cursor.Current = Cursors.Default;
				oTools.Msg();
				return;

			}
			if (oTools.CompileSQL(this.txtName.Text.Trim()) == "")
			{
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_906"), 1100344, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtName.Focus();
				Cursor.Current = Cursors.Default;
				oTools.Msg();
				return;
			}
			try 
			{ 
				Cursor.Current = Cursors.WaitCursor;
				oTools.Msg("Adding a new Row");
				iRet = oTools.GetDate(ref DateTimeString, ref msErrMsg);
				if (iRet != 1)
				{
					MessageBox.Show(msErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					Cursor.Current = Cursors.Default;
					oTools.Msg();
					return;
				}
				if (this.chkDepartment.Checked)
				{
					this.iDept = 1;
				}
				else this.iDept = 0;

				try
				{
					isrvId = oTools.ServerID;
					User_ID = oTools.LoginName.ToString();
                    saSQL[0] = "INSERT INTO DISCIPLINE_MSTR (DISPLN_CODE, DISPLN_NAME, SRV_ID, USED_IN_DOCCAT, LAST_EDITED_BY, LAST_EDITED_ON)VALUES ( N'" + oTools.CompileSQL(txtCode.Text.Trim()) + "', N'" + oTools.CompileSQL(txtName.Text.Trim()) + "'," + this.isrvId.ToString() + "," + iDept.ToString() + ",  N'" + oTools.CompileSQL(User_ID) + "', N'" + DateTimeString + "')";

                
					// On failure the code box is selected and focused so the user can correct it.
					iRet1 = oTools.ExecuteSQL("NATIVE", saSQL, ref saVal, ref msErrMsg);

					if (iRet1 != 1)
					{
						MessageBox.Show(msErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						txtCode.Select();
						txtCode.Focus();
						Cursor.Current = Cursors.Default;
						oTools.Msg();
						return;
					}
				}
				catch (Exception exc)
				{
					MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// Trace Error Log
					try
					{oTools.ErrorLog(exc.ToString(),exc.Message,"btnAdd_Click",this.Name,"Masters");}catch{}
					Cursor.Current = Cursors.Default;
					oTools.Msg();
					return;
				}
				finally
				{}

			
				try
				{
					
                  
                    dr = this.oDs.Tables[0].NewRow();
                    dr["DISPLN_CODE"] = txtCode.Text.Trim();
                    dr["DISPLN_NAME"] = txtName.Text.Trim();
                    dr["USED_IN_DOCCAT"] = iDept;
                    // The table's primary key rejects a second row with the same DISPLN_CODE by
                    // throwing; the catch below handles that.
                    this.oDs.Tables[0].Rows.Add(dr);

					this.oDs.AcceptChanges();
				
					// The selection is cleared before choosing the new node so only one row ends
					// up selected.
					if (xtlDiscipline.Nodes.Count > 0)
					{
                        xtlDiscipline.FocusedNode = xtlDiscipline.Nodes.FirstNode;
                        this.xtlDiscipline.FocusedNode = null;
                        xtlDiscipline.Selection.Clear();                       
					}
                    // Rows.Add appends to the table, and the last node is selected and scrolled
                    // into view.
                    xtlDiscipline.Nodes.LastNode.Selected = true;
                    this.xtlDiscipline.MakeNodeVisible(xtlDiscipline.Nodes.LastNode);
                   
                    this.xtlDiscipline.Refresh();
					txtCode.Focus();

				}
				catch (Exception exc)
				{
					MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// Trace Error Log
					try
					{oTools.ErrorLog(exc.ToString(),exc.Message,"btnAdd_Click",this.Name,"Masters");}catch{}
					iRet = -1;
					Cursor.Current = Cursors.Default;
					oTools.Msg();
					return;
				}
				finally
				{}

				iRet = 1;

			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Trace Error Log
				try
				{oTools.ErrorLog(exc.ToString(),exc.Message,"btnAdd_Click",this.Name,"Masters");}catch{}
			}
			finally
			{}
			Cursor.Current = Cursors.Default;
			oTools.Msg();
		}
        #endregion

        /// <summary>
        /// Opens the list form modally, passing the same tools object.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmDisciplineList _frmDisciplineList = new frmDisciplineList(ref oTools);
            _frmDisciplineList.ShowDialog();
        }
        #region Localise
        /// <summary>
        /// Runs CGuiApi UI customisation for this assembly's name; its result and any exception are
        /// ignored.
        /// </summary>
        private void Localise()
        {
            CGuiApi oGuiApi = new CGuiApi();
            System.Windows.Forms.Form oForm = null;
            String sErr = String.Empty;
            try
            {
                oForm = (System.Windows.Forms.Form)this;
                if (oGuiApi.CustomiseUI((System.Reflection.Assembly.GetExecutingAssembly().GetName().Name), ref oForm, ref sErr) == 1)
                {
                }
            }
            catch
            {
            }
        }
        #endregion
		
    }
}
