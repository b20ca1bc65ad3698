/*
 * Applies third-party skins to WinForms windows and picks theme colours and images from the name
 * of the active skin file. The appface1.dll imports start, stop and run the skin engine and attach
 * a skin type to a window handle. skinAllControl walks a control tree and sends each recognised
 * control's handle to SkinWindowSet. getSkinSName cuts the bare skin name out of the path from
 * XmlOperate.getSkinPath. The grid, date picker, tip picture and context menu helpers each call it
 * again and map that name to fixed colours or a bitmap file.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;

namespace IXLETOR.Business
{
    /// <summary>
    /// Has no fields, so there is no shared state: every styling helper fetches the skin name again
    /// on each call, and a changed skin path only affects controls styled after the change.
    /// </summary>
    public class skinContainer
    {
        #region 皮肤接口
        /// <summary>
        /// 皮肤开始应用
        /// </summary>
        /// <param name="SkinFile">皮肤文件路径</param>
        /// <param name="nDefWinType">默认的505应用模式（0是关闭，1自动应用505，2、非自动）</param>
        /// <param name="CheckSum">软件注册码</param>
        /// <param name="nType">nType,取AS_SKIN_####值，标识皮肤需要源缓冲区的数据类型\r\n# AS_SKIN_EXT_FILE			1	//皮肤文件存在磁盘上\r\n#AS_SKIN_EXT_BMEM		2	//皮肤文件在内存（Byte*)<P>如果nUrfLoadType为SUT_DLL，那么hInstance是资源模块, SkinFile是资源的ID\r\n#AS_SKIN_INT_URL		3	//表示加入的是URF</P><P>如果nUrfLoadType为SUT_DLL，那么hInstance是资源模块, SkinFile是资源的ID</P>\r\n#AS_SKIN_URLRES		4	//前一次皮肤载入的是URF，标识引用上一次使用的URF\r\n\r\n</param>
        /// <param name="hInstance">如果nType是AS_SKIN_EXT_BMEM，那么指向内存数据\r\n如果nType是AS_SKIN_INT_URL，那么如果hInstance是资源模块</param>
        /// <param name="nLen">指示nType是AS_SKIN_EXT_BMEM，AS_SKIN_INT_URL的 nLen的长度</param>
        /// <returns></returns>
        [DllImport("appface1.dll", EntryPoint = "SkinStart")]
        public static extern int SkinStart(string SkinFile, int nDefWinType, string CheckSum,  int nType, int hInstance, int nLen);

        /// <summary>
        /// 皮肤移出应用
        /// </summary>
        [DllImport("appface1.dll", EntryPoint = "SkinRemove")]
        public static extern int SkinRemove(); 

        /// <summary>
        /// 皮肤线程
        /// </summary>
        /// <returns></returns>
        [DllImport("appface1.dll", EntryPoint = "SkinThread")]
        public static extern int SkinThread();

        /// <summary>
        /// 对窗体应用皮肤
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="nSkintype">弹出窗体的皮肤类型，（参看505.sdk）\r\n#define AS_BUTTON				200 //皮肤类型：按钮\r\n#define AS_COMBOBOX				201 //皮肤类型：下拉列表框\r\n#define AS_LISTBOX				202 //皮肤类型：列表框\r\n#define AS_EDIT					203 //皮肤类型：编辑框\r\n#define AS_WINDOW				204 //皮肤类型：窗口\r\n#define AS_POPUP				205 //皮肤类型：弹出窗口\r\n#define AS_MENU					206 //皮肤类型：菜单\r\n#define AS_POPMENU				207 //皮肤类型：弹出菜单\r\n#define AS_POPLIST				208 //皮肤类型：弹出列表窗\r\n#define AS_TOOLTIP				209 //皮肤类型：提示窗\r\n#define AS_MDICHILD				210 //皮肤类型：MDI子窗口\r\n#define AS_SPLITTER				211 //皮肤类型：分割条,GRID控件\r\n#define AS_SPLITTERV			212 //皮肤类型：垂直分割条\r\n#define AS_SPLITTERH			213 //皮肤类型：水平分割条\r\n#define AS_TABCTRL				214 //皮肤类型：标签框\r\n#define AS_STATIC				215 //皮肤类型：标签框\r\n#define AS_STATUSBAR			216 //皮肤类型：状态栏\r\n#define AS_TOOLBAR				217 //皮肤类型：工具栏\r\n#define AS_CUSTOMTOOLBAR		218 //皮肤类型：CUSTOM工具栏\r\n#define AS_GROUPBOX				219 //皮肤类型：分组框\r\n#define AS_RADIO				220 //皮肤类型：单选按钮\r\n#define AS_LINK					221 //皮肤类型:链接框\r\n#define AS_COMBOBOXEXT			222 //皮肤类型：扩展下拉列表框\r\n#define AS_MENUEXT				223 //皮肤类型：扩展菜单(菜单可选)\r\n#define AS_CHECKBTN				224 //皮肤类型：多选按钮\r\n#define AS_GROUPBTN				225 //皮肤类型：选项组\r\n</param>
        /// <returns></returns>
        [DllImport("appface1.dll", EntryPoint = "SkinWindowSet")]
        public static extern int SkinWindowSet(IntPtr hWnd,int nSkintype);
        
        /// <summary>
        /// 对窗体应用皮肤
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="nSkintype">弹出窗体的皮肤类型，（参看505.sdk）\r\n#define AS_BUTTON				200 //皮肤类型：按钮\r\n#define AS_COMBOBOX				201 //皮肤类型：下拉列表框\r\n#define AS_LISTBOX				202 //皮肤类型：列表框\r\n#define AS_EDIT					203 //皮肤类型：编辑框\r\n#define AS_WINDOW				204 //皮肤类型：窗口\r\n#define AS_POPUP				205 //皮肤类型：弹出窗口\r\n#define AS_MENU					206 //皮肤类型：菜单\r\n#define AS_POPMENU				207 //皮肤类型：弹出菜单\r\n#define AS_POPLIST				208 //皮肤类型：弹出列表窗\r\n#define AS_TOOLTIP				209 //皮肤类型：提示窗\r\n#define AS_MDICHILD				210 //皮肤类型：MDI子窗口\r\n#define AS_SPLITTER				211 //皮肤类型：分割条,GRID控件\r\n#define AS_SPLITTERV			212 //皮肤类型：垂直分割条\r\n#define AS_SPLITTERH			213 //皮肤类型：水平分割条\r\n#define AS_TABCTRL				214 //皮肤类型：标签框\r\n#define AS_STATIC				215 //皮肤类型：标签框\r\n#define AS_STATUSBAR			216 //皮肤类型：状态栏\r\n#define AS_TOOLBAR				217 //皮肤类型：工具栏\r\n#define AS_CUSTOMTOOLBAR		218 //皮肤类型：CUSTOM工具栏\r\n#define AS_GROUPBOX				219 //皮肤类型：分组框\r\n#define AS_RADIO				220 //皮肤类型：单选按钮\r\n#define AS_LINK					221 //皮肤类型:链接框\r\n#define AS_COMBOBOXEXT			222 //皮肤类型：扩展下拉列表框\r\n#define AS_MENUEXT				223 //皮肤类型：扩展菜单(菜单可选)\r\n#define AS_CHECKBTN				224 //皮肤类型：多选按钮\r\n#define AS_GROUPBTN				225 //皮肤类型：选项组\r\n</param>
        /// <param name="nResourceId"></param>
        /// <param name="nUrfLoadType"></param>
        /// <param name="SkinFile"></param>
        /// <param name="hInstance"></param>
        /// <param name="nLen"></param>
        /// <returns></returns>
        [DllImport("appface1.dll", EntryPoint = "SkinWindowSetEx")]
        public static extern int SkinWindowSetEx(IntPtr hWnd, int nSkintype, int nResourceId, int nUrfLoadType, string SkinFile, int hInstance, int nLen);

        
        /// <summary>
        /// 控制光标显示
        /// </summary>
        /// <param name="status">0隐藏，1非隐藏</param>
        [DllImport("user32.dll", EntryPoint = "ShowCursor", CharSet = CharSet.Auto)]
        public static extern void ShowCursor(int status);

        /// <summary>
        /// 隐藏光标
        /// </summary>
        public static void mouseHide()
        {
            // ShowCursor keeps a display counter rather than a flag: FALSE lowers it, TRUE raises
            // it, and the cursor is visible only while the counter is zero or above.
            ShowCursor(0);  //status=0,鼠标隐藏;status=1,鼠标显示
        }
        /// <summary>
        /// 显示光标
        /// </summary>
        public static void mouseShow()
        {
            // Because of that counter, calls must pair up: two mouseHide calls need two mouseShow
            // calls before the cursor reappears.
            ShowCursor(1);
        }
        

        /// <summary>
        /// 实现窗体控件的皮肤效果
        /// </summary>
        /// <param name="searchControl">当前窗体控件</param>
        public static void skinAllControl(Control searchControl)
        {

            // Scratch holder for the current child's handle; it carries nothing from one loop pass
            // to the next.
            IntPtr IntPtrTemp=new IntPtr();
            if (searchControl.Controls.Count > 0)
            {
                // Visits only the direct children. Deeper controls are reached only through the
                // container branches below, which call this method again on the child.
                foreach (Control c in searchControl.Controls)
                {
                    // Matches the exact runtime type name, so a class derived from Panel, or any
                    // type not listed here (TextBox, Button and so on), gets no skin and is not
                    // descended into.
                    if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        // Reading Control.Handle creates the native window if it does not exist
                        // yet, so a handle is always available to pass to the skin engine.
                        IntPtrTemp = c.Handle;
                        // 204 is AS_WINDOW in the skin type list above. The panel is skinned
                        // before its children are visited.
                        skinContainer.SkinWindowSet(IntPtrTemp, 204);
                        skinContainer.skinAllControl(c);
                    }
                    else if (c.GetType().ToString() == "System.Windows.Forms.TabControl" || c.GetType().ToString() == "System.Windows.Forms.TabPage")  
                    {
                        // The tab control and its pages get no skin call of their own, but
                        // recursing here still lets controls placed on a tab page be skinned.
                        skinContainer.skinAllControl(c);     //tabControl1及其Controls都注释掉了，不应用皮肤
                    }
                    
                    else if (c.GetType().ToString() == "System.Windows.Forms.SplitContainer")
                    {
                        IntPtrTemp = c.Handle;
                        // 212 is the vertical splitter type. The recursion then reaches the
                        // container's two SplitterPanel children, which take the SplitterPanel
                        // branch and get 204.
                        skinContainer.SkinWindowSet(IntPtrTemp, 212);
                        skinContainer.skinAllControl(c);
                    }
                    else if (c.GetType().ToString() == "System.Windows.Forms.GroupBox")
                    {
                        IntPtrTemp = c.Handle;
                        // Example trace: a Label inside this GroupBox inside a Panel gets 204 at
                        // the Panel, 204 at the GroupBox, then 215 at the Label.
                        skinContainer.SkinWindowSet(IntPtrTemp, 204);
                        skinContainer.skinAllControl(c);
                    }
                    else if (c.GetType().ToString() == "System.Windows.Forms.SplitterPanel")
                    {
                        IntPtrTemp = c.Handle;
                        skinContainer.SkinWindowSet(IntPtrTemp, 204);
                        skinContainer.skinAllControl(c);
                    }
                    else if (c.GetType().ToString() == "System.Windows.Forms.CheckBox")
                    {
                        IntPtrTemp = c.Handle;
                        // 224 is AS_CHECKBTN. Leaf controls like this one are skinned without
                        // recursion, so anything nested in them is left alone.
                        skinContainer.SkinWindowSet(IntPtrTemp, 224);
                    }
                    else if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                    {
                        IntPtrTemp = c.Handle;
                        skinContainer.SkinWindowSet(IntPtrTemp, 201);
                    }
                    else if (c.GetType().ToString() == "System.Windows.Forms.MainMenu")
                    {
                        IntPtrTemp = c.Handle;
                        skinContainer.SkinWindowSet(IntPtrTemp, 206);
                    }
                    else if (c.GetType().ToString() == "System.Windows.Forms.RadioButton")
                    {
                        IntPtrTemp = c.Handle;
                        // 225 is AS_GROUPBTN in the list above, not AS_RADIO (220).
                        skinContainer.SkinWindowSet(IntPtrTemp, 225);
                    }
                    else if (c.GetType().ToString() == "System.Windows.Forms.Label")
                    {
                        IntPtrTemp = c.Handle;
                        // 215 is AS_STATIC.
                        skinContainer.SkinWindowSet(IntPtrTemp, 215);
                    }
                    else if (c.GetType().ToString() == "System.Windows.Forms.LinkLabel")
                    {
                        IntPtrTemp = c.Handle;
                        // LinkLabel derives from Label, but the exact type name comparison keeps
                        // it out of the Label branch, so it gets 221 (AS_LINK) instead of 215.
                        skinContainer.SkinWindowSet(IntPtrTemp, 221);
                    }
                }
            }
        }
        #endregion

        #region 获取皮肤名称
        /// <summary>
        /// 获取皮肤名称
        /// </summary>
        public static string getSkinSName()
        {
            // A new XmlOperate is created on every call. The skin path is not cached anywhere in
            // this class.
            XmlOperate clsXo = new XmlOperate();

            string sPath = clsXo.getSkinPath();
            // Takes the text between the last backslash and the last dot. For example,
            // "skin\love.urf" gives start 5 and length 9 - 4 - 1 = 4, which is "love". The path
            // must have a dot after its last backslash; otherwise the length goes negative and
            // Substring throws.
            string sName = sPath.Substring(sPath.LastIndexOf('\\') + 1, sPath.LastIndexOf('.') - sPath.LastIndexOf('\\') - 1);

            return sName;
        }
        #endregion

        #region 设置DataGridView样式
        /// <summary>
        /// 设置DataGridView样式
        /// </summary>
        public static void skinDgv(DataGridView dgv)
        {
            //获取皮肤名
            string sName = getSkinSName();

            //参数定义
            DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle5 = new DataGridViewCellStyle();

            //属性设置
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersVisible = false;        //去掉第一列
            dgv.AllowUserToResizeRows = false;     //取消行拖拉
            // Style 1 is used for alternating rows. Its BackColor is set only further down, by the
            // skin name branch.
            dgv.AlternatingRowsDefaultCellStyle = gridViewCellStyle1;
            dgv.BackgroundColor = Color.White;
            dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle2.Font = new Font("宋体", 9F);
            gridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            gridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            // Style 2 centres, wraps and fonts the column headers. The skin branch below gives it
            // the same back colour as style 3, the row header style.
            dgv.ColumnHeadersDefaultCellStyle = gridViewCellStyle2;
            dgv.ColumnHeadersHeight = 35;
            // With header visual styles enabled, WinForms ignores the header cell style colours.
            // Turning them off lets the skin-specific header BackColor set below show.
            dgv.EnableHeadersVisualStyles = false;           //对列头透明
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;  //列表头无法调整大小
            // Body cells use the same 9-point font as the headers. The default cell style's
            // colours are not changed anywhere here.
            dgv.DefaultCellStyle.Font = new Font("宋体", 9F);
            gridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle3.Font = new Font("宋体", 9F);
            gridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            gridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv.RowHeadersDefaultCellStyle = gridViewCellStyle3;
            dgv.RowHeadersWidth = 25;

            gridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.RowsDefaultCellStyle = gridViewCellStyle4;
            // RowTemplate settings are applied to rows the grid creates from the template, so the
            // row height and the selection colour set below mainly affect rows added afterwards.
            dgv.RowTemplate.Height = 23;
            dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;       //设置表格边框   Sunken,Raised,Single,None
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;   //设置表头边框
            

            // Skin names are compared case-sensitively, so "blueblack" would drop to the grey
            // default. Each theme uses a light tint for alternating rows, a deeper tint for both
            // header styles and the strongest tone for the selection. For "love" that is
            // 254,245,244, then 255,228,225, then 255,183,172.
            if (sName == "love")
            {
                gridViewCellStyle1.BackColor = Color.FromArgb(254, 245, 244);
                gridViewCellStyle2.BackColor = Color.FromArgb(255, 228, 225);
                gridViewCellStyle3.BackColor = Color.FromArgb(255, 228, 225);
                dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 183, 172);
            }
            else if (sName == "sundaze")
            {
                gridViewCellStyle1.BackColor = Color.FromArgb(255, 255, 247);
                gridViewCellStyle2.BackColor = Color.FromArgb(245, 245, 226);
                gridViewCellStyle3.BackColor = Color.FromArgb(245, 245, 226);
                dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(229, 229, 129);
            }
            else if (sName == "Blueblack")
            {
                gridViewCellStyle1.BackColor = Color.FromArgb(218, 242, 255);
                gridViewCellStyle2.BackColor = Color.FromArgb(90, 168, 209);
                gridViewCellStyle3.BackColor = Color.FromArgb(90, 168, 209);
                dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(37, 149, 208);
            }
            else if (sName == "belv")
            {
                gridViewCellStyle1.BackColor = Color.FromArgb(225, 235, 242);
                gridViewCellStyle2.BackColor = Color.FromArgb(112, 190, 231);
                gridViewCellStyle3.BackColor = Color.FromArgb(112, 190, 231);
                dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(95, 176, 233);
            }
            else if (sName == "office2007")
            {
                gridViewCellStyle1.BackColor = Color.FromArgb(233, 241, 252);
                gridViewCellStyle2.BackColor = Color.FromArgb(191, 219, 255);
                gridViewCellStyle3.BackColor = Color.FromArgb(191, 219, 255);
                dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(151, 197, 255);
            }
            else if (sName == "onion")
            {
                gridViewCellStyle1.BackColor = Color.FromArgb(255, 235, 204);
                gridViewCellStyle2.BackColor = Color.FromArgb(238, 174, 76);
                gridViewCellStyle3.BackColor = Color.FromArgb(238, 174, 76);
                dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(239, 159, 37);
            }
            else
            {
                // Any unrecognised or empty skin name, including a name cut from a path with no
                // directory part, ends up with these neutral greys.
                gridViewCellStyle1.BackColor = Color.FromArgb(248, 248, 248);
                gridViewCellStyle2.BackColor = Color.FromArgb(238, 238, 238);
                gridViewCellStyle3.BackColor = Color.FromArgb(238, 238, 238);
                dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(209, 208, 208);
            }
        }
        #endregion

        #region 设置DateTimePicker样式
        /// <summary>
        /// 设置DateTimePicker样式
        /// </summary>
        public static void skinDTP(DateTimePicker dtp)
        {
            //获取皮肤名
            string sName = getSkinSName();

            // These title colours match the grid selection colours in skinDgv for the same skin,
            // except "love", where the blue component is 175 here and 172 there.
            if (sName == "love")
            {
                dtp.CalendarTitleBackColor = Color.FromArgb(255, 183, 175);
            }
            else if (sName == "sundaze")
            {
                dtp.CalendarTitleBackColor = Color.FromArgb(229, 229, 129);
            }
            else if (sName == "Blueblack")
            {
                dtp.CalendarTitleBackColor = Color.FromArgb(37, 149, 208);
            }
            else if (sName == "belv")
            {
                dtp.CalendarTitleBackColor = Color.FromArgb(95, 176, 233);
            }
            else if (sName == "office2007")
            {
                dtp.CalendarTitleBackColor = Color.FromArgb(151, 197, 255);
            }
            else if (sName == "onion")
            {
                dtp.CalendarTitleBackColor = Color.FromArgb(239, 159, 37);
            }
            else
            {
                dtp.CalendarTitleBackColor = Color.FromArgb(209, 208, 208);
            }
        }
        #endregion

        #region 获取当前系统中的主题下TipControl显示的背景图片
        /// <summary>
        /// 获取当前系统中的主题下TipControl显示的背景图片
        /// </summary>
        public static FileInfo getTipPic()
        {
            FileInfo pic;

            //设置初始工作目录为程序所在目录
            string strPath = Application.StartupPath + "/";
            // This changes the current directory for the whole process, not just this call, so any
            // later relative file path in the application resolves against the startup folder.
            Directory.SetCurrentDirectory(strPath);

            //获取当前系统组织使用的主题
            string systemSkin = getSkinSName();
            if (systemSkin == "love")
            {
                // Constructing a FileInfo does not check that the file exists. The caller has to
                // check pic.Exists before loading the bitmap.
                pic = new FileInfo(Directory.GetCurrentDirectory() + "/Images/pk.bmp");

            }
            else if (systemSkin == "sundaze")
            {
                pic = new FileInfo(Directory.GetCurrentDirectory() + "/Images/dh.bmp");

            }
            else if (systemSkin == "Blueblack")
            {
                pic = new FileInfo(Directory.GetCurrentDirectory() + "/Images/ls.bmp");

            }
            else if (systemSkin == "belv")
            {
                pic = new FileInfo(Directory.GetCurrentDirectory() + "/Images/zy.bmp");

            }
            else if (systemSkin == "office2007")
            {
                pic = new FileInfo(Directory.GetCurrentDirectory() + "/Images/office.bmp");

            }
            else if (systemSkin == "onion")
            {
                pic = new FileInfo(Directory.GetCurrentDirectory() + "/Images/xc.bmp");

            }
            else
            {
                // Skin names without a picture of their own, or not matching one of these cases
                // exactly, fall back to mac.bmp.
                pic = new FileInfo(Directory.GetCurrentDirectory() + "/Images/mac.bmp");

            }
            return pic;
        }
        #endregion

        #region 为右键菜单设置皮肤主题效果
        /// <summary>
        /// 为右键菜单设置皮肤主题效果
        /// </summary>
        /// <param name="cmp"></param>
        public static void skincontextMenuStrip(ContextMenuStrip cmp)
        {
            string sName = skinContainer.getSkinSName();
            // Hiding the image margin means item images are not shown in the margin, and item text
            // starts near the left edge.
            cmp.ShowImageMargin = false;
            // Each menu background is the alternating-row colour that skinDgv uses for the same
            // skin, so menus blend with the grids. Unknown names get 248,248,248.
            if (sName == "love")
            {
                cmp.BackColor = Color.FromArgb(254, 245, 244);
            }
            else if (sName == "sundaze")
            {
                cmp.BackColor = Color.FromArgb(255, 255, 247);
            }
            else if (sName == "Blueblack")
            {
                cmp.BackColor = Color.FromArgb(218, 242, 255);
            }
            else if (sName == "belv")
            {
                cmp.BackColor = Color.FromArgb(225, 235, 242);
            }
            else if (sName == "office2007")
            {
                cmp.BackColor = Color.FromArgb(233, 241, 252);
            }
            else if (sName == "onion")
            {
                cmp.BackColor = Color.FromArgb(255, 235, 204);
            }
            else
            {
                cmp.BackColor = Color.FromArgb(248, 248, 248);
            }
        }
        #endregion

    }
}
