/*
 * Lists calendar records in a tree list, filters them by a name prefix typed in the search combo,
 * and opens the working-time form for the chosen calendar after a read-access check. Load fills
 * the list with every calendar, then prepares the search combo, localises the form and initialises
 * the export manager. The search and clear paths re-query into the shared oDsCalendar data set and
 * rebind the tree list. Focus changes store the chosen row's name and id in fields, and the
 * details button reads that id. Add, edit and delete only show an information message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Shared;
using WSecurity;
using Tools = Shared.Tools;


namespace Masters
{
	public partial class frmCalendarMasterList : System.Windows.Forms.Form
	{
		public bool bSuccess;
		Shared.Tools oTools;
		/// <summary>
		/// Shared by FillCalendar, btnSearch_Click and FillCalendarTreeList; each passes it by ref
		/// to GetData and then binds the tree list to its first table.
		/// </summary>
		private DataSet oDsCalendar=new DataSet();
		private string sSelectedCode;
		/// <summary>
		/// Set only in xtlCalenderMaster_FocusedNodeChanged and passed to frmCalendarWorkingTime;
		/// it stays 0 until a focus change parses an id, and TryParse also sets it to 0 when the
		/// cell text is not a number.
		/// </summary>
		int calendar_id;
		string sSelectedDesc;
		private System.Windows.Forms.ToolStrip TSUsers;
		private System.Windows.Forms.ToolStripLabel tlSearch;
		private System.Windows.Forms.ToolStripComboBox CalCmbSearch;
		private System.Windows.Forms.ToolStripButton btnSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnAdd;
		private System.Windows.Forms.ToolStripButton btnEdit;
		private System.Windows.Forms.ToolStripButton btnDelete;
		private int iEditable=1;  // Editable
		private DevExpress.XtraTreeList.TreeList xtlAct;
		private DevExpress.XtraTreeList.TreeList xtlCalenderMaster;
        private ToolStripButton btnClear;
		private DevExpress.XtraTreeList.Columns.TreeListColumn CALENDAR_NAME;
		private ToolStripButton btnCalendarDetails;
		private DevExpress.XtraTreeList.Columns.TreeListColumn CALENDAR_ID;
        private ToolStripButton tsbHelp;
	

		/// <summary>
		/// Every handler calls through oTools, so this reference must be set before Load runs.
		/// </summary>
		public frmCalendarMasterList(ref Tools roTools)
		{

			InitializeComponent();
			
			//
			// Required for Windows Form Designer support
			//

			oTools=roTools; 


		}


		private void btnEdit_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Facility available in web", this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// The steps run in order inside one try, so an exception in FillCalendar or the search
		/// combo setup skips localisation and export setup and shows only the exception message.
		/// </summary>
		private void frmCalendarMasterList_Load(object sender, System.EventArgs e)
		{
			string[] saFetchCodes = new string[1];

			try
			{
				
				FillCalendar();				
				
				Search.CommomSearch Cs = new Search.CommomSearch(ref oTools);
				// Passes the combo with the CALENDER module, the same pair that the search paths
				// later hand to SaveSearchCombo.
				Cs.FillSearchCombo(CalCmbSearch,Search.CommomSearch.SearhModule.CALENDER);
				Localise();

                #region EXPORT
                Shared.CWEIManager oCWEIManager = null;
                object oCaller = null;
                oCWEIManager = new CWEIManager(ref oTools);
                oCaller = this;

                string sResult = string.Empty;

                // Identifies the form to the manager by the executing module's file name and the
                // form's Name, and passes the form itself as the caller.
                int iRetCode = oCWEIManager.Initialise(
                    System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                    this.Name,
                    ref oCaller,
                    ref sResult);
                #endregion
			}
			catch (System.Exception Ex)
			{
				MessageBox.Show (Ex.Message);
			}
		}



		private void DeleteCalender()
		{
			MessageBox.Show("Facility available in web", this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			
			Close();

		}




		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
                MessageBox.Show("Facility available in web", this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			DeleteCalender();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{

			int RetCode=-1;
            string Err = string.Empty;
			string[] saFetchCodes=new string[1];
			try
			{
				// The fetch code puts "*," before the SQL; the trailing % gives a prefix match, so
				// typing "Std" matches a name like "Standard", and the N prefix makes the literal
				// Unicode.
				saFetchCodes[0]="*,SELECT CALENDAR_NAME,CALENDAR_ID FROM CALENDAR_MASTER WHERE CALENDAR_NAME LIKE N'" + this.oTools.CompileSQL(CalCmbSearch.Text) + "%'"; 

				RetCode=oTools.GetData(oTools.Native,saFetchCodes,ref oDsCalendar,ref Err);

				// A return code of 1 means the fetch worked; any other value shows the error text
				// GetData wrote into Err.
				if(RetCode==1)
				{
					this.xtlCalenderMaster.KeyFieldName = "CALENDAR_Id";
					this.xtlCalenderMaster.DataSource = this.oDsCalendar.Tables[0].DefaultView;
					if (this.xtlCalenderMaster.Nodes.Count > 0)
						this.xtlCalenderMaster.Nodes.FirstNode.Selected = true;
				}
				else 
					MessageBox.Show(Err,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);	

				Search.CommomSearch Cs = new Search.CommomSearch(ref oTools);
				// Runs whether or not the fetch succeeded, so a search that failed still goes into
				// the combo.
				Cs.SaveSearchCombo(CalCmbSearch,Search.CommomSearch.SearhModule.CALENDER);

			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message);
			}
		
		}


		private void btnClear_Click(object sender, System.EventArgs e)
		{

		}
		private void btnSearch_KeyUp(object sender, KeyEventArgs e)
		{
			
			if(e.KeyCode==Keys.Return)
			{
				btnSearch_Click(sender,e);
			}
		}


		private void btnSearchcryteria_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
			{
				btnSearch_Click(sender,e);
			}
		}


		private void toolStripLabel1_MouseDown(object sender, MouseEventArgs e)
		{
			
		}

		private void toolStripLabel1_MouseEnter(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// The local bSuccess hides the public field of the same name, which this method leaves
		/// unchanged.
		/// </summary>
		private void btnCalendarDetails_Click_1(object sender, EventArgs e)
		{
			try
			{
				bool bSuccess = false;
				string sErrMsg = String.Empty;
				CSecurity oSecurity = new CSecurity(ref oTools);
                // Checks read access on the CALENDAR object for the logged-in user; on refusal the
                // message from the check is shown and the form is not opened.
                bSuccess = oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.CALENDAR, 78, oTools.LoginName, CSecurity.SecurityAccess.ACCESS_READ, ref sErrMsg);
				if (!bSuccess)
				{
					MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				// Uses the id stored at the last focus change, so with no such change it passes 0.
				frmCalendarWorkingTime oDateSelect = new frmCalendarWorkingTime(ref oTools,this.calendar_id);
				oDateSelect.StartPosition = FormStartPosition.CenterScreen;
				oDateSelect.ShowDialog();
			}
			catch (System.Exception Ex)
			{
				MessageBox.Show (Ex.Message);
			}
		}

		/// <summary>
		/// Loads every calendar with no filter or ordering and selects the first node when any rows
		/// come back.
		/// </summary>
		public void FillCalendar()
		{
			int RetCode = -1;
            string Err = string.Empty;
			string[] saFetchCodes = new string[1];

			try
			{
				saFetchCodes[0]="*,SELECT CALENDAR_NAME,CALENDAR_ID FROM CALENDAR_MASTER";

				RetCode = oTools.GetData(oTools.Native,saFetchCodes,ref oDsCalendar,ref Err);

				if(RetCode==1)
				{
					this.xtlCalenderMaster.DataSource = this.oDsCalendar.Tables[0].DefaultView;
					this.xtlCalenderMaster.KeyFieldName = "CALENDAR_Id";
					if (this.xtlCalenderMaster.Nodes.Count > 0)
						this.xtlCalenderMaster.Nodes.FirstNode.Selected = true;
				}
				else
					MessageBox.Show(Err,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);	
			}
			catch (System.Exception Ex)
			{
				MessageBox.Show (Ex.Message);
			}
		}

		private void CalendarSearch_Click(object sender, System.EventArgs e)
		{
			
		}
		/// <summary>
		/// Returns 1 or -1; the query depends only on the trimmed combo text, so an empty box loads
		/// all calendars ordered by CALENDAR_ID.
		/// </summary>
		public int FillCalendarTreeList(DevExpress.XtraTreeList.TreeList roTreeList, ref string rsErr)
		{
			//// Declaring variables
			int iRetCode = -1;
			string[] saFetchCodes = new string[1];

			//// Clearing nodes
			xtlCalenderMaster.Nodes.Clear();

			try
			{
				// Fetching codes from database
				if (CalCmbSearch.Text.ToString().Trim() == "")
				{
					saFetchCodes[0] = "*, SELECT CALENDAR_NAME,CALENDAR_ID  FROM CALENDAR_MASTER ORDER BY CALENDAR_ID";
				}
				else
				{
					// The trimmed combo text goes through CompileSQL and becomes a prefix match,
					// again ordered by CALENDAR_ID.
					saFetchCodes[0] = "*, SELECT CALENDAR_NAME,CALENDAR_ID FROM CALENDAR_MASTER WHERE CALENDAR_NAME LIKE " + " N'" + oTools.CompileSQL(CalCmbSearch.Text.ToString().Trim()) + "%' ORDER BY CALENDAR_ID";
				}
				iRetCode = oTools.GetData(oTools.Native, saFetchCodes, ref this.oDsCalendar, ref rsErr);
				// A failed fetch only shows rsErr; execution continues, so the method can still
				// return 1 after it.
				if (iRetCode != 1)
				{
					MessageBox.Show(rsErr, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				// Returns 1 without rebinding when there is no data set or it holds no tables.
				if ((oDsCalendar == null) || (oDsCalendar.Tables.Count.Equals(0)))
				{
					return 1;
				}
				// Only non-empty search text is saved to the combo history.
				if (!CalCmbSearch.Text.ToString().Trim().Equals(""))
				{
					Search.CommomSearch cs = new Search.CommomSearch(ref oTools);
					cs.SaveSearchCombo(CalCmbSearch, Search.CommomSearch.SearhModule.CALENDER);
				}

				xtlCalenderMaster.KeyFieldName = "CALENDAR_Id";
				// DataColumnCollection falls back to a case-insensitive match when no exact name
				// exists, so "CALENDAR_Id" resolves to the CALENDAR_ID column of the fetched
				// table.
				oDsCalendar.Tables[0].PrimaryKey = new DataColumn[] { oDsCalendar.Tables[0].Columns["CALENDAR_Id"] };

				xtlCalenderMaster.DataSource = this.oDsCalendar.Tables[0].DefaultView;

				if (this.xtlCalenderMaster.Nodes.Count > 0)
				{
					// Moves focus to the first row when the table has rows.
					this.xtlCalenderMaster.FocusedNode = this.xtlCalenderMaster.Nodes.FirstNode;
				}
			}
			catch (Exception Ex)
			{
				rsErr = Ex.Message;
				try
				{
					oTools.ErrorLog(Ex.ToString(), Ex.Message, "FillTreeList", this.Name.ToString(), "Masters");
				}
				catch
				{
				}
				// Any exception returns -1, including one raised after a successful fetch.
				return -1;
			}

			return 1;
		}

		/// <summary>
		/// Emptying the combo first makes FillCalendarTreeList take its unfiltered branch;
		/// exceptions here are swallowed silently.
		/// </summary>
		private void btnClear_Click_1(object sender, EventArgs e)
		{
			try
			{
				int iRetcode = -1;
				string sErr = String.Empty;

				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				CalCmbSearch.Text = "";
				iRetcode = FillCalendarTreeList(xtlCalenderMaster, ref sErr);
				if (iRetcode != 1)
				{
					// Shows message M_1050 instead of the text in sErr when the reload returns
					// anything other than 1.
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				// Clears any selection left from before the reload, then selects the first node
				// when rows exist.
				xtlCalenderMaster.Selection.Clear();
				if (((xtlCalenderMaster.Nodes.Count) > 0))
					this.xtlCalenderMaster.Nodes.FirstNode.Selected = true;
				Cursor.Current = System.Windows.Forms.Cursors.Default;

			}
			catch
			{
			}
		}

		private void xtlCalenderMaster_Click(object sender, EventArgs e)
		{

		}

		private void xtlCalenderMaster_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			try
			{
				// With nothing selected the stored name and id keep their previous values; only
				// the first selected node is read.
				if (((xtlCalenderMaster.Selection).Count > 0))
				{
					sSelectedCode = (xtlCalenderMaster.Selection[0]["CALENDAR_NAME"]).ToString().Trim();
					Int32.TryParse(((xtlCalenderMaster.Selection[0]["CALENDAR_ID"])).ToString(), out calendar_id);
				}
			}
			catch (System.Exception Ex)
			{
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_968") + Ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		private void Localise()
		{
			Shared.CGuiApi oGuiAPI = new Shared.CGuiApi();
			System.Windows.Forms.Form oForm = null;
			string sErr = string.Empty;
			try
			{
				oForm = this;
				// Hands the form, as a Form reference, to CustomiseUI under the executing
				// assembly's short name; a non-1 result or any exception leaves the designed UI
				// unchanged.
				int iRetCode = oGuiAPI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErr);
				if (iRetCode != 1)

				{
					return;
				}
			}
			catch
			{

			}
		}
		
		private void tsbHelp_Click(object sender, EventArgs e)
		{
			// Help display is delegated entirely to the shared tools object.
			oTools.ShowHelp_Event();
		}
	
	}
}
