using System;
using System.Data;
using System.Windows.Forms;
using WBizLogics;
using WMstLogics;

namespace Masters
{
    /// <summary>
    /// Add or edit one conversion type: the shape it converts, its name, the converted unit and the
    /// formula over the shape's dimensions (checked through CShapeMaster.ValidateFormula). Edits row 0
    /// of the caller's DataSet only when saved; a new type then holds its CON_ID.
    /// </summary>
    public class frmConversionTypeEntry : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        int iConvID;
        DataSet oDsConversion;
        DataSet oDsShapes = null;
        CShapeMaster oShapeMaster = new CShapeMaster();
        private Label lblShape;
        private Label lblType;
        private Label lblUOM;
        private Label lblFormula;
        private Label lblDimensions;
        private ComboBox cboShape;
        private TextBox txtType;
        private TextBox txtUOM;
        private TextBox txtFormula;
        private Button btnOK;
        private Button btnCancel;

        public frmConversionTypeEntry(ref Shared.Tools roTools, int iConversionID, ref DataSet roDs)
        {
            InitializeComponent();
            oTools = roTools;
            iConvID = iConversionID;
            oDsConversion = roDs;
        }

        private void InitializeComponent()
        {
            this.lblShape = new Label();
            this.lblType = new Label();
            this.lblUOM = new Label();
            this.lblFormula = new Label();
            this.lblDimensions = new Label();
            this.cboShape = new ComboBox();
            this.txtType = new TextBox();
            this.txtUOM = new TextBox();
            this.txtFormula = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblShape.Text = "Shape";
            this.lblShape.SetBounds(12, 15, 110, 20);
            this.cboShape.Name = "cboShape";
            this.cboShape.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboShape.SetBounds(125, 12, 200, 21);
            this.cboShape.SelectedIndexChanged += new EventHandler(this.cboShape_SelectedIndexChanged);
            this.lblDimensions.Name = "lblDimensions";
            this.lblDimensions.SetBounds(125, 38, 330, 20);
            this.lblType.Text = "Conversion Type";
            this.lblType.SetBounds(12, 65, 110, 20);
            this.txtType.Name = "txtType";
            this.txtType.MaxLength = 50;
            this.txtType.SetBounds(125, 62, 200, 20);
            this.lblUOM.Text = "Converted UOM";
            this.lblUOM.SetBounds(12, 95, 110, 20);
            this.txtUOM.Name = "txtUOM";
            this.txtUOM.MaxLength = 20;
            this.txtUOM.SetBounds(125, 92, 200, 20);
            this.lblFormula.Text = "Conversion Formula";
            this.lblFormula.SetBounds(12, 125, 110, 20);
            this.txtFormula.Name = "txtFormula";
            this.txtFormula.SetBounds(125, 122, 330, 20);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "&OK";
            this.btnOK.SetBounds(294, 158, 75, 25);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.SetBounds(380, 158, 75, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(470, 195);
            this.Controls.AddRange(new Control[] { lblShape, cboShape, lblDimensions, lblType, txtType, lblUOM, txtUOM, lblFormula, txtFormula, btnOK, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConversionTypeEntry";
            this.Text = "Conversion Type";
            this.Load += new EventHandler(this.frmConversionTypeEntry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmConversionTypeEntry_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                if (oShapeMaster.GetShapeDetails(ref oDsShapes, ref sErr) != CEnum.ReturnCodes.Success)
                    throw new Exception(sErr);
                DataRow oRow = oDsConversion.Tables[0].Rows[0];
                int iShape = oTools.ConvertToInt(oRow["SHAPE_ID"].ToString());
                foreach (DataRow oShape in oDsShapes.Tables[0].Rows)
                {
                    cboShape.Items.Add(oShape["SHAPE_CODE"].ToString());
                    if (oTools.ConvertToInt(oShape["SHAPE_ID"].ToString()) == iShape)
                        cboShape.SelectedIndex = cboShape.Items.Count - 1;
                }
                txtType.Text = oRow["CON_TYPE"].ToString();
                txtUOM.Text = oRow["CON_UOM"].ToString();
                txtFormula.Text = oRow["CON_FORMULA"].ToString();
                Text = iConvID > 0 ? "Edit Conversion Type" : "New Conversion Type";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmConversionTypeEntry_Load", this.Name, "Masters"); } catch { }
            }
        }

        /// <summary>Shows the dimension names of the chosen shape, which the formula may use.</summary>
        private void cboShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboShape.SelectedIndex < 0)
                return;
            DataRow oShape = oDsShapes.Tables[0].Rows[cboShape.SelectedIndex];
            System.Collections.Generic.List<string> oNames = new System.Collections.Generic.List<string>();
            for (int i = 1; i <= 9; i++)
                if (oShape["DIMENSION" + i].ToString().Trim().Length > 0)
                    oNames.Add(oShape["DIMENSION" + i].ToString().Trim());
            lblDimensions.Text = "Dimensions: " + string.Join(", ", oNames);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                if (cboShape.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select the shape.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboShape.Focus();
                    return;
                }
                if (txtType.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please enter the conversion type.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtType.Focus();
                    return;
                }
                if (txtUOM.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please enter the converted unit of measurement.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtUOM.Focus();
                    return;
                }
                DataSet oDsShape = oDsShapes.Clone();
                oDsShape.Tables[0].ImportRow(oDsShapes.Tables[0].Rows[cboShape.SelectedIndex]);
                if (oShapeMaster.ValidateFormula(oDsShape, txtFormula.Text) != CEnum.ReturnCodes.PASSED)
                {
                    MessageBox.Show("Please enter a valid formula over the dimensions of the shape.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtFormula.Focus();
                    return;
                }
                DataSet oDsSave = oDsConversion.Copy();
                DataRow oRow = oDsSave.Tables[0].Rows[0];
                oRow["SHAPE_ID"] = oDsShape.Tables[0].Rows[0]["SHAPE_ID"];
                if (oRow.Table.Columns.Contains("SHAPE_CODE"))
                    oRow["SHAPE_CODE"] = oDsShape.Tables[0].Rows[0]["SHAPE_CODE"];
                if (oRow.Table.Columns.Contains("INPUT_UOM"))
                    oRow["INPUT_UOM"] = oDsShape.Tables[0].Rows[0]["UOM"];
                oRow["CON_TYPE"] = txtType.Text.Trim();
                oRow["CON_UOM"] = txtUOM.Text.Trim();
                oRow["CON_FORMULA"] = txtFormula.Text.Trim();
                CEnum.ReturnCodes iRC = oShapeMaster.SaveConversionType(ref oDsSave, ref sErr);
                if (iRC == CEnum.ReturnCodes.ALREADY_EXISTS)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtType.Focus();
                    return;
                }
                if (iRC != CEnum.ReturnCodes.SUCCESS)
                    throw new Exception(sErr);
                oDsConversion.Tables[0].Rows[0].ItemArray = oRow.ItemArray;
                oDsConversion.AcceptChanges();
                MessageBox.Show("The conversion type is saved.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters"); } catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
