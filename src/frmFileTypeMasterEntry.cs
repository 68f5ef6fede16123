/*
 * A Windows Forms dialog edits one file-type record held in the first row of the first table of a
 * DataSet that the caller passes in. On load it copies that row into a text box and a check box,
 * then runs UI customisation and a form initialisation step, and it ignores failures in both. OK
 * writes the controls back into the row and then builds one SQL statement and runs it through the
 * shared tools object: an insert when the ID read at load was 0, an update otherwise. A flag set
 * only after a successful save decides whether closing empties the DataSet, so after the dialog
 * closes the caller's DataSet keeps its row only if a save succeeded.
 */
namespace Masters
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class frmFileTypeMasterEntry : Form
    {
        /// <summary>
        /// Supplies the application name, error logging, the ID counter and SQL execution; only the
        /// second constructor sets it, so the parameterless constructor leaves it null.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Set from the row's FILE_TYPE_ID at load; it stays 0 when the DataSet has no row, and 0
        /// selects the insert path in btnOK_Click.
        /// </summary>
        private int iFileTypeID;
        private GroupBox groupBox1;
        private CheckBox chkIsWinSetting;
        private TextBox txtFileType;
        private Label label1;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// The second constructor replaces this with the caller's DataSet object, so row edits and
        /// Clear calls act on what the caller holds.
        /// </summary>
        private DataSet oDsFileType = new DataSet();
        private System.ComponentModel.IContainer components = null;
        public frmFileTypeMasterEntry()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Set true only after a create or update returns 1; FormClosing reads it.
        /// </summary>
        private bool bSaved;

        /// <summary>
        /// The DataSet's values are not read here but at Load, by FillValues.
        /// </summary>
        public frmFileTypeMasterEntry(ref Shared.Tools roTools, ref DataSet oDsFileTypeNew)
        {
            this.oDsFileType = oDsFileTypeNew;
            this.oTools = roTools;
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string rsErr = string.Empty;
            try
            {
                // Only an exactly empty string is rejected, and the dialog stays open with focus
                // on the box; text of spaces alone passes.
                if (this.txtFileType.Text == "")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2448"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtFileType.Focus();
                    return;
                }
                // With a null DataSet or no tables nothing happens and the dialog stays open; a
                // table with no rows makes Rows[0] throw, which the catch below shows and logs.
                if ((this.oDsFileType != null) && (this.oDsFileType.Tables.Count > 0))
                {
                    this.oDsFileType.Tables[0].Rows[0]["FILE_TYPE"] = this.txtFileType.Text;
                    // Stored as 1 or 0, which FillValues compares against "0" and the SQL builders
                    // concatenate as a bare number.
                    this.oDsFileType.Tables[0].Rows[0]["IS_WIN_SETTING"] = this.chkIsWinSetting.Checked ? 1 : 0;
                    // Changes are committed before the database write, so the row keeps the edited
                    // values even if the save then fails.
                    this.oDsFileType.AcceptChanges();
                    // The branch uses the ID captured at load, not the row's current value; a
                    // successful insert closes the form, so it is never reused.
                    if (this.iFileTypeID == 0)
                    {
                        if (this.CreateFileType(ref this.oDsFileType, ref rsErr) == 1)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_119"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.bSaved = true;
                            base.Close();
                        }
                        else
                        {
                            // Duplicates are detected by substring in the database error text; for
                            // example, an error containing "duplicate key" shows M_889 and keeps
                            // the dialog open, while any other text is rethrown to the catch
                            // below.
                            if (rsErr.Contains("Duplicate value") || rsErr.Contains("duplicate key"))
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_889"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                throw new Exception(rsErr);
                            }
                        }
                    }
                    else
                    {
                        if (this.UpdateFileType(ref this.oDsFileType, ref rsErr) == 1)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.bSaved = true;
                            base.Close();
                        }
                        else
                        {
                            if (rsErr.Contains("Duplicate value") || rsErr.Contains("duplicate key"))
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_889"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                throw new Exception(rsErr);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An empty message skips the box but is still logged, and any failure of the
                // logger itself is swallowed.
                if (ex.Message != "")
                    MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters"); } catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only rows are cleared and the tables stay; FormClosing clears again because bSaved
            // is still false.
            this.oDsFileType.Clear();
            base.Close();
        }

        /// <summary>
        /// Runs FillValues, then Localise, then the CWEIManager step; a non-1 result from
        /// Initialise and any exception are both ignored.
        /// </summary>
        private void frmFileTypeMasterEntry_Load(object sender, EventArgs e)
        {
            try
            {
                this.FillValues();
                this.Localise();
                Shared.CWEIManager objWEIManager = null;
                object formInstance = null;
                objWEIManager = new Shared.CWEIManager(ref this.oTools);
                formInstance = this;
                string sWEIErr = string.Empty;
                if (objWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref formInstance, ref sWEIErr) != 1)
                {
                }
            }
            catch { }
        }

        private void FillValues()
        {
            try
            {
                // With no row the controls keep their designer defaults and iFileTypeID stays 0,
                // so OK will insert.
                if ((this.oDsFileType != null) && (this.oDsFileType.Tables.Count > 0) && (this.oDsFileType.Tables[0].Rows.Count > 0))
                {
                    this.txtFileType.Text = this.oDsFileType.Tables[0].Rows[0]["FILE_TYPE"].ToString();
                    // Converting through a string means a DBNull ID becomes "" and throws a
                    // FormatException, which is shown and logged.
                    this.iFileTypeID = Convert.ToInt32(this.oDsFileType.Tables[0].Rows[0]["FILE_TYPE_ID"].ToString());
                    // Any value but "0", including an empty one, checks the box.
                    if (this.oDsFileType.Tables[0].Rows[0]["IS_WIN_SETTING"].ToString() == "0")
                        this.chkIsWinSetting.Checked = false;
                    else this.chkIsWinSetting.Checked = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                try { this.oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", this.Name, "Masters"); } catch { }
            }
        }

        /// <summary>
        /// Returns -1 with rsErr set on failure and 1 on success; with no row, or when the counter
        /// yields an ID of 0, it reaches the final return 1 without inserting.
        /// </summary>
        private int CreateFileType(ref DataSet oDsFile, ref string rsErr)
        {
            string[] sSQLS = new string[1];
            string[] sRes = new string[1];
            string rsMsg = "";
            int riResult = 0;
            int iExecuted = 0;
            try
            {
                if (oDsFile != null && oDsFile.Tables.Count > 0 && oDsFile.Tables[0].Rows.Count > 0)
                {
                    if (oDsFile.Tables[0].Rows[0]["FILE_TYPE"].ToString() == "")
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_6239");
                        return -1;
                    }
                    // The return value only signals failure (-1, with the text in rsMsg); the new
                    // ID comes back through iExecuted.
                    riResult = this.oTools.GetNextID("NEXT_FILE_TYPE_ID", "SYS_COUNTERS", ref iExecuted, ref rsMsg);
                    if (riResult == -1)
                        throw new Exception(rsMsg);

                    // In the statement single quotes are doubled, so O'X is written as O''X, and
                    // the N prefix makes a Unicode literal; IS_WIN_SETTING is inserted as its
                    // text.
                    if (iExecuted > 0)
                    {
                        //Build The Query string
                        sSQLS[0] = "Insert into FILE_TYPE_MASTER (FILE_TYPE_ID,FILE_TYPE,  IS_WIN_SETTING) Values (" + iExecuted + ", N'" + oDsFile.Tables[0].Rows[0]["FILE_TYPE"]?.ToString().Replace("'", "''") + "'," + oDsFile.Tables[0].Rows[0]["IS_WIN_SETTING"]?.ToString() + ")";
                        riResult = this.oTools.ExecuteSQL(this.oTools.Native, sSQLS, ref sRes, ref rsMsg);
                        if (riResult == -1)
                        {
                            rsErr = rsMsg;
                            return -1;
                        }

                        // Writing the new ID back means that, once bSaved keeps the row, the
                        // caller sees the database key.
                        oDsFile.Tables[0].Rows[0]["FILE_TYPE_ID"] = iExecuted;
                        oDsFile.AcceptChanges();
                        return 1;
                    }
                }
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                try { this.oTools.ErrorLog(ex.ToString(), ex.Message, "CreateFileType", this.Name, "Masters"); } catch { }
                return -1;
            }
            finally
            {
                // Clearing these locals runs after the return value is fixed and does not change
                // it.
                sSQLS = null;
                sRes = null;
            }
            return 1;
        }

        /// <summary>
        /// Follows the same contract as CreateFileType: 1 on success, -1 with rsErr set.
        /// </summary>
        private int UpdateFileType(ref DataSet oDsFile, ref string rsErr)
        {
            string[] sSQLS = new string[1];
            string[] sRes = new string[1];
            string rsMsg = "";
            try
            {
                if (oDsFile != null && oDsFile.Tables.Count > 0 && oDsFile.Tables[0].Rows.Count > 0)
                {
                    // Rejects a row whose ID is 0 even though btnOK_Click only calls this when the
                    // ID loaded was nonzero.
                    if (Convert.ToInt32(oDsFile.Tables[0].Rows[0]["FILE_TYPE_ID"].ToString()) == 0)
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_6329");
                        return -1;
                    }

                    if (oDsFile.Tables[0].Rows[0]["FILE_TYPE"].ToString() == "")
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_6239");
                        return -1;
                    }

                    // The WHERE clause uses the row's own ID, and the same quote doubling as the
                    // insert applies.
                    sSQLS[0] = "update FILE_TYPE_MASTER set FILE_TYPE=  N'" + oDsFile.Tables[0].Rows[0]["FILE_TYPE"]?.ToString().Replace("'", "''") + "', IS_WIN_SETTING =" + oDsFile.Tables[0].Rows[0]["IS_WIN_SETTING"]?.ToString() + " where FILE_TYPE_ID=" + oDsFile.Tables[0].Rows[0]["FILE_TYPE_ID"]?.ToString();
                    int result = this.oTools.ExecuteSQL(this.oTools.Native, sSQLS, ref sRes, ref rsMsg);
                    if (result == -1)
                    {
                        rsErr = rsMsg;
                        return -1;
                    }
                    return 1;
                }
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                try { this.oTools.ErrorLog(ex.ToString(), ex.Message, "UpdateFileType", this.Name, "Masters"); } catch { }
                return -1;
            }
            finally
            {
                sSQLS = null;
                sRes = null;
            }
            return 1;
        }

        /// <summary>
        /// Runs for every close: after a save, on Cancel, and from the window's close button.
        /// </summary>
        private void frmFileTypeMasterEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close without a save empties the caller's DataSet; after a save it keeps the saved row.
            if (!this.bSaved)
                this.oDsFileType.Clear();
        }

        /// <summary>
        /// Asks CustomiseUI to adjust this form by assembly name; a non-1 result and any exception
        /// are both ignored.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oCGuiApi = new Shared.CGuiApi();
            Form oForm = null;
            string rsErr = string.Empty;
            try
            {
                oForm = this;
                if (oCGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref rsErr) != 1) return;
            }

            catch
            {
            }
        }

        /// <summary>
        /// Disposes designer-held components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Resources supply the control texts and layout; txtFileType upper-cases whatever is
        /// typed, and the Click, Load and FormClosing handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileTypeMasterEntry));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkIsWinSetting = new System.Windows.Forms.CheckBox();
            this.txtFileType = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkIsWinSetting);
            this.groupBox1.Controls.Add(this.txtFileType);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkIsWinSetting
            // 
            this.chkIsWinSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.chkIsWinSetting, "chkIsWinSetting");
            this.chkIsWinSetting.Name = "chkIsWinSetting";
            this.chkIsWinSetting.UseVisualStyleBackColor = true;
            // 
            // txtFileType
            // 
            this.txtFileType.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtFileType, "txtFileType");
            this.txtFileType.Name = "txtFileType";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmFileTypeMasterEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileTypeMasterEntry";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFileTypeMasterEntry_FormClosing);
            this.Load += new System.EventHandler(this.frmFileTypeMasterEntry_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
