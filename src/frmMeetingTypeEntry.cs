/*
 * A Windows Forms dialog that adds or edits either a top-level meeting type or a subtype, which is
 * a meeting type with a parent. The constructor used sets the mode: without a MeetingType the form
 * adds, with one it edits, and isSubType decides whether the parent combo box and the subtype text
 * box are shown. Load arranges the controls for that mode. OK validates the input, wraps one
 * record in a MeetingTypeRequest and posts it through cWebAPI to Master/CreateMeetingType or
 * Master/UpdateMeetingType, resending once after Relogin when the reply carries an empty token.
 * For subtypes, callers must set mList, and optionally currentMeetingType, before the form loads.
 */
namespace Masters
{
    using Nucleus_GateWay.Masters;
    using Nucleus_GateWay.Utilities;
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Nucleus_GateWay;

    public class frmMeetingTypeEntry : Form
    {
        /// <summary>
        /// Shared helper that supplies the session token, application name, relogin and error
        /// logging to every handler.
        /// </summary>
        private Tools oTools;
        /// <summary>
        /// Parent id to preselect when adding a subtype; zero or less means no preselection. Load
        /// reads it, so it must be set before the form is shown.
        /// </summary>
        public int currentMeetingType = 0;
        /// <summary>
        /// True when the form works on a subtype. In edit mode it is derived from the record's
        /// parent id rather than passed in.
        /// </summary>
        private bool isSubType;
        /// <summary>
        /// Null in add mode; in edit mode, the record being edited. btnOK_Click replaces it in add
        /// mode and overwrites its fields in edit mode.
        /// </summary>
        private MeetingType objMeetingType;
        /// <summary>
        /// Candidate parent types bound to cmbMeetingType in Load; MEETING_TYPE_ID must be an int,
        /// because btnOK_Click casts SelectedValue to int.
        /// </summary>
        public List<MeetingType> mList;

        /// <summary>
        /// To check how the form is launched. True for add and false for edit
        /// </summary>
        private bool isAdd;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;
        private TextBox txtMeetingType;
        private Label lblMeeting;
        private Label lblSubType;
        private ComboBox cmbMeetingType;
        private TextBox txtMeetingSubType;
        private LinkLabel liBtnTmplConfig;
        /// <summary>
        /// Builds the controls; the other constructors chain here first so the controls exist
        /// before any fields are set.
        /// </summary>
        public frmMeetingTypeEntry()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Add-mode constructor: objMeetingType stays null, so Load sets isAdd to true.
        /// </summary>
        public frmMeetingTypeEntry(ref Tools oTool, bool iSubType) : this()
        {
            this.oTools = oTool;
            this.isSubType = iSubType;
        }
        /// <summary>
        /// Edit-mode constructor; it chains with false and then recomputes isSubType, e.g. a parent
        /// id of 5 gives a subtype and 0 gives a top-level type.
        /// </summary>
        public frmMeetingTypeEntry(ref Tools oTool, MeetingType objMeeting) : this(ref oTool, false)
        {
            this.objMeetingType = objMeeting;
            this.isSubType = (objMeeting.MEETING_TYPE_PARENT_ID > 0);
        }
        private void frmMeetingTypeEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // The template link is hidden in every mode.
                liBtnTmplConfig.Visible = false;

                if (objMeetingType == null)
                {
                    isAdd = true;

                    if (!isSubType)
                    {
                        txtMeetingType.Visible = true;
                        cmbMeetingType.Visible = false;
                        lblMeeting.Text = "Meeting Type Description:*";
                        lblSubType.Visible = false;
                        txtMeetingSubType.Visible = false;
                    }
                    else
                    {
                        cmbMeetingType.DataSource = mList;
                        cmbMeetingType.DisplayMember = "MEETING_TYPE_NAME";
                        cmbMeetingType.ValueMember = "MEETING_TYPE_ID";
                        // Binding a DataSource selects the first item automatically; clearing it
                        // forces the user to choose a parent unless the loop below finds a match.
                        cmbMeetingType.SelectedIndex = -1;

                        if (currentMeetingType > 0)
                        {
                            // Compares bound items by id, e.g. currentMeetingType 3 selects the
                            // item whose id is 3; if none matches, the combo stays empty and OK
                            // will refuse to save.
                            foreach (MeetingType mt in cmbMeetingType.Items)
                            {
                                if (mt.MEETING_TYPE_ID == currentMeetingType)
                                {
                                    cmbMeetingType.SelectedItem = mt;
                                    break;
                                }
                            }
                        }


                        cmbMeetingType.Enabled = true;
                        txtMeetingType.Visible = false;
                        cmbMeetingType.Visible = true;
                        lblMeeting.Text = "Meeting Type :*";
                        lblSubType.Visible = true;
                        txtMeetingSubType.Visible = true;
                        // Focus goes to the subtype box, since the parent may already be chosen.
                        txtMeetingSubType.Select();
                    }
                }
                else
                {
                    isAdd = false;
                    // Editing a subtype: the parent is shown but locked, so only the name can
                    // change.
                    if (objMeetingType.MEETING_TYPE_PARENT_ID > 0)
                    {
                        liBtnTmplConfig.Visible = false;
                        cmbMeetingType.DataSource = mList;
                        cmbMeetingType.DisplayMember = "MEETING_TYPE_NAME";
                        cmbMeetingType.ValueMember = "MEETING_TYPE_ID";
                        // The parent is selected only when the record has its own id above zero;
                        // otherwise the combo keeps the binding's default selection.
                        if (objMeetingType.MEETING_TYPE_ID > 0) cmbMeetingType.SelectedValue = objMeetingType.MEETING_TYPE_PARENT_ID;
                        cmbMeetingType.Enabled = false;
                        txtMeetingSubType.Text = objMeetingType.MEETING_TYPE_NAME;
                        txtMeetingType.Visible = false;
                        cmbMeetingType.Visible = true;
                        lblMeeting.Text = "Meeting Type :*";
                        lblSubType.Visible = true;
                        txtMeetingSubType.Visible = true;
                    }
                    else if (objMeetingType.MEETING_TYPE_PARENT_ID == 0 && objMeetingType.MEETING_TYPE_ID > 0)
                    {
                        txtMeetingType.Visible = true;
                        cmbMeetingType.Visible = false;
                        lblMeeting.Text = "Meeting Type Description:*";
                        txtMeetingType.Text = objMeetingType.MEETING_TYPE_NAME;
                        lblSubType.Visible = false;
                        txtMeetingSubType.Visible = false;
                    }
                }
                // The title is chosen from the layout just applied, not from isSubType.
                if (this.txtMeetingSubType.Visible)
                   this.Text = "Meeting Subtype";
                else
                    this.Text = "Meeting Type";
            }
            catch (Exception ex)
            {
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", Name, "MeetingTypeEntry");
            }
        }

        /// <summary>
        /// Validates the inputs, then creates or updates through the web API; every failure ends in
        /// the catch at the bottom, which shows and logs the error.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string sURL = string.Empty;
            cWebAPI oWebAPI = new cWebAPI(ref oTools);
            MeetingType objOriginal = new MeetingType();
            try
            {
                if (isSubType)
                {
                    // A subtype needs a chosen parent and a non-blank name; whitespace-only text
                    // counts as blank.
                    if (cmbMeetingType.SelectedIndex == -1)
                    {
                        MessageBox.Show("Please select a Meeting Type.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(txtMeetingSubType.Text))
                    {
                        MessageBox.Show("Please enter the Meeting Subtype description.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(txtMeetingType.Text))
                    {
                        MessageBox.Show("Please specify the Meeting Type description.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Add path. isAdd never changes after Load, so each OK click in add mode builds a
                // new record and sends another create request.
                if (objMeetingType == null || isAdd)
                {
                    objMeetingType = new MeetingType();
                    if (isSubType)
                    {
                        objMeetingType.MEETING_TYPE_PARENT_ID = (int)cmbMeetingType.SelectedValue;
                        objMeetingType.MEETING_TYPE_NAME = txtMeetingSubType.Text;
                    }
                    else
                    {
                        objMeetingType.MEETING_TYPE_PARENT_ID = 0;
                        objMeetingType.MEETING_TYPE_NAME = txtMeetingType.Text;
                    }
                    MeetingTypeRequest objMeetingRequest = new MeetingTypeRequest();
                    ProcessResponse objResponse = new ProcessResponse();
                    string errMsg = string.Empty;
                    objMeetingRequest.Token = oTools.sToken;
                    objMeetingRequest.meetingTypeMaster = new List<MeetingType>();
                    // objOriginal is the payload sent to the server: PROCESS_ID 1, OPERATION_ID 0
                    // for create. The parent id is copied only when positive, so a top-level type
                    // keeps MeetingType's default.
                    objOriginal = new MeetingType();
                    objOriginal.PROCESS_ID = 1;
                    objOriginal.OPERATION_ID = 0;
                    objOriginal.MEETING_TYPE_NAME = objMeetingType.MEETING_TYPE_NAME;
                    if (objMeetingType.MEETING_TYPE_PARENT_ID > 0)                    
                        objOriginal.MEETING_TYPE_PARENT_ID = objMeetingType.MEETING_TYPE_PARENT_ID;                    
                    objMeetingRequest.meetingTypeMaster.Add(objOriginal);

                    objResponse = oWebAPI.Post<MeetingTypeRequest, ProcessResponse>("Master/CreateMeetingType", objMeetingRequest);

                    // An empty token in the reply is treated as an expired session: Relogin
                    // returns 1 on success and refreshes oTools.sToken, and the same request is
                    // resent once with that token. If relogin fails, the first reply is kept.
                    if (objResponse != null && objResponse.Token.ToString().Length == 0)
                    {
                        string sToken = string.Empty;
                        if (oTools.Relogin(ref sToken) == 1)
                        {
                            objMeetingRequest.Token = oTools.sToken;
                            objResponse = oWebAPI.Post<MeetingTypeRequest, ProcessResponse>("Master/CreateMeetingType", objMeetingRequest);
                        }
                    }

                    // Success is read from the first ProcessDetail having status 1. The form
                    // closes only when ObjectInfo is non-null; otherwise it stays open after the
                    // message.
                    if (objResponse != null && objResponse.ProcessDetails[0].ProcessStatus == 1)
                    {
                        string sMsg = isSubType ? "Meeting subtype added successfully." : "Meeting type created successfully.";
                        MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (objResponse.ObjectInfo != null)
                        {
                            Close();
                        }
                    }
                    else if (objResponse != null && objResponse.ProcessDetails != null && objResponse.ProcessDetails.Count > 0)
                    {
                        List<ProcessDetail> olist = objResponse.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                        if (objResponse.ProcessDetails[0].ErrorDetails != null && objResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(objResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                        {
                            throw new Exception(objResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                        }
                    }
                }
                else
                {
                    // Edit path: the existing record is updated in place, then copied into a fresh
                    // payload.
                    if (isSubType)
                    {
                        objMeetingType.MEETING_TYPE_PARENT_ID = (int)cmbMeetingType.SelectedValue;
                        objMeetingType.MEETING_TYPE_NAME = txtMeetingSubType.Text;
                    }
                    else
                    {
                        objMeetingType.MEETING_TYPE_PARENT_ID = 0;
                        objMeetingType.MEETING_TYPE_NAME = txtMeetingType.Text;
                    }
                    MeetingTypeRequest objMeetingRequest = new MeetingTypeRequest();
                    ProcessResponse objResponse = new ProcessResponse();
                    string errMsg = string.Empty;

                    objMeetingRequest.Token = oTools.sToken;
                    objMeetingRequest.meetingTypeMaster = new List<MeetingType>();
                    objOriginal = new MeetingType();
                    objOriginal.PROCESS_ID = 1;
                    // OPERATION_ID 1 marks this payload as an update, in contrast with 0 on the
                    // create path.
                    objOriginal.OPERATION_ID = 1;

                    // The record's own id tells the server which row to update.
                    objOriginal.MEETING_TYPE_ID = objMeetingType.MEETING_TYPE_ID;
                    objOriginal.MEETING_TYPE_NAME = objMeetingType.MEETING_TYPE_NAME;
                    if (objMeetingType.MEETING_TYPE_PARENT_ID > 0)
                    {
                        objOriginal.MEETING_TYPE_PARENT_ID = objMeetingType.MEETING_TYPE_PARENT_ID;
                    }
                    objMeetingRequest.meetingTypeMaster.Add(objOriginal);

                    objResponse = oWebAPI.Post<MeetingTypeRequest, ProcessResponse>("Master/UpdateMeetingType", objMeetingRequest);

                    // Same one-time relogin and resend as the create path.
                    if (objResponse != null && objResponse.Token.ToString().Length == 0)
                    {
                        string sToken = string.Empty;
                        if (oTools.Relogin(ref sToken) == 1)
                        {
                            objMeetingRequest.Token = oTools.sToken;
                            objResponse = oWebAPI.Post<MeetingTypeRequest, ProcessResponse>("Master/UpdateMeetingType", objMeetingRequest);
                        }
                    }

                    // Same success and closing rules as the create path.
                    if (objResponse != null && objResponse.ProcessDetails[0].ProcessStatus == 1)
                    {
                        MessageBox.Show("Updated successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (objResponse.ObjectInfo != null)
                        {
                            Close();
                        }
                    }
                    else if (objResponse != null && objResponse.ProcessDetails != null && objResponse.ProcessDetails.Count > 0)
                    {
                        List<ProcessDetail> olist = objResponse.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                        if (objResponse.ProcessDetails[0].ErrorDetails != null && objResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(objResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                        {
                            throw new Exception(objResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The user sees only the message text, while the log also receives the full
                // exception.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", Name, "MeetingTypeEntry");
            }
        }

        /// <summary>
        /// Closes without saving anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", Name, "MeetingTypeEntry");
            }
        }

        private void liBtnTmplConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", Name, "MeetingTypeEntry");
            }
        }

        /// <summary>
        /// Disposes the designer's component container only when called with disposing true, then
        /// defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: txtMeetingType and cmbMeetingType share the location 59,56, and Load
        /// makes only one of them visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMeetingTypeEntry));
            this.txtMeetingType = new System.Windows.Forms.TextBox();
            this.lblMeeting = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSubType = new System.Windows.Forms.Label();
            this.cmbMeetingType = new System.Windows.Forms.ComboBox();
            this.txtMeetingSubType = new System.Windows.Forms.TextBox();
            this.liBtnTmplConfig = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // txtMeetingType
            // 
            this.txtMeetingType.Location = new System.Drawing.Point(59, 56);
            this.txtMeetingType.Name = "txtMeetingType";
            this.txtMeetingType.Size = new System.Drawing.Size(366, 20);
            this.txtMeetingType.TabIndex = 0;
            // 
            // lblMeeting
            // 
            this.lblMeeting.AutoSize = true;
            this.lblMeeting.Location = new System.Drawing.Point(56, 40);
            this.lblMeeting.Name = "lblMeeting";
            this.lblMeeting.Size = new System.Drawing.Size(138, 13);
            this.lblMeeting.TabIndex = 1;
            this.lblMeeting.Text = "Meeting Type Description: *";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(269, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(350, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSubType
            // 
            this.lblSubType.AutoSize = true;
            this.lblSubType.Location = new System.Drawing.Point(56, 82);
            this.lblSubType.Name = "lblSubType";
            this.lblSubType.Size = new System.Drawing.Size(112, 13);
            this.lblSubType.TabIndex = 5;
            this.lblSubType.Text = "Subtype Description: *";
            // 
            // cmbMeetingType
            // 
            this.cmbMeetingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMeetingType.FormattingEnabled = true;
            this.cmbMeetingType.Location = new System.Drawing.Point(59, 56);
            this.cmbMeetingType.Name = "cmbMeetingType";
            this.cmbMeetingType.Size = new System.Drawing.Size(366, 21);
            this.cmbMeetingType.TabIndex = 6;
            // 
            // txtMeetingSubType
            // 
            this.txtMeetingSubType.Location = new System.Drawing.Point(59, 99);
            this.txtMeetingSubType.Name = "txtMeetingSubType";
            this.txtMeetingSubType.Size = new System.Drawing.Size(366, 20);
            this.txtMeetingSubType.TabIndex = 7;
            // 
            // liBtnTmplConfig
            // 
            this.liBtnTmplConfig.AutoSize = true;
            this.liBtnTmplConfig.Location = new System.Drawing.Point(59, 137);
            this.liBtnTmplConfig.Name = "liBtnTmplConfig";
            this.liBtnTmplConfig.Size = new System.Drawing.Size(138, 13);
            this.liBtnTmplConfig.TabIndex = 8;
            this.liBtnTmplConfig.TabStop = true;
            this.liBtnTmplConfig.Text = "Mail Template Configuration";
            this.liBtnTmplConfig.Visible = false;
            this.liBtnTmplConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liBtnTmplConfig_LinkClicked);
            // 
            // frmMeetingTypeEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 201);
            this.Controls.Add(this.liBtnTmplConfig);
            this.Controls.Add(this.txtMeetingSubType);
            this.Controls.Add(this.cmbMeetingType);
            this.Controls.Add(this.lblSubType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMeeting);
            this.Controls.Add(this.txtMeetingType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMeetingTypeEntry";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Meeting Type";
            this.Load += new System.EventHandler(this.frmMeetingTypeEntry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
