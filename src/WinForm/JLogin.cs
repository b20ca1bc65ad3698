/*
 * Implements the login window. On load it sets the working directory to the program folder,
 * restores the saved username and stored password hash from the XML config, and focuses whichever
 * field still needs input. On OK there are two paths. When online, it sends two requests through
 * JXTSocket: it reads signature text from the first reply and two flag bytes from the second, then
 * parses the second reply's result. When the offline box is checked, it compares the MD5 of the
 * typed password with the saved hash. If either path succeeds, it stores the credentials in static
 * fields, saves the username and hash, opens FormJXT and hides itself.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using IXLETOR.Business;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using IXLETOR.DALFactory;
using System.Xml.XPath;
using System.Resources;
using IXLETOR;



namespace IXLETOR.WinForm
{
    public partial class JLogin : Form
    {

        public JLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SignatureText holds the 200-byte slice of the first server reply, decoded with the
        /// system default encoding. ss is the same text with every NUL character turned into a
        /// space.
        /// </summary>
        public static string SignatureText;
        public static string ss;

        private int tempNum = 2;

        #region --- 全局公共变量

        /// <summary>
        /// Holds the password hash read from config in JLogin_Load. The offline branch compares
        /// against this value, not against anything on the server.
        /// </summary>
        public string strPwd = "";
        public string strMms = "";
        #endregion

        public static string accountName = "";
        public static string accountPwd = "";

        XmlOperate xmlop = new XmlOperate();
        /// <summary>
        /// Set from bytes 19 and 20 of the second server reply during online login.
        /// </summary>
        public static int intISSOUND;
        public static int intISIMAGETEXT;

        /// <summary>
        /// 窗体加载时触发的函数事件
        /// </summary>
        private void JLogin_Load(object sender, EventArgs e)
        {
            XmlOperate.Check();

            //将exe运行目录强制设置为程序根目录，防止快捷方式创建的窗口目录指向的可能不是XP短信平台主目录
            string parentPath = Application.StartupPath + "/";
            System.IO.Directory.SetCurrentDirectory(parentPath);
            this.Size = new Size(449, 288);
           
            skinContainer.skinAllControl(this);
            txbUser.Text = xmlop.getUname();
            strPwd = xmlop.getUpwd();

            // With no saved username the cursor goes to the username box; otherwise it goes to the
            // password box, so a returning user only types the password.
            if (txbUser.Text.Trim() == "")
            {
                txbUser.Select();
            }
            else
            {
                txtPwd.Select();
            }
        }

        /// <summary>
        /// Set to 0 after an online login and -1 after an offline login. A failed attempt leaves
        /// the previous value in place.
        /// </summary>
        public static int intChb = 0;
        /// <summary>
        /// 登陆
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (txbUser.Text.Trim() == "" || txtPwd.Text.Trim() == "")
                {
                    PopupTip.tipOK("请先输入完整的用户名和密码！");
                    return;
                }

                // Any name starting with "sdk" in any letter case, such as "SDK001", is refused
                // before any network traffic.
                if (txbUser.Text.Trim().ToLower().StartsWith("sdk"))
                {
                    PopupTip.tipOK("对不起，该账号不能在本客户端登陆，请再次确认！");
                    return;
                }

                // The hash of the trimmed password is the value saved on success and compared in
                // offline mode, so both paths must hash the same trimmed text.
                string password = pulic.netMd5(txtPwd.Text.Trim());

                if (!chbTuoJi.Checked)
                {

                    /// <summary>
                    /// 账户验证函数
                    /// </summary>
                    byte[] DataByte = JXTMessageByte.connect(txbUser.Text.Trim(), txtPwd.Text.Trim());
                    // A null result means no reply came back.
                    byte[] data = JXTSocket.getJXTsocket(DataByte, 219);

                    //接收数据为空
                    if (data == null)
                    {
                        PopupTip.tipError("网络异常：由于连接方在一段时间后没有正确答复或连接的主机没有反应，连接尝试失败！");

                        return;
                    }

                    // The transport can return this fixed text instead of server bytes, so the
                    // reply is checked as a string before any binary parsing.
                    string stre = System.Text.Encoding.Default.GetString(data);
                    if (stre == "未设置代理地址，请重新设置！")
                    {
                        PopupTip.tipOK("未设置代理地址，请重新设置！");
                        return;
                    }

                    byte[] myBytes = new byte[200];
                    // Copies bytes 19 through 218 of the reply. A reply shorter than 219 bytes
                    // throws here and ends in the outer catch's generic error.
                    System.Array.Copy(data, 19, myBytes, 0, 200);
                    SignatureText = System.Text.Encoding.Default.GetString(myBytes);
                    ss = SignatureText.ToString().Replace("\0", " ");
 
                    //接收服务器端数据
                    byte[] DataByte1 = IXLETOR.Business.JXTMessageByte.connect(txbUser.Text.Trim(), txtPwd.Text.Trim());
                    byte[] data1 = IXLETOR.Business.JXTSocket.getJXTsocket(DataByte1, 221);
                    if (data1 == null)
                    {
                        PopupTip.tipError("网络异常：由于连接方在一段时间后没有正确答复或连接的主机没有反应，连接尝试失败！");
                        return;
                    }
                    // These flags are read before connect_resp reports success, so they are set
                    // even when the login is refused.
                    intISSOUND = data1[19];
                    intISIMAGETEXT = data1[20];

                    IXLETOR.WinForm.JLogin.intISSOUND = intISSOUND;
                    IXLETOR.WinForm.JLogin.intISIMAGETEXT = intISIMAGETEXT;
                    //解析收到的字节数组
                    string str;
                    str = JXTServerResponse.connect_resp(data1);
                    
                    if (str == "true")
                    {
                        /// <summary>
                        /// 账户更新函数
                        /// </summary>
                        #region --账户信息更新函数--
                        int num = Convert.ToInt32(data1[18]);
                        bool result = false;
                        try
                        {
                            // A false result stops the login with no message. An exception is
                            // logged and treated as success, so a failing version check does not
                            // block login.
                            result = IXLETOR.DALFactory.JLogin.autoUpdate(txbUser.Text.Trim(), txtPwd.Text.Trim(), Constant.verInfo);
                        }
                        catch (Exception ex)
                        {
                            result = true;
                            NoteImport.WriteErrLog("检测版本时出现错误！", ex);
                        }
                        if (!result) return;
                        #endregion

                        accountName = txbUser.Text.Trim();
                        accountPwd = txtPwd.Text.Trim();

                        /// <summary>
                        /// 显示系统界面
                        /// </summary>
                        IXLETOR.Business.Constant.accountName = accountName;
                        IXLETOR.Business.Constant.accountPwd = accountPwd;
                        IXLETOR.WinForm.JLogin.accountName = accountName;
                        IXLETOR.WinForm.JLogin.accountPwd = accountPwd;
                        // 联网登录清除上次脱机登录留下的标志
                        intChb = 0;
                        // When the main form has asked for a re-login, progressOnly.ReLogin runs
                        // before a new FormJXT is created.
                        if (FormJXT.Relogin)
                        {
                            progressOnly.ReLogin();
                        }
                        FormJXT formJXT = new FormJXT();

                        // The form is hidden before the config is saved and again after the main
                        // form is shown.
                        this.Hide();
                        /// <summary>
                        /// 打开账号配置信息文件(存储在Config目录下，文件名为：UName.xml)
                        /// </summary>
                        xmlop.saveUname(txbUser.Text.Trim());
                        xmlop.saveUpwd(password);
                        formJXT.Show();
                        this.Hide();
                        formJXT.Focus();
                    }
                    else
                    {
                        PopupTip.tipOK(str);
                    }

                }
                else
                {


                    // Offline success depends only on the hash saved by the last successful login;
                    // the typed username is not compared with the saved one.
                    if (strPwd != password)
                    {
                        PopupTip.tipOK("账户认证错误！");
                        return;
                    }
                    intChb = -1;

 
                    accountName = txbUser.Text.Trim();
                    accountPwd = txtPwd.Text.Trim();
                    // Unlike the online path, ReLogin is called here every time.
                    progressOnly.ReLogin();
                    FormJXT formJXT = new FormJXT();
                    /// <summary>
                    /// 打开账号配置信息文件(存储在Config目录下，文件名为：UName.xml)
                    /// </summary>
                    xmlop.saveUname(txbUser.Text.Trim());
                    xmlop.saveUpwd(password);
                    formJXT.Show();
                    formJXT.Focus();
                    // Processes pending messages so the new main form can paint before garbage
                    // collection and hiding.
                    Application.DoEvents();
                    //释放内存
                    GC.Collect();
                    this.Hide();
                }
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("登录时出错！", ex);
                PopupTip.tipError("登录时出错！");
            }

        }
        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // If closing throws, the application is shut down instead.
                Close();
            }
            catch
            {
                Application.Exit();
            }
        }
        /// <summary>
        /// 网络设置
        /// </summary>
        private void btnNetSet_Click(object sender, EventArgs e)
        {
            NetworkSet frm = new NetworkSet();
            frm.ShowDialog();
        }
        /// <summary>
        /// (文本框改变值)用户名
        /// </summary>
        private void txbUser_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both text boxes pass every key press through pulic.AlltoHalf before it reaches the box.
        /// </summary>
        private void txtPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }

        private void txbUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
    }
}
