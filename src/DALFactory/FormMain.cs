/*
 * Static helpers behind the main window style grid, menu and date-picker controls, collect
 * recipients' mobile numbers into one-column DataTables, toggle context menus for the message
 * folders, and send text and multimedia messages. The group methods scan each stored phone value
 * for 11-character candidates and emit rows laid out as number, three spaces, name. They then pass
 * those rows through fileterRepeat so that each number appears once. Ids that come from callers or
 * grid cells go through safeIdList before being joined into SQL text. The send methods check the
 * blacklist, build a request with JXTMessageByte, poll JXTSocket with fixed retries, and file the
 * result into the sent, outbox or failure folder through NoteBox.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;
using System.Net.Sockets;

using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using IXLETOR.Business;
using IXLETOR.WinForm;

namespace IXLETOR.DALFactory
{
    class FormMain
    {
        #region 界面美化
        /// <summary>
        /// Applies the shared grid skin to each grid and then detaches any bound data, so the grids
        /// start empty until a caller assigns a new DataSource.
        /// </summary>
        public static void SkinDGV(DataGridView[] dgv)
        {
            for (int i = 0; i < dgv.Length; i++)
            {
                skinContainer.skinDgv(dgv[i]);
                dgv[i].DataSource = null;
                
            }
        }

        /// <summary>
        /// Each menu is skinned, loses its image column, gets a 200-pixel margin on every side and
        /// is hidden; callers must set Visible or call Show to display it.
        /// </summary>
        public static void skinCmp(ContextMenuStrip[] cmp)
        {
            for (int i = 0; i < cmp.Length; i++)
            {
                skinContainer.skincontextMenuStrip(cmp[i]);
                cmp[i].ShowImageMargin = false;
                System.Windows.Forms.Padding padding1 = new System.Windows.Forms.Padding(200);
                cmp[i].Margin = padding1;
                cmp[i].Visible = false;
            }
        }

        public static void skinDtp(DateTimePicker[] dtp)
        {
            for (int i = 0; i < dtp.Length; i++)
            {
                skinContainer.skinDTP(dtp[i]);
            }
        }
        #endregion

        //只保留数字、逗号和负号，防止拼接到SQL中的编号被注入
        private static string safeIdList(string ids)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in ids ?? "")
            {
                // For example "4a,7" becomes "4,7", "-3" is kept as it is, and null yields an
                // empty string.
                if ((ch >= '0' && ch <= '9') || ch == ',' || ch == '-')
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        #region 手机群发 所用方法
        /// <summary>
        /// Returns deduplicated "number   name" rows for the clients in a group, optionally with
        /// its direct child groups, or for every client when groupName is "-1". Numbers and names
        /// are read by two separate queries and paired by row index, so both queries must return
        /// clients in the same order.
        /// </summary>
        public static DataTable SendGroupSM(String groupName)
        {
            String str = "";
            DataTable dt;
            DataTable dbCopyMob = new DataTable();
            DataTable tempdt = new DataTable();
            DataTable endt=new DataTable();
            DataTable dtname = new DataTable();
            ArrayList mobArray = new ArrayList();
            ArrayList mans = new ArrayList();
            if (groupName == "-1")//全选
            {
                dt = DbConnect.gettable("SELECT MobilePhone FROM JXT_ClientInfo ");
                dtname = DbConnect.gettable("SELECT ClientName FROM JXT_ClientInfo ");
            }
            else
            {
                // With FormJXT.blRdb set, only the given group is used; otherwise the groups whose
                // ParentID equals it are added. Example: group 5 with children 7 and 9 gives the
                // list "5,7,9", and a group without children gives "5". Children of children are
                // not followed.
                if (FormJXT.blRdb == true)
                {
                    str = safeIdList(groupName);
                }
                else
                {
                    DataTable dtb2 = DbConnect.gettable("SELECT GID from JXT_GroupInfo where ParentID=" + safeIdList(groupName));
                    str = safeIdList(groupName);
                    for (int r = 0; r < dtb2.Rows.Count; r++)
                    {
                        str = str + "," + dtb2.Rows[r][0].ToString();
                    }
                }

                dt = DbConnect.gettable("SELECT MobilePhone FROM JXT_ClientInfo where GroupID in(" + str + ")");
                dtname = DbConnect.gettable("SELECT ClientName FROM JXT_ClientInfo where GroupID in(" + str + ")");
            }

            // When no client matches, dbCopyMob stays the column-less table created above, and
            // fileterRepeat then returns an empty table with no columns.
            if (dt.Rows.Count > 0)
            {
                dbCopyMob = dt.Clone();
                dbCopyMob.Clear();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strMob = dt.Rows[i][0].ToString();
                    string strname = dtname.Rows[i][0].ToString();
                    // Every 11-character window of the stored value is tested, sliding one
                    // character at a time, and each window that commonOperate.IsBeginNum accepts
                    // is collected. An 11-character value has exactly one window (j = 0), while a
                    // value shorter than 11 has none, so that client adds no rows.
                    for (int j = 0; j <= strMob.Length - 11; j++)
                    {
                        string strMob1 = strMob.Substring(j, 11);
                        if (strMob1 == "")
                        {
                            continue;
                        }
                        else if (commonOperate.IsBeginNum(strMob1))
                        {
                            mobArray.Add(strMob1);
                        }
                    }

                    string[] mobstr = (string[])mobArray.ToArray(typeof(string));
                    mobArray.Clear();
                    // Only one, two or three accepted windows produce output; zero windows, or
                    // more than three, leave this client out entirely. Each stored row is the
                    // window, three spaces and the client name, which is the layout that
                    // fileterRepeat and BirthTable split at character 11.
                    if (mobstr.Length == 2)
                    {
                        // Only the first window of a pair is trimmed; if it held spaces it becomes
                        // shorter than 11 characters and the length test below drops it.
                        string tempMob1 = mobstr[0].ToString().Trim();
                        
                        if (tempMob1.Length == 11)
                        {
                            DataRow dr1 = dbCopyMob.NewRow();
                            dr1[0] = tempMob1 + "   " + strname;
                            dbCopyMob.Rows.Add(dr1);
                        }

                        string tempMob2 = mobstr[1].ToString();
                        if (tempMob2.Length == 11)
                        {
                            DataRow dr2 = dbCopyMob.NewRow();
                            dr2[0] = tempMob2 + "   " + strname;
                            dbCopyMob.Rows.Add(dr2);
                        }
                    }
                    else if (mobstr.Length == 3)
                    {
                        string tempMob1 = mobstr[0].ToString();
                        if (tempMob1.Length == 11)
                        {
                            DataRow dr1 = dbCopyMob.NewRow();
                            dr1[0] = tempMob1 + "   " + strname;
                            dbCopyMob.Rows.Add(dr1);
                        }

                        string tempMob2 = mobstr[1].ToString();
                        if (tempMob2.Length == 11)
                        {
                            DataRow dr2 = dbCopyMob.NewRow();
                            dr2[0] = tempMob2 + "   " + strname;
                            dbCopyMob.Rows.Add(dr2);
                        }

                        string tempMob3 = mobstr[2].ToString();
                        if (tempMob3.Length == 11)
                        {
                            DataRow dr3 = dbCopyMob.NewRow();
                            dr3[0] = tempMob3 + "   " + strname;
                            dbCopyMob.Rows.Add(dr3);
                        }
                    }
                    else if (mobstr.Length == 1)
                    {
                        if (mobstr[0].ToString().Length == 11)
                        {
                            DataRow dr1 = dbCopyMob.NewRow();
                            dr1[0] = mobstr[0].ToString() + "   " + strname;
                            dbCopyMob.Rows.Add(dr1);
                        }
                    }
                }
            }
            // Removes later rows whose first 11 characters repeat an earlier number, keeping the
            // first name seen.
            endt = fileterRepeat(dbCopyMob);
            return endt;
        }

        /// <summary>
        /// Uses the same extraction as SendGroupSM, but for an explicit list of group ids, with no
        /// child lookup and no "-1" case.
        /// </summary>
        public static DataTable GroupSM(string[] groupName)
        {
            DataTable dt, dtname;
            DataTable dbCopyMob;
            ArrayList mobArray = new ArrayList();
            String str = "";
            for (int i = 0; i < groupName.Length; i++)
            {
                str = str + groupName[i].ToString() + ",";
            }
            // Example: {"3", "8"} is joined to "3,8," and trimmed to "3,8" before filtering. The
            // clone below runs even when no client matches, so an empty result keeps the schema of
            // the query result.
            str = safeIdList(str.TrimEnd(new char[] { ',' }));
            dt = DbConnect.gettable("SELECT  MobilePhone FROM JXT_ClientInfo where GroupID in(" + str + ")");
            dtname = DbConnect.gettable("SELECT  ClientName FROM JXT_ClientInfo where GroupID in(" + str + ")");
            dbCopyMob = dt.Clone();
            dbCopyMob.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string strMo = dt.Rows[i][0].ToString().Trim();
                string strname = dtname.Rows[i][0].ToString().Trim();
                for (int j = 0; j <= dt.Rows[i][0].ToString().Length - 11; j++)
                {
                    string strMob = dt.Rows[i][0].ToString().Substring(j, 11);
                    if (strMob == "")
                    {
                        continue;
                    }
                    else if (commonOperate.IsBeginNum(strMob))
                    {
                        mobArray.Add(strMob);
                    }
                }

                string[] mobstr = (string[])mobArray.ToArray(typeof(string));
                mobArray.Clear();
                if (mobstr.Length == 2)
                {
                    string tempMob1 = mobstr[0].ToString().Trim();
                    
                    if (tempMob1.Length == 11)
                    {
                        DataRow dr1 = dbCopyMob.NewRow();
                        dr1[0] = tempMob1 + "   " + strname;
                        dbCopyMob.Rows.Add(dr1);
                    }

                    string tempMob2 = mobstr[1].ToString();
                    if (tempMob2.Length == 11)
                    {
                        DataRow dr2 = dbCopyMob.NewRow();
                        dr2[0] = tempMob2 + "   " + strname;
                        dbCopyMob.Rows.Add(dr2);
                    }
                }
                else if (mobstr.Length == 3)
                {
                    string tempMob1 = mobstr[0].ToString();
                    if (tempMob1.Length == 11)
                    {
                        DataRow dr1 = dbCopyMob.NewRow();
                        dr1[0] = tempMob1 + "   " + strname;
                        dbCopyMob.Rows.Add(dr1);
                    }

                    string tempMob2 = mobstr[1].ToString();
                    if (tempMob2.Length == 11)
                    {
                        DataRow dr2 = dbCopyMob.NewRow();
                        dr2[0] = tempMob2 + "   " + strname;
                        dbCopyMob.Rows.Add(dr2);
                    }

                    string tempMob3 = mobstr[2].ToString();
                    if (tempMob3.Length == 11)
                    {
                        DataRow dr3 = dbCopyMob.NewRow();
                        dr3[0] = tempMob3 + "   " + strname;
                        dbCopyMob.Rows.Add(dr3);
                    }
                }
                else if (mobstr.Length == 1)
                {
                    if (mobstr[0].ToString().Length == 11)
                    {
                        DataRow dr1 = dbCopyMob.NewRow();
                        dr1[0] = mobstr[0].ToString() + "   " + strname;
                        dbCopyMob.Rows.Add(dr1);
                    }
                }
            }
            DataTable endt = fileterRepeat(dbCopyMob);
            return endt;
        }

        #region 过滤重复项，把姓名分开
        /// <summary>
        /// 过滤重复项
        /// </summary>
        public static DataTable fileterRepeat(DataTable mydt)
        {
            // Copy followed by Clear keeps the columns of mydt while removing its rows. Each input
            // row must be at least 11 characters long or Substring throws; rows built by the
            // methods above always are.
            DataTable dbCopyMob = mydt.Copy();
            ArrayList mobArray = new ArrayList();
            dbCopyMob.Clear();
            for (int i = 0; i < mydt.Rows.Count; i++)
            {
                string strMob = mydt.Rows[i][0].ToString();
                string hm = strMob.Substring(0, 11);
                string xm = strMob.Substring(11);
                DataRow drmob = dbCopyMob.NewRow();
                drmob[0] = hm + xm;
                if (dbCopyMob.Rows.Count == 0)
                {
                    dbCopyMob.Rows.Add(drmob);
                    mobArray.Add(hm);
                }
                else
                {
                    // mobArray holds the numbers already kept, so duplicates are dropped in input
                    // order. Example: two rows starting with the same number N, named A and then
                    // B, leave only the A row.
                    if (!mobArray.Contains(hm))
                    {
                        dbCopyMob.Rows.Add(drmob);
                        mobArray.Add(hm);
                    }
                    continue;
                }
            }

            return dbCopyMob;
        }

        /// <summary>
        /// Deduplicates on the first 11 characters like fileterRepeat, but writes each kept row as
        /// the number, three spaces, then everything after character 11. An input already in the
        /// three-space layout therefore comes out with six spaces between number and name. cDt only
        /// tracks the kept numbers; cDt1 is what is returned.
        /// </summary>
        public static DataTable BirthTable(DataTable mydt)
        {
            DataTable cDt = mydt.Copy();
            DataTable cDt1 = mydt.Copy();
            cDt.Clear();
            cDt1.Clear();
            for (int i = 0; i < mydt.Rows.Count; i++)
            {
                int num = 0;
                string strMob = mydt.Rows[i][0].ToString();
                string hm = strMob.Substring(0, 11);
                string xm = strMob.Substring(11);
                DataRow dr = cDt.NewRow();
                DataRow dr1 = cDt1.NewRow();
                dr1[0] = hm + "   " + xm;
                dr[0] = hm;
                if (cDt.Rows.Count == 0)
                {
                    cDt.Rows.Add(dr);
                    cDt1.Rows.Add(dr1);
                }
                else
                {
                    // Linear scan over the numbers kept so far; num counts matches, and any match
                    // skips the row.
                    for (int j = 0; j < cDt.Rows.Count; j++)
                    {
                        if (cDt.Rows[j][0].ToString() == hm)
                        {
                            num++;
                        }

                    }
                    if (num == 0)
                    {
                        cDt.Rows.Add(dr);
                        cDt1.Rows.Add(dr1);
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            return cDt1;
        }
        #endregion
        #endregion

      
        #region 手机短信查询条件相关

        //得到相应的列表内容
        public static DataTable getSelectCustom(DataGridView dgv)
        {
            // Builds a one-column table from the grid's selected rows, in SelectedRows order and
            // without removing duplicates.
            ArrayList mobArray = new ArrayList();
            DataTable cDt = new DataTable();
            DataColumn dc = new DataColumn("手机号码", typeof(String));
            DataColumn dc1 = new DataColumn("姓名", typeof(String));
            cDt.Columns.Add(dc);

            DataGridViewSelectedRowCollection tmpdgv = dgv.SelectedRows;
            // When the grid has a 手机号码 column, numbers and names are read straight from the cells
            // and split into "number   name" rows as SendGroupSM does. The 姓名 column must then
            // also exist, and neither cell may be null, or the lookup or ToString throws.
            if (dgv.Columns.Contains("手机号码"))
            {
                //判断列未被重命名
                for (int i = 0; i < tmpdgv.Count; i++)
                {
                    string strMob = tmpdgv[i].Cells["手机号码"].Value.ToString();
                    string strName = tmpdgv[i].Cells["姓名"].Value.ToString();
                    for (int j = 0; j <= tmpdgv[i].Cells["手机号码"].Value.ToString().Length - 11; j++)
                    {
                        string strMob1 = tmpdgv[i].Cells["手机号码"].Value.ToString().Substring(j, 11);
                        if (strMob1 == "")
                        {
                            continue;
                        }
                        else if (commonOperate.IsBeginNum(strMob1))
                        {
                            mobArray.Add(strMob1);
                        }
                    }

                    string[] mobstr = (string[])mobArray.ToArray(typeof(string));
                    mobArray.Clear();
                    if (mobstr.Length == 2)//两个号码
                    {
                        string tempMob1 = mobstr[0].ToString().Trim();                      
                        if (tempMob1.Length == 11)
                        {
                            DataRow dr1 = cDt.NewRow();
                            dr1[0] = tempMob1 + "   " + strName;
                            cDt.Rows.Add(dr1);
                        }

                        string tempMob2 = mobstr[1].ToString().Trim();
                        if (tempMob2.Length == 11)
                        {
                            DataRow dr2 = cDt.NewRow();
                            dr2[0] = tempMob2 + "   " + strName;
                            cDt.Rows.Add(dr2);
                        }
                    }
                    else if (mobstr.Length == 3)
                    {
                        string tempMob1 = mobstr[0].ToString();
                        if (tempMob1.Length == 11)
                        {
                            DataRow dr1 = cDt.NewRow();
                            dr1[0] = tempMob1 + "   " + strName;
                            cDt.Rows.Add(dr1);
                        }

                        string tempMob2 = mobstr[1].ToString();
                        if (tempMob2.Length == 11)
                        {
                            DataRow dr2 = cDt.NewRow();
                            dr2[0] = tempMob2 + "   " + strName;
                            cDt.Rows.Add(dr2);
                        }

                        string tempMob3 = mobstr[2].ToString();
                        if (tempMob3.Length == 11)
                        {
                            DataRow dr3 = cDt.NewRow();
                            dr3[0] = tempMob3 + "   " + strName;
                            cDt.Rows.Add(dr3);
                        }
                    }
                    else if (mobstr.Length == 1)
                    {
                        if (mobstr[0].ToString().Length == 11)
                        {
                            DataRow dr1 = cDt.NewRow();
                            dr1[0] = mobstr[0].ToString() + "   " + strName;
                            cDt.Rows.Add(dr1);
                        }
                    }
                }
            }
            else
            {
                // Otherwise the first cell of each selected row is taken as a client CID, and the
                // number is looked up one query at a time over a single open connection. These
                // rows carry the bare number with no name.
                OleDbConnection conn = DbConnect.getConnection();
                OleDbCommand comm = new OleDbCommand();
                string str1 = "SELECT MobilePhone FROM JXT_ClientInfo where CID=";
                string CID = "";
                comm.Connection = conn;
                OleDbDataReader dr = null;
                    conn.Open();
                    for (int i = 0; i < tmpdgv.Count; i++)
                    {
                        // A CID with no match, or a MobilePhone that is not a string, makes
                        // GetString throw, and that row is silently skipped. Errors reading the
                        // cell are swallowed the same way, so the table can end up with fewer rows
                        // than the selection.
                        try
                        {
                            DataRow drg = cDt.NewRow();
                            CID = tmpdgv[i].Cells[0].Value.ToString();
                            comm.CommandText = str1 + safeIdList(CID);

                            dr = comm.ExecuteReader();
                            dr.Read();
                            try
                            {
                                drg[0] = dr.GetString(0).ToString();
                                cDt.Rows.Add(drg);
                            }
                            catch
                            {
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            // The reader is closed after every row because the connection cannot
                            // run the next ExecuteReader while a reader is still open on it.
                            if (dr != null)
                            {
                                dr.Close();
                            }
                        }
                    }

                    conn.Close();

            }
            return cDt;

        }

        /// <summary>
        /// Looks up one client's mobile number by CID. On success it returns a one-row table; when
        /// no row is found or the value cannot be read as a string, it shows an error tip and
        /// returns null.
        /// </summary>
        public static DataTable getCustomMob(string cid)
        {
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand comm = new OleDbCommand();
            string str = "SELECT MobilePhone FROM JXT_ClientInfo where CID=";
            comm.Connection = conn;
            OleDbDataReader dr;
            DataTable cDt = new DataTable();
            DataColumn dc = new DataColumn("手机号码", typeof(String));
            cDt.Columns.Add(dc);

            conn.Open();
            DataRow drg = cDt.NewRow();
            comm.CommandText = str + safeIdList(cid);
            dr = comm.ExecuteReader();

            try
            {
                dr.Read();
                drg[0] = dr.GetString(0).ToString();
                dr.Close();
                cDt.Rows.Add(drg);
            }
            catch
            {
                // The reader and the connection are closed before this early return.
                dr.Close();
                conn.Close();
                PopupTip.tipError("手机号码不合法！无法发送短信！");
                return null;               
            }
            conn.Close();
            return cDt;
        }

        /// <summary>
        /// Runs the same lookup for every selected row, taking the first cell as the CID and
        /// returning rows in SelectedRows order.
        /// </summary>
        public static DataTable getCustomMob(DataGridView dgv)
        {
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand comm = new OleDbCommand();
            string str = "SELECT MobilePhone FROM JXT_ClientInfo where CID=";
            comm.Connection = conn;
            OleDbDataReader dr;
            DataTable cDt = new DataTable();
            DataColumn dc = new DataColumn("手机号码", typeof(String));
            cDt.Columns.Add(dc);
            DataGridViewSelectedRowCollection tmpdgv = dgv.SelectedRows;
            conn.Open();
            for (int i = 0; i < tmpdgv.Count; i++)
            {
                DataRow drg = cDt.NewRow();
                comm.CommandText = str + safeIdList(tmpdgv[i].Cells[0].Value.ToString());
                dr = comm.ExecuteReader();

                try
                {
                    dr.Read();
                    drg[0] = dr.GetString(0).ToString();
                    dr.Close();
                    cDt.Rows.Add(drg);
                }
                catch
                {
                    // All or nothing: the first failing row shows the tip and returns null,
                    // discarding the numbers already collected for earlier rows.
                    dr.Close();
                    conn.Close();
                    PopupTip.tipError("手机号码不合法！无法发送短信！");
                    return null;
                }
            }
            conn.Close();
            return cDt;
        }
        #endregion

        #region 相关界面控制

        //控制手机收件箱右键，收件箱时显示右键
        public static void setCMSReceiveSM(ToolStripMenuItem tsm, string str, ContextMenuStrip cms, ToolStripMenuItem tsmagain)
        {
            // In the inbox folder the menu is enabled and the item shown; in any other folder only
            // the item is hidden, and the menu's Enabled state is left as it was.
            if (str == Constant.SMIn_NAME)
            {
                cms.Enabled = true;
                tsm.Visible = true;
            }
            else
            {
                tsm.Visible = false;
            }
        }

        //控制手机短信发件箱右键菜单的enable
        public static void setCMSendMs(ToolStripMenuItem tsm, string str, ToolStripMenuItem reply)
        {
            // The item shows only for the sent, draft, failure and outbox folders; the reply item
            // shows only for the inbox.
            if (str == Constant.SMSent_NAME||
                str==Constant.SMDRAFT_NAME||
                str==Constant.SMFAIL_NAME||
                str==Constant.SMOUT_NAME)
            {
                tsm.Visible = true;
            }
            else
            {
                tsm.Visible = false;
            }

            if (str == Constant.SMIn_NAME)
            {
                reply.Visible = true;
            }
            else
            {
                reply.Visible = false;
            }
        }
        #endregion

        #region

        public static void setCMS(DataGridView dgv, ContextMenuStrip cms)
        {
            // An empty grid disables the menu, so its commands are not offered when there is no
            // row to act on.
            if (dgv.Rows.Count < 1)
            {
                cms.Enabled = false;
            }
            else
            {
                cms.Enabled = true;
            }
        }
        #endregion

        #region 代理商点击在左下方显示

        //得到代理商的名称
        public static void setAgentInfo(Label lb)
        {
            String str = pulic.getAgentInfo();
            // NUL characters in the returned text are removed before it reaches the label.
            str = str.Replace("\0", "");
            lb.Text = str;
        }
        #endregion

        #region 发送普通短信
        /// <summary>
        /// 发送普通短信
        /// </summary>
        /// <param name="tel">手机号码</param>
        /// <param name="con">短信内容</param>
        /// <param name="conBox">文件夹名称</param>
        /// <param name="atTime">定时时间</param>
        /// <param name="frombox">转发相关信息的标志（发件箱：S；收件箱：I）</param>
        /// <param name="vts">转发相关信息的表索引符号（发件箱无）</param>
        public static bool sendPerSM(String tel, String con, string conBox, String atTime, string frombox, string vts)
        {
            //区分转发对象
            bool tmpbtosend;
            // tmpbtosend is true only for a non-empty frombox other than the inbox or sent
            // markers. It decides whether a successful send is recorded through AddSendedDeal,
            // which takes frombox and vts, or through a plain addsend.
            if (frombox == Constant.SMIn || frombox == Constant.SMSent)
            {
                tmpbtosend = false;
            }
            else if (frombox == "")
            {
                tmpbtosend = false;
            }
            else
            {
                tmpbtosend = true;
            }

            bool fData = false;

            byte[] btconSend = null;

                byte[] btconreci;

                int j = 0;
                int num = 0;
                int hn = 0;
                string str = "select BlacPhone from JXT_Black";
                DataTable dtb = DbConnect.gettable(str);
                // The blacklist is matched by exact string equality with tel, without trimming,
                // and any match stops the send before a request is built.
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    if (dtb.Rows[i][0].ToString() == tel)
                    {
                        j++;
                    }
                }

                if (j > 0)
                {
                    PopupTip.tipOK("您所发送的手机号码不正确或被列入黑名单！");
                    return false;
                }
                else
                {

                    //截取短信
                    if (con.Length > Constant.smsfeelen)
                    {
                        // A message longer than Constant.smsfeelen uses the long-message builders.
                        // Either kind is scheduled only when atTime is non-empty and passes
                        // IsValueDate, and the time is then reformatted as yyyyMMddHHmmss;
                        // otherwise the message is sent immediately.
                        if (atTime == "" || !commonOperate.IsValueDate(atTime))
                        {
                            btconSend = JXTMessageByte.subLongMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, 1, tel);
                        }
                        else
                        {
                            btconSend = JXTMessageByte.subLongMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, Convert.ToDateTime(atTime).ToString("yyyyMMddHHmmss"), 1, tel);
                        }
                    }
                    else
                    {
                        if (atTime == "" || !commonOperate.IsValueDate(atTime))
                        {
                            btconSend = JXTMessageByte.subMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, 1, tel);
                        }
                        else
                        {
                            btconSend = JXTMessageByte.subMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, Convert.ToDateTime(atTime).ToString("yyyyMMddHHmmss"), 1, tel);
                        }

                    }

                    // One attempt is made, then up to Constant.CONNECTNUM retries spaced 10 s
                    // apart while the socket returns null. With CONNECTNUM = 3 that means at most
                    // four attempts and 30 s of Thread.Sleep, which blocks the calling thread.
                    btconreci = JXTSocket.getJXTsocket(btconSend, Constant.SMRESP);
                    while (btconreci == null && Constant.CONNECTNUM - hn > 0)
                    {
                        Thread.Sleep(10000);
                        btconreci = JXTSocket.getJXTsocket(btconSend, Constant.SMRESP);
                        hn++;
                    }
                    // The response is parsed even when every attempt returned null; the resulting
                    // string alone decides which folder, if any, records the message.
                    String strResult = JXTServerResponse.subLongSm_resp(btconreci);
                    if (strResult == Constant.successOk)
                    {
                        fData = true;
                        String strr;
                        try
                        {
                            if (tmpbtosend)
                            {
                                strr = NoteBox.AddSendedDeal(conBox, Constant.SMSent, "", frombox, vts, atTime, 1);
                            }
                            else
                            {
                                strr = NoteBox.addsend(conBox, tel, Constant.SMSent, "", atTime);
                            }
                        }
                        catch
                        {
                            // If recording the message throws, it is recorded as a plain sent
                            // message instead.
                            strr = NoteBox.addsend(conBox, tel, Constant.SMSent, "", atTime);
                        }

                        // saveBlog is called only when the folder write returned something other
                        // than Constant.okStr.
                        if (strr != Constant.okStr)
                        {
                            NoteBox.saveBlog("发送成功", tel, conBox, WinForm.JLogin.accountName);
                        }

                    }
                    else if (strResult == Constant.networkException)
                    {
                        // On a network failure the message is saved to the outbox folder, unless
                        // frombox is empty, in which case nothing is saved.
                        fData = false;

                        if (frombox != "")
                            NoteBox.addsend(conBox, tel, Constant.SMOUT, "", atTime);
                    }
                    else
                    {
                        fData = false;
                        // Other failures go to the failure folder, except when frombox is empty or
                        // is already the failure marker, so a resend from that folder adds no
                        // second entry.
                        if (frombox != "" && frombox != Constant.SMFAIL)
                            NoteBox.addsend(conBox, tel, Constant.SMFAIL, "", atTime);
                    }
                    return fData;
                }

        }
        #endregion

        #region 发送彩信
        /// <summary>
        /// 发送彩信
        /// </summary>
        /// <param name="frombox">转发相关信息的标志（发件箱：M；收件箱：O）</param>
        /// <param name="vts">转发相关信息的表索引符号（发件箱无）</param>
        public static bool sendPerMM(string strName, String tel, byte[] btCon, string atTime, string frombox, string vts)
        {
            // Sends one multimedia message to the recipients stored under vts in
            // JXT_ViceTableRecord; the tel argument is ignored and rebuilt from those rows.
            // strName is trimmed when the request is built, and btCon is passed through as the
            // content bytes.
            int num = 0;

            //区分转发对象
            bool tmpbtosend;
            if (frombox == Constant.MMIn || frombox == Constant.MMSent)
            {
                tmpbtosend = false;
            }
            else if (frombox == "")
            {
                tmpbtosend = false;
            }
            else
            {
                tmpbtosend = true;
            }

            bool fData = false;
            byte[] btconSend, btconreci;


            // Single quotes in vts are doubled so that it stays inside the quoted SQL literal, and
            // null is treated as empty.
            DataTable dt = DbConnect.gettable("SELECT MobilePhone  from JXT_ViceTableRecord where ViceTableSign='" + (vts ?? "").Replace("'", "''") + "' ");
            tel = "";
            // hn counts every recipient row, blacklisted ones included, and is later passed to
            // AddSendedDealMM.
            int hn = dt.Rows.Count;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                num = 0;
                string blackSql = "select BlacPhone from JXT_Black";
                // The blacklist is queried again for each recipient and compared after trimming
                // both sides, unlike the untrimmed comparison in sendPerSM.
                DataTable blackDt = DbConnect.gettable(blackSql);
                for (int j = 0; j < blackDt.Rows.Count; j++)
                {
                    if (blackDt.Rows[j][0].ToString().Trim() == dt.Rows[i][0].ToString().Trim())
                    {
                        num++;
                    }

                }
                if (num == 0)
                {
                    // Example: recipients A, B and C with B blacklisted build ",A,C".
                    tel = tel + "," + dt.Rows[i][0].ToString();
                }

            }
            //去除首位的逗号
            // The comma-joined list starts with a comma, which is trimmed here. If every recipient
            // is blacklisted, the send goes out with an empty list.
            tel = tel.TrimStart(',');
            tel = tel.TrimEnd(',');
            //调用解析短信内容的方法
            if (atTime == "")
            {
                // Unlike sendPerSM, atTime is passed through without validation or reformatting,
                // and any non-empty value selects the scheduled builder.
                btconSend = IXLETOR.Business.JXTMessageByte.subMSMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, strName.Trim(), btCon, 1, tel);
            }
            else
            {
                btconSend = IXLETOR.Business.JXTMessageByte.subMSMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, strName.Trim(), btCon, atTime, 1, tel);

            }

            //调用 轮询相关服务器返回信息的方法
            btconreci = JXTSocket.getJXTsocket(btconSend, Constant.SMRESP);
            // Uses the same retry policy as sendPerSM: one attempt plus up to Constant.CONNECTNUM
            // retries 10 s apart.
            int retry = 0;
            while (btconreci == null && Constant.CONNECTNUM - retry > 0)
            {
                Thread.Sleep(10000);
                btconreci = JXTSocket.getJXTsocket(btconSend, Constant.SMRESP);
                retry++;
            }
            //调用 获取服务器发送成功信息的方法
            string strResult = JXTServerResponse.subMitsms_resp(btconreci);
            if (strResult == Constant.successOk)
            {
                fData = true;
                String strr;
                try
                {
                    if (tmpbtosend)
                    {
                        strr = NoteBox.AddSendedDealMM(strName.Trim(), btCon, hn, Constant.MMSent, "", frombox, vts, "");
                    }
                    else
                    {
                        strr = NoteBox.addMSsend(strName.Trim(), btCon, tel, Constant.MMSent, "", "");
                    }
                }

                catch
                {
                    // The retry after a failed folder write uses the untrimmed strName.
                    if (tmpbtosend)
                    {
                        strr = NoteBox.AddSendedDealMM(strName, btCon, hn, Constant.MMSent, "", frombox, vts, "");
                    }
                    else
                    {
                        strr = NoteBox.addMSsend(strName, btCon, tel, Constant.MMSent, "", "");
                    }

                }

                if (strr != Constant.okStr)
                {
                    NoteBox.saveBlog("发送成功", tel, strName, WinForm.JLogin.accountName);
                }
            }
            else if (strResult == Constant.networkException)
            {
                // A network failure stores the message in the multimedia outbox unless frombox is
                // empty.
                fData = false;
                if (frombox != "")
                {
                    NoteBox.addMSsend(strName, btCon, tel, Constant.MMOUT, "", "");
                }
            }
            else
            {
                fData = false;
                // Other failures go to the multimedia failure folder unless frombox is empty or is
                // already that folder, matching sendPerSM.
                if (frombox != "" && frombox != Constant.MMFAIL)
                {
                    NoteBox.addMSsend(strName, btCon, tel, Constant.MMFAIL, "", "");
                }
            }

            return fData;
        }
        #endregion
    }
}
