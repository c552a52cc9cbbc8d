// Stand-in for Microsoft SQL Server (no registry serves one here): runs T-SQL batches of one session on the SQLite file of the database in use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>Returns a new GUID (T-SQL NEWID).</summary>
    [SqliteFunction(Name = "newid", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class NewIdFunction : SqliteFunction
    {
        /// <summary>Calls the function.</summary>
        public override object Invoke(object[] args) { return Guid.NewGuid().ToString(); }
    }

    /// <summary>The object name of a T-SQL name such as [db].[dbo].[t] (used by OBJECT_ID).</summary>
    [SqliteFunction(Name = "__objname", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class ObjectNameFunction : SqliteFunction
    {
        /// <summary>Calls the function.</summary>
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull) return null;
            List<Tok> t = SqlText.Lex(Convert.ToString(args[0]));
            return t.Count == 0 ? "" : t[t.Count - 1].S;
        }
    }

    /// <summary>UPPER and LOWER for all of Unicode (SQLite's own know only ASCII).</summary>
    [SqliteFunction(Name = "upper", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class UpperFunction : SqliteFunction
    {
        /// <summary>Calls the function.</summary>
        public override object Invoke(object[] args) { return args[0] is string ? ((string)args[0]).ToUpperInvariant() : args[0]; }
    }

    /// <summary>LOWER for all of Unicode.</summary>
    [SqliteFunction(Name = "lower", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class LowerFunction : SqliteFunction
    {
        /// <summary>Calls the function.</summary>
        public override object Invoke(object[] args) { return args[0] is string ? ((string)args[0]).ToLowerInvariant() : args[0]; }
    }

    /// <summary>Case-insensitive comparison for all of Unicode, like SQL Server's default CI collation (replaces SQLite's ASCII-only NOCASE).</summary>
    [SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
    public class NoCaseCollation : SqliteFunction
    {
        /// <summary>Compares two strings.</summary>
        public override int Compare(string a, string b) { return string.Compare(a, b, StringComparison.InvariantCultureIgnoreCase); }
    }

    /// <summary>The state of one session: database in use, transaction, options; runs batches.</summary>
    public class SqlEngine : IDisposable
    {
        /// <summary>Names of the catalog tables answered from the SQLite schema.</summary>
        public static readonly HashSet<string> CatalogNames = new HashSet<string> { "sysobjects", "syscolumns", "systypes", "sysindexes", "sysindexkeys", "syscomments", "sysdatabases", "sys_objects", "sys_tables", "sys_views", "sys_extended_properties", "sys_databases" };

        static SqlEngine()
        {
            SqliteFunction.RegisterFunction(typeof(NewIdFunction));
            SqliteFunction.RegisterFunction(typeof(ObjectNameFunction));
            SqliteFunction.RegisterFunction(typeof(UpperFunction));
            SqliteFunction.RegisterFunction(typeof(LowerFunction));
            SqliteFunction.RegisterFunction(typeof(NoCaseCollation));
        }

        readonly int spid;
        SqliteConnection conn;
        /// <summary>Name of the database in use.</summary>
        public string Database;
        int tranCount;
        long tranId;
        static long nextTranId;
        bool noCount, fmtOnly;
        long rowCount;
        object lastIdentity = DBNull.Value;
        string[] bulkTable;
        TdsWriter w;
        bool inProc;

        /// <summary>Creates the session state.</summary>
        public SqlEngine(int spid) { this.spid = spid; }

        /// <summary>Back to the state after login (rolls back an open transaction).</summary>
        public void Reset(string database)
        {
            if (tranCount > 0) { Exec("ROLLBACK"); tranCount = 0; }
            noCount = fmtOnly = false;
            bulkTable = null;
            Open(database);
        }

        void Open(string database)
        {
            string file = Databases.Find(database);
            if (file == null) throw new SqlError(911, "Database '" + database + "' does not exist. Make sure that the name is entered correctly.");
            if (conn != null) conn.Dispose();
            conn = new SqliteConnection("Data Source=" + file + ";Version=3");
            conn.Open();
            Exec("PRAGMA busy_timeout=30000; PRAGMA foreign_keys=ON");
            Database = Path.GetFileNameWithoutExtension(file);
        }

        /// <summary>Closes the database file.</summary>
        public void Dispose()
        {
            if (conn != null) { try { if (tranCount > 0) Exec("ROLLBACK"); } catch (Exception) { } conn.Dispose(); conn = null; }
        }

        int Exec(string sql, params object[] args)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.Add(new SqliteParameter("@a" + i, ToDb(args[i])));
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A value as SQLite stores it: GUIDs and dates as text, bits as 0/1.</summary>
        public static object ToDb(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is Guid) return v.ToString();
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? 1L : 0L;
            // Decimal values become doubles here, so a value with more than about 15 significant
            // digits loses precision, whereas SQL Server keeps decimal and numeric values exact.
            if (v is decimal) return (double)(decimal)v;
            if (v is int || v is short || v is byte) return Convert.ToInt64(v);
            if (v is float) return (double)(float)v;
            return v;
        }

        /// <summary>The value of @@name (or SCOPE_IDENTITY for "identity") as SQL text.</summary>
        public string SystemValue(string name)
        {
            switch (name)
            {
                case "identity": return Literal(lastIdentity);
                case "rowcount": return rowCount.ToString(CultureInfo.InvariantCulture);
                case "trancount": return tranCount.ToString(CultureInfo.InvariantCulture);
                case "spid": return spid.ToString(CultureInfo.InvariantCulture);
                // @@ERROR is always 0 in this stub, unlike SQL Server, where it gives the number
                // of the error raised by the previous statement.
                case "error": return "0";
                // @@VERSION and @@SERVERNAME are built from fixed text here, while SQL Server
                // reports its own build and the name of its instance.
                case "version": return SqlText.Quote("Microsoft SQL Server 2012 - 11.0.2100 (stand-in on SQLite " + conn.ServerVersion + ")");
                case "servername": return SqlText.Quote("SQLSTANDIN");
                default: return "NULL";
            }
        }

        static string Literal(object v)
        {
            v = ToDb(v);
            if (v is DBNull) return "NULL";
            if (v is string) return SqlText.Quote((string)v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        #region Batches

        /// <summary>Runs a batch and writes its results; false when it ended with an error (written as an ERROR token).</summary>
        public bool ExecuteBatch(string text, Dictionary<string, Variable> vars, TdsWriter writer, bool rpc)
        {
            w = writer; inProc = rpc;
            vars = vars ?? new Dictionary<string, Variable>();
            try
            {
                List<List<Tok>> stmts = SqlText.Split(SqlText.Lex(text));
                int i = 0;
                try { while (i < stmts.Count) Run(stmts, ref i, vars, true); }
                catch (SqliteException e) { throw Map(e); }
                if (!rpc) TdsSession.Done(w, 0xFD, 0, 0, 0);
                return true;
            }
            catch (SqlError e)
            {
                fmtOnly = false;
                TdsSession.Error(w, e.Number, e.Class, e.Message);
                TdsSession.Done(w, rpc ? 0xFF : 0xFD, 0x0002, 0, 0);
                return false;
            }
        }

        void Run(List<List<Tok>> stmts, ref int i, Dictionary<string, Variable> vars, bool execute)
        {
            List<Tok> s = stmts[i];
            string head = s[0].K == T.Word ? s[0].S : "";
            bool block = head == "begin" && (s.Count == 1 || !(s[1].Is("tran") || s[1].Is("transaction") || s[1].Is("distributed")));
            if (head == "if")
            {
                bool c = execute && Scalar(s, 1, s.Count, vars, "CASE WHEN ({0}) THEN 1 ELSE 0 END") is long l && l == 1;
                i++;
                if (i < stmts.Count) Run(stmts, ref i, vars, execute && c);
                if (i < stmts.Count && stmts[i][0].Is("else"))
                {
                    if (stmts[i].Count > 1) { stmts[i].RemoveAt(0); }
                    else i++;
                    if (i < stmts.Count) Run(stmts, ref i, vars, execute && !c);
                }
                return;
            }
            if (block)
            {
                i++;
                while (i < stmts.Count && !(stmts[i][0].Is("end") && stmts[i].Count == 1)) Run(stmts, ref i, vars, execute);
                i++;
                return;
            }
            i++;
            if (execute) Simple(s, vars);
        }

        static SqlError Map(SqliteException e)
        {
            string m = e.Message;
            int nl = m.LastIndexOf('\n');
            if (nl >= 0) m = m.Substring(nl + 1);
            Func<string, string> after = p => m.Substring(m.IndexOf(p, StringComparison.Ordinal) + p.Length).Trim();
            if (m.Contains("no such table:")) return new SqlError(208, "Invalid object name '" + after("no such table:") + "'.");
            if (m.Contains("no such column:")) return new SqlError(207, "Invalid column name '" + after("no such column:") + "'.");
            // Every unique failure maps to 2627 here, including one on a unique index, where SQL
            // Server raises 2601 instead.
            if (m.Contains("UNIQUE constraint failed")) return new SqlError(2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key (" + after("failed:") + ").", 14);
            if (m.Contains("NOT NULL constraint failed")) return new SqlError(515, "Cannot insert the value NULL into column '" + after("failed:") + "'; column does not allow nulls.");
            if (m.Contains("FOREIGN KEY constraint failed")) return new SqlError(547, "The statement conflicted with a FOREIGN KEY constraint.");
            if (m.Contains("already exists")) return new SqlError(2714, "There is already an object named '" + m.Split('"').Skip(1).FirstOrDefault() + "' in the database.");
            if (m.Contains("no such function:")) return new SqlError(195, "'" + after("no such function:") + "' is not a recognized built-in function name.", 15);
            if (m.Contains("syntax error")) return new SqlError(102, "Incorrect syntax: " + m + ".", 15);
            return new SqlError(50000, m);
        }

        void Simple(List<Tok> s, Dictionary<string, Variable> vars)
        {
            string head = s[0].K == T.Word ? s[0].S : "";
            string second = s.Count > 1 && s[1].K == T.Word ? s[1].S : "";
            switch (head)
            {
                // PRINT sends no message and SAVE TRANSACTION sets no savepoint in this stub. In
                // SQL Server, PRINT returns an informational message to the client, and SAVE marks
                // a point that ROLLBACK can return to.
                case "go": case "print": case "save": return;
                case "truncate":
                    Statement(new[] { new Tok(T.Word, "delete"), new Tok(T.Word, "from") }.Concat(s.Skip(second == "table" ? 2 : 1)).ToList(), vars, "delete");
                    return;
                case "use":
                    {
                        // USE inside an open transaction fails here with 574, while SQL Server
                        // allows switching databases within a transaction.
                        if (tranCount > 0) throw new SqlError(574, "USE statement is not allowed inside a transaction here.");
                        string old = Database;
                        Open(s[1].O);
                        TdsSession.EnvChange(w, 1, Database, old);
                        return;
                    }
                case "begin": Begin(w); return;
                case "commit": Commit(w); return;
                case "rollback": Rollback(w); return;
                case "declare": Declare(s, vars); return;
                case "set":
                    if (s.Count > 2 && s[1].K == T.Var) { Assign(s[1].S, s[2].S, s, 3, s.Count, vars, null); return; }
                    // Only NOCOUNT and FMTONLY change anything here, and every other SET option is
                    // accepted and ignored, whereas SQL Server applies such options to the
                    // session.
                    if (second == "nocount") noCount = s[2].Is("on");
                    if (second == "fmtonly") fmtOnly = s[2].Is("on");
                    return;
                case "exec": case "execute": Exec(s); return;
                case "create":
                    if (second == "database")
                    {
                        if (!Databases.Create(s[2].O)) throw new SqlError(1801, "Database '" + s[2].O + "' already exists. Choose a different database name.");
                        Done(0, 0, false);
                        return;
                    }
                    if (second == "table") { CreateTable(s, vars); return; }
                    break;
                case "drop":
                    if (second == "database")
                    {
                        string f = Databases.Find(s[2].S);
                        if (f == null) throw new SqlError(3701, "Cannot drop the database '" + s[2].S + "', because it does not exist or you do not have permission.");
                        if (string.Equals(s[2].S, Database, StringComparison.OrdinalIgnoreCase) || s[2].S.ToLowerInvariant() == "master")
                            throw new SqlError(3702, "Cannot drop database \"" + s[2].S + "\" because it is currently in use.");
                        SqliteConnection.ClearAllPools();
                        File.Delete(f);
                        Done(0, 0, false);
                        return;
                    }
                    break;
                case "insert":
                    if (second == "bulk") { InsertBulk(s); return; }
                    break;
                case "select":
                    if (s.Count > 2 && s[1].K == T.Var && s[2].K == T.Op && (s[2].S == "=" || s[2].S.EndsWith("="))) { SelectAssign(s, vars); return; }
                    break;
            }
            Statement(s, vars, head);
        }

        /// <summary>Runs a statement on SQLite and writes its result set or row count.</summary>
        void Statement(List<Tok> s, Dictionary<string, Variable> vars, string head)
        {
            var tr = new Translator(s, vars, this);
            string sql = tr.All();
            if (tr.Catalog) RefreshCatalog();
            bool isSelect = head == "select" || head == "with";
            if (fmtOnly && !isSelect) return;
            using (var cmd = Command(sql, tr, vars))
            using (var r = cmd.ExecuteReader())
            {
                if (r.FieldCount == 0)
                {
                    rowCount = head == "insert" || head == "update" || head == "delete" ? Math.Max(0, r.RecordsAffected) : 0;
                    if (head == "insert") Identity(s);
                    if (rowCount > 0 || head == "insert" || head == "update" || head == "delete") Done(head == "insert" ? 0xC3 : head == "update" ? 0xC5 : head == "delete" ? 0xC4 : 0, rowCount, true);
                    return;
                }
                List<string[]> hints = isSelect ? SqlText.Hints(s) : null;
                if (hints != null && hints.Count != r.FieldCount) hints = null;
                var cols = new List<Column>();
                for (int i = 0; i < r.FieldCount; i++)
                {
                    string decl = hints != null && hints[i][0] != null ? hints[i][0] : r.GetDataTypeName(i);
                    cols.Add(Column.FromDecl(hints != null && hints[i][1] != null ? "" : r.GetName(i), decl));
                }
                var rows = new List<object[]>();
                while (!fmtOnly && r.Read())
                {
                    var row = new object[cols.Count];
                    for (int i = 0; i < row.Length; i++)
                    {
                        try { row[i] = r.GetValue(i); } catch (Exception) { row[i] = null; }
                    }
                    rows.Add(row);
                }
                WriteResult(cols, rows);
            }
        }

        SqliteCommand Command(string sql, Translator tr, Dictionary<string, Variable> vars)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (string v in tr.Used) cmd.Parameters.Add(new SqliteParameter("@" + v, ToDb(vars[v].Value)));
            return cmd;
        }

        /// <summary>Writes COLMETADATA, the rows and DONE; columns without a declared type take theirs from the values.</summary>
        void WriteResult(List<Column> cols, List<object[]> rows)
        {
            for (int i = 0; i < cols.Count; i++)
            {
                if (!cols[i].Declared) cols[i].InferFrom(rows, i);
                foreach (object[] row in rows) { row[i] = cols[i].Convert(row[i]); cols[i].Fit(row[i]); }
            }
            w.U8(0x81); w.U16(cols.Count);
            foreach (Column c in cols) c.WriteMeta(w);
            foreach (object[] row in rows)
            {
                w.U8(0xD1);
                for (int i = 0; i < cols.Count; i++) cols[i].WriteValue(w, row[i]);
            }
            rowCount = rows.Count;
            Done(0xC1, rows.Count, true);
        }

        void Done(int curCmd, long count, bool counted)
        {
            TdsSession.Done(w, inProc ? 0xFF : 0xFD, 0x0001 | (counted && !noCount ? 0x0010 : 0), curCmd, count);
        }

        /// <summary>Keeps the identity value of the row just inserted, for SCOPE_IDENTITY and @@IDENTITY.</summary>
        void Identity(List<Tok> s)
        {
            int k = s.Count > 1 && s[1].Is("into") ? 2 : 1;
            if (k >= s.Count) return;
            string table = s[k].S;
            foreach (string[] col in TableInfo(table))
                if (col[1].Contains("identity"))
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT " + SqlText.QuoteId(col[0]) + " FROM " + SqlText.QuoteId(table) + " WHERE rowid = last_insert_rowid()";
                        lastIdentity = cmd.ExecuteScalar() ?? DBNull.Value;
                    }
                }
        }

        /// <summary>name, declared type, notnull, default, pk of each column of a table or view.</summary>
        List<string[]> TableInfo(string table)
        {
            var res = new List<string[]>();
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "PRAGMA table_info(" + SqlText.QuoteId(table) + ")";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        res.Add(new[] { Convert.ToString(r[1]), Convert.ToString(r[2]).ToLowerInvariant(), Convert.ToString(r[3]), r[4] is DBNull ? null : Convert.ToString(r[4]), Convert.ToString(r[5]) });
            }
            return res;
        }

        object Scalar(List<Tok> s, int from, int to, Dictionary<string, Variable> vars, string format)
        {
            var tr = new Translator(s, vars, this);
            string expr = tr.Range(from, to);
            if (tr.Catalog) RefreshCatalog();
            using (var cmd = Command("SELECT " + string.Format(format, expr), tr, vars))
            {
                object v = cmd.ExecuteScalar();
                return v ?? DBNull.Value;
            }
        }

        void Declare(List<Tok> s, Dictionary<string, Variable> vars)
        {
            foreach (int[] a in SqlText.Args(s, 1, s.Count))
            {
                if (s[a[0]].K != T.Var) throw new SqlError(102, "Incorrect syntax near 'declare'.", 15);
                int eq = a[0] + 1;
                while (eq < a[1] && !(s[eq].K == T.Op && s[eq].S == "=")) eq++;
                string type = SqlText.Plain(s, a[0] + 1, eq).Replace("as ", "");
                // A variable keeps only whether its type is a string, so declared lengths and
                // numeric types are not enforced. DECLARE @s varchar(3) = 'abcdef' holds 'abcdef'
                // here, where SQL Server truncates it to 'abc'.
                vars[s[a[0]].S] = new Variable { IsString = type.Contains("char") || type.Contains("text") || type == "sysname" || type.Contains("xml") };
                if (eq < a[1]) Assign(s[a[0]].S, "=", s, eq + 1, a[1], vars, null);
            }
        }

        /// <summary>@name op expr (=, +=, -=, ...), the expression being tokens from..to; with a row, the expression's value in it.</summary>
        void Assign(string name, string op, List<Tok> s, int from, int to, Dictionary<string, Variable> vars, object rowValue)
        {
            Variable v;
            if (!vars.TryGetValue(name, out v)) throw new SqlError(137, "Must declare the scalar variable \"@" + name + "\".", 15);
            object value = rowValue ?? Scalar(s, from, to, vars, "{0}");
            if (v.IsString && !(value is DBNull)) value = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (op == "=") v.Value = value;
            else if (v.Value is DBNull || value is DBNull) v.Value = DBNull.Value;
            else if (v.IsString || v.Value is string) v.Value = Convert.ToString(v.Value, CultureInfo.InvariantCulture) + value;
            else
            {
                double a = Convert.ToDouble(v.Value, CultureInfo.InvariantCulture), b = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                // Here /= gives a double even for two integer values, so an integer @i of 7
                // divided by 2 becomes 3.5, while SQL Server keeps integer division and gives 3.
                double r = op == "+=" ? a + b : op == "-=" ? a - b : op == "*=" ? a * b : a / b;
                v.Value = v.Value is long && value is long && op != "/=" ? (object)(long)r : r;
            }
        }

        /// <summary>SELECT @a = e1, @b += e2 FROM ...: the expressions are computed per row and assigned in row order.</summary>
        void SelectAssign(List<Tok> s, Dictionary<string, Variable> vars)
        {
            int end = 1, depth = 0;
            for (; end < s.Count; end++)
            {
                if (s[end].K == T.LP) depth++;
                else if (s[end].K == T.RP) depth--;
                else if (depth == 0 && s[end].K == T.Word && (s[end].S == "from" || s[end].S == "where" || s[end].S == "order" || s[end].S == "group")) break;
            }
            List<int[]> items = SqlText.Args(s, 1, end);
            var tr = new Translator(s, vars, this);
            var exprs = new List<string>();
            foreach (int[] a in items)
            {
                int e = a[0] + 2;
                // @s = @s + x accumulates like @s += x
                if (s[a[0] + 1].S == "=" && e + 1 < a[1] && s[e].K == T.Var && s[e].S == s[a[0]].S && s[e + 1].K == T.Op && s[e + 1].S == "+")
                {
                    s[a[0] + 1] = new Tok(T.Op, "+="); e += 2;
                }
                exprs.Add(tr.Range(e, a[1]));
            }
            string rest = tr.Range(end, s.Count);
            if (tr.Catalog) RefreshCatalog();
            int n = 0;
            using (var cmd = Command("SELECT " + string.Join(",", exprs) + " " + rest, tr, vars))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    n++;
                    for (int i = 0; i < items.Count; i++) Assign(s[items[i][0]].S, s[items[i][0] + 1].S, s, 0, 0, vars, r.GetValue(i) ?? DBNull.Value);
                }
            rowCount = n;
        }

        /// <summary>EXEC: only sp_tablecollations (asked by SqlBulkCopy) is known.</summary>
        void Exec(List<Tok> s)
        {
            Tok proc = s.FirstOrDefault(x => x.K == T.Word && x.S.StartsWith("sp_tablecollations"));
            if (proc == null) throw new SqlError(2812, "Could not find stored procedure '" + (s.Count > 1 ? s[1].S : "") + "'.");
            Tok arg = s.FirstOrDefault(x => x.K == T.Str);
            string table = arg == null ? "" : (string)new ObjectNameFunction().Invoke(new object[] { arg.S });
            var cols = new List<Column> { Column.FromDecl("colid", "int"), Column.FromDecl("name", "sysname"), Column.FromDecl("tds_collation", "binary(5)"), Column.FromDecl("collation", "sysname") };
            var rows = new List<object[]>();
            int id = 1;
            foreach (string[] c in TableInfo(table))
            {
                bool chars = Column.FromDecl("", c[1]).Kind == Kind.String;
                rows.Add(new object[] { (long)id++, c[0], chars ? TdsSession.Collation : null, chars ? TdsSession.CollationName : null });
            }
            WriteResult(cols, rows);
        }

        /// <summary>CREATE TABLE: identity columns get a trigger that numbers them; character and GUID columns compare without case.</summary>
        void CreateTable(List<Tok> s, Dictionary<string, Variable> vars)
        {
            int lp = s.FindIndex(x => x.K == T.LP);
            if (lp < 0) { Statement(s, vars, "create"); return; }
            int rp = SqlText.Close(s, lp);
            string table = s[lp - 1].O;
            var defs = new List<string>();
            var identities = new List<string[]>();
            foreach (int[] a in SqlText.Args(s, lp + 1, rp))
            {
                var d = s.GetRange(a[0], a[1] - a[0]);
                var tr = new Translator(d, vars, this);
                if (d[0].K == T.Word && (d[0].S == "constraint" || d[0].S == "primary" || d[0].S == "unique" || d[0].S == "foreign" || d[0].S == "check" || d[0].S == "index"))
                {
                    defs.Add(tr.All());
                    continue;
                }
                int k = 2;
                if (k < d.Count && d[k].K == T.LP) k = SqlText.Close(d, k) + 1;
                string type = SqlText.Plain(d, 1, k).Replace("(max)", "(-1)");
                var rest = d.GetRange(k, d.Count - k);
                // a column's FOREIGN KEY REFERENCES t(c) is REFERENCES t(c) in SQLite
                for (int q = 0; q + 2 < rest.Count; q++) if (rest[q].Is("foreign") && rest[q + 1].Is("key") && rest[q + 2].Is("references")) rest.RemoveRange(q, 2);
                int id = rest.FindIndex(x => x.Is("identity"));
                if (id >= 0)
                {
                    int end = id + 1;
                    string seed = "1", incr = "1";
                    if (end < rest.Count && rest[end].K == T.LP)
                    {
                        int close = SqlText.Close(rest, end);
                        List<int[]> args = SqlText.Args(rest, end + 1, close);
                        if (args.Count == 2) { seed = SqlText.Plain(rest, args[0][0], args[0][1]); incr = SqlText.Plain(rest, args[1][0], args[1][1]); }
                        end = close + 1;
                    }
                    type += " identity(" + seed + "," + incr + ")";
                    rest.RemoveRange(id, end - id);
                    for (int q = 0; q + 1 < rest.Count; q++) if (rest[q].Is("not") && rest[q + 1].Is("null")) { rest.RemoveRange(q, 2); break; }
                    identities.Add(new[] { d[0].O, seed, incr });
                }
                string nocase = Column.FromDecl("", type).Kind == Kind.String || type.StartsWith("uniqueidentifier") ? " COLLATE NOCASE" : "";
                defs.Add(SqlText.QuoteId(d[0].O) + " " + type + nocase + new Translator(rest, vars, this).All());
            }
            bool temp = table.StartsWith("#");
            Exec("CREATE " + (temp ? "TEMP " : "") + "TABLE " + SqlText.QuoteId(table) + " (" + string.Join(", ", defs) + ")");
            foreach (string[] c in identities)
            {
                string q = SqlText.QuoteId(c[0]), tq = SqlText.QuoteId(table);
                // Identity values come from MAX of the column plus the increment, so deleting the
                // highest rows lets their values be handed out again, and emptying the table
                // restarts at the seed. SQL Server does not reuse identity values that way. The
                // trigger also fires only when the inserted value is NULL, so explicit identity
                // values are accepted without SET IDENTITY_INSERT, which SQL Server rejects.
                Exec("CREATE " + (temp ? "TEMP " : "") + "TRIGGER " + SqlText.QuoteId("__identity_" + table + "_" + c[0]) + " AFTER INSERT ON " + tq + " FOR EACH ROW WHEN NEW." + q + " IS NULL BEGIN UPDATE " + tq +
                    " SET " + q + " = (SELECT IFNULL(MAX(" + q + "), (" + c[1] + ") - (" + c[2] + ")) + (" + c[2] + ") FROM " + tq + ") WHERE rowid = NEW.rowid; END");
            }
        }

        #endregion

        #region Transactions

        /// <summary>BEGIN TRANSACTION.</summary>
        public void Begin(TdsWriter writer)
        {
            if (tranCount++ > 0) return;
            Exec("BEGIN");
            tranId = System.Threading.Interlocked.Increment(ref nextTranId);
            TdsSession.TranChange(writer, 8, tranId);
        }

        /// <summary>COMMIT TRANSACTION.</summary>
        public void Commit(TdsWriter writer)
        {
            if (tranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--tranCount > 0) return;
            Exec("COMMIT");
            TdsSession.TranChange(writer, 9, tranId);
        }

        /// <summary>ROLLBACK TRANSACTION.</summary>
        public void Rollback(TdsWriter writer)
        {
            if (tranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            // Any ROLLBACK, including ROLLBACK TRANSACTION to a savepoint name, undoes the whole
            // transaction here, since SAVE sets nothing. SQL Server rolls back only to the named
            // savepoint and keeps the transaction open.
            tranCount = 0;
            Exec("ROLLBACK");
            TdsSession.TranChange(writer, 10, tranId);
        }

        #endregion

        #region Bulk copy

        void InsertBulk(List<Tok> s)
        {
            int lp = s.FindIndex(x => x.K == T.LP);
            if (lp < 0) throw new SqlError(102, "Incorrect syntax near 'bulk'.", 15);
            var names = new List<string> { s[lp - 1].O };
            foreach (int[] a in SqlText.Args(s, lp + 1, SqlText.Close(s, lp))) names.Add(s[a[0]].O);
            if (TableInfo(names[0]).Count == 0) throw new SqlError(208, "Invalid object name '" + names[0] + "'.");
            bulkTable = names.ToArray();
            Done(0, 0, false);
        }

        /// <summary>The rows of a bulk load (COLMETADATA, ROW tokens, DONE) after INSERT BULK: inserted in one go.</summary>
        public void BulkLoad(TdsReader r, TdsWriter writer)
        {
            w = writer; inProc = false;
            if (bulkTable == null) throw new SqlError(4804, "While reading current row from host, a premature end-of-message was encountered.");
            string[] target = bulkTable;
            bulkTable = null;
            var types = new List<TypeInfo>();
            var names = new List<string>();
            var rows = new List<object[]>();
            while (r.More)
            {
                byte token = r.U8();
                if (token == 0x81)
                {
                    int n = r.U16();
                    if (n == 0xFFFF) n = 0;
                    for (int i = 0; i < n; i++)
                    {
                        r.I32(); r.U16();
                        TypeInfo t = TypeInfo.Read(r);
                        if (t.Type == 0x22 || t.Type == 0x23 || t.Type == 0x63) r.Chars(r.U16());
                        types.Add(t);
                        names.Add(r.BVarChar());
                    }
                }
                else if (token == 0xD1)
                {
                    var row = new object[types.Count];
                    for (int i = 0; i < row.Length; i++) row[i] = types[i].ReadValue(r);
                    rows.Add(row);
                }
                else break;
            }
            bool own = tranCount == 0;
            try
            {
                if (own) Exec("BEGIN");
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO " + SqlText.QuoteId(target[0]) + " (" + string.Join(", ", names.Select(SqlText.QuoteId)) + ") VALUES (" + string.Join(", ", names.Select((x, i) => "@b" + i)) + ")";
                    foreach (object[] row in rows)
                    {
                        cmd.Parameters.Clear();
                        for (int i = 0; i < row.Length; i++) cmd.Parameters.Add(new SqliteParameter("@b" + i, ToDb(row[i])));
                        cmd.ExecuteNonQuery();
                    }
                }
                if (own) Exec("COMMIT");
            }
            catch (SqliteException e)
            {
                if (own) Exec("ROLLBACK");
                throw Map(e);
            }
            TdsSession.Done(w, 0xFD, 0x0010, 0, rows.Count);
        }

        #endregion

        #region Catalog

        // name, xtype, length, prec, scale of SQL Server's system types
        static readonly object[][] Types =
        {
            new object[] { "bigint", 127, 8, 19, 0 }, new object[] { "binary", 173, 8000, 8000, null }, new object[] { "bit", 104, 1, 1, 0 },
            new object[] { "char", 175, 8000, 8000, null }, new object[] { "date", 40, 3, 10, 0 }, new object[] { "datetime", 61, 8, 23, 3 },
            new object[] { "datetime2", 42, 8, 27, 7 }, new object[] { "datetimeoffset", 43, 10, 34, 7 }, new object[] { "decimal", 106, 17, 38, 38 },
            new object[] { "float", 62, 8, 53, null }, new object[] { "image", 34, 16, 0, null }, new object[] { "int", 56, 4, 10, 0 },
            new object[] { "money", 60, 8, 19, 4 }, new object[] { "nchar", 239, 8000, 4000, null }, new object[] { "ntext", 99, 16, 0, null },
            new object[] { "numeric", 108, 17, 38, 38 }, new object[] { "nvarchar", 231, 8000, 4000, null }, new object[] { "real", 59, 4, 24, null },
            new object[] { "smalldatetime", 58, 4, 16, 0 }, new object[] { "smallint", 52, 2, 5, 0 }, new object[] { "smallmoney", 122, 4, 10, 4 },
            new object[] { "sql_variant", 98, 8016, 0, null }, new object[] { "text", 35, 16, 0, null }, new object[] { "time", 41, 5, 16, 7 },
            new object[] { "timestamp", 189, 8, 8, null }, new object[] { "tinyint", 48, 1, 3, 0 }, new object[] { "uniqueidentifier", 36, 16, 16, null },
            new object[] { "varbinary", 165, 8000, 8000, null }, new object[] { "varchar", 167, 8000, 8000, null }, new object[] { "xml", 241, -1, 0, null },
        };

        static readonly string[] CatalogDdl =
        {
            "sysobjects(id int, name nvarchar(128) COLLATE NOCASE, xtype char(2) COLLATE NOCASE, type char(2) COLLATE NOCASE, parent_obj int, uid smallint, crdate datetime)",
            "sys_objects(name nvarchar(128) COLLATE NOCASE, object_id int, type char(2) COLLATE NOCASE, type_desc nvarchar(60), schema_id int, parent_object_id int, create_date datetime)",
            "syscolumns(id int, name nvarchar(128) COLLATE NOCASE, colid smallint, xtype tinyint, xusertype smallint, length smallint, prec smallint, scale int, isnullable int, cdefault int, is_identity int)",
            "systypes(name nvarchar(128) COLLATE NOCASE, xtype tinyint, xusertype smallint, length smallint, prec smallint, scale tinyint)",
            "sysindexes(id int, indid smallint, name nvarchar(128) COLLATE NOCASE)",
            "sysindexkeys(id int, indid smallint, colid smallint, keyno smallint)",
            "syscomments(id int, colid smallint, text nvarchar(4000))",
            "sys_extended_properties(class tinyint, major_id int, minor_id int, name nvarchar(128) COLLATE NOCASE, value nvarchar(4000))",
            "sysdatabases(name nvarchar(128) COLLATE NOCASE, dbid smallint, filename nvarchar(260), crdate datetime)",
            "sys_databases(name nvarchar(128) COLLATE NOCASE, database_id int, create_date datetime)",
            "sys_tables(name nvarchar(128) COLLATE NOCASE, object_id int, type char(2), schema_id int)",
            "sys_views(name nvarchar(128) COLLATE NOCASE, object_id int, type char(2), schema_id int)",
        };

        /// <summary>Fills the session's catalog tables (temporary) from the schema of the database in use and the database files.</summary>
        void RefreshCatalog()
        {
            foreach (string ddl in CatalogDdl)
            {
                Exec("CREATE TEMP TABLE IF NOT EXISTS " + ddl);
                Exec("DELETE FROM temp." + ddl.Substring(0, ddl.IndexOf('(')));
            }
            foreach (object[] t in Types) Exec("INSERT INTO temp.systypes VALUES (@a0,@a1,@a1,@a2,@a3,@a4)", t);
            Exec("INSERT INTO temp.systypes VALUES ('sysname',231,256,256,128,NULL)");
            string[] dbs = Databases.List();
            for (int i = 0; i < dbs.Length; i++)
            {
                string f = Databases.Find(dbs[i]);
                Exec("INSERT INTO temp.sysdatabases VALUES (@a0,@a1,@a2,@a3)", dbs[i], i + 1, f, File.GetCreationTime(f));
                Exec("INSERT INTO temp.sys_databases VALUES (@a0,@a1,@a2)", dbs[i], i + 1, File.GetCreationTime(f));
            }
            var objects = new List<object[]>();
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT rowid, name, type FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\' ORDER BY rowid";
                using (var r = cmd.ExecuteReader()) while (r.Read()) objects.Add(new object[] { r.GetInt64(0), r.GetString(1), r.GetString(2) });
            }
            // Every object's creation date is the time of this refresh, whereas SQL Server's
            // catalog keeps the time each object was actually created.
            DateTime now = DateTime.Now;
            foreach (object[] o in objects)
            {
                long id = 1000 + (long)o[0];
                string name = (string)o[1], xtype = (string)o[2] == "view" ? "V" : "U";
                Exec("INSERT INTO temp.sysobjects VALUES (@a0,@a1,@a2,@a2,0,1,@a3)", id, name, xtype, now);
                Exec("INSERT INTO temp.sys_objects VALUES (@a0,@a1,@a2,@a3,1,0,@a4)", name, id, xtype, xtype == "V" ? "VIEW" : "USER_TABLE", now);
                Exec("INSERT INTO temp." + (xtype == "V" ? "sys_views" : "sys_tables") + " VALUES (@a0,@a1,@a2,1)", name, id, xtype);
                List<string[]> cols;
                try { cols = TableInfo(name); }
                catch (SqliteException) { cols = new List<string[]>(); } // a view over a dropped table
                bool hasPk = cols.Any(c => c[4] != "0");
                if (hasPk)
                {
                    long pkId = 500000 + (long)o[0];
                    Exec("INSERT INTO temp.sysobjects VALUES (@a0,@a1,'PK','K',@a2,1,@a3)", pkId, "PK_" + name, id, now);
                    Exec("INSERT INTO temp.sysindexes VALUES (@a0,1,@a1)", id, "PK_" + name);
                }
                for (int i = 0; i < cols.Count; i++)
                {
                    string[] c = cols[i];
                    object[] info = ColumnType(c[1]);
                    bool identity = c[1].Contains("identity");
                    long dflt = c[3] == null ? 0 : 800000 + (long)o[0] * 1000 + i + 1;
                    Exec("INSERT INTO temp.syscolumns VALUES (@a0,@a1,@a2,@a3,@a3,@a4,@a5,@a6,@a7,@a8,@a9)",
                        id, c[0], i + 1, info[0], info[1], info[2], info[3], identity || c[2] == "1" || c[4] != "0" ? 0 : 1, dflt, identity ? 1 : 0);
                    if (c[4] != "0") Exec("INSERT INTO temp.sysindexkeys VALUES (@a0,1,@a1,@a2)", id, i + 1, int.Parse(c[4]));
                    if (c[3] != null) Exec("INSERT INTO temp.syscomments VALUES (@a0,1,@a1)", dflt, "(" + c[3] + ")");
                }
            }
        }

        /// <summary>xtype, length, prec, scale of a declared column type, as SQL Server's catalog gives them.</summary>
        static object[] ColumnType(string decl)
        {
            Column c = Column.FromDecl("", decl);
            string b = decl.Split('(')[0].Replace(" identity", "").Trim();
            object[] t = Types.FirstOrDefault(x => (string)x[0] == b);
            if (t == null)
            {
                // a type SQLite knows only by its affinity
                b = !c.Declared ? (decl.Contains("int") ? "int" : decl.Contains("char") || decl.Contains("clob") || decl.Contains("text") ? "nvarchar" : decl.Contains("real") || decl.Contains("floa") || decl.Contains("doub") ? "float" : decl.Length == 0 || decl.Contains("blob") ? "varbinary" : "decimal") : "nvarchar";
                t = Types.First(x => (string)x[0] == b);
                c = Column.FromDecl("", b == "nvarchar" || b == "varbinary" ? b + "(max)" : b);
            }
            int n = c.Size;
            switch (b)
            {
                case "char": case "varchar": case "binary": case "varbinary": return new object[] { t[1], n, n, null };
                case "nchar": case "nvarchar": return new object[] { t[1], n < 0 ? -1 : n * 2, n, null };
                case "decimal": case "numeric": return new object[] { t[1], c.Prec <= 9 ? 5 : c.Prec <= 19 ? 9 : c.Prec <= 28 ? 13 : 17, c.Prec, c.Scale };
                default: return new object[] { t[1], t[2], t[3], t[4] };
            }
        }

        #endregion
    }
}
