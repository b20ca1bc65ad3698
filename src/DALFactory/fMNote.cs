/*
 * Two jobs share this class. Most upgrade routines probe for a table, column or metadata row and,
 * when DbConnect.GetBlackTable answers -1 or the row is missing, run DDL or an insert on a fresh
 * connection. Contact routines fill the group tree, add, rename and delete groups, bind client
 * rows to a grid using a saved view's columns, and delete clients in batches. fillDataGridView and
 * the recursive getgroupID share the static gidStr, which collects a group and its descendants as
 * a comma list for an IN clause.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using IXLETOR.Business;
using System.IO;
using System.Windows.Forms;

namespace IXLETOR.DALFactory
{
    class fMNote
    {
        //下面的方法用来自动创建本版当中需要新增加的数据表，所有涉及到新增加数据表的功能添加之后，都要自动
        //执行下面的方法。当数据表不存在的时候，将会自动创建，保证系统顺利匹配。
        public static void CreatTableBlack()    //用于创建黑名单分组表
        {
            // A result of -1 is taken to mean the probe query failed, so the table is absent; any
            // other value leaves the schema alone.
            int i = DbConnect.GetBlackTable("select * from JXT_Black"); //执行查询，判断是否存在黑名单表

            if (i == -1)
            {
                //如果不存在
                string strsql = "CREATE TABLE JXT_Black(BlacID Counter PRIMARY KEY NOT NULL ,";
                // Counter makes BlacID an auto-numbered key; phone text is capped at 15 characters
                // and the remark at 100.
                strsql += "BlacPhone string(15) NOT NULL,BlacRemark string(100))";  //构建sql语句

                OleDbConnection myConnection = DbConnect.getConnection();   //新开一个连接

                OleDbCommand myCommand = new OleDbCommand(strsql, myConnection);    //构建myCommand

                // There is no try block, so a failure to open or execute propagates to the caller.
                myConnection.Open();    //打开连接

                myCommand.ExecuteNonQuery();    //执行

                myConnection.Close();   //关闭连接
            }

        }

        #region
        //用于数据库的免整
        public static void AddIsBirthAdvance()      //用于给系统设置表添加生日免打标识字段
        {
            // Selecting the column itself is the probe: the query fails, giving -1, when the
            // column is missing.
            int i = DbConnect.GetBlackTable("select  IsBirthAdvance from JXT_SystemSet");  //执行查询，判断是否存在该字段

            if (i == -1)
            {
                //如果不存在
                string strsql = "ALTER TABLE JXT_SystemSet ADD column IsBirthAdvance YesNo ";  //构建sql语句

                OleDbConnection myConnection = DbConnect.getConnection();   //新开一个连接

                OleDbCommand myCommand = new OleDbCommand(strsql, myConnection);    //构建myCommand

                myConnection.Open();    //打开连接

                myCommand.ExecuteNonQuery();    //执行

                myConnection.Close();   //关闭连接
            }
            else
            { }
        }

        public static void Addnonglibirthday()      //用于客户信息表里添加农历生日字段
        {
            // Same probe-then-alter pattern as AddIsBirthAdvance, here adding a text column to the
            // client table.
            int i = DbConnect.GetBlackTable("select  Lunarbirthday  from  JXT_ClientInfo");  //执行查询，判断是否存在该字段

            if (i == -1)
            {
                //如果不存在
                string strsql = "ALTER TABLE JXT_ClientInfo ADD column Lunarbirthday varchar ";  //构建sql语句

                OleDbConnection myConnection = DbConnect.getConnection();   //新开一个连接

                OleDbCommand myCommand = new OleDbCommand(strsql, myConnection);    //构建myCommand

                myConnection.Open();    //打开连接

                myCommand.ExecuteNonQuery();    //执行

                myConnection.Close();   //关闭连接
            }
            else
            { }
        }

        public static void Addnonglibrary()     //用于在自定义栏位中添加农历生日的标识
        {
            // This step checks a row rather than the schema: the column added by Addnonglibirthday
            // is registered here so custom-field lists, such as the view columns fillDataGridView
            // reads, can name it.
            DataTable myDt = DbConnect.gettable("select 1  from  JXT_CustomFields where AFieldName='Lunarbirthday'");  //查询语句

            if (myDt.Rows.Count > 0)    //判断查询结果
            { }
            else
            {
                // Inserts the table name, field name, caption, type text and a display width of
                // 100, the last given as quoted text.
                string strsql = "insert into JXT_CustomFields (atablename,AFieldName,AFieldCaption,afieldtype,adisplaywidth) values('JXT_ClientInfo','Lunarbirthday','农历生日','文本','100')";    //构建sql语句

                OleDbConnection myConnection = DbConnect.getConnection();   //新开一个连接

                OleDbCommand myCommand = new OleDbCommand(strsql, myConnection);    //构建myCommand

                myConnection.Open();    //打开连接

                myCommand.ExecuteNonQuery();    //执行

                myConnection.Close();   //关闭连接
            }
        }

        public static void AddIsAutomatic()     //用于判断是否是自动添加还是信息模版添加
        {
            // Same probe-then-alter pattern; IsAutomatic, ZhuFuYu and GroupID are all added to
            // JXT_SystemSet as varchar with no length given.
            int i = DbConnect.GetBlackTable("select  IsAutomatic  from  JXT_SystemSet");  //执行查询，判断是否存在该字段

            if (i == -1)
            {
                //如果不存在
                string strsql = "ALTER TABLE JXT_SystemSet ADD column IsAutomatic varchar ";  //构建sql语句

                OleDbConnection myConnection = DbConnect.getConnection();   //新开一个连接

                OleDbCommand myCommand = new OleDbCommand(strsql, myConnection);    //构建myCommand

                myConnection.Open();    //打开连接

                myCommand.ExecuteNonQuery();    //执行

                myConnection.Close();   //关闭连接
            }
            else
            { }
        }

        public static void AddZhuFuYu()     //用于给祝福预警添加头颈尾
        {
            int i = DbConnect.GetBlackTable("select  ZhuFuYu  from  JXT_SystemSet");  //执行查询，判断是否存在该字段

            if (i == -1)
            {
                //如果不存在
                string strsql = "ALTER TABLE JXT_SystemSet ADD column ZhuFuYu varchar ";  //构建sql语句

                OleDbConnection myConnection = DbConnect.getConnection();   //新开一个连接

                OleDbCommand myCommand = new OleDbCommand(strsql, myConnection);    //构建myCommand

                myConnection.Open();    //打开连接

                myCommand.ExecuteNonQuery();    //执行

                myConnection.Close();   //关闭连接
            }
            else
            { }
        }

        public static void AddGroupID()     //用于记录分组按生日预警的分组FID
        {
            // This GroupID column belongs to JXT_SystemSet and is separate from the GroupID column
            // of JXT_ClientInfo used by the contact routines.
            int i = DbConnect.GetBlackTable("select  GroupID  from  JXT_SystemSet");  //执行查询，判断是否存在该字段

            if (i == -1)
            {
                //如果不存在
                string strsql = "ALTER TABLE JXT_SystemSet ADD column GroupID varchar ";  //构建sql语句

                OleDbConnection myConnection = DbConnect.getConnection();   //新开一个连接

                OleDbCommand myCommand = new OleDbCommand(strsql, myConnection);    //构建myCommand

                myConnection.Open();    //打开连接

                myCommand.ExecuteNonQuery();    //执行

                myConnection.Close();   //关闭连接
            }
            else
            { }
        }
        #endregion

        #region
        public static void SelectLoad(TreeView tv)    //绑定数据库查询生日预警组
        {
            // Loads every group ordered by GID ascending into the tree; Load below runs the
            // identical query.
            commonOperate.Load("select * from JXT_GroupInfo order by GID asc ", tv);
        }
        #endregion

        public static void AddMMSField()    //用于在短信分类发件箱里增加彩信内容栏位
        {
            OleDbConnection myConnection = DbConnect.getConnection();   //创建数据库连接
            OleDbCommand myCommand = new OleDbCommand();    //创建OleDbCommand
            // Only JXT_MMDraftBox is probed: if its MsTitle column exists, none of the five tables
            // is touched, and if not, all ten statements run.
            int j = DbConnect.GetBlackTable("select MsTitle from JXT_MMDraftBox");

            if (j == -1)
            {
                try
                {
                    myCommand.Connection = myConnection;    //用创建好的数据库连接实例化OleDbCommand
                    myConnection.Open();    //打开数据库连接
                    // All ten statements share one transaction, so the first failure jumps to the
                    // rollback and the later statements never run.
                    myCommand.Transaction = myConnection.BeginTransaction();    //开启数据库事物
                    string cmdSql1 = "ALTER TABLE JXT_MMDraftBox ADD column MsTitle char";   //创建修改彩信表中的栏位的cmdSql
                    myCommand.CommandText = cmdSql1;    //为当前OleDbCommand绑定SQL语句
                    myCommand.ExecuteNonQuery();    //执行修改表结构

                    // SmsContent becomes longbinary so each box can hold binary content.
                    string cmdSql9 = "ALTER TABLE JXT_MMDraftBox ALTER COLUMN SmsContent longbinary";   //创建修改彩信表中的栏位的cmdSql
                    myCommand.CommandText = cmdSql9;    //为当前OleDbCommand绑定SQL语句
                    myCommand.ExecuteNonQuery();    //执行修改表结构

                    string cmdSql2 = "ALTER TABLE JXT_MmFailedBox ADD column MsTitle char";
                    myCommand.CommandText = cmdSql2;    //为当前OleDbCommand绑定SQL语句
                    myCommand.ExecuteNonQuery();    //执行修改表结构

                    string cmdSql10 = "ALTER TABLE JXT_MmFailedBox ALTER COLUMN SmsContent longbinary";   //创建修改彩信表中的栏位的cmdSql
                    myCommand.CommandText = cmdSql10;    //为当前OleDbCommand绑定SQL语句
                    myCommand.ExecuteNonQuery();    //执行修改表结构

                    string cmdSql3 = "ALTER TABLE JXT_MmInBox ADD column MsTitle char";
                    myCommand.CommandText = cmdSql3;    //为当前OleDbCommand绑定SQL语句
                    myCommand.ExecuteNonQuery();    //执行修改表结构

                    string cmdSql11 = "ALTER TABLE JXT_MmInBox ALTER COLUMN SmsContent longbinary";   //创建修改彩信表中的栏位的cmdSql
                    myCommand.CommandText = cmdSql11;    //为当前OleDbCommand绑定SQL语句
                    myCommand.ExecuteNonQuery();    //执行修改表结构

                    string cmdSql4 = "ALTER TABLE JXT_MmOutBox ADD column MsTitle char";
                    myCommand.CommandText = cmdSql4;    //为当前OleDbCommand绑定SQL语句
                    myCommand.ExecuteNonQuery();    //执行修改表结构

                    string cmdSql12 = "ALTER TABLE JXT_MmOutBox ALTER COLUMN SmsContent longbinary";   //创建修改彩信表中的栏位的cmdSql
                    myCommand.CommandText = cmdSql12;    //为当前OleDbCommand绑定SQL语句
                    myCommand.ExecuteNonQuery();    //执行修改表结构

                    string cmdSql5 = "ALTER TABLE JXT_MmSentBox ADD column MsTitle char";
                    myCommand.CommandText = cmdSql5;    //为当前OleDbCommand绑定SQL语句
                    myCommand.ExecuteNonQuery();    //执行修改表结构

                    string cmdSql13 = "ALTER TABLE JXT_MmSentBox ALTER COLUMN SmsContent longbinary";   //创建修改彩信表中的栏位的cmdSql
                    myCommand.CommandText = cmdSql13;    //为当前OleDbCommand绑定SQL语句
                    myCommand.ExecuteNonQuery();    //执行修改表结构


                    myCommand.Transaction.Commit();     //提交事物
                }
                catch (Exception)
                {
                    // The exception is swallowed after rolling back, so callers cannot tell
                    // whether the upgrade took place.
                    myCommand.Transaction.Rollback();   //事物回滚
                }
                finally
                {
                    myConnection.Close();   //关闭连接
                    myConnection = null;
                }
            }
        }

        public static void ModifyPhone()    //用于修改客户信息表中手机号码内容长度
        {
            // Runs on every call with no probe, widening MobilePhone to 35 characters; any failure
            // propagates to the caller.
            string cmdSql1 = "ALTER   TABLE  JXT_ClientInfo   ALTER   MobilePhone   varchar(35)";
            OleDbConnection myConnection = DbConnect.getConnection();   //创建数据库连接
            OleDbCommand myCommand = new OleDbCommand(cmdSql1, myConnection);
            myConnection.Open();    //打开数据库连接
            myCommand.ExecuteNonQuery();    //执行修改表结构
            myConnection.Close();   //关闭连接
        }


        //用于系统预置短语库
        public static void AddLibrary()         //用于添加短语库
        {
            // The presence of this one group name marks the phrase library as already imported.
            DataTable myDt = DbConnect.gettable("select * from JXT_SmsGroup  where GroupName='DM 直投促销方式'");  //查询是否已导入短语库
            if (myDt.Rows.Count == 0)   //判断查询结果
            {
                FileInfo fi = fileLocation.getSql();    //获取文件路径
                StreamReader myStreamReader = new StreamReader(fi.FullName, System.Text.Encoding.Default);  //实例化文件读取对象
                // Declining returns without importing, and since the group is still missing, the
                // question comes back the next time this runs.
                if (MessageBox.Show("系统接下来自动为您导入短语库，是否现在开始导入？", "添加短语库", MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                PopupTip.tipOK("系统接下来自动为您导入短语库，请稍等！");
                IXLETOR.WinForm.TestSpeed tss = new IXLETOR.WinForm.TestSpeed();
                // ShowDialog blocks until the TestSpeed form closes, so the completion tip appears
                // only after it.
                tss.ShowDialog();
                PopupTip.tipOK("导入短语库完成！");
            }
        }


        //联系人管理
        public static void Load(TreeView tv)
        {
            commonOperate.Load("select * from JXT_GroupInfo order by GID asc ", tv);
        }
        public static string AddNoteGroup(string gName, int pId)   //增加组
        {
            string msg = "";
            // Names must be unique across the whole group table, whatever the parent.
            string strSql = " select * from JXT_GroupInfo where GroupName='" + EscapeSql(gName) + "' ";
            if (DbConnect.checkExist(strSql))
            {
                msg = "该分组已经存在，不能创建已经存在的分组！";
                return msg;
            }
            else
            {
                // -1 stands for no parent and is stored as parent 0.
                if (pId == -1)
                {
                    pId = 0;
                }
                string strSQL = "insert into JXT_GroupInfo (GroupName,ParentID)values('" + EscapeSql(gName) + "','" + pId + "')";
                try
                {
                    // If insertRow returns anything but 1 without throwing, msg stays empty and
                    // the empty string is returned.
                    if (DbConnect.insertRow(strSQL) == 1) msg = "创建分组成功！";
                }
                catch (Exception)
                {
                    msg = "系统异常，请重新操作！";
                }
                return msg;
            }
        }
        /// <summary>
        /// Shared accumulator: fillDataGridView seeds it with the chosen group ID and getgroupID
        /// appends every descendant, giving for example "1,2,5" for the IN clause.
        /// </summary>
        public static string gidStr = "";
        public static void fillDataGridView(string vName, string gName, DataGridView dgv, Label lb, bool groupOnly)
        {

            try
            {
                // Picks the view's columns whose Display flag is -1, in DisplayOrder, as field
                // name and caption pairs.
                string vSql = "select a.AFieldName,a.AFieldCaption from JXT_CustomFields a,JXT_ViewInfo b where a.CID = b.FieldID and b.ViewName='" + EscapeSql(vName) + "' and b.Display=-1 order by b.DisplayOrder ";
                DataTable dt = DbConnect.gettable(vSql);
                if (dt.Rows.Count != 0)
                {
                    // Captions are aliased inside single quotes; the loop after the query strips
                    // those quotes from the returned column names.
                    string strSql = " select  CID," + dt.Rows[0][0].ToString() + " as '" + dt.Rows[0][1] + "'";
                    for (int i = 1; i < dt.Rows.Count; i++)
                    {
                        strSql = strSql + "," + dt.Rows[i][0].ToString() + " as '" + dt.Rows[i][1] + "'";
                    }
                    // With gName "-1", groupOnly shows rows whose GroupID is -1 and otherwise
                    // every client; with a real group, groupOnly shows that group alone and
                    // otherwise the group with all its descendants.
                    if (gName != "-1")
                    {
                        if (groupOnly)
                        {
                            strSql += " from JXT_ClientInfo where  GroupID =" + gName + "  order by CID asc ";

                        }
                        else
                        {
                            // gidStr must be seeded before getgroupID runs, since getgroupID only
                            // appends to it.
                            gidStr = gName;
                            getgroupID(gName);//赋值完整的群组编号到gid中
                            strSql += " from JXT_ClientInfo where  GroupID in(" + gidStr + ")  order by CID asc ";
                        }
                    }
                    else
                    {
                        if (groupOnly)
                        {
                            strSql += " from JXT_ClientInfo where  GroupID= -1 order by CID asc ";
                        }
                        else
                        {
                            strSql += " from JXT_ClientInfo order by CID asc ";

                        }
                    }
                    DataTable ds = DbConnect.gettable(strSql);
                    //处理匿名列名
                    for (int i = 1; i < ds.Columns.Count; i++)
                    {
                        string str = ds.Columns[i].ToString();
                        string[] str2 = str.Replace("'", "@").Split('@');
                        ds.Columns[i].ColumnName = str2[1].ToString();
                    }

                    dgv.DataSource = ds;
                    dgv.Columns[0].Visible = false;

                    try
                    {
                        // Widens the phone column when the view includes it; if it is absent, the
                        // lookup throws and is ignored.
                        dgv.Columns["手机号码"].Width = 177;
                    }
                    catch (Exception ex)
                    { }

                    dgv.DefaultCellStyle.BackColor = System.Drawing.Color.White;  //设置单元格的默认颜色

                    // Counts rows in the result and rows selected right after binding.
                    lb.Text = "共" + ds.Rows.Count.ToString() + "行,选中" + dgv.SelectedRows.Count.ToString() + "行";   //用于显示搜索结果以及被选中的行数

                }
            }
            catch (Exception ex)
            {
                string gb = "fillDataGridView方法出错！";
                NoteImport.WriteErrLog(gb, ex);
            }
        }
        public static void getgroupID(string gid)//递归获得群组编号
        {
            // Depth-first walk: each child is appended, then its own children. With group 1
            // holding 2, and 2 holding 5, gidStr goes from 1 to 1,2 to 1,2,5.
            DataTable dt = DbConnect.gettable(" select GID from JXT_GroupInfo where ParentID=" + gid + " ");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                gidStr = (gidStr + "," + dt.Rows[i][0].ToString());
                getgroupID(dt.Rows[i][0].ToString());
            }
        }
        public static void delClient(DataGridView dgv)//删除选中客户，传递值为客户编号
        {
            DataGridViewSelectedRowCollection rows = dgv.SelectedRows;
            int iNum = 0;
            string cidList = "";
            try
            {
                string strSql;
                // Below 500 selected rows one IN list deletes them all; with no rows selected,
                // rows[0] throws and the error tip is shown.
                if (rows.Count < 500)
                {
                    #region
                    cidList = rows[0].Cells[0].Value.ToString();
                    int j;
                    for (j = 1; j < rows.Count; j++)
                    {
                        cidList = cidList + "," + rows[j].Cells[0].Value.ToString();
                    }
                    strSql = "delete from JXT_ClientInfo where CID in (" + cidList + ") ";

                    DbConnect.delData(strSql);
                    iNum = rows.Count;
                    #endregion
                }
                else
                {

                    #region
                    // Each pass takes rows[i], moves i on by one, adds up to 500 more and then
                    // skips 500, so a batch holds up to 501 IDs. For 1200 rows the batches are
                    // rows 0-500, 501-1001 and 1002-1199.
                    int i = 0;
                    while (i < rows.Count)
                    {
                        cidList = rows[i].Cells[0].Value.ToString();
                        i++;
                        int intA;
                        int intB;
                        // When 500 or fewer rows remain after i, the else branch takes all of
                        // them; intA can be 0, leaving a batch of one ID.
                        if ((i + 500) < rows.Count)
                        {
                            intB = i + 500;
                            for (int j = i; j < intB; j++)
                            {
                                cidList = cidList + "," + rows[j].Cells[0].Value.ToString();
                            }
                            strSql = "delete from JXT_ClientInfo where CID in (" + cidList + ") ";

                            DbConnect.delData(strSql);
                        }
                        else
                        {
                            intA = rows.Count - i;
                            for (int j = i; j < (i + intA); j++)
                            {
                                cidList = cidList + "," + rows[j].Cells[0].Value.ToString();
                            }

                            strSql = "delete from JXT_ClientInfo where CID in (" + cidList + ") ";

                            DbConnect.delData(strSql);
                        }
                        i += 500;

                    }
                    // The reported count is the number of selected rows, not the number the
                    // database removed.
                    iNum = rows.Count;
                    #endregion
                }
                string strTip = "删除成功！删除" + iNum.ToString() + "条记录！";
                PopupTip.tipOK(strTip);
                
            }
            catch (Exception ex)
            {

                string st = "系统异常！\r\n删除出错，请重新操作！";
                PopupTip.tipError(st);
            }
        }
        public static string delClient(string cid)
        {
            string msg;
            try
            {
                // cid goes in unquoted, so it must be numeric text.
                string strSql = "delete from JXT_ClientInfo where CID =" + cid + " ";
                DbConnect.delData(strSql);
                msg = "删除成功！";
            }
            catch (Exception)
            {
                msg = "系统异常！\r\n删除出错，请重新操作！";
            }
            return msg;
        }
        public static string delNode(int nodeIndex)  //删除所选分组及包含的联系人记录
        {
            string msg = "";
            try
            {
                OleDbConnection myConnection = DbConnect.getConnection();
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = myConnection;
                myConnection.Open();
                // The group row and the clients whose GroupID matches go in one transaction; child
                // groups and their clients are not touched.
                myCommand.Transaction = myConnection.BeginTransaction();
                string myStr = " delete from JXT_GroupInfo where GID=" + nodeIndex.ToString() + " ";
                myCommand.CommandText = myStr;
                myCommand.ExecuteNonQuery();
                string myStr4 = "delete from JXT_ClientInfo where GroupID=" + nodeIndex.ToString() + " ";
                myCommand.CommandText = myStr4;
                myCommand.ExecuteNonQuery();
                myCommand.Transaction.Commit();
                myConnection.Close();
                msg = "删除成功！";
            }
            catch (Exception ex)
            {
                // Any failure, including one on opening the connection, yields the same error
                // message.
                msg = "系统异常！\r\n删除出错，请重新操作！";
            }
            return msg;
        }
        public static int SelectGID(string strsql)   //查询分组GID
        {
            DataTable dt = DbConnect.gettable(strsql);
            // Reads the first column of the first row; an empty result throws to the caller.
            int a = Convert.ToInt32(dt.Rows[0][0].ToString());
            return a;
        }
        public static string delNode2(int nodeIndex)  //删除所选分组、不包含的联系人记录
        {
            string msg = "";
            try
            {
                OleDbConnection myConnection = DbConnect.getConnection();
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = myConnection;
                myConnection.Open();
                myCommand.Transaction = myConnection.BeginTransaction();
                // Removes only the group row; its clients keep a GroupID that no longer has a
                // group.
                string myStr = " delete from JXT_GroupInfo where GID=" + nodeIndex.ToString() + " ";
                myCommand.CommandText = myStr;
                myCommand.ExecuteNonQuery();
                myCommand.Transaction.Commit();
                myConnection.Close();
                msg = "删除成功！";
            }
            catch (Exception ex)
            {
                msg = "系统异常！\r\n删除出错，请重新操作！";
            }
            return msg;
        }

        public static string reNameGroup(string newName, int nodeId)     //重命名组
        {
            string msg = "";
            // GID 0 is refused outright, before any database access.
            if (nodeId == 0)
            {
                msg = "该组不能重命名！";
                return msg;
            }
            else
            {
                try
                {
                    // Renaming a group to its own current name also counts as a clash, since the
                    // check does not exclude nodeId.
                    string strSQl = "select * from JXT_GroupInfo where GroupName='" + EscapeSql(newName) + "' ";
                    if (DbConnect.checkExist(strSQl))
                    {
                        msg = "该分组已经存在，不能创建已经存在的分组！";
                        return msg;
                    }
                    string strSQL = "update JXT_GroupInfo set GroupName='" + EscapeSql(newName) + "' where GID=" + nodeId + " ";
                    DbConnect.updatedata(strSQL);
                    msg = "重命名成功！";
                }
                catch (Exception)
                {
                    msg = "系统异常！\r\n重命名出错，请重新操作！";
                }
                return msg;
            }
        }

        public static string reNameGroup2(string newName, int nodeId)     //重命名组
        {
            string msg = "";
            if (nodeId == 0)
            {
                msg = "该组不能重命名！";
                return msg;
            }
            else
            {
                try
                {
                    // Same as reNameGroup but against the phrase groups in JXT_SmsGroup, keyed by
                    // PID.
                    string strSQl = "select * from JXT_SmsGroup where GroupName='" + EscapeSql(newName) + "' ";
                    if (DbConnect.checkExist(strSQl))
                    {
                        msg = "该分组已经存在，不能创建已经存在的分组！";
                        return msg;
                    }
                    string strSQL = "update JXT_SmsGroup set GroupName='" + EscapeSql(newName) + "' where PID=" + nodeId + " ";
                    DbConnect.updatedata(strSQL);
                    msg = "重命名成功！";
                }
                catch (Exception)
                {
                    msg = "系统异常！\r\n重命名出错，请重新操作！";
                }
                return msg;
            }
        }

        public static void delGroupData(string gid)    //删除该组里的所有联系人
        {
            string rs = DbConnect.delData(" delete from JXT_ClientInfo where GroupID= " + gid + "  ");
            // delData's text "0" is treated as failure, so clearing an already empty group reports
            // an error.
            if (rs != "0")
            {
                PopupTip.tipOK("删除成功！");
            }
            else
            {
                PopupTip.tipError("删除失败，请重新操作！");
            }
        }

        private static string EscapeSql(string value)    //转义单引号，防止SQL注入
        {
            // Doubles each single quote so a name stays inside its quoted literal; null passes
            // through.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
