/*
 * Reads INI values through the Win32 GetPrivateProfileString call and drives the program's
 * self-update check. autoUpdate reads the installed version from the SysOption section and passes
 * it to pulic.getUpdateInfo. When a download location comes back, it starts AU2.exe with it and
 * exits through progressOnly.killExit. Certain refusals show a tip and return false.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IXLETOR.DALFactory;
using System.Runtime.InteropServices;
using IXLETOR.Business;
namespace IXLETOR.DALFactory
{
    class JLogin
    {
        #region 关于配置文件的读写的API接口声明



        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string ReadInivalue(string Section, string Key, string filePath)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);


            // Values longer than the 255-character buffer are truncated. A missing key or file
            // yields the empty default. The returned character count is discarded.
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, filePath);
            return temp.ToString();
        }


        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
        #endregion

    
        /// <summary>
        /// 获取更新地址
        /// </summary>
        /// <param name="upUrl"></param>
        /// <returns></returns>
        public static string  getUpUrl(string[] upUrl)
        {
            string yu = "";
            try
            {
                // Index 1 exists only for arrays of two or more, such as getVersion's upgrade
                // result; a shorter or null array gives "".
                yu = upUrl[1];
            }
            catch
            {
                yu = "";
            }
            return yu;
        }

     

        /// <summary>
        /// 获取配置的版本
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string getVerson2(string name, string pwd, string fileName)
        {
            // The INI file is resolved relative to the application's startup folder.
            string path = Application.StartupPath + "\\" + fileName;
                

            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            int i = GetPrivateProfileString("SysOption", "version", "", temp, 255, path);
            string oldVerson = temp.ToString();
            return oldVerson;
        }

 

        /// <summary>
        /// 自动升级
        /// </summary>
        /// <param name="fileName"></param>
        public static bool autoUpdate(string name,string pwd,string fileName)
        {
            bool succuess = true;
            string path = Application.StartupPath + "\\" + fileName;


            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            int i = GetPrivateProfileString("SysOption", "version", "", temp, 255, path);
            string oldVerson = temp.ToString();

            string[] re = pulic.getUpdateInfo(name,pwd,oldVerson);
            // Length two matches getVersion's "needs upgrade" shape, where re[1] is the 160-byte
            // download field.
            if (re.Length==2)
            {
                string info = re[0];
                string updataFile = re[1];

                    updataFile = updataFile.Replace("\0", "");

                    if (updataFile != "")
                    {
                        // Passes the update file and temp path joined by "|". Spaces become '<' so
                        // the whole value travels as one command-line argument, e.g. "a b|C:\x"
                        // becomes "a<b|C:\x".
                        string sy = updataFile + "|" + Application.StartupPath + "\\" + Constant.updateTempFile;
                        if (sy.Contains(" "))
                        {
                            sy = sy.Replace(' ', '<');
                        }
                        System.Diagnostics.Process.Start("AU2.exe", sy);
                        progressOnly.killExit();
                        
                    }
                

            }
            else
            {
                // Other one-element results, such as already being the newest version, leave
                // success true.
                if (re[0] == "版本无法自动升级！")
                {
                    PopupTip.tipOK("版本无法自动升级，请联系服务商 400-000-0000！");
                    succuess = false;
                }
                else if (re[0] == "未知版本！")
                {
                    PopupTip.tipOK("该版本已过期，请联系服务商！400-000-0000！");
                    succuess = false;
                }

            }
            return succuess;

        }
            
        }


 }
