/*
 * Lists the rows of TRANSMITTAL_TEMPLATE in a tree list and lets the user narrow them by a name
 * prefix typed in the look-for box. New, Edit, Remove and Create-from do no work here; each only
 * shows a message. On load, LoadData binds the first table of the shared oDsView to the tree, then
 * Localise and a CWEIManager set up the form's UI. SearchData reruns the query with the name
 * filter whenever the user clicks Search or releases a key in the box, and rebinds the tree. The
 * oTools object passed to the constructor supplies data access, messages, error logging and help
 * for every handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace Masters
{
    public partial class frmTransmittalTemplate : Form
    {
        #region Constructor
        public frmTransmittalTemplate(ref Shared.Tools roTools)
        {
            // Keeps the caller's tools object before any control exists, since the Load handler
            // and every button rely on it.
            oTools = roTools;
            InitializeComponent();
        }
        #endregion

        #region Event Hanlders

        /// <summary>
        /// Creating a template is not done in this form; the user only sees an informational box
        /// titled with the application name.
        /// </summary>
        private void tbtnNew_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Facility available in web", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Data is loaded first, then the UI is customised, and last the manager is initialised
        /// with this form passed by reference as an object.
        /// </summary>
        private void frmTransmittalTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData();
                Localise();
                Shared.CWEIManager objWeiManager = null;
                object objMe = null;
                objWeiManager = new Shared.CWEIManager(ref oTools);
                objMe = this;
                string sMessage = string.Empty;
                if (objWeiManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                     this.Name, ref objMe, ref sMessage) != 1)
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A new DataSet is made on each call, so Clear drops the results of any earlier search.
        /// </summary>
        private void LoadData()
        {
            int liRtn = Shared.Constants.FUNCTION_SUCCESS;
            string[] lsSql = new string[1];
            string sErrMess = string.Empty;
            oDsView = new DataSet();
            try
            {
                // The CASE keeps OBJECT_TYPE when it is 13 or 9 and turns any other value into -1
                // for the module column.
                lsSql[0] = "*," +
                           "SELECT  TEMPLATE_ID, TEMPLATE_NAME," +
                           "CASE WHEN ( OBJECT_TYPE =13 OR  OBJECT_TYPE=9) THEN OBJECT_TYPE ELSE -1 END OBJECT_TYPE " +
                           "  FROM TRANSMITTAL_TEMPLATE ";
                
    
                liRtn = oTools.GetData(oTools.Native, lsSql, ref oDsView, ref sErrMess);
                // Only FUNCTION_FAIL skips binding; any other return code goes on to check the
                // tables.
                if (liRtn != Shared.Constants.FUNCTION_FAIL)
                {
                    if (oDsView != null && (oDsView.Tables != null && oDsView.Tables[Shared.Constants.FIRST] != null))
                    {
                        // With no rows the tree is not rebound, so it keeps whatever data source
                        // it already had.
                        if (oDsView.Tables[Shared.Constants.FIRST].Rows.Count > 0)
                        {
                            this.xtlTransTemplate.KeyFieldName = "TEMPLATE_Id";
                            this.xtlTransTemplate.DataSource = oDsView.Tables[Shared.Constants.FIRST].DefaultView;
                        }
                    }

                    // Selects the first row so a template is highlighted as soon as the list
                    // appears.
                    if (xtlTransTemplate.Nodes.Count > 0)
                    {
                        xtlTransTemplate.Nodes.FirstNode.Selected = true;
                    }
                }
                // The look-for box gets its saved entries for this search module whether or not
                // the query succeeded.
                Search.CommomSearch cmnSearch = new Search.CommomSearch(ref oTools);
                cmnSearch.FillSearchCombo(this.tsbCmbLookFor, Search.CommomSearch.SearhModule.TransmittalTemaplateSearch);                
                if (xtlTransTemplate.Nodes.Count == 0)
                {
                    tbtnEdit.Enabled = false;
                    tbtnRemove.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Shows a localised message and logs the exception; a failure while logging is
                // ignored so the form stays open.
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2127"), 1200137, true));
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Reloads every template with no filter and then empties the look-for text.
        /// </summary>
        private void tbtnClear_Click(object sender, EventArgs e)
        {
            LoadData();           
            tsbCmbLookFor.Text = "";
            
        }
        /// <summary>
        /// Close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tbtnRemove_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Facility available in web", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        private void tbtnEdit_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Facility available in web", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void tbtnSearch_Click(object sender, EventArgs e)
        {
            SearchData();
        }

        /// <summary>
        /// Builds the filtered query, saves the search term, fetches into oDsView and rebinds the
        /// tree, with a wait cursor shown throughout.
        /// </summary>
        private void SearchData()
        {
            string[] lsSql = new string[1];
            int liRtn = -1;
            string sOut = "";
            string sLookFor = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The base query leaves out rows whose TEMPLATE_ID is -1.
                lsSql[0] = "*," +
                            "SELECT TEMPLATE_ID, TEMPLATE_NAME," +
                           "CASE WHEN ( OBJECT_TYPE =13 OR  OBJECT_TYPE=9) THEN OBJECT_TYPE ELSE -1 END OBJECT_TYPE " +
                           "  FROM TRANSMITTAL_TEMPLATE " +
                           " WHERE TEMPLATE_ID<> -1 ";
                // The typed text is trimmed and upper-cased, so " ab " becomes "AB" and the filter
                // is LIKE N'AB%'. ORDER BY is added only in this branch, so an unfiltered search
                // returns rows in database order.
                if (tsbCmbLookFor.Text.Trim() != string.Empty)                     
                {                   
                    if (!tsbCmbLookFor.Text.Equals(""))
                    {
                        sLookFor = tsbCmbLookFor.Text.Trim().ToString().ToUpper();
                    }
                    if (!tsbCmbLookFor.Text.Trim().Equals(""))
                    {
                        lsSql[0] = lsSql[0] + "And TEMPLATE_NAME like  N'" + oTools.CompileSQL(sLookFor.ToString()) + "%' " +
                                    "ORDER BY TEMPLATE_NAME";
                    }
                }

                // Only a non-empty search term is added to the look-for history.
                if (!sLookFor.Equals(""))
                {
                    Search.CommomSearch lobjCommomSearch = new Search.CommomSearch(ref oTools);
                    lobjCommomSearch.SaveSearchCombo(this.tsbCmbLookFor, Search.CommomSearch.SearhModule.TransmittalTemaplateSearch); 
                }

                liRtn = oTools.GetData(oTools.Native, lsSql, ref oDsView, ref sOut);
                if (liRtn != -1 && oDsView != null && oDsView.Tables.Count != 0)
                {
                    // Sets TEMPLATE_ID as the table's primary key and accepts changes, then clears
                    // the tree's nodes before binding the new view.
                    oDsView.Tables[Shared.Constants.FIRST].PrimaryKey = new DataColumn[] { oDsView.Tables[Shared.Constants.FIRST].Columns["TEMPLATE_ID"] };
                    oDsView.Tables[Shared.Constants.FIRST].AcceptChanges();

                    xtlTransTemplate.ClearNodes();
                    xtlTransTemplate.DataSource = oDsView.Tables[Shared.Constants.FIRST].DefaultView;
                    xtlTransTemplate.KeyFieldName = "TEMPLATE_Id";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SearchData", this.Name, "Masters");
                }
                catch { }
            }
            // Placed after the try/catch so the cursor returns to normal on failure too.
            Cursor.Current = Cursors.Default;
        }

        private void tsbCmbLookFor_KeyDown(object sender, KeyEventArgs e)
        {
        }
      
        #endregion      

        /// <summary>
        /// Passes the assembly name and this form by reference to CustomiseUI; a non-success result
        /// only returns early.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi objGuiApi = new Shared.CGuiApi();
            Form frmAccepted = null;
            string sMsg = string.Empty;
            try
            {
                frmAccepted = this;
                if (!(objGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref frmAccepted, ref sMsg) == Shared.Constants.FUNCTION_SUCCESS))
                    return;

            }
            catch
            {
            }

        }

        /// <summary>
        /// Help is shown through the shared tools object.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }

        /// <summary>
        /// Every key release, including arrow and shift keys, runs a full query against the
        /// database.
        /// </summary>
        private void tsbCmbLookFor_KeyUp(object sender, KeyEventArgs e)
        {
            SearchData();
        }

        /// <summary>
        /// Copying from an existing template is not done here; the user only sees the same
        /// informational box.
        /// </summary>
        private void tsmCreateFrom_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Facility available in web", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        
    }
}
