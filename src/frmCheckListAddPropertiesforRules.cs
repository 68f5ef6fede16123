/*
 * Fetches the checklist properties for one object type from the web API, filters them for either
 * rule assignment or activation, and shows them in a grouped, multi-select grid. The Load event
 * runs LoadProperty, which fills oDsProperty and binds the DefaultView of its first table to the
 * grid. Clicking Select or double-clicking a row runs Selection, which copies the selected data
 * rows into oDtSelected, and then sets DialogResult to OK so the caller can read that table. The
 * three-argument constructor supplies the tools object, object type and rule flag that loading
 * depends on.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;


namespace Masters
{
    public partial class frmCheckListAddPropertiesforRules : Form
    {
        #region "Variable declarations"
        /// <summary>
        /// Supplies the session token, re-login, error logging and application name used by every
        /// method here; it is passed in by the caller through the constructor.
        /// </summary>
        private Shared.Tools oTools = null;

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gridView23;
        private DevExpress.XtraGrid.GridControl grdProperty;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProperty;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropery;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropertyGroup;
        private DevExpress.XtraGrid.Columns.GridColumn gcFieldName;
        private DevExpress.XtraGrid.Columns.GridColumn gcIsCustom;
        private DevExpress.XtraGrid.Columns.GridColumn gcFieldType;
        private DevExpress.XtraGrid.Columns.GridColumn gcEDITOR_TYPE;
        private DevExpress.XtraGrid.Columns.GridColumn gcFIELD_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gcTABLE_ALIAS;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiAppendBy;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiOperator;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
        private Button btnClose;
        private Button btnSelect;
        private Panel panel1;
        private DevExpress.XtraGrid.Columns.GridColumn gcObject;
        private RepositoryItemImageComboBox rpPropertyType;
        /// <summary>
        /// Sent as the OBJECT_TYPE value of the only filter criterion in the request.
        /// </summary>
        private int iObjType = -1;
        /// <summary>
        /// Replaced on each load; table 0 backs the grid through its DefaultView, and Selection
        /// clones its schema.
        /// </summary>
        private DataSet oDsProperty = new DataSet();
        /// <summary>
        /// Result read by the caller after OK. It is replaced only when at least one row is
        /// selected, so otherwise it keeps its earlier contents.
        /// </summary>
        public DataTable oDtSelected = new DataTable();
        /// <summary>
        /// 1 keeps rows with APPLICABLE_FOR_ASSIGN = 1; any other value, including the default -1,
        /// keeps rows with APPLICABLE_FOR_ACTIVATION = 1.
        /// </summary>
        private int ifromRule = -1;
        public int iRuleId = -1;
        private RepositoryItemImageComboBox rpObjectType;

        public frmCheckListAddPropertiesforRules()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the caller's tools object, object type and rule flag for use when the form loads.
        /// </summary>
        public frmCheckListAddPropertiesforRules(int iObType, ref Shared.Tools roTools, int ifrmRule)
        {
            InitializeComponent();
            this.oTools = roTools;
            this.ifromRule = ifrmRule;
            this.iObjType = iObType;
        }
        #region "Events"

        #region "Form Events"

        private void frmCheckListAddPropertiesforRules_Load(object sender, EventArgs e)
        {
            LoadProperty();
        }

        #endregion

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Posts a single OBJECT_TYPE criterion to CheckList/GetCheckListCriteria and binds the
        /// filtered result. Any error is logged and shown in a message box rather than passed to
        /// the caller.
        /// </summary>
        private void LoadProperty()
        {
            string strMessage = string.Empty;
            string[] arrProperty = new string[1];
            int i = -1;
            string tableName = string.Empty;
            string sPropertyType = string.Empty;

            Nucleus_GateWay.cWebAPI oGateway = new Nucleus_GateWay.cWebAPI(ref oTools);
            Nucleus_GateWay.Utilities.FilterCriteria fltrCriteria = null;
            try
            {
                this.oDsProperty = new DataSet();

                Nucleus_GateWay.Utilities.DataRequest oRequest = new Nucleus_GateWay.Utilities.DataRequest();
                Nucleus_GateWay.Utilities.DataResponse oResponse = new Nucleus_GateWay.Utilities.DataResponse();
                oRequest.Token = oTools.sToken;

                oRequest.filterCriteria = new List<Nucleus_GateWay.Utilities.FilterCriteria>();

                fltrCriteria = new Nucleus_GateWay.Utilities.FilterCriteria();
                fltrCriteria.PROPERTY = "OBJECT_TYPE";
                fltrCriteria.OPERATOR = 1;
                fltrCriteria.DATA_TYPE = 0;
                fltrCriteria.SL_NO = 1;
                fltrCriteria.PROPERTY_VALUE = this.iObjType.ToString();
                oRequest.filterCriteria.Add(fltrCriteria);

                oResponse = oGateway.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("CheckList/GetCheckListCriteria", oRequest);
                // An empty token in the response is treated as an expired session. The method logs
                // in once more and retries with the new token; if re-login does not return 1, the
                // first response is kept.
                if(oResponse != null && oResponse.Token.ToString().Length == 0)
                {
                    string sLogMessage = string.Empty;
                    if(oTools.Relogin(ref sLogMessage) == 1)
                    {
                        oRequest.Token = oTools.sToken;
                        oResponse = oGateway.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("CheckList/GetCheckListCriteria", oRequest);
                    }
                }

                // A failed status that carries an error text is thrown, so the catch below logs it
                // and shows it. A failure with no text falls through to the empty-data check
                // further down.
                if(oResponse != null && oResponse.ProcessDetails != null && oResponse.ProcessDetails.Count > 0 && oResponse.ProcessDetails[0].ProcessStatus != 1)
                {
                    if(oResponse.ProcessDetails[0].ErrorDetails != null && oResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        strMessage = oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                        throw new Exception(oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
                }
                else if(oResponse != null && oResponse.ProcessDetails != null && oResponse.ProcessDetails.Count > 0 && oResponse.ProcessDetails[0].ProcessStatus == 1)
                {
                    this.oDsProperty = oGateway.ConvertDataListToDataSet(oResponse.DataList);

                    // When the conversion yields no tables, the method returns without any message
                    // and the grid stays unbound.
                    if(this.oDsProperty == null || this.oDsProperty.Tables.Count == 0)
                        return;

                    if(this.ifromRule == 1)
                    {
                        this.oDsProperty.Tables[0].DefaultView.RowFilter = "APPLICABLE_FOR_ASSIGN = 1";
                    }
                    else
                    {
                        this.oDsProperty.Tables[0].DefaultView.RowFilter = "APPLICABLE_FOR_ACTIVATION = 1";
                    }
                    // Binding the DefaultView rather than the table makes the RowFilter apply. The
                    // grid groups by OBJECT_TYPE because GroupCount is 1 and the sort is on that
                    // column.
                    grdProperty.DataSource = this.oDsProperty.Tables[0].DefaultView;
                }

                // This check counts the table's rows, not the filtered view. A filter that hides
                // every row still shows an empty grid with no error.
                if(!(this.oDsProperty != null && this.oDsProperty.Tables.Count != 0) || this.oDsProperty.Tables[0].Rows.Count == 0)
                    throw(new Exception("Failed to read property details."));


                // Opens every group so the property rows are visible without clicking each group
                // header.
                gvProperty.ExpandAllGroups();
            }
            catch(Exception oExec)
            {
                // Logging runs in its own try so that a failure in ErrorLog cannot stop the
                // message box from appearing.
                try
                {
                    string sErrDesc = oExec.ToString();
                    string sMessage = oExec.Message.ToString();
                    string sMethodName = MethodInfo.GetCurrentMethod().Name, sModule = this.Name, sProject = this.GetType().Namespace;

                    oTools.ErrorLog(sErrDesc, sMessage, sMethodName, sModule, sProject);
                }
                catch { }

                // Exceptions with a blank message are logged but not shown to the user.
                if(oExec.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(oExec.Message, oTools != null ? oTools.ApplicationName : this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        /// <summary>
        /// Closes the form without setting OK, so a modal caller receives Cancel and should ignore
        /// oDtSelected.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Builds oDtSelected from the grid's selected rows. It takes the schema from table 0 and
        /// imports each selected data row, so the result has the same columns as the loaded data.
        /// </summary>
        private void Selection()
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView gridView = grdProperty.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
                int[] selIndex = gridView.GetSelectedRows();
                // With no rows or no selection, the method returns early and oDtSelected is not
                // reset.
                if(gridView.RowCount == 0 || gridView.SelectedRowsCount == 0)
                    return;

                this.oDtSelected = null;
                // Clone copies only the columns and constraints, so the new table starts empty.
                this.oDtSelected = oDsProperty.Tables[0].Clone();

                for(int i = 0;i < selIndex.Length;i++)
                {
                    // Group rows have negative row handles and no data row behind them, so they
                    // are skipped.
                    if(selIndex[i] < 0)
                    {
                        continue;
                    }

                    try
                    {
                        // A row that fails to import is dropped quietly, and the remaining
                        // selected rows are still copied.
                        oDtSelected.ImportRow(gridView.GetDataRow(selIndex[i]));
                    }
                    catch
                    { }
                }

            }
            catch(Exception oExec)
            {
                try
                {
                    string sErrDesc = oExec.ToString();
                    string sMessage = oExec.Message.ToString();
                    string sMethodName = MethodInfo.GetCurrentMethod().Name, sModule = this.Name, sProject = this.GetType().Namespace;

                    oTools.ErrorLog(sErrDesc, sMessage, sMethodName, sModule, sProject);
                }
                catch { }

                if(oExec.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(oExec.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Sets OK even when Selection returned early, so the caller can receive OK together with
        /// an empty or earlier oDtSelected. Setting DialogResult closes the form when it was shown
        /// modally.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                Selection();
                this.DialogResult = DialogResult.OK;

            }
            catch(Exception oExec)
            {
                try
                {
                    string sErrDesc = oExec.ToString();
                    string sMessage = oExec.Message.ToString();
                    string sMethodName = MethodInfo.GetCurrentMethod().Name, sModule = this.Name, sProject = this.GetType().Namespace;

                    oTools.ErrorLog(sErrDesc, sMessage, sMethodName, sModule, sProject);
                }
                catch { }

                if(oExec.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(oExec.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Uses the same path as the Select button. The whole current selection is taken, not only
        /// the row that was double-clicked.
        /// </summary>
        private void gvProperty_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Selection();
                this.DialogResult = DialogResult.OK;

            }
            catch(Exception oExec)
            {
                try
                {
                    string sErrDesc = oExec.ToString();
                    string sMessage = oExec.Message.ToString();
                    string sMethodName = MethodInfo.GetCurrentMethod().Name, sModule = this.Name, sProject = this.GetType().Namespace;

                    oTools.ErrorLog(sErrDesc, sMessage, sMethodName, sModule, sProject);
                }
                catch { }

                if(oExec.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(oExec.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
