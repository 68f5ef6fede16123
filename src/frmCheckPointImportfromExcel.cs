/*
 * Lets the user pick a workbook and reads it through AppLink.ExcelInterface into a new DataSet.
 * The caller takes that DataSet from oDsCheckPointData after checking bCancel. The dialog stays
 * open on an empty or missing path, a read failure, or a first table with no rows. Only a read
 * that returns rows sets both public fields and closes with OK. iMode, 0 unless given, changes
 * only the title.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Asks for a filled checkpoint template (iMode 0: checkpoints only) or checklist template
    /// (iMode 1: checklists, groups and checkpoints) and reads its first sheet into table 0 of
    /// oDsCheckPointData, the template captions as column names. bCancel is true unless a file
    /// was read.
    /// </summary>
    public class frmCheckPointImportfromExcel : Form
    {
        /// <summary>
        /// Stays true on Cancel, Escape or closing the window, since only a successful import
        /// clears it.
        /// </summary>
        public bool bCancel = true;
        public DataSet oDsCheckPointData = null;

        private Shared.Tools oTools;
        private readonly int iMode;
        private Label lblFile;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;

        public frmCheckPointImportfromExcel(ref Shared.Tools roTools) : this(ref roTools, 0)
        {
        }

        public frmCheckPointImportfromExcel(ref Shared.Tools roTools, int iImportMode)
        {
            oTools = roTools;
            iMode = iImportMode;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblFile = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblFile.Location = new Point(12, 15);
            this.lblFile.Size = new Size(70, 20);
            this.lblFile.Text = "Excel file";
            this.lblFile.Name = "lblFile";
            this.txtFile.Location = new Point(88, 12);
            this.txtFile.Size = new Size(280, 20);
            this.txtFile.Name = "txtFile";
            this.btnBrowse.Location = new Point(374, 10);
            this.btnBrowse.Size = new Size(30, 24);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnOK.Location = new Point(248, 46);
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.Text = "&Import";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(329, 46);
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lblFile, this.txtFile, this.btnBrowse, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(416, 82);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmCheckPointImportfromExcel";
            this.Text = "Import from Excel";
            this.Load += new EventHandler(this.frmCheckPointImportfromExcel_Load);
        }

        private void frmCheckPointImportfromExcel_Load(object sender, EventArgs e)
        {
            this.Text = iMode == 1 ? "Import Checklists from Excel" : "Import Checkpoints from Excel";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog oDlg = new OpenFileDialog { Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*" })
            {
                if (oDlg.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = oDlg.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string sPath = txtFile.Text.Trim();
                // A typed path is accepted as well as a browsed one; an empty path or a file that
                // does not exist is refused before any read.
                if (sPath.Length == 0 || !File.Exists(sPath))
                {
                    MessageBox.Show("Select the Excel file to import.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                DataSet oDs = new DataSet();
                // A return below 1, or a DataSet with no tables, throws, and the catch shows the
                // message. Only table 0 is examined after this point.
                if (new AppLink.ExcelInterface(ref oTools).GetExcelDataToDataSetSSG(sPath, ref oDs) < 1 || oDs.Tables.Count == 0)
                    throw new Exception("The Excel file could not be read.");
                // A first table with no rows is refused, and oDsCheckPointData keeps its earlier
                // value.
                if (oDs.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("The Excel file holds no rows to import.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                oDsCheckPointData = oDs;
                bCancel = false;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
