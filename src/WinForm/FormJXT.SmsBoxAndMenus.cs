/*
 * Event handlers for the main form's message boxes, contact-group menus, tray menu and popups.
 * Picking a message-box node puts its table name in BoxName. refeshBox loads the first page and
 * stores the page count in pageNums, which smpage later pages within. The grid, delete, clear,
 * export and reply handlers all work on whatever box BoxName names. Send handlers build a
 * recipient table into a static field on the SendMs or personalMs dialog before showing it, then
 * refresh the balance label. DefWndProc turns custom window messages into popups, and the timer
 * polls for new messages and the balance while online.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;

using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    public partial class FormJXT : Form
    {
        #region [TVN_SMSend]
        /// <summary>
        /// Runs on every node selection in the message tree. It sets up the send and reply menu
        /// items, records the node's table name in CurrentBox, and reloads the grid through
        /// refeshBox.
        /// </summary>
        private void treeViewMessage_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //添加短信发送
            FormMain.setCMSendMs(发送信息ToolStripMenuItem2, treeViewMessage.SelectedNode.Text.Substring(0, 3), 回复ToolStripMenuItem);

            if (treeViewMessage.SelectedNode != null)
            {
                if (treeViewMessage.SelectedNode.Tag != null)
                {
                    // The node's Tag holds the box's table name. The text is only a display label.
                    CurrentBox = treeViewMessage.SelectedNode.Tag.ToString();
                }
            }
            ///短信箱加载一次
            refeshBox();
        }

        /// <summary>
        ///刷新短信箱
        /// </summary>
        private void refeshBox()
        {
            // The empty catch swallows any failure here, such as no selected node or a failing
            // load, so the box simply does not reload.
            try
            {
                // BoxName is shared state. smpage, delete, clear, export and reply all act on the
                // box it names, so it must change only when the selected node changes.
                BoxName = treeViewMessage.SelectedNode.Tag.ToString();

                if (BoxName != null || BoxName != "")
                {
                    // The inbox table has its own loader. Both loaders fill the grid, label and
                    // page spinner and return the page count, which smpage uses as its upper
                    // bound.
                    if (BoxName == "JXT_SMInBox")
                    {
                        pageNums = IXLETOR.DALFactory.SMBox.loadSMInData(BoxName, this.dataGridViewMessage, this.lblSmPageInfo, this.numericUpDownPage);
                    }
                    else
                    {
                        pageNums = IXLETOR.DALFactory.SMBox.loadData(BoxName, this.dataGridViewMessage, this.lblSmPageInfo, this.numericUpDownPage);
                    }
                    // Paging restarts at page 1 after each reload, so Previous from here is
                    // refused as already being the first page.
                    currentPage = 1;
                    //改变右键菜单
                    FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
                    // Clears the detail text so the previous box's message is not shown against
                    // the new grid.
                    txbSMDetail.Text = "";
                }
            }
            catch { }
        }

        private void dataGridViewMessage_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// 短信箱中单击事件
        /// 设置短息内容显示，转发短信时所需该值，并发送平台所有的短信人列表
        /// </summary>
        private void dataGridViewMessage_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Each click clears tranAtTime.
            tranAtTime = "";
            try
            {
                // The clicked row's content and phone number are kept in transmitContent and
                // tranTel for the forward and save handlers. A missing cell value throws, and the
                // empty catch below swallows it.
                int rowIndex = dataGridViewMessage.CurrentRow.Index;
                transmitContent = dataGridViewMessage.Rows[rowIndex].Cells["短信内容"].Value.ToString();
                tranTel = dataGridViewMessage.Rows[rowIndex].Cells["手机号码"].Value.ToString();

                string viceSign = dataGridViewMessage.Rows[dataGridViewMessage.CurrentCell.RowIndex].Cells["ViceTableSign"].Value.ToString();
                // The "条数" (count) column picks the loader. A row counting 1 passes its phone
                // number to loadTel2 as well. Any other count loads the detail from the vice-table
                // sign and box alone.
                int num = Convert.ToInt32(dataGridViewMessage.Rows[dataGridViewMessage.CurrentCell.RowIndex].Cells["条数"].Value.ToString());
                txbSMDetail.Text = "";
                if (num == 1)
                {
                    IXLETOR.DALFactory.SMBox.loadTel2(viceSign, txbSMDetail, BoxName, tranTel);
                }
                else
                {
                    IXLETOR.DALFactory.SMBox.loadTel(viceSign, txbSMDetail, BoxName);
                }

            }
            catch
            { }
        }
        /// <summary>
        /// 彩信中单击事件
        /// 设置彩信主题显示，并发送平台所有的彩信人列表
        /// </summary>
        private void dataGridViewMessage2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // MMS counterpart of the SMS grid click. It uses BoxName2 and txbSMDetail2 and stores
            // nothing for forwarding.
            tranAtTime = "";
            try
            {
                string tableSign = dataGridViewMessage2.Rows[dataGridViewMessage2.CurrentCell.RowIndex].Cells["ViceTableSign"].Value.ToString();
                int num = Convert.ToInt32(dataGridViewMessage2.Rows[dataGridViewMessage2.CurrentCell.RowIndex].Cells["条数"].Value.ToString());
                string tel = dataGridViewMessage2.Rows[dataGridViewMessage2.CurrentCell.RowIndex].Cells["手机号码"].Value.ToString();
                txbSMDetail2.Text = "";
                // As in the SMS grid, a count of 1 sends the row's own phone number to loadTel2,
                // and other counts go to loadTel without it.
                if (num == 1)
                {
                    IXLETOR.DALFactory.SMBox.loadTel2(tableSign, txbSMDetail2, BoxName2, tel);
                }
                else
                    IXLETOR.DALFactory.SMBox.loadTel(tableSign, txbSMDetail2, BoxName2);

            }
            catch
            { }
        }

        /// <summary>
        /// 新增分组
        /// </summary>
        private void toolStripMenuItemAddGroup_Click(object sender, EventArgs e)
        {
            // Node levels count from 0, so a node at level 8 can still receive a child at level 9,
            // the tenth level. A selected node at level 9 or deeper is refused.
            if (treeViewNote.SelectedNode.Level < 9)
            {
                AddGroup addGroupForm = new AddGroup();
                // ShowDialog is modal, so the tree reload below runs only after the dialog closes,
                // whether or not a group was added.
                addGroupForm.ShowDialog();
                IXLETOR.DALFactory.fMNote.Load(treeViewNote);
            }
            else
            {
                PopupTip.tipOK("子分组已经超过10级，请重新创建分组！");
            }
        }

        /// <summary>
        /// 删除分组
        /// </summary>
        private void toolStripMenuItemDelGroup_Click(object sender, EventArgs e)
        {
            // A parentID of -1 marks the group that cannot be deleted.
            if (parentID == -1)
            {
                PopupTip.tipOK("该组不能删除！");
                return;
            }
            // gidStr is a shared static that getgroupID fills. It is reset first so a value left
            // by an earlier call is not taken as this group's children.
            IXLETOR.DALFactory.fMNote.gidStr = "";
            IXLETOR.DALFactory.fMNote.getgroupID(parentID.ToString());
            // A non-empty result means child groups exist, so deletion stops until they are
            // removed.
            if (IXLETOR.DALFactory.fMNote.gidStr != "")
            {
                PopupTip.tipError("请先删除子分组！");
                return;
            }
            // tipInformation returns true only when the user confirms. delNode's returned text is
            // then shown as the result message, and the tree is reloaded.
            if (PopupTip.tipInformation("该组内数据会一并删除，确认删除？"))
            {
                PopupTip.tipOK(IXLETOR.DALFactory.fMNote.delNode(parentID));
                IXLETOR.DALFactory.fMNote.Load(treeViewNote);
            }
        }

        /// <summary>
        /// 分组重命名
        /// </summary>
        private void toolStripMenuItemReName_Click(object sender, EventArgs e)
        {
            // Resets intTrueF before the rename dialog. The same -1 guard as delete blocks
            // renaming the protected group.
            intTrueF = -1;
            if (parentID == -1)
            {
                PopupTip.tipOK("该组不能重命名！");
                return;
            }
            GroupReName reNameForm = new GroupReName();
            reNameForm.ShowDialog();
            IXLETOR.DALFactory.fMNote.Load(treeViewNote);
        }

        #region 导出和导入

        /// <summary>
        /// 导入通讯录
        /// </summary>
        private void ToolStripMenuItemImportNote_Click(object sender, EventArgs e)
        {
            // GName records the selected group's text before the import dialog opens.
            GName = treeViewNote.SelectedNode.Text;
            Excel通讯录导入 importForm = new Excel通讯录导入();
            importForm.ShowDialog();

            // After the import dialog closes, the contact grid is refilled with the current list,
            // group and only-this-group option. A refill failure is ignored.
            try
            {
                //刷新数据表
                IXLETOR.DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(), groupName, dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);
            }
            catch { }

            // Re-attaches the contact context menu to the refilled grid.
            FormMain.setCMS(dataGridViewNote, contextMenuStripdgvNote);
        }
        /// <summary>
        /// 导出通讯录
        /// </summary>
        private void ToolStripMenuItemExportNote_Click(object sender, EventArgs e)
        {
            GName = treeViewNote.SelectedNode.Text;
            NoteImport exportForm = new NoteImport();
            // The group name is handed over through the static NoteImport.GroupName before the
            // modal dialog opens.
            NoteImport.GroupName = GName;
            exportForm.ShowDialog();
        }

        private void 多分组导出通讯录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Multi-group export dialog. No group selection is passed from this form.
            NoteImportMany exportForm = new NoteImportMany();
            exportForm.ShowDialog();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (PopupTip.tipInformation("您确定要退出该系统？"))
            {
                // The tray icon is hidden before exit so it does not linger in the notification
                // area. The skin is then removed and killExit ends the process.
                notifyIconJXT.Visible = false;

                skinContainer.SkinRemove();
                progressOnly.killExit();


            }
        }
        /// <summary>
        /// A mouse click on the message tree sets isAll back to none, while the search button sets
        /// it to shortseach.
        /// </summary>
        private void treeViewMessage_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //跳转
            isAll = IXLETOR.Business.progressOnly.gotype.none;

        }
        /// <summary>
        /// 清空记录
        /// </summary>
        private void ToolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            if (PopupTip.tipInformation("是否确认清空该短信箱中的记录？"))
            {
                // After a confirmed clear, ClearSMBox's message is shown and the grid is unbound.
                // loadSmTree then reloads the tree and the region combo.
                PopupTip.tipOK(NoteBox.ClearSMBox(BoxName));

                this.dataGridViewMessage.DataSource = null;
                //添加跳转
                IXLETOR.DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
            }

        }

        /// <summary>
        /// 导出当前短信箱的记录
        /// </summary>
        private void ToolStripMenuItemImport_Click(object sender, EventArgs e)
        {
            // getImportSMDT returns null when there is nothing to export.
            DataTable dt = NoteBox.getImportSMDT(BoxName);

            if (dt == null)
            {
                PopupTip.tipOK("暂无记录可导出！");
                return;
            }
            // The default file name joins the date (yyyy-MM-dd) with hour, minute and second, all without
            // padding. For example, 9:05:07 adds "957".
            saveFileDialogSMBox.FileName = DateTime.Now.ToString("yyyy-MM-dd") + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
            // Tables with more rows than Constant.EXCELMAX are saved as text through SavetxtNote.
            // Smaller ones use the Excel filter and ImportSM.
            if (dt.Rows.Count > Constant.EXCELMAX)
            {
                saveFileDialogSMBox.Filter = Constant.TXTFILTER;
                if (saveFileDialogSMBox.ShowDialog() == DialogResult.OK)
                {
                    NoteImport.SavetxtNote(saveFileDialogSMBox.FileName, dt);
                    PopupTip.tipOK("导出结束！");
                }
            }
            else
            {
                saveFileDialogSMBox.Filter = Constant.EXCELFILTER;
                if (saveFileDialogSMBox.ShowDialog() == DialogResult.OK)
                {
                    NoteBox.ImportSM(dt, saveFileDialogSMBox.FileName);
                }
            }
        }

        #endregion
        /// <summary>
        /// 转发按钮
        /// </summary>
        private void 转发ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An intChb of -1 is the offline state, in which forwarding is refused.
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能执行该操作！");
                return;
            }
            try
            {
                // The current row's content is passed to the dialog through the static
                // SendMs.transmitCon before it is shown.
                int rowIndex = dataGridViewMessage.CurrentRow.Index;
                transmitContent = dataGridViewMessage.Rows[rowIndex].Cells["短信内容"].Value.ToString();
                SendMs sendForm = new SendMs();
                SendMs.transmitCon = transmitContent;
                sendForm.ShowDialog();
                // Reloads the message tree after the send dialog closes.
                IXLETOR.DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
            }
            catch (Exception ex)
            {
                // Forwarding errors are written to the error log through WriteErrLog instead of
                // being shown.
                string txt = "信息转发异常！";
                NoteImport.WriteErrLog(txt, ex);
            }
        }

        /// <summary>
        /// 托盘菜单点击事件
        /// </summary>
        private void 显示主屏幕ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restores the form from the tray. It repaints the menu panel, resets the window
            // state, calls activeSelf, then shows the form.
            panelMenu.Invalidate();
            this.WindowState = FormWindowState.Normal;
            progressOnly.activeSelf();
            this.Show();
        }
        private void 退出ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Tray exit skips the confirmation that btnExit_Click asks for.
            progressOnly.killExit();
        }
        private void 关于本系统ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tray-menu About. It opens the same dialog as the context-menu item below.
            About aboutForm = new About();
            aboutForm.ShowDialog();
        }
        /// <summary>
        /// 右键菜单-关于
        /// </summary>
        private void 关于ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            About aboutForm = new About();
            aboutForm.ShowDialog();
        }
        /// <summary>
        /// 发送短信
        /// 
        /// </summary>
        private void 发送短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //判断是否是单个组发，还是多分组发
            if (rdbOnlyGroup.Checked == true)
            {
                // blRdb records whether only the selected group, without its subgroups, is chosen.
                // It is set before the offline check.
                blRdb = true;
            }
            else
            {
                blRdb = false;
            }


            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送短信！");
                return;
            }
            // The selected node's Tag is the group key. SendGroupSM builds that group's recipient
            // table into the static SendMs.BirthDt, which the dialog uses.
            TreeNode GroupNode = treeViewNote.SelectedNode;
            groupName = GroupNode.Tag.ToString();
            SendMs dd = new SendMs();
            SendMs.BirthDt = FormMain.SendGroupSM(groupName);
            dd.ShowDialog();
            // After any send dialog, getBalance refreshes lblbalance and the returned value is
            // kept in accountBalance.
            accountBalance = pulic.getBalance(lblbalance);
        }

        /// <summary>
        /// 查看详细信息
        /// </summary>
        private void 查看详细信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegates to detailsCustom for the current contact.
            detailsCustom();


        }
        /// <summary>
        /// 当前记录删除
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int Num = 0;

            // Num is the value handed to customDel. With several rows selected it is RowCount
            // minus the selection size, so 50 rows with 3 selected give 47. With one row it is the
            // current row index, and with none it stays 0.
            if ((dataGridViewNote.SelectedRows.Count) > 0 && dataGridViewNote.SelectedRows.Count != 1)
            {
                Num = dataGridViewNote.RowCount - dataGridViewNote.SelectedRows.Count;
            }
            else if (dataGridViewNote.SelectedRows.Count == 1)
            {
                Num = dataGridViewNote.CurrentCell.RowIndex;
            }

            customDel(Num);

        }
        /// <summary>
        /// 修改信息右键
        /// </summary>
        private void 修改信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegates to customModify.
            customModify();
        }
        /// <summary>
        /// 多个记录发送短信
        /// </summary>
        private void 发送短信ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Offline sends are refused before any recipient table is built.
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送短信！");
                return;
            }
            SendMs dd = new SendMs();
            DataTable dt = new DataTable();
            try
            {
                // Each step has its own try. If getSelectCustom throws, its message is shown and
                // dt stays the empty table created above.
                dt = FormMain.getSelectCustom(dataGridViewNote);
            }
            catch (Exception err)
            {
                PopupTip.tipError(err.Message);
            }

            try
            {
                // fileterRepeat removes repeated numbers. If it throws, BirthDt is not assigned
                // here, and the dialog still opens.
                SendMs.BirthDt = FormMain.fileterRepeat(dt);
            }
            catch (Exception err)
            {
                PopupTip.tipError(err.Message);
            }
            dd.ShowDialog();
            accountBalance = pulic.getBalance(lblbalance);
            dd = null;
        }

        /// <summary>
        /// Personal (per-recipient) variant of the multi-record send. The recipient table goes to
        /// personalMs.PersonalDt.
        /// </summary>
        private void 发送个性短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送短信！");
                return;
            }
            personalMs dd = new personalMs();
            DataTable dt = new DataTable();
            try
            {
                // As in the plain send, a failure is shown and dt stays empty.
                dt = FormMain.getSelectCustom(dataGridViewNote);
            }
            catch (Exception err)
            {
                PopupTip.tipError(err.Message);
            }

            try
            {
                personalMs.PersonalDt = FormMain.fileterRepeat(dt);
            }
            catch (Exception err)
            {
                PopupTip.tipError(err.Message);
            }
            dd.ShowDialog();
            accountBalance = pulic.getBalance(lblbalance);
            dd = null;
        }

        /// <summary>
        /// 右键菜单-分组发送个性短信
        /// </summary>
        private void 发送个性短信ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Personal send to the whole selected group. The group key comes from the selected
            // node's Tag, as in the plain group send.
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送短信！");
                return;
            }
            TreeNode GroupNode = treeViewNote.SelectedNode;
            groupName = GroupNode.Tag.ToString();
            personalMs dd2 = new personalMs();
            personalMs.PersonalDt = FormMain.SendGroupSM(groupName);
            dd2.ShowDialog();
            accountBalance = pulic.getBalance(lblbalance);
        }

        private void FormJXT_Paint(object sender, PaintEventArgs e)
        {

        }

        private void FormJXT_Shown(object sender, EventArgs e)
        {

        }




        #endregion

        #region [删除短信]

        /// <summary>
        /// 删除短信
        /// </summary>
        private void 删除ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Deletes every selected message in the current box after confirmation. Any failure is
            // swallowed.
            try
            {
                if (!PopupTip.tipInformation("请确认，是否删除？"))
                {
                    return;
                }
                ArrayList uIDs = new ArrayList();
                System.Windows.Forms.DataGridViewSelectedRowCollection c = dataGridViewMessage.SelectedRows;
                for (int i = 0; i < c.Count; i++)
                {
                    // ViceTableSign is collected from each selected row as the key delSM removes
                    // by.
                    uIDs.Add(c[i].Cells["ViceTableSign"].Value.ToString());
                }
                // After deleting, the grid is reloaded at page 1, the menu is re-attached and the
                // tree is reloaded to update it.
                SMBox.delSM(uIDs, BoxName);

                //重载短信
                refeshBox();
                FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);

                IXLETOR.DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
            }
            catch
            { }
        }


        /// <summary>
        /// 右键菜单-保存短信内容至短信短语库
        /// 
        /// </summary>
        private void 保存短信内容到短语库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current row's content is saved to the phrase library. Empty content is refused
            // before the group picker opens.
            int rowIndex = dataGridViewMessage.CurrentRow.Index;
            transmitContent = dataGridViewMessage.Rows[rowIndex].Cells["短信内容"].Value.ToString();
            if (transmitContent != "")
            {
                msLibGroupSelect dd = new msLibGroupSelect();
                // Saving happens only when the picker closes with OK. AddData gets the group
                // chosen there through the static msLibGroupSelect.pid, and its returned text is
                // shown.
                if (dd.ShowDialog() == DialogResult.OK)
                {
                    PopupTip.tipOK(IXLETOR.DALFactory.library.AddData(transmitContent, msLibGroupSelect.pid));
                }

            }
            else
            {
                PopupTip.tipError("空内容不能保存到短语库！");
            }
        }
        #endregion

        #region [托盘右键事件]

        /// <summary>
        /// Handles custom window messages sent to this form. Each known ID unpacks a SENDDATASTRUCT
        /// from LParam and shows a popup with its lpData text for Constant.nTimeToStay. Handled IDs
        /// are not passed on. Every other message goes to the base handler.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            SENDDATASTRUCT dataStruct1;
            Type datatype;
            dataStruct1 = new SENDDATASTRUCT();
            // The struct's runtime type tells GetLParam what to marshal the LParam pointer into.
            datatype = dataStruct1.GetType();

            switch (m.Msg)
            {
                // The modify-info message shows a custom popup keyed by cusTipdekey.
                case MYMESSAGE://修改信息用
                    dataStruct1 = (SENDDATASTRUCT)m.GetLParam(datatype);
                    Business.Notify.custompopWindows(cusTipdekey, dataStruct1.lpData, Constant.nTimeToStay);
                    break;
                case BIRTHMESSAGE:
                    dataStruct1 = (SENDDATASTRUCT)m.GetLParam(datatype);
                    //系统统一的背景、顶部、中间、底部色、静态文本显示。
                    Notify.poupWindows(Constant.BIRTHTIP, dataStruct1.lpData, Constant.nTimeToStay);
                    break;
                // A second birthday message with its own title constant and popup method.
                case BIRTHMESSAGE1:
                    dataStruct1 = (SENDDATASTRUCT)m.GetLParam(datatype);
                    //系统统一的背景、顶部、中间、底部色、静态文本显示。
                    Notify.poup11Windows(Constant.BIRTHTIP1, dataStruct1.lpData, Constant.nTimeToStay);
                    break;
                // The advance-birthday, festival and balance messages each use their own title
                // constant and popup method.
                case BIRTHADVANCEMESSAGE:
                    dataStruct1 = (SENDDATASTRUCT)m.GetLParam(datatype);
                    Notify.AdvanceWindows(Constant.BIRTHTADVANCE, dataStruct1.lpData, Constant.nTimeToStay);
                    break;
                case FESTIVALMESSAGE:
                    dataStruct1 = (SENDDATASTRUCT)m.GetLParam(datatype);
                    Notify.festTip(Constant.FESTIVAL, dataStruct1.lpData, Constant.nTimeToStay);
                    break;
                case BALANCEMESSAGE:
                    dataStruct1 = (SENDDATASTRUCT)m.GetLParam(datatype);
                    Notify.banTip(Constant.BALANCESHORT, dataStruct1.lpData, Constant.nTimeToStay);
                    break;
                // Unknown messages must reach base.DefWndProc, or the form would stop handling
                // standard window messages.
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        #endregion

        /// <summary>
        ///3分钟定时器
        /// </summary>
        private void timerSET_Tick(object sender, EventArgs e)
        {
            // The first tick fires after the designer interval. Every tick then sets the interval
            // to 180000 ms (3 minutes).
            timerSET.Interval = 180000;
            //是否是离线开启
            if (JLogin.intChb != -1)
            {
                //取连接时间等
                pulic.getDCInfo();

                //接收短信
                pulic.receiveSm();

                //余额
                accountBalance = pulic.getBalance(lblbalance);

            }
        }

        private void btnSMSearch_Click(object sender, EventArgs e)
        {
            // Search mode sets isAll to shortseach, which a tree click clears again. The page
            // label and detail text are cleared first.
            lblSmPageInfo.Text = "";
            //跳转
            isAll = IXLETOR.Business.progressOnly.gotype.shortseach;
            txbSMDetail.Text = "";
            // A search scope must be chosen in cmbRegion. Its SelectedValue is the box searched.
            if (cmbRegion.Text == "")
            {
                PopupTip.tipOK("请先选择查找范围！");
                return;
            }
            // Both bounds are formatted as 24-hour yyyy-MM-dd HH:mm:ss strings. For example, 3:05
            // PM becomes 15:05:00.
            string dtBegin = this.dtpSMBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string dtEnd = dtpSMEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // The search fills the grid and page label but does not change pageNums or
            // currentPage.
            SMBox.SearchSmData(cmbRegion.SelectedValue.ToString(), this.dataGridViewMessage, dtBegin, dtEnd, txbKey.Text.Trim(), lblSmPageInfo);
        }

        private void menuItem14_Click(object sender, EventArgs e)
        {
            // Switches to this theme and ticks its menu item. The scrolling label turns blue only
            // for this theme.
            changeTheme("苹果系统风格");
            menuItem14.Checked = true;
            labelRoll.ForeColor = Color.Blue;
        }

        private void menuItem13_Click(object sender, EventArgs e)
        {
            // Switches to the other theme and ticks its menu item.
            changeTheme("水晶蓝");
            menuItem13.Checked = true;
        }

        #region [组菜单新增和删除]

        /// <summary>
        ///删除组内所有数据，不删除本级
        /// </summary>
        private void 删除组内数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A declined confirmation returns before any data is touched. Any failure is
            // swallowed.
            try
            {
                if (!PopupTip.tipInformation("是否删除组内数据，请确认？"))
                {
                    return;
                }
                // Only the contacts in the right-clicked group are removed. The group node stays, so
                // the tree is not reloaded, and the grid shows the selected group again.
                IXLETOR.DALFactory.fMNote.delGroupData(parentID.ToString());
                // The grid is refilled for the selected node's group, using the same list and
                // only-this-group option as the other refills.
                string groupid = treeViewNote.SelectedNode.Tag.ToString();

                IXLETOR.DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(), groupid, dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);

            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// Both radio handlers refill the grid the same way and pass rdbOnlyGroup.Checked, so that
        /// flag alone tells which mode is active.
        /// </summary>
        private void rdbOnlyGroup_CheckedChanged(object sender, EventArgs e)
        {

            string groupid = treeViewNote.SelectedNode.Tag.ToString();
            IXLETOR.DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(), groupid, dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);
        }



        private void rdbsonGroup_CheckedChanged(object sender, EventArgs e)
        {

            string groupid = treeViewNote.SelectedNode.Tag.ToString();
            IXLETOR.DALFactory.fMNote.fillDataGridView(cmbcustomlist.SelectedValue.ToString(), groupid, dataGridViewNote, lblcustomnum, rdbOnlyGroup.Checked);
        }






        private void FormJXT_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hides the tray icon when the form closes.
            notifyIconJXT.Visible = false;
        }

        /// <summary>
        /// 点击"短信互发消息"按钮
        /// 打开短短消息发送窗口
        /// </summary>
        private void btnSMSMessage_Click(object sender, EventArgs e)
        {
            // Opens the message-exchange dialog modally, then refreshes the balance.
            SmSmSend smForm = new SmSmSend();
            smForm.ShowDialog();
            accountBalance = pulic.getBalance(lblbalance);
        }

        private void tabPageMessage_Click(object sender, EventArgs e)
        {

        }
        private void tabPageSMSM_Click(object sender, EventArgs e)
        {

        }
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab loads its data when selected. Tab 1 loads the SMS tree, styles its date
            // pickers and attaches its menu. Tab 2 does the same for MMS, passing the account
            // name. Tab 0 loads nothing.
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    IXLETOR.DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
                    FormMain.skinDtp(new DateTimePicker[] { dtpSMBegin, dtpSMEnd });
                    FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
                    break;
                case 2:
                    IXLETOR.DALFactory.SMBox.loadMmTree2(treeViewMessage2, imageListSM, cmbRegion2, JLogin.accountName);
                    IXLETOR.DALFactory.FormMain.skinDtp(new DateTimePicker[] { this.dtpSMBegin2, this.dtpSMEnd2 });
                    IXLETOR.DALFactory.FormMain.setCMS(dataGridViewMessage2, contextMenuStripSendM2);
                    break;
            }
        }

        //短短信互发
        private void treeViewSMSM_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void btnSMSMFind_Click(object sender, EventArgs e)
        {

        }
        private void dataGridViewSMSM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridViewSMSM_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void 清空ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 导出记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports the box named by SMBoxName under a wait cursor. No row-count check is made
            // here, so every export uses the Excel filter.
            this.Cursor = Cursors.WaitCursor;
            DataTable dt = NoteBox.getImportSMDT(SMBoxName);
            if (dt == null)
            {
                PopupTip.tipOK("暂无记录可导出！");
            }
            else
            {
                // Same unpadded date-and-time default file name as the box export.
                saveFileDialogSMBox.FileName = DateTime.Now.ToString("yyyy-MM-dd") + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                saveFileDialogSMBox.Filter = Constant.EXCELFILTER;
                if (saveFileDialogSMBox.ShowDialog() == DialogResult.OK)
                {
                    NoteBox.ImportSM(dt, saveFileDialogSMBox.FileName);
                }
            }
            // The cursor is restored after either branch, but not if an exception escapes first.
            this.Cursor = Cursors.Arrow;
        }


        #region [批量发送个性短信]
        private void btnsendpersm_Click(object sender, EventArgs e)
        {
            // Has no offline check. Each step's failure is shown, and PersonalDt gets whatever dt
            // holds after both steps.
            personalMs dd = new personalMs();
            DataTable dt = new DataTable();
            try
            {
                dt = FormMain.getSelectCustom(dataGridViewNote);
            }
            catch (Exception ex)
            {
                PopupTip.tipError(ex.Message);
            }

            //这块是判断 假如客户从多个组选中了客户 没客户只部分选中 
            //这是为了提醒客户 重复号码自动被过滤掉了

            try
            {
                dt = FormMain.fileterRepeat(dt);
            }
            catch (Exception err)
            {
                PopupTip.tipError(err.Message);
            }

            personalMs.PersonalDt = dt;
            dd.ShowDialog();
            accountBalance = pulic.getBalance(lblbalance);
        }
        #endregion
        #region [发件人页]
        private void menuItem15_Click(object sender, EventArgs e)
        {


        }
        #endregion
        /// <summary>
        /// 客户表第三个查找 姓名
        /// </summary>
        private void txtCustomFind_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // AlltoHalf is applied to each keystroke in these text boxes.
            pulic.AlltoHalf(e);
        }

        private void txbFcskey_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }

        private void txbKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }

        private void txbSMDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }

        private void 接收短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Manual receive. It fetches new messages, then reloads the current box and the tree
            // to update them.
            pulic.receiveSm();
            refeshBox();
            IXLETOR.DALFactory.SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
        }

        private void treeViewMessage_Click(object sender, EventArgs e)
        {
            //左边树点击右键添加事件
            MouseEventArgs etmp = (MouseEventArgs)e;
            // Only a right click sets up the receive and resend menu items. As with AfterSelect,
            // the first three characters of the node text choose them.
            if (etmp.Button == MouseButtons.Right)
            {
                FormMain.setCMSReceiveSM(接收短信ToolStripMenuItem, treeViewMessage.SelectedNode.Text.Substring(0, 3), contextMenuStripMessage, 重新发送ToolStripMenuItem);
            }
        }

        private void dataGridViewMessage_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 多分组发送短信
        /// </summary>
        private void 多分组发送短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refuses the send while offline, before the group picker opens.
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送短信！");
                return;
            }
            MultiGroup Dg = new MultiGroup();
            Dg.label1.Text = "选择要发送短信的分组：";

            if (Dg.ShowDialog() == DialogResult.OK)
            {
                // The checked group IDs are read from the picker and cleared there. GroupSM builds
                // one recipient table from them.
                string[] groupIds = Dg.checkStr;
                Dg.checkStr = null;
                SendMs dd = new SendMs();
                SendMs.BirthDt = FormMain.GroupSM(groupIds);
                dd.ShowDialog();
                accountBalance = pulic.getBalance(lblbalance);
                //一次用完变量清空
                SendMs.BirthDt = null;
            }
        }

        private void 多分组发送个性短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送短信！");
                return;
            }
            MultiGroup Dg = new MultiGroup();
            Dg.label1.Text = "选择要发送个性短信的分组：";
            if (Dg.ShowDialog() == DialogResult.OK)
            {
                string[] groupIds = Dg.checkStr;
                Dg.checkStr = null;
                personalMs dd = new personalMs();
                personalMs.PersonalDt = FormMain.GroupSM(groupIds);
                dd.ShowDialog();
                accountBalance = pulic.getBalance(lblbalance);
                // personalMs.pdt is cleared after the dialog closes.
                personalMs.pdt = null;
            }
        }

        /// <summary>
        /// 短信箱分页
        /// </summary>
        private void btnSMPagePre_Click(object sender, EventArgs e)
        {
            // Previous and Next pass a relative step of -1 or +1 to smpage.
            smpage(-1, false);
        }
        private void btnSmPageNext_Click(object sender, EventArgs e)
        {
            smpage(1, false);
        }
        private void btnSmPageJump_Click(object sender, EventArgs e)
        {
            // Jump passes the spinner's value as an absolute page.
            int newpage = int.Parse(this.numericUpDownPage.Value.ToString());
            smpage(newpage, true);
        }

        /// <summary>
        /// 获取数据分页
        /// </summary>
        /// <param name="current">分页值</param>
        /// <param name="jump">是否跳转页 true跳转  false不是</param>
        private void smpage(int current, bool jump)
        {
            // A jump sets the page directly. Otherwise the step is added to currentPage.
            if (jump)
                currentPage = current;
            else
                currentPage += current;

            // Only 0 counts as below range. Previous from page 1 gives 0, so a message is shown
            // and the page returns to 1 without reloading.
            if (currentPage == 0)
            {
                PopupTip.tipOK("当前已经是第一页！");
                currentPage = 1;
            }
            else if (currentPage > pageNums)
            {
                PopupTip.tipOK("当前已经是最后一页！");
                currentPage = pageNums;
            }
            else
            {
                if (BoxName != null || BoxName != "")
                {
                    // The inbox again uses its own loader. The returned page number is stored back
                    // as currentPage.
                    if (BoxName == "JXT_SMInBox")
                    {
                        currentPage = SMBox.loadSMINDataPage(BoxName, this.dataGridViewMessage, this.lblSmPageInfo, this.numericUpDownPage, currentPage);
                    }
                    else
                    {
                        currentPage = SMBox.loadDataPage(BoxName, this.dataGridViewMessage, this.lblSmPageInfo, this.numericUpDownPage, currentPage);
                    }
                    //改变右键菜单
                    FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
                    txbSMDetail.Text = "";
                }
            }
        }


        /// <summary>
        /// 回复短信
        /// </summary>
        private void 回复ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // telItems holds the list entries. seenTels holds the 11-character numbers already
                // added, so each number appears once across the selected rows.
                ArrayList telItems = new ArrayList();
                ArrayList seenTels = new ArrayList();
                System.Windows.Forms.DataGridViewSelectedRowCollection dgsr = dataGridViewMessage.SelectedRows;

                for (int i = 0; i < dgsr.Count; i++)
                {

                    string ysTel = dgsr[i].Cells["手机号码"].Value.ToString().Trim();//原始值
                    // Exactly 11 characters is taken as a bare number. A repeat of 11 characters
                    // also fails the check below and is skipped.
                    if ((ysTel.Length == 11) && (!seenTels.Contains(ysTel)))
                    {
                        //添加
                        telItems.Add(ysTel);
                        seenTels.Add(ysTel);
                    }
                    else if (ysTel.Length > 11)//带星号
                    {
                        // Longer values are split into the last 11 characters as the number and
                        // the trimmed remainder as a label. "ABC 12345678901" becomes "12345678901
                        // ABC". Values shorter than 11 are dropped.
                        string str_0 = ysTel.Substring(0, ysTel.Length - 11).Trim();
                        string str_1 = ysTel.Substring(ysTel.Length - 11, 11);

                        if (!seenTels.Contains(str_1))
                        {
                            telItems.Add(str_1 + "   " + str_0);
                            seenTels.Add(str_1);
                        }
                    }
                }

                SendMs retmp = new SendMs();

                string[] tstr = (string[])telItems.ToArray(typeof(string));


                // BeginUpdate and EndUpdate bracket adding and checking the numbers, so the list
                // redraws once. Every number starts checked.
                retmp.checkedListBoxPhone.BeginUpdate();
                retmp.checkedListBoxPhone.Items.AddRange(tstr);

                //默认全部选中
                for (int i = 0; i < retmp.checkedListBoxPhone.Items.Count; i++)
                    retmp.checkedListBoxPhone.SetItemChecked(i, true);

                retmp.checkedListBoxPhone.EndUpdate();

                retmp.ShowDialog();
                accountBalance = pulic.getBalance(lblbalance);
            }
            catch
            { }
        }

        private void menuItem8_Click(object sender, EventArgs e)
        {
            // The mdb file name is appended to searchKey's result with no separator added, so that
            // result is used as a directory prefix.
            string gpath = IXLETOR.DALFactory.dbUpgrade.searchKey("捷信通");

            string jxt = "JieXinTong.mdb";

            string path1 = gpath + jxt;

            string msg = dbUpgrade.checkDB(path1);
            // A checkDB message ending in "?" is a question. When it is confirmed, the old
            // database is migrated into the current connection and the contact tree is reloaded.
            // Any other message is only shown.
            if (msg.EndsWith("?"))
            {
                //回复成功返回信息
                if (PopupTip.tipInformation(msg))
                {

                    dbUpgrade.DBMigrate(path1, IXLETOR.DALFactory.DbConnect.getConnection());

                    IXLETOR.DALFactory.fMNote.Load(treeViewNote);
                }
            }
            else
            {
                PopupTip.tipOK(msg);
            }
        }

        private void menuItem9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the detail dialog only when exactly one row is selected. The row's ViceTableSign
        /// and a table name go to static fields on smsIndetail.
        /// </summary>
        private void dataGridViewMessage_DoubleClick(object sender, EventArgs e)
        {
            //表示只选中了一条数据
            if (dataGridViewMessage.SelectedRows.Count == 1)
            {
                smsIndetail.viceSign = dataGridViewMessage.Rows[dataGridViewMessage.CurrentCell.RowIndex].Cells["ViceTableSign"].Value.ToString();
                // When column 5 is the box-name column, the row's own box label is mapped to its
                // table name. For example, "收件箱" becomes JXT_SMInBox. A label matching none is
                // passed unchanged.
                if (dataGridViewMessage.Columns[5].Name.ToString() == "信箱")
                {
                    string box = dataGridViewMessage.Rows[dataGridViewMessage.CurrentCell.RowIndex].Cells["信箱"].Value.ToString();
                    if (box != "" && box.Trim() == "收件箱")
                    {
                        //添加转换
                        box = "JXT_SMInBox";
                    }
                    else if (box != "" && box.Trim() == "失败箱")
                    {
                        box = "JXT_SMFailedBox";
                    }
                    else if (box != "" && box.Trim() == "草稿箱")
                    {
                        box = "JXT_SMDraftBox";
                    }
                    else if (box != "" && box.Trim() == "已发送")
                    {
                        box = "JXT_SMSentBox";
                    }
                    else if (box != "" && box.Trim() == "发信箱")
                    {
                        box = "JXT_SMOutBox";
                    }
                    smsIndetail.tname = box;
                    smsIndetail pmer = new smsIndetail();
                    pmer.ShowDialog();
                }
                else
                {
                    // Without a box column, every row belongs to the current box, so BoxName is
                    // used.
                    smsIndetail.tname = BoxName;
                    smsIndetail pmer = new smsIndetail();
                    pmer.ShowDialog();
                }
            }
        }
    }

}
