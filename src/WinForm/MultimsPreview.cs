/*
 * Plays a built message's frames on a timer in a dialog, drawing pictures and text through a
 * DALFactory preview object that also parses the SMIL. Load takes the paths from MultiMs's
 * statics, counts frames with getSMInfo and starts playback. Each DALFactory call returns the next
 * 1-based frame number, kept in current, which the tick, previous and next handlers use to move
 * on; -1 ends playback.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    public partial class MultimsPreview : Form
    {
        /// <summary>
        /// 彩信预览。Plays the SMIL file named by MultiMs.strSmilPath, whose parts lie in
        /// MultiMs.strFilePath; both are set before the form is constructed.
        /// </summary>
        public MultimsPreview()
        {
            InitializeComponent();
        }

        IXLETOR.DALFactory.MultimsPreview mmPreview = new IXLETOR.DALFactory.MultimsPreview();
        string smilPath = "";
        string filePath = "";
        /// <summary>
        /// 帧数；current 为下一帧的序号（1 起），doPlay/preFrame 的返回值
        /// </summary>
        int frameCount = 0;
        int current = 1;

        private void MultimsPreview_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            // 1: a stored message opened from the MMS box; 0: the composer's preview
            this.Text = FormJXT.MsgOrPre == 1 ? "查看彩信" : "彩信预览";
            smilPath = MultiMs.strSmilPath;
            filePath = MultiMs.strFilePath;
            try
            {
                frameCount = mmPreview.getSMInfo(smilPath);
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("彩信预览读取smil文件异常", ex);
                PopupTip.tipError("彩信文件不完整，无法预览！");
                // Returning here leaves frameCount at 0, so Play does nothing and the dialog stays
                // empty.
                return;
            }
            btnPlay_Click(sender, e);
        }

        /// <summary>
        /// 从第一帧开始播放
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (frameCount == 0) return;
            // Always restarts at frame 1; after it is drawn, current is normally 2.
            current = mmPreview.preFrame(timerPlay, filePath, picImage, smilPath, rtbText, 1);
            showFrameInfo();
            if (current != -1)
                timerPlay.Start();
        }

        private void timerPlay_Tick(object sender, EventArgs e)
        {
            // Stops once current passes the last frame or the DAL returned -1.
            if (current > frameCount || current == -1)
            {
                timerPlay.Stop();
                return;
            }
            current = mmPreview.doPlay(timerPlay, filePath, picImage, smilPath, rtbText);
            showFrameInfo();
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            timerPlay.Stop();
            // current-1 is the frame on screen, so the previous one is current-2
            int pos = current - 2;
            if (pos < 1) pos = 1;
            // With frameCount 0, pos 1 is beyond it, so nothing is drawn.
            if (pos > frameCount) return;
            current = mmPreview.preFrame(timerPlay, filePath, picImage, smilPath, rtbText, pos);
            showFrameInfo();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            timerPlay.Stop();
            // current already names the next frame, so it is passed on as is; past the last frame
            // nothing happens.
            if (current < 1 || current > frameCount) return;
            current = mmPreview.preFrame(timerPlay, filePath, picImage, smilPath, rtbText, current);
            showFrameInfo();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            timerPlay.Stop();
            mmPreview.stop();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MultimsPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerPlay.Stop();
            mmPreview.stop();
            picImage.Image = null;
        }

        private void showFrameInfo()
        {
            if (current != -1)
                lblFrame.Text = "第" + (current - 1) + "帧/共" + frameCount + "帧";
        }
    }
}
