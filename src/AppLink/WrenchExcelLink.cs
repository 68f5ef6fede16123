using System;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace AppLink
{
    /// <summary>
    /// Workbook session for combining and renaming sheets of .xlsx files: open workbooks, pick the
    /// active sheet, rename or move it, save and close. Methods return ReturnCodes.SUCCESS, or
    /// FAILED with the reason in their error argument.
    /// </summary>
    public class WrenchExcelLink
    {
        public enum ReturnCodes
        {
            SUCCESS = 1,
            FAILED = -1
        }

        /// <summary>How a session is run. There is no spreadsheet program behind a session here, so nothing is shown either way; the callers open the result files themselves.</summary>
        public enum ShowMode
        {
            Hide = 0,
            Show = 1
        }

        /// <summary>What closing a workbook does with its changes.</summary>
        public enum SaveMode
        {
            DontSave = 0,
            Save = 1
        }

        private readonly Dictionary<XLWorkbook, string> oBooks = new Dictionary<XLWorkbook, string>();
        private bool bStarted;

        /// <summary>The workbook the next operations act on (an opened workbook).</summary>
        public object moActiveBook { get; set; }

        /// <summary>The sheet made active last (SetActiveSheet), or the first sheet of a workbook just opened.</summary>
        public object moActiveSheet { get; private set; }

        /// <summary>The names of the sheets of the workbook at sPath, in order (empty when it cannot be read).</summary>
        public string[] GetExcelSheetNamesSSG(string sPath)
        {
            try
            {
                using (XLWorkbook oBook = ExcelFiles.Open(sPath))
                    return oBook.Worksheets.Select(s => s.Name).ToArray();
            }
            catch (Exception)
            {
                return new string[0];
            }
        }

        /// <summary>Starts a session.</summary>
        public ReturnCodes StartExcel(ShowMode eMode, ref string sErr)
        {
            bStarted = true;
            return ReturnCodes.SUCCESS;
        }

        /// <summary>Opens the workbook at sPath; it becomes the active book and its first sheet the active sheet.</summary>
        public ReturnCodes OpenWorkbook(string sPath, ref string sErr)
        {
            if (!bStarted)
                return Fail("The session is not started.", ref sErr);
            try
            {
                XLWorkbook oBook = ExcelFiles.Open(sPath);
                oBooks[oBook] = sPath;
                moActiveBook = oBook;
                moActiveSheet = oBook.Worksheets.First();
                return ReturnCodes.SUCCESS;
            }
            catch (Exception ex)
            {
                return Fail(ex.Message, ref sErr);
            }
        }

        /// <summary>Sets a property of the active sheet; "Name" renames it.</summary>
        public ReturnCodes SetSheetPropertyValue(string sProperty, string sValue, ref string sErr)
        {
            IXLWorksheet oSheet = moActiveSheet as IXLWorksheet;
            if (oSheet == null)
                return Fail("No sheet is active.", ref sErr);
            if (!string.Equals(sProperty, "Name", StringComparison.OrdinalIgnoreCase))
                return Fail("The sheet property " + sProperty + " cannot be set.", ref sErr);
            try
            {
                oSheet.Name = ExcelFiles.SheetName(sValue);
                return ReturnCodes.SUCCESS;
            }
            catch (Exception ex)
            {
                return Fail(ex.Message, ref sErr);
            }
        }

        /// <summary>Makes sheet sName of the active book the active sheet.</summary>
        public ReturnCodes SetActiveSheet(string sName, ref string sErr)
        {
            XLWorkbook oBook = moActiveBook as XLWorkbook;
            IXLWorksheet oSheet;
            if (oBook == null || !oBook.Worksheets.TryGetWorksheet(sName, out oSheet))
                return Fail("There is no sheet " + sName + ".", ref sErr);
            moActiveSheet = oSheet;
            return ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Moves the active sheet into the workbook of sheet oTarget, after it (bAfter) or before it.
        /// The moved sheet becomes the active sheet.
        /// </summary>
        public ReturnCodes Move(object oTarget, bool bAfter, ref string sErr)
        {
            IXLWorksheet oSheet = moActiveSheet as IXLWorksheet;
            IXLWorksheet oTargetSheet = oTarget as IXLWorksheet;
            if (oSheet == null || oTargetSheet == null)
                return Fail("No sheet to move, or no sheet to move it to.", ref sErr);
            try
            {
                XLWorkbook oTargetBook = oTargetSheet.Workbook;
                string sName = oSheet.Name;
                while (oTargetBook.Worksheets.Contains(sName))
                    sName = ExcelFiles.SheetName(sName + "_");
                int iPosition = oTargetSheet.Position + (bAfter ? 1 : 0);
                IXLWorksheet oMoved = oSheet.CopyTo(oTargetBook, sName, iPosition);
                if (oSheet.Workbook.Worksheets.Count > 1)
                    oSheet.Delete();
                moActiveSheet = oMoved;
                return ReturnCodes.SUCCESS;
            }
            catch (Exception ex)
            {
                return Fail(ex.Message, ref sErr);
            }
        }

        /// <summary>Closes the active book, saving it to its file first with SaveMode.Save.</summary>
        public ReturnCodes CloseWorkbook(SaveMode eMode, ref string sErr)
        {
            XLWorkbook oBook = moActiveBook as XLWorkbook;
            if (oBook == null || !oBooks.ContainsKey(oBook))
                return Fail("No workbook is open.", ref sErr);
            try
            {
                if (eMode == SaveMode.Save)
                {
                    ExcelFiles.Save(oBook, oBooks[oBook]);
                }
                return ReturnCodes.SUCCESS;
            }
            catch (Exception ex)
            {
                return Fail(ex.Message, ref sErr);
            }
            finally
            {
                oBooks.Remove(oBook);
                oBook.Dispose();
                moActiveBook = null;
                moActiveSheet = null;
            }
        }

        /// <summary>Ends the session: workbooks still open are closed without saving.</summary>
        public ReturnCodes QuitApplication(ref string sErr)
        {
            foreach (XLWorkbook oBook in oBooks.Keys.ToList())
                oBook.Dispose();
            oBooks.Clear();
            moActiveBook = null;
            moActiveSheet = null;
            bStarted = false;
            return ReturnCodes.SUCCESS;
        }

        private static ReturnCodes Fail(string sMessage, ref string sErr)
        {
            sErr = sMessage;
            return ReturnCodes.FAILED;
        }
    }
}
