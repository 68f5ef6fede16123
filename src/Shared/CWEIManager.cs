using System;
using System.Data;
using System.IO;
using System.Reflection;

namespace Shared
{
    /// <summary>
    /// Extension manager: a form hands itself over when it loads, identified by its module (the
    /// program file) and its name, and every extension registered for that form in
    /// FORM_EXTENSIONS (MODULE_NAME, FORM_NAME, ASSEMBLY_FILE, CLASS_NAME) is started on it. An
    /// extension is a class with a public constructor taking the form (as object); its assembly
    /// file is found in the program folder.
    /// </summary>
    public class CWEIManager
    {
        public enum ErrorCodes
        {
            NoErrors = 1
        }

        public enum ReturnCode
        {
            SUCCESS = 1
        }

        public enum ReturnCodes
        {
            er_Success = 1
        }

        /// <summary>Values Initialise returns besides 1 (success).</summary>
        public static class STATUS_KEY
        {
            public const int STATUS_ERROR = -1;
        }

        private Tools oTools;

        public CWEIManager(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Starts the extensions registered for the form. Returns 1 (also when there are none),
        /// or -1 with the error in rsErr when the registry cannot be read or an extension fails
        /// to start; the extensions before it stay started.
        /// </summary>
        public int Initialise(string sModuleName, string sFormName, ref object roForm, ref string rsErr)
        {
            try
            {
                DataTable oRows = null;
                string sErr = string.Empty;
                if (oTools.RunParameterised("SELECT ASSEMBLY_FILE, CLASS_NAME FROM FORM_EXTENSIONS WHERE UPPER(MODULE_NAME) = UPPER($1) AND UPPER(FORM_NAME) = UPPER($2)",
                    ref oRows, ref sErr, sModuleName ?? string.Empty, sFormName ?? string.Empty) != 1)
                {
                    rsErr = sErr;
                    return STATUS_KEY.STATUS_ERROR;
                }
                foreach (DataRow oRow in oRows.Rows)
                {
                    string sAssembly = oRow["ASSEMBLY_FILE"].ToString().Trim();
                    string sClass = oRow["CLASS_NAME"].ToString().Trim();
                    Assembly oAssembly = Assembly.LoadFrom(Path.IsPathRooted(sAssembly) ? sAssembly : Path.Combine(oTools.ApplicationPath, sAssembly));
                    Type oType = oAssembly.GetType(sClass, true);
                    Activator.CreateInstance(oType, new object[] { roForm });
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = (ex is TargetInvocationException && ex.InnerException != null) ? ex.InnerException.Message : ex.Message;
                return STATUS_KEY.STATUS_ERROR;
            }
        }
    }
}
