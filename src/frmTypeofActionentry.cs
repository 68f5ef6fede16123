/*
 * Adds or edits one row of the MOM_ACTION_TYPE_MASTER table and keeps a DataSet supplied by the
 * caller in step with the database. The caller passes the tools object, the ID of the row to edit
 * (or an empty string), the shared DataSet, the operation and a flag. On load the form initialises
 * itself and, when an ID was given, fills both text boxes from the matching row. OK sends the Add
 * operation to InsertData and the Modify operation to UpdateData. Each runs one SQL statement
 * through the tools object and, on success, copies the change into the first table of the DataSet.
 * The form closes only when that routine returns 1.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Shared;
using NumberGenerator;
using System.Reflection;
using WMsg;

namespace Masters
{
    public partial class frmTypeofActionentry : Form
    {
        /// <summary>
        /// Tables[0] must have ACTION_TYPE_ID and DESCR columns. Its primary key is set here and
        /// rows are added or edited in it, so the caller's DataSet sees these changes.
        /// </summary>
        DataSet oDs = new DataSet();
        Tools oTools = null;
        /// <summary>
        /// Holds the ID of the row to load into the boxes. An empty or blank value skips the
        /// lookup.
        /// </summary>
        string sDiscipline = "";
        NumberGen.DBOperation dbOper;
        /// <summary>
        /// InsertData stores the new ID here before its SQL runs, so the value stays set even when
        /// the insert then fails.
        /// </summary>
        public int iPointID = 0;
        /// <summary>
        /// When true, the code box is disabled on load.
        /// </summary>
        bool bChk;

        /// <summary>
        /// Leaves oTools null and oDs empty. Only the other constructor supplies what Load and OK
        /// rely on.
        /// </summary>
        public frmTypeofActionentry()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The fields are assigned before InitializeComponent. The Load handler reads them later.
        /// </summary>
        public frmTypeofActionentry(ref Tools roTools, string srDisplineCode, ref DataSet roDs, NumberGen.DBOperation rdbOper, bool brChk)
        {
            sDiscipline = srDisplineCode;
            oDs = roDs;
            this.dbOper = rdbOper;
            this.oTools = roTools;
            this.bChk = brChk;
            InitializeComponent();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            string m_sErr = string.Empty;
            // Starts at -1, so for any operation other than Add or Modify nothing runs and the
            // form stays open.
            int iReturn = -1;

            try
            {
                switch (dbOper)
                {
                    case NumberGen.DBOperation.Add:
                        iReturn = this.InsertData(ref m_sErr);
                        // A negative result is turned into an exception that carries sErr, so the
                        // catch below reports and logs it in one place.
                        if (iReturn < 0)
                            throw new Exception(m_sErr);
                        break;

                    case NumberGen.DBOperation.Modify:
                        iReturn = this.UpdateData(ref m_sErr);
                        if (iReturn < 0)
                            throw new Exception(m_sErr);
                        break;

                    default:
                        break;
                }
                // Only exactly 1 closes the form. A result of 0 or any other value leaves it open
                // without a message.
                if (iReturn == 1)
                    this.Close();
            }
            catch (Exception Ex)
            {
                // An empty message is not shown. This happens, for example, when the description
                // check returned -1 after showing its own message and left sErr empty.
                if (Ex.Message.ToString() != "")
                {
                    MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnOK_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void frmTypeofActionentry_Load(object sender, EventArgs e)
        {
            CWEIManager m_oCWE = null;
            Object m_oFormRef = null;
            string m_sErr = string.Empty;
            try
            {
                m_oCWE = new CWEIManager(ref this.oTools);
                m_oFormRef = this;

                // The result and m_sErr are not checked here. Only exceptions reach the catch.
                m_oCWE.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref m_oFormRef, ref m_sErr);
                if (bChk == true)
                {
                    txtCode.Enabled = false;
                }
                if (sDiscipline.Trim() != string.Empty)
                {
                    DataRow m_drFR;
                    DataColumn[] m_oPmDC = new DataColumn[1];
                    m_oPmDC[0] = oDs.Tables[0].Columns["ACTION_TYPE_ID"];
                    oDs.Tables[0].PrimaryKey = m_oPmDC;

                    m_drFR = oDs.Tables[0].Rows.Find(sDiscipline);

                    txtCode.Text = m_drFR["ACTION_TYPE_ID"].ToString();
                    txtDes.Text = m_drFR["DESCR"].ToString();
                }
                this.Localise();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "frmTypeofActionentry_Load", this.Name, "Masters");
                }
                catch { }
            }

        }
        void Localise()
        {
            Shared.CGuiApi m_oGui = new Shared.CGuiApi();
            Form frmReference = null;
            string sErr = string.Empty;
            try
            {
                frmReference = this;
                // Any result other than 1 just returns. Exceptions are swallowed, so localisation
                // cannot stop the form from loading.
                if (m_oGui.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref frmReference, ref sErr) != 1)
                {
                    return;
                }
            }
            catch
            {
            }
        }
        int InsertData(ref string sErr)
        {
            int iReturn = -1, iSelect = 0;
            string[] sUpdSql = new string[1];
            string[] sColNames = new string[1];
            // The new ID is the current maximum plus one. A maximum of 7 gives 8, and an empty
            // table gives 1.
            iSelect = GetMaxValue();

            // GetMaxValue returns -1 when the read fails, so the insert is not attempted.
            if (iSelect <= 0)
                goto ErrLine;

            // An empty result after trimming and CompileSQL means no description was entered. A
            // message is shown and -1 is returned with sErr unchanged.
            if (oTools.CompileSQL(this.txtDes.Text.Trim()) == "")
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_916"), 1100343, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtDes.Focus();
                goto ErrLine;
            }
            iPointID = iSelect;
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                oTools.Msg("Adding a new Row");
                try
                {
                    // The ID is written as a numeric literal. The description is written as an N''
                    // Unicode literal after passing through CompileSQL.
                    sUpdSql[0] = "INSERT INTO MOM_ACTION_TYPE_MASTER (ACTION_TYPE_ID, DESCR)" +
                        "VALUES (" + iSelect + ",N'" + oTools.CompileSQL(this.txtDes.Text.Trim()) + "')";
                    iReturn = oTools.ExecuteSQL("NATIVE", sUpdSql, ref sColNames, ref sErr);
                    // ExecuteSQL reports success with 1. Any other value is returned unchanged to
                    // btnOK_Click, where a negative value shows sErr.
                    if (iReturn != 1)
                    {
                        this.txtCode.Select();
                        this.txtCode.Focus();
                        goto ErrLine;
                    }
                    else
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_103"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_706"), 1200037, true));

                    try
                    {
                        oTools.ErrorLog(Ex.ToString(), Ex.Message, "InsertData", this.Name, "Masters");
                    }
                    catch { }
                    goto ErrLine;
                }
                // The local row is added only after the database insert succeeded. AcceptChanges
                // then marks every row in the DataSet as unchanged, so no pending edits remain.
                DataRow m_dr;
                m_dr = oDs.Tables[0].NewRow();
                m_dr["ACTION_TYPE_ID"] = iSelect;
                m_dr["DESCR"] = this.txtDes.Text.Trim();


                oDs.Tables[0].Rows.Add(m_dr);

                oDs.AcceptChanges();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                iReturn = -1;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "InsertData", this.Name, "Masters");
                }
                catch { }
            }

        ErrLine:
            Cursor.Current = Cursors.Default;
            oTools.Msg();

            return iReturn;
        }
        int UpdateData(ref string sErr)
        {
            int iReturn = -1;
            string[] sUpdSql = new string[1];
            string[] sColNames = new string[1];
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The same blank-description check as in InsertData, using a different message.
                if (oTools.CompileSQL(this.txtDes.Text.Trim()) == "")
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_484"), 1100343, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtDes.Focus();
                    goto ErrLine;
                }
                try
                {
                    // The WHERE clause compares ACTION_TYPE_ID with the code box text, written as
                    // an N'' string literal.
                    sUpdSql[0] = " update  MOM_ACTION_TYPE_MASTER set DESCR=N'" + oTools.CompileSQL(this.txtDes.Text.Trim()) + "' where ACTION_TYPE_ID=N'" + oTools.CompileSQL(txtCode.Text.Trim()) + "' ";
                    iReturn = oTools.ExecuteSQL("NATIVE", sUpdSql, ref sColNames, ref sErr);

                    if (iReturn != 1)
                    {
                        goto ErrLine;
                    }
                    else
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_106"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The key is set again because the DataSet may not have been through
                        // Load's lookup. Rows.Find then uses the trimmed code text.
                        DataColumn[] m_oPmDC = new DataColumn[1];
                        m_oPmDC[0] = oDs.Tables[0].Columns["ACTION_TYPE_ID"];
                        oDs.Tables[0].PrimaryKey = m_oPmDC;
                        DataRow m_drPP;
                        m_drPP = oDs.Tables[0].Rows.Find(txtCode.Text.Trim());
                        m_drPP["DESCR"] = txtDes.Text.Trim();

                        oDs.AcceptChanges();

                    }
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    try
                    {
                        oTools.ErrorLog(Ex.ToString(), Ex.Message, "UpdateData", this.Name, "Masters");
                    }
                    catch { }
                    goto ErrLine;
                }
            }
            catch (Exception Ex)
            {
                // This outer catch only logs the error. iReturn keeps the value it already held.
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "UpdateData", this.Name, "Masters");
                }
                catch { }
            }
        ErrLine:
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            return iReturn;
        }
        public int GetMaxValue()
        {
            int iReturn = -1;
            string sErr = "";
            string[] sIsSql = new string[1];
            DataSet iDs = new DataSet();
            try
            {
                sIsSql[0] = "*, Select ISNULL(max(ACTION_TYPE_ID),0) from MOM_ACTION_TYPE_MASTER";
                iReturn = oTools.GetData(oTools.Native, sIsSql, ref iDs, ref sErr);
                if (iReturn != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    goto ErrLine;
                }
                // A DBNull result gives 1. Otherwise the value is parsed and incremented, so a
                // maximum of 12 gives 13.
                if (iDs.Tables[0].Rows[0][0] == DBNull.Value)
                {
                    iReturn = 1;
                }
                else
                {
                    iReturn = int.Parse(iDs.Tables[0].Rows[0][0].ToString());
                    iReturn++;
                }
            }
            catch (Exception Ex)
            {
                // After an exception, iReturn keeps the value it held when the exception was
                // thrown.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "GetMaxValue", this.Name, "Masters");
                }
                catch { }
            }
        ErrLine:
            return iReturn;
        }

    }
}
