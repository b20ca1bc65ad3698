/*
 * Declares a static network-settings class with two public void methods, neither of which takes
 * arguments or returns a value.
 */
using System.Data.OleDb;
using System.Windows.Forms;


namespace IXLETOR.Business
{
    class NetWorkSet
    {

        //网络设置

        /// <summary>
        /// Sock4a代理
        /// </summary>
        public static void SockProxy()
        {
        }

        /// <summary>
        /// 接口URL使用代理
        /// </summary>
        public static void webBrowserProxy()
        {
        }
    }
}
