using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// The program's start: reads the settings, creates Shared.Tools for the login and opens the navigator,
    /// or the form whose class name is given as the first argument.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Shared.Tools oTools = CreateTools();
            Application.Run(OpenForm(args.Length > 0 ? args[0] : "frmMasters", oTools));
        }

        public static Shared.Tools CreateTools()
        {
            return new Shared.Tools(ConfigurationManager.ConnectionStrings["Masters"].ConnectionString,
                ConfigurationManager.AppSettings["LoginName"]);
        }

        /// <summary>
        /// Creates the form of that class name through the constructor the program's own callers use:
        /// Shared.Tools for the Tools parameter, "Explorer" for the view name (sView, sExplorer), empty strings, data sets
        /// and tables for the other strings and data, defaults for the rest.
        /// </summary>
        public static Form OpenForm(string sFormName, Shared.Tools oTools)
        {
            // A short name means the program's own form (namespace Masters) before a same-named one of another module.
            Type oType = typeof(Program).Assembly.GetTypes().Where(t => typeof(Form).IsAssignableFrom(t)
                && (t.Name == sFormName || t.FullName == sFormName)).OrderBy(t => t.Namespace == "Masters" ? 0 : 1).FirstOrDefault();
            if (oType == null)
                throw new ArgumentException("No form named " + sFormName);
            if (oType == typeof(frmChecksinChecklist) || oType == typeof(frmChecklistLinking) || oType == typeof(frmChklFilter))
            {
                // These pickers are opened with a checklist (and its data) their caller read: here the first checklist.
                System.Data.DataSet oDs = new System.Data.DataSet();
                string sErr = string.Empty;
                if (oTools.GetData(oTools.Native, new[] { "*,SELECT COALESCE(MIN(CHKL_ID), 0) FROM CHKL_MST_HDR WHERE PARENT_GROUP_ID IS NULL" }, ref oDs, ref sErr) != 1)
                    throw new ApplicationException(sErr);
                int iChecklistID = Convert.ToInt32(oDs.Tables[0].Rows[0][0]);
                if (oType == typeof(frmChklFilter))
                    return new frmChklFilter(ref oTools, iChecklistID, -1);
                WBizLogics.CChecklist oChecklist = new WBizLogics.CChecklist();
                WBizLogics.CEnum.ReturnCodes eRead = oType == typeof(frmChecklistLinking)
                    ? oChecklist.GetLinks(iChecklistID, ref oDs, ref oTools, ref sErr)
                    : oChecklist.GetChecklistCheckpoints(iChecklistID, ref oDs, ref oTools, ref sErr);
                if (eRead != WBizLogics.CEnum.ReturnCodes.SUCCESS)
                    throw new ApplicationException(sErr);
                if (oType == typeof(frmChecklistLinking))
                    return new frmChecklistLinking(iChecklistID, oDs, ref oTools);
                return new frmChecksinChecklist(ref oTools, iChecklistID, ref oDs);
            }
            ConstructorInfo oCtor = oType.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Any(p => p.ParameterType.GetElementType() == typeof(Shared.Tools) || p.ParameterType == typeof(Shared.Tools)))
                .ThenBy(c => c.GetParameters().Length).First();
            object[] oArgs = oCtor.GetParameters().Select(p =>
            {
                Type t = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (t == typeof(Shared.Tools)) return oTools;
                if (t == typeof(string)) return p.Name == "sView" || p.Name == "sExplorer" ? "Explorer" : string.Empty;
                if (t == typeof(System.Data.DataSet)) return new System.Data.DataSet();
                if (t == typeof(System.Data.DataTable)) return new System.Data.DataTable();
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            }).ToArray();
            return (Form)oCtor.Invoke(oArgs);
        }
    }
}
