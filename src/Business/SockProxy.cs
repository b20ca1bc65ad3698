/*
 * Opens a TCP connection to a SOCKS5 proxy and negotiates a tunnel through it to an IPv4 host and
 * port. The caller first gets a connected socket from GetSocket and sets RequireAuthorize and the
 * credentials. It then passes that socket to ConnectProxyServer, which runs the greeting, an
 * optional username/password subnegotiation and the CONNECT request in that order. On success the
 * same socket carries traffic to the remote host.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;

namespace IXLETOR.Business
{
    class SockProxy
    {
        /// <summary>
        /// Selects the one method the greeting offers: 0x02 (username/password) when true, 0x00 (no
        /// authentication) when false. Set it before calling ConnectProxyServer.
        /// </summary>
        public bool RequireAuthorize
        {
            get
            {
                return m_RequireAuthorize;
            }
            set
            {
                m_RequireAuthorize = value;
            }
        }
        public string Username
        {
            get
            {
                return m_user;
            }
            set
            {
                m_user = value;
            }
        }
        public string Password
        {
            get
            {
                return m_pass;
            }
            set
            {
                m_pass = value;
            }
        }
        
        //********************************************
        //与Socks5代理服务器建立连接
        //********************************************
        public bool ConnectProxyServer(string strRemoteHost,int iRemotePort,Socket sProxyServer)
        {
            // One 10-byte buffer serves twice: its first 3 bytes carry the greeting, and later all
            // 10 bytes carry the IPv4 CONNECT request.
            byte[]    pBytes= new byte[10];
            //VER，客户端组Socks版本消息，值为5代表SOCKS5
            pBytes[0]= 0x05;
            //NMETHODS,本消息提供的验证方法个数
            pBytes[1]= 0x01;
            //METHODS,支持的每个验证方案
            if (RequireAuthorize)
            {
                pBytes[2]= 0x02;
            }
            else
            {
                //不需要验证
                pBytes[2]= 0x00;
            }
            //发送代理服务器连接请求
            sProxyServer.Send(pBytes, 3,SocketFlags.None);
            //接受代理服务器响应          
            byte[]    pRec = new byte[10];
            // The proxy replies with its version and the method it chose. Only the method byte is
            // inspected here; the version is checked further down.
            int iRecCount = sProxyServer.Receive(pRec, pRec.Length, SocketFlags.None);
            // If the proxy insists on username/password while RequireAuthorize is false, no
            // credentials were offered, so the handshake cannot continue.
            if(pRec[1]==0x02 && !RequireAuthorize)
            {
                throw new Exception("代理服务器需要进行身份确认。");
            }
            if(pRec[1]==0x02)
            {
                //该代理服务器需要身份验证
                string strUser=Username;
                string strPass=Password;
                // Encoding.Default turns the credentials into bytes, so the length fields hold
                // byte counts, not character counts.
                byte[] requser = System.Text.Encoding.Default.GetBytes(strUser);
                byte[] reqpass = System.Text.Encoding.Default.GetBytes(strPass);
                // The subnegotiation packet is version 0x01, user length, user bytes, password
                // length, password bytes. For user "ab" and password "xyz" that is 3+2+3 = 8
                // bytes: 01 02 a b 03 x y z.
                int iReqLength = 3 + requser.Length + reqpass.Length;
                pBytes=new byte[iReqLength];
                pBytes[0]= 0x01;
                pBytes[1]=(byte)requser.Length; 
                Array.Copy(requser, 0, pBytes, 2, requser.Length);
                pBytes[2+requser.Length]=(byte)reqpass.Length;
                Array.Copy(reqpass, 0, pBytes, 3+requser.Length, reqpass.Length);
                sProxyServer.Send(pBytes, iReqLength, SocketFlags.None);
                //接受代理服务器响应
                pRec=new byte[100];
                iRecCount=sProxyServer.Receive(pRec,pRec.Length,SocketFlags.None);
                // The subnegotiation answers 01 00 on success; the CONNECT below needs the
                // 10-byte buffer again.
                if (iRecCount >= 2 && pRec[0] == 0x01) pRec[0] = 0x05;
                pBytes = new byte[10];
            }
            // After authentication, a success reply 01 00 has become 05 00 and leads to the
            // CONNECT branch. A failure such as 01 01 becomes 05 01 and is rejected by the
            // version/method check. Fewer than two bytes from either exchange counts as no usable
            // reply.
            if(iRecCount<2)
            {
                sProxyServer.Close();
                throw new Exception("不能获得代理服务器正确响应。");
            }
            if(pRec[0]!=0x05 || (pRec[1]!=0x00 && pRec[1]!=0x02))
            {
                sProxyServer.Close();
                throw new Exception("代理服务其返回的响应错误。");
            }
            if( pRec[1]==0x00 )
            {
                //进行第二阶段的Socket5代理连接请求。
                //发送代理服务器连接请求			
                //VER，客户端组Socks版本消息，值为5代表SOCKS5
                pBytes[0]= 0x05;
                //CMD。对代理服务器的请求指令   0x01代表建立TCP/IP连接
                pBytes[1]= 0x01;
                //RSV 目前未用，值是0x00
                pBytes[2]= 0x00;
                //DSTADDR 目标主机的IP地址
                //目标主机的IP地址类型
                pBytes[3]= 0x01;
                //目标主机的IP地址
                IPAddress IP = IPAddress.Parse(strRemoteHost);
                string strIP = IP.ToString();
                string[] strList = strIP.Split('.');
                pBytes[4]=Convert.ToByte(strList[0]);
                pBytes[5]=Convert.ToByte(strList[1]);
                pBytes[6]=Convert.ToByte(strList[2]);
                pBytes[7]=Convert.ToByte(strList[3]);
                //DSTPORT 目标主机的端口
                pBytes[8]= (byte)(iRemotePort / 256);
                // The port goes in network byte order. For example, 8080 becomes 8080/256 = 31
                // (0x1F) followed by 8080%256 = 144 (0x90).
                pBytes[9]= (byte)(iRemotePort % 256);
                
                //发送代理服务器连接请求
                sProxyServer.Send(pBytes,pBytes.Length,SocketFlags.None);
                //接受代理服务器响应
                iRecCount=sProxyServer.Receive(pRec,pRec.Length,SocketFlags.None);
                // Only VER and REP are checked. REP 0x00 means the proxy opened the connection;
                // the bound address that follows in the reply is not read.
                if(pRec[0]!=0x05 || pRec[1]!=0x00) 
                {
                    sProxyServer.Close();
                    throw new Exception("第二次连接Socks5代理返回数据出错。");                    
                }
            }
            else if( pRec[1]==0x02 )
            {
                //不能返回
                throw new Exception("代理服务器需要进行身份确认。");                
            }
            else
            {
                return false;
            }
            // On true, sProxyServer is a tunnel to strRemoteHost:iRemotePort and is used like a
            // direct connection.
            return true;
        }

        //********************************************
        //创建到Proxy Server的链接
        //********************************************
        public Socket GetSocket(string strIpAdd,int iPort)
        {
            // Opens a plain IPv4 TCP connection to the proxy; the returned socket is what
            // ConnectProxyServer takes as sProxyServer. Connect blocks until it succeeds or fails,
            // and a failure reaches the caller as an exception.
            try
            {
                //Start a NEW TCP connection
                IPAddress tmpAdd = IPAddress.Parse(strIpAdd);
                IPEndPoint tmpPoint = new IPEndPoint(tmpAdd, iPort);
                Socket sockClient = new Socket(AddressFamily.InterNetwork,SocketType.Stream, ProtocolType.Tcp);
                sockClient.Connect(tmpPoint);
                return sockClient;
            }
            catch(System.Exception exp)
            {
                throw exp;
            }
        }

        //***********************************
        //Private variables
        //***********************************
        private bool m_RequireAuthorize=false;
        /// <summary>
        /// The credentials start empty, so authenticating without setting them sends zero-length
        /// user and password fields.
        /// </summary>
        private string m_user=string.Empty;
        private string m_pass=string.Empty;
    }
}
