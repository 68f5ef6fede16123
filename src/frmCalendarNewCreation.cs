/*
 * Creates a new calendar or renames an existing one, depending on the mode flag passed to the
 * constructor. On load it fills the "create from" list with a placeholder row plus every calendar
 * in CALENDAR_MASTER. In rename mode it shows the current name and disables the copy options. OK
 * runs Add or Edit. Add checks the name, takes the next id, refuses a duplicate name and sends one
 * batch of statements that insert the calendar and copy holidays, working times and week start
 * from the chosen source. Both methods write the result back into the DataRow the caller supplied,
 * which is how the caller sees the new or renamed calendar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Shared;
using WMsg;

namespace Masters
{
	/// <summary>
	/// Summary description for frmCalendarNewCreation.
	/// </summary>
	public class frmCalendarNewCreation : Form
	{
        /// <summary>
        /// Shared helper that supplies the database connection (Native), query and execute calls,
        /// SQL escaping and the message box title; it is set only by the three-argument
        /// constructor.
        /// </summary>
        private Tools oTools;
        /// <summary>
        /// Holds the calendar list read in Load; its first table is bound to cmbCreateFrom.
        /// </summary>
        private DataSet oDSCalendar = null;
        /// <summary>
        /// Row owned by the caller: Edit reads CALENDAR_ID from it and writes the new name, and Add
        /// writes the new id and name into it after a successful insert.
        /// </summary>
        private DataRow oDrCNC;
        private int calendar_id = 0;
        /// <summary>
        /// Statement array used by Edit, which replaces it with a two-slot array before each use.
        /// </summary>
        private string[] sSql = new string[1];
        /// <summary>
        /// True selects create mode (Add); false selects rename mode (Edit).
        /// </summary>
        bool bAdd = false;
        DataRow[] oDRow;
        private int iSuccessCalendar = 0;
        private int iRet = -1;
        int i = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        /// 
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCalendarName;
        private System.Windows.Forms.ComboBox cmbCreateFrom;
        private System.Windows.Forms.CheckBox chkHolidays;
        private System.Windows.Forms.CheckBox chkWtime;
        private System.Windows.Forms.CheckBox chkWStarts;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox groupBox1;
        private Label label3;
        private Label label4;
        private TextBox textBox1;
        private ComboBox comboBox1;
        private Button button1;
        private Button button2;
        private GroupBox groupBox2;
        private GroupBox groupBox3;

		private System.ComponentModel.IContainer components = null;

		public frmCalendarNewCreation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        /// <summary>
        /// Stores the shared tools, the caller's row and the mode flag; rbOperatiom true means
        /// create, false means rename.
        /// </summary>
        public frmCalendarNewCreation(ref Shared.Tools roTools, ref DataRow roDrISC, bool rbOperatiom)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.oTools = roTools;
            this.oDrCNC = roDrISC;
            bAdd = rbOperatiom;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs once when the form loads: it sets up the mode, binds the source-calendar list, then
        /// applies localisation and the CWEIManager setup.
        /// </summary>
        private void frmCalendarNewCreation_Load(object sender, EventArgs e)
        {
            string[] saDBNames = new string[1] ;
            string strError = "" ;
            oDSCalendar = new DataSet();

            try
            {
                // In rename mode only the name can change, so every copy option and the source
                // list are disabled, and the current name is shown when a row was supplied.
                if (!bAdd)
                {
                    if (oDrCNC != null)
                        txtCalendarName.Text = oDrCNC["CALENDAR_NAME"].ToString();

                    chkHolidays.Enabled = false;
                    chkWStarts.Enabled = false;
                    chkWtime.Enabled = false;
                    cmbCreateFrom.Enabled = false;
                }

                // The UNION adds a row with id 0 and the placeholder text ahead of the real
                // calendars; Add treats any id not above 0 as "no source calendar". UNION also
                // drops duplicate rows.
                saDBNames[0] = "*,select 0 as calendar_id,'<<Select from the List>>' as calendar_name " +
                                 " union " +
                                 " select calendar_id,calendar_name from" +
                                 " CALENDaR_MASTER";

                iRet = this.oTools.GetData(this.oTools.Native, saDBNames, ref oDSCalendar, ref strError);

                // A failed read only shows the error; loading continues and binds whatever tables
                // came back.
                if(iRet!=1)
                {
                    MessageBox.Show(strError ,this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                }

                if(oDSCalendar!=null && oDSCalendar.Tables.Count>0)
                {
                    // Binding the view replaces the designer's static item; ValueMember gives
                    // SelectedValue the calendar id and DisplayMember gives Text the name.
                    cmbCreateFrom.DataSource	= oDSCalendar.Tables[0].DefaultView;
                    cmbCreateFrom.ValueMember	= "CALENDAR_ID";
                    cmbCreateFrom.DisplayMember	= "CALENDAR_NAME";
                }

                // Selects the first bound row so the combo never starts without a selection.
                if(cmbCreateFrom.Items.Count > 0)
                    cmbCreateFrom.SelectedIndex = 0;

                this.Localise();

                CWEIManager cweim;
                object Me;
                cweim = new CWEIManager(ref oTools);
                Me = this;
                string sWEIErr = string.Empty;

                // The result of Initialise and any error text are ignored, so the form opens even
                // if this setup fails.
                if (cweim.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref Me, ref sWEIErr) != 1)
                {
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmbCreateFrom_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

      

        /// <summary>
        /// Returns 1 only when the batch of statements runs successfully. It returns 0 when
        /// Validation rejects the name, and -1 for a duplicate name, the placeholder still
        /// selected, a failed execute or an exception.
        /// </summary>
        public int Add()
        {
            int iRet = -1;
            string[] sSQL = new string[1];
            int calendarId = 0;
            int fromId = 0;
            string strError = string.Empty;
            string[] saSql = new string[2];
            DataSet ds = new DataSet();
            string sOut = string.Empty;

            try
            {
                DataSet dsTemp = null;

                int iValues = 0;
                iValues = Validation();

                if (iValues == 0)
                    return iValues;


                // The next id is MAX(CALENDAR_ID)+1. ISNULL makes an empty table give 0, so the
                // first calendar gets id 1; with a current maximum of 7 the new id is 8. If the
                // read fails, calendarId stays 0 and the new id is 1.
                saSql[0] = "*,SELECT ISNULL(MAX(CALENDAR_ID),0) FROM CALENDAR_MASTER";

                iValues = this.oTools.GetData(this.oTools.Native, saSql, ref ds, ref sOut);

                if (iValues != 1)
                {
                    MessageBox.Show(sOut, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    int.TryParse(ds.Tables[0].Rows[0][0].ToString(), out calendarId);
                }
                calendarId = calendarId + 1;


                sSQL = new string[5];
                // Six slots: [0] inserts the master row, [1] and [2] copy holidays, [3] copies
                // working days or sets default hours, [4] copies hour totals, [5] sets the week
                // start. Slots that are not filled stay null, and += on a null string just yields
                // the appended text.
                saSql = new string[6];

                // Looks for an existing calendar with the same name, with the text passed through
                // CompileSQL before it is embedded. Slot 0 is overwritten later by the insert.
                saSql[0] = " *, Select CALENDAR_NAME from CALENDAR_MASTER where calendar_name=  N'" + this.oTools.CompileSQL(txtCalendarName.Text.ToString()) + "'";
                iValues = this.oTools.GetData(this.oTools.Native, saSql, ref dsTemp, ref sOut);

                if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3622"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Compares the displayed text with the placeholder, so creation is blocked
                    // until a real source calendar is picked.
                    if (cmbCreateFrom.Text == "<<Select from the List>>")
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_6700"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        saSql[0] = "Insert into calendar_master (calendar_id,calendar_name) values (" + calendarId +
                                       ", N'" + this.oTools.CompileSQL(txtCalendarName.Text.ToString()) + "')";


                        // Copy and default statements are added only for a source id above 0;
                        // otherwise the batch holds just the insert.
                        if (Convert.ToInt32(cmbCreateFrom.SelectedValue) > 0)
                        {
                            fromId = Convert.ToInt32(cmbCreateFrom.SelectedValue);
                            if (chkHolidays.Checked)
                            {
                                // Copies the source's CALENDAR_DETAILS rows with DAY_STATUS 0
                                // under the new id, and slot 2 copies all of its HOLIDAY_CALENDER
                                // rows.
                                saSql[1] += "INSERT INTO CALENDAR_DETAILS (CALENDAR_ID,CALENDAR_DATE,DAY_STATUS) SELECT " +
                                           calendarId + ",CALENDAR_DATE,0 FROM CALENDAR_DETAILS WHERE CALENDAR_ID=" +
                                           fromId + " AND DAY_STATUS=0 ";
                                saSql[2] += "INSERT INTO HOLIDAY_CALENDER (CALENDER_ID, [YEAR], [MONTH], [WEEK], [DATE], [DESCRIPTION]) " +
                               "             (SELECT " + calendarId + ", [YEAR], [MONTH], [WEEK], [DATE], [DESCRIPTION] FROM HOLIDAY_CALENDER WHERE CALENDER_ID = " + fromId + ")";
                            }

                            if (chkWtime.Checked)
                            {
                                // Copies the source's DAY_STATUS 1 rows with all five session
                                // from/to pairs. Slot 4 then copies the weekly, daily and monthly
                                // hour totals from the source master row.
                                saSql[3] += " INSERT INTO CALENDAR_DETAILS (CALENDAR_ID,CALENDAR_DATE,SESSION1_FROM,SESSION1_TO,SESSION2_FROM,SESSION2_TO,SESSION3_FROM,SESSION3_TO,SESSION4_FROM,SESSION4_TO,SESSION5_FROM,SESSION5_TO,DAY_STATUS) " +
                                           " SELECT " + calendarId + " ,CALENDAR_DATE,SESSION1_FROM,SESSION1_TO,SESSION2_FROM,SESSION2_TO,SESSION3_FROM,SESSION3_TO,SESSION4_FROM,SESSION4_TO,SESSION5_FROM,SESSION5_TO,DAY_STATUS FROM CALENDAR_DETAILS WHERE CALENDAR_ID=" +
                                           fromId + " AND DAY_STATUS=1 ";

                                saSql[4] += "UPDATE CALENDAR_MASTER SET HOURS_WEEK=(SELECT HOURS_WEEK FROM CALENDAR_MASTER WHERE CALENDAR_ID=" + fromId + ") " +
                                              ",HOURS_DAY=(SELECT HOURS_DAY FROM CALENDAR_MASTER WHERE CALENDAR_ID=" + fromId + ") " +
                                              ",HOURS_MONTH=(SELECT HOURS_MONTH FROM CALENDAR_MASTER WHERE CALENDAR_ID=" + fromId + ") " +
                                              "WHERE CALENDAR_ID=" + calendarId;

                            }
                            else
                            {
                                // Without the working-time copy, the new calendar gets fixed
                                // defaults of 40 hours a week, 8 a day and 200 a month.
                                saSql[3] += "UPDATE CALENDAR_MASTER SET HOURS_WEEK=40 ,HOURS_DAY=8,HOURS_MONTH=200 WHERE CALENDAR_ID=" + calendarId;
                            }


                            // The week start is either copied from the source or set to 2.
                            if (chkWStarts.Checked)
                            {
                                saSql[5] += " UPDATE CALENDAR_MASTER SET WEEK_STARTS_ON=(SELECT WEEK_STARTS_ON FROM CALENDAR_MASTER WHERE CALENDAR_ID=" + fromId + ")" +
                                              " WHERE CALENDAR_ID=" + calendarId;
                            }
                            else
                            {
                                saSql[5] += " UPDATE CALENDAR_MASTER SET WEEK_STARTS_ON= 2" +
                                              " WHERE CALENDAR_ID=" + calendarId;
                            }

                        }

                        // All slots go in one ExecuteSQL call. The updates target the row created
                        // by slot 0, so that insert must stay first.
                        iValues = this.oTools.ExecuteSQL(this.oTools.Native, saSql, ref sSQL, ref sOut);

                        if (iValues != 1)
                        {
                            MessageBox.Show(sOut, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // The caller's row is updated only when the execute reported success.
                            oDrCNC["CALENDAR_NAME"] = txtCalendarName.Text.ToString();
                            oDrCNC["CALENDAR_ID"] = calendarId;
                        }

                        if (iValues == 1)
                        {
                            iRet = 1;
                        }
                    }

                }
                
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return iRet;

            }

            return iRet;
        }
        /// <summary>
        /// Renames the calendar whose id is in the caller's row. It returns 1 on a successful
        /// update and -1 otherwise, including after an exception.
        /// </summary>
        private int Edit()
        {
            string[] sSQL = new string[1];//use one element array
            int iRet = -1;
            int iSuccess = -1;
            string strError = string.Empty;
            int CalendarId = 0;
            DataSet dsCalendarCheck = null;

            
            
            try
            {
                sSql = new string[2];
             
                // Any calendar with the entered name counts as a duplicate, and that includes the
                // calendar being edited when its name is left unchanged.
                sSql[0] = " *, Select CALENDAR_NAME from CALENDAR_MASTER where calendar_name=  N'" + this.oTools.CompileSQL(txtCalendarName.Text.ToString()) + "'";
                iRet = this.oTools.GetData(this.oTools.Native, sSql, ref dsCalendarCheck, ref strError);

                // A missing or unparsable id leaves CalendarId at 0, so the update then matches no
                // calendar with a positive id.
                int.TryParse(oDrCNC["CALENDAR_ID"].ToString(), out CalendarId);

                
                if (dsCalendarCheck != null && dsCalendarCheck.Tables.Count > 0 && dsCalendarCheck.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3622"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    sSql[0] = "Update CALENDAR_MASTER SET CALENDAR_NAME= N'" + this.oTools.CompileSQL(txtCalendarName.Text) + "' WHERE CALENDAR_ID=" + CalendarId.ToString();
                    iRet = this.oTools.ExecuteSQL(this.oTools.Native, sSql, ref sSQL, ref strError);

                    if (iRet == 1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_456"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        iSuccess = 1;
                    }

                    if (iRet != 1)
                    {
                        MessageBox.Show(strError, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // The caller's row gets the new name and is marked unchanged even when the
                    // update failed.
                    oDrCNC["CALENDAR_NAME"] = txtCalendarName.Text;
                    oDrCNC.AcceptChanges();

                    if (iRet == 1)
                    {
                        iSuccess = 1;
                    }
                }
                
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return iSuccess;
        }


        
        /// <summary>
        /// Returns 1 when the name is non-blank after trimming. Otherwise it shows a message, moves
        /// focus to the name box and returns 0.
        /// </summary>
        public int Validation()
        {
            int iRet = 0;
            try
            {
                if (txtCalendarName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2964"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtCalendarName.Focus();
                    return iRet;
                }

                return iRet = 1;

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return iRet;

            }
        }

        /// <summary>
        /// Runs Add or Edit according to the mode. The form closes only on a result of 1, so after
        /// any failure it stays open for correction.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int iRet = -1;
            if (this.bAdd)
            {
                try
                {
                    iRet = this.Add();
                    if (iRet == 1)
                        Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                try
                {
                    iRet = this.Edit();
                    if (iRet == 1)
                        Close();
                }
                catch (Exception ex)
                {
                    // Logging is wrapped so that a failure while writing the error log cannot hide
                    // the message shown next.
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                    MessageBox.Show(this.oTools.GetMessage(ex.Message,1100045,true), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        /// <summary>
        /// Closes without saving anything.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            Close();
        }

       

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        #region Localization methods.
        /// <summary>
        /// Applies UI customisation for this assembly to the form; a non-1 result or an exception
        /// is ignored, leaving the designer text in place.
        /// </summary>
        private void Localise()
        {
            CGuiApi cgui = new CGuiApi();
            Form oForm = null;

            string res = string.Empty;

            try
            {
                oForm = this;
                if (cgui.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref res) != 1)
                    return;
            }
            catch
            {
            }
        }
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released here; base.Dispose then disposes the form and
			// its controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendarNewCreation));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCalendarName = new System.Windows.Forms.TextBox();
            this.cmbCreateFrom = new System.Windows.Forms.ComboBox();
            this.chkHolidays = new System.Windows.Forms.CheckBox();
            this.chkWtime = new System.Windows.Forms.CheckBox();
            this.chkWStarts = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtCalendarName
            // 
            resources.ApplyResources(this.txtCalendarName, "txtCalendarName");
            this.txtCalendarName.Name = "txtCalendarName";
            // 
            // cmbCreateFrom
            // 
            this.cmbCreateFrom.AllowDrop = true;
            this.cmbCreateFrom.DisplayMember = "<<Select from the List>>";
            this.cmbCreateFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCreateFrom.FormattingEnabled = true;
            this.cmbCreateFrom.Items.AddRange(new object[] {
            resources.GetString("cmbCreateFrom.Items")});
            resources.ApplyResources(this.cmbCreateFrom, "cmbCreateFrom");
            this.cmbCreateFrom.Name = "cmbCreateFrom";
            this.cmbCreateFrom.ValueMember = "<<select from the list>>";
            this.cmbCreateFrom.SelectedIndexChanged += new System.EventHandler(this.cmbCreateFrom_SelectedIndexChanged_1);
            // 
            // chkHolidays
            // 
            resources.ApplyResources(this.chkHolidays, "chkHolidays");
            this.chkHolidays.Name = "chkHolidays";
            this.chkHolidays.UseVisualStyleBackColor = true;
            this.chkHolidays.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // chkWtime
            // 
            resources.ApplyResources(this.chkWtime, "chkWtime");
            this.chkWtime.Name = "chkWtime";
            this.chkWtime.UseVisualStyleBackColor = true;
            // 
            // chkWStarts
            // 
            resources.ApplyResources(this.chkWStarts, "chkWStarts");
            this.chkWStarts.Name = "chkWStarts";
            this.chkWStarts.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // comboBox1
            // 
            this.comboBox1.AllowDrop = true;
            this.comboBox1.DisplayMember = "<<Select from the List>>";
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items")});
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.ValueMember = "<<select from the list>>";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.cmbCreateFrom_SelectedIndexChanged_1);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtCalendarName);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cmbCreateFrom);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.chkHolidays);
            this.groupBox3.Controls.Add(this.chkWStarts);
            this.groupBox3.Controls.Add(this.comboBox1);
            this.groupBox3.Controls.Add(this.chkWtime);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // frmCalendarNewCreation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalendarNewCreation";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmCalendarNewCreation_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion
        
    }
}
