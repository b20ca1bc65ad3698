/*
 * Builds reminder texts from database queries (birthdays today and tomorrow, festivals, low SMS
 * balance and custom date-field reminders) and shows them as skinned taskbar pop-ups whose content
 * click can open the SendMs dialog. The query methods return the text and also leave their result
 * rows in static fields: the birthday queries fill dt and customdtTip fills cds and conClick. The
 * click handlers read those fields later. A query must therefore run before the pop-up it feeds,
 * and a later query overwrites what an earlier pop-up's click will read. When GetBirsendMessage
 * finds nothing sent today, birthTip(int) goes on to send automatic birthday greetings. Every
 * pop-up method resets the process current directory to the startup folder and reloads the skin
 * and close bitmaps.
 */
using System;
using System.Collections.Generic;
using IXLETOR.DALFactory;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Net.Sockets;
using IXLETOR.WinForm;

namespace IXLETOR.Business
{
    /// <summary>
    /// All state is static, so the class holds one set of query results for the whole process,
    /// whichever pop-up is open.
    /// </summary>
    class Notify
    {
        /// <summary>
        /// Replaced on every customdtTip call. It holds one table of phone numbers per reminder
        /// that matched today, in match order, and CustomContentClick indexes it with tempTipNum.
        /// </summary>
        public static DataSet cds = new DataSet();
        /// <summary>
        /// Passed unchanged as an argument to sendMs.birgexingsendMs, and nothing in this class
        /// assigns it.
        /// </summary>
        public static string standar = "";
        public static string[] Number = null;
        //普通提示     
        public static DataTable dt;
        /// <summary>
        /// Reassigned from skinContainer.getTipPic() each time a pop-up is built.
        /// </summary>
        public static FileInfo tipSkin;

        /// <summary>
        /// Resolved to Images/close.bmp under the startup folder, after the current directory has
        /// been set.
        /// </summary>
        public static FileInfo tipClose;

        /// <summary>
        /// Set by customdtTip: true when any reminder that matched today allows clicking, which
        /// decides whether custompopWindows attaches a click handler.
        /// </summary>
        public static bool conClick = false;
        public static string atTime = System.DateTime.Now.ToString();
        /// <summary>
        /// Passed to sendMs.birgexingsendMs by birthTip(); nothing in this class assigns it.
        /// </summary>
        public static string atTime1 = "";
        /// <summary>
        /// Its single slot receives the greeting text that birthTip() builds before sending.
        /// </summary>
        public static string[] content = new string[1];
        public static string[] contrue = new string[1];

        #region 菜单栏下提示框
       /// <summary>
       /// 普通菜单栏提示框
       /// </summary>
       /// <param name="title"></param>普通提示框标题
       /// <param name="content"></param>提示框内容
       /// <param name="nShowTime"></param>显示持续时间
        public static void banTip(string title, string content, int nShowTime)//菜单栏提示框
        {
            // Builds a fresh notifier each call, with the same skin and layout as the other
            // pop-ups. Here the close button is the only clickable part, and the mouse-over
            // options are turned off.
            TaskbarNotifier taskbarPopuptip = new TaskbarNotifier();
            string FrmpathDir = Application.StartupPath + "/";
            // Changes the process-wide current directory so that the relative Images path built
            // two lines below resolves under the startup folder. Any other code that depends on
            // the current directory sees this change.
            Directory.SetCurrentDirectory(FrmpathDir);
            tipSkin = skinContainer.getTipPic();
            tipClose = new FileInfo(Directory.GetCurrentDirectory() + "/Images/close.bmp");

            // The background and close bitmaps are both passed the same colour value, (255, 0,
            // 255), so any new skin image must be drawn against that colour.
            taskbarPopuptip.SetBackgroundBitmap(new Bitmap(tipSkin.FullName), Color.FromArgb(255, 0, 255));
            taskbarPopuptip.SetCloseBitmap(new Bitmap(tipClose.FullName), Color.FromArgb(255, 0, 255), new Point(127, 8));
            taskbarPopuptip.TitleRectangle = new Rectangle(40, 9, 70, 25);
            taskbarPopuptip.ContentRectangle = new Rectangle(8, 41, 133, 68);
            taskbarPopuptip.CloseClickable = true;
            taskbarPopuptip.TitleClickable = false;
            taskbarPopuptip.ContentClickable = false;
            taskbarPopuptip.EnableSelectionRectangle = false;
            taskbarPopuptip.KeepVisibleOnMousOver = false;
            taskbarPopuptip.ReShowOnMouseOver = false;

            // Only the middle timing argument comes from the caller; the two around it are the
            // Constant values, shared by every pop-up.
            taskbarPopuptip.Show(title, content, Constant.nTimeToShow, nShowTime, Constant.nTimeToHide);
        }

        #region 提示框
        /// <summary>
        /// 节日提醒框
        /// </summary>
        public static void festTip(string title, string content, int nShowTime)
        {
            TaskbarNotifier taskbarPopuptip = new TaskbarNotifier();
            string FrmpathDir = Application.StartupPath + "/";
            Directory.SetCurrentDirectory(FrmpathDir);
            tipSkin = skinContainer.getTipPic();
            tipClose = new FileInfo(Directory.GetCurrentDirectory() + "/Images/close.bmp");

            taskbarPopuptip.SetBackgroundBitmap(new Bitmap(tipSkin.FullName), Color.FromArgb(255, 0, 255));
            taskbarPopuptip.SetCloseBitmap(new Bitmap(tipClose.FullName), Color.FromArgb(255, 0, 255), new Point(127, 8));
            taskbarPopuptip.TitleRectangle = new Rectangle(40, 9, 70, 25);
            taskbarPopuptip.ContentRectangle = new Rectangle(8, 41, 133, 68);

            // A content click opens an empty SendMs dialog, without the contact list that
            // ContentClick prepares.
            taskbarPopuptip.ContentClick += new EventHandler(festClick);

            taskbarPopuptip.CloseClickable = true;
            taskbarPopuptip.TitleClickable = false;
            taskbarPopuptip.ContentClickable = true;
            taskbarPopuptip.EnableSelectionRectangle = true;
            taskbarPopuptip.KeepVisibleOnMousOver = true;
            taskbarPopuptip.ReShowOnMouseOver = true;

            taskbarPopuptip.Show(title, content, Constant.nTimeToShow, nShowTime, Constant.nTimeToHide);
        }


        /// <summary>
        /// ShowDialog is modal, so the handler returns only after the send window closes.
        /// </summary>
        static void festClick(object obj, EventArgs ea)
        {
            SendMs sjx = new SendMs();
            sjx.ShowDialog();

        }
        /// <summary>
        /// 生日提示框
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="nShowTime"></param>
        public static void poupWindows(string title, string content, int nShowTime)
        {
            TaskbarNotifier taskbarPopuptip = new TaskbarNotifier();
            string FrmpathDir = Application.StartupPath + "/";
            Directory.SetCurrentDirectory(FrmpathDir);
            tipSkin = skinContainer.getTipPic();
            tipClose = new FileInfo(Directory.GetCurrentDirectory() + "/Images/close.bmp");

            taskbarPopuptip.SetBackgroundBitmap(new Bitmap(tipSkin.FullName), Color.FromArgb(255, 0, 255));
            taskbarPopuptip.SetCloseBitmap(new Bitmap(tipClose.FullName), Color.FromArgb(255, 0, 255), new Point(127, 8));
            taskbarPopuptip.TitleRectangle = new Rectangle(40, 9, 70, 25);
            taskbarPopuptip.ContentRectangle = new Rectangle(8, 41, 133, 68);
            // ContentClick builds its recipient list from the static dt, so a birthday query must
            // have filled dt before this pop-up is shown.
            taskbarPopuptip.ContentClick += new EventHandler(ContentClick);

            taskbarPopuptip.CloseClickable = true;
            taskbarPopuptip.TitleClickable = false;
            taskbarPopuptip.ContentClickable = false;
            taskbarPopuptip.EnableSelectionRectangle = true;
            taskbarPopuptip.KeepVisibleOnMousOver = true;
            taskbarPopuptip.ReShowOnMouseOver = true;

            taskbarPopuptip.Show(title, content, Constant.nTimeToShow, nShowTime, Constant.nTimeToHide);
        }
        /// <summary>
        /// 祝福提示框，单击启动短信发送窗口，用作为节日，祝福日提示显示
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="nShowTime"></param>
        public static void poup11Windows(string title, string content, int nShowTime)
        {
            TaskbarNotifier taskbarPopuptip = new TaskbarNotifier();
            string FrmpathDir = Application.StartupPath + "/";
            Directory.SetCurrentDirectory(FrmpathDir);
            tipSkin = skinContainer.getTipPic();
            tipClose = new FileInfo(Directory.GetCurrentDirectory() + "/Images/close.bmp");

            taskbarPopuptip.SetBackgroundBitmap(new Bitmap(tipSkin.FullName), Color.FromArgb(255, 0, 255));
            taskbarPopuptip.SetCloseBitmap(new Bitmap(tipClose.FullName), Color.FromArgb(255, 0, 255), new Point(127, 8));
            taskbarPopuptip.TitleRectangle = new Rectangle(40, 9, 70, 25);
            taskbarPopuptip.ContentRectangle = new Rectangle(8, 41, 133, 68);

            // Apart from the clickable flags, this pop-up is set up like poupWindows. Its click
            // uses whatever dt the last birthday query left.
            taskbarPopuptip.ContentClick += new EventHandler(ContentClick);


            taskbarPopuptip.CloseClickable = true;
            taskbarPopuptip.TitleClickable = false;
            taskbarPopuptip.ContentClickable = true;
            taskbarPopuptip.EnableSelectionRectangle = true;
            taskbarPopuptip.KeepVisibleOnMousOver = true;
            taskbarPopuptip.ReShowOnMouseOver = true;

            taskbarPopuptip.Show(title, content, Constant.nTimeToShow, nShowTime, Constant.nTimeToHide);
        }

        /// <summary>
        /// Same setup as poup11Windows. When shown after birthTipAdvance, the click sends to
        /// tomorrow's birthday contacts because that query left them in dt.
        /// </summary>
        public static void AdvanceWindows(string title, string content, int nShowTime)
        {
            TaskbarNotifier taskbarPopuptip = new TaskbarNotifier();
            string FrmpathDir = Application.StartupPath + "/";
            Directory.SetCurrentDirectory(FrmpathDir);
            tipSkin = skinContainer.getTipPic();
            tipClose = new FileInfo(Directory.GetCurrentDirectory() + "/Images/close.bmp");

            taskbarPopuptip.SetBackgroundBitmap(new Bitmap(tipSkin.FullName), Color.FromArgb(255, 0, 255));
            taskbarPopuptip.SetCloseBitmap(new Bitmap(tipClose.FullName), Color.FromArgb(255, 0, 255), new Point(127, 8));
            taskbarPopuptip.TitleRectangle = new Rectangle(40, 9, 70, 25);
            taskbarPopuptip.ContentRectangle = new Rectangle(8, 41, 133, 68);

            taskbarPopuptip.ContentClick += new EventHandler(ContentClick);


            taskbarPopuptip.CloseClickable = true;
            taskbarPopuptip.TitleClickable = false;
            taskbarPopuptip.ContentClickable = true;
            taskbarPopuptip.EnableSelectionRectangle = true;
            taskbarPopuptip.KeepVisibleOnMousOver = true;
            taskbarPopuptip.ReShowOnMouseOver = true;

            taskbarPopuptip.Show(title, content, Constant.nTimeToShow, nShowTime, Constant.nTimeToHide);
        }
        /// <summary>
        /// Zero-based index into cds, set by the most recent custompopWindows call. Because the
        /// field is shared, a click on an older custom pop-up uses the index of the newest one.
        /// </summary>
        public static int tempTipNum = 0;
        /// <summary>
        /// 定制提示框
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="nShowTime"></param>
        public static void custompopWindows(string title, string content, int nShowTime)
        {
            TaskbarNotifier taskbarPopuptip = new TaskbarNotifier();
            // The title must end in a digit that gives the reminder's 1-based position. For
            // example, a title ending in "3" gives tempTipNum 2 and so cds.Tables[2]. A non-digit
            // last character makes int.Parse throw, and an empty title makes Substring throw,
            // before any pop-up appears.
            string PitipTitle = title.Substring(title.Length - 1, 1);
            tempTipNum = int.Parse(PitipTitle) - 1;
            string FrmpathDir = Application.StartupPath + "/";
            Directory.SetCurrentDirectory(FrmpathDir);
            tipSkin = skinContainer.getTipPic();
            tipClose = new FileInfo(Directory.GetCurrentDirectory() + "/Images/close.bmp");

            taskbarPopuptip.SetBackgroundBitmap(new Bitmap(tipSkin.FullName), Color.FromArgb(255, 0, 255));
            taskbarPopuptip.SetCloseBitmap(new Bitmap(tipClose.FullName), Color.FromArgb(255, 0, 255), new Point(127, 8));
            taskbarPopuptip.TitleRectangle = new Rectangle(40, 9, 70, 25);
            taskbarPopuptip.ContentRectangle = new Rectangle(8, 41, 133, 68);
            // The handler is attached only when a matching reminder allowed it. Without it,
            // the click does nothing even though ContentClickable is true.
            if(conClick)
            taskbarPopuptip.ContentClick += new EventHandler(CustomContentClick);
            taskbarPopuptip.CloseClickable = true;
            taskbarPopuptip.TitleClickable = false;
            taskbarPopuptip.ContentClickable = true;
            taskbarPopuptip.EnableSelectionRectangle = true;
            taskbarPopuptip.KeepVisibleOnMousOver = true;
            taskbarPopuptip.ReShowOnMouseOver = true;

            taskbarPopuptip.Show(title, content, Constant.nTimeToShow, nShowTime, Constant.nTimeToHide);
        }
        #endregion
        
        static void CloseClick(object obj, EventArgs ea)//关闭按钮事件
        {
            PopupTip.tipOK("Closed was Clicked");
        }

        static void TitleClick(object obj, EventArgs ea)//提示标题单击事件
        {
            PopupTip.tipOK("Title was Clicked");
        }

        /// <summary>
        /// Turns each contact in dt into rows of a single-column table, each row holding the phone
        /// padded to 11 characters followed by the name. The table goes through FormMain.BirthTable
        /// and is handed to SendMs through its static BirthDt and notify before the dialog opens.
        /// Any exception, including a null dt when no birthday query has run, is logged through
        /// NoteImport.WriteErrLog and nothing is shown to the user.
        /// </summary>
        static void ContentClick(object obj, EventArgs ea)//提示内容单击事件
        {
            try
            {
                DataTable dtnew = new DataTable();
                dtnew.Columns.Add("手机号码");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string phone = dt.Rows[i][0].ToString();

                    string name = dt.Rows[i][1].ToString();

                    DataRow rownew = dtnew.NewRow();
                    // A value of up to 11 characters is right-padded with spaces so the name
                    // always starts at the 12th character. For example, "12345" with name "Li"
                    // gets 6 spaces and becomes "12345      Li". The loop bound reads the original
                    // value from dt instead of phone.Length, because phone grows inside the loop
                    // and would otherwise cut the padding short.
                    if (phone.Length <= 11)
                    {
                        for (int j = 0; j < 11 - dt.Rows[i][0].ToString().Length; j++)
                        {
                            phone = phone + " ";
                        }

                        string strName = phone + dt.Rows[i][1].ToString();

                        rownew[0] = strName;
                        dtnew.Rows.Add(rownew);

                    }

                    else if (phone.Length > 11)
                    {
                        // A value longer than 11 characters is read as a comma-separated list.
                        // Only lists of exactly 2 or 3 parts produce rows; a single long number
                        // without commas, or four or more numbers, adds nothing for that contact.
                        string[] number = phone.Split(',');
                        // Each part becomes its own row with the same name. A part of 11 or more
                        // characters is joined to the name with no space between them.
                        if (number.Length == 2)
                        {
                            string telOne = number[0].ToString();
                            if (telOne.Length < 11)
                            {
                                string stel = telOne.ToString();
                                for (int j = 0; j < 11 - telOne.Length; j++)
                                {
                                    stel = stel + " ";
                                }
                                rownew[0] = stel + name;
                            }
                            else
                            {
                                rownew[0] = telOne + name;
                            }
                            dtnew.Rows.Add(rownew);
                            DataRow rowTelnew = dtnew.NewRow();
                            string telTwo = number[1].ToString();
                            if (telTwo.Length < 11)
                            {
                                string stel = telTwo.ToString();
                                for (int j = 0; j < 11 - telTwo.Length; j++)
                                {
                                    stel = stel + " ";
                                }
                                rowTelnew[0] = stel + name;
                            }
                            else
                            {
                                rowTelnew[0] = telTwo + name;
                            }
                            dtnew.Rows.Add(rowTelnew);
                        }

                        else if (number.Length == 3)
                        {
                            string telOne = number[0].ToString();
                            if (telOne.Length < 11)
                            {
                                string stel = telOne.ToString();
                                for (int j = 0; j < 11 - telOne.Length; j++)
                                {
                                    stel = stel + " ";
                                }
                                rownew[0] = stel + name;
                            }
                            else
                            {
                                rownew[0] = telOne + name;
                            }
                            dtnew.Rows.Add(rownew);
                            DataRow rowTelnew = dtnew.NewRow();
                            string telTwo = number[1].ToString();
                            if (telTwo.Length < 11)
                            {
                                string stel = telTwo.ToString();
                                for (int j = 0; j < 11 - telTwo.Length; j++)
                                {
                                    stel = stel + " ";
                                }
                                rowTelnew[0] = stel + name;
                            }
                            else
                            {
                                rowTelnew[0] = telTwo + name;
                            }
                            dtnew.Rows.Add(rowTelnew);
                            DataRow rowTelTwonew = dtnew.NewRow();
                            string telTree = number[2].ToString();
                            if (telTree.Length < 11)
                            {
                                string stel = telTree.ToString();
                                for (int j = 0; j < 11 - telTree.Length; j++)
                                {
                                    stel = stel + " ";
                                }
                                rowTelTwonew[0] = stel + name;
                            }
                            else
                            {
                                rowTelTwonew[0] = telTree + name;
                            }

                            dtnew.Rows.Add(rowTelTwonew);
                        }
                      
                    }
                }

                // Branches on the source row count, not on dtnew. If every contact was skipped,
                // SendMs still receives an empty table with notify set.
                if (dt.Rows.Count > 0)
                {
                    SendMs sjx = new SendMs();
                    dtnew = FormMain.BirthTable(dtnew);
                    SendMs.BirthDt = dtnew;
                    SendMs.notify = true;
                    sjx.ShowDialog();
                }
                else
                {
                    SendMs sjx = new SendMs();
                    sjx.ShowDialog();
                }
            }
            catch (Exception e)
            {

                string errStr = "点击内容触发发送短信方法异常！";
                DALFactory.NoteImport.WriteErrLog(errStr, e);
            }
        }
       
        /// <summary>
        /// Does the same conversion as ContentClick, but on the cds table chosen by tempTipNum and
        /// with phone numbers only, since customdtTip selects only MobilePhone. When that table is
        /// empty, no dialog opens at all. An index past the end of cds throws, and the exception is
        /// logged.
        /// </summary>
        static void CustomContentClick(object obj, EventArgs ea)//提示内容单击事件
        {
            try
            {
                if (cds.Tables[tempTipNum].Rows.Count > 0)
                {
                    // This local dt hides the static field, so a custom click leaves the birthday
                    // contact list unchanged.
                    DataTable dt = cds.Tables[tempTipNum];
                    DataTable dtnew = new DataTable();
                    dtnew.Columns.Add("手机号码");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string phone = dt.Rows[i][0].ToString();


                        DataRow rownew = dtnew.NewRow();
                        // Padding works as in ContentClick, giving exactly 11 characters with no
                        // name appended. For example, "12345" becomes "12345" followed by 6
                        // spaces.
                        if (phone.Length <= 11)
                        {
                            for (int j = 0; j < 11 - dt.Rows[i][0].ToString().Length; j++)
                            {
                                phone = phone + " ";
                            }

                            rownew[0] = phone;
                            dtnew.Rows.Add(rownew);

                        }

                        else if (phone.Length > 11)
                        {
                            // Again, only 2- or 3-part comma lists produce rows; longer values
                            // with any other part count are dropped.
                            string[] number = phone.Split(',');
                            if (number.Length == 2)
                            {
                                string telOne = number[0].ToString();
                                if (telOne.Length < 11)
                                {
                                    string stel = telOne.ToString();
                                    for (int j = 0; j < 11 - telOne.Length; j++)
                                    {
                                        stel = stel + " ";
                                    }
                                    rownew[0] = stel;
                                }
                                else
                                {
                                    rownew[0] = telOne;
                                }
                                dtnew.Rows.Add(rownew);
                                DataRow rowTelnew = dtnew.NewRow();
                                string telTwo = number[1].ToString();
                                if (telTwo.Length < 11)
                                {
                                    string stel = telTwo.ToString();
                                    for (int j = 0; j < 11 - telTwo.Length; j++)
                                    {
                                        stel = stel + " ";
                                    }
                                    rowTelnew[0] = stel;
                                }
                                else
                                {
                                    rowTelnew[0] = telTwo;
                                }
                                dtnew.Rows.Add(rowTelnew);
                            }

                            else if (number.Length == 3)
                            {
                                string telOne = number[0].ToString();
                                if (telOne.Length < 11)
                                {
                                    string stel = telOne.ToString();
                                    for (int j = 0; j < 11 - telOne.Length; j++)
                                    {
                                        stel = stel + " ";
                                    }
                                    rownew[0] = stel;
                                }
                                else
                                {
                                    rownew[0] = telOne;
                                }
                                dtnew.Rows.Add(rownew);
                                DataRow rowTelnew = dtnew.NewRow();
                                string telTwo = number[1].ToString();
                                if (telTwo.Length < 11)
                                {
                                    string stel = telTwo.ToString();
                                    for (int j = 0; j < 11 - telTwo.Length; j++)
                                    {
                                        stel = stel + " ";
                                    }
                                    rowTelnew[0] = stel;
                                }
                                else
                                {
                                    rowTelnew[0] = telTwo;
                                }
                                dtnew.Rows.Add(rowTelnew);
                                DataRow rowTelTwonew = dtnew.NewRow();
                                string telTree = number[2].ToString();
                                if (telTree.Length < 11)
                                {
                                    string stel = telTree.ToString();
                                    for (int j = 0; j < 11 - telTree.Length; j++)
                                    {
                                        stel = stel + " ";
                                    }
                                    rowTelTwonew[0] = stel;
                                }
                                else
                                {
                                    rowTelTwonew[0] = telTree;
                                }


                                dtnew.Rows.Add(rowTelTwonew);

                            }
                           
                        }

                    }

                    if (dt.Rows.Count > 0)
                    {
                        SendMs sjx = new SendMs();
                        dtnew = FormMain.BirthTable(dtnew);
                        SendMs.BirthDt = dtnew;
                        SendMs.notify = true;
                        sjx.ShowDialog();
                    }
                    else
                    {
                        SendMs sjx = new SendMs();
                        sjx.ShowDialog();
                    }
                    
                }
            

               
            }
            catch (Exception e)
            {
                string errStr = "点击内容触发发送短信方法异常！";
                DALFactory.NoteImport.WriteErrLog(errStr, e);
            }

        }
        #endregion

        #region 节日提示
       /// <summary>
       /// Returns null when no group is configured, "" when the configured groups have no birthday
       /// today, and otherwise the tip text. The ShowTime argument is not read. Building the text
       /// also calls GetBirsendMessage, so showing this tip can send the automatic greetings.
       /// </summary>
       public static string birthTip(int ShowTime)
        {
            string tip = "";
            string strGroup = GetGroupID();
            if (strGroup.Length != 0)
            {
                // The group list is pasted straight into the SQL IN list, so trailing commas are
                // cut first. For example, "1,2," becomes "1,2".
                strGroup = strGroup.TrimEnd(new Char[] { ','});
                // Month and day are unpadded numbers compared with SQL Month() and Day(). On 5
                // March the values are "3" and "5". A 29 February birthday matches only in leap
                // years.
                string sMM = System.DateTime.Now.Month.ToString();
                string sDay = System.DateTime.Now.Day.ToString();
                // Limited to the configured groups, the contacts who receive the automatic
                // greeting. oldbirthTip queries the contacts outside these groups.
                string sql = "select MobilePhone,ClientName from JXT_ClientInfo where ((Month(Birthday) ='" + sMM + "') and (Day(Birthday) = '" + sDay + "')and (GroupID in(" + strGroup + ")))";
                dt = null;
                dt = DbConnect.gettable(sql);
              
                if (dt.Rows.Count > 0)
                {
                    string sName = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A single match gives the bare name. Several matches put "|" after every
                        // name, so two contacts A and B give "A|B|".
                        if (dt.Rows.Count == 1)
                        {
                            sName += dt.Rows[i][1].ToString();

                        }
                        else
                        {
                            sName = sName + dt.Rows[i][1].ToString() + "|";

                        }

                    }
                    // Runs only when there is at least one birthday today. It may send the
                    // greetings before the tip text is built.
                    bool flag = GetBirsendMessage();

                    if (flag)
                    {
                        tip = "今天：通讯录中有" + dt.Rows.Count.ToString() + "个人(" + sName + ")生日！祝福短信已自动发送！";
                    }
                    else
                    {
                        tip = "今天：通讯录中有" + dt.Rows.Count.ToString() + "个人(" + sName + ")生日！祝福短信已自动发送！";
                    }
                }
                return tip;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Reads GroupID from the first JXT_SystemSet row. It returns "" when that value is empty
        /// or database null, because Convert.ToString turns DBNull into an empty string. An empty
        /// table makes Rows[0] throw, and this method does not catch it.
        /// </summary>
        public static string GetGroupID()
        {
            string strGroup = "";
            string sql1 = "SELECT GroupID FROM JXT_SystemSet ";
            DataTable dtSystem = DbConnect.gettable(sql1);
            if (Convert.ToString(dtSystem.Rows[0][0]) != "")
            {
                strGroup = dtSystem.Rows[0][0].ToString();
            }
            return strGroup;
        }
        public static void GetBirthdayGroupID()
        {
            string sql1 = "SELECT IsAutomatic FROM JXT_SystemSet ";
            try
            {
                DataTable dtSystem = DbConnect.gettable(sql1);
                if (Convert.ToString(dtSystem.Rows[0][0]) != "")
                {
                    string strGroup = Convert.ToString(dtSystem.Rows[0][0]);//获取分组不为空
                    string[] strTime = strGroup.Split(',');
                }
            }
            catch (Exception e)
            {

                string errStr = "初始化系统设置InitionSet方法错误！";
                DALFactory.NoteImport.WriteErrLog(errStr, e);
            }
        }
            
        /// <summary>
        /// Sends automatic greetings only when JXT_SMSentBox has no row whose SendTime falls on
        /// today's year, month and day. Any message already recorded today, of any kind, suppresses
        /// them, and the method then returns false.
        /// </summary>
        public static bool GetBirsendMessage()
        {
            bool flag = false;
            string systemYear = System.DateTime.Now.Year.ToString();
            string systemMouth = System.DateTime.Now.Month.ToString();
            string systemDate = System.DateTime.Now.Day.ToString();
            string sqlHolidy = "select * from JXT_SMSentBox where ((Year(SendTime) ='" + systemYear + "') and (Month(SendTime) ='" + systemMouth + "') and (Day(SendTime) = '" + systemDate + "'))  ";
            DataTable dtNote = DbConnect.gettable(sqlHolidy);
            if (dtNote.Rows.Count == 0)
            {
                flag = birthTip();
            }
            return flag;
        }
       /// <summary>
       /// Queries today's birthday contacts in the configured groups, builds one greeting for all
       /// of them, and sends it through sendMs. It returns false when no group is configured, when
       /// WinForm.JLogin.intChb is -1, or when PersonMsBalance refuses. Otherwise it returns what
       /// birgexingsendMs returns, or false when there are no birthdays. It also overwrites the
       /// static dt.
       /// </summary>
       public static bool birthTip()
        {
            bool flag = false;
            string sMM = System.DateTime.Now.Month.ToString();
            string sDay = System.DateTime.Now.Day.ToString();
            string strGroup = GetGroupID();
            string sql;
            if (strGroup.Length != 0)
            {
                strGroup = strGroup.TrimEnd(new Char[] { ',' });
                // JXT_SystemSet is joined without a condition so that every contact row also
                // carries ZhuFuYu in column 2; the greeting is taken from the first row.
                sql = "select MobilePhone,ClientName, JXT_SystemSet.ZhuFuYu from JXT_ClientInfo,JXT_SystemSet where ((Month(Birthday) ='" + sMM + "') and (Day(Birthday) = '" + sDay + "') and JXT_ClientInfo.GroupID in (" + strGroup + ") )  ";
                dt = null;
                dt = DbConnect.gettable(sql);
                if (dt.Rows.Count > 0)
                {
                    if (WinForm.JLogin.intChb == -1)
                    {
                        return false;
                    }
                    string[,] number = new string[dt.Rows.Count, dt.Columns.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string strTel = dt.Rows[i][0].ToString();
                        string strName = dt.Rows[i][1].ToString();
                        number[i, 0] = strTel;
                        number[i, 1] = strName;
                    }
                    // Each entry is "phone,name". For example, phone "12345" and name "Li" give
                    // "12345,Li", and this array is the input to sendMs.BirgetmsContent.
                    string[] strArray = new string[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string strTel = dt.Rows[i][0].ToString();
                        string strName = dt.Rows[i][1].ToString();
                        strArray[i] = strTel + "," + strName;
                    }
                    // A non-blank WinForm.JLogin.ss is appended in 【】 brackets. For example,
                    // greeting "Happy birthday" with ss "Shop" gives "Happy birthday【Shop】".
                    if (WinForm.JLogin.ss.Trim().Length != 0)
                    {
                        content[0] = dt.Rows[0][2].ToString().Trim() + "【" + WinForm.JLogin.ss.Trim() + "】";
                    }
                    else
                    {
                        content[0] = dt.Rows[0][2].ToString().Trim();
                    }
                    string[,] person = sendMs.BirgetmsContent(strArray, content[0]);
                    string getBalanceresult = "";

                    // Nothing is sent when PersonMsBalance returns false, and the method reports
                    // false.
                    if (!sendMs.PersonMsBalance(person, getBalanceresult))
                    {
                        return false;
                    }

                    // The same person array is passed twice, together with the shared atTime1 and
                    // standar fields.
                    flag = sendMs.birgexingsendMs(person, atTime1, getBalanceresult, standar, person);

                }
                return flag;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Today's birthdays for contacts outside the configured groups (everyone when no group is
        /// configured), who get a click-to-send prompt instead of the automatic greeting.
        /// </summary>
        public static string oldbirthTip(int ShowTime)
        {
            string tip = "";
            string strGroup;
            // GetGroupID returns a string in every path, so Length can be read without a null
            // check.
            strGroup = GetGroupID();
            {
                strGroup = strGroup.TrimEnd(new Char[] { ',' });
                string sMM = System.DateTime.Now.Month.ToString();
                string sDay = System.DateTime.Now.Day.ToString();
                // With no group configured, the NOT IN condition is left out and every contact
                // with a birthday today is returned. With "3,4" the condition becomes "and
                // (GroupID not in(3,4))". Under SQL rules, a contact whose GroupID is NULL fails
                // NOT IN and is not listed.
                string sql = "select MobilePhone,ClientName from JXT_ClientInfo where ((Month(Birthday) ='" + sMM + "') and (Day(Birthday) = '" + sDay + "')" + (strGroup.Length != 0 ? "and (GroupID not in(" + strGroup + "))" : "") + ")";
                dt = null;
                dt = DbConnect.gettable(sql);
                if (dt.Rows.Count > 0)
                {
                    string sName = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            sName += dt.Rows[i][1].ToString();

                        }
                        else
                        {
                            sName = sName + dt.Rows[i][1].ToString() + "|";

                        }

                    }

                    // Unlike birthTip, this text asks the user to click and send. No greeting is
                    // sent from here.
                    tip = "今天：通讯录中有" + dt.Rows.Count.ToString() + "个人(" + sName + ")过生日！点击发送祝福！";
                }
            }
            return tip;
        }
        /// <summary>
        /// 提前一天发送祝福短信
        /// </summary>
        /// <param name="ShowTime"></param>
        /// <returns></returns>
        public static string birthTipAdvance(int ShowTime)
        {
            // Returns "" when nobody has a birthday tomorrow. Unlike the two queries for today,
            // this one has no group filter, and it replaces the static dt.
            string tip = "";
            //加一天
            DateTime tomorrow = System.DateTime.Now.AddDays(1);
            // AddDays handles month and year rollover. On 31 December, tomorrow gives month "1"
            // and day 1. On 28 February in a non-leap year it gives 1 March, so a 29 February
            // birthday is never announced a day early in those years.
            string sMM = tomorrow.Month.ToString();
            int days = tomorrow.Day;
            string sql = "select MobilePhone,ClientName from JXT_ClientInfo where ((Month(Birthday) ='" + sMM + "') and (Day(Birthday) = '" + days + "'))  ";
            dt = null;
            dt = DbConnect.gettable(sql);
            if (dt.Rows.Count > 0)
            {
                string sName = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows.Count == 1)
                    {
                        sName += dt.Rows[i][1].ToString();

                    }
                    else
                    {
                        sName = sName + dt.Rows[i][1].ToString() + "|";

                    }

                }

                // Names are joined as in birthTip: bare for one match, "|" after each name for
                // several.
                tip = "明天：通讯录中有" + dt.Rows.Count.ToString() + "个人(" + sName + ")过生日！点击发送祝福！";
            }
            return tip;
        }
        #endregion

        #region 节日提示
        /// <summary>
        /// 节日提示
        /// </summary>
        /// <param name="showTime">节日提示的时间</param>
        /// <returns></returns>
        public static string festivalTip(int showTime)
        {
    
            // Returns "" when CNDate.GetAllHoliday returns an empty string. Otherwise the festival
            // text is wrapped in a message that starts with a space.
            string festTip = "";
            CNDate festival = new CNDate();
            string fest = festival.GetAllHoliday();
            if (fest != "")
            {
                festTip =" 今天是"+ fest +"点击发送祝福！";
    
            }
            return festTip;
        }
        #endregion
    
        #region 余额提示
        /// <summary>
        /// 余额提示框
        /// </summary>
        /// <param name="banNUm">提示的余额下限</param>
        /// <param name="showTime"></param>
        /// <returns></returns>
        public static string balanceTip(string banNUm,int showTime)
        {
            // Compares the first balance value with ten times the threshold and shows both values
            // scaled down. For example, threshold "100" gives 1000, and with balances "950" and
            // "500" the tip shows 95 SMS and 10 MMS. The divisions truncate, so 955 still shows
            // 95. A non-numeric threshold or balance throws and is not caught here.
            string tip = "";
            List<string> lt = new List<string>();
            lt = pulic.getBalance();
            long ban = long.Parse(banNUm) * 10;
            // At least two values are needed from pulic.getBalance once the threshold is crossed,
            // because lt[1] is read to build the message.
            if (long.Parse(lt[0]) < ban)
            {
                tip = "您当前短信剩余条数为："+int.Parse(lt[0])/10+"条，\r\n彩信剩余条数为"+ int.Parse(lt[1])/50+"条！请及时联系客服预存，以免影响您的使用！";
            }
            return tip;
        }
        #endregion

        #region 定制提示
        /// <summary>
        /// 定制提醒提示框
        /// </summary>
        /// <returns></returns>
        public static string customdtTip()
        {
            // Runs one query per custom reminder rule, each against the date column that the rule
            // names. Rule columns are: 0 field name, 1 ignore year, 2 ignore month, 3 content, 4
            // ViewForm. The contents of matched rules are joined with commas. The k-th matched
            // rule's phone table becomes cds.Tables[k-1], so positions follow match order, not
            // rule order.
            string stip = "";
            DataTable dt = DbConnect.gettable("SELECT  JXT_CustomFields.AFieldName as 字段名称,JXT_CustomNotify.CIgnoreYear as 忽略年份,JXT_CustomNotify.CIgnoreMonth as 忽略月份,JXT_CustomNotify.CContent as 提醒内容,JXT_CustomNotify.ViewForm FROM JXT_CustomFields INNER JOIN JXT_CustomNotify ON JXT_CustomFields.CID = JXT_CustomNotify.CCustomfieldID ");
            string sMM = System.DateTime.Now.Month.ToString();
            string sYYYY = System.DateTime.Now.Year.ToString();
            string sDay = System.DateTime.Now.Day.ToString();
            string sAfield = "";
            string sqlYear = "";
            string sMonth = "";
            string sContent = "";
            // Reset on every call, so tables and the click flag from an earlier check do not carry
            // over to this one.
            cds = new DataSet();
            conClick = false;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                


                string sql = "select MobilePhone  from JXT_ClientInfo ";
                sAfield = dt.Rows[i][0].ToString();
                // The day is always compared, but the field name is pasted into the SQL as a
                // column, so it must name a date column of JXT_ClientInfo.
                sql += "where Day(" + sAfield + ")='" + sDay + "' ";
                sContent = dt.Rows[i][3].ToString();
                // Year and month conditions are added only when their flag reads exactly "false",
                // ignoring case; any other value, including an empty one, means ignore. With
                // ignore year true and ignore month false, a rule matches the same day and month
                // every year. With both true, it matches that day of every month.
                if (dt.Rows[i][1].ToString().ToLower() == "false")
                {
                    sqlYear = " and Year(" + sAfield + ") ='" + sYYYY + "'";
                    sql = sql + sqlYear + " ";
                }
                if (dt.Rows[i][2].ToString().ToLower() == "false")
                {

                    sMonth = "and Month(" + sAfield + ") ='" + sMM + "'";
                    sql = sql + sMonth + " ";

                }


                bool rowClick;
                // As with the year and month flags, only "false" disables the click; an empty
                // value enables it.
                if (dt.Rows[i][4].ToString().ToLower() == "false")
                {
                    rowClick = false;
                }
                else
                {
                    rowClick = true;
                }
                
                DataTable dtTip = DbConnect.gettable(sql);
                if (dtTip.Rows.Count > 0)
                {
                    // Only rules that matched contribute text and a table. A matched rule whose
                    // rowClick is true turns clicking on for every custom pop-up shown afterwards.
                    stip = stip + sContent + ",";
                    if (rowClick)
                        conClick = true;
                    cds.Tables.Add(dtTip);
                }
                
            }
            if (stip != "")
            {
                // Removes the separator left after the last content. For example, "A,B," becomes
                // "A,B".
                stip = stip.TrimEnd(new Char[] { ',' });

            }
            return stip;
        } 
        #endregion
    }
}
