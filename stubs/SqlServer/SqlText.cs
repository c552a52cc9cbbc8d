// Stand-in for Microsoft SQL Server (no registry serves one here): T-SQL tokens, statement splitting and translation onto SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Token kinds of T-SQL text.</summary>
    public enum T { Word, Ident, Str, Var, SysVar, Num, Blob, Op, LP, RP, Comma, Semi, Dot }

    /// <summary>One token. Words and variables are lower-cased; strings and identifiers hold their unescaped text.</summary>
    public class Tok
    {
        /// <summary>Kind.</summary>
        public T K;
        /// <summary>Text.</summary>
        public string S;
        /// <summary>Text as written (words keep their case here).</summary>
        public string O;
        /// <summary>Creates a token.</summary>
        public Tok(T k, string s, string o = null) { K = k; S = s; O = o ?? s; }
        /// <summary>True for the word <paramref name="w"/>.</summary>
        public bool Is(string w) { return K == T.Word && S == w; }
        /// <summary>For a debugger.</summary>
        public override string ToString() { return K + ":" + S; }
    }

    /// <summary>A variable of a batch or a parameter of sp_executesql.</summary>
    public class Variable
    {
        /// <summary>Current value (DBNull for NULL).</summary>
        public object Value = DBNull.Value;
        /// <summary>True for the character types, where + concatenates.</summary>
        public bool IsString;
    }

    /// <summary>Lexing, splitting into statements and translating T-SQL into SQLite's SQL.</summary>
    public static class SqlText
    {
        static readonly HashSet<string> NoChain = new HashSet<string> { "exec", "execute", "from", "join", "into", "update", "table", "on", "select" };

        /// <summary>Splits T-SQL text into tokens; comments and white space are dropped, [dbo]. and db.. prefixes removed and sys.x turned into sys_x.</summary>
        public static List<Tok> Lex(string sql)
        {
            var l = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
                if ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'' || c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : c;
                    var sb = new StringBuilder();
                    i++;
                    // A string or bracketed name with no closing mark quietly takes the rest of
                    // the text as its token here, where SQL Server reports an unclosed quotation
                    // mark.
                    while (i < n)
                    {
                        if (sql[i] == close)
                        {
                            if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(sql[i++]);
                    }
                    l.Add(new Tok(c == '\'' ? T.Str : T.Ident, sb.ToString()));
                    continue;
                }
                if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    int s = i += 2;
                    while (i < n && Uri.IsHexDigit(sql[i])) i++;
                    l.Add(new Tok(T.Blob, sql.Substring(s, i - s)));
                    continue;
                }
                if (char.IsDigit(c) || c == '.' && i + 1 < n && char.IsDigit(sql[i + 1]))
                {
                    int s = i;
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.' || (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-'))) i += sql[i] == 'e' || sql[i] == 'E' ? 2 : 1;
                    l.Add(new Tok(T.Num, sql.Substring(s, i - s)));
                    continue;
                }
                if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    int s = i;
                    T k = T.Word;
                    if (c == '@') { k = T.Var; i++; if (i < n && sql[i] == '@') { k = T.SysVar; i++; } s = i; }
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$' || sql[i] == '@' && k == T.Word)) i++;
                    string word = sql.Substring(s, i - s);
                    l.Add(new Tok(k, word.ToLowerInvariant(), word));
                    continue;
                }
                switch (c)
                {
                    case '(': l.Add(new Tok(T.LP, "(")); i++; continue;
                    case ')': l.Add(new Tok(T.RP, ")")); i++; continue;
                    case ',': l.Add(new Tok(T.Comma, ",")); i++; continue;
                    case ';': l.Add(new Tok(T.Semi, ";")); i++; continue;
                    case '.': l.Add(new Tok(T.Dot, ".")); i++; continue;
                }
                string two = i + 1 < n ? sql.Substring(i, 2) : "";
                if (two == "<>" || two == "!=" || two == ">=" || two == "<=" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "||" || two == "!<" || two == "!>")
                { l.Add(new Tok(T.Op, two == "!=" ? "<>" : two == "!<" ? ">=" : two == "!>" ? "<=" : two)); i += 2; continue; }
                l.Add(new Tok(T.Op, c.ToString()));
                i++;
            }
            return Normalize(l);
        }

        static bool IsName(Tok t) { return t.K == T.Ident || t.K == T.Word && !NoChain.Contains(t.S); }

        /// <summary>Drops database and dbo parts of dotted names and maps sys.x onto the catalog table sys_x.</summary>
        static List<Tok> Normalize(List<Tok> l)
        {
            var o = new List<Tok>();
            for (int i = 0; i < l.Count; i++)
            {
                if (!IsName(l[i]) || i + 1 >= l.Count || l[i + 1].K != T.Dot) { o.Add(l[i]); continue; }
                var parts = new List<Tok> { l[i] };
                int j = i + 1;
                while (j + 1 < l.Count && l[j].K == T.Dot)
                {
                    if (l[j + 1].K == T.Dot) { parts.Add(null); j++; continue; }
                    if (l[j + 1].K == T.Ident || l[j + 1].K == T.Word || l[j + 1].K == T.Op && l[j + 1].S == "*") { parts.Add(l[j + 1]); j += 2; continue; }
                    break;
                }
                if (parts.Count == 1) { o.Add(l[i]); continue; }
                i = j - 1;
                // A database part is dropped without a check, so db.dbo.t and otherdb..t both
                // reach the one store as t, unlike SQL Server, which resolves them in that
                // database.
                if (parts.Count >= 3 && (parts[1] == null || Low(parts[1]) == "dbo")) parts.RemoveRange(0, 2);
                else if (parts.Count >= 3) parts.RemoveAt(0);
                if (parts.Count >= 2 && parts[0] != null && Low(parts[0]) == "dbo") parts.RemoveAt(0);
                if (parts.Count >= 2 && parts[0] != null && Low(parts[0]) == "sys") { parts.RemoveAt(0); parts[0] = new Tok(T.Word, "sys_" + Low(parts[0])); }
                for (int k = 0; k < parts.Count; k++)
                {
                    if (k > 0) o.Add(new Tok(T.Dot, "."));
                    if (parts[k] != null) o.Add(parts[k]);
                }
            }
            return o;
        }

        static string Low(Tok t) { return t.S.ToLowerInvariant(); }

        /// <summary>Splits tokens into statements at semicolons and at the words that start a T-SQL statement.</summary>
        public static List<List<Tok>> Split(List<Tok> toks)
        {
            var res = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0, caseDepth = 0;
            bool seenSet = false, seenSelect = false;
            foreach (Tok t in toks)
            {
                if (t.K == T.LP) depth++;
                if (t.K == T.RP) depth--;
                if (t.K == T.Semi && depth == 0) { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); seenSet = seenSelect = false; continue; }
                if (depth == 0 && t.K == T.Word && cur.Count > 0 && Starts(cur, t, caseDepth, seenSet, seenSelect))
                {
                    res.Add(cur); cur = new List<Tok>(); seenSet = seenSelect = false;
                }
                if (t.K == T.Word)
                {
                    if (t.S == "case") caseDepth++;
                    else if (t.S == "end" && caseDepth > 0) caseDepth--;
                    if (depth == 0 && t.S == "set") seenSet = true;
                    if (depth == 0 && (t.S == "select" || t.S == "values")) seenSelect = true;
                }
                cur.Add(t);
            }
            if (cur.Count > 0) res.Add(cur);
            return res;
        }

        static bool Starts(List<Tok> cur, Tok t, int caseDepth, bool seenSet, bool seenSelect)
        {
            string first = cur[0].K == T.Word ? cur[0].S : "";
            Tok prev = cur[cur.Count - 1];
            string p = prev.K == T.Word ? prev.S : "";
            if (p == "on" && (t.S == "delete" || t.S == "update" || t.S == "set")) return false;
            switch (t.S)
            {
                case "select":
                    if (p == "union" || p == "all" || p == "except" || p == "intersect") return false;
                    if ((first == "insert" || first == "with") && !seenSelect) return false;
                    if (first == "create" && cur.Any(x => x.Is("view"))) return false;
                    return true;
                case "set":
                    if (first == "update" && !seenSet) return false;
                    return p != "delete" && p != "update";
                case "drop": case "alter":
                    return first != "alter";
                case "else": case "end": case "when":
                    return caseDepth == 0 && t.S != "when";
                case "insert": case "delete": case "update": case "declare": case "use": case "exec": case "execute": case "print":
                case "truncate": case "create": case "while": case "return": case "commit": case "rollback": case "save": case "if": case "begin": case "go":
                    return true;
                default: return false;
            }
        }

        /// <summary>Index of the parenthesis closing the one at <paramref name="lp"/>.</summary>
        public static int Close(List<Tok> t, int lp)
        {
            int depth = 0;
            for (int k = lp; k < t.Count; k++)
            {
                if (t[k].K == T.LP) depth++;
                else if (t[k].K == T.RP && --depth == 0) return k;
            }
            throw new SqlError(102, "Incorrect syntax near '('.");
        }

        /// <summary>Splits the tokens from..to at commas outside parentheses, as (start, end) ranges.</summary>
        public static List<int[]> Args(List<Tok> t, int from, int to)
        {
            var r = new List<int[]>();
            int depth = 0, s = from;
            for (int k = from; k < to; k++)
            {
                if (t[k].K == T.LP) depth++;
                else if (t[k].K == T.RP) depth--;
                else if (t[k].K == T.Comma && depth == 0) { r.Add(new[] { s, k }); s = k + 1; }
            }
            if (to > from) r.Add(new[] { s, to });
            return r;
        }

        /// <summary>Plain text of tokens (for type names).</summary>
        public static string Plain(List<Tok> t, int from, int to)
        {
            var sb = new StringBuilder();
            for (int k = from; k < to; k++)
            {
                if (sb.Length > 0 && t[k].K != T.LP && t[k].K != T.RP && t[k].K != T.Comma && t[k - 1].K != T.LP) sb.Append(' ');
                sb.Append(t[k].S.ToLowerInvariant());
            }
            return sb.ToString();
        }

        /// <summary>The type SQLite casts to for a T-SQL type.</summary>
        public static string CastType(string type)
        {
            string b = type.Split('(')[0].Trim();
            if (b == "int" || b == "bigint" || b == "smallint" || b == "tinyint" || b == "bit") return "INTEGER";
            // Decimal, numeric and money cast to REAL, a binary float, so sums such as 0.1 + 0.2
            // lose the exact decimal results SQL Server gives.
            if (b == "float" || b == "real" || b == "decimal" || b == "numeric" || b == "money" || b == "smallmoney") return "REAL";
            if (b.EndsWith("binary") || b == "image") return "BLOB";
            return "TEXT";
        }

        /// <summary>SQLite literal of a string.</summary>
        public static string Quote(string s) { return "'" + s.Replace("'", "''") + "'"; }
        /// <summary>SQLite identifier.</summary>
        public static string QuoteId(string s) { return "\"" + s.Replace("\"", "\"\"") + "\""; }

        /// <summary>
        /// For each column of a SELECT: [0] the declared type when it is written as CONVERT/CAST or a date or GUID function,
        /// [1] non-null when SQL Server gives it no name (an expression without alias); null when the list has a star.
        /// </summary>
        public static List<string[]> Hints(List<Tok> t)
        {
            int k = 1;
            if (k < t.Count && t[k].Is("distinct")) k++;
            if (k < t.Count && t[k].Is("top")) { k++; if (k < t.Count && t[k].K == T.LP) k = Close(t, k); k++; }
            int end = k, depth = 0;
            for (; end < t.Count; end++)
            {
                if (t[end].K == T.LP) depth++;
                else if (t[end].K == T.RP) depth--;
                else if (depth == 0 && t[end].K == T.Word && (t[end].S == "from" || t[end].S == "into" || t[end].S == "where" || t[end].S == "order" || t[end].S == "group" || t[end].S == "union")) break;
            }
            var hints = new List<string[]>();
            foreach (int[] a in Args(t, k, end))
            {
                Tok f = t[a[0]], last = t[a[1] - 1];
                if (last.K == T.Op && last.S == "*") return null;
                string hint = null;
                if (f.K == T.Word && a[0] + 1 < a[1] && t[a[0] + 1].K == T.LP)
                {
                    int rp = Close(t, a[0] + 1);
                    if (f.S == "convert") hint = Plain(t, a[0] + 2, Args(t, a[0] + 2, rp)[0][1]);
                    else if (f.S == "cast")
                    {
                        int asAt = -1;
                        int d = 0;
                        for (int q = a[0] + 2; q < rp; q++) { if (t[q].K == T.LP) d++; else if (t[q].K == T.RP) d--; else if (d == 0 && t[q].Is("as")) asAt = q; }
                        if (asAt > 0) hint = Plain(t, asAt + 1, rp);
                    }
                    else if (f.S == "getdate" || f.S == "getutcdate" || f.S == "sysdatetime") hint = "datetime";
                    else if (f.S == "newid") hint = "uniqueidentifier";
                    else if (f.S == "scope_identity") hint = "decimal(38,0)";
                    if (rp + 1 < a[1] && !t[rp + 1].Is("as") && t[rp + 1].K != T.Ident && t[rp + 1].K != T.Word) hint = null;
                }
                if (f.K == T.SysVar && f.S == "identity") hint = "decimal(38,0)";
                bool named = false, chain = true;
                depth = 0;
                for (int q = a[0]; q < a[1]; q++)
                {
                    if (t[q].K == T.LP) depth++;
                    else if (t[q].K == T.RP) depth--;
                    else if (depth == 0 && t[q].Is("as")) named = true;
                    bool nameTok = t[q].K == T.Ident || t[q].K == T.Word;
                    if ((q - a[0]) % 2 == 0 ? !nameTok : t[q].K != T.Dot) chain = false;
                }
                Tok before = a[1] - a[0] >= 2 ? t[a[1] - 2] : null;
                if (chain || (last.K == T.Ident || last.K == T.Word || last.K == T.Str) && before != null && before.K != T.Dot && before.K != T.Op
                    || a[1] - a[0] > 2 && (f.K == T.Ident || f.K == T.Word) && t[a[0] + 1].K == T.Op && t[a[0] + 1].S == "=") named = true;
                hints.Add(new[] { hint, named ? null : "" });
            }
            return hints;
        }
    }

    /// <summary>Translates one T-SQL statement (a token list) into SQLite's SQL.</summary>
    public class Translator
    {
        readonly List<Tok> t;
        readonly Dictionary<string, Variable> vars;
        readonly SqlEngine engine;
        readonly Dictionary<int, string> limits = new Dictionary<int, string>();
        /// <summary>Variables the text uses (bound as parameters).</summary>
        public readonly HashSet<string> Used = new HashSet<string>();
        /// <summary>True when the text reads the catalog tables.</summary>
        public bool Catalog;

        /// <summary>Creates a translator over <paramref name="toks"/>.</summary>
        public Translator(List<Tok> toks, Dictionary<string, Variable> vars, SqlEngine engine)
        {
            t = toks; this.vars = vars; this.engine = engine;
        }

        /// <summary>Translates the whole token list.</summary>
        public string All() { return Range(0, t.Count); }

        /// <summary>Translates tokens from..to (exclusive).</summary>
        public string Range(int from, int to)
        {
            var sb = new StringBuilder();
            for (int j = from; j < to; j++)
            {
                string lim;
                if (limits.TryGetValue(j, out lim)) { sb.Append(" LIMIT ").Append(lim); limits.Remove(j); }
                Tok x = t[j];
                bool call = j + 1 < to && t[j + 1].K == T.LP;
                switch (x.K)
                {
                    case T.Word:
                        if (SqlEngine.CatalogNames.Contains(x.S)) Catalog = true;
                        if (x.S == "top" && j > 0 && (t[j - 1].Is("select") || t[j - 1].Is("distinct")))
                        {
                            string value;
                            if (call) { int rp = SqlText.Close(t, j + 1); value = "(" + Range(j + 2, rp) + ")"; j = rp; }
                            else { value = Range(j + 1, j + 2); j++; }
                            // PERCENT is skipped, so TOP 10 PERCENT yields ten rows here rather
                            // than SQL Server's ten percent of the rows; WITH TIES is dropped too,
                            // so tied rows past the limit are left out.
                            if (j + 1 < to && t[j + 1].Is("percent")) j++;
                            if (j + 2 < to && t[j + 1].Is("with") && t[j + 2].Is("ties")) j += 2;
                            limits[SelectEnd(j, to)] = value;
                            continue;
                        }
                        if (call && Function(sb, ref j, to)) continue;
                        if (x.S == "current_timestamp") { sb.Append(" strftime('%Y-%m-%d %H:%M:%f','now','localtime')"); continue; }
                        // Index kind, WITH (...) options, ON PRIMARY filegroups and COLLATE names
                        // are dropped here, so SQLite's default comparisons apply where SQL Server
                        // would use the named collation.
                        if (x.S == "clustered" || x.S == "nonclustered") continue;
                        if (x.S == "with" && call) { j = SqlText.Close(t, j + 1); continue; }
                        if ((x.S == "on" || x.S == "textimage_on") && j + 1 < to && (t[j + 1].K == T.Ident || t[j + 1].K == T.Word) && t[j + 1].S.ToLowerInvariant() == "primary" && !(j + 2 < to && t[j + 2].Is("key"))) { j++; continue; }
                        if (x.S == "collate") { j++; continue; }
                        sb.Append(' ').Append(x.O);
                        break;
                    case T.Ident: sb.Append(' ').Append(SqlText.QuoteId(x.S)); if (SqlEngine.CatalogNames.Contains(x.S.ToLowerInvariant())) Catalog = true; break;
                    case T.Str: sb.Append(' ').Append(SqlText.Quote(x.S)); break;
                    case T.Blob: sb.Append(" X'").Append(x.S.Length % 2 == 1 ? "0" + x.S : x.S).Append('\''); break;
                    case T.Var:
                        if (!vars.ContainsKey(x.S)) throw new SqlError(137, "Must declare the scalar variable \"@" + x.S + "\".", 15);
                        Used.Add(x.S);
                        sb.Append(" @").Append(x.S);
                        break;
                    case T.SysVar: sb.Append(' ').Append(engine.SystemValue(x.S)); break;
                    case T.Op:
                        sb.Append(' ').Append(x.S == "+" && (IsString(j - 1, -1) || IsString(j + 1, 1)) ? "||" : x.S);
                        break;
                    case T.LP:
                        if (j + 2 < to && t[j + 1].Is("max") && t[j + 2].K == T.RP) { sb.Append("(-1)"); j += 2; }
                        else sb.Append(" (");
                        break;
                    case T.Dot: sb.Append('.'); break;
                    default: sb.Append(' ').Append(x.S); break;
                }
                if (x.K == T.Dot && j + 1 < to && (t[j + 1].K == T.Ident || t[j + 1].K == T.Word))
                {
                    j++;
                    sb.Append(t[j].K == T.Ident ? SqlText.QuoteId(t[j].S) : t[j].O);
                }
            }
            string rest;
            if (limits.TryGetValue(to, out rest)) { sb.Append(" LIMIT ").Append(rest); limits.Remove(to); }
            return sb.ToString();
        }

        int SelectEnd(int j, int to)
        {
            int depth = 0;
            for (int k = j + 1; k < to; k++)
            {
                if (t[k].K == T.LP) depth++;
                else if (t[k].K == T.RP) { if (depth == 0) return k; depth--; }
                else if (depth == 0 && (t[k].K == T.Semi || t[k].Is("union") || t[k].Is("except") || t[k].Is("intersect"))) return k;
            }
            return to;
        }

        bool IsString(int k, int dir)
        {
            if (k < 0 || k >= t.Count) return false;
            Tok x = t[k];
            if (x.K == T.Str) return true;
            if (x.K == T.Var) { Variable v; return vars.TryGetValue(x.S, out v) && v.IsString; }
            if (dir < 0 && x.K == T.RP)
            {
                int depth = 0;
                for (int q = k; q >= 0; q--)
                {
                    if (t[q].K == T.RP) depth++;
                    else if (t[q].K == T.LP && --depth == 0) return q > 0 && IsStringCall(q - 1);
                }
            }
            if (dir > 0 && x.K == T.Word) return IsStringCall(k);
            return false;
        }

        bool IsStringCall(int k)
        {
            Tok f = t[k];
            if (f.K != T.Word || k + 1 >= t.Count || t[k + 1].K != T.LP) return false;
            if (StringFunctionsContain(f.S)) return true;
            if (f.S == "convert" || f.S == "cast")
            {
                int rp = SqlText.Close(t, k + 1);
                string all = SqlText.Plain(t, k + 2, rp);
                return all.Contains("char") || all.Contains("text");
            }
            return false;
        }

        static bool StringFunctionsContain(string s)
        {
            switch (s) { case "substring": case "left": case "right": case "upper": case "lower": case "ltrim": case "rtrim": case "replace": case "quotename": case "space": case "replicate": case "reverse": case "stuff": case "str": case "concat": return true; }
            return false;
        }

        /// <summary>Rewrites a T-SQL function call that SQLite lacks or spells otherwise; false leaves the word as it is.</summary>
        bool Function(StringBuilder sb, ref int j, int to)
        {
            string f = t[j].S;
            int lp = j + 1, rp = SqlText.Close(t, lp);
            List<int[]> a = SqlText.Args(t, lp + 1, rp);
            Func<int, string> arg = i => Range(a[i][0], a[i][1]);
            switch (f)
            {
                case "getdate": case "sysdatetime": sb.Append(" strftime('%Y-%m-%d %H:%M:%f','now','localtime')"); break;
                case "getutcdate": case "sysutcdatetime": sb.Append(" strftime('%Y-%m-%d %H:%M:%f','now')"); break;
                // Any argument is ignored and the current database is always named, while SQL
                // Server's DB_NAME(id) names the database with that id.
                case "db_name": sb.Append(' ').Append(SqlText.Quote(engine.Database)); break;
                case "suser_sname": case "suser_name": case "user_name": sb.Append(' ').Append(SqlText.Quote(Program.User)); break;
                // SCOPE_IDENTITY and @@IDENTITY give the same value here, whereas SQL Server
                // limits SCOPE_IDENTITY to the current scope, so the two differ after a trigger
                // inserts.
                case "scope_identity": sb.Append(' ').Append(engine.SystemValue("identity")); break;
                case "isnull": sb.Append(" ifnull(").Append(arg(0)).Append(',').Append(arg(1)).Append(')'); break;
                // SQLite's length counts characters and keeps trailing spaces, so N'ab ' gives 3
                // for both functions here, where SQL Server's LEN gives 2 and DATALENGTH gives 6
                // bytes.
                case "len": case "datalength": sb.Append(" length(").Append(arg(0)).Append(')'); break;
                case "count_big": sb.Append(" count(").Append(Range(lp + 1, rp)).Append(')'); break;
                // A third start-position argument of CHARINDEX is ignored here, so the search
                // always begins at the first character.
                case "charindex": sb.Append(" instr(").Append(arg(1)).Append(',').Append(arg(0)).Append(')'); break;
                case "convert":
                    // A third style argument of CONVERT is ignored, so the date and number formats
                    // SQL Server applies for a style are not produced.
                    sb.Append(" CAST((").Append(arg(1)).Append(") AS ").Append(SqlText.CastType(SqlText.Plain(t, a[0][0], a[0][1]))).Append(')');
                    break;
                case "cast":
                    {
                        int asAt = -1, d = 0;
                        for (int q = lp + 1; q < rp; q++) { if (t[q].K == T.LP) d++; else if (t[q].K == T.RP) d--; else if (d == 0 && t[q].Is("as")) asAt = q; }
                        if (asAt < 0) return false;
                        sb.Append(" CAST((").Append(Range(lp + 1, asAt)).Append(") AS ").Append(SqlText.CastType(SqlText.Plain(t, asAt + 1, rp))).Append(')');
                        break;
                    }
                case "object_id":
                    Catalog = true;
                    // The second, object-type argument of OBJECT_ID is ignored, so the first
                    // object with the name matches whatever its type.
                    sb.Append(" (SELECT __o.id FROM sysobjects __o WHERE __o.name = __objname(").Append(arg(0)).Append(") LIMIT 1)");
                    break;
                case "columnproperty":
                    {
                        Catalog = true;
                        string prop = a.Count > 2 && t[a[2][0]].K == T.Str ? t[a[2][0]].S.ToLowerInvariant() : "";
                        string col = prop == "isidentity" ? "is_identity" : prop == "precision" ? "prec" : prop == "scale" ? "scale" : prop == "allowsnull" ? "isnullable" : prop == "columnid" ? "colid" : "NULL";
                        sb.Append(" (SELECT ").Append(col == "NULL" ? col : "__c." + col).Append(" FROM syscolumns __c WHERE __c.id = (").Append(arg(0)).Append(") AND __c.name = (").Append(arg(1)).Append("))");
                        break;
                    }
                default: return false;
            }
            j = rp;
            return true;
        }
    }
}
