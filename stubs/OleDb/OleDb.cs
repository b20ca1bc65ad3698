// STAND-IN (stubs/OleDb): the System.Data.OleDb types and members the program calls, declared in the
// program itself because Mono's System.Data.OleDb throws "OleDb is not implemented" and the Jet/ACE
// providers are Windows-only. A connection string is handed on by what it names:
//   Access database (.mdb)   -> SQLite file through Mono.Data.Sqlite, Jet SQL translated (JetSql.cs);
//                               a missing X.mdb is made from the script X.sql beside it (or, for DB/X.mdb,
//                               from DB/X.sql under the application's base folder);
//   Excel (.xls/.xlsx)       -> the workbook read/written with NPOI through an in-memory SQLite copy (Sheets.cs);
//   Extended Properties=TEXT -> the folder's delimited text files read into an in-memory SQLite copy.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Runs the program's OleDb calls against SQLite: Open reads the connection string with Parse
    /// and, by its extended properties, binds Sql either to a sheet set's in-memory database or to
    /// a file database, which Create first builds from a script when the file is absent. Commands
    /// go through Execute, which rewrites Jet CREATE and ALTER forms itself and sends all other
    /// text through Prepare, or through Query, which reads every row into a Result before
    /// returning. Command binds each ? marker outside quotes and brackets to the parameters in list
    /// order, each value converted by Bound. The data reader walks that Result, and the adapter
    /// fills tables from it or writes rows through InsertCommand or the command builder, opening a
    /// closed connection only for that call. For a workbook or text folder, a create, insert,
    /// update or delete marks its table changed and saves at once unless the command is batched,
    /// and Close saves again.
    /// </summary>
    public enum OleDbType { Binary = 128, Boolean = 11, Char = 129, Date = 7, Decimal = 14, Double = 5, Integer = 3, VarChar = 200 }

    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal enum Kind { Access, Excel, Text }

        internal SqliteConnection Sql;
        internal Kind Source;
        internal Sheets Book;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        public void Open()
        {
            if (Sql != null) throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            JetSql.Init();
            Dictionary<string, string> cs = Parse(ConnectionString ?? "");
            // Only the data source and extended properties keys are read here, so a Provider
            // keyword is ignored and its absence is accepted; the real OleDbConnection throws when
            // the connection string names no provider.
            string file = cs.ContainsKey("data source") ? cs["data source"] : "";
            if (Path.DirectorySeparatorChar == '/') file = file.Replace('\\', '/');
            string ext = cs.ContainsKey("extended properties") ? cs["extended properties"].ToLowerInvariant() : "";
            Match hdr = Regex.Match(ext, @"hdr\s*=\s*(\w+)");
            bool header = !hdr.Success || hdr.Groups[1].Value == "yes";
            if (ext.Contains("excel"))
            {
                Source = Kind.Excel;
                Book = Sheets.OpenBook(file, header);
                Sql = Book.Mem;
            }
            else if (Regex.IsMatch(ext, @"\btext\b"))
            {
                Source = Kind.Text;
                Book = Sheets.OpenFolder(file, header);
                Sql = Book.Mem;
            }
            else
            {
                Source = Kind.Access;
                file = Path.GetFullPath(file);
                if (!File.Exists(file)) Create(file);
                var con = new SqliteConnection("Data Source=" + file + ";Default Timeout=5");
                con.Open();
                Sql = con;
            }
        }

        /// <summary>Makes the database file from the SQL script of the same name beside it.</summary>
        static void Create(string file)
        {
            string script = Path.ChangeExtension(file, ".sql");
            // A program run where the exe isn't the entry (tests under testhost) finds DB/X.sql under its base folder.
            if (!File.Exists(script) && Path.GetFileName(Path.GetDirectoryName(file)) == "DB")
                script = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB"), Path.GetFileName(script));
            if (!File.Exists(script)) throw new FileNotFoundException("Could not find file '" + file + "'.", file);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            string tmp = file + ".new";
            if (File.Exists(tmp)) File.Delete(tmp);
            using (var con = new OleDbConnection("Data Source=" + tmp))
            {
                con.Sql = new SqliteConnection("Data Source=" + tmp);
                con.Sql.Open();
                OleDbTransaction tx = con.BeginTransaction();
                var cmd = new OleDbCommand("", con);
                foreach (string s in JetSql.Split(File.ReadAllText(script)))
                {
                    cmd.CommandText = s;
                    cmd.ExecuteNonQuery();
                }
                tx.Commit();
            }
            File.Move(tmp, file);
        }

        internal static Dictionary<string, string> Parse(string cs)
        {
            var d = new Dictionary<string, string>();
            int i = 0;
            while (i < cs.Length)
            {
                int eq = cs.IndexOf('=', i);
                if (eq < 0) break;
                string key = cs.Substring(i, eq - i).Trim().ToLowerInvariant();
                int j = eq + 1;
                while (j < cs.Length && cs[j] == ' ') j++;
                string val;
                if (j < cs.Length && (cs[j] == '\'' || cs[j] == '"'))
                {
                    int end = cs.IndexOf(cs[j], j + 1);
                    if (end < 0) end = cs.Length;
                    val = cs.Substring(j + 1, end - j - 1);
                    j = cs.IndexOf(';', Math.Min(end, cs.Length));
                }
                else
                {
                    int end = cs.IndexOf(';', j);
                    val = cs.Substring(j, (end < 0 ? cs.Length : end) - j).Trim();
                    j = end;
                }
                d[key] = val;
                i = j < 0 ? cs.Length : j + 1;
            }
            return d;
        }

        public void Close()
        {
            if (Sql == null) return;
            if (Book != null) { Book.Save(); Book = null; }
            Sql.Dispose();
            Sql = null;
        }

        public void Dispose() { Close(); }

        public OleDbTransaction BeginTransaction()
        {
            if (Sql == null) throw new InvalidOperationException("BeginTransaction requires an open connection.");
            return new OleDbTransaction(Sql.BeginTransaction());
        }

        public OleDbCommand CreateCommand() { return new OleDbCommand("", this); }

        /// <summary>
        /// The schema Guid and the restrictions are ignored here, so every call lists all tables
        /// and views with just four columns; the real method returns the rowset the Guid names,
        /// filters it by the restrictions and gives further columns such as TABLE_GUID and
        /// DESCRIPTION.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (Sql == null) throw new InvalidOperationException("The connection is closed.");
            var dt = new DataTable("Tables");
            foreach (string c in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" }) dt.Columns.Add(c);
            var names = new List<string>();
            using (var cmd = Sql.CreateCommand())
            {
                cmd.CommandText = "SELECT name, type FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' ORDER BY name";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        string name = r.GetString(0), type = r.GetString(1) == "view" ? "VIEW" : "TABLE";
                        if (Source == Kind.Excel) name = Regex.IsMatch(name, @"^\w+$") ? name + "$" : "'" + name + "$'";
                        dt.Rows.Add(null, null, name, type);
                    }
            }
            return dt;
        }

        // ---------- statements ----------

        static readonly Regex CreateRe = new Regex(@"^\s*create\s+table\s+(\[[^\]]+\]|[^\s(]+)\s*\((.*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex AddRe = new Regex(@"^\s*alter\s+table\s+(\[[^\]]+\]|\S+)\s+add\s+(?:column\s+)?(.*?);?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex SeedRe = new Regex(@"^\s*alter\s+table\s+(\[[^\]]+\]|\S+)\s+alter\s+(?:column\s+)?(\[[^\]]+\]|\w+)\s+(?:counter|autoincrement)\s*\(\s*(\d+)\s*,\s*\d+\s*\)\s*;?\s*$", RegexOptions.IgnoreCase);
        static readonly Regex AlterRe = new Regex(@"^\s*alter\s+table\s+(\[[^\]]+\]|\S+)\s+alter\s+(?:column\s+)?(\[[^\]]+\]|\w+)\s+(.+?);?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex WriteRe = new Regex(@"^\s*(?:create\s+table|insert\s+into|update|delete\s+from|delete)\s+(\[[^\]]+\]|[^\s(]+)", RegexOptions.IgnoreCase);

        internal int Execute(OleDbCommand c)
        {
            string sql = c.CommandText ?? "";
            Match m;
            int n;
            if ((m = CreateRe.Match(sql)).Success)
            {
                string t = Table(m.Groups[1].Value);
                n = Run("CREATE TABLE " + JetSql.Quote(t) + " (" + JetSql.Types(m.Groups[2].Value) + ")", null);
                JetSql.Triggers(Sql, t);
                if (Book != null) Book.Created(t);
            }
            else if ((m = AddRe.Match(sql)).Success)
            {
                string t = Table(m.Groups[1].Value);
                n = Run("ALTER TABLE " + JetSql.Quote(t) + " ADD COLUMN " + JetSql.Types(m.Groups[2].Value), null);
                JetSql.Triggers(Sql, t);
            }
            else if ((m = SeedRe.Match(sql)).Success)
            {
                // ALTER COLUMN k COUNTER(seed, step): the next AutoNumber is seed.
                string t = Table(m.Groups[1].Value);
                Run("SELECT " + JetSql.Quote(m.Groups[2].Value) + " FROM " + JetSql.Quote(t) + " LIMIT 0", null);
                Run("DELETE FROM sqlite_sequence WHERE name='" + t.Replace("'", "''") + "'", null);
                long seed = long.Parse(m.Groups[3].Value);
                if (seed > 1) Run("INSERT INTO sqlite_sequence(name, seq) VALUES('" + t.Replace("'", "''") + "', " + (seed - 1) + ")", null);
                n = 0;
            }
            else if ((m = AlterRe.Match(sql)).Success)
            {
                // ALTER COLUMN c <type>: SQLite keeps no lengths or column types; the column must exist.
                string t = Table(m.Groups[1].Value);
                Run("SELECT " + JetSql.Quote(m.Groups[2].Value) + " FROM " + JetSql.Quote(t) + " LIMIT 0", null);
                n = 0;
            }
            else
            {
                n = Run(Prepare(sql), c.Parameters);
            }
            if (Book != null && (m = WriteRe.Match(sql)).Success)
            {
                Book.Changed(Table(m.Groups[1].Value));
                if (!c.Batch) Book.Save();
            }
            return n;
        }

        internal Result Query(OleDbCommand c)
        {
            using (SqliteCommand cmd = Command(Prepare(c.CommandText ?? ""), c.Parameters))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                Result res = Result.Read(r);
                // With no rows SQLite gives no type for a literal column ("1 as 条数"); Jet types it Long.
                if (res.Rows.Count == 0)
                    foreach (Match m in IntLiteralRe.Matches(c.CommandText ?? ""))
                    {
                        int i = Array.IndexOf(res.Names, JetSql.Unbracket(m.Groups[1].Value));
                        if (i >= 0) res.Types[i] = typeof(int);
                    }
                return res;
            }
        }

        static readonly Regex IntLiteralRe = new Regex(@"[\s,(]\d+\s+as\s+(\[[^\]]+\]|[^\s,]+)", RegexOptions.IgnoreCase);

        string Table(string name)
        {
            name = JetSql.Unbracket(name);
            return Source == Kind.Excel ? JetSql.SheetName(name) : name;
        }

        static readonly Regex TextCriteriaRe = new Regex(@"(\[[^\]]+\]|\w+)\s*(?:=|<>|<=|>=|<|>)\s*'", RegexOptions.IgnoreCase);

        string Prepare(string sql)
        {
            if (Source == Kind.Text) Book.LoadNamed(sql);
            // Jet refuses a Date/Time column compared with a text literal in a WHERE clause.
            Match where = Regex.Match(sql, @"\bwhere\b", RegexOptions.IgnoreCase);
            if (Source == Kind.Access && Sql != null && where.Success)
                foreach (Match m in TextCriteriaRe.Matches(sql, where.Index))
                    using (SqliteCommand cmd = Sql.CreateCommand())
                    {
                        cmd.CommandText = "SELECT 1 FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type='table' AND p.name=? COLLATE NOCASE AND p.type LIKE 'DATETIME%'";
                        cmd.Parameters.Add(new SqliteParameter { Value = JetSql.Unbracket(m.Groups[1].Value) });
                        if (cmd.ExecuteScalar() != null) throw new InvalidOperationException("Data type mismatch in criteria expression.");
                    }
            return JetSql.Translate(sql, Source == Kind.Excel);
        }

        int Run(string sql, OleDbParameterCollection ps)
        {
            using (SqliteCommand cmd = Command(sql, ps)) return cmd.ExecuteNonQuery();
        }

        SqliteCommand Command(string sql, OleDbParameterCollection ps)
        {
            if (Sql == null) throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
            SqliteCommand cmd = Sql.CreateCommand();
            cmd.CommandText = sql;
            int markers = Markers(sql);
            if (ps != null)
            {
                if (ps.Count < markers) throw new InvalidOperationException("No value given for one or more required parameters.");
                for (int i = 0; i < markers; i++)
                {
                    var p = new SqliteParameter();
                    p.Value = ps[i].Bound();
                    cmd.Parameters.Add(p);
                }
            }
            else if (markers > 0) throw new InvalidOperationException("No value given for one or more required parameters.");
            return cmd;
        }

        static int Markers(string sql)
        {
            int n = 0;
            char q = '\0';
            foreach (char c in sql)
            {
                if (q == '\0' && (c == '\'' || c == '"' || c == '[')) q = c == '[' ? ']' : c;
                else if (c == q) q = '\0';
                else if (q == '\0' && c == '?') n++;
            }
            return n;
        }
    }

    public sealed class OleDbTransaction
    {
        readonly SqliteTransaction tx;
        internal OleDbTransaction(SqliteTransaction tx) { this.tx = tx; }
        public void Commit() { tx.Commit(); }
        public void Rollback() { tx.Rollback(); }
    }

    public sealed class OleDbCommand : IDisposable
    {
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
        internal bool Batch;

        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        /// <summary>
        /// Transaction is stored but never read here, and a command runs inside whatever
        /// transaction its connection has open; the real OleDbCommand throws when its connection
        /// has a pending local transaction and Transaction is not set to it.
        /// </summary>
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get { return parameters; } }

        public int ExecuteNonQuery() { return Open().Execute(this); }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(Open().Query(this)); }

        OleDbConnection Open()
        {
            if (Connection == null || Connection.Sql == null)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection. The connection's current state is closed.");
            return Connection;
        }

        public void Dispose() { }
    }

    public sealed class OleDbParameter
    {
        internal bool Typed;
        OleDbType type;

        public OleDbParameter() { }
        public OleDbParameter(string name, OleDbType dataType) { ParameterName = name; OleDbType = dataType; }
        public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType) { Size = size; }
        public OleDbParameter(string name, OleDbType dataType, int size, string sourceColumn) : this(name, dataType, size) { SourceColumn = sourceColumn; }

        public string ParameterName { get; set; }
        public OleDbType OleDbType { get { return type; } set { type = value; Typed = true; } }
        public int Size { get; set; }
        public string SourceColumn { get; set; }
        public object Value { get; set; }

        /// <summary>The value converted to the parameter's type as OleDb does, then to what SQLite stores.</summary>
        internal object Bound()
        {
            object v = Value;
            if (v == null || v is DBNull) return DBNull.Value;
            if (Typed)
            {
                Type t;
                switch (type)
                {
                    case OleDbType.Integer: t = typeof(int); break;
                    case OleDbType.Double: t = typeof(double); break;
                    case OleDbType.Decimal: t = typeof(decimal); break;
                    case OleDbType.Date: t = typeof(DateTime); break;
                    case OleDbType.Boolean: t = typeof(bool); break;
                    case OleDbType.Binary: t = typeof(byte[]); break;
                    default: t = typeof(string); break;
                }
                if (v.GetType() != t)
                {
                    try { v = Convert.ChangeType(v, t, CultureInfo.CurrentCulture); }
                    catch (Exception e) { throw new InvalidCastException("Failed to convert parameter value from a " + v.GetType().Name + " to a " + t.Name + ".", e); }
                }
            }
            if (v is DateTime) return JetSql.DateText((DateTime)v);
            if (v is bool) return (bool)v ? -1L : 0L;
            if (v is decimal) return (double)(decimal)v;
            return v;
        }
    }

    public sealed class OleDbParameterCollection : IEnumerable
    {
        readonly List<OleDbParameter> list = new List<OleDbParameter>();

        public int Count { get { return list.Count; } }
        public OleDbParameter this[int index] { get { return list[index]; } }

        public OleDbParameter Add(OleDbParameter value) { list.Add(value); return value; }
        public OleDbParameter Add(string name, OleDbType type) { return Add(new OleDbParameter(name, type)); }
        public OleDbParameter Add(string name, OleDbType type, int size) { return Add(new OleDbParameter(name, type, size)); }
        public OleDbParameter Add(string name, OleDbType type, int size, string sourceColumn) { return Add(new OleDbParameter(name, type, size, sourceColumn)); }
        public OleDbParameter AddWithValue(string name, object value) { return Add(new OleDbParameter { ParameterName = name, Value = value }); }
        public void Clear() { list.Clear(); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>Rows of a query, read whole at once so no SQLite lock outlives the call.</summary>
    internal sealed class Result
    {
        internal string[] Names;
        internal Type[] Types;
        internal List<object[]> Rows = new List<object[]>();

        internal static Result Read(SqliteDataReader r)
        {
            var res = new Result();
            int n = r.FieldCount;
            res.Names = new string[n];
            res.Types = new Type[n];
            var decl = new Type[n];
            for (int i = 0; i < n; i++)
            {
                res.Names[i] = r.GetName(i);
                decl[i] = Declared(r.GetDataTypeName(i));
            }
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    object v = r.IsDBNull(i) ? DBNull.Value : r.GetValue(i);
                    if (v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue) v = (int)(long)v;   // Jet Long
                    row[i] = v;
                }
                res.Rows.Add(row);
            }
            for (int i = 0; i < n; i++)
            {
                Type t = decl[i];
                foreach (object[] row in res.Rows)
                {
                    if (row[i] is DBNull) continue;
                    Type vt = row[i].GetType();
                    if (t == null) t = vt;
                    else if (t != vt) { t = (t == typeof(int) && vt == typeof(long)) || (t == typeof(long) && vt == typeof(int)) ? typeof(long) : typeof(object); }
                }
                res.Types[i] = t ?? typeof(string);
                if (res.Types[i] == typeof(long))
                    foreach (object[] row in res.Rows) if (row[i] is int) row[i] = (long)(int)row[i];
            }
            return res;
        }

        static Type Declared(string decl)
        {
            decl = (decl ?? "").ToUpperInvariant();
            if (decl == "") return null;
            if (decl.StartsWith("INT") || decl.StartsWith("LONG") || decl.StartsWith("COUNTER")) return typeof(int);
            if (decl.StartsWith("YESNO") || decl.StartsWith("BIT")) return typeof(bool);
            if (decl.StartsWith("DATE")) return typeof(DateTime);
            if (decl.StartsWith("DOUBLE") || decl.StartsWith("REAL") || decl.StartsWith("FLOAT")) return typeof(double);
            if (decl.StartsWith("BLOB")) return typeof(byte[]);
            if (decl.Contains("CHAR") || decl.Contains("TEXT")) return typeof(string);
            return null;
        }

        internal void Fill(DataTable table)
        {
            var cols = new DataColumn[Names.Length];
            for (int i = 0; i < Names.Length; i++)
            {
                string name = Names[i];
                if (table.Columns.Contains(name) && table.Rows.Count == 0 && IndexOf(name) < i)
                {
                    int k = 1;
                    while (table.Columns.Contains(name + k)) k++;
                    name = name + k;
                }
                cols[i] = table.Columns.Contains(name) ? table.Columns[name] : table.Columns.Add(name, Types[i]);
            }
            table.BeginLoadData();
            foreach (object[] row in Rows)
            {
                DataRow dr = table.NewRow();
                for (int i = 0; i < cols.Length; i++) dr[cols[i]] = row[i];
                table.Rows.Add(dr);
            }
            table.EndLoadData();
            table.AcceptChanges();
        }

        int IndexOf(string name)
        {
            for (int i = 0; i < Names.Length; i++) if (string.Equals(Names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }
    }

    public sealed class OleDbDataReader : IDisposable
    {
        readonly Result res;
        int pos = -1;
        internal OleDbDataReader(Result res) { this.res = res; }

        public bool HasRows { get { return res.Rows.Count > 0; } }
        public bool Read() { pos++; return pos < res.Rows.Count; }
        /// <summary>
        /// Before the first Read, pos is -1, so this and GetString throw
        /// ArgumentOutOfRangeException from the list here, whereas the real OleDbDataReader throws
        /// InvalidOperationException when there is no current row.
        /// </summary>
        public object this[int i] { get { return res.Rows[pos][i]; } }
        public string GetString(int i) { return (string)res.Rows[pos][i]; }
        /// <summary>
        /// After Close, Read here just returns false, whereas the real OleDbDataReader throws
        /// InvalidOperationException when Read is called on a closed reader.
        /// </summary>
        public void Close() { pos = res.Rows.Count; }
        public void Dispose() { Close(); }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) { SelectCommand = new OleDbCommand(selectCommandText, selectConnection); }

        public OleDbCommand SelectCommand { get; set; }
        public OleDbCommand InsertCommand { get; set; }
        internal OleDbCommandBuilder Builder;

        public int Fill(DataTable dataTable)
        {
            Result res = With(SelectCommand, c => c.Query(SelectCommand));
            res.Fill(dataTable);
            return res.Rows.Count;
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable t = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            return Fill(t);
        }

        /// <summary>Writes the table's added rows through InsertCommand, its parameters taken from SourceColumn.</summary>
        public int Update(DataTable dataTable)
        {
            var rows = new List<DataRow>();
            foreach (DataRow r in dataTable.Rows)
            {
                if (r.RowState == DataRowState.Added || (Builder != null && r.RowState != DataRowState.Unchanged)) rows.Add(r);
                else if (r.RowState != DataRowState.Unchanged)
                    throw new InvalidOperationException("Update requires a valid " + (r.RowState == DataRowState.Deleted ? "DeleteCommand" : "UpdateCommand") + " when passed DataRow collection with " + (r.RowState == DataRowState.Deleted ? "deleted" : "modified") + " rows.");
            }
            if (rows.Count == 0) return 0;
            if (InsertCommand == null && Builder != null) return With(SelectCommand, c => Builder.Write(c, rows));
            if (InsertCommand == null) throw new InvalidOperationException("Update requires a valid InsertCommand when passed DataRow collection with new rows.");
            OleDbCommand cmd = InsertCommand;
            return With(cmd, c =>
            {
                cmd.Batch = true;
                try
                {
                    foreach (DataRow r in rows)
                    {
                        foreach (OleDbParameter p in cmd.Parameters)
                            if (!string.IsNullOrEmpty(p.SourceColumn)) p.Value = r[p.SourceColumn];
                        c.Execute(cmd);
                        r.AcceptChanges();
                    }
                }
                finally { cmd.Batch = false; if (c.Book != null) c.Book.Save(); }
                return rows.Count;
            });
        }

        /// <summary>Like DbDataAdapter: a closed connection is opened for the call and closed after it.</summary>
        static T With<T>(OleDbCommand cmd, Func<OleDbConnection, T> f)
        {
            OleDbConnection con = cmd.Connection;
            if (con == null) throw new InvalidOperationException("Fill: SelectCommand.Connection property has not been initialized.");
            bool opened = false;
            if (con.Sql == null) { con.Open(); opened = true; }
            try { return f(con); }
            finally { if (opened) con.Close(); }
        }
    }

    /// <summary>
    /// Writes an adapter's changed rows back to the one table of its SELECT (columns named as
    /// "column" or "column as alias"), keyed by that table's primary key, which the SELECT must name.
    /// </summary>
    public sealed class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { DataAdapter = adapter; adapter.Builder = this; }
        public OleDbDataAdapter DataAdapter { get; set; }

        static readonly Regex SelectRe = new Regex(@"^\s*select\s+(.+?)\s+from\s+\[?(\w+)\]?", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex AliasRe = new Regex(@"^(\S+)\s+as\s+(\S+)$", RegexOptions.IgnoreCase);

        internal int Write(OleDbConnection c, List<DataRow> rows)
        {
            Match m = SelectRe.Match(DataAdapter.SelectCommand.CommandText);
            string table = m.Groups[2].Value;
            var bases = new List<string>();
            var names = new List<string>();
            foreach (string col in m.Groups[1].Value.Split(','))
            {
                Match a = AliasRe.Match(col.Trim());
                bases.Add(a.Success ? a.Groups[1].Value : col.Trim());
                names.Add(a.Success ? a.Groups[2].Value : col.Trim());
            }
            int key = -1;
            using (var pk = new SqliteCommand("PRAGMA table_info(" + JetSql.Quote(table) + ")", c.Sql))
            using (SqliteDataReader r = pk.ExecuteReader())
                while (r.Read())
                    if (Convert.ToInt32(r["pk"]) > 0) key = bases.FindIndex(b => b.Equals((string)r["name"], StringComparison.OrdinalIgnoreCase));
            if (key < 0) throw new InvalidOperationException("Dynamic SQL generation is not supported against a SelectCommand that does not return any key column information.");
            foreach (DataRow row in rows)
            {
                var cmd = new OleDbCommand("", c);
                var cols = new List<string>();
                for (int i = 0; i < bases.Count; i++)
                {
                    if (i == key || row.RowState == DataRowState.Deleted) continue;
                    cols.Add("[" + bases[i] + "]");
                    cmd.Parameters.AddWithValue("p" + i, row[names[i]]);
                }
                if (row.RowState == DataRowState.Added)
                    cmd.CommandText = "INSERT INTO [" + table + "]" + " (" + string.Join(", ", cols) + ") VALUES (" + string.Join(", ", cols.ConvertAll(x => "?")) + ")";
                else
                {
                    cmd.CommandText = (row.RowState == DataRowState.Deleted ? "DELETE FROM [" + table + "]"
                        : "UPDATE [" + table + "] SET " + string.Join(", ", cols.ConvertAll(x => x + " = ?")))
                        + " WHERE [" + bases[key] + "] = ?";
                    cmd.Parameters.AddWithValue("k", row[names[key], DataRowVersion.Original]);
                }
                c.Execute(cmd);
            }
            foreach (DataRow row in rows) row.AcceptChanges();
            return rows.Count;
        }
    }
}
