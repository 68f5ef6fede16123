/*
 * Builds and saves a dependency relation: a set of source characteristics of one class, each with
 * a chosen value, linked to one or more target characteristics with their values, all written
 * under one RELATION_ID to CLASS_CHAR_DEPENDENCIES and CLASS_CHAR_DEPENDENCIES_TARGET. On load the
 * form configures its cell editors, reads characteristic sizes into oDsCustomProp, then fills the
 * source and target grids for iRelID. The two "..." buttons open picker dialogs that replace
 * oDsDependSource or oDsDependTarget, and grid selection and cell-edit events pick the
 * TARGET_VALUE editor from each row's LOV_TYPE and DATA_TYPE. OK and Save both run
 * fn_SaveorUpdateDependency, which rejects duplicate or blank combinations, queues INSERT
 * statements under a newly drawn relation ID and, when an existing relation was open, deletes that
 * relation's rows afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using System.Globalization;
namespace Masters
{
    public partial class frmDependencyRelation : System.Windows.Forms.Form
    {
        #region VARIABLE DECLARATION

        /// <summary>
        /// Helper handed in by reference from the caller. Every query (GetData), statement batch
        /// (ExecuteSQL), counter (GetNextID), text literal (CompileSQL), error log entry and
        /// message-box title goes through it. Only the two constructors with a Tools parameter
        /// assign it.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Relation being edited; -1 means a new relation. It is spliced into the load queries,
        /// picks the branch in fn_SaveorUpdateDependency, and is reset to -1 when the source class
        /// changes in btnSource_Click or after a successful Save, so later saves insert a fresh
        /// relation instead of replacing one. With -1 the load queries look for RELATION_ID=-1.
        /// </summary>
        int iRelID = -1;
        /// <summary>
        /// Characteristic properties (CHAR_ID, DATA_TYPE, FIELD_NAME, FIELD_SIZE, DECIMAL_SIZE,
        /// LOV_TYPE, CLASS_ID) filled once by FillCustomProp during Load. The editor handlers read
        /// FIELD_SIZE and DECIMAL_SIZE from it by CHAR_ID, and the LOV buttons find CHAR_ID by
        /// FIELD_NAME and CLASS_ID, so every handler that reads Tables[0] relies on FillCustomProp
        /// having run first.
        /// </summary>
        private System.Data.DataSet oDsCustomProp;
        /// <summary>
        /// Class whose checked source rows take part in a save; every Select in
        /// fn_SaveorUpdateDependency filters on it. It is set from the first loaded source row or
        /// from the class the source picker returns. When it is negative, btnSource_Click takes the
        /// class from the first source row instead.
        /// </summary>
        public int iDepSourceClassID = 0;
        public int iDepTargetClassID = 0;
        #region EXTERNAL EDITORS
        /// <summary>
        /// Button editor swapped onto the source VALUE column for LOV_TYPE 1 rows; Load makes its
        /// text hidden and read-only so the value changes only through rpiBtnLov_Click.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiBtnLov = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        /// <summary>
        /// Counterpart of rpiBtnLov for the target TARGET_VALUE column, handled by
        /// rpiBtnLovTarget_Click, which also fills the row's LOV_ID list.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiBtnLovTarget = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        /// <summary>
        /// Editor for DATA_TYPE 3 target values; Load gives it the dd-MMM-yyyy HH:mm display
        /// format, edit format and mask, and hooks the parse and changing handlers that rewrite
        /// typed text into that format.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiSelectDate = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        /// <summary>
        /// Editor for DATA_TYPE 1 target values; its MaxLength is reset to the row's FIELD_SIZE
        /// each time the editor is chosen. Being one shared instance, the length set for the most
        /// recently chosen row is the one in force.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiString = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        /// <summary>
        /// Editor for DATA_TYPE 0 target values, limited to plus or minus 999999999 in Load; its
        /// mask is rebuilt from FIELD_SIZE whenever it is chosen, and rpiNumber_EditValueChanged
        /// caps the magnitude to that many digits.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiNumber = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        /// <summary>
        /// Editor for DATA_TYPE 2 target values with the same plus or minus 999999999 range; its
        /// mask is built from FIELD_SIZE and DECIMAL_SIZE each time it is chosen, and
        /// rpiDecimal_EditValueChanged caps the integer part.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiDecimal = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        #endregion
        /// <summary>
        /// Hash-delimited list of the checked source CHAR_IDs, rebuilt on each save, for example
        /// "#7#9#" for CHAR_IDs 7 and 9; it is written to DEP_CHAR_IDS and compared in the
        /// duplicate check.
        /// </summary>
        private string DEPCHARIDS = string.Empty;
        /// <summary>
        /// Source rows with CHK, CLASS_ID, CHAR_ID, CHAR_NAME, VALUE, LOV_TYPE, FIELD_NAME,
        /// RELATION_ID and DATA_TYPE; loaded by fn_LoadDependencySource and replaced whole by the
        /// source picker's result.
        /// </summary>
        DataSet oDsDependSource = new DataSet();
        /// <summary>
        /// Target rows keyed by TARGET_CHAR_ID with TARGET_VALUE and the comma list LOV_ID; loaded
        /// by fn_LoadDependencyTarget, replaced by the target picker, and cleared when the source
        /// class changes or after Save.
        /// </summary>
        DataSet oDsDependTarget = new DataSet();
        /// <summary>
        /// Snapshot of the source rows as loaded or as last picked; the edit branch of
        /// fn_SaveorUpdateDependency compares the current checked rows with it to decide whether
        /// the duplicate check has to run.
        /// </summary>
        DataSet oDsCombExists = new DataSet();
        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Builds the controls only; oTools stays unassigned, while the handlers read it for their
        /// message-box titles.
        /// </summary>
        public frmDependencyRelation()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens the form for a new relation; iRelID keeps its initial -1, so a save takes the
        /// insert-only branch.
        /// </summary>
        public frmDependencyRelation(ref Shared.Tools rsoTools)
        {
            InitializeComponent();
            this.oTools = rsoTools;
        }
        /// <summary>
        /// Opens the form on an existing relation; iRelatnID is used by the load queries and makes
        /// a save replace that relation's rows.
        /// </summary>
        public frmDependencyRelation(ref Shared.Tools rsoTools, int iRelatnID)
        {
            InitializeComponent();
            this.oTools = rsoTools;
            this.iRelID = iRelatnID;
        }

        #endregion

        #region METHODS

        #region BUTTON CLICK

        /// <summary>
        /// Lets the user choose the source class and rows in frmDependencySource, then binds the
        /// result, resets the relation when the class changed, refreshes the snapshot used by the
        /// save and re-evaluates which buttons are enabled. The picker receives the current
        /// oDsDependSource, and only an accepted dialog (bShowDialog true) changes any state.
        /// </summary>
        private void btnSource_Click(object sender, EventArgs e)
        {
            // These 100-element arrays are replaced by the GetSelectedRows results below; only the
            // Length of the returned arrays is used.
            int[] iRowGrid = new int[100];
            int[] iRowGrid1 = new int[100];
            // Stays 0 when no source rows were loaded, so any class picked then counts as a change
            // of class further down.
            int iClassSource = 0;
            try
            {
                frmDependencySource frmDepSource = new frmDependencySource(ref oTools, oDsDependSource);
                if (oDsDependSource != null && oDsDependSource.Tables.Count > 0 && oDsDependSource.Tables[0].Rows.Count > 0)
                {
                    // A negative iDepSourceClassID makes the picker start on the first source
                    // row's class; otherwise the stored class is passed.
                    if(iDepSourceClassID<0)
                    iClassSource = Convert.ToInt32(oDsDependSource.Tables[0].Rows[0]["CLASS_ID"].ToString());
                    else iClassSource = iDepSourceClassID;
                    frmDepSource.iClass_ID = iClassSource;
                }
                frmDepSource.ShowDialog();
                 if (frmDepSource.bShowDialog)
                    {
                        // The picker's data set replaces the form's own, together with the class
                        // the user ended on.
                        oDsDependSource = frmDepSource.oDsDependencySource;                        
                        iDepSourceClassID = frmDepSource.iClass_ID;
                        grdDependencySource.DataSource = oDsDependSource.Tables[0].DefaultView;
                        // After binding, the view shows only checked rows of the chosen class; for
                        // class 12 the filter is "CHK=1 and CLASS_ID=12". The save selects rows
                        // with the same CHK and class condition.
                        oDsDependSource.Tables[0].DefaultView.RowFilter = "CHK=1 and CLASS_ID=" + frmDepSource.iClass_ID;
                        // Example: a relation of class 12 is open and class 15 is picked;
                        // iClassSource 12 differs from 15, so iRelID becomes -1 and the targets
                        // are cleared, and the next save inserts a new relation instead of
                        // replacing the old one. Picking class 12 again keeps both.
                        if (iClassSource != frmDepSource.iClass_ID)
                        {
                            iRelID = -1;
                            oDsDependTarget.Clear();
                        }
                        // A new snapshot is taken from the filtered view, so it holds only the
                        // checked rows of the picked class; the edit branch of the save compares
                        // against these rows.
                        oDsCombExists = new DataSet();
                        oDsCombExists.Tables.Add(oDsDependSource.Tables[0].DefaultView.ToTable());
                        iRowGrid = ((GridView)grdDependencySource.FocusedView).GetSelectedRows();
                        // Target picking becomes available once a source row is selected; this
                        // handler does not disable btnTarget again.
                        if (iRowGrid.Length != 0)
                        {
                                btnTarget.Enabled = true;
                        }
                        iRowGrid1 = ((GridView)gcDependencyTarget.FocusedView).GetSelectedRows();
                            // OK and Save need a selected row in both grids; otherwise both are
                            // disabled.
                            if (iRowGrid1.Length == 0 || iRowGrid.Length == 0)
                            {
                                btnOK.Enabled = false;
                                btnSave.Enabled = false;
                            }
                            else
                            {
                                btnOK.Enabled = true;
                                btnSave.Enabled = true;
                            }
                    }              

            }
            catch (Exception Ex)
            {
                // Any exception from the picker or the binding is shown in a message box titled
                // with the application name, and the form stays open.
                System.Windows.Forms.MessageBox.Show(Ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
        }
          
        /// <summary>
        /// Reads the source rows of relation iRelID, binds them to the source grid and records
        /// their class and a snapshot. With no rows nothing is bound, and iDepSourceClassID and
        /// oDsCombExists keep their values.
        /// </summary>
        public void fn_LoadDependencySource()
        {
            string[] strSQLQuery = new string[1];
            string strError = string.Empty;
            try
            {
                // Each row is flagged CHK 1 so the save's CHK=1 filters pick it up; only
                // characteristics with LOV_TYPE 1 are returned, ordered by relation and name.
                // iRelID is concatenated into the text as an integer.
                strSQLQuery[0] = "*,SELECT distinct 1 AS CHK, CCM.CLASS_ID,CCM.CLASS_NAME,CM.CHAR_ID,CM.CHAR_NAME,CM.LOV_TYPE,CM.FIELD_NAME,CCD.VALUE,CCD.RELATION_ID,CM.DATA_TYPE FROM CUSTOM_CLASS_MSTR CCM INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CLASS_ID=CCCM.CLASS_ID\r\n                            INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCCM.CHAR_ID\r\n                            --INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID \r\n                            INNER JOIN CLASS_CHAR_DEPENDENCIES CCD on CCD.CLASS_ID=CCM.CLASS_ID and CCD.CHAR_ID=CCCM.CHAR_ID\r\n                             WHERE CM.LOV_TYPE=1 and RELATION_ID=" + iRelID + " ORDER BY CCD.RELATION_ID, CM.CHAR_NAME ";

                // A GetData result below 1 is taken as failure, and strError becomes the exception
                // text shown by the catch below.
                if (oTools.GetData(oTools.Native, strSQLQuery, ref oDsDependSource, ref strError) < 1)
                    throw (new System.ApplicationException(strError));
                if (oDsDependSource != null && oDsDependSource.Tables.Count > 0 && oDsDependSource.Tables[0].Rows.Count>0)
                {
                    // The first row's class becomes the source class, which btnSource_Click later
                    // hands to the picker and the save uses to filter rows.
                    iDepSourceClassID = Convert.ToInt32(oDsDependSource.Tables[0].Rows[0]["CLASS_ID"].ToString());
                    grdDependencySource.DataSource = oDsDependSource.Tables[0].DefaultView;
                    // Copy duplicates the tables and rows, so later edits to oDsDependSource do
                    // not show up in the snapshot and the save can detect changed values.
                    oDsCombExists = oDsDependSource.Copy();
                                      
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Reads the target rows of relation iRelID, rewrites date values into the editor's display
        /// format and binds them to the target grid.
        /// </summary>
        public void fn_LoadDependencyTarget()
        {
            string[] strSQLQueryTarget = new string[1];
            string strError = string.Empty;
            try
            {
                // TARGET_LOV_ID_STRING is returned as LOV_ID, the comma list that
                // rpiBtnLovTarget_Click writes and the save splits; DISTINCT collapses the repeats
                // caused by joining each target row to every source row of the relation.
                strSQLQueryTarget[0] = "*,SELECT distinct 1 AS CHK, CCM.CLASS_ID,CCM.CLASS_NAME,CCDT.TARGET_CHAR_ID,CM.CHAR_NAME,CM.LOV_TYPE,CM.FIELD_NAME,\r\n                            \r\n                            CCDT.TARGET_VALUE,\r\n                            CCDT.RELATION_ID, CM.DATA_TYPE ,CCDT.TARGET_LOV_ID_STRING as LOV_ID\r\n                            FROM CUSTOM_CLASS_MSTR CCM \r\n                            INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CLASS_ID=CCCM.CLASS_ID\r\n                            INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCCM.CHAR_ID  \r\n                            --INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE =0\r\n                            inner join CLASS_CHAR_DEPENDENCIES_TARGET CCDT on CCDT.TARGET_CHAR_ID=CM.CHAR_ID AND CCDT.TARGET_CLASS_ID=CCM.CLASS_ID\r\n                            inner join CLASS_CHAR_DEPENDENCIES CCD on CCD.RELATION_ID=CCDT.RELATION_ID                            \r\n                             WHERE  CCDT.RELATION_ID=" + iRelID + " ORDER BY CM.CHAR_NAME ";
             

                // Same failure rule as the source load: a result below 1 throws strError.
                if (oTools.GetData(oTools.Native, strSQLQueryTarget, ref oDsDependTarget, ref strError) < 1)
                    throw (new System.ApplicationException(strError));
                if (oDsDependTarget != null && oDsDependTarget.Tables.Count > 0 && oDsDependTarget.Tables[0].Rows.Count>0)
                {
                    // DATA_TYPE 3 values are parsed with en-US rules and rewritten as dd-MMM-yyyy
                    // HH:mm, the format rpiDate displays and the save parses back; a value that
                    // does not parse throws and stops the load before the grid is bound.
                    foreach (DataRow rw in oDsDependTarget.Tables[0].Select("DATA_TYPE=3"))
                    {
                        rw["TARGET_VALUE"] = (Convert.ToDateTime(rw["TARGET_VALUE"].ToString(), CultureInfo.CreateSpecificCulture("en-US"))).ToString("dd-MMM-yyyy HH:mm", CultureInfo.CreateSpecificCulture("en-US"));                            
                    }
                    // Binding happens only when rows exist, so an empty result leaves the grid's
                    // previous data source in place.
                    gcDependencyTarget.DataSource = oDsDependTarget.Tables[0].DefaultView;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Prepares the runtime editors, then loads properties, sources and targets in that order,
        /// and disables the actions that need selections. FillCustomProp has to run before the
        /// grids are bound because the target editor handlers read oDsCustomProp.Tables[0].
        /// </summary>
        private void frmDependencyRelation_Load(object sender, EventArgs e)
        {
            int[] iRowGrid = new int[100];
            int[] iRowGrid1 = new int[100];
            try
            {
                #region Initializing Dependency Target Objects

                           
                // Hidden, read-only text means an LOV cell can only be changed through its button
                // handler.
                rpiBtnLov.AutoHeight = false;
                rpiBtnLov.Name = "LOV";
                rpiBtnLov.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                rpiBtnLov.ReadOnly = true;
                rpiBtnLov.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(rpiBtnLov_Click);
                rpiBtnLovTarget.AutoHeight = false;
                rpiBtnLovTarget.Name = "LOV";
                rpiBtnLovTarget.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                rpiBtnLovTarget.ReadOnly = true;
                rpiBtnLovTarget.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(rpiBtnLovTarget_Click);
                rpiDate.AutoHeight = false;
                // Display format, edit format and mask all use dd-MMM-yyyy HH:mm, the same format
                // fn_LoadDependencyTarget writes into TARGET_VALUE.
                rpiDate.DisplayFormat.FormatString = "dd-MMM-yyyy HH:mm";
                rpiDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                rpiDate.EditFormat.FormatString = "dd-MMM-yyyy HH:mm";
                rpiDate.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                rpiDate.Name = "rpiDate";
                rpiDate.EditMask = "dd-MMM-yyyy HH:mm";
                rpiDate.Mask.EditMask = "dd-MMM-yyyy HH:mm";
                rpiDate.EditMask = "dd-MMM-yyyy HH:mm";
                rpiDate.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(rpiDate_ButtonClick);
                // Hooked to EditValueChanging, despite the handler's name, so it can rewrite
                // e.NewValue before the value is committed.
                rpiDate.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(rpiDate_EditValueChanged);
                rpiDate.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(rpiDate_ParseEditValue);
                rpiString.AutoHeight = false;                
                rpiString.Name = "rpiString";
                rpiString.EditValueChanged+=new EventHandler(rpiString_EditValueChanged);
                // Nine nines fit in an int, which rpiNumber_EditValueChanged converts the value
                // to.
                rpiNumber.MaxValue = 999999999;
                rpiNumber.MinValue = -999999999;
                rpiNumber.EditValueChanged+=new EventHandler(rpiNumber_EditValueChanged);
                rpiDecimal.MaxValue = 999999999;
                rpiDecimal.MinValue = -999999999;
                rpiDecimal.EditValueChanged+=new EventHandler(rpiDecimal_EditValueChanged);
                #endregion
                // Order matters: properties first for the editor handlers, then sources, which set
                // iDepSourceClassID, then targets.
                FillCustomProp();
                fn_LoadDependencySource();
                fn_LoadDependencyTarget();
                // Selected rows come from each grid's focused view; with no source selection the
                // target picker stays disabled.
                iRowGrid = ((GridView)grdDependencySource.FocusedView).GetSelectedRows();
                if (iRowGrid.Length == 0)
                {
                    btnTarget.Enabled = false;
                }
                iRowGrid1 = ((GridView)gcDependencyTarget.FocusedView).GetSelectedRows();
                // OK and Save stay disabled unless both grids have a selection.
                if (iRowGrid1.Length == 0 || iRowGrid.Length == 0)
                {
                    btnOK.Enabled = false;
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        private void rpiDate_ButtonClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Turns typed text that DateTime.TryParse accepts into a dd-MMM-yyyy HH:mm string using
        /// the current culture; text that does not parse, or any exception, leaves e.Value
        /// unchanged because the catch is empty.
        /// </summary>
        private void rpiDate_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            
                try
                {
                    DateTime tryDate;
                    if (e.Value != null && DateTime.TryParse(e.Value.ToString(), out tryDate))
                    {
                        e.Value = (Convert.ToDateTime(e.Value.ToString(), System.Globalization.DateTimeFormatInfo.CurrentInfo).ToString("dd-MMM-yyyy HH:mm"));
                    }
                }
                catch
                {
                }
                finally
                {
                }
        }
        private void rpiString_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Caps a whole-number target value to FIELD_SIZE digits. The limit is 10 raised to
        /// FIELD_SIZE, with sizes 0 and 1 both giving 10. Example: FIELD_SIZE 3 gives 1000, so 1234
        /// is replaced by 999 and -1500 by -999 after a warning. The characteristic is taken from
        /// the first selected target row.
        /// </summary>
        private void rpiNumber_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.SpinEdit oVal= (DevExpress.XtraEditors.SpinEdit)sender;

                int[] iRowGrid = new int[100];
                iRowGrid = ((GridView)gcDependencyTarget.FocusedView).GetSelectedRows();
                if (iRowGrid.Length != 0)
                {
                    DataRow[] rwNew = new DataRow[iRowGrid.Length];
                    // Only the first selected row is read; the array is sized to the selection but
                    // just its first slot is filled.
                    rwNew[0] = ((GridView)gcDependencyTarget.FocusedView).GetDataRow(iRowGrid[0]);
                    if (rwNew[0] != null)
                    {
                        int iNoOfDigits = 0;
                        int iValue = 0;
                        string sMaxDigits = string.Empty;
                        // Lookup by CHAR_ID; with no matching property row no limit is applied.
                        DataRow[] rwCustProp = oDsCustomProp.Tables[0].Select("CHAR_ID=" + rwNew[0]["TARGET_CHAR_ID"].ToString());
                        if (rwCustProp.Length != 0)
                        {
                            iNoOfDigits = Convert.ToInt32(rwCustProp[0]["FIELD_SIZE"]);                           
                            if (oVal.EditValue != null)
                            {
                                // Text that is not a whole number, such as "12.5", makes
                                // Convert.ToInt32 throw, and the catch below shows the message.
                                iValue = Convert.ToInt32(oVal.EditValue.ToString());
                                int iMaxInputDigitsAllowd = Convert.ToInt32(Math.Pow(10, (iNoOfDigits <= 1 ? 1 : iNoOfDigits)));
                                if (Math.Abs(iValue) >= iMaxInputDigitsAllowd)
                                {

                                    // After the warning the active editor text is replaced by the
                                    // largest allowed magnitude keeping the entered sign, e.g. 999
                                    // or -999 for FIELD_SIZE 3.
                                    MessageBox.Show("Number reached maximum limit", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    ((TextEdit)((GridView)gvDependencyTarget).ActiveEditor).Text = (iValue < 0 ? (iMaxInputDigitsAllowd - 1) * (-1) : (iMaxInputDigitsAllowd - 1)).ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Caps the integer part of a decimal target value. The limit is 10 raised to FIELD_SIZE
        /// minus DECIMAL_SIZE, at least 10. Example: FIELD_SIZE 5 and DECIMAL_SIZE 2 give 1000, so
        /// 1234.5 becomes 999.9 and -2000 becomes -999.9 after a warning. The characteristic again
        /// comes from the first selected target row.
        /// </summary>
        private void rpiDecimal_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    DevExpress.XtraEditors.SpinEdit oVal = (DevExpress.XtraEditors.SpinEdit)sender;

                    int[] iRowGrid = new int[100];
                    iRowGrid = ((GridView)gcDependencyTarget.FocusedView).GetSelectedRows();
                    if (iRowGrid.Length != 0)
                    {
                        DataRow[] rwNew = new DataRow[iRowGrid.Length];
                        rwNew[0] = ((GridView)gcDependencyTarget.FocusedView).GetDataRow(iRowGrid[0]);
                        if (rwNew[0] != null)
                        {
                            int iNoOfDigits = 0;
                            double dValue = 0;
                            int iScale = 0;
                            string sMaxDigits = string.Empty;
                            DataRow[] rwCustProp = oDsCustomProp.Tables[0].Select("CHAR_ID=" + rwNew[0]["TARGET_CHAR_ID"].ToString());
                            if (rwCustProp.Length != 0)
                            {
                                iNoOfDigits = Convert.ToInt32(rwCustProp[0]["FIELD_SIZE"]);
                                if (oVal.EditValue != null)
                                {
                                    // The spin value is read through its text; DECIMAL_SIZE is
                                    // read only once a value is present.
                                    dValue = Convert.ToDouble(oVal.EditValue.ToString());
                                    iScale = Convert.ToInt32(rwCustProp[0]["DECIMAL_SIZE"]);
                                    int iLength = dValue.ToString().Length;
                                    string sDecimalNo = dValue.ToString();
                                    // Example of the minimum: FIELD_SIZE 4 and DECIMAL_SIZE 3 give
                                    // a difference of 1, so the limit is 10 and 12.5 becomes 9.9.
                                    double iLengthAft = Math.Pow(10, (iNoOfDigits - iScale <= 1 ? 1 : iNoOfDigits - iScale));
                                    if (Math.Abs(dValue) >= iLengthAft)
                                    {
                                        // The replacement is the limit minus 0.1 whatever
                                        // DECIMAL_SIZE is, so a limit of 100 yields 99.9.
                                        MessageBox.Show("Number reached maximum limit", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                       
                                        ((TextEdit)((GridView)gvDependencyTarget).ActiveEditor).Text = (dValue < 0 ? (iLengthAft-0.1) * (-1) : (iLengthAft-0.1)).ToString();

                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception Ex)
                {
                    System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Runs as the date value changes and replaces the time part with the current clock time.
        /// Midnight values get the current time of day added; other values are cut back to midnight
        /// through ToShortDateString and Convert.ToDateTime in the current culture and then get it
        /// added, so an entered 14:30 becomes the time of the edit. A value with hour 0 but nonzero
        /// minutes, such as 00:30, keeps its minutes and adds the clock time on top.
        /// </summary>
        private void rpiDate_EditValueChanged(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                int[] iRowGrid = new int[100];
                iRowGrid = ((GridView)gcDependencyTarget.FocusedView).GetSelectedRows();
                if (iRowGrid.Length != 0)
                {
                    DataRow[] rwNew = new DataRow[iRowGrid.Length];
                    rwNew[0] = ((GridView)gcDependencyTarget.FocusedView).GetDataRow(iRowGrid[0]);
                    if (rwNew[0] != null)
                    {
                        if (e.NewValue != null)
                        {
                            DateTime dDate;
                            // When the text does not parse, TryParse sets dDate to
                            // DateTime.MinValue, whose hour is 0, so the new value becomes that
                            // minimum date plus the current time.
                            DateTime.TryParse(e.NewValue.ToString(), out dDate);
                            if (dDate.Hour == 0)
                            {
                                DateTime dFinalTime = dDate.Add(System.DateTime.Now.TimeOfDay);
                                 e.NewValue= dFinalTime.ToString("dd-MMM-yyyy HH:mm");
                            }
                            else
                            { 
                                   // The round trip through the short date string drops the time
                                   // part, so the hour test below then holds.
                                   dDate=Convert.ToDateTime( dDate.ToShortDateString());
                                   if (dDate.Hour == 0)
                                   {
                                       DateTime dFinalTime = dDate.Add(System.DateTime.Now.TimeOfDay);
                                      e.NewValue= dFinalTime.ToString("dd-MMM-yyyy HH:mm");
                                   }
                           }
                          
                        }
                    }
                    // Commits pending changes in every table of oDsDependTarget after each change
                    // with a selection, so their rows report RowState Unchanged.
                    oDsDependTarget.AcceptChanges();
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loads every characteristic and class pair with its data type, sizes, field name and LOV
        /// type into a new oDsCustomProp. Returns 0 for an empty result, 1 when GetData returned 1
        /// with rows, and -1 otherwise, including after an error, which is also shown unless its
        /// message is empty.
        /// </summary>
        private int FillCustomProp()
        {
            string[] strSQLQuery = new string[1];
            int lngPageSize = -1;
            int lngRetVal = -1;
            string strError = string.Empty;
            oDsCustomProp = new DataSet();
            DataTable dtCustomProp = new DataTable();            
            string strSaveDataFilter = string.Empty;

            try
            {
                // A characteristic linked to several classes yields one row per class, so the
                // lookups by CHAR_ID alone in the number, decimal and editor handlers can match
                // several rows and read the first.
                strSQLQuery[0] = "*,SELECT *\r\n                                    FROM\r\n                                    (SELECT DISTINCT CUSTOM_CHAR_MSTR.CHAR_ID,\r\n                                                CUSTOM_CHAR_MSTR.DATA_TYPE,\r\n                                                CUSTOM_CHAR_MSTR.CHAR_NAME,\r\n                                                CUSTOM_CHAR_MSTR.FIELD_NAME,\r\n                                                CUSTOM_CHAR_MSTR.FIELD_SIZE,\r\n                                                CUSTOM_CHAR_MSTR.DECIMAL_SIZE,\r\n                                                CUSTOM_CHAR_MSTR.TABLE_ID,\r\n                                                CUSTOM_CHAR_MSTR.LOV_TYPE,\r\n                                                CUSTOM_CLASS_CHAR_MSTR.CLASS_ID                                                          \r\n                                    FROM CUSTOM_CHAR_MSTR\r\n                                    --INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CUSTOM_CHAR_MSTR.CHAR_ID = COT.CHAR_ID \r\n                                    INNER JOIN CUSTOM_CLASS_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID = CUSTOM_CLASS_CHAR_MSTR.CHAR_ID                                    \r\n                                    ) a\r\n                                    ORDER BY char_name";

                lngRetVal = oTools.GetData(oTools.Native, strSQLQuery, ref oDsCustomProp, ref strError);

                // Here only a negative GetData result counts as failure, while the other queries
                // in this class fail on any result below 1.
                if (lngRetVal < 0)
                    throw new System.Exception(strError);

                if (oDsCustomProp != null && oDsCustomProp.Tables.Count > 0 && oDsCustomProp.Tables[0].Rows.Count == 0)
                {
                    lngPageSize = 0;
                }
                else if (lngRetVal == 1)
                {
                    lngPageSize = 1;
                }

            }
            catch (Exception ex)
            {
                lngPageSize = -1;
                if (ex.Message != string.Empty)
                    System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            finally
            {
                strSQLQuery = null;
            }

            return lngPageSize;
        }
        /// <summary>
        /// Opens the list of values of the selected source property and writes the chosen values back to the row.
        /// </summary>
        private void rpiBtnLov_Click(object sender, EventArgs e)
        {
            int lngCharID = -1;
            int lngClassID = -1;
            System.Data.DataTable dtLOVValues = new DataTable();
            System.Data.DataRow[] dr = null;
            string sFIELD_NAME = string.Empty;
            string sLOV_VALUE = string.Empty;
            int lngLOV_TYPE = 0;

            try
            {
                // Uses the first selected source row; its FIELD_NAME and CLASS_ID locate the
                // CHAR_ID in oDsCustomProp. With no selection or no matching property row nothing
                // changes.
                int[] iRowGrid = new int[100];
                iRowGrid = ((GridView)grdDependencySource.FocusedView).GetSelectedRows();

                if (iRowGrid.Length != 0)
                {
                    DataRow[] rwOne = new DataRow[iRowGrid.Length];
                    rwOne[0] = ((GridView)grdDependencySource.FocusedView).GetDataRow(iRowGrid[0]);
                    sFIELD_NAME = rwOne[0]["FIELD_NAME"].ToString();
                    lngClassID = Convert.ToInt32(rwOne[0]["CLASS_ID"].ToString());
                    // Single quotes in the field name are doubled so the filter expression stays
                    // valid for names containing an apostrophe.
                    dr = oDsCustomProp.Tables[0].Select("FIELD_NAME =  '" + sFIELD_NAME.Replace("'", "''") + "' AND CLASS_ID= '" + lngClassID + "'");

                    if (dr != null && dr.Length != 0)
                    {
                        lngCharID = int.Parse(dr[0]["CHAR_ID"].ToString());
                        // The picker receives the class and characteristic, an empty DataTable
                        // and, below, the row's current VALUE text as sLOVvalues; the loop after
                        // it joins however many rows it returns.
                        CustomProperties.frmSearchLOV frmLov = new CustomProperties.frmSearchLOV(ref oTools, lngClassID, lngCharID, -1, -1, 0,dtLOVValues, false);
                        frmLov.StartPosition = FormStartPosition.CenterScreen;
                        frmLov.sLOVvalues = rwOne[0]["VALUE"].ToString();
                        frmLov.bfromPersonalFolderRule = true;
                        frmLov.bDontAllowMultySelect = false;
                        frmLov.ShowDialog();

                        // When the picker returns no rows the cell keeps its old value. Example:
                        // picking Red and Blue writes "Red,Blue".
                        if (frmLov.coDs != null && frmLov.coDs.Tables.Count > 0 && frmLov.coDs.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow r in frmLov.coDs.Tables[0].Rows)
                            {
                                if (sLOV_VALUE == string.Empty)
                                    sLOV_VALUE = r["LOV_VALUE"].ToString();
                                else
                                    sLOV_VALUE = sLOV_VALUE + "," + r["LOV_VALUE"].ToString();
                            }
                            // The row is written first and the open editor's text is then set to
                            // the same string, so the cell shows the joined value while still in
                            // edit mode.
                            rwOne[0]["VALUE"] = sLOV_VALUE; ;
                            ((TextEdit)((GridView)gvDependencySource).ActiveEditor).Text = rwOne[0]["VALUE"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Opens the list of values of the selected target property and writes the chosen values and their ids back to the row.
        /// </summary>
        private void rpiBtnLovTarget_Click(object sender, EventArgs e)
        {
            int lngCharID = -1;
            int lngClassID = -1;
            System.Data.DataTable dtLOVValues = new DataTable();
            System.Data.DataRow[] dr = null;
            string sFIELD_NAME = string.Empty;
            string sLOV_VALUE = string.Empty;
            string sLOV_VALUE_STRING = string.Empty;
            string sLOV_VALUE_ID_STRING = string.Empty;
            int lngLOV_TYPE = 0;
            int iLOV_ID = 0;

            try
            {
                // The first selected target row supplies the field name, class and current
                // TARGET_VALUE.
                int[] iRowGrid = new int[100];
                iRowGrid = ((GridView)gcDependencyTarget.FocusedView).GetSelectedRows();

                if (iRowGrid.Length != 0)
                {
                    DataRow[] rwNew = new DataRow[iRowGrid.Length];
                    rwNew[0] = ((GridView)gcDependencyTarget.FocusedView).GetDataRow(iRowGrid[0]);
                    sFIELD_NAME = rwNew[0]["FIELD_NAME"].ToString();
                    sLOV_VALUE_STRING = rwNew[0]["TARGET_VALUE"].ToString();
                    lngClassID = Convert.ToInt32(rwNew[0]["CLASS_ID"].ToString());
                    string[] strSQLQuery1 = new string[1];
                    string strError1 = string.Empty;
                    DataSet DsLOVTarget = new DataSet();
                    // The save cuts long target text to 1495 characters plus "...", so a value
                    // containing "..." is taken as shortened and the full list is rebuilt from the
                    // LOV_DISPLAY entries already linked to this relation, joined with ", " by the
                    // STUFF and FOR XML query.
                    if (sLOV_VALUE_STRING.Contains("..."))
                    {
                        strSQLQuery1[0] = "*,select\r\n                                               stuff((\r\n                                                       select distinct\r\n                                                           ', ' + cast(LOV_DISPLAY as varchar(max))           \r\n                                                          FROM CUSTOM_LOV_MSTR CLM INNER JOIN CUSTOM_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID=CLM.CHAR_ID   \r\n                                            INNER JOIN CUSTOM_CLASS_MSTR CCM ON CCM.CLASS_ID=CLM.CLASS_ID\r\n                                            inner join CLASS_CHAR_DEPENDENCIES_TARGET COCLV on COCLV.TARGET_CHAR_ID=CLM.CHAR_ID  and COCLV.TARGET_LOV_ID = CLM.LOV_ID  \r\n                                            LEFT JOIN CUSTOM_PROJECT_LOV CPV on CPV.LOV_ID=CLM.LOV_ID \r\n                                            WHERE  CUSTOM_CHAR_MSTR.CHAR_ID = " + rwNew[0]["TARGET_CHAR_ID"].ToString() + " AND CCM.CLASS_ID=" + lngClassID + " AND COCLV.RELATION_ID=" + iRelID + "\r\n                                                     for\r\n                                                       xml path(''), root('MyString'), type \r\n                                                        ).value('/MyString[1]','varchar(max)') ,1, 1, '') as Lov_Value_string";

                        if (oTools.GetData(oTools.Native, strSQLQuery1, ref DsLOVTarget, ref strError1) < 1)
                            throw (new System.ApplicationException(strError1));
                        if (DsLOVTarget != null && DsLOVTarget.Tables.Count > 0 && DsLOVTarget.Tables[0].Rows.Count > 0)
                        {
                              // Only the first row's Lov_Value_string is used; with no rows the
                              // shortened text stays.
                              sLOV_VALUE_STRING = DsLOVTarget.Tables[0].Rows[0]["Lov_Value_string"].ToString();
                        }
                    }

                    string[] strSQLQuery = new string[1];
                    string strError = string.Empty;
                    DataSet oDs = new DataSet();
                    // Fetches the LOV entries this relation already links to for the target
                    // characteristic and class; when rows come back they are handed to the picker
                    // as dtLOVValues, otherwise the empty table is passed.
                    strSQLQuery[0] = "*,select CLM.CHAR_ID,CLM.LOV_ID,CLM.LOV_VALUE   \r\n                                            FROM CUSTOM_LOV_MSTR CLM \r\n                                            INNER JOIN CUSTOM_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID=CLM.CHAR_ID   \r\n                                            INNER JOIN CUSTOM_CLASS_MSTR CCM ON CCM.CLASS_ID=CLM.CLASS_ID\r\n                                            inner join CLASS_CHAR_DEPENDENCIES_TARGET COCLV on COCLV.TARGET_CHAR_ID=CLM.CHAR_ID  and COCLV.TARGET_LOV_ID = CLM.LOV_ID          \r\n                                            WHERE  CUSTOM_CHAR_MSTR.CHAR_ID = " + rwNew[0]["TARGET_CHAR_ID"].ToString() + " AND CCM.CLASS_ID=" + lngClassID + " AND COCLV.RELATION_ID=" + iRelID ;

                    if (oTools.GetData(oTools.Native, strSQLQuery, ref oDs, ref strError) < 1)
                        throw (new System.ApplicationException(strError));
                    if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        dtLOVValues = oDs.Tables[0];
                    }

                    // Same lookup as in rpiBtnLov_Click; the CHAR_ID found here is what the picker
                    // receives.
                    dr = oDsCustomProp.Tables[0].Select("FIELD_NAME = '" + sFIELD_NAME.Replace("'", "''") + "' AND CLASS_ID='" + lngClassID + "'");

                    if (dr != null && dr.Length != 0)
                    {
                        lngCharID = int.Parse(dr[0]["CHAR_ID"].ToString());
                        CustomProperties.frmSearchLOV frmLov = new CustomProperties.frmSearchLOV(ref oTools, lngClassID,lngCharID,-1,-1,0,dtLOVValues, false);
                        frmLov.StartPosition = FormStartPosition.CenterScreen;
                        frmLov.sLOVvalues=sLOV_VALUE_STRING;
                        frmLov.bfromPersonalFolderRule = true;
                        frmLov.bDontAllowMultySelect = false;
                        frmLov.ShowDialog();

                        if (frmLov.coDs != null && frmLov.coDs.Tables.Count > 0 && frmLov.coDs.Tables[0].Rows.Count > 0)
                        {
                            // Two lists are built in parallel, display values and LOV IDs.
                            // Example: picking (Red, 4) and (Blue, 9) gives TARGET_VALUE
                            // "Red,Blue" and LOV_ID "4,9"; the save splits LOV_ID and writes one
                            // target row per ID.
                            foreach (DataRow r in frmLov.coDs.Tables[0].Rows)
                            {
                                if (sLOV_VALUE == string.Empty)
                                    sLOV_VALUE = r["LOV_VALUE"].ToString();
                                else
                                    sLOV_VALUE = sLOV_VALUE + "," + r["LOV_VALUE"].ToString();
                                if (sLOV_VALUE_ID_STRING == string.Empty)
                                    sLOV_VALUE_ID_STRING = r["LOV_ID"].ToString();
                                else
                                    sLOV_VALUE_ID_STRING = sLOV_VALUE_ID_STRING + "," + r["LOV_ID"].ToString();
                            }
                            // Both columns are updated together so the value text and the ID list
                            // stay aligned; the editor text is then set so the open cell shows the
                            // new value.
                            rwNew[0]["TARGET_VALUE"] = sLOV_VALUE;
                            rwNew[0]["LOV_ID"] = sLOV_VALUE_ID_STRING;
                            ((TextEdit)((GridView)gvDependencyTarget).ActiveEditor).Text = rwNew[0]["TARGET_VALUE"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            finally
            {
            }
        }
        

        /// <summary>
        /// Saves and closes only when fn_SaveorUpdateDependency returns 1; on failure that method
        /// has already shown its message, and the form stays open with the entries intact.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
              if (fn_SaveorUpdateDependency() == 1)
                    Close();
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Writes the current source and target rows as one relation and returns 1 on success, -1
        /// after showing any error. Both branches collect the checked source rows of
        /// iDepSourceClassID, check for a duplicate, reject blank values, draw a new relation ID,
        /// queue one INSERT per source row and per target LOV ID, and send all INSERTs in one
        /// ExecuteSQL call. The edit branch runs the duplicate check only when the sources differ
        /// from oDsCombExists, and after inserting deletes the rows of the old iRelID, so an edited
        /// relation ends up under a new RELATION_ID.
        /// </summary>
        public int fn_SaveorUpdateDependency()
        {
            int lngMaxID=0;
            int lngMaxID1 = 0;
            int iClassID = 0;
            int iCharID = 0;
            string sValue = string.Empty;
            int ResultValue = -1;
            int iDependentChar = 0;
            int iTargetChar = 0;
            string sTargetvalue=string.Empty;
            int iLOVID = 0;
            int iRelationID = 0;
            
            string sIsAndOr = string.Empty;
            string[] strSQLQuery = new string[1] ;
            string[] strSQLUpdateQuery = new string[1]; 
            string strError = string.Empty;
            DataSet oDsCheckText = new DataSet();
            bool isupdateSucces=false;
            string DisplayText=string.Empty;
            System.Collections.ArrayList strSQLQueryColl = new System.Collections.ArrayList();

            try
            { 
             
            // Cleared on each call so a retry after a failed save does not append to the list from
            // the previous attempt.
            DEPCHARIDS = string.Empty;
            DisplayText = string.Empty;
            if (iRelID == -1)
            {
                if (oDsDependSource != null && oDsDependSource.Tables.Count > 0 && oDsDependSource.Tables[0].Rows.Count > 0)
                {
                    // Example: checked rows CHAR_ID 7 "Color" = "Red" and CHAR_ID 9 "Size" = "L",
                    // in the order Select returns them, give DEPCHARIDS "#7#9#", DisplayText
                    // "Color:Red,Size:L" and sTargetvalue "'Red','L'".
                    foreach (DataRow rw in oDsDependSource.Tables[0].Select("CHK=1 AND CLASS_ID=" + iDepSourceClassID))
                    {
                        if (DEPCHARIDS == "")
                            DEPCHARIDS = "#" + rw["CHAR_ID"].ToString() + "#";
                        else
                            DEPCHARIDS = DEPCHARIDS + rw["CHAR_ID"].ToString() + "#";

                        if (DisplayText == "")
                            DisplayText = rw["CHAR_NAME"].ToString() + ":" + rw["VALUE"].ToString();
                        else
                            DisplayText = DisplayText + "," + rw["CHAR_NAME"].ToString() + ":" + rw["VALUE"].ToString();
                        // All rows pass the same CLASS_ID filter, so the class left here equals
                        // iDepSourceClassID whenever at least one row matched; with none it stays
                        // 0.
                        iClassID = Convert.ToInt32(rw["CLASS_ID"].ToString());
                        if (sTargetvalue == "")
                            sTargetvalue = "'" + rw["VALUE"].ToString() + "'";
                        else
                            sTargetvalue = sTargetvalue + ",'" + rw["VALUE"].ToString() + "'";
                    }
                    #region checking is all source selected criteria exists or not
                    // A combination counts as existing when a stored row has the same class, the
                    // same DEP_CHAR_IDS and the same display string, meaning the same
                    // characteristics with the same values in the same order. Text passes through
                    // oTools.CompileSQL before it is placed in the N'' literals.
                    strSQLQuery[0] = "*,SELECT DISTINCT 1 as IS_EXISTS FROM CLASS_CHAR_DEPENDENCIES WHERE CLASS_ID= " + iClassID + "  AND DEP_CHAR_IDS= N'" + oTools.CompileSQL(DEPCHARIDS) + "' AND CLASS_CHAR_DISPL_STRING =  N'" + oTools.CompileSQL(DisplayText) + "'";                        
                    if (oTools.GetData(oTools.Native, strSQLQuery, ref oDsCheckText, ref strError) < 1)
                        throw new System.ApplicationException(strError);
                    if (oDsCheckText != null && oDsCheckText.Tables.Count > 0 && oDsCheckText.Tables[0].Rows.Count > 0)
                    {
                        string[] arrSourceVal = sTargetvalue.Split(',');

                        // A match throws, and the catch at the end shows the message and returns
                        // -1 before anything is written.
                        if (Convert.ToInt32(oDsCheckText.Tables[0].Rows[0]["IS_EXISTS"]) == 1)
                        {

                            throw (new System.ApplicationException("Dependency combination already exists."));
                        }
                    }
                    #endregion

                    if (oDsDependTarget != null && oDsDependTarget.Tables.Count > 0 && oDsDependTarget.Tables[0].Rows.Count > 0)
                    {

                        // Checked source rows with an empty VALUE and checked target rows with an
                        // empty TARGET_VALUE block the save; this branch's target filter compares
                        // with '' only, while the edit branch also matches NULL.
                        DataRow[] rwSource = oDsDependSource.Tables[0].Select("VALUE='' AND CHK=1 AND CLASS_ID=" + iDepSourceClassID);
                        DataRow[] rwTarget = oDsDependTarget.Tables[0].Select("TARGET_VALUE='' AND CHK=1");
                        if (rwSource.Length != 0)
                            throw new System.ApplicationException("Field Value cannot be blank");
                        if (rwTarget.Length != 0)
                            throw new System.ApplicationException("Field Value cannot be blank");

                        // One relation ID is drawn for the whole combination and shared by every
                        // source and target row queued below.
                        if (oTools.GetNextID("NEXT_RELATION_ID", "SYS_COUNTERS", ref lngMaxID1, ref strError) < 1)
                            throw new System.ApplicationException(strError);

                        foreach (DataRow rw in oDsDependSource.Tables[0].Select("CHK=1 AND CLASS_ID=" + iDepSourceClassID))
                        {


                            // Each queued source row draws its own ID from NEXT_CLASS_CHAR_DEP_ID;
                            // IDs are drawn as statements are queued, before any INSERT runs. A
                            // zero or negative ID queues nothing for that row.
                            if (oTools.GetNextID("NEXT_CLASS_CHAR_DEP_ID", "SYS_COUNTERS", ref lngMaxID, ref strError) < 1)
                                throw new System.ApplicationException(strError);
                            if (lngMaxID > 0)
                            {
                                iClassID = Convert.ToInt32(rw["CLASS_ID"].ToString());
                                iCharID = Convert.ToInt32(rw["CHAR_ID"].ToString());
                                sValue = rw["VALUE"].ToString();

                                // Every source row of the relation carries the same DEP_CHAR_IDS,
                                // display string, RELATION_ID and POSITION 1; only CHAR_ID and
                                // VALUE differ.
                                strSQLQueryColl.Add(" INSERT INTO CLASS_CHAR_DEPENDENCIES (ID,CLASS_ID, DEP_CHAR_IDS, CHAR_ID,VALUE,RELATION_ID, POSITION,CLASS_CHAR_DISPL_STRING) VALUES \r\n                                                 (" + lngMaxID + "," + iClassID + " , N'" + oTools.CompileSQL(DEPCHARIDS) + "'," + iCharID + ", N'" + oTools.CompileSQL(sValue) + "'," + lngMaxID1 + " ,1, N'" + oTools.CompileSQL(DisplayText) + "' )");
                            }

                        }
                        #region target

                        // Rows are taken from the table, not the grid's view, so the CHK=1
                        // condition is applied again here.
                        foreach (DataRow dr in oDsDependTarget.Tables[0].Select("CHK=1"))
                        {
                            // Example: LOV_ID "4,9" gives two INSERTs with TARGET_LOV_ID 4 and 9,
                            // both carrying TARGET_LOV_ID_STRING "4,9" and the same TARGET_VALUE.
                            // An empty LOV_ID splits into one empty entry and goes to the else
                            // branch, which writes TARGET_LOV_ID 0.
                            string[] sLovId = dr["LOV_ID"].ToString().Split(',');

                            if (sLovId.Length != 0 && sLovId[0] != "")
                            {
                                for (int i = 0; i < sLovId.Length; i++)
                                {
                                    if (oTools.GetNextID("NEXT_CLS_CHAR_DEP_TARGET_ID", "SYS_COUNTERS", ref lngMaxID, ref strError) < 1)
                                        throw new System.ApplicationException(strError);
                                    if (lngMaxID > 0)
                                    {
                                        iClassID = Convert.ToInt32(dr["CLASS_ID"].ToString());
                                        iTargetChar = Convert.ToInt32(dr["TARGET_CHAR_ID"].ToString());
                                        // Date values are parsed in the current culture and stored
                                        // as yyyy-MMM-dd HH:mm with en-US month names;
                                        // fn_LoadDependencyTarget reads them back with en-US rules
                                        // into the display format.
                                        if (dr["DATA_TYPE"].ToString() == "3")
                                            sTargetvalue = (Convert.ToDateTime(dr["TARGET_VALUE"].ToString())).ToString("yyyy-MMM-dd HH:mm", CultureInfo.CreateSpecificCulture("en-US"));
                                        else
                                            sTargetvalue = dr["TARGET_VALUE"].ToString();
                                        // Text longer than 1500 characters is cut to 1495 plus
                                        // "...", 1498 characters in all, and rpiBtnLovTarget_Click
                                        // recognises the "..." and rebuilds the full list. The
                                        // non-LOV branch below stores the text uncut.
                                        if (sTargetvalue.Length > 1500)
                                        {
                                            sTargetvalue = sTargetvalue.Substring(0, 1495);
                                            sTargetvalue += "...";
                                        }
                                        // Each ID must be numeric; a non-numeric entry makes
                                        // Convert.ToInt32 throw, and the catch at the end returns
                                        // -1 before anything is written.
                                        iLOVID = Convert.ToInt32(sLovId[i].ToString());                                      
                                        // The character and class IDs are placed in N'' literals,
                                        // while the row ID, relation ID and LOV ID are written as
                                        // bare numbers.
                                        strSQLQueryColl.Add(" INSERT INTO CLASS_CHAR_DEPENDENCIES_TARGET (CLS_CHAR_DEP_TARGET_ID,RELATION_ID, TARGET_CHAR_ID,TARGET_CLASS_ID,TARGET_VALUE,TARGET_LOV_ID,TARGET_LOV_ID_STRING) VALUES \r\n                                                 (" + lngMaxID + "," + lngMaxID1 + " , N'" + iTargetChar + "', N'" + iClassID + "', N'" + oTools.CompileSQL(sTargetvalue) + "'," + iLOVID + ", N'" + oTools.CompileSQL(dr["LOV_ID"].ToString()) + "')");
                                    }
                                }
                            }
                            else
                            {
                                if (oTools.GetNextID("NEXT_CLS_CHAR_DEP_TARGET_ID", "SYS_COUNTERS", ref lngMaxID, ref strError) < 1)
                                    throw new System.ApplicationException(strError);
                                if (lngMaxID > 0)
                                {
                                    iClassID = Convert.ToInt32(dr["CLASS_ID"].ToString());
                                    iTargetChar = Convert.ToInt32(dr["TARGET_CHAR_ID"].ToString());
                                    if (dr["DATA_TYPE"].ToString() == "3")
                                        sTargetvalue = (Convert.ToDateTime(dr["TARGET_VALUE"].ToString())).ToString("yyyy-MMM-dd HH:mm", CultureInfo.CreateSpecificCulture("en-US"));
                                    else
                                        sTargetvalue = dr["TARGET_VALUE"].ToString();
                                    iLOVID = 0;
                                    strSQLQueryColl.Add(" INSERT INTO CLASS_CHAR_DEPENDENCIES_TARGET (CLS_CHAR_DEP_TARGET_ID,RELATION_ID, TARGET_CHAR_ID,TARGET_CLASS_ID,TARGET_VALUE,TARGET_LOV_ID,TARGET_LOV_ID_STRING) VALUES \r\n                                                 (" + lngMaxID + "," + lngMaxID1 + " , N'" + iTargetChar + "', N'" + iClassID + "', N'" + oTools.CompileSQL(sTargetvalue) + "'," + iLOVID + ", N'" + oTools.CompileSQL(dr["LOV_ID"].ToString()) + "')");
                                }
                            }

                        }
                        #endregion

                        // All queued statements go to ExecuteSQL in one call; strSQLUpdateQuery is
                        // a result array one longer than the statement count, passed by reference.
                        if (strSQLQueryColl.Count > 0)
                        {
                            strSQLQuery = (string[])strSQLQueryColl.ToArray(typeof(string));
                            string sResultsForAccessIns = string.Empty;
                            strSQLUpdateQuery = new string[strSQLQueryColl.Count + 1];
                            // A result below 1 throws strError, so isupdateSucces stays false and
                            // the method returns -1.
                            if (oTools.ExecuteSQL(oTools.Native, strSQLQuery, ref strSQLUpdateQuery, ref strError) < 1)
                            {
                                isupdateSucces = false;
                                throw new System.ApplicationException(strError);
                            }
                            isupdateSucces = true;
                        }

                    }
                    else throw new System.ApplicationException("Please add dependency target.");
                }
                else
                {
                    throw new System.ApplicationException("Please add dependency source.");
                }
            }
                else
                {
                    // Edit branch: gathers the same lists as the new branch, but uses
                    // oDsCombExists to decide whether the duplicate check is needed.
                    if (oDsDependSource != null && oDsDependSource.Tables.Count > 0 && oDsDependSource.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow rw in oDsDependSource.Tables[0].Select("CHK=1 AND CLASS_ID=" + iDepSourceClassID))
                        {
                            if (DEPCHARIDS == "")
                                DEPCHARIDS = "#" + rw["CHAR_ID"].ToString() + "#";
                            else
                                DEPCHARIDS = DEPCHARIDS + rw["CHAR_ID"].ToString() + "#";

                            if (DisplayText == "")
                                DisplayText = rw["CHAR_NAME"].ToString() + ":" + rw["VALUE"].ToString();
                            else
                                DisplayText = DisplayText + "," + rw["CHAR_NAME"].ToString() + ":" + rw["VALUE"].ToString();
                            iClassID = Convert.ToInt32(rw["CLASS_ID"].ToString());
                            if (sTargetvalue == "")
                                sTargetvalue = "'" + rw["VALUE"].ToString() + "'";
                            else
                                sTargetvalue = sTargetvalue + ",'" + rw["VALUE"].ToString() + "'";
                        }
                        #region checking is all source selected criteria exists or not
                        // With an empty snapshot no duplicate check runs in this branch.
                        if (oDsCombExists != null && oDsCombExists.Tables.Count > 0 && oDsCombExists.Tables[0].Rows.Count>0)
                        {
                            oDsCombExists.Tables[0].DefaultView.Sort="CHAR_ID desc";
                            oDsDependSource.Tables[0].DefaultView.Sort = "CHAR_ID desc";

                            // When no source row is checked, the row count already differs from
                            // the non-empty snapshot, so drSource[0] in the test below is never
                            // read.
                            DataRow[] drSource = oDsDependSource.Tables[0].Select("CHK=1 AND CLASS_ID=" + iDepSourceClassID); ;
                            // The set of sources counts as changed when the row count differs,
                            // the first rows carry different CHAR_IDs, or a stored CHAR_ID is no
                            // longer chosen. Any case sends the combination to the database check.
                            if (oDsCombExists.Tables[0].Rows.Count != drSource.Length || oDsCombExists.Tables[0].Rows[0]["CHAR_ID"].ToString() != drSource[0]["CHAR_ID"].ToString() || fn_CombCharMissing(drSource))
                            {
                                // Same query and rule as the new-relation check.
                                strSQLQuery[0] = "*,SELECT DISTINCT 1 as IS_EXISTS FROM CLASS_CHAR_DEPENDENCIES WHERE CLASS_ID= " + iClassID + "  AND DEP_CHAR_IDS= N'" + oTools.CompileSQL(DEPCHARIDS) + "' AND CLASS_CHAR_DISPL_STRING =  N'" + oTools.CompileSQL(DisplayText) + "'";
                                if (oTools.GetData(oTools.Native, strSQLQuery, ref oDsCheckText, ref strError) < 1)
                                    throw new System.ApplicationException(strError);
                                if (oDsCheckText != null && oDsCheckText.Tables.Count > 0 && oDsCheckText.Tables[0].Rows.Count > 0)
                                {
                                    string[] arrSourceVal = sTargetvalue.Split(',');

                                    if (Convert.ToInt32(oDsCheckText.Tables[0].Rows[0]["IS_EXISTS"]) == 1)
                                    {

                                        // The duplicate message here is looked up through
                                        // WMsg.MsgManager, while the new-relation branch uses a
                                        // fixed text.
                                        throw (new System.ApplicationException(WMsg.MsgManager.GetMessage("M_17561")));
                                    }
                                }
                                
                            }
                            else
                            {
                                // Same characteristics as the snapshot: each stored row is matched
                                // to the checked row with its CHAR_ID, and the check runs as soon
                                // as a VALUE differs. Example: stored Color:Red and now Color:Blue
                                // triggers the check for "Color:Blue". When nothing changed no
                                // check runs, which keeps the relation from matching its own
                                // stored rows and being rejected.
                                foreach (DataRow rwExist in oDsCombExists.Tables[0].Rows)
                                {
                                    foreach (DataRow rw in oDsDependSource.Tables[0].Select("CHK=1 AND CLASS_ID=" + iDepSourceClassID + " AND CHAR_ID=" + rwExist["CHAR_ID"].ToString()))
                                    {
                                        // The CHAR_ID part always holds by the Select filter
                                        // above, so only the VALUE comparison decides.
                                        if (rwExist["CHAR_ID"].ToString() != rw["CHAR_ID"].ToString() || rwExist["VALUE"].ToString() != rw["VALUE"].ToString())
                                        {
                                            strSQLQuery[0] = "*,SELECT DISTINCT 1 as IS_EXISTS FROM CLASS_CHAR_DEPENDENCIES WHERE CLASS_ID= " + iClassID + "  AND DEP_CHAR_IDS= N'" + oTools.CompileSQL(DEPCHARIDS) + "' AND CLASS_CHAR_DISPL_STRING =  N'" + oTools.CompileSQL(DisplayText) + "'";
                                            if (oTools.GetData(oTools.Native, strSQLQuery, ref oDsCheckText, ref strError) < 1)
                                                throw new System.ApplicationException(strError);
                                            if (oDsCheckText != null && oDsCheckText.Tables.Count > 0 && oDsCheckText.Tables[0].Rows.Count > 0)
                                            {
                                                string[] arrSourceVal = sTargetvalue.Split(',');

                                                if (Convert.ToInt32(oDsCheckText.Tables[0].Rows[0]["IS_EXISTS"]) == 1)
                                                {

                                                    throw (new System.ApplicationException(WMsg.MsgManager.GetMessage("M_17561")));
                                                }
                                            }
                                        }                                    
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Target
                        if (oDsDependTarget != null && oDsDependTarget.Tables.Count > 0 && oDsDependTarget.Tables[0].Rows.Count > 0)
                        {

                            DataRow[] rwSource = oDsDependSource.Tables[0].Select("VALUE='' AND CHK=1 AND CLASS_ID=" + iDepSourceClassID);
                            // Here NULL target values are caught as well as empty ones.
                            DataRow[] rwTarget = oDsDependTarget.Tables[0].Select("(TARGET_VALUE='' AND CHK=1) OR (TARGET_VALUE IS NULL AND CHK=1)");
                            if (rwSource.Length != 0)
                                throw new System.ApplicationException("Field Value cannot be blank");
                            if (rwTarget.Length != 0)
                                throw new System.ApplicationException("Field Value cannot be blank");

                            // Even when editing, a new relation ID is drawn: the edited relation
                            // is written as new rows, and the old ones are deleted after the
                            // inserts succeed.
                            if (oTools.GetNextID("NEXT_RELATION_ID", "SYS_COUNTERS", ref lngMaxID1, ref strError) < 1)
                                throw new System.ApplicationException(strError);

                            foreach (DataRow rw in oDsDependSource.Tables[0].Select("CHK=1 AND CLASS_ID=" + iDepSourceClassID))
                            {


                                if (oTools.GetNextID("NEXT_CLASS_CHAR_DEP_ID", "SYS_COUNTERS", ref lngMaxID, ref strError) < 1)
                                    throw new System.ApplicationException(strError);
                                if (lngMaxID > 0)
                                {
                                    iClassID = Convert.ToInt32(rw["CLASS_ID"].ToString());
                                    iCharID = Convert.ToInt32(rw["CHAR_ID"].ToString());
                                    sValue = rw["VALUE"].ToString();

                                    strSQLQueryColl.Add(" INSERT INTO CLASS_CHAR_DEPENDENCIES (ID,CLASS_ID, DEP_CHAR_IDS, CHAR_ID,VALUE,RELATION_ID, POSITION,CLASS_CHAR_DISPL_STRING) VALUES \r\n                                                 (" + lngMaxID + "," + iClassID + " , N'" + oTools.CompileSQL(DEPCHARIDS) + "'," + iCharID + ", N'" + oTools.CompileSQL(sValue) + "'," + lngMaxID1 + " ,1, N'" + oTools.CompileSQL(DisplayText) + "' )");
                                }

                            }
                            #region target

                            // Same per-LOV-ID expansion as in the new branch, under the new
                            // relation ID.
                            foreach (DataRow dr in oDsDependTarget.Tables[0].Select("CHK=1"))
                            {
                                string[] sLovId = dr["LOV_ID"].ToString().Split(',');

                                if (sLovId.Length != 0 && sLovId[0] != "")
                                {
                                    for (int i = 0; i < sLovId.Length; i++)
                                    {
                                        if (oTools.GetNextID("NEXT_CLS_CHAR_DEP_TARGET_ID", "SYS_COUNTERS", ref lngMaxID, ref strError) < 1)
                                            throw new System.ApplicationException(strError);
                                        if (lngMaxID > 0)
                                        {
                                            iClassID = Convert.ToInt32(dr["CLASS_ID"].ToString());
                                            iTargetChar = Convert.ToInt32(dr["TARGET_CHAR_ID"].ToString());
                                            if (dr["DATA_TYPE"].ToString() == "3")
                                                sTargetvalue = (Convert.ToDateTime(dr["TARGET_VALUE"].ToString())).ToString("yyyy-MMM-dd HH:mm", CultureInfo.CreateSpecificCulture("en-US"));
                                            else
                                                sTargetvalue = dr["TARGET_VALUE"].ToString();
                                            // Same 1500-character cut as in the new branch.
                                            if (sTargetvalue.Length > 1500)
                                            {
                                                sTargetvalue = sTargetvalue.Substring(0, 1495);
                                                sTargetvalue += "...";
                                            }
                                            iLOVID = Convert.ToInt32(sLovId[i].ToString());
                                            strSQLQueryColl.Add(" INSERT INTO CLASS_CHAR_DEPENDENCIES_TARGET (CLS_CHAR_DEP_TARGET_ID,RELATION_ID, TARGET_CHAR_ID,TARGET_CLASS_ID,TARGET_VALUE,TARGET_LOV_ID,TARGET_LOV_ID_STRING) VALUES \r\n                                                 (" + lngMaxID + "," + lngMaxID1 + " , N'" + iTargetChar + "', N'" + iClassID + "', N'" + oTools.CompileSQL(sTargetvalue) + "'," + iLOVID + ", N'" + oTools.CompileSQL(dr["LOV_ID"].ToString()) + "')");
                                           
                                        }
                                    }
                                }
                                else
                                {
                                    if (oTools.GetNextID("NEXT_CLS_CHAR_DEP_TARGET_ID", "SYS_COUNTERS", ref lngMaxID, ref strError) < 1)
                                        throw new System.ApplicationException(strError);
                                    if (lngMaxID > 0)
                                    {
                                        iClassID = Convert.ToInt32(dr["CLASS_ID"].ToString());
                                        iTargetChar = Convert.ToInt32(dr["TARGET_CHAR_ID"].ToString());
                                        if (dr["DATA_TYPE"].ToString() == "3")
                                        {
                                            string sDisplayDate = dr["TARGET_VALUE"].ToString();
                                            sTargetvalue = (Convert.ToDateTime(dr["TARGET_VALUE"].ToString())).ToString("yyyy-MMM-dd HH:mm", CultureInfo.CreateSpecificCulture("en-US"));
                                        }
                                        else
                                            sTargetvalue = dr["TARGET_VALUE"].ToString();
                                        iLOVID = 0;
                                        strSQLQueryColl.Add(" INSERT INTO CLASS_CHAR_DEPENDENCIES_TARGET (CLS_CHAR_DEP_TARGET_ID,RELATION_ID, TARGET_CHAR_ID,TARGET_CLASS_ID,TARGET_VALUE,TARGET_LOV_ID,TARGET_LOV_ID_STRING) VALUES \r\n                                                 (" + lngMaxID + "," + lngMaxID1 + " , N'" + iTargetChar + "', N'" + iClassID + "', N'" + oTools.CompileSQL(sTargetvalue) + "'," + iLOVID + ", N'" + oTools.CompileSQL(dr["LOV_ID"].ToString()) + "')");
                                    }
                                }

                            }
                            #endregion

                            if (strSQLQueryColl.Count > 0)
                            {
                                strSQLQuery = (string[])strSQLQueryColl.ToArray(typeof(string));
                                string sResultsForAccessIns = string.Empty;
                                strSQLUpdateQuery = new string[strSQLQueryColl.Count + 1];
                                // Same failure handling as in the new branch.
                                if (oTools.ExecuteSQL(oTools.Native, strSQLQuery, ref strSQLUpdateQuery, ref strError) < 1)
                                {
                                    isupdateSucces = false;
                                    throw new System.ApplicationException(strError);
                                }
                                isupdateSucces = true;
                            }

                        }
                        else throw new System.ApplicationException("Please add dependency target.");
                        #endregion
                    }
                    else
                    {
                        throw new System.ApplicationException("Please add dependency source.");
                    }
                }
                // Success messages differ by branch. When no statement was queued, isupdateSucces
                // stays false, neither branch runs, and -1 is returned without a message.
                if (isupdateSucces && iRelID==-1)
                {
                    ResultValue = 1;
                    System.Windows.Forms.MessageBox.Show("Values are added successfully.", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else if(isupdateSucces && iRelID>0)
                {
                    ResultValue = 1;
                    // The two deletes match only the old relation ID and run after the inserts
                    // succeeded, so the rows just written under lngMaxID1 remain.
                    string[] strSQLQueryDel = new string[2];
                    string[] strSQLResultupdateDel = new string[2];
                    strSQLQueryDel[0] = "DELETE FROM CLASS_CHAR_DEPENDENCIES WHERE RELATION_ID=" + iRelID;
                    strSQLQueryDel[1] = "DELETE FROM CLASS_CHAR_DEPENDENCIES_TARGET WHERE RELATION_ID=" + iRelID;
                    // If the deletes fail, the catch below reports it and -1 is returned even
                    // though the new rows were already written.
                    if (oTools.ExecuteSQL(oTools.Native, strSQLQueryDel, ref strSQLResultupdateDel, ref strError) < 1)
                        throw new System.ApplicationException(strError);
                    System.Windows.Forms.MessageBox.Show("Values are updated successfully.", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // Every failure above, including the validation messages, ends here: the message
                // is shown and -1 returned.
                ResultValue = -1;
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            return ResultValue;
        }

        /// <summary>
        /// Returns true when some CHAR_ID of the snapshot is absent from drSource. Example:
        /// snapshot {7, 9} against checked {7, 11} returns true because 9 is missing; checked {7,
        /// 9, 11} returns false, a case the row-count test in the caller covers.
        /// </summary>
        private bool fn_CombCharMissing(DataRow[] drSource)
        {
            foreach (DataRow rwExist in oDsCombExists.Tables[0].Rows)
            {
                bool bFound = false;
                foreach (DataRow rw in drSource)
                {
                    if (rw["CHAR_ID"].ToString() == rwExist["CHAR_ID"].ToString())
                        bFound = true;
                }
                if (!bFound)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Switches the whole VALUE column to the LOV button editor when the first selected source
        /// row has LOV_TYPE 1. Other types leave the column editor as it was.
        /// </summary>
        private void gvDependencySource_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {

            try
            {
                int[] iRowGrid = new int[100];
                iRowGrid = ((GridView)grdDependencySource.FocusedView).GetSelectedRows();
                if (iRowGrid.Length != 0)
                {
                    DataRow[] rwOne = new DataRow[iRowGrid.Length];
                    rwOne[0] = ((GridView)grdDependencySource.FocusedView).GetDataRow(iRowGrid[0]);
                    if (rwOne[0] != null)
                    {
                        // Rows from fn_LoadDependencySource all have LOV_TYPE 1 through its query
                        // filter, so any of them sets the button editor.
                        if (rwOne[0]["LOV_TYPE"].ToString() == "1")
                            gvDependencySource.Columns["VALUE"].ColumnEdit = rpiBtnLov;                        
                    }
                }

            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    // Logging runs in its own try so a failure while logging does not escape the
                    // event handler.
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "gvDependencySource_SelectionChanged", this.Name, "Masters");
                }
                catch { }
            }
        }
        /// <summary>
        /// Opens frmDependencyTarget on the current targets; on acceptance the returned set
        /// replaces oDsDependTarget, the grid shows only its CHK=1 rows, and OK and Save are
        /// enabled only when both grids have a selection.
        /// </summary>
        private void btnTarget_Click(object sender, EventArgs e)
        {
            int[] iRowGrid = new int[100];
            int[] iRowGrid1 = new int[100];
            try
            {
                frmDependencyTarget frmDepTarget = new frmDependencyTarget(ref oTools, oDsDependTarget);
                frmDepTarget.ShowDialog();
                if (frmDepTarget.bShowDialog)
                {
                    oDsDependTarget = frmDepTarget.oDsDependencyTarget;
                    // The filter is set before binding, so only checked rows show; the save
                    // filters on CHK=1 again.
                    oDsDependTarget.Tables[0].DefaultView.RowFilter="CHK=1";
                    gcDependencyTarget.DataSource = oDsDependTarget.Tables[0].DefaultView;
                    iRowGrid = ((GridView)grdDependencySource.FocusedView).GetSelectedRows();
                    iRowGrid1 = ((GridView)gcDependencyTarget.FocusedView).GetSelectedRows();
                    if (iRowGrid1.Length == 0 || iRowGrid.Length == 0)
                    {
                        btnOK.Enabled = false;
                        btnSave.Enabled = false;
                    }
                    else
                    {
                        btnOK.Enabled = true;
                        btnSave.Enabled = true;
                    }
                }

            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnTarget_Click", this.Name, "Masters");
                }
                catch { }
            }
            

        }

        #endregion
        /// <summary>
        /// Closes without saving; nothing is written.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves and keeps the form open. On success the form switches to new-relation mode, with
        /// iRelID -1 and both data sets emptied, so the next save inserts a fresh relation rather
        /// than replacing the one just written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
              if (fn_SaveorUpdateDependency() == 1)
              {
                    iRelID = -1;
                    oDsDependSource.Clear();
                    oDsDependTarget.Clear();
              }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Picks the TARGET_VALUE editor for the whole column from the first selected target row:
        /// LOV_TYPE 1 gets the LOV button, otherwise DATA_TYPE 1 text, 2 decimal, 0 whole number
        /// and 3 date. Sizes come from oDsCustomProp by TARGET_CHAR_ID; without a property row they
        /// stay 0.
        /// </summary>
        private void gvDependencyTarget_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                int[] iRowGrid = new int[100];
                iRowGrid = ((GridView)gcDependencyTarget.FocusedView).GetSelectedRows();
                if (iRowGrid.Length != 0)
                {
                    DataRow[] rwOne = new DataRow[iRowGrid.Length];
                    rwOne[0] = ((GridView)gcDependencyTarget.FocusedView).GetDataRow(iRowGrid[0]);
                    if (rwOne[0] != null)
                    {
                        if (rwOne[0]["LOV_TYPE"].ToString() == "1")
                        {
                            gvDependencyTarget.Columns["TARGET_VALUE"].ColumnEdit = rpiBtnLovTarget;
                        }
                        else if (rwOne[0]["DATA_TYPE"].ToString() == "1")
                        {
                            int iNoOfDigits = 0;
                            DataRow[] rwCustProp = oDsCustomProp.Tables[0].Select("CHAR_ID=" + rwOne[0]["TARGET_CHAR_ID"].ToString());
                            if (rwCustProp.Length != 0)
                            {
                                iNoOfDigits = Convert.ToInt32(rwCustProp[0]["FIELD_SIZE"]);
                            }
                            gvDependencyTarget.Columns["TARGET_VALUE"].ColumnEdit = rpiString;
                            // MaxLength follows FIELD_SIZE, or 0 when the property row is missing.
                            rpiString.MaxLength = iNoOfDigits;
                        }
                        else if (rwOne[0]["DATA_TYPE"].ToString() == "2")
                        {
                            gvDependencyTarget.Columns["TARGET_VALUE"].ColumnEdit = rpiDecimal;
                            int iDecimal = 0;
                            int iNumber=0;
                            string sDecimal = string.Empty;
                            string sNumber = string.Empty;
                            DataRow[] rwCustProp = oDsCustomProp.Tables[0].Select("CHAR_ID=" + rwOne[0]["TARGET_CHAR_ID"].ToString());
                            if (rwCustProp.Length != 0)
                            {
                               iDecimal=Convert.ToInt32(rwCustProp[0]["DECIMAL_SIZE"]);
                               iNumber = Convert.ToInt32(rwCustProp[0]["FIELD_SIZE"]);
                               // One '#' per decimal place and one per remaining integer digit.
                               // Example: FIELD_SIZE 5 and DECIMAL_SIZE 2 give "##" and "###", so
                               // the mask becomes "###.##". When DECIMAL_SIZE is not below
                               // FIELD_SIZE the integer loop runs zero times, so sizes 2 and 3
                               // give ".###".
                               for (int iIndex = iDecimal-1; iIndex >= 0; iIndex--)
                               {
                                   if (sDecimal == "")
                                       sDecimal = "#";
                                   else
                                       sDecimal = sDecimal + "#";
                               }
                               for (int iIndex = iNumber-iDecimal-1; iIndex >= 0 ; iIndex--)
                               {
                                   if (sNumber == "")
                                       sNumber = "#";
                                   else
                                       sNumber = sNumber + "#";
                               
                               }
                            }
                            // Without a property row both parts are empty and the mask is just
                            // ".".
                            rpiDecimal.Mask.EditMask = sNumber + "." + sDecimal;
                        }
                        else if (rwOne[0]["DATA_TYPE"].ToString() == "0")
                        {
                            int iNoOfDigits = 0;
                            DataRow[] rwCustProp = oDsCustomProp.Tables[0].Select("CHAR_ID=" + rwOne[0]["TARGET_CHAR_ID"].ToString());
                            if (rwCustProp.Length != 0)
                            {
                                iNoOfDigits = Convert.ToInt32(rwCustProp[0]["FIELD_SIZE"]);
                            }
                            gvDependencyTarget.Columns["TARGET_VALUE"].ColumnEdit = rpiNumber;
                            string sNumber = string.Empty;
                            
                            // FIELD_SIZE 4 gives the mask "####"; FIELD_SIZE 0 or a missing
                            // property row leaves it empty.
                            for (int iIndex = iNoOfDigits-1; iIndex >= 0; iIndex--)
                            {
                                if (sNumber == "")
                                    sNumber = "#";
                                else
                                    sNumber = sNumber + "#";
                            }
                            rpiNumber.Mask.EditMask = sNumber;
                        }
                        else if (rwOne[0]["DATA_TYPE"].ToString() == "3")
                        {
                            // The date editor keeps the fixed format set in Load; no size applies
                            // to it.
                            gvDependencyTarget.Columns["TARGET_VALUE"].ColumnEdit = rpiDate;
                        }
                    }
                }

            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "gvDependencyTarget_SelectionChanged", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Every cell is left-aligned, numbers and dates included.
        /// </summary>
        private void gvDependencyTarget_RowCellDefaultAlignment(object sender, DevExpress.XtraGrid.Views.Base.RowCellAlignmentEventArgs e)
        {
            try
            {
                e.HorzAlignment = HorzAlignment.Near;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the same editor rules as gvDependencyTarget_SelectionChanged for each
        /// TARGET_VALUE cell. The choice is taken from the cell's own row, e.RowHandle.
        /// </summary>
        private void gvDependencyTarget_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Runs for each cell shown or edited but does nothing while no target row is selected,
            // so cells then keep the column's editor. Since rpiString, rpiDecimal and rpiNumber
            // are single shared instances, the MaxLength or mask set for one row stays on the
            // instance until another row resets it.
            try
            {
                int[] iRowGrid = new int[100];
                iRowGrid = ((GridView)gcDependencyTarget.FocusedView).GetSelectedRows();
                if (iRowGrid.Length != 0)
                {
                    DataRow[] rwOne = new DataRow[iRowGrid.Length];
                    // Unlike the selection handler, the row comes from e.RowHandle, and only the
                    // TARGET_VALUE column is affected.
                    rwOne[0] = gvDependencyTarget.GetDataRow(e.RowHandle);
                    if (rwOne[0] != null && e.Column.FieldName == "TARGET_VALUE")
                    {
                        if (rwOne[0]["LOV_TYPE"].ToString() == "1")
                        {
                            e.RepositoryItem = rpiBtnLovTarget;
                        }
                        else if (rwOne[0]["DATA_TYPE"].ToString() == "1")
                        {
                            int iNoOfDigits = 0;
                            DataRow[] rwCustProp = oDsCustomProp.Tables[0].Select("CHAR_ID=" + rwOne[0]["TARGET_CHAR_ID"].ToString());
                            if (rwCustProp.Length != 0)
                            {
                                iNoOfDigits = Convert.ToInt32(rwCustProp[0]["FIELD_SIZE"]);
                            }
                            e.RepositoryItem = rpiString;
                            rpiString.MaxLength = iNoOfDigits;
                        }
                        else if (rwOne[0]["DATA_TYPE"].ToString() == "2")
                        {
                            e.RepositoryItem = rpiDecimal;
                            int iDecimal = 0;
                            int iNumber = 0;
                            string sDecimal = string.Empty;
                            string sNumber = string.Empty;
                            DataRow[] rwCustProp = oDsCustomProp.Tables[0].Select("CHAR_ID=" + rwOne[0]["TARGET_CHAR_ID"].ToString());
                            if (rwCustProp.Length != 0)
                            {
                                iDecimal = Convert.ToInt32(rwCustProp[0]["DECIMAL_SIZE"]);
                                iNumber = Convert.ToInt32(rwCustProp[0]["FIELD_SIZE"]);
                                for (int iIndex = iDecimal - 1; iIndex >= 0; iIndex--)
                                {
                                    if (sDecimal == "")
                                        sDecimal = "#";
                                    else
                                        sDecimal = sDecimal + "#";
                                }
                                for (int iIndex = iNumber - iDecimal - 1; iIndex >= 0; iIndex--)
                                {
                                    if (sNumber == "")
                                        sNumber = "#";
                                    else
                                        sNumber = sNumber + "#";

                                }
                            }
                            // Same mask construction as in gvDependencyTarget_SelectionChanged,
                            // e.g. "###.##" for sizes 5 and 2.
                            rpiDecimal.Mask.EditMask = sNumber + "." + sDecimal;
                        }
                        else if (rwOne[0]["DATA_TYPE"].ToString() == "0")
                        {
                            int iNoOfDigits = 0;
                            DataRow[] rwCustProp = oDsCustomProp.Tables[0].Select("CHAR_ID=" + rwOne[0]["TARGET_CHAR_ID"].ToString());
                            if (rwCustProp.Length != 0)
                            {
                                iNoOfDigits = Convert.ToInt32(rwCustProp[0]["FIELD_SIZE"]);
                            }
                            e.RepositoryItem = rpiNumber;
                            string sNumber = string.Empty;

                            for (int iIndex = iNoOfDigits - 1; iIndex >= 0; iIndex--)
                            {
                                if (sNumber == "")
                                    sNumber = "#";
                                else
                                    sNumber = sNumber + "#";
                            }
                            rpiNumber.Mask.EditMask = sNumber;
                        }
                        else if (rwOne[0]["DATA_TYPE"].ToString() == "3")
                        {
                            e.RepositoryItem = rpiDate;
                        }
                    }
                }

            }
            catch (System.Exception Ex)
            {
                // Errors are shown and then logged; a failing log call is ignored.
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "gvDependencyTarget_SelectionChanged", this.Name, "Masters");
                }
                catch { }
            }
        }

        #endregion
    }
}
