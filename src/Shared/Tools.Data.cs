using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using SqlServer;

namespace Shared
{
    /// <summary>
    /// The data layer: runs the SQL the forms build (T-SQL, through the SQL Server stand-in on the
    /// local PostgreSQL database) and hands out ids from the counter tables. Every call returns 1 on
    /// success and -1 on failure with the error text in its error argument.
    /// </summary>
    public partial class Tools
    {
        static readonly Regex Prefix = new Regex(@"^\s*\*\s*,");
        static readonly Regex Identifier = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");
        readonly object dbGate = new object();
        readonly string connectionString;
        TSqlConnection db;

        /// <summary>Tools for one login on the database of the given (Npgsql) connection string.</summary>
        public Tools(string sConnectionString, string sLoginName)
        {
            connectionString = sConnectionString;
            LoginName = sLoginName;
        }

        /// <summary>The login the program runs for.</summary>
        public string LoginName { get; set; }

        /// <summary>The server id written to SRV_ID columns (the one local server).</summary>
        public int ServerID { get; set; } = 1;

        /// <summary>The program name, used as message box caption.</summary>
        public string ApplicationName { get { return "Masters"; } }

        /// <summary>Selects the program's own database; every selector the callers pass ("NATIVE",
        /// ApplicationName) means this one database.</summary>
        public string Native { get { return "NATIVE"; } }

        /// <summary>Runs each statement (prefixed "*,") and returns one table per statement, in order.</summary>
        public int GetData(string sConnection, string[] saSQL, ref DataSet oDs, ref string sErr)
        {
            var ds = new DataSet();
            int r = Run(ref sErr, () =>
            {
                foreach (var s in saSQL ?? new string[0])
                {
                    if (string.IsNullOrWhiteSpace(s)) continue;
                    var t = db.Query(Prefix.Replace(s, "")) ?? new DataTable();
                    t.TableName = ds.Tables.Count == 0 ? "Table" : "Table" + ds.Tables.Count;
                    ds.Tables.Add(t);
                }
            });
            oDs = ds;
            return r;
        }

        /// <summary>Runs the statements in one transaction; empty slots are skipped.</summary>
        public int ExecuteSQL(string sConnection, string[] saSQL, ref string[] saOut, ref string sErr)
        {
            return Run(ref sErr, () =>
            {
                db.BeginTransaction();
                foreach (var s in saSQL ?? new string[0])
                    if (!string.IsNullOrWhiteSpace(s)) db.Execute(Prefix.Replace(s, ""));
                db.Commit();
            });
        }

        /// <summary>The first column of the first row of a query, as text ("" when there is no row).</summary>
        public int GetFieldValue(string sSQL, ref string sValue, ref string sErr)
        {
            string v = "";
            int r = Run(ref sErr, () =>
            {
                var t = db.Query(Prefix.Replace(sSQL ?? "", ""));
                if (t != null && t.Rows.Count > 0 && t.Columns.Count > 0) v = t.Rows[0][0].ToString();
            });
            if (r == 1) sValue = v;
            return r;
        }

        /// <summary>The next id of a counter column of a one-row counter table (e.g. SYS_COUNTERS).</summary>
        public int GetNextID(string sColumn, string sTable, ref int iID, ref string sErr)
        {
            return NextIDs(sColumn, sTable, 1, null, null, ref iID, ref sErr);
        }

        /// <summary>The next id of the counter column in the row where sKeyColumn = sKeyValue (e.g. MASTER_MST).</summary>
        public int GetNextID(string sColumn, string sTable, ref int iID, string sKeyColumn, string sKeyValue, ref string sErr)
        {
            return NextIDs(sColumn, sTable, 1, sKeyColumn, sKeyValue, ref iID, ref sErr);
        }

        /// <summary>Reserves iCount ids of a counter and returns the first.</summary>
        public int GetNextIDs(string sColumn, string sTable, int iCount, ref int iFirstID, ref string sErr)
        {
            return NextIDs(sColumn, sTable, iCount, null, null, ref iFirstID, ref sErr);
        }

        /// <summary>The next id of a master list, from its MASTER_MST row.</summary>
        public int GetNextMasterID(int iMasterID, ref int iID, ref string sErr)
        {
            return NextIDs("NEXT_ID", "MASTER_MST", 1, "MASTER_ID", iMasterID.ToString(), ref iID, ref sErr);
        }

        int NextIDs(string sColumn, string sTable, int iCount, string sKeyColumn, string sKeyValue, ref int iID, ref string sErr)
        {
            int id = 0;
            int r = Run(ref sErr, () =>
            {
                if (!Identifier.IsMatch(sColumn ?? "") || !Identifier.IsMatch(sTable ?? "") || (sKeyColumn != null && !Identifier.IsMatch(sKeyColumn)))
                    throw new ArgumentException("Invalid counter " + sTable + "." + sColumn);
                // The counter holds the next free id; it is read and advanced in one statement.
                string sql = "UPDATE " + sTable + " SET " + sColumn + " = COALESCE(" + sColumn + ", 1) + $1"
                    + (sKeyColumn == null ? "" : " WHERE " + sKeyColumn + "::text = $2") + " RETURNING " + sColumn + " - $1";
                var t = sKeyColumn == null ? db.QueryPg(sql, Math.Max(iCount, 1)) : db.QueryPg(sql, Math.Max(iCount, 1), sKeyValue);
                if (t.Rows.Count == 0)
                    throw new InvalidOperationException("No counter " + sTable + "." + sColumn + (sKeyColumn == null ? "" : " for " + sKeyColumn + " " + sKeyValue));
                id = Convert.ToInt32(t.Rows[0][0]);
            });
            if (r == 1) iID = id;
            return r;
        }

        /// <summary>The database server's date and time, as text that both PostgreSQL and .NET parse.</summary>
        public int GetDate(ref string sDate, ref string sErr)
        {
            string d = null;
            int r = Run(ref sErr, () => d = db.QueryPg("SELECT to_char(localtimestamp, 'YYYY-MM-DD HH24:MI:SS')").Rows[0][0].ToString());
            if (r == 1) sDate = d;
            return r;
        }

        /// <summary>Makes a value safe inside a quoted SQL literal.</summary>
        public string CompileSQL(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>Records an error in the program's error log file; never throws.</summary>
        public void ErrorLog(string sDetails, string sMessage, string sMethod, string sForm, string sModule)
        {
            try
            {
                string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationName);
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, "ErrorLog.txt"), string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}.{3} ({4}): {5}{6}{7}{6}{6}",
                    DateTime.Now, LoginName, sForm, sMethod, sModule, sMessage, Environment.NewLine, sDetails));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Writes an entry of the user activity log (e.g. a password reset of a user).</summary>
        public int WriteLog(Enumerators.LogOperations eOperation, Enumerators.Objects eObject, int iObjectID, int iRefID1, int iRefID2,
            int iMasterID, string sDescription, ref string sErr)
        {
            return Run(ref sErr, () => db.QueryPg("INSERT INTO ACTIVITY_LOG (LOGGED_ON, LOGIN_NAME, OPERATION, OBJECT_TYPE, OBJECT_ID, REF_ID1, REF_ID2, MASTER_ID, DESCRIPTION)"
                + " VALUES (localtimestamp, $1, $2, $3, $4, $5, $6, $7, $8)", LoginName, (int)eOperation, (int)eObject, iObjectID, iRefID1, iRefID2, iMasterID, sDescription));
        }

        /// <summary>Runs a database action on the open connection: 1, or -1 with the error text (the
        /// connection is then reopened on the next call).</summary>
        int Run(ref string sErr, Action action)
        {
            lock (dbGate)
            {
                try
                {
                    if (db == null) db = new TSqlConnection(connectionString);
                    action();
                    return 1;
                }
                catch (Exception ex)
                {
                    sErr = ex.Message;
                    ErrorLog(ex.ToString() + (ex.Data["Sql"] != null ? Environment.NewLine + "SQL: " + ex.Data["Sql"] : ""), ex.Message, "Run", "Tools", ApplicationName);
                    try { if (db != null) db.Dispose(); }
                    catch (Exception) { }
                    db = null;
                    return -1;
                }
            }
        }
    }
}
