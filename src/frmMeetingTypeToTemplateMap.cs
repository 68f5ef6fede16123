/*
 * Lets a user link a mail template to a meeting type for each operation listed in the tree at the
 * top left. When the caller has set MeetingTypeId above zero, Load reads the focused operation's
 * ID, fetches the existing links from the web API, maps the returned rows into formObject and
 * shows the focused operation's template; each change of focused node repeats that display step.
 * Picking a template in the chooser dialog sets MeetingTmplId, which Save posts with MeetingTypeId
 * and the focused operation's ID. Remove posts the stored link for the focused operation and drops
 * it from formObject. The Tools instance given to the constructor supplies the token, the
 * application name and the error log to every handler, so the parameterless constructor alone
 * leaves oTools null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Shared;
using Nucleus_GateWay;
using Nucleus_GateWay.Masters;
using Nucleus_GateWay.Utilities;
using MailBee.Mime;
using MailBee.SmtpMail;
using MailBee.ImapMail;

namespace Masters
{
    public partial class frmMeetingTypeToTemplateMap : Form
    {

        /// <summary>
        /// Set only by the Tools constructor; every API call, message box title and error log entry
        /// reads from it.
        /// </summary>
        private Tools oTools;

        private int iMTypeId;
        /// <summary>
        /// Links loaded for MeetingTypeId. It stays null until mapPropertiesToObj finds at least
        /// one row, and PopulateFormControls and btnRemove_Click treat null as "no links loaded".
        /// </summary>
        private MeetingToTemplateLink formObject;


        /// <summary>
        /// All template links of one meeting type, one TemplateDetail per row returned by the
        /// link-details call.
        /// </summary>
        private class MeetingToTemplateLink
        {
            public MeetingToTemplateLink()
            {
                MeetingTypeId = 0;
            }

            public int MeetingTypeId { get; set; }
            /// <summary>
            /// Null until mapPropertiesToObj assigns the list it built.
            /// </summary>
            public List<TemplateDetail> OperationMailTemplate { get; set; }
        }

        /// <summary>
        /// One returned row. MeetingOprId is matched against the tree's ID column to find the row
        /// for the focused operation, and the text fields fill the form's boxes and message view.
        /// </summary>
        private class TemplateDetail
        {
            public int MeetingOprId { get; set; }
            public int MeetingMailTmplId { get; set; }

            public string TemplCode { get; set; }
            public string TemplDesc { get; set; }

            public string TemplSub { get; set; }
            /// <summary>
            /// HTML written into wbMessage after its double angle brackets are escaped.
            /// </summary>
            public string TemplBody { get; set; }
        }

        /// <summary>
        /// Set by the caller before the form loads. At zero or below, Load fetches and shows
        /// nothing, and Save posts nothing.
        /// </summary>
        public int MeetingTypeId = 0;
        /// <summary>
        /// ID value of the focused tree node, re-read on load, on focus change, and before display
        /// and removal.
        /// </summary>
        public int MeetingOprId = 0;
        /// <summary>
        /// Set above zero only by a picker OK in btnChooseCode_Click, so Save needs a template
        /// chosen while this form is open. PopulateFormControls resets it to 0 only when no links
        /// are loaded.
        /// </summary>
        public int MeetingTmplId = 0;

        public string TemplCode = string.Empty;
        public string TemplDesc = string.Empty;
        public string TemplSub = string.Empty;
        public string TemplBody = string.Empty;

        bool isAdd;

        #region "Constructors"

        public frmMeetingTypeToTemplateMap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the designer setup through this() first, then keeps the caller's Tools for API
        /// calls and error logging.
        /// </summary>
        public frmMeetingTypeToTemplateMap(ref Tools oTool)
            : this()
        {
            oTools = oTool;
        }

        #endregion

        /// <summary>
        /// FetchMeetingTemplateLink must run before PopulateFormControls, because the latter reads
        /// the formObject that the fetch fills. Failures here are only written to the error log,
        /// with no message box.
        /// </summary>
        private void frmMeetingTypeToTemplateMap_Load(object sender, EventArgs e)
        {
            try
            {
                if (MeetingTypeId > 0)
                {
                    MeetingOprId = Convert.ToInt32(xtlOperations.FocusedNode.GetValue("ID"));
                    FetchMeetingTemplateLink();
                    PopulateFormControls();
                }
            }
            catch (Exception ex)
            {
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", this.Name, "Masters");
            }
        }

        /// <summary>
        /// Posts MEETING_TYPE_ID as the only object property, with the current token, to the
        /// link-details endpoint. On success it converts the returned DataList to a DataSet and
        /// passes it to mapPropertiesToObj. A failure that carries a message is thrown so the catch
        /// below shows and logs it.
        /// </summary>
        private void FetchMeetingTemplateLink()
        {
            try
            {
                DataSet oDsMeeting = new DataSet();
                DataRequest oRequest = new DataRequest();
                DataResponse oResponse = null;
                oRequest.filterCriteria = new List<FilterCriteria>();

                oRequest.objectProperties = new List<ObjectProperty>();
                oRequest.filterCriteria = new List<FilterCriteria>();
                ObjectProperty oObjectProperty = new ObjectProperty();
                oObjectProperty.PROPERTY = "MEETING_TYPE_ID";
                oObjectProperty.PROPERTY_VALUE = MeetingTypeId;
                oRequest.objectProperties.Add(oObjectProperty);

                oRequest.Token = oTools.sToken;
                cWebAPI oCastWebAPI = new cWebAPI(ref oTools);
                oResponse = oCastWebAPI.Post<DataRequest, DataResponse>("Meeting/GetMeetingTypeOperationLinkDetails", oRequest);

                // Only the first ProcessDetails entry decides the outcome, and status 1 counts as
                // success.
                if (oResponse != null &&  oResponse.ProcessDetails[0].ProcessStatus == 1)
                {
                    oDsMeeting = oCastWebAPI.ConvertDataListToDataSet(oResponse.DataList);

                    if (oDsMeeting != null && oDsMeeting.Tables.Count > 0)
                    {
                        mapPropertiesToObj(oDsMeeting);
                    }
                }
                else if (oResponse != null && oResponse.ProcessDetails != null && oResponse.ProcessDetails.Count > 0)
                {
                    List<ProcessDetail> olstProcessDetail = oResponse.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                    if (oResponse.ProcessDetails[0].ErrorDetails != null && oResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        throw new Exception(oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A failure inside ErrorLog is swallowed so it cannot escape this catch block.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FetchMeetingTemplateLink", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds a fresh MeetingToTemplateLink from the first table, one TemplateDetail per row,
        /// and assigns formObject only after every row has converted. If an ID column is empty or
        /// non-numeric, Convert.ToInt32 throws, and the catch shows and logs the error with
        /// formObject unchanged. An empty table leaves formObject untouched and hides Remove.
        /// </summary>
        private void mapPropertiesToObj(DataSet odsMeetings)
        {
            try
            {
                if (odsMeetings.Tables[0].Rows.Count > 0)
                {
                    MeetingToTemplateLink oThisFormObject = new MeetingToTemplateLink();
                    oThisFormObject.MeetingTypeId = MeetingTypeId;
                    List<TemplateDetail> olstTmplDet = new List<TemplateDetail>();

                    for (int i = 0; i < odsMeetings.Tables[0].Rows.Count; i++)
                    {
                        TemplateDetail oTmplDet = new TemplateDetail(); // needs to be instantiated inside loop to have separate instances
                        oTmplDet.MeetingOprId = Convert.ToInt32(odsMeetings.Tables[0].Rows[i]["MEETING_OPERATION_ID"].ToString());
                        oTmplDet.MeetingMailTmplId = Convert.ToInt32(odsMeetings.Tables[0].Rows[i]["MAIL_TEMPLATE_ID"].ToString());

                        oTmplDet.TemplCode = odsMeetings.Tables[0].Rows[i]["CODE"].ToString();
                        oTmplDet.TemplDesc = odsMeetings.Tables[0].Rows[i]["DESCRIPTION"].ToString();
                        oTmplDet.TemplBody = odsMeetings.Tables[0].Rows[i]["HEADER_MESSGE"].ToString();
                        oTmplDet.TemplSub = odsMeetings.Tables[0].Rows[i]["SUBJECT"].ToString();

                        olstTmplDet.Add(oTmplDet);

                    }

                    oThisFormObject.OperationMailTemplate = olstTmplDet;
                    formObject = oThisFormObject;
                }
                else
                {
                    btnRemove.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FetchMeetingTemplateLink", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Needs a chosen template, then sends one request with PROCESS_ID 1 that holds two link
        /// entries. They share the type, operation and template IDs and differ only in
        /// OPERATION_ID, 40 and 39. The form closes only when the success response also carries
        /// ObjectInfo; otherwise it stays open after the message.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string sMsgReturn = string.Empty;
            cWebAPI oCastWebAPI = new cWebAPI(ref oTools);
            MeetingType oMeetingType = new MeetingType();

            try
            {
                if (MeetingTmplId < 1)
                {
                    MessageBox.Show("Please choose a template.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // If the type or operation ID is zero, nothing is posted and no message appears.
                if (MeetingTmplId > 0 && MeetingOprId > 0 && MeetingTypeId > 0)
                {
                    MeetingTypeMailOperationlinkRequest mRequest = new MeetingTypeMailOperationlinkRequest();
                    ProcessResponse processResponse = new ProcessResponse();
                    string message = string.Empty;
                    mRequest.Token = oTools.sToken;
                    mRequest.meetingTypeMailOperationlinks = new List<MeetingTypeMailOperationlinks>();
                    MeetingTypeMailOperationlinks mMeetingTypeMailOprLinks = new MeetingTypeMailOperationlinks();
                    mMeetingTypeMailOprLinks.PROCESS_ID = 1;
                    mMeetingTypeMailOprLinks.meetingTypeMailOperationlinks = new List<MeetingTypeMailOperationlink>();
                    mMeetingTypeMailOprLinks.meetingTypeMailOperationlinks.Add(new MeetingTypeMailOperationlink
                    {
                        MEETING_TYPE_ID = MeetingTypeId,
                        OPERATION_ID = 40,
                        MEETING_OPERATION_ID = MeetingOprId,
                        MEETING_TEMPLATE_ID = MeetingTmplId
                    });

                    mMeetingTypeMailOprLinks.meetingTypeMailOperationlinks.Add(new MeetingTypeMailOperationlink
                    {
                        MEETING_TYPE_ID = MeetingTypeId,
                        OPERATION_ID = 39,
                        MEETING_OPERATION_ID = MeetingOprId,
                        MEETING_TEMPLATE_ID = MeetingTmplId
                    });

                    mRequest.meetingTypeMailOperationlinks.Add(mMeetingTypeMailOprLinks);

                    processResponse = oCastWebAPI.Post<MeetingTypeMailOperationlinkRequest, ProcessResponse>("Meeting/ManageMeetingTypeOperationLink", mRequest);
                    // An empty token in the response is read as an expired session. The code logs
                    // in again, puts the new token on the same request and posts once more. If the
                    // re-login fails, the first response is judged below.
                    if (processResponse != null && processResponse.Token.ToString().Length == 0)
                    {
                        string sReturn = string.Empty;
                        if (oTools.Relogin(ref sReturn) == (int)ProcessStatusType.IsSuccessful)
                        {
                            mRequest.Token = oTools.sToken;
                            processResponse = oCastWebAPI.Post<MeetingTypeMailOperationlinkRequest, ProcessResponse>("Meeting/ManageMeetingTypeOperationLink", mRequest);
                        }
                    }


                    // Like the fetch, success is decided by the first ProcessDetails entry alone.
                    if (processResponse != null && processResponse.ProcessDetails[0].ProcessStatus == (int)ProcessStatusType.IsSuccessful)
                    {
                        MessageBox.Show("Saved successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (processResponse.ObjectInfo != null)
                        {
                            Close();
                        }
                    }
                    else if (processResponse != null && processResponse.ProcessDetails != null && processResponse.ProcessDetails.Count > 0)
                    {
                        List<ProcessDetail> olstProcessDetail = processResponse.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                        if (processResponse.ProcessDetails[0].ErrorDetails != null && processResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(processResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                        {
                            throw new Exception(processResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters");

            }
        }

        /// <summary>
        /// Closing discards any picked template that was not saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", this.Name, "Masters");
            }
        }

        /// <summary>
        /// Opens the template picker modally. On OK it copies the code, ID, description and subject
        /// into the form and MeetingTmplId. formObject is not changed, so refocusing an operation
        /// with a loaded link shows that stored link again. A blank body leaves the previous
        /// message on screen.
        /// </summary>
        private void btnChooseCode_Click(object sender, EventArgs e)
        {
            try
            {

                frmMeetingTypeMailTmpl frm = new frmMeetingTypeMailTmpl(ref oTools);
                DialogResult danial = frm.ShowDialog();

                if (danial == DialogResult.OK)
                {
                    txtCode.Text = frm.TemplCode;
                    MeetingTmplId = frm.TemplID;

                    txtDesc.Text = frm.TemplDesc;
                    txtSub.Text = frm.TemplSub;

                    if (!String.IsNullOrWhiteSpace(frm.TemplBody))
                    {
                        // Template placeholders are wrapped in double angle brackets, and escaping
                        // them keeps the browser from reading them as tags. For example,
                        // "<<Name>>" is written as "&lt&ltName&gt&gt" and displays as "<<Name>>".
                        var source = frm.TemplBody.Replace("<<", "&lt&lt").Replace(">>", "&gt&gt");

                        // Loading about:blank gives the control a Document to write into, and
                        // OpenNew starts an empty one so Write replaces the earlier content
                        // instead of adding to it.
                        wbMessage.Navigate("about:blank");
                        wbMessage.Document.OpenNew(false);
                        wbMessage.Document.Write(source);
                        //Importent Refresh
                        wbMessage.Refresh();
                    }
                }
                frm = null;
            }
            catch (Exception ex)
            {
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", this.Name, "Masters");
            }
        }

        /// <summary>
        /// With no selected row, nothing changes. Otherwise the focused node's ID becomes
        /// MeetingOprId and the form is redrawn for it.
        /// </summary>
        private void xtlOperations_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                if (xtlOperations.Selection.Count > 0)
                {
                    MeetingOprId = Convert.ToInt32(xtlOperations.FocusedNode.GetValue("ID"));
                    PopulateFormControls();
                }
            }
            catch (Exception ex)
            {
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", this.Name, "Masters");
            }
        }

        /// <summary>
        /// Finds the first TemplateDetail whose MeetingOprId equals the focused node's ID. A match
        /// fills the boxes and the escaped body and shows Remove. No match clears them and hides
        /// Remove but keeps MeetingTmplId. With no links loaded it clears the boxes and resets
        /// MeetingTmplId to 0. For example, with links loaded for IDs 3 and 6, focusing the node
        /// with ID 4 clears the form and hides Remove.
        /// </summary>
        private void PopulateFormControls()
        {
            try
            {
                if (formObject != null && formObject.OperationMailTemplate != null)
                {
                    MeetingOprId = Convert.ToInt32(xtlOperations.FocusedNode.GetValue("ID"));
                    TemplateDetail ofrmObj = formObject.OperationMailTemplate.Where(x => x.MeetingOprId == MeetingOprId).FirstOrDefault();

                    if (ofrmObj != null)
                    {
                        txtCode.Text = ofrmObj.TemplCode;
                        txtDesc.Text = ofrmObj.TemplDesc;
                        txtSub.Text = ofrmObj.TemplSub;
                        wbMessage.Navigate("about:blank");
                        wbMessage.Document.OpenNew(false);
                        // TemplBody was filled by DataRow ToString, so a database null arrives
                        // here as an empty string rather than null.
                        wbMessage.Document.Write(ofrmObj.TemplBody.Replace("<<", "&lt&lt").Replace(">>", "&gt&gt"));
                        //Importent Refresh
                        wbMessage.Refresh();

                        btnRemove.Visible = true;
                    }
                    else
                    {
                        txtCode.Text = string.Empty;
                        txtDesc.Text = string.Empty;
                        txtSub.Text = string.Empty;
                        wbMessage.Navigate("about:blank");
                        wbMessage.Document.OpenNew(false);
                        wbMessage.Document.Write(String.Empty);
                        //Importent Refresh
                        wbMessage.Refresh();

                        btnRemove.Visible = false;
                    }
                }
                else
                {
                    txtCode.Text = string.Empty;
                    txtDesc.Text = string.Empty;
                    txtSub.Text = string.Empty;
                    MeetingTmplId = 0;
                    wbMessage.Navigate("about:blank");
                    wbMessage.Document.OpenNew(false);
                    wbMessage.Document.Write(String.Empty);
                    //Importent Refresh
                    wbMessage.Refresh();
                }
            }
            catch (Exception ex)
            {
                oTools.ErrorLog(ex.ToString(), ex.Message, "PopulateFormControls", this.Name, "Masters");
            }
        }

        /// <summary>
        /// Removes the stored link for the focused operation. It uses the template ID from the
        /// loaded data, not MeetingTmplId, and sends only the OPERATION_ID 40 entry, with the same
        /// re-login retry as Save. After a success the entry is also dropped from formObject. The
        /// form closes only when the response carries ObjectInfo.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                cWebAPI oCastWebAPI = new cWebAPI(ref oTools);
                if (formObject != null && formObject.OperationMailTemplate != null)
                {
                    MeetingOprId = Convert.ToInt32(xtlOperations.FocusedNode.GetValue("ID"));
                    TemplateDetail ofrmObj = formObject.OperationMailTemplate.Where(x => x.MeetingOprId == MeetingOprId).FirstOrDefault();

                    if (ofrmObj != null)
                    {
                        // Taken from the loaded link, so this works without any template picked in
                        // this session.
                        var mMeetingOpId = ofrmObj.MeetingOprId;
                        var mDescription = ofrmObj.TemplDesc;
                        var mMeetingTmplId = ofrmObj.MeetingMailTmplId;

                        MeetingTypeMailOperationlinkRequest mRequest = new MeetingTypeMailOperationlinkRequest();
                        ProcessResponse processResponse = new ProcessResponse();
                        string message = string.Empty;
                        mRequest.Token = oTools.sToken;
                        mRequest.meetingTypeMailOperationlinks = new List<MeetingTypeMailOperationlinks>();
                        MeetingTypeMailOperationlinks mMeetingTypeMailOprLinks = new MeetingTypeMailOperationlinks();
                        mMeetingTypeMailOprLinks.PROCESS_ID = 1;
                        mMeetingTypeMailOprLinks.meetingTypeMailOperationlinks = new List<MeetingTypeMailOperationlink>();
                        mMeetingTypeMailOprLinks.meetingTypeMailOperationlinks.Add(new MeetingTypeMailOperationlink
                        {
                            MEETING_TYPE_ID = MeetingTypeId,
                            OPERATION_ID = 40,
                            MEETING_OPERATION_ID = mMeetingOpId,
                            MEETING_TEMPLATE_ID = mMeetingTmplId
                        });

                        mRequest.meetingTypeMailOperationlinks.Add(mMeetingTypeMailOprLinks);

                        processResponse = oCastWebAPI.Post<MeetingTypeMailOperationlinkRequest, ProcessResponse>("Meeting/ManageMeetingTypeOperationLink", mRequest);
                        // Same expired-session handling as Save: one re-login and one repost with
                        // the refreshed token.
                        if (processResponse != null && processResponse.Token.ToString().Length == 0)
                        {
                            string sReturn = string.Empty;
                            if (oTools.Relogin(ref sReturn) == (int)ProcessStatusType.IsSuccessful)
                            {
                                mRequest.Token = oTools.sToken;
                                processResponse = oCastWebAPI.Post<MeetingTypeMailOperationlinkRequest, ProcessResponse>("Meeting/ManageMeetingTypeOperationLink", mRequest);
                            }
                        }


                        if (processResponse != null && processResponse.ProcessDetails[0].ProcessStatus == (int)ProcessStatusType.IsSuccessful)
                        {
                            MessageBox.Show("Removed successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Dropping the local entry makes later PopulateFormControls calls show
                            // this operation as unlinked.
                            formObject.OperationMailTemplate.Remove(ofrmObj);
                            if (processResponse.ObjectInfo != null)
                            {
                                Close();
                            }
                        }
                        else if (processResponse != null && processResponse.ProcessDetails != null && processResponse.ProcessDetails.Count > 0)
                        {
                            List<ProcessDetail> olstProcessDetail = processResponse.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                            if (processResponse.ProcessDetails[0].ErrorDetails != null && processResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(processResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                            {
                                throw new Exception(processResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                            }
                        }



                        // Reached after success or after a failure with no error message. A thrown
                        // error skips this line, so the button stays visible.
                        btnRemove.Visible = false;
                    }
                    else
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemove_Click", this.Name, "Masters");
            }
        }

    }
}
