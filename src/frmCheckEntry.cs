/*
 * Creates or updates one checkpoint. When editing, Load reads its description and remarks from
 * CHECK_POINT_MASTER through oTools.GetData. OK builds a one-record master request and posts it to
 * Master/ManageMaster, logging in again and retrying once when the reply has no token. It then
 * checks the first process detail. Only on success does it learn the new id, copy the values into
 * the caller's DataSet through KeepInList, and set DialogResult to OK, which closes the dialog.
 * Cancel closes through its own DialogResult without a handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Adds or edits one checkpoint of the checkpoint master (description and reference) through
    /// the web API (Master/ManageMaster, master CHECK_POINT_MASTER). The saved checkpoint is put
    /// into table 0 of the caller's DataSet when that table holds checkpoints (CHECK_POINT_ID).
    /// </summary>
    public class frmCheckEntry : Form
    {
        /// <summary>The tree item of the checkpoint when opened from the checklist tree.</summary>
        public int iCheckListItemId = -1;

        private Shared.Tools oTools;
        private int iCheckPointID;
        private readonly int iParentItemID = -1;
        private readonly int iItemType = 0;
        private DataSet oDsCheckPoints;
        /// <summary>
        /// The requested operation. IsAdd also treats any id of zero or less as an add, whatever
        /// this value says.
        /// </summary>
        private readonly NumberGenerator.NumberGen.DBOperation eOperation;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblReference;
        private TextBox txtReference;
        private Button btnOK;
        private Button btnCancel;

        public frmCheckEntry(ref Shared.Tools roTools, int iChkID, ref DataSet roDsCheckPoints, NumberGenerator.NumberGen.DBOperation eOp)
        {
            oTools = roTools;
            iCheckPointID = iChkID;
            oDsCheckPoints = roDsCheckPoints;
            eOperation = eOp;
            InitializeComponent();
        }

        public frmCheckEntry(ref Shared.Tools roTools, int iChkID, int iParentItem, ref DataSet roDsCheckPoints, NumberGenerator.NumberGen.DBOperation eOp, int iType)
            : this(ref roTools, iChkID, ref roDsCheckPoints, eOp)
        {
            iParentItemID = iParentItem;
            iItemType = iType;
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
            this.lblDescription.Text = "Description";
            this.lblDescription.Name = "lblDescription";
            this.txtDescription.Location = new Point(108, 12);
            this.txtDescription.Size = new Size(300, 60);
            this.txtDescription.Multiline = true;
            this.txtDescription.MaxLength = 2000;
            this.txtDescription.Name = "txtDescription";
            this.lblReference.Location = new Point(12, 83);
            this.lblReference.Size = new Size(90, 20);
            this.lblReference.Text = "Reference";
            this.lblReference.Name = "lblReference";
            this.txtReference.Location = new Point(108, 80);
            this.txtReference.Size = new Size(300, 20);
            this.txtReference.MaxLength = 500;
            this.txtReference.Name = "txtReference";
            this.btnOK.Location = new Point(252, 112);
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.Text = "&OK";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(333, 112);
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lblDescription, this.txtDescription, this.lblReference, this.txtReference, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 148);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "frmCheckEntry";
            this.Text = "Checkpoint";
            this.Load += new EventHandler(this.frmCheckEntry_Load);
        }

        private bool IsAdd
        {
            // An add is used when asked for or when there is no real id yet. For example, an
            // Update with id 0 still sends an Add with CHECK_POINT_ID 0.
            get { return eOperation == NumberGenerator.NumberGen.DBOperation.Add || iCheckPointID <= 0; }
        }

        private void frmCheckEntry_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = IsAdd ? "New Checkpoint" : "Checkpoint Properties";
                // A new checkpoint starts with empty boxes, so nothing is read.
                if (IsAdd)
                    return;
                DataSet oDs = new DataSet();
                string sErr = string.Empty;
                string[] sSQL = { "*,SELECT CHECK_POINT_DESCRIPTION, CHECK_POINT_REMARKS FROM CHECK_POINT_MASTER WHERE CHECK_POINT_ID = " + iCheckPointID.ToString() };
                // GetData returns 1 on success. Any other result, or a missing row, becomes an
                // exception shown by the catch, and the form stays open with empty boxes.
                if (oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErr) != 1)
                    throw new Exception(sErr);
                if (oDs.Tables[0].Rows.Count == 0)
                    throw new Exception("The checkpoint does not exist.");
                txtDescription.Text = oDs.Tables[0].Rows[0]["CHECK_POINT_DESCRIPTION"].ToString();
                txtReference.Text = oDs.Tables[0].Rows[0]["CHECK_POINT_REMARKS"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the description is required; the reference may be empty.
                if (txtDescription.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Enter the checkpoint description.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDescription.Focus();
                    return;
                }
                Nucleus_GateWay.cWebAPI oWebClient = new Nucleus_GateWay.cWebAPI(ref oTools);
                Nucleus_GateWay.Masters.MasterDataRequest oRequest = new Nucleus_GateWay.Masters.MasterDataRequest();
                oRequest.MasterId = (int)Nucleus_GateWay.Masters.cAPIGateway.MasterNames.CHECK_POINT_MASTER;
                oRequest.Token = oTools.sToken;
                oRequest.Operation = (int)(IsAdd ? Nucleus_GateWay.Masters.cAPIGateway.DBOperation.Add : Nucleus_GateWay.Masters.cAPIGateway.DBOperation.Update);
                // PROCESS_ID is fixed at 1. CHECK_POINT_ID is 0 for an add, and the reply supplies
                // the real id.
                Dictionary<string, object> oRecord = new Dictionary<string, object>
                {
                    { "PROCESS_ID", 1 },
                    { "CHECK_POINT_ID", IsAdd ? 0 : iCheckPointID },
                    { "CHECK_POINT_DESCRIPTION", txtDescription.Text.Trim() },
                    { "CHECK_POINT_REMARKS", txtReference.Text.Trim() }
                };
                // The request carries a list of record lists; here it is one list holding one
                // record.
                oRequest.InputMasterData = new List<List<Dictionary<string, object>>> { new List<Dictionary<string, object>> { oRecord } };
                Nucleus_GateWay.Masters.MasterDataResponse oResponse = oWebClient.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", oRequest);
                // A reply without a token is taken as an expired session. After a successful
                // Relogin, the request is sent again with the new oTools.sToken; if Relogin fails,
                // the first reply is checked below.
                if (oResponse != null && string.IsNullOrEmpty(oResponse.Token))
                {
                    string sToken = string.Empty;
                    if (oTools.Relogin(ref sToken) == 1)
                    {
                        oRequest.Token = oTools.sToken;
                        oResponse = oWebClient.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", oRequest);
                    }
                }
                // A missing reply, or one without process details, counts as a failure and is
                // shown and logged by the catch.
                if (oResponse == null || oResponse.ProcessDetails == null || oResponse.ProcessDetails.Count == 0)
                    throw new Exception("The checkpoint could not be saved.");
                Nucleus_GateWay.Utilities.ProcessDetail oDetail = oResponse.ProcessDetails[0];
                // A rejected save shows the first error message when there is one and keeps the
                // dialog open for correction.
                if (oDetail.ProcessStatus != (int)Nucleus_GateWay.Process_Status.Success)
                {
                    string sMsg = oDetail.ErrorDetails != null && oDetail.ErrorDetails.Count > 0 ? oDetail.ErrorDetails[0].ErrorMsg : "The checkpoint could not be saved.";
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A new id comes from the first ObjectInfo entry, falling back to the process
                // detail's ObjectId.
                if (IsAdd)
                    iCheckPointID = oResponse.ObjectInfo != null && oResponse.ObjectInfo.Count > 0 ? oResponse.ObjectInfo[0].ObjectId : oDetail.ObjectId;
                KeepInList();
                // Setting DialogResult on a modal form closes it and tells the caller the save
                // succeeded.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Logging is wrapped so that a failure in ErrorLog cannot escape the handler.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters");
                }
                catch
                { }
            }
        }

        /// <summary>Puts the saved checkpoint into the caller's list of checkpoints.</summary>
        private void KeepInList()
        {
            // Does nothing unless table 0 exists and has a CHECK_POINT_ID column.
            if (oDsCheckPoints == null || oDsCheckPoints.Tables.Count == 0 || !oDsCheckPoints.Tables[0].Columns.Contains("CHECK_POINT_ID"))
                return;
            DataTable oTable = oDsCheckPoints.Tables[0];
            // Deleted rows are skipped because reading their current values throws; rows with a
            // null id are skipped too.
            DataRow oRow = oTable.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && r["CHECK_POINT_ID"] != DBNull.Value
                && Convert.ToInt32(r["CHECK_POINT_ID"]) == iCheckPointID);
            // No row with this id means a new checkpoint, so a row carrying just the id is added
            // before the texts are set.
            if (oRow == null)
            {
                oRow = oTable.NewRow();
                oRow["CHECK_POINT_ID"] = iCheckPointID;
                oTable.Rows.Add(oRow);
            }
            // Texts are copied only into the columns the table has.
            if (oTable.Columns.Contains("CHECK_POINT_DESCRIPTION"))
                oRow["CHECK_POINT_DESCRIPTION"] = txtDescription.Text.Trim();
            if (oTable.Columns.Contains("CHECK_POINT_REMARKS"))
                oRow["CHECK_POINT_REMARKS"] = txtReference.Text.Trim();
        }
    }
}
