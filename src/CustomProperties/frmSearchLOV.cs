using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CustomProperties
{
    /// <summary>
    /// Picks values from the list of values of one characteristic (CUSTOM_LOV_MSTR of the class and characteristic).
    /// The values already held (sLOVvalues, comma separated, or the LOV_IDs of the table passed in) start ticked;
    /// OK hands the ticked rows back in coDs (CHAR_ID, LOV_ID, LOV_VALUE, LOV_DISPLAY); Cancel hands back an empty table.
    /// </summary>
    public class frmSearchLOV : Form
    {
        private Shared.Tools oTools;
        private int iClassId;
        private int iCharId;
        private DataTable dtSelected;
        private DataTable dtLov;

        /// <summary>The values the caller holds now, comma separated.</summary>
        public string sLOVvalues = string.Empty;
        public bool bDontAllowMultySelect = false;
        public bool bfromPersonalFolderRule = false;
        public bool bfromTaskDetails = false;
        /// <summary>The picked rows; table 0 exists even when nothing was picked.</summary>
        public DataSet coDs;

        private CheckedListBox clbValues;
        private Button btnOK;
        private Button btnCancel;

        public frmSearchLOV(ref Shared.Tools roTools, int riClassId, int riCharId, int iObjectType, int iObjectId, int iRevNo, DataTable rdtSelected, bool bReadOnly)
        {
            oTools = roTools;
            iClassId = riClassId;
            iCharId = riCharId;
            dtSelected = rdtSelected;
            InitializeComponent();
            btnOK.Enabled = !bReadOnly;
            coDs = new DataSet();
            coDs.Tables.Add(EmptyResult());
        }

        private void InitializeComponent()
        {
            clbValues = new CheckedListBox { Name = "clbValues", Location = new Point(12, 12), Size = new Size(300, 250), CheckOnClick = true };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(156, 272), Size = new Size(75, 25) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(237, 272), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            clbValues.ItemCheck += new ItemCheckEventHandler(clbValues_ItemCheck);
            Controls.AddRange(new Control[] { clbValues, btnOK, btnCancel });
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(325, 310);
            Name = "frmSearchLOV";
            Text = "List of Values";
            Load += new EventHandler(frmSearchLOV_Load);
        }

        private DataTable EmptyResult()
        {
            DataTable t = new DataTable("LOV");
            t.Columns.Add("CHAR_ID", typeof(int));
            t.Columns.Add("LOV_ID", typeof(int));
            t.Columns.Add("LOV_VALUE", typeof(string));
            t.Columns.Add("LOV_DISPLAY", typeof(string));
            return t;
        }

        private void frmSearchLOV_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataTable oRows = null;
            // Values kept for the class, or for the characteristic alone when no class is given.
            string sSql = "SELECT CHAR_ID, LOV_ID, LOV_VALUE, LOV_DISPLAY FROM CUSTOM_LOV_MSTR WHERE CHAR_ID = $1" +
                (iClassId > 0 ? " AND (CLASS_ID = $2 OR CLASS_ID IS NULL)" : "") + " ORDER BY LOV_DISPLAY";
            if (oTools.RunParameterised(sSql, ref oRows, ref sErr, iClassId > 0 ? new object[] { iCharId, iClassId } : new object[] { iCharId }) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dtLov = oRows;
            string[] sHeld = (sLOVvalues ?? string.Empty).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            foreach (DataRow r in dtLov.Rows)
            {
                string sDisplay = r["LOV_DISPLAY"] == DBNull.Value || r["LOV_DISPLAY"].ToString().Length == 0 ? r["LOV_VALUE"].ToString() : r["LOV_DISPLAY"].ToString();
                bool bHeld = sHeld.Any(s => string.Equals(s, r["LOV_VALUE"].ToString(), StringComparison.OrdinalIgnoreCase) || string.Equals(s, sDisplay, StringComparison.OrdinalIgnoreCase));
                if (dtSelected != null && dtSelected.Columns.Contains("LOV_ID"))
                    bHeld |= dtSelected.Rows.Cast<DataRow>().Any(s => s["LOV_ID"].ToString() == r["LOV_ID"].ToString());
                clbValues.Items.Add(sDisplay, bHeld && (!bDontAllowMultySelect || clbValues.CheckedItems.Count == 0));
            }
        }

        private void clbValues_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // With single choice, ticking a value clears the others.
            if (bDontAllowMultySelect && e.NewValue == CheckState.Checked)
                foreach (int i in clbValues.CheckedIndices.Cast<int>().ToArray())
                    if (i != e.Index)
                        clbValues.SetItemChecked(i, false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataTable t = EmptyResult();
            foreach (int i in clbValues.CheckedIndices)
            {
                DataRow r = dtLov.Rows[i];
                t.Rows.Add(r["CHAR_ID"], r["LOV_ID"], r["LOV_VALUE"], clbValues.Items[i].ToString());
            }
            if (t.Rows.Count == 0)
            {
                MessageBox.Show("Please select a value.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            coDs = new DataSet();
            coDs.Tables.Add(t);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
