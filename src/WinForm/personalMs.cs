/*
 * Lets the user write one SMS text, merge it per recipient for the entries in a checked list, and
 * then preview, send (optionally scheduled) or save it as a draft. Every action runs prepareView
 * first. prepareView validates the input and fills public static fields: the per-recipient content
 * arrays msTelContent and msTelContentTrue, msTime, previewTime, ft and Islong. The preview, send
 * and draft handlers then pass those fields on to DALFactory.sendMs or MessagePreview. Because the
 * fields are static, their values are shared by every instance and persist after the form closes.
 * The recipient list starts from the static PersonalDt table when Load runs, and the address book
 * and phrase library dialogs can add to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IXLETOR.Properties;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// The send parameters live in static fields, so any code that reads them gets whatever the
    /// most recent prepareView call on any instance left there.
    /// </summary>
    public class personalMs : Form
    {
        public personalMs()
        {
            InitializeComponent();
        }
        //发送参数
        public static string msTime = "", msCount = "";
        //页码
        public static string ft = "";
        /// <summary>
        /// previewTime holds the schedule as ToShortDateString plus " HH:mm:00" for display, and
        /// msTime holds the same moment as yyyyMMddHHmm00. Both stay empty when scheduled sending
        /// is off.
        /// </summary>
        public static string previewTime = "";
        //定时短信预览时间
        public static bool IsSaveDraft = false;
        //是否保存为草稿箱
        public static bool IsBalanceShort = false;
        //余额是否支持此次短信费用
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Preview only opens once prepareView has succeeded. Only row 0 of msTelContent is
            // measured against the single-message limit here, while the send handler measures
            // every row.
            if (prepareView())
            {
                // For example, if smsfeelen were 70 and the first recipient's merged text were 80
                // characters, the user would have to choose page numbers or long mode before the
                // preview opens.
                if (msTelContent[0, 1].Length > Business.Constant.smsfeelen)
                {
                    // Load enables exactly one of ckblongSM and ckbPage, so at most one of these
                    // two tips can apply to a given setup.
                    if (!ckblongSM.Enabled && !ckbPage.Checked)//长模式不能用，加入页码失效
                    {
                        DALFactory.PopupTip.tipOK("短信内容超过" + Business.Constant.smsfeelen + "字，请选择加入页码预览！");
                        return;
                    }
                    if (ckblongSM.Enabled && !ckblongSM.Checked)//长模式可用，但不使用，预览
                    {
                        DALFactory.PopupTip.tipOK("短信内容超过" + Business.Constant.longsmsfeelen + "字，请选择长短信模式预览！");
                        return;
                    }
                }
                this.Cursor = Cursors.Arrow;
                MessagePreview msPreview = new MessagePreview();
                // The type flag is static and is set before ShowDialog, so it is already in place
                // while the modal preview runs.
                MessagePreview.msType = 2;//个性短信预览
                msPreview.ShowDialog();
            }
        }
        //个性短信参数准备
        public static string[,] msTelContent, msTelContentTrue;
        //发送内容
        public static bool Islong;
        //是否长短信
        private bool prepareView()
        {
            // Returns true only when the content is non-blank, the list has items, getmsContent
            // accepts them, and any schedule is valid. Any exception is caught and turned into
            // false without a message.
            bool re = false;
            try
            {
                if (txbMsContent.Text.Trim() == "")
                {
                    DALFactory.PopupTip.tipOK("短信内容不能为空！");
                    return re;
                }
                if (ckbPage.Checked)
                {
                    // ft holds the page format only when page numbers are checked. Otherwise it is
                    // cleared.
                    ft = comboBoxPage.Text;
                }
                else
                {
                    ft = "";
                }
                // Both branches differ only in the text passed to getmsContent. When JLogin.ss is
                // non-blank, it is appended in 【】 brackets after the trimmed content.
                if (JLogin.ss.Trim().Length == 0)
                {
                    // Only the total item count is tested here. Whether any item is actually
                    // checked is left to getmsContent.
                    if (checkedListBox1.Items.Count > 0)
                    {
                        msTelContent = DALFactory.sendMs.getmsContent(checkedListBox1, txbMsContent.Text.Trim());
                        // A null result means the content was rejected. Every item whose text
                        // contains strBlacName is then selected (highlighted, not checked) so the
                        // user can find it, and preparation fails.
                        if (msTelContent == null)
                        {
                            string blackName = DALFactory.sendMs.strBlacName;
                            for (int j = 0; j < checkedListBox1.Items.Count; j++)
                            {
                                if (checkedListBox1.Items[j].ToString().Contains(blackName))
                                {
                                    checkedListBox1.SetSelected(j, true);
                                }
                            }
                            return re;
                        }
                    }
                    else
                    {
                        DALFactory.PopupTip.tipOK("手机号码不能为空！");
                        return re;
                    }
                    // With no suffix, the displayed content and the true content are the same
                    // array object.
                    msTelContentTrue = msTelContent;
                }
                else
                {
                    if (checkedListBox1.Items.Count > 0)
                    {
                        msTelContent = DALFactory.sendMs.getmsContent(checkedListBox1, txbMsContent.Text.Trim() + "【" + JLogin.ss.Trim() + "】");
                        if (msTelContent == null)
                        {
                            string blackName = DALFactory.sendMs.strBlacName;
                            for (int j = 0; j < checkedListBox1.Items.Count; j++)
                            {
                                if (checkedListBox1.Items[j].ToString().Contains(blackName))
                                {
                                    checkedListBox1.SetSelected(j, true);
                                }
                            }
                            return re;
                        }
                    }
                    else
                    {
                        DALFactory.PopupTip.tipOK("手机号码不能为空！");
                        return re;
                    }
                }
                // With a suffix, msTelContentTrue is rebuilt from the raw text, so msTelContent
                // carries the 【】 suffix and msTelContentTrue does not. The send and draft calls
                // receive both arrays.
                if (checkedListBox1.Items.Count > 0 && JLogin.ss.Trim().Length != 0)
                {
                    msTelContentTrue = DALFactory.sendMs.getmsContent(checkedListBox1, txbMsContent.Text.Trim());
                }
                Islong = ckblongSM.Checked;
                if (checkBoxAttimeSendms.Checked)
                {
                    // Hour and minute are zero-padded to two digits. For example, hour 9 and
                    // minute 5 become "09" and "05", so msTime ends in "090500".
                    string Day = dateTimePicker1.Value.Date.ToString("yyyyMMdd");
                    string Hour = numericUpDownHour.Value.ToString();
                    if (Hour.Length == 1)
                        Hour = "0" + Hour;
                    string Minute = numericUpDownMinute.Value.ToString();
                    if (Minute.Length == 1)
                        Minute = "0" + Minute;
                    // The display string is checked with IsValueDate before msTime is assigned. An
                    // invalid time shows ATTIMEERROR and fails the preparation.
                    previewTime = dateTimePicker1.Value.ToShortDateString() + " " + Hour + ":" + Minute + ":00";
                    if (DALFactory.commonOperate.IsValueDate(previewTime))
                    {
                        msTime = Day + Hour + Minute + "00";
                    }
                    else
                    {
                        DALFactory.PopupTip.tipError(Business.Constant.ATTIMEERROR);
                        return re;
                    }
                }
                else
                {
                    // Both fields are cleared because they are static. Otherwise a schedule from
                    // an earlier run would carry into an unscheduled send.
                    previewTime = "";
                    msTime = "";
                }
                // The count is always "1" for personalized messages.
                msCount = "1";
                re = true;
            }
            catch
            {
                re = false;
            }
            return re;
        }

        private void personalMs_Load(object sender, EventArgs e)
        {
            // label2 is hidden by the designer and is shown, with JLogin.ss appended, only when
            // that value is non-blank.
            if (JLogin.ss.Trim().Length != 0)
            {
                label2.Visible = true;
                label2.Text = label2.Text + "【" + JLogin.ss.Trim() + "】";
            }
            //换肤
            IXLETOR.Business.skinContainer.skinAllControl(this);
            IXLETOR.Business.skinContainer.skinDTP(dateTimePicker1);
            IXLETOR.Business.skinContainer.SkinWindowSet(txbMsContent.Handle, 4);
            IXLETOR.Business.skinContainer.SkinWindowSet(label2.Handle, 4);
            IXLETOR.Business.skinContainer.SkinWindowSet(txtSMSPreview.Handle, 4);
            IXLETOR.Business.skinContainer.SkinWindowSet(lblTelNum.Handle, 4);
            skinOtherControl();
            DALFactory.cRepalce.loadcmbAll(comboBoxField);
            // The designer adds five page formats, so index 0 always exists here.
            comboBoxPage.Text = comboBoxPage.Items[0].ToString();
            //加载通讯录
            try
            {
                // PersonalDt is filled before the form is shown. It is deduplicated, loaded into
                // the list, counted, and then set to null so that a later instance does not import
                // the same table again.
                if (PersonalDt != null && PersonalDt.Rows.Count > 0)
                {
                    PersonalDt = DALFactory.pulic.removeIllegaleRepeat3(PersonalDt);
                    DALFactory.sendMs.birthTip(PersonalDt, checkedListBox1);
                    DALFactory.sendMs.TotalTel(checkedListBox1, lblTel, 0);
                    PersonalDt = null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Long mode and page numbers are mutually exclusive. A positive longsmsfeelen enables
            // long mode and disables the page option; otherwise the reverse applies.
            if (Business.Constant.longsmsfeelen > 0)//支持长模式，但不能加入页码
            {
                ckblongSM.Enabled = true;
                ckbPage.Enabled = false;
            }
            else//不支持长模式，能加入页码
            {
                ckblongSM.Enabled = false;
                ckbPage.Enabled = true;
            }
            //单条字数总数
            DALFactory.sendMs.setLenSmInfo(lblLong);
            // Focuses the editor, then runs contentCount once so the length label matches the
            // current text before any edit.
            txbMsContent.Select();
            contentCount();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Clears the static import table so it is not reused. FormClosing does the same for
            // every other way of closing.
            PersonalDt = null;
            this.Close();
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            txbMsContent.Text = "";
        }

        private void btnSendms_Click(object sender, EventArgs e)
        {
            //预览参数
            string _strPreview;
            // The wait cursor is set before preparation. Every early return below restores the
            // arrow cursor first.
            if (JLogin.ss.Trim().Length == 0)
            {
                _strPreview = txbMsContent.Text;
            }
            else
            {
                _strPreview = txbMsContent.Text + "【" + JLogin.ss.Trim() + "】";
            }
            this.Cursor = Cursors.WaitCursor;
            bool re = false;
            //准备参数
            if (prepareView() == true)
            {
                // Length on a two-dimensional array counts every element, so with two columns
                // Length / 2 is the row count. For example, 3 recipients × 2 columns = 6 elements
                // gives 3 iterations. Column 1 holds each recipient's merged text.
                for (int i = 0; i < msTelContent.Length / 2; i++)
                {
                    if (msTelContent[i, 1].Length > Business.Constant.smsfeelen)
                    {
                        if (!ckblongSM.Enabled && !ckbPage.Checked)//长模式不能用，加入页码失效
                        {
                            DALFactory.PopupTip.tipOK("该批次短信中，有短信超过" + Business.Constant.smsfeelen + "字，请选择加入页码发送或对短信内容做修改！");
                            this.Cursor = Cursors.Arrow;
                            return;
                        }
                        if (ckblongSM.Enabled && !ckblongSM.Checked)//长模式可用，但不使用
                        {
                            DALFactory.PopupTip.tipOK("该批次短信中，有短信超过" + Business.Constant.smsfeelen + "字，请选择长短信模式发送或对短信内容做修改！");
                            this.Cursor = Cursors.Arrow;
                            return;
                        }
                    }
                }
                // Long mode checks the balance without the page format. Normal mode passes ft,
                // because page numbers are part of the cost check there. An insufficient balance
                // stops the send before anything is submitted.
                if (ckblongSM.Checked)
                {
                    if (!DALFactory.sendMs.PersonLongMsBalance(msTelContent))
                    {
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                    re = DALFactory.sendMs.sendPersonLongMs(msTelContent, msTime, previewTime, msTelContentTrue);
                }
                else
                {
                    if (!DALFactory.sendMs.PersonMsBalance(msTelContent, ft))
                    {
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                    re = DALFactory.sendMs.sendPersonMs(msTelContent, msTime, ft, previewTime, msTelContentTrue);
                }

                // The form closes after a send only when Constant.isClose is set and the send
                // reported success.
                if (Business.Constant.isClose)
                {
                    if (re)
                        this.Close();
                }
            }
            // Reached both after a send attempt and when prepareView fails, so the cursor is
            // always reset.
            this.Cursor = Cursors.Arrow;
        }

        private void btnOpenNote_Click(object sender, EventArgs e)
        {
            // A null telTrue means the address book returned nothing. The count label is refreshed
            // either way.
            noteSelect noteS = new noteSelect();
            noteS.ShowDialog();
            if (noteS.telTrue != null)
            {
                DALFactory.sendMs.strNote(noteS.telTrue, checkedListBox1);
            }
            DALFactory.sendMs.TotalTel(checkedListBox1, lblTel, 0);
        }

        private void btnOpenLibary_Click(object sender, EventArgs e)
        {
            // IsSend is static and is set before the modal dialog opens. The returned static
            // msContent is inserted at the caret position of the editor.
            MsLibary msLib = new MsLibary();
            msLib.btnSave.Text = "确定";
            MsLibary.IsSend = true;
            msLib.ShowDialog();
            txbMsContent.Text = txbMsContent.Text.Insert(txbMsContent.SelectionStart, MsLibary.msContent);
        }

        private void btnSaveLibary_Click(object sender, EventArgs e)
        {
            // Saving requires non-blank text and an OK from the group picker, whose static pid
            // chooses the target group. AddData's return string is shown as a tip.
            if (txbMsContent.Text.Trim() != "")
            {
                msLibGroupSelect msLg = new msLibGroupSelect();
                if (msLg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DALFactory.PopupTip.tipOK(DALFactory.library.AddData(txbMsContent.Text.Trim(), msLibGroupSelect.pid));
                }
            }
            else
            {
                DALFactory.PopupTip.tipOK("内容为空不能保存短语库！");
            }
        }

        private void linkLabelAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each selection link is followed by TotalTel, so lblTel always reflects the new
            // checked count.
            DALFactory.sendMs.AllOrNoSelect(checkedListBox1, true);
            DALFactory.sendMs.TotalTel(checkedListBox1, lblTel, 0);
        }

        private void linkLabelNo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DALFactory.sendMs.AllOrNoSelect(checkedListBox1, false);
            DALFactory.sendMs.TotalTel(checkedListBox1, lblTel, 0);
        }

        private void linkLabelInverl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DALFactory.sendMs.InvertSelect(checkedListBox1);
            DALFactory.sendMs.TotalTel(checkedListBox1, lblTel, 0);
        }

        private void linkLabelClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DALFactory.sendMs.allClear(checkedListBox1);
            DALFactory.sendMs.TotalTel(checkedListBox1, lblTel, 0);
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Wraps the chosen field name in <% %> and inserts it at the caret.
            txbMsContent.Text = txbMsContent.Text.Insert(txbMsContent.SelectionStart, "<%" + comboBoxField.Text.ToString() + "%>");
        }

        public static DataTable pdt;
        /// <summary>
        /// Assigned before the form loads and consumed and nulled in personalMs_Load.
        /// </summary>
        public static DataTable PersonalDt;

        //短信字数 and 条数
        private void contentCount()
        {
            // Builds the same suffixed text that prepareView sends. The page format is passed only
            // while page numbers are checked, and the long-mode flag is passed as well, so
            // lblTelNum reflects the current options.
            string strContent = "";
            if (JLogin.ss.Trim().Length == 0)
            {
                strContent = txbMsContent.Text.ToString();
            }
            else
            {
                strContent = txbMsContent.Text.ToString() + "【" + JLogin.ss.Trim() + "】";
            }
            string page = "";
            if (ckbPage.Checked)
            {
                page = comboBoxPage.Text;
            }
            DALFactory.sendMs.contentTip(lblTelNum, strContent, page, ckblongSM.Checked);
        }

        private void ckbPage_CheckedChanged(object sender, EventArgs e)
        {
            // The page format can be chosen only while page numbers are checked.
            if (ckbPage.Checked)
            {
                comboBoxPage.Enabled = true;
            }
            else
            {
                comboBoxPage.Enabled = false;
            }
        }

        private void panelTel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void ckblongSM_CheckedChanged(object sender, EventArgs e)
        {
            // Long mode changes how the text is counted, so the label is recomputed.
            contentCount();
        }

        private void checkBoxAttimeSendms_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkedListBox1_Click(object sender, EventArgs e)
        {
            // CheckOnClick is on, so a single click toggles an item and the counts must refresh.
            DALFactory.sendMs.TotalTel(checkedListBox1, lblTel, 0);
        }

        private void txbMsContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each key press is handed to DALFactory.pulic.AlltoHalf, which receives the event
            // args before the text box applies the key.
            DALFactory.pulic.AlltoHalf(e);
        }

        private void btnDraft_Click(object sender, EventArgs e)
        {
            // IsSaveDraft is static and is set to true before any check, so it stays true even
            // when the draft is refused below.
            IsSaveDraft = true;
            string sContent = txtSMSPreview.Text.Trim();
            // Measured on the preview box, which already includes any 【】 suffix.
            if (sContent.Length > Business.Constant.smsfeelen)
            {
                DALFactory.PopupTip.tipOK("对不起，该功能暂只支持普通个性短信！");
            }
            else
            {
                if (checkedListBox1.Items.Count > 0)
                {
                    if (txbMsContent.Text.Trim() != "")
                    {
                        //余额是否大于此次发送费用
                        if (prepareView())
                        {
                            // A low balance does not block the draft. It only sets the static
                            // IsBalanceShort, and SaveMessagePerson then receives this form along
                            // with the prepared fields.
                            if (ckblongSM.Checked)
                            {
                                if (!DALFactory.sendMs.PersonLongMsBalance(msTelContent))
                                {
                                    IsBalanceShort = true;
                                }
                            }
                            else
                            {
                                if (!DALFactory.sendMs.PersonMsBalance(msTelContent, ft))
                                {
                                    IsBalanceShort = true;
                                }
                            }
                        }
                        DALFactory.sendMs.SaveMessagePerson(msTelContent, msTime, ft, this, previewTime, msTelContentTrue);
                        this.Close();
                    }
                    else
                    {
                        DALFactory.PopupTip.tipOK("短信内容不能为空！");
                    }
                }
                else
                {
                    DALFactory.PopupTip.tipOK("没有选择手机号码，请添加！");
                }
            }
        }

        private void txbMsContent_TextChanged(object sender, EventArgs e)
        {
            //字数统计
            contentCount();

            // The preview mirrors the editor with the same suffix rule. Empty editor text clears
            // the preview, so the suffix alone is never shown.
            string _strPreview;
            if (JLogin.ss.Trim().Length == 0)
            {
                _strPreview = txbMsContent.Text.ToString();
            }
            else
            {
                _strPreview = txbMsContent.Text.ToString() + "【" + JLogin.ss.Trim() + "】";
            }
            if (txbMsContent.Text.ToString().Length != 0)
                txtSMSPreview.Text = _strPreview;
            else
                txtSMSPreview.Text = "";
        }
        private void btnSeekTel_Click(object sender, EventArgs e)
        {
            SeekTelPhone seekTel = new SeekTelPhone();
            seekTel.ShowDialog();
            // The button is hidden by the designer. Numbers from SeekTelPhone are added through
            // strNote3, and the counts are then written straight to lblTel.
            DALFactory.sendMs.strNote3(seekTel.StrTel, checkedListBox1);
            int AllCount = checkedListBox1.Items.Count;
            int SelectCount = checkedListBox1.CheckedItems.Count;
            lblTel.Text = "手机号码共" + AllCount + "个\r\n选择共" + SelectCount + "个";
        }
        private void checkedListBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Recomputes the total and checked counts after the mouse is released, once the check
            // state has changed.
            int AllCount = checkedListBox1.Items.Count;
            int SelectCount = checkedListBox1.CheckedItems.Count;
            lblTel.Text = "手机号码共" + AllCount + "个\r\n选择共" + SelectCount + "个";
        }
        private void personalMs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // PersonalDt is cleared on every close path, so a stale table does not reach the next
            // instance.
            if (PersonalDt != null)
            {
                PersonalDt = null;
            }
        }

        private void checkedListBox1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Replaces the double-clicked item with the edited text at the same index and
                // re-checks it. Any exception, such as no selected item, is swallowed.
                string strSourceInformation = checkedListBox1.SelectedItem.ToString();
                int SelectIndex = checkedListBox1.SelectedIndex;
                ModifyInformation ModfiyForm = new ModifyInformation(strSourceInformation);
                ModfiyForm.ShowDialog();
                if (ModifyInformation.blModfiy)
                {
                    checkedListBox1.Items.Remove(strSourceInformation);
                    checkedListBox1.Items.Insert(SelectIndex, ModifyInformation.strNewInformation);

                    checkedListBox1.SetItemCheckState(SelectIndex, CheckState.Checked);
                }

            }
            catch
            {

            }
        }
        public void skinOtherControl()
        {
            // label2 and pictureBox1 always get the same back colour, chosen by the skin's short
            // name. Unlisted names fall through to the last branch.
            string skinSName = Business.skinContainer.getSkinSName();
            if (skinSName == "love")
            {
                label2.BackColor = Color.FromArgb(255, 228, 225);
                pictureBox1.BackColor = Color.FromArgb(255, 228, 225);
            }
            else if (skinSName == "sundaze")
            {
                label2.BackColor = Color.FromArgb(245, 245, 226);
                pictureBox1.BackColor = Color.FromArgb(245, 245, 226);
            }
            else if (skinSName == "Blueblack")
            {
                label2.BackColor = Color.FromArgb(90, 168, 209);
                pictureBox1.BackColor = Color.FromArgb(90, 168, 209);
            }
            else if (skinSName == "belv")
            {
                label2.BackColor = Color.FromArgb(112, 190, 231);
                pictureBox1.BackColor = Color.FromArgb(112, 190, 231);
            }
            else if (skinSName == "office2007")
            {
                label2.BackColor = Color.FromArgb(191, 219, 255);
                pictureBox1.BackColor = Color.FromArgb(191, 219, 255);
            }
            else if (skinSName == "onion")
            {
                label2.BackColor = Color.FromArgb(238, 174, 76);
                pictureBox1.BackColor = Color.FromArgb(238, 174, 76);
            }
            else
            {
                label2.BackColor = Color.FromArgb(238, 238, 238);
                pictureBox1.BackColor = Color.FromArgb(238, 238, 238);
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only during explicit disposal, then lets the base form
            // release its handle.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. Notable starting states: btnDraft and
        /// btnSeekTel are hidden, ckblongSM and comboBoxPage are disabled, the editor is capped at
        /// 1000 characters, the hour spinner runs 0–23, and the minute spinner runs 0–59.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTel = new System.Windows.Forms.Panel();
            this.lblTel = new System.Windows.Forms.Label();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.linkLabelAll = new System.Windows.Forms.LinkLabel();
            this.linkLabelInverl = new System.Windows.Forms.LinkLabel();
            this.linkLabelClear = new System.Windows.Forms.LinkLabel();
            this.linkLabelNo = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDraft = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.comboBoxPage = new System.Windows.Forms.ComboBox();
            this.comboBoxField = new System.Windows.Forms.ComboBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.ckbPage = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSaveLibary = new System.Windows.Forms.Button();
            this.btnOpenLibary = new System.Windows.Forms.Button();
            this.btnOpenNote = new System.Windows.Forms.Button();
            this.txbMsContent = new System.Windows.Forms.TextBox();
            this.panelSend = new System.Windows.Forms.Panel();
            this.lblLong = new System.Windows.Forms.Label();
            this.ckblongSM = new System.Windows.Forms.CheckBox();
            this.lblMinute = new System.Windows.Forms.Label();
            this.numericUpDownMinute = new System.Windows.Forms.NumericUpDown();
            this.lblHour = new System.Windows.Forms.Label();
            this.numericUpDownHour = new System.Windows.Forms.NumericUpDown();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.checkBoxAttimeSendms = new System.Windows.Forms.CheckBox();
            this.btnSendms = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSeekTel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSMSPreview = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTelNum = new System.Windows.Forms.Label();
            this.panelTel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTel
            // 
            this.panelTel.Controls.Add(this.lblTel);
            this.panelTel.Controls.Add(this.checkedListBox1);
            this.panelTel.Controls.Add(this.linkLabelAll);
            this.panelTel.Controls.Add(this.linkLabelInverl);
            this.panelTel.Controls.Add(this.linkLabelClear);
            this.panelTel.Controls.Add(this.linkLabelNo);
            this.panelTel.Location = new System.Drawing.Point(4, 4);
            this.panelTel.Name = "panelTel";
            this.panelTel.Size = new System.Drawing.Size(200, 562);
            this.panelTel.TabIndex = 0;
            this.panelTel.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTel_Paint);
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.Location = new System.Drawing.Point(9, 519);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(137, 12);
            this.lblTel.TabIndex = 1;
            this.lblTel.Text = "手机号码 共0个 选择0个";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.BackColor = System.Drawing.Color.White;
            this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(5, 30);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(188, 480);
            this.checkedListBox1.TabIndex = 1;
            this.checkedListBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBox1_MouseUp);
            this.checkedListBox1.DoubleClick += new System.EventHandler(this.checkedListBox1_DoubleClick);
            this.checkedListBox1.Click += new System.EventHandler(this.checkedListBox1_Click);
            // 
            // linkLabelAll
            // 
            this.linkLabelAll.AutoSize = true;
            this.linkLabelAll.Location = new System.Drawing.Point(17, 11);
            this.linkLabelAll.Name = "linkLabelAll";
            this.linkLabelAll.Size = new System.Drawing.Size(29, 12);
            this.linkLabelAll.TabIndex = 1;
            this.linkLabelAll.TabStop = true;
            this.linkLabelAll.Text = "全选";
            this.linkLabelAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAll_LinkClicked);
            // 
            // linkLabelInverl
            // 
            this.linkLabelInverl.AutoSize = true;
            this.linkLabelInverl.Location = new System.Drawing.Point(87, 11);
            this.linkLabelInverl.Name = "linkLabelInverl";
            this.linkLabelInverl.Size = new System.Drawing.Size(29, 12);
            this.linkLabelInverl.TabIndex = 2;
            this.linkLabelInverl.TabStop = true;
            this.linkLabelInverl.Text = "反选";
            this.linkLabelInverl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelInverl_LinkClicked);
            // 
            // linkLabelClear
            // 
            this.linkLabelClear.AutoSize = true;
            this.linkLabelClear.Location = new System.Drawing.Point(122, 11);
            this.linkLabelClear.Name = "linkLabelClear";
            this.linkLabelClear.Size = new System.Drawing.Size(29, 12);
            this.linkLabelClear.TabIndex = 3;
            this.linkLabelClear.TabStop = true;
            this.linkLabelClear.Text = "清空";
            this.linkLabelClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelClear_LinkClicked);
            // 
            // linkLabelNo
            // 
            this.linkLabelNo.AutoSize = true;
            this.linkLabelNo.Location = new System.Drawing.Point(52, 11);
            this.linkLabelNo.Name = "linkLabelNo";
            this.linkLabelNo.Size = new System.Drawing.Size(29, 12);
            this.linkLabelNo.TabIndex = 4;
            this.linkLabelNo.TabStop = true;
            this.linkLabelNo.Text = "不选";
            this.linkLabelNo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelNo_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panelSend);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(208, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 562);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnDraft);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.btnSaveLibary);
            this.panel3.Controls.Add(this.btnOpenLibary);
            this.panel3.Controls.Add(this.btnOpenNote);
            this.panel3.Controls.Add(this.txbMsContent);
            this.panel3.Location = new System.Drawing.Point(5, 52);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(520, 419);
            this.panel3.TabIndex = 18;
            // 
            // btnDraft
            // 
            this.btnDraft.Location = new System.Drawing.Point(394, 8);
            this.btnDraft.Name = "btnDraft";
            this.btnDraft.Size = new System.Drawing.Size(93, 28);
            this.btnDraft.TabIndex = 20;
            this.btnDraft.Text = "保存至草稿箱";
            this.btnDraft.UseVisualStyleBackColor = true;
            this.btnDraft.Visible = false;
            this.btnDraft.Click += new System.EventHandler(this.btnDraft_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnPreview);
            this.groupBox1.Controls.Add(this.comboBoxPage);
            this.groupBox1.Controls.Add(this.comboBoxField);
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnInsert);
            this.groupBox1.Controls.Add(this.ckbPage);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(510, 90);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(258, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(191, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "个性短信一次发送不能超过500条！";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(126, 48);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(93, 28);
            this.btnPreview.TabIndex = 16;
            this.btnPreview.Text = "短信预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // comboBoxPage
            // 
            this.comboBoxPage.BackColor = System.Drawing.Color.White;
            this.comboBoxPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage.Enabled = false;
            this.comboBoxPage.FormattingEnabled = true;
            this.comboBoxPage.Items.AddRange(new object[] {
            "第N页",
            "(N)",
            "<N>",
            "Page(N)",
            "N"});
            this.comboBoxPage.Location = new System.Drawing.Point(146, 17);
            this.comboBoxPage.Name = "comboBoxPage";
            this.comboBoxPage.Size = new System.Drawing.Size(99, 20);
            this.comboBoxPage.TabIndex = 14;
            // 
            // comboBoxField
            // 
            this.comboBoxField.BackColor = System.Drawing.Color.White;
            this.comboBoxField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxField.FormattingEnabled = true;
            this.comboBoxField.Location = new System.Drawing.Point(314, 17);
            this.comboBoxField.Name = "comboBoxField";
            this.comboBoxField.Size = new System.Drawing.Size(101, 20);
            this.comboBoxField.TabIndex = 17;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(8, 48);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(99, 28);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "清空内容";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(421, 15);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(61, 24);
            this.btnInsert.TabIndex = 7;
            this.btnInsert.Text = "插入";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // ckbPage
            // 
            this.ckbPage.AutoSize = true;
            this.ckbPage.Location = new System.Drawing.Point(8, 19);
            this.ckbPage.Name = "ckbPage";
            this.ckbPage.Size = new System.Drawing.Size(132, 16);
            this.ckbPage.TabIndex = 13;
            this.ckbPage.Text = "短信超长时加入页码";
            this.ckbPage.UseVisualStyleBackColor = true;
            this.ckbPage.CheckedChanged += new System.EventHandler(this.ckbPage_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(262, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "字段选择";
            // 
            // btnSaveLibary
            // 
            this.btnSaveLibary.Location = new System.Drawing.Point(265, 8);
            this.btnSaveLibary.Name = "btnSaveLibary";
            this.btnSaveLibary.Size = new System.Drawing.Size(99, 28);
            this.btnSaveLibary.TabIndex = 5;
            this.btnSaveLibary.Text = "保存到短语库";
            this.btnSaveLibary.UseVisualStyleBackColor = true;
            this.btnSaveLibary.Click += new System.EventHandler(this.btnSaveLibary_Click);
            // 
            // btnOpenLibary
            // 
            this.btnOpenLibary.Location = new System.Drawing.Point(131, 8);
            this.btnOpenLibary.Name = "btnOpenLibary";
            this.btnOpenLibary.Size = new System.Drawing.Size(99, 28);
            this.btnOpenLibary.TabIndex = 4;
            this.btnOpenLibary.Text = "打开短语库";
            this.btnOpenLibary.UseVisualStyleBackColor = true;
            this.btnOpenLibary.Click += new System.EventHandler(this.btnOpenLibary_Click);
            // 
            // btnOpenNote
            // 
            this.btnOpenNote.Location = new System.Drawing.Point(7, 8);
            this.btnOpenNote.Name = "btnOpenNote";
            this.btnOpenNote.Size = new System.Drawing.Size(99, 28);
            this.btnOpenNote.TabIndex = 3;
            this.btnOpenNote.Text = "打开通讯录";
            this.btnOpenNote.UseVisualStyleBackColor = true;
            this.btnOpenNote.Click += new System.EventHandler(this.btnOpenNote_Click);
            // 
            // txbMsContent
            // 
            this.txbMsContent.BackColor = System.Drawing.Color.White;
            this.txbMsContent.Location = new System.Drawing.Point(6, 135);
            this.txbMsContent.MaxLength = 1000;
            this.txbMsContent.Multiline = true;
            this.txbMsContent.Name = "txbMsContent";
            this.txbMsContent.Size = new System.Drawing.Size(510, 254);
            this.txbMsContent.TabIndex = 3;
            this.txbMsContent.TextChanged += new System.EventHandler(this.txbMsContent_TextChanged);
            this.txbMsContent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbMsContent_KeyPress);
            // 
            // panelSend
            // 
            this.panelSend.Controls.Add(this.lblLong);
            this.panelSend.Controls.Add(this.ckblongSM);
            this.panelSend.Controls.Add(this.lblMinute);
            this.panelSend.Controls.Add(this.numericUpDownMinute);
            this.panelSend.Controls.Add(this.lblHour);
            this.panelSend.Controls.Add(this.numericUpDownHour);
            this.panelSend.Controls.Add(this.dateTimePicker1);
            this.panelSend.Controls.Add(this.checkBoxAttimeSendms);
            this.panelSend.Controls.Add(this.btnSendms);
            this.panelSend.Location = new System.Drawing.Point(5, 477);
            this.panelSend.Name = "panelSend";
            this.panelSend.Size = new System.Drawing.Size(520, 79);
            this.panelSend.TabIndex = 2;
            // 
            // lblLong
            // 
            this.lblLong.AutoSize = true;
            this.lblLong.Location = new System.Drawing.Point(233, 48);
            this.lblLong.Name = "lblLong";
            this.lblLong.Size = new System.Drawing.Size(227, 12);
            this.lblLong.TabIndex = 11;
            this.lblLong.Text = "长短信总长度500字,每65字计1条短信费用";
            // 
            // ckblongSM
            // 
            this.ckblongSM.AutoSize = true;
            this.ckblongSM.Enabled = false;
            this.ckblongSM.Location = new System.Drawing.Point(117, 45);
            this.ckblongSM.Name = "ckblongSM";
            this.ckblongSM.Size = new System.Drawing.Size(108, 16);
            this.ckblongSM.TabIndex = 5;
            this.ckblongSM.Text = "长短信模式发送";
            this.ckblongSM.UseVisualStyleBackColor = true;
            this.ckblongSM.CheckedChanged += new System.EventHandler(this.ckblongSM_CheckedChanged);
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Location = new System.Drawing.Point(426, 18);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(17, 12);
            this.lblMinute.TabIndex = 10;
            this.lblMinute.Text = "分";
            // 
            // numericUpDownMinute
            // 
            this.numericUpDownMinute.BackColor = System.Drawing.Color.White;
            this.numericUpDownMinute.Location = new System.Drawing.Point(377, 14);
            this.numericUpDownMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownMinute.Name = "numericUpDownMinute";
            this.numericUpDownMinute.Size = new System.Drawing.Size(42, 21);
            this.numericUpDownMinute.TabIndex = 9;
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Location = new System.Drawing.Point(359, 18);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(17, 12);
            this.lblHour.TabIndex = 8;
            this.lblHour.Text = "时";
            // 
            // numericUpDownHour
            // 
            this.numericUpDownHour.BackColor = System.Drawing.Color.White;
            this.numericUpDownHour.Location = new System.Drawing.Point(311, 14);
            this.numericUpDownHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownHour.Name = "numericUpDownHour";
            this.numericUpDownHour.Size = new System.Drawing.Size(42, 21);
            this.numericUpDownHour.TabIndex = 7;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(205, 14);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(100, 21);
            this.dateTimePicker1.TabIndex = 6;
            // 
            // checkBoxAttimeSendms
            // 
            this.checkBoxAttimeSendms.AutoSize = true;
            this.checkBoxAttimeSendms.Location = new System.Drawing.Point(117, 17);
            this.checkBoxAttimeSendms.Name = "checkBoxAttimeSendms";
            this.checkBoxAttimeSendms.Size = new System.Drawing.Size(72, 16);
            this.checkBoxAttimeSendms.TabIndex = 4;
            this.checkBoxAttimeSendms.Text = "定时发送";
            this.checkBoxAttimeSendms.UseVisualStyleBackColor = true;
            this.checkBoxAttimeSendms.CheckedChanged += new System.EventHandler(this.checkBoxAttimeSendms_CheckedChanged);
            // 
            // btnSendms
            // 
            this.btnSendms.Location = new System.Drawing.Point(14, 11);
            this.btnSendms.Name = "btnSendms";
            this.btnSendms.Size = new System.Drawing.Size(84, 59);
            this.btnSendms.TabIndex = 3;
            this.btnSendms.Text = "发送短信";
            this.btnSendms.UseVisualStyleBackColor = true;
            this.btnSendms.Click += new System.EventHandler(this.btnSendms_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSeekTel);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(5, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(520, 39);
            this.panel2.TabIndex = 0;
            // 
            // btnSeekTel
            // 
            this.btnSeekTel.Location = new System.Drawing.Point(396, 4);
            this.btnSeekTel.Name = "btnSeekTel";
            this.btnSeekTel.Size = new System.Drawing.Size(99, 28);
            this.btnSeekTel.TabIndex = 16;
            this.btnSeekTel.Text = "号码批量复制";
            this.btnSeekTel.UseVisualStyleBackColor = true;
            this.btnSeekTel.Visible = false;
            this.btnSeekTel.Click += new System.EventHandler(this.btnSeekTel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(11, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "您当前的系统签名为：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(803, 15);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 28);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(819, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 42;
            this.label4.Text = "个性短信预览";
            // 
            // txtSMSPreview
            // 
            this.txtSMSPreview.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtSMSPreview.Location = new System.Drawing.Point(769, 189);
            this.txtSMSPreview.Multiline = true;
            this.txtSMSPreview.Name = "txtSMSPreview";
            this.txtSMSPreview.ReadOnly = true;
            this.txtSMSPreview.Size = new System.Drawing.Size(170, 176);
            this.txtSMSPreview.TabIndex = 44;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.Image = global::IXLETOR.Properties.Resources.tt;
            this.pictureBox1.Location = new System.Drawing.Point(738, 114);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(229, 361);
            this.pictureBox1.TabIndex = 43;
            this.pictureBox1.TabStop = false;
            // 
            // lblTelNum
            // 
            this.lblTelNum.ForeColor = System.Drawing.Color.Red;
            this.lblTelNum.Location = new System.Drawing.Point(769, 366);
            this.lblTelNum.Name = "lblTelNum";
            this.lblTelNum.Size = new System.Drawing.Size(170, 34);
            this.lblTelNum.TabIndex = 45;
            this.lblTelNum.Text = "短信内容0字,共0条短信。手机号码接收中文70字。";
            this.lblTelNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // personalMs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(969, 593);
            this.Controls.Add(this.lblTelNum);
            this.Controls.Add(this.txtSMSPreview);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelTel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(977, 620);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(977, 620);
            this.Name = "personalMs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "个性短信";
            this.Load += new System.EventHandler(this.personalMs_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.personalMs_FormClosing);
            this.panelTel.ResumeLayout(false);
            this.panelTel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelSend.ResumeLayout(false);
            this.panelSend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelTel;
        private System.Windows.Forms.Label lblTel;
        /// <summary>
        /// The recipient list, whose item text is what getmsContent and strBlacName matching work
        /// on.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.LinkLabel linkLabelAll;
        private System.Windows.Forms.LinkLabel linkLabelInverl;
        private System.Windows.Forms.LinkLabel linkLabelClear;
        private System.Windows.Forms.LinkLabel linkLabelNo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelSend;
        private System.Windows.Forms.Button btnSendms;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.NumericUpDown numericUpDownHour;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.CheckBox ckblongSM;
        private System.Windows.Forms.CheckBox checkBoxAttimeSendms;
        private System.Windows.Forms.Label lblLong;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.NumericUpDown numericUpDownMinute;
        private System.Windows.Forms.Button btnOpenNote;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSaveLibary;
        private System.Windows.Forms.Button btnOpenLibary;
        private System.Windows.Forms.TextBox txbMsContent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxPage;
        private System.Windows.Forms.CheckBox ckbPage;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.ComboBox comboBoxField;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDraft;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSMSPreview;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnSeekTel;
        private System.Windows.Forms.Label lblTelNum;
    }
}
