using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IXLETOR.Business;
using DbConnect = IXLETOR.DALFactory.DbConnect;
using IXLETOR.WinForm;
using Xunit;

namespace IXLETOR.Tests
{
    [Collection("Gateway")]
    public class StartTests
    {
        readonly GatewayFixture gw;

        public StartTests(GatewayFixture gw)
        {
            this.gw = gw;
            ProgramFiles();
            gw.Login(gw.AddAccount(), "pw123");
            // No start-up reminders (the reminder thread's path is Win32Tests') and no phrase-library import.
            DbConnect.updatedata("update JXT_SystemSet set IsBalanceNotify=false, IsBirthNotify=false, IsFestival=false");
            if (DbConnect.gettable("select * from JXT_SmsGroup where GroupName='DM 直投促销方式'").Rows.Count == 0)
                DbConnect.updatedata("insert into JXT_SmsGroup(GroupName,ParentID) values('DM 直投促销方式',0)");
        }

        // The files the program opens beside itself, from the test output into Application.StartupPath
        // (the test host's folder under Mono); the settings afresh, the others once.
        internal static void ProgramFiles()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory, to = Application.StartupPath;
            List<string> files = new List<string> { "systemv.dll", "sm_send.sql", "blackdict.txt", "ModifyList.txt", "捷信通短彩合一版帮助文档.chm" };
            Directory.CreateDirectory(Path.Combine(to, "log"));   // NoteImport.WriteErrLog writes there
            foreach (string dir in new[] { "Images", "Config" })
            {
                Directory.CreateDirectory(Path.Combine(to, dir));
                foreach (string f in Directory.GetFiles(Path.Combine(from, dir)))
                    files.Add(Path.Combine(dir, Path.GetFileName(f)));
            }
            foreach (string f in files)
                if (f.StartsWith("Config") || !File.Exists(Path.Combine(to, f)))
                    File.Copy(Path.Combine(from, f), Path.Combine(to, f), true);
        }

        static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        static T C<T>(object f, string name) { return (T)Get(f, name); }

        // Acts in the windows the program opens, as the user would (from a timer on the UI thread):
        // runs each registered action on the first visible form of its type, and answers every
        // MessageBox (OK; No to a question), keeping its text.
        sealed class Ui : IDisposable
        {
            public List<string> Texts = new List<string>();
            readonly List<KeyValuePair<Type, Action<Form>>> acts = new List<KeyValuePair<Type, Action<Form>>>();
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            readonly DateTime until = DateTime.Now.AddSeconds(60);
            Exception error;

            public Ui()
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    List<Form> open = new List<Form>();
                    foreach (Form f in Application.OpenForms) open.Add(f);
                    if (DateTime.Now > until)
                    {
                        // Stuck: end every window (and so the message loops) rather than hang the run.
                        if (error == null) error = new TimeoutException("windows left: " + open.Count + ", actions left: " + acts.Count);
                        foreach (Form f in open) f.Dispose();
                        return;
                    }
                    foreach (Form f in open)
                    {
                        if (!f.Visible || f.IsDisposed) continue;
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            Texts.Add(((string)Get(f, "msgbox_text")).Trim());
                            f.DialogResult = (MessageBoxButtons)Get(f, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.No : DialogResult.OK;
                            continue;
                        }
                        int i = acts.FindIndex(a => a.Key == f.GetType());
                        if (i < 0) continue;
                        Action<Form> act = acts[i].Value;
                        acts.RemoveAt(i);
                        // Outside the tick, so that this timer answers the MessageBoxes the action opens.
                        f.BeginInvoke((MethodInvoker)delegate
                        {
                            try { act(f); }
                            catch (Exception ex) { if (error == null) error = ex; }
                        });
                    }
                };
                timer.Start();
            }

            public void On<T>(Action<T> act) where T : Form
            {
                acts.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
            }

            public void Dispose()
            {
                timer.Dispose();
                if (error != null) throw new Exception("in a window", error);
            }
        }

        void LogIn(JLogin f, string user)
        {
            gw.PointClient();   // JLogin_Load has read Config/NetSet.xml
            C<TextBox>(f, "txbUser").Text = user;
            C<TextBox>(f, "txtPwd").Text = "pw123";
            C<Button>(f, "btnOK").PerformClick();
        }

        static FormJXT ShowMain()
        {
            FormJXT main = new FormJXT();
            using (Ui ui = new Ui())
            {
                main.Show();
                Assert.Empty(ui.Texts);
            }
            return main;
        }

        // Program.Main applies the skin, runs the login window; the login opens the main
        // window, which fills its tree and list views from the database and starts its timers.
        [Fact]
        public void StartLogsInAndOpensTheMainWindowFilledFromTheDatabase()
        {
            string user = gw.AddAccount();
            string seen = "";
            bool loginHidden = false;
            using (Ui ui = new Ui())
            {
                ui.On<JLogin>(f => LogIn(f, user));
                ui.On<FormJXT>(main =>
                {
                    TreeView tree = C<TreeView>(main, "treeViewNote");
                    seen = string.Join("|", main.Text, tree.Nodes[0].Text, tree.SelectedNode.Text,
                        C<ComboBox>(main, "cmbcustomlist").Items.Count > 0,
                        C<System.Windows.Forms.Timer>(main, "timerRoll").Enabled, C<System.Windows.Forms.Timer>(main, "timerdate").Enabled,
                        C<System.Windows.Forms.Timer>(main, "timerSET").Enabled);
                    foreach (Form f in Application.OpenForms)
                        if (f is JLogin) { loginHidden = !f.Visible; f.Close(); break; }
                    main.Dispose();
                });
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Assert.Empty(ui.Texts);
            }
            Assert.Equal(Constant.JXTTIP + "|全部|全部|True|True|True|True", seen);
            Assert.True(loginHidden);
            Assert.Equal(user, JLogin.accountName);
        }

        // A gateway that drops the second login request, then one whose reply is too short:
        // each login attempt tells the user, and the login window stays.
        [Fact]
        public void LoginTellsALostOrShortGatewayReply()
        {
            System.Net.Sockets.TcpListener fake = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            fake.Start();
            Thread server = new Thread(delegate ()
            {
                try
                {
                    foreach (int length in new[] { 219, 0, 8 })
                        using (System.Net.Sockets.Socket s = fake.AcceptSocket())
                        {
                            s.Receive(new byte[512]);
                            byte[] reply = new byte[length];
                            if (length > 0) reply[3] = (byte)length;
                            s.Send(reply);
                        }
                }
                catch (Exception) { }   // stopped before the last request came
            }) { IsBackground = true };
            server.Start();
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.On<JLogin>(f =>
                    {
                        gw.PointClient();   // JLogin_Load has read Config/NetSet.xml
                        Constant.PORT = ((System.Net.IPEndPoint)fake.LocalEndpoint).Port.ToString();
                        C<TextBox>(f, "txbUser").Text = "t_fake";
                        C<TextBox>(f, "txtPwd").Text = "pw123";
                        C<Button>(f, "btnOK").PerformClick();
                        Assert.Equal(new[] { "网络异常：由于连接方在一段时间后没有正确答复或连接的主机没有反应，连接尝试失败！" }, ui.Texts);
                        C<Button>(f, "btnOK").PerformClick();
                        Assert.Equal("登录时出错！", ui.Texts.Last());
                        Assert.True(f.Visible);
                        f.Close();
                    });
                    new JLogin().ShowDialog();
                }
            }
            finally
            {
                fake.Stop();
                gw.PointClient();
            }
        }

        // Closing hides the window to the tray; a click on the icon or 显示主屏幕 restores it.
        [Fact]
        public void CloseHidesToTrayAndTheTrayRestores()
        {
            FormJXT main = ShowMain();
            try
            {
                NotifyIcon tray = C<NotifyIcon>(main, "notifyIconJXT");
                Assert.False(tray.Visible);
                main.Close();
                Assert.True(!main.IsDisposed && !main.Visible && tray.Visible);
                main.GetType().GetMethod("notifyIcon1_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { tray, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                Assert.True(main.Visible);
                main.Hide();
                ContextMenuStrip menu = C<ContextMenuStrip>(main, "contextMenuStripNotifyIcon");
                Assert.Same(menu, tray.ContextMenuStrip);
                C<ToolStripMenuItem>(main, "显示主屏幕ToolStripMenuItem").PerformClick();
                Assert.True(main.Visible && main.WindowState == FormWindowState.Normal);
            }
            finally { main.Dispose(); }
        }

        // 切换用户 logs in again; the new main window replaces the old one.
        [Fact]
        public void SwitchUserReplacesTheMainWindow()
        {
            string user = gw.AddAccount();
            FormJXT old = ShowMain();
            JLogin.intChb = -1;   // the session being left was an offline one
            string seen = "";
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.On<JLogin>(f =>
                    {
                        LogIn(f, user);
                        FormJXT now = null;
                        foreach (Form o in Application.OpenForms)
                            if (o is FormJXT && o != old) now = (FormJXT)o;
                        seen = old.IsDisposed + "|" + (now != null && now.Visible) + "|" + f.Visible;
                        if (now != null) now.Dispose();
                        f.Close();
                    });
                    C<MenuItem>(old, "menuItemlogin").PerformClick();
                }
                Assert.Equal("True|True|False", seen);
                Assert.Equal(user, JLogin.accountName);
                Assert.Equal(0, JLogin.intChb);
            }
            finally
            {
                FormJXT.Relogin = false;
                old.Dispose();
            }
        }

        // Ctrl+C is left to the text box that has the focus: no main-menu item takes it.
        [Fact]
        public void CtrlCIsNotTakenByTheMainMenu()
        {
            FormJXT main = ShowMain();
            try
            {
                object[] args = { Message.Create(main.Handle, 0x100, (IntPtr)Keys.C, IntPtr.Zero), Keys.Control | Keys.C };
                using (Ui ui = new Ui())
                    Assert.False((bool)typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, args));
            }
            finally
            {
                main.Dispose();
            }
        }

        // Each of the seven skin items applies its skin, saves it for the next start and checks itself.
        [Fact]
        public void SkinMenuSavesTheChosenSkinAndChecksItsItem()
        {
            FormJXT main = ShowMain();
            try
            {
                string[,] items = { { "menuItem14", "mac" }, { "mItemOffice", "office2007" }, { "mItemYellow", "sundaze" },
                    { "mItemBlue", "Blueblack" }, { "mItemPink", "love" }, { "mItemOrange", "onion" }, { "menuItem13", "crystal" } };
                for (int i = 0; i < items.GetLength(0); i++)
                {
                    C<MenuItem>(main, items[i, 0]).PerformClick();
                    Assert.Equal(items[i, 1], skinContainer.getSkinSName());
                    for (int j = 0; j < items.GetLength(0); j++)
                        Assert.Equal(i == j, C<MenuItem>(main, items[j, 0]).Checked);
                }
            }
            finally
            {
                C<MenuItem>(main, "menuItem14").PerformClick();
                main.Dispose();
            }
        }

        // 帮助文档 and 升级明细 hand the help file and the change log to the help viewer, the
        // stand-in chmsee of stubs/helpviewer on PATH, started in the program's folder.
        [Fact]
        public void HelpMenuOpensTheHelpFileAndTheChangeLog()
        {
            string path = Environment.GetEnvironmentVariable("PATH"), cwd = Environment.CurrentDirectory;
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/helpviewer")) + ":" + path);
            Environment.CurrentDirectory = Application.StartupPath;
            FormJXT main = new FormJXT();
            // Mono names a process started through a script by its path; a process that ends while
            // listed (one of the script's helpers) has no name.
            Func<Process[]> viewers = () => Process.GetProcesses().Where(p => { try { return Path.GetFileName(p.ProcessName) == "xmessage"; } catch (InvalidOperationException) { return false; } }).ToArray();
            try
            {
                C<MenuItem>(main, "mItemHelpDoc").PerformClick();
                C<MenuItem>(main, "menuItem16").PerformClick();
                for (int i = 0; i < 100 && viewers().Length < 2; i++) Thread.Sleep(50);
                Thread.Sleep(500);   // a viewer that can't read its file exits
                Assert.Equal(new[] { "ModifyList.txt", "捷信通短彩合一版帮助文档.chm" },
                    viewers().Select(p => File.ReadAllText("/proc/" + p.Id + "/cmdline").TrimEnd('\0').Split('\0').Last()).OrderBy(l => l, StringComparer.Ordinal));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.CurrentDirectory = cwd;
                foreach (Process p in viewers()) p.Kill();
                main.Dispose();
            }
        }

        // 关于 shows the version from systemv.dll and the company's details from the settings.
        [Fact]
        public void AboutShowsTheVersionAndTheCompanysDetails()
        {
            FormJXT main = new FormJXT();
            string seen = "";
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.On<About>(f =>
                    {
                        seen = string.Join("|", C<Label>(f, "lbVersion").Text, C<Label>(f, "lbcompany").Text, C<LinkLabel>(f, "lkbwebsite").Text,
                            C<Label>(f, "lbPhone").Text, C<Label>(f, "lbemail").Text);
                        C<Button>(f, "btnOk").PerformClick();
                    });
                    C<MenuItem>(main, "mItemAbout").PerformClick();
                }
            }
            finally { main.Dispose(); }
            Assert.Equal("3.0.1.1001|IXLETOR|http://notice.example|400-000-0000|service@mail.example", seen);
        }

        // 联系我们 mails the message to the service mailbox through the mail server the settings
        // name (the SMTP receiver on this machine); an empty message is refused.
        [Fact]
        public void ContactUsMailsTheMessageAndRefusesAnEmptyOne()
        {
            XmlOperate.Check();
            gw.PointClient();
            Process smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l " + Constant._emailHost + ":25")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            FormJXT main = new FormJXT();
            try
            {
                for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(50);
                using (Ui ui = new Ui())
                {
                    ui.On<联系我们>(f =>
                    {
                        C<Button>(f, "btnSend").PerformClick();
                        C<TextBox>(f, "txbName").Text = "Zhang";
                        C<TextBox>(f, "txbSubject").Text = "Hello";
                        C<TextBox>(f, "txbBody").Text = "Please call me";
                        C<Button>(f, "btnSend").PerformClick();
                        f.Close();
                    });
                    C<ToolStripMenuItem>(main, "联系我们ToolStripMenuItem").PerformClick();
                    Assert.Equal(new[] { "留言内容不能为空！", "留言成功！我们会及时给您联系，谢谢您的支持！" }, ui.Texts.ToArray());
                }
            }
            finally
            {
                main.Dispose();
                if (!smtp.HasExited) smtp.Kill();
            }
            string mail = smtp.StandardOutput.ReadToEnd();
            Assert.Contains("<" + Constant.toAddress + ">", mail);
            Assert.Contains("Subject: Hello", mail);
        }

        static bool Listening()
        {
            try { new System.Net.Sockets.TcpClient(Constant._emailHost, 25).Close(); return true; }
            catch (System.Net.Sockets.SocketException) { return false; }
        }
    }
}
