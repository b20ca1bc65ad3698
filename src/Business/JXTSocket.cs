using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using IXLETOR.DALFactory;

namespace IXLETOR.Business
{
    /// <summary>
    /// 与短信网关的通讯：直连或经代理(HTTP/SOCKS5/浏览器设置)发送指令并接收应答
    /// </summary>
    class JXTSocket
    {
        //代理已开启但没有地址时返回给调用者的文字
        private const string noProxyAddress = "未设置代理地址，请重新设置！";

        /// <summary>
        /// 发送指令并返回网关应答；网络失败返回null
        /// </summary>
        /// <param name="request">指令</param>
        /// <param name="n">调用者要读取的应答长度</param>
        public static byte[] getJXTsocket(byte[] request, long n)
        {
            Socket s = null;
            try
            {
                //网关地址来自设置Config\NetSet.xml，未载入时先载入
                if (!XmlOperate.netLoaded) XmlOperate.Check();
                string type = Constant.ProxyFlag ? Constant.ProxyType : "None";
                if (type == Constant.proxyhttp || type == Constant.proxysocks || type == Constant.proxybrowse)
                {
                    string ip = Constant.ProxyIP;
                    string port = Constant.ProxyPort.ToString();
                    if (type == Constant.proxybrowse)
                    {
                        string ie = getIESet();
                        ip = ie == "" ? "" : ie.Split(':')[0];
                        port = ie == "" ? "" : ie.Split(':')[1];
                    }
                    if (ip == "")
                    {
                        return Encoding.Default.GetBytes(noProxyAddress);
                    }
                    s = proxySocket(type, ip, port, Constant.ProxyUser, Constant.ProxyPwd);
                }
                else
                {
                    s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    s.Connect(Constant.REALIP, int.Parse(Constant.PORT));
                }
                s.ReceiveTimeout = 60000;
                s.Send(request);
                return receive(s, n);
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("网关通讯失败！", ex);
                return null;
            }
            finally
            {
                if (s != null) s.Close();
            }
        }

        /// <summary>
        /// 读一条应答：第0-3字节为应答总长度(高位在前)，没有时按调用者给的长度读
        /// </summary>
        private static byte[] receive(Socket s, long n)
        {
            byte[] head = read(s, 4);
            long total = JXTMessageByte.ByteToUnsignedInt4(head);
            if (total < 4) total = n;
            byte[] rest = read(s, (int)total - 4);
            byte[] re = new byte[4 + rest.Length];
            Array.Copy(head, re, 4);
            Array.Copy(rest, 0, re, 4, rest.Length);
            return re;
        }

        //读满len字节，对方关闭时返回已读到的部分
        private static byte[] read(Socket s, int len)
        {
            byte[] buf = new byte[len];
            int got = 0;
            while (got < len)
            {
                int r = s.Receive(buf, got, len - got, SocketFlags.None);
                if (r == 0)
                {
                    if (got == 0 && len > 0) throw new SocketException((int)SocketError.ConnectionReset);
                    Array.Resize(ref buf, got);
                    break;
                }
                got += r;
            }
            return buf;
        }

        /// <summary>
        /// 经代理建立到网关的连接
        /// </summary>
        private static Socket proxySocket(string type, string ip, string port, string user, string pwd)
        {
            if (type == Constant.proxysocks)
            {
                SockProxy sp = new SockProxy();
                sp.RequireAuthorize = user != "";
                sp.Username = user;
                sp.Password = pwd;
                Socket ss = sp.GetSocket(ip, int.Parse(port));
                if (!sp.ConnectProxyServer(Constant.REALIP, int.Parse(Constant.PORT), ss))
                {
                    ss.Close();
                    throw new Exception("Socks5代理连接失败。");
                }
                return ss;
            }
            //HTTP代理与浏览器代理：CONNECT隧道
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                s.Connect(ip, int.Parse(port));
                s.ReceiveTimeout = 60000;
                string target = Constant.REALIP + ":" + Constant.PORT;
                s.Send(Encoding.ASCII.GetBytes("CONNECT " + target + " HTTP/1.1\r\nHost: " + target + "\r\n\r\n"));
                StringBuilder sb = new StringBuilder();
                byte[] one = new byte[1];
                while (!sb.ToString().EndsWith("\r\n\r\n"))
                {
                    if (s.Receive(one) == 0) break;
                    sb.Append((char)one[0]);
                }
                string[] status = sb.ToString().Split(' ');
                if (status.Length < 2 || status[1] != "200")
                {
                    throw new Exception("HTTP代理返回：" + sb.ToString().Split('\r')[0]);
                }
                return s;
            }
            catch
            {
                s.Close();
                throw;
            }
        }

        /// <summary>
        /// ping服务器，通时返回"连接"
        /// </summary>
        public static string CmdPing(string host)
        {
            try
            {
                using (Ping p = new Ping())
                {
                    if (p.Send(host, 3000).Status == IPStatus.Success)
                    {
                        return "连接";
                    }
                }
            }
            catch
            {
            }
            return "无法连接";
        }

        /// <summary>
        /// 测试能否经此代理连到网关
        /// </summary>
        public static bool isProxyOK(string type, string ip, string port, string user, string pwd)
        {
            try
            {
                if (!XmlOperate.netLoaded) XmlOperate.Check();
                if (type == Constant.proxybrowse)
                {
                    string ie = getIESet();
                    if (ie == "") return false;
                    ip = ie.Split(':')[0];
                    port = ie.Split(':')[1];
                }
                proxySocket(type, ip, port, user, pwd).Close();
                return true;
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("代理服务器测试失败！", ex);
                return false;
            }
        }

        /// <summary>
        /// 浏览器(IE)的代理设置，"地址:端口"，没有时为""
        /// </summary>
        public static string getIESet()
        {
#pragma warning disable 618
            WebProxy wp = WebProxy.GetDefaultProxy();
#pragma warning restore 618
            if (wp.Address == null) return "";
            return wp.Address.Host + ":" + wp.Address.Port;
        }
    }
}
