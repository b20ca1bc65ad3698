/*
 * Provides file-system and account helpers for composing multimedia messages. The helpers copy and
 * write files into message folders, build a SMIL layout that ties images, text files and sounds
 * into timed slides, and zip a folder's files into the byte payload that is submitted and stored.
 * Other helpers delete folders and temporary files, report folder sizes and show text in a
 * RichTextBox. The balance checks query the account server with the login stored in the static
 * fields of WinForm.JLogin and compare the result with the number of messages about to be sent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

using IXLETOR.Business;
using IXLETOR.WinForm;

namespace IXLETOR.DALFactory
{
    class MultiMs
    {
        /// <summary>
        /// 文件拷贝
        /// </summary>
        public static void CopyDir(string srcPath, string aimPath, string filename)
        {
            // aimPath must be non-empty, because its last character is read. A trailing separator
            // is added so the file name can be appended directly.
            if (aimPath[aimPath.Length - 1] != Path.DirectorySeparatorChar)
                aimPath += Path.DirectorySeparatorChar;
            if (!Directory.Exists(aimPath))
                Directory.CreateDirectory(aimPath);
            aimPath += filename;
            // The last argument allows an existing target file to be overwritten.
            File.Copy(srcPath, aimPath,true);
        }

        /// <summary>
        /// 写入txt文件
        /// </summary>
        public static bool newTxt(string aimPath, string filename ,string txtContent)
        {
            try
            {
                // Uses the same path normalisation as CopyDir. FileMode.Create truncates an
                // existing file with that name, and any I/O error turns into a false result.
                if (aimPath[aimPath.Length - 1] != Path.DirectorySeparatorChar)
                    aimPath += Path.DirectorySeparatorChar;
                if (!Directory.Exists(aimPath))
                    Directory.CreateDirectory(aimPath);
                FileStream curFile = new FileStream(aimPath + filename, FileMode.Create);
                StreamWriter curFilewr = new System.IO.StreamWriter(curFile, Encoding.Default);
                curFilewr.Write(txtContent);
                curFilewr.Flush();
                curFilewr.Close();
                curFile.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the listed media and text variants that share the base name fname in folder
        /// fpath. Each path is joined with a backslash, and missing files are skipped.
        /// </summary>
        public static void delFile(string fpath, string fname)
        {
            if (File.Exists(fpath + "\\" + fname + ".jpg"))
                File.Delete(fpath + "\\" + fname + ".jpg");
            if (File.Exists(fpath + "\\" + fname + ".gif"))
                File.Delete(fpath + "\\" + fname + ".gif");
            if (File.Exists(fpath + "\\" + fname + ".txt"))
                File.Delete(fpath + "\\" + fname + ".txt");


            if (File.Exists(fpath + "\\" + fname + ".mid"))
                File.Delete(fpath + "\\" + fname + ".mid");
            if (File.Exists(fpath + "\\" + fname + ".mp3"))
                File.Delete(fpath + "\\" + fname + ".mp3");
            if (File.Exists(fpath + "\\" + fname + ".wav"))
                File.Delete(fpath + "\\" + fname + ".wav");
            if (File.Exists(fpath + "\\" + fname + ".arm"))
                File.Delete(fpath + "\\" + fname + ".arm");
        }

        /// <summary>
        /// 文件整体转移
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="aimFile"></param>
        /// <returns></returns>
        public static string transferFile(string sourceFile, string aimFile)
        {
            try
            {
                // An existing target folder is reported as a message rather than merged into.
                if (Directory.Exists(aimFile) == true)
                {
                    return "该文件名已经存在！";
                }
                else
                {
                    Directory.CreateDirectory(aimFile);
                    DirectoryInfo sourceFolder = new DirectoryInfo(sourceFile);
                    FileInfo fileTemp;
                    // Only the top-level files are copied, not subfolders. If a copy fails midway,
                    // the new folder and any files already copied stay behind.
                    FileInfo[] sourceFiles = sourceFolder.GetFiles();
                    for (int i = 0; i < sourceFiles.Length; i++)
                    {
                        fileTemp = sourceFiles[i];
                        fileTemp.CopyTo(aimFile + "\\" + fileTemp.Name);
                    }
                    // Callers tell success from failure by comparing the result with Constant.ok;
                    // every other return value is a message to show.
                    return Constant.ok;
                }
            }
            catch (Exception)
            {
                return "系统异常！\r\n请重新操作！";
            }
        }

        /// <summary>
        /// 转移到默认路径
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="aimFile"></param>
        /// <returns></returns>
        public static bool copyFile(string sourceFile, string aimFile)
        {
            try
            {
                    // CreateDirectory raises no error if the folder exists. CopyTo does not
                    // overwrite, so a name clash throws and returns false before the source is
                    // deleted.
                    Directory.CreateDirectory(aimFile);
                    DirectoryInfo sourceFolder = new DirectoryInfo(sourceFile);
                    FileInfo fileTemp;
                    FileInfo[] sourceFiles = sourceFolder.GetFiles();
                    for (int i = 0; i < sourceFiles.Length; i++)
                    {
                        fileTemp = sourceFiles[i];
                        fileTemp.CopyTo(aimFile + "\\" + fileTemp.Name);
                    }
                    if (sourceFolder.Exists == true)
                    {
                        // The source is removed only after all files are copied, so the method
                        // acts as a move of the folder's top-level files.
                        Directory.Delete(sourceFile, true);
                    }
                    return true;
                
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 删除指定目录下文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string delFile(string path)
        {
            try
            {
                // The true flag deletes the folder's contents along with it; a missing folder or
                // locked file yields the error message.
                Directory.Delete(path,true);
                return Constant.ok;
            }
            catch (Exception)
            {
                return "系统异常！\r\n删除失败，请重新操作！";
            }
        }

        /// <summary>
        /// path and filename are concatenated with no separator, so path must already end in one.
        /// </summary>
        public static bool bulidSmil(string path, string filename, ArrayList alimg,ArrayList altxt, ArrayList alsound, ArrayList alTime) 
        {
            try
            {
                FileStream curFile = new FileStream(path + filename, FileMode.Create);
                StreamWriter curFilewr = new System.IO.StreamWriter(curFile, Encoding.Default);
                string smil;
                smil = "<smil>";
               smil += "<head>";
                smil += "<layout>";
                smil +="<root-layout width=\"208\" height=\"176\" />";
                // The layout is fixed: a 208x176 root with Image and Text regions, both 128x128.
                smil +="<region id=\"Image\" left=\"0\" top=\"0\" width=\"128\" height=\"128\" fit=\"hidden\" />";
                smil +="<region id=\"Text\" left=\"0\" top=\"50\" width=\"128\" height=\"128\" fit=\"hidden\" />";
                smil +="</layout>";
                smil +="</head>";
                smil +="<body>";
 
                // The number of slides is the larger of the image and text counts, so sounds
                // beyond that count are left out. For example, 3 images, 2 texts and 1 sound give
                // 3 slides: image+text+audio, image+text, then image only.
                int zl = alimg.Count > altxt.Count ? alimg.Count : altxt.Count;

                for (int i = 0; i < zl; i++)
                {
                    // alTime needs at least as many entries as there are slides, each a duration
                    // in milliseconds. A shorter list throws, and the method returns false.
                    smil += "<par dur=\"" + alTime[i] + "ms\">";
                    if (i < alimg.Count)
                    {
                        smil += "<img src=\"" + alimg[i] + "\" region=\"Image\" />";
                    }
                    if (i < altxt.Count)
                    {
                        smil += "<text src=\"" + altxt[i] + "\" region=\"Text\" />";
                    }
                    if (i < alsound.Count)
                    {
                        smil += "<audio src=\"" + alsound[i] + "\" region=\"Audio\" />";
                    }
                    smil += "</par>";
                }
                smil +="</body>";
                smil +="</smil>";

                curFilewr.Write(smil);
                curFilewr.Flush();
                curFilewr.Close();
                curFile.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 彩信打包：目录下的文件（smil、文字、图片、声音）压成 zip，作为提交和信箱保存的内容
        /// </summary>
        public static byte[] zipFolder(string path)
        {
            MemoryStream ms = new MemoryStream();
            // The true argument leaves ms open when the archive is disposed. Disposing writes the
            // archive's directory, so ToArray must come after the using block.
            using (System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
            {
                foreach (FileInfo fi in new DirectoryInfo(path).GetFiles())
                {
                    // Each top-level file is stored under its bare name, so the archive has a flat
                    // layout.
                    System.IO.Compression.ZipFileExtensions.CreateEntryFromFile(zip, fi.FullName, fi.Name);
                }
            }
            return ms.ToArray();
        }

        /// <summary>
        /// 删除临时文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static void delTempFile(string path)
        {
            if (Directory.Exists(path))
            {
                try
                {
                    DirectoryInfo ps = new DirectoryInfo(path);
                    FileInfo fl;
                    FileInfo[] pfl = ps.GetFiles();
                    // Refresh re-reads each file's state before it is deleted.
                    for (int j = 0; j < pfl.Length; j++)
                    {
                        fl = pfl[j];
                        fl.Refresh();
                        fl.Delete();
                    }
                    ps.Refresh();
                    // This non-recursive Directory.Delete succeeds only on an empty folder. If a
                    // subfolder remains, or any other error occurs, the catch below swallows it
                    // and the folder stays.
                    Directory.Delete(path);
                }
                catch { }
            }
        }

        /// <summary>
        /// 删除文件夹
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static bool DeleteFolder(string dir)
        {
            try
            {
                // A folder that does not exist also counts as success.
                if (Directory.Exists(dir)) //如果存在这个文件夹删除之 
                {
                    foreach (string d in Directory.GetFileSystemEntries(dir))
                    {
                        if (File.Exists(d))
                        {
                            FileInfo fi = new FileInfo(d);
                            if (fi.Attributes.ToString().IndexOf("Readonly") != 1)
                                fi.Attributes = FileAttributes.Normal;
                            File.Delete(d);//直接删除其中的文件                        
                        }
                        else
                        {
                            // Subfolders are emptied depth-first before the current folder itself
                            // is removed.
                            DeleteFolder(d);//递归删除子文件夹
                        }
                    }
                    Directory.Delete(dir);
                }
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static string readfilekb(string file)
        {
            // file is a folder path here, and only its top-level files are summed.
            long zlong = 0;
            DirectoryInfo dir = new DirectoryInfo(file);
            FileInfo[] finfo = dir.GetFiles();
            foreach (FileInfo ff in finfo)
            {
                zlong += ff.Length;
            }
            
            // Bytes are divided by 1024 and rounded to two places. For example, 3072+512 = 3584
            // bytes gives 3.5, shown as "3.5kb".
            string zz = Math.Round(zlong/(decimal)1024, 2).ToString();
            return zz + "kb";
        }

        public static long readfileLen(string path)
        {
            // Returns the byte length of a single file; FileInfo.Length throws if the file does
            // not exist.
            FileInfo file = new FileInfo(path);
            return file.Length;
        }

        /// <summary>
        /// RTF预览
        /// </summary>
        public static void viewTxt(string file, RichTextBox RtbTxt)
        {
            // An empty path leaves the box unchanged.
            if (file == "") return;
            // The reader is opened outside the try, so a missing file reaches the caller. Errors
            // while reading are logged instead.
            StreamReader sr = new StreamReader(file, Encoding.Default);

            try
            {
                RtbTxt.Text = sr.ReadToEnd();  //以文本形式操作                
                // Select(0, 0) puts the caret at the start so the text shows from its top.
                RtbTxt.Select(0, 0);
            }

            catch (Exception ex)
            {
                NoteImport.WriteErrLog("添加文本", ex);
            }
            finally
            {
                sr.Close();
            }
        }

        public static void viewTxt2(string text, RichTextBox rtbText)
        {
            try
            {
                rtbText.Text = text;
                rtbText.Select(0, 0);
            }
            catch
            { }
        }


        /// <summary>
        /// 短信不足提示
        /// </summary>
        /// <param name="clb"></param>
        /// <returns></returns>
        public static bool balanceOK(CheckedListBox clb)
        {
            bool errbl = true;
            // The cxgetBalance amount is divided by 50 to get the number of messages it covers.
            // For example, "520" gives 10, so checking 12 items shows the tip and returns false.
            int ye = Convert.ToInt32(MultiMs.cxgetBalance()) / 50;
            // Each checked item in the list counts as one message.
            int click = clb.CheckedItems.Count;
            if (ye < click)
            {
                PopupTip.tipOK("本次实际发送" + click + "条，余额不足，请及时充值！");
                errbl = false;
            }
            return errbl;
        }
        /// <summary>
        /// Same check as above, but takes the count directly.
        /// </summary>
        public static bool balanceOK(int intClbcount)
        {
            bool errbl = true;
            int ye = Convert.ToInt32(MultiMs.cxgetBalance()) / 50;
            if (ye < intClbcount)
            {
                PopupTip.tipOK("本次实际发送" + intClbcount + "条，余额不足，请及时充值！");
                errbl = false;
            }
            return errbl;
        }

        /// <summary>
        /// 彩信不足提示
        /// </summary>
        /// <returns></returns>
        public static bool balanceMsOK(int intClbcount)
        {
            bool errbl = true;
            // This check uses dxgetBalance and a divisor of 10; "95" covers 9 messages.
            int ye = Convert.ToInt32(MultiMs.dxgetBalance()) / 10;
            if (ye < intClbcount)
            {
                PopupTip.tipOK("本次实际发送" + intClbcount + "条，余额不足，请及时充值！");
                errbl = false;
            }
            return errbl;
        }

        /// <summary>
        /// 获取短信账户余额
        /// </summary>
        /// <returns></returns>
        public static string dxgetBalance()
        {
            // When JLogin.intChb is -1 the result is "". Convert.ToInt32 cannot parse an empty
            // string, so the balance checks need this state to be something else.
            if (WinForm.JLogin.intChb != -1)
            {
                byte[] myUsers = JXTMessageByte.getBalance(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd);
                byte[] myfee = JXTSocket.getJXTsocket(myUsers, 38);
                string herfeestr = JXTServerResponse.getbalance_resp(myfee);
                string getSMSMoney;
                string getMMSMoney;
                // The server reply has two amounts separated by '|'. This method returns the part
                // before it.
                string[] strArr = herfeestr.Split('|');
                getSMSMoney = strArr[0];
                getMMSMoney = strArr[1];
                return getSMSMoney;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 获取彩信账户余额
        /// </summary>
        /// <returns></returns>
        public static string cxgetBalance()
        {
            if (WinForm.JLogin.intChb != -1)
            {
                byte[] myUsers = JXTMessageByte.getBalance(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd);
                byte[] myfee = JXTSocket.getJXTsocket(myUsers, 38);
                string herfeestr = JXTServerResponse.getbalance_resp(myfee);
                string getSMSMoney;
                string getMMSMoney;
                // This method makes the same round trip as dxgetBalance but returns the part after
                // the '|'.
                string[] strArr = herfeestr.Split('|');
                getSMSMoney = strArr[0];
                getMMSMoney = strArr[1];
                return getMMSMoney;
            }
            else
            {
                return "";
            }
        }
    }
}
