/*
 * Runs on a worker thread and sends each pending notification text to the window m_Handle as a
 * message. The entries come from pulic.notifyTip(). The key of each entry chooses the message id,
 * and each text travels inside a SENDDATASTRUCT. After each send the thread sleeps for a full
 * show, stay and hide cycle.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using IXLETOR.Business;
using IXLETOR.DALFactory;
using System.Data;

namespace IXLETOR.WinForm
{
    public partial class FormJXT : Form
    {
        private partial class MyThread
        {
            private void ThreadFunc()
            {
                // Hashtable enumeration order is unspecified, so notifications may be sent in any
                // order.
                Hashtable list = pulic.notifyTip();
                string strMsg;
                byte[] bytes;
                int Len;
                foreach (DictionaryEntry obj in list)
                {
                    strMsg = obj.Value.ToString();
                    bytes = Encoding.Default.GetBytes(strMsg);
                    Len = bytes.Length;

                    SENDDATASTRUCT ds = new SENDDATASTRUCT();
                    ds.dwData = (IntPtr)100;
                    ds.lpData = strMsg;
                    // The length is the byte count in the system ANSI code page plus one for the
                    // terminating null, which matches how lpData is marshalled as LPStr.
                    ds.DataLength = Len + 1;

                    if (obj.Key.ToString() == Constant.BIRTHTADVANCE)
                    {
                        FormJXT.SendMessage(m_Handle, FormJXT.BIRTHADVANCEMESSAGE, 100, ref ds);
                        // Waiting for the whole show, stay and hide time keeps the next message
                        // from arriving while the current popup is still on screen.
                        Thread.Sleep(Constant.nTimeToStay + Constant.nTimeToShow + Constant.nTimeToHide);
                    }
                    else if (obj.Key.ToString() == Constant.BIRTHTIP)
                    {
                        FormJXT.SendMessage(m_Handle, FormJXT.BIRTHMESSAGE, 100, ref ds);
                        Thread.Sleep(Constant.nTimeToStay + Constant.nTimeToShow + Constant.nTimeToHide);
                    }
                    else if (obj.Key.ToString() == Constant.BIRTHTIP1)
                    {
                        FormJXT.SendMessage(m_Handle, FormJXT.BIRTHMESSAGE1, 100, ref ds);
                        Thread.Sleep(Constant.nTimeToStay + Constant.nTimeToShow + Constant.nTimeToHide);
                    }
                    else if (obj.Key.ToString() == Constant.FESTIVAL)
                    {
                        FormJXT.SendMessage(m_Handle, FormJXT.FESTIVALMESSAGE, 100, ref ds);
                        Thread.Sleep(Constant.nTimeToStay + Constant.nTimeToShow + Constant.nTimeToHide);
                    }
                    else if (obj.Key.ToString() == Constant.BALANCESHORT)
                    {
                        FormJXT.SendMessage(m_Handle, FormJXT.BALANCEMESSAGE, 100, ref ds);
                        Thread.Sleep(Constant.nTimeToStay + Constant.nTimeToShow + Constant.nTimeToHide);
                    }
                    else
                    {
                        // A key that matches no known constant is stored in cusTipdekey before
                        // MYMESSAGE is sent, so the receiver can tell which custom entry the text
                        // came from.
                        cusTipdekey = obj.Key.ToString();
                        FormJXT.SendMessage(m_Handle, FormJXT.MYMESSAGE, 100, ref ds);
                        Thread.Sleep(Constant.nTimeToStay + Constant.nTimeToShow + Constant.nTimeToHide);
                    }
                }

            }

        }

        /// <summary>
        /// The fields follow the order of the Win32 COPYDATASTRUCT: a tag value, a byte count, and
        /// a pointer to an ANSI string.
        /// </summary>
        public struct SENDDATASTRUCT
        {
            public IntPtr dwData;
            public int DataLength;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

    }
}
