/*
 * Drives the client's SMS features end to end: the phrase library, signatures, the message boxes
 * and their paging, Excel import and export, and sending through the gateway process that
 * GatewayFixture runs. The code under test is driven through its modal dialogs. Popups answers
 * message boxes and file dialogs from a UI timer. Run and RunUntilClosed show a form modally and
 * run the test body once it is up, and When<T> drives a dialog that opens later. Most tests start
 * from FreshDb. Tests that send first create a funded, logged-in account with Account(), then read
 * what the gateway received with gw.Submitted. A Popups must exist, and its Dialog and Path must
 * be set, before the action that opens the popup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;
using IXLETOR.WinForm;
using smsIndetail = IXLETOR.WinForm.smsIndetail;
using ExcelColSelect = IXLETOR.WinForm.ExcelColSelect;
using Xunit;

namespace IXLETOR.Tests
{
    /// <summary>
    /// Joins the Gateway collection, so these tests share the single gateway process and never run
    /// alongside other tests that set the logged-in account or the client's static settings.
    /// </summary>
    [Collection("Gateway")]
    public class SmsTests
    {
        /// <summary>
        /// The shared fixture, injected by xunit. Its Submitted reads only the lines of the account
        /// a test created, so tests do not see each other's submissions.
        /// </summary>
        readonly GatewayFixture gw;

        public SmsTests(GatewayFixture gw) { this.gw = gw; }

        // Answers the program's popups (records the text, presses Yes/OK) and types Path into the
        // file dialog of the form under test (keeps the proposed name when Path is null).
        sealed class Popups : IDisposable
        {
            /// <summary>
            /// Every message box text seen, trimmed, in the order the boxes appeared. Tests usually
            /// check only Last.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            /// <summary>
            /// Set by a test to the FileDialog field of the form under test. The timer confirms
            /// that dialog whenever its inner form is visible.
            /// </summary>
            public FileDialog Dialog;
            public string Path;
            /// <summary>
            /// A WinForms timer raises Tick on the UI thread while any message loop pumps,
            /// including the loops of ShowDialog and MessageBox.Show. That lets it answer popups
            /// that block the test's own code.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };

            public Popups()
            {
                timer.Tick += delegate
                {
                    // The list is copied first because closing a box changes Application.OpenForms
                    // during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Message boxes are found by the type name of their form and read through
                        // private fields, so this depends on those internal names. Hidden boxes
                        // are skipped so a box already answered is not recorded twice.
                        if (f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                        Texts.Add(((string)Get(f, "msgbox_text")).Trim());
                        // Setting DialogResult on a modal form closes it. YesNo boxes get Yes, and
                        // all other boxes get OK, so any confirmation goes ahead.
                        f.DialogResult = (MessageBoxButtons)Get(f, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    }
                    if (Dialog != null && ((Form)Get(Dialog, "form")).Visible)
                    {
                        // A null Path leaves the file name the dialog proposed, as the draft box
                        // export relies on.
                        if (Path != null) ((ComboBox)Get(Dialog, "fileNameComboBox")).Text = Path;
                        // Invokes the dialog's private Open/Save button handler, as if the user
                        // had pressed it.
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Dialog, new object[] { null, EventArgs.Empty });
                    }
                };
                timer.Start();
            }

            /// <summary>
            /// Null until the first box is seen, so an assertion on Last fails plainly when no
            /// message appeared.
            /// </summary>
            public string Last { get { return Texts.Count == 0 ? null : Texts[Texts.Count - 1]; } }

            /// <summary>
            /// Stops the timer so later tests are not answered by a stale instance. Each test
            /// disposes it through its using block.
            /// </summary>
            public void Dispose() { timer.Dispose(); }
        }

        /// <summary>
        /// Reads a field by name, public or not, static or instance. It walks up the base types
        /// because GetField does not return private fields that a base class declares.
        /// </summary>
        static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (f != null) return f.GetValue(o);
            }
            // Reached only when no type in the chain has the field, so a renamed control fails
            // with its name.
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Controls of the forms under test are private designer fields, so they are read by field
        /// name and cast.
        /// </summary>
        static T Ctl<T>(Form f, string name) { return (T)Get(f, name); }

        /// <summary>
        /// PerformClick runs the button's Click handlers, along with any modal dialog they open,
        /// before it returns.
        /// </summary>
        static void Click(Form f, string button) { Ctl<Button>(f, button).PerformClick(); }

        // Shows the dialog modally as its caller does, runs act inside it, closes it if still open.
        static void Run(Form f, Action act)
        {
            Exception error = null;
            // Shown fires once the form is displayed. BeginInvoke queues act to run after Shown
            // returns, inside the modal loop, so the form is fully up when the test body runs.
            f.Shown += delegate
            {
                f.BeginInvoke((MethodInvoker)delegate
                {
                    // An exception is kept rather than thrown, because throwing inside the modal
                    // loop would leave the dialog open. It is rethrown after ShowDialog returns.
                    try { act(); }
                    catch (Exception ex) { error = ex; }
                    // A form the test body already closed, or one that closed itself, is left
                    // alone. Otherwise closing it is what makes ShowDialog return.
                    if (!f.IsDisposed && f.Visible) f.Close();
                });
            };
            f.ShowDialog();
            // The original exception, such as a failed assertion, is the inner exception.
            if (error != null) throw new Exception("in dialog", error);
        }

        static void FreshDb()
        {
            // Deleting the Access database and then calling StartTests.ProgramFiles, as the
            // fixture's Start also does, gives each test an empty database. Earlier tests' rows
            // cannot change its counts.
            File.Delete(Path.Combine(Application.StartupPath, "DB", "JieXinTong.mdb"));
            StartTests.ProgramFiles();
            fMNote.CreatTableBlack();
            pulic.getSystemSet();   // as the main window does at start: the send windows close after sending
            // Resets the number prefix list that NumberSegmentsAreSavedAndUsedAtOnce extends,
            // along with the static JLogin.ss below.
            FormJXT.arr = new System.Collections.ArrayList { "138", "139", "150" };
            WinForm.JLogin.ss = "";
        }

        static DataGridView Grid()
        {
            // A grid outside any form has no BindingContext, and without one a bound DataSource
            // makes no rows. AllowUserToAddRows is off so Rows.Count equals the data rows.
            return new DataGridView { BindingContext = new BindingContext(), Width = 900, AllowUserToAddRows = false };
        }

        // Shows a send dialog as its caller does, runs act once it is up and waits until the dialog
        // closes itself (Constant.isClose) after sending.
        static void RunUntilClosed(Form f, Action act)
        {
            // The guard gives the dialog 60 seconds to close itself.
            Timer guard = new Timer { Interval = 60000 };
            // On timeout it stops itself before closing the form, so a disabled guard after
            // ShowDialog means it fired.
            guard.Tick += delegate { guard.Stop(); f.Close(); };
            // Unlike Run, exceptions from act are not caught here, and the form is left to close
            // itself.
            f.Shown += delegate { f.BeginInvoke((MethodInvoker)delegate { act(); }); };
            guard.Start();
            f.ShowDialog();
            // Checked before Dispose: the guard is still enabled only if the dialog closed on its
            // own.
            bool timedOut = !guard.Enabled;
            guard.Dispose();
            Assert.False(timedOut, f.Text + " did not close itself");
        }

        // Drives the next dialog of type T the code under test opens (modal or not).
        static void When<T>(List<Exception> errors, Action<T> act) where T : Form
        {
            // The tick polls every 50 ms. It must be started before the click that opens the
            // dialog, because that click blocks until the dialog closes.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                // Nothing visible yet, so the timer keeps polling.
                if (f == null) return;
                // Disposed on the first match, so act runs for one dialog only, even if another of
                // the same type opens later.
                t.Dispose();
                f.BeginInvoke((MethodInvoker)delegate
                {
                    try { act(f); }
                    catch (Exception ex) { errors.Add(ex); }
                });
            };
            t.Start();
        }

        string Account()
        {
            // Each call gets a new, unique account, so gw.Submitted(acc) sees only this test's
            // messages.
            string acc = gw.AddAccount("pw123");
            // Per the fixture's rate of 10 SMS a yuan, 10 yuan covers 100 SMS.
            gw.Recharge(acc, "10");
            gw.Login(acc, "pw123");
            return acc;
        }

        static string Group(string name, params string[] nameTel)
        {
            // Adds the group under parent -1, then looks its GID up by name. A duplicate name
            // would return the first match.
            fMNote.AddNoteGroup(name, -1);
            string gid = DbConnect.gettable("select GID from JXT_GroupInfo where GroupName='" + name + "'").Rows[0][0].ToString();
            // nameTel holds name and number pairs, so an odd count fails at nameTel[i + 1]. For
            // example, ("张三", "13800000001") gives one contact in the new group.
            for (int i = 0; i < nameTel.Length; i += 2)
                DbConnect.insertRow("insert into JXT_ClientInfo (ClientName,MobilePhone,GroupID) values('" + nameTel[i] + "','" + nameTel[i + 1] + "'," + gid + ")");
            return gid;
        }

        static string[] Tels(int n)
        {
            // Consecutive numbers starting at 13800000000. Tels(3) gives 13800000000, 13800000001
            // and 13800000002.
            return Enumerable.Range(0, n).Select(i => (13800000000L + i).ToString()).ToArray();
        }

        [Fact]
        public void TelSplitMakesBatchesOfAHundredWithTheirCounts()
        {
            string[] tels = Tels(250);
            // Each row of the result holds a comma-joined batch, with a trailing comma, and its
            // count. 250 numbers give batches of 100, 100 and 50.
            string[,] b = sendMs.telSplit(tels);
            Assert.Equal(3, b.GetLength(0));
            Assert.Equal(new[] { "100", "100", "50" }, new[] { b[0, 1], b[1, 1], b[2, 1] });
            Assert.Equal(string.Join(",", tels.Take(100)) + ",", b[0, 0]);
            Assert.Equal(tels.Skip(200), b[2, 0].TrimEnd(',').Split(','));
            // Exactly 100 numbers make a single batch, and no numbers make no rows.
            Assert.Equal(1, sendMs.telSplit(Tels(100)).GetLength(0));
            Assert.Equal(0, sendMs.telSplit(new string[0]).GetLength(0));
        }

        [Fact]
        public void LongTextIsCutIntoNumberedPages()
        {
            string text = new string('字', 150);
            // 150 characters split into pages of 67, 67 and 16. Each page starts with the pattern,
            // with N replaced by its page number.
            string[] pages = sendMs.msContnt(text, "(N)");
            Assert.Equal(3, pages.Length);
            Assert.Equal("(1)" + new string('字', 67), pages[0]);
            Assert.Equal("(3)" + new string('字', 16), pages[2]);
            // A text that fits one page is returned as it is, with no page prefix.
            Assert.Equal(new[] { "短信" }, sendMs.msContnt("短信", "(N)"));
        }

        [Fact]
        public void PhraseLibraryAddsPicksAndSavesPhrases()
        {
            FreshDb();
            using (Popups p = new Popups())
            {
                // library.AddGroup returns its message rather than showing it, and the group's PID
                // is read back by name for the later checks.
                Assert.Equal("添加成功！", library.AddGroup("节日", "-1"));
                string pid = DbConnect.gettable("select PID from JXT_SmsGroup where GroupName='节日'").Rows[0][0].ToString();

                // 添加短语 into the chosen group
                AddMs add = new AddMs();
                Run(add, delegate
                {
                    TreeView tv = Ctl<TreeView>(add, "treeViewGroup");
                    // The phrase groups sit under the tree's first root node, found here by text.
                    tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "节日");
                    Ctl<TextBox>(add, "txbContent").Text = "新年快乐";
                    Click(add, "btnSave");
                });
                Assert.Equal("添加成功！", p.Last);

                // Opened from a send dialog, 确定 hands back the picked phrase
                MsLibary lib = new MsLibary();
                // These two settings open the library the way a send dialog does. The test then
                // expects the picked phrase in MsLibary.msContent and IsSend cleared again.
                lib.btnSave.Text = "确定";
                MsLibary.IsSend = true;
                Run(lib, delegate
                {
                    TreeView tv = Ctl<TreeView>(lib, "treeViewGroup");
                    // The tree node's Tag holds the group's PID, which links it to the group made
                    // above. The grid then lists that group's one phrase.
                    tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Tag.ToString() == pid);
                    Assert.Equal(1, Ctl<DataGridView>(lib, "dataGridViewMs").Rows.Count);
                    Click(lib, "btnSave");
                });
                Assert.Equal("新年快乐", MsLibary.msContent);
                Assert.False(MsLibary.IsSend);

                // closed without a choice: nothing to insert
                MsLibary lib2 = new MsLibary();
                // Closing at once, with IsSend left false, must leave msContent empty rather than
                // keep the earlier pick.
                Run(lib2, delegate { });
                Assert.Equal("", MsLibary.msContent);

                // 保存到短语库 asks for the group
                msLibGroupSelect sel = new msLibGroupSelect();
                DialogResult r = DialogResult.None;
                // The result is taken in FormClosed, because Run closes the form and only this
                // handler sees the DialogResult btnOK set.
                sel.FormClosed += delegate { r = sel.DialogResult; };
                Run(sel, delegate
                {
                    TreeView tv = Ctl<TreeView>(sel, "treeViewGroup");
                    // The first group under the root is the only one in a fresh database, so its
                    // pid matches the one made above.
                    tv.SelectedNode = tv.Nodes[0].Nodes[0];
                    Click(sel, "btnOK");
                });
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal(pid, msLibGroupSelect.pid);
            }
        }

        [Fact]
        public void SystemSignaturesKeepOneDefault()
        {
            FreshDb();
            using (Popups p = new Popups())
            {
                SystemTemplate st = new SystemTemplate();
                Run(st, delegate
                {
                    // The second signature is also saved as the default. The assertions then show
                    // the first one lost its default flag.
                    foreach (string name in new[] { "公司", "个人" })
                    {
                        Click(st, "btnNew");
                        Ctl<TextBox>(st, "txbTitle").Text = name;
                        Ctl<TextBox>(st, "txbContent").Text = name + "签名";
                        Ctl<CheckBox>(st, "ckbDefault").Checked = true;
                        Click(st, "btnSave");
                    }
                });
            }
            DataTable dt = smsTemplate.smTpDt();
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(new[] { "个人" }, dt.Select("默认 = true").Select(r => r["短信签名"].ToString()));
            // The content is returned wrapped in 【】.
            Assert.Equal("【公司签名】", smsTemplate.getTpCon(dt.Select("短信签名 = '公司'")[0]["TID"].ToString()));
        }

        [Fact]
        public void DraftIsListedWithItsRecipientsAndExportedByTime()
        {
            FreshDb();
            string xls = Path.Combine(Path.GetTempPath(), "sms-bytime.xls");
            File.Delete(xls);
            using (Popups p = new Popups())
            {
                // 保存至草稿箱
                sendMs.SaveMessage(new[] { "13800000001   张三", "13800000002" }, new[] { "草稿内容" }, "", null, "", new[] { "草稿内容" });
                Assert.Equal("保存至草稿箱成功 ！", p.Last);

                // The box lists one row; its detail shows both numbers
                DataGridView dgv = Grid();
                Label lbl = new Label();
                SMBox.loadData(Constant.SMDRAFT, dgv, lbl, new NumericUpDown());
                Assert.Equal(1, dgv.Rows.Count);
                // The detail form reads its draft through these static fields, which must be set
                // before it is constructed.
                smsIndetail.viceSign = dgv.Rows[0].Cells["ViceTableSign"].Value.ToString();
                smsIndetail.tname = Constant.SMDRAFT;
                smsIndetail detail = new smsIndetail();
                Run(detail, delegate
                {
                    Assert.Equal("手机号码：共2个。", Ctl<Label>(detail, "lblInfo").Text);
                    Assert.Equal("草稿内容", Ctl<TextBox>(detail, "txbContent").Text);
                    Ctl<TextBox>(detail, "txbTel").Text = "13800000002";
                    // Searching for one number narrows the recipients grid to that number.
                    Click(detail, "btnSearch");
                    Assert.Equal(1, Ctl<DataGridView>(detail, "dataGridViewTel").Rows.Count);
                });

                // The main window's 导出 of the box, saved under the file name it proposes.
                string dir = Path.Combine(Path.GetTempPath(), "smsbox-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                // The main window is created but never shown. Its export handler is invoked
                // directly, with the box chosen through FormJXT.BoxName.
                using (FormJXT main = new FormJXT())
                {
                    FormJXT.BoxName = Constant.SMDRAFT;
                    p.Dialog = Ctl<SaveFileDialog>(main, "saveFileDialogSMBox");
                    // A fresh folder is used, so exactly one file in it after the export proves
                    // the file was written under the proposed name.
                    p.Dialog.InitialDirectory = dir;
                    main.GetType().GetMethod("ToolStripMenuItemImport_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                }
                Assert.Single(Directory.GetFiles(dir));

                // 按时间导出 (the SMS box names its table, the MMS box leaves it in BoxName2)
                SelectTime st = new SelectTime(Constant.SMDRAFT);
                p.Dialog = Ctl<SaveFileDialog>(st, "saveFileDialogTime");
                p.Path = xls;
                // With one row to a sheet, the second record goes to a sheet of its own.
                Constant.EXCELMAX = 1;
                try { Run(st, delegate { Click(st, "btnOK"); }); }
                finally { Constant.EXCELMAX = 65535; }
                Assert.Equal("导出记录完毕！共导出2条记录！", p.Last);
            }
            DataTable sheet = Note.getExcelSheetData(xls, "yes", "sheet1$"), sheet2 = Note.getExcelSheetData(xls, "yes", "sheet1_2$");
            Assert.Equal(1, sheet.Rows.Count);
            // The rows are sorted before comparing, so the check does not depend on which record
            // landed on which sheet.
            Assert.Equal(new[] { "13800000001", "13800000002" }, sheet.Rows.Cast<DataRow>().Concat(sheet2.Rows.Cast<DataRow>()).Select(r => r["手机号码"].ToString()).OrderBy(s => s));
        }

        [Fact]
        public void BoxPagesHoldAHundredRowsNewestFirst()
        {
            FreshDb();
            for (int i = 0; i < 101; i++)
            {
                string sign = "sign" + i;
                // Send times climb by a minute per row, so row i is newer than row i-1, and each
                // row gets its own recipient record keyed by ViceTableSign.
                DbConnect.insertRow("insert into JXT_SMSentBox (ArticleCount,SmsContent,SendTime,ViceTableSign) values(1,'第" + i + "条',#" + new DateTime(2024, 1, 1).AddMinutes(i).ToString("yyyy-MM-dd HH:mm:ss") + "#,'" + sign + "')");
                DbConnect.insertRow("insert into JXT_ViceTableRecord (ViceTableSign,MobilePhone) values('" + sign + "','13800000000')");
            }
            DataGridView dgv = Grid();
            Label lbl = new Label();
            NumericUpDown nud = new NumericUpDown();
            SMBox.loadData(Constant.SMSent, dgv, lbl, nud);
            Assert.Equal("1/2页,共101条记录,共计100条!", lbl.Text);
            // Newest first: the row for i = 100, the latest time, heads page 1, and its 100 rows
            // run down to i = 1.
            Assert.Equal("第100条", dgv.Rows[0].Cells["短信内容"].Value);
            SMBox.loadDataPage(Constant.SMSent, dgv, lbl, nud, 2);
            // Page 2 holds the single remaining row, the oldest (i = 0). loadDataPage also moves
            // the page selector to 2.
            Assert.Equal(1, dgv.Rows.Count);
            Assert.Equal("第0条", dgv.Rows[0].Cells["短信内容"].Value);
            Assert.Equal(2, nud.Value);
        }

        [Fact]
        public void DeletingFromTheInboxReloadsTheInbox()
        {
            FreshDb();
            for (int i = 0; i < 2; i++)
            {
                // Two inbox rows received at 10:00 and 10:01.
                DbConnect.insertRow("insert into JXT_SMInBox (ArticleCount,SmsContent,SendTime,ViceTableSign) values(1,'收到" + i + "',#2024-01-02 10:0" + i + ":00#,'in" + i + "')");
                DbConnect.insertRow("insert into JXT_ViceTableRecord (ViceTableSign,MobilePhone) values('in" + i + "','13800000000')");
            }
            using (Popups p = new Popups())
            using (FormJXT main = new FormJXT())
            {
                TreeView tree = Ctl<TreeView>(main, "treeViewMessage");
                SMBox.loadSmTree(tree, Ctl<ImageList>(main, "imageListSM"), Ctl<ComboBox>(main, "cmbRegion"));   // as the window's load does
                // The first child of the first root node is the inbox, as the Tag check confirms.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Assert.Equal(Constant.SMIn, tree.SelectedNode.Tag);
                DataGridView dgv = Ctl<DataGridView>(main, "dataGridViewMessage");
                // The form is never shown, so its grid needs a BindingContext before refeshBox
                // binds it.
                dgv.BindingContext = new BindingContext();
                main.GetType().GetMethod("refeshBox", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                Assert.Equal(2, dgv.Rows.Count);
                dgv.ClearSelection();
                // Newest first, row 0 is the 10:01 message. Deleting it leaves only the 10:00 one,
                // and the reloaded grid still has the inbox's receive-time column.
                dgv.Rows[0].Selected = true;
                main.GetType().GetMethod("删除ToolStripMenuItem1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal("成功删除1条！", p.Last);
                Assert.Equal(new[] { "收到0" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["短信内容"].Value.ToString()));
                Assert.True(dgv.Columns.Contains("接收时间"));
            }
        }

        [Fact]
        public void InternationalSmsRecordsAreReadBackWithTheirRecipient()
        {
            FreshDb();
            // The first code in JXT_SMSMessageCode serves as the record's message code.
            string code = DbConnect.gettable("select SCode from JXT_SMSMessageCode").Rows[0][0].ToString();
            // Written straight to the international sent box, then read back through the box's
            // loader.
            Assert.Equal(Constant.okStr, NoteBox.AddSendedSM("Hello 你好", "85291234567", Constant.SMSMSent, "", code));
            DataGridView dgv = Grid();
            IXLETOR.DALFactory.SmSmSend.loadSMSData(Constant.SMSMSent, dgv);
            Assert.Equal(1, dgv.Rows.Count);
            Assert.Equal("85291234567", dgv.Rows[0].Cells["手机号码"].Value);
            Assert.Equal("Hello 你好", dgv.Rows[0].Cells["短信内容"].Value);
        }

        [Fact]
        public void ExcelSheetRowsBecomeDrafts()
        {
            FreshDb();
            string xls = Path.Combine(Path.GetTempPath(), "sms-excel.xls");
            File.Delete(xls);
            DataTable src = new DataTable();
            src.Columns.Add("手机号码");
            src.Columns.Add("短信内容");
            src.Rows.Add("13800000001", "张三您好");
            src.Rows.Add("13900000002", "李四您好");
            src.Rows.Add("12345", "无效号码");
            // Writes a sheet with a number column and a content column. The third row's number is
            // not accepted, so it is not among the drafts and not among the failures either.
            IXLETOR.DALFactory.NoteImport.SaveExcel(src, "", xls, "sheet1");

            using (Popups p = new Popups())
            {
                ExcelMs ex = new ExcelMs();
                p.Dialog = Ctl<OpenFileDialog>(ex, "openFileDialogExcel");
                p.Path = xls;
                Run(ex, delegate
                {
                    Click(ex, "btnDraft");
                    // Pressing draft before a file is open only shows a message.
                    Assert.Equal("请先打开Excel文件！", p.Last);
                    Click(ex, "btnOpenExcel");
                    DataGridView dgv = Ctl<DataGridView>(ex, "dataGridView1");
                    // The grid lists the sheet's columns, not its data rows. Column 0 ticks a
                    // column, and column 1 names the field it maps to.
                    Assert.Equal(2, dgv.Rows.Count);
                    dgv[0, 0].Value = true;
                    dgv[1, 0].Value = Constant.TEL_NAME;
                    Click(ex, "btnDraft");
                    // Mapping only the number column is refused. Content must be mapped too.
                    Assert.Equal("必须设置手机号码和短信内容!", p.Last);
                    dgv[0, 1].Value = true;
                    dgv[1, 1].Value = Constant.CONTENT_NAME;
                    Click(ex, "btnDraft");
                    Assert.Equal("保存草稿完毕！ 成功2条，失败0条！", p.Last);
                });
            }
            // telContent keeps the accepted number and content pairs, here the first two rows.
            Assert.Equal(2, ExcelMs.telContent.GetLength(0));
            Assert.Equal("李四您好", ExcelMs.telContent[1, 1]);
            Assert.Equal(2, DbConnect.getRecordNum("select count(*) from JXT_SMDraftBox"));
        }
    
        // In long mode each row is scheduled at its own time; a row with a refused number
        // gives its time to no other row.
        [Fact]
        public void ExcelLongMessagesAreScheduledAtTheirRowsTime()
        {
            FreshDb();
            string acc = Account();
            string xls = Path.Combine(Path.GetTempPath(), "sms-excel-long.xls");
            File.Delete(xls);
            DateTime at = DateTime.Today.AddDays(1).AddHours(10);
            DataTable src = new DataTable();
            src.Columns.Add("手机号码");
            src.Columns.Add("短信内容");
            src.Columns.Add("发送时间");
            src.Rows.Add("13800000001", "张三您好", at.ToString("yyyy-MM-dd HH:mm:ss"));
            // This row's number is refused. Only one submission may follow, carrying the first
            // row's time.
            src.Rows.Add("12345", "无效号码", at.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"));
            IXLETOR.DALFactory.NoteImport.SaveExcel(src, "", xls, "sheet1");

            using (Popups p = new Popups())
            {
                ExcelMs ex = new ExcelMs();
                p.Dialog = Ctl<OpenFileDialog>(ex, "openFileDialogExcel");
                p.Path = xls;
                Run(ex, delegate
                {
                    Click(ex, "btnOpenExcel");
                    DataGridView dgv = Ctl<DataGridView>(ex, "dataGridView1");
                    // Each sheet column, in order, is mapped to its field: number, content and
                    // send time.
                    string[] fields = { Constant.TEL_NAME, Constant.CONTENT_NAME, Constant.SENDTIME_NAME };
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dgv[0, i].Value = true;
                        dgv[1, i].Value = fields[i];
                    }
                    // Long mode is the case that schedules each row at its own time.
                    Ctl<CheckBox>(ex, "ckbLongMs").Checked = true;
                    Click(ex, "btnSend");
                });
            }
            string sent = gw.Submitted(acc).Single();
            Assert.Contains("\"at\": \"" + at.ToString("yyyyMMddHHmmss") + "\"", sent);
        }

        [Fact]
        public void SendMsSendsToTypedNumbersButNotToTheBlacklist()
        {
            FreshDb();
            DbConnect.insertRow("insert into JXT_Black (BlacPhone) values('13800000002')");
            // Fourteen repeats of a 5-character phrase give 70 characters, one SMS. The added full
            // stop in the second try makes 71.
            string acc = Account(), text = string.Concat(Enumerable.Repeat("会议通知：", 14));
            using (Popups p = new Popups())
            {
                SendMs send = new SendMs();
                RunUntilClosed(send, delegate
                {
                    foreach (string t in new[] { "13800000001", "13800000002" })
                    {
                        Ctl<TextBox>(send, "txbNewTel").Text = t;
                        // Adds each typed number to the recipient list, the blacklisted one
                        // included.
                        Click(send, "btnAddnewTel");
                    }
                    // A word of blackdict.txt is refused; 71 characters ask for long mode; 70 Chinese
                    // characters (140 GBK bytes) are one SMS.
                    Ctl<TextBox>(send, "txbMsContent").Text = "六合彩开奖";
                    Click(send, "btnSendMs");
                    Assert.Equal("内容有非法字符'六合彩',请在提示的字符间加特殊符号或空格隔开。", p.Last);
                    Ctl<TextBox>(send, "txbMsContent").Text = text + "。";
                    Click(send, "btnSendMs");
                    Assert.Equal("短信内容超过70字，请选择长短信模式发送！", p.Last);
                    Ctl<TextBox>(send, "txbMsContent").Text = text;
                    Click(send, "btnSendMs");
                });
                // The blacklisted number is counted as filtered, and the one sent number is
                // charged once.
                Assert.Equal("短信发送完毕！成功1条，失败0条，未操作0条，黑名单过滤1条，扣费1条。", p.Last);
            }
            string sent = gw.Submitted(acc).Single();
            Assert.Contains("\"content\": \"" + text + "\"", sent);
            Assert.Contains("13800000001", sent);
            Assert.DoesNotContain("13800000002", sent);
            Assert.Equal(1, DbConnect.getRecordNum("select count(*) from JXT_SMSentBox"));
            // After sending, the record is in the sent box and none is left in the outbox.
            Assert.Equal(0, DbConnect.getRecordNum("select count(*) from JXT_SMOutBox"));
        }

        [Fact]
        public void GroupsFillTheSendDialogWithTheirNumbers()
        {
            FreshDb();
            string g1 = Group("同事", "张三", "13800000001", "李四", "13900000002");
            // 13800000001 is in both groups, so the dialog lists three distinct numbers.
            string g2 = Group("家人", "王五", "15000000003", "张三", "13800000001");
            // 多分组发送短信
            SendMs.BirthDt = FormMain.GroupSM(new[] { g1, g2 });
            SendMs send = new SendMs();
            Run(send, delegate
            {
                CheckedListBox clb = send.checkedListBoxPhone;
                Assert.Equal(3, clb.CheckedItems.Count);
                // The numbers are compared by their first 11 characters, since an entry's text may
                // carry more than the number.
                Assert.Equal(new[] { "13800000001", "13900000002", "15000000003" }, clb.Items.Cast<object>().Select(o => clb.GetItemText(o).Substring(0, 11)).OrderBy(t => t));
            });
            // The dialog consumes BirthDt and clears it, so a later SendMs starts without these
            // numbers.
            Assert.Null(SendMs.BirthDt);
        }

        [Fact]
        public void PersonalSmsMergesEachContactsName()
        {
            FreshDb();
            FormJXT.blRdb = true;
            string gid = Group("客户", "张三", "13800000001", "李四", "13900000002");
            string acc = Account();
            using (Popups p = new Popups())
            {
                // Loads the group's contacts into the static table that personalMs reads when it
                // is built.
                personalMs.PersonalDt = FormMain.SendGroupSM(gid);
                personalMs pm = new personalMs();
                RunUntilClosed(pm, delegate
                {
                    Ctl<TextBox>(pm, "txbMsContent").Text = "<%姓名%>您好";
                    // A typed number that no contact has takes the name from its entry.
                    Ctl<CheckedListBox>(pm, "checkedListBox1").Items.Add("13700000003 王五", true);
                    Click(pm, "btnSendms");
                });
                // Three sends: the two contacts plus the typed entry.
                Assert.StartsWith("短信发送完毕！成功3条", p.Last);
            }
            List<string> sent = gw.Submitted(acc);
            Assert.Equal(3, sent.Count);
            Assert.Contains(sent, l => l.Contains("13800000001") && l.Contains("张三您好"));
            Assert.Contains(sent, l => l.Contains("13900000002") && l.Contains("李四您好"));
            Assert.Contains(sent, l => l.Contains("13700000003") && l.Contains("王五您好"));
        }

        // 101 numbers are two batches. The balance covers the first page to the first batch and
        // the first page to the second; the second page is refused both times.
        [Fact]
        public void SendMovesEachBatchsOwnRecordsOutOfTheOutbox()
        {
            FreshDb();
            string acc = gw.AddAccount("pw123");
            // At 10 SMS a yuan, 10.1 yuan buys 101 SMS. The 101 numbers need 202 (two pages each),
            // so only the first page can go out.
            gw.Recharge(acc, "10.1");
            gw.Login(acc, "pw123");
            string[] tels = Enumerable.Range(0, 101).Select(i => (13800000000L + i).ToString()).ToArray();
            string[] pages = { "第一页", "第二页" };
            using (Popups p = new Popups())
            {
                // Tels(101) would give the same numbers. With 101 numbers, telSplit makes a batch
                // of 100 and a batch of 1.
                sendMs.sendMessage(tels, pages, "", null, "", pages);
                Assert.Equal("短信发送完毕！成功101条，失败0条，未操作0条，黑名单过滤0条，扣费101条。", p.Last);
            }
            // Each batch files its sent first page in the sent box: two rows, one for each batch.
            Assert.Equal(new[] { "第一页", "第一页" }, DbConnect.gettable("select SmsContent from JXT_SMSentBox").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            // Each batch's refused second page stays in the outbox.
            Assert.Equal(new[] { "第二页", "第二页" }, DbConnect.gettable("select SmsContent from JXT_SMOutBox").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void PreviewSendsOnceWhenSendIsPressedTwice()
        {
            FreshDb();
            // Set as in PersonalSmsMergesEachContactsName.
            FormJXT.blRdb = true;
            string gid = Group("客户", "张三", "13800000001");
            string acc = Account();
            List<Exception> errors = new List<Exception>();
            using (Popups p = new Popups())
            {
                personalMs.PersonalDt = FormMain.SendGroupSM(gid);
                personalMs pm = new personalMs();
                Run(pm, delegate
                {
                    Ctl<TextBox>(pm, "txbMsContent").Text = "<%姓名%>您好";
                    // Registered before the preview opens, since clicking btnPreview blocks. Both
                    // clicks land in the same tick, and the assertions below require a single
                    // submission.
                    When<MessagePreview>(errors, mp => { Click(mp, "btnSend"); Click(mp, "btnSend"); });
                    Click(pm, "btnPreview");
                });
                Assert.StartsWith("短信发送完毕！成功1条", p.Last);
            }
            // Any exception from the preview's clicks would be here.
            Assert.Empty(errors);
            Assert.Single(gw.Submitted(acc));
        }

        [Fact]
        public void DraftIsResentFromTheBoxToAllItsNumbers()
        {
            FreshDb();
            string acc = Account();
            // The using scope answers the draft-saved message box.
            using (Popups p = new Popups())
                sendMs.SaveMessage(new[] { "13800000001", "13900000002" }, new[] { "明天开会" }, "", null, "", new[] { "明天开会" });
            DataGridView dgv = Grid();
            SMBox.loadData(Constant.SMDRAFT, dgv, new Label(), new NumericUpDown());
            // The draft's ViceTableSign is what ties the send back to its box record.
            string vts = dgv.Rows[0].Cells["ViceTableSign"].Value.ToString();
            // 发送信息 on a draft of two numbers, at the time the box's 定时时间 cell shows
            DateTime at = DateTime.Today.AddDays(1).AddHours(8);
            // The number cell of the box row holds both recipients, and the time is passed as the
            // text the box shows. The gateway gets it as yyyyMMddHHmmss.
            Assert.True(sendMs.sendManySM(dgv.Rows[0].Cells["手机号码"].Value.ToString(), "明天开会", "明天开会", at.ToString(), Constant.SMDRAFT, vts));
            string sent = gw.Submitted(acc).Single();
            Assert.Contains("\"at\": \"" + at.ToString("yyyyMMddHHmmss") + "\"", sent);
            Assert.Contains("13800000001", sent);
            Assert.Contains("13900000002", sent);
            // Sending a draft moves it from the draft box to the sent box.
            Assert.Equal(0, DbConnect.getRecordNum("select count(*) from JXT_SMDraftBox"));
            Assert.Equal(1, DbConnect.getRecordNum("select count(*) from JXT_SMSentBox"));
        }
    
        [Fact]
        public void SendDialogTakesNumbersChosenFromContactsAndImportedFromExcel()
        {
            FreshDb();
            Group("同事", "张三", "13800000001", "李四", "13900000002");
            string xls = Path.Combine(Path.GetTempPath(), "sms-tels.xls");
            File.Delete(xls);
            DataTable src = new DataTable();
            src.Columns.Add("姓名");
            src.Columns.Add("手机号码");
            src.Columns.Add("短信内容");
            // The sheet's 张三 duplicates a contact, so the two sources together give three distinct
            // numbers.
            src.Rows.Add("王五", "15000000003", "");
            src.Rows.Add("张三", "13800000001", "");
            IXLETOR.DALFactory.NoteImport.SaveExcel(src, "", xls, "sheet1");

            List<Exception> errors = new List<Exception>();
            SendMs send = new SendMs();
            using (Popups p = new Popups())
            {
                p.Dialog = Ctl<OpenFileDialog>(send, "openFileDialog1");
                p.Path = xls;
                Run(send, delegate
                {
                    // 通讯录导入: pick every contact
                    When<noteSelect>(errors, ns =>
                    {
                        Ctl<DataGridView>(ns, "dataGridViewNote").SelectAll();
                        Click(ns, "btnOK");
                    });
                    Click(send, "btnImportNote");
                    // 号码导入 of a sheet: map its 手机号码 column
                    When<ExcelColSelect>(errors, ec =>
                    {
                        DataGridView dgv = Ctl<DataGridView>(ec, "dataGridView1");
                        // Row 1 of the column grid is the sheet's second column, the number
                        // column.
                        dgv[0, 1].Value = true;
                        dgv[1, 1].Value = Constant.MOBILEPHONE;
                        Click(ec, "btnOK");
                    });
                    Click(send, "btnTelsImport");
                    // Waits up to 100 × 20 ms = 2 s for the column dialog to close, pumping
                    // messages so its queued action can run.
                    for (int i = 0; i < 100 && Application.OpenForms.OfType<ExcelColSelect>().Any(); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    CheckedListBox clb = send.checkedListBoxPhone;
                    Assert.Equal(new[] { "13800000001", "13900000002", "15000000003" }, clb.Items.Cast<object>().Select(o => clb.GetItemText(o).Substring(0, 11)).OrderBy(t => t));
                    Assert.Equal(3, clb.CheckedItems.Count);
                });
            }
            Assert.Empty(errors);
            // The import flag is cleared again once the dialog closes.
            Assert.False(SendMs.IsLeading);
        }
    
        [Fact]
        public void InternationalSmsIsSentAndFiledInItsOwnBox()
        {
            FreshDb();
            string acc = Account();
            using (Popups p = new Popups())
            {
                // The WinForm dialog of this name, not the data-layer class of the same name used
                // below.
                IXLETOR.WinForm.SmSmSend sm = new IXLETOR.WinForm.SmSmSend();
                RunUntilClosed(sm, delegate
                {
                    Ctl<TextBox>(sm, "txbNewTel").Text = "85291234567";
                    Click(sm, "btnAddnewTel");
                    Ctl<RichTextBox>(sm, "txbMsContent").Text = "Hello";
                    Click(sm, "btnSendMs");
                });
                // The international dialog's summary has no blacklist or not-sent counts.
                Assert.Equal("短信发送完毕！成功1条，失败0条，扣费1条。", p.Last);
            }
            Assert.Contains("85291234567", gw.Submitted(acc).Single());
            DataGridView dgv = Grid();
            IXLETOR.DALFactory.SmSmSend.loadSMSData(Constant.SMSMSent, dgv);
            Assert.Equal("Hello", dgv.Rows.Cast<DataGridViewRow>().Single().Cells["短信内容"].Value);
        }

        [Fact]
        public void NumberSegmentsAreSavedAndUsedAtOnce()
        {
            FreshDb();
            using (Popups p = new Popups())
            {
                SectionForm sf = new SectionForm();
                Run(sf, delegate
                {
                    int rows = Ctl<DataGridView>(sf, "dataGridViewSection").Rows.Count;
                    Click(sf, "btnAdd");
                    // Adding with an empty segment box adds no row.
                    Assert.Equal(rows, Ctl<DataGridView>(sf, "dataGridViewSection").Rows.Count);
                    Ctl<TextBox>(sf, "txtSection").Text = "199";
                    Click(sf, "btnAdd");
                    Click(sf, "btnSave");
                    Assert.Equal("保存成功！", p.Last);
                });
            }
            // Saving updates the live prefix list at once, so a 199 number passes Custom.IsTel
            // without a restart.
            Assert.Contains("199", FormJXT.arr.Cast<string>());
            Assert.Contains("199", new XmlOperate().getSectionNo().Rows.Cast<DataRow>().Select(r => r["号段名称"].ToString()));
            Assert.True(Custom.IsTel("19900000000"));
            // No blank segment name is saved, including from the empty add above.
            Assert.DoesNotContain("", new XmlOperate().getSectionNo().Rows.Cast<DataRow>().Select(r => r["号段名称"].ToString().Trim()));
        }

        [Fact]
        public void SendMsShowsTheGatewayErrorWhenTheBalanceCannotBeRead()
        {
            FreshDb();
            string acc = Account();
            // Port 0 makes the system pick a free port. Stopping the listener then leaves nothing
            // on it, so the client's connection is refused.
            System.Net.Sockets.TcpListener closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            closed.Start();
            Constant.PORT = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port.ToString();
            closed.Stop();
            try
            {
                using (Popups p = new Popups())
                {
                    SendMs send = new SendMs();
                    Run(send, delegate
                    {
                        Ctl<TextBox>(send, "txbNewTel").Text = "13800000001";
                        Click(send, "btnAddnewTel");
                        Ctl<TextBox>(send, "txbMsContent").Text = "会议通知";
                        Click(send, "btnSendMs");
                        // A refused balance check shows its error and keeps the dialog open, so
                        // nothing is sent.
                        Assert.Equal("查询余额失败！", p.Last);
                        Assert.True(send.Visible);
                    });
                }
            }
            finally { gw.PointClient(); }
            // Neither the gateway nor the sent box got anything.
            Assert.Empty(gw.Submitted(acc));
            Assert.Equal(0, DbConnect.getRecordNum("select count(*) from JXT_SMSentBox"));
        }
    }
}
