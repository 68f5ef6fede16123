using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using Shared;
using WBizLogics;
namespace Masters
{
    public class frmChecklistDetails : System.Windows.Forms.Form
    {
        private int ChecklistID = -1;
        private int iChkP_id = -1; 
        private int iCheckPointID = -1; 
        public int iLevel = -1;
        public DataSet oDSChecklists = new DataSet(); 
        private DataRow oDrCheckRow = null; 
        private Tools oTools; 
        private CChecklist oChklist = new CChecklist(); 
        private int iEdt = 0;
        public int iChecklistItemId = 0; 
        private int iItemType = 0;
        private int iMainChkListID = 0;
        private DataSet oDsChildCheckListID = new DataSet();
        private DataSet oDsUserGroup = new DataSet();
        private NumberGenerator.NumberGen.DBOperation dbOper;
        private TableLayoutPanel tableLayoutPanel1; 
        private Button btnOK;
        private Button btnCancel;
        private Label label1;
        private TextBox txtChecklistName;
        private Label label2;
        private ComboBox cmbCheckListType;
        private Label lblUserGroup;
        private Button btnUserGroup;
        private TextBox txtCHKLHeader;
        private TextBox txtCHKLFooter;
        private Label lblFooter;
        private Label lblHeader;
        private Panel panel3;
        private Panel panel2;
        private TextBox txtReference;
        private Label label3;
        private Panel panel4;
        private GroupBox groupBox1;
        private Panel pCheckList;
        private GroupBox groupBox2; 
        private Label lblFooterCharCounter;
        private Label lblHeaderCharCounter; 
        private Panel pCheckGrp;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmChecklistDetails()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public frmChecklistDetails(ref Shared.Tools rTools)
        {
            InitializeComponent();
            oTools = rTools;
        }

        public frmChecklistDetails(ref Shared.Tools rTools, int iChkid, int iLvl)
        {
            InitializeComponent();
            oTools = rTools;
            iChkP_id = iChkid;
            iLevel = iLvl;
        }

        public frmChecklistDetails(ref Shared.Tools rTools, int iChkid, int iLvl, int iEdit, int iCpoint,int ItemType)
        {
            InitializeComponent();
            oTools = rTools;
            iChkP_id = iChkid;
            iLevel = iLvl;
            iEdt = iEdit;
            iCheckPointID = iCpoint;
            iItemType = ItemType;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            String srErr = String.Empty;
            try
            {
                // Check for CHECKLIST DESCRIPTION
                if (txtChecklistName.Text.ToString().Trim() == "")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2492"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtChecklistName.Focus();
                    return;
                }

                if (cmbCheckListType.SelectedIndex == -1 && iItemType!=2)
                {
                    MessageBox.Show("Please select Checklist Type." , oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmbCheckListType.Focus();
                    return;
                }
                // Check the dataset structure
                // If there is no data in Dataset then create it
                if ((oDSChecklists == null || oDSChecklists.Tables.Count == 0) || (oDSChecklists.Tables[0].Columns.Count == 0))
                {
                    oDSChecklists = new DataSet(); // new checklist
                    oDSChecklists.Tables.Add();
                    if (oDSChecklists.Tables[0].Columns.Contains("ITEM_DESCRIPTION") == false)
                        oDSChecklists.Tables[0].Columns.Add("ITEM_DESCRIPTION", typeof(System.String));
                    if (oDSChecklists.Tables[0].Columns.Contains("CHECKLIST_HEADER") == false)
                        oDSChecklists.Tables[0].Columns.Add("CHECKLIST_HEADER", typeof(System.String));
                    if (oDSChecklists.Tables[0].Columns.Contains("CHECKLIST_FOOTER") == false)
                        oDSChecklists.Tables[0].Columns.Add("CHECKLIST_FOOTER", typeof(System.String));
                    if (oDSChecklists.Tables[0].Columns.Contains("RECURRING_TYPE") == false)
                        oDSChecklists.Tables[0].Columns.Add("RECURRING_TYPE", typeof(System.Int32));
					if (iChkP_id > 0)
					{
						if (oDSChecklists.Tables[0].Columns.Contains("CHECKLIST_ID") == false)
							oDSChecklists.Tables[0].Columns.Add("CHECKLIST_ID", typeof(System.String));
						if (oDSChecklists.Tables[0].Columns.Contains("CHECKLIST_ITEM_ID") == false)
							oDSChecklists.Tables[0].Columns.Add("CHECKLIST_ITEM_ID", typeof(System.String));
                        if (oDSChecklists.Tables[0].Columns.Contains("PARENT_GROUP_ID") == false)
                            oDSChecklists.Tables[0].Columns.Add("PARENT_GROUP_ID", typeof(System.String));
                        if (oDSChecklists.Tables[0].Columns.Contains("REFERENCE") == false)
                            oDSChecklists.Tables[0].Columns.Add("REFERENCE", typeof(System.String));//BA-8576 
						
					}
                }

                if (iChkP_id <= 0)
                {
                    oDSChecklists.Tables[0].Rows.Clear();

                    DataRow dt = null;
                    dt = oDSChecklists.Tables[0].NewRow();
                    dt["ITEM_DESCRIPTION"] = txtChecklistName.Text;
                    dt["CHECKLIST_HEADER"] = txtCHKLHeader.Text;
                    dt["CHECKLIST_FOOTER"] = txtCHKLFooter.Text;
                    dt["RECURRING_TYPE"] = cmbCheckListType.SelectedIndex + 1;

                    // Update the data into the dataset oDSChecklists
                    oDSChecklists.Tables[0].Rows.Add(dt);
                    
                    oDSChecklists.AcceptChanges();

                    // add link to checklist table

                    if (oChklist.CreateChecklist(ref oDSChecklists, ref iChecklistItemId, oTools, ref srErr) == CEnum.ReturnCodes.FAILED)
                    {
                        if (srErr.Contains("Duplicate value") == true)
                        {
                            MessageBox.Show(srErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtChecklistName.Focus();
                        }
                        else
                        {
                            throw (new System.Exception(srErr));
                        }
                    }
                    else
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_119"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                    }
                }
                else
                {
                    oDSChecklists.Tables[0].Rows[0]["ITEM_DESCRIPTION"] = txtChecklistName.Text;

                    if (iItemType == 1) // For Checklist 
                    {
                        oDSChecklists.Tables[0].Rows[0]["CHECKLIST_HEADER"] = txtCHKLHeader.Text;
                        oDSChecklists.Tables[0].Rows[0]["CHECKLIST_FOOTER"] = txtCHKLFooter.Text;
                        oDSChecklists.Tables[0].Rows[0]["RECURRING_TYPE"] = cmbCheckListType.SelectedIndex + 1;
                    }
                    //BA-8576 
                    if (oDSChecklists.Tables[0].Columns.Contains("REFERENCE") == false)
                        oDSChecklists.Tables[0].Columns.Add("REFERENCE", typeof(System.String));
                    oDSChecklists.Tables[0].Rows[0]["REFERENCE"] = txtReference.Text.ToString();
                    
				// Update the existing record
                    if (iItemType == 2) //For Checklist Group
                    {
                        int pu_iSaveFlag = 0;
                        if (oChklist.UpdateChecklistGroup(ref oDSChecklists, 1, ref oTools, ref pu_iSaveFlag, ref srErr) == CEnum.ReturnCodes.FAILED)
                        {
                            throw (new System.Exception(srErr));
                        }

                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                    }
                    else
                    {
                        if (oChklist.UpdateChecklist(ref oDSChecklists, ref oTools, ref srErr) == CEnum.ReturnCodes.FAILED)
                        {
                            throw (new System.Exception(srErr));
                        }

                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
                return;
            }
        }

        public Boolean fn_CheckListExists(String sItemDescr)
        {
            String[] Query = new String[1];
            String sErrMsg = String.Empty;
            DataSet ds = new DataSet();
            Boolean retValue = false;
            try
            {


                Query[0] = "*,SELECT COUNT(DESCR) CNT FROM CHKL_MST_HDR WHERE UPPER(DESCR)=N'" + oTools.CompileSQL(sItemDescr) + "'";
                if (oTools.GetData(oTools.Native, Query, ref ds, ref sErrMsg) == 1)
                {
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        if (Convert.ToInt32(ds.Tables[0].Rows[0]["CNT"].ToString()) > 0)
                        {
                            retValue = true;
                        }
                    }
                }
                return retValue;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void fn_LinkUserGroup()
        {
            try
            {
                fn_getMainCheckListID();
                fn_LinkChildCheckListID();
                fn_LinkCheckPointID();
                if (fn_checkUserGroupExists() == false)
                    lblUserGroup.Text = "No User Groups defined";
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "fn_LinkUserGroup", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
        }

        public void fn_getMainCheckListID()
        {
            String[] Query = new String[1];
            String sErr = String.Empty;
            DataSet ds = new DataSet();
            try
            {
                Query[0] = "*,;WITH CTE AS\r\n                                (\r\n                                SELECT CMH.CHKL_ID, ISNULL(PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,DESCR,RECURRING_TYPE,ISNULL(LEVEL,0)LEVEL\r\n                                FROM CHKL_MST_HDR CMH where CMH.CHKL_ID=" + iChkP_id.ToString() + "\r\n                                UNION ALL\r\n                                SELECT CMH.CHKL_ID, ISNULL(CMH.PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,CMH.DESCR,CMH.RECURRING_TYPE,ISNULL(CMH.LEVEL,0)LEVEL\r\n                                FROM CHKL_MST_HDR CMH INNER JOIN CTE ON CTE.PARENT_GROUP_ID = CMH.CHKL_ID  \r\n                                )\r\n                                SELECT distinct * FROM CTE where PARENT_GROUP_ID=-1";
                int res = oTools.GetData(oTools.Native, Query, ref ds, ref sErr);
                if (res < 1) throw (new ApplicationException(sErr));

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {

                    if (ds.Tables[0].Rows[0]["CHKL_ID"].ToString() != "")
                        iMainChkListID = Convert.ToInt32(ds.Tables[0].Rows[0]["CHKL_ID"].ToString());
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "fn_getMainCheckListID", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
        }

        public void fn_LinkChildCheckListID()
        {
            try
            {
                String[] Query = new String[1];
                String[] Query1 = new String[1];
                String sErr = String.Empty;


                Query[0] = "*,;WITH CTE AS\r\n                                (\r\n                                SELECT CMH.CHKL_ID, ISNULL(PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,DESCR,RECURRING_TYPE,ISNULL(LEVEL,0)LEVEL\r\n                                FROM CHKL_MST_HDR CMH where CMH.CHKL_ID=" + iChkP_id.ToString() + "\r\n                                UNION ALL\r\n                                SELECT CMH.CHKL_ID, ISNULL(CMH.PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,CMH.DESCR,CMH.RECURRING_TYPE,ISNULL(CMH.LEVEL,0)LEVEL\r\n                                FROM CHKL_MST_HDR CMH INNER JOIN CTE ON CMH.PARENT_GROUP_ID = CTE.CHKL_ID  \r\n                                )\r\n                                SELECT distinct * FROM CTE";


                int res = oTools.GetData(oTools.Native, Query, ref oDsChildCheckListID, ref sErr);
                if (res < 1) throw (new ApplicationException(sErr));

                if (oDsChildCheckListID != null && oDsChildCheckListID.Tables.Count > 0 && oDsChildCheckListID.Tables[0].Rows.Count > 0)
                {

                    if (oDsUserGroup != null && oDsUserGroup.Tables.Count > 0)
                    {
                        foreach (DataRow drUsrGrp in oDsUserGroup.Tables[1].Select("CHK=1 AND ROW_STATUS='A'"))
                        {
                            foreach (DataRow drChkID in oDsChildCheckListID.Tables[0].Rows)
                            {
                                DataRow[] drChkLst = oDsUserGroup.Tables[2].Select("IS_INHERITTED=1 AND CHKL_ID=" + drChkID["CHKL_ID"]?.ToString());

                                if ((drChkID["PARENT_GROUP_ID"].ToString() == "-1" || drChkLst.Length != 0) || iChkP_id == Convert.ToInt32(drChkID["CHKL_ID"]))
                                {

                                    Query[0] = "IF NOT EXISTS(SELECT 1 from CHKL_USER_GROUP_LINK where CHKL_ID =" + drChkID["CHKL_ID"]?.ToString() + " AND CHKL_PNT_ID = 0 AND GROUP_CODE=" + drUsrGrp["GROUP_CODE"]?.ToString() + ")\r\n                                                INSERT INTO CHKL_USER_GROUP_LINK (CHKL_ID,CHKL_PNT_ID,CHKL_MAIN_ID,GROUP_CODE,IS_INHERITTED) \r\n                                                VALUES (" + drChkID["CHKL_ID"]?.ToString() + ",0," + iMainChkListID.ToString() + "," + drUsrGrp["GROUP_CODE"]?.ToString() + ", 0)";
                                }
                                else
                                {
                                    Query[0] = "IF NOT EXISTS(SELECT 1 from CHKL_USER_GROUP_LINK where CHKL_ID =" + drChkID["CHKL_ID"]?.ToString() + " AND CHKL_PNT_ID = 0 AND GROUP_CODE=" + drUsrGrp["GROUP_CODE"]?.ToString() + ")\r\n                                                BEGIN\r\n                                                INSERT INTO CHKL_USER_GROUP_LINK (CHKL_ID,CHKL_PNT_ID,CHKL_MAIN_ID,GROUP_CODE,IS_INHERITTED) \r\n                                                VALUES (" + drChkID["CHKL_ID"]?.ToString() + ",0," + iMainChkListID.ToString() + "," + drUsrGrp["GROUP_CODE"]?.ToString() + ", 1) END\r\n                                                ELSE\r\n                                                    BEGIN\r\n                                                         UPDATE CHKL_USER_GROUP_LINK SET IS_INHERITTED = 1 WHERE CHKL_ID =" + drChkID["CHKL_ID"]?.ToString() + " AND CHKL_PNT_ID = 0 AND GROUP_CODE=" + drUsrGrp["GROUP_CODE"]?.ToString() + "\r\n                                                    END";

                                }
                                res = oTools.ExecuteSQL(oTools.Native, Query, ref Query1, ref sErr);
                                if (res < 1) throw (new ApplicationException(sErr));

                            }
                        }
                        foreach (DataRow drUsrGrp in oDsUserGroup.Tables[1].Select("ROW_STATUS='D'"))
                        {
                            foreach (DataRow drChkID in oDsChildCheckListID.Tables[0].Rows)
                            {
                                //delete
                                Query[0] = "DELETE FROM CHKL_USER_GROUP_LINK WHERE CHKL_ID=" + drChkID["CHKL_ID"]?.ToString() + " AND CHKL_PNT_ID = 0 AND GROUP_CODE=" + drUsrGrp["GROUP_CODE"]?.ToString();
                                res = oTools.ExecuteSQL(oTools.Native, Query, ref Query1, ref sErr);
                                if (res < 1) throw (new ApplicationException(sErr));
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "fn_LinkChildCheckListID", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
        }




        public void fn_LinkCheckPointID()
        {
            String[] Query = new String[1];
            String sErr = String.Empty;
            String strPrnID = String.Empty;
            String[] Query1 = new String[1];
            DataSet dsChkPoint = new DataSet();
            try
            {
                if (oDsChildCheckListID != null && oDsChildCheckListID.Tables.Count > 0 && oDsChildCheckListID.Tables[0].Rows.Count > 0)
                {

                    foreach (DataRow dr1 in oDsChildCheckListID.Tables[0].Rows)
                    {
                        if (strPrnID == "")
                            strPrnID = dr1["CHKL_ID"].ToString();
                        else
                            strPrnID = strPrnID + "," + dr1["CHKL_ID"].ToString();
                    }
                    Query[0] = "*, SELECT CHKL_ID,CHK_PNT_ID FROM CHKL_MST_DTL WHERE CHKL_ID in (" + strPrnID + ") ORDER BY CHKL_ID";
                    int res = oTools.GetData(oTools.Native, Query, ref dsChkPoint, ref sErr);
                    if (res < 1) throw (new ApplicationException(sErr));

                    if (dsChkPoint != null && dsChkPoint.Tables.Count > 0 && dsChkPoint.Tables[0].Rows.Count > 0)
                    {

                        if (oDsUserGroup != null && oDsUserGroup.Tables.Count > 0)
                        {
                            foreach (DataRow drUsrGrp in oDsUserGroup.Tables[1].Select("CHK=1 AND ROW_STATUS='A'"))
                            {
                                foreach (DataRow dr in dsChkPoint.Tables[0].Rows)
                                {
                                    DataRow[] drChkLst = oDsUserGroup.Tables[2].Select("IS_INHERITTED=1 AND CHKL_ID=" + dr["CHKL_ID"]?.ToString()
                                        + " AND CHKL_PNT_ID=" + dr["CHK_PNT_ID"]?.ToString());

                                    if (drChkLst.Length != 0)
                                    {
                                        Query[0] = "IF NOT EXISTS(SELECT 1 from CHKL_USER_GROUP_LINK where CHKL_ID =" + dr["CHKL_ID"]?.ToString() + " AND CHKL_PNT_ID = " + dr["CHK_PNT_ID"]?.ToString() + " AND GROUP_CODE=" + drUsrGrp["GROUP_CODE"]?.ToString() + ")\r\n                                                INSERT INTO CHKL_USER_GROUP_LINK (CHKL_ID,CHKL_PNT_ID,CHKL_MAIN_ID,GROUP_CODE,IS_INHERITTED) \r\n                                                VALUES (" + dr["CHKL_ID"]?.ToString() + "," + dr["CHK_PNT_ID"]?.ToString() + "," + iMainChkListID.ToString() + "," + drUsrGrp["GROUP_CODE"]?.ToString() + ", 0)";
                                    }
                                    else
                                    {
                                        Query[0] = string.Format("IF NOT EXISTS(SELECT 1 FROM CHKL_USER_GROUP_LINK WHERE CHKL_ID = {0} AND CHKL_PNT_ID = {1} AND GROUP_CODE = {2})\r\n                                                                BEGIN \r\n                                                                    INSERT INTO CHKL_USER_GROUP_LINK (CHKL_ID,CHKL_PNT_ID,CHKL_MAIN_ID,GROUP_CODE,IS_INHERITTED) \r\n                                                                    VALUES ({0},{1},{3},{2},{4}) \r\n                                                                END \r\n                                                                ELSE  \r\n                                                                BEGIN  \r\n                                                                    UPDATE CHKL_USER_GROUP_LINK SET IS_INHERITTED = 1 \r\n                                                                    WHERE CHKL_ID = {0} AND CHKL_PNT_ID = {1} AND GROUP_CODE = {2} \r\n                                                                END",
                                                                                                                                        dr["CHKL_ID"], dr["CHK_PNT_ID"], drUsrGrp["GROUP_CODE"], iMainChkListID, 1);
                                    }
                                    res = oTools.ExecuteSQL(oTools.Native, Query, ref Query1, ref sErr);
                                    if (res < 1) throw (new ApplicationException(sErr));

                                }
                            }
                            foreach (DataRow drUsrGrp in oDsUserGroup.Tables[1].Select("ROW_STATUS='D'"))
                            {
                                foreach (DataRow dr in dsChkPoint.Tables[0].Rows)
                                {

                                    //delete
                                    Query[0] = "DELETE FROM CHKL_USER_GROUP_LINK WHERE CHKL_ID=" + dr["CHKL_ID"]?.ToString() +
                                        " AND CHKL_PNT_ID =" + dr["CHK_PNT_ID"]?.ToString() + "  AND GROUP_CODE=" + drUsrGrp["GROUP_CODE"]?.ToString();
                                    res = oTools.ExecuteSQL(oTools.Native, Query, ref Query1, ref sErr);
                                    if (res < 1) throw (new ApplicationException(sErr));
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "fn_LinkCheckPointID", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (iChkP_id > 0)
            {
                oDSChecklists.Clear();
            }
            Close();
        }

        /// <summary>
        /// Handles Loading of the Form and displayes the appropriate control for entry 
        /// based on the options passed. Text is also changed appropriately
        /// </summary>
        private void frmChecklistDetails_Load(object sender, EventArgs e)
        {
            int retValue = -1;
            string szErr = string.Empty;
            try
            {
                    pCheckList.Dock = DockStyle.Fill;
                    pCheckGrp.Visible = false;
                    pCheckList.Visible = true;
                    this.Height = 454; //BA-8618
                if (iChecklistItemId > 0)
                {
                    retValue = FillValues(iChecklistItemId, ref szErr);
                    if ((retValue != 1) && (szErr != string.Empty) && (szErr != ""))
                        throw (new Exception(szErr));                    
                    if (iItemType == 2)
                    {
                        this.Text = "Checklist Group";
                        label1.Text = "Group Description:*";
                        label2.Visible = false;
                        cmbCheckListType.Visible = false;
                        txtCHKLHeader.Enabled = false;
                        txtCHKLFooter.Enabled = false;
                        lblHeader.Enabled = false;
                        lblFooter.Enabled = false;
                        pCheckList.Visible = false;
                        pCheckGrp.Visible = true;
                        this.Height = 310; //BA-8618 
                        pCheckGrp.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        this.Text = "Checklist";                      
                        pCheckList.Dock = DockStyle.Fill;
                        pCheckGrp.Visible = false;
                        pCheckList.Visible = true;
                        this.Height = 458;//BA-8612
                    }
                }
                else
                {
                    //BA-8618
                    this.Height = 428; //BA-8917
                    panel4.Height = 50; //BA-8618
                    panel2.Visible = false;
                }
                if (iEdt > 0)
                {
                    btnUserGroup.Visible = true;
                    lblUserGroup.Visible = true;
                    if (fn_checkUserGroupExists() == true)
                        lblUserGroup.Text = "User Group Defined";
                }
                else
                {
                    btnUserGroup.Visible = false;
                    lblUserGroup.Visible = false;
                }

                Localise();

                //WorkFlow
                        CWEIManager workflow = null;
                        object obj = null;
                        workflow = new CWEIManager(ref oTools);
                        obj = this;
                        string szWEIErr = string.Empty;
                        if (workflow.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref obj, ref szWEIErr) != (int)CWEIManager.ReturnCode.SUCCESS)
                        {

                        }
                //End WorkFlow
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "frmChecklistDetails_Load", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
        }

        public bool fn_checkUserGroupExists()
        {
            String sErr = String.Empty;
            DataSet dsVBG = new DataSet();

            try
            {
                CChecklist oChklist = new CChecklist();
                if (oChklist.GetListDetails(iChkP_id, iChecklistItemId, -1, ref dsVBG, ref oTools, ref sErr) == CEnum.ReturnCodes.SUCCESS)
                {
                    if (dsVBG != null && dsVBG.Tables.Count > 0 && dsVBG.Tables[0].Rows.Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "fn_checkUserGroupExists", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
                return false;
            }
        }

        #region Private Methods

        /// <summary>
        /// Localises this form according to the language settings
        /// </summary>
        private void Localise()
        {
            CGuiApi api = new CGuiApi();
            Form ctrl = null;
            String szErr = String.Empty;

            try
            {
                ctrl = this;
                if (api.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref ctrl, ref szErr) != 1)
                {
                }
            }
            catch
            {
            }

        }

        #endregion

        private void btnUserGroup_Click(object sender, EventArgs e)
        {
            try
            {
                frmChecklistUserGroup frm = new frmChecklistUserGroup(ref oTools, iChkP_id, iChecklistItemId, iItemType);
                frm.ShowDialog();
                oDsUserGroup = frm.oDsChecklistUserGroup;
            }
            catch
            {
            }
        }

        private void lblUserGroup_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

		//BA-8915
        private void txtCHKLHeader_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtCHKLHeader.Text.Length <= 500)
                {
                    int iRemain = Convert.ToInt32(500 - txtCHKLHeader.Text.Length);
                    lblHeaderCharCounter.Text = iRemain.ToString()+" remaining";
                }
                else
                {
                    lblHeaderCharCounter.Text = "0 remaining";
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace); }
                catch { }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void txtCHKLFooter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtCHKLFooter.Text.Length <= 500)
                {
                    int iRemain = Convert.ToInt32(500 - txtCHKLFooter.Text.Length);
                    lblFooterCharCounter.Text = iRemain.ToString() + " remaining";
                }
                else
                {
                    lblFooterCharCounter.Text = "0 remaining";
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace); }
                catch { }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Methods Internal to GUI

        /// <summary>
        /// Fills the text boxs involved in form depending on the checklistID
        /// </summary>
        /// <param name="iChkid"></param>
        /// <param name="srErr"></param>
        /// <returns></returns>
        private int FillValues(int iChkid, ref String srErr)
        {
            int retValue = -1;
            try
            {

                if (iItemType == 2)
                {
                    if (oChklist.GetListDetails(iChkP_id, iChkid, 2, ref oDSChecklists, ref oTools, ref srErr) == CEnum.ReturnCodes.SUCCESS)
                    {
                        if (oDSChecklists.Tables.Count > 0 && oDSChecklists.Tables.Contains("CHECKLIST_ITEM_DETAILS"))
                        {
                            oDrCheckRow = oDSChecklists.Tables["CHECKLIST_ITEM_DETAILS"].Rows[0];
                            if (oDrCheckRow != null)
                            {
                                txtChecklistName.Text = oDrCheckRow["ITEM_DESCRIPTION"].ToString();
                                if (!(oDrCheckRow["REFERENCE"] == System.DBNull.Value)) //BA-8576
                                    txtReference.Text = oDrCheckRow["REFERENCE"].ToString();
                                retValue = 1;
                            }
                            oDSChecklists.Tables["CHECKLIST_ITEM_DETAILS"].AcceptChanges();
                        }
                    }
                }
                else
                {
                    if (oChklist.GetListDetails(iChkid, 0, 1, ref oDSChecklists, ref oTools, ref srErr) == CEnum.ReturnCodes.SUCCESS)
                    {

                        if (oDSChecklists.Tables.Count > 0 && oDSChecklists.Tables.Contains("CHECKLIST_HEADER"))
                        {
                            oDrCheckRow = oDSChecklists.Tables["CHECKLIST_HEADER"].Rows[0];
                            if (oDrCheckRow != null)
                            {
                                txtChecklistName.Text = oDrCheckRow["ITEM_DESCRIPTION"].ToString();
                                if (!(oDrCheckRow["CHECKLIST_HEADER"] == System.DBNull.Value))
                                    txtCHKLHeader.Text = oDrCheckRow["CHECKLIST_HEADER"].ToString();
                                if (!(oDrCheckRow["CHECKLIST_FOOTER"] == System.DBNull.Value))
                                    txtCHKLFooter.Text = oDrCheckRow["CHECKLIST_FOOTER"].ToString();
                                if (!(oDrCheckRow["RECURRING_TYPE"] == System.DBNull.Value))
                                    cmbCheckListType.SelectedIndex = oTools.ConvertToInt(oDrCheckRow["RECURRING_TYPE"].ToString()) - 1;
                                retValue = 1;
                            }
                            oDSChecklists.Tables["CHECKLIST_HEADER"].AcceptChanges();
                        }
                    }
                }
                return retValue;
            }
            catch (Exception ex)
            {
                srErr = ex.Message.ToString();
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", this.Name, "Masters");
                }
                catch
                {
                }
                return -1;
            }
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChecklistDetails));
            this.txtCHKLFooter = new System.Windows.Forms.TextBox();
            this.txtCHKLHeader = new System.Windows.Forms.TextBox();
            this.lblUserGroup = new System.Windows.Forms.Label();
            this.btnUserGroup = new System.Windows.Forms.Button();
            this.cmbCheckListType = new System.Windows.Forms.ComboBox();
            this.lblFooter = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtChecklistName = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pCheckGrp = new System.Windows.Forms.Panel();
            this.pCheckList = new System.Windows.Forms.Panel();
            this.lblFooterCharCounter = new System.Windows.Forms.Label();
            this.lblHeaderCharCounter = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pCheckGrp.SuspendLayout();
            this.pCheckList.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCHKLFooter
            // 
            resources.ApplyResources(this.txtCHKLFooter, "txtCHKLFooter");
            this.txtCHKLFooter.Name = "txtCHKLFooter";
            this.txtCHKLFooter.TextChanged += new System.EventHandler(this.txtCHKLFooter_TextChanged);
            // 
            // txtCHKLHeader
            // 
            resources.ApplyResources(this.txtCHKLHeader, "txtCHKLHeader");
            this.txtCHKLHeader.Name = "txtCHKLHeader";
            this.txtCHKLHeader.TextChanged += new System.EventHandler(this.txtCHKLHeader_TextChanged);
            // 
            // lblUserGroup
            // 
            resources.ApplyResources(this.lblUserGroup, "lblUserGroup");
            this.lblUserGroup.Name = "lblUserGroup";
            this.lblUserGroup.Click += new System.EventHandler(this.lblUserGroup_Click);
            // 
            // btnUserGroup
            // 
            resources.ApplyResources(this.btnUserGroup, "btnUserGroup");
            this.btnUserGroup.Name = "btnUserGroup";
            this.btnUserGroup.UseVisualStyleBackColor = true;
            this.btnUserGroup.Click += new System.EventHandler(this.btnUserGroup_Click);
            // 
            // cmbCheckListType
            // 
            this.cmbCheckListType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckListType.FormattingEnabled = true;
            this.cmbCheckListType.Items.AddRange(new object[] {
            resources.GetString("cmbCheckListType.Items"),
            resources.GetString("cmbCheckListType.Items1"),
            resources.GetString("cmbCheckListType.Items2")});
            resources.ApplyResources(this.cmbCheckListType, "cmbCheckListType");
            this.cmbCheckListType.Name = "cmbCheckListType";
            // 
            // lblFooter
            // 
            resources.ApplyResources(this.lblFooter, "lblFooter");
            this.lblFooter.Name = "lblFooter";
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.Name = "lblHeader";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtChecklistName
            // 
            resources.ApplyResources(this.txtChecklistName, "txtChecklistName");
            this.txtChecklistName.Name = "txtChecklistName";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            // panel2
            // 
            this.panel2.Controls.Add(this.btnUserGroup);
            this.panel2.Controls.Add(this.lblUserGroup);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtChecklistName);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.cmbCheckListType);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // txtReference
            // 
            resources.ApplyResources(this.txtReference, "txtReference");
            this.txtReference.Name = "txtReference";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.panel2);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pCheckGrp);
            this.groupBox1.Controls.Add(this.pCheckList);
            this.groupBox1.Controls.Add(this.panel3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pCheckGrp
            // 
            this.pCheckGrp.Controls.Add(this.txtReference);
            this.pCheckGrp.Controls.Add(this.label3);
            resources.ApplyResources(this.pCheckGrp, "pCheckGrp");
            this.pCheckGrp.Name = "pCheckGrp";
            // 
            // pCheckList
            // 
            this.pCheckList.Controls.Add(this.lblFooterCharCounter);
            this.pCheckList.Controls.Add(this.lblHeaderCharCounter);
            this.pCheckList.Controls.Add(this.txtCHKLFooter);
            this.pCheckList.Controls.Add(this.lblFooter);
            this.pCheckList.Controls.Add(this.txtCHKLHeader);
            this.pCheckList.Controls.Add(this.lblHeader);
            resources.ApplyResources(this.pCheckList, "pCheckList");
            this.pCheckList.Name = "pCheckList";
            // 
            // lblFooterCharCounter
            // 
            resources.ApplyResources(this.lblFooterCharCounter, "lblFooterCharCounter");
            this.lblFooterCharCounter.Name = "lblFooterCharCounter";
            // 
            // lblHeaderCharCounter
            // 
            resources.ApplyResources(this.lblHeaderCharCounter, "lblHeaderCharCounter");
            this.lblHeaderCharCounter.Name = "lblHeaderCharCounter";
            // 
            // frmChecklistDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChecklistDetails";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmChecklistDetails_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pCheckGrp.ResumeLayout(false);
            this.pCheckGrp.PerformLayout();
            this.pCheckList.ResumeLayout(false);
            this.pCheckList.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
