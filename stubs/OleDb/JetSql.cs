// STAND-IN (stubs/OleDb): part of the replacement for System.Data.OleDb (Jet/ACE), which Mono lacks.
// This file turns the Access (Jet) SQL the program writes into SQLite SQL, and registers the Jet
// functions and conversions SQLite needs to answer it as Access would.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        static JetSql()
        {
            SqliteFunction.RegisterFunction(typeof(JetMonth));
            SqliteFunction.RegisterFunction(typeof(JetDay));
            SqliteFunction.RegisterFunction(typeof(JetYear));
            SqliteFunction.RegisterFunction(typeof(JetDateFn));
            SqliteFunction.RegisterFunction(typeof(JetBoolFn));
            SqliteFunction.RegisterFunction(typeof(JetBadFn));
        }

        internal static void Init() { }

        // ---------- values ----------

        /// <summary>Parses a date as Jet does: ISO, then the current culture, then US.</summary>
        internal static bool TryDate(object v, out DateTime d)
        {
            d = DateTime.MinValue;
            if (v == null || v is DBNull) return false;
            if (v is DateTime) { d = (DateTime)v; return true; }
            if (v is double || v is long || v is int) { d = DateTime.FromOADate(Convert.ToDouble(v)); return true; }
            string s = v.ToString().Trim();
            if (s.Length == 0) return false;
            string[] iso = { "yyyy-M-d H:m:s", "yyyy-M-d H:m", "yyyy-M-d", "yyyy/M/d H:m:s", "yyyy/M/d H:m", "yyyy/M/d", "yyyy-M-d H:m:s.FFFFFFF", "yyyy-M-dTH:m:s" };
            if (DateTime.TryParseExact(s, iso, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
            if (DateTime.TryParse(s, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.AllowWhiteSpaces, out d)) return true;
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        internal static string DateText(DateTime d) { return d.ToString(DateFormat, CultureInfo.InvariantCulture); }

        /// <summary>Jet Yes/No from a value: -1, 0, or null when the text is no boolean.</summary>
        internal static object Bool(object v)
        {
            if (v == null || v is DBNull) return 0L;
            if (v is bool) return (bool)v ? -1L : 0L;
            if (v is long || v is int || v is double) return Convert.ToDouble(v) != 0 ? -1L : 0L;
            string s = v.ToString().Trim().ToLowerInvariant();
            if (s == "true" || s == "yes" || s == "on" || s == "-1" || s == "1") return -1L;
            if (s == "false" || s == "no" || s == "off" || s == "0" || s == "") return 0L;
            double n;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out n)) return n != 0 ? -1L : 0L;
            return null;
        }

        [SqliteFunction(Name = "Month", Arguments = 1, FuncType = FunctionType.Scalar)]
        class JetMonth : SqliteFunction { public override object Invoke(object[] a) { DateTime d; return TryDate(a[0], out d) ? (object)(long)d.Month : DBNull.Value; } }
        [SqliteFunction(Name = "Day", Arguments = 1, FuncType = FunctionType.Scalar)]
        class JetDay : SqliteFunction { public override object Invoke(object[] a) { DateTime d; return TryDate(a[0], out d) ? (object)(long)d.Day : DBNull.Value; } }
        [SqliteFunction(Name = "Year", Arguments = 1, FuncType = FunctionType.Scalar)]
        class JetYear : SqliteFunction { public override object Invoke(object[] a) { DateTime d; return TryDate(a[0], out d) ? (object)(long)d.Year : DBNull.Value; } }
        // Used by the triggers that give Date/Time and Yes/No columns Jet's stored form.
        [SqliteFunction(Name = "JETDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
        class JetDateFn : SqliteFunction { public override object Invoke(object[] a) { DateTime d; return TryDate(a[0], out d) ? (object)DateText(d) : DBNull.Value; } }
        [SqliteFunction(Name = "JETBOOL", Arguments = 1, FuncType = FunctionType.Scalar)]
        class JetBoolFn : SqliteFunction { public override object Invoke(object[] a) { return Bool(a[0]) ?? 0L; } }
        // 1 when a value can't go into a Date/Time ('D') or Yes/No ('B') column: Jet's type mismatch.
        [SqliteFunction(Name = "JETBAD", Arguments = 2, FuncType = FunctionType.Scalar)]
        class JetBadFn : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                object v = a[0];
                if (v == null || v is DBNull || v.ToString().Trim() == "") return 0L;
                DateTime d;
                if (a[1].ToString() == "D") return TryDate(v, out d) ? 0L : 1L;
                return Bool(v) == null ? 1L : 0L;
            }
        }

        // ---------- statements ----------

        static readonly Regex DeleteAlias = new Regex(@"^(\s*delete)(\s+\*)?(\s+from\s+(?:\[[^\]]+\]|\w+))\s+(?!where\b|as\b)(\w+)(?=\s+where\b|\s*$)", RegexOptions.IgnoreCase);
        static readonly Regex DeleteStar = new Regex(@"^(\s*delete)\s+\*(\s+from\b)", RegexOptions.IgnoreCase);
        static readonly Regex FuncCompare = new Regex(@"\b(?:Month|Day|Year)\s*\([^()]*\)\s*(?:=|<>|<=|>=|<|>)\s*$", RegexOptions.IgnoreCase);
        static readonly Regex EndsLike = new Regex(@"\blike\s*$", RegexOptions.IgnoreCase);
        static readonly Regex EndsAs = new Regex(@"\bas\s*$", RegexOptions.IgnoreCase);

        class Frame { public int Depth; public string Limit; }

        /// <summary>
        /// Jet DML into SQLite: TOP n, #date#, "text", AS 'alias', LIKE with [..] classes, true/false,
        /// @name placeholders (Jet binds by position), DELETE FROM t alias, DELETE * FROM.
        /// sheets: table names [Sheet1$] / ['Sheet 1$'] become [Sheet1] / [Sheet 1] (Excel).
        /// </summary>
        internal static string Translate(string sql, bool sheets)
        {
            sql = DeleteStar.Replace(sql, "$1$2");
            sql = DeleteAlias.Replace(sql, "$1$3 AS $4");
            var sb = new StringBuilder(sql.Length + 16);
            var frames = new List<Frame>();
            int depth = 0, i = 0, n = sql.Length;
            string lastWord = "";
            while (i < n)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    var lit = new StringBuilder();
                    int j = i + 1;
                    while (j < n)
                    {
                        if (sql[j] == c) { if (j + 1 < n && sql[j + 1] == c) { lit.Append(c); j += 2; continue; } break; }
                        lit.Append(sql[j]); j++;
                    }
                    i = j + 1;
                    string s = lit.ToString(), tail = Tail(sb);
                    if (EndsAs.IsMatch(tail))
                        sb.Append("\"'").Append(s.Replace("\"", "\"\"")).Append("'\"");   // Jet keeps the quotes in the name
                    else if (s.IndexOf('[') >= 0 && EndsLike.IsMatch(tail))
                    {
                        Match m = EndsLike.Match(tail);
                        sb.Length -= tail.Length - m.Index;
                        // GLOB compares case-sensitively, so a LIKE pattern holding a [..] class
                        // matches case here, unlike Jet's LIKE, which ignores case. Patterns
                        // without [ stay LIKE, which SQLite compares without case only for ASCII
                        // letters.
                        sb.Append("GLOB '").Append(Glob(s).Replace("'", "''")).Append('\'');
                    }
                    else if (FuncCompare.IsMatch(tail) && Regex.IsMatch(s, @"^\s*-?\d+\s*$"))
                        sb.Append(s.Trim());
                    else
                        sb.Append('\'').Append(s.Replace("'", "''")).Append('\'');
                    lastWord = "";
                    continue;
                }
                if (c == '[')
                {
                    int j = sql.IndexOf(']', i);
                    if (j < 0) j = n - 1;
                    string name = sql.Substring(i + 1, j - i - 1);
                    if (sheets) name = SheetName(name);
                    sb.Append('[').Append(name).Append(']');
                    i = j + 1; lastWord = name;
                    continue;
                }
                if (c == '#')
                {
                    int j = sql.IndexOf('#', i + 1);
                    DateTime d;
                    if (j > i && TryDate(sql.Substring(i + 1, j - i - 1), out d))
                    {
                        sb.Append('\'').Append(DateText(d)).Append('\'');
                        i = j + 1; lastWord = "";
                        continue;
                    }
                }
                if (c == '@' && i + 1 < n && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_'))
                {
                    i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
                    sb.Append('?'); lastWord = "";
                    continue;
                }
                if (c == '(') { depth++; sb.Append(c); i++; lastWord = ""; continue; }
                if (c == ')')
                {
                    CloseFrames(sb, frames, depth);
                    depth--; sb.Append(c); i++; lastWord = "";
                    continue;
                }
                if (c == ';') { CloseFrames(sb, frames, depth); sb.Append(c); i++; continue; }
                if (char.IsLetter(c) || c == '_')
                {
                    int j = i;
                    while (j < n && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_')) j++;
                    string w = sql.Substring(i, j - i), lw = w.ToLowerInvariant();
                    bool qualified = sb.Length > 0 && sb[sb.Length - 1] == '.';
                    if (lw == "select") frames.Add(new Frame { Depth = depth });
                    // The count moves to a LIMIT appended when this SELECT's level closes, so
                    // exactly n rows come back. Jet's TOP, with ORDER BY, also returns the rows
                    // tied with the last one.
                    if (lw == "top" && frames.Count > 0 && frames[frames.Count - 1].Depth == depth
                        && (lastWord == "select" || lastWord == "distinct" || lastWord == "all"))
                    {
                        Match m = Regex.Match(sql.Substring(j), @"^\s+(\d+)");
                        if (m.Success)
                        {
                            frames[frames.Count - 1].Limit = m.Groups[1].Value;
                            i = j + m.Length; lastWord = "top";
                            continue;
                        }
                    }
                    if (!qualified && lw == "true") sb.Append("-1");
                    else if (!qualified && lw == "false") sb.Append("0");
                    else sb.Append(w);
                    lastWord = lw; i = j;
                    continue;
                }
                if (!char.IsWhiteSpace(c)) lastWord = "";
                sb.Append(c); i++;
            }
            CloseFrames(sb, frames, -1);
            return sb.ToString();
        }

        static void CloseFrames(StringBuilder sb, List<Frame> frames, int depth)
        {
            while (frames.Count > 0 && frames[frames.Count - 1].Depth >= depth)
            {
                Frame f = frames[frames.Count - 1];
                frames.RemoveAt(frames.Count - 1);
                if (f.Limit != null) sb.Append(" LIMIT ").Append(f.Limit);
            }
        }

        static string Tail(StringBuilder sb)
        {
            int len = Math.Min(sb.Length, 300);
            return sb.ToString(sb.Length - len, len);
        }

        /// <summary>Jet LIKE pattern (%, _, [..], [!..]) as a GLOB pattern.</summary>
        static string Glob(string p)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                if (c == '%') sb.Append('*');
                else if (c == '_') sb.Append('?');
                else if (c == '*' || c == '?') sb.Append('[').Append(c).Append(']');
                else if (c == '[')
                {
                    int j = p.IndexOf(']', i + 1);
                    if (j < 0) { sb.Append("[[]"); continue; }
                    string cls = p.Substring(i + 1, j - i - 1);
                    if (cls.StartsWith("!")) cls = "^" + cls.Substring(1);
                    sb.Append('[').Append(cls).Append(']');
                    i = j;
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>Excel table name: 'Sheet 1$' or Sheet1$ names the sheet.</summary>
        internal static string SheetName(string name)
        {
            name = name.Trim();
            if (name.Length > 1 && name[0] == '\'' && name[name.Length - 1] == '\'') name = name.Substring(1, name.Length - 2);
            if (name.EndsWith("$")) name = name.Substring(0, name.Length - 1);
            return name;
        }

        // ---------- DDL ----------

        static readonly Regex JetTypes = new Regex(
            @"\bcounter\b(\s*\(\s*\d+\s*,\s*\d+\s*\))?(\s+primary\s+key)?|\bautoincrement\b(\s+primary\s+key)?|\b(?:string|text|varchar|char|nvarchar|nchar)\b(\s*\(\s*\d+\s*\))?|\b(?:memo|longtext|longchar|note)\b|\b(?:longbinary|oleobject|binary|varbinary|image|general)\b|\b(?:yesno|bit|logical|boolean)\b|\b(?:long|integer|int|smallint|short|byte|tinyint)\b|\b(?:double|float|single|real|currency|money|decimal|numeric)\b(\s*\(\s*\d+\s*(,\s*\d+\s*)?\))?|\b(?:datetime|date|time|timestamp)\b|\s+with\s+comp(?:ression)?\b",
            RegexOptions.IgnoreCase);

        /// <summary>Jet column types (in a column list or after ADD COLUMN) as SQLite types.</summary>
        internal static string Types(string defs)
        {
            var sb = new StringBuilder();
            int i = 0;
            foreach (Match b in Regex.Matches(defs, @"\[[^\]]*\]"))
            {
                sb.Append(TypesPart(defs.Substring(i, b.Index - i))).Append(b.Value);
                i = b.Index + b.Length;
            }
            return sb.Append(TypesPart(defs.Substring(i))).ToString();
        }

        static string TypesPart(string s)
        {
            return JetTypes.Replace(s, m =>
            {
                string t = m.Value.Trim().ToLowerInvariant();
                if (t.StartsWith("with")) return "";
                // Every COUNTER or AUTOINCREMENT column becomes the table's primary key here, with
                // or without PRIMARY KEY in the definition, while Jet makes an AutoNumber a key
                // only when asked.
                if (t.StartsWith("counter") || t.StartsWith("autoincrement")) return "INTEGER PRIMARY KEY AUTOINCREMENT";
                if (Regex.IsMatch(t, @"^(string|text|varchar|char|nvarchar|nchar)"))
                {
                    Match len = Regex.Match(t, @"\d+");
                    // SQLite records this length but does not enforce it, so longer text is stored
                    // here where Jet refuses it as too large for the field.
                    return "VARCHAR(" + (len.Success ? len.Value : "255") + ")";
                }
                if (Regex.IsMatch(t, @"^(memo|longtext|longchar|note)")) return "TEXT";
                if (Regex.IsMatch(t, @"^(longbinary|oleobject|binary|varbinary|image|general)")) return "BLOB";
                if (Regex.IsMatch(t, @"^(yesno|bit|logical|boolean)")) return "YESNO DEFAULT 0";
                if (Regex.IsMatch(t, @"^(long|integer|int|smallint|short|byte|tinyint)")) return "INTEGER";
                if (Regex.IsMatch(t, @"^(datetime|date|time|timestamp)")) return "DATETIME";
                // Currency, Decimal and Numeric become floating point here. Jet keeps Currency and
                // Decimal as exact scaled numbers, so sums of money can differ in the last places.
                return "DOUBLE";
            });
        }

        /// <summary>
        /// Triggers that store what Jet stores: Yes/No as -1/0 (true, 'True', 1 → -1) and Date/Time as
        /// one text form; a value Jet would refuse stops the statement with Jet's type mismatch.
        /// </summary>
        internal static void Triggers(SqliteConnection con, string table)
        {
            var sets = new List<string>();
            var bad = new List<string>();
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = "PRAGMA table_info(" + Quote(table) + ")";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        string col = Quote(r.GetString(1)), type = (r.IsDBNull(2) ? "" : r.GetString(2)).ToUpperInvariant();
                        if (type.StartsWith("YESNO")) { sets.Add(col + "=JETBOOL(" + col + ")"); bad.Add("JETBAD(NEW." + col + ",'B')"); }
                        if (type.StartsWith("DATETIME")) { sets.Add(col + "=JETDATE(" + col + ")"); bad.Add("JETBAD(NEW." + col + ",'D')"); }
                    }
            }
            string t = Quote(table), ti = Quote("jet_" + table + "_i"), tu = Quote("jet_" + table + "_u");
            var sql = new StringBuilder("DROP TRIGGER IF EXISTS " + ti + "; DROP TRIGGER IF EXISTS " + tu + ";");
            if (sets.Count > 0)
            {
                string body = " BEGIN SELECT RAISE(ABORT,'Data type mismatch in criteria expression.') WHERE " + string.Join(" OR ", bad.ToArray())
                    + "; UPDATE " + t + " SET " + string.Join(",", sets.ToArray()) + " WHERE rowid=NEW.rowid; END;";
                sql.Append("CREATE TRIGGER " + ti + " AFTER INSERT ON " + t + body);
                sql.Append("CREATE TRIGGER " + tu + " AFTER UPDATE ON " + t + body);
            }
            using (var cmd = con.CreateCommand()) { cmd.CommandText = sql.ToString(); cmd.ExecuteNonQuery(); }
        }

        internal static string Quote(string name) { return "\"" + Unbracket(name).Replace("\"", "\"\"") + "\""; }

        internal static string Unbracket(string name)
        {
            name = name.Trim();
            if (name.StartsWith("[") && name.EndsWith("]")) name = name.Substring(1, name.Length - 2);
            return name;
        }

        /// <summary>Splits a script into statements at ';' outside quotes; drops -- comments.</summary>
        internal static List<string> Split(string script)
        {
            var list = new List<string>();
            var sb = new StringBuilder();
            char q = '\0';
            for (int i = 0; i < script.Length; i++)
            {
                char c = script[i];
                if (q == '\0' && c == '-' && i + 1 < script.Length && script[i + 1] == '-')
                {
                    while (i < script.Length && script[i] != '\n') i++;
                    sb.Append('\n');
                    continue;
                }
                if (q == '\0' && (c == '\'' || c == '"')) q = c;
                else if (c == q) q = '\0';
                if (q == '\0' && c == ';')
                {
                    if (sb.ToString().Trim().Length > 0) list.Add(sb.ToString().Trim());
                    sb.Length = 0;
                    continue;
                }
                sb.Append(c);
            }
            if (sb.ToString().Trim().Length > 0) list.Add(sb.ToString().Trim());
            return list;
        }
    }
}
