using System;
using System.Windows.Forms;

using System.Data;



using WMsg;

using DevExpress.XtraTreeList;



namespace Masters

{
	public class frmCustomer : System.Windows.Forms.Form
	{
		
		private System.Windows.Forms.Button btnContact;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnUpdate;
		
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label lblCustomerCode;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.TextBox txtAddress3;
		private System.Windows.Forms.TextBox txtAddress4;
		private System.Windows.Forms.TextBox txtPhone;
		private System.Windows.Forms.TextBox txtMobile;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.GroupBox gboCustomerMaster;
		
		private DataSet oDs = new DataSet();
		private DataSet oDsLoad = new DataSet();
		private bool bAppStat = false;
		private int iCanEdit = 1;
		private DevExpress.XtraTreeList.TreeList xtlAM;
		private DevExpress.XtraTreeList.TreeList xtlCM;
		private int FillGrid(string [] sSqlString, ref string sFillErr)
		{
			string [] saFetch = new string[1];
			string sErrMsg = "";

			int iReturn = -1;
			int iResult = -1;

			try 
			{
				saFetch[0] = sSqlString[0];
			
				iReturn = oTools.GetData(oTools.Native, saFetch, ref oDs, ref sErrMsg);
			
				if(iReturn == -1)
				{					
					sFillErr = sErrMsg;
					iResult = iReturn;
					return iResult;
				}
			}
			catch(Exception e)
			{
				try {oTools.ErrorLog(e.ToString(),e.Message,"",this.Name,"Masters");} catch {;}
				return iResult;
			}
			
			try 
			{
                xtlCM.ClearNodes();
                xtlCM.DataSource = oDs.Tables[0].DefaultView;
                xtlCM.KeyFieldName = "CUSTOMER_CODe";
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["CUSTOMER_CODE"] };
                if (xtlCM.Nodes.Count > 0)
                {
                    xtlCM.Nodes.FirstNode.Selected = true;
                }
			}
			catch(Exception ex) 
			{
				iResult = 0;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				return iResult;
			}

			iResult = 1;
			return iResult;
		}
		private int FillGrid(ref string sFillErr)
		{
			string [] saFetch = new string[1];
			string sErrMsg = "";

			int iReturn = -1;
			int iResult = -1;

			try 
			{
                saFetch[0] = "*,SELECT  '' as CUSTOMER_CODE,APP_STAT_CODE,DESCRIPTION,RESPONSE_VALUE,0 as FAC, '' as CAC,REVISION_REQUIRED as REQ" +
                         "  FROM APPROV_STAT_MSTR ORDER BY APP_STAT_CODE";
			
				iReturn = oTools.GetData(oTools.Native, saFetch, ref oDsLoad, ref sErrMsg);
			
				if(iReturn == -1)
				{					
					sFillErr = sErrMsg;
					iResult = iReturn;
					return iResult;
				}
			}
			catch(Exception e)
			{
				try {oTools.ErrorLog(e.ToString(),e.Message,"",this.Name,"Masters");} catch {;}
				return iResult;
			}
			
			try 
			{
                xtlAM.ClearNodes();
                xtlAM.DataSource = oDsLoad.Tables[0].DefaultView;
                xtlAM.KeyFieldName = "APP_STAT_CODe";
                oDsLoad.Tables[0].PrimaryKey = new DataColumn[] { oDsLoad.Tables[0].Columns["APP_STAT_CODE"] };
                xtlAM.Nodes.FirstNode.Selected = true;
		
			}
			catch(Exception ex) 
			{
				iResult = 0;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				return iResult;
			}

			iResult = 1;
			return iResult;
		}

		private int FillASCGrid(ref string sFillErr)
		{
			string [] saFetch = new string[1];
			string sErrMsg = "";

			int iReturn = -1;
			int iResult = -1;

			try 
			{
                saFetch[0] = "*,SELECT CUSTOMER_CODE,APP_STAT_CODE,DESCRIPTION,RESPONSE_VALUE,FIRST_ANTICIPATED as FAC,CLIENT_CODE as CAC,REVISION_REQUIRED as REQ FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE= N'" + oTools.CompileSQL(xtlCM.Selection[0].GetValue("CUSTOMER_CODE").ToString()) + "'";			
				iReturn = oTools.GetData(oTools.Native, saFetch, ref oDsLoad, ref sErrMsg);
			
				if(iReturn == -1)
				{					
					sFillErr = sErrMsg;
					iResult = iReturn;
					return iResult;
				}
			}
			catch(Exception e)
			{
				try {oTools.ErrorLog(e.ToString(),e.Message,"",this.Name,"Masters");} catch {;}
				return iResult;
			}
			
			try 
			{
                xtlAM.ClearNodes();
                xtlAM.DataSource = oDsLoad.Tables[0].DefaultView;
                xtlAM.KeyFieldName = "APP_STAT_CODe";
                oDsLoad.Tables[0].PrimaryKey = new DataColumn[] { oDsLoad.Tables[0].Columns["APP_STAT_CODE"] };
			}
			catch(Exception ex) 
			{
				iResult = 0;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				return iResult;
			}

			iResult = 1;
			return iResult;
		}

		private int FillASCGrid(string sCustomerCode,ref string sFillErr)
		{
			string [] saFetch = new string[1];
			string sErrMsg = "";

			int iReturn = -1;
			int iResult = -1;

			try 
			{
                saFetch[0] = "*,SELECT CUSTOMER_CODE,APP_STAT_CODE,DESCRIPTION,RESPONSE_VALUE,FIRST_ANTICIPATED as FAC,CLIENT_CODE as CAC,REVISION_REQUIRED as REQ FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE= N'" + oTools.CompileSQL(sCustomerCode) + "'";
			
				iReturn = oTools.GetData(oTools.Native, saFetch, ref oDsLoad, ref sErrMsg);
			
				if(iReturn == -1)
				{					
					sFillErr = sErrMsg;
					iResult = iReturn;
					return iResult;
				}
			}
			catch(Exception e)
			{
				try {oTools.ErrorLog(e.ToString(),e.Message,"",this.Name,"Masters");} catch {;}
				return iResult;
			}
			
			try 
			{
                xtlAM.ClearNodes();
                xtlAM.DataSource = oDsLoad.Tables[0].DefaultView;
                xtlAM.KeyFieldName = "APP_STAT_CODe";
                oDsLoad.Tables[0].PrimaryKey = new DataColumn[] { oDsLoad.Tables[0].Columns["APP_STAT_CODE"] };
                xtlAM.OptionsBehavior.Editable=true;
                    if (oDsLoad.Tables[0].Rows.Count < 1)
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4153"), 1100830, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        iResult = -1;
                        return iResult;
                    }
			}
			catch(Exception ex) 
			{
				iResult = 0;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				return iResult;
			}

			iResult = 1;
			return iResult;
		}


		private int FillTextBoxs( ref string sErrSel)
		{
			int iReturn = -1;

			try
			{
                txtCode.Text = xtlCM.Selection[0]["CUSTOMER_CODE"].ToString();
                txtName.Text = xtlCM.Selection[0]["NAME"].ToString();
                txtPhone.Text = xtlCM.Selection[0]["PHONE"].ToString();
                txtMobile.Text = xtlCM.Selection[0]["MOBILE"].ToString();
                txtFax.Text = xtlCM.Selection[0]["FAX"].ToString();
                txtEmail.Text = xtlCM.Selection[0]["EMAIL"].ToString();
                txtAddress1.Text = xtlCM.Selection[0]["ADDR1"].ToString();
                txtAddress2.Text = xtlCM.Selection[0]["ADDR2"].ToString();
                txtAdd3.Text = xtlCM.Selection[0]["ADDR3"].ToString();
                txtCity.Text = xtlCM.Selection[0]["CITY"].ToString();
            }
			catch(Exception ex)
			{
				sErrSel = ex.Message.ToString();
				iReturn = -1;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"FillTextBoxs",this.Name,"Masters");} catch {;}
				return iReturn;
			}

			iReturn = 1;
			return iReturn;
		}

		private int InsertToDataBase(ref string srErrIns)
		{
			string [] saFetch = new string[1];
			string [] saSql = new string[1];
			string sError = "";
			string sDateErr = "";
			string sDate = "";
			DataRow oNewRow = null;
			int iReturn = 0;
			int iResult = -1;

			try
			{
				iReturn = oTools.GetDate(ref sDate, ref sDateErr);
			}
			catch (Exception ex)
			{
				srErrIns = sError;
				iResult = iReturn;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				return iResult;
				
			}

			try
			{
				saSql[0] =	"INSERT INTO CUSTOMER_MSTR(CUSTOMER_CODE,NAME,ADDR1, ADDR2, ADDR3,CITY, PHONE, MOBILE, " +
							"FAX,EMAIL,LAST_EDITED_BY,LAST_EDITED_ON) " +
							"VALUES( N'" + oTools.CompileSQL(txtCode.Text).Trim() + "', N'" + oTools.CompileSQL(txtName.Text).Trim() + "', N'" + oTools.CompileSQL(txtAddress1.Text).Trim() + "', N'" + oTools.CompileSQL(txtAddress2.Text).Trim() + "', " +
							"N'" + oTools.CompileSQL(txtAdd3.Text).Trim() + "', N'" + oTools.CompileSQL(txtCity.Text).Trim() + "', " +
							"N'" + oTools.CompileSQL(txtPhone.Text).Trim() + "', N'" + oTools.CompileSQL(txtMobile.Text).Trim() + "', " +
							"N'" + oTools.CompileSQL(txtFax.Text).Trim() + "', N'" + oTools.CompileSQL(txtEmail.Text).Trim() + "', N'" + oTools.CompileSQL(oTools.LoginName) + "', N'" + sDate + "')"	;			

				iReturn = oTools.ExecuteSQL(oTools.Native, saSql, ref saFetch, ref sError);

						
				if(iReturn == -1)
				{
					srErrIns = sError;
					iResult = iReturn;
					return iResult;
				}
			}
			catch(Exception ex)
			{
				iResult = -1;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"InsertToDataBase",this.Name,"Masters");} catch {;}
				
				return iResult;
			}
			
			try
			{
				oNewRow = oDs.Tables[0].NewRow();
                oNewRow["CUSTOMER_CODE"] = txtCode.Text.Trim();
                oNewRow["NAME"] = txtName.Text.Trim();
                oNewRow["PHONE"] = txtPhone.Text.Trim();
                oNewRow["MOBILE"] = txtMobile.Text.Trim();
                oNewRow["FAX"] = txtFax.Text.Trim();
                oNewRow["EMAIL"] = txtEmail.Text.Trim();
                oNewRow["ADDR1"] = txtAddress1.Text.Trim();
                oNewRow["ADDR2"] = txtAddress2.Text.Trim();
                oNewRow["ADDR3"] = txtAdd3.Text.Trim();
                oNewRow["CITY"] = txtCity.Text.Trim();
                oNewRow["EMAIL"] = txtEmail.Text.Trim();
				oDs.Tables[0].Rows.Add(oNewRow);
				oDs.AcceptChanges();
			}
			catch(Exception ex)
			{
				srErrIns = sError;
				iResult = 0;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"InsertToDataBase",this.Name,"Masters");} catch {;}
				return iResult;
			}

			iResult = 1;
			return iResult;
		}

		private int UpdateDataBase(ref string srErrUpdate)
		{
			string [] saFetch = new string[1];
			string [] saSql = new string[1];
			string [] saKey = new string[1];
			string sError = "";
			DataRow oRow = null;
			int iReturn = 0;
			int iResult = -1;


			try
			{
                saSql[0] =	"UPDATE CUSTOMER_MSTR SET NAME= N'" + oTools.CompileSQL(txtName.Text).Trim()
                            + "',ADDR1= N'" + oTools.CompileSQL(txtAddress1.Text).Trim()
                            + "',ADDR2= N'" + oTools.CompileSQL(txtAddress2.Text).Trim()
                            + "',ADDR3= N'" + oTools.CompileSQL(txtAdd3.Text).Trim()
                            + "',PHONE= N'" + oTools.CompileSQL(txtPhone.Text).Trim()
                            + "',MOBILE= N'" + oTools.CompileSQL(txtMobile.Text).Trim()
                            + "',FAX= N'" + oTools.CompileSQL(txtFax.Text).Trim() 
                            + "',EMAIL= N'" + oTools.CompileSQL(txtEmail.Text).Trim()
                            + "',CITY= N'" + oTools.CompileSQL(txtCity.Text).Trim() 
                            + "' WHERE CUSTOMER_CODE= N'" + oTools.CompileSQL(xtlCM.Selection[0]["CUSTOMER_CODE"].ToString()) + "' " +
                            "AND NAME= N'" + oTools.CompileSQL(xtlCM.Selection[0]["NAME"].ToString()) + "'";				
				
                
                iReturn = oTools.ExecuteSQL(oTools.Native, saSql, ref saFetch, ref sError);

						
				if(iReturn == -1)
				{
					srErrUpdate = sError;
					iResult = iReturn;
					return iResult;
				}
			}
			catch(Exception ex)
			{
				iResult = -1;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				
				return iResult;
			}
			
			try
			{
                oRow = oDs.Tables[0].Rows.Find(xtlCM.Selection[0].GetValue("CUSTOMER_CODE"));
                oRow["CUSTOMER_CODE"] = txtCode.Text.Trim();
                oRow["NAME"] = txtName.Text.Trim();
                oRow["PHONE"] = txtPhone.Text.Trim();
                oRow["MOBILE"] = txtMobile.Text.Trim();
                oRow["EMAIL"] = txtEmail.Text.Trim();
                oRow["ADDR1"] = txtAddress1.Text.Trim();
                oRow["ADDR2"] = txtAddress2.Text.Trim();
                oRow["ADDR3"] = txtAdd3.Text.Trim();
                oRow["CITY"] = txtCity.Text.Trim();
                oRow["EMAIL"] = txtEmail.Text.Trim();
                oRow["FAX"] = txtFax.Text.Trim();
				oDs.AcceptChanges();
			}
			catch(Exception ex)
			{
				srErrUpdate = sError;
				iResult = 0;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				return iResult;
			}

			iResult = 1;
			return iResult;
		}

		private int DeleteRecord(ref string srEDelete)
		{
			string [] saSql = new string[1];
			string [] saFetch = new string[1];
			string sError = "";
			
			DataRow oRow = null;

			int iReturn = 0;
			int iResult = -1;
			
			
			try
			{
				saFetch[0] = "";
				saSql[0] = "DELETE FROM CUSTOMER_MSTR WHERE CUSTOMER_CODE= N'" + oTools.CompileSQL(xtlCM.Selection[0]["CUSTOMER_CODE"].ToString()) + "'";

				iReturn = oTools.ExecuteSQL(oTools.Native, saSql, ref saFetch, ref sError);

						
				if(iReturn == -1)
				{
					srEDelete = sError;
					iResult = iReturn;
					return iResult;
				}
			}
			catch(Exception ex)
			{
				iResult = -1;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				
				return iResult;
			}
			
			try
			{
                oRow = oDs.Tables[0].Rows.Find(xtlCM.Selection[0].GetValue("CUSTOMER_CODE"));
				oDs.Tables[0].Rows.Remove(oRow);
				oDs.AcceptChanges();
				btnContact.Enabled = false;
				btnDelete.Enabled = false;
				btnUpdate.Enabled = false;
                llbEditApprovalCode.Enabled = false;
			}
			catch(Exception ex)
			{
				srEDelete = sError;
				iResult = 0;
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				return iResult;
			}

			iResult = 1;
			return iResult;
		}


        private int FindIfCustomerExists(string sCustomerCode, ref int iCount, ref string sErr)
        {
            string[] sSql = new string[2];
            int iReturn = -1;
            System.Data.DataSet oCustomerFind = new System.Data.DataSet();

            sSql[0] = "*,SELECT  COUNT(*) AS ICOUNT "+
                        " FROM  CUSTOMER_MSTR " +
                        " WHERE CUSTOMER_CODE =  N'" + oTools.CompileSQL(sCustomerCode) + "'";

            try
            {
                iReturn = oTools.GetData(oTools.Native, sSql, ref oCustomerFind, ref sErr);

                if (iReturn == -1)
                {
                    return iReturn;
                }

                if (iReturn == 1)
                {
                    iCount = Convert.ToInt32(oCustomerFind.Tables[0].Rows[0]["ICOUNT"].ToString());
                }
            }
            catch
            {
                iReturn = -1;
            }

            iReturn = 1;
            return iReturn;
        }

        private void ClearControls()
        {
            txtCode.Text = "";
            txtName.Text = "";
            txtPhone.Text = "";
            txtMobile.Text = "";
            txtEmail.Text = "";
            txtAddress1.Text = "";
            txtAddress2.Text = "";
            txtAdd3.Text = "";
            txtCity.Text = "";
            txtFax.Text = "";
            xtlCM.Selection.Clear();
        }

		private void frmCustomer_Load(object sender, System.EventArgs e)
		{
			string sErr = "";
			int iReturn = -1;
            oTools.Localize(this, (Shared.Enumerators.FormID)228);
            
           	string [] saSql = new string[1];
			saSql[0] = "*,SELECT CUSTOMER_CODE,NAME,PHONE,MOBILE,FAX,EMAIL,ADDR1,ADDR2,ADDR3,CITY FROM CUSTOMER_MSTR WHERE 1=0";

			try
			{
				Cursor.Current = Cursors.WaitCursor;
                oTools.Msg("Loading details...");

                Shared.WidowsXP.XPVisualize(this);

                iReturn = oSecurity.GetAdminAccess(oTools.LoginName, ref sErr);
                if (iReturn == -1 || iReturn == 0)
                {
                    btnAdd.Enabled = false;
                    btnUpdate.Enabled = false;
                    btnDelete.Enabled = false;
					btnAppStatCode.Enabled = false;
                    btnContact.Enabled = false;
                    llbEditApprovalCode.Enabled = false;
                    iCanEdit = 0;
				}

				btnUpdate.Enabled = false;
				btnDelete.Enabled = false;
                btnAppStatCode.Enabled = false;
				btnContact.Enabled = false;
				iReturn = FillGrid(saSql, ref sErr);
								
				Cursor.Current = Cursors.Default;

				if(iReturn == -1)
				{
					MessageBox.Show(oTools.GetMessage("Error reading data:, " + sErr, 1100831, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					oTools.Msg();
					return;
				}
				
				if(iReturn > 0)
				{
                    if (xtlCM.Nodes.Count > 0)
                    {
                        if (xtlCM.Selection.Count > 0)
                        {
                            // Call the new 'selectedchanged' event handler.
                            xtlCM_SelectionChanged(sender, e);
                        }
                    }
				}

				btnSearch_Click(sender,e);
				txtCode.Focus();
                Localise();

                Shared.CWEIManager oCWEI = null;
                object oCaller = null;

                oCWEI = new Shared.CWEIManager(ref oTools);

                oCaller = this;

                string strLocReturn = String.Empty;


                oCWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oCaller, ref strLocReturn);
			}
			catch(Exception ex) 
			{
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
			}
			Cursor.Current = Cursors.Default;
			oTools.Msg();
		}
		
		private void frmCustomer_Activated(object sender, System.EventArgs e)
		{
			
		}

		private Shared.Tools oTools;		
		
		
		private WSecurity.Tools oSecurity;

        private bool bclick = false;
		
		private void xtlCM_SelectionChanged(object sender, System.EventArgs e)
		{
			string sErr = "";
			int iReturn = -1;
            xtlAM.Refresh();
			if(xtlCM.Selection.Count == 0)
			{
				return;
			}
            if (iCanEdit == 1)
            {
                btnUpdate.Enabled = true;
                btnDelete.Enabled = true;
                btnContact.Enabled = true;
                llbEditApprovalCode.Enabled=true;
				btnAppStatCode.Enabled = true;
            }
			try
			{
				iReturn = FillTextBoxs(ref sErr);
				if(iReturn == -1)
				{
					return;
				}

				iReturn = FillASCGrid(ref sErr);
				if(iReturn == -1)
				{
					return;
				}
				if(iReturn > 0)
				{
					btnContact.Enabled = true;
				}
			}
			catch(Exception ex){  try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}} 
		}

		private void xtlCM_Click(object sender, System.EventArgs e)
		{
			xtlCM_SelectionChanged(sender, e);
		}
		
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			int iReturn = -1;
			string sErr = "";

			if(oTools.CompileSQL(txtCode.Text.Trim()) == "")
			{
				MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7729"),1100832,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtCode.Text = "";
				txtCode.Focus();
				return;
			}
			if(oTools.CompileSQL(txtName.Text.Trim()) == "")
			{
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7730"), 1100833, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtName.Text = "";
				txtName.Focus();
				return;
			}
			if(txtEmail.Text != "")
			{
				try
				{
                    System.Text.RegularExpressions.Regex oRegExEmail = new System.Text.RegularExpressions.Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                    System.Text.RegularExpressions.Match oMatchEmail = oRegExEmail.Match(txtEmail.Text);
                    if (!oMatchEmail.Success || !oMatchEmail.Value.Equals(txtEmail.Text))
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1844"), 1100834, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEmail.Focus();
                        return;
                    }
				}

				catch{;}
			}
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				iReturn = InsertToDataBase(ref sErr);
				Cursor.Current = Cursors.Default;
				
				if(iReturn == -1)
				{
					MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					txtCode.Focus();
					return;
				}

				if(iReturn > 0)
				{
                    if (xtlCM.Nodes.Count > 0)
                    {
                        xtlCM.FocusedNode = xtlCM.Nodes.FirstNode;
                        xtlCM.FocusedNode = null;
                        xtlCM.Selection.Clear();
                    }
                    xtlAM.OptionsBehavior.Editable = false;
                    xtlCM.FocusedNode = xtlCM.Nodes.LastNode;
                    xtlAM.MakeNodeVisible(xtlAM.Nodes.LastNode);
                    xtlAM.Refresh();
					txtCode.Focus();
				}
			}
			catch(Exception ex) 
			{
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			int iReturn = -1;
			string sErr = "";
			if(oTools.CompileSQL(txtCode.Text.Trim()) == "")
			{
				MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7660"),1100836,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtCode.Text = "";
				txtCode.Focus();
				return;
			}
			if(oTools.CompileSQL(txtName.Text.Trim()) == "")
			{
				MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7661"), 1100837, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtName.Text = "";
				txtName.Focus();
				return;
			}
			
			if(txtEmail.Text != "")
			{
				try
				{
                    System.Text.RegularExpressions.Regex oRegExEmail = new System.Text.RegularExpressions.Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                    System.Text.RegularExpressions.Match oMatchEmail = oRegExEmail.Match(txtEmail.Text);
                    if (!oMatchEmail.Success || !oMatchEmail.Value.Equals(txtEmail.Text))
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1844"), 1100838, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEmail.Focus();
                        return;
                    }
				}

				catch{;}
			}
			
			if(xtlCM.Selection[0] != null)
			{
				try
				{
					if(xtlCM.Nodes.Count > 0)
					{
                        if (txtCode.Text != xtlCM.Selection[0]["CUSTOMER_CODE"].ToString())
                        {						
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4600"), 1100839, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtCode.Focus();
                            return;
                        }
					}
				}
				catch(Exception ex) 
				{
					try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				}
			}
			
			try
			{
				if(xtlCM.Selection[0] != null)
				{
					Cursor.Current = Cursors.WaitCursor;
					iReturn = UpdateDataBase(ref sErr);
					Cursor.Current = Cursors.Default;

					if(iReturn == -1)
					{
						MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}
				else
				{
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7716"), 1100841, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch(Exception ex) 
			{
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int iReturn = -1;
			string sErr = "";
			
			int iUsed = 0;

			Utilities.WBSPublicTools tWBSPublicTlS = new Utilities.WBSPublicTools(ref oTools);
			
			if(xtlCM.Selection[0] != null)
			{
				if ((MessageBox.Show(this, oTools.GetMessage("Are you sure you want to delete the selected client?",1100842, false), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2)) != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
				try
				{
					Cursor.Current = Cursors.WaitCursor;
                    iUsed = tWBSPublicTlS.Can_DeleteOrginName("C", xtlCM.Selection[0]["CUSTOMER_CODE"].ToString());
                    if (iUsed == 0)
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7976"), 1100843, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Cursor.Current = Cursors.Default;
                        return;
                    }
					iReturn = DeleteRecord(ref sErr);
					Cursor.Current = Cursors.Default;

					if(iReturn == -1)
					{
						MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}
				catch(Exception ex) 
				{
					try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				}

			}
			else
			{
				MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7715"), 1100845, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				
			}

			Cursor.Current = Cursors.Default;
		}

		private void btnContact_Click(object sender, System.EventArgs e)
		{			
            if (xtlCM.Selection[0] == null)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7708"), 1100846, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Form oForm = new frmCustomerContact(ref oTools, xtlCM.Selection[0].GetValue("CUSTOMER_CODE").ToString(), xtlCM.Selection[0].GetValue("NAME").ToString());
                oForm.WindowState = FormWindowState.Normal;
                oForm.ShowDialog();
				
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters"); }
                catch { ; }
            }
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			string sErrSel = "";
            
			string [] saSql = new string[1];
			int iReturn = -1;

			saSql[0] = "*,SELECT CUSTOMER_CODE,NAME,PHONE,MOBILE,FAX,EMAIL,ADDR1,ADDR2,ADDR3,CITY FROM CUSTOMER_MSTR WHERE CUSTOMER_CODE<>'##@#@' ";

			
			try
			{
                if (txtCode.Text.Trim() != "")
					saSql[0] += " AND UPPER(CUSTOMER_CODE) LIKE  N'" + oTools.CompileSQL(txtCode.Text.Trim().ToUpper()) + "%' ";
                if (txtName.Text.Trim() != "")
					saSql[0] += "AND UPPER(NAME) LIKE  N'" + oTools.CompileSQL(txtName.Text.Trim().ToUpper()) + "%'  ";
                if (txtPhone.Text.Trim() != "")
					saSql[0] += "AND UPPER(PHONE) LIKE  N'" + oTools.CompileSQL(txtPhone.Text.Trim().ToUpper()) + "%'  ";
                if (txtMobile.Text.Trim() != "")
					saSql[0] += "AND UPPER(MOBILE) LIKE  N'" + oTools.CompileSQL(txtMobile.Text.Trim().ToUpper()) + "%'  ";
                if (txtFax.Text.Trim() != "")
					saSql[0] += "AND UPPER(FAX) LIKE  N'" + oTools.CompileSQL(txtFax.Text.Trim().ToUpper()) + "%'  ";
                if (txtEmail.Text.Trim() != "")
					saSql[0] += "AND UPPER(EMAIL) LIKE N'" + oTools.CompileSQL(txtEmail.Text.Trim().ToUpper()) + "%'  ";
                if (txtAddress1.Text.Trim() != "")
					saSql[0] += "AND UPPER(ADDR1) LIKE N'" + oTools.CompileSQL(txtAddress1.Text.Trim().ToUpper())  + "%' ";
                if (txtAddress2.Text.Trim() != "")
					saSql[0] += "AND UPPER(ADDR2) LIKE N'" + oTools.CompileSQL(txtAddress2.Text.Trim().ToUpper()) + "%' ";
                if (txtAdd3.Text.Trim() != "")
					saSql[0] += "AND UPPER(ADDR3) LIKE N'" + oTools.CompileSQL(txtAdd3.Text.Trim().ToUpper()) + "%'  ";
                if (txtCity.Text.Trim() != "")
					saSql[0] += "AND UPPER(CITY) LIKE N'" + oTools.CompileSQL(txtCity.Text.Trim().ToUpper()) + "%'  ";

				saSql[0] += " ORDER BY NAME";
			}
			catch(Exception ex) 
			{
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
				Cursor.Current = Cursors.Default;
				return;
			}
						
			try
			{
				Cursor.Current = Cursors.WaitCursor;
                btnUpdate.Enabled = false;
                btnDelete.Enabled = false;

				iReturn = FillGrid(saSql, ref sErrSel);
                btnUpdate.Enabled = false;
                btnDelete.Enabled = false;
				btnAppStatCode.Enabled = false;
				btnContact.Enabled = false;
				Cursor.Current = Cursors.Default;

				if(iReturn == -1)
				{
					MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_5657") + sErrSel, 1100847, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			catch(Exception ex) 
			{
				try {oTools.ErrorLog(ex.ToString(),ex.Message,"",this.Name,"Masters");} catch {;}
			}

			Cursor.Current = Cursors.Default;
		}
        private void btnClear_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                xtlCM.ClearSorting();
                if (xtlCM.Nodes.Count > 0)
                {
                    xtlCM.FocusedNode = xtlCM.Nodes.FirstNode;
                    xtlCM.FocusedNode = null;
                    xtlCM.Selection.Clear();

                }
                txtCode.Text = "";
                txtName.Text = "";
                txtPhone.Text = "";
                txtMobile.Text = "";
                txtEmail.Text = "";
                txtAddress1.Text = "";
                txtAddress2.Text = "";
                txtAdd3.Text = "";
                txtCity.Text = "";
                txtFax.Text = "";
                btnContact.Enabled = false;
                btnDelete.Enabled = false;
                btnUpdate.Enabled = false;
                llbEditApprovalCode.Enabled = false;
                oDs.Clear();
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters"); }
                catch { ; }
            }

            Cursor.Current = Cursors.Default;
        
        }
        private void ChangeGridChekStates()
        {
            try
            {
                if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.Oracle)
                {
                    ricCheck.ValueChecked = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
                    ricCheck.ValueUnchecked = new decimal(new int[] {
																  0,
																  0,
																  0,
																  0});
                    rpiRevi.ValueChecked = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
                    rpiRevi.ValueUnchecked = new decimal(new int[] {
																  0,
																  0,
																  0,
																  0});
                }
            }
            catch { ;}
        }

        private void ricCheck_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (System.Data.DataRow row in oDsLoad.Tables[0].Rows)
                {
                    row["FAC"] = 0;
                }


                xtlAM.Selection[0]["FAC"] = 1;
                oDsLoad.AcceptChanges();
            }
            catch (Exception ex) { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters"); } catch { ;} }
        }

		private void xtlAM_SelectionChanged(object sender, System.EventArgs e)
		{
			
		}

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void xtlCM_AfterFocusNode(object sender, NodeEventArgs e)
        {
            string sErr = "";
            int iReturn = -1;
            if (xtlCM.Selection.Count == 0)
            {
                return;
            }
            if (iCanEdit == 1)
            {
                btnUpdate.Enabled = true;
                btnDelete.Enabled = true;
                btnContact.Enabled = true;
				llbEditApprovalCode.Enabled = true;
            }
            try
            {
                iReturn = FillTextBoxs(ref sErr);
                if (iReturn == -1)
                {
                    return;
                }
                iReturn = FillASCGrid(ref sErr);
                if (iReturn == -1)
                {
                    return;
                }
                if (iReturn > 0)
                {
                    btnContact.Enabled = true;
                }
            }
            catch (Exception ex) { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters"); } catch { ; } }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            string sCustomerCode = string.Empty;
            string sID = string.Empty;

            try
            {
                //check for selection in the clients list
                if (xtlCM.Selection.Count > 0)
                {
                    // Call the new 'selectedchanged' event handler.
                    xtlCM_SelectionChanged(sender, e);

                    //get details of selected client
                    sCustomerCode = xtlCM.Selection[0]["CUSTOMER_CODE"].ToString();
                    sID = Convert.ToString(xtlCM.Selection[0]["ORIGIN_ID"]);

                    if (oDsLoad != null && sCustomerCode != "")
                    {
                        Search.frmApprovalStatusCodeMapping oForm = new Search.frmApprovalStatusCodeMapping(ref oTools, ref oDsLoad, ref sCustomerCode, ref sID);
                        oForm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "button1_Click", this.Name, "Masters"); }
                catch { ; }
            }
        }

        /// <summary>
        /// Open form to manage the approval code.
        /// </summary>
        private void llbEditApprovalCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int iReturn = -1;
            string sErr = "";
            int iSelected = 0;
            string sCustomerCode = "";

            int intSelectedId = 0;
            int iCount = 0;

            if (txtCode.Text.Trim() == "")
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7660"), 1100848, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (xtlAM.Selection[0] != null)
            {
                //This selection was done prior to pressing the ADD button. 
                //The added client will reset the item selected to the last row on the main master file.
                //This is to concenter on the prior selection so as not to confuse the user
                iSelected = 1;
                intSelectedId= xtlAM.Selection[0].Id;
            }
            try
            {
                if (txtCode.Text.Trim() != "")
                {
                    iReturn = FindIfCustomerExists(txtCode.Text.Trim(), ref iCount, ref sErr);
                    if (iReturn == -1) { return; }
                    if (iCount > 0)
                    {
                        sCustomerCode = txtCode.Text.Trim();
                    }
                    else if (iCount == 0)
                    {
                        xtlAM.OptionsBehavior.Editable = true;
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7867"), 1100849, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Cursor.Current = Cursors.WaitCursor;

                        // Load all the default approval codes back in
                        iReturn = FillGrid(ref sErr);

                        Cursor.Current = Cursors.Default;

                        if (iReturn == -1)
                        {
                            return;
                        }
                        return;
                    }

                }
                if (oDs.Tables[0].Rows.Count > 0)
                {
                    // Get the client code.
                    if (xtlCM.Selection[0] == null)
                    {
                        sCustomerCode = txtCode.Text.Trim();
                    }
                    else
                    {
                        sCustomerCode = xtlCM.Selection[0].GetValue("CUSTOMER_CODE").ToString();
                    }
                }
                if (sCustomerCode == "")
                {
                    // No client code. Cannot use it on the form.
                    return;
                }
                               
                // Go to form that allows you to design the Approval codes.
                frmMangeApprovalCode frmMAPC = new frmMangeApprovalCode(sCustomerCode, ref oDsLoad, ref oTools);
                frmMAPC.eOnAddSucc += new EventHandler(Appr_eventOnAdd);
                if (iSelected == 1)
                {
                    frmMAPC.isSelectedApprovalCode = 1;
                    frmMAPC.CurrentSelectedIndex = intSelectedId;
                }
                frmMAPC.ShowDialog();
                
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
        }

        private void gboCustomerMaster_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event that is called when the form is added and
        /// populates the grid again based on the new value.
        /// </summary>
        public void Appr_eventOnAdd(object sender, System.EventArgs e)
        {
            string sErr = string.Empty;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                oTools.Msg("Reading details...");
                this.FillASCGrid(txtCode.Text.Trim(), ref  sErr);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch
                {; }
            }
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        public frmCustomer()
		{
		}
		public frmCustomer(ref Shared.Tools roTools)
		{
			try
			{
				InitializeComponent();
				oTools = roTools;
                ChangeGridChekStates();

                tlcFirstAnticipated.ColumnEdit = ricCheck;
                tlcCustomerApprovalCode.ColumnEdit = riteText;
                tlcRevisionRequired.ColumnEdit= rpiRevi;
                oSecurity = new WSecurity.Tools(ref roTools);

			}
            catch { }
            	
		}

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

		private System.Windows.Forms.Button btnClear;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcApprovalCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPercentage;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFirstAnticipated;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerApprovalCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPhone;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMobile;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEmail;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ricCheck;
		private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txtFax;
		private System.Windows.Forms.Label lblCity;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtAddress1;
		private System.Windows.Forms.TextBox txtAddress2;
		private System.Windows.Forms.TextBox txtAdd3;
		private System.Windows.Forms.TextBox txtCity;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRevisionRequired;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiRevi;
        private LinkLabel llbEditApprovalCode;
        private Button btnAppStatCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFax;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomer));
            this.btnContact = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblCustomerCode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtAddress4 = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.gboCustomerMaster = new System.Windows.Forms.GroupBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAdd3 = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.xtlAM = new DevExpress.XtraTreeList.TreeList();
            this.tlcCustomerCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcApprovalCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPercentage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFirstAnticipated = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ricCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcCustomerApprovalCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riteText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tlcRevisionRequired = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiRevi = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xtlCM = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnClear = new System.Windows.Forms.Button();
            this.llbEditApprovalCode = new System.Windows.Forms.LinkLabel();
            this.btnAppStatCode = new System.Windows.Forms.Button();
            this.gboCustomerMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRevi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCM)).BeginInit();
            this.SuspendLayout();
            // 
            // btnContact
            // 
            resources.ApplyResources(this.btnContact, "btnContact");
            this.btnContact.Name = "btnContact";
            this.btnContact.Click += new System.EventHandler(this.btnContact_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblCustomerCode
            // 
            resources.ApplyResources(this.lblCustomerCode, "lblCustomerCode");
            this.lblCustomerCode.Name = "lblCustomerCode";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblPhone
            // 
            resources.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.Name = "lblPhone";
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // txtAddress3
            // 
            resources.ApplyResources(this.txtAddress3, "txtAddress3");
            this.txtAddress3.Name = "txtAddress3";
            // 
            // txtAddress4
            // 
            resources.ApplyResources(this.txtAddress4, "txtAddress4");
            this.txtAddress4.Name = "txtAddress4";
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            // 
            // txtMobile
            // 
            resources.ApplyResources(this.txtMobile, "txtMobile");
            this.txtMobile.Name = "txtMobile";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gboCustomerMaster
            // 
            this.gboCustomerMaster.Controls.Add(this.txtCode);
            this.gboCustomerMaster.Controls.Add(this.txtEmail);
            this.gboCustomerMaster.Controls.Add(this.txtPhone);
            this.gboCustomerMaster.Controls.Add(this.txtMobile);
            this.gboCustomerMaster.Controls.Add(this.txtName);
            this.gboCustomerMaster.Controls.Add(this.lblFax);
            this.gboCustomerMaster.Controls.Add(this.txtFax);
            this.gboCustomerMaster.Controls.Add(this.lblCity);
            this.gboCustomerMaster.Controls.Add(this.label6);
            this.gboCustomerMaster.Controls.Add(this.txtAddress1);
            this.gboCustomerMaster.Controls.Add(this.txtAddress2);
            this.gboCustomerMaster.Controls.Add(this.txtAdd3);
            this.gboCustomerMaster.Controls.Add(this.txtCity);
            this.gboCustomerMaster.Controls.Add(this.lblCustomerCode);
            this.gboCustomerMaster.Controls.Add(this.lblName);
            this.gboCustomerMaster.Controls.Add(this.lblPhone);
            this.gboCustomerMaster.Controls.Add(this.lblEmail);
            this.gboCustomerMaster.Controls.Add(this.label2);
            resources.ApplyResources(this.gboCustomerMaster, "gboCustomerMaster");
            this.gboCustomerMaster.Name = "gboCustomerMaster";
            this.gboCustomerMaster.TabStop = false;
            this.gboCustomerMaster.Enter += new System.EventHandler(this.gboCustomerMaster_Enter);
            // 
            // lblFax
            // 
            resources.ApplyResources(this.lblFax, "lblFax");
            this.lblFax.Name = "lblFax";
            // 
            // txtFax
            // 
            resources.ApplyResources(this.txtFax, "txtFax");
            this.txtFax.Name = "txtFax";
            // 
            // lblCity
            // 
            resources.ApplyResources(this.lblCity, "lblCity");
            this.lblCity.Name = "lblCity";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtAddress1
            // 
            resources.ApplyResources(this.txtAddress1, "txtAddress1");
            this.txtAddress1.Name = "txtAddress1";
            // 
            // txtAddress2
            // 
            resources.ApplyResources(this.txtAddress2, "txtAddress2");
            this.txtAddress2.Name = "txtAddress2";
            // 
            // txtAdd3
            // 
            resources.ApplyResources(this.txtAdd3, "txtAdd3");
            this.txtAdd3.Name = "txtAdd3";
            // 
            // txtCity
            // 
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            // 
            // xtlAM
            // 
            this.xtlAM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCustomerCode,
            this.tlcApprovalCode,
            this.tlcDescription,
            this.tlcPercentage,
            this.tlcFirstAnticipated,
            this.tlcCustomerApprovalCode,
            this.tlcRevisionRequired});
            resources.ApplyResources(this.xtlAM, "xtlAM");
            this.xtlAM.Name = "xtlAM";
            this.xtlAM.OptionsMenu.EnableColumnMenu = false;
            this.xtlAM.OptionsMenu.EnableFooterMenu = false;
            this.xtlAM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlAM.OptionsSelection.MultiSelect = true;
            this.xtlAM.OptionsView.ShowFocusedFrame = false;
            this.xtlAM.OptionsView.ShowRoot = false;
            this.xtlAM.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricCheck,
            this.riteText,
            this.rpiRevi});
            this.xtlAM.SelectionChanged += new System.EventHandler(this.xtlAM_SelectionChanged);
            // 
            // tlcCustomerCode
            // 
            resources.ApplyResources(this.tlcCustomerCode, "tlcCustomerCode");
            this.tlcCustomerCode.FieldName = "CUSTOMER_CODE";
            this.tlcCustomerCode.Name = "tlcCustomerCode";
            this.tlcCustomerCode.OptionsColumn.AllowEdit = false;
            this.tlcCustomerCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcApprovalCode
            // 
            resources.ApplyResources(this.tlcApprovalCode, "tlcApprovalCode");
            this.tlcApprovalCode.FieldName = "APP_STAT_CODE";
            this.tlcApprovalCode.Name = "tlcApprovalCode";
            this.tlcApprovalCode.OptionsColumn.AllowEdit = false;
            this.tlcApprovalCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcApprovalCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDescription
            // 
            resources.ApplyResources(this.tlcDescription, "tlcDescription");
            this.tlcDescription.FieldName = "DESCRIPTION";
            this.tlcDescription.Name = "tlcDescription";
            this.tlcDescription.OptionsColumn.AllowEdit = false;
            this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPercentage
            // 
            resources.ApplyResources(this.tlcPercentage, "tlcPercentage");
            this.tlcPercentage.FieldName = "RESPONSE_VALUE";
            this.tlcPercentage.Name = "tlcPercentage";
            this.tlcPercentage.OptionsColumn.AllowEdit = false;
            this.tlcPercentage.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPercentage.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcPercentage.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // tlcFirstAnticipated
            // 
            resources.ApplyResources(this.tlcFirstAnticipated, "tlcFirstAnticipated");
            this.tlcFirstAnticipated.ColumnEdit = this.ricCheck;
            this.tlcFirstAnticipated.FieldName = "FAC";
            this.tlcFirstAnticipated.Name = "tlcFirstAnticipated";
            this.tlcFirstAnticipated.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFirstAnticipated.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // ricCheck
            // 
            resources.ApplyResources(this.ricCheck, "ricCheck");
            this.ricCheck.Name = "ricCheck";
            this.ricCheck.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.ricCheck.ValueChecked = 1;
            this.ricCheck.ValueUnchecked = 0;
            this.ricCheck.CheckStateChanged += new System.EventHandler(this.ricCheck_CheckStateChanged);
            // 
            // tlcCustomerApprovalCode
            // 
            resources.ApplyResources(this.tlcCustomerApprovalCode, "tlcCustomerApprovalCode");
            this.tlcCustomerApprovalCode.ColumnEdit = this.riteText;
            this.tlcCustomerApprovalCode.FieldName = "CAC";
            this.tlcCustomerApprovalCode.Name = "tlcCustomerApprovalCode";
            this.tlcCustomerApprovalCode.OptionsColumn.AllowEdit = false;
            this.tlcCustomerApprovalCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerApprovalCode.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcCustomerApprovalCode.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // riteText
            // 
            resources.ApplyResources(this.riteText, "riteText");
            this.riteText.MaxLength = 16;
            this.riteText.Name = "riteText";
            // 
            // tlcRevisionRequired
            // 
            resources.ApplyResources(this.tlcRevisionRequired, "tlcRevisionRequired");
            this.tlcRevisionRequired.ColumnEdit = this.rpiRevi;
            this.tlcRevisionRequired.FieldName = "REQ";
            this.tlcRevisionRequired.Name = "tlcRevisionRequired";
            this.tlcRevisionRequired.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRevisionRequired.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiRevi
            // 
            resources.ApplyResources(this.rpiRevi, "rpiRevi");
            this.rpiRevi.Name = "rpiRevi";
            this.rpiRevi.ValueChecked = 1;
            this.rpiRevi.ValueUnchecked = 0;
            // 
            // xtlCM
            // 
            this.xtlCM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcName,
            this.tlcPhone,
            this.tlcMobile,
            this.tlcEmail,
            this.tlcAddress1,
            this.tlcAddress2,
            this.tlcAddress3,
            this.tlcFax,
            this.tlcCity});
            resources.ApplyResources(this.xtlCM, "xtlCM");
            this.xtlCM.Name = "xtlCM";
            this.xtlCM.OptionsBehavior.Editable = false;
            this.xtlCM.OptionsMenu.EnableColumnMenu = false;
            this.xtlCM.OptionsMenu.EnableFooterMenu = false;
            this.xtlCM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCM.OptionsView.ShowFocusedFrame = false;
            this.xtlCM.OptionsView.ShowRoot = false;
            this.xtlCM.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlCM_AfterFocusNode);
            this.xtlCM.SelectionChanged += new System.EventHandler(this.xtlCM_SelectionChanged);
            this.xtlCM.Click += new System.EventHandler(this.xtlCM_Click);
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "CUSTOMER_CODE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcName
            // 
            resources.ApplyResources(this.tlcName, "tlcName");
            this.tlcName.FieldName = "NAME";
            this.tlcName.Name = "tlcName";
            this.tlcName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPhone
            // 
            resources.ApplyResources(this.tlcPhone, "tlcPhone");
            this.tlcPhone.FieldName = "PHONE";
            this.tlcPhone.Name = "tlcPhone";
            this.tlcPhone.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPhone.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcMobile
            // 
            resources.ApplyResources(this.tlcMobile, "tlcMobile");
            this.tlcMobile.FieldName = "MOBILE";
            this.tlcMobile.Name = "tlcMobile";
            this.tlcMobile.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcMobile.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcEmail
            // 
            resources.ApplyResources(this.tlcEmail, "tlcEmail");
            this.tlcEmail.FieldName = "EMAIL";
            this.tlcEmail.Name = "tlcEmail";
            this.tlcEmail.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcEmail.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress1
            // 
            resources.ApplyResources(this.tlcAddress1, "tlcAddress1");
            this.tlcAddress1.FieldName = "ADDR1";
            this.tlcAddress1.Name = "tlcAddress1";
            this.tlcAddress1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress2
            // 
            resources.ApplyResources(this.tlcAddress2, "tlcAddress2");
            this.tlcAddress2.FieldName = "ADDR2";
            this.tlcAddress2.Name = "tlcAddress2";
            this.tlcAddress2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress3
            // 
            resources.ApplyResources(this.tlcAddress3, "tlcAddress3");
            this.tlcAddress3.FieldName = "ADDR3";
            this.tlcAddress3.Name = "tlcAddress3";
            this.tlcAddress3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress3.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFax
            // 
            resources.ApplyResources(this.tlcFax, "tlcFax");
            this.tlcFax.FieldName = "FAX";
            this.tlcFax.Name = "tlcFax";
            this.tlcFax.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFax.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCity
            // 
            resources.ApplyResources(this.tlcCity, "tlcCity");
            this.tlcCity.FieldName = "CITY";
            this.tlcCity.Name = "tlcCity";
            this.tlcCity.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCity.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click_1);
            // 
            // llbEditApprovalCode
            // 
            resources.ApplyResources(this.llbEditApprovalCode, "llbEditApprovalCode");
            this.llbEditApprovalCode.Name = "llbEditApprovalCode";
            this.llbEditApprovalCode.TabStop = true;
            this.llbEditApprovalCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbEditApprovalCode_LinkClicked);
            // 
            // btnAppStatCode
            // 
            resources.ApplyResources(this.btnAppStatCode, "btnAppStatCode");
            this.btnAppStatCode.Name = "btnAppStatCode";
            this.btnAppStatCode.UseVisualStyleBackColor = true;
            this.btnAppStatCode.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmCustomer
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnAppStatCode);
            this.Controls.Add(this.llbEditApprovalCode);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.xtlAM);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnContact);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.xtlCM);
            this.Controls.Add(this.gboCustomerMaster);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmCustomer";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.frmCustomer_Activated);
            this.Load += new System.EventHandler(this.frmCustomer_Load);
            this.gboCustomerMaster.ResumeLayout(false);
            this.gboCustomerMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRevi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCM)).EndInit();
            this.ResumeLayout(false);

        }
        
        private void Localise()
        {
            Shared.CGuiApi oGAPI = new Shared.CGuiApi();
            Form frm = null;
            string strLocReturn = string.Empty;

            try
            {
                frm = this;

                int m_GAPIReturn = oGAPI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref frm, ref strLocReturn);
                if (m_GAPIReturn != 1) { return; }
            }
            catch { }
        }

    }
}
