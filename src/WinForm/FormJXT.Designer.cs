namespace IXLETOR.WinForm
{
    public partial class FormJXT : System.Windows.Forms.Form
    {
        public const int USER = 1280;
        public const int MYMESSAGE = 1281;
        public const int BIRTHMESSAGE = 1282;
        public const int BIRTHMESSAGE1 = 1283;
        public const int FESTIVALMESSAGE = 1284;
        public const int BALANCEMESSAGE = 1285;
        public const int BIRTHADVANCEMESSAGE = 1286;

        public static string accountBalance;
        public static string cxaccountBalance;
        public static string strNotice;
        public static bool blRdb;

        private IXLETOR.Business.LED m_LED;

        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(System.IntPtr hWnd, int Msg, int wParam, ref FormJXT.SENDDATASTRUCT lParam);

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormJXT));
            this.mainMenuJXT = new System.Windows.Forms.MainMenu(this.components);
            this.menuItemUser = new System.Windows.Forms.MenuItem();
            this.mItemModifypwd = new System.Windows.Forms.MenuItem();
            this.mItemBalnce = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemlogin = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mItemExit = new System.Windows.Forms.MenuItem();
            this.mItemNote = new System.Windows.Forms.MenuItem();
            this.mItemImportNote = new System.Windows.Forms.MenuItem();
            this.mItemExportNote = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mItemCustomFieldM = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mItemaddNo = new System.Windows.Forms.MenuItem();
            this.menuItemCfM = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.mItemSubNote = new System.Windows.Forms.MenuItem();
            this.mItemSm = new System.Windows.Forms.MenuItem();
            this.mItemSms = new System.Windows.Forms.MenuItem();
            this.mItemsmBox = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.mItemPersonsm = new System.Windows.Forms.MenuItem();
            this.mItemExcelsm = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.menuItem19 = new System.Windows.Forms.MenuItem();
            this.mItemSmsm = new System.Windows.Forms.MenuItem();
            this.mItemMm = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.menuItemMmLibrary = new System.Windows.Forms.MenuItem();
            this.mItemLibrary = new System.Windows.Forms.MenuItem();
            this.mItemAddLibrary = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.mItemExportLib = new System.Windows.Forms.MenuItem();
            this.mItemImportLibrary = new System.Windows.Forms.MenuItem();
            this.mItemTask = new System.Windows.Forms.MenuItem();
            this.mItemAddTask = new System.Windows.Forms.MenuItem();
            this.mItemTaskM = new System.Windows.Forms.MenuItem();
            this.mItemSysSet = new System.Windows.Forms.MenuItem();
            this.mItemSelectSkin = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.mItemOffice = new System.Windows.Forms.MenuItem();
            this.mItemYellow = new System.Windows.Forms.MenuItem();
            this.mItemBlue = new System.Windows.Forms.MenuItem();
            this.mItemPink = new System.Windows.Forms.MenuItem();
            this.mItemOrange = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.mItemSset = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.mItemCopyDb = new System.Windows.Forms.MenuItem();
            this.mItemRestoreDb = new System.Windows.Forms.MenuItem();
            this.mItemInitDb = new System.Windows.Forms.MenuItem();
            this.mItemUpgradeDb = new System.Windows.Forms.MenuItem();
            this.mItemHelp = new System.Windows.Forms.MenuItem();
            this.mItemContactUs = new System.Windows.Forms.MenuItem();
            this.mItemHelpDoc = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.mItemAbout = new System.Windows.Forms.MenuItem();
            this.账户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.密码修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.余额查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切换用户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.通讯录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.联系人管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.导入联系人ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出联系人ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.自定义字段管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.个性短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.短信发送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.短信箱ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.短语库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.短语库ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.导入短语ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出短语ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.自动下载短语库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.彩信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.彩信模版ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.导入彩信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出彩信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.发送彩信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.彩信箱ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.自动下载彩信模版ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.任务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建任务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.任务管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.皮肤ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.系统设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.数据库备份ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据库还原ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.初始化数据库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助文档ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.联系我们ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelRoll = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSendMms = new System.Windows.Forms.Button();
            this.imageListMenu = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblbalance = new System.Windows.Forms.Label();
            this.LblAgentinfo = new System.Windows.Forms.Label();
            this.btnSystemM = new System.Windows.Forms.Button();
            this.btnMsLibary = new System.Windows.Forms.Button();
            this.btnpersonalMs = new System.Windows.Forms.Button();
            this.btnExcelMs = new System.Windows.Forms.Button();
            this.btnSendMs = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageNote = new System.Windows.Forms.TabPage();
            this.splitContainerNote = new System.Windows.Forms.SplitContainer();
            this.treeViewNote = new System.Windows.Forms.TreeView();
            this.contextMenuStripNote = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemAddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemReName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemImportNote = new System.Windows.Forms.ToolStripMenuItem();
            this.导入通讯录模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExportNote = new System.Windows.Forms.ToolStripMenuItem();
            this.多分组导出通讯录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.发送短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MmstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送个性短信ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.删除组内数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.多分组发送短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.多分组彩信toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.多分组发送个性短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlNoteGroup = new System.Windows.Forms.Panel();
            this.rdbsonGroup = new System.Windows.Forms.RadioButton();
            this.rdbOnlyGroup = new System.Windows.Forms.RadioButton();
            this.dataGridViewNote = new System.Windows.Forms.DataGridView();
            this.contextMenuStripdgvNote = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看详细信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.发送短信ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.发送彩信toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.发送个性短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.panelNotebottom = new System.Windows.Forms.Panel();
            this.txbFcskey = new System.Windows.Forms.TextBox();
            this.cmbFcscon2 = new System.Windows.Forms.ComboBox();
            this.lblcsFcon2 = new System.Windows.Forms.Label();
            this.btnFcs = new System.Windows.Forms.Button();
            this.lblFcsKey = new System.Windows.Forms.Label();
            this.lblcsFcon1 = new System.Windows.Forms.Label();
            this.cmbFcscon1 = new System.Windows.Forms.ComboBox();
            this.cmbcsField = new System.Windows.Forms.ComboBox();
            this.lblFcmField = new System.Windows.Forms.Label();
            this.panelNoteTop = new System.Windows.Forms.Panel();
            this.btnsendpersm = new System.Windows.Forms.Button();
            this.txtCustomFind = new System.Windows.Forms.TextBox();
            this.cmbcustomlist = new System.Windows.Forms.ComboBox();
            this.lblcustomnum = new System.Windows.Forms.Label();
            this.btnFCuatom = new System.Windows.Forms.Button();
            this.btnFindCustom = new System.Windows.Forms.Button();
            this.linkLabelAllCustom = new System.Windows.Forms.LinkLabel();
            this.linkLabelNoCustom = new System.Windows.Forms.LinkLabel();
            this.linkLabelInvertCustom = new System.Windows.Forms.LinkLabel();
            this.btncustomlist = new System.Windows.Forms.Button();
            this.btnCustomsms = new System.Windows.Forms.Button();
            this.btnFilterCustom = new System.Windows.Forms.Button();
            this.btnReplaceNote = new System.Windows.Forms.Button();
            this.btnDelCustom = new System.Windows.Forms.Button();
            this.btnModifyCustom = new System.Windows.Forms.Button();
            this.btnAddCustom = new System.Windows.Forms.Button();
            this.tabPageMessage = new System.Windows.Forms.TabPage();
            this.splitContainerSM = new System.Windows.Forms.SplitContainer();
            this.treeViewMessage = new System.Windows.Forms.TreeView();
            this.contextMenuStripMessage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.按时间导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.接收短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重新发送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerSMDetail = new System.Windows.Forms.SplitContainer();
            this.dataGridViewMessage = new System.Windows.Forms.DataGridView();
            this.contextMenuStripSendM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.转发ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送信息ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.保存短信内容到短语库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.回复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出此条短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.条数合计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSmFind = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSMSearch = new System.Windows.Forms.Button();
            this.txbKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbRegion = new System.Windows.Forms.ComboBox();
            this.dtpSMEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpSMBegin = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txbSMDetail = new System.Windows.Forms.TextBox();
            this.pnlSMPage = new System.Windows.Forms.Panel();
            this.numericUpDownPage = new System.Windows.Forms.NumericUpDown();
            this.btnSmPageJump = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSmPageInfo = new System.Windows.Forms.Label();
            this.btnSmPageNext = new System.Windows.Forms.Button();
            this.btnSMPagePre = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewMessage2 = new System.Windows.Forms.TreeView();
            this.contextMenuStripMessage2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewMessage2 = new System.Windows.Forms.DataGridView();
            this.contextMenuStripSendM2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSMSearch2 = new System.Windows.Forms.Button();
            this.txbKey2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbRegion2 = new System.Windows.Forms.ComboBox();
            this.dtpSMEnd2 = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpSMBegin2 = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.txbSMDetail2 = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.numericUpDownPage2 = new System.Windows.Forms.NumericUpDown();
            this.btnSmPageJump2 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblSmPageInfo2 = new System.Windows.Forms.Label();
            this.btnSmPageNext2 = new System.Windows.Forms.Button();
            this.btnSMPagePre2 = new System.Windows.Forms.Button();
            this.contextMenuStripTvSm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.清空ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageListSM = new System.Windows.Forms.ImageList(this.components);
            this.timerdate = new System.Windows.Forms.Timer(this.components);
            this.toolStripStatusLabelUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripStatusLabeldt = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.saveFileDialogSMBox = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogLibary = new System.Windows.Forms.OpenFileDialog();
            this.notifyIconJXT = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示主屏幕ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.statusBarJXT = new System.Windows.Forms.StatusBar();
            this.timerSET = new System.Windows.Forms.Timer(this.components);
            this.timerRoll = new System.Windows.Forms.Timer(this.components);
            this.panelMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageNote.SuspendLayout();
            this.splitContainerNote.Panel1.SuspendLayout();
            this.splitContainerNote.Panel2.SuspendLayout();
            this.splitContainerNote.SuspendLayout();
            this.contextMenuStripNote.SuspendLayout();
            this.pnlNoteGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNote)).BeginInit();
            this.contextMenuStripdgvNote.SuspendLayout();
            this.panelNotebottom.SuspendLayout();
            this.panelNoteTop.SuspendLayout();
            this.tabPageMessage.SuspendLayout();
            this.splitContainerSM.Panel1.SuspendLayout();
            this.splitContainerSM.Panel2.SuspendLayout();
            this.splitContainerSM.SuspendLayout();
            this.contextMenuStripMessage.SuspendLayout();
            this.splitContainerSMDetail.Panel1.SuspendLayout();
            this.splitContainerSMDetail.Panel2.SuspendLayout();
            this.splitContainerSMDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessage)).BeginInit();
            this.contextMenuStripSendM.SuspendLayout();
            this.pnlSmFind.SuspendLayout();
            this.pnlSMPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripMessage2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessage2)).BeginInit();
            this.contextMenuStripSendM2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage2)).BeginInit();
            this.contextMenuStripTvSm.SuspendLayout();
            this.contextMenuStripNotifyIcon.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuJXT
            // 
            this.mainMenuJXT.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemUser,
            this.mItemNote,
            this.mItemSm,
            this.mItemMm,
            this.mItemLibrary,
            this.mItemTask,
            this.mItemSysSet,
            this.mItemHelp});
            // 
            // menuItemUser
            // 
            this.menuItemUser.Index = 0;
            this.menuItemUser.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemModifypwd,
            this.mItemBalnce,
            this.menuItem18,
            this.menuItem1,
            this.menuItemlogin,
            this.menuItem3,
            this.mItemExit});
            this.menuItemUser.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
            this.menuItemUser.Text = "  我的账户(&U)";
            // 
            // mItemModifypwd
            // 
            this.mItemModifypwd.Index = 0;
            this.mItemModifypwd.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.mItemModifypwd.ShowShortcut = false;
            this.mItemModifypwd.Text = "修改密码(&P)";
            this.mItemModifypwd.Click += new System.EventHandler(this.mItemModifypwd_Click);
            // 
            // mItemBalnce
            // 
            this.mItemBalnce.Index = 1;
            this.mItemBalnce.Shortcut = System.Windows.Forms.Shortcut.None;
            this.mItemBalnce.ShowShortcut = false;
            this.mItemBalnce.Text = "余额查询(&C)";
            this.mItemBalnce.Click += new System.EventHandler(this.mItemBalnce_Click);
            // 
            // menuItem18
            // 
            this.menuItem18.Index = 2;
            this.menuItem18.Text = "充值记录查询";
            this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "-";
            // 
            // menuItemlogin
            // 
            this.menuItemlogin.Index = 4;
            this.menuItemlogin.Text = "切换用户";
            this.menuItemlogin.Click += new System.EventHandler(this.menuItemlogin_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 5;
            this.menuItem3.Text = "-";
            // 
            // mItemExit
            // 
            this.mItemExit.Index = 6;
            this.mItemExit.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.mItemExit.ShowShortcut = false;
            this.mItemExit.Text = "退出(&E)";
            this.mItemExit.Click += new System.EventHandler(this.mItemExit_Click);
            // 
            // mItemNote
            // 
            this.mItemNote.Index = 1;
            this.mItemNote.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemImportNote,
            this.mItemExportNote,
            this.menuItem2,
            this.mItemCustomFieldM,
            this.menuItem4,
            this.mItemaddNo,
            this.menuItemCfM,
            this.menuItem5,
            this.mItemSubNote});
            this.mItemNote.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.mItemNote.Text = "  通讯录(&N)";
            // 
            // mItemImportNote
            // 
            this.mItemImportNote.Index = 0;
            this.mItemImportNote.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            this.mItemImportNote.ShowShortcut = false;
            this.mItemImportNote.Text = "导入通讯录(&I)";
            this.mItemImportNote.Click += new System.EventHandler(this.mItemImportNote_Click);
            // 
            // mItemExportNote
            // 
            this.mItemExportNote.Index = 1;
            this.mItemExportNote.Shortcut = System.Windows.Forms.Shortcut.CtrlJ;
            this.mItemExportNote.ShowShortcut = false;
            this.mItemExportNote.Text = "导出通讯录(&J)";
            this.mItemExportNote.Click += new System.EventHandler(this.mItemExportNote_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Text = "-";
            // 
            // mItemCustomFieldM
            // 
            this.mItemCustomFieldM.Index = 3;
            this.mItemCustomFieldM.Shortcut = System.Windows.Forms.Shortcut.CtrlK;
            this.mItemCustomFieldM.ShowShortcut = false;
            this.mItemCustomFieldM.Text = "自定义字段管理(&K)";
            this.mItemCustomFieldM.Click += new System.EventHandler(this.mItemCustomFieldM_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 4;
            this.menuItem4.Text = "-";
            // 
            // mItemaddNo
            // 
            this.mItemaddNo.Index = 5;
            this.mItemaddNo.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            this.mItemaddNo.ShowShortcut = false;
            this.mItemaddNo.Text = "添加自定义提醒(&L)";
            this.mItemaddNo.Click += new System.EventHandler(this.mItemaddNo_Click);
            // 
            // menuItemCfM
            // 
            this.menuItemCfM.Index = 6;
            this.menuItemCfM.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.menuItemCfM.ShowShortcut = false;
            this.menuItemCfM.Text = "自定义提醒管理(&O)";
            this.menuItemCfM.Click += new System.EventHandler(this.menuItemCfM_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 7;
            this.menuItem5.Text = "-";
            // 
            // mItemSubNote
            // 
            this.mItemSubNote.Index = 8;
            this.mItemSubNote.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.mItemSubNote.ShowShortcut = false;
            this.mItemSubNote.Text = "通讯录(&N)";
            this.mItemSubNote.Click += new System.EventHandler(this.mItemSubNote_Click);
            // 
            // mItemSm
            // 
            this.mItemSm.Index = 2;
            this.mItemSm.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemSms,
            this.mItemsmBox,
            this.menuItem6,
            this.mItemPersonsm,
            this.mItemExcelsm,
            this.menuItem15,
            this.menuItem9,
            this.menuItem17,
            this.menuItem19,
            this.mItemSmsm});
            this.mItemSm.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.mItemSm.Text = "   短信(&S)";
            // 
            // mItemSms
            // 
            this.mItemSms.Index = 0;
            this.mItemSms.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.mItemSms.ShowShortcut = false;
            this.mItemSms.Text = "发送短信(&S)";
            this.mItemSms.Click += new System.EventHandler(this.mItemSms_Click);
            // 
            // mItemsmBox
            // 
            this.mItemsmBox.Index = 1;
            this.mItemsmBox.Text = "短信箱";
            this.mItemsmBox.Click += new System.EventHandler(this.mItemsmBox_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 2;
            this.menuItem6.Text = "-";
            // 
            // mItemPersonsm
            // 
            this.mItemPersonsm.Index = 3;
            this.mItemPersonsm.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
            this.mItemPersonsm.ShowShortcut = false;
            this.mItemPersonsm.Text = "个性短信(&B)";
            this.mItemPersonsm.Click += new System.EventHandler(this.mItemPersonsm_Click);
            // 
            // mItemExcelsm
            // 
            this.mItemExcelsm.Index = 4;
            this.mItemExcelsm.Shortcut = System.Windows.Forms.Shortcut.None;
            this.mItemExcelsm.ShowShortcut = false;
            this.mItemExcelsm.Text = "Excel短信(&C)";
            this.mItemExcelsm.Click += new System.EventHandler(this.mItemExcelsm_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 5;
            this.menuItem15.Text = "-";
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 6;
            this.menuItem9.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
            this.menuItem9.ShowShortcut = false;
            this.menuItem9.Text = "短信签名(&T)";
            this.menuItem9.Visible = false;
            this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
            // 
            // menuItem17
            // 
            this.menuItem17.Index = 7;
            this.menuItem17.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
            this.menuItem17.ShowShortcut = false;
            this.menuItem17.Text = "系统签名(&T)";
            this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
            // 
            // menuItem19
            // 
            this.menuItem19.Index = 8;
            this.menuItem19.Text = "号段管理";
            this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
            // 
            // mItemSmsm
            // 
            this.mItemSmsm.Index = 9;
            this.mItemSmsm.Text = "国际短信";
            this.mItemSmsm.Click += new System.EventHandler(this.btnSMSMessage_Click);
            // 
            // mItemMm
            // 
            this.mItemMm.Index = 3;
            this.mItemMm.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem8,
            this.menuItem20,
            this.menuItemMmLibrary});
            this.mItemMm.Text = "彩信(D)";
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 0;
            this.menuItem8.Text = "发送彩信";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click_1);
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 1;
            this.menuItem20.Text = "彩信箱";
            this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click);
            // 
            // menuItemMmLibrary
            // 
            this.menuItemMmLibrary.Index = 2;
            this.menuItemMmLibrary.Text = "彩信模版";
            this.menuItemMmLibrary.Click += new System.EventHandler(this.menuItemMmLibrary_Click);
            // 
            // mItemLibrary
            // 
            this.mItemLibrary.Index = 4;
            this.mItemLibrary.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddLibrary,
            this.menuItem7,
            this.mItemExportLib,
            this.mItemImportLibrary});
            this.mItemLibrary.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            this.mItemLibrary.Text = "   短语库(&L)";
            // 
            // mItemAddLibrary
            // 
            this.mItemAddLibrary.Index = 0;
            this.mItemAddLibrary.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
            this.mItemAddLibrary.ShowShortcut = false;
            this.mItemAddLibrary.Text = "添加短语(&Q)";
            this.mItemAddLibrary.Click += new System.EventHandler(this.mItemAddLibrary_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 1;
            this.menuItem7.Text = "-";
            // 
            // mItemExportLib
            // 
            this.mItemExportLib.Index = 2;
            this.mItemExportLib.Text = "短语库";
            this.mItemExportLib.Click += new System.EventHandler(this.mItemExportLib_Click);
            // 
            // mItemImportLibrary
            // 
            this.mItemImportLibrary.Index = 3;
            this.mItemImportLibrary.Text = "导入短语";
            this.mItemImportLibrary.Click += new System.EventHandler(this.mItemImportLibrary_Click);
            // 
            // mItemTask
            // 
            this.mItemTask.Index = 5;
            this.mItemTask.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddTask,
            this.mItemTaskM});
            this.mItemTask.Text = "   任务(&T)";
            // 
            // mItemAddTask
            // 
            this.mItemAddTask.Index = 0;
            this.mItemAddTask.Text = "新建任务";
            this.mItemAddTask.Click += new System.EventHandler(this.mItemAddTask_Click);
            // 
            // mItemTaskM
            // 
            this.mItemTaskM.Index = 1;
            this.mItemTaskM.Text = "任务管理";
            this.mItemTaskM.Click += new System.EventHandler(this.mItemTaskM_Click);
            // 
            // mItemSysSet
            // 
            this.mItemSysSet.Index = 6;
            this.mItemSysSet.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemSelectSkin,
            this.menuItem10,
            this.mItemSset,
            this.menuItem11,
            this.mItemCopyDb,
            this.mItemRestoreDb,
            this.mItemInitDb,
            this.mItemUpgradeDb});
            this.mItemSysSet.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            this.mItemSysSet.Text = "  系统设置(&Y)";
            // 
            // mItemSelectSkin
            // 
            this.mItemSelectSkin.Index = 0;
            this.mItemSelectSkin.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem14,
            this.mItemOffice,
            this.mItemYellow,
            this.mItemBlue,
            this.mItemPink,
            this.mItemOrange,
            this.menuItem13});
            this.mItemSelectSkin.Text = "选择皮肤";
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 0;
            this.menuItem14.Shortcut = System.Windows.Forms.Shortcut.Alt0;
            this.menuItem14.ShowShortcut = false;
            this.menuItem14.Text = "苹果系统风格(&0)";
            this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
            // 
            // mItemOffice
            // 
            this.mItemOffice.Index = 1;
            this.mItemOffice.Shortcut = System.Windows.Forms.Shortcut.Alt1;
            this.mItemOffice.ShowShortcut = false;
            this.mItemOffice.Text = "office2007风格(&1)";
            this.mItemOffice.Click += new System.EventHandler(this.mItemOffice_Click);
            // 
            // mItemYellow
            // 
            this.mItemYellow.Index = 2;
            this.mItemYellow.Shortcut = System.Windows.Forms.Shortcut.Alt2;
            this.mItemYellow.ShowShortcut = false;
            this.mItemYellow.Text = "清雅淡黄(&2)";
            this.mItemYellow.Click += new System.EventHandler(this.mItemYellow_Click);
            // 
            // mItemBlue
            // 
            this.mItemBlue.Index = 3;
            this.mItemBlue.Shortcut = System.Windows.Forms.Shortcut.Alt3;
            this.mItemBlue.ShowShortcut = false;
            this.mItemBlue.Text = "蓝色多瑙河(&3)";
            this.mItemBlue.Click += new System.EventHandler(this.mItemBlue_Click);
            // 
            // mItemPink
            // 
            this.mItemPink.Index = 4;
            this.mItemPink.Shortcut = System.Windows.Forms.Shortcut.Alt4;
            this.mItemPink.ShowShortcut = false;
            this.mItemPink.Text = "粉色爱情(&4)";
            this.mItemPink.Click += new System.EventHandler(this.mItemPink_Click);
            // 
            // mItemOrange
            // 
            this.mItemOrange.Index = 5;
            this.mItemOrange.Shortcut = System.Windows.Forms.Shortcut.Alt5;
            this.mItemOrange.ShowShortcut = false;
            this.mItemOrange.Text = "炫彩橙色(&5)";
            this.mItemOrange.Click += new System.EventHandler(this.mItemOrange_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 6;
            this.menuItem13.Shortcut = System.Windows.Forms.Shortcut.Alt6;
            this.menuItem13.ShowShortcut = false;
            this.menuItem13.Text = "水晶蓝(&6)";
            this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 1;
            this.menuItem10.Text = "-";
            // 
            // mItemSset
            // 
            this.mItemSset.Index = 2;
            this.mItemSset.Text = "系统设置";
            this.mItemSset.Click += new System.EventHandler(this.mItemSset_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 3;
            this.menuItem11.Text = "-";
            // 
            // mItemCopyDb
            // 
            this.mItemCopyDb.Index = 4;
            this.mItemCopyDb.Text = "备份数据库";
            this.mItemCopyDb.Click += new System.EventHandler(this.mItemCopyDb_Click);
            // 
            // mItemRestoreDb
            // 
            this.mItemRestoreDb.Index = 5;
            this.mItemRestoreDb.Text = "还原数据库";
            this.mItemRestoreDb.Click += new System.EventHandler(this.mItemRestoreDb_Click);
            // 
            // mItemInitDb
            // 
            this.mItemInitDb.Index = 6;
            this.mItemInitDb.Text = "初始化数据库";
            this.mItemInitDb.Click += new System.EventHandler(this.mItemInitDb_Click);
            // 
            // mItemUpgradeDb
            // 
            this.mItemUpgradeDb.Index = 7;
            this.mItemUpgradeDb.Text = "升级1.0版数据库";
            this.mItemUpgradeDb.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // mItemHelp
            // 
            this.mItemHelp.Index = 7;
            this.mItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemHelpDoc,
            this.menuItem12,
            this.menuItem16,
            this.mItemContactUs,
            this.mItemAbout});
            this.mItemHelp.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.mItemHelp.Text = "   帮助(&F1)";
            // 
            // mItemHelpDoc
            // 
            this.mItemHelpDoc.Index = 0;
            this.mItemHelpDoc.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.mItemHelpDoc.ShowShortcut = false;
            this.mItemHelpDoc.Text = "帮助文档(&F1)";
            this.mItemHelpDoc.Click += new System.EventHandler(this.mItemHelpDoc_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 1;
            this.menuItem12.Text = "-";
            // 
            // menuItem16
            // 
            this.menuItem16.Index = 2;
            this.menuItem16.Text = "升级明细";
            this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
            // 
            // mItemContactUs
            // 
            this.mItemContactUs.Index = 3;
            this.mItemContactUs.Text = "联系我们";
            this.mItemContactUs.Click += new System.EventHandler(this.联系我们ToolStripMenuItem_Click);
            // 
            // mItemAbout
            // 
            this.mItemAbout.Index = 4;
            this.mItemAbout.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.mItemAbout.ShowShortcut = false;
            this.mItemAbout.Text = "关于(&A)";
            this.mItemAbout.Click += new System.EventHandler(this.mItemAbout_Click);
            // 
            // 账户ToolStripMenuItem
            // 
            this.账户ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.账户ToolStripMenuItem.Name = "账户ToolStripMenuItem";
            this.账户ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.U)));
            this.账户ToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.账户ToolStripMenuItem.Text = "账户(&U)";
            this.账户ToolStripMenuItem.ToolTipText = "账户管理";
            // 
            // 密码修改ToolStripMenuItem
            // 
            this.密码修改ToolStripMenuItem.Name = "密码修改ToolStripMenuItem";
            this.密码修改ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.密码修改ToolStripMenuItem.Text = "密码修改";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(149, 6);
            // 
            // 余额查询ToolStripMenuItem
            // 
            this.余额查询ToolStripMenuItem.Name = "余额查询ToolStripMenuItem";
            this.余额查询ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.余额查询ToolStripMenuItem.Text = "余额查询";
            // 
            // 切换用户ToolStripMenuItem
            // 
            this.切换用户ToolStripMenuItem.Name = "切换用户ToolStripMenuItem";
            this.切换用户ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.切换用户ToolStripMenuItem.Text = "切换用户";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            // 
            // 通讯录ToolStripMenuItem
            // 
            this.通讯录ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.联系人管理ToolStripMenuItem,
            this.toolStripSeparator3,
            this.导入联系人ToolStripMenuItem,
            this.导出联系人ToolStripMenuItem,
            this.toolStripSeparator2,
            this.自定义字段管理ToolStripMenuItem});
            this.通讯录ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.通讯录ToolStripMenuItem.Name = "通讯录ToolStripMenuItem";
            this.通讯录ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A)));
            this.通讯录ToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.通讯录ToolStripMenuItem.Text = "通讯录(&A)";
            this.通讯录ToolStripMenuItem.ToolTipText = "通讯录管理";
            // 
            // 联系人管理ToolStripMenuItem
            // 
            this.联系人管理ToolStripMenuItem.Name = "联系人管理ToolStripMenuItem";
            this.联系人管理ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.联系人管理ToolStripMenuItem.Text = "通信录";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(178, 6);
            // 
            // 导入联系人ToolStripMenuItem
            // 
            this.导入联系人ToolStripMenuItem.Name = "导入联系人ToolStripMenuItem";
            this.导入联系人ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.导入联系人ToolStripMenuItem.Text = "导入通讯录";
            // 
            // 导出联系人ToolStripMenuItem
            // 
            this.导出联系人ToolStripMenuItem.Name = "导出联系人ToolStripMenuItem";
            this.导出联系人ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.导出联系人ToolStripMenuItem.Text = "导出通讯录";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
            // 
            // 自定义字段管理ToolStripMenuItem
            // 
            this.自定义字段管理ToolStripMenuItem.Name = "自定义字段管理ToolStripMenuItem";
            this.自定义字段管理ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.自定义字段管理ToolStripMenuItem.Text = "自定义字段管理";
            // 
            // 短信ToolStripMenuItem
            // 
            this.短信ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.个性短信ToolStripMenuItem,
            this.excelToolStripMenuItem,
            this.toolStripSeparator11,
            this.短信发送ToolStripMenuItem,
            this.短信箱ToolStripMenuItem});
            this.短信ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.短信ToolStripMenuItem.Name = "短信ToolStripMenuItem";
            this.短信ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.N)));
            this.短信ToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.短信ToolStripMenuItem.Text = "短信(&N)";
            // 
            // 个性短信ToolStripMenuItem
            // 
            this.个性短信ToolStripMenuItem.Name = "个性短信ToolStripMenuItem";
            this.个性短信ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.个性短信ToolStripMenuItem.Text = "发送短信";
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.excelToolStripMenuItem.Text = "短信箱";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(139, 6);
            // 
            // 短信发送ToolStripMenuItem
            // 
            this.短信发送ToolStripMenuItem.Name = "短信发送ToolStripMenuItem";
            this.短信发送ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.短信发送ToolStripMenuItem.Text = "个性短信";
            // 
            // 短信箱ToolStripMenuItem
            // 
            this.短信箱ToolStripMenuItem.Name = "短信箱ToolStripMenuItem";
            this.短信箱ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.短信箱ToolStripMenuItem.Text = "Excel短信";
            // 
            // 短语库ToolStripMenuItem
            // 
            this.短语库ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.短语库ToolStripMenuItem1,
            this.toolStripSeparator12,
            this.导入短语ToolStripMenuItem,
            this.导出短语ToolStripMenuItem,
            this.toolStripSeparator4,
            this.自动下载短语库ToolStripMenuItem});
            this.短语库ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.短语库ToolStripMenuItem.Name = "短语库ToolStripMenuItem";
            this.短语库ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L)));
            this.短语库ToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.短语库ToolStripMenuItem.Text = "短语库(&L)";
            // 
            // 短语库ToolStripMenuItem1
            // 
            this.短语库ToolStripMenuItem1.Name = "短语库ToolStripMenuItem1";
            this.短语库ToolStripMenuItem1.Size = new System.Drawing.Size(181, 22);
            this.短语库ToolStripMenuItem1.Text = "短语库";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(178, 6);
            // 
            // 导入短语ToolStripMenuItem
            // 
            this.导入短语ToolStripMenuItem.Name = "导入短语ToolStripMenuItem";
            this.导入短语ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.导入短语ToolStripMenuItem.Text = "导入短语";
            // 
            // 导出短语ToolStripMenuItem
            // 
            this.导出短语ToolStripMenuItem.Name = "导出短语ToolStripMenuItem";
            this.导出短语ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.导出短语ToolStripMenuItem.Text = "导出短语";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(178, 6);
            // 
            // 自动下载短语库ToolStripMenuItem
            // 
            this.自动下载短语库ToolStripMenuItem.Name = "自动下载短语库ToolStripMenuItem";
            this.自动下载短语库ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.自动下载短语库ToolStripMenuItem.Text = "自动下载短语库";
            // 
            // 彩信ToolStripMenuItem
            // 
            this.彩信ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.彩信模版ToolStripMenuItem,
            this.toolStripSeparator7,
            this.导入彩信ToolStripMenuItem,
            this.导出彩信ToolStripMenuItem,
            this.toolStripSeparator6,
            this.发送彩信ToolStripMenuItem,
            this.彩信箱ToolStripMenuItem,
            this.toolStripSeparator5,
            this.自动下载彩信模版ToolStripMenuItem});
            this.彩信ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.彩信ToolStripMenuItem.Name = "彩信ToolStripMenuItem";
            this.彩信ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.M)));
            this.彩信ToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.彩信ToolStripMenuItem.Text = "彩信(&M)";
            // 
            // 彩信模版ToolStripMenuItem
            // 
            this.彩信模版ToolStripMenuItem.Name = "彩信模版ToolStripMenuItem";
            this.彩信模版ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.彩信模版ToolStripMenuItem.Text = "发送彩信";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(193, 6);
            // 
            // 导入彩信ToolStripMenuItem
            // 
            this.导入彩信ToolStripMenuItem.Name = "导入彩信ToolStripMenuItem";
            this.导入彩信ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.导入彩信ToolStripMenuItem.Text = "导入彩信";
            // 
            // 导出彩信ToolStripMenuItem
            // 
            this.导出彩信ToolStripMenuItem.Name = "导出彩信ToolStripMenuItem";
            this.导出彩信ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.导出彩信ToolStripMenuItem.Text = "导出彩信";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(193, 6);
            // 
            // 发送彩信ToolStripMenuItem
            // 
            this.发送彩信ToolStripMenuItem.Name = "发送彩信ToolStripMenuItem";
            this.发送彩信ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.发送彩信ToolStripMenuItem.Text = "彩信模版";
            // 
            // 彩信箱ToolStripMenuItem
            // 
            this.彩信箱ToolStripMenuItem.Name = "彩信箱ToolStripMenuItem";
            this.彩信箱ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.彩信箱ToolStripMenuItem.Text = "彩信箱";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
            // 
            // 自动下载彩信模版ToolStripMenuItem
            // 
            this.自动下载彩信模版ToolStripMenuItem.Name = "自动下载彩信模版ToolStripMenuItem";
            this.自动下载彩信模版ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.自动下载彩信模版ToolStripMenuItem.Text = "自动下载彩信模版";
            // 
            // 任务ToolStripMenuItem
            // 
            this.任务ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.任务ToolStripMenuItem.Name = "任务ToolStripMenuItem";
            this.任务ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T)));
            this.任务ToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.任务ToolStripMenuItem.Text = "任务(&T)";
            // 
            // 新建任务ToolStripMenuItem
            // 
            this.新建任务ToolStripMenuItem.Name = "新建任务ToolStripMenuItem";
            this.新建任务ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.新建任务ToolStripMenuItem.Text = "新建任务";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(149, 6);
            // 
            // 任务管理ToolStripMenuItem
            // 
            this.任务管理ToolStripMenuItem.Name = "任务管理ToolStripMenuItem";
            this.任务管理ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.任务管理ToolStripMenuItem.Text = "任务管理";
            // 
            // 系统ToolStripMenuItem
            // 
            this.系统ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.皮肤ToolStripMenuItem,
            this.toolStripSeparator9,
            this.系统设置ToolStripMenuItem,
            this.toolStripSeparator8,
            this.数据库备份ToolStripMenuItem,
            this.数据库还原ToolStripMenuItem,
            this.初始化数据库ToolStripMenuItem});
            this.系统ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.系统ToolStripMenuItem.Name = "系统ToolStripMenuItem";
            this.系统ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
            this.系统ToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.系统ToolStripMenuItem.Text = "系统(&S)";
            this.系统ToolStripMenuItem.ToolTipText = "系统管理";
            // 
            // 皮肤ToolStripMenuItem
            // 
            this.皮肤ToolStripMenuItem.Name = "皮肤ToolStripMenuItem";
            this.皮肤ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.皮肤ToolStripMenuItem.Text = "皮肤";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(163, 6);
            // 
            // 系统设置ToolStripMenuItem
            // 
            this.系统设置ToolStripMenuItem.Name = "系统设置ToolStripMenuItem";
            this.系统设置ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.系统设置ToolStripMenuItem.Text = "系统设置";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(163, 6);
            // 
            // 数据库备份ToolStripMenuItem
            // 
            this.数据库备份ToolStripMenuItem.Name = "数据库备份ToolStripMenuItem";
            this.数据库备份ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.数据库备份ToolStripMenuItem.Text = "备份数据库";
            // 
            // 数据库还原ToolStripMenuItem
            // 
            this.数据库还原ToolStripMenuItem.Name = "数据库还原ToolStripMenuItem";
            this.数据库还原ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.数据库还原ToolStripMenuItem.Text = "还原数据库";
            // 
            // 初始化数据库ToolStripMenuItem
            // 
            this.初始化数据库ToolStripMenuItem.Name = "初始化数据库ToolStripMenuItem";
            this.初始化数据库ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.初始化数据库ToolStripMenuItem.Text = "初始化数据库";
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H)));
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.帮助ToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 帮助文档ToolStripMenuItem
            // 
            this.帮助文档ToolStripMenuItem.Name = "帮助文档ToolStripMenuItem";
            this.帮助文档ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.帮助文档ToolStripMenuItem.Text = "帮助文档";
            // 
            // 联系我们ToolStripMenuItem
            // 
            this.联系我们ToolStripMenuItem.Name = "联系我们ToolStripMenuItem";
            this.联系我们ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.联系我们ToolStripMenuItem.Text = "联系我们";
            this.联系我们ToolStripMenuItem.Click += new System.EventHandler(this.联系我们ToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(149, 6);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.panel2);
            this.panelMenu.Controls.Add(this.btnSendMms);
            this.panelMenu.Controls.Add(this.panel1);
            this.panelMenu.Controls.Add(this.btnExit);
            this.panelMenu.Controls.Add(this.lblbalance);
            this.panelMenu.Controls.Add(this.LblAgentinfo);
            this.panelMenu.Controls.Add(this.btnSystemM);
            this.panelMenu.Controls.Add(this.btnMsLibary);
            this.panelMenu.Controls.Add(this.btnpersonalMs);
            this.panelMenu.Controls.Add(this.btnExcelMs);
            this.panelMenu.Controls.Add(this.btnSendMs);
            this.panelMenu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(1114, 120);
            this.panelMenu.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panel2.Controls.Add(this.labelRoll);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Location = new System.Drawing.Point(663, 12);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10);
            this.panel2.Size = new System.Drawing.Size(219, 75);
            this.panel2.TabIndex = 15;
            // 
            // labelRoll
            // 
            this.labelRoll.AutoSize = true;
            this.labelRoll.BackColor = System.Drawing.Color.Transparent;
            this.labelRoll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRoll.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRoll.ForeColor = System.Drawing.Color.Blue;
            this.labelRoll.Location = new System.Drawing.Point(15, 27);
            this.labelRoll.Name = "labelRoll";
            this.labelRoll.Size = new System.Drawing.Size(138, 14);
            this.labelRoll.TabIndex = 18;
            this.labelRoll.Text = "字幕内容！A-B-C-D";
            this.labelRoll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRoll.Click += new System.EventHandler(this.labelRoll_Click);
            this.labelRoll.MouseEnter += new System.EventHandler(this.labelRoll_MouseEnter);
            this.labelRoll.MouseLeave += new System.EventHandler(this.labelRoll_MouseLeave);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(3, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(262, 12);
            this.label7.TabIndex = 20;
            this.label7.Text = "详情请点击滚动字幕！";
            // 
            // btnSendMms
            // 
            this.btnSendMms.BackColor = System.Drawing.Color.White;
            this.btnSendMms.ForeColor = System.Drawing.Color.Black;
            this.btnSendMms.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSendMms.ImageIndex = 1;
            this.btnSendMms.ImageList = this.imageListMenu;
            this.btnSendMms.Location = new System.Drawing.Point(101, 12);
            this.btnSendMms.Name = "btnSendMms";
            this.btnSendMms.Size = new System.Drawing.Size(75, 75);
            this.btnSendMms.TabIndex = 16;
            this.btnSendMms.Text = "发送彩信";
            this.btnSendMms.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSendMms.UseVisualStyleBackColor = false;
            this.btnSendMms.Click += new System.EventHandler(this.btnSendMms_Click);
            // 
            // imageListMenu
            // 
            this.imageListMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMenu.ImageStream")));
            this.imageListMenu.TransparentColor = System.Drawing.Color.White;
            this.imageListMenu.Images.SetKeyName(0, "sm2.png");
            this.imageListMenu.Images.SetKeyName(1, "mm_.png");
            this.imageListMenu.Images.SetKeyName(2, "pm.png");
            this.imageListMenu.Images.SetKeyName(3, "xm_.png");
            this.imageListMenu.Images.SetKeyName(4, "gj.png");
            this.imageListMenu.Images.SetKeyName(5, "lb_.png");
            this.imageListMenu.Images.SetKeyName(6, "sy2.png");
            this.imageListMenu.Images.SetKeyName(7, "ex2.png");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(895, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(219, 120);
            this.panel1.TabIndex = 14;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(217, 118);
            this.webBrowser1.TabIndex = 13;
            this.webBrowser1.Url = new System.Uri("http://notice.example:9009/jxt/tipwindow.html", System.UriKind.Absolute);
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.ForeColor = System.Drawing.Color.Black;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExit.ImageIndex = 7;
            this.btnExit.ImageList = this.imageListMenu;
            this.btnExit.Location = new System.Drawing.Point(561, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 75);
            this.btnExit.TabIndex = 11;
            this.btnExit.Text = "退出系统";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblbalance
            // 
            this.lblbalance.AutoSize = true;
            this.lblbalance.Location = new System.Drawing.Point(585, 96);
            this.lblbalance.Name = "lblbalance";
            this.lblbalance.Size = new System.Drawing.Size(65, 12);
            this.lblbalance.TabIndex = 9;
            this.lblbalance.Text = "当前账户：";
            // 
            // LblAgentinfo
            // 
            this.LblAgentinfo.AutoSize = true;
            this.LblAgentinfo.Location = new System.Drawing.Point(14, 96);
            this.LblAgentinfo.Name = "LblAgentinfo";
            this.LblAgentinfo.Size = new System.Drawing.Size(197, 12);
            this.LblAgentinfo.TabIndex = 8;
            this.LblAgentinfo.Text = "服务商：郑州微宏信息科技有限公司";
            // 
            // btnSystemM
            // 
            this.btnSystemM.BackColor = System.Drawing.Color.White;
            this.btnSystemM.ForeColor = System.Drawing.Color.Black;
            this.btnSystemM.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSystemM.ImageIndex = 6;
            this.btnSystemM.ImageList = this.imageListMenu;
            this.btnSystemM.Location = new System.Drawing.Point(469, 12);
            this.btnSystemM.Name = "btnSystemM";
            this.btnSystemM.Size = new System.Drawing.Size(75, 75);
            this.btnSystemM.TabIndex = 5;
            this.btnSystemM.Text = "系统管理";
            this.btnSystemM.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSystemM.UseVisualStyleBackColor = false;
            this.btnSystemM.Click += new System.EventHandler(this.btnSystemM_Click);
            // 
            // btnMsLibary
            // 
            this.btnMsLibary.BackColor = System.Drawing.Color.White;
            this.btnMsLibary.ForeColor = System.Drawing.Color.Black;
            this.btnMsLibary.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMsLibary.ImageIndex = 5;
            this.btnMsLibary.ImageList = this.imageListMenu;
            this.btnMsLibary.Location = new System.Drawing.Point(377, 12);
            this.btnMsLibary.Name = "btnMsLibary";
            this.btnMsLibary.Size = new System.Drawing.Size(75, 75);
            this.btnMsLibary.TabIndex = 4;
            this.btnMsLibary.Text = "短语库";
            this.btnMsLibary.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMsLibary.UseVisualStyleBackColor = false;
            this.btnMsLibary.Click += new System.EventHandler(this.btnMsLibary_Click);
            // 
            // btnpersonalMs
            // 
            this.btnpersonalMs.BackColor = System.Drawing.Color.White;
            this.btnpersonalMs.ForeColor = System.Drawing.Color.Black;
            this.btnpersonalMs.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnpersonalMs.ImageIndex = 2;
            this.btnpersonalMs.ImageList = this.imageListMenu;
            this.btnpersonalMs.Location = new System.Drawing.Point(193, 12);
            this.btnpersonalMs.Name = "btnpersonalMs";
            this.btnpersonalMs.Size = new System.Drawing.Size(75, 75);
            this.btnpersonalMs.TabIndex = 3;
            this.btnpersonalMs.Text = "个性短信";
            this.btnpersonalMs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnpersonalMs.UseVisualStyleBackColor = false;
            this.btnpersonalMs.Click += new System.EventHandler(this.btnpersonalMs_Click);
            // 
            // btnExcelMs
            // 
            this.btnExcelMs.BackColor = System.Drawing.Color.White;
            this.btnExcelMs.ForeColor = System.Drawing.Color.Black;
            this.btnExcelMs.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExcelMs.ImageIndex = 3;
            this.btnExcelMs.ImageList = this.imageListMenu;
            this.btnExcelMs.Location = new System.Drawing.Point(285, 12);
            this.btnExcelMs.Name = "btnExcelMs";
            this.btnExcelMs.Size = new System.Drawing.Size(75, 75);
            this.btnExcelMs.TabIndex = 2;
            this.btnExcelMs.Text = "Excel短信";
            this.btnExcelMs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExcelMs.UseVisualStyleBackColor = false;
            this.btnExcelMs.Click += new System.EventHandler(this.btnExcelMs_Click);
            // 
            // btnSendMs
            // 
            this.btnSendMs.BackColor = System.Drawing.Color.White;
            this.btnSendMs.ForeColor = System.Drawing.Color.Black;
            this.btnSendMs.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSendMs.ImageIndex = 0;
            this.btnSendMs.ImageList = this.imageListMenu;
            this.btnSendMs.Location = new System.Drawing.Point(9, 12);
            this.btnSendMs.Name = "btnSendMs";
            this.btnSendMs.Size = new System.Drawing.Size(75, 75);
            this.btnSendMs.TabIndex = 0;
            this.btnSendMs.Text = "发送短信";
            this.btnSendMs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSendMs.UseVisualStyleBackColor = false;
            this.btnSendMs.Click += new System.EventHandler(this.btnSendMs_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageNote);
            this.tabControl1.Controls.Add(this.tabPageMessage);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.ItemSize = new System.Drawing.Size(65, 40);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1113, 511);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 5;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageNote
            // 
            this.tabPageNote.BackColor = System.Drawing.Color.Transparent;
            this.tabPageNote.Controls.Add(this.splitContainerNote);
            this.tabPageNote.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPageNote.Location = new System.Drawing.Point(4, 44);
            this.tabPageNote.Name = "tabPageNote";
            this.tabPageNote.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNote.Size = new System.Drawing.Size(1105, 463);
            this.tabPageNote.TabIndex = 0;
            this.tabPageNote.Text = " 通讯录   ";
            this.tabPageNote.UseVisualStyleBackColor = true;
            // 
            // splitContainerNote
            // 
            this.splitContainerNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.splitContainerNote.Location = new System.Drawing.Point(3, 3);
            this.splitContainerNote.Name = "splitContainerNote";
            // 
            // splitContainerNote.Panel1
            // 
            this.splitContainerNote.Panel1.Controls.Add(this.treeViewNote);
            this.splitContainerNote.Panel1.Controls.Add(this.pnlNoteGroup);
            // 
            // splitContainerNote.Panel2
            // 
            this.splitContainerNote.Panel2.Controls.Add(this.dataGridViewNote);
            this.splitContainerNote.Panel2.Controls.Add(this.panelNotebottom);
            this.splitContainerNote.Panel2.Controls.Add(this.panelNoteTop);
            this.splitContainerNote.Size = new System.Drawing.Size(1099, 457);
            this.splitContainerNote.SplitterDistance = 187;
            this.splitContainerNote.TabIndex = 0;
            // 
            // treeViewNote
            // 
            this.treeViewNote.AllowDrop = true;
            this.treeViewNote.BackColor = System.Drawing.Color.White;
            this.treeViewNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewNote.ContextMenuStrip = this.contextMenuStripNote;
            this.treeViewNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewNote.Font = new System.Drawing.Font("宋体", 9F);
            this.treeViewNote.ImageIndex = 0;
            this.treeViewNote.ImageList = this.imageList1;
            this.treeViewNote.ItemHeight = 20;
            this.treeViewNote.Location = new System.Drawing.Point(0, 0);
            this.treeViewNote.Margin = new System.Windows.Forms.Padding(15);
            this.treeViewNote.Name = "treeViewNote";
            this.treeViewNote.SelectedImageIndex = 1;
            this.treeViewNote.ShowLines = false;
            this.treeViewNote.Size = new System.Drawing.Size(187, 400);
            this.treeViewNote.TabIndex = 0;
            this.treeViewNote.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewNote_ItemDrag);
            this.treeViewNote.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewNote_NodeMouseClick);
            this.treeViewNote.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewNote_DragDrop);
            this.treeViewNote.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewNote_DragEnter);
            this.treeViewNote.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewNote_MouseDown);
            // 
            // contextMenuStripNote
            // 
            this.contextMenuStripNote.AllowMerge = false;
            this.contextMenuStripNote.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStripNote.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAddGroup,
            this.ToolStripMenuItemDelGroup,
            this.toolStripSeparator17,
            this.ToolStripMenuItemReName,
            this.toolStripSeparator18,
            this.ToolStripMenuItemImportNote,
            this.导入通讯录模板ToolStripMenuItem,
            this.ToolStripMenuItemExportNote,
            this.多分组导出通讯录ToolStripMenuItem,
            this.toolStripSeparator19,
            this.发送短信ToolStripMenuItem,
            this.MmstoolStripMenuItem,
            this.发送个性短信ToolStripMenuItem1,
            this.toolStripSeparator20,
            this.删除组内数据ToolStripMenuItem,
            this.toolStripSeparator21,
            this.多分组发送短信ToolStripMenuItem,
            this.多分组彩信toolStripMenuItem11,
            this.多分组发送个性短信ToolStripMenuItem});
            this.contextMenuStripNote.Margin = new System.Windows.Forms.Padding(30);
            this.contextMenuStripNote.Name = "contextMenuStripNote";
            this.contextMenuStripNote.ShowImageMargin = false;
            this.contextMenuStripNote.Size = new System.Drawing.Size(154, 342);
            // 
            // ToolStripMenuItemAddGroup
            // 
            this.ToolStripMenuItemAddGroup.Name = "ToolStripMenuItemAddGroup";
            this.ToolStripMenuItemAddGroup.Size = new System.Drawing.Size(153, 22);
            this.ToolStripMenuItemAddGroup.Text = "添加分组";
            this.ToolStripMenuItemAddGroup.Click += new System.EventHandler(this.toolStripMenuItemAddGroup_Click);
            // 
            // ToolStripMenuItemDelGroup
            // 
            this.ToolStripMenuItemDelGroup.Name = "ToolStripMenuItemDelGroup";
            this.ToolStripMenuItemDelGroup.Size = new System.Drawing.Size(153, 22);
            this.ToolStripMenuItemDelGroup.Text = "删除组";
            this.ToolStripMenuItemDelGroup.Click += new System.EventHandler(this.toolStripMenuItemDelGroup_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(150, 6);
            // 
            // ToolStripMenuItemReName
            // 
            this.ToolStripMenuItemReName.Name = "ToolStripMenuItemReName";
            this.ToolStripMenuItemReName.Size = new System.Drawing.Size(153, 22);
            this.ToolStripMenuItemReName.Text = "重命名";
            this.ToolStripMenuItemReName.Click += new System.EventHandler(this.toolStripMenuItemReName_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(150, 6);
            // 
            // ToolStripMenuItemImportNote
            // 
            this.ToolStripMenuItemImportNote.Name = "ToolStripMenuItemImportNote";
            this.ToolStripMenuItemImportNote.Size = new System.Drawing.Size(153, 22);
            this.ToolStripMenuItemImportNote.Text = "导入通讯录";
            this.ToolStripMenuItemImportNote.Click += new System.EventHandler(this.ToolStripMenuItemImportNote_Click);
            // 
            // 导入通讯录模板ToolStripMenuItem
            // 
            this.导入通讯录模板ToolStripMenuItem.Name = "导入通讯录模板ToolStripMenuItem";
            this.导入通讯录模板ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.导入通讯录模板ToolStripMenuItem.Text = "导入通讯录(模板)";
            this.导入通讯录模板ToolStripMenuItem.Click += new System.EventHandler(this.导入通讯录模板ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemExportNote
            // 
            this.ToolStripMenuItemExportNote.Name = "ToolStripMenuItemExportNote";
            this.ToolStripMenuItemExportNote.Size = new System.Drawing.Size(153, 22);
            this.ToolStripMenuItemExportNote.Text = "导出通讯录";
            this.ToolStripMenuItemExportNote.Click += new System.EventHandler(this.ToolStripMenuItemExportNote_Click);
            // 
            // 多分组导出通讯录ToolStripMenuItem
            // 
            this.多分组导出通讯录ToolStripMenuItem.Name = "多分组导出通讯录ToolStripMenuItem";
            this.多分组导出通讯录ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.多分组导出通讯录ToolStripMenuItem.Text = "多分组导出通讯录";
            this.多分组导出通讯录ToolStripMenuItem.Click += new System.EventHandler(this.多分组导出通讯录ToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(150, 6);
            // 
            // 发送短信ToolStripMenuItem
            // 
            this.发送短信ToolStripMenuItem.Name = "发送短信ToolStripMenuItem";
            this.发送短信ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.发送短信ToolStripMenuItem.Text = "发送短信";
            this.发送短信ToolStripMenuItem.Click += new System.EventHandler(this.发送短信ToolStripMenuItem_Click);
            // 
            // MmstoolStripMenuItem
            // 
            this.MmstoolStripMenuItem.Name = "MmstoolStripMenuItem";
            this.MmstoolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.MmstoolStripMenuItem.Text = "发送彩信";
            this.MmstoolStripMenuItem.Click += new System.EventHandler(this.MmstoolStripMenuItem_Click);
            // 
            // 发送个性短信ToolStripMenuItem1
            // 
            this.发送个性短信ToolStripMenuItem1.Name = "发送个性短信ToolStripMenuItem1";
            this.发送个性短信ToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.发送个性短信ToolStripMenuItem1.Text = "发送个性短信";
            this.发送个性短信ToolStripMenuItem1.Click += new System.EventHandler(this.发送个性短信ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(150, 6);
            // 
            // 删除组内数据ToolStripMenuItem
            // 
            this.删除组内数据ToolStripMenuItem.Name = "删除组内数据ToolStripMenuItem";
            this.删除组内数据ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.删除组内数据ToolStripMenuItem.Text = "删除组内数据";
            this.删除组内数据ToolStripMenuItem.Click += new System.EventHandler(this.删除组内数据ToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(150, 6);
            // 
            // 多分组发送短信ToolStripMenuItem
            // 
            this.多分组发送短信ToolStripMenuItem.Name = "多分组发送短信ToolStripMenuItem";
            this.多分组发送短信ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.多分组发送短信ToolStripMenuItem.Text = "多分组发送短信";
            this.多分组发送短信ToolStripMenuItem.Click += new System.EventHandler(this.多分组发送短信ToolStripMenuItem_Click);
            // 
            // 多分组彩信toolStripMenuItem11
            // 
            this.多分组彩信toolStripMenuItem11.Name = "多分组彩信toolStripMenuItem11";
            this.多分组彩信toolStripMenuItem11.Size = new System.Drawing.Size(153, 22);
            this.多分组彩信toolStripMenuItem11.Text = "多分组发送彩信";
            this.多分组彩信toolStripMenuItem11.Click += new System.EventHandler(this.多分组彩信toolStripMenuItem11_Click);
            // 
            // 多分组发送个性短信ToolStripMenuItem
            // 
            this.多分组发送个性短信ToolStripMenuItem.Name = "多分组发送个性短信ToolStripMenuItem";
            this.多分组发送个性短信ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.多分组发送个性短信ToolStripMenuItem.Text = "多分组发送个性短信";
            this.多分组发送个性短信ToolStripMenuItem.Click += new System.EventHandler(this.多分组发送个性短信ToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "111.png");
            this.imageList1.Images.SetKeyName(1, "222.png");
            this.imageList1.Images.SetKeyName(2, "0.png");
            this.imageList1.Images.SetKeyName(3, "1.png");
            this.imageList1.Images.SetKeyName(4, "2.png");
            this.imageList1.Images.SetKeyName(5, "3.png");
            this.imageList1.Images.SetKeyName(6, "4.png");
            this.imageList1.Images.SetKeyName(7, "5.png");
            // 
            // pnlNoteGroup
            // 
            this.pnlNoteGroup.Controls.Add(this.rdbsonGroup);
            this.pnlNoteGroup.Controls.Add(this.rdbOnlyGroup);
            this.pnlNoteGroup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNoteGroup.Location = new System.Drawing.Point(0, 400);
            this.pnlNoteGroup.Name = "pnlNoteGroup";
            this.pnlNoteGroup.Size = new System.Drawing.Size(187, 57);
            this.pnlNoteGroup.TabIndex = 1;
            // 
            // rdbsonGroup
            // 
            this.rdbsonGroup.AutoSize = true;
            this.rdbsonGroup.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbsonGroup.Location = new System.Drawing.Point(17, 32);
            this.rdbsonGroup.Name = "rdbsonGroup";
            this.rdbsonGroup.Size = new System.Drawing.Size(107, 16);
            this.rdbsonGroup.TabIndex = 1;
            this.rdbsonGroup.TabStop = true;
            this.rdbsonGroup.Text = "显示子分组信息";
            this.rdbsonGroup.UseVisualStyleBackColor = true;
            this.rdbsonGroup.CheckedChanged += new System.EventHandler(this.rdbsonGroup_CheckedChanged);
            // 
            // rdbOnlyGroup
            // 
            this.rdbOnlyGroup.AutoSize = true;
            this.rdbOnlyGroup.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbOnlyGroup.Location = new System.Drawing.Point(17, 8);
            this.rdbOnlyGroup.Name = "rdbOnlyGroup";
            this.rdbOnlyGroup.Size = new System.Drawing.Size(107, 16);
            this.rdbOnlyGroup.TabIndex = 0;
            this.rdbOnlyGroup.Text = "只显示本组信息";
            this.rdbOnlyGroup.UseVisualStyleBackColor = true;
            this.rdbOnlyGroup.CheckedChanged += new System.EventHandler(this.rdbOnlyGroup_CheckedChanged);
            // 
            // dataGridViewNote
            // 
            this.dataGridViewNote.AllowUserToAddRows = false;
            this.dataGridViewNote.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewNote.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewNote.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewNote.ContextMenuStrip = this.contextMenuStripdgvNote;
            this.dataGridViewNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewNote.Location = new System.Drawing.Point(0, 83);
            this.dataGridViewNote.Name = "dataGridViewNote";
            this.dataGridViewNote.ReadOnly = true;
            this.dataGridViewNote.RowHeadersVisible = false;
            this.dataGridViewNote.RowTemplate.Height = 23;
            this.dataGridViewNote.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNote.Size = new System.Drawing.Size(908, 324);
            this.dataGridViewNote.TabIndex = 1;
            this.dataGridViewNote.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewNote_CellContentClick);
            this.dataGridViewNote.SelectionChanged += new System.EventHandler(this.dataGridViewNote_SelectionChanged);
            this.dataGridViewNote.DoubleClick += new System.EventHandler(this.dataGridViewNote_DoubleClick);
            this.dataGridViewNote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewNote_KeyDown);
            this.dataGridViewNote.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewNote_MouseDown);
            // 
            // contextMenuStripdgvNote
            // 
            this.contextMenuStripdgvNote.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看详细信息ToolStripMenuItem,
            this.toolStripSeparator15,
            this.发送短信ToolStripMenuItem1,
            this.发送彩信toolStripMenuItem11,
            this.发送个性短信ToolStripMenuItem,
            this.toolStripSeparator16,
            this.删除ToolStripMenuItem,
            this.修改信息ToolStripMenuItem,
            this.toolStripSeparator22,
            this.toolStripMenuItem1});
            this.contextMenuStripdgvNote.Name = "contextMenuStripdgvNote";
            this.contextMenuStripdgvNote.ShowImageMargin = false;
            this.contextMenuStripdgvNote.Size = new System.Drawing.Size(118, 176);
            // 
            // 查看详细信息ToolStripMenuItem
            // 
            this.查看详细信息ToolStripMenuItem.Name = "查看详细信息ToolStripMenuItem";
            this.查看详细信息ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.查看详细信息ToolStripMenuItem.Text = "查看详细信息";
            this.查看详细信息ToolStripMenuItem.Click += new System.EventHandler(this.查看详细信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(114, 6);
            // 
            // 发送短信ToolStripMenuItem1
            // 
            this.发送短信ToolStripMenuItem1.Name = "发送短信ToolStripMenuItem1";
            this.发送短信ToolStripMenuItem1.Size = new System.Drawing.Size(117, 22);
            this.发送短信ToolStripMenuItem1.Text = "发送短信";
            this.发送短信ToolStripMenuItem1.Click += new System.EventHandler(this.发送短信ToolStripMenuItem1_Click);
            // 
            // 发送彩信toolStripMenuItem11
            // 
            this.发送彩信toolStripMenuItem11.Name = "发送彩信toolStripMenuItem11";
            this.发送彩信toolStripMenuItem11.Size = new System.Drawing.Size(117, 22);
            this.发送彩信toolStripMenuItem11.Text = "发送彩信";
            this.发送彩信toolStripMenuItem11.Click += new System.EventHandler(this.发送彩信toolStripMenuItem11_Click);
            // 
            // 发送个性短信ToolStripMenuItem
            // 
            this.发送个性短信ToolStripMenuItem.Name = "发送个性短信ToolStripMenuItem";
            this.发送个性短信ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.发送个性短信ToolStripMenuItem.Text = "发送个性短信";
            this.发送个性短信ToolStripMenuItem.Click += new System.EventHandler(this.发送个性短信ToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(114, 6);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 修改信息ToolStripMenuItem
            // 
            this.修改信息ToolStripMenuItem.Name = "修改信息ToolStripMenuItem";
            this.修改信息ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.修改信息ToolStripMenuItem.Text = "修改信息";
            this.修改信息ToolStripMenuItem.Click += new System.EventHandler(this.修改信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(114, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox1});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuItem1.Text = "复制联系人到";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.toolStripComboBox1.MaxDropDownItems = 30;
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 20);
            this.toolStripComboBox1.DropDown += new System.EventHandler(this.toolStripComboBox1_DropDown);
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
            // 
            // panelNotebottom
            // 
            this.panelNotebottom.Controls.Add(this.txbFcskey);
            this.panelNotebottom.Controls.Add(this.cmbFcscon2);
            this.panelNotebottom.Controls.Add(this.lblcsFcon2);
            this.panelNotebottom.Controls.Add(this.btnFcs);
            this.panelNotebottom.Controls.Add(this.lblFcsKey);
            this.panelNotebottom.Controls.Add(this.lblcsFcon1);
            this.panelNotebottom.Controls.Add(this.cmbFcscon1);
            this.panelNotebottom.Controls.Add(this.cmbcsField);
            this.panelNotebottom.Controls.Add(this.lblFcmField);
            this.panelNotebottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotebottom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelNotebottom.Location = new System.Drawing.Point(0, 407);
            this.panelNotebottom.Name = "panelNotebottom";
            this.panelNotebottom.Size = new System.Drawing.Size(908, 50);
            this.panelNotebottom.TabIndex = 0;
            this.panelNotebottom.Visible = false;
            // 
            // txbFcskey
            // 
            this.txbFcskey.BackColor = System.Drawing.Color.White;
            this.txbFcskey.Location = new System.Drawing.Point(417, 14);
            this.txbFcskey.MaxLength = 20;
            this.txbFcskey.Name = "txbFcskey";
            this.txbFcskey.Size = new System.Drawing.Size(100, 21);
            this.txbFcskey.TabIndex = 16;
            this.txbFcskey.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txbFcskey_MouseClick);
            this.txbFcskey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbFcskey_KeyPress);
            // 
            // cmbFcscon2
            // 
            this.cmbFcscon2.BackColor = System.Drawing.Color.White;
            this.cmbFcscon2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFcscon2.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbFcscon2.FormattingEnabled = true;
            this.cmbFcscon2.Items.AddRange(new object[] {
            "限制结束",
            "不限制结束"});
            this.cmbFcscon2.Location = new System.Drawing.Point(573, 15);
            this.cmbFcscon2.Name = "cmbFcscon2";
            this.cmbFcscon2.Size = new System.Drawing.Size(110, 20);
            this.cmbFcscon2.TabIndex = 15;
            // 
            // lblcsFcon2
            // 
            this.lblcsFcon2.AutoSize = true;
            this.lblcsFcon2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblcsFcon2.Location = new System.Drawing.Point(526, 18);
            this.lblcsFcon2.Name = "lblcsFcon2";
            this.lblcsFcon2.Size = new System.Drawing.Size(35, 12);
            this.lblcsFcon2.TabIndex = 14;
            this.lblcsFcon2.Text = "条件2";
            // 
            // btnFcs
            // 
            this.btnFcs.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFcs.Location = new System.Drawing.Point(697, 9);
            this.btnFcs.Name = "btnFcs";
            this.btnFcs.Size = new System.Drawing.Size(75, 31);
            this.btnFcs.TabIndex = 9;
            this.btnFcs.Text = "开始查找";
            this.btnFcs.UseVisualStyleBackColor = true;
            this.btnFcs.Click += new System.EventHandler(this.btnFcs_Click);
            // 
            // lblFcsKey
            // 
            this.lblFcsKey.AutoSize = true;
            this.lblFcsKey.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFcsKey.Location = new System.Drawing.Point(370, 18);
            this.lblFcsKey.Name = "lblFcsKey";
            this.lblFcsKey.Size = new System.Drawing.Size(41, 12);
            this.lblFcsKey.TabIndex = 13;
            this.lblFcsKey.Text = "关键字";
            // 
            // lblcsFcon1
            // 
            this.lblcsFcon1.AutoSize = true;
            this.lblcsFcon1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblcsFcon1.Location = new System.Drawing.Point(207, 18);
            this.lblcsFcon1.Name = "lblcsFcon1";
            this.lblcsFcon1.Size = new System.Drawing.Size(35, 12);
            this.lblcsFcon1.TabIndex = 12;
            this.lblcsFcon1.Text = "条件1";
            // 
            // cmbFcscon1
            // 
            this.cmbFcscon1.BackColor = System.Drawing.Color.White;
            this.cmbFcscon1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFcscon1.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbFcscon1.FormattingEnabled = true;
            this.cmbFcscon1.Items.AddRange(new object[] {
            "限制开始",
            "不限制开始"});
            this.cmbFcscon1.Location = new System.Drawing.Point(254, 15);
            this.cmbFcscon1.Name = "cmbFcscon1";
            this.cmbFcscon1.Size = new System.Drawing.Size(110, 20);
            this.cmbFcscon1.TabIndex = 11;
            // 
            // cmbcsField
            // 
            this.cmbcsField.BackColor = System.Drawing.Color.White;
            this.cmbcsField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcsField.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbcsField.FormattingEnabled = true;
            this.cmbcsField.Items.AddRange(new object[] {
            "3",
            "4"});
            this.cmbcsField.Location = new System.Drawing.Point(76, 15);
            this.cmbcsField.Name = "cmbcsField";
            this.cmbcsField.Size = new System.Drawing.Size(121, 20);
            this.cmbcsField.TabIndex = 10;
            // 
            // lblFcmField
            // 
            this.lblFcmField.AutoSize = true;
            this.lblFcmField.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFcmField.Location = new System.Drawing.Point(11, 18);
            this.lblFcmField.Name = "lblFcmField";
            this.lblFcmField.Size = new System.Drawing.Size(53, 12);
            this.lblFcmField.TabIndex = 9;
            this.lblFcmField.Text = "查找字段";
            // 
            // panelNoteTop
            // 
            this.panelNoteTop.Controls.Add(this.btnsendpersm);
            this.panelNoteTop.Controls.Add(this.txtCustomFind);
            this.panelNoteTop.Controls.Add(this.cmbcustomlist);
            this.panelNoteTop.Controls.Add(this.lblcustomnum);
            this.panelNoteTop.Controls.Add(this.btnFCuatom);
            this.panelNoteTop.Controls.Add(this.btnFindCustom);
            this.panelNoteTop.Controls.Add(this.linkLabelAllCustom);
            this.panelNoteTop.Controls.Add(this.linkLabelNoCustom);
            this.panelNoteTop.Controls.Add(this.linkLabelInvertCustom);
            this.panelNoteTop.Controls.Add(this.btncustomlist);
            this.panelNoteTop.Controls.Add(this.btnCustomsms);
            this.panelNoteTop.Controls.Add(this.btnFilterCustom);
            this.panelNoteTop.Controls.Add(this.btnReplaceNote);
            this.panelNoteTop.Controls.Add(this.btnDelCustom);
            this.panelNoteTop.Controls.Add(this.btnModifyCustom);
            this.panelNoteTop.Controls.Add(this.btnAddCustom);
            this.panelNoteTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNoteTop.Font = new System.Drawing.Font("宋体", 9F);
            this.panelNoteTop.Location = new System.Drawing.Point(0, 0);
            this.panelNoteTop.Name = "panelNoteTop";
            this.panelNoteTop.Size = new System.Drawing.Size(908, 83);
            this.panelNoteTop.TabIndex = 0;
            // 
            // btnsendpersm
            // 
            this.btnsendpersm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsendpersm.Location = new System.Drawing.Point(613, 7);
            this.btnsendpersm.Name = "btnsendpersm";
            this.btnsendpersm.Size = new System.Drawing.Size(75, 28);
            this.btnsendpersm.TabIndex = 11;
            this.btnsendpersm.Text = "发个性短信";
            this.btnsendpersm.UseVisualStyleBackColor = true;
            this.btnsendpersm.Click += new System.EventHandler(this.btnsendpersm_Click);
            // 
            // txtCustomFind
            // 
            this.txtCustomFind.BackColor = System.Drawing.Color.White;
            this.txtCustomFind.Location = new System.Drawing.Point(426, 49);
            this.txtCustomFind.MaxLength = 20;
            this.txtCustomFind.Name = "txtCustomFind";
            this.txtCustomFind.Size = new System.Drawing.Size(100, 21);
            this.txtCustomFind.TabIndex = 100;
            this.txtCustomFind.Text = "输入查找内容";
            this.txtCustomFind.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtCustomFind_MouseClick);
            this.txtCustomFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomFind_KeyPress);
            // 
            // cmbcustomlist
            // 
            this.cmbcustomlist.BackColor = System.Drawing.Color.White;
            this.cmbcustomlist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcustomlist.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbcustomlist.FormattingEnabled = true;
            this.cmbcustomlist.Location = new System.Drawing.Point(14, 47);
            this.cmbcustomlist.Name = "cmbcustomlist";
            this.cmbcustomlist.Size = new System.Drawing.Size(121, 20);
            this.cmbcustomlist.TabIndex = 9;
            this.cmbcustomlist.SelectedIndexChanged += new System.EventHandler(this.cmbcustomlist_SelectedIndexChanged);
            // 
            // lblcustomnum
            // 
            this.lblcustomnum.AutoSize = true;
            this.lblcustomnum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblcustomnum.Location = new System.Drawing.Point(694, 54);
            this.lblcustomnum.Name = "lblcustomnum";
            this.lblcustomnum.Size = new System.Drawing.Size(35, 12);
            this.lblcustomnum.TabIndex = 8;
            this.lblcustomnum.Text = "共0条";
            // 
            // btnFCuatom
            // 
            this.btnFCuatom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFCuatom.Location = new System.Drawing.Point(613, 44);
            this.btnFCuatom.Name = "btnFCuatom";
            this.btnFCuatom.Size = new System.Drawing.Size(75, 28);
            this.btnFCuatom.TabIndex = 7;
            this.btnFCuatom.Text = "高级查找";
            this.btnFCuatom.UseVisualStyleBackColor = true;
            this.btnFCuatom.Click += new System.EventHandler(this.btnFCuatom_Click);
            // 
            // btnFindCustom
            // 
            this.btnFindCustom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFindCustom.Location = new System.Drawing.Point(532, 44);
            this.btnFindCustom.Name = "btnFindCustom";
            this.btnFindCustom.Size = new System.Drawing.Size(75, 28);
            this.btnFindCustom.TabIndex = 6;
            this.btnFindCustom.Text = "快速查找";
            this.btnFindCustom.UseVisualStyleBackColor = true;
            this.btnFindCustom.Click += new System.EventHandler(this.btnFindCustom_Click);
            // 
            // linkLabelAllCustom
            // 
            this.linkLabelAllCustom.AutoSize = true;
            this.linkLabelAllCustom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelAllCustom.Location = new System.Drawing.Point(306, 53);
            this.linkLabelAllCustom.Name = "linkLabelAllCustom";
            this.linkLabelAllCustom.Size = new System.Drawing.Size(29, 12);
            this.linkLabelAllCustom.TabIndex = 2;
            this.linkLabelAllCustom.TabStop = true;
            this.linkLabelAllCustom.Text = "全选";
            this.linkLabelAllCustom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAllCustom_LinkClicked);
            // 
            // linkLabelNoCustom
            // 
            this.linkLabelNoCustom.AutoSize = true;
            this.linkLabelNoCustom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelNoCustom.Location = new System.Drawing.Point(348, 53);
            this.linkLabelNoCustom.Name = "linkLabelNoCustom";
            this.linkLabelNoCustom.Size = new System.Drawing.Size(29, 12);
            this.linkLabelNoCustom.TabIndex = 3;
            this.linkLabelNoCustom.TabStop = true;
            this.linkLabelNoCustom.Text = "不选";
            this.linkLabelNoCustom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelNoCustom_LinkClicked);
            // 
            // linkLabelInvertCustom
            // 
            this.linkLabelInvertCustom.AutoSize = true;
            this.linkLabelInvertCustom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelInvertCustom.Location = new System.Drawing.Point(390, 53);
            this.linkLabelInvertCustom.Name = "linkLabelInvertCustom";
            this.linkLabelInvertCustom.Size = new System.Drawing.Size(29, 12);
            this.linkLabelInvertCustom.TabIndex = 4;
            this.linkLabelInvertCustom.TabStop = true;
            this.linkLabelInvertCustom.Text = "反选";
            this.linkLabelInvertCustom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelInvertCustom_LinkClicked);
            // 
            // btncustomlist
            // 
            this.btncustomlist.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btncustomlist.Location = new System.Drawing.Point(145, 44);
            this.btncustomlist.Name = "btncustomlist";
            this.btncustomlist.Size = new System.Drawing.Size(106, 28);
            this.btncustomlist.TabIndex = 5;
            this.btncustomlist.Text = "列表显示配置";
            this.btncustomlist.UseVisualStyleBackColor = true;
            this.btncustomlist.Click += new System.EventHandler(this.btncustomlist_Click);
            // 
            // btnCustomsms
            // 
            this.btnCustomsms.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCustomsms.Location = new System.Drawing.Point(532, 7);
            this.btnCustomsms.Name = "btnCustomsms";
            this.btnCustomsms.Size = new System.Drawing.Size(75, 28);
            this.btnCustomsms.TabIndex = 2;
            this.btnCustomsms.Text = "发短信";
            this.btnCustomsms.UseVisualStyleBackColor = true;
            this.btnCustomsms.Click += new System.EventHandler(this.btnCustomsms_Click);
            // 
            // btnFilterCustom
            // 
            this.btnFilterCustom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFilterCustom.Location = new System.Drawing.Point(388, 7);
            this.btnFilterCustom.Name = "btnFilterCustom";
            this.btnFilterCustom.Size = new System.Drawing.Size(75, 28);
            this.btnFilterCustom.TabIndex = 2;
            this.btnFilterCustom.Text = "过滤";
            this.btnFilterCustom.UseVisualStyleBackColor = true;
            this.btnFilterCustom.Click += new System.EventHandler(this.btnFilterCustom_Click);
            // 
            // btnReplaceNote
            // 
            this.btnReplaceNote.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReplaceNote.Location = new System.Drawing.Point(307, 7);
            this.btnReplaceNote.Name = "btnReplaceNote";
            this.btnReplaceNote.Size = new System.Drawing.Size(75, 28);
            this.btnReplaceNote.TabIndex = 3;
            this.btnReplaceNote.Text = "替换";
            this.btnReplaceNote.UseVisualStyleBackColor = true;
            this.btnReplaceNote.Click += new System.EventHandler(this.btnReplaceNote_Click);
            // 
            // btnDelCustom
            // 
            this.btnDelCustom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelCustom.Location = new System.Drawing.Point(176, 7);
            this.btnDelCustom.Name = "btnDelCustom";
            this.btnDelCustom.Size = new System.Drawing.Size(75, 28);
            this.btnDelCustom.TabIndex = 2;
            this.btnDelCustom.Text = "删除";
            this.btnDelCustom.UseVisualStyleBackColor = true;
            this.btnDelCustom.Click += new System.EventHandler(this.btnDelCustom_Click);
            // 
            // btnModifyCustom
            // 
            this.btnModifyCustom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnModifyCustom.Location = new System.Drawing.Point(95, 7);
            this.btnModifyCustom.Name = "btnModifyCustom";
            this.btnModifyCustom.Size = new System.Drawing.Size(75, 28);
            this.btnModifyCustom.TabIndex = 1;
            this.btnModifyCustom.Text = "修改";
            this.btnModifyCustom.UseVisualStyleBackColor = true;
            this.btnModifyCustom.Click += new System.EventHandler(this.btnModifyCustom_Click);
            // 
            // btnAddCustom
            // 
            this.btnAddCustom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddCustom.Location = new System.Drawing.Point(14, 7);
            this.btnAddCustom.Name = "btnAddCustom";
            this.btnAddCustom.Size = new System.Drawing.Size(75, 28);
            this.btnAddCustom.TabIndex = 0;
            this.btnAddCustom.Text = "添加";
            this.btnAddCustom.UseVisualStyleBackColor = true;
            this.btnAddCustom.Click += new System.EventHandler(this.btnAddCustom_Click);
            // 
            // tabPageMessage
            // 
            this.tabPageMessage.Controls.Add(this.splitContainerSM);
            this.tabPageMessage.Location = new System.Drawing.Point(4, 44);
            this.tabPageMessage.Margin = new System.Windows.Forms.Padding(30);
            this.tabPageMessage.Name = "tabPageMessage";
            this.tabPageMessage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMessage.Size = new System.Drawing.Size(1105, 463);
            this.tabPageMessage.TabIndex = 1;
            this.tabPageMessage.Text = " 短信箱   ";
            this.tabPageMessage.UseVisualStyleBackColor = true;
            this.tabPageMessage.Click += new System.EventHandler(this.tabPageMessage_Click);
            // 
            // splitContainerSM
            // 
            this.splitContainerSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSM.Font = new System.Drawing.Font("宋体", 9F);
            this.splitContainerSM.Location = new System.Drawing.Point(3, 3);
            this.splitContainerSM.Name = "splitContainerSM";
            // 
            // splitContainerSM.Panel1
            // 
            this.splitContainerSM.Panel1.Controls.Add(this.treeViewMessage);
            // 
            // splitContainerSM.Panel2
            // 
            this.splitContainerSM.Panel2.Controls.Add(this.splitContainerSMDetail);
            this.splitContainerSM.Size = new System.Drawing.Size(1099, 457);
            this.splitContainerSM.SplitterDistance = 187;
            this.splitContainerSM.TabIndex = 0;
            // 
            // treeViewMessage
            // 
            this.treeViewMessage.BackColor = System.Drawing.Color.White;
            this.treeViewMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewMessage.ContextMenuStrip = this.contextMenuStripMessage;
            this.treeViewMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewMessage.Font = new System.Drawing.Font("宋体", 10F);
            this.treeViewMessage.ItemHeight = 20;
            this.treeViewMessage.Location = new System.Drawing.Point(0, 0);
            this.treeViewMessage.Name = "treeViewMessage";
            this.treeViewMessage.ShowLines = false;
            this.treeViewMessage.Size = new System.Drawing.Size(187, 457);
            this.treeViewMessage.TabIndex = 0;
            this.treeViewMessage.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMessage_AfterSelect);
            this.treeViewMessage.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewMessage_NodeMouseClick);
            this.treeViewMessage.Click += new System.EventHandler(this.treeViewMessage_Click);
            // 
            // contextMenuStripMessage
            // 
            this.contextMenuStripMessage.AllowMerge = false;
            this.contextMenuStripMessage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemClear,
            this.ToolStripMenuItemImport,
            this.按时间导出ToolStripMenuItem,
            this.接收短信ToolStripMenuItem,
            this.重新发送ToolStripMenuItem});
            this.contextMenuStripMessage.Name = "contextMenuStripMessage";
            this.contextMenuStripMessage.Size = new System.Drawing.Size(143, 114);
            // 
            // ToolStripMenuItemClear
            // 
            this.ToolStripMenuItemClear.Name = "ToolStripMenuItemClear";
            this.ToolStripMenuItemClear.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemClear.Text = "清空";
            this.ToolStripMenuItemClear.Click += new System.EventHandler(this.ToolStripMenuItemClear_Click);
            // 
            // ToolStripMenuItemImport
            // 
            this.ToolStripMenuItemImport.Name = "ToolStripMenuItemImport";
            this.ToolStripMenuItemImport.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemImport.Text = "导出全部记录";
            this.ToolStripMenuItemImport.Click += new System.EventHandler(this.ToolStripMenuItemImport_Click);
            // 
            // 按时间导出ToolStripMenuItem
            // 
            this.按时间导出ToolStripMenuItem.Name = "按时间导出ToolStripMenuItem";
            this.按时间导出ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.按时间导出ToolStripMenuItem.Text = "按时间导出";
            this.按时间导出ToolStripMenuItem.Click += new System.EventHandler(this.按时间导出ToolStripMenuItem_Click);
            // 
            // 接收短信ToolStripMenuItem
            // 
            this.接收短信ToolStripMenuItem.Name = "接收短信ToolStripMenuItem";
            this.接收短信ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.接收短信ToolStripMenuItem.Text = "接收短信";
            this.接收短信ToolStripMenuItem.Click += new System.EventHandler(this.接收短信ToolStripMenuItem_Click);
            // 
            // 重新发送ToolStripMenuItem
            // 
            this.重新发送ToolStripMenuItem.Name = "重新发送ToolStripMenuItem";
            this.重新发送ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.重新发送ToolStripMenuItem.Text = "重新发送";
            this.重新发送ToolStripMenuItem.Visible = false;
            this.重新发送ToolStripMenuItem.Click += new System.EventHandler(this.重新发送ToolStripMenuItem_Click);
            // 
            // splitContainerSMDetail
            // 
            this.splitContainerSMDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSMDetail.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSMDetail.Name = "splitContainerSMDetail";
            this.splitContainerSMDetail.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSMDetail.Panel1
            // 
            this.splitContainerSMDetail.Panel1.Controls.Add(this.dataGridViewMessage);
            this.splitContainerSMDetail.Panel1.Controls.Add(this.pnlSmFind);
            this.splitContainerSMDetail.Panel1MinSize = 50;
            // 
            // splitContainerSMDetail.Panel2
            // 
            this.splitContainerSMDetail.Panel2.Controls.Add(this.txbSMDetail);
            this.splitContainerSMDetail.Panel2.Controls.Add(this.pnlSMPage);
            this.splitContainerSMDetail.Size = new System.Drawing.Size(908, 457);
            this.splitContainerSMDetail.SplitterDistance = 380;
            this.splitContainerSMDetail.TabIndex = 4;
            // 
            // dataGridViewMessage
            // 
            this.dataGridViewMessage.AllowUserToAddRows = false;
            this.dataGridViewMessage.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewMessage.ContextMenuStrip = this.contextMenuStripSendM;
            this.dataGridViewMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMessage.Location = new System.Drawing.Point(0, 47);
            this.dataGridViewMessage.Name = "dataGridViewMessage";
            this.dataGridViewMessage.ReadOnly = true;
            this.dataGridViewMessage.RowTemplate.Height = 23;
            this.dataGridViewMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMessage.Size = new System.Drawing.Size(908, 333);
            this.dataGridViewMessage.TabIndex = 100;
            this.dataGridViewMessage.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMessage_CellClick);
            this.dataGridViewMessage.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMessage_CellContentClick);
            this.dataGridViewMessage.SelectionChanged += new System.EventHandler(this.dataGridViewMessage_SelectionChanged);
            this.dataGridViewMessage.Click += new System.EventHandler(this.dataGridViewMessage_Click);
            this.dataGridViewMessage.DoubleClick += new System.EventHandler(this.dataGridViewMessage_DoubleClick);
            this.dataGridViewMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewMessage_KeyDown);
            this.dataGridViewMessage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewMessage_MouseDown);
            // 
            // contextMenuStripSendM
            // 
            this.contextMenuStripSendM.AllowMerge = false;
            this.contextMenuStripSendM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.转发ToolStripMenuItem,
            this.发送信息ToolStripMenuItem2,
            this.删除ToolStripMenuItem1,
            this.保存短信内容到短语库ToolStripMenuItem,
            this.回复ToolStripMenuItem,
            this.导出此条短信ToolStripMenuItem,
            this.条数合计ToolStripMenuItem});
            this.contextMenuStripSendM.Name = "contextMenuStripSendM";
            this.contextMenuStripSendM.Size = new System.Drawing.Size(143, 158);
            // 
            // 转发ToolStripMenuItem
            // 
            this.转发ToolStripMenuItem.Name = "转发ToolStripMenuItem";
            this.转发ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.转发ToolStripMenuItem.Text = "信息转发";
            this.转发ToolStripMenuItem.Click += new System.EventHandler(this.转发ToolStripMenuItem_Click);
            // 
            // 发送信息ToolStripMenuItem2
            // 
            this.发送信息ToolStripMenuItem2.Name = "发送信息ToolStripMenuItem2";
            this.发送信息ToolStripMenuItem2.Size = new System.Drawing.Size(142, 22);
            this.发送信息ToolStripMenuItem2.Text = "发送信息";
            this.发送信息ToolStripMenuItem2.Click += new System.EventHandler(this.发送信息ToolStripMenuItem2_Click);
            // 
            // 删除ToolStripMenuItem1
            // 
            this.删除ToolStripMenuItem1.Name = "删除ToolStripMenuItem1";
            this.删除ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.删除ToolStripMenuItem1.Text = "删除";
            this.删除ToolStripMenuItem1.Click += new System.EventHandler(this.删除ToolStripMenuItem1_Click);
            // 
            // 保存短信内容到短语库ToolStripMenuItem
            // 
            this.保存短信内容到短语库ToolStripMenuItem.Name = "保存短信内容到短语库ToolStripMenuItem";
            this.保存短信内容到短语库ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.保存短信内容到短语库ToolStripMenuItem.Text = "保存到短语库";
            this.保存短信内容到短语库ToolStripMenuItem.Click += new System.EventHandler(this.保存短信内容到短语库ToolStripMenuItem_Click);
            // 
            // 回复ToolStripMenuItem
            // 
            this.回复ToolStripMenuItem.Name = "回复ToolStripMenuItem";
            this.回复ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.回复ToolStripMenuItem.Text = "回复";
            this.回复ToolStripMenuItem.Click += new System.EventHandler(this.回复ToolStripMenuItem_Click);
            // 
            // 导出此条短信ToolStripMenuItem
            // 
            this.导出此条短信ToolStripMenuItem.Name = "导出此条短信ToolStripMenuItem";
            this.导出此条短信ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.导出此条短信ToolStripMenuItem.Text = "导出选定记录";
            this.导出此条短信ToolStripMenuItem.Click += new System.EventHandler(this.导出此条短信ToolStripMenuItem_Click);
            // 
            // 条数合计ToolStripMenuItem
            // 
            this.条数合计ToolStripMenuItem.Name = "条数合计ToolStripMenuItem";
            this.条数合计ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.条数合计ToolStripMenuItem.Text = "条数合计";
            this.条数合计ToolStripMenuItem.Click += new System.EventHandler(this.条数合计ToolStripMenuItem_Click);
            // 
            // pnlSmFind
            // 
            this.pnlSmFind.Controls.Add(this.label4);
            this.pnlSmFind.Controls.Add(this.btnSMSearch);
            this.pnlSmFind.Controls.Add(this.txbKey);
            this.pnlSmFind.Controls.Add(this.label3);
            this.pnlSmFind.Controls.Add(this.cmbRegion);
            this.pnlSmFind.Controls.Add(this.dtpSMEnd);
            this.pnlSmFind.Controls.Add(this.label2);
            this.pnlSmFind.Controls.Add(this.dtpSMBegin);
            this.pnlSmFind.Controls.Add(this.label1);
            this.pnlSmFind.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSmFind.Location = new System.Drawing.Point(0, 0);
            this.pnlSmFind.Name = "pnlSmFind";
            this.pnlSmFind.Size = new System.Drawing.Size(908, 47);
            this.pnlSmFind.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(535, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "查找内容：";
            // 
            // btnSMSearch
            // 
            this.btnSMSearch.Location = new System.Drawing.Point(750, 8);
            this.btnSMSearch.Name = "btnSMSearch";
            this.btnSMSearch.Size = new System.Drawing.Size(75, 28);
            this.btnSMSearch.TabIndex = 3;
            this.btnSMSearch.Text = "查找";
            this.btnSMSearch.UseVisualStyleBackColor = true;
            this.btnSMSearch.Click += new System.EventHandler(this.btnSMSearch_Click);
            // 
            // txbKey
            // 
            this.txbKey.BackColor = System.Drawing.Color.White;
            this.txbKey.Location = new System.Drawing.Point(604, 12);
            this.txbKey.MaxLength = 100;
            this.txbKey.Name = "txbKey";
            this.txbKey.Size = new System.Drawing.Size(111, 21);
            this.txbKey.TabIndex = 7;
            this.txbKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbKey_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(356, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "查找范围：";
            // 
            // cmbRegion
            // 
            this.cmbRegion.BackColor = System.Drawing.Color.White;
            this.cmbRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegion.FormattingEnabled = true;
            this.cmbRegion.Location = new System.Drawing.Point(422, 13);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.Size = new System.Drawing.Size(96, 20);
            this.cmbRegion.TabIndex = 4;
            // 
            // dtpSMEnd
            // 
            this.dtpSMEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpSMEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSMEnd.Location = new System.Drawing.Point(222, 13);
            this.dtpSMEnd.Name = "dtpSMEnd";
            this.dtpSMEnd.Size = new System.Drawing.Size(120, 21);
            this.dtpSMEnd.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(201, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "至";
            // 
            // dtpSMBegin
            // 
            this.dtpSMBegin.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpSMBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSMBegin.Location = new System.Drawing.Point(74, 13);
            this.dtpSMBegin.Name = "dtpSMBegin";
            this.dtpSMBegin.Size = new System.Drawing.Size(123, 21);
            this.dtpSMBegin.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "查找日期：";
            // 
            // txbSMDetail
            // 
            this.txbSMDetail.BackColor = System.Drawing.Color.White;
            this.txbSMDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.txbSMDetail.Location = new System.Drawing.Point(0, 0);
            this.txbSMDetail.Multiline = true;
            this.txbSMDetail.Name = "txbSMDetail";
            this.txbSMDetail.ReadOnly = true;
            this.txbSMDetail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbSMDetail.Size = new System.Drawing.Size(908, 42);
            this.txbSMDetail.TabIndex = 0;
            this.txbSMDetail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbSMDetail_KeyPress);
            // 
            // pnlSMPage
            // 
            this.pnlSMPage.Controls.Add(this.numericUpDownPage);
            this.pnlSMPage.Controls.Add(this.btnSmPageJump);
            this.pnlSMPage.Controls.Add(this.label6);
            this.pnlSMPage.Controls.Add(this.label5);
            this.pnlSMPage.Controls.Add(this.lblSmPageInfo);
            this.pnlSMPage.Controls.Add(this.btnSmPageNext);
            this.pnlSMPage.Controls.Add(this.btnSMPagePre);
            this.pnlSMPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSMPage.Location = new System.Drawing.Point(0, 34);
            this.pnlSMPage.Name = "pnlSMPage";
            this.pnlSMPage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlSMPage.Size = new System.Drawing.Size(908, 39);
            this.pnlSMPage.TabIndex = 1;
            // 
            // numericUpDownPage
            // 
            this.numericUpDownPage.Location = new System.Drawing.Point(243, 14);
            this.numericUpDownPage.Name = "numericUpDownPage";
            this.numericUpDownPage.Size = new System.Drawing.Size(55, 21);
            this.numericUpDownPage.TabIndex = 6;
            // 
            // btnSmPageJump
            // 
            this.btnSmPageJump.Location = new System.Drawing.Point(327, 12);
            this.btnSmPageJump.Name = "btnSmPageJump";
            this.btnSmPageJump.Size = new System.Drawing.Size(75, 25);
            this.btnSmPageJump.TabIndex = 5;
            this.btnSmPageJump.Text = "跳转";
            this.btnSmPageJump.UseVisualStyleBackColor = true;
            this.btnSmPageJump.Click += new System.EventHandler(this.btnSmPageJump_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(304, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "页";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(208, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "跳转";
            // 
            // lblSmPageInfo
            // 
            this.lblSmPageInfo.AutoSize = true;
            this.lblSmPageInfo.Location = new System.Drawing.Point(418, 18);
            this.lblSmPageInfo.Name = "lblSmPageInfo";
            this.lblSmPageInfo.Size = new System.Drawing.Size(23, 12);
            this.lblSmPageInfo.TabIndex = 2;
            this.lblSmPageInfo.Text = "0/0";
            // 
            // btnSmPageNext
            // 
            this.btnSmPageNext.Location = new System.Drawing.Point(113, 12);
            this.btnSmPageNext.Name = "btnSmPageNext";
            this.btnSmPageNext.Size = new System.Drawing.Size(75, 25);
            this.btnSmPageNext.TabIndex = 1;
            this.btnSmPageNext.Text = "下一页";
            this.btnSmPageNext.UseVisualStyleBackColor = true;
            this.btnSmPageNext.Click += new System.EventHandler(this.btnSmPageNext_Click);
            // 
            // btnSMPagePre
            // 
            this.btnSMPagePre.Location = new System.Drawing.Point(18, 12);
            this.btnSMPagePre.Name = "btnSMPagePre";
            this.btnSMPagePre.Size = new System.Drawing.Size(75, 25);
            this.btnSMPagePre.TabIndex = 0;
            this.btnSMPagePre.Text = "上一页";
            this.btnSMPagePre.UseVisualStyleBackColor = true;
            this.btnSMPagePre.Click += new System.EventHandler(this.btnSMPagePre_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 44);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1105, 463);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = " 彩信箱   ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Font = new System.Drawing.Font("宋体", 9F);
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewMessage2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1099, 457);
            this.splitContainer1.SplitterDistance = 187;
            this.splitContainer1.TabIndex = 1;
            // 
            // treeViewMessage2
            // 
            this.treeViewMessage2.BackColor = System.Drawing.Color.White;
            this.treeViewMessage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewMessage2.ContextMenuStrip = this.contextMenuStripMessage2;
            this.treeViewMessage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewMessage2.Font = new System.Drawing.Font("宋体", 10F);
            this.treeViewMessage2.ItemHeight = 20;
            this.treeViewMessage2.Location = new System.Drawing.Point(0, 0);
            this.treeViewMessage2.Name = "treeViewMessage2";
            this.treeViewMessage2.ShowLines = false;
            this.treeViewMessage2.Size = new System.Drawing.Size(187, 457);
            this.treeViewMessage2.TabIndex = 0;
            this.treeViewMessage2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMessage2_AfterSelect);
            // 
            // contextMenuStripMessage2
            // 
            this.contextMenuStripMessage2.AllowMerge = false;
            this.contextMenuStripMessage2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripMessage2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10});
            this.contextMenuStripMessage2.Name = "contextMenuStripMessage";
            this.contextMenuStripMessage2.Size = new System.Drawing.Size(143, 70);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem8.Text = "清空";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem9.Text = "导出全部记录";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem10.Text = "按时间导出";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dataGridViewMessage2);
            this.splitContainer2.Panel1.Controls.Add(this.panel3);
            this.splitContainer2.Panel1MinSize = 50;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.txbSMDetail2);
            this.splitContainer2.Panel2.Controls.Add(this.panel4);
            this.splitContainer2.Size = new System.Drawing.Size(908, 457);
            this.splitContainer2.SplitterDistance = 379;
            this.splitContainer2.TabIndex = 4;
            // 
            // dataGridViewMessage2
            // 
            this.dataGridViewMessage2.AllowUserToAddRows = false;
            this.dataGridViewMessage2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewMessage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewMessage2.ContextMenuStrip = this.contextMenuStripSendM2;
            this.dataGridViewMessage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMessage2.Location = new System.Drawing.Point(0, 47);
            this.dataGridViewMessage2.Name = "dataGridViewMessage2";
            this.dataGridViewMessage2.ReadOnly = true;
            this.dataGridViewMessage2.RowTemplate.Height = 23;
            this.dataGridViewMessage2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMessage2.Size = new System.Drawing.Size(908, 332);
            this.dataGridViewMessage2.TabIndex = 100;
            this.dataGridViewMessage2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMessage2_CellClick);
            this.dataGridViewMessage2.SelectionChanged += new System.EventHandler(this.dataGridViewMessage2_SelectionChanged);
            this.dataGridViewMessage2.DoubleClick += new System.EventHandler(this.dataGridViewMessage2_DoubleClick);
            // 
            // contextMenuStripSendM2
            // 
            this.contextMenuStripSendM2.AllowMerge = false;
            this.contextMenuStripSendM2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem7});
            this.contextMenuStripSendM2.Name = "contextMenuStripSendM";
            this.contextMenuStripSendM2.Size = new System.Drawing.Size(143, 92);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem2.Text = "彩信转发";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem3.Text = "发送彩信";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem4.Text = "删除";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem7.Text = "导出选定记录";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.btnSMSearch2);
            this.panel3.Controls.Add(this.txbKey2);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.cmbRegion2);
            this.panel3.Controls.Add(this.dtpSMEnd2);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.dtpSMBegin2);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(908, 47);
            this.panel3.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(541, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "查找内容：";
            // 
            // btnSMSearch2
            // 
            this.btnSMSearch2.Location = new System.Drawing.Point(756, 8);
            this.btnSMSearch2.Name = "btnSMSearch2";
            this.btnSMSearch2.Size = new System.Drawing.Size(75, 28);
            this.btnSMSearch2.TabIndex = 3;
            this.btnSMSearch2.Text = "查找";
            this.btnSMSearch2.UseVisualStyleBackColor = true;
            this.btnSMSearch2.Click += new System.EventHandler(this.btnSMSearch2_Click);
            // 
            // txbKey2
            // 
            this.txbKey2.BackColor = System.Drawing.Color.White;
            this.txbKey2.Location = new System.Drawing.Point(610, 12);
            this.txbKey2.MaxLength = 100;
            this.txbKey2.Name = "txbKey2";
            this.txbKey2.Size = new System.Drawing.Size(111, 21);
            this.txbKey2.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(362, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "查找范围：";
            // 
            // cmbRegion2
            // 
            this.cmbRegion2.BackColor = System.Drawing.Color.White;
            this.cmbRegion2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegion2.FormattingEnabled = true;
            this.cmbRegion2.Location = new System.Drawing.Point(428, 13);
            this.cmbRegion2.Name = "cmbRegion2";
            this.cmbRegion2.Size = new System.Drawing.Size(96, 20);
            this.cmbRegion2.TabIndex = 4;
            // 
            // dtpSMEnd2
            // 
            this.dtpSMEnd2.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpSMEnd2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSMEnd2.Location = new System.Drawing.Point(223, 13);
            this.dtpSMEnd2.Name = "dtpSMEnd2";
            this.dtpSMEnd2.Size = new System.Drawing.Size(119, 21);
            this.dtpSMEnd2.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(198, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 5;
            this.label10.Text = "至";
            // 
            // dtpSMBegin2
            // 
            this.dtpSMBegin2.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpSMBegin2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSMBegin2.Location = new System.Drawing.Point(74, 13);
            this.dtpSMBegin2.Name = "dtpSMBegin2";
            this.dtpSMBegin2.Size = new System.Drawing.Size(119, 21);
            this.dtpSMBegin2.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "查找日期：";
            // 
            // txbSMDetail2
            // 
            this.txbSMDetail2.BackColor = System.Drawing.Color.White;
            this.txbSMDetail2.Dock = System.Windows.Forms.DockStyle.Top;
            this.txbSMDetail2.Location = new System.Drawing.Point(0, 0);
            this.txbSMDetail2.Multiline = true;
            this.txbSMDetail2.Name = "txbSMDetail2";
            this.txbSMDetail2.ReadOnly = true;
            this.txbSMDetail2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbSMDetail2.Size = new System.Drawing.Size(908, 43);
            this.txbSMDetail2.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.numericUpDownPage2);
            this.panel4.Controls.Add(this.btnSmPageJump2);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.lblSmPageInfo2);
            this.panel4.Controls.Add(this.btnSmPageNext2);
            this.panel4.Controls.Add(this.btnSMPagePre2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 35);
            this.panel4.Name = "panel4";
            this.panel4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel4.Size = new System.Drawing.Size(908, 39);
            this.panel4.TabIndex = 1;
            // 
            // numericUpDownPage2
            // 
            this.numericUpDownPage2.Location = new System.Drawing.Point(243, 14);
            this.numericUpDownPage2.Name = "numericUpDownPage2";
            this.numericUpDownPage2.Size = new System.Drawing.Size(55, 21);
            this.numericUpDownPage2.TabIndex = 6;
            // 
            // btnSmPageJump2
            // 
            this.btnSmPageJump2.Location = new System.Drawing.Point(327, 12);
            this.btnSmPageJump2.Name = "btnSmPageJump2";
            this.btnSmPageJump2.Size = new System.Drawing.Size(75, 25);
            this.btnSmPageJump2.TabIndex = 5;
            this.btnSmPageJump2.Text = "跳转";
            this.btnSmPageJump2.UseVisualStyleBackColor = true;
            this.btnSmPageJump2.Click += new System.EventHandler(this.btnSmPageJump2_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(304, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "页";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(208, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 3;
            this.label13.Text = "跳转";
            // 
            // lblSmPageInfo2
            // 
            this.lblSmPageInfo2.AutoSize = true;
            this.lblSmPageInfo2.Location = new System.Drawing.Point(418, 18);
            this.lblSmPageInfo2.Name = "lblSmPageInfo2";
            this.lblSmPageInfo2.Size = new System.Drawing.Size(23, 12);
            this.lblSmPageInfo2.TabIndex = 2;
            this.lblSmPageInfo2.Text = "0/0";
            // 
            // btnSmPageNext2
            // 
            this.btnSmPageNext2.Location = new System.Drawing.Point(113, 12);
            this.btnSmPageNext2.Name = "btnSmPageNext2";
            this.btnSmPageNext2.Size = new System.Drawing.Size(75, 25);
            this.btnSmPageNext2.TabIndex = 1;
            this.btnSmPageNext2.Text = "下一页";
            this.btnSmPageNext2.UseVisualStyleBackColor = true;
            this.btnSmPageNext2.Click += new System.EventHandler(this.btnSmPageNext2_Click);
            // 
            // btnSMPagePre2
            // 
            this.btnSMPagePre2.Location = new System.Drawing.Point(18, 12);
            this.btnSMPagePre2.Name = "btnSMPagePre2";
            this.btnSMPagePre2.Size = new System.Drawing.Size(75, 25);
            this.btnSMPagePre2.TabIndex = 0;
            this.btnSMPagePre2.Text = "上一页";
            this.btnSMPagePre2.UseVisualStyleBackColor = true;
            this.btnSMPagePre2.Click += new System.EventHandler(this.btnSMPagePre2_Click);
            // 
            // contextMenuStripTvSm
            // 
            this.contextMenuStripTvSm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清空ToolStripMenuItem,
            this.导出记录ToolStripMenuItem});
            this.contextMenuStripTvSm.Name = "contextMenuStripTvSm";
            this.contextMenuStripTvSm.Size = new System.Drawing.Size(114, 48);
            // 
            // 清空ToolStripMenuItem
            // 
            this.清空ToolStripMenuItem.Name = "清空ToolStripMenuItem";
            this.清空ToolStripMenuItem.ShowShortcutKeys = false;
            this.清空ToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.清空ToolStripMenuItem.Text = "清空";
            this.清空ToolStripMenuItem.Click += new System.EventHandler(this.清空ToolStripMenuItem_Click);
            // 
            // 导出记录ToolStripMenuItem
            // 
            this.导出记录ToolStripMenuItem.Name = "导出记录ToolStripMenuItem";
            this.导出记录ToolStripMenuItem.ShowShortcutKeys = false;
            this.导出记录ToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.导出记录ToolStripMenuItem.Text = "导出记录";
            this.导出记录ToolStripMenuItem.Click += new System.EventHandler(this.导出记录ToolStripMenuItem_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.White;
            this.imageList2.Images.SetKeyName(0, "11.png");
            this.imageList2.Images.SetKeyName(1, "smbox.png");
            this.imageList2.Images.SetKeyName(2, "222.png");
            this.imageList2.Images.SetKeyName(3, "smbox_s.png");
            this.imageList2.Images.SetKeyName(4, "mm.png");
            // 
            // imageListSM
            // 
            this.imageListSM.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSM.ImageStream")));
            this.imageListSM.TransparentColor = System.Drawing.Color.White;
            this.imageListSM.Images.SetKeyName(0, "0.png");
            this.imageListSM.Images.SetKeyName(1, "1.png");
            this.imageListSM.Images.SetKeyName(2, "2.png");
            this.imageListSM.Images.SetKeyName(3, "3.png");
            this.imageListSM.Images.SetKeyName(4, "4.png");
            this.imageListSM.Images.SetKeyName(5, "5.png");
            // 
            // timerdate
            // 
            this.timerdate.Tick += new System.EventHandler(this.timerdate_Tick);
            // 
            // toolStripStatusLabelUser
            // 
            this.toolStripStatusLabelUser.Name = "toolStripStatusLabelUser";
            this.toolStripStatusLabelUser.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabelUser.Text = "toolStripStatusLabel1";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(16, 20);
            this.toolStripSplitButton1.Text = "toolStripSplitButton1";
            // 
            // toolStripStatusLabeldt
            // 
            this.toolStripStatusLabeldt.Name = "toolStripStatusLabeldt";
            this.toolStripStatusLabeldt.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabeldt.Text = "toolStripStatusLabel2";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // openFileDialogLibary
            // 
            this.openFileDialogLibary.FileName = "openFileDialog1";
            // 
            // notifyIconJXT
            // 
            this.notifyIconJXT.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIconJXT.BalloonTipText = "微宏捷信通";
            this.notifyIconJXT.BalloonTipTitle = "微宏捷信通";
            this.notifyIconJXT.ContextMenuStrip = this.contextMenuStripNotifyIcon;
            this.notifyIconJXT.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconJXT.Icon")));
            this.notifyIconJXT.Text = "微宏捷信通\r\n微宏信息科技有限公司";
            this.notifyIconJXT.DoubleClick += new System.EventHandler(this.notifyIconJXT_DoubleClick);
            this.notifyIconJXT.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            this.notifyIconJXT.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStripNotifyIcon
            // 
            this.contextMenuStripNotifyIcon.AllowMerge = false;
            this.contextMenuStripNotifyIcon.BackColor = System.Drawing.SystemColors.Control;
            this.contextMenuStripNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示主屏幕ToolStripMenuItem,
            this.退出ToolStripMenuItem1,
            this.关于ToolStripMenuItem1});
            this.contextMenuStripNotifyIcon.Name = "contextMenuStripNotifyIcon";
            this.contextMenuStripNotifyIcon.Size = new System.Drawing.Size(131, 70);
            // 
            // 显示主屏幕ToolStripMenuItem
            // 
            this.显示主屏幕ToolStripMenuItem.Name = "显示主屏幕ToolStripMenuItem";
            this.显示主屏幕ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.显示主屏幕ToolStripMenuItem.Text = "显示主屏幕";
            this.显示主屏幕ToolStripMenuItem.Click += new System.EventHandler(this.显示主屏幕ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem1
            // 
            this.退出ToolStripMenuItem1.Name = "退出ToolStripMenuItem1";
            this.退出ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.退出ToolStripMenuItem1.Text = "关于";
            this.退出ToolStripMenuItem1.Click += new System.EventHandler(this.关于本系统ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem1
            // 
            this.关于ToolStripMenuItem1.Name = "关于ToolStripMenuItem1";
            this.关于ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.关于ToolStripMenuItem1.Text = "退出";
            this.关于ToolStripMenuItem1.Click += new System.EventHandler(this.退出ToolStripMenuItem1_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabControl1);
            this.pnlMain.Controls.Add(this.statusBarJXT);
            this.pnlMain.Location = new System.Drawing.Point(1, 123);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1113, 531);
            this.pnlMain.TabIndex = 1;
            // 
            // statusBarJXT
            // 
            this.statusBarJXT.Location = new System.Drawing.Point(0, 511);
            this.statusBarJXT.Name = "statusBarJXT";
            this.statusBarJXT.ShowPanels = true;
            this.statusBarJXT.Size = new System.Drawing.Size(1113, 20);
            this.statusBarJXT.TabIndex = 6;
            this.statusBarJXT.Text = "statusBar1";
            // 
            // timerSET
            // 
            this.timerSET.Tick += new System.EventHandler(this.timerSET_Tick);
            // 
            // timerRoll
            // 
            this.timerRoll.Tick += new System.EventHandler(this.timerRoll_Tick);
            // 
            // FormJXT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1119, 693);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenuJXT;
            this.MinimumSize = new System.Drawing.Size(1125, 702);
            this.Name = "FormJXT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "微宏捷信通(短彩合一版)V3.0.1.10";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormJXT_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormJXT_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.FormJXT_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormJXT_Paint);
            this.Resize += new System.EventHandler(this.FormJXT_Resize);
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageNote.ResumeLayout(false);
            this.splitContainerNote.Panel1.ResumeLayout(false);
            this.splitContainerNote.Panel2.ResumeLayout(false);
            this.splitContainerNote.ResumeLayout(false);
            this.contextMenuStripNote.ResumeLayout(false);
            this.pnlNoteGroup.ResumeLayout(false);
            this.pnlNoteGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNote)).EndInit();
            this.contextMenuStripdgvNote.ResumeLayout(false);
            this.panelNotebottom.ResumeLayout(false);
            this.panelNotebottom.PerformLayout();
            this.panelNoteTop.ResumeLayout(false);
            this.panelNoteTop.PerformLayout();
            this.tabPageMessage.ResumeLayout(false);
            this.splitContainerSM.Panel1.ResumeLayout(false);
            this.splitContainerSM.Panel2.ResumeLayout(false);
            this.splitContainerSM.ResumeLayout(false);
            this.contextMenuStripMessage.ResumeLayout(false);
            this.splitContainerSMDetail.Panel1.ResumeLayout(false);
            this.splitContainerSMDetail.Panel2.ResumeLayout(false);
            this.splitContainerSMDetail.Panel2.PerformLayout();
            this.splitContainerSMDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessage)).EndInit();
            this.contextMenuStripSendM.ResumeLayout(false);
            this.pnlSmFind.ResumeLayout(false);
            this.pnlSmFind.PerformLayout();
            this.pnlSMPage.ResumeLayout(false);
            this.pnlSMPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripMessage2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessage2)).EndInit();
            this.contextMenuStripSendM2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage2)).EndInit();
            this.contextMenuStripTvSm.ResumeLayout(false);
            this.contextMenuStripNotifyIcon.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem 账户ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 密码修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 余额查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 切换用户ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 通讯录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 短信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 短语库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 彩信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 任务ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 联系人管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导入联系人ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出联系人ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自定义字段管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 个性短信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 短信发送ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 短信箱ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 短语库ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 导入短语ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出短语ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自动下载短语库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 彩信模版ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导入彩信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出彩信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 发送彩信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 彩信箱ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自动下载彩信模版ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新建任务ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 任务管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 皮肤ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据库备份ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据库还原ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 初始化数据库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助文档ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 联系我们ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Button btnMsLibary;
        private System.Windows.Forms.Button btnpersonalMs;
        private System.Windows.Forms.Button btnExcelMs;
        private System.Windows.Forms.Button btnSendMs;
        private System.Windows.Forms.Button btnSystemM;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageNote;
        private System.Windows.Forms.TabPage tabPageMessage;
        private System.Windows.Forms.SplitContainer splitContainerNote;
        private System.Windows.Forms.TreeView treeViewNote;
        private System.Windows.Forms.Panel panelNotebottom;
        private System.Windows.Forms.Panel panelNoteTop;
        private System.Windows.Forms.SplitContainer splitContainerSM;
        private System.Windows.Forms.TreeView treeViewMessage;
        private System.Windows.Forms.DataGridView dataGridViewMessage;
        private System.Windows.Forms.Timer timerdate;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUser;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabeldt;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Label LblAgentinfo;
        private System.Windows.Forms.SaveFileDialog saveFileDialogSMBox;
        private System.Windows.Forms.OpenFileDialog openFileDialogLibary;
        private System.Windows.Forms.Button btnReplaceNote;
        private System.Windows.Forms.Button btnDelCustom;
        private System.Windows.Forms.Button btnModifyCustom;
        private System.Windows.Forms.Button btnAddCustom;
        private System.Windows.Forms.LinkLabel linkLabelAllCustom;
        private System.Windows.Forms.LinkLabel linkLabelNoCustom;
        private System.Windows.Forms.LinkLabel linkLabelInvertCustom;
        private System.Windows.Forms.Button btncustomlist;
        private System.Windows.Forms.Button btnCustomsms;
        private System.Windows.Forms.Button btnFilterCustom;
        private System.Windows.Forms.Button btnFCuatom;
        private System.Windows.Forms.Button btnFindCustom;
        private System.Windows.Forms.Label lblcustomnum;
        private System.Windows.Forms.ComboBox cmbcsField;
        private System.Windows.Forms.Label lblFcmField;
        private System.Windows.Forms.Label lblcsFcon1;
        private System.Windows.Forms.ComboBox cmbFcscon1;
        private System.Windows.Forms.Label lblFcsKey;
        private System.Windows.Forms.ComboBox cmbFcscon2;
        private System.Windows.Forms.Label lblcsFcon2;
        private System.Windows.Forms.Button btnFcs;
        private System.Windows.Forms.NotifyIcon notifyIconJXT;
        private System.Windows.Forms.MenuItem menuItemUser;
        private System.Windows.Forms.MenuItem mItemNote;
        private System.Windows.Forms.MenuItem mItemModifypwd;
        private System.Windows.Forms.MenuItem mItemBalnce;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItemlogin;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem mItemExit;
        private System.Windows.Forms.MenuItem mItemImportNote;
        private System.Windows.Forms.MenuItem mItemExportNote;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem mItemCustomFieldM;
        private System.Windows.Forms.MenuItem mItemaddNo;
        private System.Windows.Forms.MenuItem menuItemCfM;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem mItemSubNote;
        private System.Windows.Forms.MenuItem mItemSm;
        private System.Windows.Forms.MenuItem mItemSms;
        private System.Windows.Forms.MenuItem mItemsmBox;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem mItemPersonsm;
        private System.Windows.Forms.MenuItem mItemExcelsm;
        private System.Windows.Forms.MenuItem mItemLibrary;
        private System.Windows.Forms.MenuItem mItemAddLibrary;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem mItemExportLib;
        private System.Windows.Forms.MenuItem mItemTask;
        private System.Windows.Forms.MenuItem mItemAddTask;
        private System.Windows.Forms.MenuItem mItemTaskM;
        private System.Windows.Forms.MenuItem mItemSysSet;
        private System.Windows.Forms.MenuItem mItemSset;
        private System.Windows.Forms.MenuItem menuItem11;
        private System.Windows.Forms.MenuItem mItemCopyDb;
        private System.Windows.Forms.MenuItem mItemRestoreDb;
        private System.Windows.Forms.MenuItem mItemInitDb;
        private System.Windows.Forms.MenuItem mItemUpgradeDb;
        private System.Windows.Forms.MenuItem mItemHelp;
        private System.Windows.Forms.MenuItem mItemContactUs;
        private System.Windows.Forms.MenuItem mItemHelpDoc;
        private System.Windows.Forms.MenuItem menuItem12;
        private System.Windows.Forms.MenuItem mItemAbout;
        public System.Windows.Forms.ComboBox cmbcustomlist;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.MainMenu mainMenuJXT;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMessage;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAddGroup;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelGroup;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReName;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImportNote;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExportNote;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNote;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem 显示主屏幕ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem1;
        private System.Windows.Forms.ImageList imageListMenu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSendM;
        private System.Windows.Forms.ToolStripMenuItem 转发ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 发送短信ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripdgvNote;
        private System.Windows.Forms.ToolStripMenuItem 查看详细信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 发送短信ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 发送个性短信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem 修改信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem 发送个性短信ToolStripMenuItem1;
        private System.Windows.Forms.SplitContainer splitContainerSMDetail;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 保存短信内容到短语库ToolStripMenuItem;
        private System.Windows.Forms.ImageList imageListSM;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.TextBox txbSMDetail;
        private System.Windows.Forms.Timer timerSET;
        private System.Windows.Forms.Panel pnlSmFind;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSMSearch;
        private System.Windows.Forms.TextBox txbKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbRegion;
        private System.Windows.Forms.DateTimePicker dtpSMEnd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpSMBegin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbFcskey;
        private System.Windows.Forms.TextBox txtCustomFind;
        private System.Windows.Forms.MenuItem mItemSelectSkin;
        private System.Windows.Forms.MenuItem mItemOffice;
        private System.Windows.Forms.MenuItem mItemYellow;
        private System.Windows.Forms.MenuItem mItemBlue;
        private System.Windows.Forms.MenuItem mItemPink;
        private System.Windows.Forms.MenuItem mItemOrange;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.Panel pnlNoteGroup;
        private System.Windows.Forms.RadioButton rdbsonGroup;
        private System.Windows.Forms.RadioButton rdbOnlyGroup;
        private System.Windows.Forms.DataGridView dataGridViewNote;
        private System.Windows.Forms.StatusBar statusBarJXT;
        private System.Windows.Forms.MenuItem menuItem13;
        private System.Windows.Forms.MenuItem menuItem14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem 删除组内数据ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTvSm;
        private System.Windows.Forms.ToolStripMenuItem 清空ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出记录ToolStripMenuItem;
        private System.Windows.Forms.Button btnsendpersm;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem 接收短信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem 多分组发送短信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 多分组发送个性短信ToolStripMenuItem;
        private System.Windows.Forms.Panel pnlSMPage;
        private System.Windows.Forms.Button btnSmPageNext;
        private System.Windows.Forms.Button btnSMPagePre;
        private System.Windows.Forms.Label lblSmPageInfo;
        private System.Windows.Forms.NumericUpDown numericUpDownPage;
        private System.Windows.Forms.Button btnSmPageJump;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripMenuItem 回复ToolStripMenuItem;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem15;
        private System.Windows.Forms.ToolStripMenuItem 重新发送ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出此条短信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 按时间导出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.MenuItem menuItem16;
        private System.Windows.Forms.MenuItem menuItem17;
        private System.Windows.Forms.Timer timerRoll;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelRoll;
        private System.Windows.Forms.ToolStripMenuItem 多分组导出通讯录ToolStripMenuItem;
        public System.Windows.Forms.Label lblbalance;
        private System.Windows.Forms.ToolStripMenuItem 发送信息ToolStripMenuItem2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MenuItem menuItem18;
        private System.Windows.Forms.MenuItem menuItem19;
        private System.Windows.Forms.MenuItem mItemSmsm;
        private System.Windows.Forms.ToolStripMenuItem 条数合计ToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewMessage2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dataGridViewMessage2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnSMSearch2;
        private System.Windows.Forms.TextBox txbKey2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbRegion2;
        private System.Windows.Forms.DateTimePicker dtpSMEnd2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpSMBegin2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txbSMDetail2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.NumericUpDown numericUpDownPage2;
        private System.Windows.Forms.Button btnSmPageJump2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblSmPageInfo2;
        private System.Windows.Forms.Button btnSmPageNext2;
        private System.Windows.Forms.Button btnSMPagePre2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMessage2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSendM2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.Button btnSendMms;
        private System.Windows.Forms.ToolStripMenuItem MmstoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 多分组彩信toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem 发送彩信toolStripMenuItem11;
        private System.Windows.Forms.MenuItem mItemMm;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem20;
        private System.Windows.Forms.MenuItem menuItemMmLibrary;
        private System.Windows.Forms.MenuItem mItemImportLibrary;
        private System.Windows.Forms.ToolStripMenuItem 导入通讯录模板ToolStripMenuItem;
    }
}
