/*
 * Previews a pending text message send in a list and, on Send, runs the send off the UI thread.
 * The static msType, set before the form opens, picks both where the preview data comes from
 * (static fields of the composing forms) and which send routine runs: 1 plain, 2 personalised, 3
 * Excel, 4 international. For types 1 to 3 the worker thread checks the balance first. It then
 * starts a helper thread that shows the Loading dialog modally on the UI thread, runs the send,
 * and closes the dialog and this form through Invoke. ldClosed and sendThread keep the dialog from
 * appearing late and stop a second concurrent send.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    public partial class MessagePreview : Form
    {
        public MessagePreview()
        {
            InitializeComponent();//预览
        }
        /// <summary>
        /// msType must be set before the form loads. A value outside 1 to 4 leaves the list empty,
        /// and Send then closes the form without sending.
        /// </summary>
        public static int msType;//用于判断是哪种情况的短信预览
        private delegate void CloseLdFrm();
        CloseLdFrm closeLdFrm;
        private delegate void CloseMainfm();
        CloseMainfm closeMainfm;
        /// <summary>
        /// 进度条
        /// </summary>
        Loading ldFrm = new Loading();
        /// <summary>
        /// Set on the UI thread once closeLdFm has run, so a later show of ldFrm is skipped.
        /// </summary>
        private bool ldClosed;
        /// <summary>
        /// The thread started by the last Send click; a new click is ignored while it is alive.
        /// </summary>
        private Thread sendThread;
        private void MessagePreview_Load(object sender, EventArgs e)
        {

            skinContainer.skinAllControl(this);

            switch (msType)
            {
                case 1:
                    sendMs.msPreview(listViewmsPreview, SendMs.msCount, SendMs.msTelnum, SendMs.msContent, SendMs.previewTime);//普通短信
                    break;
                case 2:
                    sendMs.personMsPrepare(listViewmsPreview, personalMs.ft, personalMs.msTelContent, personalMs.previewTime, personalMs.msCount, personalMs.Islong);//个性化短信
                    break;
                case 3:
                    sendMs.ExcelPre(listViewmsPreview, ExcelMs.ft, ExcelMs.telContent, ExcelMs.msCount, ExcelMs.isLong);//Excel
                    break;
                case 4:
                    sendMs.SMSMPre(listViewmsPreview, SmSmSend.msTelnum, SmSmSend.msContent, SmSmSend.msTime, SmSmSend.msCount);//国际短信
                    break;
                default:
                    break;
            }

        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void listViewmsPreview_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the content subitem (index 2) of the first selected row. With nothing
            // selected, the box keeps its previous text.
            if (listViewmsPreview.SelectedItems.Count > 0)
            {
                txbContent.Text = listViewmsPreview.SelectedItems[0].SubItems[2].Text.ToString();
            }
        }
        /// <summary>
        /// 运行提示窗口
        /// </summary>
        private delegate void RunLdFrm();
        private void runLdFrm()
        {
            // runLdFrm is started on its own thread, so it re-enters itself on the UI thread
            // through Invoke. Invoke then blocks that helper thread until the modal dialog closes.
            if (this.InvokeRequired)
            {
                this.Invoke(new RunLdFrm(runLdFrm));
            }
            else
            {
                // closeLdFm may already have run if the send finished before this call reached the
                // UI thread. Showing the dialog then would leave it open with nothing left to
                // close it.
                if (this.ldClosed)
                {
                    return;
                }
                this.ldFrm.Text = "信息发送";
                this.ldFrm.lbInfo.Text = "正在发送信息...";
                this.ldFrm.ShowDialog(this);
            }

        }
        private void closeLdFm()
        {
            this.ldClosed = true;
            this.ldFrm.Close();
        }
        /// <summary>
        /// Invoke waits until closeLdFm finishes on the UI thread, so ldClosed is already set when
        /// closeLd returns.
        /// </summary>
        private void closeLd()
        {
            this.closeLdFrm = new CloseLdFrm(closeLdFm);
            this.Invoke(closeLdFrm);
        }
        /// <summary>
        /// 用于关闭主窗口
        /// </summary>
        private void closeMain()
        {
            this.Close();
        }
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送短信！");
                return;
            }

            // Clicks are ignored while the previous send thread is alive. Once that thread ends,
            // even through an early return, a new click starts another send.
            if (this.sendThread != null && this.sendThread.IsAlive)
            {
                return;
            }
            Thread SendSmsThread = new Thread(new ThreadStart(smSend));//新开一个线程，防止出错
            this.sendThread = SendSmsThread;
            SendSmsThread.Start();
        }
        /// <summary>
        /// 短信发送
        /// </summary>
        private void smSend()
        {

            skinContainer.SkinThread();
            // A failed balance check returns before the loading dialog starts and before the close
            // steps below run, so the form stays open for another try.
            switch (msType)
            {
                case 1:
                    if (SendMs.IsLong)
                    {
                        if (!sendMs.longMsBalanceOk(SendMs.msTelnum, SendMs.msContent))
                        {
                            return;
                        }
                        Thread longSms = new Thread(new ThreadStart(this.runLdFrm));
                        longSms.Start();
                        // The send runs synchronously on this worker thread while the loading
                        // dialog shows from its own thread.
                        sendMs.sendLongMessage(SendMs.msTelnum, SendMs.msContent, SendMs.msTime, this, SendMs.previewTime, SendMs.msContentTrue);//长短信发送
                    }
                    else
                    {
                        if (!sendMs.msBalanceOK(SendMs.msTelnum, SendMs.msContent))
                        {
                            return;
                        }
                        Thread Sms = new Thread(new ThreadStart(this.runLdFrm));
                        Sms.Start();
                        sendMs.sendMessage(SendMs.msTelnum, SendMs.msContent, SendMs.msTime, this, SendMs.previewTime, SendMs.msContentTrue);//短信发送
                    }
                    break;
                case 2:
                    if (personalMs.Islong)
                    {
                        if (!sendMs.PersonLongMsBalance(personalMs.msTelContent))
                        {
                            return;
                        }
                        Thread longSms = new Thread(new ThreadStart(this.runLdFrm));
                        longSms.Start();
                        sendMs.sendPersonLongMs(personalMs.msTelContent, personalMs.msTime, personalMs.previewTime, personalMs.msTelContentTrue);//长短信发送
                    }
                    else
                    {
                        if (!sendMs.PersonMsBalance(personalMs.msTelContent, personalMs.ft))
                        {
                            return;
                        }
                        Thread P = new Thread(new ThreadStart(this.runLdFrm));
                        P.Start();
                        sendMs.sendPersonMs(personalMs.msTelContent, personalMs.msTime, personalMs.ft, personalMs.previewTime, personalMs.msTelContentTrue);//个性化短信的发送
                    }
                    break;
                case 3:
                    if (ExcelMs.isLong)
                    {
                        if (!sendMs.ExcelMsLongBalance(ExcelMs.telContent))
                            return;
                        Thread longSms = new Thread(new ThreadStart(this.runLdFrm));
                        longSms.Start();
                        sendMs.sendExcelMsLong(ExcelMs.telContent);

                    }
                    else
                    {
                        if (!sendMs.ExcelMsBalance(ExcelMs.telContent, ExcelMs.ft))
                        {
                            return;
                        }
                        Thread ex = new Thread(new ThreadStart(this.runLdFrm));
                        ex.Start();
                        sendMs.sendExcelMs(ExcelMs.telContent, ExcelMs.ft);
                    }
                    break;
                // International sends skip the balance check. sendSMSM shows its own summary box,
                // and this thread waits until that box is dismissed.
                case 4:
                    Thread smSm = new Thread(new ThreadStart(this.runLdFrm));
                    smSm.Start();
                    IXLETOR.DALFactory.SmSmSend.sendSMSM(SmSmSend.msTelnum, SmSmSend.msContent, SmSmSend.msTime, SmSmSend.tempCode);
                    break;
                default:
                    break;
            }
            // The close runs on its own thread and is awaited before the form closes. If the
            // dialog has not appeared yet, it is not shown afterwards.
            Thread shutdown = new Thread(new ThreadStart(this.closeLd));//执行完毕之后，短信发送界面自动关闭
            shutdown.Start();
            shutdown.Join();

            // Closing goes through Invoke because this method runs on the worker thread, not the
            // UI thread.
            this.closeMainfm = new CloseMainfm(closeMain);
            this.Invoke(closeMainfm);
        }


        private void listViewmsPreview_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
                e.Handled = true;//屏蔽删除按钮
        }
    }

}
