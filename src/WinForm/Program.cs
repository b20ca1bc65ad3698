/*
 * Starts the desktop program: reads a skin file path through XmlOperate, starts that skin, then
 * runs JLogin as the main form. Any exception thrown during startup or escaping the login form's
 * message loop is shown in a message box, after which Main returns and the program ends.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using IXLETOR.Business;

namespace IXLETOR.WinForm
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for COM-based features such as the
        /// clipboard and common dialogs.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            try
            {
                Process runningInstance = progressOnly.RunningInstance();

                #region 開始執行時先套用Skin 

                XmlOperate xmlop = new XmlOperate();
                string FileFullName;
                FileFullName = xmlop.getSkinPath();

                // Runs before JLogin is created, so the skin is already started when the first
                // form opens.
                skinContainer.SkinStart(FileFullName, 4, "YOUR_SKIN_LICENSE_KEY", 1, 0, 0);
                Application.DoEvents();
                #endregion
                // **********開啟登入畫面*************************
                // **********開啟登入畫面*************************  
                #region  ***************新方法程式進入點*********
                Application.Run(new JLogin());                
                #endregion                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
