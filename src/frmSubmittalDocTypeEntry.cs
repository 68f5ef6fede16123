/*
 * Adds or renames one submittal document type, writing straight to SUBMITTAL_DOC_TYPE and
 * mirroring the change in the DataSet the caller passes in. The caller fixes the mode through
 * dbOper and, for a rename, supplies the id whose DOC_TYPE Load puts into the text box after
 * making DOC_TYPE_ID the table's primary key. OK dispatches either to InsertData, which draws a
 * new id from SYS_COUNTERS, inserts the row and appends it to the dataset, or to UpdateData, which
 * updates the row by id and changes the matching dataset row. Both return 1 or -1, and btnOK_Click
 * records the outcome in bSuccess and leaves the form open after a -1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WBizLogics;


using Shared;
using NumberGenerator;
namespace Masters
{
    public class frmSubmittalDocTypeEntry : Form
    {
        /// <summary>
        /// For Submittal Doc Type Mast
        /// It accomplish the following tasks as appropriate
        /// 1. Insert Submittal Doc Type  
        /// 2. Update Submittal Doc Type 
        /// </summary>
        Tools oTools;
        /// <summary>
        /// The caller reads this after the form closes; it is true only when the insert or update
        /// returned 1.
        /// </summary>
        public bool bSuccess;
        /// <summary>
        /// Chooses the branch in btnOK_Click; any value other than Create or Modify saves nothing.
        /// </summary>
        NumberGenerator.NumberGen.DBOperation dbOper;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtSubDocType;
        private System.Windows.Forms.Label lblSubDocType;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Id of the type being edited; Load looks it up only when it is above zero, and UpdateData
        /// reads its Value.
        /// </summary>
        int? iSubDocTypeId = null;
        /// <summary>
        /// The four-argument constructor replaces this with the caller's dataset, whose first table
        /// must have DOC_TYPE_ID and DOC_TYPE columns.
        /// </summary>
        public System.Data.DataSet oDs = new System.Data.DataSet();
        /// <summary>
        /// Holds the id that InsertData drew for the newest row, so the caller can read it back.
        /// </summary>
        public int iPointID = 0;
        private System.ComponentModel.IContainer components = null;
        public frmSubmittalDocTypeEntry()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Controls are created before the fields are set; the Load handler reads oTools, oDs and
        /// the id afterwards.
        /// </summary>
        public frmSubmittalDocTypeEntry(ref Tools roTools, int riSubDocTypeId, ref System.Data.DataSet roDsPurpose, NumberGen.DBOperation rdbOper)
        {
            InitializeComponent();
            oTools = roTools;
            iSubDocTypeId = riSubDocTypeId;
            oDs = roDsPurpose;
            dbOper = rdbOper;
        }
        private void frmSubmittalDocTypeEntry_Load(object sender, EventArgs e)
        {
            try
            {
                #region Initialise WEI
                // With a null id the lifted comparison is false, so only a positive id loads a row
                // and customises the UI; a new entry skips both.
                if ((iSubDocTypeId > 0) && (iSubDocTypeId != null))
                {
                    DataRow objRow;
                    System.Data.DataColumn[] oPKeyColumns = new DataColumn[1];
                    oPKeyColumns[0] = oDs.Tables[0].Columns["DOC_TYPE_ID"];
                    // Making DOC_TYPE_ID the primary key is what lets Rows.Find look the row up by
                    // id; an id with no row gives null, and the next line throws into the catch.
                    oDs.Tables[0].PrimaryKey = oPKeyColumns;
                    objRow = oDs.Tables[0].Rows.Find(iSubDocTypeId);
                    txtSubDocType.Text = objRow["DOC_TYPE"].ToString();
                    Localise();
                }
                Shared.CWEIManager oWEI = default(Shared.CWEIManager);
                object oObject = null;

                oWEI = new Shared.CWEIManager(ref this.oTools);
                oObject = this;

                System.String sErrMsg = string.Empty;
                // Initialise's result is not checked for failure; only exceptions reach the catch.
                if (!(oWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oObject, ref sErrMsg) == 1))
                {
                }
                #endregion
            }
            catch (Exception expObj)
            {
                MessageBox.Show(expObj.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(expObj.ToString(), expObj.Message, "frmSubmittalDocTypeEntry_Load", this.Name, "Masters");
                }
                catch { }
            }
        }
        private void Localise()
        {

            CGuiApi oUI = new CGuiApi();
            Form oTheForm = null;
            string sErrMsg = string.Empty;

            try
            {
                oTheForm = this;
                if (!(oUI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oTheForm, ref sErrMsg) == 1))
                {
                    return;
                }
            }
            catch
            {
            }

        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            int iStat = -1;
            bSuccess = false;
            string sErrorMsg = string.Empty;
            try
            {
                // A negative status from either call becomes an exception, so the Close below is
                // skipped and the form stays open; both calls have already shown their own
                // message.
                switch (dbOper)
                {
                    case NumberGenerator.NumberGen.DBOperation.Create:
                        iStat = InsertData(ref sErrorMsg);
                        if (iStat < 0) throw new Exception(sErrorMsg);
                        break;
                    case NumberGenerator.NumberGen.DBOperation.Modify:
                        iStat = UpdateData(ref sErrorMsg);
                        if (iStat < 0) throw new Exception(sErrorMsg);
                        break;
                }
                // When dbOper matches neither case, iStat stays -1, so bSuccess is false and the
                // form still closes.
                bSuccess = (iStat == 1);
                if (iStat == 1) txtSubDocType.Text = "";
                Close();
            }
            catch (Exception expObj)
            {
                try
                {
                    // Only logged here, with no message box, since InsertData and UpdateData
                    // report to the user themselves.
                    oTools.ErrorLog(expObj.ToString(), expObj.Message, "btnOK_Click", this.Name, "Masters");
                }
                catch { }
            }
        }
        /// <summary>
        /// Inserts a new submittal doctype as per the information provided by the user.
        /// </summary>
        private int InsertData(ref string sErr)
        {

            int iReturn = -1;
            int iRowsAffected = 0;

            string[] sNewSSql = new string[1];
            string[] sExSQL = new string[1];

            try
            {
                //To check for the mandatoryfield
                if (oTools.CompileSQL(txtSubDocType.Text.Trim()) == "")
                {
                    // The text goes through CompileSQL before the emptiness test; focus returns to
                    // the box before the exception so the user can retype.
                    txtSubDocType.Select(); txtSubDocType.Focus();
                    throw new Exception((oTools.GetMessage("Please enter the Submittal Document Type.", 110004, false)));
                }
                // A return of -1 means failure. The new id arrives in the ref parameter
                // iRowsAffected, not in the return value.
                iReturn = oTools.GetNextID("NEXT_SUB_DOC_TYPE_ID", "SYS_COUNTERS", ref iRowsAffected, ref sErr);

                if (iReturn == -1)
                {
                    throw new Exception(sErr);
                }
                iPointID = iRowsAffected;
                // The id is written as a quoted N'' literal, and the name goes through CompileSQL
                // before it is placed in the statement.
                sNewSSql[0] = "INSERT INTO SUBMITTAL_DOC_TYPE  " +
                                    "(DOC_TYPE_ID  " +
                                    ",DOC_TYPE" +
                              ")" +
                          "VALUES ( " +
                              "N'" + iRowsAffected.ToString() + "', " +
                               "N'" + oTools.CompileSQL(txtSubDocType.Text.Trim()) + "')";
                if (oTools.ExecuteSQL(oTools.Native, sNewSSql, ref sExSQL, ref sErr) < 0)
                {
                    txtSubDocType.Select(); txtSubDocType.Focus();
                    throw new Exception(sErr);
                }
                // The form is closed before the success message and before the dataset row is
                // added; btnOK_Click calls Close again afterwards.
                this.Close();
                MessageBox.Show("Submittal Document Type is added successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // The new row gets the same trimmed text and id that were inserted, and
                // AcceptChanges leaves its RowState as Unchanged.
                System.Data.DataRow objRow = oDs.Tables[0].NewRow();
                objRow["DOC_TYPE"] = txtSubDocType.Text.Trim();
                objRow["DOC_TYPE_ID"] = iRowsAffected;
                oDs.Tables[0].Rows.Add(objRow);
                oDs.AcceptChanges();
                return 1;
            }
            catch (Exception expObj)
            {
                try
                {
                    oTools.ErrorLog(expObj.ToString(), expObj.Message, "InsertData", this.Name, "Masters");
                }
                catch { }
                // The message is shown after logging; the caller learns of the failure only
                // through the -1 return.
                if (!expObj.ToString().Equals(string.Empty))
                {
                    MessageBox.Show(expObj.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return -1;
            }
            finally
            {
                sNewSSql = null;
            }
        }
        /// <summary>
        /// Updates the submittaldoc type info into the database as per the changes made by the user.
        /// </summary>
        private int UpdateData(ref string sErr)
        {
         
            string[] sSql = new string[1];
            string[] sRes = new string[1];

        
            // Shows the wait cursor while the update runs.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            try
            {
                //To checking the Mandatoryfields
                if (oTools.CompileSQL(txtSubDocType.Text.Trim()) == "")
                {
                    // An empty name stops the update before any SQL runs.
                    throw new Exception(oTools.GetMessage("Cannot edit without submittal document type ", 1100343, false));
                }
                // iSubDocTypeId.Value throws when the id is null, and the catch reports that like
                // any other failure.
                sSql[0] = " UPDATE  SUBMITTAL_DOC_TYPE " +
                        "SET DOC_TYPE= N'" + oTools.CompileSQL(txtSubDocType.Text.Trim()) + "' " +
                        "WHERE DOC_TYPE_ID   = N'" + iSubDocTypeId.Value.ToString() + "' ";

                if (oTools.ExecuteSQL(oTools.Native, sSql, ref sRes, ref sErr) < 0) throw new Exception(sErr);

                MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               

                // DOC_TYPE_ID is set as the primary key so Rows.Find can locate the edited row,
                // whose DOC_TYPE then takes the same trimmed text that was saved.
                DataColumn[] oPKeyColumns = new DataColumn[1];
                oPKeyColumns[0] = oDs.Tables[0].Columns["DOC_TYPE_ID"];
                oDs.Tables[0].PrimaryKey = oPKeyColumns;
                System.Data.DataRow objrow = oDs.Tables[0].Rows.Find(iSubDocTypeId);
                objrow["DOC_TYPE"] = txtSubDocType.Text.Trim();
                oDs.AcceptChanges();
                return 1;
            }
            catch (Exception expObj)
            {
                MessageBox.Show(expObj.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(expObj.ToString(), expObj.Message, "UpdateData", this.Name, "Masters");
                }
                catch { }
                // Focus returns to the text box so the user can correct the name; -1 makes
                // btnOK_Click keep the form open.
                txtSubDocType.Focus();
                return -1;
            }
            finally
            {
                sSql = null;
              
            
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is set directly here: txtSubDocType accepts at most 64 characters, and OK and
        /// Cancel sit in the last two of the panel's five columns, with Cancel carrying
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSubmittalDocTypeEntry));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSubDocType = new System.Windows.Forms.TextBox();
            this.lblSubDocType = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSubDocType);
            this.groupBox1.Controls.Add(this.lblSubDocType);
            this.groupBox1.Location = new System.Drawing.Point(1, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(421, 98);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // txtSubDocType
            // 
            this.txtSubDocType.Location = new System.Drawing.Point(153, 41);
            this.txtSubDocType.MaxLength = 64;
            this.txtSubDocType.Name = "txtSubDocType";
            this.txtSubDocType.Size = new System.Drawing.Size(259, 20);
            this.txtSubDocType.TabIndex = 1;
            // 
            // lblSubDocType
            // 
            this.lblSubDocType.AutoSize = true;
            this.lblSubDocType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSubDocType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSubDocType.Location = new System.Drawing.Point(8, 44);
            this.lblSubDocType.Name = "lblSubDocType";
            this.lblSubDocType.Size = new System.Drawing.Size(139, 13);
            this.lblSubDocType.TabIndex = 0;
            this.lblSubDocType.Text = "Submittal Document Type:*";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(330, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.28571F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.71429F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnOK, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 107);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(419, 30);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(239, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 24);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSubmittalDocTypeEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 137);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSubmittalDocTypeEntry";
            this.ShowInTaskbar = false;
            this.Text = "Submittal Document Type";
            this.Load += new System.EventHandler(this.frmSubmittalDocTypeEntry_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
