// Stand-in for SQL Server (a connection that runs T-SQL batches and returns their result sets):
// runs the T-SQL that src/ writes on PostgreSQL 15 through Npgsql. Written from the callers in src/
// (all SQL goes through Shared.Tools); the rewrites are in TSqlTranslator, the helper functions in TSqlFunctions.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace SqlServer
{
    /// <summary>
    /// One PostgreSQL connection that takes T-SQL batches. A batch may hold several statements and
    /// IF [NOT] EXISTS … ELSE … with BEGIN … END; the IF conditions are evaluated here and the chosen
    /// branch is run. Each call runs in the open transaction, or in one of its own.
    /// </summary>
    public sealed class TSqlConnection : IDisposable
    {
        static readonly object Gate = new object();
        static readonly HashSet<string> Prepared = new HashSet<string>();
        readonly NpgsqlConnection conn;
        NpgsqlTransaction tx;

        public TSqlConnection(string npgsqlConnectionString)
        {
            conn = new NpgsqlConnection(npgsqlConnectionString);
            conn.Open();
            lock (Gate)
            {
                // The helper functions are created once per process and database, on first connect.
                if (!Prepared.Contains(npgsqlConnectionString))
                {
                    using (var t = conn.BeginTransaction())
                    using (var cmd = new NpgsqlCommand(TSqlFunctions.Script, conn, t))
                    {
                        cmd.ExecuteNonQuery();
                        t.Commit();
                    }
                    Prepared.Add(npgsqlConnectionString);
                }
            }
        }

        /// <summary>Runs a batch and returns its first result set (null if it has none).</summary>
        public DataTable Query(string tsql)
        {
            int n;
            var r = Run(tsql, out n);
            return r.Count > 0 ? r[0] : null;
        }

        /// <summary>Runs a batch and returns the number of rows its statements changed.</summary>
        public int Execute(string tsql)
        {
            int n;
            Run(tsql, out n);
            return n;
        }

        /// <summary>Runs PostgreSQL SQL (not T-SQL) with positional parameters $1, $2, … and returns its rows.</summary>
        public DataTable QueryPg(string sql, params object[] args)
        {
            bool own = tx == null;
            var t = tx ?? conn.BeginTransaction();
            try
            {
                using (var cmd = new NpgsqlCommand(sql, conn, t))
                {
                    foreach (var a in args) cmd.Parameters.Add(new NpgsqlParameter { Value = a ?? DBNull.Value });
                    DataTable dt;
                    using (var rd = cmd.ExecuteReader()) dt = Load(rd, Names(sql));
                    if (own) t.Commit();
                    return dt;
                }
            }
            catch (PostgresException e)
            {
                throw Error(e, sql);
            }
            finally
            {
                if (own) t.Dispose();
            }
        }

        public void BeginTransaction()
        {
            if (tx == null) tx = conn.BeginTransaction();
        }

        public void Commit()
        {
            if (tx == null) return;
            try { tx.Commit(); }
            finally { tx.Dispose(); tx = null; }
        }

        public void Rollback()
        {
            if (tx == null) return;
            try { tx.Rollback(); }
            finally { tx.Dispose(); tx = null; }
        }

        /// <summary>The PostgreSQL text of a batch (IF … ELSE shown as a DO block).</summary>
        public static string Translate(string tsql)
        {
            return TSqlTranslator.Batch(TSqlTranslator.Parse(tsql));
        }

        public void Dispose()
        {
            try { Rollback(); }
            finally { conn.Dispose(); }
        }

        List<DataTable> Run(string tsql, out int affected)
        {
            var nodes = TSqlTranslator.Parse(tsql);
            var names = Names(tsql);
            var results = new List<DataTable>();
            affected = 0;
            bool own = tx == null;
            var t = tx ?? conn.BeginTransaction();
            try
            {
                Run(nodes, t, names, results, ref affected);
                if (own) t.Commit();
            }
            finally
            {
                if (own) t.Dispose();
            }
            return results;
        }

        void Run(List<Node> nodes, NpgsqlTransaction t, Dictionary<string, string> names, List<DataTable> results, ref int affected)
        {
            foreach (var n in nodes)
            {
                if (n.IsIf)
                {
                    var r = new List<DataTable>();
                    int x = 0;
                    One("SELECT CASE WHEN " + TSqlTranslator.Condition(n.Toks) + " THEN 1 ELSE 0 END", t, names, r, ref x);
                    Run(Convert.ToInt32(r[0].Rows[0][0]) == 1 ? n.Then : n.Else, t, names, results, ref affected);
                }
                else
                    One(TSqlTranslator.Statement(n.Toks), t, names, results, ref affected);
            }
        }

        void One(string sql, NpgsqlTransaction t, Dictionary<string, string> names, List<DataTable> results, ref int affected)
        {
            if (sql.Length == 0) return;
            var cursors = new List<string>();
            try
            {
                using (var cmd = new NpgsqlCommand(sql, conn, t))
                using (var rd = cmd.ExecuteReader())
                {
                    if (rd.FieldCount == 1 && rd.GetDataTypeName(0) == "refcursor")
                    {
                        // A procedure that returns rows of varying shape hands back a cursor.
                        while (rd.Read()) cursors.Add(rd.GetString(0));
                    }
                    else if (rd.FieldCount > 0 && !(rd.FieldCount == 1 && rd.GetDataTypeName(0) == "void"))
                        results.Add(Load(rd, names));   // a procedure without a result (void) gives none, as EXEC does
                    rd.Close();
                    if (rd.RecordsAffected > 0) affected += rd.RecordsAffected;
                }
            }
            catch (PostgresException e)
            {
                throw Error(e, sql);
            }
            foreach (var c in cursors)
                One("FETCH ALL FROM \"" + c.Replace("\"", "\"\"") + "\"", t, names, results, ref affected);
        }

        /// <summary>The server's message text, as SQL Server's errors carry theirs; the statement goes along for the log.</summary>
        static DataException Error(PostgresException e, string sql)
        {
            var x = new DataException(e.MessageText, e);
            x.Data["Sql"] = sql;
            return x;
        }

        /// <summary>
        /// Reads a result set. PostgreSQL folds unquoted names to lower case, so each column gets back
        /// the spelling the T-SQL used; columns with no name there are named Column1, Column2, … as
        /// SQL Server leaves them unnamed. Integer results come back as Int32, like SQL Server's int.
        /// </summary>
        static DataTable Load(NpgsqlDataReader rd, Dictionary<string, string> names)
        {
            var dt = new DataTable();
            int n = rd.FieldCount, unnamed = 0;
            var conv = new bool[n];
            for (int i = 0; i < n; i++)
            {
                string pg = rd.GetName(i), name;
                if (pg == "?column?" || pg == "case")
                    name = "Column" + (++unnamed);
                else if (!names.TryGetValue(pg, out name) || name == null)
                    name = names.ContainsKey(pg) || pg == "coalesce" || pg == "string_agg" ? "Column" + (++unnamed) : pg.ToUpperInvariant();
                string unique = name;
                for (int k = 1; dt.Columns.Contains(unique); k++) unique = name + k;
                Type ft;
                try { ft = rd.GetFieldType(i); }
                catch (Exception) { ft = typeof(object); }
                conv[i] = ft == typeof(long) || ft == typeof(short);
                dt.Columns.Add(unique, conv[i] ? typeof(int) : ft);
            }
            var row = new object[n];
            while (rd.Read())
            {
                for (int i = 0; i < n; i++)
                {
                    object v;
                    try { v = rd.GetValue(i); }
                    catch (Exception) { v = DBNull.Value; }
                    row[i] = conv[i] && v != DBNull.Value ? Convert.ToInt32(v) : v;
                }
                dt.Rows.Add(row);
            }
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>Lower-case name → spelling in the T-SQL text; null for words used only as function names.</summary>
        static Dictionary<string, string> Names(string tsql)
        {
            var r = new Dictionary<string, string>(StringComparer.Ordinal);
            var t = TSqlTranslator.Lex(tsql ?? "");
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].IsName) continue;
                string low = t[i].Kind == TK.QName ? t[i].Text : t[i].Text.ToLowerInvariant();
                int j = i + 1;
                while (j < t.Count && t[j].Kind == TK.Ws) j++;
                bool func = j < t.Count && t[j].Is("(");
                string have;
                if (!func && (!r.TryGetValue(low, out have) || have == null)) r[low] = t[i].Text;
                else if (func && !r.ContainsKey(low)) r[low] = null;
            }
            return r;
        }
    }
}
