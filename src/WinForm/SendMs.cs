/*
 * Collects SMS text and recipient numbers, validates them, and hands them to the business-layer
 * send and save routines. prepareSendMs is the shared gate for preview, send and draft: it
 * rebuilds the public static message arrays, number list and schedule strings that those paths
 * then pass to sendMs. Sending runs on worker threads while a single reused Loading dialog is
 * shown modally on the UI thread; closeLd later closes it through Invoke. Number imports follow
 * the same dialog pattern through backgroundWorker1 and backgroundWorker2, with IsLeading
 * selecting the dialog's import captions. A signature from JLogin.ss, when non-empty, is appended
 * in 【】 to the text used for length checks, preview and sending.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IXLETOR.DALFactory;
using IXLETOR.Business;
using System.Threading;
using System.Data;
using System.Text;
namespace IXLETOR.WinForm
{
    public partial class SendMs : Form
    {
        //短信内容
        public static string[] msTelnum = null;
        /// <summary>
        /// Message parts built from the content plus the signature; prepareSendMs replaces it on
        /// every call, and in long mode it holds exactly one element.
        /// </summary>
        public static string[] msContent = null;
        /// <summary>
        /// Same split as msContent but built from the content without the signature; it is passed
        /// alongside msContent to the send and save calls.
        /// </summary>
        public static string[] msContentTrue = null;
        //短信发送条数
        public static string msCount = "";
        //定时发送时间
        public static string msTime = "";
        //短信格式
        public static string msforamt = "";

        //预览时间
        public static string previewTime = "";

        /// <summary>
        /// Reset to false at the start of prepareSendMs and set true only when the long-message
        /// checkbox is checked, so it reflects the most recent preparation.
        /// </summary>
        public static bool IsLong;
        public static string ss;
        public static bool notify;
        /// <summary>
        /// Page format text passed to sendMs.msContnt and balanceOK; prepareSendMs assigns it only
        /// while the page checkbox is enabled, otherwise it keeps its last value (initially empty).
        /// </summary>
        private string ft = "";
        /// <summary>
        /// One Loading instance serves both the import and the send progress dialogs; runLdFrm
        /// changes its captions before each ShowDialog.
        /// </summary>
        Loading ldFrm = new Loading();
        /// <summary>
        /// Kept for the form's lifetime so backgroundWorker2 can read StrTel after the modal search
        /// dialog closes.
        /// </summary>
        private SeekTelPhone frmSeek = new SeekTelPhone();
        /// <summary>
        /// Appended to the content in the balance check; it is empty at load and is not changed
        /// elsewhere in this class.
        /// </summary>
        private string endCon = "";
        /// <summary>
        /// Set as soon as the draft button is pressed, before any validation, and never reset in
        /// this class.
        /// </summary>
        public static bool IsSaveDraft = false;
        /// <summary>
        /// Set when the draft path finds the balance insufficient; the draft is still saved
        /// afterwards.
        /// </summary>
        public static bool IsBalanceShort = false;
        public static bool IsLeading = false;//txt和excel导入按钮只能执行一个
        /// <summary>
        /// Numbers handed in before the form loads; SendMs_Load imports them once, then clears the
        /// field so a later load does not add them again.
        /// </summary>
        public static DataTable BirthDt;
        public DataTable ExcelTeldt;
        /// <summary>
        /// Content forwarded into this form; SendMs_Load copies it into the message box and
        /// FormClosing clears it.
        /// </summary>
        public static string transmitCon;
        //定义一个分页数据集
        public DataSet PageDs;
        /// <summary>
        /// Delegate types for the methods that worker threads marshal to the UI thread with Invoke.
        /// </summary>
        private delegate void CloseLdFrm();
        private CloseLdFrm closeLdFrm;
        //关闭主窗体
        private delegate void CloseMainfm();
        private CloseMainfm closeMainfm;
        private delegate void RunLdFrm();
       
        public SendMs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rejects over-length content that has neither page numbering nor long mode selected, then
        /// runs the shared preparation and shows the preview modally.
        /// </summary>
        private void btnPreView_Click(object sender, EventArgs e)
        {
            string txb = "";
            if (JLogin.ss.Trim().Length == 0)
            {
                txb = txbMsContent.Text.Trim();
            }
            else
            {
                txb = txbMsContent.Text.Trim() + "【" + JLogin.ss.Trim() + "】";
            }
            // Over-length means the content plus signature exceeds Constant.smsfeelen; which
            // checkbox the tip asks for depends on which one SendMs_Load enabled.
            if (txb.Length > Constant.smsfeelen)
            {
                if (!ckbLongMs.Enabled && !ckblongmsPage.Checked)
                {
                    PopupTip.tipOK("短信内容超过" + Constant.SMSFEELEN + "字，请选择加入页码预览！");
                    return;
                }
                else if (ckbLongMs.Enabled && !ckbLongMs.Checked)
                {
                    PopupTip.tipOK("短信内容超过" + Constant.SMSFEELEN + "字，请选择长短信模式预览！");
                    return;
                }
            }
            // prepareSendMs fills the static arrays and schedule fields before the preview dialog
            // opens.
            if (prepareSendMs())
            {
                this.Cursor = Cursors.Arrow;//推送消息的时候，指针总是转圈圈。而且不光是指针，其他的窗口也会不相应。原因是所有线程的cursor被SET到WAIT状态
                MessagePreview msPreview = new MessagePreview();
                MessagePreview.msType = 1;
                msPreview.ShowDialog();
            }
        }

        //发送前条件的准备
        private bool prepareSendMs()
        {
            //是否发送成功的变量
            Boolean isSendSuccess = false;
            // Returns true only when content, numbers and, if scheduled, the send time are all
            // valid; each failure shows a tip and returns false.
            IsLong = false;
            if (txbMsContent.Text.Trim() == "")
            {
                PopupTip.tipOK("短信内容不能为空！");
                return isSendSuccess;
            }
            else
            {
                // The page format is taken whenever the page checkbox is enabled, i.e. when long
                // mode is unavailable, not only when it is checked.
                if (ckblongmsPage.Enabled)
                {
                    ft = comboBoxLongPage.Text;
                }
                if (JLogin.ss.Trim().Length == 0)
                {
                    //检查内容是否合规
                    if (!commonOperate.checkContent(txbMsContent.Text.Trim()))
                    {
                        return false;
                    }
                }
                else
                {
                    //检查内容是否合规
                    if (!commonOperate.checkContent(txbMsContent.Text.Trim() + "【" + JLogin.ss.Trim() + "】"))
                    {
                        return false;
                    }
                }
                if (JLogin.ss.Trim().Length == 0)
                {
                    // The compliance check and both msContnt calls use the same signature rule, so
                    // the text being checked matches what is split and sent.
                    msContent = sendMs.msContnt(txbMsContent.Text.Trim(), ft);
                }
                else
                {
                    msContent = sendMs.msContnt(txbMsContent.Text.Trim() + "【" + JLogin.ss.Trim() + "】", ft);
                }
                // msContentTrue is always split from the unsigned content, even when a signature
                // exists.
                msContentTrue = sendMs.msContnt(txbMsContent.Text.Trim(), ft);
                // Long mode discards the split results and sends the whole text as one part,
                // provided the signed text fits Constant.longsmslen.
                if (ckbLongMs.Checked)
                {
                    IsLong = true;
                    string msConTrue = "";
                    string msConFalse = "";
                    if (JLogin.ss.Trim().Length == 0)
                    {
                        msConTrue = txbMsContent.Text.Trim();
                    }
                    else
                    {
                        msConTrue = txbMsContent.Text.Trim() + "【" + JLogin.ss.Trim() + "】";
                    }
                    msConFalse = txbMsContent.Text.Trim() ;
                    // The limit is applied to the signed text, so the signature counts toward
                    // Constant.longsmslen.
                    if (msConTrue.Length > Constant.longsmslen)
                    {
                        PopupTip.tipError("短信内容过长，不能超出" + Constant.longsmslen + "字！");
                        return isSendSuccess;
                    }
                    else
                    {
                        msContent = new string[1];
                        msContentTrue = new string[1];
                        msContent[0] = msConTrue;
                        msContentTrue[0] = msConFalse;
                    }
                }
                // With an empty list the method stops here; numbers are read from the list only
                // when it has items.
                if (checkedListBoxPhone.Items.Count > 0)
                {
                    msTelnum = sendMs.getTelNum(checkedListBoxPhone);
                }
                else
                {
                    PopupTip.tipOK("手机号码不能为空！");
                    return isSendSuccess;
                }
                // msCount is fixed at "1" for every prepared message.
                msCount = "1";

                if (ckbatTimeSend.Checked)
                {
                    string dateTime, hourTime, minTime;
                    // The schedule string is built from the picker's date and the two spinners;
                    // the spinners limit hour to 0–23 and minute to 0–59.
                    dateTime = dateTimePicker1.Value.Date.ToString("yyyyMMdd");
                    hourTime = numericUpDownHour.Value.ToString();
                    minTime = numericUpDownMinute.Value.ToString();
                    // Zero-pads single digits: hour 9 and minute 5 become "09" and "05", so msTime
                    // ends in "090500" after the yyyyMMdd date.
                    if (hourTime.Length == 1) hourTime = "0" + hourTime;
                    if (minTime.Length == 1) minTime = "0" + minTime;
                    // previewTime is a displayable "short date HH:mm:00" form used for validation
                    // and passed to the send and save calls.
                    previewTime = dateTimePicker1.Value.ToShortDateString() + " " + hourTime + ":" + minTime + ":00";
                    // A time rejected by commonOperate.IsValueDate aborts preparation with the
                    // scheduled-time error tip.
                    if (commonOperate.IsValueDate(previewTime))
                    {
                        // Example: a date followed by hour "09" and minute "05" gives yyyyMMdd +
                        // "0905" + "00", a 14-character string.
                        msTime = dateTime + hourTime + minTime + "00";
                    }
                    else
                    {
                        PopupTip.tipError(Constant.ATTIMEERROR);
                        return isSendSuccess;
                    }
                }
                else
                {
                    // Clearing both strings marks the message as immediate for the send calls.
                    previewTime = "";
                    msTime = "";
                }

                isSendSuccess = true;
                return isSendSuccess;
            }
        }

        //窗体加载事件
        private void SendMs_Load(object sender, EventArgs e)
        {
            CheckForIllegalCrossThreadCalls = false;
            if (JLogin.ss.Trim().Length != 0)
            {
                lblSign.Visible = true;
                lblSign.Text = lblSign.Text + "【" + JLogin.ss.Trim() + "】";
            }
           
            // Skins every control, then applies per-control skin settings and the
            // signature/picture background colours.
            skinContainer.skinAllControl(this);
            skinContainer.skinDTP(dateTimePicker1);
            skinContainer.SkinWindowSet(txbMsContent.Handle, 4);
            skinContainer.SkinWindowSet(lblSign.Handle, 4);
            skinContainer.SkinWindowSet(txtSMSPreview.Handle, 4);
            skinContainer.SkinWindowSet(lblMsContent.Handle, 4);
            skinOtherControl();
            //默认页码格式
            comboBoxLongPage.Text = comboBoxLongPage.Items[0].ToString();

            //导入生日提醒的号码
            try
            {
                // Birthday numbers are deduplicated, added to the list and counted; any exception
                // during this import is swallowed so the form still loads.
                if (BirthDt != null)
                {
                    if (BirthDt.Rows.Count > 0)
                    {
                        BirthDt = pulic.removeIllegaleRepeat3(BirthDt);
                        sendMs.birthTip(BirthDt, checkedListBoxPhone);
                        sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
                        // Cleared after a successful import so the same numbers are not added
                        // twice.
                        BirthDt = null;
                    }
                }
            }
            catch
            { 
            }
            
            //接收转发内容
            txbMsContent.Text = transmitCon;

            //区别长短信模式和分多条发送模式选择按钮
            if (Constant.longsmsfeelen > 0)
            {
                // When Constant.longsmsfeelen is positive only long mode is offered; otherwise
                // only page numbering is, so the two options never apply together.
                ckbLongMs.Enabled = true;
                ckblongmsPage.Enabled = false;
            }
            else
            {
                ckbLongMs.Enabled = false;
                ckblongmsPage.Enabled = true;
            }
            // Initialises the character-count and long-message labels, then computes the count for
            // any forwarded content.
            endCon = "";
            sendMs.setLenSmInfo(lblLongmsScript);
            sendMs.setSmInfo(lblMsContent);//初始化显示字数
            contentCount();
        }

        //发送按钮
        private void btnSendMs_Click(object sender, EventArgs e)
        {
            // JLogin.intChb of -1 blocks sending entirely with an offline tip.
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送短信！");
            }
            else
            {
                // The first entry of pulic.getBalance is read as the total balance.
                List<string> li = pulic.getBalance();
                string sumBalance;//总余额
                if (li != null && li.Count > 0)
                {
                    sumBalance = li[0];
                    try
                    {
                        // Integer division means balances below 10 are rejected: "9" gives 0 and
                        // stops, "10" gives 1 and continues. A non-numeric value throws, the
                        // exception is ignored and sending continues.
                        if (Convert.ToInt32(sumBalance) / 10 <= 0)
                        {
                            PopupTip.tipOK(" 对不起，您的短信余额不足，请充值！");
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                string txb = "";
                if (JLogin.ss.Trim().Length == 0)
                {
                    txb = txbMsContent.Text.Trim();
                }
                else
                {
                    txb = txbMsContent.Text.Trim() + "【" + JLogin.ss.Trim() + "】";
                }
                // Same over-length rule as the preview button, checked before any state is
                // prepared.
                if (txb.Length > Constant.smsfeelen)
                {
                    if (!ckbLongMs.Enabled && !ckblongmsPage.Checked)
                    {
                        PopupTip.tipOK("短信内容超过" + Constant.smsfeelen + "字，请选择加入页码发送！");
                        return;
                    }
                    else if (ckbLongMs.Enabled && !ckbLongMs.Checked)
                    {
                        PopupTip.tipOK("短信内容超过" + Constant.smsfeelen + "字，请选择长短信模式发送！");
                        return;
                    }
                }
                // After preparation, long mode checks balance against the numbers and single part;
                // otherwise balanceOK checks it from the content, page format and list.
                if (prepareSendMs())
                {
                    if (ckbLongMs.Checked)
                    {
                        if (!sendMs.longMsBalanceOk(msTelnum, msContent))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (!sendMs.balanceOK(lblMsContent, txbMsContent.Text.Trim() + endCon, ft, checkedListBoxPhone, ckbLongMs))
                        {
                            return;
                        }
                    }
                    // The progress dialog and the send run on separate threads; runLdFrm marshals
                    // itself to the UI thread, while smSend closes the dialog when it finishes.
                    new Thread(new ThreadStart(runLdFrm)).Start();
                    new Thread(new ThreadStart(smSend)).Start();                    
                }
            }
        }

        //运行进度条窗体
        private void runLdFrm()
        {
            // Called from worker threads; Invoke re-enters this method on the UI thread, so the
            // calling thread waits until the modal dialog closes.
            if (this.InvokeRequired)
            {
                this.Invoke(new RunLdFrm(runLdFrm));
            }
            else
            {
                //号码导入的时候
                if (IsLeading)
                {
                    // Import mode hides the cancel button and uses import captions; IsLeading is
                    // cleared only after the dialog closes.
                    ldFrm.Text = "号码导入";
                    ldFrm.btnCancle.Visible = false;
                    ldFrm.lbInfo.Text = "正在导入号码...";
                    ldFrm.ShowDialog(this);
                    IsLeading = false;
                }
                else
                {
                    ldFrm.Text = "信息发送";
                    ldFrm.lbInfo.Text = "正在发送信息...";
                    // Send mode leaves the cancel button as it is, so it remains visible if an
                    // import hid it earlier.
                    ldFrm.ShowDialog(this);
                }
                
            }

        }
        
        private void runLdFrm2()
        {
          
        }

        //立即发送成功
        public void sendOK()
        {
            // Starts another send with the current static arrays when sendMs.isSend is true.
            if (sendMs.isSend)
            {
                new Thread(new ThreadStart(smSend)).Start();
            }
        }

        //关闭进度条窗体
        private void closeLdFm()
        {
            // Must run on the UI thread; closeLd invokes it there.
            ldFrm.Close();
        }

      //满足条件进度条窗体关闭
        private void closeLd()
        {
            // Invoke blocks the caller until ldFrm.Close has run on the UI thread.
            closeLdFrm = new CloseLdFrm(closeLdFm);
            Invoke(closeLdFrm);
        }

      //关闭主窗体
        private void closeMain()
        {
            Close();
        }
        //短信发送
        public void smSend()
        {
            //发送短信写本地记录日志
            Constant.boollog = true;
            // Runs on a worker thread and reads the checkbox and static arrays that prepareSendMs
            // filled just before.
            skinContainer.SkinThread();
            Loading form = new Loading();
            // Long mode sends the single-part arrays; otherwise the split parts are sent. Both
            // receive this form and the schedule strings.
            if (ckbLongMs.Checked)
            {
                sendMs.sendLongMessage(msTelnum, msContent, msTime, this, previewTime,msContentTrue);
            }
            else
            {
                sendMs.sendMessage(msTelnum, msContent, msTime, this, previewTime,msContentTrue);
                
            }
            // The dialog is closed from yet another thread; the short sleep gives that close a
            // moment to proceed before the form itself may close.
            new Thread(new ThreadStart(closeLd)).Start();
            System.Threading.Thread.Sleep(100);          
            //发送成功关闭整个窗体
            if (Constant.isClose)
            {
                // When Constant.isClose is set after sending, the whole form is closed on the UI
                // thread.
                closeMainfm = new CloseMainfm(closeMain);
                Invoke(closeMainfm);
            }

        }

        //添加新手机号码
        private void btnAddnewTel_Click(object sender, EventArgs e)
        {
            addNum();
        }

        //添加新手机号码
        private void addNum()
        {
            // Empty input is ignored; otherwise the text is converted with pulic.ToDBC, added to
            // the list, the box is cleared and the counts are refreshed.
            if (txbNewTel.Text != "")
            {
                string t = pulic.ToDBC(txbNewTel.Text.Trim());
                sendMs.AddTelNumNew(t, checkedListBoxPhone);
                txbNewTel.Text = "";
                sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
            }
        }
        //清空短信内容
        private void btnClearms_Click(object sender, EventArgs e)
        {
            txbMsContent.Text = "";
        }

        //关闭发送短信窗体
        private void btnClose_Click(object sender, EventArgs e)
        {
            BirthDt = null;
            Close();
        }

        //打开短语库
        private void btnOpenLibary_Click(object sender, EventArgs e)
        {
            MsLibary mslib = new MsLibary();
            mslib.btnSave.Text = "确定";
            MsLibary.IsSend = true;
            mslib.ShowDialog();//以模式窗体弹出
            // Inserts the phrase chosen in the library dialog at the caret position instead of
            // replacing the existing text.
            txbMsContent.Text = txbMsContent.Text.Insert(txbMsContent.SelectionStart, MsLibary.msContent);
        }

        public static string filePathNew;

        //号码导入txt和Excel
        private void btnTelsImport_Click(object sender, EventArgs e)
        {
             // The file dialog is bracketed by two SkinWindowSet calls on this form, before
             // showing it and after it closes.
             skinContainer.SkinWindowSet(this.Handle, 2);
             try
             {
                 openFileDialog1.FileName = "";
                 openFileDialog1.Filter = "文本文件(*.txt);Excel文件(*.xls);Excel2007文件(*.xlsx);Csv文件(*.csv)Wps文件(*.et)|*.txt;*.xls;*.xlsx;*.csv;*.et";
                 if (openFileDialog1.ShowDialog() == DialogResult.OK)
                 {
                     // Marks an import so runLdFrm shows import captions.
                     IsLeading = true;
                     filePathNew = openFileDialog1.FileName;
                     // Text and CSV files are read by backgroundWorker1 while the progress dialog
                     // is shown; other types go to the Excel column selector, which is shown
                     // non-modally with this form as owner.
                     if (filePathNew.EndsWith(".txt") || filePathNew.EndsWith(".csv"))
                     {
                         new Thread(new ThreadStart(runLdFrm)).Start();                        
                         backgroundWorker1.RunWorkerAsync();
                         Enabled = true;
                     }
                     else
                     {
                         ExcelColSelect select = new ExcelColSelect(this);
                         ExcelColSelect.ExcelPath = filePathNew;
                         select.Show(this);
                     }
                 }
                 skinContainer.SkinWindowSet(this.Handle, 3);
             }
             catch (Exception ex)
             {
                 string msg = "号码导入事件出错！";
                 // Any failure is logged through NoteImport.WriteErrLog and not shown to the user.
                 NoteImport.WriteErrLog(msg, ex);
             }
        }

        //保存短语库
        private void btnSaveLibary_Click(object sender, EventArgs e)
        {
            if (txbMsContent.Text.Trim() != "")
            {
                msLibGroupSelect group = new msLibGroupSelect();
                // The phrase is saved only if a group is confirmed; library.AddData's returned
                // text is shown as the tip.
                if (group.ShowDialog() == DialogResult.OK)
                {                  
                    PopupTip.tipOK(library.AddData(txbMsContent.Text.Trim(), msLibGroupSelect.pid));//添加新模板
                }
            }
            else
            {
                PopupTip.tipOK("内容为空不能保存短语库！");
            }
        }
     
        //保存到草稿箱
        private void btnDraft_Click(object sender, EventArgs e)
        {
            // Draft saving requires numbers and content, then runs the full preparation; a
            // preparation failure returns without saving.
            IsSaveDraft = true;
            string Sms = txtSMSPreview.Text.Trim();
            if (checkedListBoxPhone.Items.Count <= 0)
            {
                PopupTip.tipOK("没有选择手机号码，请添加！");
                return;
            }
            else if (txbMsContent.Text.Trim() == "")
            {
                PopupTip.tipOK("短信内容不能为空！");
                return;
            }
            else
            {
                if (prepareSendMs())
                {
                    if (ckbLongMs.Checked)
                    {
                        if (!sendMs.longMsBalanceOk(msTelnum, msContent))
                        {
                            // Insufficient balance does not stop the draft; it only sets the flag
                            // before saving.
                            IsBalanceShort = true;
                        }
                    }
                    else
                    {
                        if (!sendMs.balanceOK(lblMsContent, txbMsContent.Text.Trim(), ft, checkedListBoxPhone, ckbLongMs))
                        {
                            IsBalanceShort = true;
                        }
                    }                    
                }
                else
                {
                    return;
                }

                // Long or normal save is chosen from the preview text length, which includes the
                // signature, against Constant.smsfeelen; the long save takes the raw unsigned
                // content.
                if (Sms.Length > Constant.smsfeelen)
                {
                    sendMs.SaveLongMessage(msTelnum, txbMsContent.Text.ToString().Trim(), msTime, this, previewTime);
                }
                else
                {
                    sendMs.SaveMessage(msTelnum, msContent, msTime, this, previewTime,msContentTrue);
                }
               // The form closes after either save.
               Close();
            }

        }

        #region Link标签
        /// <summary>
        /// 全选
        /// </summary>
        private void linkLblall_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each list action is followed by TotalTel so the count label matches the new check
            // states.
            sendMs.AllOrNoSelect(checkedListBoxPhone, true);
            sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
        }

        /// <summary>
        /// 不选
        /// </summary>
        private void linkLblNo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendMs.AllOrNoSelect(checkedListBoxPhone, false);
            sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
        }

        /// <summary>
        /// 反选
        /// </summary>
        private void linkLblInvert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Inverts the check state of items through sendMs.InvertSelect.
            sendMs.InvertSelect(checkedListBoxPhone);
            sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
        }

        /// <summary>
        /// 清空按钮
        /// </summary>
        private void linkLblClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clears the list through sendMs.allClear; the following TotalTel refreshes the
            // counts.
            sendMs.allClear(checkedListBoxPhone);
            sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
        }
        #endregion

        //保存号码
        private void btnSaveTels_Click(object sender, EventArgs e)
        {
            skinContainer.SkinWindowSet(this.Handle, 2);
            // With an empty list no file dialog is shown, but both skin calls still run.
            if (checkedListBoxPhone.Items.Count > 0)
            {
                saveFileDialog1.FileName = "";
                saveFileDialog1.Filter =
                    "文本文件(*.txt)|*.txt";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    sendMs.SaveTel(saveFileDialog1.FileName, checkedListBoxPhone);
                }
            }
            skinContainer.SkinWindowSet(this.Handle, 3);
        }

        //通讯录导入
        private void btnImportNote_Click(object sender, EventArgs e)
        {
            noteSelect noteSelect = new noteSelect();
            noteSelect.ShowDialog();
            // A null telTrue means the address-book dialog returned nothing, so the list is left
            // unchanged.
            if (noteSelect.telTrue != null)
            {
                sendMs.strNote4(noteSelect.telTrue, checkedListBoxPhone);
                sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
            }
        }

        #region "内容改变事件"

        //显示字数
        private void txbMsContent_TextChanged(object sender, EventArgs e)
        {
            // Refreshes the count label, then mirrors the signed content into the preview; empty
            // content clears the preview so the signature is not shown alone.
            contentCount();
            string Sms = "";
            if (JLogin.ss.Trim().Length == 0)
            {
                Sms = txbMsContent.Text.ToString();
            }
            else
            {
                Sms = txbMsContent.Text.ToString() + "【" + JLogin.ss.Trim() + "】";
            }
            if (txbMsContent.Text.ToString().Length != 0)
            {
                txtSMSPreview.Text = Sms;
            }
            else
            {
                txtSMSPreview.Text = "";
            }

        }
      
        //显示字数
        private void contentCount()
        {
            string pageFt = "";
            string Sms = "";
            // The page format counts only while the page checkbox is checked; an empty format is
            // passed otherwise.
            if (ckblongmsPage.Checked)
            {
                pageFt = comboBoxLongPage.Text;
            }
            if (JLogin.ss.Trim().Length == 0)
            {
                Sms = txbMsContent.Text.Trim();
            }
            else
            {
                Sms = txbMsContent.Text.Trim() + "【" + JLogin.ss.Trim() + "】";
            }

            // sendMs.contentTip writes the length and part count into lblMsContent using the
            // signed text and long-mode state.
            sendMs.contentTip(lblMsContent, Sms, pageFt, ckbLongMs.Checked);
        }
       
        #endregion

        private void txbNewTel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter in the new-number box adds the number, same as the add button.
                addNum();
            }
        }

        private void txbNewTel_TextChanged(object sender, EventArgs e)
        {
        }

        //页码选择事件
        private void ckblongmsPage_CheckedChanged(object sender, EventArgs e)
        {
            // The format list is usable only while page numbering is checked; the count is
            // recomputed because page labels change the length.
            comboBoxLongPage.Enabled = ckblongmsPage.Checked;
            //调用字数计算
            contentCount();
        }

        private void lklbFirst_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // FillClb takes a zero-based page index while the spinner is one-based: page 1 is
            // index 0.
            sendMs.FillClb(checkedListBoxPhone, 0);
            numericUpDownPage.Value = 1;
        }

        private void lklbLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The last page index is the spinner maximum minus one, e.g. maximum 5 loads index 4
            // and shows page 5.
            int i = (int)numericUpDownPage.Maximum-1;
            sendMs.FillClb(checkedListBoxPhone, i--);
            numericUpDownPage.Value = (numericUpDownPage.Maximum);
        }

        private void lklbLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Converts the chosen one-based page to a zero-based index: value 3 loads index 2.
            int i = (int)numericUpDownPage.Value;
            sendMs.FillClb(checkedListBoxPhone, --i);
        }
   

        private void txbNewTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            inputValidate(e);
        }

        #region 新增号码框控制输入方法
        //新增号码框控制输入数字
        private void inputValidate(KeyPressEventArgs e)
        {
            // Non-digit keys are swallowed; backspace and '.' are then let through again.
            byte[] ch = System.Text.Encoding.Default.GetBytes(e.KeyChar.ToString());
            if (!Char.IsDigit(e.KeyChar) && ch[0] != 22)
                e.Handled = true;//将事件KeyPress掠过！
            if (e.KeyChar == 8 || e.KeyChar == '.')
                e.Handled = false;//除了退格与小数点外，其它不接受不可显示的字符。当选择了小数点接收格式时，可接受小数点符号
            //把全角数字转换为半角数字
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
            {
                // Full-width digits U+FF10–U+FF19 shift down by 65248 to ASCII: 65296 ('０')
                // becomes 48 ('0').
                e.KeyChar = (char)(e.KeyChar - 65248);
            }

        }
       
        #endregion

        private void ckbatTimeSend_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ckbLongMs_CheckedChanged(object sender, EventArgs e)
        {
            //调用字数计算
            contentCount();
        }

        //单击手机号码框事件
        private void checkedListBoxPhone_Click(object sender, EventArgs e)
        {
        }

        private void comboBoxLongPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            //调用字数计算
            contentCount();
        }

        //输入内容文本框   键控制
        private void txbMsContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // pulic.AlltoHalf is applied to each key typed into the content box.
            pulic.AlltoHalf(e);
        }

        private void SendMs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the hand-off fields so the next SendMs starts without forwarded content or
            // birthday numbers.
            transmitCon = "";
            BirthDt = null;
        }

        //号码搜索
        private void btnSeekTel_Click(object sender, EventArgs e)
        {
            // The search dialog is modal, so StrTel is set before the worker reads it.
            frmSeek.ShowDialog();
            // The search result is added to the list off the UI thread by backgroundWorker2.
            backgroundWorker2.RunWorkerAsync();
        }

        //取出号码
        private void checkedListBoxPhone_MouseUp(object sender, MouseEventArgs e)
        {
            int count = checkedListBoxPhone.Items.Count;
            int sel = checkedListBoxPhone.CheckedItems.Count;
            // Example: 120 items with 30 checked shows "手机号码共120个\r\n选择共30个".
            lbltelStatus.Text = "手机号码共" + count.ToString() + "个\r\n选择共" + sel.ToString() + "个";
        }

        //导入号码
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            skinContainer.SkinThread();
            // Repeats the extension test because filePathNew is static and could change before the
            // worker runs.
            if (filePathNew.EndsWith(".txt") || filePathNew.EndsWith(".csv"))
            {
                sendMs.ImportTxtTel(filePathNew, checkedListBoxPhone, pnlPage, numericUpDownPage, true, txbMsContent);
                sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
            }
            // Closes the progress dialog started by btnTelsImport_Click once the import finishes.
            new Thread(new ThreadStart(closeLd)).Start();
        }
        
        //搜索号码
        private void backgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // IsLeading is set so the progress dialog uses import captions, and is cleared here
            // when the worker finishes.
            IsLeading = true;
            if (frmSeek.StrTel != null)
            {
                new Thread(new ThreadStart(runLdFrm)).Start();
                sendMs.strNote3(frmSeek.StrTel, checkedListBoxPhone);
                int count = checkedListBoxPhone.Items.Count;
                int sel = checkedListBoxPhone.CheckedItems.Count;
                lbltelStatus.Text = "手机号码共" + count.ToString() + "个\r\n选择共" + sel.ToString() + "个";
                new Thread(new ThreadStart(closeLd)).Start();
            }
            // runLdFrm also clears IsLeading when its dialog closes.
            IsLeading = false;
        }
        
        //双击手机号码列表
        private void checkedListBoxPhone_DoubleClick(object sender, EventArgs e)
        {
        }

        //按皮肤设置签名标签和图片背景色
        public void skinOtherControl()
        {
            // Matches the current skin name to one background colour applied to both the signature
            // label and picture box.
            string skinName = skinContainer.getSkinSName();
            if (skinName == "love")
            {
                lblSign.BackColor = Color.FromArgb(255, 228, 225);
                pictureBox1.BackColor = Color.FromArgb(255, 228, 225);
            }
            else if (skinName == "sundaze")
            {
                lblSign.BackColor = Color.FromArgb(245, 245, 226);
                pictureBox1.BackColor = Color.FromArgb(245, 245, 226);
            }
            else if (skinName == "Blueblack")
            {
                lblSign.BackColor = Color.FromArgb(90, 168, 209);
                pictureBox1.BackColor = Color.FromArgb(90, 168, 209);
            }
            else if (skinName == "belv")
            {
                lblSign.BackColor = Color.FromArgb(112, 190, 231);
                pictureBox1.BackColor = Color.FromArgb(112, 190, 231);
            }
            else if (skinName == "office2007")
            {
                lblSign.BackColor = Color.FromArgb(191, 219, 255);
                pictureBox1.BackColor = Color.FromArgb(191, 219, 255);
            }
            else if (skinName == "onion")
            {
                lblSign.BackColor = Color.FromArgb(238, 174, 76);
                pictureBox1.BackColor = Color.FromArgb(238, 174, 76);
            }
            else
            {
                // Any skin name not listed falls back to RGB 238,238,238.
                lblSign.BackColor = Color.FromArgb(238, 238, 238);
                pictureBox1.BackColor = Color.FromArgb(238, 238, 238);
            }
        }

        public static string[,] telContent;
    }
}
