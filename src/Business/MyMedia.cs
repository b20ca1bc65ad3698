using System;
using System.Runtime.InteropServices;
using System.Text;

namespace IXLETOR.Business
{
    /// <summary>
    /// 彩信声音播放（MCI）。FileName 打开文件，Play 播放，Stop 停止。
    /// Where the machine has no winmm (no audio), the calls do nothing and only PlayState changes.
    /// </summary>
    public class MyMedia
    {
        [DllImport("winmm.dll", EntryPoint = "mciSendString", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string lpstrCommand, StringBuilder lpstrReturnString, int uReturnLength, IntPtr hwndCallback);

        private string fileName = "";
        public State PlayState = State.Stopped;

        /// <summary>
        /// 设置要播放的文件；"" 关闭当前文件
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set
            {
                mci("close media");
                fileName = value ?? "";
                if (fileName != "")
                    mci("open \"" + fileName + "\" alias media");
            }
        }

        public void Play()
        {
            if (fileName == "") return;
            mci("play media from 0");
            PlayState = State.Playing;
        }

        public void Stop()
        {
            mci("stop media");
            PlayState = State.Stopped;
        }

        private static void mci(string command)
        {
            try
            {
                mciSendString(command, null, 0, IntPtr.Zero);
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
        }
    }
}
