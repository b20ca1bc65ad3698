/*
 * Collects recipients and a message body for an international text message, checks them, and hands
 * them to a send or preview routine along with the country code chosen in the combo box. Numbers
 * reach the checked list by manual entry, text or CSV import, Excel import, or the address-book
 * dialog, and each change is followed by a TotalTel call to refresh the count label. prepareSendMs
 * is the shared gate for both preview and send: it fills the static msContent, msTelnum and msTime
 * fields that the following step then reads. Loading reads the static BirthDt and transmitCon
 * fields to prefill the list and the text box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    public partial class SmSmSend : Form
    {
        /// <summary>
        /// Filled by prepareSendMs. Because these are static, they keep their last values across
        /// form instances rather than being reset per window.
        /// </summary>
        public static String[] msTelnum;
        public static String msContent;
        public static String msCount = "";
        /// <summary>
        /// Empty means send immediately; otherwise a 14-character yyyyMMddHHmmss string with
        /// seconds always "00".
        /// </summary>
        public static String msTime = "";
        public static String msforamt = "";
        /// <summary>
        /// Human-readable form of the scheduled time, built in the current culture's short date
        /// format and used only for the validity check.
        /// </summary>
        public static String previewTime = "";
        public DataTable ExcelTeldt;
        public static bool notify;
        /// <summary>
        /// Read on Load; if it is null, reading Rows throws, the empty catch swallows it, and the
        /// list simply starts empty.
        /// </summary>
        public static DataTable BirthDt;
        public DataSet PageDs;
        /// <summary>
        /// Copied into the message box on Load and then reset to "", so text passed this way
        /// prefills only the next opening.
        /// </summary>
        public static String transmitCon;
        /// <summary>
        /// Country code parsed from the combo box's SelectedValue at send time and passed to
        /// sendSMSM.
        /// </summary>
        public static int tempCode;

        public SmSmSend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a wait cursor while validating and restores the arrow on both the success and
        /// failure paths; the static msType is set before the dialog opens.
        /// </summary>
        private void btnPreView_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (prepareSendMs())
            {
                this.Cursor = Cursors.Arrow;
                MessagePreview mp = new MessagePreview();
                MessagePreview.msType = 4;
                mp.ShowDialog();
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: empty body, content check,
        /// length limit, empty list, then scheduled time. It returns true only when every check
        /// passes, leaving msContent, msTelnum, msCount and msTime filled.
        /// </summary>
        private bool prepareSendMs()
        {
            Boolean result = false;
            if (this.txbMsContent.Text.Trim() == "")
            {
                PopupTip.tipOK("短信内容不能为空！");
                return result;
            }
            else
            {
                if (!commonOperate.checkContent(this.txbMsContent.Text.Trim()))
                {
                    
                    return false;
                }
                else
                {
                    // msContent is assigned before the length test, so it holds the rejected text
                    // even when the check fails.
                    msContent = txbMsContent.Text.Trim();
                    // Length counts UTF-16 characters, so a Chinese and an English character each
                    // count as one against smsmLong.
                    if (msContent.Length > Constant.smsmLong)
                    {
                        PopupTip.tipOK("国际短信不能超出"+ Constant.smsmLong.ToString() + "字！");
                        return false;
                    }
                    else
                    {
                        // Only checks that the list has items; which items are taken is left to
                        // getTelNum.
                        if (this.checkedListBoxPhone.Items.Count > 0)
                        {
                            msTelnum = sendMs.getTelNum(checkedListBoxPhone);
                        }
                        else
                        {
                            PopupTip.tipOK("手机号码不能为空！");
                            return result;
                        }

                        msCount = "1";
                        if (ckbatTimeSend.Checked)
                        {
                            // Pads single-digit values, e.g. hour 9 and minute 5 become "09" and
                            // "05", giving msTime = yyyyMMdd + "09" + "05" + "00".
                            String date = "", hour = "", minute = "";
                            date = this.dateTimePicker1.Value.Date.ToString("yyyyMMdd");
                            hour = this.numericUpDownHour.Value.ToString();
                            minute = this.numericUpDownMinute.Value.ToString();
                            if (hour.Length == 1) hour = "0" + hour;
                            if (minute.Length == 1) minute = "0" + minute;
                            previewTime = this.dateTimePicker1.Value.ToShortDateString() + " " + hour + ":" + minute + ":00";
                            if (commonOperate.IsValueDate(previewTime))
                            {
                                msTime = date + hour + minute + "00";
                            }
                            else
                            {
                                PopupTip.tipError(Constant.ATTIMEERROR);
                                return result;
                            }
                        }
                        else
                        {
                            // Clearing msTime here ensures an earlier scheduled value is not
                            // reused when scheduling is unchecked.
                            msTime = "";
                        }
                        result = true;
                        return result;
                    }
                }
            }
        }

        #region IMSmSend

        /// <summary>
        /// Load the form and fill the tel checkbox list
        /// </summary>
        private void SendMs_Load(object sender, EventArgs e)
        {
            // Skinning is applied before any data is loaded into the controls.
            skinContainer.skinAllControl(this);
            skinContainer.skinDTP(dateTimePicker1);
            try
            {
                if (BirthDt.Rows.Count > 0)
                {
                    sendMs.birthTip(BirthDt, checkedListBoxPhone);
                    sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
                }
            }
            catch { }
            txbMsContent.Text = transmitCon;
            transmitCon = "";
            // Fills the country combo box whose SelectedValue is later parsed into tempCode.
            IXLETOR.DALFactory.SmSmSend.getCodeAndNation(cmbSmCode);
            sendMs.setSmInfo(lblMsContent);
        }

        /// <summary>
        /// Validation comes first so that msTelnum, msContent and msTime are current. balanceOK
        /// then receives an empty string and a new, unchecked CheckBox, and returning false aborts
        /// the send.
        /// </summary>
        private void btnSendMs_Click(object sender, EventArgs e)
        {
            if (prepareSendMs())
            {
                this.Cursor = Cursors.WaitCursor;
                if (!sendMs.balanceOK(lblMsContent, txbMsContent.Text.Trim(), "", checkedListBoxPhone, new CheckBox()))
                {
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                tempCode = Convert.ToInt32(cmbSmCode.SelectedValue.ToString());
                IXLETOR.DALFactory.SmSmSend.sendSMSM(msTelnum, msContent, msTime, tempCode);
                this.Cursor = Cursors.Arrow;
                // Constant.isClose decides whether the window closes after the send call returns.
                if (Constant.isClose) Close();
            }
        }

        /// <summary>
        /// Add new phone number to the list
        /// </summary>
        private void btnAddnewTel_Click(object sender, EventArgs e)
        {
            addNum();
        }
        /// <summary>
        /// add a new phone number
        /// </summary>
        private void addNum()
        {
            // After adding, every item is rechecked, so any earlier unchecking in the list is
            // lost.
            if (this.txbNewTel.Text != "")
            {
                sendMs.AddNationTelNum(this.txbNewTel.Text.Trim(), this.checkedListBoxPhone);
                this.txbNewTel.Text = "";
                sendMs.AllOrNoSelect(this.checkedListBoxPhone, true);
                sendMs.TotalTel(this.checkedListBoxPhone, lbltelStatus, 0);
            }

        }
        /// <summary>
        /// clear the text content
        /// </summary>
        private void btnClearms_Click(object sender, EventArgs e)
        {
            this.txbMsContent.Text = "";
        }
        /// <summary>
        /// close the window
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOpenLibary_Click(object sender, EventArgs e)
        {
            // The library dialog's save button is relabeled and the static IsSend flag is set
            // before it opens. Afterwards, the static MsLibary.msContent replaces the message box
            // text whatever way the dialog was closed.
            MsLibary mslib = new MsLibary();
            mslib.btnSave.Text = "确定";
            MsLibary.IsSend = true;
            mslib.ShowDialog();
            this.txbMsContent.Text = MsLibary.msContent;
        }
        /// <summary>
        /// Open the file include the telephone number,shoud follow a regulation
        /// </summary>
        private void btnTelsImport_Click(object sender, EventArgs e)
        {
            skinContainer.SkinWindowSet(this.Handle, 2);
            try
            {
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "文本文件(*.txt);Excel文件(*.xls);Excel2007文件(*.xlsx);Csv文件(*.csv)|*.txt;*.xls;*.xlsx;*.csv";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string path = openFileDialog1.FileName;
                    // .txt and .csv files go to the text importer, which also gets the paging
                    // panel and page counter. Other extensions go through ExcelColSelect, where a
                    // null myDt leaves the list untouched.
                    if (path.EndsWith(".txt") || path.EndsWith(".csv"))
                    {
                        sendMs.ImportTxtTel(path, this.checkedListBoxPhone, pnlPage, numericUpDownPage, true, null);
                        sendMs.AllOrNoSelect(this.checkedListBoxPhone, true);
                        sendMs.TotalTel(this.checkedListBoxPhone, lbltelStatus, 0);
                        this.Enabled = true;
                    }
                    else
                    {
                        ExcelColSelect ecs = new ExcelColSelect();
                        ExcelColSelect.ExcelPath = path;
                        ecs.ShowDialog();
                        if (ecs.myDt != null)
                        {
                            sendMs.ExcelMobilePhonebind(this.checkedListBoxPhone, ecs.myDt, true);
                            sendMs.AllOrNoSelect(this.checkedListBoxPhone, true);
                            sendMs.TotalTel(this.checkedListBoxPhone, lbltelStatus, 0);
                        }
                    }
                }
            }
            catch { }
            skinContainer.SkinWindowSet(this.Handle, 2);
        }
        private void btnSaveLibary_Click(object sender, EventArgs e)
        {
            if (this.txbMsContent.Text.Trim() != "")
            {
                // The string returned by AddData is shown to the user as the result message.
                PopupTip.tipOK(library.AddData(this.txbMsContent.Text.Trim(), "-1"));
            }
        }

        /// <summary>
        /// Select all item in the List
        /// </summary>
        private void linkLblall_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each selection link changes the check states and then recounts, so the status label
            // stays in step with the list.
            sendMs.AllOrNoSelect(this.checkedListBoxPhone, true);
            sendMs.TotalTel(this.checkedListBoxPhone, lbltelStatus, 0);
        }

        private void linkLblNo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendMs.AllOrNoSelect(this.checkedListBoxPhone, false);
            sendMs.TotalTel(this.checkedListBoxPhone, lbltelStatus, 0);

        }

        private void linkLblInvert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendMs.InvertSelect(this.checkedListBoxPhone);
            sendMs.TotalTel(this.checkedListBoxPhone, lbltelStatus, 0);
        }

        private void linkLblClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendMs.allClear(this.checkedListBoxPhone);
            sendMs.TotalTel(this.checkedListBoxPhone, lbltelStatus, 0);
        }

        /// <summary>
        /// Save the telephone number list to the new file
        /// </summary>
        private void btnSaveTels_Click(object sender, EventArgs e)
        {
            skinContainer.SkinWindowSet(this.Handle, 2);
            // With an empty list, no dialog appears and nothing is saved.
            if (this.checkedListBoxPhone.Items.Count > 0)
            {
                saveFileDialog1.FileName = "";
                saveFileDialog1.Filter = "文本文件(*.txt)|*.txt";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    sendMs.SaveTel(saveFileDialog1.FileName, this.checkedListBoxPhone);
                }
            }
            skinContainer.SkinWindowSet(this.Handle, 3);
        }

        private void btnImportNote_Click(object sender, EventArgs e)
        {
            noteSelect ns = new noteSelect();
            ns.ShowDialog();
            // Numbers are added only when the address-book dialog left a non-null tel value.
            if (ns.tel != null)
            {
                sendMs.strNote(ns.tel, this.checkedListBoxPhone);
                sendMs.TotalTel(this.checkedListBoxPhone, lbltelStatus, 0);
            }
        }

        /// <summary>
        /// Tip the message sending status
        /// </summary>
        private void txbMsContent_TextChanged(object sender, EventArgs e)
        {
            string tiptime = "";
            sendMs.contentTip(lblMsContent, txbMsContent.Text.Trim(), tiptime, false);
        }

        private void txbNewTel_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// FillClb takes a zero-based page index while the page counter is one-based, so the first
        /// page is 0.
        /// </summary>
        private void lklbFirst_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendMs.FillClb(checkedListBoxPhone, 0);
        }

        private void lklbLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The last page index is Maximum minus one, e.g. Maximum 5 loads page index 4.
            int i = (int)numericUpDownPage.Maximum;
            sendMs.FillClb(checkedListBoxPhone, i = i - 1);
        }

        private void lklbLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The counter value is converted to zero-based, e.g. value 3 loads page index 2.
            int i = (int)numericUpDownPage.Value;
            sendMs.FillClb(checkedListBoxPhone, i = i - 1);
        }

        private void txbNewTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects non-digits, plus any character that takes two bytes in the default code
            // page. For example, under a double-byte code page a full-width digit passes
            // char.IsDigit but is still blocked. Backspace (8) and '.' are then let through again.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(e.KeyChar.ToString());
            if (!char.IsDigit(e.KeyChar) || bytes.LongLength == 2)
                e.Handled = true;

            if (e.KeyChar == 8 || e.KeyChar == '.')
                e.Handled = false;
        }

        private void txbMsContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each keystroke in the message box is passed to pulic.AlltoHalf before the character
            // is inserted.
            pulic.AlltoHalf(e);
        }
        #endregion

    }
}
