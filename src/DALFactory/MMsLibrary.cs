/*
 * Manages a folder of multimedia message templates under the application's MMSimple folder and
 * shows it in WinForms controls. loadMMSGroup and loadMMStree list its subfolders into a combo box
 * or a tree, and newFolder and delFolder create and remove subfolders. InitList2 and InitList2Sub
 * fill a ListView with folders and files. Both listing methods rebuild three shared static image
 * lists on every call and add each file's shell icon through SetIcon, so a file's image index
 * follows its position in the loop. Icons come from Windows shell functions declared here through
 * P/Invoke.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Diagnostics;

namespace IXLETOR.DALFactory
{
    class MMsLibrary
    {
        /// <summary>
        /// Returns a handle to the icon at the given index inside an executable or DLL;
        /// myExtractIcon treats IntPtr.Zero as no icon found.
        /// </summary>
        [DllImport("Shell32.dll")]
        public static extern IntPtr ExtractIcon(IntPtr h, string strx, int ii);

        /// <summary>
        /// Output buffer for SHGetFileInfo; SetIcon reads only hIcon from it, and only after a
        /// successful call.
        /// </summary>
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            public Char szDisplayName;
            public Char szTypeName;
        }

        /// <summary>
        /// Fills psfi for the given path and flag set; SetIcon treats a return value greater than
        /// zero as success.
        /// </summary>
        [DllImport("Shell32.dll")]
        public static extern int SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);
        [DllImport("KERNEL32.dll")]
        public static extern int GetDriveType(string pf);
        /// <summary>
        /// SetIcon calls this on the handle it got from SHGetFileInfo once the icon has been added
        /// to a list.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);
        /// <summary>
        /// Shared by InitList2, InitList2Sub and geticon. It stays null until one of the two
        /// listing methods creates it, so geticon must run after one of them.
        /// </summary>
        static ImageList TreeImageList = null;
        /// <summary>
        /// Large-icon list (32x32) bound to the ListView's LargeImageList; it is replaced on every
        /// listing call.
        /// </summary>
        static ImageList LisrimageList2 = null;
        /// <summary>
        /// Small-icon list bound to SmallImageList. The folder icon is added first as index 0, and
        /// each listed file adds one more image.
        /// </summary>
        static ImageList LisrimageList = null;
        /// <summary>
        /// Root of the template folders. newFolder, delFolder and InitList2 append a relative name,
        /// so "abc" becomes StartupPath\MMSimple\abc, while InitList2Sub works with full paths.
        /// </summary>
        static string mmsPath = Application.StartupPath + "\\MMSimple\\";

        ///自定义函数（从系统中获取图标）
        /// <summary>
        /// 获得系统图标
        /// </summary>
        /// <param name="FileName">文件名</param>
        /// <param name="iIndex">图标索引</param>
        /// <returns></returns>
        protected static Icon myExtractIcon(string FileName, int iIndex, IntPtr ha)
        {
            // Returns null both when no icon exists at iIndex and when an exception was reported
            // to the user in a message box.
            try
            {
                IntPtr dd = ExtractIcon(ha, FileName, iIndex);
                if (dd != IntPtr.Zero)
                {
                    Icon icon = Icon.FromHandle(dd);
                    return icon;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("系统异常！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }


        /// <summary>
        /// 获取文件图标并加入图像列表
        /// </summary>
        /// <param name="FileName">文件名</param>
        protected static void SetIcon(ImageList imageList, string FileName, bool tf)
        {
            SHFILEINFO shfi = new SHFILEINFO();
            int result;

            // tf picks the flag set. true is used for the large list and also forces 32-bit colour
            // depth on it, while false is used for the small list. Each branch adds at most one
            // image per call.
            if (tf == true)
            {
                result = SHGetFileInfo(FileName,
                    0,
                    ref   shfi,
                    100,
                        (uint)(0x100  //get icon
                                | 0x4000
                                )
                         );
                try
                {
                    // Callers pair the nth file with image n, which holds only while every call
                    // here adds exactly one image.
                    if (result > 0)
                    {
                        Icon icon = Icon.FromHandle(shfi.hIcon);
                        imageList.ColorDepth = ColorDepth.Depth32Bit;
                        imageList.Images.Add(icon);
                        DestroyIcon(shfi.hIcon);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("系统异常！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                result = SHGetFileInfo(FileName,
                   0,
                   ref   shfi,
                   100,
                       (uint)(0x100  //get icon
                               | 0x1
                               )
                        );
                try
                {
                    if (result > 0)
                    {
                        Icon icon = Icon.FromHandle(shfi.hIcon);

                        imageList.Images.Add(icon);
                        DestroyIcon(shfi.hIcon);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("系统异常！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 加载彩信文件夹
        /// </summary>
        /// <param name="cmb"></param>
        public static void loadMMSGroup(ComboBox cmb)
        {
            // Existing entries are removed first, so repeated calls do not duplicate names. Only
            // immediate subfolders are listed, not files.
            cmb.Items.Clear();
            DirectoryInfo di = new DirectoryInfo(mmsPath);
            // If the template root is missing or unreadable, the exception is swallowed and the
            // combo box stays empty.
            try
            {
                DirectoryInfo[] items = di.GetDirectories();
                foreach (DirectoryInfo xx in items)
                {
                    cmb.Items.Add(xx.Name);
                }
            }
            catch { }
        }
        /// <summary>
        /// 加载彩信模板文件夹树型菜单
        /// </summary>
        /// <param name="tvMMs"></param>
        public static void loadMMStree(TreeView tvMMs)
        {
            tvMMs.Nodes.Clear();
            // The root node is added before the disk is read, so the tree still shows it when the
            // folder listing fails; subfolder names become its children.
            TreeNode newNode1 = new TreeNode("全部");
            tvMMs.Nodes.Add(newNode1);
            DirectoryInfo di = new DirectoryInfo(mmsPath);
            try
            {
                DirectoryInfo[] items = di.GetDirectories();
                foreach (DirectoryInfo xx in items)
                {
                    newNode1.Nodes.Add(xx.Name);
                }
                tvMMs.ExpandAll();//展开树节点
            }
            catch { }
        }

        public static void ergodicMMsFile(string path, Panel pnl)
        {
        }
        /// <summary>
        /// 新建文件夹
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool newFolder(string path)
        {
            // Returns false without touching the disk when the folder already exists, so a
            // duplicate name is reported as false.
            if (Directory.Exists(mmsPath + path))
            {
                return false;
            }
            else
            {
                // CreateDirectory also creates missing intermediate folders, so a path like a\b
                // succeeds even when a does not exist yet.
                Directory.CreateDirectory(mmsPath + path); //创建文件夹
                return true;
            }
        }

        /// <summary>
        /// 删除文件夹
        /// </summary>
        /// <param name="path"></param>
        public static void delFolder(string path)
        {
            // Directory.Delete without the recursive flag removes only an empty folder; a
            // non-empty one throws IOException, which is not caught here. The tip appears only
            // after a delete, and a missing folder is silently ignored.
            if (Directory.Exists(mmsPath + path))
            {
                Directory.Delete(mmsPath + path);
                PopupTip.tipOK("已删除！");
            }
        }

        /// <summary>
        /// 给文件图片赋值
        /// </summary>
        /// <param name="ha"></param>
        public static void geticon(IntPtr ha)
        {
            // Adds the closed and then the open folder icon to TreeImageList at its next two
            // indices; the list must already have been created by a listing method.
            Icon shellIco1 = myExtractIcon("%SystemRoot%\\system32\\shell32.dll", 3, ha);
            TreeImageList.Images.Add(shellIco1); //资源管理器文件夹，关闭状态
            Icon shellIco2 = myExtractIcon("%SystemRoot%\\system32\\shell32.dll", 4, ha);
            TreeImageList.Images.Add(shellIco2); //资源管理器文件夹，打开状态
        }

        //通过Imagelist载入系统图标ListView列表
        /// <summary>
        /// 加载文件夹和文件
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="listView1"></param>
        /// <param name="ha"></param>
        public static void InitList2(string strName, ListView listView1, IntPtr ha)
        {
            // All three lists are replaced on each call, so icons from a previous listing are
            // discarded and indexes restart at 0.
            TreeImageList = new ImageList();
            LisrimageList2 = new ImageList();
            LisrimageList = new ImageList();

            LisrimageList2.Images.Clear();
            LisrimageList.Images.Clear();
            // Black is treated as transparent in both lists; InitList2Sub uses white instead.
            LisrimageList2.TransparentColor = Color.Black;
            LisrimageList2.ColorDepth = ColorDepth.Depth32Bit;
            LisrimageList.TransparentColor = Color.Black;
            LisrimageList.ColorDepth = ColorDepth.Depth32Bit;

            listView1.SmallImageList = LisrimageList;
            Icon shellIco = myExtractIcon("%SystemRoot%\\system32\\shell32.dll", 3, ha);//3关闭的文件夹 4打开文件夹 
            LisrimageList2.ImageSize = new Size(32, 32); //设置图像的大小
            listView1.LargeImageList = LisrimageList2;

            // The folder icon goes first into both lists, making it index 0, which every folder
            // item below refers to.
            LisrimageList.Images.Add(shellIco);
            LisrimageList2.Images.Add(shellIco);

            // ListView.Clear removes columns as well as items, so the four columns are added again
            // each time.
            listView1.Clear();
            listView1.Columns.Add("文件名", 160, HorizontalAlignment.Left);
            listView1.Columns.Add("文件大小", 120, HorizontalAlignment.Left);
            listView1.Columns.Add("创建时间", 120, HorizontalAlignment.Left);
            listView1.Columns.Add("访问时间", 200, HorizontalAlignment.Left);

            int FolderIconNum = 0;

            // The subfolder listing sits outside any try block, so an error here reaches the
            // caller; only the file listing below is guarded.
            DirectoryInfo diList = new DirectoryInfo(mmsPath + strName);
            foreach (DirectoryInfo item in diList.GetDirectories())
            {
                ListViewItem lvi = new ListViewItem(item.Name, 0);
                lvi.Tag = item.FullName;
                // Inserting at FolderIconNum keeps folders in the order GetDirectories returns
                // them.
                listView1.Items.Insert(FolderIconNum, lvi);
                FolderIconNum++;
            }

            DirectoryInfo diList2 = new DirectoryInfo(mmsPath + strName + "\\");
            FileInfo[] fileArr;
            try
            {
                // Only .smil files are listed. If reading the folder fails, the method returns and
                // keeps the folder items already added.
                fileArr = diList2.GetFiles("*.smil");
            }
            catch (Exception e)
            {
                return;
            }
            string[] lvi2 = new string[4];
            int FileIconNum = 0;
            // p is the image index of the current file: 1 for the first file, because index 0 is
            // the folder icon, then one more per file, matching the single icon SetIcon adds to
            // each list.
            int p = 1;
            string fName2 = "";
            string fName = "";
            foreach (FileInfo item in fileArr)
            {
                fName2 = item.Name;
                fName = item.FullName;
                // For a file named pagefile.sys, the size and date columns get placeholder text
                // instead of values read from the file.
                if (!fName2.Equals("pagefile.sys"))
                {
                    lvi2[0] = fName2;
                    lvi2[1] = item.Length + " 字节";
                    lvi2[2] = item.CreationTime.ToString();
                    lvi2[3] = item.LastAccessTime.ToString();
                }
                else
                {
                    lvi2[1] = "未知大小";
                    lvi2[2] = "未知日期";
                    lvi2[3] = "未知日期";
                }
                string fileName = item.FullName;
                try
                {
                    // The small and large icons are added in the same step, so both lists grow
                    // together and share index p.
                    SetIcon(LisrimageList, fileName, false);
                    SetIcon(LisrimageList2, fileName, true);
                }
                catch (Exception e)
                {
                    MessageBox.Show("系统异常！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                ListViewItem lvi1 = new ListViewItem(lvi2, p);
                // FileIconNum also starts at 0, so files are inserted from position 0 upward and
                // end up ahead of the folders. For example, folders F1, F2 and files a, b give the
                // order a, b, F1, F2.
                listView1.Items.Insert(FileIconNum, lvi1);
                lvi1.Tag = fName;
                FileIconNum++;
                p++;
            }
        }


        /// <summary>
        /// Acts on a full path chosen in the list. Text files open in Notepad, .jpg and .gif open
        /// full screen in the picture viewer, and .wav and .smil do nothing. Anything else is
        /// listed as a folder like InitList2, but with all files. The checks are case-sensitive and
        /// ".txt" matches anywhere in the path, so notes.txt.bak also opens in Notepad.
        /// </summary>
        public static void InitList2Sub(string strName, ListView listView1, IntPtr ha)
        {
            if (strName.Contains(".txt"))
            {
                Process.Start("notepad.exe", strName);

                return;
            }
            else if (strName.EndsWith(".wav"))
            {
                return;
            }
            else if (strName.EndsWith(".jpg") || strName.EndsWith(".gif"))
            {
                Process testPro = new Process();
                // rundll32 starts the Windows picture viewer on the image; only rundll32 itself is
                // hidden.
                testPro.StartInfo.FileName = "rundll32.exe";
                testPro.StartInfo.Arguments = "C:\\WINDOWS\\system32\\shimgvw.dll,ImageView_Fullscreen " + strName;//文件名
                testPro.StartInfo.UseShellExecute = true;
                testPro.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;//不显示exe窗体
                testPro.Start();
                // Close frees this Process object without ending the viewer, so the method returns
                // at once.
                testPro.Close();
                return;
            }
            else if (strName.EndsWith(".smil"))
            {
                return;
            }
            else
            {
                TreeImageList = new ImageList();
                LisrimageList2 = new ImageList();
                LisrimageList = new ImageList();

                LisrimageList2.Images.Clear();
                LisrimageList.Images.Clear();
                // White is transparent here, unlike the black used by InitList2.
                LisrimageList2.TransparentColor = Color.White;
                LisrimageList2.ColorDepth = ColorDepth.Depth32Bit;
                LisrimageList.TransparentColor = Color.White;
                LisrimageList.ColorDepth = ColorDepth.Depth32Bit;

                listView1.SmallImageList = LisrimageList;
                // Icon 0 of shell32 is taken here instead of the index 3 used by InitList2, and it
                // becomes image 0 for every folder item.
                Icon shellIco = myExtractIcon("%SystemRoot%\\system32\\shell32.dll", 0, ha);//3关闭的文件夹 4打开文件夹 
                LisrimageList2.ImageSize = new Size(32, 32); //设置图像的大小
                listView1.LargeImageList = LisrimageList2;

                LisrimageList.Images.Add(shellIco);
                LisrimageList2.Images.Add(shellIco);

                listView1.Clear();
                listView1.Columns.Add("文件名", 160, HorizontalAlignment.Left);
                listView1.Columns.Add("文件大小", 120, HorizontalAlignment.Left);
                listView1.Columns.Add("创建时间", 120, HorizontalAlignment.Left);
                listView1.Columns.Add("访问时间", 200, HorizontalAlignment.Left);

                int FolderIconNum = 0;

                // strName is used as a full path here, not relative to mmsPath.
                DirectoryInfo diList = new DirectoryInfo(strName);
                foreach (DirectoryInfo item in diList.GetDirectories())
                {
                    ListViewItem lvi = new ListViewItem(item.Name, 0);
                    lvi.Tag = item.FullName;
                    listView1.Items.Insert(FolderIconNum, lvi);
                    FolderIconNum++;
                }

                DirectoryInfo diList2 = new DirectoryInfo(strName);
                FileInfo[] fileArr;
                try
                {
                    // GetFiles with no pattern lists every file, unlike the .smil filter in
                    // InitList2.
                    fileArr = diList2.GetFiles();
                }
                catch (Exception e)
                {
                    return;
                }
                string[] lvi2 = new string[4];
                int FileIconNum = 0;
                int p = 1;
                string fName2 = "";
                string fName = "";
                foreach (FileInfo item in fileArr)
                {
                    fName2 = item.Name;
                    fName = item.FullName;
                    if (!fName2.Equals("pagefile.sys"))
                    {
                        lvi2[0] = fName2;
                        lvi2[1] = item.Length + " 字节";
                        lvi2[2] = item.CreationTime.ToString();
                        lvi2[3] = item.LastAccessTime.ToString();
                    }
                    else
                    {
                        lvi2[1] = "未知大小";
                        lvi2[2] = "未知日期";
                        lvi2[3] = "未知日期";
                    }
                    string fileName = item.FullName;
                    try
                    {
                        SetIcon(LisrimageList, fileName, false);
                        SetIcon(LisrimageList2, fileName, true);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("系统异常！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // As in InitList2, file p pairs with image p, and files are inserted ahead of
                    // the folders.
                    ListViewItem lvi1 = new ListViewItem(lvi2, p);
                    listView1.Items.Insert(FileIconNum, lvi1);
                    lvi1.Tag = fName;
                    FileIconNum++;
                    p++;
                }
            }
        }
    }
}
