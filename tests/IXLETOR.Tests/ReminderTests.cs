using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;
using IXLETOR.WinForm;
using Xunit;
using SystemSet = IXLETOR.WinForm.SystemSet;
using Timer = System.Windows.Forms.Timer;
using JLogin = IXLETOR.WinForm.JLogin;

namespace IXLETOR.Tests
{
    /// <summary>
    /// Tests in the "Gateway" collection run one at a time and share one GatewayFixture. They also
    /// share the database file, static settings and Application.OpenForms, so they must not
    /// overlap.
    /// </summary>
    [Collection("Gateway")]
    public class ReminderTests
    {
        readonly GatewayFixture gw;
        public ReminderTests(GatewayFixture gw) { this.gw = gw; }
        // Answers the MessageBoxes a handler opens (OK / Yes) and records their texts.
        class Modal : IDisposable
        {
            public List<string> Texts = new List<string>();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread whenever messages are pumped. That
            /// includes a message box's own modal loop, so it can answer boxes that block the
            /// handler which opened them.
            /// </summary>
            readonly Timer timer = new Timer();

            public Modal()
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // OpenForms is copied first because answering a box closes it, and that
                    // changes the collection while it is being enumerated.
                    List<Form> open = new List<Form>();
                    foreach (Form f in Application.OpenForms) open.Add(f);
                    foreach (Form f in open)
                    {
                        // The message box form is matched by its type name and read through fields
                        // found by reflection. Boxes no longer visible are skipped, so a box
                        // already answered is not recorded a second time.
                        if (f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                        Texts.Add(((string)Get(f, "msgbox_text")).Trim());
                        // Yes/No boxes get Yes and every other button set gets OK, so
                        // confirmations are always accepted.
                        f.DialogResult = (MessageBoxButtons)Get(f, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    }
                };
                timer.Start();
            }

            public void Dispose() { timer.Dispose(); }
        }

        /// <summary>
        /// GetField on a derived type does not return private fields declared on a base class, so
        /// each type up the chain is searched. A name found nowhere throws instead of yielding
        /// null, so a renamed control fails the test at once.
        /// </summary>
        static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// The cast throws when the field holds another control type.
        /// </summary>
        static T C<T>(Form f, string name) { return (T)Get(f, name); }

        // Shows the dialog modally, as the main window does, and runs act inside it.
        static void Run(Form f, Action act)
        {
            // An exception from act inside the modal loop is kept and rethrown after ShowDialog
            // returns, so it reaches the test runner as this test's failure.
            Exception error = null;
            f.Shown += delegate
            {
                // Queued from Shown, so act runs inside the dialog's modal loop once the dialog is
                // visible, as a user's clicks would.
                f.BeginInvoke((MethodInvoker)delegate
                {
                    try { act(); }
                    catch (Exception ex) { error = ex; }
                    // A dialog that act already closed, for example by a successful save, is left
                    // alone. One still open is closed so that ShowDialog returns.
                    if (!f.IsDisposed && f.Visible) f.Close();
                });
            };
            f.ShowDialog();
            if (error != null) throw new Exception("in dialog", error);
        }

        // A click on a node's check box, as the user makes it.
        static void ClickCheck(TreeView tv, TreeNode n)
        {
            // OnMouseDown is protected, so it is invoked by reflection. The point lies 8 pixels
            // left of the node's label and halfway down it, where the check box is drawn. Bounds
            // is only meaningful once the tree has a handle and the node is visible.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tv, new object[] { new MouseEventArgs(MouseButtons.Left, 1, n.Bounds.Left - 8, n.Bounds.Top + n.Bounds.Height / 2, 0) });
        }

        // A fresh database with the columns the main window adds at start-up, and the popup art
        // beside the program (Application.StartupPath is the test host's folder under Mono).
        static void FreshDb()
        {
            // File.Delete does not throw when the file is already gone.
            File.Delete(Path.Combine(Application.StartupPath, "DB", "JieXinTong.mdb"));
            StartTests.ProgramFiles();
            // The added columns need the new file, so they come after it.
            fMNote.CreatTableBlack();
            fMNote.AddIsBirthAdvance();
            fMNote.Addnonglibirthday();
            fMNote.Addnonglibrary();
            fMNote.AddIsAutomatic();
            fMNote.AddZhuFuYu();
            fMNote.AddGroupID();
        }

        static void Contact(string name, string mobile, DateTime birthday, int group)
        {
            // The values go into the SQL text as they are, so names and numbers must not contain a
            // single quote. The birthday is written as yyyy-MM-dd and the group as a bare number.
            DbConnect.insertRow("insert into JXT_ClientInfo(ClientName,MobilePhone,Birthday,GroupID) values('" + name + "','" + mobile + "','" + birthday.ToString("yyyy-MM-dd") + "'," + group + ")");
        }

        // A custom reminder on the date field CustomFieldDT<n> (shown), and one contact with that date.
        static void CustomReminder(int n, bool ignoreYear, bool ignoreMonth, string content, string mobile, DateTime date)
        {
            // -1 stands for true here, as in the flags passed to InsertCustom below.
            DbConnect.updatedata("update JXT_CustomFields set Display=-1 where AFieldName='CustomFieldDT" + n + "'");
            // Rows[0] throws if no CustomFieldDT<n> row exists.
            string cid = DbConnect.gettable("select CID from JXT_CustomFields where AFieldName='CustomFieldDT" + n + "'").Rows[0][0].ToString();
            Assert.Equal("OK", field.InsertCustom(cid, ignoreYear ? "-1" : "0", ignoreMonth ? "-1" : "0", content, "-1"));
            // Only the custom date is set, so this contact has no birthday.
            DbConnect.insertRow("insert into JXT_ClientInfo(ClientName,MobilePhone,CustomFieldDT" + n + ") values('客户" + n + "','" + mobile + "','" + date.ToString("yyyy-MM-dd") + "')");
        }

        // The same day of the month in another month and year.
        static DateTime OtherMonth(int year)
        {
            DateTime today = DateTime.Today;
            // Days 1 to 28 occur in every month, so some other month always fits. Example: today
            // 31 January, year 1990: February (28 days) is skipped and 31 March 1990 is returned.
            for (int m = 1; ; m++)
                if (m != today.Month && today.Day <= DateTime.DaysInMonth(year, m)) return new DateTime(year, m, today.Day);
        }

        // The main window's reminder thread pops each of the day's reminders in turn.
        [Fact]
        public void StartupRemindersPopUpOneAfterAnother()
        {
            FreshDb();
            string acc = gw.AddAccount();
            gw.Login(acc, "pw123");
            JLogin.ss = "";
            // IsBirthAdvance gives the 明天 popup for 李四. showTime=1 is checked below as a stay time
            // of 1000.
            DbConnect.updatedata("update JXT_SystemSet set IsBirthAdvance=-1, showTime=1");
            Contact("张三", "13800138000", DateTime.Today.AddYears(-28), 1);
            Contact("李四", "13900139000", DateTime.Today.AddDays(1).AddYears(-20), 1);
            CustomReminder(0, true, false, "合同到期", "13700137000", DateTime.Today.AddYears(-4));
            string fest = new CNDate().GetAllHoliday();

            Dictionary<string, string> shown = new Dictionary<string, string>();
            // The popup times are static. They are saved here, cut to 50 for show and hide, and
            // restored in finally so later tests see the originals.
            int show = Constant.nTimeToShow, stay = Constant.nTimeToStay, hide = Constant.nTimeToHide, stayed;
            Constant.nTimeToShow = Constant.nTimeToHide = 50;
            FormJXT main = new FormJXT();
            try
            {
                // Reading Handle creates the window handle that the reminder thread is given.
                IntPtr handle = main.Handle;
                Type t = typeof(FormJXT).GetNestedType("MyThread", BindingFlags.NonPublic);
                object thread = Activator.CreateInstance(t, new object[] { handle });
                // The worker is read out so the loop below can wait until it ends.
                Thread worker = (Thread)t.GetField("m_thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(thread);
                t.GetMethod("Start").Invoke(thread, null);
                DateTime end = DateTime.Now.AddSeconds(30);
                // More than one open form means a popup besides the main window is still up. The
                // loop is capped at 30 seconds.
                while ((worker.IsAlive || Application.OpenForms.Count > 1) && DateTime.Now < end)
                {
                    // Pumping lets each popup animate, stay and hide. Each popup is keyed by its
                    // title, so one seen on many passes counts once.
                    Application.DoEvents();
                    foreach (Form f in Application.OpenForms)
                        if (f is TaskbarNotifier && !f.IsDisposed)
                            shown[(string)Get(f, "titleText")] = (string)Get(f, "contentText");
                }
            }
            finally
            {
                // Read before the restore: this is the stay time the thread derived from showTime,
                // 1 → 1000.
                stayed = Constant.nTimeToStay;
                Constant.nTimeToShow = show; Constant.nTimeToStay = stay; Constant.nTimeToHide = hide;
                main.Dispose();
            }
            Dictionary<string, string> expected = new Dictionary<string, string>();
            expected[Constant.BIRTHTIP1] = "今天：通讯录中有1个人(张三)过生日！点击发送祝福！";
            expected[Constant.BIRTHTADVANCE] = "明天：通讯录中有1个人(李四)过生日！点击发送祝福！";
            expected[Constant.JXTCUSTOMTIP + "1"] = "合同到期";
            // The new account was never recharged, so both counts are 0.
            expected[Constant.BALANCESHORT] = "您当前短信剩余条数为：0条，\r\n彩信剩余条数为0条！请及时联系客服预存，以免影响您的使用！";
            // A festival popup is expected only when today is a holiday.
            if (fest != "") expected[Constant.FESTIVAL] = " 今天是" + fest + "点击发送祝福！";
            Assert.Equal(expected, shown);
            Assert.Equal(1000, stayed);
        }

        // A click on a clickable popup opens the send window with the due contacts; the balance
        // popup takes no click.
        [Fact]
        public void PopupClickOpensTheSendWindowWithTheDueContacts()
        {
            FreshDb();
            JLogin.ss = "";
            // The only accepted number prefix is 138, which the contact's number has.
            FormJXT.arr = new System.Collections.ArrayList { "138" };
            Contact("张三", "13800138000", DateTime.Today.AddYears(-28), 1);
            string tip = Notify.oldbirthTip(5);
            List<string> opened = new List<string>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The send window is closed as soon as it shows, after its first number is
                    // noted. The loop breaks because the close changes OpenForms.
                    foreach (Form f in Application.OpenForms)
                        if (f is SendMs && f.Visible)
                        {
                            CheckedListBox phones = ((SendMs)f).checkedListBoxPhone;
                            opened.Add(phones.Items.Count == 0 ? "" : phones.Items[0].ToString());
                            f.Close();
                            break;
                        }
                };
                timer.Start();
                Notify.banTip(Constant.BALANCESHORT, "余额不足", 300);
                Notify.poup11Windows(Constant.BIRTHTIP1, tip, 300);
                List<TaskbarNotifier> popups = new List<TaskbarNotifier>();
                foreach (Form f in Application.OpenForms)
                    if (f is TaskbarNotifier) popups.Add((TaskbarNotifier)f);
                // Both popups must be up before the clicks.
                Assert.Equal(2, popups.Count);
                // OnMouseUp is protected. The point lies 5 pixels inside each popup's content
                // area.
                foreach (TaskbarNotifier p in popups)
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(p, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.ContentRectangle.X + 5, p.ContentRectangle.Y + 5, 0) });
                DateTime end = DateTime.Now.AddSeconds(10);
                // Waits, at most 10 seconds, until the popups and the send window have all closed.
                while (Application.OpenForms.Count > 0 && DateTime.Now < end)
                    Application.DoEvents();
                Assert.Equal(0, Application.OpenForms.Count);
            }
            // Only one send window opened, so the balance popup's click opened nothing.
            Assert.Single(opened);
            Assert.StartsWith("13800138000", opened[0]);
        }

        // Today's birthdays inside the greeting groups are greeted once a day; the others, and
        // custom dates, are due by day plus the parts of the date the reminder does not ignore.
        [Fact]
        public void DueContactsAndTheDailyGreeting()
        {
            FreshDb();
            string acc = gw.AddAccount();
            gw.Recharge(acc, "10");
            gw.Login(acc, "pw123");
            JLogin.ss = "";
            // Group 2 is the greeting group, and 生日快乐！ is the greeting text.
            DbConnect.updatedata("update JXT_SystemSet set GroupID='2', ZhuFuYu='生日快乐！'");
            Contact("张三", "13800138000", DateTime.Today.AddYears(-28), 2);
            Contact("李四", "13900139000", DateTime.Today.AddYears(-20), 1);
            Contact("王五", "13600136000", OtherMonth(1990), 1);
            Assert.Equal("今天：通讯录中有1个人(张三)生日！祝福短信已自动发送！", Notify.birthTip(5));
            // Asked twice on the same day, the greeting still goes out once, as the single
            // submission shows.
            Assert.Equal("今天：通讯录中有1个人(张三)生日！祝福短信已自动发送！", Notify.birthTip(5));
            List<string> sent = gw.Submitted(acc);
            Assert.Single(sent);
            Assert.Contains("13800138000", sent[0]);
            Assert.Contains("生日快乐！", sent[0]);
            // 李四 is outside group 2 and so is only reminded. 王五's birthday falls in another month
            // and is not due.
            Assert.Equal("今天：通讯录中有1个人(李四)过生日！点击发送祝福！", Notify.oldbirthTip(5));

            // 0 ignores the year: same day and month four years ago, so it is due. 1 keeps the
            // year: last year, not due. 2 ignores year and month: other month, same day, due. 3
            // ignores only the year: other month, not due.
            CustomReminder(0, true, false, "A", "13500135001", DateTime.Today.AddYears(-4));
            CustomReminder(1, false, false, "B", "13500135002", DateTime.Today.AddYears(-1));
            CustomReminder(2, true, true, "C", "13500135003", OtherMonth(1995));
            CustomReminder(3, true, false, "D", "13500135004", OtherMonth(1995));
            Assert.Equal("A,C", Notify.customdtTip());
            // cds holds one table per due reminder, in the order of the tip; each table's first
            // cell is that contact's number.
            Assert.Equal("13500135001,13500135003", Notify.cds.Tables[0].Rows[0][0] + "," + Notify.cds.Tables[1].Rows[0][0]);
        }

        // The low-balance reminder shows while the SMS count is under the threshold.
        [Fact]
        public void BalanceReminderOnlyUnderTheThreshold()
        {
            // No FreshDb here: only the gateway account is read.
            string acc = gw.AddAccount();
            gw.Login(acc, "pw123");
            // A new account has 0 SMS, which is under the threshold of 100.
            Assert.StartsWith("您当前短信剩余条数为：0条，", Notify.balanceTip("100", 5));
            gw.Recharge(acc, "10");
            // After the recharge the count is no longer under 100, so there is no reminder text.
            Assert.Equal("", Notify.balanceTip("100", 5));
        }

        // 任务 → 新建任务 opens the task window.
        [Fact]
        public void NewTaskOpensFromTheTaskMenu()
        {
            FormJXT main = new FormJXT();
            // The 任务 menu is found by position, as the sixth top-level item.
            MenuItem task = main.Menu.MenuItems[5];
            Assert.Equal("新建任务", task.MenuItems[0].Text);
            string opened = null;
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is NewTask && f.Visible) { opened = f.Text; f.Close(); break; }
                };
                timer.Start();
                // The timer answers the task window while PerformClick runs, closing it once it
                // shows.
                task.MenuItems[0].PerformClick();
            }
            main.Dispose();
            Assert.Equal("新建任务", opened);
        }

        [Fact]
        public void AddCustomReminderSavesOneReminderPerDateField()
        {
            FreshDb();
            // Only a shown date field is offered in the field list.
            DbConnect.updatedata("update JXT_CustomFields set Display=-1 where AFieldName='CustomFieldDT0'");
            using (Modal modal = new Modal())
            {
                // The same field is set twice: the first save succeeds and the second is refused.
                for (int i = 0; i < 2; i++)
                {
                    自定义字段提醒 f = new 自定义字段提醒();
                    Run(f, () =>
                    {
                        Assert.Equal("自定义日期0", C<ComboBox>(f, "cmbField").Text);
                        C<TextBox>(f, "tbContent").Text = "合同到期";
                        C<CheckBox>(f, "chkViewForm").Checked = true;
                        C<Button>(f, "btnOK").PerformClick();
                    });
                }
                Assert.Equal(new[] { "添加成功！", "该字段已经设置过提醒！" }, modal.Texts.ToArray());
            }
            DataTable dt = field.getNotify();
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("自定义日期0|True|False|合同到期|True", string.Join("|", dt.Rows[0]["字段名称"], dt.Rows[0]["忽略年份"], dt.Rows[0]["忽略月份"], dt.Rows[0]["提醒内容"], dt.Rows[0]["显示窗口"]));
        }

        [Fact]
        public void ManageCustomRemindersSavesEditsAndDeletes()
        {
            FreshDb();
            DbConnect.updatedata("update JXT_CustomFields set Display=-1 where AFieldName='CustomFieldDT0'");
            string cid = field.getDate().Rows[0]["CID"].ToString();
            Assert.Equal("OK", field.InsertCustom(cid, "-1", "0", "合同到期", "0"));
            using (Modal modal = new Modal())
            {
                customNotifyM f = new customNotifyM();
                Run(f, () =>
                {
                    DataGridView dgv = C<DataGridView>(f, "dataGridView1");
                    // Column 4 is the content and column 3 is ignore-month, as the check after
                    // saving shows.
                    dgv.Rows[0].Cells[4].Value = "续签合同";
                    dgv.Rows[0].Cells[3].Value = true;
                    C<Button>(f, "btnSave").PerformClick();
                });
                Assert.Equal("续签合同|True", field.getNotify().Rows[0]["提醒内容"] + "|" + field.getNotify().Rows[0]["忽略月份"]);

                f = new customNotifyM();
                Run(f, () =>
                {
                    DataGridView dgv = C<DataGridView>(f, "dataGridView1");
                    // The delete cell is made current, as a click on it would. Modal answers the
                    // Yes/No confirmation with Yes.
                    dgv.CurrentCell = dgv.Rows[0].Cells["colDelete"];
                    f.GetType().GetMethod("dataGridView1_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(f, new object[] { dgv, new DataGridViewCellEventArgs(dgv.Columns["colDelete"].Index, 0) });
                    Assert.Equal(0, dgv.Rows.Count);
                });
                Assert.Equal(new[] { "确认删除？", "删除成功！" }, modal.Texts.ToArray());
            }
            Assert.Equal(0, field.getNotify().Rows.Count);
        }

        [Fact]
        public void SystemSettingsShowTheRowAndSaveGroupsOnlyWithAGreeting()
        {
            FreshDb();
            // 朋友 is inserted second into the fresh database and is saved below as GroupID 2.
            DbConnect.insertRow("insert into JXT_GroupInfo(GroupName,ParentID) values('同事','0')");
            DbConnect.insertRow("insert into JXT_GroupInfo(GroupName,ParentID) values('朋友','0')");
            using (Modal modal = new Modal())
            {
                SystemSet f = new SystemSet();
                Run(f, () =>
                {
                    // Defaults of a fresh database: the balance reminder is on at 100, and the
                    // show time is 5.
                    Assert.True(C<CheckBox>(f, "clbBalance").Checked);
                    Assert.Equal(100, C<NumericUpDown>(f, "nplBalance").Value);
                    Assert.Equal(5, C<NumericUpDown>(f, "npshowtime").Value);
                    TreeView tv = C<TreeView>(f, "selecttreeView");
                    Assert.Equal("全部|同事,朋友", tv.Nodes[0].Text + "|" + tv.Nodes[0].Nodes[0].Text + "," + tv.Nodes[0].Nodes[1].Text);
                    // Saving with a checked group but no greeting is refused, and the window stays
                    // open.
                    ClickCheck(tv, tv.Nodes[0].Nodes[1]);
                    C<Button>(f, "btnSave").PerformClick();
                    Assert.True(f.Visible);
                    C<TextBox>(f, "tbZhuFuYu").Text = "生日快乐！";
                    C<CheckBox>(f, "clbFest").Checked = false;
                    C<Button>(f, "btnSave").PerformClick();
                    Assert.False(f.Visible);
                });
                Assert.Equal(new[] { "请输入祝福语！", "保存成功！" }, modal.Texts.ToArray());
            }
            DataRow set = DbConnect.gettable("select * from JXT_SystemSet").Rows[0];
            Assert.Equal("2|生日快乐！|False", set["GroupID"] + "|" + set["ZhuFuYu"] + "|" + set["IsFestival"]);

            SystemSet again = new SystemSet();
            Run(again, () =>
            {
                TreeView tv = C<TreeView>(again, "selecttreeView");
                // Reopened, the saved group is checked again and the greeting is read back.
                Assert.Equal("False,True", tv.Nodes[0].Nodes[0].Checked + "," + tv.Nodes[0].Nodes[1].Checked);
                Assert.Equal("生日快乐！", C<TextBox>(again, "tbZhuFuYu").Text);
            });
        }

        [Fact]
        public void GroupTreeClickChecksTheBranchAndUncheckingClearsOnlyTheParent()
        {
            SystemSet f = new SystemSet();
            TreeView tv = C<TreeView>(f, "selecttreeView");
            // The tree needs a handle and expanded nodes so that node bounds exist for ClickCheck.
            f.CreateControl();
            IntPtr h = tv.Handle;
            TreeNode all = tv.Nodes.Add("全部");
            TreeNode a = all.Nodes.Add("A");
            TreeNode b = all.Nodes.Add("B");
            TreeNode a1 = a.Nodes.Add("A1");
            TreeNode a2 = a.Nodes.Add("A2");
            all.ExpandAll();
            ClickCheck(tv, a);
            // Checking A checks its children. 全部 stays unchecked while B is not checked.
            Assert.Equal("False True True True False", string.Join(" ", all.Checked, a.Checked, a1.Checked, a2.Checked, b.Checked));
            ClickCheck(tv, b);
            // Every child of 全部 is now checked, so it is checked too.
            Assert.True(all.Checked);
            ClickCheck(tv, a1);
            // Unchecking A1 clears only its parent A. 全部 keeps its check, and A2 and B are
            // untouched.
            Assert.Equal("True False False True True", string.Join(" ", all.Checked, a.Checked, a1.Checked, a2.Checked, b.Checked));
            f.Dispose();
        }
    }
}
