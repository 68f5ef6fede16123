using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CustomProperties
{
    /// <summary>
    /// Picks one value of a custom property whose list comes from the program's own data: the
    /// query kept with the property (CUSTOM_CHAR_MSTR.QUERY of CHAR_ID). The first column of the
    /// row picked with OK is sSelectedValue.
    /// </summary>
    public class frmSearchWrenchLOV : Form
    {
        public string sSelectedValue = string.Empty;

        private Shared.Tools oTools;
        private readonly int iCharID;
        private DataGridView grdValues;
        private Button btnOK;
        private Button btnCancel;

        public frmSearchWrenchLOV(ref Shared.Tools roTools, int iPropertyID, int iChar)
        {
            oTools = roTools;
            iCharID = iChar;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.grdValues = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.grdValues.Location = new Point(12, 12);
            this.grdValues.Size = new Size(360, 244);
            this.grdValues.ReadOnly = true;
            this.grdValues.AllowUserToAddRows = false;
            this.grdValues.RowHeadersVisible = false;
            this.grdValues.MultiSelect = false;
            this.grdValues.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdValues.Name = "grdValues";
            this.grdValues.CellDoubleClick += new DataGridViewCellEventHandler(this.grdValues_CellDoubleClick);
            this.btnOK.Location = new Point(216, 266);
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.Text = "&OK";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(297, 266);
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.grdValues, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "frmSearchWrenchLOV";
            this.Text = "Select Value";
            this.Load += new EventHandler(this.frmSearchWrenchLOV_Load);
        }

        private void frmSearchWrenchLOV_Load(object sender, EventArgs e)
        {
            try
            {
                string sErr = string.Empty;
                string sQuery = string.Empty;
                if (oTools.GetFieldValue("SELECT QUERY FROM CUSTOM_CHAR_MSTR WHERE CHAR_ID = " + iCharID.ToString(), ref sQuery, ref sErr) != 1)
                    throw new Exception(sErr);
                if (string.IsNullOrWhiteSpace(sQuery))
                    throw new Exception("No list of values is defined for this property.");
                DataSet oDs = new DataSet();
                if (oTools.GetData(oTools.Native, new[] { "*," + sQuery }, ref oDs, ref sErr) != 1)
                    throw new Exception(sErr);
                grdValues.DataSource = oDs.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void grdValues_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (grdValues.CurrentRow == null)
                return;
            sSelectedValue = Convert.ToString(grdValues.CurrentRow.Cells[0].Value);
            this.DialogResult = DialogResult.OK;
        }
    }
}
