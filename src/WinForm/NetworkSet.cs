/*
 * Lets the user pick a proxy mode, check it and save it. The combo box index selects the mode (0
 * none, 1 HTTP, 2 SOCKS5, 3 browser settings, -1 nothing chosen). The same index drives which
 * inputs are enabled, what test() probes and what testSave() collects. test(), testSave() and
 * preProxy() copy the form's inputs into the type, ip, port, user and pwd fields, and the save
 * button then writes those fields through XmlOperate.saveNetwork, so the saved values are whatever
 * these methods last put there.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;

namespace IXLETOR.WinForm
{
    public partial class NetworkSet : Form
    {
        public NetworkSet()
        {
            InitializeComponent();
        }
        /// <summary>
        /// These fields are state shared between the check, the validation and the save. For HTTP,
        /// testSave reads no user or pwd, so the saved pair is what an earlier test() left, or
        /// empty.
        /// </summary>
        private string type = "";     ////连接类型
        private string ip = "";       ///地址
        private string port = "";     ///端口
        private string user = "";     ///账户
        private string pwd = "";      ///密码
        IXLETOR.Business.XmlOperate xmlop = new XmlOperate(); 
        private void NetworkSet_Load(object sender, EventArgs e)
        {
            IXLETOR.Business.skinContainer.skinAllControl(this);   /////背肩色
            IXLETOR.DALFactory.NetworkSet .loadNetwork(comboBoxType,txbIp,txbPort,txbNetUser,txbNetuserPwd);  /////文件加载
            // Runs the enable rules once for whatever selection loadNetwork left, so the inputs
            // match the loaded mode before the user changes anything.
            this.comboBoxType_SelectedIndexChanged(sender, e);  ///网络类型选择响应
        }
        /// <summary>
        /// 选择代理类型，各控件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1, as when the box still shows its placeholder text with no item chosen,
            // falls to default and disables everything. HTTP enables only address and port, and
            // browser mode keeps only the test button enabled.
            switch (comboBoxType.SelectedIndex)
            {
                case 0:       ///不使用代理-false样式
                    {
                        txbIp.Enabled = false;
                        txbPort.Enabled = false;
                        txbNetUser.Enabled = false;
                        txbNetuserPwd.Enabled = false;
                        btnNetTest.Enabled = false;    
                        break;
                    }
                case 1:       ///使用http代理-true
                    { 
                        txbIp.Enabled = true;
                        txbPort.Enabled = true;
                        txbNetUser.Enabled = false;
                        txbNetuserPwd.Enabled = false;
                        btnNetTest.Enabled = true;      
                        break;
                    }
                case 2:       ///使用socks代理-true
                    { 
                        txbIp.Enabled = true;
                        txbPort.Enabled = true;
                        txbNetUser.Enabled = true;
                        txbNetuserPwd.Enabled = true;
                        btnNetTest.Enabled = true;     
                        break;
                    }
                case 3:       ///使用浏览器代理-false
                    {
                        txbIp.Enabled = false;
                        txbPort.Enabled = false;
                        txbNetUser.Enabled = false;
                        txbNetuserPwd.Enabled = false;
                        btnNetTest.Enabled = true;     
                        break;
                    }
                default:
                    {
                        txbIp.Enabled = false;
                        txbPort.Enabled = false;
                        txbNetUser.Enabled = false;
                        txbNetuserPwd.Enabled = false;
                        btnNetTest.Enabled = false;     
                        break;
                    }
            }
        }
        /// <summary>
        /// 设置窗口取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProxyCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 设置窗口确认保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProxyOk_Click(object sender, EventArgs e)
        {
            // When testSave fails, nothing is saved and the form stays open; preProxy has already
            // shown which input is missing.
            if (this.testSave() == true)
            {
                xmlop.saveNetwork(this.type, this.ip, this.port.ToString(), this.user, this.pwd); 
                // Constant.proxyFlag is cleared only when no proxy is chosen, and other modes
                // leave it unchanged here.
                if (this.type == "")
                { IXLETOR.Business.Constant.proxyFlag = false;}                
                this.Close();
            }
        }
        /// <summary>
        /// 网络代理连接测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNetTest_Click(object sender, EventArgs e)
        {   
            test();
        }
        /// <summary>
        /// user and pwd are read for every mode before the switch. Index 0 or -1 matches no case,
        /// so no probe runs and no tip appears.
        /// </summary>
        private void test()  /////测试链接前参数获取
        {
            this.user = this.txbNetUser.Text.Trim();
            this.pwd = this.txbNetuserPwd.Text.Trim();
            bool flag = false;
            try
            {
                switch (this.comboBoxType.SelectedIndex)
                {
                    case 1:
                        {
                            this.type = IXLETOR.Business.Constant.proxyhttp;
                            //判断输入参数是否合法
                            if (this.preProxy())
                            {
                                bool flagNet = JXTSocket.isProxyOK(this.type, this.ip, this.port, this.user, this.pwd);
                                IXLETOR.Business.Constant.ProxyFlag = flagNet;
                                flag = flagNet;
                            }
                            // If preProxy rejected the input, flag is still false here, so its
                            // error tip is followed by the cannot-connect tip.
                            if (flag)
                            {
                                IXLETOR.DALFactory.PopupTip.tipOK("代理服务器测试连接成功！");
                             }
                            else
                            {
                                IXLETOR.DALFactory.PopupTip.tipOK("无法连接到此代理服务器！");
                            }
                            break;
                        }
                    case 2:
                        {
                            this.type = IXLETOR.Business.Constant.proxysocks;
                            //判断输入参数是否合法
                            if (this.preProxy())
                            {
                                bool flagNet = JXTSocket.isProxyOK(this.type, this.ip, this.port, this.user, this.pwd);
                                IXLETOR.Business.Constant.ProxyFlag = flagNet;
                                flag = flagNet;
                            }
                            if (flag)
                            {
                                IXLETOR.DALFactory.PopupTip.tipOK("代理服务器测试连接成功！");
                            }
                            else
                            {
                                IXLETOR.DALFactory.PopupTip.tipOK("无法连接到此代理服务器！");
                            }
                            break;
                        }
                    case 3:
                        {
                            // Browser mode skips preProxy and passes ip and port as they stand.
                            // These are the values a previous validation or testSave left, or
                            // empty.
                            this.type = IXLETOR.Business.Constant.proxybrowse;
                                bool flagNet = JXTSocket.isProxyOK(this.type, this.ip, this.port, this.user, this.pwd);
                                IXLETOR.Business.Constant.ProxyFlag = flagNet;
                                flag = flagNet;
                            if (flag)
                            {
                                IXLETOR.DALFactory.PopupTip.tipOK("代理服务器测试连接成功！");
                               
                            }
                            else
                            {
                                IXLETOR.DALFactory.PopupTip.tipOK("无法连接到此代理服务器！");
                            }
                            break;
                        }
                }
            }
            catch (System.Exception error)
            {
                // An exception during the check ends the test without any tip, and ProxyFlag keeps
                // its previous value.
                string message=error.Message;
            }
        }
        /// <summary>
        /// 连接保存前数据检验
        /// </summary>
        /// <returns></returns>
        private bool testSave()
        {
            bool flag = false;
            switch (this.comboBoxType.SelectedIndex)
            {
                case 1:
                    {
                        this.type = IXLETOR.Business.Constant.proxyhttp;
                        //判断输入参数是否合法
                        if (this.preProxy()) flag = true;


                        break;
                    }
                case 2:
                    {                       
                        // SOCKS5 is the only mode whose validation reads user and pwd from the
                        // boxes.
                        this.user = this.txbNetUser.Text.Trim();
                        this.pwd = this.txbNetuserPwd.Text.Trim();
                        this.type = IXLETOR.Business.Constant.proxysocks;
                        //判断输入参数是否合法
                        if (this.preProxy()) flag = true;

                        break;
                    }
                case 3:
                    {
                        // The browser proxy string is split at ':', e.g. "proxyhost:8080" gives ip
                        // "proxyhost" and port "8080". An empty string keeps the old ip and port.
                        // A string without ':' sets ip and then throws on the port, and the empty
                        // catch swallows that.
                        string proxy = IXLETOR.Business.JXTSocket.getIESet();
                        try
                        {
                            if (proxy != "")
                            {
                                string[] strProxy = proxy.Split(':');
                                this.ip = strProxy[0];
								this.port = strProxy[1];
                            }
                        }
                        catch
                        { }
                        
                        // Browser mode always passes validation, whatever the split found.
                        this.type = IXLETOR.Business.Constant.proxybrowse;
                        flag = true;
                        break;
                    }
                default:
                    {
                        // For no proxy or no selection, nothing is validated and type is cleared
                        // here.
                        this.type = "";
                        flag = true;///此种情况不使用对代理
                        break;
                    }
            }
            return flag;
        }
        /// <summary>
        /// 判断输入参数是否合法
        /// </summary>
        /// <returns></returns>
        private bool preProxy()
        {
            // Address and port are both trimmed and must be non-empty. At the first empty one it
            // shows an error tip, moves focus to that box and returns false. Only emptiness is
            // checked, and the port is kept as text.
            this.ip = this.txbIp.Text.Trim();
            if (this.ip == "")
            {
                IXLETOR.DALFactory.PopupTip.tipError("请输入代理服务器地址！");
                this.txbIp.Focus();
                return false;
            }
            if (this.txbPort.Text.Trim() == "")
            {
                IXLETOR.DALFactory.PopupTip.tipError("请输入代理服务器端口！");
                this.txbPort.Focus();
                return false;
            }
            else
            {
                try
                {
                    this.port = this.txbPort.Text.Trim();
                }
                catch
                {
                    IXLETOR.DALFactory.PopupTip.tipError("代理服务器端口不合法！");
                    this.txbPort.Focus();
                    return false;
                }
            }
            return true;

        }
        /// <summary>
        /// All four text boxes send their key presses through pulic.AlltoHalf with the same event
        /// arguments.
        /// </summary>
        private void txbIp_KeyPress(object sender, KeyPressEventArgs e)
        {
            IXLETOR.DALFactory.pulic.AlltoHalf(e);
        }

        private void txbPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            IXLETOR.DALFactory.pulic.AlltoHalf(e);
        }

        private void txbNetUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            IXLETOR.DALFactory.pulic.AlltoHalf(e);
        }

        private void txbNetuserPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            IXLETOR.DALFactory.pulic.AlltoHalf(e);
        }

        
    }
}
