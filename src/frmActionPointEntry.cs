/*
 * A modal Windows Forms dialog for adding or editing the description of one action point. The
 * caller passes in a shared Tools object, the id of the row to edit (empty for a new one), its own
 * DataSet and the operation. On load the form finds that id in the DataSet's first table and shows
 * its description. OK runs InsertData or UpdateData. Each writes ACTION_POINT_MASTER through
 * Tools.ExecuteSQL and, when that returns 1, applies the same change to the first table and
 * accepts changes. The form closes only on a result of 1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;


using Shared;
using NumberGenerator;
using WMsg;

namespace Masters
{
    public class frmActionPointEntry : System.Windows.Forms.Form
    {

        /// <summary>
        /// Chooses which branch btnOk_Click takes; values other than New and Edit leave the form
        /// open with nothing saved.
        /// </summary>
        NumberGen.DBOperation dbOper;
        System.Windows.Forms.GroupBox gbxDetails;
        System.Windows.Forms.TextBox txtDes;
        System.Windows.Forms.Label lblAcPointDes;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        System.Windows.Forms.Button btnOk;
        System.Windows.Forms.Button btncancel;

        private Tools oTools = null;
        /// <summary>
        /// Empty means nothing is loaded on Load. Otherwise it is the key for Rows.Find and for the
        /// UPDATE's where clause.
        /// </summary>
        private string sActionPointId = "";

        /// <summary>
        /// Set as soon as GetNextID succeeds and before the INSERT runs, so it holds the new id
        /// even if the insert then fails; public so the caller can read it.
        /// </summary>
        public int iPointID = 0;
        /// <summary>
        /// Its first table must have ACTION_POINT_ID and ACTION_POINT_DESC columns. The constructor
        /// stores the caller's DataSet object here, so changes made by this form show up in the
        /// caller's DataSet.
        /// </summary>
        public DataSet oDs = new DataSet();

        private System.ComponentModel.IContainer components = null;
        public frmActionPointEntry()
        {

			InitializeComponent();
		}

        /// <summary>
        /// The fields are set before InitializeComponent, and the Load handler reads them later.
        /// </summary>
        public frmActionPointEntry(ref Tools roTools, string srActionPointId, ref DataSet roDs, NumberGen.DBOperation rdbOper)
        {

            sActionPointId = srActionPointId;
            oDs = roDs;
            dbOper = rdbOper;
            oTools = roTools;

            InitializeComponent();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            string sErr = string.Empty;
            int iRes =-1;

            try
            {

                switch (dbOper)
                {
                    case NumberGen.DBOperation.New:
                        iRes = InsertData(ref sErr);
                        // A negative result becomes an exception carrying sErr. When InsertData
                        // rejects an empty description it returns -1 with sErr still empty, so
                        // Exception("") reaches the catch and the message test at 74 suppresses a
                        // second dialog.
                        if (iRes < 0) throw new Exception(sErr);
                        break;
                    case NumberGen.DBOperation.Edit:
                        iRes = UpdateData(ref sErr);
                        if (iRes <0) throw new Exception(sErr);
                        break;
                }
                
                // Only a result of exactly 1 closes the form; 0 or any other value keeps it open
                // for another try.
                if (iRes == 1) this.Close();
            }
            catch (Exception exc)
            {

                if (exc.Message.ToString() != "")
                {
                    MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    try
                    {
                        // Logging sits in its own empty catch so a failure to log cannot escape
                        // the click handler.
                        oTools.ErrorLog(exc.ToString(), exc.Message, "btnOk_Click", this.Name, "Masters");
                    }
                    catch { }
                }
            }
        }

        private void btncancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void frmActionPointEntry_Load(object sender, System.EventArgs e)
        {

            
            try
            {
                if (sActionPointId.Trim() != string.Empty)
                {
                    DataRow oRow;
                    DataColumn[] keyColumns = new DataColumn[1];
                    // The key is set before Find because Rows.Find needs a primary key. If no row
                    // matches, Find returns null and the indexer at 105 throws, which the catch
                    // below reports.
                    keyColumns[0] = oDs.Tables[0].Columns["ACTION_POINT_ID"];
                    oDs.Tables[0].PrimaryKey = keyColumns;
                    oRow = oDs.Tables[0].Rows.Find(sActionPointId);

                    txtDes.Text  = oRow["ACTION_POINT_DESC"].ToString() ;

                    CWEIManager oCWEIManager = null;
                    object oParentForm = null;
                    oCWEIManager = new CWEIManager(ref oTools);
                    oParentForm = this;
                    string sErr = string.Empty;
                    // The customisation manager is set up only when an existing row is being
                    // edited.
                    oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentForm, ref sErr);

                }
                // Runs for both new and existing entries.
                Localise();
            }
            catch (Exception exc)
            {

                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "frmActionPointEntry_Load", this.Name, "Masters");
                }
                catch { }
            }
        }


        #region Implement The EI Customisation Manager

        /// <summary>
        /// Passes the assembly name, not the module file name used in Load, to CustomiseUI. Any
        /// exception is swallowed so UI customisation cannot stop the form loading.
        /// </summary>
        private void Localise()
        {
            CGuiApi guiApi = new CGuiApi();
            Form oForm = null;
            string sErr = string.Empty;

            try
            {
                oForm = this;
                guiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErr);
            }
            catch { }
        }

        #endregion Implement The EI Customisation Manager

        /// <summary>
        /// Returns ExecuteSQL's result, or -1 when validation, id allocation or execution fails.
        /// </summary>
        private int InsertData(ref string sErr)
        {

            int iRes = -1;
            int iErr = -1;
            int iID = 0;

            string[] saoColumns = new string[1];
            string[] saValues = new string[1];

            // A description such as "   " trims to "" and takes this branch. It shows a message
            // and returns -1 without touching the database.
            if (oTools.CompileSQL(txtDes.Text.Trim()) == "")
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_916"), 1100343,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtDes.Focus();
            }
            else
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    oTools.Msg("Adding a new Row");
                    // Takes the next id from the NEXT_ACTION_POINT_ID counter in SYS_COUNTERS; -1
                    // means failure, and sErr is thrown into the outer catch.
                    iErr = oTools.GetNextID("NEXT_ACTION_POINT_ID", "SYS_COUNTERS", ref iID, ref sErr);
                    if (iErr == -1)
                    {
                        throw new Exception(sErr);
                    }
                    iPointID = iID;

                    // Keeps the local DataSet change apart from the database write, so a row is
                    // added only after ExecuteSQL returned 1.
                    bool bSaved = false;
                    try
                    {
                        saoColumns[0] = "INSERT INTO ACTION_POINT_MASTER (ACTION_POINT_ID, ACTION_POINT_DESC)" +
                                        "VALUES (N'" + iID.ToString() + "'," +
                                        "N'" + oTools.CompileSQL(txtDes.Text.Trim()) + "')";
                        iRes = oTools.ExecuteSQL("NATIVE", saoColumns, ref saValues, ref sErr);
                        if (iRes != 1)
                        {
                            this.txtDes.Select();
                            this.txtDes.Focus();
                        }
                        else
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_97") , oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            bSaved = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // If ExecuteSQL throws, iRes stays -1 and bSaved stays false, so the
                        // DataSet is left untouched.
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_712"), 1200037, true));
                        try
                        {
                            oTools.ErrorLog(ex.ToString(), ex.Message, "InsertData", this.Name, "Masters");
                        }
                        catch { }
                    }
                    if (bSaved)
                    {
                        DataRow oRow = oDs.Tables[0].NewRow();
                        oRow["ACTION_POINT_DESC"] = txtDes.Text.Trim();
                        oRow["ACTION_POINT_ID"] = iID;
                        oDs.Tables[0].Rows.Add(oRow);
                        // AcceptChanges commits every pending change in the whole DataSet, not
                        // just the row added here.
                        oDs.AcceptChanges();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "InsertData", this.Name, "Masters");
                    }
                    catch { }
                    // Forces a failure result so that btnOk_Click raises sErr again and keeps the
                    // form open.
                    iRes = -1;
                }
            }

            // Reached on every path, including validation failure, so the cursor and status text
            // are always reset.
            Cursor.Current = Cursors.Default;
            oTools.Msg();
            return iRes;
        }


        /// <summary>
        /// Same contract as InsertData. It validates the description, updates the row whose
        /// ACTION_POINT_ID equals sActionPointId and, on a result of 1, changes the matching local
        /// row.
        /// </summary>
        private int UpdateData(ref string sErr)
        {

            int iRes = -1;
            string[] saoColumns = new string[1];
            string[] saValues = new string[1];
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (oTools.CompileSQL(txtDes.Text.Trim()) == "")
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_484"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtDes.Focus();
                }
                else
                {
                    try
                    {
                        saoColumns[0] = " update  ACTION_POINT_MASTER set " +
                                        "ACTION_POINT_DESC=N'" + oTools.CompileSQL(txtDes.Text.Trim() )  + "'" +
                                         " where ACTION_POINT_ID = '" + oTools.CompileSQL(sActionPointId) + "'";

                        iRes = oTools.ExecuteSQL("NATIVE", saoColumns, ref saValues, ref sErr);
                        if (iRes == 1)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_99"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // The primary key is set again because Find requires it, as in the
                            // Load handler.
                            DataColumn[] keyColumns = new DataColumn[1];
                            keyColumns[0] = oDs.Tables[0].Columns["ACTION_POINT_ID"];
                            oDs.Tables[0].PrimaryKey = keyColumns;

                            DataRow oRow;
                            oRow = oDs.Tables[0].Rows.Find(sActionPointId);
                            oRow["ACTION_POINT_DESC"] = txtDes.Text.Trim();
                            oDs.AcceptChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        // iRes keeps whatever ExecuteSQL returned, or -1 if it threw before
                        // returning.
                        MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        try
                        {
                            oTools.ErrorLog(ex.ToString(), ex.Message, "UpdateData", this.Name, "Masters");
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                // This outer handler only logs, with an empty method name, and shows no message.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
            Cursor.Current = Cursors.Default;
            return iRes;
        }

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, then lets the
        /// base Form dispose its controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        /// <summary>
        /// Text, sizes and positions come from the form's resource file through ApplyResources. The
        /// code here builds the control tree, wires both Click handlers and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActionPointEntry));
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.txtDes = new System.Windows.Forms.TextBox();
            this.lblAcPointDes = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.gbxDetails.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.txtDes);
            this.gbxDetails.Controls.Add(this.lblAcPointDes);
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // txtDes
            // 
            resources.ApplyResources(this.txtDes, "txtDes");
            this.txtDes.Name = "txtDes";
            // 
            // lblAcPointDes
            // 
            resources.ApplyResources(this.lblAcPointDes, "lblAcPointDes");
            this.lblAcPointDes.Name = "lblAcPointDes";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btncancel, 4, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btncancel
            // 
            resources.ApplyResources(this.btncancel, "btncancel");
            this.btncancel.Name = "btncancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // frmActionPointEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.gbxDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmActionPointEntry";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmActionPointEntry_Load);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
