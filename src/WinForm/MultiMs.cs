/*
 * Edits a multimedia message as an in-memory list of Frame objects plus a checked list of phone
 * numbers, then packages and submits it. The frame list, picture, sound, text and time handlers
 * change the Frame at curFrame. The showing flag stops change events raised while showFrame or
 * loadFrames fill the controls from writing back into a frame. Preview, send, draft and template
 * save all go through prepareMms, which validates the input and calls buildMms to rewrite mmsDir.
 * Send and draft then zip that folder, while preview passes its SMIL path to MultimsPreview
 * through the static fields, which callers also set before this form loads.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    public partial class MultiMs : Form
    {
        /// <summary>
        /// 发送彩信。A message is a list of frames (picture, text, sound, play time); on preview,
        /// send, draft or template save they are written with a SMIL file into mmsDir, and the
        /// folder's zip is the content that is submitted and stored.
        /// </summary>
        public MultiMs()
        {
            InitializeComponent();
        }

        #region 调用方传入的参数
        /// <summary>
        /// Set by the caller; -1 makes btnSend_Click refuse to send, showing the offline message.
        /// </summary>
        public static int intChb;
        public static int intISSOUND;
        public static int intISIMAGETEXT;
        public static string accountName;
        public static string accountPwd;
        /// <summary>
        /// true: preload the title and the frames of strSmilPath (files in strFilePath, which ends
        /// with a backslash); read once at Load
        /// </summary>
        public static bool blSendAgion;
        public static string strTitle;
        /// <summary>
        /// Also written by btnPreview_Click, so the MultimsPreview dialog, which reads strSmilPath
        /// and strFilePath at its Load, plays the package just built in mmsDir.
        /// </summary>
        public static string strSmilPath;
        public static string strFilePath;
        /// <summary>
        /// 接收号码（第0列），Load 时导入后清空
        /// </summary>
        public static DataTable BirthDt;
        #endregion

        /// <summary>
        /// 一帧彩信
        /// </summary>
        internal class Frame
        {
            public string ImagePath = "";
            public string Text = "";
            public string SoundPath = "";
            /// <summary>
            /// Play time in milliseconds: nudTime shows it in whole seconds and writes back
            /// value*1000, and buildMms passes it unchanged into the SMIL time list.
            /// </summary>
            public int Time = 3000;
        }

        /// <summary>
        /// Frames in play order; Load ensures there is at least one and btnDelFrame_Click refuses
        /// to remove the last, so current() has an entry to index once the form has loaded.
        /// </summary>
        internal ArrayList frames = new ArrayList();
        /// <summary>
        /// Index into frames of the frame shown in the controls; it is -1 until the first
        /// showFrame, and the text and time handlers ignore changes while it is -1.
        /// </summary>
        int curFrame = -1;
        /// <summary>
        /// True while code fills lbFrames, rtbText or nudTime, so their change events neither copy
        /// half-loaded values into a frame nor re-enter showFrame.
        /// </summary>
        bool showing = false;
        /// <summary>
        /// 彩信打包目录
        /// </summary>
        internal string mmsDir = Application.StartupPath + "\\MMSTemp";
        /// <summary>
        /// Set by prepareMms: msTime as yyyyMMddHHmmss for submission and previewTime as short date
        /// plus HH:mm:ss; both are empty when timed sending is off.
        /// </summary>
        string msTime = "";
        string previewTime = "";

        private void MultiMs_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            skinContainer.skinDTP(dateTimePicker1);
            IXLETOR.DALFactory.MMsLibrary.loadMMSGroup(cmbMMSGroup);
            //导入号码
            try
            {
                // Any exception while importing is swallowed, so the form still opens with
                // whatever numbers were already added.
                if (BirthDt != null)
                {
                    if (BirthDt.Rows.Count > 0)
                    {
                        BirthDt = pulic.removeIllegaleRepeat3(BirthDt);
                        sendMs.birthTip(BirthDt, checkedListBoxPhone);
                        sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
                    }
                    // Cleared even when the table has no rows, so the next opening of the form
                    // does not import the same numbers again.
                    BirthDt = null;
                }
            }
            catch
            {
            }
            //转发或模版：载入原彩信
            if (blSendAgion)
            {
                // Reset before loading, so a failure in loadFrames, which is only logged, does not
                // make the next opening load the same message again.
                blSendAgion = false;
                txbTitle.Text = strTitle;
                try
                {
                    // If parsing throws partway, the frames added before the exception stay in the
                    // list.
                    loadFrames(strSmilPath, strFilePath);
                }
                catch (Exception ex)
                {
                    NoteImport.WriteErrLog("载入彩信文件异常", ex);
                }
            }
            // Falls back to one empty frame when nothing was loaded, keeping the
            // at-least-one-frame rule before showFrame(0) sets curFrame.
            if (frames.Count == 0)
                frames.Add(new Frame());
            refreshFrameList();
            showFrame(0);
        }

        /// <summary>
        /// 从 smil 文件读出各帧
        /// </summary>
        internal void loadFrames(string smilPath, string filePath)
        {
            // getSMInfo returns the frame count and fills static lists on the DALFactory preview
            // class, which the next lines read; their entries are file names relative to filePath,
            // so filePath must end with a separator.
            IXLETOR.DALFactory.MultimsPreview mp = new IXLETOR.DALFactory.MultimsPreview();
            int n = mp.getSMInfo(smilPath);
            ArrayList alimg = IXLETOR.DALFactory.MultimsPreview.alimge;
            ArrayList altxt = IXLETOR.DALFactory.MultimsPreview.altxt;
            ArrayList alsound = IXLETOR.DALFactory.MultimsPreview.alsound;
            ArrayList alt = IXLETOR.DALFactory.MultimsPreview.alt;
            // viewTxt writes into rtbText, and without this flag its TextChanged would be handled
            // as a user edit.
            showing = true;
            for (int i = 0; i < n; i++)
            {
                Frame f = new Frame();
                // A list shorter than n, or an empty entry, leaves the Frame default: no picture,
                // text or sound, and 3000 ms.
                if (i < alimg.Count && alimg[i].ToString() != "")
                    f.ImagePath = filePath + alimg[i].ToString();
                if (i < altxt.Count && altxt[i].ToString() != "")
                {
                    // The text file is read by rendering it into rtbText and taking the box's
                    // Text, so the frame keeps plain text only.
                    IXLETOR.DALFactory.MultiMs.viewTxt(filePath + altxt[i].ToString(), rtbText);
                    f.Text = rtbText.Text;
                }
                if (i < alsound.Count && alsound[i].ToString() != "")
                    f.SoundPath = filePath + alsound[i].ToString();
                // Time entries are parsed as integers in the same unit buildMms writes,
                // milliseconds; a non-numeric entry throws out to the catch in MultiMs_Load.
                if (i < alt.Count)
                    f.Time = int.Parse(alt[i].ToString());
                frames.Add(f);
            }
            showing = false;
        }

        #region 帧编辑
        /// <summary>
        /// Rebuilds the labels 第1帧 to 第n帧 from frames under the showing flag, so clearing and
        /// refilling the list does not send lbFrames_SelectedIndexChanged into showFrame.
        /// </summary>
        private void refreshFrameList()
        {
            showing = true;
            lbFrames.Items.Clear();
            for (int i = 0; i < frames.Count; i++)
                lbFrames.Items.Add("第" + (i + 1) + "帧");
            showing = false;
        }

        private void showFrame(int index)
        {
            // Out-of-range indexes, including -1 from an emptied list selection, are ignored and
            // leave curFrame unchanged.
            if (index < 0 || index >= frames.Count) return;
            showing = true;
            curFrame = index;
            lbFrames.SelectedIndex = index;
            Frame f = (Frame)frames[index];
            // The bytes are read into a MemoryStream, so the displayed Image holds no handle on
            // the picture file.
            picImage.Image = f.ImagePath == "" ? null : Image.FromStream(new MemoryStream(File.ReadAllBytes(f.ImagePath)));
            IXLETOR.DALFactory.MultiMs.viewTxt2(f.Text, rtbText);
            // Backslashes become slashes before GetFileName, so only the bare file name is shown.
            lblSound.Text = f.SoundPath == "" ? "" : Path.GetFileName(f.SoundPath.Replace('\\', '/'));
            // Shown in whole seconds and clamped to the control's range: 3000 ms shows 3, 2500 ms
            // truncates to 2, and 500 ms gives 0, which is raised to Minimum if Minimum is above
            // 0.
            nudTime.Value = Math.Max(nudTime.Minimum, Math.Min(nudTime.Maximum, f.Time / 1000));
            showing = false;
        }

        /// <summary>
        /// Returns the frame being edited; valid only after showFrame has set curFrame.
        /// </summary>
        private Frame current()
        {
            return (Frame)frames[curFrame];
        }

        private void lbFrames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!showing)
                showFrame(lbFrames.SelectedIndex);
        }

        private void btnAddFrame_Click(object sender, EventArgs e)
        {
            frames.Add(new Frame());
            refreshFrameList();
            showFrame(frames.Count - 1);
        }

        private void btnDelFrame_Click(object sender, EventArgs e)
        {
            if (frames.Count <= 1)
            {
                PopupTip.tipOK("彩信至少要有一帧！");
                return;
            }
            // Afterwards the same index is shown, or the new last one: deleting index 2 of 3
            // frames leaves 2 frames and shows index 1.
            frames.RemoveAt(curFrame);
            refreshFrameList();
            showFrame(Math.Min(curFrame, frames.Count - 1));
            // showSize rebuilds mmsDir, so the size label no longer counts the removed frame.
            showSize();
        }

        private void btnAddPic_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "图片文件(*.jpg;*.gif)|*.jpg;*.gif";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only the path is stored; the file is copied into mmsDir each time buildMms runs,
                // so it must still exist then.
                current().ImagePath = openFileDialog1.FileName;
                showFrame(curFrame);
                showSize();
            }
        }

        private void btnDelPic_Click(object sender, EventArgs e)
        {
            current().ImagePath = "";
            showFrame(curFrame);
            showSize();
        }

        private void btnAddSound_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "声音文件(*.mid;*.mp3;*.wav;*.amr)|*.mid;*.mp3;*.wav;*.amr";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                current().SoundPath = openFileDialog1.FileName;
                showFrame(curFrame);
                showSize();
            }
        }

        private void btnDelSound_Click(object sender, EventArgs e)
        {
            current().SoundPath = "";
            showFrame(curFrame);
            showSize();
        }

        private void rtbText_TextChanged(object sender, EventArgs e)
        {
            // Text edits update the frame but do not rebuild mmsDir, so the size label refreshes
            // at the next showSize or prepareMms.
            if (!showing && curFrame >= 0)
                current().Text = rtbText.Text;
        }

        private void nudTime_ValueChanged(object sender, EventArgs e)
        {
            // Converts seconds back to milliseconds: 5 becomes 5000.
            if (!showing && curFrame >= 0)
                current().Time = (int)nudTime.Value * 1000;
        }

        private void showSize()
        {
            // Rebuilds the whole package on each change to measure it; if buildMms fails, the
            // label keeps its old text.
            if (buildMms())
                lblSize.Text = "彩信大小：" + IXLETOR.DALFactory.MultiMs.readfilekb(mmsDir);
        }
        #endregion

        #region 彩信打包
        /// <summary>
        /// 把各帧写入 mmsDir：n.jpg/n.gif、n.txt、声音 n.扩展名 和 mms.smil
        /// </summary>
        internal bool buildMms()
        {
            // Emptying mmsDir first stops files from deleted frames or replaced media staying in
            // the package.
            IXLETOR.DALFactory.MultiMs.delTempFile(mmsDir);
            Directory.CreateDirectory(mmsDir);
            ArrayList alimg = new ArrayList();
            ArrayList altxt = new ArrayList();
            ArrayList alsound = new ArrayList();
            ArrayList alTime = new ArrayList();
            // Each list gets one entry per frame, an empty string when the frame lacks that part,
            // so index i of every list describes frame i+1.
            for (int i = 0; i < frames.Count; i++)
            {
                Frame f = (Frame)frames[i];
                string n = (i + 1).ToString();
                string name = "";
                if (f.ImagePath != "")
                {
                    // Names are the 1-based frame number plus the lowercased source extension: a
                    // picture Cat.JPG on the second frame becomes 2.jpg.
                    name = n + Path.GetExtension(f.ImagePath).ToLower();
                    IXLETOR.DALFactory.MultiMs.CopyDir(f.ImagePath, mmsDir, name);
                }
                alimg.Add(name);
                name = "";
                if (f.Text != "")
                {
                    name = n + ".txt";
                    IXLETOR.DALFactory.MultiMs.newTxt(mmsDir, name, f.Text);
                }
                altxt.Add(name);
                name = "";
                if (f.SoundPath != "")
                {
                    name = n + Path.GetExtension(f.SoundPath).ToLower();
                    IXLETOR.DALFactory.MultiMs.CopyDir(f.SoundPath, mmsDir, name);
                }
                alsound.Add(name);
                alTime.Add(f.Time);
            }
            // The directory is passed with a trailing backslash, and the return value of bulidSmil
            // is the result of the whole build.
            return IXLETOR.DALFactory.MultiMs.bulidSmil(mmsDir + "\\", "mms.smil", alimg, altxt, alsound, alTime);
        }

        /// <summary>
        /// 标题、内容和定时时间检查，通过后打包
        /// </summary>
        private bool prepareMms()
        {
            // Checks run in the order title, content, timing; only the first failure is reported
            // and nothing is built.
            if (txbTitle.Text.Trim() == "")
            {
                PopupTip.tipOK("彩信标题不能为空！");
                return false;
            }
            bool empty = true;
            foreach (Frame f in frames)
            {
                // A frame counts as content if it has a picture, a sound, or text that is not just
                // whitespace; a play time alone does not count.
                if (f.ImagePath != "" || f.Text.Trim() != "" || f.SoundPath != "")
                    empty = false;
            }
            if (empty)
            {
                PopupTip.tipOK("彩信内容不能为空！");
                return false;
            }
            if (ckbatTimeSend.Checked)
            {
                string hourTime = numericUpDownHour.Value.ToString();
                string minTime = numericUpDownMinute.Value.ToString();
                // Single-digit values are zero-padded: hour 9 and minute 5 give 09 and 05, so
                // msTime ends in 090500 after its eight date digits.
                if (hourTime.Length == 1) hourTime = "0" + hourTime;
                if (minTime.Length == 1) minTime = "0" + minTime;
                previewTime = dateTimePicker1.Value.ToShortDateString() + " " + hourTime + ":" + minTime + ":00";
                // previewTime uses the short date pattern for the validity check, while msTime is
                // rebuilt from the date in the fixed yyyyMMdd form.
                if (commonOperate.IsValueDate(previewTime))
                {
                    msTime = dateTimePicker1.Value.Date.ToString("yyyyMMdd") + hourTime + minTime + "00";
                }
                else
                {
                    PopupTip.tipError(Constant.ATTIMEERROR);
                    return false;
                }
            }
            else
            {
                // Clearing both stops values from an earlier timed attempt from reaching send or
                // draft.
                previewTime = "";
                msTime = "";
            }
            // A check failing above returns before this point, leaving mmsDir with the last
            // successful build.
            if (!buildMms())
            {
                PopupTip.tipError("系统异常！");
                return false;
            }
            lblSize.Text = "彩信大小：" + IXLETOR.DALFactory.MultiMs.readfilekb(mmsDir);
            return true;
        }
        #endregion

        //预览
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (prepareMms())
            {
                // The static paths must be set before the dialog is created, because
                // MultimsPreview reads them in its Load; MsgOrPre 0 gives that dialog the preview
                // title.
                strSmilPath = mmsDir + "\\mms.smil";
                strFilePath = mmsDir + "\\";
                FormJXT.MsgOrPre = 0;
                MultimsPreview mp = new MultimsPreview();
                mp.ShowDialog();
            }
        }

        //发送
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Cheap checks on connection state and recipients come first, then prepareMms rebuilds
            // mmsDir, then balanceOK, so the zip taken afterwards is the freshly built package.
            if (intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送彩信！");
                return;
            }
            if (checkedListBoxPhone.CheckedItems.Count == 0)
            {
                PopupTip.tipOK("手机号码不能为空！");
                return;
            }
            if (checkedListBoxPhone.CheckedItems.Count > Constant.Mul_MMSCount)
            {
                PopupTip.tipOK(Constant.Mul_MMSstr);
                return;
            }
            if (!prepareMms()) return;
            if (!IXLETOR.DALFactory.MultiMs.balanceOK(checkedListBoxPhone)) return;
            byte[] btCon = IXLETOR.DALFactory.MultiMs.zipFolder(mmsDir);
            sendMs.sendMuMessage(txbTitle.Text.Trim(), sendMs.getTelNum(checkedListBoxPhone), btCon, msTime, this, previewTime);
            // Whether the form closes after sending is decided by Constant.isClose.
            if (Constant.isClose)
                Close();
        }

        //保存到草稿箱
        private void btnDraft_Click(object sender, EventArgs e)
        {
            // Drafts skip the offline and recipient-limit checks but still need at least one
            // checked number.
            if (checkedListBoxPhone.CheckedItems.Count == 0)
            {
                PopupTip.tipOK("没有选择手机号码，请添加！");
                return;
            }
            if (!prepareMms()) return;
            byte[] btCon = IXLETOR.DALFactory.MultiMs.zipFolder(mmsDir);
            string result = sendMs.SaveMuMessage(txbTitle.Text.Trim(), sendMs.getTelNum(checkedListBoxPhone), btCon, msTime, this, previewTime);
            if (result != "")
                PopupTip.tipOK(result);
            // The form closes after the save attempt whether or not a result message was shown.
            Close();
        }

        //保存为彩信模版：MMSimple\文件夹\标题
        private void btnSaveTemplate_Click(object sender, EventArgs e)
        {
            if (cmbMMSGroup.Text == "")
            {
                PopupTip.tipOK("请选择模版文件夹！");
                return;
            }
            if (!prepareMms()) return;
            // Copies the built folder to MMSimple, then the chosen group, then the trimmed title,
            // under the startup path.
            string result = IXLETOR.DALFactory.MultiMs.transferFile(mmsDir, Application.StartupPath + "\\MMSimple\\" + cmbMMSGroup.Text + "\\" + txbTitle.Text.Trim());
            // transferFile returns Constant.ok on success; any other text it returns is shown as
            // is.
            PopupTip.tipOK(result == Constant.ok ? "保存成功！" : result);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MultiMs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the displayed image before mmsDir is deleted.
            picImage.Image = null;
            IXLETOR.DALFactory.MultiMs.delTempFile(mmsDir);
        }

        #region 号码
        private void btnAddnewTel_Click(object sender, EventArgs e)
        {
            if (txbNewTel.Text != "")
            {
                string t = pulic.ToDBC(txbNewTel.Text.Trim());
                sendMs.AddTelNumNew(t, checkedListBoxPhone);
                txbNewTel.Text = "";
                // A delta of 0 is passed because the list already holds the added number, unlike
                // in the ItemCheck handler.
                sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
            }
        }

        private void txbNewTel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter adds the typed number the same way the add button does.
            if (e.KeyCode == Keys.Enter)
                btnAddnewTel_Click(sender, e);
        }

        //通讯录导入
        private void btnImportNote_Click(object sender, EventArgs e)
        {
            noteSelect ns = new noteSelect();
            ns.ShowDialog();
            // Numbers are added only when the dialog left telTrue set.
            if (ns.telTrue != null)
            {
                sendMs.strNote4(ns.telTrue, checkedListBoxPhone);
                sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
            }
        }

        //号码导入txt
        private void btnTelsImport_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "文本文件(*.txt)|*.txt";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sendMs.ImportMMTxtTel(openFileDialog1.FileName, checkedListBoxPhone, null, null, true);
                sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
            }
        }

        private void checkedListBoxPhone_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state is applied, so the counter gets a delta
            // instead: +1 when an item becomes checked, -1 when a checked item is cleared, and 0
            // otherwise.
            sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, e.NewValue == CheckState.Checked ? 1 : (e.CurrentValue == CheckState.Checked ? -1 : 0));
        }

        private void linkLblall_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendMs.AllOrNoSelect(checkedListBoxPhone, true);
            sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
        }

        private void linkLblNo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendMs.AllOrNoSelect(checkedListBoxPhone, false);
            sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
        }

        private void linkLblInvert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendMs.InvertSelect(checkedListBoxPhone);
            sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
        }

        private void linkLblClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendMs.allClear(checkedListBoxPhone);
            sendMs.TotalTel(checkedListBoxPhone, lbltelStatus, 0);
        }
        #endregion

        private void ckbatTimeSend_CheckedChanged(object sender, EventArgs e)
        {
            // The date and time pickers are enabled only while timed sending is checked, and
            // prepareMms reads them only in that case.
            dateTimePicker1.Enabled = numericUpDownHour.Enabled = numericUpDownMinute.Enabled = ckbatTimeSend.Checked;
        }
    }
}
