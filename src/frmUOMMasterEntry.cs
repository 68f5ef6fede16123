/*
 * Backs a dialog that adds or edits one unit-of-measure record. The caller passes its tools
 * object, the code to edit, its own DataSet of UOM rows and the operation. On load the form fills
 * its fields from that DataSet when a code is given. On OK, the insert or update path checks the
 * server date, validates the two text boxes, and sends a one-row request through the gateway in
 * SaveUOM. MapErrors and ValidateError then reduce the reply to an error string, and only after
 * that is the change copied into the caller's DataSet. Each step reports failure as -1 plus a
 * message in a ref string, and the click handler closes the form only when the result is 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Reflection;
using Nucleus_GateWay;
using Nucleus_GateWay.Masters;
using Nucleus_GateWay.Utilities;



namespace Masters
{     
    public partial class frmUOMMasterEntry : Form
    {
        #region "Class Level Declarations"

        /// <summary>
        /// Assigned only by the second constructor; the load and click handlers, validation and
        /// logging all call through it.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// An empty code means there is no existing row to show, so the load handler skips
        /// FillValues. UpdateDataBase also uses this code, rather than the text box, to find the
        /// row to change.
        /// </summary>
        private string sUOM_CODE = string.Empty;
        private NumberGenerator.NumberGen.DBOperation dbOper;
        /// <summary>
        /// Holds the caller's own DataSet reference, so rows added or changed here are visible to
        /// the caller once the form closes.
        /// </summary>
        private DataSet oDsUOM = new DataSet();
        /// <summary>
        /// Shared by FillValues, InsertToDataBase and UpdateDataBase; each one reassigns it before
        /// use.
        /// </summary>
        private DataRow oDrUOM = null;
        private DataSet oDsUnitOM = new DataSet();

        #endregion

        #region "Constructor Declaration"

        /// <summary>
        /// Sets up only the designer controls. oTools and dbOper stay unset, and the handlers below
        /// depend on both.
        /// </summary>
        public frmUOMMasterEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the arguments into fields before the Load event runs, because the load handler
        /// reads sUOM_CODE and the click handler reads dbOper.
        /// </summary>
        public frmUOMMasterEntry(ref Shared.Tools roTools, string rsUOM_Code, ref DataSet orDsUOM, NumberGenerator.NumberGen.DBOperation eDbop)
        {
            InitializeComponent();
            oTools = roTools;
            sUOM_CODE = rsUOM_Code;
            oDsUOM = orDsUOM;
            dbOper = eDbop;

            // In modify mode the code box is read-only, because the gateway lookup in SaveUOM
            // finds UOM_ID by that text. A new record starts with weight calculation ticked.
            if(dbOper == NumberGenerator.NumberGen.DBOperation.DBU_MODIFY)
                txtCode.ReadOnly = true;
            else if (dbOper == NumberGenerator.NumberGen.DBOperation.DBU_INSERT)
                chkIncludeWtCalculation.Checked = true;
        }
        #endregion

        #region "Control Events"

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A negative result from either path is rethrown with its message, so the catch below does
        /// all the reporting. For example, when Validate fails, InsertToDataBase returns -1 with an
        /// empty message. The thrown exception then has an empty Message, so no second box appears
        /// after Validate's own prompt, but the error is still logged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string srErr=string.Empty ;
            int liRetVal =-1;

            try
            {
                // Any operation other than insert or modify leaves liRetVal at -1, so clicking OK
                // does nothing and the form stays open.
                switch(dbOper)
                {
                    case NumberGenerator.NumberGen.DBOperation.DBU_INSERT:
                        liRetVal = InsertToDataBase(ref srErr);
                        if (liRetVal < 0)
                            throw new Exception(srErr);
                        MessageBox.Show(WMsg.MsgManager.GetMessage ("M_4361"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case NumberGenerator.NumberGen.DBOperation.DBU_MODIFY:
                        liRetVal = UpdateDataBase(ref srErr);
                        if (liRetVal <0)
                            throw new Exception(srErr);
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_4363"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }

                // Only a full success closes the form; after any failure the user can correct the
                // fields and click OK again.
                if (liRetVal == 1)
                this.Close();
            }
            catch (Exception oExp)
            {
                // Skips the message box for exceptions thrown with an empty message. Those come
                // from paths that have already shown their own prompt.
                if (oExp.Message.ToString() != "")
                    MessageBox.Show(oExp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                { oTools.ErrorLog(oExp.ToString(), oExp.Message, "btnOK_Click", this.Name.ToString(), "Masters"); }
                catch { }
            }
        }

        /// <summary>
        /// Runs after the constructor has set the fields, so sUOM_CODE and oDsUOM are available
        /// here.
        /// </summary>
        private void frmUOMMasterEntry_Load(object sender, EventArgs e)
        {
            int liErrNo = -1;
            string srErr = string.Empty;

            try
            {
                Shared.CWEIManager oCWEIManager = new Shared.CWEIManager(ref oTools);
                object oForm = this;
                string sWEIErr = string.Empty;

                // The result of Initialise is ignored. It receives the module file name, while
                // Localise passes the assembly's simple name.
                if ((oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,  this.Name, ref oForm, ref sWEIErr)) != 1)
                {
                }

                // A non-empty code means an existing record. If its row cannot be found,
                // FillValues returns -1 with an empty message, so the exception below is only
                // logged and Localise is skipped.
                if (sUOM_CODE.ToString() != "")
                {
                    liErrNo = FillValues(sUOM_CODE, ref srErr);

                    if (liErrNo != 1)
                        throw new Exception(srErr);

                }

                // Runs only when filling succeeded or was not needed, because any exception above
                // jumps straight to the catch.
                Localise();
            }
            catch (Exception oExp)
            {
                if (oExp.Message.ToString() != "")
                    MessageBox.Show(oExp.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                { oTools.ErrorLog(oExp.ToString(), oExp.Message, "frmUOMMasterEntry_Load", this.Name.ToString(), "Masters"); }
                catch { }
            }
        }
        #endregion
        
        #region "User Defined Methods"

            /// <summary>
            /// Returns 1 only when the DataSet has a table and that table holds a row matching the
            /// code; every other case returns -1.
            /// </summary>
            private int FillValues(string sUOM_Code, ref string srErr)
            {
                int iRetVal = -1;
                try
                {
                    if (oDsUOM != null)
                    {
                        if(oDsUOM.Tables.Count>0)
                        {
                            // Rows.Find searches the table's primary key and throws when the table
                            // has none; the catch below turns that throw into -1 and a message.
                            oDrUOM = oDsUOM.Tables[0].Rows.Find(sUOM_Code);

                            if (oDrUOM != null)
                            {
                                txtCode.Text = oDrUOM["UOM_CODE"].ToString();
                                txtName.Text = oDrUOM["UOM"].ToString();
                                // INCLUDE_WEIGHT_CALCULATION is stored as 0 or 1 by the insert
                                // path, and Convert.ToBoolean maps that to false or true. A DBNull
                                // value throws here instead.
                                chkIncludeWtCalculation.Checked = Convert.ToBoolean(oDrUOM["INCLUDE_WEIGHT_CALCULATION"]);
                                iRetVal = 1;
                            }
                        }
                    }
                }

                catch (Exception oExp)
                {
                    srErr = oExp.Message.ToString();
                    try
                    { oTools.ErrorLog(oExp.ToString(), oExp.Message, "FillValues", this.Name.ToString(), "Masters"); }
                    catch { }
                    return -1;
                }

                return iRetVal;
            }

            /// <summary>
            /// Inside this class, calls to Validate() bind to this method rather than the inherited
            /// ContainerControl.Validate. It returns 1 when both fields pass, otherwise -1 after
            /// showing a prompt and moving focus to the field.
            /// </summary>
            private int Validate()
            {
                int liRetVal = -1;

                try
                {
                    // The code is checked before the name, so when both are blank only the code
                    // prompt appears.
                    if ((oTools.CompileSQL(txtCode.Text.Trim()) == ""))
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage ("M_2522"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtCode.Focus();
                        goto end_block;
                    }

                    if ((oTools.CompileSQL (txtName.Text.Trim())==""))
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_2521"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtName.Focus();
                        goto end_block;
                    }

                    liRetVal = 1;
                }
                catch (Exception oExp)
                {
                    MessageBox.Show(oExp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    try
                    { oTools.ErrorLog(oExp.ToString(), oExp.Message, "Validate", this.Name.ToString(), "Masters"); }
                    catch { }
                }
                end_block:
                    return liRetVal;
            }

            /// <summary>
            /// Runs the steps in a fixed order: server date check, then field validation, then the
            /// gateway save, then the local row. A failure at any step returns -1 and skips the
            /// later steps, so the DataSet never gains a row the server rejected.
            /// </summary>
            private int InsertToDataBase(ref string srErrIns)
            {
                string[] srDateFormatKey = new string[1];
                string[] srDateFormatValue = new string[1];
                string srInsert = "";
                string srErrDate = "";
                string srServerDateTime = "";
                int iRetvalue = 0;
                int liRetVal = -1;

                //check the date
                try
                {
                    // A non-1 result from GetDate becomes the error text and stops the insert
                    // before any validation or request.
                    iRetvalue = oTools.GetDate(ref srServerDateTime, ref srErrDate);
                    if ((iRetvalue != 1))
                    {
                        throw new Exception(srErrDate);
                    }
                }
                catch (Exception oExp)
                {
                    srErrIns = oExp.Message;
                    try
                    { oTools.ErrorLog(oExp.ToString(), oExp.Message, "InsertToDataBase", this.Name.ToString(), "Masters"); }
                    catch { }
                    goto end_block;
                }

              // A validation failure leaves liRetVal at -1 and does not change srErrIns, so the
              // caller receives the empty message it passed in.
              if(Validate ()==-1)
              {
              }
              else
              {
                   try
                    {
                        SaveUOMMasterResponse tSaveUOMMaster = null;
                        UOMMasterInput tUOMMasterInput = null;

                        try
                        {
                            tSaveUOMMaster = new SaveUOMMasterResponse();
                            tUOMMasterInput = new UOMMasterInput();

                            tUOMMasterInput.uomMasters = new List<UOMMasters>();

                            // SaveUOM reads only element 0, so exactly one entry is added.
                            // OperationType carries the integer value of dbOper, and SaveUOM uses
                            // it as the request mode.
                            tUOMMasterInput.uomMasters.Add(new UOMMasters()
                            {
                                UOMCode = oTools.CompileSQL(txtCode.Text),
                                UOMDescription = oTools.CompileSQL(txtName.Text),
                                IncludeInWeightCalc = Convert.ToInt32(chkIncludeWtCalculation.Checked),
                                OperationType = (int)dbOper
                            });

                            // An exception thrown inside SaveUOM, such as a failed HTTP call, is
                            // caught just below and becomes the returned message.
                            tSaveUOMMaster = SaveUOM(tUOMMasterInput);

                            srErrIns = ValidateError(tSaveUOMMaster);
                            if (!String.IsNullOrWhiteSpace(srErrIns))
                            {
                                liRetVal = -1;
                                goto end_block;
                            }
                        }
                        catch (Exception oExpApi)
                        {
                            srErrIns = oExpApi.Message;
                            try
                            { oTools.ErrorLog(oExpApi.ToString(), oExpApi.Message, "InsertToDataBase", this.Name.ToString(), "Masters"); }
                            catch { }
                            goto end_block;
                        }
                    }
                    catch (Exception oExp)
                    {
                        srErrIns = oExp.Message.ToString();
                        try
                        { oTools.ErrorLog(oExp.ToString(), oExp.Message, "InsertToDataBase", this.Name.ToString(), "Masters"); }
                        catch { }
                        goto end_block;
                    }

                    // Reached only after the gateway reported no error, so the local row mirrors a
                    // save the server accepted.
                    try
                    {
                        // Insert the added values in the dataset
                        if (oDsUOM != null)
                        {
                            if (oDsUOM.Tables.Count > 0)
                            {
                                oDrUOM = oDsUOM.Tables[0].NewRow();
                                oDrUOM["UOM_CODE"] = txtCode.Text.Trim();
                                oDrUOM["UOM"] = txtName.Text.Trim();
                                oDrUOM["INCLUDE_WEIGHT_CALCULATION"] = Convert.ToInt32(chkIncludeWtCalculation.Checked);
                                oDsUOM.Tables[0].Rows.Add(oDrUOM);
                                // AcceptChanges marks the new row Unchanged, so the caller's
                                // DataSet does not treat it as a pending insert.
                                oDsUOM.Tables[0].AcceptChanges();
                            }
                        }
                    }
                    catch (Exception oExp)
                    {
                        srErrIns = oExp.Message.ToString();
                        try
                        { oTools.ErrorLog(oExp.ToString(), oExp.Message, "InsertToDataBase", this.Name.ToString(), "Masters"); }
                        catch { }
                        goto end_block;
                    }
                  
                    liRetVal = 1;
                }

            end_block:
            
                return liRetVal;
            }

            /// <summary>
            /// Returns an empty string on success. A null response gives "No data found.", and
            /// otherwise only the first mapped error is reported. If that error's Message is null,
            /// the exception's default message is returned instead.
            /// </summary>
            public string ValidateError(SaveUOMMasterResponse tObj)
            {
                string sErrorMessages = string.Empty;
                try
                {
                    // Validate Response Object
                    if (tObj == null)
                        throw new Exception("No data found.");

                    // For API Return Errors
                    if (tObj.ErrorMsg != null && tObj.ErrorMsg.Count > 0 && tObj.ErrorMsg[0] != null)
                    {
                        throw new Exception(tObj.ErrorMsg[0].Message);
                    }
                }
                catch (Exception ex)
                {
                    sErrorMessages = ex.Message;
                }

                return sErrorMessages;
            }

            /// <summary>
            /// Follows the same order and return convention as InsertToDataBase, but finishes by
            /// changing the existing row found by the original code.
            /// </summary>
            private int UpdateDataBase(ref string srErrUpdate)
            {
                string[] srDateFormatKey = new string[1];
                string[] strKey = new string[1];
                string[] srDateFormatValue = new string[1];
                string srInsert = "";
                string srErrDate = "";
                string srServerDateTime = "";
                int iRetvalue = 0;
                int liRetVal = -1;

                //check the date
                try
                {
                    iRetvalue = oTools.GetDate(ref srServerDateTime, ref srErrDate);
                    if ((iRetvalue != 1))
                    {
                        throw new Exception(srErrDate);
                    }
                }
                catch (Exception oExp)
                {
                    srErrUpdate = oExp.Message;
                    try
                    { oTools.ErrorLog(oExp.ToString(), oExp.Message, "UpdateDataBase", this.Name.ToString(), "Masters"); }
                    catch { }
                    goto end_block;
                }

                if (Validate() == -1)
                {
                }
                else
                {
                    try
                    {
                        SaveUOMMasterResponse tSaveUOMMaster = null;
                        UOMMasterInput tUOMMasterInput = null;

                        try
                        {
                            tSaveUOMMaster = new SaveUOMMasterResponse();
                            tUOMMasterInput = new UOMMasterInput();

                            tUOMMasterInput.uomMasters = new List<UOMMasters>();

                            tUOMMasterInput.uomMasters.Add(new UOMMasters()
                            {
                                UOMCode = oTools.CompileSQL(txtCode.Text),
                                UOMDescription = oTools.CompileSQL(txtName.Text),
                                IncludeInWeightCalc = Convert.ToInt32(chkIncludeWtCalculation.Checked),
                                OperationType = (int)dbOper
                            });

                            tSaveUOMMaster = SaveUOM(tUOMMasterInput);

                            srErrUpdate = ValidateError(tSaveUOMMaster);
                            if (!String.IsNullOrWhiteSpace(srErrUpdate))
                            {
                                liRetVal = -1;
                                goto end_block;
                            }
                        }
                        catch (Exception oExpApi)
                        {
                            srErrUpdate = oExpApi.Message;
                            try
                            { oTools.ErrorLog(oExpApi.ToString(), oExpApi.Message, "UpdateDataBase", this.Name.ToString(), "Masters"); }
                            catch { }
                            goto end_block;
                        }
                    }
                    catch (Exception oExp)
                    {
                        srErrUpdate = oExp.Message;
                        try
                        { oTools.ErrorLog(oExp.ToString(), oExp.Message, "UpdateDataBase", this.Name.ToString(), "Masters"); }
                        catch { }
                        goto end_block;
                    }

                    // Runs only after the gateway accepted the change. If the row is missing, the
                    // null row throws here and the method returns -1 although the server copy has
                    // already changed.
                    try
                    {
                        // Update the corresponding row in the dataset
                            oDrUOM = oDsUOM.Tables[0].Rows.Find(sUOM_CODE);
                            // The code box is read-only in modify mode, so this usually writes
                            // back the same key value.
                            oDrUOM["UOM_CODE"] = txtCode.Text.Trim();
                            oDrUOM["UOM"] = txtName.Text.Trim();
                            oDrUOM["INCLUDE_WEIGHT_CALCULATION"] = Convert.ToInt32(chkIncludeWtCalculation.Checked);
                            oDsUOM.AcceptChanges();
                    }
                    catch (Exception oExp)
                    {
                        srErrUpdate = oExp.Message;
                        try
                        { oTools.ErrorLog(oExp.ToString(), oExp.Message, "UpdateDataBase", this.Name.ToString(), "Masters"); }
                        catch { }
                        goto end_block;
                    }
                    
                    liRetVal = 1;
                }

            end_block:
            
                return liRetVal;
            }

            //Method for calling SaveUOM gateway API

            public SaveUOMMasterResponse SaveUOM(UOMMasterInput uomMasterInput)
            {
                // Builds one master-data request from the first entry of uomMasterInput and posts
                // it to the gateway. It returns a response object whose token and errors are
                // filled only when the gateway reply carries a token.
                DataSet oDs = new DataSet();
                string srErrMsg = string.Empty;
                string[] srBuilderMode = new string[1];
                int liRetValue = -1;
                int iUOMId = 0;

                int iMode = 0;
                SaveUOMMasterResponse tSaveUOM = null;
                UOMResponse tUOMResponse = new UOMResponse();
                tSaveUOM = new SaveUOMMasterResponse();
                

                //Code to pass UOM_ID if it is a modify operation

                try
                {
                    // Looks up the existing row's UOM_ID by the code currently in the text box;
                    // the request needs that id for an update.
                    srBuilderMode[0] = "*,SELECT UOM_ID,UOM_CODE FROM UOM_MSTR WHERE UOM_CODE = N\'" + oTools.CompileSQL(this.txtCode.Text) + "'";

                    liRetValue = oTools.GetData(oTools.Native, srBuilderMode, ref oDs, ref srErrMsg);

                    if (liRetValue < 0)
                    {
                        throw new Exception(srErrMsg);
                    }

                    // When no row matches, iUOMId stays 0. With update mode that leaves UOM_ID out
                    // of the request.
                    if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        iUOMId = Convert.ToInt32(oDs.Tables[0].Rows[0]["UOM_ID"].ToString());
                    }
                }
                catch (Exception ex)
                {
                    // A failed lookup is not passed back to the caller; it only leaves iUOMId at
                    // 0, and the request is still sent.
                    srErrMsg = ex.Message;
                    liRetValue = -1;
                }


                // Operation Type For API
                //dmlMode values 
                //0 Insert
                //1 Update 

                iMode = uomMasterInput.uomMasters[0].OperationType;

                // The MasterId and PROCESS_ID values set below are fixed in the code and do not
                // depend on the input.
                MasterDataRequest gRequest = new MasterDataRequest();

                // Input Master Data
                gRequest.InputMasterData = new List<List<Dictionary<string, object>>>();

                // Token
                gRequest.Token = oTools.sToken;

                // Master Id
                gRequest.MasterId = 56;

                // Database Operation ( Mode )

                gRequest.Operation = iMode;

                Dictionary<string, object> dic = new Dictionary<string, object>();
                List<Dictionary<string, object>> lstdic = new List<Dictionary<string, object>>();

                dic.Add("PROCESS_ID", 1);
                dic.Add("UOM_CODE", uomMasterInput.uomMasters[0].UOMCode);
                // UOM_ID is added only when the mode value is 1 and the lookup found a positive
                // id. For example, a modify of a code whose row holds UOM_ID 12 sends 12, while an
                // insert never sends an id.
                if (iUOMId > 0 && iMode == 1)
                {
                    dic.Add("UOM_ID", iUOMId);
                }
                dic.Add("UOM", uomMasterInput.uomMasters[0].UOMDescription);
                dic.Add("INCLUDE_WEIGHT_CALCULATION", uomMasterInput.uomMasters[0].IncludeInWeightCalc);
                
                

                lstdic.Add(dic);

                // The payload is nested as a list of lists of dictionaries, and here it holds one
                // list with one row.
                gRequest.InputMasterData.Add(lstdic);

                // API Client Object 
                cWebAPI client1 = new cWebAPI(ref oTools);

                // Both branches post to the same endpoint; any other mode value sends nothing and
                // leaves tUOMResponse as the empty object created above.
                try
                {
                    // Select HTTP operation based on Mode
                    // Call gateway API

                    if (iMode == 0)
                    {
                        tUOMResponse = client1.Post<MasterDataRequest, UOMResponse>("Master/ManageMaster", gRequest);
                    }
                    else if (iMode == 1)
                    {
                        tUOMResponse = client1.Post<MasterDataRequest, UOMResponse>("Master/ManageMaster", gRequest);
                }
            }
                finally
                {
                    // The finally block also runs when Post throws. The exception still propagates
                    // afterwards, so the callers' catch blocks set the error text.
                    if (tUOMResponse.Token != null)
                    {
                        // Map response data to project object
                        tSaveUOM.Token = tUOMResponse.Token;
                        // Errors are mapped only when a token came back; with no token, this
                        // method does not set ErrorMsg.
                        tSaveUOM.ErrorMsg = MapErrors(tUOMResponse);
                    }
                }
                // Result Object
                return tSaveUOM;
            }
            
            /// <summary>
            /// Flattens every error under every process detail into one list. Each entry pairs the
            /// detail's object id and description with one error code and message. A null response,
            /// or one with no details, gives an empty list, never null.
            /// </summary>
            public IList<ErrorMessage> MapErrors(ProcessRespose Reponse)
            {
                IList<ErrorMessage> ErrorMsg = new List<ErrorMessage>();

                if (Reponse != null && Reponse.ProcessDetails != null && Reponse.ProcessDetails.Count > 0)
                {
                    List<ProcessDetail> ProcessDetails = Reponse.ProcessDetails;

                    if (ProcessDetails != null)
                    {
                        // Example: details [D1 with errors A and B, D2 with null errors] give two
                        // entries, both tagged with D1's id. ValidateError would then report only
                        // A's message.
                        ProcessDetails.ForEach(x =>
                        {
                            if (x.ErrorDetails != null)
                            {
                                x.ErrorDetails.ForEach(y =>
                                {
                                    ErrorMsg.Add(new ErrorMessage
                                    {
                                        ObjectId = x.ObjectId,
                                        ObjectDescription = x.ObjectDesc,
                                        Code = y.ErrorCode,
                                        Message = y.ErrorMsg,
                                    });
                                });
                            }
                        });
                    }
                }

                return ErrorMsg;
            }
            #endregion
           
            /// <summary>
            /// Applies UI customisation to this form by assembly name; a non-1 result or any
            /// exception is ignored, so load still completes.
            /// </summary>
            private void Localise()
            {
                Shared.CGuiApi oLocale = new Shared.CGuiApi();
                Form oForm = null;
                string sGuiErr = string.Empty;
                string sAssemblyName = Assembly.GetExecutingAssembly().GetName().Name;

                try
                {

                    oForm = this;
                    // CustomiseUI takes the form by ref, so oForm is a separate Form variable that
                    // points at this dialog.
                    if ((oLocale.CustomiseUI(sAssemblyName, ref oForm, ref sGuiErr) != 1))
                        return;
                }

                catch
                {
                }
            }
        }
}
