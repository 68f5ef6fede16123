/*
 * A dialog that adds or edits one checklist header row in CHKL_HDR_MSTR and keeps the caller's
 * cached DataSet in step with the database. On load it fills the object-type combo from an enum,
 * and when given an existing id it copies that row's values into the controls. The chosen combo
 * index plus one is the stored OBJ_TYPE code: codes 1 and 2 take a genealogy picked through the
 * search button and store its key in GENO_KEY, while other codes store the subtype text instead.
 * OK validates the inputs, runs an INSERT or UPDATE through the shared tools object, then adds or
 * edits the matching cached row and accepts its changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
namespace Masters
{
    public partial class frmCheckListHdrEntry : Form 
    {
        /// <summary>
        /// Id of the record being edited; it stays -1 through the parameterless constructor, so
        /// Load skips FillValues and the form starts blank.
        /// </summary>
        private int iChk_id = -1;
        /// <summary>
        /// The first table of this DataSet is searched with Rows.Find by CHK_ID, so it must carry a
        /// primary key on that column or Find throws.
        /// </summary>
        private DataSet oDsChecks = new DataSet();
        /// <summary>
        /// The cached row last loaded, added or edited; it is reassigned by FillValues,
        /// InsertToDataBase and UpdateDataBase.
        /// </summary>
        private DataRow oDrChk = null;
        /// <summary>
        /// Display text built from the picked genealogy; it is copied into txtObjectType after a
        /// successful search.
        /// </summary>
        private string sGenoString = string.Empty;
        /// <summary>
        /// Genealogy rows filled by the search dialog and passed on to build the display string.
        /// </summary>
        private DataTable oDtGenealogy = null;
        /// <summary>
        /// GENO_KEY for object codes 1 and 2; -1 means nothing picked yet or a code without a
        /// genealogy.
        /// </summary>
        private int iSelectedGenealogyID = -1;
        /// <summary>
        /// Receives the error text from GetDate; the insert and update paths throw it as the
        /// exception message when GetDate fails.
        /// </summary>
        private string sErrDate = "";
        /// <summary>
        /// Date string from GetDate, written as LAST_EDITED_ON; it is refreshed before each insert
        /// or update.
        /// </summary>
        private string sDate = "";
        /// <summary>
        /// Holds the last INSERT or UPDATE text that was built.
        /// </summary>
        private string sTsql = string.Empty;
        /// <summary>
        /// Last object code chosen in the combo, that is SelectedIndex plus one, or -1 before any
        /// choice.
        /// </summary>
        private int iObjectSelected = -1;

        private Shared.Tools oTools;
        /// <summary>
        /// Selects the OK action: ADD inserts a new row, MODIFY updates iChk_id; btnOK_Click does
        /// nothing for other values.
        /// </summary>
        private NumberGenerator.NumberGen.DBOperation dbOper;

        public frmCheckListHdrEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The DataSet is kept by reference, so rows added or edited here show up in the caller's
        /// own DataSet object.
        /// </summary>
        public frmCheckListHdrEntry(ref Shared.Tools roTools, int iChkid, ref DataSet oDsrChecks, NumberGenerator.NumberGen.DBOperation eDBop)
        {
            InitializeComponent();

            this.dbOper = eDBop;
            this.iChk_id = iChkid;
            this.oDsChecks = oDsrChecks;
            this.oTools = roTools;
        }

        /// <summary>
        /// Copies the cached row for iChkid into the controls; it returns 1 on success and -1 when
        /// there is no DataSet, no table, no matching row, or an error, with srErr set only in the
        /// error case.
        /// </summary>
        private int FillValues(int iChkid, ref string srErr)
        {
            int functionReturnValue = -1;
            string sErr = string.Empty;
            try
            {
                if (this.oDsChecks != null)
                {
                    if (this.oDsChecks.Tables.Count > 0)
                    {
                        // Find looks up by primary key; a null result leaves the return value at
                        // -1 with srErr empty.
                        this.oDrChk = this.oDsChecks.Tables[0].Rows.Find(iChkid);
                        if (this.oDrChk != null)
                        {
                            this.txtItemDescr.Text = this.oDrChk["DESCR"].ToString();
                            try
                            {
                                // The handler is detached so that setting the index does not clear
                                // txtObjectType or toggle btnSearch; the subtype text is written
                                // just after.
                                this.cmbObject.SelectedIndexChanged -= new EventHandler(this.cmbObject_SelectedIndexChanged);
                                // Maps the stored code back to a combo position, for example
                                // OBJ_TYPE 2 selects index 1; a value outside the list throws here
                                // and is reported without stopping the load.
                                this.cmbObject.SelectedIndex = Convert.ToInt32(this.oDrChk["OBJ_TYPE"].ToString()) - 1;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                try
                                {
                                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", this.Name, "Masters");
                                }
                                catch
                                {
                                }
                            }
                            finally
                            {
                                // Reattached in finally so the handler is restored even when the
                                // index could not be set.
                                this.cmbObject.SelectedIndexChanged += new EventHandler(this.cmbObject_SelectedIndexChanged);
                            }
                            this.txtObjectType.Text = this.oDrChk["OBJSUBTYPE"].ToString();
                            // Codes 1 and 2 carry a genealogy key that must be kept so an
                            // unchanged save writes it back; other codes reset it to -1.
                            if (Convert.ToInt32(this.oDrChk["OBJ_TYPE"].ToString()) < 3)
                            {
                                this.iSelectedGenealogyID = Convert.ToInt32(this.oDrChk["GENO_KEY"].ToString());
                            }
                            else
                            {
                                this.iSelectedGenealogyID = -1;
                            }

                            functionReturnValue = 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                srErr = ex.Message.ToString();
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", this.Name, "Masters");
                }
                catch
                {
                }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Fills cmbObject with the names of MasterClass.ObjectTypes in enum value order, so each
        /// combo position plus one is the code stored as OBJ_TYPE; it returns 1 on success and -1
        /// after showing and logging an error.
        /// </summary>
        private int FillObjects(ref string srErr)
        {
            int functionReturnValue = -1;
            try
            {
                // Keeps the change handler out while the list is built; the finally block restores
                // it even if filling fails.
                this.cmbObject.SelectedIndexChanged -= new EventHandler(this.cmbObject_SelectedIndexChanged);
                string[] oNames;
                oNames = Enum.GetNames(typeof(MasterClass.ObjectTypes));
                foreach (string item in oNames)
                {
                    string sTxt = "";
                    // The names DCR and DCN are shown as CR and CN; cmbObject_SelectedIndexChanged
                    // checks these shown texts to disable the search button.
                    if (item == "DCR")
                        sTxt = "CR";
                    else if (item == "DCN")
                        sTxt = "CN";
                    else
                        sTxt = item;

                    this.cmbObject.Items.Add(sTxt);
                }
                functionReturnValue = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "FillObjects", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                this.cmbObject.SelectedIndexChanged += new EventHandler(this.cmbObject_SelectedIndexChanged);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Checks in order description, object type and subtype, showing the first missing one and
        /// returning -1; 1 means all three are present.
        /// </summary>
        private int Validate()
        {
            int functionReturnValue = -1;
            try
            {
                if (this.txtItemDescr.Text.ToString().Trim() == "")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2438"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtItemDescr.Focus();
                    // Returns before the later checks, so only one message is shown per attempt.
                    return functionReturnValue;
                }
                else if (this.cmbObject.SelectedIndex == -1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2780"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return functionReturnValue;
                }
                else if (this.txtObjectType.Text.ToString().Trim() == "")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2902"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Focus goes to the search button because for codes 1 and 2 the subtype text
                    // comes from the genealogy search.
                    this.btnSearch.Focus();
                    return functionReturnValue;
                }

                functionReturnValue = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "Validate", this.Name, "Masters");
                }
                catch
                {
                }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Reads the highest CHK_ID and sets NewID to one more; it returns 1 on success and -1 with
        /// rsErr on failure.
        /// </summary>
        private int MaxNo(ref int NewID, ref string rsErr)
        {
            int functionReturnValue = -1;
            DataSet ds = new DataSet();
            try
            {
                string[] strTable = new string[1];
                // ISNULL turns an empty table's NULL maximum into 0, which the code below maps to
                // 1.
                strTable[0] = "*,select ISNULL(max(chk_id),0) from CHKL_HDR_MSTR";

                functionReturnValue = this.oTools.GetData(this.oTools.Native, strTable, ref ds, ref rsErr);

                if (functionReturnValue < 0)
                {
                    throw new Exception(rsErr);
                }

                // No table, no row or a blank value all give NewID 1.
                if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0][0].ToString() == "")
                {
                    NewID = 1;
                    functionReturnValue = 1;
                    return functionReturnValue;
                }

                // For example, a maximum of 41 gives NewID 42, and a maximum of 0 falls to the
                // else branch and gives 1.
                if (Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    NewID = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                    NewID = NewID + 1;
                }
                else
                {
                    NewID = 1;
                }

                functionReturnValue = 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "MaxNo", this.Name, "Masters");
                }
                catch
                {
                }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Validates, takes the next id, runs the INSERT, then adds the same values to the cached
        /// table; it returns 1 on success and -1 on any failure.
        /// </summary>
        private int InsertToDataBase(ref string srErrIns)
        {
            string[] strTable = new string[1];
            string[] UpdateStrTable = new string[1];
            string srErr = "";
            int iRetVal = 0;
            int functionReturnValue = -1;
            int iNewId = -1;

            if (Validate() != 1)
            {
                // srErrIns is left as it was, so when it comes in empty btnOK_Click throws an
                // empty message and shows nothing further beyond Validate's own prompt.
                return functionReturnValue;
            }

            iRetVal = this.MaxNo(ref iNewId, ref srErr);
            if (iRetVal < 0)
            {
                // This throw is not inside a try here, so the exception travels to btnOK_Click,
                // which shows and logs it.
                throw new Exception(srErr);
            }

            try
            {
                iRetVal = this.oTools.GetDate(ref this.sDate, ref this.sErrDate);
                if (iRetVal < 0)
                {
                    throw new Exception(sErrDate);
                }
            }
            catch (Exception ex)
            {
                srErrIns = ex.Message;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "InsertToDataBase", this.Name, "Masters");
                }
                catch
                {
                }
                return functionReturnValue;
            }
            try
            {

                // Text fields pass through CompileSQL and use N'' literals; the id, object code
                // and server id are inserted as numbers.
                this.sTsql = "INSERT INTO CHKL_HDR_MSTR (" + 
                                                         "CHK_ID, " +
                                                         "OBJ_TYPE" +
                                                         ", DESCR" +
                                                         ", LAST_EDITED_BY" +
                                                         ", LAST_EDITED_ON" +
                                                         ", SRV_ID" +
                                                         ",OBJ_SUBTYPE" +
                                                         ",GENO_KEY" +
                                                         ")" +
                            "VALUES (" + iNewId.ToString() +
                                     "," + (Convert.ToInt32(this.cmbObject.SelectedIndex) + 1).ToString() +
                                     ", N'" + this.oTools.CompileSQL(this.txtItemDescr.Text.ToString().Trim()) + "', N'" +
                                     this.oTools.CompileSQL(this.oTools.LoginName) + "', N'" +
                                     sDate + "'," + this.oTools.ServerID.ToString();
                
                // For example, SelectedIndex 0 gives code 1 and appends ",NULL,<genealogy id>)",
                // so OBJ_SUBTYPE is NULL and GENO_KEY is set; codes 3 and above store the subtype
                // text and a NULL GENO_KEY.
                if (Convert.ToInt32(this.cmbObject.SelectedIndex) + 1 == 1 || Convert.ToInt32(this.cmbObject.SelectedIndex) + 1 == 2)
                {
                    this.sTsql = this.sTsql + ",NULL," + this.iSelectedGenealogyID.ToString() + ")";
                }
                else
                {
                    this.sTsql = this.sTsql + ", N'" +
                        this.oTools.CompileSQL(this.txtObjectType.Text.ToString().Trim()) +
                        "', NULL " +
                         ")";
                }
                strTable[0] = this.sTsql;

                iRetVal = this.oTools.ExecuteSQL(this.oTools.Native, strTable, ref UpdateStrTable, ref srErr);
                // Only -1 from ExecuteSQL counts as failure; the cached table is not touched in
                // that case.
                if (iRetVal == -1)
                {
                    srErrIns = srErr;
                    return functionReturnValue;
                }
            }
            catch (Exception ex)
            {
                srErrIns = ex.Message;
                functionReturnValue = -1;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "InsertToDataBase", this.Name, "Masters");
                }
                catch
                {
                }
                return functionReturnValue;
            }
            
            try
            {
                if (this.oDsChecks != null)
                {
                    if (this.oDsChecks.Tables.Count > 0)
                    {
                        // Runs only after the database insert succeeded, so the cache gains the
                        // row with the same new id.
                        this.oDrChk = this.oDsChecks.Tables[0].NewRow();
                        this.oDrChk["CHK_ID"] = iNewId;
                        this.oDrChk["DESCR"] = this.txtItemDescr.Text.Trim();
                        this.oDrChk["OBJ_TYPE"] = (Convert.ToInt32(this.cmbObject.SelectedIndex) + 1);
                        this.oDrChk["OBJSUBTYPE"] = this.txtObjectType.Text.Trim();
                        if (Convert.ToInt32(this.cmbObject.SelectedIndex) + 1 == 1 || Convert.ToInt32(this.cmbObject.SelectedIndex) + 1 == 2)
                            this.oDrChk["GENO_KEY"] = this.iSelectedGenealogyID;
                        else
                            this.oDrChk["OBJ_SUBTYPE"] = this.txtObjectType.Text.Trim();

                        // AcceptChanges marks the new row unchanged, so the cache treats it as
                        // already saved.
                        this.oDsChecks.Tables[0].Rows.Add(this.oDrChk);
                        this.oDsChecks.Tables[0].AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                srErrIns = ex.Message.ToString();
                functionReturnValue = -1;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "InsertToDataBase", this.Name, "Masters");
                }
                catch
                {
                }
                return functionReturnValue;
            }

            functionReturnValue = 1;
            return functionReturnValue;
        }

        /// <summary>
        /// Validates, runs an UPDATE for iChk_id, then edits the cached row; it returns 1 on
        /// success, -1 when validation, the date or the SQL fails, and 0 when only the cache edit
        /// fails.
        /// </summary>
        private int UpdateDataBase(ref string srErrUpdate)
        {
            string[] strTable = new string[1];
            string[] UpdateStrTable = new string[1];
            string[] UpdateStrTable1 = new string[1];

            string sSQL = "";
            int iRetVal = 0;
            int functionReturnVal = -1;
            // As in the insert path, srErrUpdate stays untouched when validation fails.
            if (Validate() != 1)
            {
                return functionReturnVal;
            }
            try
            {
                iRetVal = this.oTools.GetDate(ref this.sDate, ref this.sErrDate);
                if (iRetVal < 0)
                {
                    throw new Exception(sErrDate);
                }
            }
            catch (Exception ex)
            {
                srErrUpdate = ex.Message;
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "UpdateDataBase", this.Name, "Masters");
                }
                catch
                {
                }
                return functionReturnVal;
            }
            try
            {
                this.sTsql = "UPDATE CHKL_HDR_MSTR SET " +
                          " OBJ_TYPE = " + (Convert.ToInt32( this.cmbObject.SelectedIndex) + 1).ToString() +
                          ", DESCR = N'" + this.oTools.CompileSQL(this.txtItemDescr.Text.ToString()) +
                          "', LAST_EDITED_BY = N'" + this.oTools.CompileSQL(this.oTools.LoginName) +
                          "', LAST_EDITED_ON = N'" + sDate +
                          "', SRV_ID =" + this.oTools.ServerID.ToString();
                // Codes 1 and 2 clear OBJ_SUBTYPE and set GENO_KEY; other codes set OBJ_SUBTYPE
                // and clear GENO_KEY, so one of the two columns is NULL after each save.
                if (Convert.ToInt32(this.cmbObject.SelectedIndex) + 1 == 1 || Convert.ToInt32(this.cmbObject.SelectedIndex) + 1 == 2)
                    this.sTsql = this.sTsql + ",OBJ_SUBTYPE = NULL" +
                         ",GENO_KEY = " + this.iSelectedGenealogyID.ToString();
                else
                    this.sTsql = this.sTsql + ",OBJ_SUBTYPE = N'" + this.oTools.CompileSQL(this.txtObjectType.Text.ToString().Trim()) + "'" +
                         ",GENO_KEY = NULL ";

                // The WHERE clause uses iChk_id from the constructor, so the row to update is
                // fixed when the form opens.
                this.sTsql = this.sTsql + " WHERE (CHK_ID = " + this.iChk_id.ToString() + ")";


                strTable[0] = this.sTsql;

                iRetVal = this.oTools.ExecuteSQL(this.oTools.Native, strTable, ref UpdateStrTable, ref sSQL);

                if (iRetVal == -1)
                {
                    srErrUpdate = sSQL;
                    return functionReturnVal;
                }
            }
            catch (Exception)
            {
                // srErrUpdate is not set here, so the caller gets -1 with whatever text it already
                // held.
                functionReturnVal = -1;
                return functionReturnVal;
            }
            try
            {
                // A null result from Find makes the next line throw, which the catch turns into a
                // return of 0.
                this.oDrChk = this.oDsChecks.Tables[0].Rows.Find(iChk_id);
                this.oDrChk["CHK_ID"] = this.iChk_id;
                this.oDrChk["DESCR"] = this.txtItemDescr.Text.Trim();
                this.oDrChk["OBJ_TYPE"] = (Convert.ToInt32(this.cmbObject.SelectedIndex) + 1);
                this.oDrChk["OBJSUBTYPE"] = this.txtObjectType.Text.Trim();
                if (Convert.ToInt32(this.cmbObject.SelectedIndex) + 1 == 1 || Convert.ToInt32(this.cmbObject.SelectedIndex) + 1 == 2)
                    this.oDrChk["GENO_KEY"] = this.iSelectedGenealogyID;
                else
                    this.oDrChk["OBJ_SUBTYPE"] = this.txtObjectType.Text.Trim();
                
                // AcceptChanges on the whole DataSet marks every pending change in all its tables
                // as accepted, not just this row.
                this.oDsChecks.AcceptChanges();
            }
            catch (Exception)
            {
                srErrUpdate = sSQL;
                // Returns 0 because the database is already updated; btnOK_Click only throws on
                // values below zero, so the success message still shows but the form stays open.
                functionReturnVal = 0;
                return functionReturnVal;
            }
            functionReturnVal = 1;
            return functionReturnVal;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Order matters: the combo must be filled before FillValues selects an index in it, and
        /// localisation runs after the values are in place.
        /// </summary>
        private void frmCheckListHdrEntry_Load(object sender, EventArgs e)
        {
            int iRetVal = -1;
            string sErr = string.Empty;

            try
            {
                iRetVal = this.FillObjects(ref sErr);
                // A failing FillObjects or FillValues throws its error text; FillValues with no
                // matching row gives an empty message, which the catch logs without showing.
                if (iRetVal != 1)
                    throw new Exception(sErr);

                if (this.iChk_id > 0)
                {
                    iRetVal = this.FillValues(this.iChk_id, ref sErr);
                    if (iRetVal != 1)
                        throw new Exception(sErr);

                    // When editing, the object type and genealogy cannot be changed, so the UPDATE
                    // keeps the loaded code and GENO_KEY.
                    if (this.dbOper == NumberGenerator.NumberGen.DBOperation.MODIFY)
                    {
                        this.btnSearch.Enabled = false;
                        this.cmbObject.Enabled = false;
                    }
                }
                Localise();
                Shared.CWEIManager oCWEI = null;
                object o = null;
                oCWEI = new Shared.CWEIManager(ref this.oTools);
                o = this;
                string sErrMsg = string.Empty;
                // The result of Initialise is not acted on; a failure leaves the form as it is.
                if (oCWEI.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref o, ref sErrMsg) != 1)
                { }
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message.ToString(), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "frmCheckListHdrEntry_Load", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Saves through InsertToDataBase or UpdateDataBase by dbOper and closes the form only when
        /// the save returned exactly 1.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            int iRetVal = -1;
            int iRes = -1;
            string[] strTable = new string[1];
            DataSet ds = null;
            try
            {
                switch (this.dbOper)
                {
                    case NumberGenerator.NumberGen.DBOperation.ADD:
                        iRetVal = this.InsertToDataBase(ref sErr);
                        if (iRetVal < 0)
                            throw new Exception(sErr);

                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_119"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case NumberGenerator.NumberGen.DBOperation.MODIFY:
                        // Any other existing row with the same trimmed description blocks the save.
                        strTable[0] = "*,SELECT COUNT(*)  AS COUNT FROM  CHKL_HDR_MSTR  WHERE  DESCR =  N'" + this.oTools.CompileSQL(this.txtItemDescr.Text.Trim()) + "' AND CHK_ID <> " + this.iChk_id.ToString();
                        // Any failure to read the count throws an empty exception, which the catch
                        // logs but does not show.
                        iRes = this.oTools.GetData(this.oTools.Native, strTable, ref ds, ref sErr);
                        if (iRes == -1)
                            throw new Exception();
                        if (ds == null)
                            throw new Exception();
                        if (ds.Tables.Count == 0)
                            throw new Exception();
                        // For example, a count of 1 means another row already has this
                        // description, so the update is refused before any write.
                        if (Convert.ToInt32(ds.Tables[0].Rows[0]["COUNT"].ToString()) > 0)
                        {
                            throw new Exception("Description already exists");
                        }

                        iRetVal = this.UpdateDataBase(ref sErr);
                        if (iRetVal < 0)
                            throw new Exception(sErr);

                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
                // For ADD and MODIFY, a result of 1 closes the form; a 0 from UpdateDataBase
                // leaves it open after the success message.
                if (iRetVal == 1)
                    this.Close();
            }
            catch (Exception ex)
            {
                // Empty messages come from paths where a prompt was already shown or where no text
                // was set, so only non-empty messages are displayed.
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears any previous subtype whenever the object type changes, so the old genealogy text
        /// never stays with a new code.
        /// </summary>
        private void cmbObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtObjectType.Clear();
            if (this.cmbObject.Items.Count > 0)
            {
                try
                {
                    // Compares the shown texts made by FillObjects; for CR and CN no genealogy is
                    // searched, so the button is disabled.
                    if (cmbObject.Text == "CR" || cmbObject.Text == "CN")
                    {
                        btnSearch.Enabled = false;
                    }
                    else
                    {
                        btnSearch.Enabled = true;
                    }
                   
                    if (this.cmbObject.SelectedIndex == -1)
                    {
                       return;
                    }
                    this.iObjectSelected = Convert.ToInt32(this.cmbObject.SelectedIndex) + 1;
                    // For example, index 2 gives code 3 and fills "CR", and index 3 gives code 4
                    // and fills "CN"; this text passes Validate's subtype check without a search.
                    if (this.iObjectSelected == 3)
                    {
                        this.txtObjectType.Text = "CR";
                    }
                    else if (this.iObjectSelected == 4)
                    {
                        this.txtObjectType.Text = "CN";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this.oTools.GetMessage(WMsg.MsgManager.GetMessage("M_992"), 400005, true) + ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    try
                    {
                        this.oTools.ErrorLog(ex.ToString(), ex.Message, "cmbObject_SelectedIndexChanged", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Opens the genealogy search for code 1 as a document or code 2 as a drawing and shows the
        /// picked path in txtObjectType; other codes do nothing.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            // The id, text and string are reset first, so a cancelled or failed search leaves an
            // empty subtype that Validate rejects.
            this.iSelectedGenealogyID = -1;
            LevelManager.LevelTools oLevel = new LevelManager.LevelTools(ref oTools);
            Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
            this.txtObjectType.Clear();
            this.sGenoString = string.Empty;

            try
            {
                switch (Convert.ToInt32(this.cmbObject.SelectedIndex) + 1)
                {
                    case 1:
                        if (oSearch.Get_Genealogy(Shared.Enumerators.Objects.Document, ref this.iSelectedGenealogyID, ref this.oDtGenealogy, ref sErr, false) == 1)
                        {
                            // The display text is set only when both the pick and the string build
                            // return 1; otherwise the box stays empty.
                            if (oLevel.Get_Genealogy_String(ref this.oDtGenealogy, ref this.sGenoString, ref sErr) == 1)
                            {
                                this.txtObjectType.Text = sGenoString.ToString();
                            }
                        }
                        break;
                    case 2:
                        if (oSearch.Get_Genealogy(Shared.Enumerators.Objects.Drawing, ref this.iSelectedGenealogyID, ref this.oDtGenealogy, ref sErr, false) == 1)
                        {
                            if (oLevel.Get_Genealogy_String(ref this.oDtGenealogy, ref this.sGenoString, ref sErr) == 1)
                            {
                                this.txtObjectType.Text = sGenoString.ToString();

                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnSearch_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Applies UI customisation for this assembly to the form; a non-1 result or any exception
        /// is ignored and the form keeps its designer texts.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oGUILoc = new Shared.CGuiApi();
            Form oForm = null;
            string sErrMsg = string.Empty;

            try
            {
                oForm = this;
                if (oGUILoc.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErrMsg) != 1)
                    return;
            }
            catch
            {
            }
        }
    }
}
