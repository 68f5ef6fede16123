using System.Collections.Generic;
using System.Data;
using Shared;

namespace Nucleus_GateWay
{
    /// <summary>
    /// Project (ORDER_MASTER) side of the gateway as the document template master uses it: reads the
    /// document templates of a project (ORDER_DOC_TEMPLATES) and applies additions and removals given in
    /// the update schema (INPUT_MAIN, ADD_DOC_TEMPLATES, REMOVE_DOC_TEMPLATES).
    /// </summary>
    public class cProject
    {
        private readonly Tools oTools;

        public cProject(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>Tables[0]: the project's templates (TEMPLATE_ID) when DOCUMENT_TEMPLATE_SELECTION is asked for.</summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetProjectDetails(int iOrderID, string sLoginName, ref DataSet roDs, List<NucleusEnumerators.Project.ProjectProperties> oProperties, ref string rsErr)
        {
            roDs = new DataSet();
            if (oProperties == null || !oProperties.Contains(NucleusEnumerators.Project.ProjectProperties.DOCUMENT_TEMPLATE_SELECTION))
                return NucleusEnumerators.ReturnCode_Nucleus.Pass;
            DataTable oRows = null;
            if (oTools.RunParameterised("SELECT TEMPLATE_ID FROM ORDER_DOC_TEMPLATES WHERE ORDER_ID = $1 ORDER BY TEMPLATE_ID", ref oRows, ref rsErr, iOrderID) != 1)
                return NucleusEnumerators.ReturnCode_Nucleus.Fail;
            oRows.TableName = "DOC_TEMPLATES";
            roDs.Tables.Add(oRows);
            return NucleusEnumerators.ReturnCode_Nucleus.Pass;
        }

        /// <summary>The empty input tables of an update of the given processes.</summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetSchemaUpdateProject(ref DataSet roDs, int[] aProcessIDs, ref string rsXml)
        {
            roDs = new DataSet();
            DataTable oMain = roDs.Tables.Add("INPUT_MAIN");
            oMain.Columns.Add("PROCESS_ID", typeof(int));
            oMain.Columns.Add("ORDER_ID", typeof(int));
            foreach (string sTable in new[] { "ADD_DOC_TEMPLATES", "REMOVE_DOC_TEMPLATES" })
            {
                DataTable oTable = roDs.Tables.Add(sTable);
                oTable.Columns.Add("PROCESS_ID", typeof(int));
                oTable.Columns.Add("TEMPLATE_ID", typeof(int));
            }
            rsXml = roDs.GetXmlSchema();
            return NucleusEnumerators.ReturnCode_Nucleus.Pass;
        }

        /// <summary>Adds and removes the templates of each INPUT_MAIN project; -1 (Fail) with the error in rsErr.</summary>
        public NucleusEnumerators.ReturnCode_Nucleus UpdateProject(ref DataSet roDs, ref string rsErr)
        {
            DataTable oRows = null;
            foreach (DataRow oMain in roDs.Tables["INPUT_MAIN"].Rows)
            {
                int iOrderID = (int)oMain["ORDER_ID"];
                string sProcess = oMain["PROCESS_ID"].ToString();
                foreach (DataRow oDr in roDs.Tables["REMOVE_DOC_TEMPLATES"].Select("PROCESS_ID = " + sProcess))
                    if (oTools.RunParameterised("DELETE FROM ORDER_DOC_TEMPLATES WHERE ORDER_ID = $1 AND TEMPLATE_ID = $2", ref oRows, ref rsErr, iOrderID, (int)oDr["TEMPLATE_ID"]) != 1)
                        return NucleusEnumerators.ReturnCode_Nucleus.Fail;
                foreach (DataRow oDr in roDs.Tables["ADD_DOC_TEMPLATES"].Select("PROCESS_ID = " + sProcess))
                    if (oTools.RunParameterised("INSERT INTO ORDER_DOC_TEMPLATES (ORDER_ID, TEMPLATE_ID) SELECT $1, $2 WHERE NOT EXISTS"
                        + " (SELECT 1 FROM ORDER_DOC_TEMPLATES WHERE ORDER_ID = $1 AND TEMPLATE_ID = $2)", ref oRows, ref rsErr, iOrderID, (int)oDr["TEMPLATE_ID"]) != 1)
                        return NucleusEnumerators.ReturnCode_Nucleus.Fail;
            }
            return NucleusEnumerators.ReturnCode_Nucleus.Pass;
        }
    }
}
