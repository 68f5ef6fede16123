/*
 * Builds a security explorer: a tree of genealogy levels and module nodes loaded from the
 * database, plus a fixed Masters subtree built in code. From the selected node the user opens the
 * matching security or properties dialog or a security report, and for document nodes can
 * generate, import or export security settings as spreadsheets. On load, FillExplorerTree runs one
 * batched query into oDsGenealogy, calls AddMastersToList to append Masters rows with newly
 * numbered GENO_KEY values, caches icons into imgImages16, sets IMAGE_INDEX on each row and binds
 * the table to the tree. Every toolbar handler reads LEVEL_NUMBER, OBJECT, GENO_KEY and, for
 * Masters rows, MASTER_KEY from the selected node, so each one depends on that load having
 * completed. Keys typed in the tree build a prefix search that a timer runs and that cycles
 * through matching descriptions.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// The form keeps no copy of the current selection. Each handler reads xtlExplorer.Selection[0]
    /// when it runs, so it always acts on whichever node is selected at click time. oDsGenealogy is
    /// the only data store: it drives the tree display, the Masters dialogs and the security report
    /// arguments.
    /// </summary>
    public class frmShowSecurity : System.Windows.Forms.Form
    {
        #region Variable Declaration

        /// <summary>
        /// The Tools instance passed by ref to the constructor. It is passed on by ref to every
        /// dialog and helper created here. It also provides GetData, CompileSQL, ErrorLog, the
        /// LoginName and the Integrate* switches that decide which optional modules appear in the
        /// tree and in the Masters subtree.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Filled by FillExplorerTree from three statements. Tables[0] holds the tree rows, later
        /// extended with IMAGE_INDEX, MASTER_KEY and PARENT_MASTER_KEY columns. Tables[1] holds
        /// level icon file ids. Tables[2] holds the user's shortcuts. Tables[0].DefaultView is the
        /// tree's data source, so rows added here appear as nodes.
        /// </summary>
        private System.Data.DataSet oDsGenealogy = new System.Data.DataSet();
        /// <summary>
        /// Keystrokes collected by xtlExplorer_KeyPress since the last search. timer1_Tick copies
        /// it into cChar, runs the search and then empties it.
        /// </summary>
        private string sKeyValue = string.Empty;

        /// <summary>
        /// sTimeNow, dTimeNow and tDiff are scratch values for timer1_Tick; dt records when the
        /// last search ran. dt starts at the DateTime default (year 1), so on the first tick after
        /// the first keypress the gap is far more than one second and the search runs at once.
        /// </summary>
        private string sTimeNow = string.Empty;
        private System.DateTime dTimeNow = new System.DateTime();
        private System.DateTime dt = new System.DateTime();
        private System.TimeSpan tDiff;

        int iCount = 0;
        /// <summary>
        /// sArray holds the GENO_KEY values already focused for the current prefix. cStore is the
        /// prefix of the previous search, cChar is the prefix being searched, and iSearchCnt counts
        /// how many matches have been focused since the history was last cleared.
        /// </summary>
        System.Collections.ArrayList sArray = new System.Collections.ArrayList();
        string cStore = string.Empty;
        string cChar = string.Empty;
        int iSearchCnt = 0;

        /// <summary>
        /// Replaced on every search by the default view of a fresh copy of Tables[0]. Row filters
        /// set on it therefore never affect the view the tree is bound to.
        /// </summary>
        System.Data.DataView odtView = new System.Data.DataView();

        /// <summary>
        /// GENO_KEY given to the Masters root row by AddMastersToList. Each level-0 Masters group
        /// row uses this value as its PARENT_GENO_KEY, which places all groups under that root in
        /// the tree.
        /// </summary>
        int iMasterGenKey = 0;
        #endregion

        /// <summary>
        /// Designer images occupy positions 0 to 47. Icons downloaded at load are added after them.
        /// IMAGE_INDEX values index into this list, and the list is set as the tree's
        /// SelectImageList.
        /// </summary>
        public System.Windows.Forms.ImageList imgImages16;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private DevExpress.XtraTreeList.TreeList xtlExplorer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGenoKey;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcParentGenoyKey;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcObject;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelDescr;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbShowSecurityReport;
        /// <summary>
        /// No Interval is set in InitializeComponent, so the WinForms default of 100 ms applies.
        /// Each keypress starts the timer, and the timer stops itself only after a search has run.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripDropDownButton tsbExportImportSecuritySettings;
        private System.Windows.Forms.ToolStripMenuItem generateTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFromExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;

        #region Constructor
        /// <summary>
        /// Only stores Tools and creates the controls. No data is read until the Load event calls
        /// FillExplorerTree.
        /// </summary>
        public frmShowSecurity(ref Shared.Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
        }
        #endregion

        #region Private Functions

        // <summary>
        // Fill the DataSet by calling the GetData Function of Tools class by passing the arrays DataSet and SelectCommands
        // </summary>
        private void FillExplorerTree()
        {
            // Sends three statements in one GetData call, adds image columns and the Masters
            // subtree, downloads icons, assigns an IMAGE_INDEX to every tree row, and binds
            // Tables[0] to xtlExplorer. Any failure before binding goes to the outer catch, which
            // shows an error and leaves the tree empty.
            int iCount = -1;
            string sErr = "";
            // Four slots, of which three are filled. The code below reads the results by position:
            // Tables[0] is the genealogy query, Tables[1] is the icon query and Tables[2] is the
            // shortcut query.
            string[] sConnString = new String[4];
            // In the icon pass, iRowPos holds the row's LEVEL_NUMBER and iNextIconIndex holds its
            // OBJECT value.
            int iRowPos = 0;
            int iNextIconIndex = 0;
            string sRevFileID;
            string sRevSmallIconFileName;
            string sSQl = string.Empty;
            string sSQl2 = string.Empty;

            try
            {
                // Genealogy rows are left-joined to LEVEL_MASTER to pick up icon file ids, leaving
                // out a fixed list of OBJECT values. Literal UNION rows then add module nodes with
                // the same column order: GENO_KEY, PARENT_GENO_KEY 1, OBJECT from the enum,
                // LEVEL_NUMBER -1, code, description and both icon ids 1. For example, the Masters
                // row arrives with GENO_KEY -28, which AddMastersToList later searches for and
                // gives a new key.
                sSQl = "*, SELECT GENEALOGY.GENO_KEY, GENEALOGY.PARENT_GENO_KEY, GENEALOGY.OBJECT, GENEALOGY.LEVEL_NUMBER,  GENEALOGY.LVL_CODE_DISP_STRING AS LEVEL_CODE, GENEALOGY.LEVEL_DESCRIPTION, LEVEL_MASTER.LARGE_ICON_FILE_ID AS LARGE_ICON,  LEVEL_MASTER.SMALL_ICON_FILE_ID AS SMALL_ICON FROM GENEALOGY LEFT OUTER JOIN LEVEL_MASTER " +
                    " ON GENEALOGY.OBJECT = LEVEL_MASTER.OBJECT AND GENEALOGY.LEVEL_NUMBER = LEVEL_MASTER.LEVEL_NUMBER WHERE GENEALOGY.OBJECT<>2 AND GENEALOGY.OBJECT<>8 AND GENEALOGY.OBJECT<>17" +
                    " AND GENEALOGY.OBJECT<>26 AND GENEALOGY.OBJECT<>27 AND GENEALOGY.OBJECT<>53 AND GENEALOGY.OBJECT<>69" +
                    " AND GENEALOGY.OBJECT<>70 AND GENEALOGY.OBJECT<>78 AND GENEALOGY.OBJECT<>79" +

                    "UNION SELECT -1,1," + Convert.ToInt32(Shared.Enumerators.Objects.Minutes_of_Meeting) + ",-1,'Minutes Of Meeting','Minutes Of Meeting',1,1 " +
                    "UNION SELECT -2,1," + Convert.ToInt32(Shared.Enumerators.Objects.ChangeMgt) + ",-1,'Workflow','Workflow',1,1 " +
                    "UNION SELECT -86,1," + Convert.ToInt32(Shared.Enumerators.Objects.LiveReview) + ",-1,'Live Review','Live Review',1,1 " +
                    "UNION SELECT -3,1," + Convert.ToInt32(Shared.Enumerators.Objects.Transmittal) + ",-1,'Document Transmittal','Document Transmittal',1,1 " +
                    "UNION SELECT -39,1," + Convert.ToInt32(Shared.Enumerators.Objects.Submittal) + ",-1,'Document Submittal','Document Submittal',1,1 " +
                    "UNION SELECT -40,1," + Convert.ToInt32(Shared.Enumerators.Objects.Package) + ",-1,'Document Package','Document Package',1,1 " +
                    "UNION SELECT -54,1," + Convert.ToInt32(Shared.Enumerators.Objects.Cost) + ",-1,'Cost','Cost',1,1 " +
                    "UNION SELECT -5,1," + Convert.ToInt32(Shared.Enumerators.Objects.Report) + ",-1,'Report','Report',1,1 " +
                    "UNION SELECT -28,1," + Convert.ToInt32(Shared.Enumerators.Objects.Masters) + ",-1,'Masters','Masters',1,1 " +
                    "UNION SELECT -72,1," + Convert.ToInt32(Shared.Enumerators.Objects.Risk) + ",-1,'Risk','Risk',1,1 " +
                    "UNION SELECT -68,1," + Convert.ToInt32(Shared.Enumerators.Objects.DefectsAndNcr) + ",-1,'Defects and NCR','Defects and NCR',1,1";

                // Smart Folders and File Manager module rows are always added. The rows below
                // depend on the oTools switches being 1.
                sSQl = sSQl + " UNION SELECT -27,1," + Convert.ToInt32(Shared.Enumerators.Objects.Search_Folders) + ",-1,'Smart Folders','Smart Folders',1,1 ";
                sSQl = sSQl + "UNION SELECT -65,1," + Convert.ToInt32(Shared.Enumerators.Objects.FileManager) + ",-1,'File Manager','File Manager',1,1 ";

                // The same IntegrateBlog switch also makes AddMastersToList add the Ideation group
                // and its three child masters.
                if (oTools.IntegrateBlog == 1)
                {
                    sSQl = sSQl + "UNION SELECT -6,1," + Convert.ToInt32(Shared.Enumerators.Objects.BLOG) + ",-1,'Ideation','Ideation',1,1 ";
                }

                if (oTools.IntegrateDashboard == 1)
                {
                    sSQl = sSQl + "UNION SELECT -7,1," + Convert.ToInt32(Shared.Enumerators.Objects.Dashboard) + ",-1,'Dashboard','Dashboard',1,1 ";
                }

                // OBJECT 2 is excluded from the main query and added back here. Only rows with
                // IS_HIDDEN_IN_TREE=0 return. IntegratePart also controls the Plant, Part and
                // Product Structure entries in the Masters subtree.
                if (oTools.IntegratePart == 1)
                {
                    sSQl = sSQl + " UNION SELECT GENEALOGY.GENO_KEY, GENEALOGY.PARENT_GENO_KEY, GENEALOGY.OBJECT, GENEALOGY.LEVEL_NUMBER,  GENEALOGY.LVL_CODE_DISP_STRING AS LEVEL_CODE, GENEALOGY.LEVEL_DESCRIPTION, LEVEL_MASTER.LARGE_ICON_FILE_ID AS LARGE_ICON,  LEVEL_MASTER.SMALL_ICON_FILE_ID AS SMALL_ICON FROM GENEALOGY LEFT OUTER JOIN LEVEL_MASTER " +
                    " ON GENEALOGY.OBJECT = LEVEL_MASTER.OBJECT AND GENEALOGY.LEVEL_NUMBER = LEVEL_MASTER.LEVEL_NUMBER WHERE IS_HIDDEN_IN_TREE=0 " +
                    " AND GENEALOGY.OBJECT=2";
                }

                // Adds back non-hidden OBJECT 8 rows, which the main query leaves out.
                if (oTools.IntegrateBOM == 1)
                {
                    sSQl = sSQl + " UNION SELECT GENEALOGY.GENO_KEY, GENEALOGY.PARENT_GENO_KEY, GENEALOGY.OBJECT, GENEALOGY.LEVEL_NUMBER,  GENEALOGY.LVL_CODE_DISP_STRING AS LEVEL_CODE, GENEALOGY.LEVEL_DESCRIPTION, LEVEL_MASTER.LARGE_ICON_FILE_ID AS LARGE_ICON,  LEVEL_MASTER.SMALL_ICON_FILE_ID AS SMALL_ICON FROM GENEALOGY LEFT OUTER JOIN LEVEL_MASTER " +
                        " ON GENEALOGY.OBJECT = LEVEL_MASTER.OBJECT AND GENEALOGY.LEVEL_NUMBER = LEVEL_MASTER.LEVEL_NUMBER WHERE IS_HIDDEN_IN_TREE=0 " +
                        " AND GENEALOGY.OBJECT=8 ";
                }

                // Adds back every OBJECT 17 row, with no IS_HIDDEN_IN_TREE filter.
                // IntegrateCertification also adds the CRMS group in AddMastersToList.
                if (oTools.IntegrateCertification == 1)
                {
                    sSQl = sSQl + " UNION SELECT GENEALOGY.GENO_KEY, GENEALOGY.PARENT_GENO_KEY, GENEALOGY.OBJECT, GENEALOGY.LEVEL_NUMBER,  GENEALOGY.LVL_CODE_DISP_STRING AS LEVEL_CODE, GENEALOGY.LEVEL_DESCRIPTION, LEVEL_MASTER.LARGE_ICON_FILE_ID AS LARGE_ICON,  LEVEL_MASTER.SMALL_ICON_FILE_ID AS SMALL_ICON FROM GENEALOGY LEFT OUTER JOIN LEVEL_MASTER " +
                        " ON GENEALOGY.OBJECT = LEVEL_MASTER.OBJECT AND GENEALOGY.LEVEL_NUMBER = LEVEL_MASTER.LEVEL_NUMBER WHERE GENEALOGY.OBJECT=17 ";
                }

                // Adds back every OBJECT 26 row, with no hidden filter.
                if (oTools.IntegrateFactoryOrder == 1)
                {
                    sSQl = sSQl + " UNION SELECT GENEALOGY.GENO_KEY, GENEALOGY.PARENT_GENO_KEY, GENEALOGY.OBJECT, GENEALOGY.LEVEL_NUMBER,  GENEALOGY.LVL_CODE_DISP_STRING AS LEVEL_CODE, GENEALOGY.LEVEL_DESCRIPTION, LEVEL_MASTER.LARGE_ICON_FILE_ID AS LARGE_ICON,  LEVEL_MASTER.SMALL_ICON_FILE_ID AS SMALL_ICON FROM GENEALOGY LEFT OUTER JOIN LEVEL_MASTER " +
                        " ON GENEALOGY.OBJECT = LEVEL_MASTER.OBJECT AND GENEALOGY.LEVEL_NUMBER = LEVEL_MASTER.LEVEL_NUMBER WHERE GENEALOGY.OBJECT=26 ";
                }

                // The sort applies to the whole UNION. Rows arrive in Tables[0] ordered by
                // LEVEL_NUMBER and then LEVEL_CODE, so -2 and -1 rows come before genealogy levels
                // 0 and up.
                sSQl = sSQl  + " order by LEVEL_NUMBER, LEVEL_CODE";

                sConnString[0] = sSQl;

                // Level icon rows where both icon ids are present. This becomes Tables[1], which
                // drives the download loop and is the lookup table for the LARGE_ICON match in the
                // icon pass.
                sSQl2 = "*, SELECT OBJECT, LEVEL_NUMBER, LARGE_ICON_FILE_ID, SMALL_ICON_FILE_ID FROM LEVEL_MASTER " +
                    " WHERE LEVEL_NUMBER > -1 AND LARGE_ICON_FILE_ID IS NOT NULL AND SMALL_ICON_FILE_ID IS NOT NULL ";

                sConnString[1] = sSQl2;

                // The login name goes through CompileSQL before it is placed inside the N'...'
                // literal.
                sConnString[2] = "*, SELECT OBJECT, OBJECT_ID, SHORTCUT_NAME, SHORTCUT_DESCR FROM SHORTCUTS " +
                    " WHERE LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "'";

                // GetData returns 1 on success. Any other value is raised with sErr, so the outer
                // catch shows message M_1420 plus the text and skips everything after this point.
                iCount = oTools.GetData(oTools.Native, sConnString, ref oDsGenealogy, ref sErr);

                if (iCount != 1)
                {
                    throw (new Exception(sErr));
                }

                // If no tables come back, or Tables[0] is empty, the method does nothing more. The
                // tree stays unbound and no Masters rows are added.
                if (oDsGenealogy != null && oDsGenealogy.Tables.Count != 0)
                {
                    if (oDsGenealogy.Tables[0].Rows.Count != 0)
                    {
                        //Add Image Index Columns to the datasets
                        oDsGenealogy.Tables[0].Columns.Add("IMAGE_INDEX", typeof(System.Int32));
                        // IMAGE_INDEX is added to both tables. Tables[1] records the list position
                        // of each downloaded icon, and Tables[0] rows copy it. The column must
                        // exist before AddMastersToList, because that method writes IMAGE_INDEX
                        // into every Masters row.
                        oDsGenealogy.Tables[1].Columns.Add("IMAGE_INDEX", typeof(System.Int32));
                        // Commits the schema change so later per-row AcceptChanges calls start
                        // from unchanged rows.
                        oDsGenealogy.AcceptChanges();      
                        
                        // Must run after the IMAGE_INDEX column exists and before the icon pass.
                        // It works on the oDsGenealogy field, which is the same object passed
                        // here. Its own failures are reported inside it and do not stop the
                        // download or binding that follow.
                        AddMastersToList(ref oDsGenealogy, ref sErr);
                        
                        oTools.Msg("Downloading Icon files...");
                        // One FileManager is shared by all icon copies in the loop below.
                        FileManager.FileManager oFileManager = new FileManager.FileManager(ref oTools);

                        //Copy Icon files to local folder
                        if (!System.IO.Directory.Exists(oTools.LocalUserAppDataPath + "\\Cache"))
                            System.IO.Directory.CreateDirectory(oTools.LocalUserAppDataPath + "\\Cache");

                        #region "Copy of Icon files from server to local and open it and add to the imagelist "
                        foreach (DataRow dr in oDsGenealogy.Tables[1].Rows)
                        {
                            // Each row has its own try block. A failed copy or an unreadable image
                            // only leaves that row's IMAGE_INDEX empty, and the remaining icons
                            // are still processed.
                            try
                            {
                                if (!dr["SMALL_ICON_FILE_ID"].ToString().Trim().Equals(string.Empty))
                                {
                                    //Copy File
                                    sRevFileID = Convert.ToString(dr["SMALL_ICON_FILE_ID"]);
                                    sRevSmallIconFileName = oTools.LocalUserAppDataPath + "\\Cache\\" + dr["SMALL_ICON_FILE_ID"].ToString();
                                    // The copy happens only when the cache has no file with this
                                    // id. A stale cached file is reused as it is.
                                    if (!System.IO.File.Exists(sRevSmallIconFileName))
                                    {
                                        // The copy result and sErr are not checked. The
                                        // File.Exists test below decides whether an image is
                                        // loaded.
                                        oFileManager.Copy(Convert.ToInt32(sRevFileID), sRevSmallIconFileName, ref sErr, 0);
                                    }
                                    //Open File and add it to the ImageList
                                    if (System.IO.File.Exists(sRevSmallIconFileName))
                                    {
                                        imgImages16.Images.Add(Image.FromFile(sRevSmallIconFileName));
                                        // Count - 1 is the index of the image just added, which is
                                        // the value the tree needs to show it.
                                        dr["IMAGE_INDEX"] = imgImages16.Images.Count - 1;
                                    }
                                }

                            }
                            catch { }
                        }
                        #endregion

                        oTools.Msg("Setting Icons...");

                        #region "Creation of indexes to the Images"
                        // Assigns IMAGE_INDEX to every tree row by LEVEL_NUMBER. This includes the
                        // Masters rows, which already carry an index from AddMastersToList and are
                        // left alone in the branches below.
                        foreach (DataRow dr in oDsGenealogy.Tables[0].Rows)
                        {
                            iRowPos = Convert.ToInt32(dr["LEVEL_NUMBER"]);
                            iNextIconIndex = Convert.ToInt32(dr["OBJECT"]);
                            // Three cases: -2 rows get image 0, -1 module rows get per-module
                            // indexes, and every other level takes its icon from Tables[1] or the
                            // default.
                            switch (iRowPos)
                            {
                                case -2:
                                    // LEVEL_NUMBER -2 rows always show designer image 0.
                                    dr["IMAGE_INDEX"] = 0;
                                    break;
                                case -1:
                                    // Non-Masters module rows get a fixed index for Submittal and
                                    // FileManager, and OBJECT + 1 otherwise (OBJECT 5 gives index
                                    // 6). The Masters root is skipped so it keeps
                                    // IconIndexes.Masters from AddMastersToList.
                                    if (Convert.ToInt32(dr["OBJECT"].ToString()) != Convert.ToInt32(Shared.Enumerators.Objects.Masters))
                                    {
                                        if (Convert.ToInt32(dr["OBJECT"].ToString()) == Convert.ToInt32(Shared.Enumerators.Objects.Submittal))
                                            dr["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.SubmittalIconIndex);
                                        else if (Convert.ToInt32(dr["OBJECT"].ToString()) == Convert.ToInt32(Shared.Enumerators.Objects.FileManager))
                                            dr["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.FileManagerIconIndex);
                                        else
                                            dr["IMAGE_INDEX"] = iNextIconIndex + 1;

                                        // These checks run after the chain above and overwrite its
                                        // value. Package, Cost, Risk, DefectsAndNcr, ETendering
                                        // and LiveReview therefore get their own enum indexes,
                                        // whatever OBJECT + 1 would have given.
                                        if (Convert.ToInt32(dr["OBJECT"].ToString()) == Convert.ToInt32(Shared.Enumerators.Objects.Package))
                                            dr["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.PackageIconIndex);

                                        if (Convert.ToInt32(dr["OBJECT"].ToString()) == Convert.ToInt32(Shared.Enumerators.Objects.Cost))
                                            dr["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CostIconIndex); 

                                        if (Convert.ToInt32(dr["OBJECT"].ToString()) == Convert.ToInt32(Shared.Enumerators.Objects.Risk))
                                            dr["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.RiskIconIndex);

                                        if (Convert.ToInt32(dr["OBJECT"].ToString()) == Convert.ToInt32(Shared.Enumerators.Objects.DefectsAndNcr))
                                            dr["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconDefectAndNCR);

                                        if (Convert.ToInt32(dr["OBJECT"].ToString()) == Convert.ToInt32(Shared.Enumerators.Objects.ETendering))
                                            dr["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconETendering);

                                        if (Convert.ToInt32(dr["OBJECT"].ToString()) == Convert.ToInt32(Shared.Enumerators.Objects.LiveReview))
                                            dr["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconLiveReview);

                                    }
                                    break;
                                default:
                                    // Genealogy rows that have a LARGE_ICON id take the
                                    // IMAGE_INDEX of the Tables[1] row whose LARGE_ICON_FILE_ID
                                    // matches. That index points to the small icon downloaded for
                                    // that row. If no row matches, or its icon failed to load, the
                                    // value stays empty.
                                    if (dr["LARGE_ICON"].ToString() != "")
                                    {

                                        // The filter is built from the id text as a bare number.
                                        DataRow[] dRows = oDsGenealogy.Tables[1].Select("LARGE_ICON_FILE_ID=" + dr["LARGE_ICON"].ToString());
                                        if (dRows != null && dRows.Length != 0)
                                            dr["IMAGE_INDEX"] = dRows[0]["IMAGE_INDEX"];
                                    }
                                    else
                                    {
                                        // Rows with no LARGE_ICON get the default icon, except
                                        // Masters rows. Their level-0 and level-1 rows come from
                                        // AddMastersToList with no icon id, and this keeps their
                                        // group icons.
                                        if (Convert.ToInt32(dr["OBJECT"].ToString()) != Convert.ToInt32(Shared.Enumerators.Objects.Masters))
                                        {
                                            dr["IMAGE_INDEX"] = (int)Shared.Enumerators.IconIndexes.DefaultIconIndex;
                                        }
                                    }
                                    break;
                            }
                            // Commits each row at once so the tree receives the rows in an
                            // unchanged state.
                            dr.AcceptChanges();

                        }
                        #endregion

                        #region "Load View"
                        oTools.Msg("Loading explorer view...");
                        try
                        {
                            // Genealogy Explorer View
                            xtlExplorer.KeyFieldName = "GENO_KEY";
                            // KeyFieldName and ParentFieldName turn the flat table into a
                            // hierarchy: each row becomes a child of the row whose GENO_KEY equals
                            // its PARENT_GENO_KEY. The literal module rows, with parent 1,
                            // therefore sit under the row keyed 1.
                            xtlExplorer.ParentFieldName = "PARENT_GENO_KEY";
                            xtlExplorer.ImageIndexFieldName = "IMAGE_INDEX";
                            // Node images come from imgImages16 at the position stored in
                            // IMAGE_INDEX.
                            xtlExplorer.SelectImageList = this.imgImages16;
                            // Binding the DefaultView means later row changes in Tables[0] appear
                            // in the tree without rebinding.
                            xtlExplorer.DataSource = oDsGenealogy.Tables[0].DefaultView;
                            
                            // Expand 1st Level Nodes
                            if (xtlExplorer.Nodes.Count > 0)
                            {
                                // Only the first root node is expanded. Deeper levels stay
                                // collapsed.
                                xtlExplorer.Nodes[0].Expanded = true;
                            }
                            // Focusing the first node raises FocusedNodeChanged, which sets the
                            // enabled state of the export/import drop-down for that node.
                            xtlExplorer.FocusedNode = xtlExplorer.Nodes.FirstNode;
                            
                        }
                        catch { }
                        #endregion


                    }
                }
            }

            catch (Exception er)
            {
                // The M_1420 text is followed by the exception message. Logging has its own try so
                // a logging failure cannot escape the handler.
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1420") + er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "FillExplorerTree", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        // <summary>
        // Opens the Properties Form by calling the ShowLevelProperties Function on the Tools API 
        // </summary>
        private void ShowLevelProperties()
        {
            // Opens the dialog that fits the selected node. Level -1 module nodes open the
            // functional security form. CBS, Masters, Ideation and Dashboard nodes open their own
            // forms. All other nodes open LevelTools level properties for the object and GENO_KEY.
            int iGenoKey = 0;
            string sErr = string.Empty;

            try
            {
                // Called from the toolbar, so it checks the selection itself. With nothing
                // selected it does nothing.
                if (xtlExplorer.Selection.Count == 0 || xtlExplorer.Selection[0] == null)
                    return;

                // LEVEL_NUMBER -2 nodes have no properties to show.
                if (Convert.ToInt32(xtlExplorer.Selection[0]["LEVEL_NUMBER"]) == -2)
                    return;

                // Only the final LevelTools branch uses this enum value.
                Shared.Enumerators.Objects iObjectID = (Shared.Enumerators.Objects)Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]);

                // This branch covers level -1 nodes whose OBJECT is outside this list. Listed
                // objects at -1, and every node at another level, go to the else-if chain below.
                if (Convert.ToInt32(xtlExplorer.Selection[0]["LEVEL_NUMBER"]) == -1 &&
                    (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Document))
                    && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Part))
                    && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.BOM))
                    && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.CertificationBreakdownStructure))
                    && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.BLOG))
                    && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Dashboard))
                    && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.MoM))
                    && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.CRMS))
                    && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Masters)))
                {
                    // Opens the functional security form when the object is one of these modules
                    // or is LiveReview. A level -1 object that is in neither list takes no action
                    // and no dialog appears.
                    if (!((Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Scheduling))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Note))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Word))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Minutes_of_Meeting))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.ChangeMgt))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Transmittal))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Allocation))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Report))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.FactorySubsystem))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Search_Folders))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Submittal))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Package))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Dashboard))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Cost))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.FileManager))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Risk))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.DefectsAndNcr))
                        && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.ETendering)))
                        || (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.LiveReview)))
                    {
                        // eMoudule tells the form which module's functional security to show. It
                        // is set from the switch below before the form is shown.
                        WSecurity.frmFunctionalSecurity oSecurity = new WSecurity.frmFunctionalSecurity(ref oTools);
                        oSecurity.StartPosition = FormStartPosition.CenterScreen;

                        switch ((Shared.Enumerators.Objects)Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]))
                        {
                            // MoM sets no module, so the form keeps its own default eMoudule.
                            case Shared.Enumerators.Objects.MoM:
                                break;
                            case Shared.Enumerators.Objects.Scheduling:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Scheduling;
                                break;
                            case Shared.Enumerators.Objects.Note:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Note;
                                break;
                            case Shared.Enumerators.Objects.Word:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Word;
                                break;
                            case Shared.Enumerators.Objects.Minutes_of_Meeting:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Minutes_of_Meeting;
                                break;
                            case Shared.Enumerators.Objects.ChangeMgt:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.ChangeMgt;
                                break;
                            case Shared.Enumerators.Objects.Transmittal:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Transmittal;
                                break;
                            case Shared.Enumerators.Objects.Allocation:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Allocation;
                                break;
                            case Shared.Enumerators.Objects.Report:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Report;
                                break;
                            case Shared.Enumerators.Objects.FactorySubsystem:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.FactorySubsystem;
                                break;
                            case Shared.Enumerators.Objects.Search_Folders:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Search_Folders;
                                break;
                            case Shared.Enumerators.Objects.Dashboard:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Dashboard;
                                break;
                            case Shared.Enumerators.Objects.Submittal:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Submittal;
                                break;
                            case Shared.Enumerators.Objects.Package:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Package;
                                break;
                            case Shared.Enumerators.Objects.Cost:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Cost;
                                break;
                            case Shared.Enumerators.Objects.FileManager:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.FileManager;
                                break;
                            case Shared.Enumerators.Objects.Risk:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Risk;
                                break;
                            case Shared.Enumerators.Objects.DefectsAndNcr:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.DefectsAndNcr;
                                break;
                            case Shared.Enumerators.Objects.ETendering:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.ETendering;
                                break;
                            case Shared.Enumerators.Objects.LiveReview:
                                oSecurity.eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.LiveReview;
                                break;
                        }
                        oSecurity.ShowDialog();
                    }
                }

                else if (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.CertificationBreakdownStructure))
                {
                    // Reached when the branch above is false, that is, when the level is not -1 or
                    // the object is in the first list. A CertificationBreakdownStructure node at
                    // any level opens CBS security.
                    ShowCRMSSecurity();
                }

                else if (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.Masters))
                {
                    // Masters nodes at every level come here, including the root at -1, because
                    // Masters is in the first exclusion list.
                    ShowMasterSecurity();
                }

                else if (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.BLOG))
                {
                    // Ideation (BLOG) nodes open the blog functional security form.
                    ShowBlogSecurity();
                }
                else if (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.Dashboard))
                {
                    // Dashboard nodes open the dashboard functional security form.
                    ShowDashboard();
                }


                else
                {
                    // Covers Document, Part, BOM, MoM and CRMS nodes at -1 and genealogy levels 0
                    // and up. The dialog shows the LOV and Properties tabs and opens on LOV. sErr
                    // is not read after the call.
                    iGenoKey = Convert.ToInt32(xtlExplorer.Selection[0]["GENO_KEY"]);
                    LevelManager.LevelTools oLevelTools = new LevelManager.LevelTools(ref oTools);
                    oLevelTools.ShowDefaultLevelProperties(iObjectID,
                        LevelManager.LevelTools.VisibleTabs.LOV | LevelManager.LevelTools.VisibleTabs.Properties, iGenoKey, LevelManager.LevelTools.PropertyTabs.LOV, ref sErr);
                }
            }

            catch (Exception er)
            {
                // Errors here are shown as an information box with the raw exception text, then
                // logged.
                System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "ShowLevelProperties", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// oCBSDFS is set to CRMS before ShowDialog, which selects the CRMS default functional
        /// security view in the CBS form.
        /// </summary>
        private void ShowCRMSSecurity()
        {
            CertificationBreakdownStructure.frmCBSFunctionalSecurity oCRMSFrm = new CertificationBreakdownStructure.frmCBSFunctionalSecurity(ref oTools);
            oCRMSFrm.oCBSDFS = CertificationBreakdownStructure.frmCBSFunctionalSecurity.DefaultFunSecurity.CRMS;
            oCRMSFrm.ShowDialog();
        }

        /// <summary>
        /// Shows the blog functional security form modally with the shared Tools.
        /// </summary>
        private void ShowBlogSecurity()
        {
            WrenchBlog.frmBLOGFunctionalSecurity oBlog = new WrenchBlog.frmBLOGFunctionalSecurity(ref oTools);
            oBlog.ShowDialog();
        }

        /// <summary>
        /// Shows the dashboard functional security form modally with the shared Tools.
        /// </summary>
        private void ShowDashboard()
        {
            Dash_Board.frmDashboardFunctionalSecurity oDshd = new Dash_Board.frmDashboardFunctionalSecurity(ref oTools);
            oDshd.ShowDialog();
        }

        /// <summary>
        /// Opens master security for the selected Masters row. The title path is built from the
        /// tree, and the whole Masters subtree is passed to the form. It reads MASTER_KEY and
        /// PARENT_MASTER_KEY, which only rows created by AddMastersToList carry.
        /// </summary>
        private void ShowMasterSecurity()
        {
            int iLevel = Convert.ToInt32(xtlExplorer.Selection[0]["LEVEL_NUMBER"]);
            
            WSecurity.frmMasterSecurity oSecurity = new WSecurity.frmMasterSecurity(ref oTools);
            oSecurity.StartPosition = FormStartPosition.CenterScreen;

            // The root gives "Masters". A group gives "Masters --> Document". A child such as
            // Sheet Sizes gives "Masters --> Document --> Sheet Sizes", using its parent node's
            // description.
            if (iLevel == -1)
            {
                oSecurity.sMasterString = "Masters";
            }
            else if (iLevel == 0)
            {
                oSecurity.sMasterString = "Masters --> " + xtlExplorer.Selection[0]["LEVEL_DESCRIPTION"].ToString();
            }
            else
            {
                // A level-1 Masters row always has its group row as tree parent, because
                // AddMastersToList sets its PARENT_GENO_KEY to that group's GENO_KEY.
                oSecurity.sMasterString = "Masters --> " + xtlExplorer.Selection[0].ParentNode["LEVEL_DESCRIPTION"].ToString() + " --> " + xtlExplorer.Selection[0]["LEVEL_DESCRIPTION"].ToString();
            }
            // On the root these are 0 and -1. On a group they are its MastersDetails key and 0. On
            // a child they are its own key and its group's key.
            oSecurity.iMasterKey = Convert.ToInt32(xtlExplorer.Selection[0]["MASTER_KEY"]);
            oSecurity.iParentMasterKey = Convert.ToInt32(xtlExplorer.Selection[0]["PARENT_MASTER_KEY"]);
            oSecurity.iLevel = iLevel;
            // Every row with OBJECT Masters is merged into oDsStructure, giving the form the full
            // subtree whichever node was chosen.
            DataRow[] drows = oDsGenealogy.Tables[0].Select("OBJECT = " + Convert.ToInt32(Shared.Enumerators.Objects.Masters).ToString());
            oSecurity.oDsStructure.Merge(drows);
            oSecurity.ShowDialog();
        }
        #endregion

        #region Events

        // <summary>
        // When the form is loaded FillExplorerTree function is called
        // </summary>
        private void frmShowSecurity_Load(object sender, System.EventArgs e)
        {
            // Fills the tree first, then applies UI customisation, then the admin check and
            // extension hook. An exception anywhere is swallowed, so a later step does not run if
            // an earlier one throws.
            try
            {
                FillExplorerTree();
                // Localise Controls
                Localise();
                //User Admin Rights Verification
                if (!oTools.bAdminGroupUser)
                {
                    // Only admin group users can open the security report. For everyone else its
                    // button stays disabled.
                    tsbShowSecurityReport.Enabled = false;
                }

                //Custom Work Extension Indication
                Shared.CWEIManager customgui = null;
                object objControl = null;
                // CWEIManager is given this assembly's module name, the form name and the form
                // itself. Its return code is not acted on.
                customgui = new Shared.CWEIManager(ref oTools);
                objControl = this;
                string sErr = string.Empty;
                if (customgui.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objControl, ref sErr) != (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Successful)
                {
                }
            }

            catch { }
        }

        // <summary>
        // ShowlevelProperties function is called to open the Properties Form when Properties Button is clicked
        // </summary>
        private void tsbProperties_Click(object sender, System.EventArgs e)
        {
            // ShowLevelProperties repeats this check and also ignores LEVEL_NUMBER -2 nodes.
            if (xtlExplorer.Selection.Count > 0)
            {
                ShowLevelProperties();
            }
        }

        // <summary>
        // To Close the Form when Close Button is clicked
        // </summary>
        private void tsbClose_Click(object sender, System.EventArgs e)
        {
            // Closes the form.
            this.Close();
        }

        /// <summary>
        /// Works out the arguments for frmSelectionWindow: an object id, a GENO_KEY, a comma list
        /// of master keys and a flag that is set only for ChangeMgt. Which arguments get values
        /// depends on the node's level and OBJECT.
        /// </summary>
        private void tsbShowSecurityReport_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool bDatasetReq = false;
                string sMasterKeys = string.Empty;
                int iGenoKey = -1;
                int iObjectId = -1;


                // With no selection, no report opens.
                if (xtlExplorer.Selection.Count == 0 || xtlExplorer.Selection[0] == null)
                    return;

                // LEVEL_NUMBER -2 nodes open no report.
                if (Convert.ToInt32(xtlExplorer.Selection[0]["LEVEL_NUMBER"]) == -2)
                    return;

                // For Masters nodes the report is scoped by MASTER_KEY values taken from the rows
                // built by AddMastersToList.
                if (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.Masters))
                {
                    iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Masters);
                    int iLevel = Convert.ToInt32(xtlExplorer.Selection[0]["LEVEL_NUMBER"]);
                    // For the root, the list holds every Masters row's key, including the root's
                    // own 0.
                    if (iLevel == -1)
                    {
                        DataRow[] dRows = null;
                        dRows = oDsGenealogy.Tables[0].Select("OBJECT=" + Convert.ToInt32(Shared.Enumerators.Objects.Masters).ToString());
                        if (dRows.Length != 0)
                        {
                            foreach (DataRow newRow in dRows)
                            {
                                sMasterKeys = sMasterKeys + newRow["MASTER_KEY"] + ",";
                            }
                            if (sMasterKeys.Length > 0)
                            {
                                // Drops the trailing comma left by the loop, so "11,12,13,"
                                // becomes "11,12,13".
                                sMasterKeys = sMasterKeys.Substring(0, sMasterKeys.Length - 1);
                            }
                        }
                    }
                    else if (iLevel == 0)
                    {
                        // For a group, the list holds its children: the rows whose
                        // PARENT_MASTER_KEY equals the group's MASTER_KEY. A group with four
                        // children gives four keys.
                        DataRow[] dRows = null;
                        dRows = oDsGenealogy.Tables[0].Select("PARENT_MASTER_KEY=" + Convert.ToInt32(xtlExplorer.Selection[0]["MASTER_KEY"]));

                        if (dRows.Length != 0)
                        {
                            foreach (DataRow newRow in dRows)
                            {
                                sMasterKeys = sMasterKeys + newRow["MASTER_KEY"] + ",";
                            }
                            if (sMasterKeys.Length > 0)
                            {
                                sMasterKeys = sMasterKeys.Substring(0, sMasterKeys.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        // For a single master (level 1), only its own key is used.
                        sMasterKeys = xtlExplorer.Selection[0]["MASTER_KEY"].ToString();
                    }

                    // A group with no children, such as Users, falls back to its own key.
                    if (sMasterKeys == string.Empty || sMasterKeys == "")
                    {
                        sMasterKeys = xtlExplorer.Selection[0]["MASTER_KEY"].ToString();
                    }

                }
                // Level -1 module nodes, except object 0, CRMS, Part, BOM and MoM, get an object
                // id from the switch. The Masters root also enters here; it is not in the switch,
                // so it keeps the id set above.
                if (Convert.ToInt32(xtlExplorer.Selection[0]["LEVEL_NUMBER"]) == -1 && (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != 0) &&
                        (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.CRMS)) &&
                        (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.Part)) &&
                        (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.BOM)) &&
                        (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) != Convert.ToInt32(Shared.Enumerators.Objects.MoM)))
                {
                    switch ((Shared.Enumerators.Objects)Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]))
                    {
                        case Shared.Enumerators.Objects.Scheduling:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Scheduling);
                            break;
                        case Shared.Enumerators.Objects.Transmittal:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Transmittal);
                            break;
                        case Shared.Enumerators.Objects.Minutes_of_Meeting:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Minutes_of_Meeting);
                            break;
                        case Shared.Enumerators.Objects.Note:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Note);
                            break;
                        case Shared.Enumerators.Objects.Word:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Word);
                            break;
                        case Shared.Enumerators.Objects.ChangeMgt:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.ChangeMgt);
                            // Only ChangeMgt asks the selection window for a dataset.
                            bDatasetReq = true;
                            break;
                        case Shared.Enumerators.Objects.Allocation:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Allocation);
                            break;
                        case Shared.Enumerators.Objects.Report:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Report);
                            break;
                        case Shared.Enumerators.Objects.BLOG:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.BLOG);
                            break;
                        case Shared.Enumerators.Objects.Dashboard:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Dashboard);
                            break;
                        case Shared.Enumerators.Objects.Search_Folders:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Search_Folders);
                            break;
                        case Shared.Enumerators.Objects.Submittal:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Submittal);
                            break;
                        case Shared.Enumerators.Objects.Package:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Package);
                            break;
                        case Shared.Enumerators.Objects.Cost:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Cost);
                            break;
                        case Shared.Enumerators.Objects.CertificationBreakdownStructure:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.CertificationBreakdownStructure);
                            break;
                        case Shared.Enumerators.Objects.FileManager:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.FileManager);
                            break;
                        case Shared.Enumerators.Objects.Risk:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Risk);
                            break;
                        case Shared.Enumerators.Objects.DefectsAndNcr:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.DefectsAndNcr);
                            break;
                        case Shared.Enumerators.Objects.ETendering:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.ETendering);
                            break;
                        case Shared.Enumerators.Objects.DocumentType:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.DocumentType);
                            break;
                        case Shared.Enumerators.Objects.LiveReview:
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.LiveReview);
                            break;
                    }
                }
                else
                {
                    // All other nodes are scoped by GENO_KEY. This includes Masters groups and
                    // children, which pass their generated key.
                    iGenoKey = Convert.ToInt32(xtlExplorer.Selection[0]["GENO_KEY"]);

                    // Only these five objects set an object id here. Other genealogy nodes keep -1
                    // and are identified by GENO_KEY alone.
                    if (xtlExplorer.Selection[0]["OBJECT"].ToString().Length > 0)
                    {
                        if (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.MoM))
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.MoM);

                        if (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.Document))
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Document);

                        if (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.CRMS))
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.CRMS);

                        if (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.Part))
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.Part);

                        if (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.BOM))
                            iObjectId = Convert.ToInt32(Shared.Enumerators.Objects.BOM);
                    }
                }

                // The window opens unless both values are still -1. That case is a level -1 module
                // missing from the switch. Masters nodes open the window in every case.
                if (!(iObjectId == -1 && iGenoKey == -1) || (Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"]) == Convert.ToInt32(Shared.Enumerators.Objects.Masters)))
                {
                    WSecurity.frmSelectionWindow oSelectioWin = new WSecurity.frmSelectionWindow(ref oTools, iObjectId, iGenoKey, sMasterKeys, bDatasetReq);
                    oSelectioWin.ShowDialog();
                }
            }
            catch (Exception er)
            {
                // Errors are shown as an information box and then logged.
                System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "tsbShowSecurityReport_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Runs on each tick after a keypress. When at least one second has passed since the last
        /// search, it stops the timer, searches with the collected keys and clears the buffer.
        /// Until then, keys keep adding to sKeyValue.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The time-of-day text converts back to a DateTime on today's date, so it can be
                // compared with dt, which holds DateTime.Now from the last search.
                sTimeNow = DateTime.Now.TimeOfDay.ToString();
                dTimeNow = Convert.ToDateTime(sTimeNow);
                tDiff = dTimeNow.Subtract(dt);
                // Example: last search at 10:00:00.2 and a tick at 10:00:00.9 gives 0.7 s, so the
                // timer keeps running and more keys can be added. A tick at 10:00:01.3 runs the
                // search.
                if (tDiff.TotalSeconds >= (double)(1d))
                {
                    // The timer is stopped before searching so a slow search cannot be re-entered
                    // by the next tick.
                    timer1.Stop();
                    // for type searching
                    cChar = sKeyValue;
                    TypeSearching(ref xtlExplorer);
                    sKeyValue = "";
                    // Resetting dt starts the next one-second window from this search.
                    dt = System.DateTime.Now;
                    dTimeNow = dt;
                }
            }
            catch (Exception er)
            {
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }
        #endregion

        #region Position
        /// <summary>
        /// Applies UI customisation for this assembly name to the form. A non-1 result and any
        /// exception are ignored, so the form keeps its designer layout.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi api = new Shared.CGuiApi();
            Form frmInstance = null;
            string strErr = string.Empty;
            try
            {
                frmInstance = this;

                if (api.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref frmInstance, ref strErr) != 1)
                { }
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// Keys are only collected when the tree has nodes. Every keypress restarts the one-second
        /// search timer.
        /// </summary>
        private void xtlExplorer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (xtlExplorer.Nodes.Count > 0)
            {
                sKeyValue += e.KeyChar.ToString();
                timer1.Start();
            }
        }

        #region"For Type Searching"
        /// <summary>
        /// Focuses the next node whose LEVEL_DESCRIPTION starts with cChar. Repeating the same
        /// prefix moves to the next match in table order and wraps to the first. Example with
        /// matches 10, 20, 30 and an empty history: the searches focus 10, 20, 30, then the history
        /// is cleared and 10 is focused again.
        /// </summary>
        private void TypeSearching(ref DevExpress.XtraTreeList.TreeList xtlTree)
        {
            string strImage = string.Empty;
            // Searches a copy of Tables[0], so the RowFilter never changes the rows the tree
            // shows.
            System.Data.DataTable dt = oDsGenealogy.Tables[0].Copy();
            odtView = dt.DefaultView;
            int iGenoKey = -1;

            try
            {

                // A different prefix clears the visited keys, so a new prefix starts from its
                // first match.
                if (cStore != cChar)
                    sArray.Clear();

                // After the first pass the filter is set, so the loop bound becomes the number of
                // matching rows and i walks through the matches.
                for (int i = 0; i < odtView.Count; i++)
                {
                    // 1st try using the 'children id's' for jump to node using same letters text
                    odtView.RowFilter = "LEVEL_DESCRIPTION LIKE '" + oTools.CompileSQL(cChar) + "%' ";
                    // Matches descriptions that start with the CompileSQL-processed prefix, then
                    // takes a table snapshot so rows can be read by position.
                    System.Data.DataTable tmpDt = odtView.ToTable();
                    if (tmpDt.Rows.Count > 0)
                    {
                        // Once as many matches have been focused as exist, the history is cleared
                        // so the cycle starts again.
                        if (odtView.Count <= iSearchCnt)
                        {
                            sArray.Clear();
                            iSearchCnt = 0;
                        }

                        // Column 0 is GENO_KEY, the first column of the genealogy query.
                        iGenoKey = int.Parse(tmpDt.Rows[i][0].ToString());
                        if (!sArray.Contains(iGenoKey))
                        {
                            iSearchCnt++;
                            // Moves focus to the tree node with this GENO_KEY and records it so
                            // the next search with the same prefix skips it.
                            DevExpress.XtraTreeList.Nodes.TreeListNode node = xtlTree.FindNodeByFieldValue("GENO_KEY", iGenoKey);
                            xtlTree.FocusedNode = node;
                            sArray.Add(iGenoKey);
                            cStore = cChar;
                            break;
                        }
                        else
                        {
                            // Already visited, so the loop goes on to the next match.
                            cStore = cChar;
                        }

                    }
                    else
                    {
                        // No description starts with the prefix, so focus stays where it is.
                        break;
                    } 
                }
            }
            catch (Exception er)
            {
                try
                {
                    // Search errors are only logged. Focus remains on the current node.
                    oTools.ErrorLog(er.ToString(), er.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the Masters subtree in Tables[0] from fixed rows. It rekeys the literal Masters
        /// row as the root and adds level-0 groups and level-1 masters with GENO_KEY values above
        /// the fetched maximum. Each row records MASTER_KEY and PARENT_MASTER_KEY, which
        /// ShowMasterSecurity and the report handler use to find a node's children. Optional groups
        /// depend on the oTools Integrate* switches.
        /// </summary>
        private void AddMastersToList(ref System.Data.DataSet oDs, ref string AddMastersMsg)
        {
            int iMaxGenoKey = 0;
            int iPgenoKey = 0;
            int iParent = 0;

            try
            {
                // For WorkBreakdown level & level type

                oDsGenealogy.Tables[0].Columns.Add("MASTER_KEY", typeof(System.Int32));
                // These two columns exist only for Masters rows. Other tree rows leave them empty.
                oDsGenealogy.Tables[0].Columns.Add("PARENT_MASTER_KEY", typeof(System.Int32));
                // Without a GENO_KEY column there is nothing to link to, so the new columns are
                // added but no rows.
                if (!oDsGenealogy.Tables[0].Columns.Contains("GENO_KEY"))
                {
                    return;
                }
                
                // New keys start above every fetched and literal key, so generated nodes cannot
                // take an existing key. Example: a maximum of 500 gives the root 501 and the first
                // group 502.
                iMaxGenoKey = Convert.ToInt32(oDsGenealogy.Tables[0].Compute("max(GENO_KEY)", ""));
                iMaxGenoKey++;
                iMasterGenKey = iMaxGenoKey;
                iPgenoKey = 1;
                // Finds the literal Masters row added by the UNION in FillExplorerTree, which
                // arrives with GENO_KEY -28.
                DataRow[] dRows = oDsGenealogy.Tables[0].Select("GENO_KEY=-28");

                if (dRows.Length != 0)
                {
                    // Turns the literal row into the subtree root: new key, parent 1, level -1,
                    // MASTER_KEY 0 and PARENT_MASTER_KEY -1. Level-0 groups use PARENT_MASTER_KEY
                    // 0 to point at it.
                    dRows[0]["GENO_KEY"] = iMaxGenoKey;
                    dRows[0]["PARENT_GENO_KEY"] = iPgenoKey;
                    dRows[0]["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    dRows[0]["LEVEL_NUMBER"] = -1;
                    dRows[0]["LEVEL_CODE"] = "Masters";
                    dRows[0]["LEVEL_DESCRIPTION"] = "Masters";
                    dRows[0]["MASTER_KEY"] = 0;
                    dRows[0]["PARENT_MASTER_KEY"] = -1;
                    dRows[0]["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Masters);
                    oDsGenealogy.Tables[0].AcceptChanges();
                    
                    // From here, new groups hang under the root key and the counter moves past it.
                    // If the -28 row is missing, the counter is not advanced, so the first group
                    // takes the root key and later groups hang under it.
                    iPgenoKey = iMasterGenKey;
                    iParent = 0;
                    iMaxGenoKey++;
                }

                // First group. With the 500 example it gets GENO_KEY 502 and a MASTER_KEY from
                // MastersDetails.
                DataRow oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Change Management";
                oRow["LEVEL_DESCRIPTION"] = "Change Management";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.CMS;
                oRow["PARENT_MASTER_KEY"] = iParent;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.MastersChildNode);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                // After each group, iParent holds its MASTER_KEY and iPgenoKey its GENO_KEY. The
                // children added next point to the group through both keys.
                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.CMS);
                iPgenoKey = iMaxGenoKey;
                iMaxGenoKey++;

                #region Level(-1) - CMS

                // Children take consecutive keys: 503 to 506 in the example. Each one is
                // incremented before its row is built.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Cause Code Master ";
                oRow["LEVEL_DESCRIPTION"] = "Cause Code Master ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.CauseCode;
                oRow["PARENT_MASTER_KEY"] = iParent;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.MastersChildNode);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Change Request Narrations";
                oRow["LEVEL_DESCRIPTION"] = "Change Request Narrations";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ChangeRequestNarrations;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.MastersChildNode);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "CP Category Master";
                oRow["LEVEL_DESCRIPTION"] = "CP Category Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.CPCategoryMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.MastersChildNode);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();


                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Reason for Change";
                oRow["LEVEL_DESCRIPTION"] = "Reason for Change";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ReasonForDefect;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.MastersChildNode);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                #endregion

                // Back to the root for the next group, which gets 507 in the example.
                iMaxGenoKey++;
                iPgenoKey = iMasterGenKey;

                // Checklist group with two children (508 and 509 in the example), all using the
                // checklist icon.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Checklist";
                oRow["LEVEL_DESCRIPTION"] = "Checklist";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Checklist;
                oRow["PARENT_MASTER_KEY"] = 0;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersChecklist);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iPgenoKey = iMaxGenoKey;
                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.Checklist);
                iMaxGenoKey++;

                #region Level(-1) - Checklist

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Checklists";
                oRow["LEVEL_DESCRIPTION"] = "Checklists";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Checklists;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersChecklist);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "List of Checkpoints";
                oRow["LEVEL_DESCRIPTION"] = "List of Checkpoints";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ListOfCheckpoints;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersChecklist);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                #endregion

                // The counter now points to the next free key (510 in the example). The CRMS block
                // uses it only when certification is integrated. Otherwise Custom Characteristics
                // takes it.
                iMaxGenoKey++;
                iPgenoKey = iMasterGenKey;

                // The CRMS group and four children (510 to 514 in the example) are added only when
                // IntegrateCertification is 1, the same switch that adds OBJECT 17 rows to the
                // tree.
                if (oTools.IntegrateCertification == 1)
                {                

                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 0;
                    oRow["LEVEL_CODE"] = "CRMS";
                    oRow["LEVEL_DESCRIPTION"] = "CRMS";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.CRMS;
                    oRow["PARENT_MASTER_KEY"] = 0;
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CRMS);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iPgenoKey = iMaxGenoKey;
                    iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.CRMS);
                    iMaxGenoKey++;

                    #region Level(-1) - CRMS

                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Item Characteristic Master";
                    oRow["LEVEL_DESCRIPTION"] = "Item Characteristic Master ";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Cutting;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CRMS);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Item Classification Characteristic Link Master";
                    oRow["LEVEL_DESCRIPTION"] = "Item Classification Characteristic Link Master ";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Assembling;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CRMS);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Record Master";
                    oRow["LEVEL_DESCRIPTION"] = "Record Master";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Painting;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CRMS);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Item Class Master";
                    oRow["LEVEL_DESCRIPTION"] = "Item Class Master";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ITEMCLASSMASTER;
                    oRow["PARENT_MASTER_KEY"] = iParent;
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CRMS);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    // Leaves the counter on the next free key (515 in the example), so keys stay
                    // consecutive whether or not this block ran.
                    iMaxGenoKey++;
                    #endregion
                }

                iPgenoKey = iMasterGenKey;              

                // Custom Characteristics group with six children sharing the CustomChar icon.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Custom Characteristics";
                oRow["LEVEL_DESCRIPTION"] = "Custom Characteristics";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.CustomCharacteristics;
                oRow["PARENT_MASTER_KEY"] = 0;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CustomChar);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iPgenoKey = iMaxGenoKey;
                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.CustomCharacteristics);
                iMaxGenoKey++;

                #region Level(-1) - Custom Char.

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Characteristics";
                oRow["LEVEL_DESCRIPTION"] = "Characteristics";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Characteristics;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CustomChar);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Characteristics Security ";
                oRow["LEVEL_DESCRIPTION"] = "Characteristics Security ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.CharacteristicsSecurity;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CustomChar);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();


                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Class-Characteristics Link ";
                oRow["LEVEL_DESCRIPTION"] = "Class-Characteristics Link ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ClassCharacteristicsLink;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CustomChar);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();
                iMaxGenoKey++;

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Class-Characteristics Values ";
                oRow["LEVEL_DESCRIPTION"] = "Class-Characteristics Values ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ClassCharacteristicsValues;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CustomChar);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();
                iMaxGenoKey++;

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Classes";
                oRow["LEVEL_DESCRIPTION"] = "Classes";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Classes;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CustomChar);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Object-Class Link";
                oRow["LEVEL_DESCRIPTION"] = "Object-Class Link";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ObjectClassLink;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.CustomChar);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                #endregion

                iMaxGenoKey++;
                iPgenoKey = iMasterGenKey;                

                // Document group with seven children, including Sheet Sizes and Document Template
                // Master.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Document";
                oRow["LEVEL_DESCRIPTION"] = "Document";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Document;
                oRow["PARENT_MASTER_KEY"] = 0;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersDocument);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iPgenoKey = iMaxGenoKey;
                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.Document);
                iMaxGenoKey++;

                #region Level(-1) - Document

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Approval Requirement Code";
                oRow["LEVEL_DESCRIPTION"] = "Approval Requirement Code";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ApprovalRequirementCode;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersDocument);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Approval Status Code";
                oRow["LEVEL_DESCRIPTION"] = "Approval Status Code";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ApprovalStatus;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersDocument);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Association Purpose";
                oRow["LEVEL_DESCRIPTION"] = "Association Purpose";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.AssociationPurpose;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersDocument);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Internal Status Code";
                oRow["LEVEL_DESCRIPTION"] = "Internal Status Code";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.InternalStatusCode;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersDocument);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Life Cycle Status";
                oRow["LEVEL_DESCRIPTION"] = "Life Cycle Status";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.LifeCycleStatus;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersDocument);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Link File Type";
                oRow["LEVEL_DESCRIPTION"] = "Link File Type";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.LinkFileType;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersDocument);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Sheet Sizes";
                oRow["LEVEL_DESCRIPTION"] = "Sheet Sizes";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.SheetSizes;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersDocument);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Document Template Master";
                oRow["LEVEL_DESCRIPTION"] = "Document Template Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.DocTemplate;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconMastersDocument);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                #endregion

                iMaxGenoKey++;
                iPgenoKey = iMasterGenKey;

                // Ideation group and three children, added only when IntegrateBlog is 1, matching
                // the Ideation module row in FillExplorerTree.
                if (oTools.IntegrateBlog == 1)
                {
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 0;
                    oRow["LEVEL_CODE"] = "Ideation";
                    oRow["LEVEL_DESCRIPTION"] = "Ideation";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.BLOG;
                    oRow["PARENT_MASTER_KEY"] = 0; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.MastersChildNode);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.BLOG);
                    iPgenoKey = iMaxGenoKey;
                    iMaxGenoKey++;

                    #region Level(-1) - Ideation

                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Categories ";
                    oRow["LEVEL_DESCRIPTION"] = "Categories ";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.BLOGCategories;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.MastersChildNode);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Rating Criterias ";
                    oRow["LEVEL_DESCRIPTION"] = "Rating Criterias ";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.BLOGRatingCriteria;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.MastersChildNode);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Rating Criteria Groups";
                    oRow["LEVEL_DESCRIPTION"] = "Rating Criteria Groups";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.BLOGRatingCriteriaGroup;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.MastersChildNode);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    // Restores the root as parent and clears iParent, so the group after this
                    // block starts from the same state whether or not Ideation was added.
                    iMaxGenoKey++;
                    iPgenoKey = iMasterGenKey;
                    iParent = 0;

                    #endregion                    
                }

                // Defects and NCR group with one child. It is added to the root with
                // PARENT_MASTER_KEY 0.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Defects and NCR";
                oRow["LEVEL_DESCRIPTION"] = "Defects and NCR";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.DefectsAndNCR;
                oRow["PARENT_MASTER_KEY"] = 0; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconDefectAndNCR);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.DefectsAndNCR);
                iPgenoKey = iMaxGenoKey;
                iMaxGenoKey++;

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Defect Category ";
                oRow["LEVEL_DESCRIPTION"] = "Defect Category ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.DefectCategory;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconDefectAndNCR);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();
                iMaxGenoKey++;

                // Number Generation group with two children. Its parent is set back to the root
                // without advancing the counter, because the child above already advanced it.
                iPgenoKey = iMasterGenKey;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Number Generation";
                oRow["LEVEL_DESCRIPTION"] = "Number Generation";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.NumberGeneration;
                oRow["PARENT_MASTER_KEY"] = 0;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.NumbGen);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iPgenoKey = iMaxGenoKey;
                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.NumberGeneration);
                iMaxGenoKey++;

                #region Level(-1) - Number Gen.

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Block Master";
                oRow["LEVEL_DESCRIPTION"] = "Block Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.BlockMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.NumbGen);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Numbering Template Master";
                oRow["LEVEL_DESCRIPTION"] = "Numbering Template Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.NumberingTemplateMaster;
                oRow["PARENT_MASTER_KEY"] = iParent;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.NumbGen);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();
                #endregion

                iMaxGenoKey++;
                iPgenoKey = iMasterGenKey;

                // Others group. Most level-1 masters sit under it, and all use the Other icon.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Others";
                oRow["LEVEL_DESCRIPTION"] = "Others";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Others;
                oRow["PARENT_MASTER_KEY"] = 0;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iPgenoKey = iMaxGenoKey;
                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.Others);
                iMaxGenoKey++;

                #region Level(-1) - Others

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Action Point Master ";
                oRow["LEVEL_DESCRIPTION"] = "Action Point Master ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ActionPoint;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Action Type Master";
                oRow["LEVEL_DESCRIPTION"] = "Action Type Master ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ActionType;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Activity Master";
                oRow["LEVEL_DESCRIPTION"] = "Activity Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ActivityMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Configurable Report Template Master ";
                oRow["LEVEL_DESCRIPTION"] = "Configurable Report Template Master ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ConfigurableReportTemplateMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Custom Report Template Master";
                oRow["LEVEL_DESCRIPTION"] = "Custom Report Template Master ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.CustomReportTemplate;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Disciplines Master";
                oRow["LEVEL_DESCRIPTION"] = "Disciplines Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.DisciplineMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Meeting Type Master";
                oRow["LEVEL_DESCRIPTION"] = "Meeting Type Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.MeetingType;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "List of Comments";
                oRow["LEVEL_DESCRIPTION"] = "List of Comments";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Comments;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Print Purpose Master";
                oRow["LEVEL_DESCRIPTION"] = "Print Purpose Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.PrintPurpose;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;

                // Plant Master and Plant Attribute Master are inserted into the Others list only
                // when IntegratePart is 1. Each adds one key, so the rows after them take the next
                // keys in order.
                if (oTools.IntegratePart == 1)
                {
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Plant Master";
                    oRow["LEVEL_DESCRIPTION"] = "Plant Master";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.PlantMaster;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Plant Attribute Master";
                    oRow["LEVEL_DESCRIPTION"] = "Plant Attribute Master";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.PlantAttributeMaster;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                }

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Revision Series";
                oRow["LEVEL_DESCRIPTION"] = "Revision Series";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.RevisionSeries;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Template Mapping Master";
                oRow["LEVEL_DESCRIPTION"] = "Template Mapping Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.TemplateMappingMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Type Master";
                oRow["LEVEL_DESCRIPTION"] = "Type Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.TypeMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Distribution List Master";
                oRow["LEVEL_DESCRIPTION"] = "Distribution List Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.DistributionListMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "RFI Type Master";
                oRow["LEVEL_DESCRIPTION"] = "RFI Type Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.RFITypeMaster;
                oRow["PARENT_MASTER_KEY"] = iParent;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Unit of Measure Master";
                oRow["LEVEL_DESCRIPTION"] = "Unit of Measure Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.UOMMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                 
                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Notification  Calendar Master";
                oRow["LEVEL_DESCRIPTION"] = "Notification Calendar Master ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.NotificationCalendarMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();


                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Mail Template";
                oRow["LEVEL_DESCRIPTION"] = "Mail Template";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.MailTemplate;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();


                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Submittal Document Type";
                oRow["LEVEL_DESCRIPTION"] = "Submittal Document Type";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.DocumentType;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Specialisation";
                oRow["LEVEL_DESCRIPTION"] = "Specialisation";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Specialisation;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Location";
                oRow["LEVEL_DESCRIPTION"] = "Location";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Location;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Workflow Block Purposes";
                oRow["LEVEL_DESCRIPTION"] = "Workflow Block Purposes";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.WorkflowBlockPurposes;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "BOQ TypeMaster";
                oRow["LEVEL_DESCRIPTION"] = "BOQ TypeMaster";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.BOQTypeMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "TimeZone Master";
                oRow["LEVEL_DESCRIPTION"] = "TimeZone Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.TimeZoneMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Additions And Deductions";
                oRow["LEVEL_DESCRIPTION"] = "Additions And Deductions";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.AdditionsAndDeductions;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();


                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Currency";
                oRow["LEVEL_DESCRIPTION"] = "Currency";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Currency;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                #endregion

                iMaxGenoKey++;
                iPgenoKey = iMasterGenKey;

                // Part group with three children, added only when IntegratePart is 1.
                if (oTools.IntegratePart == 1)
                {
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 0;
                    oRow["LEVEL_CODE"] = "Part";
                    oRow["LEVEL_DESCRIPTION"] = "Part";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Part;
                    oRow["PARENT_MASTER_KEY"] = 0;
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Vastu);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iPgenoKey = iMaxGenoKey;
                    iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.Part);
                    iMaxGenoKey++;

                    #region Level(-1) - Part

                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Part Type Master";
                    oRow["LEVEL_DESCRIPTION"] = "Part Type Master";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.PartTypeMaster;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Vastu);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Shape Master";
                    oRow["LEVEL_DESCRIPTION"] = "Shape Master";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ShapeMaster;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Vastu);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Source Master";
                    oRow["LEVEL_DESCRIPTION"] = "Source Master";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.SourceMaster;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Vastu);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();
                    iMaxGenoKey++;
                    #endregion
                }

                // The counter already points past the last used key, so only the parent is reset
                // before the optional Product Structure group.
                iPgenoKey = iMasterGenKey;

                if (oTools.IntegratePart == 1)
                {
                    // Product Structure group with four BOM-related children, also controlled by
                    // IntegratePart.
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 0;
                    oRow["LEVEL_CODE"] = "Product Structure";
                    oRow["LEVEL_DESCRIPTION"] = "Product Structure";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.PrductStructure;
                    oRow["PARENT_MASTER_KEY"] = 0;
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.ProdStruc);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iPgenoKey = iMaxGenoKey;
                    iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.PrductStructure);
                    iMaxGenoKey++;

                    #region Level(-1) - Product Struc.

                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "BOM Group Master";
                    oRow["LEVEL_DESCRIPTION"] = "BOM Group Master";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.BOMGroup;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.ProdStruc);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "BOM Usage Master";
                    oRow["LEVEL_DESCRIPTION"] = "BOM Usage Master";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.BOMUsage;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.ProdStruc);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Conversion Type Master";
                    oRow["LEVEL_DESCRIPTION"] = "Conversion Type Master";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ConversionType;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.ProdStruc);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;
                    oRow = oDsGenealogy.Tables[0].NewRow();
                    oRow["GENO_KEY"] = iMaxGenoKey;
                    oRow["PARENT_GENO_KEY"] = iPgenoKey;
                    oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                    oRow["LEVEL_NUMBER"] = 1;
                    oRow["LEVEL_CODE"] = "Sub Item Series Master";
                    oRow["LEVEL_DESCRIPTION"] = "Sub Item Series Master";
                    oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.SubItemSeries;
                    oRow["PARENT_MASTER_KEY"] = iParent; 
                    oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.ProdStruc);
                    oDsGenealogy.Tables[0].Rows.Add(oRow);
                    oDsGenealogy.AcceptChanges();

                    iMaxGenoKey++;

                    #endregion
                }

                iPgenoKey = iMasterGenKey;

                // Project group with three children, added in every case.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Project";
                oRow["LEVEL_DESCRIPTION"] = "Project";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Project;
                oRow["PARENT_MASTER_KEY"] = 0;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.DocManager);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iPgenoKey = iMaxGenoKey;
                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.Project);
                iMaxGenoKey++;

                #region Level(-1) - Project

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Project Position Master";
                oRow["LEVEL_DESCRIPTION"] = "Project Position Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ProjectPositionMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.DocManager);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Project Type Master";
                oRow["LEVEL_DESCRIPTION"] = "Project Type Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ProjectTypeMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.DocManager);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "System Master";
                oRow["LEVEL_DESCRIPTION"] = "System Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.SystemMaster;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.DocManager);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();
                iMaxGenoKey++;

                #endregion

                iPgenoKey = iMasterGenKey;

                // Resources group with five children, including Customers and Vendors.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Resources";
                oRow["LEVEL_DESCRIPTION"] = "Resources";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Resources;
                oRow["PARENT_MASTER_KEY"] = 0;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Resource);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iPgenoKey = iMaxGenoKey;
                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.Resources);
                iMaxGenoKey++;

                #region Level(-1) - Resources

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Customers";
                oRow["LEVEL_DESCRIPTION"] = "Customers";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Customers;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Resource);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Meeting Boards ";
                oRow["LEVEL_DESCRIPTION"] = "Meeting Boards ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.MeetingBoards;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Resource);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Other Unit";
                oRow["LEVEL_DESCRIPTION"] = "Other Unit";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.OtherUnit;
                oRow["PARENT_MASTER_KEY"] = iParent;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Resource);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Timesheet Approvers";
                oRow["LEVEL_DESCRIPTION"] = "Timesheet Approvers";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.TimesheetApprovers;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Resource);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Vendors";
                oRow["LEVEL_DESCRIPTION"] = "Vendors";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Vendors;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Resource);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                #endregion

                iMaxGenoKey++;
                iPgenoKey = iMasterGenKey;

                // Risk group. Unlike the other groups, each child has its own risk icon index.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Risk";
                oRow["LEVEL_DESCRIPTION"] = "Risk";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Risk;
                oRow["PARENT_MASTER_KEY"] = 0;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconRisk);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();


                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.Risk);
                iPgenoKey = iMaxGenoKey;
                iMaxGenoKey++;

                #region Level(-1) - Risk

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Category ";
                oRow["LEVEL_DESCRIPTION"] = "Category ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.RiskCategory;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconRiskCategory);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Cause";
                oRow["LEVEL_DESCRIPTION"] = "Cause";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.RiskCause;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconRiskCause);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Consequence";
                oRow["LEVEL_DESCRIPTION"] = "Consequence";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.RiskConsequence;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconRiskConsequences);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Source";
                oRow["LEVEL_DESCRIPTION"] = "Source";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.RiskSource;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconRiskSource);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Probability";
                oRow["LEVEL_DESCRIPTION"] = "Probability";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.RiskProbability;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.iconRiskProbability);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                #endregion

                iPgenoKey = iMasterGenKey;

                // Scheduling group with Task Genealogy and WBS Master children.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Scheduling";
                oRow["LEVEL_DESCRIPTION"] = "Scheduling";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Scheduling;
                oRow["PARENT_MASTER_KEY"] = 0;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Calender);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iPgenoKey = iMaxGenoKey;
                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.Scheduling);
                iMaxGenoKey++;

                #region Level(-1) - Scheduling

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Task Genealogy";
                oRow["LEVEL_DESCRIPTION"] = "Task Genealogy";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.TaskGenealogy;
                oRow["PARENT_MASTER_KEY"] = iParent; 
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Calender);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "WBS Master";
                oRow["LEVEL_DESCRIPTION"] = "WBS Master";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.WorkBreakdownStructure;
                oRow["PARENT_MASTER_KEY"] = iParent;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Calender);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;

                #endregion

                iPgenoKey = iMasterGenKey;

                // The Users group has no children. In the report handler, a level-0 node with no
                // children falls back to its own MASTER_KEY.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Users";
                oRow["LEVEL_DESCRIPTION"] = "Users";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.UserAndPassword;
                oRow["PARENT_MASTER_KEY"] = 0;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Other);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                // iParent is cleared so the Workflow group below gets PARENT_MASTER_KEY 0 like the
                // other groups. The iPgenoKey value is replaced straight away by the root key.
                iParent = 0;
                iPgenoKey = iMaxGenoKey;
                iMaxGenoKey++;

                iPgenoKey = iMasterGenKey;

                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 0;
                oRow["LEVEL_CODE"] = "Workflow";
                oRow["LEVEL_DESCRIPTION"] = "Workflow";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.Workflow;
                oRow["PARENT_MASTER_KEY"] = iParent;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.Workflow);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iParent = Convert.ToInt32(Shared.Enumerators.MastersDetails.Workflow);
                iPgenoKey = iMaxGenoKey;
                iMaxGenoKey++;

                // Workflow's one child, Response. Its icon is the DocumentType index.
                oRow = oDsGenealogy.Tables[0].NewRow();
                oRow["GENO_KEY"] = iMaxGenoKey;
                oRow["PARENT_GENO_KEY"] = iPgenoKey;
                oRow["OBJECT"] = Shared.Enumerators.Objects.Masters;
                oRow["LEVEL_NUMBER"] = 1;
                oRow["LEVEL_CODE"] = "Response";
                oRow["LEVEL_DESCRIPTION"] = "Response ";
                oRow["MASTER_KEY"] = Shared.Enumerators.MastersDetails.ValidResponse;
                oRow["PARENT_MASTER_KEY"] = iParent;
                oRow["IMAGE_INDEX"] = Convert.ToInt32(Shared.Enumerators.IconIndexes.DocumentType);
                oDsGenealogy.Tables[0].Rows.Add(oRow);
                oDsGenealogy.AcceptChanges();

                iMaxGenoKey++;

                // Commits the whole subtree so every generated row is in the unchanged state when
                // the tree binds.
                oDsGenealogy.AcceptChanges();
            }
            catch (Exception er)
            {
                // Shows the error as a warning and logs it. Rows added before the failure stay in
                // the table, so the tree shows a partial subtree.
                System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "AddMAstersToList", this.Name, "Document");
                }
                catch
                {
                }

            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help is shown through the shared Tools.
            oTools.ShowHelp_Event();
        }

        /// <summary>
        /// Runs the template generation. The return code and sErr are not shown to the user.
        /// </summary>
        private void generateTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iRetVal = -1;
            string sErr = string.Empty;

            iRetVal = CreateBasicTemplate(ref sErr);
        }

        /// <summary>
        /// Asks for a save path, creates the file and hands it to GenerateTemplate. Returns 1 after
        /// generation, -1 on cancel or a general exception, and 0 with sErr set for an
        /// ApplicationException.
        /// </summary>
        private int CreateBasicTemplate(ref string sErr)
        {
            int iRetVal = -1;
            string sBasicTemplateColumns = string.Empty;
            string sFileName = string.Empty;
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.CheckPathExists = false;
                // The suggested name carries a ddMMyyHHmmss stamp, for example "Security Settings
                // Template - 050324143012.xlsx".
                saveFileDialog.FileName ="Security Settings Template - "+ System.DateTime.Now.ToString("ddMMyyHHmmss") + ".xlsx";

                saveFileDialog.Filter = "Excel files (*.xls)|*.xls";

                //if the user presses OK , it stores the filename   
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // An empty file is created and its handle closed at once, so the path exists
                    // before the generator writes to it.
                    System.IO.File.Create(saveFileDialog.FileName).Close();
                    sFileName = saveFileDialog.FileName;

                    // The three leading header labels, comma separated, passed to the generator.
                    sBasicTemplateColumns = "Module,Genealogy / Level,Do you want to apply the security specifications to all child levels?";
                    GenerateTemplate(sBasicTemplateColumns, sFileName);
                    iRetVal = 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (ApplicationException appEx)
            {
                iRetVal = 0;
                sErr = appEx.Message;
            }
            catch (Exception Ex)
            {
                iRetVal = -1;
                sErr = Ex.Message;
            }
            return iRetVal;
        }

        /// <summary>
        /// Loads the lists the template needs, has the workbook generated at sfilePath, then runs
        /// the user's saved post-export action. Any failure is dropped silently and no message is
        /// shown.
        /// </summary>
        private void GenerateTemplate(string sBasicTemplateColumns, string sfilePath)
        {
            int iRetVal = -1;
            string sErr = string.Empty;
            string sFile = string.Empty;
            AppLink.Excel_Interface oExcelInterface = new AppLink.Excel_Interface();
            AppLink.ExcelInterface objExcelinterface = new AppLink.ExcelInterface(ref oTools);
            System.Text.StringBuilder ExcelUsageGuide = new System.Text.StringBuilder();
            System.Data.DataSet oDsMasters = null;
            try
            {
                // The wait cursor is set through Cursor.Current for the length of the generation.
                Cursor.Current = Cursors.WaitCursor;
                // A return value other than 1 throws with sErr, which ends the method in the
                // silent catch.
                iRetVal = GetMasterDetails(ref oDsMasters, ref sErr);
                if (iRetVal != 1)
                    throw new Exception(sErr);

                // The generator may change sfilePath by ref, and the updated path is the one
                // opened afterwards. Non-empty sErr counts as failure.
                objExcelinterface.GenerateExcelTemplateForSecurityUsingSSG(sfilePath, oDsMasters, sBasicTemplateColumns, ref sfilePath, ref sErr);
                if (sErr.Length > 0)
                {
                    throw new Exception(sErr);
                }
                OpenFile_FolderOptions(sfilePath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the cached post-export option for the WindowsExplorer cache entry and user 0, then
        /// copies, opens the file, opens its folder or does nothing. Without a cached value it uses
        /// 0.
        /// </summary>
        private void OpenFile_FolderOptions(string sTargetPath)
        {
            DataSet Dsoptions = new DataSet();
            String[] SelectOptions = new string[1];
            int PostActivity = 0;
            int PackageKey = 0;
            String[] Packages = new string[1];
            string sErr = string.Empty;

            Utilities.frmCopyComplete oCopyStatus;
            string sCache_Detail = string.Empty;
            Nucleus_GateWay.cUtilities oUtilities = new Nucleus_GateWay.cUtilities(ref oTools);
            Shared.NucleusEnumerators.ReturnCode_Nucleus eReturnCode = Shared.NucleusEnumerators.ReturnCode_Nucleus.Unsuccessful;

            // Variable for GetCacheDetails()
            int iApplicationID = -1;
            int iUserID = -1;
            string sDummy = string.Empty;

            try
            {
                // Declaration for GetCacheDetails()
                iApplicationID = (int)Shared.NucleusEnumerators.CacheApplications.WindowsExplorer;
                // User id 0 and an empty string are passed, so the setting read is not tied to the
                // current login.
                iUserID = 0;

                // call the GetCacheDetails() method
                eReturnCode = oUtilities.GetCacheDetails(ref Dsoptions, iApplicationID, iUserID, sDummy, ref sErr);

                if (eReturnCode == Shared.NucleusEnumerators.ReturnCode_Nucleus.Successful)
                {
                    if (Dsoptions != null && Dsoptions.Tables.Count > 0 && Dsoptions.Tables[0].Rows.Count > 0)
                    {
                        sCache_Detail = Dsoptions.Tables[0].Rows[0]["CACHE_VALUE"].ToString();
                        // Enum.Parse accepts either the member name or its number. Text that
                        // matches neither throws into the empty catch, and no action follows.
                        PostActivity = (int)Enum.Parse(typeof(Shared.NucleusEnumerators.Utilities.WBS_ExportCopyOption), sCache_Detail);
                    }
                    else
                    {
                        PostActivity = 0;
                    }
                }
                else
                {
                    PostActivity = 0;
                }

                Utilities.DocumentTools objDocTools = new Utilities.DocumentTools(ref oTools);
               

                // PostActivity 0 is matched against the enum's members like any other value. If no
                // member has that value, the default case shows the copy-complete dialog.
                switch (PostActivity)
                {
                    //COPY
                    case (int)Shared.NucleusEnumerators.Utilities.WBS_ExportCopyOption.Copy:
                        // The copy dialog gets package key 0 and the target path.
                        // bCalledForGenerateTemplate marks it as called from template generation.
                        oCopyStatus = new Utilities.frmCopyComplete(ref oTools, PackageKey, sTargetPath);
                        oCopyStatus.bCalledForGenerateTemplate = true;
                        oCopyStatus.ShowDialog();
                        break;

                    case (int)Shared.NucleusEnumerators.Utilities.WBS_ExportCopyOption.Open:
                        // Opens the generated workbook. sErr from OpenFile is not read.
                        objDocTools.OpenFile(sTargetPath, ref sErr);
                        break;

                    case (int)Shared.NucleusEnumerators.Utilities.WBS_ExportCopyOption.Folder:
                        // Opens the folder for the target path.
                        objDocTools.OpenFolder(sTargetPath);

                        break;
                    case (int)Shared.NucleusEnumerators.Utilities.WBS_ExportCopyOption.None:
                        break;
                    default:
                        oCopyStatus = new Utilities.frmCopyComplete(ref oTools, PackageKey, sTargetPath);
                        oCopyStatus.bCalledForGenerateTemplate = true;
                        oCopyStatus.ShowDialog();
                        break;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Fills oDsMasters with four tables in order: document genealogy strings, group
        /// descriptions, user names with logins, and logins only. Reports 1 when the call completes
        /// without an exception, and -1 with sErr set otherwise.
        /// </summary>
        private int GetMasterDetails(ref System.Data.DataSet oDsMasters, ref string sErr)
        {
            int iCount = -1;
            string sSQlErr = string.Empty;
            string[] sConnString = new String[4];
            		
            try
            {
                // The Document object value is written straight into the filter.
                sConnString[0] = "*, SELECT GENEALOGY_STRING FROM GENEALOGY WHERE OBJECT = "+(Int32)Shared.Enumerators.Objects.Document+"";
                sConnString[1] = "*, SELECT GROUP_DESC FROM USER_GROUP_MSTR";
                sConnString[2] = "*, SELECT USER_NAME,LOGIN_NAME FROM USER_MSTR ORDER BY USER_NAME";
                sConnString[3] = "*, SELECT LOGIN_NAME FROM USER_MSTR ORDER BY USER_NAME";

                iCount = oTools.GetData(oTools.Native, sConnString, ref oDsMasters, ref sErr);

                return 1;

            }
            catch (Exception er)
            {
                sErr = er.Message;
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, " ", this.Name, " Security");
                }
                catch
                {
                }
                return -1;
            }


        }

        /// <summary>
        /// Imports document security from a workbook. Sheet 0 names the target genealogy and
        /// whether it applies to children. Sheets 1 and 2 hold group and user permission rows.
        /// Headers are checked, blank rows dropped, headers renamed to field names, the rows turned
        /// into the security manager's input schema, and ManageSecurity called in Import_Excel
        /// mode.
        /// </summary>
        private void importFromExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Nucleus_GateWay.cSecurity oSecurityManager = new Nucleus_GateWay.cSecurity(ref oTools);                
                AppLink.ExcelInterface xlIf = new AppLink.ExcelInterface(ref oTools);
                DataSet oDsCommon = new DataSet();
                DataSet oDsSchema = new DataSet();
                string sErr = string.Empty;
                System.Windows.Forms.OpenFileDialog openFileDialog = new OpenFileDialog();
                // Both .xlsx and .xls files can be chosen.
                openFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx|Excel files (*.xls)|*.xls";
                if (openFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    String FilePath = openFileDialog.FileName.ToString().Trim();
                    int iReturn = -1;                    
                    // Every worksheet becomes one table in oDsCommon, in sheet order. iReturn is
                    // checked only after the header checks below.
                    iReturn = xlIf.GetExcelDataToDataSetSSGForAllWorksheets(FilePath, ref oDsCommon);

                    // Fewer than three sheets means the document, group and user sheets cannot all
                    // be present, so M_17633 is shown.
                    if (oDsCommon != null && oDsCommon.Tables.Count < 3)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17633"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // The group sheet must carry "User Group" and every permission header, with
                    // exact spelling. "Update Approval Status Code " includes a trailing space. A
                    // missing header shows M_17633.
                    if (!((oDsCommon.Tables[1].Columns.Contains("User Group") && oDsCommon.Tables[1].Columns.Contains("Add")
                            && oDsCommon.Tables[1].Columns.Contains("Edit Work in progress")
                            && oDsCommon.Tables[1].Columns.Contains("Edit transmittal released")
                            && oDsCommon.Tables[1].Columns.Contains("Edit workflow completed") && oDsCommon.Tables[1].Columns.Contains("Cancel Others Check out")
                            && oDsCommon.Tables[1].Columns.Contains("Copy Work in progress") && oDsCommon.Tables[1].Columns.Contains("Copy Transmittal Released/Workflow Completed")
                            && oDsCommon.Tables[1].Columns.Contains("Delete") && oDsCommon.Tables[1].Columns.Contains("View Work in progress")
                            && oDsCommon.Tables[1].Columns.Contains("View transmittal released") && oDsCommon.Tables[1].Columns.Contains("View workflow completed")
                            && oDsCommon.Tables[1].Columns.Contains("Update Approval Status Code ") && oDsCommon.Tables[1].Columns.Contains("Print Work in progress")
                            && oDsCommon.Tables[1].Columns.Contains("Print Transmittal Released/Workflow Completed") && oDsCommon.Tables[1].Columns.Contains("View/Copy Specter")
                            && oDsCommon.Tables[1].Columns.Contains("Handle Old Revisions") && oDsCommon.Tables[1].Columns.Contains("Release") && oDsCommon.Tables[1].Columns.Contains("Raise Change Request")
                            && oDsCommon.Tables[1].Columns.Contains("Approve Change Request") && oDsCommon.Tables[1].Columns.Contains("Bypass") && oDsCommon.Tables[1].Columns.Contains("Redirect")
                            && oDsCommon.Tables[1].Columns.Contains("Send Scan Request") && oDsCommon.Tables[1].Columns.Contains("Approve Scan Request") && oDsCommon.Tables[1].Columns.Contains("Approve Print Request")
                            && oDsCommon.Tables[1].Columns.Contains("Send Print Request") && oDsCommon.Tables[1].Columns.Contains("Approve Print Request") && oDsCommon.Tables[1].Columns.Contains("Handle Print Request") && oDsCommon.Tables[1].Columns.Contains("Handle Scan Request")
                            && oDsCommon.Tables[1].Columns.Contains("Obsolete") && oDsCommon.Tables[1].Columns.Contains("Reassign Workspace Items") && oDsCommon.Tables[1].Columns.Contains("Reassign (Add)")
                            && oDsCommon.Tables[1].Columns.Contains("Reassign (Remove)") && oDsCommon.Tables[1].Columns.Contains("Revoke") && oDsCommon.Tables[1].Columns.Contains("Handle Obsolete")
                            && oDsCommon.Tables[1].Columns.Contains("Manage Security") && oDsCommon.Tables[1].Columns.Contains("Assign/Start Workflow") && oDsCommon.Tables[1].Columns.Contains("Flush Workflow")
                            && oDsCommon.Tables[1].Columns.Contains("Allow Stamping") && oDsCommon.Tables[1].Columns.Contains("Update Internal Approval Status Code") && oDsCommon.Tables[1].Columns.Contains("View Related Files")
                            && oDsCommon.Tables[1].Columns.Contains("View Comments/Markups") && oDsCommon.Tables[1].Columns.Contains("Add Related Files") && oDsCommon.Tables[1].Columns.Contains("Add Comments/Markups")
                            && oDsCommon.Tables[1].Columns.Contains("Replace/Remove Related files") && oDsCommon.Tables[1].Columns.Contains("Assign Checklist") && oDsCommon.Tables[1].Columns.Contains("Multiple Update Checklist")
                            && oDsCommon.Tables[1].Columns.Contains("Replace/Remove Comment and Markups") && oDsCommon.Tables[1].Columns.Contains("Update Comment Code")) && oDsCommon.Tables[1].Columns.Contains("Update Comment Code")))
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17633"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // The user sheet must carry "User Name", "Login Name" and the same permission
                    // headers.
                    if (!((oDsCommon.Tables[2].Columns.Contains("User Name") && oDsCommon.Tables[2].Columns.Contains("Login Name") && oDsCommon.Tables[2].Columns.Contains("Add")
                            && oDsCommon.Tables[2].Columns.Contains("Edit Work in progress")
                            && oDsCommon.Tables[2].Columns.Contains("Edit transmittal released")
                            && oDsCommon.Tables[2].Columns.Contains("Edit workflow completed") && oDsCommon.Tables[2].Columns.Contains("Cancel Others Check out")
                            && oDsCommon.Tables[2].Columns.Contains("Copy Work in progress") && oDsCommon.Tables[2].Columns.Contains("Copy Transmittal Released/Workflow Completed")
                            && oDsCommon.Tables[2].Columns.Contains("Delete") && oDsCommon.Tables[2].Columns.Contains("View Work in progress")
                            && oDsCommon.Tables[2].Columns.Contains("View transmittal released") && oDsCommon.Tables[2].Columns.Contains("View workflow completed")
                            && oDsCommon.Tables[2].Columns.Contains("Update Approval Status Code ") && oDsCommon.Tables[2].Columns.Contains("Print Work in progress")
                            && oDsCommon.Tables[2].Columns.Contains("Print Transmittal Released/Workflow Completed") && oDsCommon.Tables[2].Columns.Contains("View/Copy Specter")
                            && oDsCommon.Tables[2].Columns.Contains("Handle Old Revisions") && oDsCommon.Tables[2].Columns.Contains("Release") && oDsCommon.Tables[2].Columns.Contains("Raise Change Request")
                            && oDsCommon.Tables[2].Columns.Contains("Approve Change Request") && oDsCommon.Tables[2].Columns.Contains("Bypass") && oDsCommon.Tables[2].Columns.Contains("Redirect")
                            && oDsCommon.Tables[2].Columns.Contains("Send Scan Request") && oDsCommon.Tables[2].Columns.Contains("Approve Scan Request") && oDsCommon.Tables[2].Columns.Contains("Approve Print Request")
                            && oDsCommon.Tables[2].Columns.Contains("Send Print Request") && oDsCommon.Tables[2].Columns.Contains("Approve Print Request") && oDsCommon.Tables[2].Columns.Contains("Handle Print Request") && oDsCommon.Tables[2].Columns.Contains("Handle Scan Request")
                            && oDsCommon.Tables[2].Columns.Contains("Obsolete") && oDsCommon.Tables[2].Columns.Contains("Reassign Workspace Items") && oDsCommon.Tables[2].Columns.Contains("Reassign (Add)")
                            && oDsCommon.Tables[2].Columns.Contains("Reassign (Remove)") && oDsCommon.Tables[2].Columns.Contains("Revoke") && oDsCommon.Tables[2].Columns.Contains("Handle Obsolete")
                            && oDsCommon.Tables[2].Columns.Contains("Manage Security") && oDsCommon.Tables[2].Columns.Contains("Assign/Start Workflow") && oDsCommon.Tables[2].Columns.Contains("Flush Workflow")
                            && oDsCommon.Tables[2].Columns.Contains("Allow Stamping") && oDsCommon.Tables[2].Columns.Contains("Update Internal Approval Status Code") && oDsCommon.Tables[2].Columns.Contains("View Related Files")
                            && oDsCommon.Tables[2].Columns.Contains("View Comments/Markups") && oDsCommon.Tables[2].Columns.Contains("Add Related Files") && oDsCommon.Tables[2].Columns.Contains("Add Comments/Markups")
                            && oDsCommon.Tables[2].Columns.Contains("Replace/Remove Related files") && oDsCommon.Tables[2].Columns.Contains("Assign Checklist") && oDsCommon.Tables[2].Columns.Contains("Multiple Update Checklist")
                            && oDsCommon.Tables[2].Columns.Contains("Replace/Remove Comment and Markups") && oDsCommon.Tables[1].Columns.Contains("Update Comment Code")) && oDsCommon.Tables[1].Columns.Contains("Update Comment Code")))
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17633"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // The first sheet needs a "Documents" column whose first row is filled. That
                    // cell names the genealogy to secure, and an empty cell shows M_17634.
                    if (oDsCommon != null && oDsCommon.Tables[0].Rows.Count > 0)
                    {
                        if (!oDsCommon.Tables[0].Columns.Contains("Documents"))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_17633"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (oDsCommon.Tables[0].Rows[0]["Documents"].ToString().Length == 0)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_17634"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }


                    // A read result below 1 stops here without a message.
                    if (iReturn < 1)
                    {
                        return;
                    }
                    else
                    {
                        // This order is required. Blank rows are dropped first into the
                        // GROUP_SECURITY and USER_SECURITY tables. Their headers are then renamed.
                        // Only after that does SetSecurityDetails read those tables.
                        RemoveBlankData(ref oDsCommon);
                        RenameDatasetColumns(ref oDsCommon);

                        // Gets the empty input schema for Import_Excel. On failure the message is
                        // shown, but processing continues with whatever oDsSchema holds.
                        if (oSecurityManager.GetSchemaManageSecurity((int)Shared.NucleusEnumerators.Operation_Modes.Import_Excel, ref oDsSchema, ref sErr) == (Shared.NucleusEnumerators.ReturnCode_Nucleus.Unsuccessful))
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // Adds rows to INPUT_MAIN, INPUT_GROUPS, INPUT_USERS and
                        // INPUT_SECURITY_DETAILS from the cleaned sheets.
                        SetSecurityDetails(oDsCommon, ref oDsSchema);

                        Shared.NucleusEnumerators.ReturnCode_Nucleus eRetVal = Shared.NucleusEnumerators.ReturnCode_Nucleus.Unsuccessful;
                        
                        // No INPUT_MAIN rows means nothing was built, so M_17633 is shown and
                        // nothing is saved.
                        if (oDsSchema != null && oDsSchema.Tables[0].Rows.Count > 0)
                        {
                            eRetVal = oSecurityManager.ManageSecurity((int)Shared.NucleusEnumerators.Operation_Modes.Import_Excel, ref oDsSchema, ref sErr);
                        }
                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_17633"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }


                        // Shows sErr only for a failure that returned text. Success shows M_17635.
                        if (eRetVal == Shared.NucleusEnumerators.ReturnCode_Nucleus.Unsuccessful && sErr.Length > 0)
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else if (eRetVal == Shared.NucleusEnumerators.ReturnCode_Nucleus.Successful)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_17635"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);                            
                        }
                    }                    
                }
            }
            catch (Exception xc)
            {
                try
                {
                    oTools.ErrorLog(xc.ToString(), xc.Message, "", this.Name, "Security");
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Resolves the genealogy key and group codes, then fills the schema. Group rows get
        /// PROCESS_ID 1..n. User rows continue the numbering after them. Every permission cell
        /// becomes one INPUT_SECURITY_DETAILS row under its row's PROCESS_ID. Any exception ends
        /// the method silently, leaving the schema partly filled.
        /// </summary>
        private void SetSecurityDetails(DataSet oDsCommon, ref DataSet oDsSchema)
        {
            try
            {
                int iRetVal = -1;
                string sErr = string.Empty;
                string[] sSQLs = new string[2];
                DataSet oDsAssets = new DataSet();
                int iGenoKey = 0;

                #region "Get Genealogy details of the Document"
                // The GENO_KEY comes from the first "Documents" cell matched against
                // GENEALOGY_STRING. If nothing matches, iGenoKey stays 0 and is used as it is.
                sSQLs[0] = "*, SELECT GENO_KEY FROM GENEALOGY WHERE GENEALOGY_STRING= N'" + oTools.CompileSQL(oDsCommon.Tables[0].Rows[0]["Documents"].ToString()) + "'";
                sSQLs[1] = "*, SELECT GROUP_CODE,GROUP_DESC FROM USER_GROUP_MSTR";
                
                iRetVal = oTools.GetData(oTools.Native, sSQLs, ref oDsAssets, ref sErr);

                // Tables[1] of oDsAssets holds group codes and descriptions for the mapping below.
                if (iRetVal == 1 && oDsAssets.Tables[0].Rows.Count > 0)
                {
                    iGenoKey = Convert.ToInt32(oDsAssets.Tables[0].Rows[0]["GENO_KEY"]);
                }
                #endregion

                Nucleus_GateWay.cSecurity oSecurityManager = new Nucleus_GateWay.cSecurity(ref oTools);
                System.Data.DataSet oRefDataSet = new System.Data.DataSet();
                string[] sAccessIDs = new string[1];
                oSecurityManager.GenerateSecDataSet(ref oRefDataSet, 1, 1, ref sAccessIDs);

                // A USER_GROUP_ID column is added to the group rows only once, when it is not
                // already present.
                if (oDsCommon != null && oDsCommon.Tables.Contains("GROUP_SECURITY") && oDsCommon.Tables["GROUP_SECURITY"].Rows.Count > 0 && !oDsCommon.Tables["GROUP_SECURITY"].Columns.Contains("USER_GROUP_ID"))
                {

                    oDsCommon.Tables["GROUP_SECURITY"].Columns.Add("USER_GROUP_ID");

                    for (int i = 0; i < oDsCommon.Tables["GROUP_SECURITY"].Rows.Count; i++)
                    {
                        // Each "User Group" text is matched to GROUP_DESC. A description with no
                        // match leaves dRow empty. Reading dRow[0] then throws, and the outer
                        // catch ends the whole method.
                        DataRow[] dRow = oDsAssets.Tables[1].Select("GROUP_DESC = '" + oDsCommon.Tables["GROUP_SECURITY"].Rows[i]["User Group"]?.ToString() + "'");
                        oDsCommon.Tables["GROUP_SECURITY"].Rows[i]["USER_GROUP_ID"] = dRow[0]["GROUP_CODE"];    
                    }
                    oDsCommon.AcceptChanges();
                }

                if (oDsCommon.Tables[0].Rows.Count > 0)
                {
                    #region "Group Security - InputSchema"

                    if (oDsCommon.Tables.Contains("GROUP_SECURITY"))
                    {

                        //added input main 
                        for (int i = 0; i < oDsCommon.Tables["GROUP_SECURITY"].Rows.Count; i++)
                        {
                            // One INPUT_MAIN row per group row, with PROCESS_ID i + 1. Three
                            // groups give 1, 2 and 3.
                            DataRow rowMain = null;
                            rowMain = oDsSchema.Tables["INPUT_MAIN"].NewRow();
                            rowMain["PROCESS_ID"] = i + 1;
                            // The apply-to-children answer is read from the second row of the
                            // "Documents" column. Exactly "Yes" gives EXTEND_TO_CHILD 1, and any
                            // other text gives 0.
                            if (Convert.ToString(oDsCommon.Tables[0].Rows[1]["Documents"]) == "Yes")
                                rowMain["EXTEND_TO_CHILD"] = 1;
                            else
                                rowMain["EXTEND_TO_CHILD"] = 0;
                            rowMain["GENO_KEY"] = iGenoKey;
                            oDsSchema.Tables["INPUT_MAIN"].Rows.Add(rowMain);

                        }
                        oDsSchema.AcceptChanges();


                        if (oDsCommon.Tables["GROUP_SECURITY"].Rows.Count > 0)
                        {
                            for (int i = 0; i < oDsCommon.Tables["GROUP_SECURITY"].Rows.Count; i++)
                            {
                                DataRow rowSub = null;
                                rowSub = oDsSchema.Tables["INPUT_GROUPS"].NewRow();

                                rowSub["PROCESS_ID"] = i + 1;
                                // Each INPUT_GROUPS row reuses the PROCESS_ID of the INPUT_MAIN
                                // row at the same position and carries the resolved group code.
                                rowSub["GROUP_ID"] = oDsCommon.Tables["GROUP_SECURITY"].Rows[i]["USER_GROUP_ID"];
                                oDsSchema.Tables["INPUT_GROUPS"].Rows.Add(rowSub);

                            }
                            oDsSchema.AcceptChanges();
                            //added group security details                            
                            for (int j = 0; j < oDsSchema.Tables["INPUT_GROUPS"].Rows.Count; j++)
                            {
                                // Every column except "User Group" is tried as a permission.
                                // Columns for which GetSecurityAccessFieldID returns -1 are
                                // skipped, so only known fields produce detail rows.
                                for (int k = 0; k < oDsCommon.Tables["GROUP_SECURITY"].Columns.Count; k++)
                                {
                                    string sColumn = string.Empty;
                                    sColumn = oDsCommon.Tables["GROUP_SECURITY"].Columns[k].ColumnName;
                                    if (sColumn != "User Group")
                                    {
                                        Int32 sSecurityID = -1;

                                        sSecurityID = oSecurityManager.GetSecurityAccessFieldID(2, 0, sColumn);
                                        if (sSecurityID == -1) continue;

                                        DataRow rowIput = null;
                                        rowIput = oDsSchema.Tables["INPUT_SECURITY_DETAILS"].NewRow();

                                        // The detail row uses j + 1, the PROCESS_ID of group row
                                        // j.
                                        rowIput["PROCESS_ID"] = j + 1;
                                        rowIput["SECURITY_ID"] = sSecurityID;
                                        // "Unspecified" gives 2, "Yes" 1 and "No" 0. Any other
                                        // text leaves VALUE unassigned on the row that is still
                                        // added.
                                        if (Convert.ToString(oDsCommon.Tables["GROUP_SECURITY"].Rows[j][sColumn]) == "Unspecified")
                                            rowIput["VALUE"] = 2;
                                        if (Convert.ToString(oDsCommon.Tables["GROUP_SECURITY"].Rows[j][sColumn]) == "Yes")
                                            rowIput["VALUE"] = 1;
                                        if (Convert.ToString(oDsCommon.Tables["GROUP_SECURITY"].Rows[j][sColumn]) == "No")
                                            rowIput["VALUE"] = 0;

                                        oDsSchema.Tables["INPUT_SECURITY_DETAILS"].Rows.Add(rowIput);

                                    }
                                }
                            }
                            oDsSchema.AcceptChanges();
                        }

                    }
                    #endregion

                    #region "User Security - InputSchema"
                    // User rows are added after the group rows and use the same per-cell mapping.
                    if (oDsCommon.Tables.Contains("USER_SECURITY") && oDsCommon.Tables["USER_SECURITY"].Rows.Count > 0)
                    {
                        //INPUT_MAIN
                        for (int i = 0; i < oDsCommon.Tables["USER_SECURITY"].Rows.Count; i++)
                        {
                            DataRow rowMain = null;
                            rowMain = oDsSchema.Tables["INPUT_MAIN"].NewRow();

                            // Once group rows exist, each user's PROCESS_ID continues the count.
                            // Three group rows give the users 4, 5 and so on.
                            if (oDsSchema.Tables["INPUT_MAIN"].Rows.Count > 0)
                            {
                                rowMain["PROCESS_ID"] = oDsSchema.Tables["INPUT_MAIN"].Rows.Count + 1;
                            }
                            else
                                rowMain["PROCESS_ID"] = i + 1;
                            if (Convert.ToString(oDsCommon.Tables[0].Rows[1]["Documents"]) == "Yes")
                                rowMain["EXTEND_TO_CHILD"] = 1;
                            else
                                rowMain["EXTEND_TO_CHILD"] = 0;
                            rowMain["GENO_KEY"] = iGenoKey;
                            oDsSchema.Tables["INPUT_MAIN"].Rows.Add(rowMain);

                        }
                        oDsSchema.AcceptChanges();


                        int iCnt = 0;
                        // INPUT_USERS numbering starts one past the group count, matching the
                        // INPUT_MAIN numbers given to users just above. Three groups and two users
                        // give 4 and 5.
                        if (oDsSchema.Tables["INPUT_GROUPS"].Rows.Count > 0)
                                iCnt = oDsSchema.Tables["INPUT_GROUPS"].Rows.Count +1;
                        else
                                iCnt = 1;
                        //INPUT_USERS
                        for (int i = 0; i < oDsCommon.Tables["USER_SECURITY"].Rows.Count; i++)
                        {
                            DataRow rowSub = null;
                            rowSub = oDsSchema.Tables["INPUT_USERS"].NewRow();

                            rowSub["PROCESS_ID"] = iCnt;
                            rowSub["LOGIN_NAME"] = oDsCommon.Tables["USER_SECURITY"].Rows[i]["Login Name"];
                            oDsSchema.Tables["INPUT_USERS"].Rows.Add(rowSub);
                            iCnt++;
                        }
                        oDsSchema.AcceptChanges();

                        //INPUT_SECURITY_DETAILS
                        for (int i = 0; i < oDsSchema.Tables["INPUT_USERS"].Rows.Count; i++)
                        {
                            // Each user's detail rows take the PROCESS_ID stored on its
                            // INPUT_USERS row. Index i also selects the matching sheet row,
                            // because both were added in the same order.
                            int iProcessID = Convert.ToInt32(oDsSchema.Tables["INPUT_USERS"].Rows[i]["PROCESS_ID"]);
                            for (int j = 0; j < oDsCommon.Tables["USER_SECURITY"].Columns.Count; j++)
                            {
                                string sColumn = string.Empty;
                                sColumn = oDsCommon.Tables["USER_SECURITY"].Columns[j].ColumnName;
                                // "User Name" and "Login Name" are not excluded here. They become
                                // detail rows only if GetSecurityAccessFieldID returns an id other
                                // than -1 for them.
                                if (sColumn != "User Group")
                                {
                                    Int32 sSecurityID = -1;

                                    sSecurityID = oSecurityManager.GetSecurityAccessFieldID(2, 0, sColumn);
                                    if (sSecurityID == -1) continue;

                                    DataRow rowIput = null;
                                    rowIput = oDsSchema.Tables["INPUT_SECURITY_DETAILS"].NewRow();
                                    rowIput["PROCESS_ID"] = iProcessID;
                                    rowIput["SECURITY_ID"] = sSecurityID;
                                   
                                    if (Convert.ToString(oDsCommon.Tables["USER_SECURITY"].Rows[i][sColumn]) == "Unspecified")
                                        rowIput["VALUE"] = 2;
                                    if (Convert.ToString(oDsCommon.Tables["USER_SECURITY"].Rows[i][sColumn]) == "Yes")
                                        rowIput["VALUE"] = 1;
                                    if (Convert.ToString(oDsCommon.Tables["USER_SECURITY"].Rows[i][sColumn]) == "No")
                                        rowIput["VALUE"] = 0;

                                    oDsSchema.Tables["INPUT_SECURITY_DETAILS"].Rows.Add(rowIput);

                                }
                            }
                        }
                        oDsSchema.AcceptChanges();

                    }
                    #endregion

                }

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Replaces permission column headers in GROUP_SECURITY and USER_SECURITY with FIELD_NAME
        /// values found by matching FIELD_DESC. For example, a "Delete" column takes the FIELD_NAME
        /// whose FIELD_DESC is "Delete". Headers with no match keep their text, and any error
        /// leaves every name unchanged.
        /// </summary>
        private void RenameDatasetColumns(ref DataSet oDsCommon)
        {
            int iRetVal = -1;
            string sErr = string.Empty;
            string[] sSQLs = new string[1];
            DataSet oDsAssets = new DataSet();

            try
            {
                #region "Getting the field name from field description"             
                // Field names and descriptions are read for object id 0 and type DOC, the document
                // security fields.
                sSQLs[0] = "*,SELECT  FIELD_NAME, FIELD_DESC FROM OBJECT_USERSECURITY WHERE OBJECT_ID=0 AND OBJECT_TYPE='DOC'";
                iRetVal = oTools.GetData(oTools.Native, sSQLs, ref oDsAssets, ref sErr);

                if (iRetVal == 1 && oDsAssets.Tables[0].Rows.Count > 0 && oDsCommon.Tables.Contains("GROUP_SECURITY"))
                {
                    for (int i = 0; i < oDsCommon.Tables["GROUP_SECURITY"].Columns.Count; i++)
                    {
                        // Column 0 holds "User Group" and keeps its name.
                        if (i != 0)
                        {
                            DataRow[] drows = oDsAssets.Tables[0].Select("FIELD_DESC='" + oDsCommon.Tables["GROUP_SECURITY"].Columns[i].ColumnName.ToString() + "'");
                            if (drows != null && drows.Length != 0)
                            {
                                oDsCommon.Tables["GROUP_SECURITY"].Columns[i].ColumnName = drows[0]["FIELD_NAME"].ToString();
                            }
                        }
                    }
                    oDsCommon.AcceptChanges();
                }
                if (iRetVal == 1 && oDsAssets.Tables[0].Rows.Count > 0 && oDsCommon.Tables.Contains("USER_SECURITY"))
                {
                    for (int i = 0; i < oDsCommon.Tables["USER_SECURITY"].Columns.Count; i++)
                    {
                        // Columns 0 and 1 hold "User Name" and "Login Name" and keep their names.
                        if (i != 0 && i!=1)
                        {
                            DataRow[] drows = oDsAssets.Tables[0].Select("FIELD_DESC='" + oDsCommon.Tables["USER_SECURITY"].Columns[i].ColumnName.ToString() + "'");
                            if (drows != null && drows.Length != 0)
                            {
                                oDsCommon.Tables["USER_SECURITY"].Columns[i].ColumnName = drows[0]["FIELD_NAME"].ToString();
                            }
                        }
                    }
                    oDsCommon.AcceptChanges();
                }
                #endregion             

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Copies group and user sheet rows that have at least one non-empty permission cell into
        /// new tables named GROUP_SECURITY and USER_SECURITY. The sheet tables stay in place. An
        /// exception leaves the named tables missing, and later steps then skip them.
        /// </summary>
        private void RemoveBlankData(ref DataSet oDsCommon) {
            try
            {
                string sFilter = string.Empty;
                DataTable dt1 = new DataTable();
                // Cells are read as strings. The || chain stops at the first non-empty cell, so
                // one filled permission is enough to keep a row.
                var results = from r in oDsCommon.Tables[1].AsEnumerable()
                              where (

                              r.Field<string>("Add").Length > 0 || r.Field<string>("Edit Work in progress").Length > 0 
                              || r.Field<string>("Edit transmittal released").Length > 0 || r.Field<string>("Edit workflow completed").Length > 0 || r.Field<string>("Cancel Others Check out").Length > 0
                              || r.Field<string>("Copy Work in progress").Length > 0 || r.Field<string>("Copy Transmittal Released/Workflow Completed").Length > 0
                              || r.Field<string>("Delete").Length > 0 || r.Field<string>("View Work in progress").Length > 0 || r.Field<string>("View transmittal released").Length > 0
                              || r.Field<string>("View workflow completed").Length > 0 || r.Field<string>("Update Approval Status Code ").Length > 0 || r.Field<string>("Print Work in progress").Length > 0
                              || r.Field<string>("Print Transmittal Released/Workflow Completed").Length > 0 || r.Field<string>("View/Copy Specter").Length > 0 || r.Field<string>("Handle Old Revisions").Length > 0
                              || r.Field<string>("Release").Length > 0 || r.Field<string>("Raise Change Request").Length > 0 || r.Field<string>("Approve Change Request").Length > 0
                              || r.Field<string>("Bypass").Length > 0 || r.Field<string>("Redirect").Length > 0 || r.Field<string>("Send Scan Request").Length > 0
                              || r.Field<string>("Approve Scan Request").Length > 0 || r.Field<string>("Send Print Request").Length > 0 || r.Field<string>("Approve Print Request").Length > 0
                              || r.Field<string>("Handle Print Request").Length > 0 || r.Field<string>("Handle Scan Request").Length > 0 || r.Field<string>("Reassign Workspace Items").Length > 0
                              || r.Field<string>("Reassign (Add)").Length > 0 || r.Field<string>("Reassign (Remove)").Length > 0 || r.Field<string>("Obsolete").Length > 0
                              || r.Field<string>("Revoke").Length > 0 || r.Field<string>("Handle Obsolete").Length > 0 || r.Field<string>("Manage Security").Length > 0
                              || r.Field<string>("Assign/Start Workflow").Length > 0 || r.Field<string>("Flush Workflow").Length > 0 || r.Field<string>("Allow Stamping").Length > 0
                              || r.Field<string>("Update Internal Approval Status Code").Length > 0 || r.Field<string>("View Related Files").Length > 0 || r.Field<string>("View Comments/Markups").Length > 0
                              || r.Field<string>("Add Related Files").Length > 0 || r.Field<string>("Add Comments/Markups").Length > 0 || r.Field<string>("Replace/Remove Related files").Length > 0
                              || r.Field<string>("Assign Checklist").Length > 0 || r.Field<string>("Multiple Update Checklist").Length > 0 || r.Field<string>("Replace/Remove Comment and Markups").Length > 0

                               || r.Field<string>("Update Comment Code").Length > 0


                              )
                              select r;

                // The copy is made only when at least one row qualifies. Otherwise dt1 stays empty
                // and nothing is merged.
                if (results.Count() > 0)
                {
                    dt1.TableName = "GROUP_SECURITY";
                    dt1 = results.CopyToDataTable();

                }

                if (dt1.Rows.Count > 0)
                {
                    // The merged copy is looked up under the name Table1 and renamed
                    // GROUP_SECURITY.
                    oDsCommon.Merge(dt1);
                    if (oDsCommon.Tables.Contains("Table1"))
                    {
                        oDsCommon.Tables["Table1"].TableName = "GROUP_SECURITY";
                    }
                }



                DataTable dt2 = new DataTable();
                // The same test for the user sheet, without the "Update Comment Code" column.
                var results1 = from r in oDsCommon.Tables[2].AsEnumerable()
                               where (
                               r.Field<string>("Add").Length > 0 || r.Field<string>("Edit Work in progress").Length > 0
                              || r.Field<string>("Edit transmittal released").Length > 0 || r.Field<string>("Edit workflow completed").Length > 0 || r.Field<string>("Cancel Others Check out").Length > 0
                              || r.Field<string>("Copy Work in progress").Length > 0 || r.Field<string>("Copy Transmittal Released/Workflow Completed").Length > 0
                              || r.Field<string>("Delete").Length > 0 || r.Field<string>("View Work in progress").Length > 0 || r.Field<string>("View transmittal released").Length > 0
                              || r.Field<string>("View workflow completed").Length > 0 || r.Field<string>("Update Approval Status Code ").Length > 0 || r.Field<string>("Print Work in progress").Length > 0
                              || r.Field<string>("Print Transmittal Released/Workflow Completed").Length > 0 || r.Field<string>("View/Copy Specter").Length > 0 || r.Field<string>("Handle Old Revisions").Length > 0
                              || r.Field<string>("Release").Length > 0 || r.Field<string>("Raise Change Request").Length > 0 || r.Field<string>("Approve Change Request").Length > 0
                              || r.Field<string>("Bypass").Length > 0 || r.Field<string>("Redirect").Length > 0 || r.Field<string>("Send Scan Request").Length > 0
                              || r.Field<string>("Approve Scan Request").Length > 0 || r.Field<string>("Send Print Request").Length > 0 || r.Field<string>("Approve Print Request").Length > 0
                              || r.Field<string>("Handle Print Request").Length > 0 || r.Field<string>("Handle Scan Request").Length > 0 || r.Field<string>("Reassign Workspace Items").Length > 0
                              || r.Field<string>("Reassign (Add)").Length > 0 || r.Field<string>("Reassign (Remove)").Length > 0 || r.Field<string>("Obsolete").Length > 0
                              || r.Field<string>("Revoke").Length > 0 || r.Field<string>("Handle Obsolete").Length > 0 || r.Field<string>("Manage Security").Length > 0
                              || r.Field<string>("Assign/Start Workflow").Length > 0 || r.Field<string>("Flush Workflow").Length > 0 || r.Field<string>("Allow Stamping").Length > 0
                              || r.Field<string>("Update Internal Approval Status Code").Length > 0 || r.Field<string>("View Related Files").Length > 0 || r.Field<string>("View Comments/Markups").Length > 0
                              || r.Field<string>("Add Related Files").Length > 0 || r.Field<string>("Add Comments/Markups").Length > 0 || r.Field<string>("Replace/Remove Related files").Length > 0
                              || r.Field<string>("Assign Checklist").Length > 0 || r.Field<string>("Multiple Update Checklist").Length > 0 || r.Field<string>("Replace/Remove Comment and Markups").Length > 0
                               )
                               select r;

                if (results1.Count() > 0)
                {
                    dt2.TableName = "USER_SECURITY";
                    dt2 = results1.CopyToDataTable();                   

                }
                if (dt2.Rows.Count > 0)
                {
                    oDsCommon.Merge(dt2);
                    // The merged user copy is looked up as Table1 when no group table was merged
                    // and as Table2 otherwise, then renamed USER_SECURITY.
                    if (dt1.Rows.Count == 0)
                    {
                        if (oDsCommon.Tables.Contains("Table1"))
                        {
                            oDsCommon.Tables["Table1"].TableName = "USER_SECURITY";
                        }
                    }
                    else
                    {
                        if (oDsCommon.Tables.Contains("Table2"))
                        {
                            oDsCommon.Tables["Table2"].TableName = "USER_SECURITY";
                        }
                    }
                    if (oDsCommon.Tables.Contains("Table1"))
                    {
                        oDsCommon.Tables["Table1"].TableName = "USER_SECURITY";
                    }              


                }
                oDsCommon.AcceptChanges();
            }
            catch(Exception) { }
        }
        /// <summary>
        /// Exports the selected document genealogy's group and user security to a workbook. It
        /// resolves the genealogy string, fetches security status, keeps only the rows for that
        /// genealogy, removes the Genealogy column and sorts, then writes the file and runs the
        /// post-export action. Every failure ends silently.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet oDsSecurityDetails = new DataSet();
                DataSet oDsDetails = new DataSet();
                int iGenoKeys = 0;
                string sErr = string.Empty;
                string sGenoString = string.Empty;

                // The drop-down is enabled only on Document nodes, so this GENO_KEY normally
                // belongs to a document genealogy.
                iGenoKeys = Convert.ToInt32(xtlExplorer.Selection[0]["GENO_KEY"]);

                GetExportDetails(ref oDsDetails,ref sErr, iGenoKeys);
                // Tables[3] holds the genealogy string for this key. If the key is not a Document
                // genealogy, the table is empty, reading Rows[0] throws and nothing is exported.
                sGenoString = Convert.ToString(oDsDetails.Tables[3].Rows[0]["GENEALOGY_STRING"]);

                // The top "Documents" level cannot be exported and shows M_17636.
                if (sGenoString.ToString() == "Documents")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_17636"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                GetSecurrityDetails(ref oDsSecurityDetails, oDsDetails, iGenoKeys);

                // Keeps only rows whose Genealogy equals the selected string. AcceptChanges
                // afterwards commits the deletions.
                for (int i = 0; i < oDsSecurityDetails.Tables.Count; i++)
                {
                    for (int j = 0; j < oDsSecurityDetails.Tables[i].Rows.Count; j++)
                    {
                        if (oDsSecurityDetails.Tables[i].Rows[j]["Genealogy"].ToString() != sGenoString)
                            oDsSecurityDetails.Tables[i].Rows[j].Delete();
                    }
                }
       
                oDsSecurityDetails.AcceptChanges();
                if (oDsSecurityDetails != null && oDsSecurityDetails.Tables.Count > 0)
                {
                    // Tables[0] is sorted by "Group Description" and Tables[1] by "User Name", so
                    // the first holds group rows and the second user rows.
                    oDsSecurityDetails.Tables[0].Columns.Remove("Genealogy");

                    oDsSecurityDetails.Tables[0].DefaultView.Sort = "Group Description ASC";
                }

                if (oDsSecurityDetails != null && oDsSecurityDetails.Tables.Count > 1)
                {
                    oDsSecurityDetails.Tables[1].Columns.Remove("Genealogy");

                    oDsSecurityDetails.Tables[1].DefaultView.Sort = "User Name ASC";
                }

                oDsSecurityDetails.AcceptChanges();

                string sfilePath = string.Empty;

                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.CheckPathExists = false;
                // Same ddMMyyHHmmss naming as the template, with an "Export" prefix.
                saveFileDialog.FileName = "Security Settings Export - " + System.DateTime.Now.ToString("ddMMyyHHmmss") + ".xlsx";

                saveFileDialog.Filter = "Excel files (*.xls)|*.xls";

                //if the user presses OK , it stores the filename   
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The empty file is created before ExportData writes to it.
                    System.IO.File.Create(saveFileDialog.FileName).Close();
                    sfilePath = saveFileDialog.FileName;
                    ExportData(ref oDsSecurityDetails, ref oDsDetails,sGenoString,sfilePath);
                }
                else
                {
                    return;
                }
                      
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Writes the filtered security tables and lists to the chosen file with the same three
        /// header labels as the template, then runs the post-export action on the path the writer
        /// returns. An error from the writer stops it silently.
        /// </summary>
        private void ExportData(ref DataSet oDsSecurityDetails, ref DataSet oDsDetails,string sGenoString,string sfilePath)
        {
            try
            {
                string sErr = string.Empty;
                string sBasicTemplateColumns = string.Empty;
                sBasicTemplateColumns = "Module,Genealogy / Level,Do you want to apply the security specifications to all child levels?";

                AppLink.ExcelInterface objExcelinterface = new AppLink.ExcelInterface(ref oTools);

                objExcelinterface.GnerateExcelTemplateForExportingSecuritySettingsUsingSSG(sfilePath, oDsDetails, oDsSecurityDetails, sGenoString,
                sBasicTemplateColumns, ref sfilePath, ref sErr);

                if (sErr.Length > 0)
                {
                    throw new Exception(sErr);
                }
                OpenFile_FolderOptions(sfilePath);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Calls GET_SECURITY_STATUS twice for the genealogy key. The first call passes every group
        /// code and no users. The second passes every login with group list "-1". Both use
        /// iWithUser 0 and iGlobal 0.
        /// </summary>
        private void GetSecurrityDetails(ref DataSet oDsSecurityDetails, DataSet oDsDetails, int iGenoKeys)
        {
            int iRetVal = -1;
            string sErr = string.Empty;
            string sGroupNames = string.Empty;
            string sUserNames = string.Empty;
            string[] sSQLs = new string[4];
            int iWithUser = 0;
            int iGlobal = 0;

            try
            {
                //get group details
                for (int i = 0; i < oDsDetails.Tables[2].Rows.Count; i++)
                {
                    if (sGroupNames.Length > 0)
                        sGroupNames = sGroupNames + "," + oTools.CompileSQL(oDsDetails.Tables[2].Rows[i]["GROUP_CODE"].ToString());
                    else
                        sGroupNames = oTools.CompileSQL(oDsDetails.Tables[2].Rows[i]["GROUP_CODE"].ToString());

                }

                // Group codes are joined with commas inside one N'...' literal. Codes A and B give
                // N'A,B'.
                sSQLs[0] = "*, GET_SECURITY_STATUS " + iWithUser + ", N'" + sUserNames + "', N'" + sGroupNames + "'," + iGenoKeys + "," + iGlobal + "";
                iRetVal = oTools.GetData(oTools.Native, sSQLs, ref oDsSecurityDetails, ref sErr);

                //get user details
                for (int i = 0; i < oDsDetails.Tables[1].Rows.Count; i++)
                {
                    // For the user call the group argument is "-1". It is set on every pass but
                    // only its final value matters.
                    sGroupNames = "-1";
                    if (sUserNames.Length > 0)
                        sUserNames = sUserNames + "," + oTools.CompileSQL(oDsDetails.Tables[1].Rows[i]["LOGIN_NAME"].ToString());
                    else
                        sUserNames = oTools.CompileSQL(oDsDetails.Tables[1].Rows[i]["LOGIN_NAME"].ToString());

                }

                // The second GetData call gets the array with both slot 0 and slot 1 filled. Only
                // its return value is checked.
                sSQLs[1] = "*, GET_SECURITY_STATUS " + iWithUser + ", N'" + sUserNames + "', N'" + sGroupNames + "'," + iGenoKeys + "," + iGlobal + "";
                iRetVal = oTools.GetData(oTools.Native, sSQLs, ref oDsSecurityDetails, ref sErr);

                if (iRetVal != 1)
                    throw new Exception(sErr);

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Fills oDsDetails with four tables: document genealogy strings, logins, group codes and
        /// descriptions, and the genealogy string of iGenoKeys when it is a Document genealogy. A
        /// failure is caught here, so the caller continues with whatever was filled.
        /// </summary>
        private void GetExportDetails(ref DataSet oDsDetails, ref string sErr, int iGenoKeys)
        {
            try
            {
                int iRetVal = -1;
                string sSQlErr = string.Empty;
                string[] sConnString = new String[4];

                sConnString[0] = "*,SELECT GENEALOGY_STRING FROM GENEALOGY WHERE OBJECT = " + (Int32)Shared.Enumerators.Objects.Document + "";
                sConnString[1] = "*,SELECT LOGIN_NAME FROM USER_MSTR ORDER BY USER_NAME";
                sConnString[2] = "*, SELECT GROUP_CODE,GROUP_DESC FROM USER_GROUP_MSTR";
                // The GENO_KEY filter together with the OBJECT filter makes this table empty for
                // non-document nodes.
                sConnString[3] = "*,SELECT GENEALOGY_STRING FROM GENEALOGY WHERE OBJECT = " + (Int32)Shared.Enumerators.Objects.Document + " AND GENO_KEY="+iGenoKeys+"";

                iRetVal = oTools.GetData(oTools.Native, sConnString, ref oDsDetails, ref sSQlErr);
                if(iRetVal!=1)
                {
                    throw new Exception(sErr);
                }
               
            }
            catch (Exception) { }
        }

        private void xtlExplorer_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
        }

        /// <summary>
        /// Enables the export/import drop-down only when the selected node's OBJECT value has the
        /// enum name "Document". Every other node disables it.
        /// </summary>
        private void xtlExplorer_FocusedNodeChanged_1(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (((Shared.Enumerators.Objects)Convert.ToInt32(xtlExplorer.Selection[0]["OBJECT"])).ToString() == "Document")
            {
                tsbExportImportSecuritySettings.Enabled = true;
            }
            else
                tsbExportImportSecuritySettings.Enabled = false;
        }

        /// <summary>
        /// Disposes the designer container and its components, such as the image list and the
        /// timer, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the toolbar, tree and timer. It wires Load, button clicks, the three drop-down
        /// items, tree FocusedNodeChanged and KeyPress, and the timer Tick to their handlers. It
        /// binds the six tree columns to their fields, makes the tree read-only, and loads the 48
        /// designer images into imgImages16.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowSecurity));
            this.imgImages16 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbShowSecurityReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExportImportSecuritySettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.generateTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlExplorer = new DevExpress.XtraTreeList.TreeList();
            this.tlcGenoKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcParentGenoyKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLevelNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcObject = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLevelCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLevelDescr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlExplorer)).BeginInit();
            this.SuspendLayout();
            // 
            // imgImages16
            // 
            this.imgImages16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgImages16.ImageStream")));
            this.imgImages16.TransparentColor = System.Drawing.Color.Transparent;
            this.imgImages16.Images.SetKeyName(0, "32Wrench.ico");
            this.imgImages16.Images.SetKeyName(1, "Documents.ico");
            this.imgImages16.Images.SetKeyName(2, "WBS.ico");
            this.imgImages16.Images.SetKeyName(3, "New part Icon.ico");
            this.imgImages16.Images.SetKeyName(4, "CR16x16.png");
            this.imgImages16.Images.SetKeyName(5, "CN-16x16.png");
            this.imgImages16.Images.SetKeyName(6, "Projects.ico");
            this.imgImages16.Images.SetKeyName(7, "WBS.ico");
            this.imgImages16.Images.SetKeyName(8, "MOM.ICO");
            this.imgImages16.Images.SetKeyName(9, "Product Structure.ico");
            this.imgImages16.Images.SetKeyName(10, "close.ico");
            this.imgImages16.Images.SetKeyName(11, "Open.ico");
            this.imgImages16.Images.SetKeyName(12, "Configuration settingsl.ico");
            this.imgImages16.Images.SetKeyName(13, "desktop.ico");
            this.imgImages16.Images.SetKeyName(14, "mail.ico");
            this.imgImages16.Images.SetKeyName(15, "Reminders.ico");
            this.imgImages16.Images.SetKeyName(16, "Search.ico");
            this.imgImages16.Images.SetKeyName(17, "Transmittal.ico");
            this.imgImages16.Images.SetKeyName(18, "Stickies-16x16.png");
            this.imgImages16.Images.SetKeyName(19, "mydocument.gif");
            this.imgImages16.Images.SetKeyName(20, "Part.ico");
            this.imgImages16.Images.SetKeyName(21, "Task.ico");
            this.imgImages16.Images.SetKeyName(22, "Masters.Image.png");
            this.imgImages16.Images.SetKeyName(23, "ChangeMgt.Image.png");
            this.imgImages16.Images.SetKeyName(24, "CheckList.Image.png");
            this.imgImages16.Images.SetKeyName(25, "CRMS.Image.png");
            this.imgImages16.Images.SetKeyName(26, "CustomChar.Image.png");
            this.imgImages16.Images.SetKeyName(27, "Documents.Image.png");
            this.imgImages16.Images.SetKeyName(28, "NumbGen.Image.png");
            this.imgImages16.Images.SetKeyName(29, "Others.Image.png");
            this.imgImages16.Images.SetKeyName(30, "Part.Image.png");
            this.imgImages16.Images.SetKeyName(31, "ProductStructure.Image.png");
            this.imgImages16.Images.SetKeyName(32, "Project.Image.png");
            this.imgImages16.Images.SetKeyName(33, "Resources.Image.png");
            this.imgImages16.Images.SetKeyName(34, "Scheduling.Image.png");
            this.imgImages16.Images.SetKeyName(35, "Submittal.png");
            this.imgImages16.Images.SetKeyName(36, "Package-Final-32-II.jpg");
            this.imgImages16.Images.SetKeyName(37, "img_20180920.png");
            this.imgImages16.Images.SetKeyName(38, "IconFileManager.png");
            this.imgImages16.Images.SetKeyName(39, "iconRisk");
            this.imgImages16.Images.SetKeyName(40, "iconRiskCategory");
            this.imgImages16.Images.SetKeyName(41, "iconRiskCause");
            this.imgImages16.Images.SetKeyName(42, "iconRiskConsequences");
            this.imgImages16.Images.SetKeyName(43, "iconRiskSource");
            this.imgImages16.Images.SetKeyName(44, "iconRiskProbability");
            this.imgImages16.Images.SetKeyName(45, "iconDefectAndNCR");
            this.imgImages16.Images.SetKeyName(46, "iconETendering");
            this.imgImages16.Images.SetKeyName(47, "users-group.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbProperties,
            this.toolStripSeparator2,
            this.tsbShowSecurityReport,
            this.toolStripSeparator1,
            this.tsbExportImportSecuritySettings,
            this.tsbClose,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbProperties
            // 
            resources.ApplyResources(this.tsbProperties, "tsbProperties");
            this.tsbProperties.Name = "tsbProperties";
            this.tsbProperties.Click += new System.EventHandler(this.tsbProperties_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbShowSecurityReport
            // 
            this.tsbShowSecurityReport.Image = global::Masters.Properties.Resources.btnShowDetails_Image;
            resources.ApplyResources(this.tsbShowSecurityReport, "tsbShowSecurityReport");
            this.tsbShowSecurityReport.Name = "tsbShowSecurityReport";
            this.tsbShowSecurityReport.Click += new System.EventHandler(this.tsbShowSecurityReport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbExportImportSecuritySettings
            // 
            this.tsbExportImportSecuritySettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateTemplateToolStripMenuItem,
            this.importFromExcelToolStripMenuItem,
            this.exportToExcelToolStripMenuItem});
            this.tsbExportImportSecuritySettings.Image = global::Masters.Properties.Resources.icon;
            resources.ApplyResources(this.tsbExportImportSecuritySettings, "tsbExportImportSecuritySettings");
            this.tsbExportImportSecuritySettings.Name = "tsbExportImportSecuritySettings";
            // 
            // generateTemplateToolStripMenuItem
            // 
            this.generateTemplateToolStripMenuItem.Name = "generateTemplateToolStripMenuItem";
            resources.ApplyResources(this.generateTemplateToolStripMenuItem, "generateTemplateToolStripMenuItem");
            this.generateTemplateToolStripMenuItem.Click += new System.EventHandler(this.generateTemplateToolStripMenuItem_Click);
            // 
            // importFromExcelToolStripMenuItem
            // 
            this.importFromExcelToolStripMenuItem.Name = "importFromExcelToolStripMenuItem";
            resources.ApplyResources(this.importFromExcelToolStripMenuItem, "importFromExcelToolStripMenuItem");
            this.importFromExcelToolStripMenuItem.Click += new System.EventHandler(this.importFromExcelToolStripMenuItem_Click);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            resources.ApplyResources(this.exportToExcelToolStripMenuItem, "exportToExcelToolStripMenuItem");
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // tsbClose
            // 
            resources.ApplyResources(this.tsbClose, "tsbClose");
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlExplorer
            // 
            this.xtlExplorer.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcGenoKey,
            this.tlcParentGenoyKey,
            this.tlcLevelNumber,
            this.tlcObject,
            this.tlcLevelCode,
            this.tlcLevelDescr});
            resources.ApplyResources(this.xtlExplorer, "xtlExplorer");
            this.xtlExplorer.Name = "xtlExplorer";
            this.xtlExplorer.OptionsBehavior.Editable = false;
            this.xtlExplorer.OptionsView.ShowColumns = false;
            this.xtlExplorer.OptionsView.ShowHorzLines = false;
            this.xtlExplorer.OptionsView.ShowIndicator = false;
            this.xtlExplorer.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlExplorer_FocusedNodeChanged_1);
            this.xtlExplorer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xtlExplorer_KeyPress);
            // 
            // tlcGenoKey
            // 
            resources.ApplyResources(this.tlcGenoKey, "tlcGenoKey");
            this.tlcGenoKey.FieldName = "GENO_KEY";
            this.tlcGenoKey.Name = "tlcGenoKey";
            this.tlcGenoKey.OptionsColumn.AllowEdit = false;
            this.tlcGenoKey.OptionsColumn.AllowFocus = false;
            this.tlcGenoKey.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGenoKey.OptionsColumn.ReadOnly = true;
            this.tlcGenoKey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcParentGenoyKey
            // 
            resources.ApplyResources(this.tlcParentGenoyKey, "tlcParentGenoyKey");
            this.tlcParentGenoyKey.FieldName = "PARENT_GENO_KEY";
            this.tlcParentGenoyKey.Name = "tlcParentGenoyKey";
            this.tlcParentGenoyKey.OptionsColumn.AllowEdit = false;
            this.tlcParentGenoyKey.OptionsColumn.AllowFocus = false;
            this.tlcParentGenoyKey.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcParentGenoyKey.OptionsColumn.ReadOnly = true;
            this.tlcParentGenoyKey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLevelNumber
            // 
            resources.ApplyResources(this.tlcLevelNumber, "tlcLevelNumber");
            this.tlcLevelNumber.FieldName = "LEVEL_NUMBER";
            this.tlcLevelNumber.Name = "tlcLevelNumber";
            // 
            // tlcObject
            // 
            resources.ApplyResources(this.tlcObject, "tlcObject");
            this.tlcObject.FieldName = "OBJECT";
            this.tlcObject.Name = "tlcObject";
            // 
            // tlcLevelCode
            // 
            resources.ApplyResources(this.tlcLevelCode, "tlcLevelCode");
            this.tlcLevelCode.FieldName = "LEVEL_CODE";
            this.tlcLevelCode.Name = "tlcLevelCode";
            this.tlcLevelCode.OptionsColumn.AllowEdit = false;
            this.tlcLevelCode.OptionsColumn.AllowFocus = false;
            this.tlcLevelCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLevelCode.OptionsColumn.ReadOnly = true;
            this.tlcLevelCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLevelDescr
            // 
            resources.ApplyResources(this.tlcLevelDescr, "tlcLevelDescr");
            this.tlcLevelDescr.FieldName = "LEVEL_DESCRIPTION";
            this.tlcLevelDescr.Name = "tlcLevelDescr";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmShowSecurity
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlExplorer);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShowSecurity";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmShowSecurity_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlExplorer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
