/*
 * Builds a one-row CHECKLIST_ITEM_DETAILS table from the trimmed description and reference and
 * passes it to CChecklist.CreateChecklistGroup, which returns the new id. The caller sets
 * iParentItemId before showing the form: a value above 0 makes the group a child of that item,
 * otherwise the group is added under the checklist id. On success iNewGroup takes the id and the
 * dialog closes with OK. A refusal shows sErr and leaves the dialog open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WBizLogics;

namespace Masters
{
    /// <summary>
    /// Adds a checklist group under the node iParentItemId (a checklist or a group) of checklist
    /// iChk_id: description and reference. iNewGroup returns the id of the group saved, 0 when
    /// none was.
    /// </summary>
    public class frmChecklistGroup : Form
    {
        public int iChecklistItemId = -1;
        public int iParentItemId = -1;
        /// <summary>
        /// Stays 0 when the dialog is cancelled or the save fails.
        /// </summary>
        public int iNewGroup = 0;

        private Shared.Tools oTools;
        private readonly int iChkID;
        private readonly int iLevel;
        private readonly int iGroupSlNo;
        private readonly int iItemType;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblReference;
        private TextBox txtReference;
        private Button btnOK;
        private Button btnCancel;

        public frmChecklistGroup(ref Shared.Tools roTools, int iChk_id, int iItemLevel, int iSlNo, DataSet oDsCheckPoints, int iType)
        {
            oTools = roTools;
            iChkID = iChk_id;
            iLevel = iItemLevel;
            iGroupSlNo = iSlNo;
            iItemType = iType;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblReference = new Label();
            this.txtReference = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblDescription.Location = new Point(12, 15);
            this.lblDescription.Size = new Size(90, 20);
            this.lblDescription.Text = "Group";
            this.lblDescription.Name = "lblDescription";
            this.txtDescription.Location = new Point(108, 12);
            this.txtDescription.Size = new Size(300, 20);
            this.txtDescription.MaxLength = 500;
            this.txtDescription.Name = "txtDescription";
            this.lblReference.Location = new Point(12, 43);
            this.lblReference.Size = new Size(90, 20);
            this.lblReference.Text = "Reference";
            this.lblReference.Name = "lblReference";
            this.txtReference.Location = new Point(108, 40);
            this.txtReference.Size = new Size(300, 20);
            this.txtReference.MaxLength = 500;
            this.txtReference.Name = "txtReference";
            this.btnOK.Location = new Point(252, 72);
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.Text = "&OK";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(333, 72);
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lblDescription, this.txtDescription, this.lblReference, this.txtReference, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 108);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmChecklistGroup";
            this.Text = "New Checklist Group";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtDescription.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Enter the group description.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDescription.Focus();
                    return;
                }
                DataSet oDs = new DataSet();
                DataTable oTable = oDs.Tables.Add("CHECKLIST_ITEM_DETAILS");
                oTable.Columns.Add("ITEM_DESCRIPTION", typeof(string));
                oTable.Columns.Add("REFERENCE", typeof(string));
                // Only the description is required; an empty reference goes into the row as an
                // empty string.
                oTable.Rows.Add(txtDescription.Text.Trim(), txtReference.Text.Trim());
                int iGroup = 0;
                string sErr = string.Empty;
                // The default -1, and 0, both fall back to iChkID. For example, iParentItemId 17
                // passes 17, while -1 passes the checklist id.
                if (new CChecklist().CreateChecklistGroup(ref oDs, iParentItemId > 0 ? iParentItemId : iChkID, ref iGroup, ref oTools, ref sErr) != CEnum.ReturnCodes.SUCCESS)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                iNewGroup = iGroup;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
