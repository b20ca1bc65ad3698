/*
 * Main window for contacts, messages, skins and the tray icon; most real work goes through the
 * DALFactory helpers. On load it starts the timers, skins the controls, fetches the balance and
 * notice, adds columns to the local contact database, fills the contact tree and list choices, and
 * then starts a background thread. The contact grid is refilled from the Tag of the selected tree
 * node (groupName) and the chosen view in cmbcustomlist. Dialogs such as AddCustom and SendMs are
 * set up through their static fields before ShowDialog is called. When JLogin.intChb is -1 the
 * program runs offline, and sending, password changes and balance checks are refused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using IXLETOR.Business;
using System.Timers;

namespace IXLETOR.WinForm
{
    public partial class FormJXT : Form
    {

        #region 初始化加载

        /// <summary>
        /// One shared helper for reading settings; Form1_Load uses it to get the section list.
        /// </summary>
        IXLETOR.Business.XmlOperate xmlop = new XmlOperate();
        public int isAll = 0;
        /// <summary>
        /// Holds the skin name returned by getskin in changeTheme; the last four characters are cut
        /// off before the name is saved.
        /// </summary>
        string skinName = "";
        /// <summary>
        /// The Tag text of the tree node last clicked, or "0" once the view list has changed with
        /// no node chosen. It stays empty until then, and the filter and replace refills are
        /// skipped while it is empty.
        /// </summary>
        public string groupName = "";
        public static string BoxName2 = "";
        string vts = "";
        public string CurrentBox = "";//用于彩信定时显示数据，特性：保存当前箱子名称
        private System.Drawing.Font ft = new System.Drawing.Font("宋体", 10);



        /// <summary>
        /// 构造方法
        /// </summary>
        public FormJXT()
        {
            // m_LED is created before InitializeComponent runs, and its scrolling text is set only
            // after the controls exist.
            this.m_LED = new LED();
            InitializeComponent();
            this.m_LED.SetText("公告：字幕滚动");
        }

        /// <summary>
        /// 刷新事件工具条下拉框
        /// </summary>
        public void RefreshTool()
        {
            // Refills the toolbar combo box, so other forms can call this after they change the
            // data it shows.
            DALFactory.Custom.loadTscb(toolStripComboBox1);
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Any exception here is logged and the rest of the load is skipped, so a failure in an
            // early step also stops the background thread from starting.
            try
            {
                timerRoll.Enabled = true;//开启字幕滚动
                timerdate.Start();
                timerSET.Start();

                //主窗体及其子窗体皮肤读取

                skinContainer.skinAllControl(this);
                skinContainer.SkinWindowSet(dataGridViewNote.Handle, 4);
                skinContainer.SkinWindowSet(labelRoll.Handle, 4);
                skinContainer.SkinWindowSet(label7.Handle, 4);

                //更改主窗体、右键菜单、右键菜单关联控件样式
                DataGridView[] dgvArray = new DataGridView[3] { dataGridViewNote, dataGridViewMessage, dataGridViewMessage2 };
                DALFactory.FormMain.SkinDGV(dgvArray);
                ContextMenuStrip[] contextStrip = new ContextMenuStrip[6] { contextMenuStripMessage, 
                                                                            contextMenuStripNote, 
                                                                            contextMenuStripNotifyIcon, 
                                                                            contextMenuStripSendM,
                                                                            contextMenuStripSendM2, 
                                                                            contextMenuStripMessage2 };
                DALFactory.FormMain.skinCmp(contextStrip);
                //设置主窗体其他控件皮肤
                skinOtherControl();
                //添加余额摘要
                accountBalance = DALFactory.pulic.getBalance(lblbalance);
                strNotice = DALFactory.pulic.getNotice();
                // CR and LF are removed and trailing whitespace trimmed so the notice scrolls as a
                // single line: "A\r\nB \n" becomes "AB".
                labelRoll.Text = strNotice.Replace("\r", "");
                labelRoll.Text = labelRoll.Text.Replace("\n", "").ToString().TrimEnd();
                //添加服务商信息
                if (JLogin.intChb != -1)
                {
                    // The agent label is filled only when online (intChb not -1); otherwise it
                    // shows an offline notice.
                    DALFactory.FormMain.setAgentInfo(LblAgentinfo);
                }
                else
                {
                    LblAgentinfo.Text = "服务商：未获取到------您正在脱机使用本软件!";
                }
                //添加通讯录
                DALFactory.fMNote.AddLibrary();
                DALFactory.fMNote.ModifyPhone();
                DALFactory.fMNote.Load(treeViewNote);
                //设置经典浏览下拉列表
                DALFactory.view.cmbNameBind(cmbcustomlist);
                //检查并添加余额及到期状态
                DALFactory.pulic.jxt_statues(statusBarJXT);
                DALFactory.pulic.dt_statues(statusBarJXT);
                ////绑定联系人右键菜单
                DALFactory.FormMain.setCMS(dataGridViewNote, contextMenuStripdgvNote);
                //默认选中查询选项
                rdbOnlyGroup.Checked = true;
                //创建快速读取线程
                MyThread l_Thread = new MyThread(this.Handle);

                //创建本地数据库天头

                DALFactory.fMNote.CreatTableBlack();
                // These calls add columns and tables to the local contact database. They run on
                // every load, before the tree or grid is used again.
                DALFactory.fMNote.AddIsBirthAdvance();
                DALFactory.fMNote.Addnonglibirthday();
                DALFactory.fMNote.Addnonglibrary();
                DALFactory.fMNote.AddIsAutomatic();
                DALFactory.fMNote.AddZhuFuYu();
                DALFactory.fMNote.AddGroupID();



                label7.Text = DateTime.Now.ToString("yyyy-MM-dd") + "日重要通告：详情请点击滚动字幕！";

                labelRoll.ForeColor = System.Drawing.Color.Blue;
                label7.ForeColor = System.Drawing.Color.Red;

                DALFactory.pulic.getSystemSet();

                #region 彩邮相关

                // Each row's section name is trimmed and added to the shared static list arr,
                // which other code reads through FormJXT.arr.
                DataTable dt1 = xmlop.getSectionNo();
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    arr.Add(dt1.Rows[i]["号段名称"].ToString().Trim());
                }

                IXLETOR.WinForm.FormJXT.arr = arr;

                #endregion

                // The thread was created earlier but starts only here, after all skinning, data
                // loading and database changes have finished.
                l_Thread.Start();

            }
            catch (Exception me)
            {
                DALFactory.NoteImport.WriteErrLog("窗体加载时候出现异常", me);
            }

        }

        /// <summary>
        /// 后台调用,试用期倒计时(已废掉)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        public void theout(object source, System.Timers.ElapsedEventArgs e)
        {
        }

        //居中属性
        private void tabControl1_DrawItem(System.Object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Draws each tab's caption centred both ways within the tab bounds, using the system
            // menu font in black.
            StringFormat strFormat = new StringFormat();
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(((TabControl)sender).TabPages[e.Index].Text, SystemInformation.MenuFont, new SolidBrush(Color.Black), e.Bounds, strFormat);
        }
        /// <summary>
        /// 后台刷新时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerdate_Tick(object sender, EventArgs e)
        {
            // Called on every tick to refresh the date part of the status bar; the balance and
            // expiry part is filled once, in Form1_Load.
            DALFactory.pulic.dt_statues(statusBarJXT);
        }
        #endregion

        #region 主窗体皮肤
        /// <summary>
        /// Clears the check mark on every skin menu item. changeTheme calls it first, and each
        /// click handler then checks its own item.
        /// </summary>
        private void checkSkin()
        {
            mItemOffice.Checked = false;
            mItemYellow.Checked = false;
            mItemBlue.Checked = false;
            mItemPink.Checked = false;
            mItemOrange.Checked = false;
            menuItem13.Checked = false;
            menuItem14.Checked = false;
        }
        /// <summary>
        /// Resolves the display name to a skin file and path, starts the skin, then saves the
        /// setting and re-skins the grids, context menus, date pickers and the scrolling labels.
        /// </summary>
        private void changeTheme(string skinStr)
        {
            checkSkin();
            XmlOperate pub = new XmlOperate();
            skinName = pub.getskin(skinStr);
            string skinPath = pub.getSPath(skinName);
            skinContainer.SkinStart(skinPath, 4, "CGABHYPIL50ABLU2C4O2KGDOUL3AT5RD", 1, 0, 0);
            // Saves the name without its last four characters; a ten-character skinName is saved
            // as its first six. A name shorter than four characters makes Substring throw.
            pub.saveSkinSet(skinName.Substring(0, skinName.Length - 4));
            DataGridView[] dgvArray = new DataGridView[3] { dataGridViewNote, dataGridViewMessage, dataGridViewMessage2 };
            DALFactory.FormMain.SkinDGV(dgvArray);
            ContextMenuStrip[] contextStrip = new ContextMenuStrip[8] { contextMenuStripMessage, 
                                                                        contextMenuStripMessage2,
                                                                        contextMenuStripNote , 
                                                                        contextMenuStripNotifyIcon, 
                                                                        contextMenuStripSendM,
                                                                        contextMenuStripSendM,
                                                                        contextMenuStripdgvNote,
                                                                        contextMenuStripTvSm };
            DALFactory.FormMain.skinCmp(contextStrip);
            DateTimePicker[] dtpCtrl = new DateTimePicker[2] { dtpSMBegin, dtpSMEnd };
            DALFactory.FormMain.skinDtp(dtpCtrl);
            skinContainer.SkinWindowSet(dataGridViewNote.Handle, 4);
            skinContainer.SkinWindowSet(labelRoll.Handle, 4);
            skinContainer.SkinWindowSet(label7.Handle, 4);
        }
        #endregion

        #region 短信系统

        /// <summary>
        /// 个性短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnpersonalMs_Click(object sender, EventArgs e)
        {
            // Offline mode is refused before any dialog opens. After the dialog closes, the
            // balance, message tree, date pickers and grid menu are refreshed, because the dialog
            // may have sent messages.
            if (JLogin.intChb == -1)
            {
                DALFactory.PopupTip.tipOK("脱机状态下不能发送短信！");
                return;
            }
            personalMs grs = new personalMs();
            grs.ShowDialog();
            accountBalance = DALFactory.pulic.getBalance(lblbalance);
            DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
            DateTimePicker[] dtpCtrl = new DateTimePicker[2] { dtpSMBegin, dtpSMEnd };
            DALFactory.FormMain.skinDtp(dtpCtrl);
            DALFactory.FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
        }

        /// <summary>
        /// excel短信发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExcelMs_Click(object sender, EventArgs e)
        {
            // Unlike the menu version, this button skips the offline check and always asks for the
            // balance again after the dialog.
            ExcelMs exm = new ExcelMs();
            exm.ShowDialog();
            accountBalance = DALFactory.pulic.getBalance(lblbalance);
            DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
            DateTimePicker[] dtpCtrl = new DateTimePicker[2] { dtpSMBegin, dtpSMEnd };
            DALFactory.FormMain.skinDtp(dtpCtrl);
            DALFactory.FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
        }

        /// <summary>
        /// 短信库导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMsLibary_Click(object sender, EventArgs e)
        {
            MsLibary msLib = new MsLibary();
            msLib.ShowDialog();
        }

        #endregion

        #region 联系人管理

        /// <summary>
        /// Fills the custom field combo box, then toggles the lower find panel between shown and
        /// hidden.
        /// </summary>
        private void btnFCuatom_Click(object sender, EventArgs e)
        {
            DALFactory.cRepalce.loadcmb(cmbcsField);
            if (panelNotebottom.Visible) panelNotebottom.Visible = false;
            else panelNotebottom.Visible = true;
        }

        /// <summary>
        /// intTag and the static AddCustom.isModify must be set before ShowDialog, because the
        /// dialog is created and shown in the same flow.
        /// </summary>
        private void btnAddCustom_Click(object sender, EventArgs e)
        {
            // The selected node's Tag must hold an integer group id. With no node selected the
            // dialog does not open.
            if (treeViewNote.SelectedNode == null)
            {
                DALFactory.PopupTip.tipOK("请先选择分组！");
                return;
            }
            intTag = Convert.ToInt32(treeViewNote.SelectedNode.Tag.ToString());
            AddCustom cus = new AddCustom();
            AddCustom.isModify = false;
            cus.ShowDialog();
            // Passing the row count before the refill selects what was the last row. When the grid
            // was empty, freshCustom refills it and selects nothing.
            freshCustom(dataGridViewNote.Rows.Count);
        }

        //刷新客户信息
        private void freshCustom(int intRowIndex)
        {
            // Any failure, such as no selected node or an out-of-range row, is shown as a message
            // instead of being thrown.
            try
            {
                TreeNode select = treeViewNote.SelectedNode;
                groupName = select.Tag.ToString();
                // Reloads the grid for the selected view and group, then binds the context menu
                // again to the new rows.
                DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(), groupName, dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);
                DALFactory.FormMain.setCMS(dataGridViewNote, contextMenuStripdgvNote);
                dataGridViewNote.ClearSelection();
                // Zero means the grid was empty before the dialog, so there is no row to reselect.
                if (intRowIndex == 0)
                {
                    return;
                }
                // intRowIndex counts from one. Passing 5 selects Rows[4] and puts the current cell
                // on its 姓名 column.
                dataGridViewNote.Rows[intRowIndex - 1].Selected = true;
                dataGridViewNote.CurrentCell = dataGridViewNote.Rows[intRowIndex - 1].Cells["姓名"];
            }
            catch (Exception err)
            {
                DALFactory.PopupTip.tipOK(err.Message);
            }
        }



        #endregion

        #region 托盘设置

        //窗体大小改变时调整布局
        private void FormJXT_Resize(object sender, EventArgs e)
        {
            // Panels follow the form width minus 10. The main panel height is the form height less
            // the menu, the status bar and 55; with a height of 700, a menu of 80 and a status bar
            // of 25 it is 700 - 160 = 540.
            panelMenu.Width = this.Width - 10;
            pnlMain.Width = this.Width - 10;
            pnlMain.Height = this.Height - (panelMenu.Height + 55 + statusBarJXT.Height);
            statusBarJXT.Width = this.Width - 10;
        }

        //最小化到系统托盘
        private void NormalToMinimized()
        {
            // Hiding the form after it is minimised keeps it off the taskbar; the tray icon is
            // then the way back.
            this.WindowState = FormWindowState.Minimized;
            this.Visible = false;   //隐藏窗体，使它不在任务栏显示
            this.notifyIconJXT.Visible = true;
        }
        /// <summary>
        /// Closing the window never disposes the form. The close is cancelled and the window hidden
        /// to the tray; mItemExit_Click is the way out.
        /// </summary>
        private void FormJXT_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();                   //当窗体关闭时最小化到托盘
            this.notifyIconJXT.Visible = true;
        }



        //双击托盘恢复窗口正常显示
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            // activeSelf is called before Show, so the restored window is brought forward as well
            // as made visible.
            progressOnly.activeSelf();
            this.Show();            // 结束从托盘图标显示窗体
        }
        /// <summary>
        /// Only a left click restores the window; a right click is left for the tray context menu.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.WindowState = FormWindowState.Normal;
                progressOnly.activeSelf();
                this.Show();            // 结束从托盘图标显示窗体
            }
        }

        /// <summary>
        /// Reverses NormalToMinimized: shows the form, sets its state to normal and hides the tray
        /// icon.
        /// </summary>
        private void MinimizedToNormal()
        {
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
            this.notifyIconJXT.Visible = false;
        }
        #endregion

        #region 菜单项点击事件

        /// <summary>
        /// 系统设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSystemM_Click(object sender, EventArgs e)
        {
            SystemSet systemSet = new SystemSet();
            systemSet.ShowDialog();
        }

        private void dataGridViewNote_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// 客户资料修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyCustom_Click(object sender, EventArgs e)
        {
            customModify();
        }


        /// <summary>
        /// Does nothing when no cell is current. Otherwise it opens AddCustom in edit mode for the
        /// contact id in column 0 of the current row.
        /// </summary>
        private void customModify()
        {
            if (dataGridViewNote.CurrentCell != null)
            {
                int Rowindex = dataGridViewNote.CurrentCell.RowIndex;
                AddCustom cus = new AddCustom();
                AddCustom.isModify = true;
                // The dialog reads the contact id from the static field cc, so it must be set
                // before ShowDialog.
                AddCustom.cc = dataGridViewNote[0, Rowindex].Value.ToString();

                cus.btnSave.Enabled = true;
                cus.ShowDialog();
                // Rowindex counts from zero and freshCustom expects a count from one. Row 2 passes
                // 3 and is selected again after the refill.
                freshCustom(Rowindex + 1);

            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemModifypwd_Click(object sender, EventArgs e)
        {
            // Refused when offline; otherwise the password dialog opens with no follow-up refresh.
            if (JLogin.intChb == -1)
            {
                DALFactory.PopupTip.tipOK("脱机状态下不允许修改密码！");
                return;
            }
            Modifypsw model = new Modifypsw();
            model.ShowDialog();
        }
        /// <summary>
        /// 查询账户余额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemBalnce_Click(object sender, EventArgs e)
        {
            List<string> strMss = new List<string>();
            if (JLogin.intChb == -1)
            {
                DALFactory.PopupTip.tipOK("脱机状态下不允许查询余额！");
                return;
            }
            // Asks again for the raw balance values; index 0 is used for the SMS line and index 1
            // for the MMS line.
            strMss = DALFactory.pulic.getBalance();
            try
            {
                string str = accountBalance.ToString();
                // Each raw value is divided with integer division, so an SMS value of 1234 shows
                // as 123 and an MMS value of 1234 as 24. A short list or a value that does not
                // parse ends the method through the catch, and no message appears.
                DALFactory.PopupTip.tipOK("当前账户为：" + JLogin.accountName + "\r\n" +
                                          " 当前短信剩余条数为：" + int.Parse(strMss[0]) / 10 + "条。" + " \r\n" +
                                          " 当前彩信剩余条数为：" + int.Parse(strMss[1]) / 50 + "条。");
            }

            catch
            {
                return;
            }
        }
        /// <summary>
        /// 退出程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemExit_Click(object sender, EventArgs e)
        {
            // The tray icon is hidden before killExit, so it does not stay in the notification
            // area after exit.
            notifyIconJXT.Visible = false;
            progressOnly.killExit();
        }
        /// <summary>
        /// 联系人导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemImportNote_Click(object sender, EventArgs e)
        {
            Excel通讯录导入 eni = new Excel通讯录导入();
            eni.ShowDialog();
            // The grid's data source is cleared after the import dialog, so rows from before the
            // import are not shown; the user must pick a group again to see data.
            dataGridViewNote.DataSource = null;
        }
        /// <summary>
        /// 联系人导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemExportNote_Click(object sender, EventArgs e)
        {
            NoteImport note = new NoteImport();
            note.ShowDialog();
        }
        /// <summary>
        /// 自定义字段管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemCustomFieldM_Click(object sender, EventArgs e)
        {
            自定义字段管理 csfm = new 自定义字段管理();
            csfm.ShowDialog();
        }

        //切换至通讯录
        private void mItemSubNote_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = tabPageNote;
        }

        /// <summary>
        /// 快速短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemSms_Click(object sender, EventArgs e)
        {
            if (JLogin.intChb == -1)
            {
                DALFactory.PopupTip.tipOK("脱机状态下不允许发送短信！");
                return;
            }
            SendMs send = new SendMs();
            send.ShowDialog();
            accountBalance = DALFactory.pulic.getBalance(lblbalance);
            DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
            DateTimePicker[] dtpCtrl = new DateTimePicker[2] { dtpSMBegin, dtpSMEnd };
            DALFactory.FormMain.skinDtp(dtpCtrl);
            DALFactory.FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
        }

        /// <summary>
        /// 切换至短信选项卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemsmBox_Click(object sender, EventArgs e)
        {
            // Switching to the message tab also reloads the message tree and re-skins its date
            // pickers and grid menu.
            this.tabControl1.SelectedTab = tabPageMessage;
            DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
            DateTimePicker[] dtpCtrl = new DateTimePicker[2] { dtpSMBegin, dtpSMEnd };
            DALFactory.FormMain.skinDtp(dtpCtrl);
            DALFactory.FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
        }

        /// <summary>
        /// 个性短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemPersonsm_Click(object sender, EventArgs e)
        {
            if (JLogin.intChb == -1)
            {
                DALFactory.PopupTip.tipOK("脱机状态下不允许发送个性短信！");
                return;
            }
            personalMs grs = new personalMs();
            grs.ShowDialog();
            accountBalance = DALFactory.pulic.getBalance(lblbalance);
            DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
            DateTimePicker[] dtpCtrl = new DateTimePicker[2] { dtpSMBegin, dtpSMEnd };
            DALFactory.FormMain.skinDtp(dtpCtrl);
            DALFactory.FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
        }

        /// <summary>
        /// Excel短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemExcelsm_Click(object sender, EventArgs e)
        {
            // The dialog opens even when offline, but the balance is asked for only when online;
            // the message tree and controls are refreshed either way.
            ExcelMs exm = new ExcelMs();
            exm.ShowDialog();
            if (JLogin.intChb != -1)
            {
                accountBalance = DALFactory.pulic.getBalance(lblbalance);
            }
            DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
            DateTimePicker[] dtpCtrl = new DateTimePicker[2] { dtpSMBegin, dtpSMEnd };
            DALFactory.FormMain.skinDtp(dtpCtrl);
            DALFactory.FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
        }
        /// <summary>
        /// 添加短信到箱子
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemAddLibrary_Click(object sender, EventArgs e)
        {
            AddMs am = new AddMs();
            am.ShowDialog();
        }
        /// <summary>
        /// 短信库导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemImportLibrary_Click(object sender, EventArgs e)
        {
            // 导入在短语库窗体中进行（导入按钮）
            MsLibary msLib = new MsLibary();
            // The import and export menu items open the same library dialog.
            msLib.ShowDialog();
        }
        /// <summary>
        /// 短信库导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemExportLib_Click(object sender, EventArgs e)
        {
            MsLibary msLib = new MsLibary();
            msLib.ShowDialog();
        }
        /// <summary>
        /// 彩信箱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemMmBox_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 新建定时任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemAddTask_Click(object sender, EventArgs e)
        {
            NewTask nwm = new NewTask();
            nwm.ShowDialog();
        }
        /// <summary>
        /// 定时任务管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemTaskM_Click(object sender, EventArgs e)
        {

        }

        private void mItemApple_Click(object sender, EventArgs e)
        {
            changeTheme("苹果风格");
        }
        private void mItemOffice_Click(object sender, EventArgs e)
        {
            // Each skin item applies its theme first and then sets its own check mark, because
            // changeTheme clears all of them.
            this.changeTheme("office2007风格");
            mItemOffice.Checked = true;
        }
        private void mItemYellow_Click(object sender, EventArgs e)
        {
            this.changeTheme("清雅淡黄");
            mItemYellow.Checked = true;
        }
        private void mItemBlue_Click(object sender, EventArgs e)
        {
            this.changeTheme("蓝色多瑙河");
            mItemBlue.Checked = true;
        }
        private void mItemGreen_Click(object sender, EventArgs e)
        {
            this.changeTheme("绿色庄园");

        }
        private void mItemPink_Click(object sender, EventArgs e)
        {
            this.changeTheme("粉色爱情");
            mItemPink.Checked = true;
        }
        private void mItemOrange_Click(object sender, EventArgs e)
        {
            this.changeTheme("炫彩橙色");
            mItemOrange.Checked = true;
        }

        /// <summary>
        /// 软件基本设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemSset_Click(object sender, EventArgs e)
        {
            SystemSet syset = new SystemSet();
            syset.ShowDialog();
        }

        /// <summary>
        /// 进入备份数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemCopyDb_Click(object sender, EventArgs e)
        {
            DBManager dbmg = new DBManager();
            // The tab is chosen before ShowDialog, so the dialog opens on the backup page.
            dbmg.tabControl1.SelectedTab = dbmg.tabPageBackup;
            dbmg.ShowDialog();
        }

        /// <summary>
        /// 进入还原数据库界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemRestoreDb_Click(object sender, EventArgs e)
        {
            DBManager dbmg = new DBManager();
            dbmg.tabControl1.SelectedTab = dbmg.tabPageRestore;
            dbmg.ShowDialog();
            // After a restore, the contact tree and view list are reloaded, since the database
            // under them may have changed.
            DALFactory.fMNote.Load(treeViewNote);
            DALFactory.view.cmbNameBind(cmbcustomlist);
        }

        /// <summary>
        /// 初始化数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemInitDb_Click(object sender, EventArgs e)
        {
            if (DALFactory.PopupTip.tipInformation("确定初始化数据库？"))
            {
                // Initialisation runs only when the user confirms, but the message tree and its
                // controls are refreshed in both cases.
                DALFactory.dbManager.initializeDb();
            }
            DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
            DateTimePicker[] dtpCtrl = new DateTimePicker[2] { dtpSMBegin, dtpSMEnd };
            DALFactory.FormMain.skinDtp(dtpCtrl);
            DALFactory.FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
        }
        /// <summary>
        /// 帮助文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mItemHelpDoc_Click(object sender, EventArgs e)
        {
            // Opens the help file by a relative path, so it is looked up against the process's
            // current directory.
            Help.ShowHelp(this, "捷信通短彩合一版帮助文档.chm");
        }

        private void mItemAbout_Click(object sender, EventArgs e)
        {
            About ab = new About();
            ab.ShowDialog();
        }

        private void 联系我们ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            联系我们 lx = new 联系我们();
            lx.ShowDialog();
        }
        #endregion

        #region 托盘右键菜单

        /// <summary>
        /// Clears the box only when it still holds the placeholder text, so typed search text is
        /// kept.
        /// </summary>
        private void txtCustomFind_MouseClick(object sender, MouseEventArgs e)
        {
            if (txtCustomFind.Text.Trim() == "输入查找内容")
            {
                txtCustomFind.Text = "";
            }
        }

        /// <summary>
        /// 自定义通知短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemCfM_Click(object sender, EventArgs e)
        {
            customNotifyM custom = new customNotifyM();
            custom.ShowDialog();
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// 通讯录模块
        /// </summary>

        //增加分组
        private void 添加分组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddGroup add = new AddGroup();
            add.ShowDialog();
        }

        //获取右击的分组ID
        private void 添加分组ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {

            // A right click on this menu item sets the parent group id to 1, the value used when a
            // group is added from here.
            if (e.Button == MouseButtons.Right)
            {
                parentID = 1;
            }


        }


        //获取右击的分组ID
        private void treeViewNote_MouseDown(object sender, MouseEventArgs e)          //鼠标单击右键的事件处理函数
        {

            // A right click with a node selected takes the parent id from that node's Tag; any
            // other click resets it to 0. A right click on a node also sets it from the clicked
            // node in treeViewNote_NodeMouseClick.
            if (e.Button == MouseButtons.Right && treeViewNote.SelectedNode != null)  //鼠标右键且有当前节点
            {
                parentID = Convert.ToInt32(treeViewNote.SelectedNode.Tag);
            }
            else
            {
                parentID = 0;
            }
        }

        /// <summary>
        /// 重登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemlogin_Click(object sender, EventArgs e)
        {
            Relogin = true;//主窗体关闭后先不要退出程序
            JLogin jl = new JLogin();
            jl.ShowDialog();
        }

        private void mItemaddNo_Click(object sender, EventArgs e)
        {
            自定义字段提醒 drs = new 自定义字段提醒();
            drs.ShowDialog();
        }
        #endregion



        /// <summary>
        /// 选中联系人发送短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCustomsms_Click(object sender, EventArgs e)
        {
            // The chosen contacts are loaded, and rows that repeat are filtered out, into the
            // static SendMs.BirthDt before the dialog is shown. Errors in either step are only
            // shown, and the dialog still opens, with whatever the table holds at that point.
            SendMs send = new SendMs();
            DataTable dt = new DataTable();
            try
            {
                dt = DALFactory.FormMain.getSelectCustom(dataGridViewNote);
            }
            catch (Exception ex)
            {
                DALFactory.PopupTip.tipError(ex.Message);
            }
            try
            {
                SendMs.BirthDt = DALFactory.FormMain.fileterRepeat(dt);
            }
            catch (Exception ex)
            {
                DALFactory.PopupTip.tipError(ex.Message);
            }
            send.ShowDialog();
            // The balance is refreshed after sending, even when the dialog was closed without
            // sending.
            accountBalance = DALFactory.pulic.getBalance(lblbalance);
            send = null;
        }

        /// <summary>
        /// 经典浏览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncustomlist_Click(object sender, EventArgs e)
        {
            ViewSet view = new ViewSet();
            view.ShowDialog();
            DALFactory.view.cmbNameBind(cmbcustomlist);
        }

        /// <summary>
        /// 替换联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReplaceNote_Click(object sender, EventArgs e)
        {
            if (dataGridViewNote.Rows.Count > 0)
            {
                try
                {
                    // The current row index is taken before the dialog and reused after the
                    // refill. If CurrentCell is null, or the row is gone after the refill, the
                    // empty catch swallows the exception and nothing is selected.
                    int rowIndex = dataGridViewNote.CurrentCell.RowIndex;
                    IXLETOR.WinForm.customReplace cr = new IXLETOR.WinForm.customReplace();
                    cr.ShowDialog();
                    TreeNode select = treeViewNote.SelectedNode;
                    groupName = select.Tag.ToString();
                    if (groupName != "")
                    {
                        DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(),
                                                           groupName, dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);
                        DALFactory.FormMain.setCMS(dataGridViewNote, contextMenuStripdgvNote);
                    }
                    dataGridViewNote.ClearSelection();
                    dataGridViewNote.Rows[rowIndex].Selected = true;
                    dataGridViewNote.CurrentCell = dataGridViewNote.Rows[rowIndex].Cells["姓名"];
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// 筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFilterCustom_Click(object sender, EventArgs e)
        {
            customFilter cf = new customFilter();
            cf.ShowDialog();
            // The grid is refilled only after a group has been chosen; with groupName empty the
            // filter dialog's result is not shown until a node is clicked.
            if (groupName != "")
            {
                DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(), groupName,
                                                    dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);
                DALFactory.FormMain.setCMS(dataGridViewNote, contextMenuStripdgvNote);
            }
        }

        private void wwwwToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A left click loads that group's contacts into the grid. A right click records the node's
        /// Tag as parentID for the group menu; the Tag must parse as an integer.
        /// </summary>
        private void treeViewNote_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)  //如果是鼠标左键         
            {
                TreeNode select = e.Node;
                groupName = select.Tag.ToString();
                DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(), groupName,
                                                    dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);
                DALFactory.FormMain.setCMS(dataGridViewNote, contextMenuStripdgvNote);
            }
            else if (e.Button == MouseButtons.Right)
            {
                parentID = Convert.ToInt32(e.Node.Tag.ToString());
            }
        }

        /// <summary>
        /// With no group chosen yet, groupName falls back to "0" before the refill. Both branches
        /// then reload the grid the same way, and any exception, such as a null SelectedValue while
        /// the list is being bound, is ignored.
        /// </summary>
        private void cmbcustomlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string s;
                if (groupName == "")
                {
                    groupName = "0";
                    s = cmbcustomlist.SelectedValue.ToString();
                    DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(), groupName,
                                                    dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);
                    DALFactory.FormMain.setCMS(dataGridViewNote, contextMenuStripdgvNote);
                }
                else
                {
                    s = cmbcustomlist.SelectedValue.ToString();
                    DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(), groupName,
                                                    dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);
                    DALFactory.FormMain.setCMS(dataGridViewNote, contextMenuStripdgvNote);
                }
            }
            catch { }
        }

        /// <summary>
        /// View and edit in the context menu are disabled when more than one row is selected, since
        /// they work on a single contact.
        /// </summary>
        private void dataGridViewNote_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewNote.SelectedRows.Count > 1)
            {
                查看详细信息ToolStripMenuItem.Enabled = false;
                修改信息ToolStripMenuItem.Enabled = false;
            }
            else
            {
                查看详细信息ToolStripMenuItem.Enabled = true;
                修改信息ToolStripMenuItem.Enabled = true;
            }
            if (dataGridViewNote.CurrentCell != null)
            {
                int rowIndex = dataGridViewNote.CurrentCell.RowIndex;
                // The current row's column 0 value is copied into datagridviewCid and
                // AddCustom.cc, so the next view or edit dialog opens this contact.
                datagridviewCid = dataGridViewNote[0, rowIndex].Value.ToString();
                AddCustom.cc = datagridviewCid;
            }
            // With 20 rows and 3 selected, the label reads 共20行,选中3行.
            lblcustomnum.Text = "共" + dataGridViewNote.Rows.Count + "行" + "," + "选中" +
                                dataGridViewNote.SelectedRows.Count + "行";
        }

        /// <summary>
        /// Works out the row to select after deletion. With 10 rows and 3 selected it is 10 - 3 =
        /// 7; with one selected it is the current row index; with none it stays 0, and customDel
        /// then does nothing.
        /// </summary>
        private void btnDelCustom_Click(object sender, EventArgs e)
        {
            int cindex = 0;
            if ((dataGridViewNote.SelectedRows.Count > 0) && (dataGridViewNote.SelectedRows.Count != 1))
            {
                cindex = dataGridViewNote.RowCount - dataGridViewNote.SelectedRows.Count;
            }
            else if (dataGridViewNote.SelectedRows.Count == 1)
            {
                cindex = dataGridViewNote.CurrentCell.RowIndex;
            }
            customDel(cindex);
        }

        /// <summary>
        /// Deletes the selected rows after confirmation, refills the grid and selects row cIndex -
        /// 1, where 0 is treated as 1, the first row. Deleting 3 of 10 passes 7, and the last of
        /// the 7 remaining rows is selected; deleting the single row at index 4 selects index 3.
        /// </summary>
        private void customDel(int cIndex)
        {
            if (dataGridViewNote.SelectedRows.Count > 0)
            {
                if (DALFactory.PopupTip.tipInformation("确认删除？"))
                {
                    DALFactory.fMNote.delClient(dataGridViewNote);
                    DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(), groupName,
                                                       dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);
                    DALFactory.FormMain.setCMS(dataGridViewNote, contextMenuStripdgvNote);
                    if (dataGridViewNote.Rows.Count > 0)
                    {
                        if (cIndex == 0) cIndex = 1;
                        dataGridViewNote.ClearSelection();
                        dataGridViewNote.Rows[cIndex - 1].Selected = true;
                        dataGridViewNote.CurrentCell = dataGridViewNote.Rows[cIndex - 1].Cells["姓名"];
                    }
                }
            }
        }

        private void dataGridViewNote_DoubleClick(object sender, EventArgs e)
        {
            detailsCustom();
        }

        /// <summary>
        /// Opens the contact in read-only mode: isLook is set and the save button disabled. The id
        /// is stored in both datagridviewCid and the static AddCustom.cc.
        /// </summary>
        private void detailsCustom()
        {
            if (dataGridViewNote.CurrentCell != null)
            {
                int Rowindex = dataGridViewNote.CurrentCell.RowIndex;
                datagridviewCid = dataGridViewNote[0, Rowindex].Value.ToString();
                AddCustom cus = new AddCustom();
                AddCustom.isModify = true;
                AddCustom.isLook = true;
                AddCustom.cc = datagridviewCid;
                cus.btnSave.Enabled = false;
                cus.ShowDialog();
            }
        }

        private void btnFindCustom_Click(object sender, EventArgs e)
        {
            // A search runs only when the box is neither empty nor the placeholder text. It uses
            // the current group and view.
            if (txtCustomFind.Text != "" && txtCustomFind.Text.Trim() != "输入查找内容")
            {
                DALFactory.Custom.findData(txtCustomFind.Text.Trim(), groupName, cmbcustomlist.SelectedValue.ToString(), dataGridViewNote, lblcustomnum);
            }
            else
            {
                DALFactory.PopupTip.tipOK("请先输入查找内容！");
            }
        }

        private void linkLabelAllCustom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dataGridViewNote.SelectAll();
        }

        private void linkLabelNoCustom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clearing and inverting the selection are done by helpers; select-all uses the grid's
            // own SelectAll.
            DALFactory.Note.dgvNoSelect(dataGridViewNote);
        }

        private void linkLabelInvertCustom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DALFactory.Note.dgvInvertSelect(dataGridViewNote);
        }

        private void btnFcs_Click(object sender, EventArgs e)
        {
            // The start condition, the keyword and the end condition are checked in that order,
            // and the first missing one is reported. The trimmed keyword and the chosen field then
            // go to findD, which fills the grid and count label.
            if (cmbFcscon1.Text == "")
            {
                DALFactory.PopupTip.tipOK("请选择开始条件！");
            }
            else if (txbFcskey.Text == "" && txbFcskey.Text.Trim() != "输入关键字")
            {
                DALFactory.PopupTip.tipOK("请输入关键字！");
            }
            else if (cmbFcscon2.Text == "")
            {
                DALFactory.PopupTip.tipOK("请先选择结束条件！");
            }
            else
                DALFactory.cRepalce.findD(txbFcskey.Text.Trim(), cmbcsField.SelectedValue.ToString(),
                    cmbcustomlist.Text, cmbFcscon1.Text, cmbFcscon2.Text, dataGridViewNote, lblcustomnum);
        }

        /// <summary>
        /// Clears the keyword box on every click, including text the user typed, unlike the main
        /// find box, which clears only its placeholder.
        /// </summary>
        private void txbFcskey_MouseClick(object sender, MouseEventArgs e)
        {
            txbFcskey.Text = "";
        }
    }
}
