/*
 * Lets a user pick a custom class, tick some of its characteristics as dependents, and then
 * maintain grid rows of value combinations stored in CLASS_CHAR_DEPENDENCIES under that class and
 * the dependents key. Loading the form fills the class list, and choosing a class loads its
 * characteristics into the checked combo. Ticking characteristics builds a "#id#id#" key in
 * sDependents, fetches the saved rows and rebuilds the banded grid's columns and editors. A new
 * row gets the next POSITION and default values, and it is checked and written as upserts when the
 * grid validates the row. Remove deletes the selected positions and shifts later positions down to
 * close the gap. The handlers share dsClassCharacteristics, dsClassCharacteristicsValue and
 * sDependents, so a class and its dependents must be chosen before any row is edited or removed.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using System.Data.SqlClient;
using System.Globalization;
using WMsg;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Masters
{
    /// <summary>
    /// Database access, error logging and help go through the Shared.Tools instance given to the
    /// second constructor. Its GetData and ExecuteSQL results are passed through Convert.ToBoolean,
    /// so any nonzero return counts as success.
    /// </summary>
    public class frmDependencies : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handle of the focused row at the moment InitNewRow fires. InitNewRow uses it to fetch
        /// the new row's DataRow so that POSITION and default values can be written into it
        /// directly.
        /// </summary>
        private int newRowHandle;
        private object newRow;

        #region Variable Declarations...
        /// <summary>
        /// Shared tool object used by every database call and by the error logging in the catch
        /// blocks. The parameterless constructor leaves it null, so the handlers that use it need
        /// the form to be built through the constructor that takes a Tools reference.
        /// </summary>
        private Tools oTools = null;
        private int iClassID = 0;
        /// <summary>
        /// Key of the ticked characteristics, built in ccbeDependents_EditValueChanged as "#" plus
        /// each checked CHAR_ID followed by "#". For example, ticking 12 and 15 gives "#12#15#". It
        /// is stored as DEP_CHAR_IDS, and membership is tested with Contains("#" + id + "#"), so id
        /// 1 does not falsely match "#12#" because both delimiters are required.
        /// </summary>
        private string sDependents = null;
        /// <summary>
        /// Class list returned by the union query in Load and bound to cbClasses. Its first row is
        /// the renamed placeholder with CLASS_ID 0.
        /// </summary>
        private DataSet dsClasses = null;
        /// <summary>
        /// Characteristics of the selected class, one row per characteristic. Its row order is also
        /// used as a column index into the value rows in InitNewRow and ValidateRow, so the two
        /// tables must list characteristics in the same order.
        /// </summary>
        private DataSet dsClassCharacteristics = null;
        /// <summary>
        /// Saved dependency rows for the current class and dependents key, as returned by
        /// FETCH_CLASS_CHAR, and bound to the grid. It carries a POSITION column. ValidateRow
        /// expects it to have exactly two more columns than there are characteristics.
        /// </summary>
        private DataSet dsClassCharacteristicsValue = null;
        private int iNewRwHasChng = 1;
        private int iTriedForVal = 0;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand grdTempBand = null;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand grdTempBandDependents = null;


        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblClassName;
        private System.Windows.Forms.GroupBox grpbxClassDetails;
        private System.Windows.Forms.ComboBox cbClasses;
        private System.Windows.Forms.Label lblDependentProp;
        private DevExpress.XtraEditors.CheckedComboBoxEdit ccbeDependents;
        private System.Windows.Forms.ContextMenuStrip mnuActions;
        private System.Windows.Forms.ToolStripMenuItem mnuRemove;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnRemove;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.TableLayoutPanel tbllotPnlAllControls;
        private DevExpress.XtraGrid.GridControl gcDependencies;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gvDependencies;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbDependentPoperties;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand grdbndIndependent;
        private System.Windows.Forms.Panel panel1;
        #endregion

        /// <summary>
        /// Designer constructor. It leaves oTools null, so any handler that touches the database or
        /// logs an error cannot work on a form built this way.
        /// </summary>
        public frmDependencies()
        {
            // Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's Tools instance, which the form uses for all data access, messages and
        /// help.
        /// </summary>
        public frmDependencies(ref Shared.Tools roTools)
        {
            // Windows Form Designer support
            InitializeComponent();
            oTools = roTools;
        }
        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDependencies_Load(object sender, System.EventArgs e)
        {
            string[] sSQL = new string[1];
            string sErrorCode = "";
            string sMessage = string.Empty;
            try
            {
                dsClasses = new DataSet();
                sSQL[0] = "*,select 0 as CLASS_ID, '.' as CLASS_NAME  from CUSTOM_CLASS_MSTR union select CLASS_ID,CLASS_NAME from CUSTOM_CLASS_MSTR order by CLASS_NAME";
                // The DataSet is passed by ref and filled by GetData. Any nonzero return is
                // treated as success.
                if (Convert.ToBoolean(oTools.GetData(oTools.Native, sSQL, ref dsClasses, ref sErrorCode)))
                {
                    if (dsClasses != null && dsClasses.Tables.Count > 0 && dsClasses.Tables[0].Rows.Count > 0)
                        dsClasses.Tables[0].Rows[0]["CLASS_NAME"] = "--Select--";
                    // AcceptChanges clears the rename from the row state, so the table holds no
                    // pending edit.
                    dsClasses.Tables[0].AcceptChanges();
                    // Value and display members are set before DataSource so that binding picks up
                    // the right columns at once. Binding can raise SelectedIndexChanged, which
                    // then loads characteristics for the selected value; for the placeholder that
                    // value is 0.
                    cbClasses.ValueMember = "CLASS_ID";
                    cbClasses.DisplayMember = "CLASS_NAME";
                    cbClasses.DataSource = dsClasses.Tables[0];
                    // The grid stays hidden until dependents are ticked.
                    gcDependencies.Visible = false;
                }
            }

            catch (Exception ErrorObj)
            {
                // Logging failures are swallowed so that an error while loading does not close the
                // form.
                try
                {
                    oTools.ErrorLog(ErrorObj.ToString(), ErrorObj.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// To bind data to Dependents drop down based on Class Id selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbClasses_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                dsClassCharacteristics = new DataSet();
                string[] sSQL = new string[1];
                string sErrorCode = "";
                string sMessage = string.Empty;
                // Joins the characteristic master, the object-type link (which supplies
                // FIELD_NAME, the column name used in the value table) and the class link. It
                // keeps the selected class's links where IS_OBSOLETE is not 1. The placeholder's
                // value 0 is also sent as the class id.
                sSQL[0] = "*,SELECT CM.CHAR_ID,CM.CHAR_NAME,COT.FIELD_NAME,CM.DATA_TYPE,CM.FIELD_SIZE,CM.DECIMAL_SIZE,CM.IS_MANDATORY,CM.LOV_TYPE,CM.DEFAULT_VALUE,CM.TABLE_ID,CM.QUERY,CM.IS_FORM FROM CUSTOM_CHAR_MSTR CM INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID  JOIN CUSTOM_CLASS_CHAR_MSTR CCM on cm.CHAR_ID=CCM.CHAR_ID AND CCM.CLASS_ID=" + Convert.ToInt32(cbClasses.SelectedValue).ToString() + " and CCM.IS_OBSOLETE<>1";
                if (Convert.ToBoolean(oTools.GetData(oTools.Native, sSQL, ref dsClassCharacteristics, ref sErrorCode)))
                {
                    // The data source is cleared before the members change and the new table is
                    // bound, so the checked combo does not keep items or ticks from the previous
                    // class.
                    ccbeDependents.Properties.DataSource = null;
                    ccbeDependents.Text = "";
                    ccbeDependents.Properties.DisplayMember = "CHAR_NAME";
                    ccbeDependents.Properties.ValueMember = "CHAR_ID";
                    ccbeDependents.Properties.DataSource = dsClassCharacteristics.Tables[0];
                    // Clearing the edit value drops all ticks. If this raises EditValueChanged,
                    // that handler shows the grid first thing; hiding the grid on the next line,
                    // after the clear, keeps it hidden until dependents are ticked again.
                    ccbeDependents.SetEditValue(string.Empty);
                    gcDependencies.Visible = false;
                }
            }
            catch (Exception ErrorObj)
            {
                try
                {
                    oTools.ErrorLog(ErrorObj.ToString(), ErrorObj.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// To dynamically bind grid on check or uncheck of regarding dependents.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ccbeDependents_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                string[] sSQLSelect = new string[1];
                int iCount = -1;
                string sErrorCode = "";
                DataSet odsDropdown = null;
                DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdCol = null;
                DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricmbEdtr = null;
                DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritxtEdtr = null;
                DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ridateEdtr = null;
                DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rispinEdtr = null;
                string[] sSQLFetchLovValues = new string[1];
                // The grid is shown before any check on the ticks. With nothing ticked it stays
                // visible with its previous contents.
                gcDependencies.Visible = true;
                sDependents = "";
                gcDependencies.Visible = true;
                int iLengthInt = 0;
                int iLengthDec = 0;
                int iCouCharIds = 0;
                int iCou = 0;
                string sEditMask = "";
                // Items are walked in list order, so the key follows the combo's order rather than
                // the order in which the user ticked them.
                foreach (CheckedListBoxItem item in ccbeDependents.Properties.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                    {
                        sDependents += Convert.ToString(item.Value) + "#";
                    }
                }
                if (sDependents != "")
                {
                    // Before reloading, the old value columns are dropped and the grid is unbound,
                    // so columns from the previous selection do not linger.
                    if (dsClassCharacteristicsValue != null && dsClassCharacteristicsValue.Tables.Count > 0)
                    {
                        dsClassCharacteristicsValue.Tables[0].Columns.Clear();
                        gcDependencies.DataSource = null;
                        gcDependencies.RefreshDataSource();
                    }
                    sDependents = "#" + sDependents;
                    // Calls FETCH_CLASS_CHAR with the class id and the key. For example, class 7
                    // with dependents 12 and 15 gives "*, FETCH_CLASS_CHAR 7 ,#12#15#".
                    sSQLSelect[0] = "*, FETCH_CLASS_CHAR " + Convert.ToInt32(cbClasses.SelectedValue).ToString() + " ," + sDependents.ToString();
                    // The same DataSet is refilled through ref. iCount is reused later for the
                    // list-of-values lookups.
                    iCount = oTools.GetData(oTools.Native, sSQLSelect, ref dsClassCharacteristicsValue, ref sErrorCode);
                    if (dsClassCharacteristicsValue != null && dsClassCharacteristicsValue.Tables.Count > 0)
                    {
                        // AcceptChanges marks the loaded rows as unchanged before they are bound
                        // through a DataView.
                        dsClassCharacteristicsValue.AcceptChanges();
                        DataViewManager dataViewManager = new DataViewManager(dsClassCharacteristicsValue);
                        DataView PickViewByTable = dataViewManager.CreateDataView(dsClassCharacteristicsValue.Tables[0]);
                        gcDependencies.DataSource = PickViewByTable;
                        // Bands[0] is the dependent band and Bands[1] the independent band, in the
                        // order they are added in InitializeComponent. Both are emptied so that
                        // the columns can be rebuilt from the characteristics.
                        gvDependencies.Bands[0].Columns.Clear();
                        gvDependencies.Bands[1].Columns.Clear();
                        // Builds one column per characteristic of the class. FieldName is set to
                        // FIELD_NAME, so each column binds to the value table column with that
                        // name.
                        for (int iCouDepen = 0; iCouDepen < dsClassCharacteristics.Tables[0].Rows.Count; iCouDepen++)
                        {
                            grdCol = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
                            grdCol.Width = 115;
                            if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["IS_MANDATORY"].ToString() == "1")
                            {
                                grdCol.Caption = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["CHAR_NAME"].ToString();
                            }
                            else
                                grdCol.Caption = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["CHAR_NAME"].ToString();
                            grdCol.FieldName = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString();
                            grdCol.Name = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString();
                            // Ticked characteristics go to the dependent band and are drawn light
                            // grey. All other characteristics go to the independent band with the
                            // same choice of editor.
                            if (sDependents.Contains("#" + dsClassCharacteristics.Tables[0].Rows[iCouDepen]["CHAR_ID"].ToString() + "#"))
                            {
                                gvDependencies.Bands[0].Columns.Add(grdCol);
                                gvDependencies.Bands[0].Columns[gvDependencies.Bands[0].Columns.Count - 1].OptionsColumn.AllowMove = false;
                                gvDependencies.Bands[0].Columns[gvDependencies.Bands[0].Columns.IndexOf(grdCol)].AppearanceCell.BackColor = System.Drawing.Color.LightGray;
                                gvDependencies.Bands[0].Columns[gvDependencies.Bands[0].Columns.VisibleColumnCount].VisibleIndex = gvDependencies.Bands[0].Columns.VisibleColumnCount + 1;

                                // The editor is chosen by type. LOV_TYPE "1" gets a pick list;
                                // DATA_TYPE "1" gets a text box limited to FIELD_SIZE characters;
                                // "0" and "2" get a spin editor; "3" gets a date editor. Any other
                                // value keeps the grid's default editor.
                                if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["LOV_TYPE"].ToString() == "1")
                                {
                                    ricmbEdtr = new RepositoryItemComboBox();
                                    ricmbEdtr.Name = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString();
                                    // HideTextEditor turns off typing, so only entries loaded into
                                    // the list can be chosen.
                                    ricmbEdtr.TextEditStyle = TextEditStyles.HideTextEditor;
                                    gcDependencies.RepositoryItems.Add(ricmbEdtr);
                                    // The column is looked up by its FIELD_NAME string to attach
                                    // the repository item that was just registered on the grid
                                    // control.
                                    gvDependencies.Bands[0].Columns[dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString()].ColumnEdit = ricmbEdtr;
                                    // Reads the list values stored for this class and
                                    // characteristic. Column 0 of the characteristic row is
                                    // CHAR_ID, following the SELECT order.
                                    sSQLFetchLovValues[0] = "*, SELECT CLM.LOV_VALUE FROM CUSTOM_LOV_MSTR CLM LEFT JOIN " +
                       " DBO.CUSTOM_CLASS_CHAR_MSTR CCM ON CLM.CLASS_ID=CCM.CLASS_ID " +
                       " AND CLM.CHAR_ID  = CCM.CHAR_ID  AND CCM.IS_OBSOLETE<>0  " +
                       " WHERE CLM.CLASS_ID=" + Convert.ToInt32(cbClasses.SelectedValue).ToString() +
                       "   AND CLM.CHAR_ID=" + Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen][0].ToString()).ToString() + " ";
                                    // odsDropdown is refilled for each list-typed characteristic.
                                    // The items are added only when GetData returns nonzero.
                                    iCount = oTools.GetData(oTools.Native, sSQLFetchLovValues, ref odsDropdown, ref sErrorCode);
                                    if (Convert.ToBoolean(iCount))
                                    {
                                        iCou = 0;
                                        for (iCou = 0; iCou < odsDropdown.Tables[0].Rows.Count; iCou++)
                                            ricmbEdtr.Items.Add(odsDropdown.Tables[0].Rows[iCou][0].ToString());
                                    }
                                }
                                else if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "0" || dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "1"||dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString()=="2")
                                {
                                    if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "1")
                                    {
                                        ritxtEdtr = new RepositoryItemTextEdit();
                                        ritxtEdtr.Name = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString();
                                        ritxtEdtr.MaxLength = Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_SIZE"]);
                                        gcDependencies.RepositoryItems.Add(ritxtEdtr);
                                        gvDependencies.Bands[0].Columns[dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString()].ColumnEdit = ritxtEdtr;
                                    }
                                    else if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "0" || dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "2")
                                    {
                                        rispinEdtr = new RepositoryItemSpinEdit();
                                        rispinEdtr.Name = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString();
                                        rispinEdtr.MaxLength = Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_SIZE"]);
                                        iLengthInt = Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_SIZE"]);
                                        // The range is taken from FIELD_SIZE as plus or minus
                                        // (10^size − 1). For example, FIELD_SIZE 4 allows −9999 to
                                        // 9999.
                                        rispinEdtr.MaxValue = (Convert.ToDecimal((Math.Pow(10, Convert.ToDouble(iLengthInt))) - (1)));
                                        rispinEdtr.MinValue = (decimal.Zero) - (Convert.ToDecimal((Math.Pow(10, Convert.ToDouble(iLengthInt))) - (1)));
                                        gcDependencies.RepositoryItems.Add(rispinEdtr);
                                        gvDependencies.Bands[0].Columns[dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString()].ColumnEdit = rispinEdtr;
                                        if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "2")
                                        {
                                            // For DATA_TYPE "2", the maximum stays at
                                            // 10^FIELD_SIZE − 1 and the minimum becomes
                                            // −(10^(DECIMAL_SIZE−1) − 1). For example, FIELD_SIZE
                                            // 5 and DECIMAL_SIZE 2 give a maximum of 99999 and a
                                            // minimum of −9.
                                            rispinEdtr.IsFloatValue = true;
                                            iLengthInt = Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_SIZE"]);
                                            iLengthDec = Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DECIMAL_SIZE"]);
                                            rispinEdtr.MaxValue = (Convert.ToDecimal((Math.Pow(10, Convert.ToDouble(iLengthInt))) - (1)));
                                            rispinEdtr.MinValue = (decimal.Zero) - (Convert.ToDecimal((Math.Pow(10, Convert.ToDouble(iLengthDec - 1))) - (1)));
                                            sEditMask = "";
                                            // The mask gets FIELD_SIZE − DECIMAL_SIZE integer
                                            // digits, then a point and one "#" per decimal place.
                                            // For example, 5 and 2 give "###" and then ".##", so
                                            // the mask is "###.##".
                                            for (int iCouInt = 0; iCouInt < iLengthInt - iLengthDec; iCouInt++)
                                            {
                                                sEditMask += "#";
                                            }
                                            for (iCouCharIds = 0; iCouCharIds < iLengthDec; iCouCharIds++)
                                            {
                                                if (iCouCharIds == 0)
                                                    sEditMask += ".";
                                                sEditMask += "#";
                                            }
                                            if (sEditMask.Length > 0)
                                            {
                                                rispinEdtr.Mask.EditMask = sEditMask;
                                            }
                                        }
                                    }
                                }
                                else if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "3")
                                {
                                    // Date characteristics get a date editor with no range or
                                    // mask.
                                    ridateEdtr = new RepositoryItemDateEdit();
                                    ridateEdtr.Name = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString();
                                    gcDependencies.RepositoryItems.Add(ridateEdtr);
                                    gvDependencies.Bands[0].Columns[dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString()].ColumnEdit = ridateEdtr;
                                }
                            }
                            else
                            {
                                // Independent columns are added the same way as dependent ones but
                                // without the grey background.
                                gvDependencies.Bands[1].Columns.Add(grdCol);
                                gvDependencies.Bands[1].Columns[gvDependencies.Bands[1].Columns.Count - 1].OptionsColumn.AllowMove = false;
                                gvDependencies.Bands[1].Columns[gvDependencies.Bands[1].Columns.VisibleColumnCount].VisibleIndex = gvDependencies.Bands[1].Columns.VisibleColumnCount + 1;
                                if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["LOV_TYPE"].ToString() == "1")
                                {
                                    ricmbEdtr = new RepositoryItemComboBox();
                                    ricmbEdtr.Name = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString();
                                    ricmbEdtr.TextEditStyle = TextEditStyles.HideTextEditor;
                                    gcDependencies.RepositoryItems.Add(ricmbEdtr);
                                    gvDependencies.Bands[1].Columns[dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString()].ColumnEdit = ricmbEdtr;
                                    sSQLFetchLovValues[0] = "*, SELECT CLM.LOV_VALUE FROM CUSTOM_LOV_MSTR CLM LEFT JOIN " +
                       " DBO.CUSTOM_CLASS_CHAR_MSTR CCM ON CLM.CLASS_ID=CCM.CLASS_ID " +
                       " AND CLM.CHAR_ID  = CCM.CHAR_ID  AND CCM.IS_OBSOLETE<>0  " +
                       " WHERE CLM.CLASS_ID=" + Convert.ToInt32(cbClasses.SelectedValue).ToString() +
                       "   AND CLM.CHAR_ID=" + Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen][0].ToString()).ToString() + " ";
                                    iCount = oTools.GetData(oTools.Native, sSQLFetchLovValues, ref odsDropdown, ref sErrorCode);
                                    if (Convert.ToBoolean(iCount))
                                    {
                                        iCou = 0;
                                        for (iCou = 0; iCou < odsDropdown.Tables[0].Rows.Count; iCou++)
                                            ricmbEdtr.Items.Add(odsDropdown.Tables[0].Rows[iCou][0].ToString());

                                    }
                                }
                                else if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "0" || dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "1"||dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString()=="2")
                                {
                                    if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "1")
                                    {
                                        ritxtEdtr = new RepositoryItemTextEdit();
                                        ritxtEdtr.Name = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString();
                                        ritxtEdtr.MaxLength = Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_SIZE"]);
                                        gcDependencies.RepositoryItems.Add(ritxtEdtr);
                                        gvDependencies.Bands[1].Columns[dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString()].ColumnEdit = ritxtEdtr;
                                    }
                                    else if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "0" || dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "2")
                                    {
                                        rispinEdtr = new RepositoryItemSpinEdit();
                                        rispinEdtr.Name = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString();
                                        rispinEdtr.MaxLength = Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_SIZE"]);
                                        iLengthInt = Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_SIZE"]);
                                        rispinEdtr.MaxValue = (Convert.ToDecimal((Math.Pow(10, Convert.ToDouble(iLengthInt))) - (1)));
                                        // Same starting range as in the dependent band, plus or
                                        // minus (10^FIELD_SIZE − 1).
                                        rispinEdtr.MinValue = (decimal.Zero) - (Convert.ToDecimal((Math.Pow(10, Convert.ToDouble(iLengthInt))) - (1)));
                                        gcDependencies.RepositoryItems.Add(rispinEdtr);
                                        gvDependencies.Bands[1].Columns[dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString()].ColumnEdit = rispinEdtr;
                                        if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "2")
                                        {
                                            rispinEdtr.IsFloatValue = true;
                                            iLengthInt = Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_SIZE"]);
                                            iLengthDec = Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DECIMAL_SIZE"]);
                                            rispinEdtr.MaxValue = (Convert.ToDecimal((Math.Pow(10, Convert.ToDouble(iLengthInt))) - (1)));
                                            rispinEdtr.MinValue = (decimal.Zero) - (Convert.ToDecimal((Math.Pow(10, Convert.ToDouble(iLengthDec - 1))) - (1)));
                                            sEditMask = "";
                                            for (int iCouInt = 0; iCouInt < iLengthInt - iLengthDec; iCouInt++)
                                            {
                                                sEditMask += "#";
                                            }
                                            for (iCouCharIds = 0; iCouCharIds < iLengthDec; iCouCharIds++)
                                            {
                                                if (iCouCharIds == 0)
                                                    sEditMask += ".";
                                                sEditMask += "#";
                                            }
                                            if (sEditMask.Length > 0)
                                            {
                                                rispinEdtr.Mask.EditMask = sEditMask;
                                                // Unlike the dependent band, here the range is then
                                                // rebuilt from the mask by turning every "#" into 9.
                                                // For example, "###.##" becomes "999.99", which
                                                // gives −999.99 to 999.99.
                                                rispinEdtr.MaxValue = Convert.ToDecimal(sEditMask.Replace("#", "9"));
                                                rispinEdtr.MinValue = (decimal.Zero) - Convert.ToDecimal(sEditMask.Replace("#", "9"));
                                            }
                                        }
                                    }
                                }
                                else if (dsClassCharacteristics.Tables[0].Rows[iCouDepen]["DATA_TYPE"].ToString() == "3")
                                {
                                    ridateEdtr = new RepositoryItemDateEdit();
                                    ridateEdtr.Name = dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString();
                                    gcDependencies.RepositoryItems.Add(ridateEdtr);
                                    gvDependencies.Bands[1].Columns[dsClassCharacteristics.Tables[0].Rows[iCouDepen]["FIELD_NAME"].ToString()].ColumnEdit = ridateEdtr;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ErrorObj)
            {
                try
                {
                    oTools.ErrorLog(ErrorObj.ToString(), ErrorObj.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// To save data to CLASS_CHAR_DEPENDENCIES table on row validation of the newly added row in grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvDependencies_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            int iCurRowCou = 0;
            int iCountInt = -1;
            string[] sSQLCheck = new string[1];
            string[] sSQLDepInp = new string[1];
            string sMessage = "";
            iTriedForVal = 1;
            int focRowHandle = gvDependencies.FocusedRowHandle;
            DevExpress.XtraGrid.Views.Base.ColumnView view = sender as DevExpress.XtraGrid.Views.Base.ColumnView;
            int iChecksForNulls = 0;
            // The row starts as valid and is marked invalid only on the rejection paths below.
            // Earlier column errors are cleared first.
            e.Valid = true;
            string sNewRowVal = "#";
            string sDepVal = "#";
            bool bIsSame = false;
            view.ClearColumnErrors();
            int iColCount = 0;
            DataRow oDataRow = null;
            string sValue = string.Empty;
            try
            {
                oDataRow = gvDependencies.GetDataRow(focRowHandle);
                // Nothing is checked or saved until dependents have been ticked.
                if (sDependents != string.Empty)
                {
                    sSQLCheck[0] = "";
                    // Builds the row's dependent values in characteristic order as "#v1#v2#". For
                    // example, the values Red and 10 give "#Red#10#". Dates are formatted as
                    // "yyyy/MM/dd HH:mm" with en-US so that the same date always gives the same
                    // text.
                    for (int iCouInd = 0; iCouInd < dsClassCharacteristics.Tables[0].Rows.Count; iCouInd++)
                    {
                        if (sDependents.Contains("#" + dsClassCharacteristics.Tables[0].Rows[iCouInd]["CHAR_ID"].ToString() + "#"))
                        {
                            // Counts the dependent cells that are empty. This count is compared
                            // with the number of dependent columns to detect a row with no
                            // dependent value at all.
                            if (oDataRow[dsClassCharacteristics.Tables[0].Rows[iCouInd]["FIELD_NAME"].ToString()].ToString() == "" || oDataRow[dsClassCharacteristics.Tables[0].Rows[iCouInd]["FIELD_NAME"].ToString()].Equals(null))
                            {
                                iChecksForNulls++;
                            }
                            if (dsClassCharacteristics.Tables[0].Rows[iCouInd]["DATA_TYPE"].ToString() == "3" && oDataRow[dsClassCharacteristics.Tables[0].Rows[iCouInd]["FIELD_NAME"].ToString()].ToString().Trim() != "")
                            {
                                sNewRowVal += Convert.ToDateTime(oDataRow[dsClassCharacteristics.Tables[0].Rows[iCouInd]["FIELD_NAME"].ToString()]).ToString("yyyy/MM/dd HH:mm", CultureInfo.CreateSpecificCulture("en-US")) + "#";
                            }
                            else
                            {
                                sNewRowVal += oDataRow[dsClassCharacteristics.Tables[0].Rows[iCouInd]["FIELD_NAME"].ToString()].ToString() + "#";
                            }
                        }

                    }
                    // When every dependent cell is empty, each empty dependent column gets an
                    // information error and the row is rejected further down.
                    if (iChecksForNulls == gvDependencies.Bands[0].Columns.Count)
                    {
                        for (int iCouRows = 0; iCouRows < dsClassCharacteristics.Tables[0].Rows.Count; iCouRows++)
                        {
                            if (sDependents.Contains("#" + dsClassCharacteristics.Tables[0].Rows[iCouRows]["CHAR_ID"].ToString() + "#") && oDataRow[dsClassCharacteristics.Tables[0].Rows[iCouRows]["FIELD_NAME"].ToString()].ToString() == "")
                            {
                                view.SetColumnError(gvDependencies.Bands[0].Columns[dsClassCharacteristics.Tables[0].Rows[iCouRows]["FIELD_NAME"].ToString()], "Please provide value for atleast one dependents", ErrorType.Information);
                            }
                        }
                    }
                    else
                    {
                        int iCouCol;
                        // Duplicate check: for each saved row, the values of the dependent band's
                        // columns are joined as "#a#b#" and compared with the new row's string.
                        for (int iCouRows = 0; iCouRows < dsClassCharacteristicsValue.Tables[0].Rows.Count; iCouRows++)
                        {
                            sDepVal = "#";
                            for (iCouCol = 0; iCouCol < gvDependencies.Bands[0].Columns.Count; iCouCol++)
                            {
                                if (!(dsClassCharacteristicsValue.Tables[0].Rows[iCouRows][gvDependencies.Bands[0].Columns[iCouCol].Name].Equals(null)))
                                {
                                    // The row whose table index equals the focused handle is the
                                    // one being edited. Its string stays "#", so it can never
                                    // match itself.
                                    if (focRowHandle >= 0 && focRowHandle == iCouRows)
                                        continue;
                                    else
                                        sDepVal = sDepVal + dsClassCharacteristicsValue.Tables[0].Rows[iCouRows][gvDependencies.Bands[0].Columns[iCouCol].Name].ToString() + "#";
                                }

                            }
                            if (sDepVal == sNewRowVal)
                            {
                                for (iCouCol = 0; iCouCol < gvDependencies.Bands[0].Columns.Count; iCouCol++)
                                    view.SetColumnError(gvDependencies.Bands[0].Columns[iCouCol], "You had given the same combination before.", ErrorType.Warning);
                                bIsSame = true;
                                break;
                            }
                        }

                    }

                    // Builds one batch containing an IF EXISTS UPDATE ELSE INSERT for every
                    // characteristic, in both bands, keyed by class, dependents key, CHAR_ID and
                    // POSITION. The value is read as oDataRow[iCouRows], which relies on the value
                    // table's columns following the characteristic order.
                    for (int iCouRows = 0; iCouRows < dsClassCharacteristics.Tables[0].Rows.Count; iCouRows++)
                    {
                        // Takes the next ID from SYS_COUNTERS into iCurRowCou for the INSERT
                        // branch. The counter advances for every characteristic even when a check
                        // below then rejects the row.
                        iCountInt = oTools.GetNextID("NEXT_CLASS_CHAR_DEP_ID", "SYS_COUNTERS", ref iCurRowCou, ref sMessage);
                        iColCount = iColCount + 1;
                        if (dsClassCharacteristics.Tables[0].Rows[iCouRows]["DATA_TYPE"].ToString().Equals("3"))
                        {

                            // Dates are stored in the same "yyyy/MM/dd HH:mm" en-US form used for
                            // comparison. Other values have single quotes doubled so they fit
                            // inside the N'...' literal.
                            if (oDataRow[iCouRows].ToString().Trim().Length > 0)
                                sValue = (Convert.ToDateTime(oDataRow[iCouRows].ToString())).ToString("yyyy/MM/dd HH:mm", CultureInfo.CreateSpecificCulture("en-US"));
                            else
                                sValue = "";
                        }
                        else
                            sValue = oDataRow[iCouRows].ToString().Replace("'", "''");
                        // A DBNull cell is written as SQL NULL instead of a quoted string.
                        if (oDataRow[iCouRows].Equals(System.DBNull.Value) || oDataRow[iCouRows].Equals(null))
                            sSQLDepInp[0] = sSQLDepInp[0] + "IF(EXISTS(SELECT CLASS_ID, DEP_CHAR_IDS, CHAR_ID,VALUE, POSITION FROM CLASS_CHAR_DEPENDENCIES WHERE CLASS_ID=" + Convert.ToInt32(cbClasses.SelectedValue).ToString() + " AND  DEP_CHAR_IDS= N'" + sDependents + "' AND  CHAR_ID= " + Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouRows]["CHAR_ID"]).ToString() + " AND  POSITION= " + Convert.ToInt32(oDataRow["POSITION"]).ToString() + "))  UPDATE CLASS_CHAR_DEPENDENCIES SET  VALUE= NULL  WHERE CLASS_ID=" + Convert.ToInt32(cbClasses.SelectedValue).ToString() + " AND  CHAR_ID=" + Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouRows]["CHAR_ID"]).ToString() + " AND DEP_CHAR_IDS= N'" + sDependents + "' AND  POSITION=" + Convert.ToInt32(oDataRow["POSITION"]).ToString() + " ELSE INSERT INTO CLASS_CHAR_DEPENDENCIES (ID,CLASS_ID, DEP_CHAR_IDS, CHAR_ID,VALUE, POSITION) VALUES  (" + iCurRowCou.ToString() + "," + Convert.ToInt32(cbClasses.SelectedValue).ToString() + ", N'" + sDependents + "' ," + Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouRows]["CHAR_ID"]).ToString() + " ,NULL," + Convert.ToInt32(oDataRow["POSITION"]).ToString() + ")";
                        else
                            sSQLDepInp[0] = sSQLDepInp[0] + "IF(EXISTS(SELECT CLASS_ID, DEP_CHAR_IDS, CHAR_ID,VALUE, POSITION FROM CLASS_CHAR_DEPENDENCIES WHERE CLASS_ID=" + Convert.ToInt32(cbClasses.SelectedValue).ToString() + " AND  DEP_CHAR_IDS= N'" + sDependents + "' AND  CHAR_ID= " + Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouRows]["CHAR_ID"]).ToString() + " AND  POSITION= " + Convert.ToInt32(oDataRow["POSITION"]).ToString() + "))  UPDATE CLASS_CHAR_DEPENDENCIES SET  VALUE=  N'" + sValue + "'  WHERE CLASS_ID=" + Convert.ToInt32(cbClasses.SelectedValue).ToString() + " AND  CHAR_ID=" + Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouRows]["CHAR_ID"]).ToString() + " AND  DEP_CHAR_IDS= N'" + sDependents + "' AND  POSITION=" + Convert.ToInt32(oDataRow["POSITION"]).ToString() + " ELSE  INSERT INTO CLASS_CHAR_DEPENDENCIES (ID,CLASS_ID, DEP_CHAR_IDS, CHAR_ID,VALUE, POSITION) VALUES  (" + iCurRowCou.ToString() + "," + Convert.ToInt32(cbClasses.SelectedValue).ToString() + ", N'" + sDependents + "' ," + Convert.ToInt32(dsClassCharacteristics.Tables[0].Rows[iCouRows]["CHAR_ID"]).ToString() + "  , N'" + sValue + "'," + Convert.ToInt32(oDataRow["POSITION"]).ToString() + ")";

                    }
                    if (iChecksForNulls == gvDependencies.Bands[0].Columns.Count)
                        sMessage = MsgManager.GetMessage("M_6480");
                    else if (bIsSame)
                        sMessage = MsgManager.GetMessage("M_6817");
                    // The checks are tested in order, and the batch runs only when the earlier
                    // ones pass: not a duplicate, not all empty, and the value table has exactly
                    // as many columns as characteristics plus 2 (for example, 5 characteristics
                    // need 7 columns). Because of short-circuiting, a rejected row is never
                    // written.
                    if (bIsSame || iChecksForNulls == gvDependencies.Bands[0].Columns.Count || iColCount != (dsClassCharacteristicsValue.Tables[0].Columns.Count - 2) || !Convert.ToBoolean(oTools.ExecuteSQL(oTools.Native, sSQLDepInp, ref sSQLCheck, ref sMessage)))
                    {
                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Marking the row invalid keeps the user on it. InvalidRowException then
                        // suppresses the grid's own prompt, so only this message box appears.
                        e.Valid = false;
                        return;
                    }
                    view.ClearColumnErrors();
                    e.Valid = true;
                    if (focRowHandle < 0)
                        MessageBox.Show(MsgManager.GetMessage("M_2038"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else if (focRowHandle >= 0)
                        MessageBox.Show(MsgManager.GetMessage("M_4425"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ErrorObj)
            {
                // Any exception rejects the row, shows the exception message and logs it.
                e.Valid = false;
                MessageBox.Show(ErrorObj.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ErrorObj.ToString(), ErrorObj.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Marks the new row as changed whenever a cell value changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvDependencies_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            iNewRwHasChng = 1;
        }

        /// <summary>
        /// Initialises the new row in the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvDependencies_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            try
            {
                iTriedForVal = 0;
                // PostEditor commits the value still in the active editor before the new row is
                // set up.
                gvDependencies.PostEditor();
                DevExpress.XtraGrid.Views.Base.ColumnView view = sender as DevExpress.XtraGrid.Views.Base.ColumnView;
                newRowHandle = view.FocusedRowHandle;
                newRow = view.GetRow(newRowHandle);
                DataRow dr = null;
                dr = ((gcDependencies.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetDataRow(newRowHandle));
                // Compute returns DBNull on an empty table, so the first row gets POSITION 1.
                // Otherwise the new row gets the maximum plus one; for example, positions 1, 2 and
                // 4 give 5.
                if (!(dsClassCharacteristicsValue.Tables[0].Compute("Max(POSITION)", "")).Equals(DBNull.Value))
                {
                    dr["POSITION"] = Convert.ToInt32(dsClassCharacteristicsValue.Tables[0].Compute("Max(POSITION)", "")) + 1;
                    // POSITION is set both on the DataRow and through the view, so the grid's
                    // new-item row and its data row agree.
                    gvDependencies.SetRowCellValue(e.RowHandle, gvDependencies.Columns["POSITION"], Convert.ToInt32(dsClassCharacteristicsValue.Tables[0].Compute("Max(POSITION)", "")) + 1);
                }
                else
                {
                    dr["POSITION"] = 1;
                    gvDependencies.SetRowCellValue(e.RowHandle, gvDependencies.Columns["POSITION"], 1);
                }
                // Fills each still-empty cell with its characteristic's DEFAULT_VALUE as text. The
                // cell index is the characteristic's row index, so this relies on the same column
                // order as ValidateRow.
                for (int iCou = 0; iCou < dsClassCharacteristics.Tables[0].Rows.Count; iCou++)
                {
                    if (dr[iCou] == DBNull.Value)
                    {
                        if (dsClassCharacteristics != null && dsClassCharacteristics.Tables.Count > 0 && dsClassCharacteristics.Tables[0].Rows.Count > 0
                                  && dsClassCharacteristics.Tables[0].Rows[iCou]["DEFAULT_VALUE"] != null &&
                                  !(dsClassCharacteristics.Tables[0].Rows[iCou]["DEFAULT_VALUE"] == DBNull.Value))
                        {
                            dr[iCou] = dsClassCharacteristics.Tables[0].Rows[iCou]["DEFAULT_VALUE"].ToString();
                        }
                    }
                }
            }
            catch (Exception ErrorObj)
            {
                try
                {
                    oTools.ErrorLog(ErrorObj.ToString(), ErrorObj.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        private void mnuRemove_Click(object sender, System.EventArgs e)
        {
            Remove();
        }

        private void gvDependencies_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            try
            {
                // NoAction stops the grid from showing its own error dialog for a row that
                // ValidateRow rejected, because ValidateRow has already shown its message.
                e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            }
            catch (Exception ErrorObj)
            {
                try
                {
                    oTools.ErrorLog(ErrorObj.ToString(), ErrorObj.Message, "", this.Name, "Class-Characteristic Values");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears column errors whenever an editor value is validated, so the markers left by the
        /// last row check disappear once the user edits a cell.
        /// </summary>
        private void gvDependencies_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            DevExpress.XtraGrid.Views.Base.ColumnView view = sender as DevExpress.XtraGrid.Views.Base.ColumnView;
            view.ClearColumnErrors();
            DataRow oDataRow = null;
            oDataRow = gvDependencies.GetDataRow(gvDependencies.FocusedRowHandle);
        }

        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            Remove();
        }
        /// <summary>
        /// Shared by the toolbar button and the context menu. Deletes the selected rows from the
        /// database in one batch and then updates the bound table to match.
        /// </summary>
        private void Remove()
        {
            try
            {
                string[] sSQLDelete = new string[1];
                string[] sSQL = new string[1];
                string sMessage = string.Empty;
                sSQLDelete[0] = "";
                // An empty table and an empty selection both show the same message and stop.
                int iTotRowCount = dsClassCharacteristicsValue.Tables[0].Rows.Count;
                if (iTotRowCount == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_4010"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                int[] iDelRows = new int[iTotRowCount];
                int[] iSelRows = new int[iTotRowCount];
                if (iDelRows.Length != 0)
                {
                    // MultiSelect is on, so several handles can come back. They are turned into
                    // DataRows before any change is made.
                    iSelRows = (gcDependencies.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();

                    if (iSelRows.Length == 0)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_4010"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    DataRow[] odrDelRow = new DataRow[iSelRows.Length];
                    for (int iCouDel = 0; iCouDel < iSelRows.Length; iCouDel++)
                    {
                        odrDelRow[iCouDel] = (gcDependencies.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(iSelRows[iCouDel]);
                    }
                    // Each DELETE in the batch runs after earlier ones have shifted higher
                    // positions down by one. The target is therefore reduced by one for each
                    // earlier-listed row with a smaller position. For example, selecting positions
                    // 2 and then 5 deletes 2, which shifts 5 to 4, so the second DELETE targets 4.
                    int iCoudel = 0;
                    foreach (DataRow dr in odrDelRow)
                    {
                        iCoudel = 0;
                        for (int iCouPrev = 0; iCouPrev < Array.IndexOf(odrDelRow, dr); iCouPrev++)
                        {
                            if (Convert.ToInt32(odrDelRow[iCouPrev]["POSITION"]) < Convert.ToInt32(dr["POSITION"]))
                                iCoudel--;
                        }
                        // Each step deletes one position under this class and key, then moves the
                        // remaining higher positions down by one, keeping positions contiguous.
                        sSQLDelete[0] = sSQLDelete[0] + "DELETE FROM CLASS_CHAR_DEPENDENCIES WHERE " +
                                        " (CLASS_ID=" + Convert.ToInt32(cbClasses.SelectedValue).ToString() +
                                        " AND DEP_CHAR_IDS= N'" + sDependents + "'" +
                                        " AND POSITION=" + Convert.ToInt32(Convert.ToInt32(dr["POSITION"]) + iCoudel).ToString() +
                                        ")  " +
                                        "IF EXISTS(SELECT POSITION FROM CLASS_CHAR_DEPENDENCIES WHERE CLASS_ID=" + Convert.ToInt32(cbClasses.SelectedValue).ToString() +
                                        " AND DEP_CHAR_IDS= N'" + sDependents + "')" +
                                        " UPDATE CLASS_CHAR_DEPENDENCIES SET POSITION=POSITION-1 WHERE (CLASS_ID=" + Convert.ToInt32(cbClasses.SelectedValue).ToString() +
                                        " AND DEP_CHAR_IDS= N'" + sDependents + "'" +
                      "AND POSITION>" + Convert.ToInt32(Convert.ToInt32(dr["POSITION"]) + iCoudel).ToString() + ")";
                    }
                    if (sSQLDelete[0] != "")
                    {
                        if (!Convert.ToBoolean(oTools.ExecuteSQL(oTools.Native, sSQLDelete, ref sSQL, ref sMessage)))
                        {
                            MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // The success message depends on whether one row or several were
                            // selected.
                            if (iSelRows.Length > 1)
                                MessageBox.Show(MsgManager.GetMessage("M_3459"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                                MessageBox.Show(MsgManager.GetMessage("M_3172"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Shifts the local positions the same way as the database.
                            // Decrementing can also lower a selected row that has not been removed
                            // yet, so its current POSITION stays aligned when its turn comes.
                            foreach (DataRow dr in odrDelRow)
                            {
                                foreach (DataRow drTmp in dsClassCharacteristicsValue.Tables[0].Select("POSITION>" + Convert.ToString(dr["POSITION"])))
                                {
                                    drTmp["POSITION"] = Convert.ToInt32(drTmp["POSITION"]) - 1;
                                }
                                dsClassCharacteristicsValue.Tables[0].Rows.Remove(dr);

                            }
                            // AcceptChanges keeps the removals and renumbering from remaining as
                            // pending changes, and the grid is then refreshed.
                            dsClassCharacteristicsValue.AcceptChanges();
                            gcDependencies.RefreshDataSource();
                        }
                    }
                }
            }
            catch (Exception ErrorObj)
            {
                try
                {
                    oTools.ErrorLog(ErrorObj.ToString(), ErrorObj.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens help through the shared tool object and logs any failure.
        /// </summary>
        private void tsbHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                oTools.ShowHelp_Event();
            }
            catch (Exception ErrorObj)
            {
                try
                {
                    oTools.ErrorLog(ErrorObj.ToString(), ErrorObj.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The bands are added dependent first, then independent, which fixes the
        /// meaning of Bands[0] and Bands[1]. MultiSelect allows removing several rows at once. The
        /// new-item row sits at the top and drives InitNewRow and ValidateRow. The grid's context
        /// menu routes Remove to the same code as the toolbar button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDependencies));
            this.lblClassName = new System.Windows.Forms.Label();
            this.grpbxClassDetails = new System.Windows.Forms.GroupBox();
            this.cbClasses = new System.Windows.Forms.ComboBox();
            this.ccbeDependents = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblDependentProp = new System.Windows.Forms.Label();
            this.mnuActions = new System.Windows.Forms.ContextMenuStrip();
            this.mnuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tbllotPnlAllControls = new System.Windows.Forms.TableLayoutPanel();
            this.gcDependencies = new DevExpress.XtraGrid.GridControl();
            this.gvDependencies = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gbDependentPoperties = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.grdbndIndependent = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpbxClassDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccbeDependents.Properties)).BeginInit();
            this.mnuActions.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tbllotPnlAllControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDependencies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDependencies)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblClassName
            // 
            resources.ApplyResources(this.lblClassName, "lblClassName");
            this.lblClassName.Name = "lblClassName";
            // 
            // grpbxClassDetails
            // 
            this.grpbxClassDetails.Controls.Add(this.cbClasses);
            this.grpbxClassDetails.Controls.Add(this.lblClassName);
            this.grpbxClassDetails.Controls.Add(this.ccbeDependents);
            this.grpbxClassDetails.Controls.Add(this.lblDependentProp);
            resources.ApplyResources(this.grpbxClassDetails, "grpbxClassDetails");
            this.grpbxClassDetails.Name = "grpbxClassDetails";
            this.grpbxClassDetails.TabStop = false;
            // 
            // cbClasses
            // 
            this.cbClasses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClasses.FormattingEnabled = true;
            resources.ApplyResources(this.cbClasses, "cbClasses");
            this.cbClasses.Name = "cbClasses";
            this.cbClasses.SelectedIndexChanged += new System.EventHandler(this.cbClasses_SelectedIndexChanged);
            // 
            // ccbeDependents
            // 
            resources.ApplyResources(this.ccbeDependents, "ccbeDependents");
            this.ccbeDependents.Name = "ccbeDependents";
            this.ccbeDependents.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ccbeDependents.Properties.Buttons"))))});
            this.ccbeDependents.EditValueChanged += new System.EventHandler(this.ccbeDependents_EditValueChanged);
            // 
            // lblDependentProp
            // 
            resources.ApplyResources(this.lblDependentProp, "lblDependentProp");
            this.lblDependentProp.Name = "lblDependentProp";
            // 
            // mnuActions
            // 
            this.mnuActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemove});
            this.mnuActions.Name = "contextMenuStrip1";
            resources.ApplyResources(this.mnuActions, "mnuActions");
            // 
            // mnuRemove
            // 
            this.mnuRemove.Name = "mnuRemove";
            resources.ApplyResources(this.mnuRemove, "mnuRemove");
            this.mnuRemove.Click += new System.EventHandler(this.mnuRemove_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRemove,
            this.tsbHelp});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btnRemove
            // 
            this.btnRemove.Name = "btnRemove";
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Name = "tsbHelp";
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // tbllotPnlAllControls
            // 
            resources.ApplyResources(this.tbllotPnlAllControls, "tbllotPnlAllControls");
            this.tbllotPnlAllControls.Controls.Add(this.gcDependencies, 0, 2);
            this.tbllotPnlAllControls.Controls.Add(this.panel1, 0, 1);
            this.tbllotPnlAllControls.Controls.Add(this.toolStrip1, 0, 0);
            this.tbllotPnlAllControls.Name = "tbllotPnlAllControls";
            // 
            // gcDependencies
            // 
            this.gcDependencies.ContextMenuStrip = this.mnuActions;
            resources.ApplyResources(this.gcDependencies, "gcDependencies");
            this.gcDependencies.MainView = this.gvDependencies;
            this.gcDependencies.Name = "gcDependencies";
            this.gcDependencies.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDependencies});
            // 
            // gvDependencies
            // 
            this.gvDependencies.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbDependentPoperties,
            this.grdbndIndependent});
            this.gvDependencies.GridControl = this.gcDependencies;
            this.gvDependencies.Name = "gvDependencies";
            resources.ApplyResources(this.gvDependencies, "gvDependencies");
            this.gvDependencies.OptionsCustomization.AllowFilter = false;
            this.gvDependencies.OptionsMenu.EnableColumnMenu = false;
            this.gvDependencies.OptionsMenu.EnableFooterMenu = false;
            this.gvDependencies.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDependencies.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvDependencies.OptionsSelection.MultiSelect = true;
            this.gvDependencies.OptionsView.ColumnAutoWidth = false;
            this.gvDependencies.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvDependencies.OptionsView.ShowAutoFilterRow = true;
            this.gvDependencies.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvDependencies.OptionsView.ShowGroupPanel = false;
            this.gvDependencies.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvDependencies_InitNewRow);
            this.gvDependencies.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvDependencies_CellValueChanged);
            this.gvDependencies.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gvDependencies_InvalidRowException);
            this.gvDependencies.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvDependencies_ValidateRow);
            this.gvDependencies.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvDependencies_ValidatingEditor);
            // 
            // gbDependentPoperties
            // 
            this.gbDependentPoperties.AppearanceHeader.BackColor = System.Drawing.Color.Silver;
            this.gbDependentPoperties.AppearanceHeader.BackColor2 = System.Drawing.Color.Silver;
            this.gbDependentPoperties.AppearanceHeader.Options.UseBackColor = true;
            this.gbDependentPoperties.AppearanceHeader.Options.UseTextOptions = true;
            this.gbDependentPoperties.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gbDependentPoperties.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.gbDependentPoperties, "gbDependentPoperties");
            this.gbDependentPoperties.OptionsBand.AllowMove = false;
            this.gbDependentPoperties.OptionsBand.AllowPress = false;
            // 
            // grdbndIndependent
            // 
            this.grdbndIndependent.AppearanceHeader.Options.UseTextOptions = true;
            this.grdbndIndependent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdbndIndependent.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.grdbndIndependent, "grdbndIndependent");
            this.grdbndIndependent.OptionsBand.AllowMove = false;
            this.grdbndIndependent.OptionsBand.AllowPress = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.grpbxClassDetails);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // frmDependencies
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tbllotPnlAllControls);
            this.MaximizeBox = false;
            this.Name = "frmDependencies";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmDependencies_Load);
            this.grpbxClassDetails.ResumeLayout(false);
            this.grpbxClassDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccbeDependents.Properties)).EndInit();
            this.mnuActions.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tbllotPnlAllControls.ResumeLayout(false);
            this.tbllotPnlAllControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDependencies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDependencies)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
