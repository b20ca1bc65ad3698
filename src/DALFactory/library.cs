/*
 * Stores SMS text templates and their groups in two OLE DB tables, JXT_SmsGroup and
 * JXT_SmsLibrary, and binds them to WinForms controls. Values bind through SetParameters, in
 * order, to ? placeholders. ExecuteSql and RecordExists open and close their own connection per
 * call, while the import methods keep one connection open for a whole file. Public methods add and
 * delete groups, load a group's messages into a grid, add, edit and delete messages, and import
 * messages from Excel or text files. Outcomes are returned as status strings or shown through
 * PopupTip, and most public methods turn exceptions into such messages.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Data;
using System.IO;


namespace IXLETOR.DALFactory
{
    class library
    {
        /// <summary>
        /// loadTree sets this to -1 just before the group tree is filled.
        /// </summary>
        public static int intLoad = 0;

        /// <summary>
        /// 加载树型分组
        /// </summary>
        /// <param name="tv"></param>
        public static void loadTree(TreeView tv)
        {
            library.intLoad = -1;
            //窗体加载 树型列表 目录
            commonOperate.Load(@"select * from JXT_SmsGroup order by PID asc  ", tv);
        }

        public static void loadDgv(DataGridView dgv, string tid)
        {
            // LID is selected first so it lands in column 0, which is hidden below but read back
            // by delSMLibrary to build its delete list.
            string strSql = "SELECT LID,SmsContent as 短信内容 from JXT_SmsLibrary where ParentId=? ";

            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand(strSql, conn);
            SetParameters(cmd, tid);
            DataTable dt = new DataTable();
            // Fill opens and closes the connection itself when it is closed, so no explicit Open
            // is needed here.
            new OleDbDataAdapter(cmd).Fill(dt);
            dgv.DataSource = dt;
            dgv.Columns[0].Visible = false;
            dgv.DefaultCellStyle.BackColor = Color.White;
            dgv.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 设置SQL命令参数（按顺序对应 ? 占位符）
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="values"></param>
        private static void SetParameters(OleDbCommand cmd, params object[] values)
        {
            // Clearing first lets one command be reused across rows, as the import loops do,
            // without parameters piling up.
            cmd.Parameters.Clear();
            foreach (object value in values)
            {
                // OLE DB matches parameters by position, so the name "?" has no effect and values
                // must come in placeholder order; a null value is sent as DBNull.
                cmd.Parameters.AddWithValue("?", value ?? (object)DBNull.Value);
            }
        }

        /// <summary>
        /// 执行带参数的SQL命令，返回受影响行数
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        private static int ExecuteSql(string sql, params object[] values)
        {
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            SetParameters(cmd, values);
            // The connection is opened for this one statement and closed in finally even when it
            // throws; the exception still reaches the caller.
            conn.Open();
            try
            {
                return cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 检查带参数的查询是否有记录
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        private static bool RecordExists(string sql, params object[] values)
        {
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            SetParameters(cmd, values);
            conn.Open();
            try
            {
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    // True when the query returns at least one row; no column values are read.
                    return reader.Read();
                }
            }
            finally
            {
                conn.Close();
            }
        }

        #region 常规操作
        /// <summary>
        /// 增加分组
        /// </summary>
        /// <param name="gName"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static string AddGroup(string gName, string pid)
        {
            string restr = "";

            // Group names must be unique across all groups, not only among the children of pid.
            string sqlCheck = @"select * from JXT_SmsGroup where GroupName=? ";
            // This check runs outside the try, so a database error here propagates instead of
            // becoming a status message.
            if (RecordExists(sqlCheck, gName))
            {
                restr = "该分组已经存在!";
            }
            else
            {
                // A pid of "-1" is stored as "0"; any other value is stored unchanged.
                if (pid == "-1")
                {
                    pid = "0";
                }
                string groupstr = @"insert into JXT_SmsGroup(GroupName,ParentID) values(?,?) ";
                try
                {
                    ExecuteSql(groupstr, gName, pid);
                    restr = "添加成功！";
                }
                catch (Exception e)
                {
                    restr = "系统异常！\r\n添加失败，请重新操作！";
                }
            }
            return restr;
        }
        /// <summary>
        /// 删除分组
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static string DelGroup(string pid)
        {
            string restr = "";
            // The group row is removed first and its messages second, each on its own connection
            // with no transaction. If the second delete fails, the group is already gone and the
            // failure text is returned.
            string groupstr = @"delete from JXT_SmsGroup where PID=? ";
            string msgstr = @"delete from JXT_SmsLibrary where ParentID=? ";
            try
            {
                ExecuteSql(groupstr, pid);
                ExecuteSql(msgstr, pid);
                restr = "删除成功！";
            }
            catch (Exception e)
            {
                restr = "系统异常！\r\n删除失败，请重新操作！";
            }
            return restr;
        }
        /// <summary>
        /// 修改短信
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="ms"></param>
        public static void Modifyms(string pid, string ms)
        {
            // pid is matched against LID, so it identifies a message row, not a group.
            string groupstr = @"update JXT_SmsLibrary set SmsContent=? where LID=? ";
            try
            {
                string i = ExecuteSql(groupstr, ms, pid).ToString();
                // Success requires exactly one updated row; for example, 0 rows because the LID no
                // longer exists shows the failure tip.
                if (i != "1")
                    PopupTip.tipError("修改失败！");
                else
                    PopupTip.tipOK("修改成功！");
            }
            catch (Exception e)
            {
                PopupTip.tipError("系统异常！\r\n添加失败，请重新操作！");
            }
        }
        /// <summary>
        /// 增加短信模板
        /// </summary>
        /// <param name="content"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static string AddData(string content, string pid)
        {
            string restr = "";
            string groupstr = @"insert into JXT_SmsLibrary (SmsContent,ParentID) values(?,?)";
            try
            {
                int i = ExecuteSql(groupstr, content, pid);
                // An insert that reports no affected rows returns the failure text instead of
                // throwing.
                if (i > 0)
                    restr = "添加成功！";
                else
                    restr = "添加失败! ";
            }
            catch (Exception e)
            {
                restr = "系统异常！\r\n添加失败，请重新操作！";
            }
            return restr;
        }
        /// <summary>
        /// excel 导入短信
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="pid">分组编号</param>
        /// <returns></returns>
        public static string ImportExcelSm(string filePath, string pid)
        {
            string restr = "";
            string insertSql = "";

            try
            {
                //打开文件 连接excel
                DataTable dtexcel = Note.getExcelSheet(filePath, "yes");
                // One connection and one command serve every insert, and SetParameters clears the
                // previous row's values each time.
                OleDbConnection conn = DbConnect.getConnection();//创建数据库连接对象
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn; //定义连接
                conn.Open(); //打开数据库链接

                // Each row of dtexcel names one sheet in TABLE_NAME. Every sheet is read in turn,
                // and the first column of each of its rows becomes one message in group pid.
                for (int i = 0; i < dtexcel.Rows.Count; i++)
                {
                    DataTable importData = Note.getExcelSheetData(filePath, "yes", dtexcel.Rows[i]["TABLE_NAME"].ToString());
                    for (int j = 0; j < importData.Rows.Count; j++)
                    {
                        insertSql = "insert into JXT_SmsLibrary (SmsContent,ParentID) values(?,?)";
                        cmd.CommandText = insertSql;
                        SetParameters(cmd, importData.Rows[j][0].ToString(), pid);
                        // Rows are inserted one at a time without a transaction, so rows inserted
                        // before an error stay in the table.
                        cmd.ExecuteNonQuery();
                    }
                }
                conn.Close();
                restr = "导入成功！";
            }
            catch (Exception e)
            {
                // The error is written to the log as well as returned.
                restr = "系统异常！\r\n导入失败，请重新操作！";
                NoteImport.WriteErrLog(restr, e);
            }

            return restr;
        }
        public static string ImportTxtSm(string filePath, string pid)
        {
            string restr = "";
            string insertSql = "";
            try
            {
                OleDbConnection conn = DbConnect.getConnection();//创建数据库连接对象
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn; //定义连接
                conn.Open(); //打开数据库链接

                // Only the first column of each row returned by getTxtData is stored.
                DataTable  importData = DbConnect.getTxtData(filePath);
                for (int j = 0; j < importData.Rows.Count; j++)
                {
                    insertSql = "insert into JXT_SmsLibrary (SmsContent,ParentID) values(?,?)";
                    cmd.CommandText = insertSql;
                    SetParameters(cmd, importData.Rows[j][0].ToString(), pid);
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
                restr = "导入成功！";
            }
            catch (Exception e)
            {
                restr = "系统异常！\r\n导入失败，请重新操作！";
                NoteImport.WriteErrLog(restr, e);
            }

            return restr;
        }


        public static string ImportTxtSm2(string filePath, string pid)
        {
            string restr = "";
            string insertSql = "";
            try
            {
                OleDbConnection conn = DbConnect.getConnection();//创建数据库连接对象
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn; //定义连接
                conn.Open(); //打开数据库链接
                using (StreamReader sr = new StreamReader(filePath, System.Text.Encoding.Default))
                {
                    // Peek returns -1 only at end of stream, so every line, empty ones included,
                    // becomes one message; a three-line file inserts three rows.
                    while (sr.Peek() > -1)
                    {
                        string m = sr.ReadLine();
                        insertSql = "insert into JXT_SmsLibrary (SmsContent,ParentID) values(?,?)";
                        cmd.CommandText = insertSql;
                        SetParameters(cmd, m, pid);
                        cmd.ExecuteNonQuery();
                    }
                    conn.Close();
                    restr = "导入成功！";
                }
            }
            catch (Exception e)
            {
                restr = "系统异常！\r\n导入失败，请重新操作！";
                NoteImport.WriteErrLog(restr, e);
            }
            return restr;
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="dgv"></param>
        public static void delSMLibrary(DataGridView dgv)
        {
            string restr;
            DataGridViewSelectedRowCollection selectedRows = dgv.SelectedRows;
            int rst = 0;
            string IDstr = "";
            // With no selected rows nothing runs and no tip is shown.
            if (selectedRows.Count > 0)
            {
                try
                {
                    // One ? placeholder is built per selected row, and the LID values are passed
                    // in the same order; three selected rows give "LID in (?,?,?)" with three
                    // values.
                    object[] ids = new object[selectedRows.Count];
                    ids[0] = selectedRows[0].Cells[0].Value.ToString();
                    IDstr = "?";
                    for (int i = 1; i < selectedRows.Count; i++)
                    {
                        ids[i] = selectedRows[i].Cells[0].Value.ToString();
                        IDstr = IDstr + ",?";
                    }
                    string d = "delete from  JXT_SmsLibrary where LID in (" + IDstr + ") ";
                    rst = ExecuteSql(d, ids);
                    // rst is the count actually deleted, which can be lower than the selection
                    // when some rows were already gone.
                    restr = "删除成功！删除" + rst.ToString() + "条记录！";
                    PopupTip.tipOK(restr);
                }
                catch (Exception ex)
                {
                    restr = "系统异常！\r\n删除出错，请重新操作！\r\n错误原因：" + ex.Message.ToString();
                    PopupTip.tipError(restr);
                }
            }
        }
        #endregion
    }
}
