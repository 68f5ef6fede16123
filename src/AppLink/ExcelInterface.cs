using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ClosedXML.Excel;

namespace AppLink
{
    /// <summary>
    /// Import templates of the masters (.xlsx) and reading filled templates back into data sets.
    /// Every method returns 1 on success, or 0/-1 with the reason in its error argument.
    /// </summary>
    public class ExcelInterface
    {
        /// <summary>Captions of the user and group permission sheets of the security template (the import checks them).</summary>
        private static readonly string[] SecurityCaptions = {
            "Add", "Edit Work in progress", "Edit transmittal released", "Edit workflow completed", "Cancel Others Check out",
            "Copy Work in progress", "Copy Transmittal Released/Workflow Completed", "Delete", "View Work in progress",
            "View transmittal released", "View workflow completed", "Update Approval Status Code ", "Print Work in progress",
            "Print Transmittal Released/Workflow Completed", "View/Copy Specter", "Handle Old Revisions", "Release",
            "Raise Change Request", "Approve Change Request", "Bypass", "Redirect", "Send Scan Request", "Approve Scan Request",
            "Send Print Request", "Approve Print Request", "Handle Print Request", "Handle Scan Request", "Obsolete",
            "Reassign Workspace Items", "Reassign (Add)", "Reassign (Remove)", "Revoke", "Handle Obsolete", "Manage Security",
            "Assign/Start Workflow", "Flush Workflow", "Allow Stamping", "Update Internal Approval Status Code", "View Related Files",
            "View Comments/Markups", "Add Related Files", "Add Comments/Markups", "Replace/Remove Related files", "Assign Checklist",
            "Multiple Update Checklist", "Replace/Remove Comment and Markups", "Update Comment Code" };

        private Shared.Tools oTools;

        public ExcelInterface()
        {
        }

        public ExcelInterface(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>Column of the user template that lists the custom property names as they are.</summary>
        public string FormattedCustomCharOriginalColumnName { get { return "Custom Property"; } }

        /// <summary>Column of the user template that lists the headers the custom properties got in the sheet.</summary>
        public string FormattedCustomCharsFormattedColumnName { get { return "Custom Property Column"; } }

        #region Templates

        /// <summary>
        /// The checklist import template: sheet "Checklists" with the captions of sColumns, drop-downs
        /// of the item types (table 0 of oDsLists) and checklist types (table 1) from a "Lists" sheet.
        /// sFileName returns the file written.
        /// </summary>
        public int GenerateCheckListAndCheckPointsExcelTemplateSSG(string sColumns, DataSet oDsLists, ref string sFileName, ref string sErr)
        {
            try
            {
                List<string> oHeaders = Split(sColumns);
                using (XLWorkbook oBook = new XLWorkbook())
                {
                    IXLWorksheet oSheet = ExcelFiles.AddSheet(oBook, "Checklists", oHeaders, null);
                    IXLWorksheet oLists = oBook.Worksheets.Add("Lists");
                    if (oDsLists != null && oDsLists.Tables.Count > 0)
                        ExcelFiles.AddList(oSheet, ExcelFiles.ColumnOf(oHeaders, "Item Type*"), oLists, "Item Type", oDsLists.Tables[0], oDsLists.Tables[0].Columns[0].ColumnName);
                    if (oDsLists != null && oDsLists.Tables.Count > 1)
                        ExcelFiles.AddList(oSheet, ExcelFiles.ColumnOf(oHeaders, "Checklist Type*"), oLists, "Checklist Type", oDsLists.Tables[1], oDsLists.Tables[1].Columns[0].ColumnName);
                    sFileName = ExcelFiles.TargetPath(sFileName, "ChecklistTemplate");
                    ExcelFiles.Save(oBook, sFileName);
                }
                return 1;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }

        /// <summary>The checkpoint import template (sheet "Checkpoints", captions of sColumns) in the temp folder; sTemplatePath returns its path.</summary>
        public int GenerateCheckPointExcelTemplateZALRANEX(string sColumns, out string sTemplatePath, out string sErr)
        {
            sTemplatePath = string.Empty;
            sErr = string.Empty;
            try
            {
                using (XLWorkbook oBook = new XLWorkbook())
                {
                    ExcelFiles.AddSheet(oBook, "Checkpoints", Split(sColumns), null);
                    sTemplatePath = ExcelFiles.TargetPath(string.Empty, "CheckpointTemplate");
                    ExcelFiles.Save(oBook, sTemplatePath);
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
        /// The customer import template: sheets CUSTOMER_DETAILS and CONTACT_DETAILS, the contacts'
        /// user groups (table IP, GROUP_DESC) as a drop-down. sFilePath returns the file written.
        /// </summary>
        public int GenerateCusXLTemplate(DataSet oDsMasters, ref string sErr, ref string sFilePath)
        {
            return OriginTemplate(oDsMasters, "CUSTOMER_DETAILS",
                new[] { "Code*", "Name*", "Phone", "Mobile", "Email", "Fax", "City", "Address line 1", "Address line 2", "Address line 3", "status" },
                new[] { "Code*", "Login Name*", "User Name*", "Designation*", "User Group*", "status" }, "CustomerTemplate", ref sFilePath, ref sErr);
        }

        /// <summary>
        /// The vendor import template: sheets VENDOR_DETAILS and CONTACT_DETAILS; user groups
        /// (table 0), specialisations (1) and locations (2) as drop-downs. sFilePath returns the file.
        /// </summary>
        public int GenerateVendorXLTemplate(DataSet oDsMasters, ref string sErr, ref string sFilePath)
        {
            int iRet = OriginTemplate(oDsMasters, "VENDOR_DETAILS",
                new[] { "Vendor Code*", "Vendor Name*", "Address Line 1", "Address Line 2", "Address Line 3", "City", "Phone", "Mobile", "Fax", "Email",
                    "Specialisation", "Location", "Error/Warning Messages" },
                new[] { "Code*", "User Name*", "Login Name*", "Designation*", "Address Line 1", "Address Line 2", "Address Line 3", "Address Line 4",
                    "Phone", "Mobile", "Email", "User Group*", "Error/Warning Messages" }, "VendorTemplate", ref sFilePath, ref sErr);
            return iRet;
        }

        private int OriginTemplate(DataSet oDsMasters, string sSheet, string[] saDetails, string[] saContacts, string sName, ref string sFilePath, ref string sErr)
        {
            try
            {
                using (XLWorkbook oBook = new XLWorkbook())
                {
                    IXLWorksheet oDetails = ExcelFiles.AddSheet(oBook, sSheet, saDetails, null);
                    IXLWorksheet oContacts = ExcelFiles.AddSheet(oBook, "CONTACT_DETAILS", saContacts, null);
                    IXLWorksheet oLists = oBook.Worksheets.Add("Lists");
                    DataTable oGroups = oDsMasters == null ? null : (oDsMasters.Tables.Contains("IP") ? oDsMasters.Tables["IP"] : oDsMasters.Tables.Count > 0 ? oDsMasters.Tables[0] : null);
                    ExcelFiles.AddList(oContacts, ExcelFiles.ColumnOf(saContacts, "User Group*"), oLists, "User Group", oGroups, "GROUP_DESC");
                    if (oDsMasters != null && oDsMasters.Tables.Count > 2)
                    {
                        ExcelFiles.AddList(oDetails, ExcelFiles.ColumnOf(saDetails, "Specialisation"), oLists, "Specialisation", oDsMasters.Tables[1], "SPECIALISATION_NAME");
                        ExcelFiles.AddList(oDetails, ExcelFiles.ColumnOf(saDetails, "Location"), oLists, "Location", oDsMasters.Tables[2], "LOCATION_NAME");
                    }
                    sFilePath = ExcelFiles.TargetPath(sFilePath, sName);
                    ExcelFiles.Save(oBook, sFilePath);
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
        /// The bulk user template: sheet "Users" with the captions of sColumnNames (mandatory ones end
        /// in ":*"); the custom properties of table CH get headers that are safe as column names,
        /// listed with their own names in the two columns FormattedCustomChar* (only when there are
        /// such properties). Groups (IP), origin names (IO), calendars (IM) and servers (IL) are
        /// drop-downs. iTemplateType 0 is for new users; any other value adds the existing logins
        /// (LOGIN) under a "Login Id" column. sFilePath returns the file written.
        /// </summary>
        public int GenerateExcelTemplateforBulkUserSSG(DataSet oDsMasters, DataSet oDsCustomProperty, string sColumnNames, string sMandatoryFields,
            int iTemplateType, ref string sFilePath, ref string sMsg)
        {
            try
            {
                List<string> oHeaders = Split(sColumnNames);
                Dictionary<string, string> oFormatted = new Dictionary<string, string>();
                if (oDsMasters != null && oDsMasters.Tables.Contains("CH"))
                {
                    foreach (DataRow oRow in oDsMasters.Tables["CH"].Rows)
                    {
                        string sName = oRow["CHAR_NAME"].ToString().Trim();
                        string sSafe = new string(sName.Select(c => "[]'\".#/\\".IndexOf(c) >= 0 ? '_' : c).ToArray());
                        int i = oHeaders.IndexOf(sName);
                        if (i >= 0 && !oFormatted.ContainsKey(sName))
                        {
                            oHeaders[i] = sSafe;
                            oFormatted[sName] = sSafe;
                        }
                    }
                }
                if (iTemplateType != 0)
                    oHeaders.Insert(0, "Login Id");
                int iOriginal = oHeaders.Count + 1;
                // The import reads these two columns only to name the custom property columns back;
                // without custom properties they are left out.
                if (oFormatted.Count > 0)
                {
                    oHeaders.Add(FormattedCustomCharOriginalColumnName);
                    oHeaders.Add(FormattedCustomCharsFormattedColumnName);
                }
                using (XLWorkbook oBook = new XLWorkbook())
                {
                    IXLWorksheet oSheet = ExcelFiles.AddSheet(oBook, "Users", oHeaders, null);
                    int r = 2;
                    foreach (KeyValuePair<string, string> oPair in oFormatted)
                    {
                        oSheet.Cell(r, iOriginal).Value = oPair.Key;
                        oSheet.Cell(r++, iOriginal + 1).Value = oPair.Value;
                    }
                    if (iTemplateType != 0 && oDsMasters != null && oDsMasters.Tables.Contains("LOGIN"))
                    {
                        r = 2;
                        int iLoginName = ExcelFiles.ColumnOf(oHeaders, "Login Name:*");
                        foreach (DataRow oRow in oDsMasters.Tables["LOGIN"].Rows)
                        {
                            oSheet.Cell(r, 1).Value = oRow["LOGIN_ID"].ToString();
                            if (iLoginName > 0)
                                oSheet.Cell(r, iLoginName).Value = oRow["LOGIN_NAME"].ToString();
                            r++;
                        }
                    }
                    IXLWorksheet oLists = oBook.Worksheets.Add("Lists");
                    if (oDsMasters != null)
                    {
                        AddMasterList(oDsMasters, "IP", "GROUP_DESC", oSheet, oHeaders, "Group:*", oLists);
                        AddMasterList(oDsMasters, "IO", "ORIGIN_NAME", oSheet, oHeaders, "Origin Name:*", oLists);
                        AddMasterList(oDsMasters, "IM", "CALENDAR_NAME", oSheet, oHeaders, "Notification Calendar", oLists);
                        AddMasterList(oDsMasters, "IL", "SERVER_DESC", oSheet, oHeaders, "Default Server", oLists);
                    }
                    DataTable oOrigins = new DataTable();
                    oOrigins.Columns.Add("ORIGIN");
                    foreach (string s in new[] { "Customer", "Vendor", "Internal", "Other Unit" })
                        oOrigins.Rows.Add(s);
                    ExcelFiles.AddList(oSheet, ExcelFiles.ColumnOf(oHeaders, "Origin:*"), oLists, "Origin", oOrigins, "ORIGIN");
                    sFilePath = ExcelFiles.TargetPath(sFilePath, "BulkUserTemplate");
                    ExcelFiles.Save(oBook, sFilePath);
                }
                return 1;
            }
            catch (Exception ex)
            {
                sMsg = ex.Message;
                return -1;
            }
        }

        private static void AddMasterList(DataSet oDs, string sTable, string sColumn, IXLWorksheet oSheet, List<string> oHeaders, string sCaption, IXLWorksheet oLists)
        {
            if (oDs.Tables.Contains(sTable))
                ExcelFiles.AddList(oSheet, ExcelFiles.ColumnOf(oHeaders, sCaption), oLists, sCaption.TrimEnd('*', ':'), oDs.Tables[sTable], sColumn);
        }

        /// <summary>
        /// The document security template at sFilePath: sheet "Documents" (captions of sBasicColumns,
        /// genealogy strings of table 0 as drop-down), "User Groups" (User Group, the permissions;
        /// groups of table 1 listed) and "Users" (User Name, Login Name, the permissions; users of
        /// table 2 listed). A failure is returned in sErr.
        /// </summary>
        public void GenerateExcelTemplateForSecurityUsingSSG(string sPath, DataSet oDsMasters, string sBasicColumns, ref string sFilePath, ref string sErr)
        {
            try
            {
                List<string> oBasic = Split(sBasicColumns);
                using (XLWorkbook oBook = new XLWorkbook())
                {
                    IXLWorksheet oDocs = ExcelFiles.AddSheet(oBook, "Documents", oBasic, null);
                    ExcelFiles.AddSheet(oBook, "User Groups", new[] { "User Group" }.Concat(SecurityCaptions).ToList(),
                        oDsMasters != null && oDsMasters.Tables.Count > 1 ? oDsMasters.Tables[1].DefaultView.ToTable(false, "GROUP_DESC") : null);
                    ExcelFiles.AddSheet(oBook, "Users", new[] { "User Name", "Login Name" }.Concat(SecurityCaptions).ToList(),
                        oDsMasters != null && oDsMasters.Tables.Count > 2 ? oDsMasters.Tables[2].DefaultView.ToTable(false, "USER_NAME", "LOGIN_NAME") : null);
                    IXLWorksheet oLists = oBook.Worksheets.Add("Lists");
                    if (oDsMasters != null && oDsMasters.Tables.Count > 0 && oBasic.Count > 1)
                        ExcelFiles.AddList(oDocs, 2, oLists, oBasic[1], oDsMasters.Tables[0], "GENEALOGY_STRING");
                    sFilePath = ExcelFiles.TargetPath(sPath, "SecurityTemplate");
                    ExcelFiles.Save(oBook, sFilePath);
                }
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
            }
        }

        /// <summary>
        /// Exports the security settings of genealogy level sGenoString to sPath in the layout of the
        /// security template: sheet "Documents" (captions of sBasicColumns; one row for the level),
        /// then one sheet per table of oDsSecurity (its columns as captions, e.g. the group and the
        /// user permissions) and the tables of oDsDetails after them. A failure is returned in sErr.
        /// </summary>
        public void GnerateExcelTemplateForExportingSecuritySettingsUsingSSG(string sPath, DataSet oDsDetails, DataSet oDsSecurity, string sGenoString,
            string sBasicColumns, ref string sFilePath, ref string sErr)
        {
            try
            {
                List<string> oBasic = Split(sBasicColumns);
                using (XLWorkbook oBook = new XLWorkbook())
                {
                    DataTable oLevel = new DataTable();
                    foreach (string s in oBasic)
                        oLevel.Columns.Add(s);
                    object[] oValues = new object[oBasic.Count];
                    for (int i = 0; i < oValues.Length; i++)
                        oValues[i] = i == 0 ? "Document" : i == 1 ? sGenoString : "No";
                    oLevel.Rows.Add(oValues);
                    ExcelFiles.AddSheet(oBook, "Documents", oBasic, oLevel);
                    foreach (DataSet oDs in new[] { oDsSecurity, oDsDetails })
                    {
                        if (oDs == null)
                            continue;
                        foreach (DataTable oTable in oDs.Tables)
                        {
                            string sName = ExcelFiles.SheetName(oTable.TableName);
                            if (oBook.Worksheets.Contains(sName))
                                continue;
                            ExcelFiles.AddSheet(oBook, sName, oTable.Columns.Cast<DataColumn>().Select(c => c.Caption).ToList(), oTable);
                        }
                    }
                    sFilePath = ExcelFiles.TargetPath(sPath, "SecuritySettings");
                    ExcelFiles.Save(oBook, sFilePath);
                }
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
            }
        }

        #endregion

        #region Reading

        /// <summary>The first sheet of the workbook into table 0 of oDs (captions as column names).</summary>
        public int GetExcelDataToDataSetSSG(string sPath, ref DataSet oDs)
        {
            return Read(sPath, ref oDs, true);
        }

        /// <summary>Every sheet of the workbook into a table of oDs named after it, in sheet order.</summary>
        public int GetExcelDataToDataSetSSGForAllWorksheets(string sPath, ref DataSet oDs)
        {
            return Read(sPath, ref oDs, false);
        }

        /// <summary>A filled customer template: tables CUSTOMER_DETAILS and CONTACT_DETAILS (and any other sheet).</summary>
        public int GetExcelCustomerDataToMultipleDataSetSSG(string sPath, ref DataSet oDs)
        {
            return Read(sPath, ref oDs, false);
        }

        /// <summary>A filled vendor template: tables VENDOR_DETAILS and CONTACT_DETAILS (and any other sheet).</summary>
        public int GetExcelVendorDataToMultipleDataSetZALRANEX(string sPath, ref DataSet oDs)
        {
            return Read(sPath, ref oDs, false);
        }

        private int Read(string sPath, ref DataSet oDs, bool bFirstOnly)
        {
            try
            {
                oDs = new DataSet();
                using (XLWorkbook oBook = ExcelFiles.Open(sPath))
                {
                    foreach (IXLWorksheet oSheet in oBook.Worksheets)
                    {
                        oDs.Tables.Add(ExcelFiles.ReadSheet(oSheet));
                        if (bFirstOnly)
                            break;
                    }
                }
                return oDs.Tables.Count > 0 ? 1 : 0;
            }
            catch (Exception ex)
            {
                if (oTools != null)
                    oTools.ErrorLog(ex.ToString(), ex.Message, "Read", "ExcelInterface", "AppLink");
                return -1;
            }
        }

        #endregion

        private static List<string> Split(string sColumns)
        {
            return (sColumns ?? string.Empty).Split(',').Where(s => s.Length > 0).ToList();
        }
    }

    /// <summary>Writes import results back into the imported workbook.</summary>
    public class Excel_Interface
    {
        /// <summary>
        /// Puts a table of the customer import (CUSTOMER_DETAILS, or CONTACT_DETAILS_NEW for the
        /// CONTACT_DETAILS sheet) with its status column into the workbook sFileName.
        /// </summary>
        public void WriteToExcelCutomerDetails(DataTable oTable, string sFileName, ref string sErr)
        {
            Write(oTable, sFileName, ref sErr);
        }

        /// <summary>The same for the vendor import (VENDOR_DETAILS, CONTACT_DETAILS_NEW).</summary>
        public void WriteToExcelVendorDetails(DataTable oTable, string sFileName, ref string sErr)
        {
            Write(oTable, sFileName, ref sErr);
        }

        private static void Write(DataTable oTable, string sFileName, ref string sErr)
        {
            try
            {
                string sSheet = oTable.TableName.EndsWith("_NEW") ? oTable.TableName.Substring(0, oTable.TableName.Length - 4) : oTable.TableName;
                ExcelFiles.WriteTable(sFileName, sSheet, oTable);
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
            }
        }
    }

    /// <summary>Word documents of the transmittal templates (created by the mapping form).</summary>
    public class Word_Interface
    {
        /// <summary>The bookmark names of the Word document (.docx) at sPath, in order (empty when it cannot be read).</summary>
        public string[] GetBookmarks(string sPath)
        {
            try
            {
                using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument oDoc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(sPath, false))
                    return oDoc.MainDocumentPart.Document.Descendants<DocumentFormat.OpenXml.Wordprocessing.BookmarkStart>()
                        .Select(b => b.Name?.Value).Where(n => !string.IsNullOrEmpty(n) && !n.StartsWith("_")).ToArray();
            }
            catch (Exception)
            {
                return new string[0];
            }
        }
    }
}
