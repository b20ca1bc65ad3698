using System.Windows.Forms;
using IXLETOR.Business;

namespace IXLETOR.DALFactory
{
    /// <summary>
    /// 网络设置窗体的数据读取
    /// </summary>
    class NetworkSet
    {
        /// <summary>
        /// 把XmlOperate.saveNetwork保存的代理设置填入控件：0不使用代理、1 HTTP、2 SOCKS5、3浏览器设置
        /// </summary>
        public static void loadNetwork(ComboBox comboBoxType, TextBox txbIp, TextBox txbPort, TextBox txbNetUser, TextBox txbNetuserPwd)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(Application.StartupPath + "\\Config\\NetSet.xml");
            string type = doc.DocumentElement.SelectSingleNode("ProxyType").InnerText.Trim();
            if (type == Constant.proxyhttp)
                comboBoxType.SelectedIndex = 1;
            else if (type == Constant.proxysocks)
                comboBoxType.SelectedIndex = 2;
            else if (type == Constant.proxybrowse)
                comboBoxType.SelectedIndex = 3;
            else
                comboBoxType.SelectedIndex = 0;
            txbIp.Text = doc.DocumentElement.SelectSingleNode("ProxyIP").InnerText.Trim();
            txbPort.Text = doc.DocumentElement.SelectSingleNode("ProxyPort").InnerText.Trim();
            txbNetUser.Text = doc.DocumentElement.SelectSingleNode("ProxyUser").InnerText.Trim();
            txbNetuserPwd.Text = doc.DocumentElement.SelectSingleNode("ProxyPwd").InnerText.Trim();
        }
    }
}
