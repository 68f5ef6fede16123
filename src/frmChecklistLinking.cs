/*
 * Lets the user choose which genealogy rows are linked to one checklist, shown as a tree built
 * from the GENEALOGIES table of a dataset the caller hands in. On load, each row gets an image
 * index from its level. Rows listed in CHKL_LINKS are checked along with their ancestors, and the
 * table is then bound to the tree through its key and parent columns. Toggling a check box pushes
 * the new state down to the descendants one generation at a time. OK passes the same dataset, with
 * its SELECTION values, to CChecklist.SaveLinks and reacts to the code it returns.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using WBizLogics;
using WMsg;

namespace Masters
{
    public partial class frmChecklistLinking : Form
    {
        /// <summary>
        /// Id passed to SaveLinks; it stays -1 when the parameterless constructor is used.
        /// </summary>
        private int iChecklistID = -1;
        /// <summary>
        /// Holds GENEALOGIES (GENO_KEY, PARENT_GENO_KEY, LEVEL_NUMBER, OBJECT and SELECTION
        /// columns) and optionally CHKL_LINKS; every method here edits it in place.
        /// </summary>
        private DataSet oDsGenealogy = new DataSet();
        private Shared.Tools oTools;
        private WSecurity.Tools oSecurity;

        /// <summary>
        /// Leaves the checklist id at -1, the dataset empty and oTools unset, so the data the form
        /// reads comes only from the other constructor.
        /// </summary>
        public frmChecklistLinking()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps a reference to the caller's dataset rather than a copy, so SELECTION and
        /// IMAGE_INDEX changes made here remain visible to the caller after the form closes.
        /// </summary>
        public frmChecklistLinking(Int32  irCheckList_ID,DataSet oDsChecklistLinks, ref Shared.Tools roTools)
        {
            InitializeComponent();
            iChecklistID = irCheckList_ID;
            oDsGenealogy = oDsChecklistLinks;
            oTools = roTools;

        }

        private void frmChecklistLinking_Load(object sender, EventArgs e)
        {
            String strFncName = String.Empty;

            // A failure in filling, localising or setting up the manager lands in one catch, which
            // shows the message and then tries to log it; a failure while logging is swallowed.
            try {
                FillGenealogy();

                Localise();
                Shared.CWEIManager oWEIManager = null;
                object oParentObject = null;

                oWEIManager = new Shared.CWEIManager(ref oTools);
                oParentObject = this;
                string sError = string.Empty ;
                // The form passes itself as the parent object, together with its module name and
                // form name; the returned code does not change what happens next.
                if (oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentObject, ref sError) == (Int32)WBizLogics.CEnum.ReturnCodes.SUCCESS) { } 
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, oTools.ApplicationName , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmChecklistLinking_Load", this.Name, "Masters");
                } catch { }
            }
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            String strFncName = String.Empty;
            CEnum.ReturnCodes ReturnCode = CEnum.ReturnCodes.FAILURE;
            try {
                CChecklist oChecklist = new CChecklist();
                // SaveLinks takes the dataset by ref and can fill strFncName with a message, which
                // the FAILURE branch shows.
                ReturnCode = oChecklist.SaveLinks(iChecklistID, ref oDsGenealogy, ref strFncName);
                // FAILURE keeps the form open so the user can try again; SAVE_EXCEPTION and
                // ALREADY_EXISTS show a stored message and close; SUCCESS closes with no message;
                // any other code leaves the form open with nothing shown.
                if (ReturnCode == CEnum.ReturnCodes.FAILURE) {
                    MessageBox.Show( strFncName , oTools.ApplicationName , MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                } else if (ReturnCode == CEnum.ReturnCodes.SAVE_EXCEPTION) {
                    MessageBox.Show(MsgManager.GetMessage("M_1939") ,  oTools.ApplicationName , MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    Close();
                } else if (ReturnCode == CEnum.ReturnCodes.ALREADY_EXISTS) {
                    MessageBox.Show(MsgManager.GetMessage("M_1940") , oTools.ApplicationName , MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    Close();
                }else if (ReturnCode == CEnum.ReturnCodes.SUCCESS) {
                    Close();
                }

            } catch (Exception ex) {
                MessageBox.Show(ex.Message, oTools.ApplicationName , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters");
                } catch { }
            } finally {
                strFncName = null;
            }
        }

        /// <summary>
        /// Closes without calling SaveLinks, but any SELECTION edits already made stay in the
        /// caller's dataset.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        

        private void rpiSelect_CheckStateChanged(object sender, EventArgs e)
        {
            Int32 iLevelNumber = -1;
            Int32 iGenoKey = -1;
            String strFncName = String.Empty;
            String strGenokeys = String.Empty;
            bool bSelect = true;
            try {
                if (xtlExplorer.Selection.Count > 0) {
                    // The value is flipped by hand on the first selected node (0 becomes 1,
                    // anything else becomes 0), and EndCurrentEdit commits it, so the SELECTION
                    // read below is the new state.
                    xtlExplorer.Selection[0]["SELECTION"] = Convert.ToInt32( xtlExplorer.Selection[0]["SELECTION"]) == 0 ? 1 : 0;
                    xtlExplorer.EndCurrentEdit();
                }
                Cursor.Current = Cursors.WaitCursor;
                // Only descendants are updated here: a check sets each of them to 1, an uncheck
                // sets each of them to 0, and ancestors keep whatever value they had.
                if (Convert.ToInt32(xtlExplorer.Selection[0]["SELECTION"].ToString()) == 1) {
                    iLevelNumber = Convert.ToInt32(xtlExplorer.Selection[0]["LEVEL_NUMBER"].ToString());
                    iGenoKey     = Convert.ToInt32(xtlExplorer.Selection[0]["GENO_KEY"].ToString());

                    //Get all its children recursively
                    if (iGenoKey > 0) {
                        strGenokeys = iGenoKey.ToString();
                        SelectAllChild(ref strGenokeys, ref oDsGenealogy, ref bSelect, ref strFncName);
                    }
                    oDsGenealogy.AcceptChanges();
                } else {
                    iLevelNumber = Convert.ToInt32(xtlExplorer.Selection[0]["LEVEL_NUMBER"].ToString());
                    iGenoKey     = Convert.ToInt32(xtlExplorer.Selection[0]["GENO_KEY"].ToString());
                    bool  tmpSelect = true;

                    strGenokeys = iGenoKey.ToString();
                    bSelect = false;
                    SelectAllChild(ref strGenokeys, ref oDsGenealogy, ref bSelect, ref strFncName);
                    oDsGenealogy.AcceptChanges();
                }
                oDsGenealogy.AcceptChanges();
                Cursor.Current = Cursors.Default;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, oTools.ApplicationName , MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                try {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "rpiSelect_CheckStateChanged", this.Name, "Masters");
                } catch { }
            }finally{
                strFncName = null;
                strGenokeys = null;
            }
        }

        /// <summary>
        /// Applies UI customisation for this assembly to the form; a non-success code and any
        /// exception are both ignored, so a failure here never stops the form from opening.
        /// </summary>
        private void Localise()
        {
           Shared.CGuiApi cguiapi = new Shared.CGuiApi();
            Form frmFm = null;
            string strErrorMsg = string.Empty;
            try {
                frmFm = this;
                if (cguiapi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref frmFm, ref strErrorMsg) !=  (Int32)WBizLogics.CEnum.ReturnCodes.SUCCESS) { }
             } catch { }
        }

        private void FillGenealogy()
        {
            DataRow dr = null;
            bool bSelect = true; 
            String strGenokeys = String.Empty;

            try {
                Cursor.Current = Cursors.WaitCursor;
                // Adds IMAGE_INDEX to the caller's table; if the dataset already has that column,
                // Add throws, and the catch shows the message before the tree is bound.
                oDsGenealogy.Tables["GENEALOGIES"].Columns.Add("IMAGE_INDEX", System.Type.GetType("System.Int32"));
                oDsGenealogy.AcceptChanges();

                foreach (System.Data.DataRow drGeno in oDsGenealogy.Tables["GENEALOGIES"].Rows) {
                    
                    Int32 iLevelNumber = Convert.ToInt32 (drGeno["LEVEL_NUMBER"]);
                    Int32 iObject = Convert.ToInt32 (drGeno["OBJECT"]);

                    //Assign the images based on the Objects
                    switch (iLevelNumber) {
                        case -2:
                            drGeno["IMAGE_INDEX"] = 0;
                            break;
                        case -1:
                            drGeno["IMAGE_INDEX"] = iObject + 1;
                            break;
                        default:
                            drGeno["IMAGE_INDEX"] = 11;
                            break;      
                    }
                    // AcceptChanges after each edit returns the row to Unchanged, so neither this
                    // edit nor the SELECTION edits elsewhere in the form leave a Modified row
                    // state in the dataset.
                    drGeno.AcceptChanges();
                }

                // Links are read only when the dataset has exactly two tables and CHKL_LINKS has
                // at least one row.
                if (oDsGenealogy.Tables.Count==2 && oDsGenealogy.Tables["CHKL_LINKS"].Rows.Count > 0 ) {
                    foreach (System.Data.DataRow drWRCL in oDsGenealogy.Tables["CHKL_LINKS"].Rows) {
                        // Rows.Find needs a primary key on GENEALOGIES; a linked GENO_KEY with no
                        // matching row returns null and is skipped.
                        DataRow dr1 = oDsGenealogy.Tables["GENEALOGIES"].Rows.Find(Convert.ToInt32(drWRCL["GENO_KEY"].ToString()));
                        if (dr1 != null) {
                            dr1["SELECTION"]=1;
                            oDsGenealogy.Tables["GENEALOGIES"].AcceptChanges();
                            // Starting from the linked row's parent, each ancestor whose key is
                            // above 1 is checked as well.
                            SelectParent(Convert.ToInt32(dr1["PARENT_GENO_KEY"].ToString()), ref oDsGenealogy, ref bSelect, ref strGenokeys);
                        }
                    }
                }

                // Binding happens only after all SELECTION and IMAGE_INDEX values are set; the
                // tree builds its hierarchy from the key and parent fields, and only the first
                // root node is expanded.
                xtlExplorer.KeyFieldName = "GENO_KEy";
                xtlExplorer.ParentFieldName = "PARENT_GENO_KEy";
                xtlExplorer.ImageIndexFieldName = "IMAGE_INDEX";
                xtlExplorer.SelectImageList = imgImages16 as ImageList;
                xtlExplorer.DataSource = oDsGenealogy.Tables["GENEALOGIES"].DefaultView;
                if (xtlExplorer.Nodes.Count > 0) {
                    xtlExplorer.Nodes[0].Expanded = true;
                }
                Cursor.Current = Cursors.Default;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, oTools.ApplicationName , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillGenealogy", this.Name, "Masters");
                } catch { }
            } finally {
                dr = null;
                strGenokeys = null;
            }
        }
        /// <summary>
        /// TO set the selection column recursively
        /// </summary>
        private Int32 SelectAllChild(ref String sGenoKeys, ref DataSet oDsGenealogy, ref bool bSelect, ref String rsErr)
        {
            // Walks the tree one generation per call. The filter finds every row whose parent is
            // in the comma list, sets its SELECTION from bSelect, collects its key into the next
            // list, and recurses until a generation has no rows. Example: "5" finds children 7 and
            // 8, so the next call uses "7,8". Returns 1, or -1 after an exception is shown and
            // logged; the result of the recursive call is not checked.
            String strGenokeys = String.Empty;
            string sErr = String.Empty;
            try {
                // The oDsGenealogy parameter shadows the field of the same name; callers pass the
                // field, so both refer to the same dataset.
                DataRow[] drGeno = oDsGenealogy.Tables["GENEALOGIES"].Select("PARENT_GENO_KEY IN (" + sGenoKeys + " )");
                if (drGeno.Length > 0) {
                    foreach( DataRow dr in drGeno ) {
                        if (bSelect) {
                            dr["SELECTION"]=1; 
                        } else {
                            dr["SELECTION"]=0;
                        }
                        oDsGenealogy.AcceptChanges();
                        strGenokeys += oTools.CompileSQL(dr["GENO_KEY"].ToString() + ",");
                    }
                    oDsGenealogy.AcceptChanges();
                    // The trailing comma is dropped so that the list forms a valid IN clause for
                    // the next call.
                    strGenokeys = strGenokeys.TrimEnd(',');
                    if (strGenokeys != String.Empty) {
                        SelectAllChild(ref strGenokeys, ref oDsGenealogy, ref bSelect, ref sErr);
                    }
                }
                return 1 ;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, oTools.ApplicationName , MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                try {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SelectAllChild", this.Name, "Masters");
                } catch { }
                return -1 ;
            } finally {
                strGenokeys = null;
                sErr = null;
            }
        }

        /// <summary>
        /// Walks up the ancestors one row per call: it finds the row with the given GENO_KEY, sets
        /// its SELECTION from bSelect, then recurses on that row's PARENT_GENO_KEY while the key is
        /// above 1. Example: starting at 12, whose parent is 4, whose parent is 1, rows 12 and 4
        /// are set and the walk stops without touching row 1. A key with no row ends the walk.
        /// </summary>
        private Int32 SelectParent(Int32 iParent_GenoKey, ref DataSet oDsGenealogy, ref bool bSelect, ref String rsErr)
        {
            String strGenokeys = String.Empty;
            
            try {
                DataRow[] drGeno = oDsGenealogy.Tables["GENEALOGIES"].Select("GENO_KEY =" + iParent_GenoKey.ToString());
                if (drGeno.Length > 0) {
                    foreach(DataRow dr in drGeno ) {
                        if (bSelect) {
                            dr["SELECTION"]=1;
                        } else {
                            dr["SELECTION"]=0;
                        }
                        oDsGenealogy.AcceptChanges();
                        // If several rows share the key, the parent of the last matching row is
                        // the one followed.
                        iParent_GenoKey = Convert.ToInt32(dr["PARENT_GENO_KEY"].ToString());
                    }
                    oDsGenealogy.AcceptChanges();

                    if (iParent_GenoKey  > 1 ) {
                        SelectParent(iParent_GenoKey  , ref oDsGenealogy, ref bSelect, ref strGenokeys);
                    }
                }
                return 1 ;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, oTools.ApplicationName , MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                try {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SelectParent", this.Name, "Masters");
                } catch { }
                return -1 ;
            } finally {
                strGenokeys = null;
            }
        }

    }
}
