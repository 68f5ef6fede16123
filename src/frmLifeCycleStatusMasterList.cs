/*
 * Shows the life cycle status master records in a DevExpress tree list and lets the user search,
 * add, edit and delete them. On load the form fills the search combos, runs a joined query over
 * LIFECYCLE_STATUS_MASTER and REV_SERIES_HDR_MST through Shared.Tools, and binds the resulting
 * table's default view to the tree. Search and clear rerun LoadData with a different query. Add,
 * edit and delete first pass a CSecurity check, then hand a DataRow of the shared dataset to the
 * entry dialog, or delete the record in the database and then in the dataset. LoadData must run
 * before any of these, because they all use oDsLSMaster and its STATUS_CODE primary key.
 */
namespace Masters
{
  #region Namespaces.

  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;
  using System.Reflection;

  using Search;
  using Shared;
  using WSecurity;

  using WMsg;
  using Workflow;
  #endregion Namespaces.

  /// <summary>
  /// Master list form. Every database call goes through the oTools instance passed to the
  /// constructor, so the caller must supply it before the form loads.
  /// </summary>
  public class frmLifeCycleStatusMasterList : System.Windows.Forms.Form
  {
    #region Global\Local Variables

    #region Security Variables

    /// <summary>
    /// Created on the first add, edit or remove click and reused afterwards.
    /// </summary>
    private CSecurity oCSecurity = null;
    /// <summary>
    /// Result of the last SM_CheckSecurity call; it is reset to false before each check.
    /// </summary>
    private bool bSecurity = false;

    #endregion Security Variables

    #region Masters Variables

    /// <summary>
    /// Entry dialog shown modally for add and edit; a new instance is built for each use.
    /// </summary>
    private frmLifeCycleStatusEntry ofrmLcsEntry;

    #endregion Masters Variables


    #region Workflow Variables

    /// <summary>
    /// Shared helper received by reference; it supplies data access, messages, error logging, help
    /// and the login name.
    /// </summary>
    Shared.Tools oTools;
    
    #endregion Workflow Variables

    #region Masters Declaration

    /// <summary>
    /// Fills and saves the look-for history for the life cycle status module.
    /// </summary>
    private CommomSearch oCommenSearch;

    #endregion Masters Declaration

    #region Dataset Declaration

    /// <summary>
    /// Receives the transmittal count read in the edit handler.
    /// </summary>
    private System.Data.DataSet oDsCount;
    /// <summary>
    /// Data behind the tree. Table 0 gets STATUS_CODE as its primary key in LoadData, so Rows.Find
    /// works in edit and delete.
    /// </summary>
    DataSet oDsLSMaster = null;

    #endregion Dataset Declaration

    #region DataRow Declaration
    /// <summary>
    /// Row passed by reference to the entry dialog: a new detached row for add, or the row found by
    /// code for edit.
    /// </summary>
    DataRow drLSEntry;
    #endregion DataRow Declaration


    #region String Declaration

    /// <summary>
    /// Trimmed code of the selected node, set by edit and delete before they query or delete.
    /// </summary>
    String sStatusCode = "";

    #endregion String Declaration


    #region int Declaration

    /// <summary>
    /// Return code of GetData; the code treats 1 as success.
    /// </summary>
    private int iRet;
    /// <summary>
    /// Number of transmittals that use the selected code, read in the edit handler.
    /// </summary>
    private int iRowCount;

    #endregion int Declaration

    #region String Declaration

    /// <summary>
    /// Error text filled by GetData; also passed by reference to DeleteRecord by the remove
    /// handler.
    /// </summary>
    private String sErr;

    #endregion String Declaration


    /// <summary>
    /// One-slot query buffer shared by LoadData, DeleteRecord and the edit handler. LoadData copies
    /// its argument's slot 0 into it, so the caller's array is not kept.
    /// </summary>
    private string[] sSql = new string[1];//Total Count of Table in DataSet=1
    /// <summary>
    /// Status slot passed to ExecuteSQL; it is cleared before each delete.
    /// </summary>
    private string[] srStatus = new string[1];

    #region Toolbar button Declaration

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton tbtnNew;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton tbtnEdit;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton tbtnRemove;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private ToolStripButton tbtnClose;

    #endregion Toolbar button Declaration


    private DevExpress.XtraTreeList.TreeList xtlLifeCycleList;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStatuscode;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStatusDesc;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRevID;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRevDesc;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStatusType;
    private ToolStripTextBox ttxtStatusCode;
    private ToolStripButton tbtnSearch;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripButton tbtnClear;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripLabel toolStripLabel1;
    /// <summary>
    /// Image combo editor that shows the numeric STATUS_TYPE values as labelled items in the tree.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicStatusType;
    /// <summary>
    /// Free-text look-for box, used for every criterion except Status Type.
    /// </summary>
    private ToolStripComboBox tsCmbLookFor;
    /// <summary>
    /// Criterion list. Each item holds a label followed by the database column name that the search
    /// filters on.
    /// </summary>
    private ToolStripComboBox tsCmbSearchCriteria;
    /// <summary>
    /// Status-type dropdown, shown in place of the look-for box only while the Status Type
    /// criterion is chosen.
    /// </summary>
    private ToolStripComboBox tscbLoofForStatus;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserExRevSer;
    public bool IsModal = false;
    private ToolStripButton tsbHelp;
    private System.ComponentModel.IContainer components = null;
    #endregion Global\Local Variables


    #region Constructor

    /// <summary>
    /// Stores the shared tools. The close button keeps the visibility it gets from the form's
    /// resources.
    /// </summary>
    public frmLifeCycleStatusMasterList(ref Shared.Tools roTools)
    {
      InitializeComponent();
      oTools = roTools;
    }
    /// <summary>
    /// Constructor derived with that view which is being viewed
    /// suppose the user is at a document level view and he has clicked on the 
    /// Process PLan Type which is taken to a view of Master then if the user closes the form then he should be taken
    /// to the document view.
    /// </summary>
    /// <param name="sView"></param>
    /// <param name="roTools"></param>
    public frmLifeCycleStatusMasterList(string sView, ref Shared.Tools roTools)
    {
      InitializeComponent();
      oTools = roTools;
      // The close button appears only for the "Classic" view; any other value hides it.
      if (sView == "Classic") tbtnClose.Visible = true; else tbtnClose.Visible = false;
    }
    #endregion Constructor


    #region FormEvents

    /// <summary>
    /// Prepares the search controls and loads the list.
    /// </summary>
    private void frmLifeCycleStatusMasterList_Load(object sender, System.EventArgs e)
    {
      // Every query in this form begins with "*," ahead of the SQL text; keep that prefix when
      // changing a query.
      string[] sSqlString = new string[1];
      oTools.Msg("Loading...");
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
      string sUserName = oTools.LoginName;
      try
      {

        tbtnNew.Enabled = true;
        tbtnEdit.Enabled = true;
        tbtnRemove.Enabled = true;

        // Turns off the service-column option that InitializeComponent turned on, before any data
        // is bound.
        xtlLifeCycleList.OptionsBehavior.PopulateServiceColumns = false;

        oCommenSearch = new CommomSearch(ref oTools);
        // Loads the previously saved look-for entries for this module into the look-for combo.
        oCommenSearch.FillSearchCombo(tsCmbLookFor, CommomSearch.SearhModule.LifeCycleStatusMaster);

        // Adds the three criteria and selects the first. That raises SelectedIndexChanged, so the
        // free-text look-for box is the one shown.
        FillSearchCriteria();
        // Initial query: every status with its revision series description, newest edits first.
        // The left join keeps statuses that have no revision series.
        sSqlString[0] = "*,SELECT LIFECYCLE_STATUS_MASTER.STATUS_CODE, LIFECYCLE_STATUS_MASTER.STATUS_DESC,  LIFECYCLE_STATUS_MASTER.STATUS_TYPE, REV_SERIES_HDR_MST.DESCR,LIFECYCLE_STATUS_MASTER.REV_SERIES_ID, " +
                        "LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES,LIFECYCLE_STATUS_MASTER.RESTRICT_OVERRIDING_ON_TRANSMITTAL " +
                        " FROM LIFECYCLE_STATUS_MASTER " +
                        "LEFT OUTER JOIN REV_SERIES_HDR_MST " +
                        " ON LIFECYCLE_STATUS_MASTER.REV_SERIES_ID = REV_SERIES_HDR_MST.REV_SERIES_ID " +
                          " ORDER BY LIFECYCLE_STATUS_MASTER.LAST_EDITED_ON DESC ";
        LoadData(sSqlString);
        // Focuses the first row so that edit and remove have a selection right after load.
        xtlLifeCycleList.FocusedNode = xtlLifeCycleList.Nodes.FirstNode;
        // UI customisation runs after the data is bound.
        Localise();
        CWEIManager cWEIManager = null;
        object oParentObject = null;
        cWEIManager = new CWEIManager(ref oTools);
        oParentObject = this;
        string sWEIErr = string.Empty;
        // Registers the form with CWEIManager, passing the module file name, the form name and the
        // form itself as the parent object.
        if (cWEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, Name, ref oParentObject, ref sWEIErr) == 1)
        {
        }    
 
      }
      catch (System.Exception ex)
      {
        // Any load failure is shown and then logged. A failure while logging is swallowed, so the
        // message box is the only report.
        MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        try
        {
          oTools.ErrorLog(ex.ToString(), ex.Message, "frmLifeCycleStatusMasterList_Load", this.Name, "Masters");
        }
        catch
        {
        }
      }
      finally
      {
        // The status text is reset whether or not the load failed.
        oTools.Msg("Ready");
      }
    }//End of LifeCycleStatusMasterList_Load.
    #endregion FormEvents


    #region DataLoad-FillToLviewAndGrid

    /// <summary>
    /// Populates list view.
    /// </summary>
    /// <param name="sSqlString"></param>
    private void LoadData(string[] sSqlString)
    {

 
      // Runs the query in sSqlString[0] and rebinds the tree. If GetData does not return 1, the
      // method returns at once and the tree keeps its previous data. Errors are shown and logged
      // rather than thrown, so callers carry on with whatever is bound.
      try
      {
        sSql[0] = sSqlString[0];
        iRet = oTools.GetData(oTools.Native, sSql, ref oDsLSMaster, ref sErr);
        if (iRet != 1) return;

        if (iRet == 1 && oDsLSMaster.Tables.Count >= 1)
        {
            // Old nodes are cleared before the new table is bound.
            xtlLifeCycleList.Nodes.Clear();

            // STATUS_CODE becomes the primary key so that DeleteRecord and tbtnEdit_Click can look
            // rows up with Rows.Find. Duplicate or null codes in the result make this assignment
            // throw, and the catch reports it.
            oDsLSMaster.Tables[0].PrimaryKey = new DataColumn[] {oDsLSMaster.Tables[0].Columns["STATUS_CODE"]} ;
            FillTreeList();
        }
        else
        {
            // A successful call that returns no table leaves the tree empty.
            xtlLifeCycleList.Nodes.Clear();
        }
      }
      catch (System.Exception ex)
      {
         MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
         try
         {
           oTools.ErrorLog(ex.ToString(), ex.Message, "LoadData", this.Name, "Masters");
         }
         catch
         {
         }
      }

    }// End of LoadData.

    /// <summary>
    /// Method to fill Treelist
    /// </summary>
    private void FillTreeList()
    {
        // Binds the default view of table 0, sorted by STATUS_CODE, to the tree. Any exception is
        // swallowed, so a binding failure leaves the tree as it was.
        try
        {
            //Sort Columns and set dataview as datasource to treelist

            oDsLSMaster.Tables[0].DefaultView.Sort = "STATUS_CODE";
            xtlLifeCycleList.KeyFieldName = "STATUS_CODe";
            xtlLifeCycleList.DataSource = oDsLSMaster.Tables[0].DefaultView;

            //Select first node
            if (xtlLifeCycleList.Nodes.Count > 0)
            {
                // Focus is cleared along with the selection and then set to the first node, so
                // only the first row ends up focused.
                xtlLifeCycleList.FocusedNode = null;
                xtlLifeCycleList.Selection.Clear();
                xtlLifeCycleList.FocusedNode = xtlLifeCycleList.Nodes.FirstNode;

            }
            else
            {
                xtlLifeCycleList.Nodes.Clear();
            }

        }
        catch
        {
        }
    }

    #endregion DataLoad-FillToLviewAndGrid

    #region Misc method.


    /// <summary>
    /// Deletes the selected row after confirmation, unless it is used in transmittals.
    /// </summary>
    /// <param name="srEDelete"></param>
    private void DeleteRecord(ref string srEDelete)
    {
        // Works in three steps, each in its own try block. First it counts the TRANSMITTAL_MST
        // rows that use the selected code and asks for confirmation. Then it deletes the record
        // from LIFECYCLE_STATUS_MASTER. Last it removes the row from oDsLSMaster. A refusal or
        // failure returns before the next step, so the dataset changes only after the delete
        // statement has run. srEDelete receives the refusal text or the database error text.
        string sErr = "";
        srStatus[0] = "";
        DataSet oDsuu = new DataSet();
        int iExec = -1;
        // Reads the first selected node; the remove handler checks that Selection[0] is not null
        // before calling.
        sStatusCode = xtlLifeCycleList.Selection[0]["STATUS_CODE"].ToString().Trim();
        DataRow drLSEntry1 = null;
        int iCount = 0;


        try
        {
            // The code is passed through oTools.CompileSQL before it is placed inside the N''
            // literal. The same is done for the delete.
            sSql[0] = "*,select count(*) from TRANSMITTAL_MST where LCS_CODE= N'" + oTools.CompileSQL(sStatusCode.ToString()) + "'";

            iExec = oTools.GetData(oTools.Native, sSql, ref oDsuu, ref sErr);

            if (iExec != 1) return;

            // When no row comes back, iCount stays 0 and the delete is allowed.
            if (oDsuu != null && oDsuu.Tables[0].Rows.Count != 0)
            {
                iCount = Convert.ToInt32(oDsuu.Tables[0].Rows[0][0]);

            }

            // Confirmation comes before the usage check, so a code that is in use is refused only
            // after the user answers Yes. The default button is No.
            if (MessageBox.Show(this, oTools.GetMessage("Are you sure you want to delete the selected Life Cycle Status/Issue Purpose, " + xtlLifeCycleList.Selection[0]["STATUS_CODE"].ToString().Trim() + "?", 1100130, false), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            // Example: if two transmittals carry this code, iCount is 2, the message is shown and
            // the record stays.
            if (iCount != 0)
            {
                sErr = "The Life Cycle Status Code '" + sStatusCode + "' cannot be deleted as it is used in other module(s).";
                srEDelete = sErr;
                MessageBox.Show(oTools.GetMessage(sErr, 1100502, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                iExec = -1;
                return;
            }
        }
        catch (System.Exception eExc)
        {
            sErr = eExc.ToString();
            try
            {
                oTools.ErrorLog(eExc.ToString(), eExc.Message, "DeleteRecord", this.Name, "Masters");
            }
            catch
            {
            }
            return;
        }

        try
        {
            iExec = -1;
            srStatus[0] = "";
            sSql[0] = "DELETE FROM LIFECYCLE_STATUS_MASTER WHERE STATUS_CODE= N'" + oTools.CompileSQL(sStatusCode.ToString()) + "'";
            iExec = oTools.ExecuteSQL(oTools.Native, sSql, ref srStatus, ref sErr);
            srEDelete = sErr;

            // Any error text is shown, but the dataset step still runs unless ExecuteSQL returned
            // -1.
            if (sErr.Length > 0)
                MessageBox.Show(oTools.GetMessage(sErr, 1100502, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (iExec == -1)
            {
                return;
            }
        }
        catch (System.Exception eExc)
        {
            sErr = eExc.ToString();
            iExec = -1;
            try
            {
                oTools.ErrorLog(eExc.ToString(), eExc.Message, "DeleteRecord", this.Name, "Masters");
            }
            catch
            {
            }
            return;
        }

        try
        {
            // Find relies on the primary key set in LoadData. Any failure while finding or
            // removing the row falls to the catch below.
            drLSEntry1 = oDsLSMaster.Tables[0].Rows.Find(sStatusCode);
                 
            oDsLSMaster.Tables[0].Rows.Remove(drLSEntry1);
            // Commits the removal so that it is not left as a pending change in the dataset.
            oDsLSMaster.AcceptChanges();
            sErr = MsgManager.GetMessage("M_6986");

        }
        catch (System.Exception)
        {

            sErr = MsgManager.GetMessage("M_6987");
        }
    }//End of DeleteRecord.

    /// <summary>
    /// Fills the Search Criteria Combobox.
    /// </summary>
    private void FillSearchCriteria()
    {
      // Each item is a display label, then oTools.GetString(" ", 1000), then the column name.
      // GenerateSearch and the criteria handler read the column name from character 850 onward, so
      // the label and that padding must place the name past that point.
      try
      {

          tsCmbSearchCriteria.Items.Add(("Status Code" + oTools.GetString(" ", 1000) + "LIFECYCLE_STATUS_MASTER.STATUS_CODE"));
          tsCmbSearchCriteria.Items.Add(("Status Description" + oTools.GetString(" ", 1000) + "LIFECYCLE_STATUS_MASTER.STATUS_DESC"));
          tsCmbSearchCriteria.Items.Add(("Status Type" + oTools.GetString(" ", 1000) + "LIFECYCLE_STATUS_MASTER.STATUS_TYPE"));
       

        //Select the first index
        tsCmbSearchCriteria.SelectedIndex = (tsCmbSearchCriteria.Items.Count > 0) ? 0 : -1;
      }//End of try block of FillSearchCriteria.
      catch
      {
      }
    }

    /// <summary>
    /// Generates Search Result.
    /// </summary>
    private void GenerateSearch()
    {
  
      
      // Builds a filtered query from the chosen criterion and the look-for value and reloads the
      // tree through LoadData. When a value was given, it also saves the look-for history.
      // Exceptions are swallowed without any message.
      try
      {
        //Create an SQL String
        string[] sSql = new string[1];
        string sSearchField = "";
        string sSearchCriteria = "";

        // For Status Type the dropdown text is mapped to the stored number: WIP gives 0, Released
        // gives 1 and Final Released gives 2. The WIP match is case-sensitive; the other two are
        // compared in upper case.
        if (tscbLoofForStatus.Visible)
        {
            sSearchCriteria = tscbLoofForStatus.Text.ToString().Trim();
            if (sSearchCriteria == "WIP")
            {
                sSearchCriteria = "0";
            }
            else if (sSearchCriteria.ToUpper() == "RELEASED")
            {
                sSearchCriteria = "1";
            }
            else if (sSearchCriteria.ToUpper() == "FINAL RELEASED")
            {
                sSearchCriteria = "2";
            }
        }
        else
        {
            // Free text is passed through CompileSQL before it goes into the LIKE literal.
            sSearchCriteria = oTools.CompileSQL(tsCmbLookFor.Text.ToString().Trim());
        }
        // Example: for the item "Status Code" plus padding plus
        // "LIFECYCLE_STATUS_MASTER.STATUS_CODE", skipping 850 characters and trimming leaves the
        // column name. A text shorter than 850 characters makes Substring throw, which ends the
        // search silently.
        sSearchField = tsCmbSearchCriteria.Text.Substring(850, tsCmbSearchCriteria.Text.Length - 850).Trim();

        // The fixed WHERE condition lets the filter be appended with AND.
        sSql[0] = "*,SELECT LIFECYCLE_STATUS_MASTER.STATUS_CODE, LIFECYCLE_STATUS_MASTER.STATUS_DESC, LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES, " +
                  " LIFECYCLE_STATUS_MASTER.STATUS_TYPE, REV_SERIES_HDR_MST.DESCR,LIFECYCLE_STATUS_MASTER.REV_SERIES_ID " +
                        " FROM LIFECYCLE_STATUS_MASTER " +
                        "LEFT OUTER JOIN REV_SERIES_HDR_MST " +
                        " ON LIFECYCLE_STATUS_MASTER.REV_SERIES_ID = REV_SERIES_HDR_MST.REV_SERIES_ID " +
                      "  WHERE LIFECYCLE_STATUS_MASTER.STATUS_CODE<> '@#$$$'";


        if (!sSearchField.Equals(""))
        {
          // Example: column STATUS_DESC with the text App gives "And
          // LIFECYCLE_STATUS_MASTER.STATUS_DESC LIKE N'App%'", a prefix match. The ORDER BY is
          // added only in this branch.
          sSql[0] = sSql[0] + " And " + sSearchField + " LIKE  N'" + sSearchCriteria + "%' ";
          sSql[0] = sSql[0] + " ORDER BY LIFECYCLE_STATUS_MASTER.LAST_EDITED_ON DESC ";

        }

        //Call LoadData.
        LoadData(sSql);

        //Save Search Criteria for future use.
        if (!sSearchCriteria.Equals(""))
        {
          try
          {
            // A fresh CommomSearch is built for each save.
            oCommenSearch = new CommomSearch(ref oTools);
            oCommenSearch.SaveSearchCombo(tsCmbLookFor, Search.CommomSearch.SearhModule.LifeCycleStatusMaster);
          }
          catch
          {
          }
        }
      }//End of try block of GenerateSearch.
      catch
      {
      }
    }//End of GenerateSearch.

    /// <summary>
    /// Clears all the search criterias.
    /// </summary>
    private void clear()
    {
      // Reloads every status without a filter, empties the look-for text and resets the criterion
      // to the first item.
      string[] sSql = new string[1];
      try
      {
        sSql[0] = "*,SELECT LIFECYCLE_STATUS_MASTER.STATUS_CODE, LIFECYCLE_STATUS_MASTER.STATUS_DESC,LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES, LIFECYCLE_STATUS_MASTER.STATUS_TYPE, REV_SERIES_HDR_MST.DESCR,LIFECYCLE_STATUS_MASTER.REV_SERIES_ID " +
                " FROM LIFECYCLE_STATUS_MASTER " +
                "LEFT OUTER JOIN REV_SERIES_HDR_MST " +
                " ON LIFECYCLE_STATUS_MASTER.REV_SERIES_ID = REV_SERIES_HDR_MST.REV_SERIES_ID " +
                " ORDER BY LIFECYCLE_STATUS_MASTER.LAST_EDITED_ON DESC ";
        LoadData(sSql);

        tsCmbLookFor.Text = "";
        // Setting index 0 brings back the free-text box through SelectedIndexChanged when Status
        // Type had been chosen.
        tsCmbSearchCriteria.SelectedIndex = 0;
        tsCmbLookFor.Focus();

        xtlLifeCycleList.FocusedNode = xtlLifeCycleList.Nodes.FirstNode;
      }
      catch (System.Exception exc)
      {
        MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        try
        {
          oTools.ErrorLog(exc.ToString(), exc.Message, "clear", this.Name, "Masters");
        }
        catch
        {
        }
      }
    }//End of clear.

    /// <summary>
    /// Super ToolBar - Key Trap
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Trap_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        // Enter in the look-for box runs the same path as the Search button.
        if (e.KeyCode == Keys.Return)
        {
          tbtnSearch_Click(sender, e);
        }
      }
      catch
      {
      }
    }
    #endregion Misc method.

    #region Event handlers.

    /// <summary>
    /// Calls LifeCycle Status Entry form for creating new entry.
    /// </summary>
    private void tbtnNew_Click(object sender, System.EventArgs e)
    {

        try
        {
            // Add is refused only when the check returns false and also supplies a message. False
            // with an empty message lets the add go ahead.
            string sErrMsg = string.Empty;
            if (oCSecurity == null)
                oCSecurity = new CSecurity(ref oTools);
           
            bSecurity = false;
            bSecurity = oCSecurity.SM_CheckSecurity(
                    NucleusEnumerators.Nucleus_Objects.BASICS
                    , (int)NucleusEnumerators.Nucleus_Objects_Basics.LIFECYCLE_STATUS
                    , oTools.LoginName
                    , CSecurity.SecurityAccess.ADD
                    , ref sErrMsg);

            if (bSecurity == false && sErrMsg != string.Empty)
            {
                MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            drLSEntry = null;
            // NewRow gives a detached row with table 0's columns. The dialog fills it through the
            // ref argument and also receives oDsLSMaster.
            drLSEntry = oDsLSMaster.Tables[0].NewRow();
            ofrmLcsEntry = new frmLifeCycleStatusEntry(ref oTools, ref oDsLSMaster, ref drLSEntry, "ADD");
            ofrmLcsEntry.StartPosition = FormStartPosition.CenterScreen;
            ofrmLcsEntry.ShowDialog();
            string gStatusDesc = drLSEntry["STATUS_DESC"].ToString().Trim();
            // A blank STATUS_DESC after the dialog closes is taken as a cancelled add, and the row
            // is never added.
            if (!drLSEntry["STATUS_DESC"].ToString().Trim().Equals(""))
            {
                // Adding a row whose code already exists breaks the primary key and throws. The
                // outer catch then shows and logs the error.
                oDsLSMaster.Tables[0].Rows.Add(drLSEntry);
                oDsLSMaster.AcceptChanges();
                try
                {
                    // Rebinds the view and then selects the new node by its description, captured
                    // before the add.
                    xtlLifeCycleList.KeyFieldName = "STATUS_CODe";
                    xtlLifeCycleList.DataSource = oDsLSMaster.Tables[0].DefaultView;

                    if (xtlLifeCycleList.Nodes.Count > 0)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode nodeToFind = xtlLifeCycleList.FindNodeByFieldValue("STATUS_DESC", gStatusDesc);
                        xtlLifeCycleList.Selection.Clear();
                        xtlLifeCycleList.FocusedNode = nodeToFind;
                        nodeToFind.Selected = true;
                    }
                    else
                    {
                        xtlLifeCycleList.Nodes.Clear();
                    }
                }
                catch
                {
                }

            }
              
        }//End of Try.
        catch (System.Exception exc)
        {
            MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            try
            {
                oTools.ErrorLog(exc.ToString(), exc.Message, "tbtnNew_Click", this.Name, "Masters");
            }
            catch
            {
            }
        }
    }//End of Tool Bar New Click.

    /// <summary>
    /// Calls LifeCycle Status Entry form for editing the existing entry.
    /// </summary>
    private void tbtnEdit_Click(object sender, System.EventArgs e)
    {
       
        // Checks that the tree is not empty and a node is selected, checks EDIT access, counts the
        // transmittals that use the code, and then opens the entry dialog on the row found by
        // STATUS_CODE.
        try
        {
            //Check whether the List-view is null or not.
            if (xtlLifeCycleList.Nodes.Count > 0)
            {
                //Refresh the data source
                xtlLifeCycleList.RefreshDataSource();
                //Check whether no item in list is selected.
                if (xtlLifeCycleList.Selection[0] != null)
                {
                    int iRefresh = -1;
                    string sErrstrseucrty = string.Empty;
                    if (oCSecurity == null)
                        oCSecurity = new CSecurity(ref oTools);

                    bSecurity = false;
                    bSecurity = oCSecurity.SM_CheckSecurity(
                            NucleusEnumerators.Nucleus_Objects.BASICS
                            , (int)NucleusEnumerators.Nucleus_Objects_Basics.LIFECYCLE_STATUS
                            , oTools.LoginName
                            , CSecurity.SecurityAccess.EDIT
                            , ref sErrstrseucrty);

                    // As with add, access is refused only when a message accompanies the false
                    // result.
                    if (bSecurity == false && sErrstrseucrty != string.Empty)
                    {
                        MessageBox.Show(sErrstrseucrty, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    iRefresh = 1;
                    sStatusCode = xtlLifeCycleList.Selection[0]["STATUS_CODE"].ToString().Trim();
                    oDsCount = new DataSet();
                    sSql[0] = "*,select count(*) from TRANSMITTAL_MST where LCS_CODE= N'" + oTools.CompileSQL(sStatusCode.ToString()) + "'";
                    // A failed count throws with the database message, which the outer catch shows
                    // and logs.
                    iRet = oTools.GetData(oTools.Native, sSql, ref oDsCount, ref sErr);

                    if (iRet != 1) throw new Exception(sErr);

                    if (oDsCount != null && oDsCount.Tables[0].Rows.Count != 0)
                    {
                        iRowCount = Convert.ToInt32(oDsCount.Tables[0].Rows[0][0]);

                    }
                    if (iRowCount != 0)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode gNode = xtlLifeCycleList.Selection[0];
                        drLSEntry = null;
                        // Rows.Find depends on the primary key from LoadData. If the code is not
                        // in the dataset, the dialog is skipped.
                        drLSEntry = oDsLSMaster.Tables[0].Rows.Find(sStatusCode);
                        if (drLSEntry != null)
                        {
                            if (iRefresh == 1)
                                ofrmLcsEntry = new frmLifeCycleStatusEntry(ref oTools, ref drLSEntry, "EDIT");
                            else
                                ofrmLcsEntry = new frmLifeCycleStatusEntry(ref oTools, ref drLSEntry, "CANTEDIT");
                            ofrmLcsEntry.StartPosition = FormStartPosition.CenterScreen;
                            ofrmLcsEntry.ShowDialog();
                        }
                        // Commits whatever the dialog changed in the row, so the dataset holds no
                        // pending edits.
                        oDsLSMaster.AcceptChanges();
                        //Reselect the edited node
                        if (xtlLifeCycleList.Nodes.Count > 0)
                        {
                            // Reselects the node captured before the dialog opened.
                            gNode.Selected = true;
                        }
                        return;
                    }
                    try
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode gNode = xtlLifeCycleList.Selection[0];
                        drLSEntry = null;
                        drLSEntry = oDsLSMaster.Tables[0].Rows.Find(sStatusCode);
                        if (drLSEntry != null)
                        {
                            ofrmLcsEntry = new frmLifeCycleStatusEntry(ref oTools, ref drLSEntry, "EDIT");
                            ofrmLcsEntry.StartPosition = FormStartPosition.CenterScreen;
                            ofrmLcsEntry.ShowDialog();
                        }
                        oDsLSMaster.AcceptChanges();
                        //Reselect the edited node
                        if (xtlLifeCycleList.Nodes.Count > 0)
                        {
                            gNode.Selected = true;
                        }
                    }
                    //End of Try block of btnEdit.
                    catch (System.Exception exc)
                    {
                        MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        try
                        {
                            oTools.ErrorLog(exc.ToString(), exc.Message, "tbtnEdit_Click", this.Name, "Masters");
                        }
                        catch
                        {
                        }
                        return;
                    }
                }//End of If block Check whether no item in list is selected.
                else
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2751"), 1100157, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }//End of If Block check that the Control is empty or not.
            else
            {
                MessageBox.Show(oTools.GetMessage("List is empty, No entry to Update...", 1100157, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }//End of Outer try block.
        catch (System.Exception exc)
        {
            MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            try
            {
                oTools.ErrorLog(exc.ToString(), exc.Message, "tbtnEdit_Click", this.Name, "Masters");
            }
            catch
            {
            }
        }
    }//End of tbtnEdit.

    /// <summary>
    /// Deletes selected row.After getting confirmation from user.
    /// </summary>
    private void tbtnRemove_Click(object sender, System.EventArgs e)
    {
        // After the same emptiness, selection and access checks as edit, but for DELETE access, it
        // hands over to DeleteRecord. Any refusal or error text ends up in the field sErr.
        try
        {
            //Check whether the List-view is null or not.
            if (xtlLifeCycleList.Nodes.Count > 0)
            {
                //Refresh the data source
                xtlLifeCycleList.RefreshDataSource();
                if (xtlLifeCycleList.Selection[0] != null)
                {
                    string sErrstrseucrty = string.Empty;

                    if (oCSecurity == null)
                        oCSecurity = new CSecurity(ref oTools);

                    bSecurity = false;
                    bSecurity = oCSecurity.SM_CheckSecurity(
                            NucleusEnumerators.Nucleus_Objects.BASICS
                            , (int)NucleusEnumerators.Nucleus_Objects_Basics.LIFECYCLE_STATUS
                            , oTools.LoginName
                            , CSecurity.SecurityAccess.DELETE
                            , ref sErrstrseucrty);


                    if (bSecurity == false && sErrstrseucrty != string.Empty)
                    {
                        MessageBox.Show(sErrstrseucrty, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    DeleteRecord(ref sErr);
                }//End of if block.
                else
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2751"), 1100157, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }//End of If Block Check whether the Control is empty or not
            else
            {
                MessageBox.Show(oTools.GetMessage("List is empty, No entry to delete...", 1100157, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }
        catch (System.Exception exc)
        {
            MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            try
            {
                oTools.ErrorLog(exc.ToString(), exc.Message, "tbtnRemove_Click", this.Name, "Masters");
            }
            catch
            {
            }
        }

    }//End of tbtnRemove_Click.

        /// <summary>
    /// Calls the GenerateSearch method.
    /// </summary>
    private void tbtnSearch_Click(object sender, System.EventArgs e)
    {
      try
      {
        // After a search, the first row of the new result is focused and selected.
        GenerateSearch();
        //After Each search try to move the coursor to the first node
        //so that any previous selections are retained.
        if (xtlLifeCycleList.Nodes.Count > 0)
        {
          xtlLifeCycleList.FocusedNode = xtlLifeCycleList.Nodes.FirstNode;
          xtlLifeCycleList.Nodes[0].Selected = true;
        }

      }//End of try.
      catch (System.Exception exc)
      {
        MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        try
        {
          oTools.ErrorLog(exc.ToString(), exc.Message, "tbtnSearch_Click", this.Name, "Masters");
        }
        catch
        {
        }
      }
    }//End of tbtnSearch_Click.

        /// <summary>
    /// Calls the clear void.
    /// </summary>
    private void tbtnClear_Click(object sender, System.EventArgs e)
    {
      clear();
    }//End of tbtnClear_Click.


        /// <summary>
    /// Closes the form.
    /// </summary>
    private void tbtnClose_Click(object sender, System.EventArgs e)
    {
      // The button that calls this is visible only when the form was built for the "Classic" view.
      this.Close();
    }//End of tbtnClose_Click.


        /// <summary>
    /// Show the Search In combo box based on user inputs.
    /// </summary>
    private void tsCmbSearchCriteria_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Reads the column name from character 850 on, as GenerateSearch does. The Status Type
            // column swaps the free-text box for the status dropdown, preset to its first item;
            // any other column swaps back.
            string sGetLoginName = tsCmbSearchCriteria.Text.Substring(850, tsCmbSearchCriteria.Text.Length - 850).Trim();
            if (sGetLoginName.Equals("LIFECYCLE_STATUS_MASTER.STATUS_TYPE"))
            {
                tscbLoofForStatus.Visible = true;
                tscbLoofForStatus.SelectedIndex = 0;
                tsCmbLookFor.Visible = false;
            }
            else
            {
                tscbLoofForStatus.Visible = false;
                tsCmbLookFor.Visible = true;
            }

        }
        catch
        {
        }
    }


    /// <summary>
    /// Trap the event and initiate the search after user pressed enter inside the look for status dropdown combo box.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tscbLoofForStatus_KeyUp(object sender, KeyEventArgs e)
    {
        try
        {
            // Enter in the status dropdown runs the same path as the Search button.
            if (e.KeyCode == Keys.Return)
            {
                this.tbtnSearch_Click(sender, e);
            }
        }
        catch { }
    }
    #endregion Event handlers.

    #region CustomizedUI
    private void Localise()
    {

        // Asks CGuiApi to customise this form's controls using the executing assembly's name.
        // sString is passed empty, and a non-1 return or any exception is ignored.
        CGuiApi oGuiApi = new CGuiApi();
        System.Windows.Forms.Form mForm = null;

        //No strings to customise
        string sString = string.Empty;

        try
        {
            mForm = this;
            // Call CustomiseUI from CGuiApi
            int iRetCode = oGuiApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref mForm, ref sString);
            if (iRetCode != 1) return;
        }
        catch
        {
        }
    }
    #endregion CustomizedUI


    private void tsbHelp_Click(object sender, EventArgs e)
    {
        // Help display is left entirely to the shared tools.
        oTools.ShowHelp_Event();
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes the components container when one was created, then lets the base form dispose
        // its controls.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds one toolstrip that holds the search and action items, and a tree with six columns
    /// bound by FieldName to the query's columns. Texts, sizes and the status type items come from
    /// the form's resources, and five of the six columns have editing turned off.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLifeCycleStatusMasterList));
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
        this.tscbLoofForStatus = new System.Windows.Forms.ToolStripComboBox();
        this.tsCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
        this.tsCmbSearchCriteria = new System.Windows.Forms.ToolStripComboBox();
        this.tbtnSearch = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.tbtnClear = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.tbtnNew = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.tbtnEdit = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.tbtnRemove = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.tbtnClose = new System.Windows.Forms.ToolStripButton();
        this.ttxtStatusCode = new System.Windows.Forms.ToolStripTextBox();
        this.tsbHelp = new System.Windows.Forms.ToolStripButton();
        this.xtlLifeCycleList = new DevExpress.XtraTreeList.TreeList();
        this.tlcStatuscode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlcStatusDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlcRevID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlcRevDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlcStatusType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.riicStatusType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
        this.tlcUserExRevSer = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.toolStrip1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.xtlLifeCycleList)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.riicStatusType)).BeginInit();
        this.SuspendLayout();
        // 
        // toolStrip1
        // 
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbLoofForStatus,
            this.tsCmbLookFor,
            this.tsCmbSearchCriteria,
            this.tbtnSearch,
            this.toolStripSeparator4,
            this.tbtnClear,
            this.toolStripSeparator3,
            this.tbtnNew,
            this.toolStripSeparator1,
            this.tbtnEdit,
            this.toolStripSeparator2,
            this.tbtnRemove,
            this.toolStripSeparator5,
            this.tbtnClose,
            this.ttxtStatusCode,
            this.tsbHelp});
        resources.ApplyResources(this.toolStrip1, "toolStrip1");
        this.toolStrip1.Name = "toolStrip1";
        // 
        // toolStripLabel1
        // 
        this.toolStripLabel1.Name = "toolStripLabel1";
        resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
        // 
        // tscbLoofForStatus
        // 
        this.tscbLoofForStatus.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("tscbLoofForStatus.AutoCompleteCustomSource"),
            resources.GetString("tscbLoofForStatus.AutoCompleteCustomSource1")});
        this.tscbLoofForStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.tscbLoofForStatus.Items.AddRange(new object[] {
            resources.GetString("tscbLoofForStatus.Items"),
            resources.GetString("tscbLoofForStatus.Items1"),
            resources.GetString("tscbLoofForStatus.Items2")});
        this.tscbLoofForStatus.Name = "tscbLoofForStatus";
        resources.ApplyResources(this.tscbLoofForStatus, "tscbLoofForStatus");
        this.tscbLoofForStatus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tscbLoofForStatus_KeyUp);
        // 
        // tsCmbLookFor
        // 
        this.tsCmbLookFor.Name = "tsCmbLookFor";
        resources.ApplyResources(this.tsCmbLookFor, "tsCmbLookFor");
        this.tsCmbLookFor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyUp);
        // 
        // tsCmbSearchCriteria
        // 
        this.tsCmbSearchCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.tsCmbSearchCriteria.Name = "tsCmbSearchCriteria";
        resources.ApplyResources(this.tsCmbSearchCriteria, "tsCmbSearchCriteria");
        this.tsCmbSearchCriteria.SelectedIndexChanged += new System.EventHandler(this.tsCmbSearchCriteria_SelectedIndexChanged);
        // 
        // tbtnSearch
        // 
        this.tbtnSearch.Image = global::Masters.Properties.Resources.Search01;
        resources.ApplyResources(this.tbtnSearch, "tbtnSearch");
        this.tbtnSearch.Name = "tbtnSearch";
        this.tbtnSearch.Click += new System.EventHandler(this.tbtnSearch_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
        // 
        // tbtnClear
        // 
        resources.ApplyResources(this.tbtnClear, "tbtnClear");
        this.tbtnClear.Name = "tbtnClear";
        this.tbtnClear.Click += new System.EventHandler(this.tbtnClear_Click);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
        // 
        // tbtnNew
        // 
        resources.ApplyResources(this.tbtnNew, "tbtnNew");
        this.tbtnNew.Name = "tbtnNew";
        this.tbtnNew.Click += new System.EventHandler(this.tbtnNew_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
        // 
        // tbtnEdit
        // 
        resources.ApplyResources(this.tbtnEdit, "tbtnEdit");
        this.tbtnEdit.Name = "tbtnEdit";
        this.tbtnEdit.Click += new System.EventHandler(this.tbtnEdit_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
        // 
        // tbtnRemove
        // 
        resources.ApplyResources(this.tbtnRemove, "tbtnRemove");
        this.tbtnRemove.Name = "tbtnRemove";
        this.tbtnRemove.Click += new System.EventHandler(this.tbtnRemove_Click);
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
        // 
        // tbtnClose
        // 
        resources.ApplyResources(this.tbtnClose, "tbtnClose");
        this.tbtnClose.Name = "tbtnClose";
        this.tbtnClose.Click += new System.EventHandler(this.tbtnClose_Click);
        // 
        // ttxtStatusCode
        // 
        this.ttxtStatusCode.Name = "ttxtStatusCode";
        resources.ApplyResources(this.ttxtStatusCode, "ttxtStatusCode");
        // 
        // tsbHelp
        // 
        resources.ApplyResources(this.tsbHelp, "tsbHelp");
        this.tsbHelp.Name = "tsbHelp";
        this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
        // 
        // xtlLifeCycleList
        // 
        this.xtlLifeCycleList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcStatuscode,
            this.tlcStatusDesc,
            this.tlcRevID,
            this.tlcRevDesc,
            this.tlcStatusType,
            this.tlcUserExRevSer});
        resources.ApplyResources(this.xtlLifeCycleList, "xtlLifeCycleList");
        this.xtlLifeCycleList.Name = "xtlLifeCycleList";
        this.xtlLifeCycleList.OptionsBehavior.PopulateServiceColumns = true;
        this.xtlLifeCycleList.OptionsMenu.EnableColumnMenu = false;
        this.xtlLifeCycleList.OptionsMenu.EnableFooterMenu = false;
        this.xtlLifeCycleList.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.xtlLifeCycleList.OptionsView.AutoWidth = false;
        this.xtlLifeCycleList.OptionsView.ShowRoot = false;
        this.xtlLifeCycleList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riicStatusType});
        // 
        // tlcStatuscode
        // 
        resources.ApplyResources(this.tlcStatuscode, "tlcStatuscode");
        this.tlcStatuscode.FieldName = "STATUS_CODE";
        this.tlcStatuscode.Name = "tlcStatuscode";
        this.tlcStatuscode.OptionsColumn.AllowEdit = false;
        this.tlcStatuscode.OptionsColumn.AllowMove = false;
        this.tlcStatuscode.OptionsColumn.AllowMoveToCustomizationForm = false;
        // 
        // tlcStatusDesc
        // 
        resources.ApplyResources(this.tlcStatusDesc, "tlcStatusDesc");
        this.tlcStatusDesc.FieldName = "STATUS_DESC";
        this.tlcStatusDesc.Name = "tlcStatusDesc";
        this.tlcStatusDesc.OptionsColumn.AllowEdit = false;
        this.tlcStatusDesc.OptionsColumn.AllowMove = false;
        this.tlcStatusDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
        // 
        // tlcRevID
        // 
        resources.ApplyResources(this.tlcRevID, "tlcRevID");
        this.tlcRevID.FieldName = "REV_SERIES_ID";
        this.tlcRevID.Name = "tlcRevID";
        this.tlcRevID.OptionsColumn.AllowEdit = false;
        this.tlcRevID.OptionsColumn.AllowMove = false;
        this.tlcRevID.OptionsColumn.AllowMoveToCustomizationForm = false;
        this.tlcRevID.OptionsColumn.AllowSort = false;
        // 
        // tlcRevDesc
        // 
        resources.ApplyResources(this.tlcRevDesc, "tlcRevDesc");
        this.tlcRevDesc.FieldName = "DESCR";
        this.tlcRevDesc.Name = "tlcRevDesc";
        this.tlcRevDesc.OptionsColumn.AllowEdit = false;
        this.tlcRevDesc.OptionsColumn.AllowMove = false;
        this.tlcRevDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
        this.tlcRevDesc.OptionsColumn.AllowSort = false;
        // 
        // tlcStatusType
        // 
        resources.ApplyResources(this.tlcStatusType, "tlcStatusType");
        this.tlcStatusType.ColumnEdit = this.riicStatusType;
        this.tlcStatusType.FieldName = "STATUS_TYPE";
        this.tlcStatusType.Name = "tlcStatusType";
        this.tlcStatusType.OptionsColumn.AllowEdit = false;
        this.tlcStatusType.OptionsColumn.AllowMove = false;
        this.tlcStatusType.OptionsColumn.AllowMoveToCustomizationForm = false;
        // 
        // riicStatusType
        // 
        this.riicStatusType.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
        resources.ApplyResources(this.riicStatusType, "riicStatusType");
        this.riicStatusType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicStatusType.Buttons"))), resources.GetString("riicStatusType.Buttons1"), ((int)(resources.GetObject("riicStatusType.Buttons2"))), ((bool)(resources.GetObject("riicStatusType.Buttons3"))), ((bool)(resources.GetObject("riicStatusType.Buttons4"))), ((bool)(resources.GetObject("riicStatusType.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("riicStatusType.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("riicStatusType.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("riicStatusType.Buttons8"), resources.GetObject("riicStatusType.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("riicStatusType.Buttons10"))), ((bool)(resources.GetObject("riicStatusType.Buttons11"))))});
        this.riicStatusType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicStatusType.Items"), resources.GetObject("riicStatusType.Items1"), ((int)(resources.GetObject("riicStatusType.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicStatusType.Items3"), resources.GetObject("riicStatusType.Items4"), ((int)(resources.GetObject("riicStatusType.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicStatusType.Items6"), resources.GetObject("riicStatusType.Items7"), ((int)(resources.GetObject("riicStatusType.Items8"))))});
        this.riicStatusType.Name = "riicStatusType";
        // 
        // tlcUserExRevSer
        // 
        resources.ApplyResources(this.tlcUserExRevSer, "tlcUserExRevSer");
        this.tlcUserExRevSer.FieldName = "USE_EXT_REV_SERIES";
        this.tlcUserExRevSer.Name = "tlcUserExRevSer";
        // 
        // frmLifeCycleStatusMasterList
        // 

        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.xtlLifeCycleList);
        this.Controls.Add(this.toolStrip1);
        this.MaximizeBox = false;
        this.Name = "frmLifeCycleStatusMasterList";
        this.Load += new System.EventHandler(this.frmLifeCycleStatusMasterList_Load);
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.xtlLifeCycleList)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.riicStatusType)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
  }
}//End of namespace Masters.
