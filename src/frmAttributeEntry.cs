/*
 * Edits one existing attribute record, held in the first row of the first table of a DataSet
 * handed in by the caller, and writes the changes back to ATTRIBUTE_MASTER. On load, the data type
 * combo gets its three entries and FillValues copies the row into the controls. The combo and
 * list-of-values handlers switch which default-value control (text box or date picker) is visible
 * and enabled. The OK handler checks the label, type, width, decimals and default value in turn,
 * stopping at the first failure with a message. It then runs an UPDATE, plus two DELETEs when the
 * attribute is hidden, through oTools.ExecuteSQL. On success it sets bISadded and closes, so the
 * caller can tell a save from a plain close.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Masters
{
    public partial class frmAttributeEntry : Form
    {    
        /// <summary>
        /// Shared helper used for database reads and writes (GetData, ExecuteSQL), for escaping
        /// text put into SQL (CompileSQL), and for the application name and error logging.
        /// </summary>
        Shared.Tools oTools;
        /// <summary>
        /// The record being edited. Only Tables[0].Rows[0] is read. It refers to the same DataSet
        /// object the caller passed, so AcceptChanges after a save acts on the caller's copy.
        /// </summary>
        private DataSet oDsAttribute = null;
        /// <summary>
        /// Set from ATTRIBUTE_ID in FillValues and again in btnOk_Click; it stays -1 until a row is
        /// read, and it feeds the WHERE clauses.
        /// </summary>
        int iAttrID = -1;
        /// <summary>
        /// True only after a successful update; the Close button resets it to false. The caller
        /// reads it once the dialog has closed.
        /// </summary>
        public bool bISadded = false;

        #region Constructors

        /// <summary>
        /// Leaves oTools and oDsAttribute unset, so FillValues finds no row and loads nothing into
        /// the controls.
        /// </summary>
        public frmAttributeEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both fields are stored before the form is shown, because the Load handler and FillValues
        /// read them.
        /// </summary>
        public frmAttributeEntry(Shared.Tools roTools,ref DataSet oDsAttr)
        {
            oTools = roTools;
            oDsAttribute = oDsAttr;
            InitializeComponent();
        }

        #endregion Constructors

        #region EventHandlers

        /// <summary>
        /// Fills the type list first and then loads the record, since FillValues selects combo
        /// entries by text and by index. Errors are shown and logged, and a failure of the logging
        /// itself is ignored.
        /// </summary>
        private void frmAttributeEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters: FillValues picks index 0 for a decimal attribute, so "Number"
                // must be the first entry.
                cboDataType.Items.Add("Number");
                cboDataType.Items.Add("Text");
                //added for date attribute
                cboDataType.Items.Add("Date");
                // Selecting a combo entry inside FillValues raises
                // cboDataType_SelectedIndexChanged, so the visibility of the default controls is
                // set during loading.
                FillValues();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Validates the inputs from top to bottom and returns at the first failing check. Data
        /// type codes are 0 INT, 1 NVARCHAR, 2 DECIMAL and 3 DATETIME. The database is changed only
        /// when oDsAttribute holds a row; otherwise the checks run but no statement is executed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int iRetVal = -1;
            int iDataType = -1;
            int iWidth = -1;
            int iDecimalWidth = -1;
            int iBitValue = 1;
            int iDefaultLength = 0;
            int? iMandatory = null;
            int? iLOVType = null;
            string sDefaultValue = string.Empty;
            string sDataType = string.Empty;
            string sSql = "NVARCHAR(101)";
            string sError = string.Empty;
            // Batch of statements for ExecuteSQL: slot 0 holds the UPDATE, and slots 1 and 2 hold
            // the DELETEs when the attribute is hidden. Slot 0 is also reused for the lookup
            // queries before that.
            string[] sSQL = new string[4];
            string[] sParams = new string[1];
            DataSet oDsSearchResults = null;
            DataSet oDsResults = null;
            decimal dDefaultValue = -1;

            try
            {
                // Rejects a label already used by another attribute. The attribute's own ID is
                // excluded, so keeping the current label passes. An ID above 32767 makes
                // Convert.ToInt16 throw, which ends in the catch below.
                if (oDsAttribute != null && oDsAttribute.Tables.Count > 0 && oDsAttribute.Tables[0].Rows.Count > 0)
                {
                    sSQL[0] = "*,SELECT * FROM ATTRIBUTE_MASTER WHERE ATTRIBUTE_LABEL= N'" + oTools.CompileSQL(txtLabel.Text.Trim()) + "' AND ATTRIBUTE_ID<>" + Convert.ToInt16(oDsAttribute.Tables[0].Rows[0]["ATTRIBUTE_ID"].ToString()).ToString();
                    iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsSearchResults, ref sError);

                    // If the lookup itself fails (-1), this check is skipped and validation goes
                    // on.
                    if (iRetVal != -1)
                    {
                        if (oDsSearchResults != null && oDsSearchResults.Tables.Count > 0 && oDsSearchResults.Tables[0].Rows.Count > 0)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_402"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
                if (txtLabel.Text.ToString().Trim() == "")
                {

                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_909"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The three labels are compared after trimming and upper-casing, so " task code "
                // is rejected as well.
                if (txtLabel.Text.ToString().Trim().ToUpper() == "TASK CODE" || txtLabel.Text.ToString().Trim().ToUpper() == "ACTUAL START" || txtLabel.Text.ToString().Trim().ToUpper() == "ACTUAL FINISH")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_403"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // KeyPress only filters typed keys, so pasted text can still hold non-digits. This
                // block rejects anything that is not numeric, or numeric but not an int, such as
                // "1.5".
                if (txtDecimal.Text.ToString().Trim() != "")
                {
                    if (!Shared.Tools.IsNumeric(txtDecimal.Text.ToString().Trim()))
                    {
                        txtDecimal.Focus();
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_679"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // If the string passed does not resemble an integer value,
                    // Issue error message and do not save.
                    int iTemp = -1;
                    if (!int.TryParse(txtDecimal.Text.Trim(), out iTemp))
                    {
                        txtDecimal.Focus();
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_680"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                // With a DropDownList combo, Text is empty only when no entry is selected.
                if (cboDataType.Text.ToString().Trim() == "")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3227"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                switch (cboDataType.Text.ToUpper().Trim())
                {
                    case "NUMBER":
                        // Number becomes INT when the decimals box is empty or zero, and DECIMAL
                        // otherwise; for example, decimals "2" gives code 2. Convert.ToInt32
                        // cannot fail here because the block above already parsed this text.
                        if(txtDecimal.Text.Trim()=="" || Convert.ToInt32(txtDecimal.Text.Trim())==0) 
                        {
                            iDataType = 0;
                            sDataType = "INT";
                        }
                        else
                        {
                            iDataType = 2;
                            sDataType = "DECIMAL";
                        }
                        break;
                    case "TEXT":
                        iDataType = 1;
                        sDataType = "NVARCHAR";
                        break;

                    case "DATE":
                        iDataType = 3;
                        sDataType = "DATETIME";
                        break;
                    default:
                        break;
                }

                // Date attributes skip every size and default-length check and get width 0 and
                // decimals 0 below.
                if (iDataType != 3)// For date attribute only no need to fill size
                {

                    // ChkValues requires a non-empty numeric width and resets the box to "1" when
                    // it fails.
                    if (!ChkValues())
                        return;

                    
                    // The width text must parse as an int after CompileSQL; a value beyond the int
                    // range fails here.
                    if (!int.TryParse(oTools.CompileSQL(txtWidth.Text.ToString().Trim()), out iWidth))
                    {                        
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_936"), 1500037, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtWidth.Focus();
                        return;
                    }

                    // Text attributes allow at most 256 characters.
                    if (iDataType == 1 && iWidth > 256)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_667"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Numbers allow at most 18 digits in total and at most 5 after the point, and
                    // the decimal places may not exceed the width. For example, width 10 with
                    // decimals 3 passes, and decimals 6 fails the limit of 5.
                    if (iDataType == 0 || iDataType==2)
                    {
                        if (iWidth > 18)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_666"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        //validate for decimal value if it is
                        if (txtDecimal.Text.Trim().Length > 0)
                        {
                            if (!Shared.Tools.IsNumeric(txtDecimal.Text.Trim()))
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_679"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtDecimal.Focus();
                                return;
                            }
                            // The length is checked before the value, so leading zeros count:
                            // width 3 with decimals "0002" is rejected even though 2 ≤ 3.
                            if (txtDecimal.Text.Trim().Length > iWidth)
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_678"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtDecimal.Focus();
                                return;
                            }
                            int.TryParse(txtDecimal.Text.Trim(), out iDecimalWidth);

                            if (iDecimalWidth > iWidth)
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_678"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if (iDecimalWidth > 5)
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_677"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                        }
                        else
                        {
                            // An empty decimals box means a scale of 0.
                            iDecimalWidth = 0;
                        }
                        if (txtDefaultValue.Text.Trim().Length > 0)
                        {
                            // INT defaults only need to pass IsNumeric. A fraction is caught by
                            // the dot check further down, because an INT always has decimals empty
                            // or zero.
                            if (iDataType == 0 && !Shared.Tools.IsNumeric(txtDefaultValue.Text.Trim()))
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_686"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtDefaultValue.Focus();
                                return;
                            }
                            else if (iDataType == 2)
                            {
                                // DECIMAL defaults must parse as decimal and have no more fraction
                                // digits than the scale. For example, scale 2 with "1.234" yields
                                // "234", and 3 > 2 is rejected.
                                if (!(decimal.TryParse(txtDefaultValue.Text.Trim(), out dDefaultValue)))
                                {
                                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_686"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    txtDefaultValue.Focus();
                                    return;
                                }
                                int iIndex = txtDefaultValue.Text.IndexOf('.');
                                if (iIndex != -1)
                                {
                                    string sDecimal = txtDefaultValue.Text.Substring(iIndex + 1);
                                    if (sDecimal.Length > iDecimalWidth)
                                    {
                                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1997"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        txtDefaultValue.Focus();
                                        return;
                                    }
                                }
                            }

                            // Any dot in the default needs a decimals value of at least 1, so
                            // "1.5" for an INT attribute stops here.
                            if (txtDefaultValue.Text.ToString().Contains(".") && (txtDecimal.Text.ToString() == "" || (txtDecimal.Text.ToString() != "" && Convert.ToInt32(txtDecimal.Text.ToString()) < 1)))
                            {
                                 txtDecimal.Focus();
                                 MessageBox.Show(WMsg.MsgManager.GetMessage("M_2985"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                 return;
                            }
                            // The allowed length starts at the width, plus 1 for a leading sign
                            // and plus 1 for a dot in a DECIMAL default. For example, width 5 and
                            // "-12.34" gives 5+1+1=7 allowed, and its length 6 passes. A sign
                            // anywhere other than first is rejected.
                            iDefaultLength = iWidth;
                            if (txtDefaultValue.Text.Trim().StartsWith("+"))
                            {
                                iDefaultLength++; // include (Plus) sign also.
                            }
                            else if (txtDefaultValue.Text.Trim().Contains("+"))
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_686"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtDefaultValue.Focus();
                                return;
                            }

                            if (txtDefaultValue.Text.Trim().StartsWith("-"))
                            {
                                iDefaultLength++; // include (Minus) sign also.
                            }
                            else if (txtDefaultValue.Text.Trim().Contains("-"))
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_686"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtDefaultValue.Focus();
                                return;
                            }
                            if(iDataType==2 && txtDefaultValue.Text.Contains(".")) //default value length for decimal attribute
                            iDefaultLength++; // include (.)dot.

                            if (txtDefaultValue.Text.Trim().Length > iDefaultLength)
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_685"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtDefaultValue.Focus();
                                return;
                            }
                        }
                    }
                    else
                    {//text
                        // Text defaults may not be longer than the width.
                        if (txtDefaultValue.Text.Trim().Length > iWidth)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_685"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtDefaultValue.Focus();
                            return;
                        }
                    }
                }
                else if (iDataType == 3)//date attribute width decimal is br to zero
                {
                    // Date attributes are stored with zero width and zero decimals.
                    iDecimalWidth = 0;
                    iWidth = 0;
                }

                // The default is taken from whichever control is visible; if both were visible,
                // the text box read second would win. The date picker's value is used only when
                // its check box is ticked, otherwise the default is empty.
                if (dtpDefault.Visible)
                {
                    if (dtpDefault.Checked)
                    {
                        sDefaultValue = dtpDefault.Text.ToString();
                    }
                    else
                    {
                        sDefaultValue = string.Empty;
                    }
                }
                if (txtDefaultValue.Visible)
                {
                    if (txtDefaultValue.Text.ToString().Trim() != "")
                    {
                        // Text defaults go through CompileSQL before they are placed inside the
                        // N'...' literal of the UPDATE.
                        sDefaultValue = oTools.CompileSQL(txtDefaultValue.Text.ToString().Trim());
                    }
                    else
                    {
                        sDefaultValue = string.Empty;
                    }
                }

                // Check boxes become 0/1 for the MANDATORY, LOV_TYPE and VISIBLE columns.
                iMandatory = chkMandatory.Checked ? 1 : 0;
                iLOVType = chkLOV.Checked ? 1 : 0;
                iBitValue = chkVisible.Checked ? 1 : 0;

                if (oDsAttribute != null && oDsAttribute.Tables.Count > 0 && oDsAttribute.Tables[0].Rows.Count > 0)
                {
                    // The ID is read again from the row so the UPDATE targets the record loaded
                    // into the form.
                    int.TryParse(oDsAttribute.Tables[0].Rows[0]["ATTRIBUTE_ID"].ToString(), out iAttrID);

                    // When the attribute has list values, its width and decimals may not shrink
                    // below the stored FIELD_SIZE and DECIMAL_SIZE. For example, stored width 10
                    // with new width 8 is rejected. Text attributes are checked against
                    // ATTRIBUTE_TEXT_LOV and numeric ones against ATTRIBUTE_NUM_LOV.
                    if (iLOVType == 1)
                    {
                        if (iDataType != 3)//No need to check for date attribute
                        {
                            if (iDataType == 1)
                            {
                                sSQL[0] = "*,SELECT LOV_ID FROM ATTRIBUTE_TEXT_LOV WHERE ATTRIBUTE_ID=" + iAttrID.ToString();
                            }
                            if (iDataType == 0 || iDataType == 2)
                            {
                                sSQL[0] = "*,SELECT LOV_ID FROM ATTRIBUTE_NUM_LOV WHERE ATTRIBUTE_ID=" + iAttrID.ToString();
                            }

                            iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsResults, ref sError);

                            // A failed lookup throws with sError, so the catch shows and logs that
                            // text.
                            if (iRetVal == -1) throw new Exception(sError);

                            // With no list rows found, any size change is allowed.
                            if (oDsResults != null && oDsResults.Tables.Count > 0 && oDsResults.Tables[0].Rows.Count > 0)
                            {

                                if (iWidth < Convert.ToInt16(oDsAttribute.Tables[0].Rows[0]["FIELD_SIZE"]))
                                {
                                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_670"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }


                                if (iDataType == 0 || iDataType == 2)
                                {
                                    if (iDecimalWidth < Convert.ToInt16(oDsAttribute.Tables[0].Rows[0]["DECIMAL_SIZE"]))
                                    {
                                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_681"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    if (iDataType == 1)
                    {
                        sSql = sSql + "(" + iWidth.ToString() + ")";
                    }

                    if (iDataType == 2)
                    {
                        sSql = sSql + "(" + iWidth.ToString() + "," + iDecimalWidth.ToString() + ")";
                    }
                    // An empty default is written as SQL null; any other default is written as an
                    // N'...' literal.
                    if (sDefaultValue == "")
                    {
                        sSQL[0] = "UPDATE ATTRIBUTE_MASTER SET ATTRIBUTE_LABEL= N'" + oTools.CompileSQL(txtLabel.Text.Trim()) + "', DATA_TYPE = " + iDataType.ToString()
                                    + ",FIELD_SIZE =" + iWidth.ToString() + ",DECIMAL_SIZE = " + iDecimalWidth.ToString() + ",MANDATORY = " + iMandatory.ToString() + ",LOV_TYPE =" + iLOVType.ToString()
                                    + ", DEFAULT_VALUE =  null , VISIBLE=" + iBitValue.ToString() + " WHERE ATTRIBUTE_ID=" + iAttrID.ToString() + "";


                    }
                    else
                    {
                        sSQL[0] = "UPDATE ATTRIBUTE_MASTER SET ATTRIBUTE_LABEL= N'" + oTools.CompileSQL(txtLabel.Text.Trim()) + "', DATA_TYPE = " + iDataType.ToString()
                                    + ",FIELD_SIZE =" + iWidth.ToString() + ",DECIMAL_SIZE = " + iDecimalWidth.ToString() + ",MANDATORY = " + iMandatory.ToString() + ",LOV_TYPE =" + iLOVType.ToString()
                                    + ", DEFAULT_VALUE =  N'" + sDefaultValue + "', VISIBLE=" + iBitValue.ToString() + " WHERE ATTRIBUTE_ID=" + iAttrID.ToString() + "";

                    }

                    //If making the attribute invisible - BU Can no longer see it in the search result
                    if (iBitValue == 0)
                    {
                        // Rows are matched by the text in txtAttrName. These DELETEs go in slots 1
                        // and 2 of the same batch as the UPDATE, so a single ExecuteSQL call
                        // carries all of them.
                        sSQL[1] = "DELETE FROM OBJECT_GENO_FIELDS WHERE FIELD_NAME= N'" + oTools.CompileSQL(txtAttrName.Text.Trim()) + "'";
                        sSQL[2] = "DELETE FROM OBJECT_GENO_FIELDS_PERSONALIZE WHERE FIELD_NAME= N'" + oTools.CompileSQL(txtAttrName.Text.Trim()) + "'";
                    }
                    // ExecuteSQL returns -1 on failure and puts the reason in sError.
                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sParams, ref sError);

                    if (iRetVal != -1)
                    {
                        // Marks the caller's DataSet rows as unchanged before the dialog closes.
                        oDsAttribute.AcceptChanges();
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_406"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // bISadded is set before Close so the caller sees true once the dialog
                        // returns.
                        bISadded = true;
                        Close();

                    }
                    else if (iRetVal == -1) throw new Exception(sError);

                }

            }
            catch (Exception ex)
            {
                // An exception with an empty message is logged but not shown. A failure of the
                // logging is ignored.
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                sDefaultValue = string.Empty;
                sDataType = string.Empty;
                sSql = string.Empty;
                sError = string.Empty;
                sSQL = null;
                sParams = null;
                oDsSearchResults = null;
            }
        }

        //Fn. to check all values while upadtion of a attribute.
        private bool ChkValues()
        {
            // Checks only the width box. When the box is empty or fails IsNumeric, the method
            // shows a message, resets the box to "1", focuses it and returns false; otherwise it
            // returns true.
            string sLength = "";

            sLength = txtWidth.Text.ToString().Trim();
            if (sLength != "")
            {
                try
                {
                     if (!Shared.Tools.IsNumeric(sLength))
                     {
                         txtWidth.Text = "1";
                         MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_935"), 1500037, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                         txtWidth.Focus();
                         return false;
                     }
                }
                catch
                {
                    txtWidth.Text = "1";
                    txtWidth.Focus();
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_935"), 1500039, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            else
            {

                MessageBox.Show(WMsg.MsgManager.GetMessage("M_915"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtWidth.Text = "1";
                txtWidth.Focus();
                return false;
            }

            return true;
        }

        #endregion EventHandlers

        #region ComboEvents

        /// <summary>
        /// Switches the controls to match the chosen type. The comparisons are exact and
        /// case-sensitive, so they must match the entries added in the Load handler. Text clears
        /// and disables decimals, Number enables width and decimals, and Date clears and disables
        /// both and shows the date picker instead of the text box. Exceptions are ignored.
        /// </summary>
        private void cboDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboDataType.Text == "Text")
                {
                    dtpDefault.Visible = false;
                    dtpDefault.BringToFront();
                    txtDefaultValue.Visible = true;
                    txtWidth.Enabled = true;
                    txtDefaultValue.BringToFront();
                    txtDecimal.Text = "";
                    txtDecimal.Enabled = false;
                    
                }
                else if (cboDataType.Text == "Number")
                {
                    
                    txtDecimal.Enabled = true;
                    txtWidth.Enabled = true;
                    txtDefaultValue.Visible = true;
                    txtDefaultValue.BringToFront();
                    dtpDefault.Visible = false;
                }
                else if (cboDataType.Text == "Date")
                {
                    txtDecimal.Enabled = false;
                    txtWidth.Enabled = false;
                    txtDecimal.Text = "";
                    txtWidth.Text = "";
                    txtDefaultValue.Visible = false;
                    // Keeps the date picker disabled while list-of-values is ticked, just as
                    // chkLOV_CheckedChanged does.
                    if (chkLOV.Checked)
                    {
                        dtpDefault.Enabled = false;
                    }
                    else
                    {
                        dtpDefault.Enabled = true;
                    }
                    // The date picker starts unticked, so btnOk_Click saves an empty default
                    // unless the user ticks it.
                    dtpDefault.Checked = false;
                    dtpDefault.Visible = true;
                    dtpDefault.BringToFront();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// With list-of-values ticked, both default inputs are cleared and disabled, so btnOk_Click
        /// then writes a null DEFAULT_VALUE. Unticking re-enables them and leaves the text default
        /// empty.
        /// </summary>
        private void chkLOV_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int iLOVType = chkLOV.Checked ? 1 : 0;
                if (iLOVType == 1)
                {
                    txtDefaultValue.Text = "";
                    txtDefaultValue.Enabled = false;
                    dtpDefault.Enabled = false;
                    dtpDefault.Text = "";
                    dtpDefault.Checked = false;
                }
                else
                {
                    txtDefaultValue.Text = "";
                    txtDefaultValue.Enabled = true;
                    dtpDefault.Enabled = true;
                }
            }
            catch
            {
            }
        }
        #endregion ComboEvents

        #region OtherSubs

        /// <summary>
        /// Closes without saving; bISadded false tells the caller that nothing changed.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            bISadded = false;
            Close();
        }        

        /// <summary>
        /// Lets through digits and control keys such as Backspace and blocks everything else.
        /// Char.IsNumber also accepts non-ASCII numeric characters, so btnOk_Click still parses the
        /// text.
        /// </summary>
        private void txtWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same digit-only filter as the width box; btnOk_Click still validates the result.
        /// </summary>
        private void txtDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch {
            }
        }

        //Fn. to fill the attribute values into the form controls
        private void FillValues()
        {

            // Stays 0 when DATA_TYPE does not parse, so such a row is loaded like a non-date type.
            int iDataType = 0;
            try
            {
                if (oDsAttribute != null && oDsAttribute.Tables.Count > 0 && oDsAttribute.Tables[0].Rows.Count > 0)
                {
                    txtAttrName.Text = oDsAttribute.Tables[0].Rows[0]["ATTRIBUTE_NAME"].ToString();
                    txtLabel.Text = oDsAttribute.Tables[0].Rows[0]["ATTRIBUTE_LABEL"].ToString();
                    txtWidth.Text = oDsAttribute.Tables[0].Rows[0]["FIELD_SIZE"].ToString();
                    txtDecimal.Text = oDsAttribute.Tables[0].Rows[0]["DECIMAL_SIZE"].ToString();                    
                    // Sets the form-level iAttrID, which btnOk_Click reads again anyway before it
                    // saves.
                    int.TryParse(oDsAttribute.Tables[0].Rows[0]["ATTRIBUTE_ID"].ToString(), out iAttrID);

                    int.TryParse(oDsAttribute.Tables[0].Rows[0]["DATA_TYPE"].ToString(), out iDataType);

                    if (iDataType != 3)
                    {
                        // A decimal attribute selects "Number" by index, not by FIELD_TYPE_NAME.
                        // Other types are selected by FIELD_TYPE_NAME, which must equal one of the
                        // three entries after trimming, or nothing is selected.
                        if (iDataType == 2)
                        {
                            cboDataType.SelectedIndex = 0;
                        }
                        else
                        {
                            // Selecting "Text" fires the combo handler, which clears the
                            // txtDecimal value loaded above.
                            cboDataType.Text = oDsAttribute.Tables[0].Rows[0]["FIELD_TYPE_NAME"].ToString().Trim();
                        }
                        txtDefaultValue.Text = oDsAttribute.Tables[0].Rows[0]["DEFAULT_VALUE"].ToString().Trim();
                    }
                    if (iDataType == 3)//date
                    {
                        // Selecting "Date" fires the combo handler, which clears width and
                        // decimals and unticks the picker before its text is set on the next
                        // lines.
                        cboDataType.Text = oDsAttribute.Tables[0].Rows[0]["FIELD_TYPE_NAME"].ToString().Trim();
                        dtpDefault.Visible = true;
                        dtpDefault.Text = oDsAttribute.Tables[0].Rows[0]["DEFAULT_VALUE"].ToString().Trim();
                        txtDefaultValue.Visible = false;
                    }


                    // Convert.ToInt32 throws on a null column value, which ends in the catch below
                    // with nothing after this point loaded.
                    if (Convert.ToInt32(oDsAttribute.Tables[0].Rows[0]["MANDATORY"]) == 1)
                    {
                        chkMandatory.Checked = true;
                    }

                    if (Convert.ToInt32(oDsAttribute.Tables[0].Rows[0]["LOV_TYPE"]) == 1)
                    {
                        // Ticking the box fires chkLOV_CheckedChanged, which clears the default
                        // text box and date picker loaded above. The type combo is then disabled,
                        // so an attribute with list values keeps its type.
                        chkLOV.Checked = true;
                        cboDataType.Enabled = false;
                        txtDefaultValue.Enabled = false;
                    }

                    // The box is only ever ticked here; a row with VISIBLE 0 leaves chkVisible in
                    // its designer state.
                    if (Convert.ToInt32(oDsAttribute.Tables[0].Rows[0]["VISIBLE"]) == 1)
                    {
                        chkVisible.Checked = true;
                    }

                }
            }

            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", Name, "Masters");
                }
                catch
                {
                }


            }
        }
        #endregion OtherSubs

    }
}
