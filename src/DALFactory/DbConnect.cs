/*
 * Builds OleDb connections to a password-protected Access file under the program's DB folder, to
 * Excel workbooks and to text files, and runs SQL passed in by callers against the Access file.
 * getConnection is the shared entry point for the query, insert, update and delete helpers. Each
 * helper opens its own connection and closes it before returning, so no connection outlives a
 * call. Most helpers catch failures, log them through NoteImport.WriteErrLog and return a sentinel
 * such as null, "", 0, -1 or false. The two insertRowlibrary methods instead roll back a
 * transaction and rethrow.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IXLETOR.DALFactory
{
    /// <summary>
    /// 数据库连接字符串
    /// </summary>
    internal class DbConnect
    {
        /// <summary>
        /// Access数据库连接字符串前缀
        /// </summary>
        public static string OleDbConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source='";

        /// <summary>
        /// 数据库连接
        /// </summary>
        public static OleDbConnection getConnection()
        {
            //设置程序运行时的当前目录
            string strPath = Application.StartupPath + "\\";
            // The current directory belongs to the whole process, so it is reset to the startup
            // folder on every call; the path built next resolves from it, whatever another part of
            // the program changed it to.
            Directory.SetCurrentDirectory(strPath);

            // The trailing apostrophe ends up in FullName and closes the quote opened by the "Data
            // Source='" prefix, so the file path is quoted inside the connection string.
            FileInfo fileInfo = new FileInfo(Directory.GetCurrentDirectory() + "\\DB\\JieXinTong.mdb'");

            OleDbConnection con = new OleDbConnection(OleDbConnection + fileInfo.FullName + ";jet OleDB:Database Password=DB_PASSWORD_PLACEHOLDER");
            return con;
        }

        /// <summary>
        /// Excel数据库连接
        /// </summary>
        public static OleDbConnection getExcelConnection(string fPath, string hdr)
        {
            string connectionString = "";
            //excel 2007
            if (fPath.EndsWith(".xlsx"))
            {
                // The .xlsx check is case-sensitive, so a name ending in ".XLSX" takes the Jet
                // Excel 8.0 branch. IMEX=1 makes the driver read columns of mixed type as text.
                // HDR is inserted exactly as the caller passes it.
                connectionString = @"Provider=Microsoft.Ace.OleDb.12.0;Data Source=" + fPath + @";Extended Properties='Excel 12.0 Xml;HDR=" + hdr + @";IMEX=1'";
            }
            else
            {
                connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fPath + @";Extended Properties='Excel 8.0;HDR=" + hdr + @";IMEX=1'";
            }
            OleDbConnection con = new OleDbConnection(connectionString);

            return con;
        }
        /// <summary>
        /// Excel无表头访问
        /// </summary>
        public static OleDbConnection getExcelConnectionno(string fPath)
        {
            string connectionString = "";
            //excel 2007
            if (fPath.EndsWith(".xlsx"))
            {
                // Same as getExcelConnection with HDR fixed to no, so the first sheet row is read
                // as data and the columns get default names.
                connectionString = @"Provider=Microsoft.Ace.OleDb.12.0;Data Source=" + fPath + @";Extended Properties='Excel 12.0 Xml;HDR=no;IMEX=1'";
            }
            else
            {
                connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fPath + @";Extended Properties='Excel 8.0;HDR=no;IMEX=1'";
            }
            OleDbConnection con = new OleDbConnection(connectionString);

            return con;
        }


        /// <summary>
        /// 创建Txt文本连接
        /// </summary>
        /// <param name="txtpath">Txt数据文件</param>
        /// <returns></returns>
        public static OleDbConnection getTxtConnection(string txtpath)
        {
            OleDbConnection dbConnection = new OleDbConnection();
            try
            {
                // The Jet text driver treats the folder as the database and each file in it as a
                // table, so only the directory goes into Data Source; getTxtData then selects by
                // file name.
                string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(txtpath) + @";Extended Properties=TEXT;";

                dbConnection = new OleDbConnection(connectionString);
            }
            catch (Exception ex)
            {
                string strErr = "getTxtConnection方法出现错误！";
                NoteImport.WriteErrLog(strErr, ex);

                // On failure the method still returns the empty connection created above, which
                // has no connection string; callers get that object back after the error popup.
                PopupTip.tipError("建立txt文本连接时，出现错误！");
            }
            return dbConnection;
        }
        /// <summary>
        /// Command对象
        /// </summary>
        public static OleDbCommand getCommand(string sql)
        {
            // The command has no connection; the caller must set one before executing it.
            OleDbCommand com = new OleDbCommand(sql);

            return com;
        }

        /// <summary>
        /// 查询所有黑名单号码
        /// </summary>
        /// <returns></returns>
        public static int GetBlackTable(string sql)
        {
            OleDbConnection con = DbConnect.getConnection();
            // Open is outside the try, so a failure to open is thrown to the caller instead of
            // returning -1.
            con.Open();
            try
            {
                OleDbDataAdapter da = new OleDbDataAdapter(sql, con);
                DataTable table = new DataTable();
                da.Fill(table);

                con.Dispose();
                con.Close();
                con = null;
                // Only a status comes back, 0 after a successful fill and -1 after a logged
                // exception; the filled rows are not returned.
                return 0;
            }
            catch (Exception ex)
            {
                string strErr = "执行GetBlackTable方法时出错！";
                NoteImport.WriteErrLog(strErr, ex);

                con.Dispose();
                con.Close();
                con = null;
                return -1;
            }
        }

        /// <summary>
        /// 返回表内容
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static DataTable gettable(string sql)
        {
            OleDbConnection con = getConnection();
            try
            {
                con.Open();
                OleDbDataAdapter da = new OleDbDataAdapter(sql, con);
                DataTable table = new DataTable();
                da.Fill(table);
                con.Dispose();
                con.Close();
                con = null;
                return table;
            }
            catch
            {
                con.Dispose();
                con.Close();
                con = null;
                // Any failure, from opening or from the SQL, gives null without logging, so
                // callers must check for null before using the table.
                return null;
            }
        }

        /// <summary>
        /// 返回一个电话号码
        /// </summary>
        public static string getTelPhone(string sql)
        {
            OleDbConnection con = getConnection();
            try
            {
                con.Open();
                string phone; 
                OleDbDataAdapter da = new OleDbDataAdapter(sql, con);
                DataTable table = new DataTable();
                da.Fill(table);

                // Only the first column of the first row is used. An empty result and a failure
                // both return "", so callers cannot tell them apart.
                if (table.Rows.Count != 0)
                {
                    phone = table.Rows[0][0].ToString();
                }
                else
                {
                    phone = "";
                }
                con.Dispose();
                con.Close();
                con = null;
                return phone;
            }
            catch
            {
                con.Dispose();
                con.Close();
                con = null;
                return "";
            }
        }

        #region "查询 数据集"
        /// <summary>
        /// 查询 数据集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static DataSet getDataset(string sql)
        {
            OleDbConnection con = getConnection();
            try
            {
                con.Open();
                OleDbDataAdapter da = new OleDbDataAdapter(sql, con);
                DataSet ds = new DataSet();
                // The result set is stored as a table named "dt1" inside the DataSet.
                da.Fill(ds, "dt1");

                con.Dispose();
                con.Close();
                con = null;
                return ds;
            }
            catch
            {
                con.Dispose();
                con.Close();
                con = null;
                return null;
            }
        }
        #endregion

        #region "插入数据操作"
        /// <summary>
        /// 插入数据
        /// </summary>
        public static int insertRow(string iSql)
        {
            int result = 0;
            OleDbConnection con = DbConnect.getConnection();

            try
            {
                OleDbCommand cmd = new OleDbCommand(iSql, con);

                con.Open();
                // ExecuteNonQuery returns the number of affected rows; a logged failure leaves
                // result at 0, the same value as a statement that matched no rows.
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                con = null;
                string strErr = "insertRow方法错误！";
                NoteImport.WriteErrLog(strErr, ex);
            }
            return result;
        }
        
        #endregion

        /// <summary>
        /// 将数据写入物理库
        /// </summary>
        /// <param name="Strsql"></param>
        /// <returns></returns>
        public static int insertRowlibrary(string[] Strsql)
        {
            OleDbConnection con = getConnection();

            OleDbCommand cmd = con.CreateCommand();
            OleDbTransaction tx = null;
            try
            {
                con.Open();
                // Every statement in the array runs in this one transaction, so they are all
                // committed together or not at all.
                tx = con.BeginTransaction();
                cmd.Transaction = tx;
                for (int i = 0; i < Strsql.Length; i++)
                {
                    cmd.CommandText = Strsql[i];
                    cmd.ExecuteNonQuery();
                }
                tx.Commit();
                con.Close();
            }
            catch (Exception ex)
            {
                //undo
                if (tx != null)
                {
                    // tx is null when Open or BeginTransaction failed, and then there is nothing
                    // to roll back.
                    tx.Rollback();
                }

                con.Dispose();
                con.Close();
                con = null;
                throw ex;
            }
            // The return value is 0 on every normal exit; failures reach the caller only as the
            // rethrown exception.
            return 0;
        }

        /// <summary>
        /// 将数据写入物理库
        /// 将不为数字类型的''转换为null；只换整个字面值，值中的文字和转义的引号不动
        /// </summary>          
        public static int insertRowlibrary2(string[] Strsql)
        {
            OleDbConnection con = getConnection();

            OleDbCommand cmd = con.CreateCommand();
            OleDbTransaction tx = null;
            try
            {
                con.Open();
                tx = con.BeginTransaction();
                cmd.Transaction = tx;

                for (int i = 0; i < Strsql.Length; i++)
                {
                    string tempStrings = Strsql[i];
                    // The pattern matches a whole single-quoted literal, counting a doubled quote
                    // as an escaped quote inside it. In VALUES('it''s','','True','false'), 'it''s'
                    // stays as one match and is left unchanged, '' becomes null, 'True' becomes
                    // '-1' and 'false' becomes '0'. Spellings not listed below, such as 'true' or
                    // 'FALSE', are kept as written.
                    tempStrings = Regex.Replace(tempStrings, "'(?:[^']|'')*'", delegate(Match literal)
                    {
                        switch (literal.Value)
                        {
                            // Every empty literal becomes SQL null, whatever column it targets.
                            case "''": return "null";
                            case "'false'":
                            case "'False'": return "'0'";
                            // Access stores a true Yes/No value as -1 and false as 0, which is why
                            // the booleans are mapped to these literals.
                            case "'True'": return "'-1'";
                            default: return literal.Value;
                        }
                    });
                    cmd.CommandText = tempStrings;
                    cmd.ExecuteNonQuery();
                }
                tx.Commit();
                con.Close();
            }
            catch (Exception ex)
            {
                //undo
                if (tx != null)
                {
                    tx.Rollback();
                }

                con.Dispose();
                con.Close();
                con = null;
                throw ex;
            }
            return 0;
        }

        #region "查询 判断数据库中是否存在相同的数据记录"
        /// <summary>
        /// 查询数据
        /// </summary>
        public static bool checkExist(string csql)
        {
            bool yes = false;
            OleDbConnection con = getConnection();

            try
            {
                OleDbCommand cmd = new OleDbCommand(csql, con);

                con.Open();
                OleDbDataReader result = cmd.ExecuteReader();

                // The result is true as soon as the query returns at least one row. The reader is
                // not closed separately; closing the connection ends it.
                if (result.Read())
                {
                    yes = true;
                }
                else
                {
                    yes = false;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                con = null;
                string strErr = "checkExist方法错误！";
                NoteImport.WriteErrLog(strErr, ex);
            }
            return yes;
        }
        #endregion

        #region "更新数据"
        /// <summary>
        /// 更新数据
        /// </summary>
        public static string updatedata(string usql)
        {
            //返回更新结果行数
            string resString1 = "";
            OleDbConnection con = getConnection();

            try
            {
                OleDbCommand cmd = new OleDbCommand(usql, con);

                con.Open();
                // The affected-row count comes back as text, for example "3". A logged failure
                // returns "", so callers can tell a failure from "0".
                resString1 = cmd.ExecuteNonQuery().ToString();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                con = null;
                string strErr = "updatedata方法错误！";
                NoteImport.WriteErrLog(strErr, ex);
            }
            return resString1;
        }
        #endregion

        /// <summary>
        /// 数据删除
        /// </summary>
        public static string delData(string dDql)
        {
            //返回删除结果行数
            string resString1 = "";
            OleDbConnection con = getConnection();
            try
            {
                OleDbCommand cmd = new OleDbCommand(dDql, con);

                con.Open();
                // Same contract as updatedata: the deleted-row count as text, or "" after a logged
                // failure.
                resString1 = cmd.ExecuteNonQuery().ToString();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                con = null;
                string strErr = "delData方法出现错误！";
                NoteImport.WriteErrLog(strErr, ex);
            }
            return resString1;
        }

        /// <summary>
        /// 得到txt文本数据
        /// </summary>
        /// <param name="filepath">Txt文本存放路径</param>
        public static DataTable getTxtData(string filepath)
        {
            DataTable table = new DataTable();
            OleDbConnection dbConnection = getTxtConnection(filepath);
            try
            {
                // The file name is the table name and is bracketed so that dots and spaces in it
                // are accepted, for example [data.txt].
                string sql = "Select  *  From [" + Path.GetFileName(filepath) + "] ";

                OleDbCommand oledbCommand = new OleDbCommand();
                oledbCommand.Connection = dbConnection;
                oledbCommand.CommandText = sql;

                OleDbDataAdapter da = new OleDbDataAdapter(oledbCommand);
                // Fill opens and closes the connection itself when it is passed a closed one, so
                // no explicit Open is needed here.
                da.Fill(table);
            }
            catch (Exception ex)
            {
                dbConnection.Close();
                dbConnection = null;
                string strErr = "getTxtData方法出现错误！";
                NoteImport.WriteErrLog(strErr, ex);
            }

            // After a failure the table is still returned, empty or with whatever rows Fill read
            // before the error.
            return table;
        }

        /// <summary>
        /// 得到数据库中的用户文件中的总记录数
        /// </summary>
        public static int getRecordNum(string recordSql)
        {
            int recordNum = 0;

            OleDbConnection dbConnection = DbConnect.getConnection();
            try
            {
                dbConnection.Open();
                OleDbCommand oleCommand = new OleDbCommand(recordSql, dbConnection);
                OleDbDataReader reader = oleCommand.ExecuteReader();

                while (reader.Read())
                {
                    // Only the last row's first column is kept, parsed as an int, so the SQL
                    // should return a single value such as a COUNT. With no rows, or if the value
                    // does not parse, the result stays 0, and a parse failure is logged.
                    recordNum = int.Parse(reader[0].ToString());
                }
            }
            catch (Exception ex)
            {
                string strErr = "getRecordNum方法出现错误！";
                NoteImport.WriteErrLog(strErr, ex);
            }
            finally
            {
                // The finally block closes the connection on both paths; Close has no effect if
                // Open itself failed.
                dbConnection.Close();
            }

            return recordNum;
        }
    }
}
