using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace IXLETOR.Business
{
    /// <summary>
    /// 读写Config目录下的配置文件：UName.xml(账号)、NetSet.xml(网关与代理)、SysSet.xml(流量、皮肤、关于)、SectionNo.xml(号段)
    /// </summary>
    public class XmlOperate
    {
        private static string cfg(string file)
        {
            return Application.StartupPath + "\\Config\\" + file;
        }

        private static string read(string file, string node)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(cfg(file));
            XmlNode n = doc.DocumentElement.SelectSingleNode(node);
            return n == null ? "" : n.InnerText.Trim();
        }

        private static void save(string file, string[] nodes, string[] values)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(cfg(file));
            for (int i = 0; i < nodes.Length; i++)
            {
                doc.DocumentElement.SelectSingleNode(nodes[i]).InnerText = values[i];
            }
            doc.Save(cfg(file));
        }

        //网关与代理设置已载入
        internal static bool netLoaded = false;

        /// <summary>
        /// 启动时载入网关地址、代理设置与留言邮件服务器
        /// </summary>
        public static void Check()
        {
            Constant.DOMAIN = read("NetSet.xml", "Server");
            Constant.REALIP = Constant.DOMAIN;
            Constant.PORT = read("NetSet.xml", "Port");
            string type = read("NetSet.xml", "ProxyType");
            Constant.ProxyFlag = type != "";
            Constant.ProxyType = type == "" ? "None" : type;
            Constant.ProxyIP = read("NetSet.xml", "ProxyIP");
            string port = read("NetSet.xml", "ProxyPort");
            Constant.ProxyPort = port == "" ? 0 : int.Parse(port);
            Constant.ProxyUser = read("NetSet.xml", "ProxyUser");
            Constant.ProxyPwd = read("NetSet.xml", "ProxyPwd");
            Constant._emailHost = read("NetSet.xml", "EmailHost");
            netLoaded = true;
        }

        public string getUname()
        {
            return read("UName.xml", "Name");
        }

        public string getUpwd()
        {
            return read("UName.xml", "Pwd");
        }

        public void saveUname(string name)
        {
            save("UName.xml", new string[] { "Name" }, new string[] { name });
        }

        public void saveUpwd(string pwd)
        {
            save("UName.xml", new string[] { "Pwd" }, new string[] { pwd });
        }

        /// <summary>
        /// 读取发送间隔(毫秒)
        /// </summary>
        public void readSleepTime()
        {
            Constant.msSleep = int.Parse(read("SysSet.xml", "msSleep"));
            Constant.msSleep2 = int.Parse(read("SysSet.xml", "msSleep2"));
        }

        /// <summary>
        /// 当前皮肤文件的完整路径
        /// </summary>
        public string getSkinPath()
        {
            return getSPath(read("SysSet.xml", "Skin") + ".urf");
        }

        /// <summary>
        /// 皮肤显示名称对应的皮肤文件名
        /// </summary>
        public string getskin(string name)
        {
            return read("SysSet.xml", "Skins/Skin[@name='" + name + "']");
        }

        public string getSPath(string skinFile)
        {
            return Application.StartupPath + "\\Skin\\" + skinFile;
        }

        public void saveSkinSet(string skinName)
        {
            save("SysSet.xml", new string[] { "Skin" }, new string[] { skinName });
        }

        /// <summary>
        /// 号段列表(列"号段名称")
        /// </summary>
        public DataTable getSectionNo()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(cfg("SectionNo.xml"));
            return ds.Tables[0];
        }

        /// <summary>
        /// 保存号段列表（号段管理）
        /// </summary>
        public void saveSectionNo(DataTable dt)
        {
            dt.AcceptChanges();
            dt.DataSet.WriteXml(cfg("SectionNo.xml"));
        }

        /// <summary>
        /// 版本、公司、网址、电话、邮箱
        /// </summary>
        public string[] getAbout()
        {
            string ver = IXLETOR.DALFactory.JLogin.getVerson2("", "", Constant.verInfo);
            return new string[] { ver, read("SysSet.xml", "About/Company"), read("SysSet.xml", "About/Website"),
                read("SysSet.xml", "About/Phone"), read("SysSet.xml", "About/Email") };
        }

        /// <summary>
        /// 保存代理设置，并即时生效
        /// </summary>
        public void saveNetwork(string type, string ip, string port, string user, string pwd)
        {
            save("NetSet.xml", new string[] { "ProxyType", "ProxyIP", "ProxyPort", "ProxyUser", "ProxyPwd" },
                new string[] { type, ip, port, user, pwd });
            Constant.ProxyType = type == "" ? "None" : type;
            Constant.ProxyIP = ip;
            Constant.ProxyPort = port == "" ? 0 : int.Parse(port);
            Constant.ProxyUser = user;
            Constant.ProxyPwd = pwd;
        }
    }
}
