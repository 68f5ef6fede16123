/*
 * Shows a checklist dialog of either vendor specialisations or vendor locations and hands the
 * ticked set back to the caller. The caller passes a shared Tools object, an optional preloaded
 * DataSet and a vendor id, sets bSpecialisation before the form loads, and reads oDsSelectedValues
 * after it closes. If no table was passed in, LoadData queries the master table left-joined to the
 * vendor's links; otherwise it binds the copy it was given. Each row carries IS_CHECKED (1 or 0)
 * and ROW_STATUS, kept in step by the per-row check editor and by chkAll, whose three states
 * mirror whether all, none or some rows are ticked. OK copies the working rows out; any other
 * close leaves the result null.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
namespace Masters
{
    public partial class frmSpecialisationLocation : Form
    {

        #region Variable

        /// <summary>
        /// Tools instance handed in by reference from the caller; it runs the query, formats error
        /// messages and writes the error log.
        /// </summary>
        Shared.Tools oTools;
        /// <summary>
        /// Vendor id appended to the link query's ORIGIN_ID condition; it is 0 when the caller
        /// omits it.
        /// </summary>
        public int iVendorId;
        /// <summary>
        /// Result read by the caller after the dialog closes: a copy of the working rows after OK,
        /// null after Cancel or any other close.
        /// </summary>
        public DataSet oDsSelectedValues
        {
            set { oDsSelected = value; }
            get { return oDsSelected; }
        }
        /// <summary>
        /// Working rows bound to the grid. It starts with no tables, and that is what makes
        /// LoadData run its query.
        /// </summary>
        public DataSet oDsData = new DataSet();
        private DataSet oDsSelected = new DataSet();
        /// <summary>
        /// Chooses the specialisation query and caption over the location ones; it must be set
        /// before Load, because LoadData reads it there.
        /// </summary>
        public bool bSpecialisation = false;
        public bool bLocation = false;
        #endregion

        #region Event

        /// <summary>
        /// The passed DataSet is copied only when its first table has rows, so grid edits never
        /// touch the caller's data; a null or empty one leaves oDsData without tables, and the rows
        /// are then fetched from the database at load.
        /// </summary>
        public frmSpecialisationLocation(ref Shared.Tools roTools, DataSet oDs, int iVendor_Id = 0)
        {
            InitializeComponent();
            oTools = roTools;
            iVendorId = iVendor_Id;
            if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                oDsData = oDs.Copy();
        }

        private void frmSpecialisationLocation_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadData must run first so that the table exists before the tick counts below
                // are taken.
                LoadData();
                if (oDsData != null && oDsData.Tables.Count > 0 && oDsData.Tables[0].Rows.Count > 0)
                {
                    // Sets chkAll to match the rows: for three rows ticked 1, 0, 1, the "=0"
                    // select finds one row and the "=1" select finds two, neither equals three, so
                    // the box becomes Indeterminate. Setting Checked raises chkAll_CheckedChanged,
                    // which marks every row ticked with "A" again.
                    DataRow[] dr = oDsData.Tables[0].Select("IS_CHECKED =0");
                    if (dr != null && dr.Length == oDsData.Tables[0].Rows.Count)
                        chkAll.CheckState = CheckState.Unchecked;
                    else
                    {
                        dr = null;
                        dr = oDsData.Tables[0].Select("IS_CHECKED =1");
                        if (dr != null && dr.Length == oDsData.Tables[0].Rows.Count)
                            chkAll.CheckState = CheckState.Checked;
                        else
                            chkAll.CheckState = CheckState.Indeterminate;
                    }
                }
            }
            catch (Exception ex)
            {
                // GetMessage formats the text for display; the log call after it sits in its own
                // empty catch so that a logging failure cannot escape the handler.
                MessageBox.Show(oTools.GetMessage(ex.Message, 1100106, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmSpecialisationLocation_Load", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void btnOkClose_Click(object sender, EventArgs e)
        {
            // DialogResult must be OK before the form closes, because FormClosing clears
            // oDsSelected for any other result.
            DialogResult = DialogResult.OK;
            // Hands back a copy, so the caller's result shares no rows with the grid.
            oDsSelectedValues = oDsData.Copy();
            Close();
        }
        private void LoadData()
        {
            try
            {
                if (bSpecialisation)
                {
                    gridFieldName.Caption = "Vendor Specialisation";
                }
                else
                    gridFieldName.Caption = "Vendor Location";
                // Queries only when no table is present; a table passed to the constructor is
                // bound as it is. Each query lists every master row left-joined to this vendor's
                // links, so linked rows come back with IS_CHECKED 1 and ROW_STATUS "A", the rest
                // with 0 and NULL, and the name is aliased PROPERTY_NAME to match the grid column.
                if (oDsData == null || oDsData.Tables.Count == 0)
                {
                    string[] sSQL = new string[1];
                    string sErrMsg = String.Empty;

                    if (bSpecialisation)
                    {
                        sSQL[0] = @"*,SELECT CASE WHEN SL.SPECIALISATION_ID IS NOT NULL THEN 1 ELSE 0 END AS IS_CHECKED ,
                            CASE WHEN SL.SPECIALISATION_ID IS NOT NULL THEN 'A' ELSE NULL END AS ROW_STATUS ,0 AS NEWLY_ADDED,
                            SM.SPECIALISATION_ID,SPECIALISATION_NAME PROPERTY_NAME FROM SPECIALISATION_MASTER SM
                            LEFT JOIN ORIGIN_SPECIALISATION_LINK SL ON SL.SPECIALISATION_ID=SM.SPECIALISATION_ID AND ORIGIN_ID = " +
                            iVendorId.ToString();
                    }
                    else
                    {
                        sSQL[0] = @"*,SELECT CASE WHEN OL.LOCATION_ID IS NOT NULL THEN 1 ELSE 0 END AS IS_CHECKED ,
                                        CASE WHEN OL.LOCATION_ID IS NOT NULL THEN 'A' ELSE NULL END AS ROW_STATUS ,0 AS NEWLY_ADDED,
                                        LM.LOCATION_ID,LOCATION_NAME PROPERTY_NAME FROM LOCATION_MASTER LM
                                        LEFT JOIN ORIGIN_LOCATION_LINK OL ON OL.LOCATION_ID=LM.LOCATION_ID AND ORIGIN_ID = " +
                                        iVendorId.ToString();
                    }
                    // GetData fills oDsData by reference; a result below 1 is raised as an
                    // exception carrying sErrMsg, which the catch shows and logs.
                    if (oTools.GetData(oTools.Native, sSQL, ref oDsData, ref sErrMsg) < 1)
                    {
                        throw new Exception(sErrMsg); ;
                    }
                    // An empty result leaves the grid without a data source.
                    if (oDsData != null && oDsData.Tables.Count > 0 && oDsData.Tables[0].Rows.Count > 0)
                        grdSpecialisationLocation.DataSource = oDsData.Tables[0];
                }
                else
                {
                    grdSpecialisationLocation.DataSource = oDsData.Tables[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, 1100106, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
        }
        private void richkCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // PostEditor writes the check editor's value (1 or 0, from the repository item's
                // ValueChecked and ValueUnchecked) into the row before it is read below.
                this.gridView3.PostEditor();
                GridView view = this.grdSpecialisationLocation.FocusedView as GridView;
                int[] selRows = view.GetSelectedRows();

                if (selRows.Length != 0)
                {
                    // Acts on the focused row, and only when the view has a selection. The posted
                    // value decides the status: ticked gives 1 and "A", unticked gives 0 and "D",
                    // so a row loaded as 0 with NULL that is ticked and then unticked ends as 0
                    // with "D".
                    DataRow dr = view.GetDataRow(view.FocusedRowHandle);
                    if (Convert.ToInt32(dr["IS_CHECKED"]) != 0)
                    {
                        dr["IS_CHECKED"] = 1;
                        dr["ROW_STATUS"] = "A";
                        // AcceptChanges leaves the row Unchanged in its DataRowState; whether it
                        // was added or removed is carried by ROW_STATUS instead.
                        dr.AcceptChanges();
                        // Any single edit sets chkAll to Indeterminate, and chkAll_CheckedChanged
                        // changes no rows in that state.
                        chkAll.CheckState = CheckState.Indeterminate;
                    }
                    else
                    {
                        dr["IS_CHECKED"] = 0;
                        dr["ROW_STATUS"] = "D";
                        dr.AcceptChanges();
                        chkAll.CheckState = CheckState.Indeterminate;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, 1100106, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "repositoryItemCheckEdit1", this.Name, "Masters");
                }
                catch { }
            }

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the result before closing; the button's DialogResult is Cancel, so
                // FormClosing would clear it as well.
                oDsSelected = null;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "btnCancel_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checked ticks every row with "A", Unchecked clears every row with "D", and
                // Indeterminate, set by Load or by single-row edits, leaves the rows alone. With
                // no table loaded, Tables[0] throws and the catch shows the warning.
                if (chkAll.CheckState == CheckState.Checked)
                {
                    for (int i = 0; i < oDsData.Tables[0].Rows.Count; i++)
                    {
                        oDsData.Tables[0].Rows[i]["IS_CHECKED"] = 1;
                        oDsData.Tables[0].Rows[i]["ROW_STATUS"] = "A";
                    }
                }
                else if (chkAll.CheckState == CheckState.Unchecked)
                {
                    for (int i = 0; i < oDsData.Tables[0].Rows.Count; i++)
                    {
                        oDsData.Tables[0].Rows[i]["IS_CHECKED"] = 0;
                        oDsData.Tables[0].Rows[i]["ROW_STATUS"] = "D";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, 1100106, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "ChkAllCheckedChanged", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void frmSpecialisationLocation_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Covers closes that use neither button, such as the title-bar close, so the
                // caller sees edited rows only when OK was pressed.
                if (DialogResult != DialogResult.OK)
                    oDsSelected = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "frmSpecialisationLocation_FormClosing", this.Name, "Masters");
                }
                catch { }
            }
        }

        #endregion
    }
}
