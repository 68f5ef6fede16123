using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace AppLink
{
    /// <summary>
    /// Reading and writing .xlsx workbooks for the import templates: a sheet is a header row
    /// (captions; a trailing "*" marks a mandatory column) followed by data rows.
    /// </summary>
    internal static class ExcelFiles
    {
        /// <summary>Rows below the header that get the drop-down lists of a template.</summary>
        private const int LIST_ROWS = 1000;

        internal static XLWorkbook Open(string sPath)
        {
            // Loaded from a copy in memory, so a workbook saved with an .xls name opens as well and
            // the file stays free to be written back; the workbook keeps the copy while it is open.
            byte[] abContent;
            using (FileStream oFile = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (MemoryStream oCopy = new MemoryStream())
            {
                oFile.CopyTo(oCopy);
                abContent = oCopy.ToArray();
            }
            return new XLWorkbook(new MemoryStream(abContent));
        }

        internal static void Save(XLWorkbook oBook, string sPath)
        {
            using (MemoryStream oStream = new MemoryStream())
            {
                oBook.SaveAs(oStream);
                File.WriteAllBytes(sPath, oStream.ToArray());
            }
        }

        /// <summary>sPath as an .xlsx file: a new file in the temp folder when empty, in the folder when it names one.</summary>
        internal static string TargetPath(string sPath, string sDefaultName)
        {
            string sFile = sPath ?? string.Empty;
            if (sFile.Trim().Length == 0)
                sFile = Path.Combine(Path.GetTempPath(), sDefaultName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");
            else if (Directory.Exists(sFile))
                sFile = Path.Combine(sFile, sDefaultName + ".xlsx");
            else if (!sFile.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) && !sFile.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                sFile += ".xlsx";
            string sFolder = Path.GetDirectoryName(Path.GetFullPath(sFile));
            if (!Directory.Exists(sFolder))
                Directory.CreateDirectory(sFolder);
            return sFile;
        }

        /// <summary>Adds a sheet with the header captions in row 1 (bold) and the rows of oRows (by column position) below.</summary>
        internal static IXLWorksheet AddSheet(XLWorkbook oBook, string sName, IList<string> oHeaders, DataTable oRows)
        {
            IXLWorksheet oSheet = oBook.Worksheets.Add(SheetName(sName));
            for (int c = 0; c < oHeaders.Count; c++)
            {
                oSheet.Cell(1, c + 1).Value = oHeaders[c];
                oSheet.Cell(1, c + 1).Style.Font.Bold = true;
            }
            if (oRows != null)
            {
                int r = 2;
                foreach (DataRow oRow in oRows.Rows)
                {
                    if (oRow.RowState == DataRowState.Deleted)
                        continue;
                    for (int c = 0; c < oHeaders.Count && c < oRows.Columns.Count; c++)
                        oSheet.Cell(r, c + 1).Value = oRow[c] == DBNull.Value ? string.Empty : oRow[c].ToString();
                    r++;
                }
            }
            oSheet.SheetView.FreezeRows(1);
            oSheet.Columns(1, Math.Max(1, oHeaders.Count)).AdjustToContents();
            return oSheet;
        }

        /// <summary>Puts the values of column sColumn of oList under a header on sheet oLists and gives column iColumn of oSheet a drop-down of them.</summary>
        internal static void AddList(IXLWorksheet oSheet, int iColumn, IXLWorksheet oLists, string sHeader, DataTable oList, string sColumn)
        {
            if (iColumn < 1 || oList == null || !oList.Columns.Contains(sColumn))
                return;
            int iListColumn = (oLists.LastColumnUsed()?.ColumnNumber() ?? 0) + 1;
            oLists.Cell(1, iListColumn).Value = sHeader;
            oLists.Cell(1, iListColumn).Style.Font.Bold = true;
            int r = 2;
            foreach (DataRow oRow in oList.Rows)
                oLists.Cell(r++, iListColumn).Value = oRow[sColumn].ToString();
            if (r == 2)
                return;
            oSheet.Range(2, iColumn, LIST_ROWS, iColumn).CreateDataValidation().List(oLists.Range(2, iListColumn, r - 1, iListColumn), true);
        }

        /// <summary>The 1-based column of a header caption, or 0.</summary>
        internal static int ColumnOf(IList<string> oHeaders, string sCaption)
        {
            return oHeaders.IndexOf(sCaption) + 1;
        }

        /// <summary>
        /// A sheet as a table named after it: the header row gives the column names (text columns;
        /// empty or repeated captions get "Column n"), each following row a row; fully empty rows
        /// are left out.
        /// </summary>
        internal static DataTable ReadSheet(IXLWorksheet oSheet)
        {
            DataTable oTable = new DataTable(oSheet.Name);
            IXLRow oLast = oSheet.LastRowUsed();
            int iColumns = oSheet.LastColumnUsed()?.ColumnNumber() ?? 0;
            if (oLast == null || iColumns == 0)
                return oTable;
            for (int c = 1; c <= iColumns; c++)
            {
                string sCaption = oSheet.Cell(1, c).GetFormattedString();
                if (sCaption.Trim().Length == 0 || oTable.Columns.Contains(sCaption))
                    sCaption = "Column " + c;
                oTable.Columns.Add(sCaption, typeof(string));
            }
            for (int r = 2; r <= oLast.RowNumber(); r++)
            {
                object[] oValues = new object[iColumns];
                bool bEmpty = true;
                for (int c = 1; c <= iColumns; c++)
                {
                    IXLCell oCell = oSheet.Cell(r, c);
                    string sValue = oCell.DataType == XLDataType.DateTime ? oCell.GetDateTime().ToString("yyyy/MM/dd") : oCell.GetFormattedString();
                    oValues[c - 1] = sValue;
                    bEmpty &= sValue.Trim().Length == 0;
                }
                if (!bEmpty)
                    oTable.Rows.Add(oValues);
            }
            oTable.AcceptChanges();
            return oTable;
        }

        /// <summary>Replaces the content of sheet sSheet of the workbook at sPath by oTable (column names as headers); the sheet is created when missing.</summary>
        internal static void WriteTable(string sPath, string sSheet, DataTable oTable)
        {
            using (XLWorkbook oBook = Open(sPath))
            {
                IXLWorksheet oSheet;
                int iPosition = oBook.Worksheets.Count + 1;
                if (oBook.Worksheets.TryGetWorksheet(sSheet, out oSheet))
                {
                    iPosition = oSheet.Position;
                    oSheet.Delete();
                }
                IXLWorksheet oNew = AddSheet(oBook, sSheet, oTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList(), oTable);
                oNew.Position = iPosition;
                Save(oBook, sPath);
            }
        }

        /// <summary>A valid sheet name (at most 31 characters, none of : \ / ? * [ ]).</summary>
        internal static string SheetName(string sName)
        {
            string s = new string(sName.Select(c => ":\\/?*[]".IndexOf(c) >= 0 ? '_' : c).ToArray());
            return s.Length > 31 ? s.Substring(0, 31) : s;
        }
    }
}
