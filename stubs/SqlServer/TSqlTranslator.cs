// Stand-in for SQL Server (T-SQL dialect): rewrites the T-SQL text that src/ sends into PostgreSQL 15 SQL.
// Written from the SQL in src/ (the constructs listed in the project's inventory of T-SQL); it is a
// token-level rewriter for those constructs, not a general T-SQL parser.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    internal enum TK { Ws, Str, Num, Word, QName, Op }

    internal sealed class Tok
    {
        public TK Kind;
        public string Text;

        public Tok(TK kind, string text)
        {
            Kind = kind;
            Text = text;
        }

        public bool Is(string s)
        {
            return (Kind == TK.Word || Kind == TK.Op) && string.Equals(Text, s, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsName { get { return Kind == TK.Word || Kind == TK.QName; } }
    }

    /// <summary>A statement of a batch, or an IF with its branches (run by the client).</summary>
    internal sealed class Node
    {
        public List<Tok> Toks;                 // statement tokens, or the IF condition
        public List<Node> Then, Else;          // set for IF only
        public bool IsIf { get { return Then != null; } }
    }

    internal static class TSqlTranslator
    {
        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "WITH", "IF", "ELSE", "BEGIN", "END", "EXEC", "EXECUTE",
            "DECLARE", "SET", "TRUNCATE", "CREATE", "DROP", "ALTER", "VALUES", "CALL", "DO"
        };
        static readonly Regex Plain = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        // ---- lexer ----

        static bool WordStart(char c) { return char.IsLetter(c) || c == '_' || c == '@' || c == '#'; }
        static bool WordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$'; }

        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int st = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    r.Add(new Tok(TK.Ws, s.Substring(st, i - st)));
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    r.Add(new Tok(TK.Ws, " "));
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? n : e + 2;
                    r.Add(new Tok(TK.Ws, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    // N'..' (national literal) becomes a plain, untyped literal.
                    if (c != '\'') st = ++i;
                    i++;
                    while (i < n && !(s[i] == '\'' && (i + 1 >= n || s[i + 1] != '\''))) i += s[i] == '\'' ? 2 : 1;
                    i = Math.Min(i + 1, n);
                    r.Add(new Tok(TK.Str, s.Substring(st, i - st)));
                }
                else if (c == '[' || c == '"')
                {
                    // A bracketed name ends at the first ], so a doubled ]] inside it is not read
                    // as one ], as SQL Server reads it.
                    int e = s.IndexOf(c == '[' ? ']' : '"', i + 1);
                    if (e < 0) e = n;
                    r.Add(new Tok(TK.QName, s.Substring(i + 1, e - i - 1)));
                    i = Math.Min(e + 1, n);
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    // A number stops at the first letter, so an exponent as in 1e5, which SQL
                    // Server reads as a float, is lexed as a separate word.
                    r.Add(new Tok(TK.Num, s.Substring(st, i - st)));
                }
                else if (WordStart(c))
                {
                    while (i < n && WordChar(s[i])) i++;
                    r.Add(new Tok(TK.Word, s.Substring(st, i - st)));
                }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : "";
                    int len = (two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "||" || two == "::") ? 2 : 1;
                    r.Add(new Tok(TK.Op, s.Substring(i, len)));
                    i += len;
                }
            }
            return r;
        }

        public static string Render(IEnumerable<Tok> toks)
        {
            var sb = new StringBuilder();
            Tok prev = null;
            foreach (var k in toks)
            {
                // A space goes between two words that touch (e.g. "0WHERE" written by concatenation).
                if (prev != null && Wordy(prev) && Wordy(k)) sb.Append(' ');
                if (k.Kind == TK.QName)
                    sb.Append(Plain.IsMatch(k.Text) ? k.Text : "\"" + k.Text.Replace("\"", "\"\"") + "\"");
                else
                    sb.Append(k.Text);
                prev = k;
            }
            return sb.ToString().Trim();
        }

        static bool Wordy(Tok k) { return k.Kind == TK.Num || k.Kind == TK.Word || k.Kind == TK.QName; }

        // ---- helpers over token lists ----

        static int Sig(List<Tok> t, int i)
        {
            while (i < t.Count && t[i].Kind == TK.Ws) i++;
            return i;
        }

        static int PrevSig(List<Tok> t, int i)
        {
            i--;
            while (i >= 0 && t[i].Kind == TK.Ws) i--;
            return i;
        }

        static bool At(List<Tok> t, int i, string s) { return i >= 0 && i < t.Count && t[i].Is(s); }

        /// <summary>Index of the ')' that closes the '(' at open (or t.Count).</summary>
        static int Close(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")") && --d == 0) return i;
            }
            return t.Count;
        }

        /// <summary>Index of the '(' that encloses position i (or -1).</summary>
        static int Opener(List<Tok> t, int i)
        {
            int d = 0;
            for (int j = i - 1; j >= 0; j--)
            {
                if (t[j].Is(")")) d++;
                else if (t[j].Is("(") && d-- == 0) return j;
            }
            return -1;
        }

        /// <summary>Splits t[from..to) at the commas of its own depth.</summary>
        static List<List<Tok>> SplitCommas(List<Tok> t, int from, int to)
        {
            var r = new List<List<Tok>> { new List<Tok>() };
            int d = 0;
            for (int i = from; i < to; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")")) d--;
                if (d == 0 && t[i].Is(",")) r.Add(new List<Tok>());
                else r[r.Count - 1].Add(t[i]);
            }
            return r;
        }

        static List<Tok> Trim(List<Tok> t)
        {
            int a = Sig(t, 0), b = t.Count - 1;
            while (b >= a && t[b].Kind == TK.Ws) b--;
            return t.GetRange(a, b - a + 1);
        }

        static Tok W(string s) { return new Tok(TK.Word, s); }
        static Tok Sp() { return new Tok(TK.Ws, " "); }

        // ---- batch parsing: statements, IF/ELSE, BEGIN/END ----

        public static List<Node> Parse(string tsql)
        {
            var t = Lex(tsql ?? "");
            int p = 0;
            var r = new List<Node>();
            while ((p = SkipSemis(t, p)) < t.Count) p = ParseOne(t, p, r);
            return r;
        }

        static int SkipSemis(List<Tok> t, int p)
        {
            while (p < t.Count && (t[p].Kind == TK.Ws || t[p].Is(";"))) p++;
            return p;
        }

        static int ParseOne(List<Tok> t, int p, List<Node> into)
        {
            if (t[p].Is("BEGIN") && !At(t, Sig(t, p + 1), "TRAN") && !At(t, Sig(t, p + 1), "TRANSACTION"))
            {
                p++;
                while ((p = SkipSemis(t, p)) < t.Count && !t[p].Is("END")) p = ParseOne(t, p, into);
                return p + 1;
            }
            if (t[p].Is("IF"))
            {
                var n = new Node { Then = new List<Node>(), Else = new List<Node>() };
                p = Collect(t, p + 1, true, out n.Toks);
                p = SkipSemis(t, p);
                if (p < t.Count) p = ParseOne(t, p, n.Then);
                int q = SkipSemis(t, p);
                if (At(t, q, "ELSE"))
                {
                    q = SkipSemis(t, q + 1);
                    if (q < t.Count) p = ParseOne(t, q, n.Else);
                }
                into.Add(n);
                return p;
            }
            if (t[p].Is("ELSE") || t[p].Is("END")) return p + 1;   // stray keyword of a malformed batch
            var s = new Node();
            p = Collect(t, p, false, out s.Toks);
            into.Add(s);
            return p;
        }

        /// <summary>Collects one statement (or an IF condition) up to where the next one starts.</summary>
        static int Collect(List<Tok> t, int p, bool cond, out List<Tok> toks)
        {
            toks = new List<Tok>();
            int depth = 0, cases = 0;
            string first = null;
            bool main = false, source = false;
            Tok prev = null;
            for (; p < t.Count; p++)
            {
                var k = t[p];
                if (k.Kind != TK.Ws && depth == 0 && cases == 0 && prev != null)
                {
                    if (k.Is(";") || k.Is("ELSE") || k.Is("END") || k.Is("BEGIN") || k.Is("IF") || k.Is("EXEC") || k.Is("EXECUTE")) break;
                    bool verb = k.Is("INSERT") || k.Is("UPDATE") || k.Is("DELETE");
                    if (k.Is("SELECT"))
                    {
                        bool cont = prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")
                            || (!cond && first == "INSERT" && !source) || (!cond && first == "WITH" && !main);
                        if (!cont) break;
                        if (first == "INSERT") source = true;
                        if (first == "WITH") main = true;
                    }
                    else if (verb)
                    {
                        if (cond || first != "WITH" || main) break;
                        main = true;
                    }
                    else if (k.Is("VALUES") && first == "INSERT") source = true;
                }
                if (k.Is("(")) depth++;
                else if (k.Is(")")) depth--;
                else if (k.Is("CASE")) cases++;
                else if (k.Is("END") && cases > 0) cases--;
                if (k.Kind != TK.Ws)
                {
                    if (first == null) first = k.Text.ToUpperInvariant();
                    prev = k;
                }
                toks.Add(k);
            }
            toks = Trim(toks);
            return p;
        }

        // ---- statement translation ----

        /// <summary>Translates one statement of a batch (no IF/ELSE) into PostgreSQL SQL.</summary>
        public static string Statement(List<Tok> toks)
        {
            var t = new List<Tok>(toks);
            int f = Sig(t, 0);
            if (f >= t.Count) return "";
            if (t[f].Is("EXEC") || t[f].Is("EXECUTE"))
                return ProcCall(t, Sig(t, f + 1));
            // Any statement that opens with a non-keyword name not followed by ( is run as a
            // procedure call, whereas SQL Server accepts an EXEC-less call only as the first
            // statement of a batch.
            if (t[f].IsName && !Keywords.Contains(t[f].Text) && !At(t, Sig(t, f + 1), "("))
                return ProcCall(t, f);
            Expression(t);
            if (t[f].Is("WITH")) Recursive(t, f);
            if (t[f].Is("DELETE")) DeleteJoin(ref t, f);
            return Render(t);
        }

        /// <summary>Translates an expression (an IF condition) in place.</summary>
        public static string Condition(List<Tok> toks)
        {
            var t = new List<Tok>(toks);
            Expression(t);
            return Render(t);
        }

        /// <summary>EXEC [dbo].[proc] a, b, #x# → SELECT * FROM proc(a, b, '#x#').</summary>
        static string ProcCall(List<Tok> t, int i)
        {
            if (At(t, i, "dbo") && At(t, i + 1, ".")) i += 2;
            string name = Render(new[] { t[i] });
            var args = new List<string>();
            int a = Sig(t, i + 1);
            if (a < t.Count)
            {
                foreach (var arg in SplitCommas(t, a, t.Count))
                {
                    var x = Trim(arg);
                    if (x.Count == 1 && x[0].Kind == TK.Word && !x[0].Is("NULL"))
                        args.Add("'" + x[0].Text.Replace("'", "''") + "'");   // T-SQL takes bare words as strings
                    else
                    {
                        Expression(x);
                        args.Add(Render(x));
                    }
                }
            }
            return "SELECT * FROM " + name + "(" + string.Join(", ", args) + ")";
        }

        /// <summary>WITH name AS (... name ...) → WITH RECURSIVE.</summary>
        static void Recursive(List<Tok> t, int f)
        {
            var names = new List<string>();
            int i = Sig(t, f + 1);
            while (i < t.Count && t[i].IsName)
            {
                names.Add(t[i].Text);
                i = Sig(t, i + 1);
                if (At(t, i, "(")) i = Sig(t, Close(t, i) + 1);
                if (!At(t, i, "AS")) return;
                int o = Sig(t, i + 1), c = Close(t, o);
                for (int j = o; j < c; j++)
                {
                    if (t[j].IsName && names.Any(nm => string.Equals(nm, t[j].Text, StringComparison.OrdinalIgnoreCase)))
                    {
                        t.Insert(f + 1, Sp());
                        t.Insert(f + 2, W("RECURSIVE"));
                        return;
                    }
                }
                i = Sig(t, c + 1);
                if (!At(t, i, ",")) return;
                i = Sig(t, i + 1);
            }
        }

        /// <summary>DELETE a FROM t a [INNER] JOIN t2 b ON c [WHERE w] → DELETE FROM t a USING t2 b WHERE (c) AND (w).</summary>
        static void DeleteJoin(ref List<Tok> t, int f)
        {
            int a = Sig(t, f + 1), fr = Sig(t, a + 1);
            if (a >= t.Count || At(t, a, "FROM") || !At(t, fr, "FROM")) return;
            int j = fr + 1;
            while (j < t.Count && !t[j].Is("JOIN") && !t[j].Is("WHERE")) j++;
            var table = t.GetRange(fr + 1, j - fr - 1).Where(x => !x.Is("INNER")).ToList();
            if (!At(t, j, "JOIN"))
            {
                // DELETE a FROM t a WHERE … → DELETE FROM t a WHERE …
                t = t.Take(f + 1).Concat(new[] { Sp() }).Concat(t.Skip(fr)).ToList();
                return;
            }
            int on = j;
            while (on < t.Count && !t[on].Is("ON")) on++;
            int wh = on, d = 0;
            for (; wh < t.Count; wh++)
            {
                if (t[wh].Is("(")) d++;
                else if (t[wh].Is(")")) d--;
                else if (d == 0 && t[wh].Is("WHERE")) break;
            }
            var r = new List<Tok> { t[f], Sp(), W("FROM") };
            r.AddRange(table);
            r.Add(Sp()); r.Add(W("USING"));
            r.AddRange(t.GetRange(j + 1, on - j - 1));
            r.Add(W("WHERE")); r.Add(new Tok(TK.Op, "("));
            r.AddRange(t.GetRange(on + 1, wh - on - 1));
            r.Add(new Tok(TK.Op, ")"));
            if (wh < t.Count)
            {
                r.Add(W("AND")); r.Add(new Tok(TK.Op, "("));
                r.AddRange(t.GetRange(wh + 1, t.Count - wh - 1));
                r.Add(new Tok(TK.Op, ")"));
            }
            t = r;
        }

        /// <summary>The token rewrites that apply anywhere in a statement.</summary>
        static void Expression(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                if (k.Kind != TK.Word) continue;
                int nx = Sig(t, i + 1);
                if (k.Is("dbo") && At(t, i + 1, "."))
                {
                    t.RemoveRange(i, 2);
                    i--;
                }
                else if (k.Is("INFORMATION_SCHEMA") && At(t, i + 1, ".") && At(t, i + 2, "COLUMNS"))
                {
                    t.RemoveRange(i, 3);
                    t.Insert(i, W("tsql_columns"));
                }
                else if (k.Is("ISNULL") && At(t, nx, "("))
                {
                    // ISNULL(x, 0): a bare number becomes an untyped literal, so it fits text columns too.
                    t[i] = W("COALESCE");
                    var args = SplitCommas(t, nx + 1, Close(t, nx));
                    if (args.Count == 2)
                    {
                        var v = Trim(args[1]);
                        string num = v.Count == 1 && v[0].Kind == TK.Num ? v[0].Text
                            : v.Count == 2 && v[0].Is("-") && v[1].Kind == TK.Num ? "-" + v[1].Text : null;
                        if (num != null)
                        {
                            int at = t.IndexOf(v[0]);
                            t.RemoveRange(at, v.Count);
                            t.Insert(at, new Tok(TK.Str, "'" + num + "'"));
                        }
                    }
                }
                else if (At(t, PrevSig(t, i), "AS") && (k.Is("NVARCHAR") || k.Is("VARCHAR") || k.Is("NCHAR") || k.Is("NTEXT") || k.Is("DATETIME") || k.Is("SMALLDATETIME")))
                {
                    // CAST(x AS NVARCHAR(n)) / VARCHAR(MAX) / DATETIME.
                    string u = k.Text.ToUpperInvariant();
                    // A length-less NVARCHAR or VARCHAR becomes an unbounded varchar, whereas SQL
                    // Server's CAST gives such types a length of 30. DATETIME and SMALLDATETIME
                    // become timestamp, which keeps microseconds where SQL Server rounds them (to
                    // about 3 ms and to the minute).
                    t[i] = W(u == "NCHAR" ? "char" : u == "NTEXT" ? "text" : u.EndsWith("DATETIME") ? "timestamp" : "varchar");
                    if (At(t, nx, "(") && At(t, Sig(t, nx + 1), "MAX"))
                    {
                        t.RemoveRange(nx, Close(t, nx) - nx + 1);
                        t[i] = W("text");
                    }
                }
                else if (k.Is("TOP") && (At(t, PrevSig(t, i), "SELECT") || At(t, PrevSig(t, i), "DISTINCT")))
                    Top(t, i--);
                else if ((k.Is("CROSS") || k.Is("OUTER")) && At(t, nx, "APPLY"))
                    Apply(t, i, nx);
                else if (k.Is("FOR") && At(t, nx, "XML"))
                    ForXml(t, i);
                else if (k.Is("SELECT"))
                    SelectAliases(t, i);
            }
        }

        /// <summary>SELECT TOP n … → SELECT … LIMIT n (at the end of the enclosing query).</summary>
        static void Top(List<Tok> t, int i)
        {
            // Only the count after TOP, bare or in parentheses, is read and removed. PERCENT and
            // WITH TIES, which SQL Server accepts, stay in the text, and Expression calls this
            // only after SELECT or DISTINCT, so TOP in UPDATE or DELETE is not rewritten.
            int n = Sig(t, i + 1);
            bool par = At(t, n, "(");
            int e = par ? Close(t, n) : n;
            var count = t.GetRange(par ? n + 1 : n, par ? e - n - 1 : 1);
            t.RemoveRange(i, e - i + 1);
            int o = Opener(t, i);
            int end = o < 0 ? t.Count : Close(t, o);
            t.InsertRange(end, new[] { Sp(), W("LIMIT"), Sp() }.Concat(count).Concat(new[] { Sp() }));
        }

        /// <summary>CROSS APPLY (…) a → CROSS JOIN LATERAL (…) a; OUTER APPLY (…) a → LEFT JOIN LATERAL (…) a ON TRUE.</summary>
        static void Apply(List<Tok> t, int i, int apply)
        {
            bool outer = t[i].Is("OUTER");
            t[i] = W(outer ? "LEFT" : "CROSS");
            t[apply] = W("JOIN LATERAL");
            if (!outer) return;
            int o = Sig(t, apply + 1);
            if (!At(t, o, "(")) return;
            int a = Sig(t, Close(t, o) + 1);
            if (At(t, a, "AS")) a = Sig(t, a + 1);
            if (a < t.Count && t[a].IsName) t.InsertRange(a + 1, new[] { Sp(), W("ON TRUE"), Sp() });
        }

        /// <summary>(SELECT [DISTINCT] x FROM … FOR XML PATH('')[, ROOT('r'), TYPE])[.value(…)]
        /// → (SELECT string_agg([DISTINCT] (x)::text, '') FROM …): the string join the code builds.</summary>
        static void ForXml(List<Tok> t, int i)
        {
            // The parts are joined as plain text. Unlike SQL Server's FOR XML PATH(''), no element
            // tags are added for named columns, characters such as & and < are not turned into
            // entities, and a ROOT element is dropped.
            int o = Opener(t, i);
            if (o < 0) return;
            int c = Close(t, o), s = Sig(t, o + 1);
            if (!At(t, s, "SELECT")) return;
            // drop FOR XML … up to the closing parenthesis, and a trailing .value(…)
            int v = Sig(t, c + 1);
            if (At(t, v, ".") && At(t, Sig(t, v + 1), "value"))
            {
                int vo = Sig(t, Sig(t, v + 1) + 1);
                t.RemoveRange(c + 1, Close(t, vo) - c);
            }
            t.RemoveRange(i, c - i);
            int from = s + 1, d = 0;
            for (; from < t.Count; from++)
            {
                if (t[from].Is("(")) d++;
                else if (t[from].Is(")")) { if (d-- == 0) break; }
                else if (d == 0 && t[from].Is("FROM")) break;
            }
            int b = Sig(t, s + 1);
            bool distinct = At(t, b, "DISTINCT");
            if (distinct) b++;
            var expr = Trim(t.GetRange(b, from - b));
            var agg = new List<Tok> { Sp(), W("string_agg"), new Tok(TK.Op, "(") };
            if (distinct) agg.Add(W("DISTINCT"));
            agg.Add(new Tok(TK.Op, "("));
            agg.AddRange(expr);
            agg.AddRange(new[] { new Tok(TK.Op, ")"), new Tok(TK.Op, "::"), W("text"), new Tok(TK.Op, ","), new Tok(TK.Str, "''"), new Tok(TK.Op, ")"), Sp() });
            t.RemoveRange(s + 1, from - s - 1);
            t.InsertRange(s + 1, agg);
        }

        /// <summary>SELECT NAME = expr, … → SELECT expr AS NAME, … (T-SQL alias form).</summary>
        static void SelectAliases(List<Tok> t, int sel)
        {
            int d = 0, start = sel + 1;
            for (int j = sel + 1; j <= t.Count; j++)
            {
                bool end = j == t.Count || (d == 0 && (t[j].Is("FROM") || t[j].Is("WHERE") || t[j].Is("UNION") || t[j].Is("ORDER")
                    || t[j].Is("GROUP") || t[j].Is("INTO") || t[j].Is(")") || t[j].Is(";")));
                if (end || (d == 0 && t[j].Is(",")))
                {
                    int a = Sig(t, start);
                    if (At(t, a, "DISTINCT")) a = Sig(t, a + 1);
                    int eq = Sig(t, a + 1);
                    // Only a name before = counts as an alias. SQL Server also takes a quoted
                    // string there ('Total' = x), which is left as it stands.
                    if (a < j && t[a].IsName && At(t, eq, "=") && eq < j)
                    {
                        var name = t[a];
                        var expr = t.GetRange(eq + 1, j - eq - 1);
                        t.RemoveRange(a, j - a);
                        var item = new List<Tok>(expr) { Sp(), W("AS"), Sp(), name, Sp() };
                        t.InsertRange(a, item);
                        j = a + item.Count;
                    }
                    if (end) return;
                    start = j + 1;
                }
                if (j < t.Count && t[j].Is("(")) d++;
                else if (j < t.Count && t[j].Is(")")) d--;
            }
        }

        /// <summary>Renders a whole batch as PostgreSQL text (IF/ELSE as a DO block); for reading and logging.</summary>
        public static string Batch(List<Node> nodes)
        {
            return string.Join(";\n", nodes.Select(n => n.IsIf
                ? "DO $$BEGIN IF " + Condition(n.Toks) + " THEN " + Body(n.Then) + (n.Else.Count > 0 ? " ELSE " + Body(n.Else) : "") + " END IF; END$$"
                : Statement(n.Toks)));
        }

        static string Body(List<Node> nodes)
        {
            return string.Join(" ", nodes.Select(n => n.IsIf
                ? "IF " + Condition(n.Toks) + " THEN " + Body(n.Then) + (n.Else.Count > 0 ? " ELSE " + Body(n.Else) : "") + " END IF;"
                : Statement(n.Toks) + ";"));
        }
    }
}
