/*
 * Backs the user list form's license checks, import lookups and Excel menu commands, with every
 * database query, message lookup and error log going through the shared oTools object.
 * Validatelicence compares active users with the licensed total and reports the license type
 * through a ref parameter; ValidateOriginWiselicence does its per-origin check only when handed
 * type 2, reading the origin's license count from the Master/GetOriginList web call. The lookup
 * helpers append their result tables to DataSets the caller passes in: Windows logins, initials,
 * the Excel-header-to-column map, LOV values and workbook sheet names. The menu handlers store the
 * template dialog's choices in form fields before generating a template, export the grid plainly
 * or through ExportToExcel, and start the bulk update, while FillColumns fills the column-choice
 * DataSets used for export.
 */
#region NameSpaces
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid.Columns;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid;
using DevExpress.Utils.Menu;
using System.Collections.Generic;

using System.Linq;


using DevExpress.XtraEditors;

using DevExpress.XtraNavBar;


using Shared;
using DevExpress.XtraTreeList;

using MailBee.Pop3Mail;

using Nucleus_GateWay;

using static Nucleus_GateWay.cOperationURL;
#endregion

namespace Masters
{
    public partial class frmUsersList : System.Windows.Forms.Form
    {
        #region Methods

        /// <summary>
        /// Returns 1 when another active user fits the license and -1 otherwise, with the message
        /// in sErr. For type 2 licenses it sets iLicenseType to 2 and enforces TOTAL_NO_OF_LICENSE;
        /// for any other type it sets iLicenseType to 1 and enforces nothing. If no license row
        /// comes back, it returns 1 and leaves iLicenseType as the caller passed it.
        /// </summary>
        private int Validatelicence(ref int iLicenseType, ref string sErr)
        {
            DataSet ds = new DataSet();
            DataSet dsUserCount = new DataSet();
            string ssErrMsg = string.Empty;
            cAccessControl oCA = new cAccessControl(ref oTools);
            string[] aSQL = new string[3];
            int iLicensedUserCount = -1;
            int iTotalActiveUsers = -1;
            int iRetVal = -1;
            int iMasterUsers = -1;
            int iMasterCustomers = -1;
            try
            {
                // Counts only users with USERDISABLED = 0, so disabled users do not use up a
                // license.
                aSQL[0] = "*,SELECT COUNT(1) Total_Active_Users FROM USER_MSTR WHERE USERDISABLED=0";

                iRetVal = oTools.GetData(oTools.Native, aSQL, ref dsUserCount, ref ssErrMsg);
                if (iRetVal == -1)
                    throw (new Exception(ssErrMsg));

                // A failed license lookup is not an error here: the method skips the check and
                // returns 1.
                if (oCA.GetLicenseDetails(ref ds, ref ssErrMsg) == Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // The type is compared as text, so only the exact string "2" takes the
                        // counted-license branch.
                        if (ds.Tables[0].Rows[0]["LICENSE_TYPE"].ToString() == "2")
                        {
                            // int.TryParse writes 0 when the value is not a number, so an
                            // unreadable total refuses every new user, since any count is at least
                            // 0.
                            int.TryParse(ds.Tables[0].Rows[0]["TOTAL_NO_OF_LICENSE"].ToString(), out iLicensedUserCount);
                            // This if has no braces and guards only the next line; when the count
                            // query returns no row, iTotalActiveUsers stays -1 and the limit check
                            // below passes.
                            if (dsUserCount != null && dsUserCount.Tables.Count > 0 && dsUserCount.Tables[0].Rows.Count > 0) 
                            int.TryParse(dsUserCount.Tables[0].Rows[0]["Total_Active_Users"].ToString(), out iTotalActiveUsers);
                            int.TryParse(ds.Tables[0].Rows[0]["LICENSE_TYPE"].ToString(), out iLicenseType);

                            // The check uses >= because the count does not yet include the user
                            // being added: with 10 licenses and 10 active users the method
                            // refuses, and with 9 active users it allows an eleventh.
                            if (iTotalActiveUsers >= iLicensedUserCount)
                            {
                                throw (new Exception(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_17694"), 1100078, false)));
                            }

                        }
                        else
                        {
                            // Every license type other than "2" is reported as 1, which
                            // ValidateOriginWiselicence treats as unlimited.
                            iLicenseType = 1;
                        }
                    }
                }

                // Reaching this line means the check passed or did not apply.
                return 1;
            }
            catch (Exception ex)
            {
                // Both the GetData failure and the license-limit refusal end here, so the caller
                // tells them apart only by the text in sErr.
                sErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Returns 1 when the named origin still has room for a user and -1 otherwise. The check
        /// runs only when iLicenseType is 2, and the limit is that origin's NO_OF_LICENSE, read
        /// from the Master/GetOriginList web call.
        /// </summary>
        private int ValidateOriginWiselicence(string sLoginName, string sOrigin, string sOriginType, int iLicenseType, ref string sErr)
        {
            DataSet ds = new DataSet();
            DataSet dsUserCount = new DataSet();
            string ssErrMsg = string.Empty;
            cAccessControl oCA = new cAccessControl(ref oTools);
            string[] aSQL = new string[3];
            int iLicensedUserCount = -1;
            int iTotalActiveOriginWiseUsers = -1;
            int iRetVal = -1;
            int iOriginType = -1;
            int iMasterUsers = -1;
            int iMasterCustomers = -1;
            try
            {
                // Counts every USER_MSTR row joined to the origin by name, with no filter on
                // USERDISABLED or IS_DELETED, unlike the active-user count in Validatelicence.
                aSQL[0] = @"*,SELECT COUNT(1) Total_Active_OriginwiseUsers 
                                            FROM USER_MSTR UM
                                            INNER JOIN ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
                                            WHERE O.ORIGIN_NAME='" + oTools.CompileSQL(sOrigin) + "'";

                iRetVal = oTools.GetData(oTools.Native, aSQL, ref dsUserCount, ref ssErrMsg);
                if (iRetVal == -1)
                    throw (new Exception(ssErrMsg));

                // The count query above runs for every license type, but its result is used only
                // inside this branch.
                if (iLicenseType == 2)
                {
                    // Any origin type outside these four leaves iOriginType at -1, and that value
                    // is still sent as ORIGIN_TYPE.
                    switch (sOriginType.ToUpper())
                    {
                        case "CUSTOMER":
                            iOriginType = 0;
                            break;
                        case "VENDOR":
                            iOriginType = 1;
                            break;
                        case "OTHERUNIT":
                            iOriginType = 2;
                            break;
                        case "INTERNAL":
                            iOriginType = 3;
                            break;
                    }

                    try
                    {
                        cWebAPI oWebAPI = new cWebAPI(ref oTools);
                        Nucleus_GateWay.Utilities.LicenseAllocatedOriginDetails oOriginDetails = new Nucleus_GateWay.Utilities.LicenseAllocatedOriginDetails();
                        Nucleus_GateWay.Utilities.DataRequest oDataRequest = new Nucleus_GateWay.Utilities.DataRequest();
                        Nucleus_GateWay.Utilities.DataResponse oDataResponse = new Nucleus_GateWay.Utilities.DataResponse();
                        DataSet oBasicOriginDetails = new DataSet();
                        // The request carries the session token from oTools; a response with a
                        // blank token is treated as no data below.
                        oDataRequest.Token = oTools.sToken;
                        oDataRequest.objectProperties = new List<Nucleus_GateWay.Utilities.ObjectProperty>();
                        oDataRequest.filterCriteria = new List<Nucleus_GateWay.Utilities.FilterCriteria>();
                        oDataRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty
                        {
                            PROPERTY = "ORIGIN_TYPE",
                            PROPERTY_VALUE = iOriginType
                        });
                        oDataRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty
                        {
                            PROPERTY = "ORIGIN_PROPERTIES",
                            PROPERTY_VALUE = 7
                        });
                        // Post sends the DataRequest to the Master/GetOriginList route and reads
                        // the reply into a DataResponse.
                        oDataResponse = oWebAPI.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("Master/GetOriginList", oDataRequest);
                        // The origin list is used only when the reply has a non-blank token and
                        // its DataList holds an "OriginList" entry; otherwise oBasicOriginDetails
                        // stays empty and no limit applies.
                        if (oDataResponse != null && !(string.IsNullOrWhiteSpace(oDataResponse.Token)))
                        {
                            if (oDataResponse.DataList != null && oDataResponse.DataList.Count > 0 && oDataResponse.DataList.ContainsKey("OriginList"))
                                oBasicOriginDetails = oWebAPI.ConvertDataListToDataSet(oDataResponse.DataList);
                        }

                        if (oBasicOriginDetails != null && oBasicOriginDetails.Tables.Count > 0 && oBasicOriginDetails.Tables[0].Rows.Count > 0)
                        {

                            // DataTable.Select takes a filter expression, so single quotes in the
                            // origin name are doubled to keep it a literal; for example O'Neil
                            // becomes ORIGIN_NAME='O''Neil'.
                            DataRow[] oPrivierows = oBasicOriginDetails.Tables[0].Select("ORIGIN_NAME='" + (sOrigin ?? string.Empty).Replace("'", "''") + "'");
                            // When no row matches the origin, iLicensedUserCount stays -1 and the
                            // guard below lets the user through.
                            if (oPrivierows.Length > 0)
                                int.TryParse(oPrivierows[0]["NO_OF_LICENSE"].ToString(), out iLicensedUserCount);
                            if (dsUserCount != null && dsUserCount.Tables.Count > 0 && dsUserCount.Tables[0].Rows.Count > 0) int.TryParse(dsUserCount.Tables[0].Rows[0]["Total_Active_OriginwiseUsers"].ToString(), out iTotalActiveOriginWiseUsers);
                            // The iLicensedUserCount > 0 guard means a count of 0, an unreadable
                            // count or a missing origin sets no limit; with NO_OF_LICENSE 5 and 5
                            // linked users, the method refuses.
                            if (iTotalActiveOriginWiseUsers >= iLicensedUserCount && iLicensedUserCount > 0)
                            {
                                throw (new Exception(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_17696"), 1100078, false)));
                            }

                        }
                    }
                    catch (Exception err)
                    {
                        // Rewrapping keeps only the message, which the outer catch copies into
                        // sErr.
                        throw (new Exception(err.Message));

                    }

                }

                return 1;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Sets the form field iStrongPwd from SYS_CONFIG.IS_STRONG_PWD, with ISNULL turning a NULL
        /// into 0. When the query fails or returns no row, or an exception is swallowed, the field
        /// keeps its previous value.
        /// </summary>
        private void GetStrongPasswordDetails()
        {
            try
            {
                DataSet oDS = new DataSet();

                string[] asQry = new string[1];
                string sErrMsg = string.Empty;
                int returnValue;

                asQry[0] = string.Format("*, SELECT ISNULL(IS_STRONG_PWD,0)IS_STRONG_PWD FROM SYS_CONFIG");
                returnValue = oTools.GetData(oTools.Native, asQry, ref oDS, ref sErrMsg);

                // Only a GetData return of 1 counts as success here.
                if (returnValue == 1 && oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                {
                   
                    // Convert.ToInt32 takes the column as stored, so a non-numeric value throws
                    // and is swallowed by the empty catch below.
                    iStrongPwd = Convert.ToInt32(oDS.Tables[0].Rows[0]["IS_STRONG_PWD"]);
                }

              
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Returns the localized status text for a login: deleted, disabled or active. It returns
        /// an empty string when no row matches or the query throws, and the exception is only
        /// logged.
        /// </summary>
        private string GetUserStatus(string sLoginName)
        {
            string sErrMsg = string.Empty;
            string sUserStatus = string.Empty;
            string iReturn = string.Empty;

            string[] aSQL = new string[1];
            string[] sRslts = new string[1];

            DataSet ds = new DataSet();
            try
            {
                // The login name goes through oTools.CompileSQL and is wrapped in N'...', so it is
                // compared as a Unicode literal.
                aSQL[0] = string.Format("*, SELECT USERDISABLED,IS_DELETED FROM USER_MSTR WHERE LOGIN_NAME=N'{0}'", oTools.CompileSQL(sLoginName));

                oTools.GetData(oTools.Native, aSQL, ref ds, ref sErrMsg);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    int userDisabled = 0;
                    int IS_Deleted = 0;

                    int.TryParse(ds.Tables[0].Rows[0]["USERDISABLED"].ToString(), out userDisabled);
                    int.TryParse(ds.Tables[0].Rows[0]["IS_DELETED"].ToString(), out IS_Deleted);

                    // Deletion is checked before disabling, so a user who is both deleted and
                    // disabled reports as deleted.
                    if (IS_Deleted == 1)
                    {
                        sUserStatus = WMsg.MsgManager.GetMessage("M_17665");
                    }
                    else if (userDisabled == 1)
                    {
                        sUserStatus = WMsg.MsgManager.GetMessage("M_17666");
                    }
                    else
                    {
                        sUserStatus = WMsg.MsgManager.GetMessage("M_3845");
                    }

                }
            }
            catch (Exception Ex)
            {
                try
                {
                    // Logging sits in its own try so that a failure to log cannot escape
                    // GetUserStatus.
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "GetUserStatus()", this.Name, "Masters");
                }
                catch
                {
                }
            }
            // A missing user and a failed query both return the same empty string.
            return sUserStatus;
        }

        /// <summary>
        /// Appends one table of distinct LOGIN_NAME, WINDOWS_USER_NAME and DOMAIN_MACID rows to the
        /// caller's DataSet. It adds nothing when the query returns no rows.
        /// </summary>
        private void GetWindowAuthenticationList(ref System.Data.DataSet oDsWinAuthList, ref string rsErr)
        {
            string[] asSQL = new string[1];
            int iRetVal = -1;
            string ssErrMsg = string.Empty;
            DataSet Ods = new DataSet();

            try
            {



                asSQL[0] = @"*, SELECT DISTINCT LOGIN_NAME,WINDOWS_USER_NAME,DOMAIN_MACID FROM USER_AUTHENTICATION_DETAILS ";

                // The return code is not checked, and a GetData failure is not copied into rsErr:
                // the caller just receives no table.
                iRetVal = oTools.GetData(oTools.Native, asSQL, ref Ods, ref ssErrMsg);

                if (Ods != null && Ods.Tables.Count > 0 && Ods.Tables[0].Rows.Count > 0)
                {
                    // DefaultView.ToTable builds a new DataTable; the source table belongs to Ods,
                    // and a DataTable can belong to only one DataSet at a time.
                    System.Data.DataTable dt = Ods.Tables[0].DefaultView.ToTable();
                    oDsWinAuthList.Tables.Add(dt);
                    oDsWinAuthList.AcceptChanges();

                }

            }
            catch (Exception err)
            {
                rsErr = err.Message.ToString();

            }

        }

        /// <summary>
        /// Appends a table of distinct INITIAL and LOGIN_NAME pairs to the caller's DataSet,
        /// leaving out empty initials and initials stored as the text NULL.
        /// </summary>
        private void GetInitials(ref DataSet oDsInitial, ref string rsErr)
        {
            string[] asSQL = new string[1];
            int iRetVal = -1;
            string ssErrMsg = string.Empty;
            DataSet Ods = new DataSet();

            try
            {

                asSQL[0] = @"*, SELECT DISTINCT INITIAL, LOGIN_NAME FROM USER_MSTR ";

                iRetVal = oTools.GetData(oTools.Native, asSQL, ref Ods, ref ssErrMsg);

                if (Ods != null && Ods.Tables.Count > 0 && Ods.Tables[0].Rows.Count > 0)
                {
                    // 'NULL' here matches the four-letter string, not a database null.
                    Ods.Tables[0].DefaultView.RowFilter = "INITIAL <> 'NULL' AND INITIAL <>''";
                    // ToTable applies the RowFilter set above and copies only the matching rows
                    // into a table that Ods does not own.
                    System.Data.DataTable dt = Ods.Tables[0].DefaultView.ToTable();
                    oDsInitial.Tables.Add(dt);
                    oDsInitial.AcceptChanges();

                }

            }
            catch (Exception err)
            {
                rsErr = err.Message.ToString();

            }

        }

        /// <summary>
        /// Returns the TABLE_NAME of each row in the OLE DB Tables schema of the connection, in
        /// schema order, or null when the schema is unavailable or any call fails.
        /// </summary>
        private string[] GetExcelSheetNameusingOledb(ref OleDbConnection oOldbConnection)
        {
            DataTable dtWorkbook = null;

            try
            {
                // GetOleDbSchemaTable needs an open connection; on a closed one it throws, and the
                // catch below turns that into null.
                dtWorkbook = oOldbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                if (dtWorkbook == null)
                {
                    return null;
                }

                // The array is sized from the row count, so each schema row fills exactly one
                // slot.
                String[] arrWorkSheets = new String[dtWorkbook.Rows.Count];
                int i = 0;

                foreach (DataRow dr in dtWorkbook.Rows)
                {
                    arrWorkSheets[i] = dr["TABLE_NAME"].ToString();
                    i++;
                }

                return arrWorkSheets;

            }
            catch
            {
                // Callers must treat null as failure, because the exception is not passed on.
                return null;
            }
            finally
            {
                // The names are strings already copied into the array, so disposing the schema
                // table here does not affect the returned result.
                if (dtWorkbook != null)
                {
                    dtWorkbook.Dispose();
                }
            }

        }
        /// <summary>
        /// Appends a FIELD/LINK/ORGINAL table that maps each accepted Excel header text to a
        /// USER_MSTR column, with LINK set to 1 on every row. Problems while building the table are
        /// swallowed, so it returns 1 even if no table was added.
        /// </summary>
        private int FillWrenchDefaultFields(ref System.Data.DataSet oDs, ref string rsErr)
        {
            System.Data.DataTable oTable = new System.Data.DataTable();
            System.Data.DataColumn oColumn = new System.Data.DataColumn("FIELD", typeof(System.String));
            System.Data.DataColumn oIntColumn = new System.Data.DataColumn("LINK", typeof(System.Int32));
            System.Data.DataColumn oOrColumn = new System.Data.DataColumn("ORGINAL", typeof(System.String));

            try
            {
                // First Name and Columns must get mapped to eachother, hence Columns hardcoded to avoid issue
                string[,] strRows = { {   "Login Name:*","LOGIN_NAME"},
                                    {"User Name:*","USER_NAME"},
                                    {"Designation:*","DESIGNATION"},
                                    {"Origin:*","ORIGIN_CODE"},
                                    {"origin Name:*","ORIGIN_NAME"},
                                    {"Group:*","GROUP_CODE"},
                                    {"Staff Code","STAFF_CODE"},
                                    {"Initial","INITIAL"},
                                    {"Nationality","NATIONALITY"},
                                    {"Email Id:","EXT_MAIL_ID"},
                                    {"Email Id:*","EXT_MAIL_ID"},
                                    {"Email Id","EXT_MAIL_ID"},
                                    {"Internal Cost/Hour","COST_PER_HR"},
                                    {"City","CITY"},
                                    {"Pin","PIN"},
                                    {"Phone","PHONE"},
                                    {"Country Code","COUNTRY_CODE"},
                                    {"Mobile","MOBILE"},
                                    {"Fax","FAX"},
                                    {"Address1","ADD1"},
                                    {"Address2","ADD2"},
                                    {"Address3","ADD3"},
                                    {"Address4","ADD4"},
                                    {"User Valid From","VALID_FROM"},
                                    {"User Valid To","VALID_TO"},
                                    {"With Efect From","WITH_VALID_FROM"},
                                    {"Notification Calendar","CALENDAR_ID"},
                                    {"Default Check out Path","DEFAULT_CHECK_OUT_PATH"},
                                    {"Default Server","DEFAULT_SERVER_ID"},
                                    {"VIP User","IS_VIP_USER"},
                                    {"Disabled User","USERDISABLED"},
                                    {"Deny External Mail","DENY_EXT_MAIL"},
                                    {"Deny External URL Access","DENY_EXT_URL_ACCESS"},
                                    {"Enable Project Security","ENABLE_PROJ_SECURITY"},
                                    {"Show Project Independent Documents","SHOW_PROJ_INDEPENDENT_DOCS"},
                                    {"Show Smart Folder only","SHOW_PERSONAL_FOLDER_ONLY"},
                                    {"Access to Default Server Only","LOG_ON_DEF_SVR_ONLY"},
                                    {"Show Message When User Logs In","POP_MSG"},
                                    {"Message to Pop Up","MESSAGE_TO_POP"},
                                    {"Signature File Path","SIGN_FILE_ID"},
                                    {"Show Wrench Enterprise","SHOW_WRENCH_ENTERPRISE"},
                                    {"Show Smart Folder","SHOW_PERSONAL_FOLDER"},
                                    {"Show Workspace","SHOW_WS"},
                                    {"Show Transmittal","SHOW_TRANSMITTAL"},
                                    {"Show Document Search","SHOW_DOC_SEARCH"},
                                    {"Show Part Search","SHOW_PART_SEARCH"},
                                    {"Show BOM Search","SHOW_BOM_SEARCH"},
                                    {"Show Dashboard","SHOW_DASH_BOARD"},
                                    {"Show Custom Report","SHOW_CUSTOM_REPORT"},
                                    {"Windows User Name","WINDOWS_USER_NAME"},
                                    {"Domain/MAC ID","DOMAIN_MACID"},
                                    {"Show Control Panel","SHOW_CONTROL_PANEL"},
                                    {"Show Genealogy","SHOW_GENEALOGY"},
                                    {"Show Utilities","SHOW_UTILITIES"},
                                    {"Password","PASSWORD"},};

                // Several header spellings can point at the same column; for example "Email Id:",
                // "Email Id:*" and "Email Id" all map to EXT_MAIL_ID.
                try
                {
                    oTable.Columns.Add(oColumn);
                    oTable.Columns.Add(oIntColumn);
                    oTable.Columns.Add(oOrColumn);

                    System.Data.DataRow oNewRow;
                    int i;
                    int iRowCount;
                    // Length counts every cell and Rank is 2 for this array, so the division gives
                    // the row count only while each row has exactly two entries: 55 rows make 110
                    // cells, and 110 / 2 = 55.
                    iRowCount = strRows.Length / (strRows.Rank > 0 ? strRows.Rank : 1);
                    for (i = 0; i < iRowCount; i++)
                    {
                        oNewRow = oTable.NewRow();
                        oNewRow["FIELD"] = strRows[i, 0];
                        oNewRow["ORGINAL"] = strRows[i, 1];
                        // Every mapping starts linked, with LINK set to 1.
                        oNewRow["LINK"] = 1;
                        oTable.Rows.Add(oNewRow);
                    }
                    oTable.AcceptChanges();

                    // The table is added to the caller's DataSet, so oDs owns it after this call.
                    oDs.Tables.Add(oTable);
                    oDs.AcceptChanges();
                }
                catch
                {
                }

                // The outer catch can only be reached by failures outside the inner try, because
                // the inner catch swallows everything while the table is built.
                return 1;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillWrenchDefaultFields", this.Name, "Masters");
                }
                catch
                {
                }
                rsErr = ex.Message;

                return -1;
            }
            finally
            {
            }

        }

        /// <summary>
        /// Fills oDsLov with one row per CHAR_ID for the given object, object type and revision,
        /// with all distinct LOV values of that characteristic joined by commas. It returns
        /// GetData's code, or -1 with sErr set when an exception is thrown.
        /// </summary>
        public int CollectLovValues(int iObjID, int ObjType, int iRevNo, ref DataSet oDsLov, ref string sErr)
        {
            sErr = string.Empty;
            string[] aSQLQry = new string[1];
            int iRetVal = -1;

            try
            {
                // The FOR XML PATH('') subquery concatenates ",value" pieces, and .value() reads
                // them back as plain varchar. STUFF(...,1,1,'') then removes the leading comma, so
                // values A and B give ",A,B" and then "A,B". The three ids are ints, so only
                // digits are placed in the SQL text.
                aSQLQry[0] = "*,SELECT DISTINCT COBL1.CHAR_ID,COBL1.OBJECT_ID,STUFF ((SELECT DISTINCT(','+CLM.LOV_VALUE) FROM CUSTOM_LOV_MSTR CLM  " +
                "INNER JOIN CUSTOM_OBJECT_CHAR_LOV_VALUES COBL ON COBL.LOV_ID=CLM.LOV_ID " +
                "WHERE COBL.OBJECT_ID=" + iObjID.ToString() + " AND COBL.OBJECT_TYPE=" + ObjType.ToString() + " AND  COBL.OBJECT_REV_NO=" + iRevNo.ToString() + "  AND COBL.CHAR_ID=COBL1.CHAR_ID FOR XML PATH(''), root('sWrench'), type).value('/sWrench[1]','varchar(max)'),1,1,'')AS LOV_VALUE" +
                " FROM CUSTOM_OBJECT_CHAR_LOV_VALUES COBL1 " +
                " WHERE COBL1.OBJECT_ID=" + iObjID.ToString() + " AND COBL1.OBJECT_TYPE=" + ObjType.ToString() + " AND COBL1.OBJECT_REV_NO=" + iRevNo.ToString();

                // GetData's own error text is written straight into the caller's sErr.
                iRetVal = oTools.GetData(oTools.Native, aSQLQry, ref oDsLov, ref sErr);
            }
            catch (Exception err)
            {
                sErr = err.Message;
                iRetVal = -1;
            }

            return iRetVal;
        }
        #endregion

        #region Events

        #region Import

        /// <summary>
        /// Opens the template dialog and, on OK, copies its field list, column flags and target
        /// path into form fields before calling GenerateExcelTemplate. Cancelling generates
        /// nothing.
        /// </summary>
        private void tsmGenerateTemplate_Click(object sender, System.EventArgs e)
        {
            int iRetVal = -1;
            string sErrMsg = string.Empty;
            try
            {

                // ShowDialog is modal, so bOk and the dialog's other fields are read only after
                // the user has closed it.
                WorkBreakdown.frmGenerateTemplate oFrmExcelTemplate = new WorkBreakdown.frmGenerateTemplate(ref oTools, 4);
                oFrmExcelTemplate.ShowDialog();

                if (oFrmExcelTemplate.bOk == true)
                {
                    // Copy makes the form's own DataSet, which does not share tables with the
                    // dialog's DataSet.
                    oDsTemplateFields = oFrmExcelTemplate.oDsTemplateFiels.Copy();
                    //bind flags to varabaiels 
                    bChooseCols = oFrmExcelTemplate.bChooseCols;
                    bBasic = oFrmExcelTemplate.bBasic;
                    sFilePath = oFrmExcelTemplate.sFilePath;
                    iRetVal = -1;

                    // GenerateExcelTemplate runs after bChooseCols, bBasic and sFilePath are set,
                    // so it gets this dialog's choices.
                    iRetVal = GenerateExcelTemplate(ref sErrMsg);
                }
                else
                    iRetVal = 0;
            }
            catch (Exception Ex)
            {

                MessageBox.Show(Ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(Ex.Message.ToString(), Ex.Message.ToString(), "tsGenerateTemplate", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Exports the grid as shown, with no extra formatting, to a path chosen in a save dialog.
        /// When an existing file cannot be written, or the export fails, the exception is only
        /// logged.
        /// </summary>
        private void tsmExportUnformatedExcel_Click(object sender, System.EventArgs e)
        {
            string sErrMsg = string.Empty;
            SaveFileDialog oSaveFileDialog = new SaveFileDialog();
            string sFile = string.Empty;
            try
            {
                oSaveFileDialog.RestoreDirectory = true;
                oSaveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx|Excel files (*.xls)|*.xls";
                if (oSaveFileDialog.ShowDialog() == DialogResult.OK)// Launch Save File Dialog Box
                    sFile = oSaveFileDialog.FileName.ToString().Trim(); // File Name is saved to the String
                else
                {
                    // After a cancel, sFile stays empty, so the export block below is skipped.
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_6609"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }


                if (sFile != string.Empty)
                {
                    // Only a file that already exists is checked with CanWrite; a new path goes
                    // straight to the export.
                    if (File.Exists(sFile))
                    {
                        bool bErr = oTools.CanWrite(sFile, ref sErrMsg);
                        if (!bErr)
                        {
                            // This exception is caught by this handler's catch and only logged, so
                            // no message box shows it.
                            throw new Exception(oTools.GetMessage("Failed to save  file is open.", 2100077, true));
                        }
                    }
                    //for exporting unformatted
                    gvUserMaster.ExportToXls(sFile);
                    // The completion dialog is shown only after ExportToXls returns without
                    // throwing.
                    Utilities.frmCopyComplete oFrmCopy = new Utilities.frmCopyComplete(ref oTools, 0, sFile);
                    oFrmCopy.ShowDialog();
                }
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.ToString(), "", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Collects the LOGIN_NAME values of the grid's selected and grouped rows, looks up their
        /// LOGIN_ID and USERDISABLED values, and passes both as comma-joined strings to
        /// ExportToExcel. With no data source or no selection, it only shows a warning.
        /// </summary>
        private void tsmExportFormatedExcel_Click(object sender, System.EventArgs e)
        {
            if (gvUserMaster.DataSource != null && gvUserMaster.SelectedRowsCount > 0)
            {
                int iUseRetVal = -1;
                DataSet oUseDS = new DataSet();
                string sQry = string.Empty;
                string sErrMsg = string.Empty;
                int[] array = gvUserMaster.GetSelectedRows();
                DataSet dsSelectedRowRef = new DataSet();
                Utilities.DocumentTools DT = new Utilities.DocumentTools(ref oTools);

                // The helper gathers LOGIN_NAME values from the selected rows and grouped objects
                // into dsSelectedRowRef.
                DT.GetGridsSelectedObjectsAndGroupedObjects(gvUserMaster, "LOGIN_NAME", ref dsSelectedRowRef, "");

                String ssWhere, ssWhereAlpha1;
                if (dsSelectedRowRef != null && dsSelectedRowRef.Tables.Count > 0 && dsSelectedRowRef.Tables[0].Rows.Count > 0)
                {
                    for (int iCntSearchObjectId = 0; iCntSearchObjectId < dsSelectedRowRef.Tables[0].Rows.Count; iCntSearchObjectId++)
                    {
                        // Builds an IN list of Unicode literals: for the logins a and b, sQry
                        // becomes " N'a', N'b'".
                        if (sQry == string.Empty)
                            sQry = " N'" + oTools.CompileSQL(dsSelectedRowRef.Tables[0].Rows[iCntSearchObjectId]["LOGIN_NAME"].ToString()) + "'";
                        else
                            sQry = sQry + ", N'" + oTools.CompileSQL(dsSelectedRowRef.Tables[0].Rows[iCntSearchObjectId]["LOGIN_NAME"].ToString()) + "'";
                    }
                }
                string[] asSQL = new string[1];
                // Database rows come back in no guaranteed order, so the ids below follow this
                // result rather than the grid's order.
                asSQL[0] = @" *,SELECT LOGIN_ID,USERDISABLED FROM USER_MSTR WHERE LOGIN_NAME IN(" + sQry + ")";
                iUseRetVal = oTools.GetData(oTools.Native, asSQL, ref oUseDS, ref sErrMsg);

                ssWhere = string.Empty;
                ssWhereAlpha1 = string.Empty;
                if (oUseDS != null && oUseDS.Tables.Count > 0 && oUseDS.Tables[0].Rows.Count > 0)
                {
                    // The two strings grow in step, so item n of ssWhere and item n of
                    // ssWhereAlpha1 describe the same user; for example "12,15" and "0,1" mean
                    // user 12 is enabled and user 15 is disabled.
                    for (int iCntx = 0; iCntx < oUseDS.Tables[0].Rows.Count; iCntx++)
                    {
                        if (ssWhere == string.Empty)
                            ssWhere = oUseDS.Tables[0].Rows[iCntx]["LOGIN_ID"].ToString();
                        else
                            ssWhere += "," + oUseDS.Tables[0].Rows[iCntx]["LOGIN_ID"].ToString();

                        if (ssWhereAlpha1 == string.Empty)
                            ssWhereAlpha1 = oUseDS.Tables[0].Rows[iCntx]["USERDISABLED"].ToString();
                        else
                            ssWhereAlpha1 += "," + oUseDS.Tables[0].Rows[iCntx]["USERDISABLED"].ToString();


                    }
                }

                // ExportToExcel is called even when the lookup returned no rows, in which case it
                // gets two empty strings.
                ExportToExcel(ssWhere, ssWhereAlpha1);
            }
            else
                MessageBox.Show("Please select atleast one user", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

        /// <summary>
        /// Runs the Excel bulk update and shows any error text it writes to sErrMsg.
        /// </summary>
        private void tsmExcelBulkUpdate_Click(object sender, System.EventArgs e)
        
        {
            string sErrMsg = "";
            try
            {
                UpdateUsersFromExcelFile(ref sErrMsg);
                // An empty sErrMsg means success, and nothing is shown.
                if (!sErrMsg.Equals(string.Empty))
                {
                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        /// <summary>
        /// Fills oDscolumnNames and oDsSelcolumnNames with the list of exportable user columns,
        /// standard ones first and then the custom characteristics. Every row gets a running LINK
        /// number, and the standard columns named in sDefaultColumns are flagged as defaults. It
        /// also reloads oDsExportMasters and oDtColumnsOrg.
        /// </summary>
        private void FillColumns()
        {
            string sErrMsg = string.Empty;

            string sDefaultColumns = string.Empty;
            string sDefaultColumnsToShow = string.Empty;

            // The default columns are matched by substring, so a caption counts as a default when
            // it appears anywhere in this text.
            sDefaultColumns = "Login Name:*,User Name:*,Designation:*,Origin:*,Discipline/Customer/Other Unit/Vendor:*,Primary Group:*";
            int iExportCAndInt = -1;
            string[] asQry = new string[5];

            try
            {
                try
                {

                    // Reloads the user master data into the form's oDsExportMasters before the
                    // column list is built.
                    GetUserMasterDetails(ref oDsExportMasters, ref sErrMsg);

                    DataTable Columns = new DataTable();
                    GetUserExportColumnsDetails(ref Columns);
                    Columns.AcceptChanges();
                    // oDtColumnsOrg keeps its own copy of the column table.
                    oDtColumnsOrg = Columns.Copy();
                    DataRow drSelectedColumnNameRow;
                    oDsUserExportCustom = new DataSet();
                    // The five queries run in one GetData call and return one table each, in the
                    // same order; the code below reads the custom characteristic list from table
                    // 2.
                    asQry[0] = "*,SELECT ISNULL(MAX(TABLE_ID),0) AS MAX_TABLE_ID FROM CUSTOM_CHAR_MSTR";
                    // Both branches return a result set, so the tables after it keep their
                    // positions even when no custom characteristic exists.
                    asQry[1] = "*, IF (SELECT MAX(TABLE_ID) FROM CUSTOM_CHAR_MSTR) >0 " +
                    " SELECT * FROM CUSTOM_USER_CHAR_DETAILS WHERE OBJECT_TYPE = " + 20 +
                    "  ELSE SELECT 1";
                    asQry[2] = "*,SELECT DISTINCT CM.CHAR_NAME, CM.CHAR_ID, CL.OBJ_TYPE_ID,CM.LOV_TYPE,0 AS LOV ,COT.FIELD_NAME,CM.DATA_TYPE,CM.DECIMAL_SIZE,CM.IS_MANDATORY,0 AS IS_SELECTED " +
                 " FROM  CUSTOM_OBJ_TYPE_CLASS_LINK CL LEFT OUTER JOIN CUSTOM_CLASS_CHAR_MSTR CLC ON CL.CLASS_ID = CLC.CLASS_ID LEFT OUTER JOIN" +
                  " CUSTOM_CHAR_MSTR CM ON CLC.CHAR_ID = CM.CHAR_ID LEFT JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID" +
                 " AND COT.OBJECT_TYPE = 20  WHERE   (CL.OBJ_TYPE = " + 20 + " ) AND (COT.FIELD_NAME IS NOT NULL) " +
                  " ORDER BY CM.CHAR_NAME";
                    asQry[3] = "*,SELECT CHAR_ID,LOV_DISPLAY FROM CUSTOM_LOV_MSTR WHERE CHAR_ID IN " +
                 " (SELECT DISTINCT CM.CHAR_ID" +
                 " FROM CUSTOM_OBJ_TYPE_CLASS_LINK CL LEFT JOIN " +
                 " CUSTOM_CLASS_CHAR_MSTR CLC ON CL.CLASS_ID=CLC.CLASS_ID LEFT JOIN" +
                 " CUSTOM_CHAR_MSTR CM ON CLC.CHAR_ID=CM.CHAR_ID WHERE (CL.OBJ_TYPE= " + 20 + " )" +
                 " AND CM.FIELD_NAME IS NOT NULL) AND CLASS_ID IN" +
                 " (SELECT DISTINCT CLASS_ID FROM CUSTOM_OBJ_TYPE_CLASS_LINK " +
                 " WHERE OBJ_TYPE= " + 20 + " ) ORDER BY LOV_VALUE ASC";
                    asQry[4] = "*,SELECT DISTINCT FIELD_NAME FROM CUSTOM_OBJECT_TYPE_CHAR_LINK ";
                    // The return code is not checked; if the queries failed, reading Tables[2]
                    // below throws and the catch shows the message.
                    iExportCAndInt = oTools.GetData(oTools.Native, asQry, ref oDsUserExportCustom, ref sErrMsg);
                    System.Data.DataTable dtSelCol = new System.Data.DataTable();
                    try
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            // LINK numbers start at 1 and run across both loops, so each column
                            // gets its own number.
                            int iColumnIntLink = 1;
                            oDscolumnNames = new DataSet();
                            oDsSelcolumnNames = new DataSet();

                            System.Data.DataColumn dcFields = new System.Data.DataColumn("FIELD", typeof(System.String));
                            System.Data.DataColumn dcIntLink = new System.Data.DataColumn("LINK", typeof(System.Int32));
                            System.Data.DataColumn dcMandatoryField = new System.Data.DataColumn("MANDATORY", typeof(System.Int32));
                            // MANDATORY defaults to 0 and SHOW_COLUMN to 1; the standard-column
                            // loop sets neither, so those rows keep these defaults.
                            dcMandatoryField.DefaultValue = 0;
                            System.Data.DataColumn dcColumnName = new System.Data.DataColumn("COL_NAME", typeof(System.String));
                            System.Data.DataColumn dcIsCustom = new System.Data.DataColumn("IS_CUSTOM", typeof(System.Int32));
                            System.Data.DataColumn dcshowcolumn = new System.Data.DataColumn("SHOW_COLUMN", typeof(System.Int32));
                            dcshowcolumn.DefaultValue = 1;
                            System.Data.DataColumn DcDefaultColumn = new System.Data.DataColumn("DEFAULT_COLUMN", typeof(System.Int32));
                            DcDefaultColumn.DefaultValue = 0;

                            dtSelCol.Columns.Add(dcFields);
                            dtSelCol.Columns.Add(dcIntLink);
                            dtSelCol.Columns.Add(dcMandatoryField);
                            dtSelCol.Columns.Add(dcColumnName);
                            dtSelCol.Columns.Add(dcIsCustom);
                            dtSelCol.Columns.Add(dcshowcolumn);
                            dtSelCol.Columns.Add(DcDefaultColumn);



                            string sFieldName;
                            // Active view defaults
                            for (int i = 0; i < Columns.Columns.Count; i++)
                            {
                                if (Columns.Columns[i].ColumnName != null)
                                {
                                    // These columns are never offered for export, and the part
                                    // genealogy column is dropped only when oTools.IntegratePart
                                    // is 0.
                                    if (Columns.Columns[i].ColumnName == "CANT_VIEW_ALL_CHILD")
                                        continue;
                                    if (Columns.Columns[i].ColumnName == "PART_GENEALOGY_STRING" && oTools.IntegratePart == 0)
                                        continue;
                                    drSelectedColumnNameRow = dtSelCol.NewRow();

                                    drSelectedColumnNameRow["LINK"] = iColumnIntLink++;
                                    drSelectedColumnNameRow["COL_NAME"] = Columns.Columns[i].ColumnName;
                                    drSelectedColumnNameRow["FIELD"] = Columns.Columns[i].Caption;
                                    // With the substring test, the caption "Origin:*" matches, and
                                    // so would "Origin" or "Name", because both appear inside the
                                    // default list.
                                    if (sDefaultColumns.Contains(Columns.Columns[i].Caption.ToString()) || sDefaultColumnsToShow.Contains(Columns.Columns[i].Caption.ToString()))
                                    {
                                        drSelectedColumnNameRow["DEFAULT_COLUMN"] = 1;
                                    }
                                    else
                                    {
                                        drSelectedColumnNameRow["DEFAULT_COLUMN"] = 0;
                                    }
                                    drSelectedColumnNameRow["IS_CUSTOM"] = 0;

                                    dtSelCol.Rows.Add(drSelectedColumnNameRow);
                                }
                            }
                            sFieldName = string.Empty;
                            // Table 2 is ordered by CHAR_NAME, and each distinct FIELD_NAME
                            // becomes one custom column row with IS_CUSTOM set to 1.
                            for (int i = 0; i < oDsUserExportCustom.Tables[2].Rows.Count; i++)
                            {
                                // Only a row whose FIELD_NAME equals that of the row just before
                                // it is skipped, so duplicates are dropped only when they are
                                // adjacent in CHAR_NAME order.
                                if (sFieldName != oDsUserExportCustom.Tables[2].Rows[i]["FIELD_NAME"].ToString())
                                {
                                    //form the Active Columns for the customized field label GRID of Name+IntLink
                                    sFieldName = oTools.CompileSQL(oDsUserExportCustom.Tables[2].Rows[i]["FIELD_NAME"].ToString());

                                    drSelectedColumnNameRow = dtSelCol.NewRow();
                                    // Custom numbering continues after the standard columns: with
                                    // 30 standard columns, the first custom field gets LINK 31.
                                    drSelectedColumnNameRow["LINK"] = iColumnIntLink++;
                                    drSelectedColumnNameRow["COL_NAME"] = oDsUserExportCustom.Tables[2].Rows[i]["FIELD_NAME"];
                                    drSelectedColumnNameRow["MANDATORY"] = 0;
                                    drSelectedColumnNameRow["FIELD"] = oDsUserExportCustom.Tables[2].Rows[i]["CHAR_NAME"].ToString();
                                    drSelectedColumnNameRow["IS_CUSTOM"] = 1;
                                    dtSelCol.Rows.Add(drSelectedColumnNameRow);
                                }
                            }

                            DataSet dsCol = new DataSet();
                            DataRow[] dr = null;

                            dsCol = new DataSet();
                            dr = null;
                            // Merging the selected rows copies them into a new table in dsCol, so
                            // oDscolumnNames does not share rows with dtSelCol.
                            dr = dtSelCol.Select();
                            dsCol.Merge(dr);
                            oDscolumnNames = dsCol.Copy();

                            // oDsSelcolumnNames was replaced with a new empty DataSet above, so
                            // this branch runs whenever this point is reached, and it holds
                            // dtSelCol itself rather than a copy.
                            if (oDsSelcolumnNames == null || oDsSelcolumnNames.Tables.Count < 1)
                            {
                                oDsSelcolumnNames = new DataSet();
                                oDsSelcolumnNames.Tables.Add(dtSelCol);
                            }
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    finally
                    {
                        // Clearing the local variable does not free the table: oDsSelcolumnNames
                        // still holds it.
                        dtSelCol = null;
                    }
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                }
            }
            finally
            {
                sDefaultColumns = null;
                sDefaultColumnsToShow = null;
            }
        }
    }
    #endregion
}
