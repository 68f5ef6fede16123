// Stand-in for the product's web API server, written from the calls the program makes in src/
// (Nucleus_GateWay.cWebAPI.Post): an HTTP service on 127.0.0.1 that takes each request as JSON
// at "/<Area>/<Operation>", does the operation on the program's PostgreSQL database and answers
// with the reply the program reads (Token, ProcessDetails, ObjectInfo, DataList).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;

namespace WebApiStub
{
    static partial class Api
    {
        /// <summary>The operations, by the path the program posts to (compared without case).</summary>
        static readonly Dictionary<string, Action<Call>> Operations = new Dictionary<string, Action<Call>>(StringComparer.OrdinalIgnoreCase)
        {
            ["Master/ManageMaster"] = ManageMaster,
            ["Master/GetMasterData"] = GetMasterData,
            ["Master/ManageOrigin"] = ManageOrigin,
            ["Master/GetOriginList"] = GetOriginList,
            ["Master/CreateMeetingType"] = CreateMeetingType,
            ["Master/UpdateMeetingType"] = UpdateMeetingType,
            ["Master/RemoveMeetingType"] = RemoveMeetingType,
            ["Master/GetMeetingTypeList"] = GetMeetingTypeList,
            ["Meeting/GetMeetingTypeOperationLinkDetails"] = GetMeetingTypeOperationLinkDetails,
            ["Meeting/ManageMeetingTypeOperationLink"] = ManageMeetingTypeOperationLink,
            ["CheckList/GetCheckListCriteria"] = GetCheckListCriteria,
            ["CheckList/GetChecklistRules"] = GetChecklistRules,
            ["CheckList/CreateChecklistRule"] = CreateChecklistRule,
            ["CheckList/UpdateChecklistRule"] = UpdateChecklistRule,
            ["CheckList/RemoveChecklistRule"] = RemoveChecklistRule,
            ["CheckList/GetChecklists"] = GetChecklists,
            ["Master/UpdateUser"] = UpdateUser,
            ["Master/RemoveUser"] = RemoveUser,
            ["Master/DisableUser"] = DisableUser,
        };

        static string ConnectionString;

        static int Main(string[] args)
        {
            int iPort = int.Parse(ConfigurationManager.AppSettings["Port"] ?? "5080");
            ConnectionString = ConfigurationManager.ConnectionStrings["Masters"]?.ConnectionString;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    iPort = int.Parse(args[i + 1]);
                else if (args[i] == "--db")
                    ConnectionString = args[i + 1];
                else
                {
                    Console.Error.WriteLine("Usage: WebApiStub.exe [--port N] [--db \"connection string\"]");
                    return 2;
                }
            }
            HttpListener oListener = new HttpListener();
            oListener.Prefixes.Add("http://127.0.0.1:" + iPort + "/");
            oListener.Start();
            Console.WriteLine("Web API stand-in listening on http://127.0.0.1:" + iPort + "/");
            // One request at a time: the program waits for each reply, and new ids are drawn
            // from MAX()+1 without a race.
            while (oListener.IsListening)
            {
                HttpListenerContext oContext = oListener.GetContext();
                try
                {
                    Serve(oContext);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
            return 0;
        }

        static void Serve(HttpListenerContext oContext)
        {
            string sPath = Uri.UnescapeDataString(oContext.Request.Url.AbsolutePath).Trim().Trim('/');
            if (oContext.Request.HttpMethod != "POST" || !Operations.TryGetValue(sPath, out Action<Call> fOperation))
            {
                Answer(oContext, 404, "text/plain", "No such operation: " + oContext.Request.HttpMethod + " /" + sPath);
                return;
            }
            JObject oRequest;
            try
            {
                using (StreamReader oReader = new StreamReader(oContext.Request.InputStream, Encoding.UTF8))
                    oRequest = JObject.Parse(oReader.ReadToEnd());
            }
            catch (JsonException ex)
            {
                Answer(oContext, 400, "text/plain", "The request is not a JSON object: " + ex.Message);
                return;
            }
            JObject oReply;
            using (Call oCall = new Call(oRequest))
            {
                try
                {
                    oCall.Open(ConnectionString);
                    if (oCall.SignIn())
                    {
                        fOperation(oCall);
                        oCall.Tx.Commit();
                    }
                }
                catch (Exception ex)
                {
                    // The whole request failed (database down, unreadable request, ...): the
                    // reply says so in the place the program reads its errors from.
                    Console.Error.WriteLine(sPath + ": " + ex);
                    oCall.FailAll(ex is PostgresException pg ? pg.MessageText : ex.Message);
                }
                oReply = oCall.Reply();
            }
            Console.WriteLine(sPath + " -> " + string.Join(",", oReply["ProcessDetails"].Select(d => (int)d["ProcessStatus"])));
            Answer(oContext, 200, "application/json; charset=utf-8", oReply.ToString(Formatting.None));
        }

        static void Answer(HttpListenerContext oContext, int iStatus, string sType, string sBody)
        {
            byte[] aBody = Encoding.UTF8.GetBytes(sBody);
            oContext.Response.StatusCode = iStatus;
            oContext.Response.ContentType = sType;
            oContext.Response.ContentLength64 = aBody.Length;
            oContext.Response.OutputStream.Write(aBody, 0, aBody.Length);
            oContext.Response.Close();
        }
    }

    /// <summary>A business rule that refuses one record; its message goes back in the reply.</summary>
    class Refusal : Exception
    {
        public readonly int Code;

        public Refusal(string sMessage, int iCode = 1) : base(sMessage)
        {
            Code = iCode;
        }
    }

    /// <summary>
    /// One request: its JSON, the caller (from the token), the database transaction, and the
    /// reply as it is built.
    /// </summary>
    sealed class Call : IDisposable
    {
        public readonly JObject Request;
        public NpgsqlConnection Db;
        public NpgsqlTransaction Tx;
        public int UserId;
        public string LoginName;
        /// <summary>Keep ProcessDetails in request order (the callers match them by position).</summary>
        public bool InRequestOrder;
        string Token;
        readonly List<JObject> Details = new List<JObject>();
        readonly JArray Objects = new JArray();
        readonly JObject Lists = new JObject();

        public Call(JObject oRequest)
        {
            Request = oRequest;
            Token = (string)oRequest["Token"] ?? string.Empty;
        }

        public void Open(string sConnectionString)
        {
            Db = new NpgsqlConnection(sConnectionString);
            Db.Open();
            Tx = Db.BeginTransaction();
        }

        /// <summary>
        /// There is no login operation among those the program calls, so its session token names
        /// the user: "LOGIN_NAME" or "LOGIN_NAME:session". A token that names no enabled,
        /// undeleted user is refused with an empty token in the reply, on which the program logs
        /// in again and resends.
        /// </summary>
        public bool SignIn()
        {
            JObject oUser = Rows("SELECT USER_ID, LOGIN_NAME FROM USER_MSTR WHERE UPPER(LOGIN_NAME) = UPPER(@login)"
                + " AND COALESCE(USERDISABLED, 0) = 0 AND COALESCE(IS_DELETED, 0) = 0", ("login", Token.Split(':')[0])).Cast<JObject>().FirstOrDefault();
            if (Token.Length == 0 || oUser == null)
            {
                Token = string.Empty;
                Fail(1, "The session is not valid. Please log in again.", 401);
                return false;
            }
            UserId = (int)oUser["USER_ID"];
            LoginName = (string)oUser["LOGIN_NAME"];
            return true;
        }

        // ---- the database, with every value as a parameter ----

        NpgsqlCommand Command(string sSql, (string, object)[] aParameters)
        {
            NpgsqlCommand oCommand = new NpgsqlCommand(sSql, Db, Tx);
            foreach ((string sName, object oValue) in aParameters)
                oCommand.Parameters.AddWithValue(sName, oValue ?? DBNull.Value);
            return oCommand;
        }

        public int Execute(string sSql, params (string, object)[] aParameters)
        {
            using (NpgsqlCommand oCommand = Command(sSql, aParameters))
                return oCommand.ExecuteNonQuery();
        }

        public object Scalar(string sSql, params (string, object)[] aParameters)
        {
            using (NpgsqlCommand oCommand = Command(sSql, aParameters))
            {
                object oValue = oCommand.ExecuteScalar();
                return oValue == DBNull.Value ? null : oValue;
            }
        }

        public int Count(string sSql, params (string, object)[] aParameters)
        {
            return Convert.ToInt32(Scalar(sSql, aParameters) ?? 0);
        }

        /// <summary>The rows of a query, each as a JSON object under the column names in upper case.</summary>
        public JArray Rows(string sSql, params (string, object)[] aParameters)
        {
            JArray aRows = new JArray();
            using (NpgsqlCommand oCommand = Command(sSql, aParameters))
            using (NpgsqlDataReader oReader = oCommand.ExecuteReader())
            {
                while (oReader.Read())
                {
                    JObject oRow = new JObject();
                    for (int i = 0; i < oReader.FieldCount; i++)
                        oRow[oReader.GetName(i).ToUpperInvariant()] = oReader.IsDBNull(i) ? JValue.CreateNull() : JToken.FromObject(oReader.GetValue(i));
                    aRows.Add(oRow);
                }
            }
            return aRows;
        }

        /// <summary>Next id of a table's integer key (the caller works one request at a time).</summary>
        public int NextId(string sTable, string sKey)
        {
            return Count("SELECT COALESCE(MAX(" + sKey + "), 0) + 1 FROM " + sTable);
        }

        // ---- the records of a request, each done or refused on its own ----

        /// <summary>
        /// Does one record inside a savepoint: a refusal or a database error undoes that record
        /// only and is reported under its PROCESS_ID; the others go on.
        /// </summary>
        public void Record(int iProcessId, string sObject, Func<int> fDo)
        {
            Execute("SAVEPOINT record");
            try
            {
                int iObjectId = fDo();
                Execute("RELEASE SAVEPOINT record");
                Done(iProcessId, iObjectId, sObject);
            }
            catch (Exception ex) when (ex is Refusal || ex is PostgresException)
            {
                Execute("ROLLBACK TO SAVEPOINT record");
                Fail(iProcessId, ex is PostgresException pg ? pg.MessageText : ex.Message, ex is Refusal r ? r.Code : 2, 0, sObject);
            }
        }

        public void Done(int iProcessId, int iObjectId, string sObject = null)
        {
            Details.Add(new JObject { ["ProcessId"] = iProcessId, ["ProcessStatus"] = 1, ["ProcessDesc"] = string.Empty,
                ["ObjectId"] = iObjectId, ["ObjectDesc"] = sObject ?? string.Empty, ["ErrorDetails"] = new JArray() });
            Objects.Add(new JObject { ["ProcessId"] = iProcessId, ["ObjectId"] = iObjectId });
        }

        public void Fail(int iProcessId, string sMessage, int iCode = 1, int iObjectId = 0, string sObject = null)
        {
            Details.Add(new JObject { ["ProcessId"] = iProcessId, ["ProcessStatus"] = -1, ["ProcessDesc"] = sMessage,
                ["ObjectId"] = iObjectId, ["ObjectDesc"] = sObject ?? string.Empty,
                ["ErrorDetails"] = new JArray(new JObject { ["ErrorCode"] = iCode, ["ErrorMsg"] = sMessage }) });
        }

        /// <summary>A read or a request that failed as a whole: one detail, PROCESS_ID 1.</summary>
        public void FailAll(string sMessage)
        {
            Details.Clear();
            Objects.Clear();
            Lists.RemoveAll();
            Fail(1, sMessage, 2);
        }

        public void List(string sName, JArray aRows)
        {
            Lists[sName] = aRows;
        }

        /// <summary>
        /// The reply. Refused records come first, so that a caller that reads only
        /// ProcessDetails[0] sees a refusal whenever there was one; a read that lists nothing
        /// else reports success under PROCESS_ID 1.
        /// </summary>
        public JObject Reply()
        {
            if (Details.Count == 0)
                Details.Add(new JObject { ["ProcessId"] = 1, ["ProcessStatus"] = 1, ["ProcessDesc"] = string.Empty,
                    ["ObjectId"] = 0, ["ObjectDesc"] = string.Empty, ["ErrorDetails"] = new JArray() });
            IEnumerable<JObject> aDetails = InRequestOrder ? Details.OrderBy(d => (int)d["ProcessId"])
                : Details.OrderBy(d => (int)d["ProcessStatus"]).ThenBy(d => (int)d["ProcessId"]);
            return new JObject { ["Token"] = Token, ["ProcessDetails"] = new JArray(aDetails), ["ObjectInfo"] = Objects, ["DataList"] = Lists };
        }

        public void Dispose()
        {
            Tx?.Dispose();
            Db?.Dispose();
        }
    }
}
