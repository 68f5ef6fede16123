/*
 * Collects a rule name and object type and posts one ChecklistRule to the web API. On success it
 * writes the rule into the caller's rules DataSet, so the header table matches the save without a
 * reload. Load fills the controls from the matching header row when editing. OK validates the
 * input, posts it, and retries once after a relogin when the reply has no token; only after that
 * does it update the table and close. Headers builds table 0 and its columns on demand, and
 * RuleRow finds a row by RULE_ID, so both work on an empty DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nucleus_GateWay;
using Nucleus_GateWay.CheckList;
using Nucleus_GateWay.Utilities;

namespace Masters
{
    /// <summary>
    /// Creates a rule of a checklist (iRuleType 1 assigns the checklist, 2 triggers it) or renames
    /// one (bEdit): name and object type (Document 0, Task 1, as the rule grids show them). The
    /// rule is saved through the web API (CheckList/CreateChecklistRule, UpdateChecklistRule) and
    /// its header row put into table 0 (CHECKLIST_RULE_HEADER) of the caller's rules DataSet.
    /// Closes with OK once saved; a refusal is shown and the dialog stays open.
    /// </summary>
    public class frmCheckListRuleCreation : Form
    {
        private Shared.Tools oTools;
        private readonly int iRuleID;
        private readonly int iChecklistID;
        private readonly bool bEdit;
        private readonly int iRuleType;
        private DataSet oDsRules;
        private Label lblRuleName;
        private TextBox txtRuleName;
        private Label lblObjectType;
        private ComboBox cmbObjectType;
        private Button btnOK;
        private Button btnCancel;

        public frmCheckListRuleCreation(int iRule, int iChkLstID, bool bEditRule, int iType, ref DataSet roDsRules, ref Shared.Tools roTools, ref string sErr)
        {
            iRuleID = iRule;
            iChecklistID = iChkLstID;
            bEdit = bEditRule;
            iRuleType = iType;
            oDsRules = roDsRules;
            oTools = roTools;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblRuleName = new Label();
            this.txtRuleName = new TextBox();
            this.lblObjectType = new Label();
            this.cmbObjectType = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblRuleName.Location = new Point(12, 15);
            this.lblRuleName.Size = new Size(90, 20);
            this.lblRuleName.Text = "Rule Name";
            this.lblRuleName.Name = "lblRuleName";
            this.txtRuleName.Location = new Point(108, 12);
            this.txtRuleName.Size = new Size(260, 20);
            this.txtRuleName.MaxLength = 200;
            this.txtRuleName.Name = "txtRuleName";
            this.lblObjectType.Location = new Point(12, 43);
            this.lblObjectType.Size = new Size(90, 20);
            this.lblObjectType.Text = "Object Type";
            this.lblObjectType.Name = "lblObjectType";
            this.cmbObjectType.Location = new Point(108, 40);
            this.cmbObjectType.Size = new Size(160, 21);
            this.cmbObjectType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbObjectType.Items.AddRange(new object[] { "Document", "Task" });
            this.cmbObjectType.Name = "cmbObjectType";
            this.btnOK.Location = new Point(212, 72);
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.Text = "&OK";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(293, 72);
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lblRuleName, this.txtRuleName, this.lblObjectType, this.cmbObjectType, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 108);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmCheckListRuleCreation";
            this.Load += new EventHandler(this.frmCheckListRuleCreation_Load);
        }

        /// <summary>
        /// Creates table 0 when the DataSet has none, and uses a table 0 that already exists
        /// whatever its name. Adds any missing column as int or string, so the rows written on save
        /// have every column they set. Columns already present keep their type.
        /// </summary>
        private DataTable Headers
        {
            get
            {
                if (oDsRules.Tables.Count == 0)
                    oDsRules.Tables.Add("CHECKLIST_RULE_HEADER");
                DataTable oTable = oDsRules.Tables[0];
                foreach (string sCol in new[] { "RULE_ID", "RULE_TYPE", "CHECKLIST_ID", "RECURRING_TYPE", "OBJECT_TYPE", "VALIDATE_EVENT", "RELATED_RULE_ID", "IS_FILTER_EXIST" })
                    if (!oTable.Columns.Contains(sCol))
                        oTable.Columns.Add(sCol, typeof(int));
                foreach (string sCol in new[] { "RULE_NAME", "RULE_TEXT" })
                    if (!oTable.Columns.Contains(sCol))
                        oTable.Columns.Add(sCol, typeof(string));
                return oTable;
            }
        }

        /// <summary>
        /// Returns the first row not marked Deleted whose RULE_ID text, converted through
        /// ConvertToInt, equals iRuleID, or null when none matches. Reading Headers here also
        /// creates the table and its columns when they are missing.
        /// </summary>
        private DataRow RuleRow
        {
            get { return Headers.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && oTools.ConvertToInt(r["RULE_ID"].ToString()) == iRuleID); }
        }

        private void frmCheckListRuleCreation_Load(object sender, EventArgs e)
        {
            // The title reads, for example, "Edit Assignment Rule" for bEdit with type 1; any type
            // other than 1 is titled a Trigger Rule.
            this.Text = (bEdit ? "Edit " : "New ") + (iRuleType == 1 ? "Assignment Rule" : "Trigger Rule");
            cmbObjectType.SelectedIndex = 0;
            if (!bEdit)
                return;
            DataRow oRow = RuleRow;
            // When the rule being edited is not in the table, the name stays empty, the type shows
            // Document, and the type still cannot be changed.
            if (oRow != null)
            {
                txtRuleName.Text = oRow["RULE_NAME"].ToString();
                int iObject = oTools.ConvertToInt(oRow["OBJECT_TYPE"].ToString());
                // Any OBJECT_TYPE other than 1 is shown as Document (index 0).
                cmbObjectType.SelectedIndex = iObject == 1 ? 1 : 0;
            }
            // The criteria of a rule are of its object type, so the type stays as created.
            cmbObjectType.Enabled = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string sName = txtRuleName.Text.Trim();
                if (sName.Length == 0)
                {
                    MessageBox.Show("Enter the rule name.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtRuleName.Focus();
                    return;
                }
                ChecklistRule oRule = new ChecklistRule();
                oRule.PROCESS_ID = 1;
                // OPERATION_ID is 1 for an edit and 0 for a new rule. RULE_ID is sent as 0 for a
                // new rule. OBJECT_TYPE is the combo index: 0 for Document, 1 for Task.
                oRule.checklistRuleHeader = new ChecklistRuleHeader
                {
                    OPERATION_ID = bEdit ? 1 : 0,
                    CHECKLIST_ID = iChecklistID,
                    RULE_ID = bEdit ? iRuleID : 0,
                    RULE_NAME = sName,
                    RULE_TYPE = iRuleType,
                    OBJECT_TYPE = cmbObjectType.SelectedIndex
                };
                // Details and filters are sent as empty lists, so the request carries only the
                // header.
                oRule.checklistRuleDetails = new List<ChecklistRuleDetails>();
                oRule.checklistRuleFilter = new List<ChecklistRuleFilter>();
                ChecklistRuleRequest oRequest = new ChecklistRuleRequest { Token = oTools.sToken, checklistRule = new List<ChecklistRule> { oRule } };
                string sOperation = bEdit ? "CheckList/UpdateChecklistRule" : "CheckList/CreateChecklistRule";
                cWebAPI oWebApi = new cWebAPI(ref oTools);
                ProcessResponse oResponse = oWebApi.Post<ChecklistRuleRequest, ProcessResponse>(sOperation, oRequest);
                // A reply with an empty token triggers a Relogin. Only when Relogin returns 1 is
                // the request sent once more with the new oTools.sToken; otherwise the first reply
                // is checked below.
                if (oResponse != null && string.IsNullOrEmpty(oResponse.Token))
                {
                    string sToken = string.Empty;
                    if (oTools.Relogin(ref sToken) == 1)
                    {
                        oRequest.Token = oTools.sToken;
                        oResponse = oWebApi.Post<ChecklistRuleRequest, ProcessResponse>(sOperation, oRequest);
                    }
                }
                // A null reply, or one without ProcessDetails, throws, and the catch shows the
                // message. Only the first ProcessDetails entry is checked.
                if (oResponse == null || oResponse.ProcessDetails == null || oResponse.ProcessDetails.Count == 0)
                    throw new Exception("The rule could not be saved.");
                // On a refusal the first error message is shown, or a fixed text when there is
                // none, and the dialog stays open with DialogResult unset.
                if (oResponse.ProcessDetails[0].ProcessStatus != (int)Process_Status.Success)
                {
                    List<ErrorDetail> oErrors = oResponse.ProcessDetails[0].ErrorDetails;
                    MessageBox.Show(oErrors != null && oErrors.Count > 0 ? oErrors[0].ErrorMsg : "The rule could not be saved.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // An edit renames the existing row. For a new rule, or an edited rule missing from
                // the table, a row is added with the remaining header columns set to 0. A new rule
                // takes its id from the first ObjectInfo entry, or from ProcessDetails[0].ObjectId
                // when ObjectInfo is empty.
                DataRow oRow = bEdit ? RuleRow : null;
                if (oRow == null)
                {
                    oRow = Headers.NewRow();
                    oRow["RULE_ID"] = bEdit ? iRuleID : (oResponse.ObjectInfo != null && oResponse.ObjectInfo.Count > 0 ? oResponse.ObjectInfo[0].ObjectId : oResponse.ProcessDetails[0].ObjectId);
                    oRow["RULE_TYPE"] = iRuleType;
                    oRow["CHECKLIST_ID"] = iChecklistID;
                    oRow["OBJECT_TYPE"] = cmbObjectType.SelectedIndex;
                    oRow["RECURRING_TYPE"] = 0;
                    oRow["VALIDATE_EVENT"] = 0;
                    oRow["RELATED_RULE_ID"] = 0;
                    oRow["IS_FILTER_EXIST"] = 0;
                    Headers.Rows.Add(oRow);
                }
                oRow["RULE_NAME"] = sName;
                // AcceptChanges commits every pending change in the table, not just this row. The
                // new or renamed row becomes Unchanged, and any row marked Deleted is removed.
                Headers.AcceptChanges();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
