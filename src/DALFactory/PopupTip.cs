/*
 * Shows modal message boxes captioned with Constant.JXTTIP: information and error boxes with a
 * single OK button, and a Yes/No question whose answer comes back as a Boolean. Every message text
 * starts with a line break.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;

namespace IXLETOR.DALFactory
{
    public class PopupTip
    {
        #region 提示框
        public static void tipOK(string tipContent)
        {
            //弹出窗口
            MessageBox.Show("\r\n" + tipContent, Constant.JXTTIP + "\r\n ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Passing an owner window shows the box in front of that window rather than unparented.
        /// </summary>
        public static void tipOK(IWin32Window iWin32Window, string tipContent)
        {
            //弹出窗口    
            MessageBox.Show(iWin32Window, "\r\n" + tipContent, Constant.JXTTIP + "\r\n ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void tipError(string tipContent)
        {
            // Error text also gets a trailing line break, while the OK variants put their extra
            // line break on the caption instead.
            MessageBox.Show("\r\n" + tipContent + "\r\n", Constant.JXTTIP, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static void tipError(IWin32Window iWin32Window, string tipContent)
        {
            MessageBox.Show(iWin32Window, "\r\n" + tipContent + "\r\n", Constant.JXTTIP, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static Boolean tipInformation(string tipContent)
        {
            // Yes gives true and No gives false; the caller gets no other outcome.
            if (MessageBox.Show("\r\n" + tipContent + "\r\n", Constant.JXTTIP, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
