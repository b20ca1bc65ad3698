using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using IXLETOR.Business;

namespace IXLETOR.DALFactory
{
    /// <summary>
    /// 公用方法：与网关的账户交互(余额、通知、代理商、升级、接收短信)、状态栏、全角转半角、号码去重
    /// </summary>
    class pulic
    {
        /// <summary>
        /// 密码的MD5串(32位大写十六进制)，报文里只传它
        /// </summary>
        public static string netMd5(string pwd)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] b = md5.ComputeHash(Encoding.Default.GetBytes(pwd));
                StringBuilder sb = new StringBuilder();
                foreach (byte x in b)
                {
                    sb.Append(x.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        #region 网关查询
        /// <summary>
        /// 余额：[0]短信余额，[1]彩信余额(均为getbalance_resp的数值)；失败时[0]为提示文字
        /// </summary>
        public static List<string> getBalance()
        {
            byte[] myUsers = JXTMessageByte.getBalance(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd);
            byte[] myfee = JXTSocket.getJXTsocket(myUsers, 38);
            string herfeestr = JXTServerResponse.getbalance_resp(myfee);
            return new List<string>(herfeestr.Split('|'));
        }

        /// <summary>
        /// 查询余额并显示在标签上，返回余额串
        /// </summary>
        public static string getBalance(Label lbl)
        {
            byte[] myUsers = JXTMessageByte.getBalance(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd);
            byte[] myfee = JXTSocket.getJXTsocket(myUsers, 38);
            string herfeestr = JXTServerResponse.getbalance_resp(myfee);
            string[] strArr = herfeestr.Split('|');
            if (strArr.Length == 2)
            {
                Constant.duanxin = (int)(double.Parse(strArr[0]) / 10);
                Constant.caixin = (int)(double.Parse(strArr[1]) / 50);
                lbl.Text = "当前账户：" + WinForm.JLogin.accountName + "  短信余额：" + Constant.duanxin + "条  彩信余额：" + Constant.caixin + "条";
            }
            else
            {
                lbl.Text = "当前账户：" + WinForm.JLogin.accountName + "  " + herfeestr;
            }
            return herfeestr;
        }

        /// <summary>
        /// 代理商信息
        /// </summary>
        public static string getAgentInfo()
        {
            byte[] b = JXTMessageByte.getAgentInfo(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd);
            return JXTServerResponse.getAgentInfo_resp(JXTSocket.getJXTsocket(b, 132));
        }

        /// <summary>
        /// 取最新DC信息(4个数值)，失败时只有一个空元素
        /// </summary>
        public static string[] getDCInfo()
        {
            byte[] b = JXTMessageByte.getDCInfo(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd);
            return JXTServerResponse.getDCCost(JXTSocket.getJXTsocket(b, 32));
        }

        /// <summary>
        /// 系统公告(去掉补位的\0)
        /// </summary>
        public static string getNotice()
        {
            return JXTServerResponse.getNotice_resp(JXTSocket.getJXTsocket(JXTMessageByte.getNotice(), 1016)).Replace("\0", "");
        }

        /// <summary>
        /// 版本检查，结果同JXTServerResponse.getVersion
        /// </summary>
        public static string[] getUpdateInfo(string name, string pwd, string oldVersion)
        {
            byte[] b = JXTMessageByte.getVersionInfo(name, pwd, oldVersion);
            return JXTServerResponse.getVersion(JXTSocket.getJXTsocket(b, 177));
        }

        /// <summary>
        /// 接收上行短信存入收件箱，返回条数。应答第16字节为条数，其后每条175字节
        /// </summary>
        public static int receiveSm()
        {
            byte[] b = JXTMessageByte.receivesms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd);
            byte[] re = JXTSocket.getJXTsocket(b, 17);
            if (JXTServerResponse.CommandStatues(JXTServerResponse.getcommand(re)) != Constant.successOk)
            {
                return 0;
            }
            byte[] sms = new byte[re.Length - 16];
            Array.Copy(re, 16, sms, 0, sms.Length);
            return JXTServerResponse.receiveSM_resp(sms);
        }
        #endregion

        /// <summary>
        /// 启动时的提醒(FormJXT.NotifyThread.cs 的线程逐条弹出)：按 JXT_SystemSet 的开关取今天的生日、明天的生日、
        /// 节日、自定义提醒和余额提醒。键为提示种类(Constant.BIRTHTIP 等；自定义提醒为
        /// Constant.JXTCUSTOMTIP 加序号 1-9，序号对应 Notify.cds 的表)，值为提示文字。
        /// </summary>
        public static Hashtable notifyTip()
        {
            Hashtable list = new Hashtable();
            string tip;
            try
            {
                DataRow set = DbConnect.gettable("SELECT * FROM JXT_SystemSet ").Rows[0];
                int showTime = Convert.ToInt32(set["showTime"]);
                // 设置里的显示时间(秒)：每个提示框停留的时间，线程也按它等下一条
                Constant.nTimeToStay = showTime * 1000;
                if (Convert.ToBoolean(set["IsBirthNotify"]))
                {
                    // 祝福组内的人自动发送祝福短信，组外的人点击发送
                    tip = Notify.birthTip(showTime);
                    if (!string.IsNullOrEmpty(tip))
                        list.Add(Constant.BIRTHTIP, tip);
                    tip = Notify.oldbirthTip(showTime);
                    if (tip != "")
                        list.Add(Constant.BIRTHTIP1, tip);
                }
                if (Convert.ToBoolean(set["IsBirthAdvance"]))
                {
                    tip = Notify.birthTipAdvance(showTime);
                    if (tip != "")
                        list.Add(Constant.BIRTHTADVANCE, tip);
                }
                if (Convert.ToBoolean(set["IsFestival"]))
                {
                    tip = Notify.festivalTip(showTime);
                    if (tip != "")
                        list.Add(Constant.FESTIVAL, tip);
                }
                // customdtTip 按 cds 的表序用逗号连接各条提醒
                tip = Notify.customdtTip();
                if (tip != "")
                {
                    string[] tips = tip.Split(',');
                    for (int i = 0; i < tips.Length; i++)
                        list.Add(Constant.JXTCUSTOMTIP + (i + 1), tips[i]);
                }
                // 余额要连服务器，放在最后；脱机时不查
                if (Convert.ToBoolean(set["IsBalanceNotify"]) && WinForm.JLogin.intChb != -1)
                {
                    tip = Notify.balanceTip(set["BalanceNum"].ToString(), showTime);
                    if (tip != "")
                        list.Add(Constant.BALANCESHORT, tip);
                }
            }
            catch (Exception e)
            {
                NoteImport.WriteErrLog("取启动提醒notifyTip错误！", e);
            }
            return list;
        }

        /// <summary>
        /// 读系统设置：发送后是否关闭窗口
        /// </summary>
        public static void getSystemSet()
        {
            try
            {
                DataTable dt = DbConnect.gettable("SELECT * FROM JXT_SystemSet ");
                Constant.isClose = (bool)dt.Rows[0][7];
            }
            catch (Exception er)
            {
                NoteImport.WriteErrLog("读取系统设置getSystemSet方法错误！", er);
            }
        }

        #region 状态栏
        /// <summary>
        /// 状态栏：账户与在线/脱机状态
        /// </summary>
        public static void jxt_statues(StatusBar sb)
        {
            StatusBarPanel p = panel(sb, 0);
            p.AutoSize = StatusBarPanelAutoSize.Spring;
            p.Text = "当前账户：" + WinForm.JLogin.accountName + (WinForm.JLogin.intChb == -1 ? "  脱机使用" : "  在线");
        }

        /// <summary>
        /// 状态栏：当前日期时间
        /// </summary>
        public static void dt_statues(StatusBar sb)
        {
            StatusBarPanel p = panel(sb, 1);
            p.AutoSize = StatusBarPanelAutoSize.Contents;
            p.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss dddd");
        }

        private static StatusBarPanel panel(StatusBar sb, int i)
        {
            while (sb.Panels.Count <= i)
            {
                sb.Panels.Add(new StatusBarPanel());
            }
            return sb.Panels[i];
        }
        #endregion

        #region 全角转半角
        /// <summary>
        /// 输入时全角字符转半角
        /// </summary>
        public static void AlltoHalf(KeyPressEventArgs e)
        {
            e.KeyChar = ToDBC(e.KeyChar.ToString())[0];
        }

        /// <summary>
        /// 全角字符转半角，其余不变
        /// </summary>
        public static string ToDBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == '\u3000')
                {
                    c[i] = ' ';
                }
                else if (c[i] >= '\uFF01' && c[i] <= '\uFF5E')
                {
                    c[i] = (char)(c[i] - 0xFEE0);
                }
            }
            return new string(c);
        }
        #endregion

        #region 号码去重
        /// <summary>
        /// 去掉非法号码和重复号码(按前11位)，结果列名为"FF"
        /// </summary>
        public static DataTable removeIllegaleRepeat2(DataTable dt)
        {
            return removeIllegaleRepeat(dt, "FF");
        }

        /// <summary>
        /// 去掉非法号码和重复号码(按前11位)，保留第0列列名
        /// </summary>
        public static DataTable removeIllegaleRepeat3(DataTable dt)
        {
            return removeIllegaleRepeat(dt, dt.Columns[0].ColumnName);
        }

        private static DataTable removeIllegaleRepeat(DataTable dt, string column)
        {
            DataTable re = new DataTable();
            re.Columns.Add(column, typeof(string));
            List<string> tels = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                string s = dr[0].ToString().Trim();
                if (s.Length < 11) continue;
                string tel = s.Substring(0, 11);
                if (!tels.Contains(tel) && Custom.IsTel(tel))
                {
                    tels.Add(tel);
                    re.Rows.Add(s);
                }
            }
            return re;
        }
        #endregion
    }
}
