/*
 * Lets the user enter or change the external series id of one sub item series row, held in a
 * DataSet that the caller passes in and shares with this form. On load, FillValues copies the
 * first row's ids and current value into the fields, then the UI is customised and a CWEIManager
 * is initialised. OK writes the typed value back into that row and queries sub_item_series_master
 * for the same external id, stopping with a message if one is found. Otherwise it creates or
 * updates the row through CSubItemMaster, depending on whether the row's SUB_ITEM_ID is zero.
 * Exit, or closing the form before a successful save, removes every row from the shared dataset.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Masters;
using Shared;
using W=WBizLogics.CEnum;
using WMstLogics;

namespace Masters
{
    public class frmSubItemSeriesEntry : System.Windows.Forms.Form
    {
   
        /// <summary>
        /// Shared helper from the caller, used for database access, messages and error logging; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// The two-argument constructor replaces this with the caller's DataSet object, so edits
        /// and Clear calls here act on the caller's data.
        /// </summary>
        private DataSet  oDsSubItem =new DataSet();
        /// <summary>
        /// Set only after a successful create or update; FormClosing keeps the dataset when this is
        /// true and clears it otherwise.
        /// </summary>
        bool bIsChanged = false;
        private WMstLogics. CSubItemMaster oSubItem = new CSubItemMaster();
        /// <summary>
        /// FillValues fills both from row 0. An iSubItemId of zero sends OK down the create path,
        /// and iSubItemVal is passed to CreateSubItemSeries and shown through W.ItemIndicator.
        /// </summary>
        int iSubItemId,iSubItemVal;
        private Button btnExit;
        private GroupBox gboRev;
        private Label lblSubItem;
        private TextBox txtExternalSeries;
        private Button btnOk;
        private TextBox txtSubItem;

        private Label label1;
        private System.ComponentModel.IContainer components = null;
      
        
        public frmSubItemSeriesEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// oTools must be set before Load runs, since every message and log call reads it.
        /// </summary>
        public frmSubItemSeriesEntry(ref Shared.Tools roTools,ref DataSet oDsSub_Item)
        {
            oTools = roTools;
            oDsSubItem =oDsSub_Item;
            InitializeComponent();
        }

        /// <summary>
        /// This is one the main functions in database which check validations and calls the database
        /// to create/update record
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string sErr=string.Empty;
            string sSeriesType=string.Empty;
            string[] sSql = new string[1];
            DataSet oDsSeriesType = new DataSet();
            Int32 iRecCount= -1;
            
            try
            {
                #region Validations...
                // An empty or whitespace-only entry is refused before the dataset is touched.
                if (txtExternalSeries.Text.Trim() == string.Empty)
                {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_2447"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);  
                        txtExternalSeries.Focus();
                        return;
                }
                // When the dataset has no table, nothing is saved and the form stays open.
                if (oDsSubItem!=null && oDsSubItem.Tables.Count >0)
                {
                    
                    // Row 0 takes the new value, and AcceptChanges marks it unchanged before the
                    // duplicate query runs.
                    oDsSubItem.Tables[0].Rows[0]["EXTERNAL_SERIES_ID"] = txtExternalSeries.Text;
                    oDsSubItem.AcceptChanges();
                    #region To Check whether the entry is already present 
                    // The CASE maps sub_item_val 0 to 'Standard Series', 1 to 'Alternate Series'
                    // and any other value to 'Optional Series'; the typed id goes through
                    // CompileSQL before it is placed in the quoted N'' literal.
                    sSql[0] ="*,select case sub_item_val when 0 then 'Standard Series' when 1 then 'Alternate Series' else 'Optional Series' end"+
                             " from sub_item_series_master where external_series_id= N'" + oTools.CompileSQL(txtExternalSeries.Text) + "'";
                    iRecCount=oTools.GetData(oTools.Native,sSql,ref oDsSeriesType,ref sErr);
                    if(iRecCount==1)
                    {
                        if(oDsSeriesType.Tables[0].Rows.Count>0)
                        {
                            // The CASE result has no alias, so its label is read from Column1; for
                            // an existing row with sub_item_val 1, the message ends with
                            // 'Alternate Series. Please enter a new value and try again.'
                            sSeriesType=oDsSeriesType.Tables[0].Rows[0]["Column1"].ToString();
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1231")+sSeriesType +". Please enter a new value and try again. ",oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    #endregion

                    // A zero id from FillValues means the row is new; any other id updates the
                    // existing one.
                    if (iSubItemId==0)
                    {
                        if (oSubItem.CreateSubItemSeries(ref oDsSubItem,iSubItemVal, out sErr)==-1)
                        {
                            // When the error text mentions a duplicate, it is shown as a message
                            // and the form stays open; any other failure is rethrown to the catch
                            // below.
                            if (sErr.Contains("Duplicate value") || sErr.Contains("duplicate key"))
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_889"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);  
                                txtExternalSeries.Focus();
                            }
                            else
                                throw new Exception(sErr);
                        }
                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_119"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

                            // The flag is set before the dialog result so that a later FormClosing
                            // leaves the dataset in place.
                            bIsChanged = true;
                            this.DialogResult = DialogResult.OK;
                            // After a create, the form is hidden rather than closed, with
                            // DialogResult OK for the caller.
                            this.Hide();
                        }
                    }
                    else
                    {
                        if (oSubItem.UpdateSubItemSeries(ref oDsSubItem, out sErr) == -1)
                        {
                            if (sErr.Contains("Duplicate value") || sErr.Contains("duplicate key"))
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_889"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtExternalSeries.Focus();
                            }
                            else
                                throw new Exception(sErr);
                        }
                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                            bIsChanged = true;
                            // Close raises FormClosing, which sees bIsChanged and keeps the
                            // updated dataset.
                            Close();
                        }
                    }
                }
                #endregion

            }
            catch (Exception et)
            {
              // Empty messages are not shown, and the log call has its own empty catch so a
              // logging failure cannot escape this handler.
              if (et.Message != "") MessageBox.Show(et.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(et.ToString(), et.Message, "btnOk_Click", this.Name, "Masters");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// To populate all the fields in form incase of edit operation
        /// </summary>
        private void FillValues()
        {
            try
            {
                // When there is no table or no row, nothing is filled and both ids stay at zero.
                if (oDsSubItem != null && oDsSubItem.Tables.Count > 0 && oDsSubItem.Tables[0].Rows.Count > 0)
                {
                    txtExternalSeries.Text = oDsSubItem.Tables[0].Rows[0]["EXTERNAL_SERIES_ID"].ToString();
                    // Each value goes through ToString before conversion, so a DBNull becomes an
                    // empty string and Convert.ToInt32 throws; the catch then reports it.
                    iSubItemId = Convert.ToInt32(oDsSubItem.Tables[0].Rows[0]["SUB_ITEM_ID"].ToString());
                    iSubItemVal = Convert.ToInt32(oDsSubItem.Tables[0].Rows[0]["SUB_ITEM_VAL"].ToString());
                    // The assignment inside the call sets Tag to iSubItemVal and passes that boxed
                    // value to Enum.GetName, which returns the member name for it, or null when no
                    // member has that value.
                    txtSubItem.Text = Enum.GetName(typeof(W.ItemIndicator), txtSubItem.Tag = iSubItemVal);
                    txtSubItem.Tag = iSubItemVal;

                }
            }
            catch (Exception et)
            {
                MessageBox.Show(et.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(et.ToString(), et.Message, "FillValues", this.Name, "Masters");
                }
                catch
                { }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Clears the shared dataset whatever has happened; the Close that follows also passes
            // through FormClosing.
            oDsSubItem.Clear();
   
            this.Close();
        }

        private void frmSubItemSeriesEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // Fields are filled before the UI is customised and the WEI manager is
                // initialised; the Initialise result is not acted on, and every exception here is
                // swallowed.
                FillValues();
                Localise();
                #region WEI
                Shared.CWEIManager oWEI = default(Shared.CWEIManager);
                object oObject = null;
                oWEI = new Shared.CWEIManager(ref oTools);
                oObject = this;
                System.String sErrMsg = string.Empty;
                if (!(oWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oObject, ref sErrMsg) == 1))
                {
                }
                #endregion
            }
            catch
            {

            }
        }

        private void frmSubItemSeriesEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without a successful save, every row in the caller's dataset is removed.
            if (!bIsChanged)
                oDsSubItem.Clear();
        }

        private void Localise()
        {
           
            CGuiApi oUI = new CGuiApi();
            Form oTheForm = null;
            string sErrMsg = string.Empty;

            try
            {
                oTheForm = this;
                // CustomiseUI is given this assembly's name and the form; a result other than 1
                // returns early, and exceptions are ignored.
                if (!(oUI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oTheForm, ref sErrMsg) == 1))
                {
                    return;
                }
            }
            catch 
            {
                
                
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
        /// Control text, sizes and positions come from the form's resources through ApplyResources;
        /// txtSubItem is read-only, so only the external series can be edited.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSubItemSeriesEntry));
            this.btnExit = new System.Windows.Forms.Button();
            this.gboRev = new System.Windows.Forms.GroupBox();
            this.txtSubItem = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSubItem = new System.Windows.Forms.Label();
            this.txtExternalSeries = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.gboRev.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gboRev
            // 
            this.gboRev.Controls.Add(this.txtSubItem);
            this.gboRev.Controls.Add(this.label1);
            this.gboRev.Controls.Add(this.lblSubItem);
            this.gboRev.Controls.Add(this.txtExternalSeries);
            resources.ApplyResources(this.gboRev, "gboRev");
            this.gboRev.Name = "gboRev";
            this.gboRev.TabStop = false;
            // 
            // txtSubItem
            // 
            resources.ApplyResources(this.txtSubItem, "txtSubItem");
            this.txtSubItem.Name = "txtSubItem";
            this.txtSubItem.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblSubItem
            // 
            resources.ApplyResources(this.lblSubItem, "lblSubItem");
            this.lblSubItem.Name = "lblSubItem";
            // 
            // txtExternalSeries
            // 
            resources.ApplyResources(this.txtExternalSeries, "txtExternalSeries");
            this.txtExternalSeries.Name = "txtExternalSeries";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmSubItemSeriesEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.gboRev);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSubItemSeriesEntry";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSubItemSeriesEntry_FormClosing);
            this.Load += new System.EventHandler(this.frmSubItemSeriesEntry_Load);
            this.gboRev.ResumeLayout(false);
            this.gboRev.PerformLayout();
            this.ResumeLayout(false);
        }

        
    }
}
