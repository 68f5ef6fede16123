/*
 * Maintains the list of values of one attribute, reading and writing the text or numeric table
 * that Table picks from iDataType. FillValues reloads the rows into oDsValues and the list box in
 * the same order, which lets Remove map the selected index straight to a row's LOV_ID. Add checks
 * a value against iWidth and iDecimal, which are public and default to 0. It formats numbers
 * through Shown so that duplicates are found on the shown text, takes a new LOV_ID from the
 * NEXT_LOV_ID counter, inserts and reloads. Each handler shows any error and passes it to
 * ErrorLog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// The list of values of one plant attribute: text values (data type 1) in ATTRIBUTE_TEXT_LOV,
    /// numbers (0) and decimals (2) in ATTRIBUTE_NUM_LOV. Values can be added and removed when
    /// EnableButtons is set; each must fit the attribute's width and decimals.
    /// </summary>
    public class frmAttributeLov : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        int iAttributeID;
        int iDataType;
        DataSet oDsValues = null;
        /// <summary>Width of the attribute: longest text, or number of digits.</summary>
        public int iWidth = 0;
        /// <summary>Decimal places of a decimal attribute.</summary>
        public int iDecimal = 0;
        private Label lblAttribute;
        private Label lblValue;
        private TextBox txtValue;
        private ListBox lstValues;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnClose;

        /// <summary>Whether values may be added and removed.</summary>
        public bool EnableButtons
        {
            // The property is write-only. All three controls start disabled in
            // InitializeComponent, so the list stays read-only until true is assigned.
            set
            {
                btnAdd.Enabled = value;
                btnRemove.Enabled = value;
                txtValue.Enabled = value;
            }
        }

        /// <summary>The attribute's name, shown as heading.</summary>
        public string AttributeName
        {
            set { lblAttribute.Text = "Attribute: " + value; }
        }

        public frmAttributeLov(Shared.Tools roTools, int iAttrID, int iAttrType)
        {
            InitializeComponent();
            oTools = roTools;
            iAttributeID = iAttrID;
            iDataType = iAttrType;
        }

        private string Table
        {
            // Any data type other than 1 uses the numeric table, so types 0 and 2 share
            // ATTRIBUTE_NUM_LOV.
            get { return iDataType == 1 ? "ATTRIBUTE_TEXT_LOV" : "ATTRIBUTE_NUM_LOV"; }
        }

        private void InitializeComponent()
        {
            this.lblAttribute = new Label();
            this.lblValue = new Label();
            this.txtValue = new TextBox();
            this.lstValues = new ListBox();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblAttribute.Name = "lblAttribute";
            this.lblAttribute.SetBounds(12, 10, 360, 20);
            this.lblValue.Text = "Value";
            this.lblValue.SetBounds(12, 38, 50, 20);
            this.txtValue.Name = "txtValue";
            this.txtValue.SetBounds(65, 35, 220, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "&Add";
            this.btnAdd.SetBounds(295, 33, 75, 25);
            this.btnAdd.Enabled = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.lstValues.Name = "lstValues";
            this.lstValues.SetBounds(12, 65, 273, 200);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Text = "&Remove";
            this.btnRemove.SetBounds(295, 65, 75, 25);
            this.btnRemove.Enabled = false;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.SetBounds(295, 240, 75, 25);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new System.Drawing.Size(384, 278);
            this.Controls.AddRange(new Control[] { lblAttribute, lblValue, txtValue, btnAdd, lstValues, btnRemove, btnClose });
            this.txtValue.Enabled = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAttributeLov";
            this.Text = "List of Values";
            this.Load += new EventHandler(this.frmAttributeLov_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmAttributeLov_Load(object sender, EventArgs e)
        {
            try
            {
                FillValues();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // ErrorLog has its own try, so a failure to log does not escape the handler.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmAttributeLov_Load", this.Name, "Masters"); } catch { }
            }
        }

        private void FillValues()
        {
            string sErr = string.Empty;
            DataTable oRows = null;
            // A failed read throws, and the calling handler's catch shows sErr.
            if (oTools.RunParameterised("SELECT LOV_ID, LOV_VALUE FROM " + Table + " WHERE ATTRIBUTE_ID = $1 ORDER BY LOV_VALUE", ref oRows, ref sErr, iAttributeID) != 1)
                throw new Exception(sErr);
            oDsValues = new DataSet();
            oDsValues.Tables.Add(oRows);
            lstValues.Items.Clear();
            foreach (DataRow oRow in oDsValues.Tables[0].Rows)
                lstValues.Items.Add(Shown(oRow["LOV_VALUE"]));
        }

        private string Shown(object oValue)
        {
            if (iDataType == 1 || oValue == DBNull.Value)
                return oValue.ToString();
            // Text and nulls are returned as they are. Numbers are fixed to the attribute's
            // decimals in invariant culture: with iDecimal 2, a stored 3.5 shows as "3.50", and a
            // whole-number attribute shows 7 as "7".
            return Convert.ToDecimal(oValue).ToString("F" + (iDataType == 2 ? iDecimal : 0), CultureInfo.InvariantCulture);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            string sValue = txtValue.Text.Trim();
            object oValue;
            try
            {
                if (sValue.Length == 0)
                {
                    MessageBox.Show("Please enter a value.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (iDataType == 1)
                {
                    // A width of 0 means no length check.
                    if (iWidth > 0 && sValue.Length > iWidth)
                    {
                        MessageBox.Show("The value may have at most " + iWidth + " characters.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    oValue = sValue;
                }
                else
                {
                    decimal dValue;
                    int iPoint = sValue.IndexOf('.');
                    int iDecimals = iPoint < 0 ? 0 : sValue.Length - iPoint - 1;
                    // For "-123.45" the point is at index 4, which gives 2 decimals. The digit
                    // count is the 6 characters left after dropping the minus, less 3 for the
                    // point and decimals, which gives 3.
                    int iDigits = sValue.TrimStart('-').Length - (iPoint < 0 ? 0 : iDecimals + 1);
                    // With iWidth 5 and iDecimal 2, at most 3 digits before the point and 2 after
                    // are allowed: "123.45" passes, while "1234.5" and "1.234" fail. A
                    // whole-number type allows no decimals. Only a leading sign and a decimal
                    // point are accepted, with no thousands separators.
                    if (!decimal.TryParse(sValue, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dValue)
                        || iDecimals > (iDataType == 2 ? iDecimal : 0) || (iWidth > 0 && iDigits > iWidth - (iDataType == 2 ? iDecimal : 0)))
                    {
                        MessageBox.Show(iDataType == 2 ? "Please enter a number of at most " + (iWidth - iDecimal) + " digits and " + iDecimal + " decimals."
                            : "Please enter a whole number of at most " + iWidth + " digits.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    oValue = dValue;
                    // The value is reformatted through Shown so that "3.5" and "3.50" compare as
                    // the same entry below.
                    sValue = Shown(dValue);
                }
                foreach (DataRow oRow in oDsValues.Tables[0].Rows)
                {
                    if (string.Equals(Shown(oRow["LOV_VALUE"]), sValue, StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show("The value is in the list already.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                int iLovID = -1;
                // The id is drawn only after the value has passed every check, including the
                // duplicate check, so no counter call is made for a refused value.
                if (oTools.GetNextID("NEXT_LOV_ID", "SYS_COUNTERS", ref iLovID, ref sErr) != 1)
                    throw new Exception(sErr);
                if (oTools.ExecuteParameterised(ref sErr, new KeyValuePair<string, object[]>("INSERT INTO " + Table + " (LOV_ID, ATTRIBUTE_ID, LOV_VALUE) VALUES ($1, $2, $3)",
                    new object[] { iLovID, iAttributeID, oValue })) != 1)
                    throw new Exception(sErr);
                txtValue.Text = string.Empty;
                // Reloading after the insert puts the new value in its sorted place and keeps rows
                // and list entries in step.
                FillValues();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdd_Click", this.Name, "Masters"); } catch { }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                if (lstValues.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select a value.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The selected index doubles as the row index. This works because FillValues adds
                // list entries in row order and rebuilds both together.
                if (oTools.ExecuteParameterised(ref sErr, new KeyValuePair<string, object[]>("DELETE FROM " + Table + " WHERE LOV_ID = $1",
                    new object[] { oDsValues.Tables[0].Rows[lstValues.SelectedIndex]["LOV_ID"] })) != 1)
                    throw new Exception(sErr);
                FillValues();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemove_Click", this.Name, "Masters"); } catch { }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
