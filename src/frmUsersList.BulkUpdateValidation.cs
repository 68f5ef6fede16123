/*
 * Validates the rows of an imported user sheet against the database before a bulk update of users
 * matched by LOGIN_ID, as one part of the frmUsersList form. It first loads reference data:
 * current login names, groups, calendars, servers, initials, custom-property definitions, LOV
 * values and USER_MSTR column lengths, plus an origin list from a web API when origin
 * administration applies. It then walks the non-blank sheet rows, appending comma-separated
 * messages for failed checks. Lookups that succeed write ids back into the row, failures go to the
 * row's ERROR column, and primary-group SQL is queued for passing rows and sent as one batch.
 * Finally oDsCommon is rebuilt from the processed rows.
 */
using Shared;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;

using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime;

using Nucleus_GateWay;

namespace Masters
{
	public partial class frmUsersList : System.Windows.Forms.Form
	{
		/// <summary>
		/// On entry oDsCommon.Tables[0] holds the sheet, with LOGIN_ID, LOGIN_NAME, ERROR and the
		/// SHOW_* columns used below. On a normal exit oDsCommon holds the processed rows, with
		/// ERROR filled where checks failed. Any exception is logged and swallowed, so oDsCommon is
		/// left as it was at the failing step and the caller gets no other signal.
		/// </summary>
		private void ValidateDataForBulkUpdateUsers(ref DataSet oDsCommon, ref string sError)
		{

			int i = 0;
			// j holds the parsed LOGIN_ID of the current row. It is reset to -1 per row and stays
			// -1 when the value is not an integer, and that turns off the existing-object fields
			// at 1105.
			int j = -1;
			int k = default(int);
			int iMaxLength = 0;
			// Next free slot in strInitialList; it grows by one for each row that has an initial,
			// so later rows can be checked against earlier ones.
			int iInitialCount = 0;
			// PROCESS_ID written into the custom-property input rows; it advances only when a row
			// actually produced property input.
			int iProcessId = 1;
			string strError = string.Empty;
			string origin = string.Empty;
			string primary = string.Empty;
			string discipline = string.Empty;
			string calID = string.Empty;
			string userLogin = string.Empty;
			string dbLoginName = string.Empty;
			string userName = string.Empty;
			string designaion = string.Empty;
			string extMailId = string.Empty;
			string costPerHr = string.Empty;
			string phone = string.Empty;
			string mobile = string.Empty;
			string countryCode = string.Empty;
			string fax = string.Empty;
			string valIdfrm = string.Empty;
			string valIdTo = string.Empty;
			string isVip = string.Empty;
			string userDisabled = string.Empty;
			string strDenyExtMail = string.Empty;
			string strDenySms = string.Empty;
			string strDenyExtUrlAccess = string.Empty;
			string strProjSecurity = string.Empty;
			string personalFolderOnly = string.Empty;
			string strServerid = string.Empty;
			string strLogOnDefSvrOnly = string.Empty;
			string strDefaultCheckOutPath = string.Empty;
			string strSignFileID = string.Empty;
			string strInitial = string.Empty;
            string partSearch = string.Empty;
            string bomSearch = string.Empty;

			string[] strInitialList = new string[1];
			// Two queries go out in one GetData call at 111. Slot 0 is reassigned at 850 while
			// slot 1 keeps the USER_MSTR query, so that later call also sends two statements.
			string[] sRequest = new string[2];
			DataSet oDsColNames = new DataSet();

			try
			{
				DataSet dsMasters = new DataSet();
				DataSet dsAllInitials = new DataSet();
				DataRow[] arrDrTemp = null;

				// oDsUserDetails is read right after this call. Table 0 row 0 supplies the
				// login-by-email and login-by-mobile flags, table 1 is used as the list of
				// existing users, and table 2 row 0 supplies the SMS flag.
				GetUserDetails();
				// All three flags default to 0, which turns off the duplicate email and mobile
				// checks further down; a non-numeric value also leaves 0 because TryParse writes 0
				// on failure.
				int allowLoginWithEmail = 0; int allowLoginWithMobileNo = 0;
				int allowSendSMS = 0;
				if (oDsUserDetails != null && oDsUserDetails.Tables.Count > 0 && oDsUserDetails.Tables[0].Rows.Count > 0)
				{
					int.TryParse(oDsUserDetails.Tables[0].Rows[0]["ALLOW_LOGIN_WITH_EMAIL"].ToString(), out allowLoginWithEmail);
					int.TryParse(oDsUserDetails.Tables[0].Rows[0]["ALLOW_LOGIN_WITH_MOBILE_NO"].ToString(), out allowLoginWithMobileNo);
					int.TryParse(oDsUserDetails.Tables[2].Rows[0]["ALLOW_SMS"].ToString(), out allowSendSMS);
				}

				string sErrorMsg = string.Empty;
				DataSet dsSchemaDetails = new DataSet();
				Nucleus_GateWay.cCustomProperties oCustomProperties = new Nucleus_GateWay.cCustomProperties(ref oTools);
				NucleusEnumerators.ReturnCode_Nucleus iReturnCode = NucleusEnumerators.ReturnCode_Nucleus.FAILURE;
				// dsSchemaDetails receives the INPUT_MAIN and INPUT_PROPERTIES tables that are
				// filled for each row at 1103–1226 and then passed to
				// ValidateSaveCustomProperties.
				iReturnCode = oCustomProperties.GetSchemaSaveCustomProperties(ref dsSchemaDetails, ref sErrorMsg);
				// Lists, for object type 20, every custom characteristic linked to each origin
				// code together with its data type, size, mandatory flag, LOV type and FIELD_NAME.
				// The rows are looked up by CODE at 1097 to build each user's property input.
				sRequest[0] = "*,SELECT DISTINCT DOM.CODE,OBJ_TYPE_ID,CHAR_NAME ,CM.CHAR_ID,CL.CLASS_ID, CM.DATA_TYPE,CM.FIELD_SIZE, CM.DECIMAL_SIZE, CM.IS_MANDATORY, CM.LOV_TYPE, CM.DEFAULT_VALUE,COT.FIELD_NAME " +
									" FROM CUSTOM_OBJ_TYPE_CLASS_LINK CL " +
									" INNER JOIN DOC_ORG_MSTR DOM ON DOM.ID=CL.OBJ_TYPE_ID " +
									" INNER JOIN CUSTOM_CLASS_CHAR_MSTR CLC " +
									" ON CL.CLASS_ID=CLC.CLASS_ID" +
									" INNER JOIN CUSTOM_CHAR_MSTR CM ON CLC.CHAR_ID=CM.CHAR_ID" +
									" INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = 20 " +
									" WHERE CL.OBJ_TYPE=20 AND CM.FIELD_NAME IS NOT NULL " +
									" ORDER BY DOM.CODE,CHAR_NAME";
				sRequest[1] = "*,SELECT LOGIN_ID,LOGIN_NAME FROM USER_MSTR";
				// A return code other than SUCCESS shows message M_5866 and leaves before
				// oDsCommon is touched, so the sheet comes back unchanged and without ERROR
				// values.
				int iRows = oTools.GetData(oTools.Native, sRequest, ref oDsColNames, ref sErrorMsg);
				if (iRows != (int)NucleusEnumerators.ReturnCode_Nucleus.SUCCESS)
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_5866"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				DataTable oDtUsers = new DataTable();
				// These columns receive values later (ORIGIN_ID at 1094, CALENDAR_ID at 637,
				// SERVER_ID at 648). Adding them first keeps those assignments from throwing when
				// the sheet lacks them.
				if (!oDsCommon.Tables[0].Columns.Contains("ORIGIN_ID"))
					oDsCommon.Tables[0].Columns.Add("ORIGIN_ID", typeof(string));
				if (!oDsCommon.Tables[0].Columns.Contains("ORIGIN_ID_INT"))
					oDsCommon.Tables[0].Columns.Add("ORIGIN_ID_INT", typeof(string));
				if (!oDsCommon.Tables[0].Columns.Contains("GROUP_ID"))
					oDsCommon.Tables[0].Columns.Add("GROUP_ID", typeof(int));
				if (!oDsCommon.Tables[0].Columns.Contains("SERVER_ID"))
					oDsCommon.Tables[0].Columns.Add("SERVER_ID", typeof(int));
				if (!oDsCommon.Tables[0].Columns.Contains("CALENDAR_ID"))
					oDsCommon.Tables[0].Columns.Add("CALENDAR_ID", typeof(int));

				//Skip blank lines of the sheet
				oDsCommon.Tables[0].DefaultView.RowFilter = "LOGIN_ID <>''";
				// ToTable copies only the rows visible through the filter. Tables[0] is then
				// cleared and refilled from that copy, so both hold the same non-blank rows. For
				// example, 5 sheet rows of which 2 have an empty LOGIN_ID leave 3 rows.
				oDtUsers = oDsCommon.Tables[0].DefaultView.ToTable();
				oDsCommon.Tables[0].Rows.Clear();
				oDsCommon.Tables[0].Merge(oDtUsers);

				//Get all existing logins
				string loginID = "";
				DataSet oDsTemp = new DataSet();
				// Builds the comma-separated id list for the IN clause below, e.g. rows with 12,
				// "abc" and 40 give "12,40". Non-integer ids are skipped here and so never find a
				// stored login name.
				for (i = 0; i < oDtUsers.Rows.Count; i++)
				{
					int iLoginId;
					if (!int.TryParse(oDtUsers.Rows[i]["LOGIN_ID"].ToString(), out iLoginId)) continue;
					if (loginID == "") loginID = iLoginId.ToString();
					else loginID = loginID + "," + iLoginId.ToString();
				}
				string[] str = new string[1];
				// Returns the stored LOGIN_NAME for every sheet id. The inner joins mean a user
				// without a matching DOC_ORG_MSTR origin is absent from the result and is treated
				// like an unknown id at 304.
				str[0] = " *,SELECT USER_MSTR.LOGIN_ID,USER_MSTR.DISPLN_CODE AS DISCIPLINE, DOC_ORG_MSTR.DESCR AS ORIGIN, USER_MSTR.LOGIN_NAME AS LOGIN_NAME " +
							" FROM USER_MSTR INNER JOIN " +
							" DOC_ORG_MSTR ON USER_MSTR.ORIGIN_CODE = DOC_ORG_MSTR.CODE LEFT OUTER JOIN " +
							" DISCIPLINE_MSTR ON USER_MSTR.DISPLN_CODE = DISCIPLINE_MSTR.DISPLN_CODE LEFT OUTER JOIN " +
							" VENDOR_HDR_MST ON USER_MSTR.DISPLN_CODE = VENDOR_HDR_MST.VENDOR_CODE LEFT OUTER JOIN" +
                            " SERVER_MST SM ON SM.SERVER_ID=USER_MSTR.DEFAULT_SERVER_ID LEFT OUTER JOIN " +
							" CUSTOMER_MSTR ON USER_MSTR.DISPLN_CODE = CUSTOMER_MSTR.CUSTOMER_CODE LEFT OUTER JOIN " +
							" OTHUNIT_HDR_MSTR ON USER_MSTR.DISPLN_CODE = OTHUNIT_HDR_MSTR.OTHER_UNIT_CODE " +
                            " LEFT OUTER JOIN CALENDAR_MASTER CM ON USER_MSTR.CALENDAR_ID=CM.CALENDAR_ID " +
							" WHERE USER_MSTR.LOGIN_ID IN(" + loginID + ")";
				iRows = oTools.GetData(oTools.Native, str, ref oDsTemp, ref sErrorMsg);

				//Get all existing servers,calendars and groups
				GetMasterDetails(ref dsMasters, ref sErrorMsg, false);
				//Get all existing initials
				GetInitials(ref dsAllInitials, ref sErrorMsg);

				// One slot per row, enough for every row to contribute an initial; unused slots
				// stay null.
				strInitialList = new string[oDtUsers.Rows.Count];

				str = new string[1];
				DataSet dsCustomLov = new DataSet();
				// LOV rows are matched later by LOV_DISPLAY, CHAR_ID and CLASS_ID to turn a
				// sheet's display text into a LOV_ID.
				str[0] = " *, SELECT LOV_VALUE,LOV_DISPLAY,CHAR_ID,LOV_ID,CLASS_ID FROM CUSTOM_LOV_MSTR";
				iRows = oTools.GetData(oTools.Native, str, ref dsCustomLov, ref sErrorMsg);
				string[] sRequest1 = new string[1];
				DataSet dsMaxLength = new DataSet();
				// Gives the declared length of every NVARCHAR column of USER_MSTR. Each length
				// check below selects its column by name here and is skipped when the column is
				// missing or the lookup returned nothing.
				sRequest1[0] = " *, SELECT COLUMN_NAME,CHARACTER_MAXIMUM_LENGTH FROM  INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'USER_MSTR' AND DATA_TYPE = 'NVARCHAR'";
				iRows = oTools.GetData(oTools.Native, sRequest1, ref dsMaxLength, ref sErrorMsg);

                // Stays an empty DataSet unless the origin-administration branch fills it. The
                // origin and discipline membership checks at 599 and 616 run only when it has
                // tables.
                DataSet ds = new DataSet();
                
                // The origin list is fetched only when origin administration is enabled and the
                // current login is not ADMIN (compared upper-cased), so ADMIN may assign any
                // origin and discipline.
                if (iEnableOriginAdministration > 0 && oTools.LoginName.ToUpper() != "ADMIN")
                {
                    Nucleus_GateWay.cWebAPI webApi = new Nucleus_GateWay.cWebAPI(ref oTools);
                    Nucleus_GateWay.cUtilities webUtilities = new Nucleus_GateWay.cUtilities(ref oTools);

                    Nucleus_GateWay.Utilities.DataRequest wrRequest = new Nucleus_GateWay.Utilities.DataRequest();
                    Nucleus_GateWay.Utilities.DataResponse wrResponse = new Nucleus_GateWay.Utilities.DataResponse();

                    wrRequest.Token = oTools.sToken;

                    wrRequest.objectProperties = new List<Nucleus_GateWay.Utilities.ObjectProperty>();
                    wrRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "ORGIN_WISE_FILTER_REQUIRED", PROPERTY_VALUE = iEnableOriginAdministration });
                    wrRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "ORIGIN_PROPERTIES", PROPERTY_VALUE = 2 });


                    wrResponse = webApi.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("Master/GetOriginList", wrRequest);

                    // An empty token in the response triggers one relogin; when Relogin returns 1,
                    // the request is resent once with the fresh token.
                    if (!object.Equals(wrResponse, null) && wrResponse.Token.ToString().Length == 0)
                    {
                        string sMessage = string.Empty;
                        if (oTools.Relogin(ref sMessage) == 1)
                        {
                            wrRequest.Token = oTools.sToken;
                            wrResponse = webApi.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("Master/GetOriginList", wrRequest);
                        }
                    }

                    // ProcessStatus 1 counts as success. The converted DataSet is expected to
                    // carry ORIGIN_CODE values in Tables[0] and ORIGIN_DESCRIPTION values in
                    // Tables[1].
                    if (wrResponse != null && wrResponse.ProcessDetails[0].ProcessStatus == 1)
                    {
                        ds = webApi.ConvertDataListToDataSet(wrResponse.DataList);
                    }
                }

				// One SQL batch per row, indexed like oDtUsers. An entry stays null when the user
				// is not found in oDsUserDetails and is cleared at 1484 when the row fails
				// validation.
				string[] strGroupUpdateList = new string[oDtUsers.Rows.Count];

				// Per-row loop. All field holders are reset at the top of each iteration so that a
				// column missing from the sheet reads as empty and not as the previous row's
				// value.
				for (k = 0; k < oDtUsers.Rows.Count; k++)
				{
					bool blnOrigins = false;
					bool blnDisciplines = false;
					userLogin = string.Empty;
					dbLoginName = string.Empty;
					origin = string.Empty;
					discipline = string.Empty;
					primary = string.Empty;
					userName = string.Empty;
					designaion = string.Empty;
					calID = string.Empty;
					extMailId = string.Empty;
					costPerHr = string.Empty;
					phone = string.Empty;
					mobile = string.Empty;
					countryCode = string.Empty;
					fax = string.Empty;
					valIdfrm = string.Empty;
					valIdTo = string.Empty;
					isVip = string.Empty;
					userDisabled = string.Empty;
					strDenyExtMail = string.Empty;
					strDenySms = string.Empty;
					strDenyExtUrlAccess = string.Empty;
					strProjSecurity = string.Empty;
					personalFolderOnly = string.Empty;
					strServerid = string.Empty;
					strLogOnDefSvrOnly = string.Empty;
					strDefaultCheckOutPath = string.Empty;
					strSignFileID = string.Empty;
					strInitial = string.Empty;
                    partSearch = string.Empty;
                    bomSearch = string.Empty;
					j = -1;
					arrDrTemp = null;

					if (oDtUsers.Columns.Contains("LOGIN_ID"))
						int.TryParse(oDtUsers.Rows[k]["LOGIN_ID"].ToString(), out j);

					// A sheet with an ORIGIN column uses it; otherwise ORIGIN_NAME is tried, and
					// with neither the origin stays empty and fails the check at 594.
					if (oDtUsers.Columns.Contains("ORIGIN")) origin = oDtUsers.Rows[k]["ORIGIN"].ToString(); else if (oDtUsers.Columns.Contains("ORIGIN_NAME")) origin = oDtUsers.Rows[k]["ORIGIN_NAME"].ToString();
					if (oDtUsers.Columns.Contains("DISCIPLINE")) discipline = oDtUsers.Rows[k]["DISCIPLINE"].ToString();
					if (oDtUsers.Columns.Contains("PRIMARY_GROUP")) primary = oDtUsers.Rows[k]["PRIMARY_GROUP"].ToString();
					if (oDtUsers.Columns.Contains("LOGIN_NAME")) userLogin = oDtUsers.Rows[k]["LOGIN_NAME"].ToString();
					if (oDtUsers.Columns.Contains("USER_NAME")) userName = oDtUsers.Rows[k]["USER_NAME"].ToString();
					if (oDtUsers.Columns.Contains("DESIGNATION")) designaion = oDtUsers.Rows[k]["DESIGNATION"].ToString();
					if (oDtUsers.Columns.Contains("INITIAL")) strInitial = oDtUsers.Rows[k]["INITIAL"].ToString();
					if (oDtUsers.Columns.Contains("EXT_MAIL_ID")) extMailId = oDtUsers.Rows[k]["EXT_MAIL_ID"].ToString();
					// Read after EXT_MAIL_ID, so when a sheet has both columns the EMAIL_ID value
					// wins.
					if (oDtUsers.Columns.Contains("EMAIL_ID")) extMailId = oDtUsers.Rows[k]["EMAIL_ID"].ToString();
					if (oDtUsers.Columns.Contains("CALENDAR_ID")) calID = oDtUsers.Rows[k]["CALENDAR_ID"].ToString();
					if (oDtUsers.Columns.Contains("DEFAULT_SERVER_ID")) strServerid = oDtUsers.Rows[k]["DEFAULT_SERVER_ID"].ToString();
					// A cost above 9999999999999.99 is written back into the row as that maximum;
					// text that does not parse becomes 0 in sCostPerHr and the cell is left as it
					// is.
					if (oDtUsers.Columns.Contains("COST_PER_HR"))
					{
						costPerHr = oDtUsers.Rows[k]["COST_PER_HR"].ToString();
						double sCostPerHr = 0;

						double.TryParse(costPerHr, out sCostPerHr);

						//--Check if greater than decimal range
						if (sCostPerHr > 9999999999999.99)
							oDtUsers.Rows[k]["COST_PER_HR"] = 9999999999999.99;
						costPerHr = "9999999999999.99";
						oDtUsers.AcceptChanges();
					}
					if (oDtUsers.Columns.Contains("Phone")) phone = oDtUsers.Rows[k]["Phone"].ToString();
					if (oDtUsers.Columns.Contains("Mobile")) mobile = oDtUsers.Rows[k]["Mobile"].ToString();
					if (oDtUsers.Columns.Contains("COUNTRY_CODE")) countryCode = oDtUsers.Rows[k]["COUNTRY_CODE"].ToString();
					if (oDtUsers.Columns.Contains("Fax")) fax = oDtUsers.Rows[k]["Fax"].ToString();
					if (oDtUsers.Columns.Contains("VALID_FROM")) valIdfrm = oDtUsers.Rows[k]["VALID_FROM"].ToString();
					if (oDtUsers.Columns.Contains("VALID_TO")) valIdTo = oDtUsers.Rows[k]["VALID_TO"].ToString();
					if (oDtUsers.Columns.Contains("IS_VIP_USER")) isVip = oDtUsers.Rows[k]["IS_VIP_USER"].ToString();
					if (oDtUsers.Columns.Contains("USERDISABLED")) userDisabled = oDtUsers.Rows[k]["USERDISABLED"].ToString();
					if (oDtUsers.Columns.Contains("DENY_EXT_MAIL")) strDenyExtMail = oDtUsers.Rows[k]["DENY_EXT_MAIL"].ToString();
					if (oDtUsers.Columns.Contains("DENY_SMS_NOTIFICATION")) strDenySms = oDtUsers.Rows[k]["DENY_SMS_NOTIFICATION"].ToString();
					if (oDtUsers.Columns.Contains("DENY_EXT_URL_ACCESS")) strDenyExtUrlAccess = oDtUsers.Rows[k]["DENY_EXT_URL_ACCESS"].ToString();
					if (oDtUsers.Columns.Contains("ENABLE_PROJ_SECURITY")) strProjSecurity = oDtUsers.Rows[k]["ENABLE_PROJ_SECURITY"].ToString();
					if (oDtUsers.Columns.Contains("SHOW_PERSONAL_FOLDER_ONLY")) personalFolderOnly = oDtUsers.Rows[k]["SHOW_PERSONAL_FOLDER_ONLY"].ToString();
					if (oDtUsers.Columns.Contains("LOG_ON_DEF_SVR_ONLY")) strLogOnDefSvrOnly = oDtUsers.Rows[k]["LOG_ON_DEF_SVR_ONLY"].ToString();
					if (oDtUsers.Columns.Contains("DEFAULT_CHECK_OUT_PATH")) strDefaultCheckOutPath = oDtUsers.Rows[k]["DEFAULT_CHECK_OUT_PATH"].ToString();
					if (oDtUsers.Columns.Contains("SIGN_FILE_ID")) strSignFileID = oDtUsers.Rows[k]["SIGN_FILE_ID"].ToString();
                    if (oDtUsers.Columns.Contains("SHOW_PART_SEARCH")) partSearch = oDtUsers.Rows[k]["SHOW_PART_SEARCH"].ToString();
                    if (oDtUsers.Columns.Contains("SHOW_BOM_SEARCH")) bomSearch = oDtUsers.Rows[k]["SHOW_BOM_SEARCH"].ToString();


					//Match user id with login id from user master	
					if (oDsTemp != null && oDsTemp.Tables.Count > 0 && oDsTemp.Tables[0].Rows.Count > 0) arrDrTemp = oDsTemp.Tables[0].Select("LOGIN_ID = " + oDtUsers.Rows[k]["LOGIN_ID"]?.ToString());

					//Take login name by UserId
					if (arrDrTemp != null && arrDrTemp.Length > 0)
					{
						dbLoginName = arrDrTemp[0]["LOGIN_NAME"].ToString();
					}

					// dbLoginName stays empty when the id was not found, so any non-empty sheet
					// login name then differs and gets M_9423. For example, id 12 stored as "abd"
					// but given as "abc" fails here. The duplicate email and mobile checks below
					// run only when the names match.
					if (userLogin != dbLoginName)
					{
						if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9423");
						else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9423");
					}
					else
					{
						//Validate duplicate email id and mobile No
						if (oDsUserDetails != null && oDsUserDetails.Tables.Count > 1 && oDsUserDetails.Tables[1].Rows.Count > 0)
						{
							// When login by email is allowed, the address must not belong to
							// another stored user (M_9576) or to another row of the same sheet
							// (M_9583). The user's own login name is excluded in both cases.
							if (allowLoginWithEmail == 1)
							{
								if (extMailId != string.Empty && extMailId != "")
								{
									arrDrTemp = null;
									// CompileSQL is applied to the values placed inside the quoted
									// filter text; the same wrapping is used for every Select
									// filter built from sheet values below.
									arrDrTemp = oDsUserDetails.Tables[1].Select("EXT_MAIL_ID = '" + oTools.CompileSQL(extMailId.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "'");

									if (arrDrTemp != null && arrDrTemp.Length > 0)
									{
										if (strError == string.Empty || strError.Length == 0)
											strError = WMsg.MsgManager.GetMessage("M_9576");
										else
											strError = strError + "," + WMsg.MsgManager.GetMessage("M_9576");
									}

									arrDrTemp = null;
									if (oDtUsers.Columns.Contains("EMAIL_ID")) arrDrTemp = oDtUsers.Select("EMAIL_ID = '" + oTools.CompileSQL(extMailId.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "'");

									if (arrDrTemp != null && arrDrTemp.Length > 0)
									{
										if (strError == string.Empty || strError.Length == 0)
											strError = WMsg.MsgManager.GetMessage("M_9583");
										else
											strError = strError + "," + WMsg.MsgManager.GetMessage("M_9583");
									}
								}
							}

							// When login by mobile is allowed, a non-empty mobile must not match
							// another active user's MOBILE (M_9577), another active user's
							// LOGIN_NAME (M_9578), or another non-disabled sheet row (M_9584).
							if (allowLoginWithMobileNo == 1)
							{
								if (mobile.Trim() != "")
								{
									arrDrTemp = null;
									arrDrTemp = oDsUserDetails.Tables[1].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>1");
									if (arrDrTemp != null && arrDrTemp.Length > 0)
									{
										if (strError == string.Empty || strError.Length == 0)
											strError = WMsg.MsgManager.GetMessage("M_9577");
										else
											strError = strError + "," + WMsg.MsgManager.GetMessage("M_9577");
									}

									arrDrTemp = null;
									arrDrTemp = oDsUserDetails.Tables[1].Select("LOGIN_NAME = '" + oTools.CompileSQL(mobile) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>1");
									if (arrDrTemp != null && arrDrTemp.Length > 0)
									{
										if (strError == string.Empty || strError.Length == 0)
											strError = WMsg.MsgManager.GetMessage("M_9578");
										else
											strError = strError + "," + WMsg.MsgManager.GetMessage("M_9578");
									}

									arrDrTemp = null;
									// Sheet rows hold USERDISABLED as text ("Yes"/"No") while
									// stored users hold 1/0, so the two filters use different
									// literals for the same condition.
									if (oDtUsers.Columns.Contains("MOBILE")) arrDrTemp = oDtUsers.Select("MOBILE = '" + oTools.CompileSQL(mobile) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>'Yes'");

									if (arrDrTemp != null && arrDrTemp.Length > 0)
									{
										if (strError == string.Empty || strError.Length == 0)
											strError = WMsg.MsgManager.GetMessage("M_9584");
										else
											strError = strError + "," + WMsg.MsgManager.GetMessage("M_9584");
									}
								}

								// Runs even when mobile is empty. It rejects a login name that
								// equals some other active user's mobile number (M_9579).
								arrDrTemp = null;
								arrDrTemp = oDsUserDetails.Tables[1].Select("MOBILE = '" + oTools.CompileSQL(userLogin) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>1");
								if (arrDrTemp != null && arrDrTemp.Length > 0)
								{
									if (strError == string.Empty || strError.Length == 0)
										strError = WMsg.MsgManager.GetMessage("M_9579");
									else
										strError = strError + "," + WMsg.MsgManager.GetMessage("M_9579");
								}
							}
							else if (userDisabled == "No")
							{
								DataRow[] rows = oDsUserDetails.Tables[1].Select("LOGIN_NAME ='" + oTools.CompileSQL(userLogin.ToString().Trim()) + "'");
								if (rows != null && rows.Length > 0)
								{
									if (rows[0]["USERDISABLED"].ToString() == "1")
									{
										if (allowLoginWithMobileNo == 1)
										{
											if (mobile.Trim() != "")
											{
												arrDrTemp = null;
												arrDrTemp = oDsUserDetails.Tables[1].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>1");
												if (arrDrTemp != null && arrDrTemp.Length > 0)
												{
													if (strError == string.Empty || strError.Length == 0)
														strError = WMsg.MsgManager.GetMessage("M_9577");
													else
														strError = strError + "," + WMsg.MsgManager.GetMessage("M_9577");
												}

												arrDrTemp = null;
												arrDrTemp = oDsUserDetails.Tables[1].Select("LOGIN_NAME = '" + oTools.CompileSQL(mobile) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>1");
												if (arrDrTemp != null && arrDrTemp.Length > 0)
												{
													if (strError == string.Empty || strError.Length == 0)
														strError = WMsg.MsgManager.GetMessage("M_9578");
													else
														strError = strError + "," + WMsg.MsgManager.GetMessage("M_9578");
												}

												arrDrTemp = null;
												if (oDtUsers.Columns.Contains("MOBILE")) arrDrTemp = oDtUsers.Select("MOBILE = '" + oTools.CompileSQL(mobile) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>'Yes'");

												if (arrDrTemp != null && arrDrTemp.Length > 0)
												{
													if (strError == string.Empty || strError.Length == 0)
														strError = WMsg.MsgManager.GetMessage("M_9584");
													else
														strError = strError + "," + WMsg.MsgManager.GetMessage("M_9584");
												}
											}

											arrDrTemp = null;
											arrDrTemp = oDsUserDetails.Tables[1].Select("MOBILE = '" + oTools.CompileSQL(userLogin) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>1");
											if (arrDrTemp != null && arrDrTemp.Length > 0)
											{
												if (strError == string.Empty || strError.Length == 0)
													strError = WMsg.MsgManager.GetMessage("M_9579");
												else
													strError = strError + "," + WMsg.MsgManager.GetMessage("M_9579");
											}
										}
										else if (allowSendSMS == 1)
										{
											if (mobile.Trim() != "")
											{
												arrDrTemp = null;
												arrDrTemp = oDsUserDetails.Tables[1].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>1");
												if (arrDrTemp != null && arrDrTemp.Length > 0)
												{
													if (strError == string.Empty || strError.Length == 0)
														strError = WMsg.MsgManager.GetMessage("M_9577");
													else
														strError = strError + "," + WMsg.MsgManager.GetMessage("M_9577");
												}

												arrDrTemp = null;
												if (oDtUsers.Columns.Contains("MOBILE")) arrDrTemp = oDtUsers.Select("MOBILE = '" + oTools.CompileSQL(mobile) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>'Yes'");

												if (arrDrTemp != null && arrDrTemp.Length > 0)
												{
													if (strError == string.Empty || strError.Length == 0)
														strError = WMsg.MsgManager.GetMessage("M_9584");
													else
														strError = strError + "," + WMsg.MsgManager.GetMessage("M_9584");
												}
											}
										}
									}
								}
							}
							else if (allowSendSMS == 1)
							{
								if (mobile.Trim() != "")
								{
									arrDrTemp = null;
									arrDrTemp = oDsUserDetails.Tables[1].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>1");
									if (arrDrTemp != null && arrDrTemp.Length > 0)
									{
										if (strError == string.Empty || strError.Length == 0)
											strError = WMsg.MsgManager.GetMessage("M_9577");
										else
											strError = strError + "," + WMsg.MsgManager.GetMessage("M_9577");
									}

									arrDrTemp = null;
									if (oDtUsers.Columns.Contains("MOBILE")) arrDrTemp = oDtUsers.Select("MOBILE = '" + oTools.CompileSQL(mobile) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin.ToString()) + "' AND USERDISABLED<>'Yes'");

									if (arrDrTemp != null && arrDrTemp.Length > 0)
									{
										if (strError == string.Empty || strError.Length == 0)
											strError = WMsg.MsgManager.GetMessage("M_9584");
										else
											strError = strError + "," + WMsg.MsgManager.GetMessage("M_9584");
									}
								}
							}
						}
					}

					if (userName == string.Empty)
					{
						if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9120");
						else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9120");
					}

					if (userName.Length <= 0)
					{
						if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9120");
						else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9120");
					}
                    else if (userName.Contains(";"))
                    {
                        if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_1901");
                        else strError = strError + "," + WMsg.MsgManager.GetMessage("M_1901");
                    }
					else
					{
						//User Name max length check
						arrDrTemp = null;

						if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='USER_NAME'");

						if (arrDrTemp != null && arrDrTemp.Length > 0)
						{
							if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
							{
								int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
								if (userName.Length > iMaxLength)
								{
									if (!(strError.Length > 0)) strError = "User Name " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									else strError = strError + ",User Name " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
								}
							}
						}
					}

					// The primary group is mandatory (M_9427). It must match a GROUP_DESC in
					// dsMasters table "IP" exactly (M_9426), whose GROUP_CODE then becomes the
					// group id.
					if (primary.Length <= 0)
					{
						if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9427");
						else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9427");
					}
					else
					{
						arrDrTemp = null;
						arrDrTemp = dsMasters.Tables["IP"].Select("GROUP_DESC = '" + oTools.CompileSQL(primary) + "'");
						if (arrDrTemp.Length < 1)
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9426");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9426");
						}
						else
						{
							DataRow[] InsRows = null;
							// Only users present in oDsUserDetails.Tables[1] get a group
							// statement, and their USER_ID is taken from that row.
							InsRows = oDsUserDetails.Tables[1].Select("LOGIN_NAME='" + userLogin + "'");
							int groupId = oTools.ConvertToInt(arrDrTemp[0]["GROUP_CODE"].ToString());
							if (InsRows != null && InsRows.Length > 0)
							{
								string sqlLogin = oTools.CompileSQL(userLogin);
								// First clears IS_PRIMARY on all of the user's memberships, then
								// inserts the chosen group as primary or flags the existing
								// membership. Example: a user in groups 3 (primary) and 7 choosing
								// 7 ends with 3 at 0 and 7 at 1.
								strGroupUpdateList[k] = " *, UPDATE USERS_IN_GROUP set IS_PRIMARY=0 WHERE LOGIN_NAME=N'"+ sqlLogin+"' " +
									"IF not exists(select 1 from USERS_IN_GROUP where LOGIN_NAME=N'" + sqlLogin + "' and GROUP_CODE= N'" + groupId.ToString()+"') " +
									"INSERT INTO USERS_IN_GROUP(GROUP_CODE,LOGIN_NAME,IS_PRIMARY,USER_ID)" +
									"     VALUES(N'"+ groupId.ToString() + "', N'"+ sqlLogin + "',1," + InsRows[0]["USER_ID"].ToString() + ")  "+
									" ELSE  " +
									" UPDATE USERS_IN_GROUP set IS_PRIMARY=1 WHERE LOGIN_NAME=N'" + sqlLogin + "' and GROUP_CODE=N'" + groupId.ToString()+"'";
							}
						}
					}

					// Designation is mandatory (M_9125) and is checked against the DESIGNATION
					// column length in the same way as the user name.
					if (designaion.Length <= 0)
					{
						if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9125");
						else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9125");
					}
					else
					{
						//Designation max length check
						arrDrTemp = null;

						if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='DESIGNATION'");

						if (arrDrTemp != null && arrDrTemp.Length > 0)
						{
							if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
							{
								int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
								if (designaion.Length > iMaxLength)
								{
									if (!(strError.Length > 0)) strError = "Designation " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									else strError = strError + ",Designation " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
								}
							}
						}
					}

					// An empty origin appends M_2774; the switch at 1070 still maps it to "I"
					// afterwards.
					if (origin == string.Empty)
					{
						if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_2774");
						else strError = strError + "," + WMsg.MsgManager.GetMessage("M_2774");
					}
					// When an origin list was loaded, the sheet origin must equal some
					// ORIGIN_DESCRIPTION exactly, case included; otherwise M6_3716 is appended.
					if (ds != null && ds.Tables.Count > 0 && ds.Tables[1].Rows.Count > 0)
					{
						for (int iOrigin = 0; iOrigin < ds.Tables[1].Rows.Count; iOrigin++)
						{
							if (ds.Tables[1].Rows[iOrigin]["ORIGIN_DESCRIPTION"].ToString() == origin) { blnOrigins = true; break; }
						}
						if (!blnOrigins)
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M6_3716");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M6_3716");
						}
					}
					// An empty discipline appends M_2500.
					if (discipline == string.Empty)
					{
						if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_2500");
						else strError = strError + "," + WMsg.MsgManager.GetMessage("M_2500");
					}
					// When the list was loaded, the discipline must equal some ORIGIN_CODE in its
					// first table; otherwise M6_3717 is appended.
					if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
					{
						for (int iDiscipline = 0; iDiscipline < ds.Tables[0].Rows.Count; iDiscipline++)
						{
							if (ds.Tables[0].Rows[iDiscipline]["ORIGIN_CODE"].ToString() == discipline) { blnDisciplines = true; break; }
						}
						if (!blnDisciplines)
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M6_3717");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M6_3717");
						}
					}
					// The sheet gives a calendar by name. A match in dsMasters table "IM" writes
					// its CALENDAR_ID into the row, and no match appends M_9128.
					if (calID.Length > 0)
					{
						arrDrTemp = null;
						arrDrTemp = dsMasters.Tables["IM"].Select("CALENDAR_NAME = '" + oTools.CompileSQL(calID) + "'");
						if (arrDrTemp.Length < 1)
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9128");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9128");
						}
						else oDtUsers.Rows[k]["CALENDAR_ID"] = oTools.ConvertToInt(arrDrTemp[0]["CALENDAR_ID"].ToString());
					}
					// Same pattern for DEFAULT_SERVER_ID: the server description is looked up in
					// table "IL" and the SERVER_ID stored, or M_9129 is appended.
					if (strServerid.Length > 0)
					{
						arrDrTemp = null;
						arrDrTemp = dsMasters.Tables["IL"].Select("SERVER_DESC = '" + oTools.CompileSQL(strServerid) + "'");
						if (arrDrTemp.Length < 1)
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9129");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9129");
						}
						else oDtUsers.Rows[k]["SERVER_ID"] = oTools.ConvertToInt(arrDrTemp[0]["SERVER_ID"].ToString());
					}
					if (extMailId.Length > 0)
					{
						Regex reSName = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
						Match mSName = reSName.Match(extMailId);
						if (!mSName.Success && !mSName.Value.Equals(extMailId))
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_1845");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_1845");
						}
					}

					// When email is mandatory, an empty address appends M6_3721. Otherwise
					// USER_MSTR is queried for another enabled, non-deleted login with the same
					// address (M6_3722), which costs one database round trip per row.
					if(bEmailMandatory)
                    {
						if (extMailId.Length == 0)
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M6_3721");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M6_3721");
						} else
                        {
							string[] strIsUserExistsSql = new string[1];
							string strIsUserExitsErrorMsg = string.Empty;
							DataSet dsIsUserExists = new DataSet();
							strIsUserExistsSql[0] = string.Format("*, SELECT 1 FROM USER_MSTR WHERE (EXT_MAIL_ID ='{0}' AND USERDISABLED =0) AND (EXT_MAIL_ID = '{0}' AND IS_DELETED =0 AND LOGIN_NAME <>'{1}')", oTools.CompileSQL(extMailId), oTools.CompileSQL(userLogin));
							iRows = oTools.GetData(oTools.Native, strIsUserExistsSql, ref dsIsUserExists, ref strIsUserExitsErrorMsg);
							if (dsIsUserExists != null && dsIsUserExists.Tables.Count > 0 && dsIsUserExists.Tables[0].Rows.Count > 0)
							{
								if (strError == string.Empty || strError.Length == 0)
									strError = WMsg.MsgManager.GetMessage("M6_3722");
								else
									strError = strError + "," + WMsg.MsgManager.GetMessage("M6_3722");
							}
						}
					}
					if (costPerHr.Length > 0)
					{
						double iCost = 0;

						try
						{
							double.TryParse(costPerHr, out iCost);
						}
						catch
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9130");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9130");
						}
					}
					// A phone must match ^\+?[0-9\s\-().]+$: an optional leading plus, then
					// digits, spaces, hyphens, parentheses and dots. "+1 (555) 010-2030" passes
					// and "12a4" throws into the catch, which appends M_9053. Passing values are
					// then checked against the PHONE column length.
					if (phone.Length > 0)
					{
						int iPhone = -1;
						try
						{
							if (!Regex.IsMatch(phone.Trim(), @"^\+?[0-9\s\-().]+$")) throw new FormatException();

							arrDrTemp = null;

							if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='PHONE'");

							if (arrDrTemp != null && arrDrTemp.Length > 0)
							{
								if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
								{
									int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
									if (phone.Length > iMaxLength)
									{
										if (!(strError.Length > 0)) strError = "Phone " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
										else strError = strError + ",Phone " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									}
								}
							}
						}
						catch
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9053");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9053");
						}
					}
					if (mobile.Length > 0)
					{
						try
						{
							// IsDigit decides whether mobile is accepted here. A rejected value
							// appends M_9581 and skips the length check against the MOBILE column.
							if (!IsDigit(mobile))
							{
								if (strError == null || strError.Length == 0) strError = WMsg.MsgManager.GetMessage("M_9581");
								else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9581");
							}
							else
							{
								arrDrTemp = null;

								if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='MOBILE'");

								if (arrDrTemp != null && arrDrTemp.Length > 0)
								{
									if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
									{
										int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
										if (mobile.Length > iMaxLength)
										{
											if (strError == null || strError.Length == 0) strError = "Mobile exceeds maximum length (" + iMaxLength.ToString() + ")";
											else strError = strError + ",Mobile exceeds maximum length (" + iMaxLength.ToString() + ")";
										}
									}
								}
							}
						}
						catch
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9054");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9054");
						}
					}
					// Fax uses the same character pattern as phone and the FAX column length; a
					// bad format appends M_9055 through the catch.
					if (fax.Length > 0)
					{
						int iFax = -1;
						try
						{
							if (!Regex.IsMatch(fax.Trim(), @"^\+?[0-9\s\-().]+$")) throw new FormatException();

							arrDrTemp = null;

							if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='FAX'");

							if (arrDrTemp != null && arrDrTemp.Length > 0)
							{
								if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
								{
									int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
									if (fax.Length > iMaxLength)
									{
										if (!(strError.Length > 0)) strError = "Fax " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
										else strError = strError + ",Fax " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									}
								}
							}
						}
						catch
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9055");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9055");
						}
					}
					// Convert.ToDateTime parses with the current culture; text it cannot read
					// appends M_9131 (M_9132 for VALID_TO below).
					if (valIdfrm.Length > 0)
					{
						DateTime dtVal = default(DateTime);
						try
						{
							dtVal = Convert.ToDateTime(valIdfrm);
						}
						catch
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9131");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9131");
						}
					}
					if (valIdTo.Length > 0)
					{
						DateTime dtVal = default(DateTime);
						try
						{
							dtVal = Convert.ToDateTime(valIdTo);
						}
						catch
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9132");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9132");
						}
					}
					// With both dates present, TryParse re-reads them, and a To earlier than From
					// appends M_4421. A value that failed to parse becomes DateTime.MinValue here.
					// When the order is valid, both strings are reformatted as yyyy/MM/dd HH:mm in
					// en-US.
					if (valIdfrm.Length > 0 && valIdTo.Length > 0)
					{
						DateTime dtFrom = default(DateTime);
						DateTime dtTo = default(DateTime);

						DateTime.TryParse(valIdfrm.ToString(), out dtFrom);
						DateTime.TryParse(valIdTo.ToString(), out dtTo);

						//--Check To Date >= From Date
						if (dtTo >= dtFrom)
						{
							valIdfrm = Convert.ToDateTime(dtFrom.ToString()).ToString("yyyy/MM/dd HH:mm", CultureInfo.CreateSpecificCulture("en-US"));
							valIdTo = Convert.ToDateTime(dtTo.ToString()).ToString("yyyy/MM/dd HH:mm", CultureInfo.CreateSpecificCulture("en-US"));
						}
						else
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_4421");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_4421");
						}
					}
					// Only the exact strings "YES", "NO", "Yes" and "No" are accepted; "yes" or
					// "Y" appends M_9133. The yes/no flags below follow the same rule with their
					// own messages.
					if (isVip.Length > 0)
					{
						if (!isVip.Equals("YES") && !isVip.Equals("NO") && !isVip.Equals("Yes") && !isVip.Equals("No"))
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9133");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9133");
						}
					}
					// Disabling a user is checked against open workflow routing: rows in
					// WF_RUN_ROUTING_HISTORY with STATUS 0 and ROUTE_SUB_TYPE 2 sent to this
					// login, joined to approval-stage details. Any returned row sets the error
					// text to the M_17477 message.
					if (userDisabled == "Yes")
					{
						DataSet dsStepAssignedToUser = new DataSet();
						string sqlSentTo = oTools.CompileSQL(userLogin);
						sRequest[0] = "*,SELECT WFRH.ROUTING_ID,WFRH.RUN_ID FROM WF_RUN_ROUTING_HISTORY WFRH " +
										"INNER JOIN (SELECT WFRH.ROUTING_ID,WFRH.RUN_ID FROM WF_RUN_ROUTING_HISTORY WFRH " +
										"WHERE WFRH.STATUS =0 AND WFRH.SENT_TO =N'"+ sqlSentTo + "'AND WFRH.ROUTE_SUB_TYPE =2) WFRH1 " +
										"ON WFRH1.ROUTING_ID =WFRH.ROUTING_ID AND  WFRH.SENT_TO =N'"+ sqlSentTo + "'"+
										"INNER JOIN WF_RUN WR ON WR.RUN_ID=WFRH1.RUN_ID " +
										"INNER JOIN WF_TEAM_STAGE_DET WTS ON WR.WF_TEAM_ID=WTS.WF_TEAM_ID AND WTS.APPROVAL_OF_STAGE IN(1,2) AND WFRH.SENT_TO_STAGE_ID=WTS.STAGE_ID "+
										"INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = WFRH.SENT_TO AND UM.USERDISABLED  =0 " +
										"GROUP BY WFRH.RUN_ID,WFRH.ROUTING_ID " +  
										"UNION " +
										"SELECT WFRH.ROUTING_ID,WFRH.RUN_ID FROM WF_RUN_ROUTING_HISTORY WFRH " +
										"INNER JOIN (SELECT WFRH.ROUTING_ID FROM WF_RUN_ROUTING_HISTORY WFRH " +
										"WHERE WFRH.STATUS =0 AND WFRH.SENT_TO =N'" + sqlSentTo + "' AND WFRH.ROUTE_SUB_TYPE =2) WFRH1 "+
										"ON WFRH1.ROUTING_ID =WFRH.ROUTING_ID "+
                                        "INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = WFRH.SENT_TO AND UM.USERDISABLED  =0 " +
                                        "AND  WFRH.SENT_TO =N'" + sqlSentTo + "'" +
										"INNER JOIN WF_RUN WR ON WR.RUN_ID=WFRH.RUN_ID " +
										"INNER JOIN WF_TEAM_STAGE_DET WTS ON WR.WF_TEAM_ID=WTS.WF_TEAM_ID AND WTS.APPROVAL_OF_STAGE IN(0) AND WFRH.SENT_TO_STAGE_ID=WTS.STAGE_ID "+
										"GROUP BY WFRH.RUN_ID,WFRH.ROUTING_ID "+
										"HAVING COUNT(WFRH.ROUTING_SUB_ID)<=1 ";
						// Only the first returned table, the workflow result, is inspected; a
						// failed call leaves the row without this message.
						iRows = oTools.GetData(oTools.Native, sRequest, ref dsStepAssignedToUser, ref sErrorMsg);
						if (iRows == (int)NucleusEnumerators.ReturnCode_Nucleus.SUCCESS)
						{
							if (dsStepAssignedToUser != null && dsStepAssignedToUser.Tables.Count > 0 && dsStepAssignedToUser.Tables[0].Rows.Count > 0)
							{
								strError = WMsg.MsgManager.GetMessage("M_17477").ToString();
							}
						}
					}
					if (strDenyExtMail.Length > 0)
					{
						if (!strDenyExtMail.Equals("YES") && !strDenyExtMail.Equals("NO") && !strDenyExtMail.Equals("Yes") && !strDenyExtMail.Equals("No"))
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9135");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9135");
						}
					}
					if (strDenySms.Length > 0)
					{
						if (!strDenySms.Equals("YES") && !strDenySms.Equals("NO") && !strDenySms.Equals("Yes") && !strDenySms.Equals("No"))
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M1_9140");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M1_9140");
						}
					}
					if (strDenyExtUrlAccess.Length > 0)
					{
						if (!strDenyExtUrlAccess.Equals("YES") && !strDenyExtUrlAccess.Equals("NO") && !strDenyExtUrlAccess.Equals("Yes") && !strDenyExtUrlAccess.Equals("No"))
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9135");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9135");
						}
					}
					if (strProjSecurity.Length > 0)
					{
						if (!strProjSecurity.Equals("YES") && !strProjSecurity.Equals("NO") && !strProjSecurity.Equals("Yes") && !strProjSecurity.Equals("No"))
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9136");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9136");
						}
					}
					// An exact "YES" switches the row to personal folder only:
					// SHOW_PERSONAL_FOLDER becomes YES and the other listed module columns NO. For
					// any other value, when both SHOW_WRENCH_ENTERPRISE and SHOW_PERSONAL_FOLDER
					// are "NO", the personal folder is turned on. These columns must exist in the
					// sheet; a missing one raises an exception that ends the whole method in the
					// outer catch.
					if (personalFolderOnly.Length > 0)
					{
						if (personalFolderOnly.Equals("YES"))
						{
							oDtUsers.Rows[k]["SHOW_PERSONAL_FOLDER"] = "YES";
							oDtUsers.Rows[k]["SHOW_WRENCH_ENTERPRISE"] = "NO";
							oDtUsers.Rows[k]["SHOW_WS"] = "NO";
							oDtUsers.Rows[k]["SHOW_TRANSMITTAL"] = "NO";
							oDtUsers.Rows[k]["SHOW_DOC_SEARCH"] = "NO";
							oDtUsers.Rows[k]["SHOW_PART_SEARCH"] = "NO";
							oDtUsers.Rows[k]["SHOW_BOM_SEARCH"] = "NO";
							oDtUsers.Rows[k]["SHOW_DASH_BOARD"] = "NO";
							oDtUsers.Rows[k]["SHOW_CUSTOM_REPORT"] = "NO";
							oDtUsers.Rows[k]["SHOW_CONTROL_PANEL"] = "NO";
                            oDtUsers.Rows[k]["SHOW_GENEALOGY"] = "NO";
                            oDtUsers.Rows[k]["SHOW_UTILITIES"] = "NO";
						}
						else
						{
							if (oDtUsers.Rows[k]["SHOW_WRENCH_ENTERPRISE"].ToString() == "NO" && oDtUsers.Rows[k]["SHOW_PERSONAL_FOLDER"].ToString() == "NO")
							{
								oDtUsers.Rows[k]["SHOW_PERSONAL_FOLDER"] = "YES";
							}
						}
					}
					if (strLogOnDefSvrOnly.Length > 0)
					{
						if (!strLogOnDefSvrOnly.Equals("YES") && !strLogOnDefSvrOnly.Equals("NO") && !strLogOnDefSvrOnly.Equals("Yes") && !strLogOnDefSvrOnly.Equals("No"))
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9139");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9139");
						}
					}

                    if (partSearch.Length > 0)
                    {
                        if (!partSearch.Equals("YES") && !partSearch.Equals("NO") && !partSearch.Equals("Yes") && !partSearch.Equals("No"))
                        {
                            if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9438");
                            else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9438");
                        }
                    }
                    if (bomSearch.Length > 0)
                    {
                        if (!bomSearch.Equals("YES") && !bomSearch.Equals("NO") && !bomSearch.Equals("Yes") && !bomSearch.Equals("No"))
                        {
                            if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9439");
                            else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9439");
                        }
                    }
					// An initial must be unique against the stored initials of other logins and
					// against the earlier rows of this sheet (both append M_4404). Example: rows 1
					// and 3 both giving "AB" store "AB" at slot 0, so row 3 fails.
					if (strInitial.Length > 0)
					{
						arrDrTemp = null;
						// The sheet-internal check at 971 sits inside this block, so it only runs
						// when some initials were loaded from the database.
						if (dsAllInitials != null && dsAllInitials.Tables.Count > 0 && dsAllInitials.Tables[0].Rows.Count > 0)
						{
							arrDrTemp = dsAllInitials.Tables[0].Select("INITIAL ='" + oTools.CompileSQL(strInitial) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(userLogin) + "'");
							if (arrDrTemp.Length > 0)
							{
								if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_4404");
								else strError = strError + "," + WMsg.MsgManager.GetMessage("M_4404");
							}
							else if (strInitialList.Contains(strInitial))
							{
								if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_4404");
								else strError = strError + "," + WMsg.MsgManager.GetMessage("M_4404");
							}
						}
						strInitialList[iInitialCount] = strInitial;
						iInitialCount++;
						//Initials Max Length check
						arrDrTemp = null;

						if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='INITIAL'");

						if (arrDrTemp != null && arrDrTemp.Length > 0)
						{
							if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
							{
								int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
								if (oDtUsers.Columns.Contains("INITIAL"))
								{
									if (oDtUsers.Rows[k]["INITIAL"].ToString().Length > iMaxLength)
									{
										if (!(strError.Length > 0)) strError = "Initial " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
										else strError = strError + ",Initial " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									}
								}
							}
						}
					}
					// Directory.Exists checks the path on the machine running this form. A missing
					// directory appends M_9140; otherwise the length limit of
					// DEFAULT_CHECK_OUT_PATH applies.
					if (strDefaultCheckOutPath.Length > 0)
					{
						strDefaultCheckOutPath.Replace("''", "'\\'");
						if (!Directory.Exists(strDefaultCheckOutPath))
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9140");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9140");
						}
						else
						{
							//Default Checkout Path max length check
							arrDrTemp = null;

							if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='DEFAULT_CHECK_OUT_PATH'");

							if (arrDrTemp != null && arrDrTemp.Length > 0)
							{
								if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
								{
									int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
									if (strDefaultCheckOutPath.Length > iMaxLength)
									{
										if (!(strError.Length > 0)) strError = "Default Checkout Path " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
										else strError = strError + ",Default Checkout Path " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									}
								}
							}
						}
					}
					// A signature file must exist (M_9415), load as an image, and fit within
					// 230×50 pixels and 30 KB; a load failure or size breach appends M_2759.
					if (strSignFileID.Length > 0)
					{
						strSignFileID.Replace("''", "'\\'");
						if (!File.Exists(strSignFileID))
						{
							if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_9415");
							else strError = strError + "," + WMsg.MsgManager.GetMessage("M_9415");
						}
						else
						{
							Image image1 = null;
							FileStream MyFileStream1 = new FileStream(strSignFileID, FileMode.Open);
							long byteFileSize = MyFileStream1.Length;
							MyFileStream1.Close();
							int chkImgWidth;
							int chkImgHeight;

							try
							{
								image1 = Image.FromFile(strSignFileID);
							}
							catch (Exception)
							{
								if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_2759");
								else strError = strError + "," + WMsg.MsgManager.GetMessage("M_2759");

							}
							if (image1 != null)
							{
								chkImgWidth = image1.Width;
								chkImgHeight = image1.Height;
								image1.Dispose();
								// byteFileSize / 1024 is integer division, so 31743 bytes gives 30
								// and passes while 31744 gives 31 and fails. A 231-pixel-wide
								// image fails whatever its size.
								if (!((230 >= chkImgWidth) && (50 >= chkImgHeight) && (30 >= byteFileSize / 1024)))
								{
									if (!(strError.Length > 0)) strError = WMsg.MsgManager.GetMessage("M_2759");
									else strError = strError + "," + WMsg.MsgManager.GetMessage("M_2759");
								}
							}
						}
					}

					// Maps the origin description to its one-letter code, e.g. "Vendor" becomes
					// "V". Text matching no case passes through unchanged, and an empty origin
					// becomes "I" below; the result is stored in ORIGIN_ID.
					switch (origin)
					{
						case "Customer":
							{
								origin = "C";
								break;
							}
						case "Vendor":
							{
								origin = "V";
								break;
							}
						case "Internal":
							{
								origin = "I";
								break;
							}
						case "Other Unit":
							{
								origin = "O";
								break;
							}
					}
					if (origin.Equals(string.Empty)) origin = "I";
					oDtUsers.Rows[k]["ORIGIN_ID"] = origin;
					// Custom-property input is built only when the origin code has characteristics
					// in oDsColNames; the rows matched by CODE are the characteristics that apply
					// to that origin.
					if (origin.Trim().Length > 0 && oDsColNames != null && oDsColNames.Tables.Count > 0 && oDsColNames.Tables[0].Rows.Count > 0)
					{
						DataRow[] arrRows1 = oDsColNames.Tables[0].Select(" CODE='" + origin + "'");
						DataRow InProp = null;
						string fieldName1 = string.Empty, columnname1 = string.Empty, CharValue1 = string.Empty;
						if (arrRows1.Length > 0)
						{
							InProp = null;
							// One INPUT_MAIN row per user. OBJECT_TYPE 20 and OBJECT_ID are set
							// only for a parsed id, so the validation can tell existing objects
							// apart.
							InProp = dsSchemaDetails.Tables["INPUT_MAIN"].NewRow();
							InProp["PROCESS_ID"] = iProcessId;
							if (j > 0)
							{
								InProp["OBJECT_TYPE"] = 20;
								InProp["OBJECT_ID"] = j;
							}
							InProp["OBJECT_REV_NO"] = 0;
							dsSchemaDetails.Tables["INPUT_MAIN"].Rows.Add(InProp);
							InProp = null;
							InProp = dsSchemaDetails.Tables["INPUT_PROPERTIES"].NewRow();
							for (int m = 0; m < arrRows1.Length; m++)
							{
								fieldName1 = string.Empty;
								columnname1 = string.Empty;
								fieldName1 = arrRows1[m]["FIELD_NAME"].ToString();
								columnname1 = arrRows1[m]["CHAR_NAME"].ToString();
								// Sheet columns for custom characteristics are named with the
								// characteristic name in square brackets, e.g. "[Grade]".
								if (oDtUsers.Columns.Contains("[" + columnname1 + "]"))
								{
									CharValue1 = oDtUsers.Rows[k]["[" + columnname1 + "]"].ToString();
								}
								// Date characteristics: for an existing user a blank value adds no
								// input, so nothing is sent for that field. A value is reformatted
								// as yyyy/MM/dd HH:mm, and one that fails conversion is dropped
								// silently by the empty catch.
								if (oTools.ConvertToInt(arrRows1[m]["DATA_TYPE"].ToString()) == (int)NucleusEnumerators.ValueTypes.DATE)
								{
									try
									{
										if (j > 0 && CharValue1.Trim().Length == 0)
											continue;
										InProp = dsSchemaDetails.Tables["INPUT_PROPERTIES"].NewRow();
										InProp["PROCESS_ID"] = iProcessId;
										InProp["CHAR_FIELD"] = fieldName1;
										CharValue1 = Convert.ToDateTime(CharValue1).ToString("yyyy/MM/dd HH:mm", CultureInfo.CreateSpecificCulture("en-US"));
										InProp["CHAR_VALUE"] = CharValue1;
										dsSchemaDetails.Tables["INPUT_PROPERTIES"].Rows.Add(InProp);
									}
									catch
									{
									}
								}
								else if (oTools.ConvertToInt(arrRows1[m]["LOV_TYPE"].ToString()) == (int)NucleusEnumerators.LOVTypes.MULTIPLE)  //--For multiple LOV
								{
									try
									{
										if (CharValue1 != "" && CharValue1.Length > 0)
										{
											if (CharValue1.Contains(","))
											{
												string[] strTemp = new string[CharValue1.Split(',').Length - 1];
												strTemp = CharValue1.Split(',');
												if (strTemp != null && strTemp.Length > 0)
												{
													for (int j1 = 0; j1 < strTemp.Length; j1++)
													{
														fieldName1 = arrRows1[m]["FIELD_NAME"].ToString();
														columnname1 = arrRows1[m]["CHAR_NAME"].ToString();
														if (j > 0 && CharValue1.Trim().Length == 0)
															continue;
														InProp = dsSchemaDetails.Tables["INPUT_PROPERTIES"].NewRow();
														InProp["PROCESS_ID"] = iProcessId;
														InProp["CHAR_FIELD"] = fieldName1;
														DataRow[] drLovValue = null;
														if (dsCustomLov != null && dsCustomLov.Tables.Count > 0 && dsCustomLov.Tables[0].Rows.Count > 0)
															drLovValue = dsCustomLov.Tables[0].Select("LOV_DISPLAY='" + oTools.CompileSQL(strTemp[j1]) + "' AND CHAR_ID='" + arrRows1[m]["CHAR_ID"].ToString() + "' AND CLASS_ID='" + arrRows1[m]["CLASS_ID"].ToString() + "'");
														string strLovDispTemp = string.Empty;
														string strLovIds = string.Empty;
														if (drLovValue.Length > 0)
														{
															if (strLovDispTemp == string.Empty)
															{
																strLovDispTemp = drLovValue[0]["LOV_DISPLAY"].ToString();
																strLovIds = drLovValue[0]["LOV_ID"].ToString();
															}
															else
																if (!strLovDispTemp.Contains(drLovValue[0]["LOV_DISPLAY"].ToString()))
															{
																strLovDispTemp = strLovDispTemp + "," + drLovValue[0]["LOV_DISPLAY"].ToString();
																strLovIds = strLovIds + "," + drLovValue[0]["LOV_ID"].ToString();
															}
														}

														if (strLovDispTemp != string.Empty)
															CharValue1 = strLovDispTemp;
														InProp["CHAR_VALUE"] = CharValue1;
														if (strLovIds != string.Empty)
															InProp["LOV_ID"] = strLovIds;
														dsSchemaDetails.Tables["INPUT_PROPERTIES"].Rows.Add(InProp);
													}
												}
											}
											else
											{
												fieldName1 = arrRows1[m]["FIELD_NAME"].ToString();
												columnname1 = arrRows1[m]["CHAR_NAME"].ToString();
												if (j > 0 && CharValue1.Trim().Length == 0)
													continue;
												InProp = dsSchemaDetails.Tables["INPUT_PROPERTIES"].NewRow();
												InProp["PROCESS_ID"] = iProcessId;
												InProp["CHAR_FIELD"] = fieldName1;
												DataRow[] drLovValue = null;
												if (dsCustomLov != null && dsCustomLov.Tables.Count > 0 && dsCustomLov.Tables[0].Rows.Count > 0)
													drLovValue = dsCustomLov.Tables[0].Select("LOV_DISPLAY='" + oTools.CompileSQL(CharValue1) + "' AND CHAR_ID='" + arrRows1[m]["CHAR_ID"].ToString() + "' AND CLASS_ID='" + arrRows1[m]["CLASS_ID"].ToString() + "'");
												if (drLovValue.Length > 0)
												{
													CharValue1 = drLovValue[0]["LOV_DISPLAY"].ToString();
													InProp["LOV_ID"] = drLovValue[0]["LOV_ID"].ToString();
												}
												else
												{
													InProp["CHAR_VALUE"] = CharValue1;
												}
												dsSchemaDetails.Tables["INPUT_PROPERTIES"].Rows.Add(InProp);
											}
										}
									}
									catch
									{
									}
								}
								else
								{
									// Every other data type passes the sheet text through
									// unchanged.
									InProp = dsSchemaDetails.Tables["INPUT_PROPERTIES"].NewRow();
									InProp["PROCESS_ID"] = iProcessId;
									InProp["CHAR_FIELD"] = fieldName1;
									InProp["CHAR_VALUE"] = CharValue1;
									dsSchemaDetails.Tables["INPUT_PROPERTIES"].Rows.Add(InProp);
								}
							}
							// A FAILURE return appends the message that validation left in
							// INPUT_MAIN row 0, column _NUCLEUS_ERROR_MESSAGE_, joined with ", ".
							iReturnCode = oCustomProperties.ValidateSaveCustomProperties(ref dsSchemaDetails, ref sErrorMsg);
							if (iReturnCode == NucleusEnumerators.ReturnCode_Nucleus.FAILURE)
							{
								if (!(strError.Length > 0)) strError = dsSchemaDetails.Tables["INPUT_MAIN"].Rows[0]["_NUCLEUS_ERROR_MESSAGE_"].ToString();
								else strError = strError + ", " + dsSchemaDetails.Tables["INPUT_MAIN"].Rows[0]["_NUCLEUS_ERROR_MESSAGE_"].ToString();
							}
							iProcessId++;
						}
					}

					// Both input tables are cleared after every row, whether or not input was
					// built, so one user's properties are never validated together with the next
					// user's.
					dsSchemaDetails.Tables["INPUT_MAIN"].Clear();
					dsSchemaDetails.Tables["INPUT_PROPERTIES"].Clear();

					//Staff Code Max length check

					arrDrTemp = null;

					// The remaining length checks map sheet columns to USER_MSTR columns: "Address
					// 1"–"Address 4" use ADD1–ADD4, EMAIL_ID uses EXT_MAIL_ID, and STAFF_CODE,
					// CITY, PIN and NATIONALITY use their own names. Each check is skipped when
					// the sheet lacks the column.
					if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='STAFF_CODE'");

					if (arrDrTemp != null && arrDrTemp.Length > 0)
					{
						if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
						{
							int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
							if (oDtUsers.Columns.Contains("STAFF_CODE"))
							{
								if (oDtUsers.Rows[k]["STAFF_CODE"].ToString().Length > iMaxLength)
								{
									if (!(strError.Length > 0)) strError = "Staff Code " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									else strError = strError + ",Staff Code " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
								}
							}
						}
					}

					//Address 1 Max length check
					arrDrTemp = null;

					if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='ADD1'");

					if (arrDrTemp != null && arrDrTemp.Length > 0)
					{
						if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
						{
							int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
							if (oDtUsers.Columns.Contains("Address 1"))
							{
								if (oDtUsers.Rows[k]["Address 1"].ToString().Length > iMaxLength)
								{
									if (!(strError.Length > 0)) strError = "Address 1 " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									else strError = strError + ",Address 1 " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
								}
							}
						}
					}
					//Address 2 Max length check
					arrDrTemp = null;

					if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='ADD2'");

					if (arrDrTemp != null && arrDrTemp.Length > 0)
					{
						if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
						{
							int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
							if (oDtUsers.Columns.Contains("Address 2"))
							{
								if (oDtUsers.Rows[k]["Address 2"].ToString().Length > iMaxLength)
								{
									if (!(strError.Length > 0)) strError = "Address 2 " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									else strError = strError + ",Address 2 " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
								}
							}
						}
					}
					//Address 3 Max length check
					arrDrTemp = null;

					if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='ADD3'");

					if (arrDrTemp != null && arrDrTemp.Length > 0)
					{
						if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
						{
							int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
							if (oDtUsers.Columns.Contains("Address 3"))
							{
								if (oDtUsers.Rows[k]["Address 3"].ToString().Length > iMaxLength)
								{
									if (!(strError.Length > 0)) strError = "Address 3 " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									else strError = strError + ",Address 3 " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
								}
							}
						}
					}
					//Address 4 Max length check
					arrDrTemp = null;

					if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='ADD4'");

					if (arrDrTemp != null && arrDrTemp.Length > 0)
					{
						if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
						{
							int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
							if (oDtUsers.Columns.Contains("Address 4"))
							{
								if (oDtUsers.Rows[k]["Address 4"].ToString().Length > iMaxLength)
								{
									if (!(strError.Length > 0)) strError = "Address 4 " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									else strError = strError + ",Address 4 " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
								}
							}
						}
					}
					//City Max length check
					arrDrTemp = null;

					if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='CITY'");

					if (arrDrTemp != null && arrDrTemp.Length > 0)
					{
						if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
						{
							int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
							if (oDtUsers.Columns.Contains("CITY"))
							{
								if (oDtUsers.Rows[k]["CITY"].ToString().Length > iMaxLength)
								{
									if (!(strError.Length > 0)) strError = "City " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									else strError = strError + ",City " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
								}
							}
						}
					}
					//Pin Max length check
					arrDrTemp = null;

					if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='PIN'");

					if (arrDrTemp != null && arrDrTemp.Length > 0)
					{
						if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
						{
							int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
							if (oDtUsers.Columns.Contains("PIN"))
							{
								if (oDtUsers.Rows[k]["PIN"].ToString().Length > iMaxLength)
								{
									if (!(strError.Length > 0)) strError = "Pin " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									else strError = strError + ",Pin " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
								}
							}
						}
					}
					//Nationality Max length check
					arrDrTemp = null;

					if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='NATIONALITY'");

					if (arrDrTemp != null && arrDrTemp.Length > 0)
					{
						if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
						{
							int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
							if (oDtUsers.Columns.Contains("NATIONALITY"))
							{
								if (oDtUsers.Rows[k]["NATIONALITY"].ToString().Length > iMaxLength)
								{
									if (!(strError.Length > 0)) strError = "Nationality " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									else strError = strError + ",Nationality " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
								}
							}
						}
					}
					//Email Id Max length check
					arrDrTemp = null;

					if (dsMaxLength != null && dsMaxLength.Tables.Count > 0 && dsMaxLength.Tables[0].Rows.Count > 0) arrDrTemp = dsMaxLength.Tables[0].Select("COLUMN_NAME='EXT_MAIL_ID'");

					if (arrDrTemp != null && arrDrTemp.Length > 0)
					{
						if (arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"] != null && arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
						{
							int.TryParse(arrDrTemp[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxLength);
							if (oDtUsers.Columns.Contains("EMAIL_ID"))
							{
								if (oDtUsers.Rows[k]["EMAIL_ID"].ToString().Length > iMaxLength)
								{
									if (!(strError.Length > 0)) strError = "Email Id " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
									else strError = strError + ",Email Id " + WMsg.MsgManager.GetMessage("M_9508") + "(" + iMaxLength.ToString() + ")";
								}
							}
						}
					}

					// A country code without a mobile number is rejected.
					if (mobile.Length == 0 && countryCode.Length > 0)
					{
						if (!(strError.Length > 0)) strError = "Please enter a mobile number along with country code.";
						else strError = strError + ",Please enter a mobile number along with country code.";
					}

					if (mobile.Length > 0)
					{
						//Mobile Max length check
						if (mobile.Length > 27)
						{
							if (!(strError.Length > 0)) strError = "Mobile number exceeds the limit.";
							else strError = strError + ",Mobile number exceeds the limit.";
						}
						if (mobile.Trim().Contains(",") || mobile.Trim().Contains(";"))
						{
							if (!(strError.Length > 0)) strError = "Please enter a valid single mobile number.";
							else strError = strError + ",Please enter a valid single mobile number.";
						}
						// A mobile starting with "+" or "00" is rejected because the country code
						// belongs in COUNTRY_CODE; e.g. "00..." and "+..." both fail.
						if ((mobile.Trim().Length > 0 && mobile.Trim().Substring(0, 1).Equals("+")) || (mobile.Trim().Length > 1 && mobile.Trim().Substring(0, 2).Equals("00")))
						{
							if (!(strError.Length > 0)) strError = "Please enter country code and mobile number separately.";
							else strError = strError + ",Please enter country code and mobile number separately.";
						}
						if (mobile.Trim().Length > 0 && !IsDigit(mobile.Trim()))
						{
							if (!(strError.Length > 0)) strError = "Please enter a valid mobile number.";
							else strError = strError + ",Please enter a valid mobile number.";
						}
					}

					// A country code may have at most 5 characters and one leading "+", which is
					// stripped before the digit check. For example, "+123" is checked as "123" and
					// passes, while "12-3" fails.
					if (countryCode.Length > 0)
					{
						//Country Code Max length check
						if (countryCode.Length > 5)
						{
							if (!(strError.Length > 0)) strError = "Country code exceeds the limit.";
							else strError = strError + ",Country code exceeds the limit.";
						}
						string trimMoveNum = string.Empty;
						if (countryCode.Trim().Length > 0 && countryCode.Trim().Substring(0, 1).Equals("+"))
						{
							trimMoveNum = countryCode.Trim().Substring(1);
						}
						else
						{
							trimMoveNum = countryCode.Trim();
						}
						if (trimMoveNum.Length > 0 && !IsDigit(trimMoveNum))
						{
							if (!(strError.Length > 0)) strError = "Please enter a valid country code.";
							else strError = strError + ",Please enter a valid country code.";
						}
					}

					// The accumulated messages go into the row's ERROR column, which the sheet
					// must provide, and the row's group statement is dropped so a failed row
					// changes no group membership.
					if (strError != null && strError.Length > 0)
					{
						//update failed users to sheet
						oDtUsers.Rows[k]["ERROR"] = strError;
						strGroupUpdateList[k] = null;
					}
					// Cleared so that the next row starts without this row's messages.
					strError = string.Empty;//reset the error message
				}

				if (strError == string.Empty || strError.Length == 0)
				{
					DataSet dsTEmp = new DataSet();
					// Sends all queued group statements in one GetData call; the array has one
					// entry per row, null where no statement was queued.
					iRows = oTools.GetData(oTools.Native, strGroupUpdateList, ref dsTEmp, ref sErrorMsg);
				}
				strError = string.Empty;
				// Replaces the whole content of oDsCommon with the processed rows, including ERROR
				// and the looked-up ids. AcceptChanges leaves them unmodified for the caller.
				oDsCommon.Tables.Clear();
				oDsCommon.Merge(oDtUsers.Select(""));
				oDsCommon.AcceptChanges();
			}
			catch (Exception ex)
			{
				try
				{
					// Logging uses the method label given here; a failure while logging is
					// swallowed as well, so the method never throws to its caller.
					oTools.ErrorLog(ex.Message.ToString(), "", "ValidateDataForBulkImportUsers", this.Name, "Masters");
				}
				catch
				{ }
			}
		}
	}
}
