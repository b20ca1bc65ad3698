/*
 * Plays a multimedia message preview from a SMIL file. getSMInfo parses the body into four static
 * ArrayLists of frame durations and of image, text and audio file names, and the show methods
 * render one frame into a picture box, a text box and an audio player. A 1-based frame counter i,
 * with pos = i - 1, selects the frame. doPlay shows frame pos, sets the timer interval from that
 * frame's duration and advances both counters, while preFrame jumps to a given frame first. The
 * lists are static, so every instance reads whatever the last getSMInfo call loaded.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.DALFactory
{
	/// <summary>
	/// 彩信预览
	/// </summary>
	internal class MultimsPreview
	{
		/// <summary>
		/// 1-based number of the frame to show next; pos is kept equal to i - 1 and indexes the
		/// lists.
		/// </summary>
		int i =1;
		int pos=0;
		/// <summary>
		/// Audio player reused across frames; showSound stops it before each change.
		/// </summary>
		MyMedia myclass=new MyMedia();
		Image temp=null;
		/// <summary>
		/// 解析xml格式的Smil文件;
		/// ArrayList 数据类型
		/// alt为持续的时间;
		/// alimge为图片数;
		/// altxt为文本数;
		/// alsound为声音;
		/// </summary>
		/// <param name="smilPath"></param>
		/// <returns></returns>
		public int getSMInfo(string smilPath)
		{
			// Clearing first makes each call replace the shared lists rather than append to them.
			alt.Clear();
			alimge.Clear();
			altxt.Clear();
			alsound.Clear();

			// Resets playback to the first frame.
			i=1;
			pos=i-1;
			XmlDocument doc=new XmlDocument();
			// A null XmlResolver stops the loader from fetching external resources such as a DTD.
			doc.XmlResolver=null;
			// The file is read as code page 936 (simplified Chinese).
			StreamReader sr=new StreamReader(smilPath,System.Text.Encoding.GetEncoding(936));
			doc.Load(sr);
			XmlNodeList nodelist=doc.SelectSingleNode("smil//body").ChildNodes;

			foreach(XmlNode node in nodelist)
			{
                XmlElement FirstLevel = (XmlElement)node;

                // Drops the last two characters of dur, e.g. "3000ms" becomes "3000", which doPlay
                // later parses as the timer interval in milliseconds.
                alt.Add(FirstLevel.GetAttribute("dur").Substring(0,FirstLevel.GetAttribute("dur").Length-2));

                XmlNodeList SecondLevelNodeLists = FirstLevel.ChildNodes;
				foreach(XmlNode seclevelnode in SecondLevelNodeLists)
				{
                    XmlElement SecondLevel = (XmlElement)seclevelnode;

					// Each list gets an entry only for elements that are present, so the pos-th
					// entry of alimge is the pos-th img in the file. It matches frame pos only
					// when every frame has that element.
					if (SecondLevel.Name == "img")
					{
						alimge.Add(SecondLevel.GetAttribute("src"));
					}
					else if (SecondLevel.Name =="text")
					{
						altxt.Add(SecondLevel.GetAttribute("src"));
					}
                    else if (SecondLevel.Name == "audio")
					{
						alsound.Add(SecondLevel.GetAttribute("src"));
                    }
				}
			}
			sr.Close();
			// Returns the larger of the image and text counts, e.g. 4 images and 6 texts give 6;
			// audio and durations are not counted.
			return alimge.Count>altxt.Count?alimge.Count:altxt.Count;
        }

        /// <summary>
        /// 显示图片
        /// </summary>
        /// <param name="img"></param>
        public void showpic(System.Windows.Forms.PictureBox pic,string picpath)
        {
            // pos < 0, or i beyond the image count, clears the picture; since pos = i - 1, the
            // second test is the same as pos >= alimge.Count.
            if(pos<0)
            {
                pic.Image=null;
            }
           else if(i>alimge.Count)
            {
                pic.Image=null;
            }
            else
            {
                // An empty src hides the box instead of loading a file.
                if ((string)alimge[pos]!="")
                {
                    pic.Visible = true;
                    ImgTObyte(picpath + alimge[pos].ToString(), pic);
                }
                else
                {
                    pic.Visible=false;
                }

            }
        }

        /// <summary>
        /// 显示文字
        /// </summary>
        /// <param name="showtxt"></param>
		public void showTxt(System.Windows.Forms.TextBox tb,string txtPath)
		{
			// Hides the box when pos is outside altxt. Otherwise it reads the whole file at
			// txtPath plus the name with Encoding.Default, or blanks the box for an empty name.
			if(pos<0)
			{
				tb.Visible=false;
			}
			else if(!(pos<altxt.Count))
			{
				tb.Visible=false;
			}
			else 
			{	
				tb.Visible=true;
				if (altxt[pos]!="")
				{
					//用StreamReader
					StreamReader sr = new StreamReader (txtPath+altxt[pos].ToString(),System.Text.Encoding.Default);
					string text = sr.ReadToEnd();
					tb.Text = text;
					sr.Close();
				}
				else
				{
                    tb.Text="";	
				}
				// Select(0,0) puts the caret at the start with nothing selected.
				tb.Select(0,0);
			}
		}

        /// <summary>
        /// Same behavior as the TextBox overload, for a RichTextBox.
        /// </summary>
        public void showTxt(System.Windows.Forms.RichTextBox tb, string txtPath)
        {
            if (pos < 0)
            {
                tb.Visible = false;
            }
            else if (!(pos<altxt.Count))
            {
                tb.Visible = false;
            }
            else
            {
                tb.Visible = true;
                if (altxt[pos].ToString() != "")
                {
                    StreamReader sr = new StreamReader(txtPath + altxt[pos].ToString(), System.Text.Encoding.Default);
                    string text = sr.ReadToEnd();
                    tb.Text = text;
                    sr.Close();
                }
                else
                {
                    tb.Text = "";
                }
                tb.Select(0, 0);
            }
        }

        /// <summary>
        /// 显示声音
        /// </summary>
        /// <param name="showsound"></param>
		public void showSound(string spath)
		{
			try
			{
				// Stops the current sound first so frames never overlap. When pos is past the
				// audio list or the name is empty, nothing new plays and the earlier sound stays
				// stopped.
				myclass.Stop();
				if(pos<0)
				{
					myclass.FileName="";
					return ;
				}
				if(pos<alsound.Count)
				{
					if (alsound[pos].ToString()!="")
					{
						myclass.FileName=spath+alsound[pos].ToString();
						myclass.Play();
					}
					else
					{
					}
				}
			}
			catch
			{
                // Any failure, such as an unplayable file, only shows an error popup.
                PopupTip.tipError("系统异常！");
			}
		}
		/// <summary>
		/// 自动播放图片、文字、声音
		/// 返回数组下标
		/// </summary>
		/// <param name="path"></param>
		/// <param name="pic"></param>
		/// <param name="smilPath"></param>
		/// <param name="tb"></param>
		/// <returns></returns>
        public int doPlay(System.Windows.Forms.Timer tm, string path, System.Windows.Forms.PictureBox pic, string smilPath, System.Windows.Forms.TextBox tb)
        {
            // Shows frame pos, sets the timer to its duration, then advances. Returns the new i,
            // the next frame number, or -1 if anything throws, e.g. when pos is past the end of
            // alt after the last frame; the picture and text may already be updated at that point.
            try
            {
                showpic(pic, path);
                showTxt(tb, path);
                showSound(path);
                tm.Interval = int.Parse((string)alt[pos]);
                i++;
                pos = i - 1;
                return i;
            }
            catch (Exception)
            {
                PopupTip.tipError("系统异常！");
                return -1;
            }

        }
        public int doPlay(System.Windows.Forms.Timer tm, string path, System.Windows.Forms.PictureBox pic, string smilPath, System.Windows.Forms.RichTextBox tb)
        {
            try
            {
                showpic(pic, path);
                showTxt(tb, path);
                showSound(path);
                tm.Interval = int.Parse((string)alt[pos]);
                i++;
                pos = i - 1;
                return i;
            }
            catch (Exception)
            {
                PopupTip.tipError("系统异常！");
                return -1;
            }

        }

		/// <summary>
		/// 按前一帧，播放图片、文字、声音
		/// 返回数组坐标
		/// </summary>
		/// <param name="path"></param>
		/// <param name="pic"></param>
		/// <param name="smilPath"></param>
		/// <param name="tb"></param>
		/// <returns></returns>
        public int preFrame(System.Windows.Forms.Timer tm, string path, System.Windows.Forms.PictureBox pic, string smilPath, System.Windows.Forms.RichTextBox tb, int currentPos)
        {
            // currentPos is the 1-based frame to show; for example, currentPos 3 shows list index
            // 2 and returns 4.
            i = currentPos;
            pos = i - 1;
            try
            {
                showpic(pic, path);
                showTxt(tb, path);
                showSound(path);
                tm.Interval = int.Parse((string)alt[pos]);
                i++;
                pos = i - 1;
                return i;
            }
            catch (Exception)
            {
                PopupTip.tipError("系统异常！");
                return -1;
            }
        }


		#region  停止预览
		public void stop()
		{
			myclass.FileName="";
			myclass.Stop();
		}
		#endregion  停止预览

		/// <summary>
		/// Returns null when the file is missing, otherwise an Image decoded from an in-memory copy
		/// of the file, so no file handle stays open.
		/// </summary>
		private Image GetFile(string path) 
		{ 
			MemoryStream ms = ReadFile(path); 
			return ms==null?null:Image.FromStream(ms); 
		} 
		private MemoryStream ReadFile(string path) 
		{ 
			if (!System.IO.File.Exists(path)) return null; 
			using (FileStream fsRead = new FileStream(path, FileMode.Open)) 
			{ 
				byte[] buffer = new byte[fsRead.Length]; 
				fsRead.Read(buffer, 0, buffer.Length); 
				MemoryStream ms = new MemoryStream(buffer); 
				return ms; 
			} 
		}

        /// <summary>
        /// Loads the whole file into a byte array and closes the stream before decoding, so the
        /// image file is not left locked. A missing file throws, which doPlay and preFrame catch.
        /// </summary>
        private void ImgTObyte(string filenameOf, PictureBox pic)
        {
            FileStream fs = new FileStream(filenameOf, FileMode.Open, FileAccess.Read);
            int n = (int)fs.Length;
            //定义数组
            byte[] imgBytesIn = new byte[n];
            //读入内存中
            fs.Read(imgBytesIn, 0, n);

            fs.Close();
            fs.Dispose();
            Image img = Image.FromStream(new MemoryStream(imgBytesIn));
            pic.Image = img;
        }

        #region "ArrayList"
        /// <summary>
        /// Shared static lists filled by getSMInfo: durations as strings, then image, text and
        /// audio src names.
        /// </summary>
        public static ArrayList alt = new System.Collections.ArrayList(); 
        public static ArrayList alimge = new System.Collections.ArrayList(); 
        public static ArrayList altxt = new System.Collections.ArrayList(); 
        public static ArrayList alsound = new System.Collections.ArrayList(); 
        #endregion

    }
}
