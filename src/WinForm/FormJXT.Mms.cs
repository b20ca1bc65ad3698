/*
 * Handles the multimedia-message side of the main window and a few shared menu actions. It keeps
 * form-wide static state, such as the selected box names, paging counters and resend fields, and
 * wires grid, tree and menu events to the DALFactory helpers. Most send actions follow one path:
 * refuse when JLogin.intChb is -1 (offline), copy account data into MultiMs statics, show that
 * dialog modally, then refresh the balance, the MMS tree, the date pickers and the grid context
 * menu. Selecting a box in treeViewMessage2 sets BoxName2 and strBoxName, which the later load,
 * page, resend, delete, clear and export handlers read.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Timers;
using System.IO;
using System.Threading;

using IXLETOR.Business;
using IXLETOR.DALFactory;
using System.Security.Policy;


namespace IXLETOR.WinForm
{
    public partial class FormJXT : System.Windows.Forms.Form
    {


        //消息输出区

        public static string lb = "";
        #region 声明


        //本地化部分
        #region 彩信部分
        public static string vtsMMS = "";
        /// <summary>
        /// Filled together with vtsMMS and tranTel from the current row of dataGridViewMessage2
        /// just before a resend, then handed to sendManyMM or sendPerMM.
        /// </summary>
        public static string MMStitle = "";

        //消息预览
        public static int MsgOrPre = 0;
        #endregion

        #region 短信部分


        /// <summary>
        /// Copied from the Tag of the node picked in treeViewMessage2 and used as the table name in
        /// the resend query; it keeps its previous value when the picked node has no Tag.
        /// </summary>
        public static string strBoxName = "";
        #endregion

        #region 客户管理部分
        public static System.Collections.ArrayList arr = new ArrayList();
        public static int  parentID = 0;
        public static int intTrueF = 0;
        public static string datagridviewCid="";
        #endregion

        #region 导入
        /// <summary>
        /// Set to the selected address-book node's text just before ExcelMould is shown.
        /// </summary>
        public static string GName = "";
        #endregion

        #region 思想菜单文件页面菜单处理
        //彩信箱
        public static string BoxName = "";

        //短信箱
        public static string SMBoxName = "";
        #endregion

        #region 其他提示菜单
        //声明转发内容变量
        public static string transmitContent = "";
        public static string transmitContentSM = "";

        //表示是否重登录
        public static bool Relogin = false;

        //短信检测
        public static string tranTel = "";
        /// <summary>
        /// Scheduled time for a resend: cleared at the start of each resend and filled only when
        /// the row's 定时时间 cell passes IsValueDate, so otherwise an empty string reaches the send
        /// helper.
        /// </summary>
        public static string tranAtTime = "";

        #endregion
        #endregion

        #region 全局变量
        //提示框时间
        public static int TipTime = 50;


        //短信页数
        public static int currentPage = 1;

        //彩信页数
        public static int currentPagemms = 1;
        //短信pageNum
        public static int pageNums = 0;

        //彩信pagenum
        public static int pageNumsmms = 0;
        #endregion
    

        public static int intTag = -1;  //在线状态
        public static int intWebBrowserCount = 0;  //web加载
        public static string cusTipdekey = "";  //再次充值

        /// <summary>
        /// Set to true by the forward handler and copied into MultiMs.blSendAgion; the plain send
        /// handlers set the MultiMs copy to false instead.
        /// </summary>
        public static bool blSendAgion = false;//是否重新发送

        private partial class MyThread
        {
            /// <summary>
            /// Window handle given to the constructor and held for the lifetime of the instance.
            /// </summary>
            private IntPtr m_Handle;
            private Thread m_thread = null;
            public MyThread(IntPtr handle)
            {
                m_Handle = handle;
                // The thread is only created here; Start must be called to run it, and since a
                // Thread can be started only once, a second Start throws ThreadStateException.
                m_thread = new Thread(ThreadFunc);

            }
            public void Start()
            {
                m_thread.Start();
            }


        }  // class MyThread

        /// <summary>
        /// Gives label7 and labelRoll the same background colour, chosen by the skin name from
        /// skinContainer; any name not listed falls through to the light grey (238, 238, 238)
        /// branch.
        /// </summary>
        public void skinOtherControl()
        {
            string skin = IXLETOR.Business.skinContainer.getSkinSName();
            if (skin == "love")
            {
                this.label7.BackColor = System.Drawing.Color.FromArgb(255, 228, 225);
                this.labelRoll.BackColor = System.Drawing.Color.FromArgb(255, 228, 225);
            }
            else if (skin == "sundaze")
            {
                this.label7.BackColor = System.Drawing.Color.FromArgb(245, 245, 226);
                this.labelRoll.BackColor = System.Drawing.Color.FromArgb(245, 245, 226);
            }
            else if (skin == "Blueblack")
            {
                this.label7.BackColor = System.Drawing.Color.FromArgb(90, 168, 209);
                this.labelRoll.BackColor = System.Drawing.Color.FromArgb(90, 168, 209);
            }
            else if (skin == "belv")
            {
                this.label7.BackColor = System.Drawing.Color.FromArgb(112, 190, 231);
                this.labelRoll.BackColor = System.Drawing.Color.FromArgb(112, 190, 231);
            }
            else if (skin == "office2007")
            {
                this.label7.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
                this.labelRoll.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            }
            else if (skin == "onion")
            {
                this.label7.BackColor = System.Drawing.Color.FromArgb(238, 174, 76);
                this.labelRoll.BackColor = System.Drawing.Color.FromArgb(238, 174, 76);
            }
            else
            {
                this.label7.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                this.labelRoll.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            }
        }
        #region 信息箱

        private void dataGridViewNote_MouseDown(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region 发件箱
        /// <summary>
        /// Remembers in vts the ViceTableSign of the row that holds the current cell; nothing
        /// changes when no cell is current.
        /// </summary>
        private void dataGridViewMessage_MouseDown(object sender, MouseEventArgs e)
        {
            if (dataGridViewMessage.CurrentCell != null)
            {
                vts = dataGridViewMessage.Rows[dataGridViewMessage.CurrentCell.RowIndex].Cells["ViceTableSign"].Value.ToString();
            }
        }

        /// <summary>
        /// Send, save-to-phrase-library and forward work on a single message, so they are disabled
        /// while more than one row is selected; one row or no row turns them back on.
        /// </summary>
        private void dataGridViewMessage_SelectionChanged(object sender, EventArgs e)
        {
            //多选时不能发送、保存到短语库和转发
            if (dataGridViewMessage.SelectedRows.Count > 1)
            {
                this.发送信息ToolStripMenuItem2.Enabled = false;
                this.保存短信内容到短语库ToolStripMenuItem.Enabled = false;
                this.转发ToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.发送信息ToolStripMenuItem2.Enabled = true;
                this.保存短信内容到短语库ToolStripMenuItem.Enabled = true;
                this.转发ToolStripMenuItem.Enabled = true;
            }
        }
        #endregion
   
        #region 充值记录查看
        /// <summary>
        /// Opens the recharge-record dialog modally with the account name and password that JLogin
        /// holds.
        /// </summary>
        private void menuItem18_Click(object sender, EventArgs e)
        {
            string name = "";
            string pwd = "";
            name = JLogin.accountName;
            pwd = JLogin.accountPwd;

            RechargeRecord rr = new RechargeRecord(name, pwd);
            rr.ShowDialog();
        }
        #endregion

        #region 滚动信息处理
        /// <summary>
        /// Pauses the scrolling label's timer while the pointer is over it, so the text holds
        /// still; MouseLeave restarts it.
        /// </summary>
        private void labelRoll_MouseEnter(object sender, EventArgs e)
        {
            timerRoll.Stop();
        }
        private void labelRoll_MouseLeave(object sender, EventArgs e)
        {
            timerRoll.Start();
        }
        #endregion

        #region 话费充值

        /// <summary>
        /// Shows SectionForm modally; nothing on this form is refreshed when it closes.
        /// </summary>
        private void menuItem19_Click(object sender, EventArgs e)
        {
            SectionForm sf = new SectionForm();
            sf.ShowDialog();
        }
        #endregion

        #region 短信统计
        /// <summary>
        /// Adds up billable parts over the selected rows. For each row, the text length is divided
        /// by a per-part size and rounded up, and the result is multiplied by the row's count cell.
        /// For example, a 150-character text with count 2 and a long-part size of 60 gives
        /// Ceiling(2.5) = 3 parts, times 2, which adds 6. Any exception, such as a non-numeric
        /// count cell, is swallowed and no total is shown.
        /// </summary>
        private void 条数合计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String str;
            try
            {
                int sms_count = 0;
                for (int select = dataGridViewMessage.SelectedRows.Count - 1; select >= 0; select--)
                {

                    // Column 2 holds the message text and column 0 the count that each row's part
                    // total is multiplied by.
                    str = Convert.ToString(dataGridViewMessage.SelectedRows[select].Cells[2].Value);
                    int num = Convert.ToInt32(dataGridViewMessage.SelectedRows[select].Cells[0].Value); //对应条数

                    int longsm = IXLETOR.Business.Constant.longSmCost;
                    int singalsm = IXLETOR.Business.Constant.smsfeelen;

                    // Texts longer than 70 characters are divided by longSmCost and all others by
                    // smsfeelen, so exactly 70 characters still uses the short rule; an empty text
                    // gives Ceiling(0) = 0 and adds nothing.
                    if (Convert.ToDouble(str.Length) > 70)
                    {
                        sms_count = sms_count + (int)Math.Ceiling(Convert.ToDouble(str.Length) / Convert.ToDouble(longsm)) * num;
                        // 长信
                    }

                    else
                    {
                        // 短信
                        sms_count = sms_count + (int)Math.Ceiling(Convert.ToDouble(str.Length) / Convert.ToDouble(singalsm)) * num;
                    }
                }
                PopupTip.tipOK("合计：" + sms_count + "条！");

            }
            catch
            {

            }
        }
        #endregion

        #region 彩信导航节点
        /// <summary>
        /// Sets the send and reply menu items from the first three characters of the node text,
        /// records the node's Tag in strBoxName, and then reloads the grid for that box.
        /// </summary>
        private void treeViewMessage2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            IXLETOR.DALFactory.FormMain.setCMSendMs(发送信息ToolStripMenuItem2,treeViewMessage2.SelectedNode.Text.Substring(0,3),回复ToolStripMenuItem);
            if (this.treeViewMessage2.SelectedNode != null)
            {

                if (this.treeViewMessage2.SelectedNode.Tag  != null)
                {
                    // 单地市或其他修改的tag
                    strBoxName = this.treeViewMessage2.SelectedNode.Tag.ToString();
                   
                }
            }
            refeshBox2();
        }

        /// <summary>
        /// Reads the selected node's Tag into BoxName2 and loads that box. Constant.MMIn goes
        /// through loadMMInData; every other box goes through loadMMData, which also resets the
        /// page to 1 and rebuilds the context menu. Both store the returned page count in
        /// pageNumsmms, the upper bound that smpagemms clamps to. A node without a Tag throws at
        /// once, so the grid stays as it was.
        /// </summary>
        private void refeshBox2()
        {
            try
            {
                BoxName2 = treeViewMessage2.SelectedNode.Tag.ToString();
                if (BoxName2 != null || BoxName2 != "")
                {
                    if (BoxName2 == Constant.MMIn)
                        pageNumsmms = IXLETOR.DALFactory.SMBox.loadMMInData(BoxName2, dataGridViewMessage2, lblSmPageInfo2, numericUpDownPage2);
                    else
                    {
                        pageNumsmms = IXLETOR.DALFactory.SMBox.loadMMData(BoxName2, dataGridViewMessage2, lblSmPageInfo2, numericUpDownPage2);
                        currentPagemms = 1;
                        IXLETOR.DALFactory.FormMain.setCMS(dataGridViewMessage2, contextMenuStripSendM2);
                    }
                    //文本框清空
                    this.txbSMDetail2.Text = "";
                }

            }
            catch
            {
            }
        }
        #endregion

        #region 发送彩信

        /// <summary>
        /// After the offline check, the resend flag in MultiMs is cleared before the dialog is
        /// shown. When the dialog closes, the balance, MMS tree, date-picker skin and context menu
        /// are refreshed so they match whatever the dialog did.
        /// </summary>
        private void btnSendMms_Click(object sender, EventArgs e)
        {

            try
            {
                if (JLogin.intChb == -1)
                {
                    PopupTip.tipOK("脱机状态下不能发送彩信！");
                    return;
                }
                // The connection state and the account credentials are copied into the dialog's
                // statics before it opens.
                IXLETOR.WinForm.MultiMs.intChb = JLogin.intChb;
                IXLETOR.WinForm.MultiMs.accountName = JLogin.accountName;
                IXLETOR.WinForm.MultiMs.accountPwd = JLogin.accountPwd;
                IXLETOR.WinForm.MultiMs mms = new IXLETOR.WinForm.MultiMs();
                IXLETOR.WinForm.MultiMs.blSendAgion = false;
                mms.ShowDialog();
                //更新账户余额  只有登录成功的时候可以使用
                accountBalance = IXLETOR.DALFactory.pulic.getBalance(lblbalance);
                
                IXLETOR.DALFactory.SMBox.loadMmTree(treeViewMessage2, imageListSM, cmbRegion2);
                DateTimePicker[] dtptemps = { dtpSMBegin2, dtpSMEnd2 };
                IXLETOR.DALFactory.FormMain.skinDtp(dtptemps);
                IXLETOR.DALFactory.FormMain.setCMS(dataGridViewMessage2, contextMenuStripSendM2);
            }
            catch (Exception ex)
            {
                // Failures here are only written to the error log; the user sees no message.
                NoteImport.WriteErrLog("发送彩信事件异常", ex);
            }
        }
        /// <summary>
        /// 转发 彩信
        /// </summary>

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Forwarding rebuilds a stored message: the current row's title and ViceTableSign,
            // together with BoxName2, go to loadTel, which writes into time-stamped zip and unpack
            // paths. ListFiles is then run over the unpack folder, and its result becomes
            // MultiMs.strSmilPath.
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能执行该操作！");
                return;
            }
            string subject = "";
            try
            {
                // Marks this open as a resend; the flag is copied into MultiMs.blSendAgion along
                // with the title and file paths.
                blSendAgion = true;
                subject = dataGridViewMessage2.Rows[dataGridViewMessage2.CurrentCell.RowIndex].Cells["彩信标题"].Value.ToString().TrimEnd();
                string str2 = dataGridViewMessage2.Rows[dataGridViewMessage2.CurrentCell.RowIndex].Cells["ViceTableSign"].Value.ToString();
                string viceTablename = BoxName2;
                // Both base folders under the startup path are created when missing, because the
                // per-message paths given to loadTel sit inside them.
                string filePath = Application.StartupPath + @"\Zip文件";//这个是解压文件的存放路径

                string unzipFile = Application.StartupPath + @"\UnZip文件";//这个是彩信详细文件的存放路径

                ///获得Zip详细信息        
                string zipFile = Application.StartupPath + @"\Zip文件\" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second; //获得Zip的存放路径
                string unzipFile2 = Application.StartupPath + @"\UnZip文件\" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second; //获得UnZip的存放路径

                DirectoryInfo dir3 = new DirectoryInfo(filePath);
                if (!dir3.Exists) dir3.Create();
                DirectoryInfo dir4 = new DirectoryInfo(unzipFile);
                if (!dir4.Exists) dir4.Create();


                //产生文件的三个方法
                IXLETOR.DALFactory.MMSIndetail.loadTel(str2, viceTablename, zipFile, unzipFile2);
                string SmilFilePath = ListFiles(unzipFile2);


                IXLETOR.WinForm.MultiMs.strTitle = subject;
                IXLETOR.WinForm.MultiMs.strSmilPath = SmilFilePath;
                // strFilePath gets a trailing backslash, while strSmilPath is passed exactly as
                // ListFiles returned it.
                IXLETOR.WinForm.MultiMs.strFilePath = unzipFile2 + @"\";
                IXLETOR.WinForm.MultiMs.blSendAgion = blSendAgion;
                IXLETOR.WinForm.MultiMs.intISIMAGETEXT = JLogin.intISIMAGETEXT;
                IXLETOR.WinForm.MultiMs.intISSOUND = JLogin.intISSOUND;
                IXLETOR.WinForm.MultiMs.intChb = JLogin.intChb;
                IXLETOR.WinForm.MultiMs.accountName = JLogin.accountName;
                IXLETOR.WinForm.MultiMs.accountPwd = JLogin.accountPwd;
                // The dialog is created only after every static is set, including intISIMAGETEXT
                // and intISSOUND taken from JLogin.
                IXLETOR.WinForm.MultiMs mms = new IXLETOR.WinForm.MultiMs();

                mms.ShowDialog();
                IXLETOR.DALFactory.SMBox.loadMmTree(treeViewMessage2, imageListSM, cmbRegion2);
                DateTimePicker[] dtptemps = { dtpSMBegin2, dtpSMEnd2 };
                IXLETOR.DALFactory.FormMain.skinDtp(dtptemps);
                IXLETOR.DALFactory.FormMain.setCMS(dataGridViewMessage2, contextMenuStripSendM2);
            }
            catch (Exception ex)
            {
                // An exception before ShowDialog, such as having no current cell, means the dialog
                // never opens; every exception here is only logged.
                NoteImport.WriteErrLog("信息转发异常！", ex);
            }
        }

        /// <summary>
        /// 单条短信发送（彩信）
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Resends the current row after confirmation. tranAtTime is cleared before the offline
            // check, so a refused offline attempt still resets it.
            if (PopupTip.tipInformation("是否再次发送该条彩信，请确认？"))
            {
                //短信验证模块参数赋值
                tranAtTime = "";
                if (JLogin.intChb == -1)
                {
                    PopupTip.tipOK("脱机状态下不能发送短信！");
                    return;
                }
                try
                {
                    int rowid = dataGridViewMessage2.CurrentRow.Index; //获得其当前行
                    // The 条数 cell gives the count used both for the balance check and for choosing
                    // between batch and single sending.
                    int smcount = Convert.ToInt32(dataGridViewMessage2.Rows[rowid].Cells["条数"].Value);

                    string telnumber = dataGridViewMessage2.Rows[rowid].Cells["手机号码"].Value.ToString();
                    // Rows whose number cell reads 未添加号码 have no recipient and are refused with a
                    // tip.
                    if (telnumber.Trim().ToString() == "未添加号码")
                    {
                        IXLETOR.DALFactory.PopupTip.tipOK("该条信息没有添加手机号码，不能直接发送！");
                        return;
                    }

                    // When balanceOK returns false, this handler stops with no message of its own.
                    if (!IXLETOR.DALFactory.MultiMs.balanceOK(smcount))
                    {
                        return;
                    }
                    #region 短信验证模块
                    //获得二张表相关公共key
                    vtsMMS = dataGridViewMessage2.Rows[rowid].Cells["ViceTableSign"].Value.ToString();
                    MMStitle = dataGridViewMessage2.Rows[rowid].Cells["彩信标题"].Value.ToString();
                    tranTel = dataGridViewMessage2.Rows[rowid].Cells["手机号码"].Value.ToString();

                    //定时时间  string 转dateime yyyy-MM-dd HH:mm:ss 格式
                    if (IXLETOR.DALFactory.commonOperate.IsValueDate(dataGridViewMessage2.Rows[rowid].Cells["定时时间"].Value.ToString()))
                        tranAtTime = dataGridViewMessage2.Rows[rowid].Cells["定时时间"].Value.ToString();
                    #endregion

                    string cmd;
                    byte[] cmdbyte;
                    // The SmsContent bytes are read from the table named by strBoxName where
                    // ViceTableSign matches; single quotes in the key are doubled so the value
                    // stays inside the SQL string literal.
                    cmd = " SELECT SmsContent from " + strBoxName + " where ViceTableSign='" + vtsMMS.Replace("'", "''") + "'";
                    cmdbyte = IXLETOR.DALFactory.MMSIndetail.getByte(cmd);

                        // A count above 1 goes through sendManyMM, and 1 or less through
                        // sendPerMM. Both receive the same title, number, content bytes, schedule
                        // time, box and key. On success the current box is reloaded and the menu
                        // rebuilt; on failure only a tip is shown.
                        if (Convert.ToInt32(dataGridViewMessage2.Rows[rowid].Cells["条数"].Value .ToString()) > 1)
                        {

                            if (IXLETOR.DALFactory.sendMs.sendManyMM(MMStitle, tranTel, cmdbyte, tranAtTime, strBoxName, vtsMMS))
                            {
                                PopupTip.tipOK("发送成功！");
                                IXLETOR.DALFactory.SMBox.loadMMData(BoxName2, dataGridViewMessage2, lblSmPageInfo2, numericUpDownPage2);
                                IXLETOR.DALFactory.FormMain.setCMS(dataGridViewMessage2, contextMenuStripSendM2);
                            }
                            else
                            {
                                PopupTip.tipOK("发送失败！");
                            }
                        }

                        else
                        {
                            if (IXLETOR.DALFactory.FormMain.sendPerMM(MMStitle, tranTel, cmdbyte, tranAtTime, strBoxName, vtsMMS))
                            {
                                IXLETOR.DALFactory.PopupTip.tipOK("发送成功！");
                                IXLETOR.DALFactory.SMBox.loadMMData(BoxName2, dataGridViewMessage2, lblSmPageInfo2, numericUpDownPage2);
                                IXLETOR.DALFactory.FormMain.setCMS(dataGridViewMessage2, contextMenuStripSendM2);
                            }
                            else
                            {
                                PopupTip.tipOK("发送失败！");
                            }
                        }
                    // The balance and tree are refreshed whether sending succeeded or failed, but
                    // not after an exception or an early return.
                    accountBalance = IXLETOR.DALFactory.pulic.getBalance(lblbalance);
                    IXLETOR.DALFactory.SMBox.loadMmTree(treeViewMessage2, imageListSM, cmbRegion2);
                }
                catch (Exception ex)
                {
                    // Unlike the forward and send handlers, which only log, this handler shows the
                    // exception text to the user.
                    PopupTip.tipOK("发送失败！\r\n失败信息：" + ex.Message.ToString());
                }
            }
        }
        /// <summary>
        /// 彩信箱操作页签删除下按钮事件
        /// </summary>

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {

            // Collects the ViceTableSign of every selected row and deletes them from BoxName2 in
            // one delSM call, then reloads the grid, context menu and tree. With no selection an
            // empty list is passed, and any exception is swallowed.
            try
            {
                if (PopupTip.tipInformation("是否确认删除选中的记录？"))
                {
                    ArrayList _al = new ArrayList();
                    DataGridViewSelectedRowCollection _dr = dataGridViewMessage2.SelectedRows;
                    for (int i = 0; i < _dr.Count; i++)
                    {
                        _al.Add(_dr[i].Cells["ViceTableSign"].Value.ToString());
                    }

      
                    IXLETOR.DALFactory.SMBox.delSM(_al, BoxName2);

                    //重新加载彩信箱
                    IXLETOR.DALFactory.SMBox.loadMMData(BoxName2, dataGridViewMessage2, lblSmPageInfo2, numericUpDownPage2);
                    IXLETOR.DALFactory.FormMain.setCMS(dataGridViewMessage2, contextMenuStripSendM2);
                    IXLETOR.DALFactory.SMBox.loadMmTree(treeViewMessage2, imageListSM, cmbRegion2);

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports the current row into a new folder named after the save dialog's file name. The
        /// message is unpacked by loadTel into a time-stamped 彩信详细文件 subfolder, the Zip文件 working
        /// folder is then cleared, and ImportPerMM receives the row key, the chosen path, BoxName2
        /// and the unpack folder.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)//单条彩信记录
        {
            string subject = "";

            subject = "彩信导出" + DateTime.Now.ToShortDateString() +
               DateTime.Now.Hour.ToString() +
               DateTime.Now.Minute.ToString() +
               DateTime.Now.Second.ToString();

            // The default name is the short date followed by the hour, minute and second without
            // zero padding; for example, 9:05:07 appends 957.
            saveFileDialogSMBox.FileName = DateTime.Now.ToShortDateString() +
               DateTime.Now.Hour.ToString() +
               DateTime.Now.Minute.ToString() +
               DateTime.Now.Second.ToString();

            /*
             
             20060414
             由于原来的导出文件存放路径为，用户自己选择非default的路径
             于是导至的所有文件导在该路径下，这样就导致不同信箱的不同文件混杂在一起，没有按某种特定方式区分开
             该路径为 - 弹出文件存放窗口，并且以文件名为新建的文件夹名称
             然后把后续产生的文件存放到存放路径下的自动新建的文件夹中，再以文件夹名+信箱名+信息条数的形式导出数据库。
             
             */
            //文件路径
            if (saveFileDialogSMBox.ShowDialog() == DialogResult.OK)
            {
                //自动新建文件夹，供后续操作时使用
                System.IO.Directory.CreateDirectory(saveFileDialogSMBox.FileName);

                    //获取彩信标题
                    string mmsTitle = dataGridViewMessage2.Rows[dataGridViewMessage2.CurrentCell.RowIndex].Cells["彩信标题"].Value.ToString().TrimEnd();

                    //获取vtsrow
                    string str2 = dataGridViewMessage2.Rows[dataGridViewMessage2.CurrentCell.RowIndex].Cells["ViceTableSign"].Value.ToString();
                    //获取信箱
                    string viceTablename = BoxName2;



                    /*
                     自动新建文件夹，供后续操作时使用
                     
                     20060414
                     由于彩信文件按照正常方式导出后存放在 Zip文件、彩信详细文件两个文件夹下
                     导出后，Zip文件夹下自动新建一个文件夹，以文件夹名+信箱名+信息条数的形式存放。该文件夹下的文件需要保存下来方便用户存放
                     而彩信详细文件中的文件用来自动生成文件的，这些文件是不需要的。
                     为了方便处理，使用以下两个变量
                     
                     */
                    string filePath = saveFileDialogSMBox.FileName + @"\Zip文件";//这个是解压文件的存放路径

                    // Unlike forwarding, these working folders live under the chosen export folder
                    // and not under the startup path.
                    string unzipFile = saveFileDialogSMBox.FileName + @"\彩信详细文件";//这个是彩信详细文件的存放路径

                    string unzipFile2 = saveFileDialogSMBox.FileName + @"\彩信详细文件\" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second;

                    ///获得Zip详细信息        
                    string zipFile = saveFileDialogSMBox.FileName + @"\Zip文件\" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second; //获得Zip的存放路径


                    DirectoryInfo dir3 = new DirectoryInfo(filePath);
                    if (!dir3.Exists) dir3.Create();
                    DirectoryInfo dir4 = new DirectoryInfo(unzipFile);
                    if (!dir4.Exists) dir4.Create();

                    //产生文件的三个方法
                    IXLETOR.DALFactory.MMSIndetail.loadTel(str2, viceTablename, zipFile, unzipFile2);
                    string SmilFilePath = ListFiles(unzipFile2);

                    //删除zip文件。因为是解压文件，所以解压完成后可以不需要，另外为了保证所有的文件只有最后一次导出的存在，所以导出前先清空
                    DirectoryInfo dir2 = new DirectoryInfo(saveFileDialogSMBox.FileName + @"\Zip文件");
                    // The Exists check keeps DeleteFolder from running on a folder that isn't
                    // there.
                    if (dir2.Exists)
                    {
                        //删除原来文件夹中的所有文件
                        IXLETOR.DALFactory.MultiMs.DeleteFolder(saveFileDialogSMBox.FileName + @"\Zip文件");
                    }

                    // The key is read again from the current row; it is the same cell that str2
                    // came from.
                    IXLETOR.DALFactory.NoteBox.ImportPerMM(dataGridViewMessage2.Rows[dataGridViewMessage2.CurrentCell.RowIndex].Cells["ViceTableSign"].Value.ToString(), saveFileDialogSMBox.FileName, BoxName2, unzipFile2);
            }

        }

        /// <summary>
        /// After confirmation, shows the text ClearSMBox returns. The grid is unbound rather than
        /// reloaded, and the tree is rebuilt so its entries match the cleared box.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            if (PopupTip.tipInformation("是否确认清空该彩信箱中的记录？"))
            {

                IXLETOR.DALFactory.PopupTip.tipOK(IXLETOR.DALFactory.NoteBox.ClearSMBox(BoxName2));
                dataGridViewMessage2.DataSource = null;
                IXLETOR.DALFactory.SMBox.loadMmTree(treeViewMessage2, imageListSM, cmbRegion2);
            }
        }


        //多条彩信集合导出
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            // The default name is a fixed prefix plus the short date and the unpadded hour, minute
            // and second.
            saveFileDialogSMBox.FileName = "微宏捷信通" + DateTime.Now.ToShortDateString() +
                DateTime.Now.Hour.ToString() +
                DateTime.Now.Minute.ToString() +
                DateTime.Now.Second.ToString();

            // Every row in the grid is exported, not just the selected ones. Row i is unpacked to
            // Zip{i} and 文件{i}, so row 0 lands in 彩信详细文件\文件0 under the chosen folder.
            if (saveFileDialogSMBox.ShowDialog() == DialogResult.OK)
            {
                //定义一个集合，该集合内的vts是多条彩信的vts
                ArrayList arrTemp = new ArrayList();
                ArrayList fileNamearr = new ArrayList();

                // Each pass creates the export folder again; Directory.CreateDirectory does
                // nothing when the folder already exists.
                for (int i = 0; i < dataGridViewMessage2.Rows.Count; i++)
                {
                    //自动新建文件夹，供后续操作时使用
                    System.IO.Directory.CreateDirectory(saveFileDialogSMBox.FileName);

        #region 获取文件部分
                    //获得该条彩信的主题
                     string Subject = dataGridViewMessage2.Rows[i].Cells["彩信标题"].Value.ToString().TrimEnd();

                    //获取vtsid
                     string vtsid = dataGridViewMessage2.Rows[i].Cells["ViceTableSign"].Value.ToString();

                    string viceTablename = BoxName2;


                    /*
                     自动新建文件夹，供后续操作时使用
                     
                     20060414
                     由于彩信文件按照正常方式导出后存放在 Zip文件、彩信详细文件两个文件夹下
                     导出后，Zip文件夹下自动新建一个文件夹，以文件夹名+信箱名+信息条数的形式存放。该文件夹下的文件需要保存下来方便用户存放
                     而彩信详细文件中的文件用来自动生成文件的，这些文件是不需要的。
                     为了方便处理，使用以下两个变量
                     
                     */
                    string filePath = saveFileDialogSMBox.FileName + @"\Zip文件";//这个是解压文件的存放路径
                    string unzipFile = saveFileDialogSMBox.FileName + @"\彩信详细文件"; //获得UnZip的存放路径

                    //获得Zip详细信息        
                    string zipFile = saveFileDialogSMBox.FileName + @"\Zip文件\" + "Zip" + i; //获得Zip的存放路径
                    string unzipFile2 = saveFileDialogSMBox.FileName + @"\彩信详细文件\" + "文件" + i;



                    //创建文件路径
                    DirectoryInfo dir = new DirectoryInfo(filePath);
                    // The base folders are checked again on every pass, because the Zip文件 folder
                    // is cleared at the end of the previous pass.
                    if (!dir.Exists) dir.Create();
                   
                    DirectoryInfo dir2 = new DirectoryInfo(unzipFile);
                    if (!dir2.Exists) dir2.Create();

        #endregion

                    //产生文件的三个方法
                    IXLETOR.DALFactory.MMSIndetail.loadTel(vtsid, viceTablename, zipFile, unzipFile2);
                    string SmilFilePath = ListFiles(unzipFile2);

                    //删除zip文件。因为是解压文件，所以解压完成后可以不需要，另外为了保证所有的文件只有最后一次导出的存在，所以导出前先清空
                    DirectoryInfo dir1 = new DirectoryInfo(saveFileDialogSMBox.FileName + @"\Zip文件");
                    if (dir1.Exists)
                    {
                        //删除原来文件夹中的所有文件
                        IXLETOR.DALFactory.MultiMs.DeleteFolder(saveFileDialogSMBox.FileName + @"\Zip文件");
                    }

                    // Keys and unpack folders are added in step, so index k of arrTemp matches
                    // index k of fileNamearr when both go to ImportPerMMmany.
                    arrTemp.Add(dataGridViewMessage2.Rows[i].Cells["ViceTableSign"].Value.ToString());
                    fileNamearr.Add(unzipFile2);
                }
                // An empty grid never enters the loop, so no folder is created and only the
                // no-records tip appears.
                if (arrTemp.Count > 0)
                {
                    IXLETOR.DALFactory.NoteBox.ImportPerMMmany(arrTemp, saveFileDialogSMBox.FileName, BoxName2, fileNamearr);
                }
                else
                {
                    PopupTip.tipOK("无记录可导出！");
                }
            }
        }

        //定时重发
        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            // Opens the scheduling dialog modally for the current box held in the static BoxName2;
            // nothing on this form is reloaded when it closes.
            IXLETOR.WinForm.FormJXT.BoxName2 = BoxName2;
            IXLETOR.WinForm.SelectTime selectTime = new IXLETOR.WinForm.SelectTime();
            selectTime.ShowDialog();
        }

        /// <summary>
        /// Sets isAll to -1 and clears the detail text. Without a search range it only shows a tip.
        /// Otherwise both dates are formatted as yyyy-MM-dd HH:mm:ss and passed with the trimmed
        /// keyword to SearchMmData, and the page label is then blanked.
        /// </summary>
        private void btnSMSearch2_Click(object sender, EventArgs e)
        {
            isAll = -1;

            this.txbSMDetail2.Text = "";

            if (cmbRegion2.Text == "")
            {
                PopupTip.tipOK("请先选择查找范围！");
            }
            else
            {
                string sB = dtpSMBegin2.Value.ToString("yyyy-MM-dd HH:mm:ss");
                string sE = dtpSMEnd2.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    IXLETOR.DALFactory.SMBox.SearchMmData(cmbRegion2.SelectedValue.ToString(), dataGridViewMessage2, sB, sE, this.txbKey2.Text.Trim());
                    lblSmPageInfo2.Text = "";
            }
        }

        private void btnSMPagePre2_Click(object sender, EventArgs e)
        {
            // Previous page is a relative step of -1.
            smpagemms(-1, false);
        }

        private void btnSmPageNext2_Click(object sender, EventArgs e)
        {
            // Next page is a relative step of +1.
            smpagemms(1, false);
        }

        private void btnSmPageJump2_Click(object sender, EventArgs e)
        {
            // The up-down value is an absolute page number, so jump is true.
            int selected = Int32.Parse(numericUpDownPage2.Value.ToString());
            smpagemms(selected, true);
        }
        /// <summary>
        /// Moves currentPagemms by a relative step or to an absolute page and then clamps it.
        /// Reaching 0 shows the first-page tip and resets to 1; going past pageNumsmms shows the
        /// last-page tip and sets the last page; only an in-range page is loaded. For example, on
        /// page 1 of 4, Previous gives 0 and stays on 1, and on page 4, Next gives 5 and returns to
        /// 4 with no reload.
        /// </summary>
        private void smpagemms(int current, bool jump)
        {
            //判断是否跳跃
            if (jump)
                currentPagemms = current;
            else
                currentPagemms += current;

            if (currentPagemms == 0)
            {
                PopupTip.tipOK("当前已经是第一页！");
                currentPagemms = 1;
            }
            else if (currentPagemms > pageNumsmms)
            {
                PopupTip.tipOK("当前已经是最后一页！");
                currentPagemms = pageNumsmms;
            }
            else
            {
            if (BoxName != null || BoxName != "")
                currentPagemms = IXLETOR.DALFactory.SMBox.loadMMDataPage(BoxName2, dataGridViewMessage2, lblSmPageInfo2, numericUpDownPage2, currentPagemms);
            IXLETOR.DALFactory.FormMain.setCMS(dataGridViewMessage2, contextMenuStripSendM2);
            this.txbSMDetail2.Text = "";
            }
        }

        /// <summary>
        /// 通讯录群发彩信
        /// </summary>

        private void MmstoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends to the selected address-book group. The node's Tag becomes groupName, and
            // SendGroupSM's result is put into MultiMs.BirthDt before the dialog is shown; the
            // balance is refreshed afterwards.
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送彩信！");
            }
            else
            {
                TreeNode node = treeViewNote.SelectedNode;
                groupName = node.Tag.ToString();

                IXLETOR.WinForm.MultiMs multiMs = new IXLETOR.WinForm.MultiMs();
                IXLETOR.WinForm.MultiMs.BirthDt = IXLETOR.DALFactory.FormMain.SendGroupSM(groupName);
                multiMs.ShowDialog();

                //更新账户余额
                accountBalance = IXLETOR.DALFactory.pulic.getBalance(lblbalance);
            }
        }
        /// <summary>
        /// 导航菜单发送彩信 - 多分组彩信
        /// </summary>

        private void 多分组彩信toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            // Shows MultiGroup with its own label text; Cancel does nothing. On OK, checkStr is
            // taken and then cleared on the dialog, GroupSM turns it into BirthDt for MultiMs, and
            // BirthDt is set back to null once the send dialog closes.
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送彩信！");
            }
            else
            {
                IXLETOR.WinForm.MultiGroup multign = new IXLETOR.WinForm.MultiGroup();

                multign.label1.Text = "选择要发送彩信的分组：";

                if (multign.ShowDialog() == DialogResult.OK)
                {
                    string[] result;
                    result = multign.checkStr;
                    multign.checkStr = null;
                    IXLETOR.WinForm.MultiMs multiMs = new IXLETOR.WinForm.MultiMs();
                    IXLETOR.WinForm.MultiMs.BirthDt = IXLETOR.DALFactory.FormMain.GroupSM(result);
                    multiMs.ShowDialog();

                    //更新账户余额
                    accountBalance = IXLETOR.DALFactory.pulic.getBalance(lblbalance);

                    IXLETOR.WinForm.MultiMs.BirthDt = null;
                }
            }
        }



        /// <summary>
        /// Sends to the rows picked in dataGridViewNote: getSelectCustom builds a table, and
        /// fileterRepeat removes duplicates into BirthDt. Each step shows its own error and the
        /// dialog opens anyway; when getSelectCustom fails, the new empty DataTable is what reaches
        /// fileterRepeat.
        /// </summary>
        private void 发送彩信toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送彩信！");
            }
            else
            {
                IXLETOR.WinForm.MultiMs multiMs = new IXLETOR.WinForm.MultiMs();
                DataTable dt = new DataTable();
                try
                {
                    dt = IXLETOR.DALFactory.FormMain.getSelectCustom(dataGridViewNote);
                }
                catch (Exception ex)
                {
                    PopupTip.tipError(ex.Message);
                }

                try
                {
                    //去重处理
                    IXLETOR.WinForm.MultiMs.BirthDt = IXLETOR.DALFactory.FormMain.fileterRepeat(dt);
                }
                catch (Exception ex)
                {
                    PopupTip.tipError(ex.Message);
                }

                multiMs.ShowDialog();

                //更新账户余额
                accountBalance = IXLETOR.DALFactory.pulic.getBalance(lblbalance);

                multiMs = null;

            }
        }

        /// <summary>
        /// 彩信箱选择条目判断
        /// </summary>

        private void dataGridViewMessage2_SelectionChanged(object sender, EventArgs e)
        {
            //右键菜单设置
            if (dataGridViewMessage2.SelectedRows.Count > 1)
            {
                //不能转发
                this.toolStripMenuItem2.Enabled = false;
                //不能重发
                this.toolStripMenuItem3.Enabled = false;
            }
            else
            {
                // With one row or none selected, forward and resend, which act on the current row,
                // are enabled again.
                this.toolStripMenuItem2.Enabled = true;
                this.toolStripMenuItem3.Enabled = true;
            }
        }

        #endregion

        #region 发送彩信

        /// <summary>
        /// Follows the same path as the send button, with an extra check before the dialog opens:
        /// Constant.caixin must be above zero, or a low-balance tip is shown and nothing else
        /// happens.
        /// </summary>
        private void menuItem8_Click_1(object sender, EventArgs e)
        {

            try
            {
                if (JLogin.intChb == -1)
                {
                    PopupTip.tipOK("脱机状态下不能发送彩信！");
                    return;
                }

                int temp = Constant.caixin;
                if (!(temp > 0))
                {
                    PopupTip.tipOK(" 对不起，您的彩信余额不足，请充值！");
                    return;
                }

                IXLETOR.WinForm.MultiMs.intChb = JLogin.intChb;
                IXLETOR.WinForm.MultiMs.accountName = JLogin.accountName;
                IXLETOR.WinForm.MultiMs.accountPwd = JLogin.accountPwd;
                IXLETOR.WinForm.MultiMs mms = new IXLETOR.WinForm.MultiMs();
                IXLETOR.WinForm.MultiMs.blSendAgion = false;
                mms.ShowDialog();
                //只有登录成功的时候可以使用
                accountBalance = IXLETOR.DALFactory.pulic.getBalance(lblbalance);
                
                
                IXLETOR.DALFactory.SMBox.loadMmTree(treeViewMessage2, imageListSM, cmbRegion2);
                DateTimePicker[] dtps = { dtpSMBegin2, dtpSMEnd2 };
                IXLETOR.DALFactory.FormMain.skinDtp(dtps);
                IXLETOR.DALFactory.FormMain.setCMS(dataGridViewMessage2, contextMenuStripSendM2);

            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("发送彩信事件异常", ex);
            }
        }
        #endregion

        #region mainmenu
        /// <summary>
        /// 短信后 彩信相关的页面切换按钮点击事件
        /// </summary>

        private void menuItem20_Click(object sender, EventArgs e)
        {
            // Switches to tabPage1 and reloads the MMS tree, date-picker skin and grid context
            // menu each time it is clicked.
            tabControl1.SelectedTab = tabPage1;

            IXLETOR.DALFactory.SMBox.loadMmTree(treeViewMessage2, imageListSM, cmbRegion2);

            DateTimePicker[] dtps = { dtpSMBegin2, dtpSMEnd2 };

            IXLETOR.DALFactory.FormMain.skinDtp(dtps);
            IXLETOR.DALFactory.FormMain.setCMS(dataGridViewMessage2, contextMenuStripSendM2);

        }

        /// <summary>
        /// 彩信模版
        /// </summary>
        private void menuItemMmLibrary_Click(object sender, EventArgs e)
        {
            // Opens the MMS template library modally; nothing here is refreshed afterwards.
            MMsLibrary mmsLib = new MMsLibrary();
            mmsLib.ShowDialog();
        }
        #endregion
        /// <summary>
        /// 导入通讯录模板ToolStripMenuItem_Click
        /// </summary>

        private void 导入通讯录模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GName takes the selected group's text before ExcelMould opens. Afterwards the
            // address-book grid is refilled for the chosen list and groupName, with any failure
            // ignored, and its context menu is rebuilt.
            GName = treeViewNote.SelectedNode.Text;
            ExcelMould em = new ExcelMould();
            em.ShowDialog();
            try
            {
                IXLETOR.DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(), groupName, dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);
            }
            catch
            {
            }
            IXLETOR.DALFactory.FormMain.setCMS(dataGridViewNote, contextMenuStripdgvNote);
        }
    }
}
