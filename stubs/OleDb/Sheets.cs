// STAND-IN (stubs/OleDb): the Jet Excel 8.0 and Text drivers of the OleDb replacement. A workbook
// (NPOI) or a folder of delimited text files is copied into an in-memory SQLite database; the Jet SQL
// runs there, and sheets that a statement wrote (CREATE TABLE, INSERT INTO [Sheet$]) go back into the
// workbook file. HDR=YES: the first row names the columns; HDR=NO: they are F1..Fn, as in Jet.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace System.Data.OleDb
{
    internal sealed class Sheets
    {
        internal SqliteConnection Mem;
        string path;
        bool header, text;
        IWorkbook book;
        readonly HashSet<string> loaded = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> dirty = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> titled = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        Sheets(string path, bool header, bool text)
        {
            this.path = path; this.header = header; this.text = text;
            Mem = new SqliteConnection("Data Source=:memory:");
            Mem.Open();
        }

        internal static Sheets OpenBook(string file, bool header)
        {
            var s = new Sheets(file, header, false);
            if (File.Exists(file))
            {
                using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    s.book = WorkbookFactory.Create(fs);
                for (int i = 0; i < s.book.NumberOfSheets; i++) s.LoadSheet(s.book.GetSheetAt(i));
            }
            return s;
        }

        internal static Sheets OpenFolder(string dir, bool header)
        {
            if (!Directory.Exists(dir)) throw new DirectoryNotFoundException("'" + dir + "' is not a valid path.");
            return new Sheets(dir, header, true);
        }

        // ---------- reading ----------

        void LoadSheet(ISheet sheet)
        {
            var rows = new List<object[]>();
            int width = 0, last = -1;
            for (int r = 0; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row != null && row.LastCellNum > width) width = row.LastCellNum;
            }
            for (int r = 0; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                var vals = new object[width];
                for (int c = 0; c < width; c++)
                {
                    vals[c] = row == null ? null : Value(row.GetCell(c));
                    if (vals[c] != null) last = r;
                }
                rows.Add(vals);
            }
            rows.RemoveRange(last + 1, rows.Count - last - 1);
            int first = 0;
            while (first < rows.Count && Array.TrueForAll(rows[first], v => v == null)) first++;
            Load(sheet.SheetName, rows.GetRange(first, rows.Count - first), width);
        }

        static object Value(ICell cell)
        {
            if (cell == null) return null;
            CellType t = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (t)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell)) return DateUtil.GetJavaDate(cell.NumericCellValue);
                    return cell.NumericCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.String:
                    string s = cell.StringCellValue;
                    return string.IsNullOrEmpty(s) ? null : s;
                default: return null;
            }
        }

        /// <summary>One table: column names from the first row (HDR=YES) or F1..Fn; a column whose values
        /// are all numbers, dates or booleans keeps that type, a mixed one is text (IMEX=1).</summary>
        void Load(string name, List<object[]> rows, int width)
        {
            if (width == 0) width = 1;
            var names = new string[width];
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int c = 0; c < width; c++)
            {
                string n = header && rows.Count > 0 && rows[0][c] != null ? Text(rows[0][c]).Trim() : "";
                if (n == "" || seen.Contains(n)) n = "F" + (c + 1);
                seen.Add(n);
                names[c] = n;
            }
            if (header && rows.Count > 0) { rows.RemoveAt(0); titled.Add(name); }
            var types = new string[width];
            for (int c = 0; c < width; c++)
            {
                Type t = null;
                foreach (object[] r in rows)
                {
                    if (r[c] == null) continue;
                    if (t == null) t = r[c].GetType();
                    else if (t != r[c].GetType()) t = typeof(string);
                }
                // Jet's Excel driver guesses a column's type from its first rows only (eight by
                // default) and, without IMEX=1, gives null for cells of another type. This stub
                // looks at every row and always turns a mixed column into text.
                types[c] = t == typeof(double) ? "DOUBLE" : t == typeof(DateTime) ? "DATETIME" : t == typeof(bool) ? "YESNO" : "VARCHAR(255)";
                if (types[c] == "VARCHAR(255)") foreach (object[] r in rows) if (r[c] != null) r[c] = Text(r[c]);
            }
            var cols = new StringBuilder();
            for (int c = 0; c < width; c++) cols.Append(c == 0 ? "" : ", ").Append(JetSql.Quote(names[c])).Append(' ').Append(types[c]);
            using (var tx = Mem.BeginTransaction())
            using (var cmd = Mem.CreateCommand())
            {
                cmd.CommandText = "CREATE TABLE " + JetSql.Quote(name) + " (" + cols + ")";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO " + JetSql.Quote(name) + " VALUES (" + string.Join(",", Array.ConvertAll(new string[width], x => "?")) + ")";
                foreach (object[] r in rows)
                {
                    cmd.Parameters.Clear();
                    for (int c = 0; c < width; c++)
                    {
                        object v = r[c];
                        if (v is DateTime) v = JetSql.DateText((DateTime)v);
                        else if (v is bool) v = (bool)v ? -1L : 0L;
                        cmd.Parameters.Add(new SqliteParameter { Value = v ?? DBNull.Value });
                    }
                    cmd.ExecuteNonQuery();
                }
                tx.Commit();
            }
            loaded.Add(name);
        }

        static string Text(object v)
        {
            if (v is double) return ((decimal)(double)v).ToString(CultureInfo.InvariantCulture);
            if (v is DateTime) return ((DateTime)v).ToString(CultureInfo.CurrentCulture);
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        /// <summary>Text driver: loads each [file] or FROM file the statement names from the folder.</summary>
        internal void LoadNamed(string sql)
        {
            foreach (Match m in Regex.Matches(sql, @"\[([^\]]+)\]|\bfrom\s+([^\s\[\];,()]+)", RegexOptions.IgnoreCase))
            {
                string name = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                string file = Path.Combine(path, name.Replace('#', '.'));
                if (loaded.Contains(name) || !File.Exists(file)) continue;
                var rows = new List<object[]>();
                int width = 0;
                foreach (string line in File.ReadAllLines(file, Encoding.Default))
                {
                    if (line.Trim() == "") continue;
                    List<string> f = Fields(line);
                    width = Math.Max(width, f.Count);
                    // Every field stays a string here, so every column of a text file becomes
                    // VARCHAR(255). The Jet Text driver instead guesses numbers and dates from the
                    // rows, and can take the delimiter and column types from a schema.ini file,
                    // which this stub never reads.
                    rows.Add(f.ConvertAll(x => x == "" ? null : (object)x).ToArray());
                }
                for (int i = 0; i < rows.Count; i++) if (rows[i].Length < width) { object[] r = rows[i]; Array.Resize(ref r, width); rows[i] = r; }
                Load(name, rows, width);
            }
        }

        static List<string> Fields(string line)
        {
            var list = new List<string>();
            var sb = new StringBuilder();
            bool q = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"') { if (q && i + 1 < line.Length && line[i + 1] == '"') { sb.Append('"'); i++; } else q = !q; }
                else if (c == ',' && !q) { list.Add(sb.ToString().Trim()); sb.Length = 0; }
                else sb.Append(c);
            }
            list.Add(sb.ToString().Trim());
            return list;
        }

        // ---------- writing ----------

        internal void Created(string name) { loaded.Add(name); titled.Add(name); }

        /// <summary>
        /// In folder mode a written table stays only in the in-memory database and never reaches
        /// the files. The Jet Text driver writes CREATE TABLE and INSERT INTO through to the text
        /// file.
        /// </summary>
        internal void Changed(string name) { if (!text) dirty.Add(name); }

        /// <summary>Writes each changed table into its sheet (header row first) and saves the workbook.</summary>
        internal void Save()
        {
            if (dirty.Count == 0) return;
            if (book == null) book = path.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
            foreach (string name in dirty)
            {
                ISheet sheet = book.GetSheet(name) ?? book.CreateSheet(name);
                for (int r = sheet.LastRowNum; r >= 0; r--) { IRow row = sheet.GetRow(r); if (row != null) sheet.RemoveRow(row); }
                using (var cmd = Mem.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM " + JetSql.Quote(name) + " ORDER BY rowid";
                    using (var rd = cmd.ExecuteReader())
                    {
                        int r = 0;
                        if (titled.Contains(name))
                        {
                            IRow head = sheet.CreateRow(r++);
                            for (int c = 0; c < rd.FieldCount; c++) head.CreateCell(c).SetCellValue(rd.GetName(c));
                        }
                        while (rd.Read())
                        {
                            IRow row = sheet.CreateRow(r++);
                            for (int c = 0; c < rd.FieldCount; c++)
                            {
                                if (rd.IsDBNull(c)) continue;
                                object v = rd.GetValue(c);
                                ICell cell = row.CreateCell(c);
                                if (v is DateTime) { cell.SetCellValue((DateTime)v); cell.CellStyle = dateStyle; }
                                else if (v is bool) cell.SetCellValue((bool)v);
                                else if (v is long || v is int || v is double) cell.SetCellValue(Convert.ToDouble(v));
                                else cell.SetCellValue(Convert.ToString(v, CultureInfo.CurrentCulture));
                            }
                        }
                    }
                }
            }
            string tmp = path + ".tmp";
            using (var fs = new FileStream(tmp, FileMode.Create, FileAccess.Write)) book.Write(fs);
            if (File.Exists(path)) File.Delete(path);
            File.Move(tmp, path);
            dirty.Clear();
        }
    }
}
