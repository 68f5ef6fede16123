/*
 * Shows and saves how genealogy strings are displayed for documents, tasks, parts and projects. On
 * load, the form first selects index 0 in each combo. It then reads GENEALOGY_VIEW_SETTINGS and
 * sets each combo from the VIEW_TYPE of its object's row, and the orientation radios from
 * GEN_STR_DISP_PATTERN. OK and Apply both call SaveGenealogySettings, which builds one SQL batch:
 * an upsert of the row for each of the four objects, plus GENEALOGY refresh statements for each
 * object whose index differs from the one last loaded or saved. After that batch succeeds, it runs
 * an all-object refresh if the pattern differs from the loaded one, then marks the shared cache
 * dirty. The view fields carry the last known stored indices between the load and each save, and
 * bSaveFailed tells the OK handler whether to close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using WSecurity;

namespace Masters
{
    public partial class frmGenealogyViewSettings : Form
    {
        /// <summary>
        /// Shared Tools instance handed in by the constructor. Every query, statement, message
        /// title, error log and cache call in this form goes through it, so it must be set before
        /// Load runs.
        /// </summary>
        Shared.Tools oTools = null;
        DataSet oDsView = new DataSet();

        /// <summary>
        /// Stored view index per object, as last read from GENEALOGY_VIEW_SETTINGS or last saved.
        /// SaveGenealogySettings compares each combo's SelectedIndex with these to decide which
        /// objects need their GENEALOGY rows refreshed; until a load succeeds they hold 2.
        /// </summary>
        int iDocView = 2;
        int iPartView = 2;
        int iTaskView = 2;
        /// <summary>
        /// Scratch value that each refresh block in SaveGenealogySettings overwrites with the combo
        /// index it switches on.
        /// </summary>
        int iViewType = 2;

        /// <summary>
        /// Same role as the three view fields above, for projects.
        /// </summary>
        int iProjectView = 2;

        /// <summary>
        /// Set when the last save did not complete, so OK keeps the dialog open.
        /// </summary>
        bool bSaveFailed = false;

        /// <summary>
        /// Orientation pattern read on load: 0 checks parent-to-child, 1 checks child-to-parent,
        /// and -1 means nothing was read, so neither radio is checked. Save compares its own local
        /// pattern with this value to decide whether to run UPDATE_ALL_OBJS_GENO_STR, and a save
        /// does not change this field.
        /// </summary>
        int iPattern = -1;

        /// <summary>
        /// Keeps the caller's Tools object for the form's lifetime; no data is read until the Load
        /// event.
        /// </summary>
        public frmGenealogyViewSettings(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// Runs when the form loads: it lays out the form, fills the combos, applies the access
        /// check, localises, then initialises CWEIManager. An exception in any step ends the
        /// remaining steps silently because the outer catch is empty; ShowGenealogySettings reports
        /// its own errors.
        /// </summary>
        private void frmGenealogyViewSettings_Load(object sender, EventArgs e)
        {
            try
            {
                String sRetVal = String.Empty;

                this.CenterToScreen();

                // When IntegratePart is 0, the parts label and combo are hidden, and the
                // orientation group position and the form height are set to fixed values. The
                // parts combo still gets an index and is still saved like the others.
                if (oTools.IntegratePart == 0)
                {
                    this.lblParts.Visible = false;
                    this.cmbParts.Visible = false;

                    this.gbOrientation.Location = new Point(18, 99);

                    this.Height = 282;
                }

                // Index 0 is set first so that each combo has a selection even when no settings
                // rows exist or the read fails. Example: with an empty table the combos stay at 0
                // while iDocView stays 2, so the next save sees 0 != 2 and adds the document
                // refresh for case 0.
                cmbDocuments.SelectedIndex = 0;
                cmbParts.SelectedIndex = 0;
                cmbTasks.SelectedIndex = 0;
                cmbProjects.SelectedIndex = 0;

                // Must follow the four assignments above, since it overwrites them with the stored
                // indices.
                ShowGenealogySettings();

                WSecurity.Tools WSecTools = new WSecurity.Tools(ref oTools);
                // A return of 0 from GetAdminAccess disables OK and Apply, leaving only Cancel, so
                // the settings can be viewed but not saved from this form.
                if (WSecTools.GetAdminAccess(oTools.LoginName, ref sRetVal) == 0)
                {
                    btnOk.Enabled = false;
                    btnApply.Enabled = false;
                }

                // Customisation is applied after the settings are shown and the buttons are
                // enabled or disabled.
                this.Localise();

                CWEIManager oCWEIManager = null;
                Object oObject = null;
                String sError = string.Empty;

                // CWEIManager is given the executing module's name, this form's Name and the form
                // itself. sError is filled by the call but is not read here.
                oCWEIManager = new CWEIManager(ref oTools);

                oObject = this;
                oCWEIManager.Initialise(System.
                    Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                    this.Name,
                    ref oObject, ref sError);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads every row of GENEALOGY_VIEW_SETTINGS into the combos, the four view fields and
        /// iPattern. An error shows a message and is logged, and any values set before the failure
        /// are kept.
        /// </summary>
        private void ShowGenealogySettings()
        {
            int iRetVal = -1;
            string sRetVal = "";

            // Only the first slot of the two-element array is filled, and the query text is passed
            // to GetData as written.
            string[] sSQL = new string[2];
            DataSet TempDs = new DataSet();

            try
            {
                sSQL[0] = "*, SELECT OBJECT, VIEW_TYPE, GEN_STR_DISP_PATTERN FROM GENEALOGY_VIEW_SETTINGS";

                // GetData signals success with 1. Any other value shows sRetVal as a warning and
                // leaves the combos at index 0.
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref TempDs, ref sRetVal);

                if (iRetVal != 1)
                {
                        MessageBox.Show(sRetVal, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                }

                // An empty result keeps the defaults: combos at 0, view fields at 2, iPattern at
                // -1 and no radio checked.
                if (TempDs != null && TempDs.Tables.Count > 0 && TempDs.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt32 throws on text that is not a number, and the catch below
                    // handles it.
                    iDocView = Convert.ToInt32(TempDs.Tables[0].Select("OBJECT = " + (int)enumObject.DOCUMENT)[0]["VIEW_TYPE"].ToString());
                    // Each row is found by the OBJECT column. If an object has no row, the index
                    // throws, and the catch below shows the message.
                    iTaskView = Convert.ToInt32(TempDs.Tables[0].Select("OBJECT = " + (int)enumObject.TASK)[0]["VIEW_TYPE"].ToString());
                    iPartView = Convert.ToInt32(TempDs.Tables[0].Select("OBJECT = " + (int)enumObject.PART)[0]["VIEW_TYPE"].ToString());
                    // Unlike the three lines above, TryParse writes 0 to iProjectView when the
                    // text is empty or not a number, so a bad project value selects index 0
                    // instead of raising an error.
                    Int32.TryParse(TempDs.Tables[0].Select("OBJECT = " + (int)enumObject.PROJECT)[0]["VIEW_TYPE"].ToString(), out this.iProjectView);

                    // Each combo holds four items. A stored VIEW_TYPE outside 0..3 makes the
                    // SelectedIndex setter throw ArgumentOutOfRangeException, which the catch
                    // reports; combos assigned before that keep their new values.
                    cmbDocuments.SelectedIndex = iDocView;
                    cmbTasks.SelectedIndex = iTaskView;
                    cmbParts.SelectedIndex = iPartView;
                    cmbProjects.SelectedIndex = iProjectView;

                    // The pattern is taken from the first row only; saves write the same pattern
                    // into all four rows, so any row gives it. If the text does not parse,
                    // iPattern becomes 0 and parent-to-child is checked.
                    Int32.TryParse(TempDs.Tables[0].Rows[0]["GEN_STR_DISP_PATTERN"].ToString(), out this.iPattern);

                    // Any value other than 0 or 1 checks neither radio.
                    if (this.iPattern == 0)
                    {
                        rdoParentToChild.Checked = true;
                    }
                    else if (this.iPattern == 1)
                    {
                        rdoChildToParent.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shown as Information, unlike the Warning used when GetData fails.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                try
                {
                    // A failure in logging is swallowed, so the message above is the only report.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "ShowGenealogySettings", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds one SQL batch from the current selections, runs it, and on success records the
        /// selections as the new baseline. Any failure sets bSaveFailed, shows the message and logs
        /// it; only btnOk_Click closes the dialog.
        /// </summary>
        private void SaveGenealogySettings()
        {
            int iRetVal = -1;
            string sRetVal = "";

            // This local hides the field of the same name. It holds the pattern from the radios,
            // while this.iPattern keeps the value read on load.
            int iPattern = -1;

            string[] sSQLs = null;
            string[] sRetVals = null;
            string strTemp = "";
            System.Collections.ArrayList alSQL = new System.Collections.ArrayList(0);

            try
            {
                // Cleared at the start so that a failure from an earlier Apply does not block a
                // later OK.
                bSaveFailed = false;
                // If neither radio is checked, the local pattern stays -1, and -1 is written into
                // every statement that uses it.
                if (this.rdoParentToChild.Checked)
                    iPattern = 0;
                else if (this.rdoChildToParent.Checked)
                    iPattern = 1;

                #region Saving the settings

                // Upsert of the document row: IF EXISTS updates VIEW_TYPE and
                // GEN_STR_DISP_PATTERN, ELSE inserts the row. Example: documents at index 3 with
                // parent-to-child checked give SET VIEW_TYPE = 3, GEN_STR_DISP_PATTERN = 0. All
                // four objects get such a statement on every save, whether or not they changed.
                strTemp = "IF EXISTS(SELECT * FROM GENEALOGY_VIEW_SETTINGS WHERE OBJECT = " + (int)enumObject.DOCUMENT + ") " +
                    "UPDATE GENEALOGY_VIEW_SETTINGS SET VIEW_TYPE = " + cmbDocuments.SelectedIndex + " , GEN_STR_DISP_PATTERN = " + iPattern + " WHERE object = " + (int)enumObject.DOCUMENT + " " +
                    "ELSE  INSERT INTO GENEALOGY_VIEW_SETTINGS(OBJECT, VIEW_TYPE,GEN_STR_DISP_PATTERN) VALUES(" + (int)enumObject.DOCUMENT + "," + cmbDocuments.SelectedIndex + "," + iPattern + ")";
                alSQL.Add(strTemp);

                strTemp = "IF EXISTS(SELECT * FROM GENEALOGY_VIEW_SETTINGS WHERE OBJECT = " + (int)enumObject.TASK + ") " +
                    "UPDATE GENEALOGY_VIEW_SETTINGS SET VIEW_TYPE = " + cmbTasks.SelectedIndex + " , GEN_STR_DISP_PATTERN = " + iPattern + " WHERE object = " + (int)enumObject.TASK + " " +
                    "ELSE  INSERT INTO GENEALOGY_VIEW_SETTINGS(OBJECT, VIEW_TYPE,GEN_STR_DISP_PATTERN) VALUES(" + (int)enumObject.TASK + "," + cmbTasks.SelectedIndex + "," + iPattern + ")";
                alSQL.Add(strTemp);

                strTemp = "IF EXISTS(SELECT * FROM GENEALOGY_VIEW_SETTINGS WHERE OBJECT = " + (int)enumObject.PART + ") " +
                   "UPDATE GENEALOGY_VIEW_SETTINGS SET VIEW_TYPE = " + cmbParts.SelectedIndex + " , GEN_STR_DISP_PATTERN = " + iPattern + " WHERE object = " + (int)enumObject.PART + " " +
                   "ELSE  INSERT INTO GENEALOGY_VIEW_SETTINGS(OBJECT, VIEW_TYPE,GEN_STR_DISP_PATTERN) VALUES(" + (int)enumObject.PART + "," + cmbParts.SelectedIndex + "," + iPattern + ")";
                alSQL.Add(strTemp);

                strTemp = "IF EXISTS(SELECT * FROM GENEALOGY_VIEW_SETTINGS WHERE OBJECT = " + (int)enumObject.PROJECT + ") " +
                  "UPDATE GENEALOGY_VIEW_SETTINGS SET VIEW_TYPE = " + cmbProjects.SelectedIndex + " , GEN_STR_DISP_PATTERN = " + iPattern + " WHERE object = " + (int)enumObject.PROJECT + " " +
                  "ELSE  INSERT INTO GENEALOGY_VIEW_SETTINGS(OBJECT, VIEW_TYPE,GEN_STR_DISP_PATTERN) VALUES(" + (int)enumObject.PROJECT + "," + cmbProjects.SelectedIndex + "," + iPattern + ")";
                alSQL.Add(strTemp);
                #endregion

                #region Saving the object view settings
                // Refresh statements are added only when the document index differs from the
                // stored one, so an unchanged object costs only its upsert. Each case sets
                // LVL_CODE_DISP_STRING and GENEALOGY_STRING from a pair of columns: 0 uses
                // LEVEL_CODE and GEN_STR_DISP_STYLE_CODE, 1 uses LEVEL_DESCRIPTION and _DESCR, 2
                // uses LVL_STR_CODE_DESC and _CODE_DESCR, and 3 uses LVL_STR_DESC_CODE and
                // _DESCR_CODE.
                if (cmbDocuments.SelectedIndex != iDocView)
                {
                    iViewType = cmbDocuments.SelectedIndex;

                    switch (iViewType)
                    {
                        // Each case adds four statements in this order: copy the display columns
                        // in GENEALOGY for levels 0 and above, call
                        // UPDATE_GENEALOGY_LEVELS_DISPLAY for the object, add one to
                        // CONFIG_GENO.CACHE_DIRTY, then run UPDATE_OBJ_GENO_STR with the object, 0
                        // and the local pattern.
                        case 0:
                            //Show the product genealogy with only codes
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LEVEL_CODE, GENEALOGY_STRING=GEN_STR_DISP_STYLE_CODE  WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.DOCUMENT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.DOCUMENT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.DOCUMENT + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 1:
                            //Show the product genealogy with only description
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LEVEL_DESCRIPTION ,GENEALOGY_STRING=GEN_STR_DISP_STYLE_DESCR WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.DOCUMENT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.DOCUMENT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.DOCUMENT + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 2:
                            //Show the product genealogy with codes & descriptions
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LVL_STR_CODE_DESC,GENEALOGY_STRING=GEN_STR_DISP_STYLE_CODE_DESCR WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.DOCUMENT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.DOCUMENT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.DOCUMENT + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 3:
                            //Show the product genealogy with descriptions & codes
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LVL_STR_DESC_CODE,GENEALOGY_STRING=GEN_STR_DISP_STYLE_DESCR_CODE WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.DOCUMENT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.DOCUMENT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.DOCUMENT + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                    }
                }

                // Uses the same column mapping as the document block, but the task cases add no
                // CONFIG_GENO increment; their other three statements match.
                if (cmbTasks.SelectedIndex != iTaskView)
                {
                    iViewType = cmbTasks.SelectedIndex;

                    switch (iViewType)
                    {
                        case 0:
                            //Show the product genealogy with only codes
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LEVEL_CODE, GENEALOGY_STRING=GEN_STR_DISP_STYLE_CODE  WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.TASK;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.TASK;
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.TASK + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 1:
                            //Show the product genealogy with only description
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LEVEL_DESCRIPTION ,GENEALOGY_STRING=GEN_STR_DISP_STYLE_DESCR WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.TASK;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.TASK;
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.TASK + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 2:
                            //Show the product genealogy with codes & descriptions
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LVL_STR_CODE_DESC,GENEALOGY_STRING=GEN_STR_DISP_STYLE_CODE_DESCR WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.TASK;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.TASK;
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.TASK + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 3:
                            //Show the product genealogy with descriptions & codes
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LVL_STR_DESC_CODE,GENEALOGY_STRING=GEN_STR_DISP_STYLE_DESCR_CODE WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.TASK;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.TASK;
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.TASK + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                    }
                }

                // Adds the same four statements as the document block, for PART. This block runs
                // even when the parts combo is hidden.
                if (cmbParts.SelectedIndex != iPartView)
                {
                    iViewType = cmbParts.SelectedIndex;

                    switch (iViewType)
                    {
                        case 0:
                            //Show the product genealogy with only codes
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LEVEL_CODE, GENEALOGY_STRING=GEN_STR_DISP_STYLE_CODE  WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.PART;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.PART;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.PART + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 1:
                            //Show the product genealogy with only description
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LEVEL_DESCRIPTION ,GENEALOGY_STRING=GEN_STR_DISP_STYLE_DESCR WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.PART;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.PART;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.PART + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 2:
                            //Show the product genealogy with codes & descriptions
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LVL_STR_CODE_DESC,GENEALOGY_STRING=GEN_STR_DISP_STYLE_CODE_DESCR WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.PART;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.PART;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.PART + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 3:
                            //Show the product genealogy with descriptions & codes
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LVL_STR_DESC_CODE,GENEALOGY_STRING=GEN_STR_DISP_STYLE_DESCR_CODE WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.PART;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.PART;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.PART + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                    }
                }

                // Adds the same statements for PROJECT. An index outside 0..3 matches no case in
                // any of these switches and adds nothing for that object.
                if (cmbProjects.SelectedIndex != iProjectView)
                {
                    iViewType = cmbProjects.SelectedIndex;

                    switch (iViewType)
                    {
                        case 0:
                            //Show the product genealogy with only codes
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LEVEL_CODE, GENEALOGY_STRING=GEN_STR_DISP_STYLE_CODE  WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.PROJECT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.PROJECT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.PROJECT + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 1:
                            //Show the product genealogy with only description
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LEVEL_DESCRIPTION ,GENEALOGY_STRING=GEN_STR_DISP_STYLE_DESCR WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.PROJECT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.PROJECT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.PROJECT + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 2:
                            //Show the product genealogy with codes & descriptions
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LVL_STR_CODE_DESC,GENEALOGY_STRING=GEN_STR_DISP_STYLE_CODE_DESCR WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.PROJECT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.PROJECT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.PROJECT + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                        case 3:
                            //Show the product genealogy with descriptions & codes
                            strTemp = " UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = LVL_STR_DESC_CODE,GENEALOGY_STRING=GEN_STR_DISP_STYLE_DESCR_CODE WHERE LEVEL_NUMBER >= 0 AND OBJECT = " + (int)enumObject.PROJECT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE_GENEALOGY_LEVELS_DISPLAY " + (int)enumObject.PROJECT;
                            alSQL.Add(strTemp);
                            strTemp = " UPDATE CONFIG_GENO SET CACHE_DIRTY=CACHE_DIRTY+1";
                            alSQL.Add(strTemp);
                            strTemp = " EXEC [UPDATE_OBJ_GENO_STR] " + (int)enumObject.PROJECT + ", 0, " + iPattern;
                            alSQL.Add(strTemp);
                            break;
                    }
                }

                // The ArrayList is copied into a string array for ExecuteSQL, and sRetVals is
                // sized to match.
                sSQLs = new string[alSQL.Count];
                sRetVals = new string[alSQL.Count];
                alSQL.CopyTo(sSQLs);

                if (sSQLs.Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1585"), oTools.
                       ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // All collected statements go to ExecuteSQL in one call, and 1 means success.
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLs, ref sRetVals, ref sRetVal);

                if (iRetVal == 1)
                {
                    // The new indices become the baseline, so a second Apply with no change sends
                    // only the four upserts.
                    iDocView = this.cmbDocuments.SelectedIndex;
                    iTaskView = this.cmbTasks.SelectedIndex;
                    iPartView = this.cmbParts.SelectedIndex;
                    iProjectView = this.cmbProjects.SelectedIndex;
                }
                else
                {
                    // A failed batch is turned into an exception, so the catch below sets
                    // bSaveFailed, shows sRetVal and logs it; the pattern refresh and the cache
                    // call are then skipped.
                    throw new Exception(sRetVal);
                }

                #endregion

                #region Updating the strings of objects

                //Updating the strings of all existing objects with the new pattern.
                if (iPattern != this.iPattern)
                {
                    // Runs only when the radios differ from the pattern read on load. Example:
                    // loaded 0, user checks child-to-parent, so local 1 differs from 0 and
                    // UPDATE_ALL_OBJS_GENO_STR runs. Because this.iPattern keeps its loaded value,
                    // each later save with 1 runs it again.
                    sSQLs = new string[1];
                    sRetVals = new string[1];
                    sRetVal = string.Empty;

                    sSQLs[0] = " EXEC [UPDATE_ALL_OBJS_GENO_STR]";

                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLs, ref sRetVals, ref sRetVal);
                    // A failure here sets bSaveFailed and shows a warning but does not throw, so
                    // the updated baselines stay in place and MakeCacheDirty still runs.
                    if (iRetVal != 1)
                    {
                        bSaveFailed = true;
                        MessageBox.Show(sRetVal, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                #endregion

                // Reached only after the main batch has succeeded.
                oTools.oIShowObj.MakeCacheDirty();
            }
            catch (Exception ex)
            {
                // This catch also handles the exception thrown when the batch fails.
                bSaveFailed = true;
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SaveGenealogySettings", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Closes only when the save finished with no failure. After a failure the dialog stays
        /// open with the user's choices still selected.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            SaveGenealogySettings();
            if (bSaveFailed)
                return;

            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1788"), oTools.
                ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            this.Close();
        }

        /// <summary>
        /// Saves and keeps the dialog open. bSaveFailed is not read here, so the save's own message
        /// is the only feedback.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            SaveGenealogySettings();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also has DialogResult.Cancel set in InitializeComponent, and closing this
            // way saves nothing.
            this.Close(); 
        }

        /// <summary>
        /// Hands the form to CGuiApi.CustomiseUI with the executing assembly's name. A return other
        /// than 1, or an exception, leaves the form as it was and shows no message.
        /// </summary>
        private void Localise()
        {
            CGuiApi oGuiApi = new CGuiApi();
            Form poForm = null;
            string sErr = string.Empty;

            try
            {
                poForm = this;
                if (oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref poForm, ref sErr) != 1)
                    return;
            }
            catch { }
        }

    }
}
