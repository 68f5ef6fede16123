using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CustomProperties
{
    /// <summary>
    /// Picks list values of a custom property (CUSTOM_LOV_MSTR rows of CHAR_ID, and of CLASS_ID
    /// when one is given, or the rows of the table handed in). The values in sLOVvalues (comma
    /// separated) start ticked; OK leaves the ticked rows (LOV_ID, LOV_VALUE, LOV_DISPLAY) in
    /// table 0 of coDs, Cancel leaves coDs null. bDontAllowMultySelect keeps one value ticked.
    /// </summary>
    public class frmSearchLOV : Form
    {
        public string sLOVvalues = string.Empty;
        public bool bfromPersonalFolderRule = false;
        public bool bfromTaskDetails = false;
        public bool bDontAllowMultySelect = false;
        public DataSet coDs = null;

        private Shared.Tools oTools;
        private readonly int iClassID;
        private readonly int iCharID;
        private readonly DataTable dtGiven;
        private DataTable dtValues;
        private CheckedListBox clbValues;
        private Button btnOK;
        private Button btnCancel;

        public frmSearchLOV(ref Shared.Tools roTools, int iClass, int iChar, int iObjectID, int iRevNo, int iObjectType, DataTable dtLOVValues, bool bReadOnly)
        {
            oTools = roTools;
            iClassID = iClass;
            iCharID = iChar;
            dtGiven = dtLOVValues;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.clbValues = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.clbValues.Location = new Point(12, 12);
            this.clbValues.Size = new Size(300, 244);
            this.clbValues.CheckOnClick = true;
            this.clbValues.Name = "clbValues";
            this.clbValues.ItemCheck += new ItemCheckEventHandler(this.clbValues_ItemCheck);
            this.btnOK.Location = new Point(156, 266);
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.Text = "&OK";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(237, 266);
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.AddRange(new Control[] { this.clbValues, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(324, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "frmSearchLOV";
            this.Text = "Select Values";
            this.Load += new EventHandler(this.frmSearchLOV_Load);
        }

        private void frmSearchLOV_Load(object sender, EventArgs e)
        {
            try
            {
                if (dtGiven != null && dtGiven.Columns.Contains("LOV_DISPLAY") && dtGiven.Rows.Count > 0)
                    dtValues = dtGiven.Copy();
                else
                {
                    DataSet oDs = new DataSet();
                    string sErr = string.Empty;
                    string[] sSQL = { "*,SELECT LOV_ID, LOV_VALUE, LOV_DISPLAY FROM CUSTOM_LOV_MSTR WHERE CHAR_ID = " + iCharID.ToString()
                        + (iClassID > 0 ? " AND CLASS_ID = " + iClassID.ToString() : string.Empty) + " ORDER BY LOV_DISPLAY" };
                    if (oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErr) != 1)
                        throw new Exception(sErr);
                    dtValues = oDs.Tables[0];
                }
                string[] saChosen = (sLOVvalues ?? string.Empty).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
                foreach (DataRow oRow in dtValues.Rows)
                {
                    string sDisplay = oRow["LOV_DISPLAY"].ToString();
                    bool bChosen = saChosen.Any(s => string.Equals(s, sDisplay, StringComparison.OrdinalIgnoreCase)
                        || (dtValues.Columns.Contains("LOV_VALUE") && string.Equals(s, oRow["LOV_VALUE"].ToString(), StringComparison.OrdinalIgnoreCase)));
                    clbValues.Items.Add(sDisplay, bChosen && !(bDontAllowMultySelect && clbValues.CheckedItems.Count > 0));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void clbValues_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!bDontAllowMultySelect || e.NewValue != CheckState.Checked)
                return;
            foreach (int i in clbValues.CheckedIndices.Cast<int>().Where(i => i != e.Index).ToList())
                clbValues.SetItemChecked(i, false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            coDs = new DataSet();
            DataTable dtChosen = dtValues == null ? new DataTable() : dtValues.Clone();
            if (dtValues != null)
                foreach (int i in clbValues.CheckedIndices)
                    dtChosen.ImportRow(dtValues.Rows[i]);
            coDs.Tables.Add(dtChosen);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            coDs = null;
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
