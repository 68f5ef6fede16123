/*
 * Shows one grid row per mail operation of a category and lets the user pick a mail template for
 * each row by description from a combo box. On load, the public oDtMailTemplate is copied into a
 * working table that the grid is bound to. If that copy is empty, the table passed by the caller
 * is used instead, or else the rows are queried from the database. PopulateMailTemplate fills the
 * combo and keeps the template master rows in oDsmailTemp. OK maps each chosen description back to
 * its template ID through those rows, copies the result into oDtMailTemplate and returns
 * DialogResult.OK, while Cancel leaves oDtMailTemplate as it was.
 */
using System;
using System.Data;


using System.Windows.Forms;
using Shared;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


namespace Masters
{
    public partial class frmMailTemplateConfiguration : Form
    {
        /// <summary>
        /// Left null by the parameterless constructor, yet every query in this form goes through
        /// it.
        /// </summary>
        Tools oTools = null;
        /// <summary>
        /// A value of zero or less means the rows are built from the operations alone; a positive
        /// value loads the saved assignments for this ID.
        /// </summary>
        int iTranTempID = 0;
        int iCategory = -1;
        string sCategory = string.Empty;
        string sTransType = string.Empty;
        /// <summary>
        /// Callers may fill this before showing the form and read it after OK; the grid only ever
        /// edits a copy of it.
        /// </summary>
        public DataTable oDtMailTemplate = new DataTable();
        /// <summary>
        /// Working table bound to the grid; OK rewrites its rows before it is copied back into
        /// oDtMailTemplate.
        /// </summary>
        DataTable oDtMailTemplateCopy = new DataTable();
        /// <summary>
        /// Template master rows (ID, description, category); OK looks up IDs here, so
        /// PopulateMailTemplate must have run first.
        /// </summary>
        DataSet oDsmailTemp = new DataSet();
        /// <summary>
        /// Fallback rows, used only when oDtMailTemplate is empty at load.
        /// </summary>
        DataTable oDtOrderTransMail = new DataTable();
        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public frmMailTemplateConfiguration()
        {
            InitializeComponent();           
        }
        /// <summary>
        ///  Parameterized Constructor
        /// </summary>
        /// <param name="roTools"></param>
        /// <param name="riTranTempID"></param>
        public frmMailTemplateConfiguration(ref Tools roTools, int riTranTempID, int riCategory, string rsCategory)
        {
            InitializeComponent();
            oTools = roTools;
            iCategory = riCategory;
            iTranTempID = riTranTempID;
            sCategory = rsCategory;
        }
        /// <summary>
        /// Also takes the transmittal type code that OK writes into every row, and the fallback
        /// table.
        /// </summary>
        public frmMailTemplateConfiguration(ref Tools roTools, int riTranTempID, int riCategory, string rsCategory,string sTranTp,DataTable oDtOrdTransMail)
        {
            InitializeComponent();
            oTools = roTools;
            iCategory = riCategory;
            iTranTempID = riTranTempID;
            sCategory = rsCategory;
            oDtOrderTransMail = oDtOrdTransMail;
            sTransType = sTranTp;
        }
        /// <summary>
        /// Form load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMailTemplateConfiguration_Load(object sender, EventArgs e)
        {
            FillDetails();            
        }
        /// <summary>
        /// To fill 
        /// </summary>
        private void FillDetails()
        {
            try
            {
                txtCategory.Text = sCategory;
                // Because edits go to a copy, Cancel leaves the caller's table untouched.
                oDtMailTemplateCopy = oDtMailTemplate.Copy();
                // The return value is ignored, so if this fails the combo is left empty and no row
                // can later be mapped to a template ID.
                PopulateMailTemplate();
                if (oDtMailTemplateCopy == null || oDtMailTemplateCopy.Rows.Count == 0)
                {
                    // Source precedence: oDtMailTemplate first, then the caller's table, then the
                    // database.
                    if (oDtOrderTransMail != null && oDtOrderTransMail.Rows.Count>0)
                    {
                        oDtMailTemplateCopy = oDtOrderTransMail.Copy();
                    }
                    else
                    {
                        string[] saQuery = new string[1];
                        if (iTranTempID <= 0)
                        {
                            // Lists every operation of the category with a blank template and ID
                            // 0.
                            saQuery[0] = string.Format(@"*,select OPERATION_ID,CAPTION, '' MAIL_TEMPLATE,0 as MAIL_TMPL_ID , MAIL_OPERATION_ID,'' as TRANS_TYPE_CODE
                        from MAIL_TEMPLATE_OPERATIONS  where CATEGORY={0}", iCategory);
                           
                        }
                        else
                        {
                            // Saved operations for this ID with their template description (LEFT
                            // JOIN, so a missing template leaves the description null), in a UNION
                            // with the category's unsaved operations, which get ID -1.
                            saQuery[0] = string.Format(@"*,SELECT TMTD.OPERATION_ID,MTO.CAPTION,TMTM.DESCRIPTION MAIL_TEMPLATE,TMTM.TRANS_MAIL_TMPL_ID MAIL_TMPL_ID,MAIL_OPERATION_ID,TTM.TRANS_CODE as TRANS_TYPE_CODE FROM TYPE_MAIL_TEMP_DTLS TMTD
                        INNER JOIN TRANSMITTAL_TYPE_MSTR TTM ON TTM.TRANS_TYPE_ID=TMTD.TRANS_TYPE_ID
                        INNER JOIN MAIL_TEMPLATE_OPERATIONS MTO ON MTO.OPERATION_ID=TMTD.OPERATION_ID
                        LEFT JOIN TRANS_MAIL_TMPL_MSTR TMTM ON TMTM.TRANS_MAIL_TMPL_ID=TMTD.MAIL_TMPL_ID
                        WHERE TMTD.TRANS_TYPE_ID={1} AND TTM.CATEGORY={0}
                        UNION 
                        SELECT OPERATION_ID,CAPTION, '' MAIL_TEMPLATE,-1 AS MAIL_TMPL_ID , MAIL_OPERATION_ID,'' as TRANS_TYPE_CODE
                        FROM MAIL_TEMPLATE_OPERATIONS  MTO  WHERE CATEGORY={0} AND OPERATION_ID NOT IN
                        (SELECT OPERATION_ID FROM  TYPE_MAIL_TEMP_DTLS TMTD 
                        WHERE  TMTD.TRANS_TYPE_ID={1}  )", iCategory, iTranTempID);
                        }
                        DataSet oDs = new DataSet();
                        string sErrMsg = string.Empty;
                        int iRetVal = 0;
                        // The return code is not checked; only whether a table came back decides
                        // the outcome.
                        iRetVal = oTools.GetData(oTools.Native, saQuery, ref oDs, ref sErrMsg);
                        if (oDs != null && oDs.Tables.Count > 0)
                        {
                            oDtMailTemplateCopy = oDs.Tables[0].Copy();
                        }                        
                    }
                }
                // If every source came back empty, the grid is bound to the empty copy.
                grdMailTemplate.DataSource = oDtMailTemplateCopy;
            }
            catch (Exception)
            {
            }
        }        
        /// <summary>
        /// To populate mail template
        /// </summary>
        private int PopulateMailTemplate()
        {
            int iRetVal = -1;
            string[] psSql = new string[1];
            string psErrMsg = string.Empty;
            try
            {
                // Only the descriptions go into the combo; the IDs stay in oDsmailTemp so that OK
                // can map text back to an ID.
                psSql[0] = "*,SELECT TRANS_MAIL_TMPL_ID,DESCRIPTION,CATEGORY FROM TRANS_MAIL_TMPL_MSTR where CATEGORY= " + iCategory.ToString();
                if (oTools.GetData(oTools.Native, psSql, ref oDsmailTemp, ref psErrMsg) == 1)
                {
                    if (oDsmailTemp != null && oDsmailTemp.Tables.Count > 0 && oDsmailTemp.Tables[0].Rows.Count > 0)
                    {
                        rpiMailTempID.Items.Clear();
                        for (int iCtr = 0; iCtr < oDsmailTemp.Tables[0].Rows.Count; iCtr++)
                        {
                            rpiMailTempID.Items.Add(oDsmailTemp.Tables[0].Rows[iCtr]["DESCRIPTION"].ToString());
                        }
                        oDsmailTemp.AcceptChanges();
                    }
                }
                // Success is reported even when the query returns no rows; in that case the combo
                // items are not cleared or filled.
                iRetVal = 1;
            }
            catch (Exception ex)
            {
                try
                {

                    oTools.ErrorLog(ex.ToString(), ex.Message, "PopulateMailTemplate", this.Name, "Masters");
                }
                catch
                {
                }
                iRetVal = -1;


            }
            finally
            {
                psSql = null;
            }
            return iRetVal;
        }
        /// <summary>
        /// To clear cell value on button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rpiMailTempID_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Only the editor button whose Tag is "1" clears the row; any other button falls
                // through.
                if (e.Button.Tag.ToString() == "1")
                {
                    // Commits the pending editor value first so that it cannot overwrite the
                    // cleared cell afterwards.
                    gvMailTemplate.PostEditor();
                    DevExpress.XtraGrid.Views.Grid.GridView gv = (GridView)grdMailTemplate.FocusedView;
                    if (gv.SelectedRowsCount > 0)
                    {
                        DataRow dr = null;
                        dr = gv.GetDataRow(gv.GetSelectedRows()[0]);
                        if (dr != null)
                        {
                            // -1 is the same "no template" marker used by the query and by OK.
                            dr["MAIL_TMPL_ID"]= -1 ;
                            dr["MAIL_TEMPLATE"] = string.Empty;
                            gvMailTemplate.ActiveEditor.Text = string.Empty;
                        }
                        // OK scans every row whatever its row state, so accepting changes here
                        // does not hide the edit from it.
                        oDtMailTemplateCopy.AcceptChanges();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// To close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncancel_Click(object sender, EventArgs e)
        {
           Close();
        }
        /// <summary>
        /// To assign object value to table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The condition on oDsmailTemp is the same for every row, so this is either reassigned
            // on each row or stays null throughout.
            DataRow[] drMainTemp = null;
            for(int i = 0; i < oDtMailTemplateCopy.Rows.Count; i++)
            {
                // A row whose description is found in the master gets that ID. For example,
                // "Invoice" with TRANS_MAIL_TMPL_ID 5 yields MAIL_TMPL_ID 5. Blank or unknown text
                // resets the row to an empty description and -1. Every row is stamped with
                // sTransType.
                if (oDtMailTemplateCopy.Rows[i]["MAIL_TEMPLATE"] != DBNull.Value && oDtMailTemplateCopy.Rows[i]["MAIL_TEMPLATE"].ToString().Length>0)
                {
                    if (oDsmailTemp != null && oDsmailTemp.Tables.Count > 0 && oDsmailTemp.Tables[0].Rows.Count > 0)
                    {
                        // The description passes through oTools.CompileSQL before it is quoted in
                        // the filter expression; if several master rows match, only the first one
                        // is used.
                        drMainTemp = oDsmailTemp.Tables[0].Select("DESCRIPTION='" + oTools.CompileSQL( oDtMailTemplateCopy.Rows[i]["MAIL_TEMPLATE"].ToString()) + "'");
                    }
                    if (drMainTemp != null && drMainTemp.Length>0)
                    {
                        oDtMailTemplateCopy.Rows[i]["MAIL_TMPL_ID"] = drMainTemp[0]["TRANS_MAIL_TMPL_ID"];
                        oDtMailTemplateCopy.Rows[i]["TRANS_TYPE_CODE"] =sTransType.ToString();
                    }
                    else
                    {
                        oDtMailTemplateCopy.Rows[i]["MAIL_TEMPLATE"] = string.Empty;
                        oDtMailTemplateCopy.Rows[i]["MAIL_TMPL_ID"] = -1;
                        oDtMailTemplateCopy.Rows[i]["TRANS_TYPE_CODE"] = sTransType.ToString();
                    }
                }
                else
                {
                    oDtMailTemplateCopy.Rows[i]["MAIL_TEMPLATE"] = string.Empty;
                    oDtMailTemplateCopy.Rows[i]["MAIL_TMPL_ID"] =-1;
                    oDtMailTemplateCopy.Rows[i]["TRANS_TYPE_CODE"] = sTransType.ToString();
                }
            }
            // Copying again keeps the returned table separate from the grid's data source.
            oDtMailTemplate =oDtMailTemplateCopy.Copy();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
