/*
 * Lists attribute master rows in a tree list and lets the user search them, edit one and view its
 * value list. Load, Clear, Search and Edit all refill the shared oDsAttr through oTools.GetData,
 * add a FIELD_TYPE_NAME column mapped from the numeric DATA_TYPE, and bind the first table to the
 * tree list, whose columns bind by field name. Edit and View LOV read the selected node's fields
 * and open a modal form; after a save, Edit reloads the list and refocuses the same ATTRIBUTE_ID.
 * The criteria combo's index decides both which toolbar input is visible and which WHERE clause
 * Search builds, so the two must stay in step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using Search;
using WSecurity;
using DevExpress.XtraTreeList.Nodes;
using WMsg;
using Tools = Shared.Tools;

namespace Masters
{
    public partial class frmAttributeMaster : Form
    {
        /// <summary>
        /// Shared helper for data access, logging, messages and help; it is set only by the second
        /// constructor and read by most methods here.
        /// </summary>
        private Tools oTools;

        #region variable declaration

        /// <summary>
        /// Holds the rows currently shown; GetData replaces it on each load or search, and Edit
        /// looks up the selected ID in it, so it has to match what the tree list displays.
        /// </summary>
        public DataSet oDsAttr = null;
        /// <summary>
        /// Created on the first Edit and reused for later security checks.
        /// </summary>
        private CSecurity oCsecurity = null;
        private bool bSecurity = false;

        #endregion variable declaration

        #region Constructor

        /// <summary>
        /// Leaves oTools null; the methods below dereference it, so only the Tools constructor
        /// gives a working form.
        /// </summary>
        public frmAttributeMaster()
        {
            InitializeComponent();
        }

        public frmAttributeMaster(ref Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Reloads every attribute ordered by label and rebinds the tree list; a failure is shown
        /// in a message box and logged, and the tree list keeps its current data source.
        /// </summary>
        private void LoadAttrDetails()
        {
            int iRetVal = -1;
            string sErrDesc = string.Empty;
            string[] sSql = new string[1];
            try
            {
                // The leading "*," is the same prefix that each GetData call in this form puts
                // before its SELECT.
                sSql[0] = "*," + "SELECT ATTRIBUTE_MASTER.* FROM" + " " + "ATTRIBUTE_MASTER" + " " + " ORDER BY ATTRIBUTE_LABEL";
                iRetVal = oTools.GetData(oTools.Native, sSql, ref oDsAttr, ref sErrDesc);
                // Only -1 counts as failure here, unlike Search, which accepts only 1; a missing
                // dataset or empty table is also raised so the catch shows and logs it.
                if (iRetVal == -1) throw (new Exception(sErrDesc));
                if (oDsAttr == null) throw (new Exception());
                if (oDsAttr.Tables.Count == 0) throw (new Exception());
                if (iRetVal != -1)
                {
                    // The Data Type column binds to FIELD_TYPE_NAME by name, while the raw
                    // DATA_TYPE stays bound to its own column.
                    oDsAttr.Tables[0].Columns.Add(new DataColumn("FIELD_TYPE_NAME", typeof(string)));
                    for (int i = 0; i < oDsAttr.Tables[0].Rows.Count; i++)
                    {
                        // Maps the stored code to a label: DATA_TYPE 2, for example, becomes
                        // "Decimal"; a code outside 0 to 3 leaves the cell null, and a null or
                        // non-numeric DATA_TYPE makes Convert.ToInt32 throw, which ends the load
                        // in the catch.
                        switch (Convert.ToInt32(oDsAttr.Tables[0].Rows[i]["DATA_TYPE"].ToString()))
                        {
                            case 0: oDsAttr.Tables[0].Rows[i]["FIELD_TYPE_NAME"] = "Number"; break;
                            case 1: oDsAttr.Tables[0].Rows[i]["FIELD_TYPE_NAME"] = "Text"; break;
                            case 2: oDsAttr.Tables[0].Rows[i]["FIELD_TYPE_NAME"] = "Decimal"; break;
                            case 3: oDsAttr.Tables[0].Rows[i]["FIELD_TYPE_NAME"] = "Date"; break;

                            default: break;
                        }
                    }
                    xtlAttrDetails.RootValue = null;
                    // Binding the fresh table replaces whatever the tree list showed before.
                    xtlAttrDetails.DataSource = oDsAttr.Tables[0];
                }
            }
            catch (Exception _Ex)
            {
                // The error is shown and then logged; a failure while logging is swallowed so the
                // handler cannot raise a second error.
                if (_Ex.Message.Length > 0) MessageBox.Show(_Ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(_Ex.ToString(), _Ex.Message, "", this.Name, "CustomProperties");
                }
                catch
                {
                }
            }
            finally
            {
                sErrDesc = string.Empty;
                sSql = null;
            }
        }

        #region Events

        private void frmAttributeMaster_Load(object sender, EventArgs e)
        {
            try
            {
                tbsViewLOV.Visible = true;
                LoadAttrDetails();
                // Selecting the first node gives Edit and View LOV a selection to work on.
                if (xtlAttrDetails.Nodes.Count > 0)
                {
                    xtlAttrDetails.Nodes.FirstNode.Selected = true;
                }

                // Filling the criteria sets index 0, which fires
                // tsSearchcryteria_SelectedIndexChanged and shows the free-text look-for box
                // instead of the data type list.
                FillSearchCriteria();
                CommomSearch oCommomSearch = new CommomSearch(ref oTools);

                // Fills tsLookFor through CommomSearch under the same module key that
                // SaveSearchCombo uses.
                oCommomSearch.FillSearchCombo(tsLookFor, CommomSearch.SearhModule.WAttribute_Master);
                // Localise runs last so it reaches the controls and items set up above.
                Localise();
            }
            catch (Exception _Ex)
            {
                if (_Ex.Message.Length > 0) MessageBox.Show(_Ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(_Ex.ToString(), _Ex.Message, "", this.Name, "CustomProperties");
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Private Functions

        // to localise all the non form controls
        private void Localise()
        {
            // Passes this assembly's name and the form by reference to CustomiseUI; its return
            // code and error text are not acted on and exceptions are ignored, so the form still
            // opens if customising fails.
            CGuiApi oCGuiApi = new CGuiApi();

            Form oForm = null;
            string sErr = string.Empty;
            try
            {
                oForm = (Form)this;

                if (oCGuiApi.CustomiseUI(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Assembly.GetName().Name, ref oForm, ref sErr) != 1) { }

            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// Reloads the full list, empties the text filter and returns to the first criterion;
        /// clearing FocusedNode leaves no row focused after the reload.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                LoadAttrDetails();
                tsLookFor.Text = "";
                // Coming from the data type criterion, this fires the change handler and brings
                // back the text box.
                tsSearchcryteria.SelectedIndex = 0;
                if (xtlAttrDetails.Nodes.Count > 0) xtlAttrDetails.FocusedNode = null;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Each item joins a display label and a column reference with oTools.GetString(" ", 1000)
        /// between them; Search reads only SelectedIndex, so the order of these three items fixes
        /// which WHERE clause each one builds.
        /// </summary>
        private void FillSearchCriteria()
        {
            try
            {
                tsSearchcryteria.Items.Add("Attribute Label" + oTools.GetString(" ", 1000) + "ATTRIBUTE_MASTER.ATTRIBUTE_LABEL");
                tsSearchcryteria.Items.Add("Data Type" + oTools.GetString(" ", 1000) + "ATTRIBUTE_LABEL.DATA_TYPE");
                tsSearchcryteria.Items.Add("Default Value" + oTools.GetString(" ", 1000) + "ATTRIBUTE_LABEL.DEFAULT_VALUE");
                tsSearchcryteria.SelectedIndex = tsSearchcryteria.Items.Count > 0 ? 0 : -1;
            }
            catch
            {
            }

        }

        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            string[] s_Sql = new string[1];
            string s_Where_Condition = "";
            string sErr = "";
            int i_Result = -1;
            try
            {
                s_Sql[0] = "*," + "SELECT ATTRIBUTE_MASTER.* FROM ATTRIBUTE_MASTER ";
                // Index 0 matches labels that start with the typed text: "Col" gives WHERE
                // ATTRIBUTE_LABEL LIKE N'Col%' when CompileSQL returns it unchanged.
                if (tsSearchcryteria.SelectedIndex == 0)
                {
                    s_Where_Condition = s_Where_Condition + " WHERE ATTRIBUTE_LABEL LIKE " + " N'" + oTools.CompileSQL(tsLookFor.Text.ToString()) + "%'";
                }
                // Index 1 turns the data type combo's text into the same codes the load maps back
                // to names; the comparisons rely on the combo's resource items reading exactly
                // Number, Text, Date and Decimal.
                if (tsSearchcryteria.SelectedIndex == 1)
                {
                    if (tsLookForDataType.Text == "Number") s_Where_Condition = " WHERE DATA_TYPE = " + (0).ToString();
                    else if (tsLookForDataType.Text == "Text") s_Where_Condition = " WHERE DATA_TYPE = " + (1).ToString();
                    else if (tsLookForDataType.Text == "Date") s_Where_Condition = " WHERE DATA_TYPE = " + (3).ToString();
                    else if (tsLookForDataType.Text == "Decimal") s_Where_Condition = " WHERE DATA_TYPE = " + (2).ToString();
                    else s_Where_Condition = " WHERE DATA_TYPE = ' N'";
                }

                if (tsSearchcryteria.SelectedIndex == 2)
                {
                    s_Where_Condition = s_Where_Condition + " WHERE DEFAULT_VALUE LIKE N'" + oTools.CompileSQL(tsLookFor.Text.ToString()) + "%'";
                }
                // When no criterion index matches, the WHERE part stays empty and all rows come
                // back in label order.
                s_Sql[0] = s_Sql[0] + s_Where_Condition + " ORDER BY ATTRIBUTE_LABEL";

                i_Result = oTools.GetData(oTools.Native, s_Sql, ref oDsAttr, ref sErr);

                // Any result but 1 returns early and keeps the old binding; a message box appears
                // only when GetData supplied an error text.
                if (i_Result != 1)
                {
                    if (sErr.Length > 0) MessageBox.Show(sErr.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (oDsAttr != null && oDsAttr.Tables.Count > 0)
                    oDsAttr.Tables[0].Columns.Add(new DataColumn("FIELD_TYPE_NAME", typeof(string)));
                for (int i = 0; i < oDsAttr.Tables[0].Rows.Count; i++)
                {
                    switch (Convert.ToInt32(oDsAttr.Tables[0].Rows[i]["DATA_TYPE"].ToString()))
                    {
                        case 0: oDsAttr.Tables[0].Rows[i]["FIELD_TYPE_NAME"] = "Number"; break;
                        case 1: oDsAttr.Tables[0].Rows[i]["FIELD_TYPE_NAME"] = "Text"; break;
                        case 2: oDsAttr.Tables[0].Rows[i]["FIELD_TYPE_NAME"] = "Decimal"; break;
                        case 3: oDsAttr.Tables[0].Rows[i]["FIELD_TYPE_NAME"] = "Date"; break;

                        default: break;
                    }
                }
                // History is saved only in text mode, since in data type mode tsLookFor is hidden.
                if (tsLookFor.Visible)
                {
                    SaveSearchCombo();
                }
                // Clearing DataSource first makes the tree list rebuild from the new table.
                xtlAttrDetails.DataSource = null;
                xtlAttrDetails.RootValue = null;
                xtlAttrDetails.DataSource = oDsAttr.Tables[0];

            }
            catch (Exception _Ex)
            {
                if (_Ex.Message.Length > 0) MessageBox.Show(_Ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(_Ex.ToString(), _Ex.Message, "", this.Name, "CustomProperties");
                }
                catch
                {
                }
            }
            finally
            {
                s_Sql = null;
                s_Where_Condition = string.Empty;
                sErr = string.Empty;
            }
        }

        /// <summary>
        /// Skips blank text and text already in the drop-down, so only new search terms are handed
        /// to CommomSearch for saving.
        /// </summary>
        public void SaveSearchCombo()
        {
            try
            {
                if (tsLookFor.Text.Trim().ToString() == "") return;
                if (tsLookFor.Items.Contains(tsLookFor.Text)) return;
                CommomSearch oSearch = new CommomSearch(ref oTools);
                oSearch.SaveSearchCombo(tsLookFor, CommomSearch.SearhModule.WAttribute_Master);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the data type list for index 1 and the free-text box for 0, 2 or 3, clearing the
        /// text when it switches to the box.
        /// </summary>
        private void tsSearchcryteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tsSearchcryteria.SelectedIndex == 1)
                {
                    tsLookForDataType.Visible = true;
                    // Selecting the first data type gives Search a value to compare whenever the
                    // list has items.
                    tsLookForDataType.SelectedIndex = tsLookForDataType.Items.Count > 0 ? 0 : -1;
                    tsLookFor.Visible = false;
                }
                if (tsSearchcryteria.SelectedIndex == 0 || tsSearchcryteria.SelectedIndex == 2 || tsSearchcryteria.SelectedIndex == 3)
                {
                    tsLookFor.Visible = true;
                    tsLookForDataType.Visible = false;
                    tsLookFor.Text = "";
                }
            }
            catch
            {
            }
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            string sErrDesc = string.Empty;
            string sMessage = string.Empty;
            int i_Result = -1;
            DataSet dsNew = new DataSet();
            try
            {
                if (xtlAttrDetails.Nodes.Count> 0)
                {
                    // Edit works on the first selected node; with none selected a message is shown
                    // instead.
                    if (xtlAttrDetails.Selection.Count > 0)
                    {
                        if (oCsecurity == null) oCsecurity = new CSecurity(ref oTools);
                        bSecurity = false;
                        // Asks CSecurity whether the login may perform this action on
                        // Attribute_Master; the method returns here when the check is false and an
                        // error text came back.
                        bSecurity = oCsecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Attribute_Master, 83, oTools.LoginName, CSecurity.SecurityAccess.CheckForActionAllowed, ref sErrDesc);
                        if (bSecurity == false && sErrDesc != string.Empty) { MessageBox.Show(sErrDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

                        int i_AttrId = 0;
                        Int32.TryParse(xtlAttrDetails.Selection[0]["ATTRIBUTE_ID"].ToString(), out i_AttrId);
                        // Clone copies only the schema, FIELD_TYPE_NAME included, so after the
                        // merge dsNew holds just the selected attribute's row.
                        dsNew = oDsAttr.Clone();
                        DataRow[] dr = oDsAttr.Tables[0].Select("ATTRIBUTE_ID=" + i_AttrId);
                        if (dr.Length != 0)
                        {
                            dsNew.Merge(dr);
                            // AcceptChanges marks the merged row unchanged, so the entry form
                            // starts from a state with no pending changes.
                            dsNew.AcceptChanges();
                            frmAttributeEntry ofrmAttributeEntry = new frmAttributeEntry(oTools, ref dsNew);
                            ofrmAttributeEntry.StartPosition = FormStartPosition.CenterScreen;
                            ofrmAttributeEntry.ShowDialog();
                            // After a save, the list is reloaded from the database and focus
                            // returns to the edited ID; the search controls are reset because the
                            // reload drops any filter.
                            if (ofrmAttributeEntry.bISadded)
                            {
                                LoadAttrDetails();
                                TreeListNode oTreeListNode = xtlAttrDetails.FindNodeByFieldValue("ATTRIBUTE_ID", i_AttrId);
                                xtlAttrDetails.FocusedNode = oTreeListNode;
                                this.tsLookFor.SelectedIndex = -1;
                                this.tsLookFor.Text = "";
                                this.tsSearchcryteria.SelectedIndex = this.tsSearchcryteria.Items.Count > 0 ? 0 : -1;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_3274"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception _Ex)
            {
                if (_Ex.Message.Length > 0) MessageBox.Show(_Ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(_Ex.ToString(), _Ex.Message, "tsbEdit_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                sErrDesc = string.Empty;
                sMessage = string.Empty;
                dsNew = null;
            }
        }

        /// <summary>
        /// Looks up an object by name in SYSOBJECTS and returns 1 when a row exists, 0 when none
        /// does and -1 when the query or its result fails.
        /// </summary>
        private int checkConstraints(string sConName, ref string rsErr)
        {
            int i_Result = -1;
            DataSet ods = new DataSet();
            string[] sSql = new string[1];
            string sErrDesc = string.Empty;
            try
            {
                sSql[0] = "*," + "SELECT * FROM SYSOBJECTS WHERE NAME = " + " N'" + oTools.CompileSQL(sConName) + "'";
                i_Result = oTools.GetData(oTools.Native, sSql, ref ods, ref sErrDesc);
                if (i_Result != 1) throw (new Exception());
                if (ods == null || ods.Tables.Count == 0) throw (new Exception());
                if (i_Result == -1) return -1;
                if (ods.Tables[0].Rows.Count > 0) return 1; else return 0;
            }
            catch
            {
                return -1;
            }
        }

        private void tbsViewLOV_Click(object sender, EventArgs e)
        {
            int lov = 0;
            int i_AttrId = 0;
            int i_Atttype = -1;
            int i_Width = 0;
            int i_DecimalPlaces = 0;
            string sErrDesc = string.Empty;
            frmAttributeLov frmLOV;
            try
            {
                // Needs exactly one selected node: with several selected nothing opens, and with
                // none a message is shown.
                if (xtlAttrDetails.Nodes.Count == 0) return;
                if (xtlAttrDetails.Selection.Count > 0)
                {
                    if (xtlAttrDetails.Selection.Count == 1)
                    {
                        Int32.TryParse(xtlAttrDetails.Selection[0]["LOV_TYPE"].ToString(), out lov);
                        // LOV_TYPE 1 is the value the LOV column's check box shows as ticked; any
                        // other value, including 0 from a field that fails to parse, stops here
                        // with a message.
                        if (lov != 1)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_4109"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // TryParse sets each value to 0 when its field does not parse, so a failed
                        // DATA_TYPE arrives as 0, not the initial -1.
                        Int32.TryParse(xtlAttrDetails.Selection[0]["ATTRIBUTE_ID"].ToString(), out i_AttrId);
                        Int32.TryParse(xtlAttrDetails.Selection[0]["DATA_TYPE"].ToString(), out i_Atttype);
                        Int32.TryParse(xtlAttrDetails.Selection[0]["FIELD_SIZE"].ToString(), out i_Width);
                        Int32.TryParse(xtlAttrDetails.Selection[0]["DECIMAL_SIZE"].ToString(), out i_DecimalPlaces);

                        // The form gets the ID and type through its constructor and the width,
                        // decimals, name and button state as properties, all set before
                        // ShowDialog.
                        frmLOV = new frmAttributeLov(oTools, i_AttrId, i_Atttype);
                        frmLOV.StartPosition = FormStartPosition.CenterScreen;
                        frmLOV.iWidth = i_Width;
                        frmLOV.iDecimal = i_DecimalPlaces;
                        frmLOV.EnableButtons = true;
                        frmLOV.AttributeName = xtlAttrDetails.Selection[0]["ATTRIBUTE_NAME"].ToString();
                        frmLOV.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3274"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception _Ex)
            {
                if (_Ex.Message.Length > 0) MessageBox.Show(_Ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(_Ex.ToString(), _Ex.Message, "tsbRemove_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                frmLOV = null;
            }
        }
        #region ToolStrip ToolClick

        /// <summary>
        /// Delegates to oTools.ShowHelp_Event and ignores any error it raises.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            try
            {
                oTools.ShowHelp_Event();
            }
            catch
            {
            }
        }

        #endregion
    }
}
