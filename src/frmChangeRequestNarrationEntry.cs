/*
 * Dialog for entering one change request narration and either inserting it as a new row in
 * CHG_REQ_NARR_MSTR or updating an existing row, chosen by the action string passed to the
 * constructor. On load the text box is filled from the caller's DataRow, and the form is then
 * localised and passed to a CWEIManager. OK dispatches on the action: "ADD" rejects blank text and
 * text already in the supplied narration list, gets a new id and inserts, while "EDIT" updates by
 * the row's REQ_ID. After a successful write the caller's DataRow receives the id and trimmed
 * text, which is how results reach the caller, and the form closes on success or on an error code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WMsg;

namespace Masters
{
    public partial class frmChangeRequestNarrationEntry : Form
    {
        #region "Variable Declaration"

        private Shared.Tools oTools;
        /// <summary>
        /// Starts as an empty DataSet and is replaced only by the four-argument constructor; the
        /// ADD path reads its first table for the duplicate check, so an ADD form built without the
        /// list throws there, is caught and closes with code 2.
        /// </summary>
        private DataSet oDsCopyCRNL = new DataSet();
        private string[] sSql = new string[1];
        private string[] sResult = new string[1];
        /// <summary>
        /// sAction is expected to be "ADD" or "EDIT"; any other value makes OK do nothing.
        /// </summary>
        private string sAction, sChangeNarration;
        /// <summary>
        /// Outcome code shared by AddChangeRequest and InsertChangeNarration: -1 leaves the form
        /// open for correction, 1 is success and 2 is error, and both 1 and 2 close the form.
        /// </summary>
        private int iRet;
        /// <summary>
        /// Row owned by the caller: read on load to prefill the text, and written with REQ_ID and
        /// REQ_NARRATION after a successful save.
        /// </summary>
        private DataRow drChangeNarr;
        #endregion

        #region ChangeRequestNarration entry form
        /// <summary>
        /// This constructor sets no row or action, so the REQ_NARRATION lookup in Load throws, the
        /// empty catch skips localisation, and OK does nothing.
        /// </summary>
        public frmChangeRequestNarrationEntry(ref Shared.Tools roTools)
        {
            InitializeComponent();

            oTools = roTools;
        }

        public frmChangeRequestNarrationEntry(ref Shared.Tools roTools, ref DataRow drCgNarr, string Action)
        {
            InitializeComponent();

            oTools = roTools;
            sAction = Action;
            drChangeNarr = drCgNarr;
        }
        public frmChangeRequestNarrationEntry(ref Shared.Tools roTools, DataSet DsCRNList, ref DataRow drCgNarr, string Action)
        {
            InitializeComponent();

            oTools = roTools;
            sAction = Action;
            oDsCopyCRNL = DsCRNList;
            drChangeNarr = drCgNarr;
        }
        /// <summary>
        /// A DBNull or whitespace-only narration becomes an empty text box; either way the box gets
        /// focus.
        /// </summary>
        private void frmChangeRequestNarrationEntry_Load(object sender, EventArgs e)
        {
            try
            {
                if (drChangeNarr["REQ_NARRATION"].ToString().Trim() != "")
                {
                    txtChangeNarration.Text = drChangeNarr["REQ_NARRATION"].ToString();
                    txtChangeNarration.Focus();
                }
                else
                {
                    txtChangeNarration.Text = "";
                    txtChangeNarration.Focus();
                }
                Localise();
                Shared.CWEIManager oCWEIManager = new Shared.CWEIManager(ref oTools);
                object Obj = (object)this;
                string sErrorMessage = string.Empty;

                if (!(oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref Obj, ref sErrorMessage) == 1))
                {

                }

            }
            catch
            { }
        }
        /// <summary>
        /// Passes the assembly name and this form by reference to CustomiseUI; a result other than
        /// 1 or any exception just leaves the form as designed.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oCGuiApi = new Shared.CGuiApi();
            Form oform = null;
            string sGuiErr = string.Empty;

            try
            {
                oform = this;
                //localise the page through the object
                if (!(oCGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oform, ref sGuiErr) == 1))
                {
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets iRet to -1 first, so a blank or duplicate narration ends with -1 and the form
        /// stays open for another attempt.
        /// </summary>
        private void AddChangeRequest()
        {
            iRet = -1;
            try
            {
                oTools.Msg(oTools.GetMessage("Saving class details...", 1100189, false));
                // setting the cursor type as wait cursor
                Cursor.Current = Cursors.WaitCursor;

                //Checking the values of the  controls txtChangeNarration 
                sChangeNarration = oTools.CompileSQL(txtChangeNarration.Text.ToString().Trim());
                if (sChangeNarration == "")
                {
                    MessageBox.Show(oTools.GetMessage((MsgManager.GetMessage("M_2965")), 1100190, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtChangeNarration.Focus();
                }
                else if ((oDsCopyCRNL.Tables[0].Select("TRIM(REQ_NARRATION)= '" + sChangeNarration + "'")).Length != 0)
                {
                    MessageBox.Show(oTools.GetMessage((MsgManager.GetMessage("M_7894")), 1100190, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtChangeNarration.Focus();
                }
                else
                {
                    // iRet is passed by reference, so InsertChangeNarration writes the
                    // close-or-stay code straight into the field tested below.
                    InsertChangeNarration(ref iRet);
                }

            }
            catch (Exception exp)
            {
                MessageBox.Show(oTools.GetMessage(exp.Message, 1100191, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                iRet = 2;

                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "AddChangeRequest", this.Name, "Masters");
                }
                catch { }

            }
            oTools.Msg();
            // setting the cursor to the default cursor
            Cursor.Current = Cursors.Default;
            // Example: a database failure sets 2 and a successful insert sets 1, so both close; a
            // duplicate leaves -1 and the dialog remains.
            if (iRet == 1 || iRet == 2)
            {
                this.Close();
            }
        }

        /// <summary>
        /// iSucc aliases the iRet field when called from AddChangeRequest, so the assignment from
        /// GetNextID below also writes through iSucc until ExecuteSQL overwrites it.
        /// </summary>
        private void InsertChangeNarration(ref int iSucc)
        {
            int iValue = 0;
            string sMessage = "";
            string[] sSqlAd = new string[1];
            string[] sResult = new string[1];
            try
            {
                // Asks for the next id from the counter in MASTER_MST; a -1 return is turned into
                // an exception carrying sMessage, so the outer catch reports and logs it with code
                // 2.
                iRet = oTools.GetNextID("NEXT_ID", "MASTER_MST", ref iValue, "MASTER_ID", "22", ref sMessage);
                if (iRet == -1)
                    throw (new Exception(sMessage));
                // A zero or negative id aborts with code 2 before any INSERT is issued.
                if (iValue <= 0)
                {
                    iSucc = 2; //error
                    return;
                }
                // The N prefix makes the literal a Unicode string in SQL Server; the processed
                // text goes to the database while the DataRow below receives the raw trimmed text.
                sSqlAd[0] = "INSERT INTO CHG_REQ_NARR_MSTR(REQ_ID, REQ_NARRATION) values  (" + iValue.ToString() + ", N'" + sChangeNarration + "')";
                iSucc = oTools.ExecuteSQL(oTools.Native, sSqlAd, ref sResult, ref sMessage);
                if (iSucc != 1)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    iSucc = 2; //error
                    return;
                }

                // The success message appears before the DataRow is updated, so if that update
                // fails the database row already exists but the code still becomes 2.
                MessageBox.Show(MsgManager.GetMessage("M_633"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
                try
                {

                    drChangeNarr["REQ_ID"] = iValue;
                    drChangeNarr["REQ_NARRATION"] = txtChangeNarration.Text.ToString().Trim();
                }
                catch (Exception exp)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3662") + exp, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    iSucc = 2; //error
                    try
                    {
                        oTools.ErrorLog(exp.ToString(), exp.Message, "InsertChangeNarration", this.Name, "Masters");
                    }
                    catch { }
                    return;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(oTools.GetMessage(exp.Message, 1100182, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                iSucc = 2;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "InsertChangeNarration", this.Name, "Masters");
                }
                catch { }
            }
        }
        /// <summary>
        /// Returns one more than the largest REQ_ID, for example 42 when the maximum is 41, or 1
        /// for an empty table because ISNULL turns a missing maximum into 0; if GetData does not
        /// return 1, its code is returned unchanged.
        /// </summary>
        public int GetMaxValue()
        {
            int iRetValue = -1;
            string sMessage = "";
            string[] sSql = new string[1];
            DataSet oDs = new DataSet();

            try
            {
                sSql[0] = "*, Select ISNULL(max(REQ_ID),0) from CHG_REQ_NARR_MSTR";
                iRetValue = oTools.GetData(oTools.Native, sSql, ref oDs, ref sMessage);
                if (iRetValue != 1)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return iRetValue;
                }
                // Guards against a DBNull first cell, which also yields 1.
                if (oDs.Tables[0].Rows[0][0] == DBNull.Value)
                {
                    iRetValue = 1;
                }
                else
                {
                    iRetValue = (int.Parse(oDs.Tables[0].Rows[0][0].ToString()));
                    iRetValue++;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(oTools.GetMessage(exp.Message, 1100180, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "GetMaxValue", this.Name, "Masters");
                }
                catch { }
                return iRetValue;
            }
            return iRetValue;
        }
        /// <summary>
        /// EDIT path: a blank narration shows a message and leaves iRetValue at -1 so the form
        /// stays open; otherwise the row is updated by its existing REQ_ID.
        /// </summary>
        public void fChangeRequestUpdation()
        {
            int iRetValue = -1;
            string sErrorDescription = "";
            string sMessage = "";
            int iChgRequestID;
            string[] sSql1 = new string[1];
            string[] sResult = new string[1];
            sMessage = oTools.CompileSQL(txtChangeNarration.Text.ToString().Trim());
            if (sMessage == "")
            {
                MessageBox.Show(MsgManager.GetMessage("M_2965"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtChangeNarration.Focus();

            }
            else
            {
                try
                {
                    // A REQ_ID that is not numeric throws here, is caught below, and closes the
                    // form with code 2.
                    iChgRequestID = Convert.ToInt32(drChangeNarr["REQ_ID"].ToString().Trim());
                    sSql1[0] = "Update CHG_REQ_NARR_MSTR set  REQ_NARRATION =  N'" + sMessage + "'  where REQ_ID=" + iChgRequestID.ToString();
                    iRetValue = oTools.ExecuteSQL(oTools.Native, sSql1, ref sResult, ref sErrorDescription);

                    if (iRetValue != 1)
                    {
                        MessageBox.Show(sErrorDescription, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // A failed update sets 1 rather than 2, so it still closes the form
                        // through the check at the end.
                        iRetValue = 1;//error
                    }
                    else
                    {
                        try
                        {
                            drChangeNarr["REQ_NARRATION"] = txtChangeNarration.Text.ToString().Trim();
                            drChangeNarr["REQ_ID"] = iChgRequestID;
                            // AcceptChanges marks the caller's row as unchanged, so the caller's
                            // DataSet does not see the edit as a pending modification.
                            drChangeNarr.AcceptChanges();
                        }
                        catch
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_3661"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            iRetValue = 2;//error
                        }
                        // Only when the row update succeeded is the confirmation shown; iRetValue
                        // is still 1 from ExecuteSQL, so the form then closes.
                        if (iRetValue != 2)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_4371"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(oTools.GetMessage(exp.Message, 1100184, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    iRetValue = 2;

                    try
                    {
                        oTools.ErrorLog(exp.ToString(), exp.Message, "fChangeRequestUpdation", this.Name, "Masters");
                    }
                    catch { }
                }
            }
            oTools.Msg();
            // setting the cursor to the default cursor
            Cursor.Current = Cursors.Default;
            if (iRetValue == 1 || iRetValue == 2)
            {
                this.Close();
            }


        }
        #endregion

        #region Button events
        /// <summary>
        /// Exceptions escaping either path are shown with their full text and logged, and the form
        /// stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                switch (sAction)
                {
                    case "ADD":
                        {
                            AddChangeRequest();
                            break;
                        }
                    case "EDIT":
                        {
                            fChangeRequestUpdation();
                            break;
                        }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "btnOk_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Closes without touching the caller's row or the database.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {

            this.Close();
        }
        #endregion
    }
}
