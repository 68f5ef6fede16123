/*
 * Lists the names of WBizLogics.CEnum.ItemIndicator in a read-only tree list and opens
 * frmSubItemSeries for the one picked. On load the list is built in memory, the form is customised
 * through CGuiApi and then registered with CWEIManager; errors are only written to the log, with
 * no message shown. The toolbar series button passes the selected row's position in the name list
 * to the series form, and the help button defers to the shared Tools object.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Masters
{
    public partial class frmSubItemMaster : Form
    {
        #region Variables

        private DataSet oDsSubItems;
        /// <summary>
        /// Set only by the ref constructor; the parameterless one leaves it null.
        /// </summary>
        private Shared.Tools oTools;

        #endregion

        #region Events

        public frmSubItemMaster()
        {
            InitializeComponent();
        }

        public frmSubItemMaster(ref Shared.Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
        }
        
        #endregion

        #region Form Events
        /// <summary>
        /// Form load event.
        /// </summary>
        /// <returns>void</returns>
        /// <param name="sender">Contains reference to its caller " frmSubItemMaster ".</param>
        /// <param name="e">Contains the form load event data.</param>
        private void frmSubItemMaster_Load(object sender, EventArgs e)
        {
            try
            {
                FillGrid();
                Localise();
                Shared.CWEIManager cWeiManager = null;
                object o = null;
                // CWEIManager receives the form through an object reference, identified by the
                // executing module's file name and the form name.
                cWeiManager = new Shared.CWEIManager(ref oTools);
                o = this;
                string sErrorInfo = string.Empty;

                //New form created, add event traps
                if (cWeiManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                                          this.Name, ref o, ref sErrorInfo) == 1
                   )
                {

                }
            }
            catch (Exception ex)
            {

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmSubItemMaster_Load", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Button tsbtnSeries Click event
        /// </summary>
        /// <returns>void</returns>
        /// <param name="sender">Contains reference to its caller.</param>
        /// <param name="e">Contains the Button click event data.</param>
        private void tsbtnSeries_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected there is nothing to open. Otherwise the VALUE string of
                // the first selected node is turned back into the int FillGrid stored, for example
                // "2" for the third name.
                if (xtlSubItem.Selection.Count == 0)
                    return;
                frmSubItemSeries oFrm = new frmSubItemSeries(ref oTools, Convert.ToInt32((xtlSubItem.Selection[0]["VALUE"]).ToString()));
                oFrm.ShowDialog();
            }
            catch (Exception ex)
            {

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "tsbtnSeries_Click", this.Name, "Masters");
                }
                catch { }
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// To fill Tree list
        /// </summary>
        private void FillGrid()
        {
            // Builds a single in-memory table with string columns SUB_ITEM and VALUE, with VALUE
            // as its primary key.
            DataSet dsSubItem = new DataSet();
            DataRow dr = null;
            int iVal = 0;
            dsSubItem.Tables.Add();
            dsSubItem.Tables[0].Columns.Add("SUB_ITEM", typeof(string));
            dsSubItem.Tables[0].Columns.Add("VALUE", typeof(string));
            dsSubItem.AcceptChanges();
            dsSubItem.Tables[0].PrimaryKey = new DataColumn[] { dsSubItem.Tables[0].Columns["VALUE"] };
            dsSubItem.AcceptChanges();
            // Each name from Enum.GetNames gets a VALUE equal to its position, so names A, B, C
            // become "0", "1", "2"; this is the position in the list, not the member's numeric
            // value.
            foreach (string sEnum in Enum.GetNames(typeof(WBizLogics.CEnum.ItemIndicator)))
            {
                dr = dsSubItem.Tables[0].NewRow();
                dr["SUB_ITEM"] = sEnum;
                dr["VALUE"] = iVal;
                dsSubItem.Tables[0].Rows.Add(dr);
                dsSubItem.AcceptChanges();
                iVal++;
            }
            xtlSubItem.KeyFieldName = "VALUe";
            xtlSubItem.DataSource = dsSubItem.Tables[0].DefaultView;
        }

        private void Localise()
        {
            Shared.CGuiApi cGuiApi = new Shared.CGuiApi();

            Form oForm = null;
            string sErrorInfo = string.Empty;
            try
            {
                oForm = this;
                // Customises the form's UI for this assembly; a result other than 1, or an
                // exception, is ignored so that loading continues.
                if (cGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErrorInfo) != 1)
                    return;

            }
            catch
            {
            }
        }       

        #endregion

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help display is left entirely to the shared Tools object.
            oTools.ShowHelp_Event();
        }
       
    }
}
