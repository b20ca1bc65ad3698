using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;
using IXLETOR.WinForm;
using Xunit;
using MultiMs = IXLETOR.WinForm.MultiMs;
using MultimsPreview = IXLETOR.WinForm.MultimsPreview;
using MMsLibrary = IXLETOR.WinForm.MMsLibrary;

namespace IXLETOR.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time and share the GatewayFixture. These tests
    /// also set static composer fields and share one database, so they must not run in parallel.
    /// </summary>
    [Collection("Gateway")]
    public class MmsTests
    {
        readonly GatewayFixture gw;
        public MmsTests(GatewayFixture gw) { this.gw = gw; }

        // Records and closes every MessageBox the code under test opens.
        class Modal : IDisposable
        {
            public List<string> Texts = new List<string>();
            public bool CloseComposer;
            public int Opened;
            readonly Timer timer = new Timer();

            public Modal()
            {
                // A WinForms Timer ticks on the UI thread, and a message box's modal loop keeps
                // pumping, so ticks still run while the code under test waits in that box.
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // Closing a form changes Application.OpenForms, so the forms are copied first.
                    // Enumerating the live collection while closing would throw.
                    List<Form> forms = new List<Form>();
                    foreach (Form f in Application.OpenForms) forms.Add(f);
                    foreach (Form f in forms)
                    {
                        if (!f.Visible) continue;
                        // With CloseComposer set, each visible composer is counted and closed, so
                        // a test can see that one was opened without blocking on it.
                        if (f is MultiMs && CloseComposer) { Opened++; f.Close(); continue; }
                        // The message box form is matched by type name, and its text and buttons
                        // are read from non-public fields through Get.
                        if (f.GetType().Name != "MessageBoxForm") continue;
                        Texts.Add(((string)Get(f, "msgbox_text")).Trim());
                        // Setting DialogResult ends the modal box. Yes/No prompts are answered Yes
                        // so confirmations go ahead, and every other box gets OK.
                        f.DialogResult = (MessageBoxButtons)Get(f, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    }
                };
                timer.Start();
            }

            /// <summary>
            /// Null means no box has been shown, and tests use that to prove a call raised none.
            /// </summary>
            public string Last { get { return Texts.Count == 0 ? null : Texts[Texts.Count - 1]; } }

            public void Dispose() { timer.Dispose(); }
        }

        static object Get(object o, string name)
        {
            // GetField only finds non-public fields declared on the type itself, so the base types
            // are walked to reach inherited ones.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            // Failing here makes a renamed control break the test at the lookup rather than at a
            // null cast.
            throw new MissingFieldException(name);
        }

        static void Click(Form f, string button)
        {
            ((Button)Get(f, button)).PerformClick();
        }

        // Shows the dialog modally, runs act inside it, closes it if act left it open.
        static void Run(Form f, Action act)
        {
            Exception error = null;
            f.Shown += delegate
            {
                // BeginInvoke queues act to run once the dialog's modal loop is pumping messages.
                // That lets act click buttons that open nested modal boxes while the Modal timer
                // keeps closing them.
                f.BeginInvoke((MethodInvoker)delegate
                {
                    // An exception thrown inside the dialog's message loop would not reach the
                    // test directly. It is kept here and rethrown as the inner exception after
                    // ShowDialog returns.
                    try { act(); }
                    catch (Exception ex) { error = ex; }
                    // ShowDialog only returns once the form closes, so the form is closed here
                    // unless act already closed or disposed it, as a completed send does.
                    if (!f.IsDisposed && f.Visible) f.Close();
                });
            };
            f.ShowDialog();
            if (error != null) throw new Exception("in dialog", error);
        }

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mms-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // Two frames: a picture with text and sound, then text only.
        static MultiMs.Frame[] Frames(string dir)
        {
            string jpg = Path.Combine(dir, "pic.jpg");
            using (Bitmap b = new Bitmap(8, 8)) b.Save(jpg, ImageFormat.Jpeg);
            string wav = Path.Combine(dir, "ring.wav");
            File.WriteAllBytes(wav, new byte[] { 82, 73, 70, 70, 0, 0, 0, 0 });
            return new MultiMs.Frame[] {
                new MultiMs.Frame { ImagePath = jpg, Text = "新年快乐", SoundPath = wav, Time = 2000 },
                new MultiMs.Frame { Text = "第二帧", Time = 1000 } };
        }

        // Builds an MMS package with the composer and stores it in box for tel.
        static string Store(string title, string tel, string box)
        {
            string dir = NewDir();
            MultiMs composer = new MultiMs();
            composer.frames.AddRange(Frames(dir));
            composer.mmsDir = Path.Combine(dir, "pack");
            // buildMms writes the package files into mmsDir, and zipFolder turns that folder into
            // the bytes stored in the box.
            Assert.True(composer.buildMms());
            byte[] bt = IXLETOR.DALFactory.MultiMs.zipFolder(composer.mmsDir);
            // addMSsend returns the ViceTableSign key the tests use to find and reload the stored
            // package.
            return NoteBox.addMSsend(title, bt, tel, box, "", "");
        }

        static DataGridView Grid(Form host)
        {
            DataGridView dgv = new DataGridView();
            dgv.Width = 800;
            host.Controls.Add(dgv);
            host.Show();
            return dgv;
        }

        [Fact]
        public void StoredMmsIsUnpackedAndPreviewedFrameByFrame()
        {
            // The GUID suffix keeps the title unique across runs.
            string vts = Store("预览" + Guid.NewGuid().ToString("N").Substring(0, 6), "13800000001", Constant.MMSent);
            string dir = NewDir();
            string unzip = Path.Combine(dir, "unzip");
            MMSIndetail.loadTel(vts, Constant.MMSent, Path.Combine(dir, "zip"), unzip);
            Assert.True(File.Exists(Path.Combine(dir, "zip", "mms.zip")));
            // Unpacked files are named by frame number, plus the smil. Sorting ordinally makes the
            // check independent of GetFiles order.
            string[] files = Array.ConvertAll(Directory.GetFiles(unzip), Path.GetFileName);
            Array.Sort(files, StringComparer.Ordinal);
            Assert.Equal(new[] { "1.jpg", "1.txt", "1.wav", "2.txt", "mms.smil" }, files);

            // The preview reads these statics, so they are set before it is created.
            MultiMs.strSmilPath = Path.Combine(unzip, "mms.smil");
            MultiMs.strFilePath = unzip + "/";
            FormJXT.MsgOrPre = 1;
            MultimsPreview preview = new MultimsPreview();
            using (new Modal())
            {
                Run(preview, delegate
                {
                    Assert.Equal("查看彩信", preview.Text);
                    Assert.Equal("第1帧/共2帧", ((Label)Get(preview, "lblFrame")).Text);
                    Assert.Equal("新年快乐", ((RichTextBox)Get(preview, "rtbText")).Text);
                    Assert.NotNull(((PictureBox)Get(preview, "picImage")).Image);
                    Click(preview, "btnNext");
                    Assert.Equal("第2帧/共2帧", ((Label)Get(preview, "lblFrame")).Text);
                    Assert.Equal("第二帧", ((RichTextBox)Get(preview, "rtbText")).Text);
                    // Frame 2 has no image, so the picture box is hidden.
                    Assert.False(((PictureBox)Get(preview, "picImage")).Visible);
                    Click(preview, "btnPre");
                    Assert.Equal("第1帧/共2帧", ((Label)Get(preview, "lblFrame")).Text);
                });
            }
        }

        [Fact]
        public void ForwardLoadsTheStoredFramesIntoTheComposerOnce()
        {
            string vts = Store("转发", "13800000002", Constant.MMSent);
            string dir = NewDir();
            MMSIndetail.loadTel(vts, Constant.MMSent, Path.Combine(dir, "zip"), dir + "/unzip");
            MultiMs.strTitle = "转发";
            MultiMs.strSmilPath = dir + "/unzip/mms.smil";
            MultiMs.strFilePath = dir + "/unzip/";
            // With this flag set, the composer loads the title and frames from the smil and folder
            // set above.
            MultiMs.blSendAgion = true;
            MultiMs composer = new MultiMs();
            Run(composer, delegate
            {
                Assert.Equal("转发", ((TextBox)Get(composer, "txbTitle")).Text);
                Assert.Equal(2, composer.frames.Count);
                MultiMs.Frame f = (MultiMs.Frame)composer.frames[0];
                Assert.Equal("新年快乐", f.Text);
                // Unpacked files are named by frame number, so frame 1's sound comes back as
                // 1.wav.
                Assert.EndsWith("1.wav", f.SoundPath);
                Assert.Equal(2000, f.Time);
                Assert.Equal("新年快乐", ((RichTextBox)Get(composer, "rtbText")).Text);
            });
            // The composer clears the forward flag, so the next composer starts with its single
            // frame instead of reloading these two.
            Assert.False(MultiMs.blSendAgion);
            // the next composer starts empty
            MultiMs next = new MultiMs();
            Run(next, delegate { Assert.Single(next.frames); });
        }

        [Fact]
        public void InboxShowsContactNamesAndTheTreeIsNamedAfterTheAccount()
        {
            string vts = Store("来信", "8613900000077", Constant.MMIn);
            DbConnect.insertRow("insert into JXT_ClientInfo (ClientName, MobilePhone, GroupID) values ('王五', '13900000077', 1)");
            using (Form host = new Form())
            using (Modal m = new Modal())
            {
                DataGridView dgv = Grid(host);
                Label lbl = new Label();
                int pages = SMBox.loadMMInData(Constant.MMIn, dgv, lbl, new NumericUpDown());
                Assert.True(pages >= 1);
                // Loading the inbox must raise no message box.
                Assert.Null(m.Last);
                DataTable dt = (DataTable)dgv.DataSource;
                DataRow row = dt.Select("ViceTableSign='" + vts + "'")[0];
                // The message was stored under 8613900000077 but still shows the contact saved as
                // 13900000077, with name and number joined by three spaces.
                Assert.Equal("王五   13900000077", row["手机号码"]);
                Assert.Equal("来信", row["彩信标题"].ToString().Trim());

                TreeView tv = new TreeView();
                SMBox.loadMmTree2(tv, new ImageList(), new ComboBox(), "acct01");
                Assert.Equal("acct01", tv.Nodes[0].Text);
                // The root is named after the account passed in and holds five child nodes.
                Assert.Equal(5, tv.Nodes[0].Nodes.Count);
            }
        }

        [Fact]
        public void MmsBoxesPageByTheirOwnKeysAndSearchByTitle()
        {
            // 101 rows with distinct send times: page 2 holds the oldest one
            Assert.StartsWith("删除完毕！", NoteBox.ClearSMBox(Constant.MMFAIL));
            string mark = Guid.NewGuid().ToString("N");
            // Each row needs two statements, the box row and a JXT_ViceTableRecord row with the
            // same key, so 101 × 2 = 202.
            string[] sql = new string[202];
            for (int i = 0; i < 101; i++)
            {
                // Minute steps give distinct send times from 00:00 to 01:40. All rows fall on
                // 2001-01-01, inside the search range used below.
                string t = new DateTime(2001, 1, 1).AddMinutes(i).ToString("yyyy-MM-dd HH:mm:ss");
                sql[2 * i] = "insert into JXT_MmFailedBox (MsTitle, ArticleCount, SendTime, ViceTableSign) values ('p" + i + "', 1, #" + t + "#, '" + mark + i + "')";
                sql[2 * i + 1] = "insert into JXT_ViceTableRecord (ViceTableSign, MobilePhone) values ('" + mark + i + "', '13800000003')";
            }
            DbConnect.insertRowlibrary2(sql);
            using (Form host = new Form())
            using (new Modal())
            {
                DataGridView dgv = Grid(host);
                Label lbl = new Label();
                NumericUpDown nud = new NumericUpDown();
                // The box was cleared first, so it holds exactly the 101 rows: 100 on page 1 and 1
                // on page 2.
                int pages = SMBox.loadMMData(Constant.MMFAIL, dgv, lbl, nud);
                Assert.Equal(2, pages);
                Assert.Equal(pages, SMBox.loadMMDataPage(Constant.MMFAIL, dgv, lbl, nud, pages));
                DataTable dt = (DataTable)dgv.DataSource;
                Assert.Equal(1, dt.Rows.Count);
                // The oldest row, i = 0 at 00:00, is the one left alone on the last page.
                Assert.Equal(mark + "0", dt.Rows[0]["ViceTableSign"]);
                Assert.StartsWith(pages + "/", lbl.Text);

                // search one box, then all MMS boxes, by title
                SMBox.SearchMmData(Constant.MMFAIL, dgv, "2001-01-01", "2001-01-01", "p100");
                dt = (DataTable)dgv.DataSource;
                // Titles run from p0 to p100, and only p100 contains "p100".
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("p100", dt.Rows[0]["彩信标题"].ToString().Trim());
                // "All" covers the MMS out, sent and failed boxes
                DbConnect.insertRowlibrary2(new string[] {
                    "insert into JXT_MmOutBox (MsTitle, ArticleCount, SendTime, ViceTableSign) values ('p10o', 1, #2001-01-01 12:00:00#, '" + mark + "o')",
                    "insert into JXT_ViceTableRecord (ViceTableSign, MobilePhone) values ('" + mark + "o', '13800000003')",
                    "insert into JXT_MmSentBox (MsTitle, ArticleCount, SendTime, ViceTableSign) values ('p10s', 1, #2001-01-01 12:00:00#, '" + mark + "s')",
                    "insert into JXT_ViceTableRecord (ViceTableSign, MobilePhone) values ('" + mark + "s', '13800000003')" });
                SMBox.SearchMmData("All", dgv, "2001-01-01", "2001-01-01", "p10");
                // "p10" matches p10 and p100 in the failed box plus p10o and p10s, giving 4.
                // Filtering on mark leaves out rows that other tests put in the All result.
                Assert.Equal(4, ((DataTable)dgv.DataSource).Select("ViceTableSign like '" + mark + "%'").Length);
            }
        }

        [Fact]
        public void DeleteAndClearRemoveMmsRows()
        {
            string vts = Store("删除", "13800000004", Constant.MMDRAFT);
            using (Modal m = new Modal())
            {
                SMBox.delSM(new ArrayList { vts }, Constant.MMDRAFT);
                Assert.Equal("成功删除1条！", m.Last);
            }
            Assert.Equal(0, DbConnect.getRecordNum("select count(*) from JXT_ViceTableRecord where ViceTableSign='" + vts + "'"));
            Store("清空", "13800000004", Constant.MMDRAFT);
            Assert.StartsWith("删除完毕！共删除", NoteBox.ClearSMBox(Constant.MMDRAFT));
            Assert.Equal(0, DbConnect.getRecordNum("select count(*) from " + Constant.MMDRAFT));
        }

        [Fact]
        public void ExportWritesOneWorkbookNamedAfterFolderBoxAndCount()
        {
            string a = Store("导出一", "13800000005", Constant.MMSent);
            string b = Store("导出二", "13800000006", Constant.MMSent);
            string folder = Path.Combine(NewDir(), "彩信导出");
            Directory.CreateDirectory(folder);
            using (Modal m = new Modal())
            {
                NoteBox.ImportPerMMmany(new ArrayList { a, b }, folder, Constant.MMSent, new ArrayList { "d1", "d2" });
                Assert.Equal("导出记录完毕！共导出2条记录！", m.Last);
                NoteBox.ImportPerMM(a, folder, Constant.MMSent, "d1");
                Assert.Equal("导出记录完毕！共导出1条记录！", m.Last);
            }
            // The workbook name joins the folder name, the box and the exported count, so the two
            // exports above write separate files.
            Assert.True(File.Exists(Path.Combine(folder, "彩信导出" + Constant.MMSent + "2.xls")));
            Assert.True(File.Exists(Path.Combine(folder, "彩信导出" + Constant.MMSent + "1.xls")));
        }

        [Fact]
        public void ComposerSavesATemplateThatTheLibraryListsAndOpens()
        {
            string group = "g" + Guid.NewGuid().ToString("N").Substring(0, 6);
            MMsLibrary lib = new MMsLibrary();
            using (Modal m = new Modal())
            {
                Run(lib, delegate
                {
                    ((TextBox)Get(lib, "txbFolder")).Text = group;
                    Click(lib, "btnNewFolder");
                    Assert.Equal("新建成功！", m.Last);
                    Click(lib, "btnNewFolder");
                    // The second click gets the empty-name prompt, not a duplicate-folder message.
                    Assert.Equal("请输入文件夹名称！", m.Last);
                });

                MultiMs composer = new MultiMs();
                Run(composer, delegate
                {
                    // A new composer already holds one frame. It is cleared so the template holds
                    // exactly the two test frames.
                    composer.frames.Clear();
                    composer.frames.AddRange(Frames(NewDir()));
                    ((TextBox)Get(composer, "txbTitle")).Text = "贺卡";
                    ((ComboBox)Get(composer, "cmbMMSGroup")).SelectedItem = group;
                    Click(composer, "btnSaveTemplate");
                    Assert.Equal("保存成功！", m.Last);
                    Click(composer, "btnSaveTemplate");
                    // Saving the same title into the same group again is refused.
                    Assert.Equal("该文件名已经存在！", m.Last);
                });

                // Templates live under StartupPath/MMSimple/<group>. This bare .smil file shows as
                // a file item beside the saved template's folder.
                File.WriteAllText(Path.Combine(Application.StartupPath, "MMSimple", group, "单页.smil"), "<smil/>");
                // A new library is opened so its tree and list include the files written since.
                lib = new MMsLibrary();
                Run(lib, delegate
                {
                    TreeView tv = (TreeView)Get(lib, "tvMMs");
                    foreach (TreeNode n in tv.Nodes[0].Nodes)
                        if (n.Text == group) tv.SelectedNode = n;
                    ListView lv = (ListView)Get(lib, "listViewMMs");
                    // index 0 is the folder icon; the file's own icon follows it
                    Assert.Equal(1, lv.FindItemWithText("单页.smil").ImageIndex);
                    lv.FindItemWithText("贺卡").Selected = true;
                    // The saved template is a folder named after the title holding mms.smil.
                    // Separators are normalised before comparing.
                    Assert.EndsWith("贺卡/mms.smil", lib.selectedSmil().Replace('\\', '/'));
                });
            }
        }

        static void Type(Form f, string box, string text)
        {
            ((TextBox)Get(f, box)).Text = text;
        }

        [Fact]
        public void ComposerSendsNowAndScheduledAndChecksTheMmsBalance()
        {
            // The send result reports a blacklist count, so the blacklist table is set up first.
            fMNote.CreatTableBlack();
            // Both recipient numbers in this test start with one of these prefixes.
            FormJXT.arr = new ArrayList { "138", "139" };
            Constant.isClose = true;
            string acc = gw.AddAccount();
            gw.Login(acc, "pw123");
            MultiMs.intChb = 0;
            string dir = NewDir();
            string title = "贺卡" + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (Modal m = new Modal())
            {
                MultiMs composer = new MultiMs();
                Run(composer, delegate
                {
                    composer.frames.Clear();
                    composer.frames.AddRange(Frames(dir));
                    Type(composer, "txbTitle", title);
                    Type(composer, "txbNewTel", "13800000011");
                    Click(composer, "btnAddnewTel");
                    Click(composer, "btnSend");
                    // The new account has no MMS balance yet. This attempt reports the shortfall
                    // and is not submitted, since the gateway sees only two submissions below.
                    Assert.Equal("本次实际发送1条，余额不足，请及时充值！", m.Last);
                    gw.Recharge(acc, "0", "5");
                    Click(composer, "btnSend");
                    Assert.Equal("彩信发送完毕！成功1条，失败0条，黑名单过滤0条，扣费1条。", m.Last);
                    // A completed send closes the composer.
                    Assert.True(composer.IsDisposed || !composer.Visible);
                });

                composer = new MultiMs();
                Run(composer, delegate
                {
                    composer.frames.Clear();
                    composer.frames.AddRange(Frames(dir));
                    Type(composer, "txbTitle", title);
                    Type(composer, "txbNewTel", "13900000012");
                    Click(composer, "btnAddnewTel");
                    ((CheckBox)Get(composer, "ckbatTimeSend")).Checked = true;
                    ((DateTimePicker)Get(composer, "dateTimePicker1")).Value = DateTime.Today.AddDays(2);
                    ((NumericUpDown)Get(composer, "numericUpDownHour")).Value = 9;
                    Click(composer, "btnSend");
                    Assert.Equal("彩信发送完毕！成功1条，失败0条，黑名单过滤0条，扣费1条。", m.Last);
                });
            }
            List<string> sent = gw.Submitted(acc);
            Assert.Equal(2, sent.Count);
            Assert.Contains("\"kind\": \"mms\"", sent[0]);
            Assert.Contains("13800000011", sent[0]);
            // The scheduled time is sent as yyyyMMdd followed by 090000 for 09:00:00.
            Assert.Contains(DateTime.Today.AddDays(2).ToString("yyyyMMdd") + "090000", sent[1]);
            DataTable rows = DbConnect.gettable("select AtTime, ViceTableSign from JXT_MmSentBox where MsTitle='" + title + "' order by SID");
            Assert.Equal(2, rows.Rows.Count);
            // Rows are in SID order. The immediate send stores no AtTime, and the scheduled one
            // stores two days ahead at 09:00.
            Assert.Equal(DBNull.Value, rows.Rows[0][0]);
            Assert.Equal(DateTime.Today.AddDays(2).AddHours(9), rows.Rows[1][0]);
            // the stored content is the package the preview unpacks
            MMSIndetail.loadTel(rows.Rows[0][1].ToString(), Constant.MMSent, dir + "/zip", dir + "/unzip");
            Assert.True(File.Exists(dir + "/unzip/mms.smil"));
        }

        [Fact]
        public void GroupRecipientsArriveCheckedInTheComposer()
        {
            DatabaseTests.FreshDb();
            FormJXT.arr = new ArrayList { "138", "139" };
            string g = "彩信组" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DbConnect.insertRow("insert into JXT_GroupInfo (GroupName, ParentID) values ('" + g + "', 0)");
            string gid = DbConnect.gettable("select GID from JXT_GroupInfo where GroupName='" + g + "'").Rows[0][0].ToString();
            DbConnect.insertRow("insert into JXT_ClientInfo (ClientName, MobilePhone, GroupID) values ('甲', '13800000021', " + gid + ")");
            DbConnect.insertRow("insert into JXT_ClientInfo (ClientName, MobilePhone, GroupID) values ('乙', '13900000022', " + gid + ")");
            // The group table reaches the composer through BirthDt. The composer clears it and
            // shows both members checked.
            MultiMs.BirthDt = FormMain.GroupSM(new string[] { gid });
            MultiMs composer = new MultiMs();
            Run(composer, delegate
            {
                CheckedListBox clb = (CheckedListBox)Get(composer, "checkedListBoxPhone");
                Assert.Equal(2, clb.CheckedItems.Count);
                // Here the number comes first, then three spaces and the name.
                Assert.Equal("13800000021   甲", clb.Items[0]);
                Assert.Equal("手机号码共2个\r\n选择共2个", ((Label)Get(composer, "lbltelStatus")).Text);
            });
            Assert.Null(MultiMs.BirthDt);
        }

        [Fact]
        public void ResendSubmitsTheStoredPackageAndMovesTheDraftToSent()
        {
            fMNote.CreatTableBlack();
            string acc = gw.AddAccount();
            gw.Login(acc, "pw123");
            gw.Recharge(acc, "0", "5");
            string vts = Store("重发", "13800000031", Constant.MMDRAFT);
            // After recharging 5, the balance covers one message.
            Assert.True(IXLETOR.DALFactory.MultiMs.balanceOK(1));
            byte[] bt = MMSIndetail.getByte(" SELECT SmsContent from " + Constant.MMDRAFT + " where ViceTableSign='" + vts + "'");
            // Sending from drafts moves the row to the sent box under the same key.
            Assert.True(FormMain.sendPerMM("重发", "13800000031", bt, "", Constant.MMDRAFT, vts));
            Assert.Equal(0, DbConnect.getRecordNum("select count(*) from " + Constant.MMDRAFT + " where ViceTableSign='" + vts + "'"));
            Assert.Equal(1, DbConnect.getRecordNum("select count(*) from " + Constant.MMSent + " where ViceTableSign='" + vts + "'"));
            List<string> sent = gw.Submitted(acc);
            Assert.Single(sent);
            // The gateway receives the stored package length unchanged.
            Assert.Contains("\"file_len\": " + bt.Length, sent[0]);
        }

        [Fact]
        public void SendMenuKeepsTheOfflineFlagAndNeedsAnMmsBalance()
        {
            string acc = gw.AddAccount();
            gw.Login(acc, "pw123");
            // This refresh sets the MMS count the menu checks, and the new account has none.
            pulic.getBalance(new Label());
            // a stale composer flag must not turn the main window offline
            MultiMs.intChb = -1;
            // GetUninitializedObject skips the constructor, so the main window's controls are
            // never built. The private handler is then invoked by reflection.
            FormJXT main = (FormJXT)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FormJXT));
            MethodInfo menu = typeof(FormJXT).GetMethod("menuItem8_Click_1", BindingFlags.NonPublic | BindingFlags.Instance);
            using (Modal m = new Modal { CloseComposer = true })
            {
                menu.Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal("对不起，您的彩信余额不足，请充值！", m.Last);
                // Without an MMS balance the menu shows the notice and opens no composer.
                Assert.Equal(0, m.Opened);
                gw.Recharge(acc, "0", "5");
                // the main window's balance refresh sets the MMS count the menu checks
                pulic.getBalance(new Label());
                menu.Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal(1, m.Opened);
            }
            // Opening the composer leaves both intChb flags at 0, replacing the stale -1.
            Assert.Equal(0, IXLETOR.WinForm.JLogin.intChb);
            Assert.Equal(0, MultiMs.intChb);
        }
    }
}
