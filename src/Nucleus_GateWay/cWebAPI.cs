using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Nucleus_GateWay.Utilities;

namespace Nucleus_GateWay
{
    /// <summary>
    /// Status of one processed record in a web API reply (ProcessDetail.ProcessStatus); a failed
    /// record carries -1.
    /// </summary>
    public enum Process_Status
    {
        Success = 1
    }

    /// <summary>
    /// The users list imports this class with "using static"; no member of it is used (the Excel
    /// helpers called there unqualified are not operations of the web API).
    /// </summary>
    public static class cOperationURL
    {
    }

    /// <summary>
    /// Client of the product's web API. Post sends a request object as JSON to
    /// "&lt;WebApiUrl&gt;/&lt;Area&gt;/&lt;Operation&gt;" (WebApiUrl from the program's appSettings) and
    /// returns the reply read into the response class. A server that cannot be reached, or that
    /// answers with something other than a reply, raises an exception whose message says so; the
    /// callers show it from their catch blocks.
    /// </summary>
    public class cWebAPI
    {
        public cWebAPI(ref Shared.Tools oTools)
        {
        }

        public TResponse Post<TRequest, TResponse>(string sOperation, TRequest oRequest)
        {
            string sBase = ConfigurationManager.AppSettings["WebApiUrl"];
            if (string.IsNullOrWhiteSpace(sBase))
                throw new ConfigurationErrorsException("The web API address (appSetting WebApiUrl) is not set.");
            Uri oUri = new Uri(new Uri(sBase.Trim().TrimEnd('/') + "/"), sOperation.Trim());

            byte[] aBody = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(oRequest));
            HttpWebRequest oHttp = (HttpWebRequest)WebRequest.Create(oUri);
            oHttp.Method = "POST";
            oHttp.ContentType = "application/json; charset=utf-8";
            oHttp.Accept = "application/json";
            oHttp.ContentLength = aBody.Length;
            string sReply;
            try
            {
                using (Stream oStream = oHttp.GetRequestStream())
                    oStream.Write(aBody, 0, aBody.Length);
                using (WebResponse oResponse = oHttp.GetResponse())
                    sReply = ReadBody(oResponse);
            }
            catch (WebException ex)
            {
                string sDetail = ex.Response != null ? ReadBody(ex.Response) : string.Empty;
                throw new WebException("The web API call " + sOperation.Trim() + " to " + oUri.GetLeftPart(UriPartial.Authority)
                    + " failed: " + (sDetail.Length > 0 ? sDetail : ex.Message), ex, ex.Status, null);
            }
            try
            {
                return JsonConvert.DeserializeObject<TResponse>(sReply);
            }
            catch (JsonException ex)
            {
                throw new InvalidDataException("The web API call " + sOperation.Trim() + " returned an unreadable reply: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Turns a reply's DataList into a DataSet: one table per entry, named by its key, with a
        /// column for every field its rows carry. A column takes the type of its values (whole
        /// numbers as Int32, or Int64 when one does not fit, other numbers as Decimal, dates as
        /// DateTime, true/false as Boolean, anything else as String). An empty list gives a table
        /// without columns.
        /// </summary>
        public DataSet ConvertDataListToDataSet(Dictionary<string, List<Dictionary<string, object>>> dataList)
        {
            DataSet oDs = new DataSet();
            if (dataList == null)
                return oDs;
            foreach (KeyValuePair<string, List<Dictionary<string, object>>> oEntry in dataList)
            {
                DataTable oTable = oDs.Tables.Add(oEntry.Key);
                List<Dictionary<string, object>> lRows = oEntry.Value ?? new List<Dictionary<string, object>>();
                foreach (string sColumn in lRows.SelectMany(r => r.Keys).Distinct(StringComparer.OrdinalIgnoreCase))
                    oTable.Columns.Add(sColumn, ColumnType(lRows.Select(r => r.TryGetValue(sColumn, out object v) ? v : null)));
                foreach (Dictionary<string, object> oRow in lRows)
                {
                    DataRow dr = oTable.NewRow();
                    foreach (KeyValuePair<string, object> oField in oRow)
                        dr[oField.Key] = oField.Value == null ? DBNull.Value
                            : oField.Value is IConvertible ? Convert.ChangeType(oField.Value, oTable.Columns[oField.Key].DataType, CultureInfo.InvariantCulture)
                            : oField.Value.ToString();
                    oTable.Rows.Add(dr);
                }
                oTable.AcceptChanges();
            }
            return oDs;
        }

        private static Type ColumnType(IEnumerable<object> aValues)
        {
            List<object> lValues = aValues.Where(v => v != null).ToList();
            if (lValues.Count == 0 || lValues.Any(v => v is string))
                return typeof(string);
            if (lValues.All(v => v is long || v is int))
                return lValues.All(v => Convert.ToInt64(v) >= int.MinValue && Convert.ToInt64(v) <= int.MaxValue) ? typeof(int) : typeof(long);
            if (lValues.All(v => v is long || v is int || v is double || v is decimal))
                return typeof(decimal);
            if (lValues.All(v => v is DateTime))
                return typeof(DateTime);
            if (lValues.All(v => v is bool))
                return typeof(bool);
            return typeof(string);
        }

        /// <summary>
        /// Lists the errors of a reply in one table, OBJECTS_COMBAINED_ERRORS, one row per error of
        /// each processed record: PROCESS_ID, OBJECT_ID, OBJECT_NAME, ERROR and ERROR_CODE.
        /// </summary>
        public DataSet MapErrors(ProcessResponse oResponse)
        {
            DataSet oDs = new DataSet();
            DataTable oTable = oDs.Tables.Add("OBJECTS_COMBAINED_ERRORS");
            oTable.Columns.Add("PROCESS_ID", typeof(int));
            oTable.Columns.Add("OBJECT_ID", typeof(int));
            oTable.Columns.Add("OBJECT_NAME", typeof(string));
            oTable.Columns.Add("ERROR", typeof(string));
            oTable.Columns.Add("ERROR_CODE", typeof(int));
            if (oResponse != null && oResponse.ProcessDetails != null)
            {
                foreach (ProcessDetail oDetail in oResponse.ProcessDetails.Where(x => x.ErrorDetails != null))
                {
                    foreach (ErrorDetail oError in oDetail.ErrorDetails)
                        oTable.Rows.Add(oDetail.ProcessId, oDetail.ObjectId, oDetail.ObjectDesc, oError.ErrorMsg, oError.ErrorCode);
                }
            }
            oTable.AcceptChanges();
            return oDs;
        }

        private static string ReadBody(WebResponse oResponse)
        {
            using (StreamReader oReader = new StreamReader(oResponse.GetResponseStream(), Encoding.UTF8))
                return oReader.ReadToEnd();
        }
    }
}
