/*
 * Handles international text messages. It fills a combo with code and language pairs from
 * JXT_SMSMessageCode. It sends one message to groups of numbers through the socket client and
 * records each group's outcome in a local box table. It also builds and queries the inbox, draft,
 * outbox, sent and failed box views. The box names that loadSmSmTree puts into node tags and combo
 * values are the same table names that loadSMSData and SearchSmSmData accept through isSmSmTable.
 * Rows read from those tables pass through SMSContent, which decodes the stored content bytes,
 * before they are bound to a grid whose hidden last column holds the ViceTableSign key that
 * SMloadTel uses to list a message's numbers.
 */
#region
using System;
using System.Text;

using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.WinForm;
using System.Net.Sockets;
using System.Threading;
#endregion

namespace IXLETOR.DALFactory
{
    class SmSmSend
    {
        /// <summary>
        /// 得到时差和语言
        /// </summary>
        /// <param name="cb"></param>
        public static void getCodeAndNation(ComboBox cb)
        {
            DataTable dt = DbConnect.gettable("SELECT SCode,SLanguage from JXT_SMSMessageCode ");//得到时差和语言
            // Clearing DataSource first drops the previous binding before the new table and member
            // names are applied.
            cb.DataSource = null;
            cb.DataSource = dt;
            cb.DisplayMember = "SLanguage";//将国家的名字加载到前台
            cb.ValueMember = "SCode";//将时差代码加载到后台

        }

        /// <summary>
        /// sendMs.telSplit turns tel into rows: column 0 is passed on as that row's number list and
        /// column 1 is parsed as its message count. An empty atTime builds an immediate request,
        /// and any other value builds a scheduled one. msFt goes unchanged to the request builder
        /// and is stored as text with each local record.
        /// </summary>
        public static string sendSMSM(string[] tel, string con, string atTime, int msFt)
        { //短信发送
            string result = "";
            long countOk = 0;
            long countno = 0;
            byte[] buffer;
            byte[] buffer1;
            string[,] returnTel;
            int num = 1;
            long telnum;
            string msg;
            try
            {
                telnum = 0;
                returnTel = sendMs.telSplit(tel);

                msg = "";
                for (int i = 0; i < returnTel.GetLength(0); i++)
                {
                    // Column 1 is summed into the success or failure totals; a non-numeric value
                    // throws into the outer catch, which ends the whole send.
                    telnum = Convert.ToInt64(returnTel[i, 1]);

                    if (atTime == "")
                    {
                        buffer = IXLETOR.Business.JXTMessageByte.subSMSMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, msFt, con, telnum, returnTel[i, 0]);
                    }
                    else
                    {
                        buffer = IXLETOR.Business.JXTMessageByte.subSMSMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, msFt, con, atTime, telnum, returnTel[i, 0]);
                    }
                    // A null reply means no response. The loop retries while the attempt count is
                    // below Constant.CONNECTNUM and waits 10 seconds before each retry. With a
                    // limit of 3, num goes from 1 to 2 to 3, so the first call plus two retries,
                    // with up to 20 seconds of waiting.
                    buffer1 = JXTSocket.getJXTsocket(buffer, Constant.SMRESP);
                    while (buffer1 == null && Constant.CONNECTNUM - num > 0)//网络阻断时，循环获取
                    {
                        Thread.Sleep(10000);
                        buffer1 = JXTSocket.getJXTsocket(buffer, Constant.SMRESP);
                        num += 1;
                    }
                    // The parsed reply picks the box the record is written to: sent on success,
                    // outbox on a network exception, failed for any other reply.
                    msg = IXLETOR.Business.JXTServerResponse.subMitsms_resp(buffer1);
                    if (msg == Constant.successOk)
                    {
                        countOk += telnum;
                        //将记录写在本地数据库
                        string ok = "";
                        // A failed local write is retried once. A second exception leaves the loop
                        // through the outer catch, so the remaining rows are not sent.
                        try
                        {
                            ok = NoteBox.smsaddsend(con, returnTel[i, 0], Constant.SMSMSent, msFt.ToString());
                        }
                        catch
                        {
                            ok = NoteBox.smsaddsend(con, returnTel[i, 0], Constant.SMSMSent, msFt.ToString());
                        }
                        // When the local save does not return Constant.okStr, a send log entry is
                        // written through NoteBox.saveBlog.
                        if (ok != Constant.okStr)
                        {
                            //发送日志回写
                            NoteBox.saveBlog("发送成功", returnTel[i, 0], con, WinForm.JLogin.accountName);
                        }

                    }
                    else if (msg == Constant.networkException)
                    {
                        countno += telnum;
                        try
                        {
                            NoteBox.smsaddsend(con, returnTel[i, 0], Constant.SMSMOUT, msFt.ToString());
                        }
                        catch
                        {
                            NoteBox.smsaddsend(con, returnTel[i, 0], Constant.SMSMOUT, msFt.ToString());
                        }

                    }
                    else
                    {
                        countno += telnum;
                        try
                        {
                            NoteBox.smsaddsend(con, returnTel[i, 0], Constant.SMSMFAIL, msFt.ToString());
                        }
                        catch
                        {
                            NoteBox.smsaddsend(con, returnTel[i, 0], Constant.SMSMFAIL, msFt.ToString());
                        }
                    }
                }
                // The charged count equals the success count. Example: rows with counts 3 and 2,
                // the first accepted and the second rejected, give 成功3条，失败2条，扣费3条.
                result = "短信发送完毕！成功" + countOk.ToString() + "条，失败" + countno.ToString() + "条，扣费" + countOk.ToString() + "条。";
                // msg holds only the last row's reply, so the reason shown is whatever the final
                // row's response was.
                if (countno > 0 && msg != "")
                {
                    result = result + "\r\n失败原因：" + msg;
                }
            }
            catch (Exception ex)
            {
                // Only the success count reached before the exception is reported, and the
                // exception goes to the error log.
                result = "系统异常，短信发送出现错误！\r\n短信已发送：" + countOk.ToString() + "条。";
                string str = "sendSMSM方法错误！";
                NoteImport.WriteErrLog(str, ex);
            }
            // The summary is shown in a modal box before it is returned, so a calling thread waits
            // here until the box is dismissed.
            PopupTip.tipOK(result);
            return result;
        }
        /// <summary>
        /// 加载国际短信树
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="mlist"></param>
        /// <param name="cmb"></param>
        public static void loadSmSmTree(TreeView tv, ImageList mlist, ComboBox cmb)
        {
            // Builds a root node named after the logged-in account with five box children. In
            // parallel it builds a two-column table of the same boxes for the combo: Name holds
            // the table constant also stored in each node's Tag, and BoxName holds the display
            // text. The nodes are appended to whatever tv already holds.
            DataTable returnDt = new DataTable();
            DataColumn dc = returnDt.Columns.Add("Name", System.Type.GetType("System.String"));
            dc = returnDt.Columns.Add("BoxName", System.Type.GetType("System.String"));


            // The root uses image index 2 and the boxes use 3 to 7, so the image list must hold
            // images at those positions.
            mlist.ColorDepth = ColorDepth.Depth32Bit;//设置分辨率
            mlist.TransparentColor = System.Drawing.Color.White;//设置背景为白色
            tv.ImageList = mlist;//将图片加到树中

            DataRow dr;
            TreeNode root = new TreeNode(WinForm.JLogin.accountName);
            root.SelectedImageIndex = 2;
            root.ImageIndex = 2;
            tv.Nodes.Add(root);//根节点

            TreeNode inNode = new TreeNode();
            inNode.Text = Constant.SMSMIn_NAME;
            inNode.Tag = Constant.SMSMIn;
            inNode.SelectedImageIndex = 3;
            inNode.ImageIndex = 3;

            root.Nodes.Add(inNode);
            dr = returnDt.NewRow();
            dr["Name"] = Constant.SMSMIn;
            dr["BoxName"] = Constant.SMSMIn_NAME;
            returnDt.Rows.Add(dr);


            TreeNode draftNode = new TreeNode();
            draftNode.Text = Constant.SMSMDRAFT_NAME;
            draftNode.Tag = Constant.SMSMDRAFT;
            draftNode.SelectedImageIndex = 4;
            draftNode.ImageIndex = 4;

            root.Nodes.Add(draftNode);
            dr = returnDt.NewRow();
            dr["Name"] = Constant.SMSMDRAFT;
            dr["BoxName"] = Constant.SMSMDRAFT_NAME;
            returnDt.Rows.Add(dr);



            TreeNode outNode = new TreeNode();
            outNode.Text = Constant.SMSMOUT_NAME;
            outNode.Tag = Constant.SMSMOUT;
            outNode.SelectedImageIndex = 5;
            outNode.ImageIndex = 5;

            root.Nodes.Add(outNode);
            dr = returnDt.NewRow();
            dr["Name"] = Constant.SMSMOUT;
            dr["BoxName"] = Constant.SMSMOUT_NAME;
            returnDt.Rows.Add(dr);





            TreeNode sentNode = new TreeNode();
            sentNode.Text = Constant.SMSMSent_NAME;
            sentNode.Tag = Constant.SMSMSent;
            sentNode.SelectedImageIndex = 6;
            sentNode.ImageIndex = 6;


            root.Nodes.Add(sentNode);
            dr = returnDt.NewRow();
            dr["Name"] = Constant.SMSMSent;
            dr["BoxName"] = Constant.SMSMSent_NAME;
            returnDt.Rows.Add(dr);




            TreeNode failNode = new TreeNode();
            failNode.Text = Constant.SMSMFAIL_NAME;
            failNode.Tag = Constant.SMSMFAIL;
            failNode.SelectedImageIndex = 7;
            failNode.ImageIndex = 7;


            root.Nodes.Add(failNode);
            dr = returnDt.NewRow();
            dr["Name"] = Constant.SMSMFAIL;
            dr["BoxName"] = Constant.SMSMFAIL_NAME;
            returnDt.Rows.Add(dr);



            // The combo's values are the table names, the same set that isSmSmTable accepts, so a
            // selected value can be passed straight to loadSMSData.
            cmb.DataSource = returnDt;
            cmb.DisplayMember = "BoxName";
            cmb.ValueMember = "Name";
            tv.ExpandAll();


        }


        /// <summary>
        /// 查找短信的具体表
        /// </summary>
        /// <param name="tName">具体的表名</param>
        /// <param name="dgv"></param>
        public static void loadSMSData(string tName, DataGridView dgv)
        {
            // Only the five box table names pass this check, because tName is concatenated into
            // the FROM clause; any other name clears the grid.
            if (!isSmSmTable(tName))
            {
                dgv.DataSource = null;
                return;
            }
            string sql = "SELECT   a.ArticleCount, b.MobilePhone ,a.SmsmContent ,c.SLanguage,a.SendTime,a.ViceTableSign from ";//查找短信的具体表
            // The subquery keeps only the phone that top 1 returns for each ViceTableSign, so a
            // message with several numbers is listed once with one number. Rows are ordered newest
            // first.
            sql += tName + " a,JXT_SMSMViceTable b,JXT_SMSMessageCode c where a.ViceTableSign = b.ViceTableSign and c.SCode=a.SmsmCode  and b.MobilePhone = (select top 1 MobilePhone from JXT_SMSMViceTable c where c.ViceTableSign = a.ViceTableSign) order by a.SendTime desc";
            DataTable dt = DbConnect.gettable(sql);
            if (dt != null)
            {
                // SMSContent converts the content bytes to text, and its column order must follow
                // this SELECT.
                DataTable dtSite = SMSContent(dt);
                dgv.DataSource = dtSite;
                dgv.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                //（80，120，320，120，150，100）
                dgv.Columns[0].Width = 80;
                dgv.Columns[1].Width = 120;
                // The content column gets the width left after subtracting 460, which is the other
                // four widths (80+120+80+150 = 430) plus 30. A grid 800 pixels wide gives 800 -
                // 460 = 340.
                dgv.Columns[2].Width = dgv.Width - 460;
                dgv.Columns[3].Width = 80;
                dgv.Columns[4].Width = 150;

                // Column 5 carries ViceTableSign, which is kept hidden.
                dgv.Columns[5].Visible = false;
            }
            else
            {
                dgv.DataSource = null;
            }
        }

        private static bool isSmSmTable(string tName)
        {
            return tName == Constant.SMSMIn || tName == Constant.SMSMDRAFT || tName == Constant.SMSMOUT
                || tName == Constant.SMSMSent || tName == Constant.SMSMFAIL;
        }

        /// <summary>
        /// Copies each row into a table with Chinese headers and converts each value to a string.
        /// Column 2 must hold a byte array, which is decoded as UTF-16 little-endian text.
        /// </summary>
        public static DataTable SMSContent(DataTable dt)
        {
            DataTable data = new DataTable();   //构建新的表
            data.Columns.Add("条数");
            data.Columns.Add("手机号码");
            data.Columns.Add("短信内容");
            data.Columns.Add("国家");
            data.Columns.Add("发送时间");
            data.Columns.Add("ID");
            // An empty input still yields the six columns, so the width settings in the callers
            // find their columns.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = data.NewRow();
                row[0] = dt.Rows[i][0].ToString();
                row[1] = dt.Rows[i][1].ToString();
                byte[] buf = (byte[])dt.Rows[i][2];
                row[2] = Encoding.Unicode.GetString(buf);
                row[3] = dt.Rows[i][3].ToString();
                row[4] = dt.Rows[i][4].ToString();
                row[5] = dt.Rows[i][5].ToString();
                data.Rows.Add(row);
            }
            return data;
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="tName">表名</param>
        /// <param name="dgv"></param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="key">关键字</param>
        public static void SearchSmSmData(string tName, DataGridView dgv, string beginTime, string endTime, string key)
        {
            // This is the same table-name check as in loadSMSData.
            if (!isSmSmTable(tName))
            {
                dgv.DataSource = null;
                return;
            }

            // The end bound is compared at midnight, so the end day is widened by one day to
            // include that day.
            endTime = Convert.ToDateTime(endTime).AddDays(1).ToShortDateString();
            // Both bounds become short date strings in the current culture and are wrapped in # as
            // Access date literals. A string that does not parse throws FormatException.
            beginTime = Convert.ToDateTime(beginTime).ToShortDateString();
            // Single quotes are doubled so the key stays inside the LIKE literal. A null or empty
            // key gives '%%', which matches any non-null value.
            string safeKey = (key ?? "").Replace("'", "''");
            string sql = "SELECT   a.ArticleCount, b.MobilePhone ,a.SmsmContent ,c.SLanguage,a.SendTime,a.ViceTableSign from ";//搜索
            sql += tName + " a,JXT_SMSMViceTable b,JXT_SMSMessageCode c where a.ViceTableSign = b.ViceTableSign and c.SCode=a.SmsmCode  and b.MobilePhone = (select top 1 MobilePhone from JXT_SMSMViceTable c where c.ViceTableSign = a.ViceTableSign) ";
            // Example: begin day D and end day E give SendTime >= D 00:00 and SendTime <= (E+1)
            // 00:00, which covers all of day E.
            sql = sql + " and (a.SmsmContent like '%" + safeKey + "%' or b.MobilePhone like '%" + safeKey + "%') and SendTime <=#" + endTime + " 00:00:00# and SendTime >=#" + beginTime + " 00:00:00# order by a.SendTime desc ";

            DataTable dt = DbConnect.gettable(sql);
            if (dt != null)
            {
                DataTable dtSite = SMSContent(dt);
                dgv.DataSource = dtSite;
                dgv.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                //（80，120，320，120，150，100）
                dgv.Columns[0].Width = 80;
                dgv.Columns[1].Width = 120;
                dgv.Columns[2].Width = dgv.Width - 460;
                dgv.Columns[3].Width = 80;
                dgv.Columns[4].Width = 150;

                dgv.Columns[5].Visible = false;
            }
            else
            {
                dgv.DataSource = null;
            }
        }
        /// <summary>
        /// 点击进去显示号码
        /// </summary>
        /// <param name="ViceTableSign ">ID</param>
        /// <param name="lb">文本框</param>
        /// <param name="tName">短信表名</param>
        public static void SMloadTel(string ViceTableSign, TextBox lb, string tName)
        {
            // Lists every number stored under the sign, unlike the grid queries, which keep one.
            // Quotes in the sign are doubled before it goes into the literal.
            string sql = " select  MobilePhone from JXT_SMSMViceTable where ViceTableSign='" + (ViceTableSign ?? "").Replace("'", "''") + "' ";

            DataTable dt = DbConnect.gettable(sql);
            // The query must return at least one row, because row 0 is read unconditionally. The
            // count line comes first and the comma-separated numbers follow.
            lb.Text = "手机号码：共" + dt.Rows.Count.ToString() + "个。\r\n";
            string tel = "";
            tel += dt.Rows[0][0].ToString();
            for (int j = 1; j < dt.Rows.Count; j++)
            {
                tel += "," + dt.Rows[j][0].ToString();
                // A line break follows the number at index j whenever j is a multiple of 15, so
                // the first line holds 16 numbers (indexes 0 to 15) and later lines hold 15 each.
                if (j % 15 == 0) tel += "\r\n";
            }
            lb.Text += tel;

        }

    }
}
