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
        /// Shared.Tools for the Tools parameter, "Explorer" for a view name, empty data sets and tables, defaults for the rest.
        /// </summary>
        public static Form OpenForm(string sFormName, Shared.Tools oTools)
        {
            // A short name means the program's own form (namespace Masters) before a same-named one of another module.
            Type oType = typeof(Program).Assembly.GetTypes().Where(t => typeof(Form).IsAssignableFrom(t)
                && (t.Name == sFormName || t.FullName == sFormName)).OrderBy(t => t.Namespace == "Masters" ? 0 : 1).FirstOrDefault();
            if (oType == null)
                throw new ArgumentException("No form named " + sFormName);
            ConstructorInfo oCtor = oType.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Any(p => p.ParameterType.GetElementType() == typeof(Shared.Tools) || p.ParameterType == typeof(Shared.Tools)))
                .ThenBy(c => c.GetParameters().Length).First();
            object[] oArgs = oCtor.GetParameters().Select(p =>
            {
                Type t = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (t == typeof(Shared.Tools)) return oTools;
                if (t == typeof(string)) return "Explorer";
                if (t == typeof(System.Data.DataSet)) return new System.Data.DataSet();
                if (t == typeof(System.Data.DataTable)) return new System.Data.DataTable();
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            }).ToArray();
            return (Form)oCtor.Invoke(oArgs);
        }
    }
}
