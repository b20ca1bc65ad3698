/*
 * Drives the program's contact features end to end against its Access database file: each test
 * rebuilds the database with FreshDb, seeds rows with plain SQL, opens the real dialogs through
 * Run and reads results back with Q. While a dialog's modal loop runs, a Modal timer answers every
 * message box and file dialog, and its Last text is what most assertions check. The main window's
 * contact handlers run on a partly built FormJXT from Main, whose private fields are filled and
 * whose handlers are invoked by reflection through Get, Set and Call. Tests share static fields
 * such as FormJXT.arr, GName, intTag and parentID, so each test sets the ones a form reads before
 * it opens that form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using IXLETOR.Business;
using IXLETOR.DALFactory;
using IXLETOR.WinForm;
using Xunit;

namespace IXLETOR.Tests
{
    public class ContactsTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so StartTests.ProgramFiles runs
        /// before every test in this class.
        /// </summary>
        public ContactsTests() { StartTests.ProgramFiles(); }

        // Answers the modal boxes a handler opens: records each MessageBox text and presses Yes (or
        // OK), and types FilePath into a file dialog of the form under test.
        class Modal : IDisposable
        {
            /// <summary>
            /// Texts grows in the order the boxes appear and Last reads only the newest one. An
            /// assertion made after an action that raises no box therefore sees the text left by an
            /// earlier action.
            /// </summary>
            public List<string> Texts = new List<string>();
            /// <summary>
            /// Dialog is set just before the click that opens a file dialog and cleared just after
            /// it. While it is null the timer leaves file dialogs alone.
            /// </summary>
            public FileDialog Dialog;
            public string FilePath;
            /// <summary>
            /// Timer here is the Windows Forms timer, because System.Windows.Forms is imported and
            /// System.Threading is not. Its Tick runs on the UI thread from the message loop, which
            /// ShowDialog and MessageBox.Show keep pumping, so it can answer a box while the test's
            /// own code is blocked inside that box.
            /// </summary>
            readonly Timer timer = new Timer();

            public Modal()
            {
                // Every 50 ms the timer checks whether a box or dialog has appeared.
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The open forms are copied into a list first, because setting DialogResult
                    // closes a box and so changes Application.OpenForms while the loop is still
                    // running.
                    foreach (Form f in new List<Form>(EnumForms()))
                    {
                        // A message box is recognized by the name of its form type, and its text
                        // and buttons are read from private fields. This depends on the Windows
                        // Forms implementation in use, and Get throws MissingFieldException when a
                        // field is absent.
                        if (f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                        Texts.Add(((string)Get(f, "msgbox_text")).Trim());
                        // A YesNo box gets Yes, so confirmation prompts such as the delete and
                        // move prompts go ahead. Any other button set gets OK.
                        f.DialogResult = (MessageBoxButtons)Get(f, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    }
                    // The dialog's inner form has to be visible before anything is typed, so the
                    // path is entered only once the dialog is on screen.
                    if (Dialog != null && ((Form)Get(Dialog, "form")).Visible)
                    {
                        ((ComboBox)Get(Dialog, "fileNameComboBox")).Text = FilePath;
                        // The file dialog's private open/save button handler is called with the
                        // typed name, as a click on that button does. The dialog then returns and
                        // the caller's ShowDialog goes on.
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Dialog, new object[] { null, EventArgs.Empty });
                    }
                };
                timer.Start();
            }

            /// <summary>
            /// Application.OpenForms is a non-generic collection. This iterator yields its items as
            /// Form so they can be copied into a List&lt;Form&gt;.
            /// </summary>
            static IEnumerable<Form> EnumForms()
            {
                foreach (Form f in Application.OpenForms) yield return f;
            }

            /// <summary>
            /// Last is null until the first box has been answered.
            /// </summary>
            public string Last { get { return Texts.Count == 0 ? null : Texts[Texts.Count - 1]; } }

            /// <summary>
            /// Disposing the timer stops the ticks, so the answering ends when the test's using
            /// block ends.
            /// </summary>
            public void Dispose() { timer.Dispose(); }
        }

        /// <summary>
        /// Get walks up the base types because GetField on the runtime type does not return private
        /// fields declared on a base class. For example, Get(Dialog, "form") finds the field
        /// declared on FileDialog when Dialog is an OpenFileDialog. Static fields are searched too,
        /// and a name found on no type throws MissingFieldException.
        /// </summary>
        static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Set searches only the object's own type for instance fields, with no walk up the base
        /// types. A name that is not found gives null from GetField, so the SetValue call then
        /// throws.
        /// </summary>
        static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, value);
        }

        /// <summary>
        /// Call finds the method by name only and passes args straight to Invoke. Event handlers
        /// are therefore invoked with whatever sender and event arguments the test gives, often
        /// null for both.
        /// </summary>
        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(o, args);
        }

        /// <summary>
        /// PerformClick raises Click only when the button can be selected. A button that is
        /// disabled or hidden is not clicked, and no error is raised.
        /// </summary>
        static void Click(Form f, string button)
        {
            ((Button)Get(f, button)).PerformClick();
        }

        // Shows the dialog modally, as the main window does, runs act inside it once it is up and
        // returns the dialog's result; the dialog is closed afterwards if act left it open, and
        // after 10 s if it never came up.
        static DialogResult Run(Form f, Action act)
        {
            // error keeps the first failure, whether it was thrown by act or reached
            // Application.ThreadException from a handler.
            Exception error = null;
            bool done = false;
            int ticks = 0;
            // Exceptions thrown in event handlers during the modal loop do not reach this method's
            // stack. Instead they reach this handler, which records only the first of them.
            System.Threading.ThreadExceptionEventHandler h = delegate (object s, System.Threading.ThreadExceptionEventArgs e) { if (error == null) error = e.Exception; };
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                // done is set before act runs. Ticks delivered by nested message loops inside act,
                // such as a message box's loop, therefore return at once and do not run act a
                // second time.
                if (done) return;
                // act waits until the form is shown and has a window handle, so its controls exist
                // when it uses them.
                if (f.Visible && f.IsHandleCreated)
                {
                    done = true;
                    t.Stop();
                    // act runs on the UI thread inside the dialog's modal loop. A failed assertion
                    // is caught and stored rather than thrown, so ShowDialog can still return.
                    try { act(); }
                    catch (Exception ex) { error = ex; }
                }
                else if (++ticks < 200) return;
                // Both the branch that ran act and the 200-tick timeout reach this point. 200
                // ticks of 50 ms give the 10 s limit.
                done = true;
                t.Stop();
                // Close is called only when the form is still open. A form that act already closed
                // is not visible, so it is not closed a second time.
                if (!f.IsDisposed && f.Visible) f.Close();
            };
            // The handler is attached just before ShowDialog and removed in finally. Failures from
            // this dialog therefore cannot leak into a later Run.
            Application.ThreadException += h;
            t.Start();
            DialogResult r;
            // ShowDialog blocks in its own message loop, and the timer's Tick is delivered inside
            // that loop.
            try { r = f.ShowDialog(); }
            finally { t.Dispose(); Application.ThreadException -= h; }
            // A failure inside act, including an xUnit assertion, is rethrown here as the inner
            // exception, so the test fails with the original message.
            if (error != null) throw new Exception("in dialog", error);
            // done stays false only when ShowDialog returned before the form was ever visible with
            // a handle, so act never ran.
            if (!done) throw new Exception("the dialog closed before it was driven");
            return r;
        }

        // A fresh database with the columns the program adds at start-up, groups 客户 and 同事 (a
        // child of 客户) and the number prefixes the main window loads.
        static int FreshDb()
        {
            // File.Delete does not throw when the file is absent, so this works on the first run
            // as well as later ones.
            File.Delete(Path.Combine(Application.StartupPath, "DB", "JieXinTong.mdb"));
            fMNote.Addnonglibirthday();
            fMNote.Addnonglibrary();
            // arr is the prefix list that Custom.IsTel checks, and the numbers seeded in these
            // tests start with 138 or 139. GName and intTrueF are reset here so that values left
            // by an earlier test do not carry over.
            FormJXT.arr = new ArrayList { "138", "139" };
            FormJXT.GName = "";
            FormJXT.intTrueF = -1;
            // Parent id 0 puts the group at the top level. The drag test reads ParentID 0 back
            // after a group is moved under 全部.
            fMNote.AddNoteGroup("客户", 0);
            fMNote.AddNoteGroup("同事", Gid("客户"));
            return Gid("客户");
        }

        /// <summary>
        /// The id is looked up by group name, so group names used in tests must be unique. The add
        /// and rename dialogs refuse duplicate names.
        /// </summary>
        static int Gid(string name)
        {
            return Convert.ToInt32(Note.nameTogid(name));
        }

        /// <summary>
        /// The row is inserted straight into JXT_ClientInfo, so none of the add form's checks run.
        /// The company is stored as an empty string, not NULL, when it is not given.
        /// </summary>
        static void Contact(string name, string phone, int gid, string company = "")
        {
            DbConnect.insertRow("insert into JXT_ClientInfo (ClientName,MobilePhone,GroupID,CompanyName) values('" + name + "','" + phone + "'," + gid + ",'" + company + "')");
        }

        static DataTable Q(string sql)
        {
            return DbConnect.gettable(sql);
        }

        // A workbook (.xls or .xlsx by the extension) with one sheet of text cells.
        static string Sheet(string ext, params string[][] rows)
        {
            // A Guid in "N" format gives 32 hex digits with no dashes, so each call gets a fresh
            // temp file name.
            string path = Path.Combine(Path.GetTempPath(), "contacts" + Guid.NewGuid().ToString("N") + ext);
            // .xls gets an HSSF workbook; every other extension gets an XSSF (.xlsx) workbook.
            IWorkbook wb = ext == ".xls" ? (IWorkbook)new NPOI.HSSF.UserModel.HSSFWorkbook() : new NPOI.XSSF.UserModel.XSSFWorkbook();
            ISheet sh = wb.CreateSheet("Sheet1");
            for (int r = 0; r < rows.Length; r++)
            {
                // Every cell is written as text, so dates and phone numbers reach the importer as
                // strings.
                IRow row = sh.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                    row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (FileStream fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        /// <summary>
        /// Temp returns only a path and creates no file; the export itself creates the file.
        /// </summary>
        static string Temp(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "contacts" + Guid.NewGuid().ToString("N") + ext);
        }

        // The main window cannot be built yet: its contact-tab handlers run on an instance whose
        // contact-tab controls are made here and shown in a host window, loaded as Form1_Load does.
        static FormJXT Main(Form host)
        {
            // GetUninitializedObject runs no constructor, field initializer or
            // InitializeComponent. Every field that the called handlers read must therefore be set
            // in this method.
            FormJXT main = (FormJXT)FormatterServices.GetUninitializedObject(typeof(FormJXT));
            // The finalizer is suppressed so it never runs on a Form whose constructor never ran.
            GC.SuppressFinalize(main);
            TreeView tree = new TreeView();
            tree.Size = new System.Drawing.Size(200, 400);
            DataGridView dgv = new DataGridView();
            dgv.Location = new System.Drawing.Point(210, 0);
            // With full-row selection, SelectedRows counts whole rows. With no new-row line,
            // Rows.Count equals the number of contacts shown.
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            ComboBox views = new ComboBox();
            views.Location = new System.Drawing.Point(210, 200);
            RadioButton onlyGroup = new RadioButton();
            // onlyGroup starts checked, so Browse lists only the group's own contacts until a test
            // clears it.
            onlyGroup.Checked = true;
            // Only the controls that have to be on screen are hosted. The label, text box,
            // tool-strip combo and menu are created standalone.
            host.Controls.AddRange(new Control[] { tree, dgv, views, onlyGroup });
            host.Size = new System.Drawing.Size(600, 450);
            // The host is shown so its controls get handles, as they have in the running program.
            host.Show();
            Set(main, "treeViewNote", tree);
            Set(main, "dataGridViewNote", dgv);
            Set(main, "cmbcustomlist", views);
            Set(main, "rdbOnlyGroup", onlyGroup);
            Set(main, "lblcustomnum", new Label());
            Set(main, "txtCustomFind", new TextBox());
            Set(main, "toolStripComboBox1", new ToolStripComboBox());
            Set(main, "contextMenuStripdgvNote", new ContextMenuStrip());
            // groupName starts as an empty string rather than null.
            Set(main, "groupName", "");
            view.cmbNameBind(views);
            fMNote.Load(tree);
            return main;
        }

        /// <summary>
        /// Node returns the first node with that text in a depth-first walk, or null. One test
        /// relies on null to show that a deleted group has left the tree.
        /// </summary>
        static TreeNode Node(TreeView tree, string text)
        {
            foreach (TreeNode n in All(tree.Nodes))
                if (n.Text == text) return n;
            return null;
        }

        /// <summary>
        /// All yields each node before its children, recursively, so nodes at every depth are
        /// visited.
        /// </summary>
        static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in All(n.Nodes)) yield return c;
            }
        }

        // Shows the group's contacts in the main window's grid, as a left click on the group does.
        static DataGridView Browse(FormJXT main, string group)
        {
            DataGridView dgv = (DataGridView)Get(main, "dataGridViewNote");
            // 全部 is passed as group id -1. Any other name is turned into its id.
            string gid = group == "全部" ? "-1" : Gid(group).ToString();
            // groupName is set first, so later handlers such as quick find work on the group just
            // browsed.
            main.groupName = gid;
            // The radio decides whether sub-group contacts are listed. In the first test the grid
            // holds 2 rows with it checked and 3 with it cleared.
            fMNote.fillDataGridView("经典浏览", gid, dgv, (Label)Get(main, "lblcustomnum"), ((RadioButton)Get(main, "rdbOnlyGroup")).Checked);
            return dgv;
        }


        [Fact]
        public void BrowseSelectAndFindContactsInTheMainGrid()
        {
            // Two contacts go into the group and one into its sub-group, so the listed counts are
            // 2 or 3 depending on the radio.
            int gid = FreshDb();
            Contact("张三", "13800138000", gid);
            Contact("李四", "13912345678", gid);
            Contact("王五", "13811112222", Gid("同事"));
            using (Form host = new Form())
            using (Modal m = new Modal())
            {
                FormJXT main = Main(host);
                DataGridView dgv = Browse(main, "客户");
                Label count = (Label)Get(main, "lblcustomnum");
                // Rows.Count is 2 rather than 3 because the new-row line is turned off in Main.
                Assert.Equal(2, dgv.Rows.Count);
                Assert.StartsWith("共2行", count.Text);
                Assert.Equal("手机号码", dgv.Columns[2].HeaderText);
                // With 显示子分组信息 the sub-group's contacts are listed too.
                ((RadioButton)Get(main, "rdbOnlyGroup")).Checked = false;
                // 3 is the group's 2 contacts plus the 1 in its sub-group.
                Assert.Equal(3, Browse(main, "客户").Rows.Count);
                // All, none, invert.
                Call(main, "linkLabelAllCustom_LinkClicked", null, null);
                Assert.Equal(3, dgv.SelectedRows.Count);
                Call(main, "linkLabelInvertCustom_LinkClicked", null, null);
                Assert.Equal(0, dgv.SelectedRows.Count);
                dgv.Rows[0].Selected = true;
                Call(main, "linkLabelInvertCustom_LinkClicked", null, null);
                Assert.Equal(2, dgv.SelectedRows.Count);
                Call(main, "linkLabelNoCustom_LinkClicked", null, null);
                Assert.Equal(0, dgv.SelectedRows.Count);
                // Quick find in the current group; the placeholder is no search.
                TextBox find = (TextBox)Get(main, "txtCustomFind");
                // The placeholder text counts as an empty search and only shows a message.
                find.Text = "输入查找内容";
                Call(main, "btnFindCustom_Click", null, null);
                Assert.Equal("请先输入查找内容！", m.Last);
                // One character matches one of the three listed contacts. The count label then
                // reads 共1条记录, a different wording from the browse count 共2行.
                find.Text = "李";
                Call(main, "btnFindCustom_Click", null, null);
                Assert.Equal(1, dgv.Rows.Count);
                Assert.Equal("共1条记录", count.Text);
            }
        }

        [Fact]
        public void AddEditViewAndDeleteAContact()
        {
            int gid = FreshDb();
            using (Modal m = new Modal())
            {
                // Add, with a lunar birthday, into the group chosen in the tree.
                FormJXT.intTag = gid;
                // intTag gives the group for the new contact, and isModify false opens the form in
                // add mode.
                AddCustom.isModify = false;
                AddCustom add = new AddCustom();
                Run(add, delegate
                {
                    ((TextBox)Get(add, "txbName")).Text = "张三";
                    // Saving with a name but no phone number shows a message and leaves the form
                    // open, so the same act goes on to fill in the number.
                    Click(add, "btnSave");
                    Assert.Equal("请输入手机号码！", m.Last);
                    ((TextBox)Get(add, "txbMobliePhone")).Text = "13800138000";
                    DateTimePicker birth = (DateTimePicker)Get(add, "dtpBirth");
                    birth.Checked = true;
                    // The test expects 1990-05-01 to be stored with the lunar birthday 庚午年四月初七.
                    birth.Value = new DateTime(1990, 5, 1);
                    // a full-width quote is stored half-width, inside its literal
                    ((TextBox)Get(add, "txbRemark")).Text = "老＇客户";
                    Click(add, "btnSave");
                });
                Assert.Equal("保存成功！", m.Last);
                DataTable dt = Q("select CID, ClientName, Lunarbirthday, GroupID, Remark from JXT_ClientInfo");
                Assert.Equal("老'客户", dt.Rows[0]["Remark"].ToString());
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("庚午年四月初七", dt.Rows[0]["Lunarbirthday"].ToString());
                Assert.Equal(gid.ToString(), dt.Rows[0]["GroupID"].ToString());
                // The new row's CID is kept so the edit and view forms can open this same contact.
                string cid = dt.Rows[0]["CID"].ToString();

                // Edit.
                AddCustom.isModify = true;
                // isModify true together with cc set to the row's CID loads that contact into the
                // form.
                AddCustom.cc = cid;
                AddCustom edit = new AddCustom();
                Run(edit, delegate
                {
                    Assert.Equal("修改客户信息", edit.Text);
                    Assert.Equal("张三", ((TextBox)Get(edit, "txbName")).Text);
                    ((TextBox)Get(edit, "txbName")).Text = "张三丰";
                    ((TextBox)Get(edit, "txbRemark")).Text = "新＇客户";
                    // 继续添加 opens an empty form for a new contact, not this one again
                    ((CheckBox)Get(edit, "checkBoxAdd")).Checked = true;
                    // This timer is started before the save click. It watches for a second
                    // AddCustom and checks that it is empty. An assertion failure in its Tick
                    // reaches Application.ThreadException and so Run's handler.
                    Timer next = new Timer();
                    next.Interval = 50;
                    next.Tick += delegate
                    {
                        foreach (Form f in Application.OpenForms)
                            if (f is AddCustom && f != edit && f.Visible)
                            {
                                next.Stop();
                                Assert.Equal("添加客户信息", f.Text);
                                Assert.Equal("", ((TextBox)Get(f, "txbName")).Text);
                                f.Close();
                                return;
                            }
                    };
                    next.Start();
                    Click(edit, "btnSave");
                    // next is disabled only after the second form was found. This assertion
                    // therefore holds only if that form appeared before the save click returned.
                    Assert.False(next.Enabled);
                });
                Assert.Equal("修改成功！", m.Last);
                Assert.Equal("张三丰", Q("select ClientName from JXT_ClientInfo where CID=" + cid).Rows[0][0].ToString());
                Assert.Equal("新'客户", Q("select Remark from JXT_ClientInfo where CID=" + cid).Rows[0][0].ToString());

                // Details, read-only.
                AddCustom look = new AddCustom();
                AddCustom.isModify = true;
                // isLook is not reset afterwards, so it stays true for any later use of AddCustom
                // in the same process.
                AddCustom.isLook = true;
                AddCustom.cc = cid;
                ((Button)Get(look, "btnSave")).Enabled = false;
                Run(look, delegate
                {
                    Assert.Equal("查看客户信息", look.Text);
                    Assert.Equal("张三丰", ((TextBox)Get(look, "txbName")).Text);
                    Assert.False(((TextBox)Get(look, "txbName")).Enabled);
                });

                // Delete the selected rows.
                Contact("李四", "13912345678", gid);
                using (Form host = new Form())
                {
                    FormJXT main = Main(host);
                    // Added from the main window: a grid that was empty before 添加 is refilled.
                    TreeView tree = (TreeView)Get(main, "treeViewNote");
                    tree.SelectedNode = Node(tree, "客户");
                    // freshCustom is called with 0, and the selected tree node decides which group
                    // fills the grid.
                    Call(main, "freshCustom", 0);
                    Assert.Equal(2, ((DataGridView)Get(main, "dataGridViewNote")).Rows.Count);
                    DataGridView dgv = Browse(main, "客户");
                    dgv.SelectAll();
                    // delClient deletes the selected rows after a confirmation, which Modal
                    // answers with Yes.
                    fMNote.delClient(dgv);
                }
                Assert.Equal("删除成功！删除2条记录！", m.Last);
                Assert.Equal(0, Q("select * from JXT_ClientInfo").Rows.Count);
            }
        }

        [Fact]
        public void AdvancedFindSearchesOneField()
        {
            int gid = FreshDb();
            Contact("张三", "13800138000", gid, "甲公司");
            Contact("李四", "13912345678", gid, "乙甲公司");
            using (Form host = new Form())
            {
                FormJXT main = Main(host);
                DataGridView dgv = (DataGridView)Get(main, "dataGridViewNote");
                Label count = (Label)Get(main, "lblcustomnum");
                // Worked example: 限制开始 matches only values that start with 甲, so 甲公司 gives 1 row.
                // 不限制开始 also matches 乙甲公司, which gives 2 rows.
                cRepalce.findD("甲", "CompanyName", "经典浏览", "限制开始", "不限制结束", dgv, count);
                Assert.Equal("共1条", count.Text);
                cRepalce.findD("甲", "CompanyName", "经典浏览", "不限制开始", "不限制结束", dgv, count);
                Assert.Equal("共2条", count.Text);
            }
        }

        [Fact]
        public void ReplaceAFieldValue()
        {
            int gid = FreshDb();
            Contact("张三", "13800138000", gid, "甲公司");
            Contact("李四", "13912345678", gid, "乙公司");
            customReplace cr = new customReplace();
            using (Modal m = new Modal())
            {
                Run(cr, delegate
                {
                    ((ComboBox)Get(cr, "cmbField")).SelectedValue = "CompanyName";
                    // The first click has a field but no old text, so the form shows a message and
                    // stays open.
                    Click(cr, "btnReplace");
                    Assert.Equal("请输入要替换的内容！", m.Last);
                    ((TextBox)Get(cr, "txbOld")).Text = "甲公司";
                    ((TextBox)Get(cr, "txbNew")).Text = "丙公司";
                    Click(cr, "btnReplace");
                });
                Assert.Equal("替换成功！", m.Last);
                // A Date/Time field: the text UPDATE is refused as in Access, the dates are replaced.
                DbConnect.updatedata("update JXT_ClientInfo set Birthday=#1980-01-01# where ClientName='张三'");
                cr = new customReplace();
                Run(cr, delegate
                {
                    ((ComboBox)Get(cr, "cmbField")).SelectedValue = "Birthday";
                    ((TextBox)Get(cr, "txbOld")).Text = "1980-01-01";
                    ((TextBox)Get(cr, "txbNew")).Text = "1981-02-02";
                    Click(cr, "btnReplace");
                });
                Assert.Equal("替换成功！", m.Last);
            }
            Assert.Equal(1, Q("select * from JXT_ClientInfo where Birthday=#1981-02-02#").Rows.Count);
            Assert.Equal(1, Q("select * from JXT_ClientInfo where CompanyName='丙公司'").Rows.Count);
            // Only the row whose company equalled the old text changed; the other company is
            // untouched.
            Assert.Equal(1, Q("select * from JXT_ClientInfo where CompanyName='乙公司'").Rows.Count);
        }

        [Fact]
        public void FilterRemovesDuplicatesWithinTheChosenGroupOnly()
        {
            int gid = FreshDb();
            // Three contacts share one number: one in the sub-group and two in the chosen group.
            // The fourth number is unique.
            int other = Gid("同事");
            Contact("王五", "13800138000", other);
            Contact("张三", "13800138000", gid);
            Contact("张三二", "13800138000", gid);
            Contact("李四", "13912345678", gid);
            customFilter cf = new customFilter();
            using (Modal m = new Modal())
            {
                Run(cf, delegate
                {
                    ((ComboBox)Get(cf, "cmbField")).SelectedValue = "MobilePhone";
                    ((ComboBox)Get(cf, "cmbGroup")).SelectedValue = gid;
                    Click(cf, "btnSelect");
                    // The earlier 王五 of another group does not count as this group's first one.
                    DataGridView dgv = (DataGridView)Get(cf, "dataGridView1");
                    // Within the chosen group the earlier of the two rows is kept, so only the
                    // later one is listed as a duplicate.
                    Assert.Equal(1, dgv.Rows.Count);
                    Assert.Equal("张三二", dgv[0, 0].Value.ToString());
                    Click(cf, "btnFilter");
                    Assert.Equal("过滤成功！", m.Last);
                    Assert.Equal("共0条重复记录", ((Label)Get(cf, "lblCount")).Text);
                    // 全部, keeping the newest: only the newest 13800138000 stays.
                    ((ComboBox)Get(cf, "cmbGroup")).SelectedValue = -1;
                    ((RadioButton)Get(cf, "rbOld")).Checked = true;
                    // With 全部 and rbOld, the duplicates are counted across all groups. Only the
                    // later of the two remaining rows with that number is kept, so the sub-group's
                    // contact, which has the lower CID, is removed.
                    Click(cf, "btnFilter");
                });
            }
            DataTable dt = Q("select ClientName from JXT_ClientInfo order by CID");
            // Two rows remain in CID order: the kept contact and the one with the unique number.
            Assert.Equal(new[] { "张三", "李四" }, new[] { dt.Rows[0][0].ToString(), dt.Rows[1][0].ToString() });
        }

        [Fact]
        public void ListViewsChooseTheGridColumns()
        {
            int gid = FreshDb();
            Contact("张三", "13800138000", gid);
            ViewSet vs = new ViewSet();
            using (Modal m = new Modal())
            {
                Run(vs, delegate
                {
                    ComboBox name = (ComboBox)Get(vs, "cmbViewName");
                    CheckedListBox fields = (CheckedListBox)Get(vs, "clbField");
                    // The form opens on the view 经典浏览, which already shows 手机号码.
                    Assert.Equal("经典浏览", name.Text);
                    Assert.True(fields.GetItemChecked(fields.Items.IndexOf("手机号码")));
                    name.Text = "";
                    // An empty view name is refused with a message, and the form stays open.
                    Click(vs, "btnSave");
                    Assert.Equal("请输入视图名称！", m.Last);
                    name.Text = "简洁";
                    // The new view keeps exactly two fields checked, 姓名 and 手机号码.
                    for (int i = 0; i < fields.Items.Count; i++)
                        fields.SetItemChecked(i, fields.Items[i].ToString() == "手机号码" || fields.Items[i].ToString() == "姓名");
                    Click(vs, "btnSave");
                    Assert.Equal("操作成功！", m.Last);
                });
            }
            using (Form host = new Form())
            {
                FormJXT main = Main(host);
                DataGridView dgv = (DataGridView)Get(main, "dataGridViewNote");
                fMNote.fillDataGridView("简洁", gid.ToString(), dgv, new Label(), true);
                Assert.Equal(new[] { "姓名", "手机号码" }, new[] { dgv.Columns[1].HeaderText, dgv.Columns[2].HeaderText });
                // The grid holds the two chosen fields at columns 1 and 2, plus column 0, for
                // three columns in all.
                Assert.Equal(3, dgv.Columns.Count);
            }
            ViewSet del = new ViewSet();
            using (Modal m = new Modal())
            {
                Run(del, delegate
                {
                    ((ComboBox)Get(del, "cmbViewName")).Text = "简洁";
                    Click(del, "btnDel");
                });
                Assert.Equal("删除成功！", m.Last);
            }
            // After the new view is deleted, one view name is left.
            Assert.Equal(1, view.getViewName().Rows.Count);
        }

        [Fact]
        public void CopyContactsToAnotherGroup()
        {
            int gid = FreshDb();
            Contact("张三", "13800138000", gid);
            Contact("李四", "13912345678", gid);
            // The doubled quote in the SQL literal stores a single quote in the remark, and only
            // one of the two contacts gets a birthday.
            DbConnect.updatedata("update JXT_ClientInfo set Birthday=#1990-05-01#, Remark='O''Neil: True' where ClientName='张三'");
            using (Form host = new Form())
            using (Modal m = new Modal())
            {
                FormJXT main = Main(host);
                DataGridView dgv = Browse(main, "客户");
                // A current cell is set before SelectAll, so the grid has an active row when the
                // copy handler runs.
                dgv.CurrentCell = dgv[1, 0];
                dgv.SelectAll();
                ToolStripComboBox target = (ToolStripComboBox)Get(main, "toolStripComboBox1");
                // DropDown fills the target list with group names. Choosing an item and raising
                // SelectedIndexChanged performs the copy.
                Call(main, "toolStripComboBox1_DropDown", null, null);
                target.SelectedIndex = target.Items.IndexOf("同事");
                Call(main, "toolStripComboBox1_SelectedIndexChanged", null, null);
                Assert.Equal("复制成功2条，失败0条！", m.Last);
            }
            Assert.Equal(2, Q("select * from JXT_ClientInfo where GroupID=" + Gid("同事") + " and ClientName in ('张三','李四')").Rows.Count);
            // The originals stay in their group, so this is a copy rather than a move.
            Assert.Equal(2, Q("select * from JXT_ClientInfo where GroupID=" + gid).Rows.Count);
            // Each copy keeps its own remark and birthday: a quote or a word such as True stays, and
            // a contact without a birthday gets none from the one copied before it.
            DataTable copies = Q("select ClientName, Remark, Birthday from JXT_ClientInfo where GroupID=" + Gid("同事") + " order by ClientName");
            Assert.Equal("O'Neil: True", copies.Select("ClientName='张三'")[0]["Remark"]);
            Assert.Equal(DBNull.Value, copies.Select("ClientName='李四'")[0]["Birthday"]);
        }

        [Fact]
        public void AddRenameEmptyAndDeleteGroups()
        {
            int gid = FreshDb();
            Contact("张三", "13800138000", gid);
            using (Modal m = new Modal())
            {
                // Add under the right-clicked group; an existing name is refused.
                FormJXT.parentID = gid;
                AddGroup add = new AddGroup();
                Run(add, delegate
                {
                    // An empty name and then an existing name (同事) are each refused, and the form
                    // stays open until a valid name is given.
                    Click(add, "btnOk");
                    Assert.Equal("请输入分组名称！", m.Last);
                    ((TextBox)Get(add, "txbGroupName")).Text = "同事";
                    Click(add, "btnOk");
                    Assert.Equal("该分组已经存在，不能创建已经存在的分组！", m.Last);
                    ((TextBox)Get(add, "txbGroupName")).Text = "朋友";
                    Click(add, "btnOk");
                });
                Assert.Equal("创建分组成功！", m.Last);
                Assert.Equal(gid.ToString(), Q("select ParentID from JXT_GroupInfo where GroupName='朋友'").Rows[0][0].ToString());

                // Rename the right-clicked group.
                FormJXT.parentID = Gid("朋友");
                GroupReName rn = new GroupReName();
                Run(rn, delegate
                {
                    ((TextBox)Get(rn, "txbNewName")).Text = "客户";
                    // Renaming to a name that already exists is refused with the same message the
                    // add form uses.
                    Click(rn, "btnOk");
                    Assert.Equal("该分组已经存在，不能创建已经存在的分组！", m.Last);
                    ((TextBox)Get(rn, "txbNewName")).Text = "好友";
                    Click(rn, "btnOk");
                });
                Assert.Equal("重命名成功！", m.Last);

                using (Form host = new Form())
                {
                    FormJXT main = Main(host);
                    TreeView tree = (TreeView)Get(main, "treeViewNote");
                    // Empty the right-clicked group, not the selected one.
                    Contact("李四", "13912345678", Gid("好友"));
                    tree.SelectedNode = Node(tree, "好友");
                    // The tree's selection and parentID point at different groups. The assertions
                    // show that the contacts of the parentID group are the ones removed.
                    FormJXT.parentID = gid;
                    Call(main, "删除组内数据ToolStripMenuItem_Click", null, null);
                    Assert.Equal("删除成功！", m.Last);
                    Assert.Equal(new[] { "李四" }, Q("select ClientName from JXT_ClientInfo").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                    Assert.Equal(1, ((DataGridView)Get(main, "dataGridViewNote")).Rows.Count);
                    // A right-clicked group with sub-groups is kept, whichever is selected; a leaf goes.
                    Call(main, "toolStripMenuItemDelGroup_Click", null, null);
                    Assert.Equal("请先删除子分组！", m.Last);
                    tree.SelectedNode = Node(tree, "客户");
                    // The selection now differs from parentID, and the leaf named by parentID is
                    // the group that goes.
                    FormJXT.parentID = Gid("好友");
                    Call(main, "toolStripMenuItemDelGroup_Click", null, null);
                    Assert.Equal("删除成功！", m.Last);
                    Assert.Null(Node(tree, "好友"));
                }
            }
        }

        [Fact]
        public void GroupsNestAtMostTenLevels()
        {
            FreshDb();
            int parent = Gid("同事");
            // Worked example: the root node is level 0, 客户 level 1 and 同事 level 2. Chaining 第3级
            // through 第9级 under it gives 第9级 at TreeNode.Level 9.
            for (int i = 3; i <= 9; i++)
            {
                fMNote.AddNoteGroup("第" + i + "级", parent);
                parent = Gid("第" + i + "级");
            }
            using (Form host = new Form())
            using (Modal m = new Modal())
            {
                FormJXT main = Main(host);
                TreeView tree = (TreeView)Get(main, "treeViewNote");
                TreeNode deepest = Node(tree, "第9级");
                Assert.Equal(9, deepest.Level);
                tree.SelectedNode = deepest;
                // A child of the selected level-9 node would be level 10, so the add is refused.
                Call(main, "toolStripMenuItemAddGroup_Click", null, null);
                Assert.Equal("子分组已经超过10级，请重新创建分组！", m.Last);
            }
        }

        [Fact]
        public void DraggingAGroupMovesItAndItsContacts()
        {
            FreshDb();
            int child = Gid("同事");
            Contact("王五", "13811112222", child);
            using (Form host = new Form())
            using (Modal m = new Modal())
            {
                FormJXT main = Main(host);
                TreeView tree = (TreeView)Get(main, "treeViewNote");
                TreeNode root = tree.Nodes[0];
                // DragEventArgs takes screen coordinates. The drop point is 2 pixels inside the
                // root node's bounds and converted with PointToScreen.
                System.Drawing.Point p = tree.PointToScreen(new System.Drawing.Point(root.Bounds.X + 2, root.Bounds.Y + 2));
                DataObject data = new DataObject();
                data.SetData("System.Windows.Forms.TreeNode", Node(tree, "客户"));
                Call(main, "treeViewNote_DragDrop", tree, new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
                // A group that has a sub-group cannot be dragged until its children are moved.
                Assert.Equal("请先移动其子节点！", m.Last);
                // To the top level: 同事 leaves 客户, and its contact follows it.
                data.SetData("System.Windows.Forms.TreeNode", Node(tree, "同事"));
                Call(main, "treeViewNote_DragDrop", tree, new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
                // The move needs a confirmation, which Modal answers with Yes.
                Assert.StartsWith("您确定要将【同事】移动到【全部】目录下吗？", m.Last);
                Assert.Equal(1, Node(tree, "同事").Level);
            }
            DataTable g = Q("select GID, ParentID from JXT_GroupInfo where GroupName='同事'");
            Assert.Equal("0", g.Rows[0][1].ToString());
            // The contact's GroupID still equals the moved group's GID, so it moves along with the
            // group.
            Assert.Equal(g.Rows[0][0].ToString(), Q("select GroupID from JXT_ClientInfo where ClientName='王五'").Rows[0][0].ToString());
        }

        [Fact]
        public void ImportFromExcelWithAndWithoutATitleRow()
        {
            int gid = FreshDb();
            // The last data row has a birthday that is not a date, so one of the two rows should
            // fail.
            string xls = Sheet(".xls", new[] { "姓名", "手机号码", "出生日期" }, new[] { "张三", "13800138000", "1990-05-01" }, new[] { "李四", "13912345678", "不是日期" });
            string xlsx = Sheet(".xlsx", new[] { "王五", "13811112222" }, new[] { "赵六", "13822223333" });
            using (Modal m = new Modal())
            {
                FormJXT.GName = "客户";
                Excel通讯录导入 withTitle = new Excel通讯录导入();
                Run(withTitle, delegate
                {
                    ((CheckBox)Get(withTitle, "checkBoxTitle")).Checked = true;
                    // Dialog and FilePath are set before the click, so the open dialog gets the
                    // path typed in and accepted.
                    m.Dialog = (FileDialog)Get(withTitle, "openFileDialogExcel");
                    m.FilePath = xls;
                    Click(withTitle, "btnOpenExcel");
                    m.Dialog = null;
                    DataGridView map = (DataGridView)Get(withTitle, "dataGridView1");
                    // Titles that are field names are mapped on opening.
                    Assert.Equal("手机号码", map[1, 1].Value);
                    Assert.Equal(true, map[0, 2].Value);
                    ComboBox group = (ComboBox)Get(withTitle, "cmbGroup");
                    // Clearing the group list makes the import refuse with a message, after which
                    // the test picks the group.
                    group.SelectedIndex = -1;
                    Click(withTitle, "btnImportNote");
                    Assert.Equal("您还没有选择分组！", m.Last);
                    group.SelectedValue = gid;
                    Click(withTitle, "btnImportNote");
                });
                // The row whose birthday is no date is not imported.
                Assert.Equal("通讯录导入完毕！共导入1条！失败1条", m.Last);

                // No group is picked in the second import. The assertion at the end finds both
                // rows under the group named here in GName.
                FormJXT.GName = "同事";
                Excel通讯录导入 noTitle = new Excel通讯录导入();
                Run(noTitle, delegate
                {
                    m.Dialog = (FileDialog)Get(noTitle, "openFileDialogExcel");
                    m.FilePath = xlsx;
                    Click(noTitle, "btnOpenExcel");
                    m.Dialog = null;
                    DataGridView map = (DataGridView)Get(noTitle, "dataGridView1");
                    // Column 2 holds the first value of each sheet column. Without a title row
                    // that value is a contact, which the test maps by hand in columns 0 and 1.
                    Assert.Equal("王五", map[2, 0].Value);
                    map[0, 0].Value = true;
                    map[1, 0].Value = "姓名";
                    map[0, 1].Value = true;
                    map[1, 1].Value = "手机号码";
                    Click(noTitle, "btnImportNote");
                });
                Assert.Equal("通讯录导入完毕！共导入2条！失败0条", m.Last);
            }
            // The text cell 1990-05-01 is stored as a real date.
            Assert.Equal("1990-05-01", ((DateTime)Q("select Birthday from JXT_ClientInfo where ClientName='张三'").Rows[0][0]).ToString("yyyy-MM-dd"));
            Assert.Equal(2, Q("select * from JXT_ClientInfo where GroupID=" + Gid("同事")).Rows.Count);
        }

        [Fact]
        public void ImportFromTheTemplateSkipsBadNumbers()
        {
            int gid = FreshDb();
            // This sheet's second title is 电话 rather than 手机号码, so it is refused as not being the
            // template.
            string bad = Sheet(".xls", new[] { "姓名", "电话" }, new[] { "张三", "13800138000" });
            string mould = Sheet(".xls", new[] { "姓名", "手机号码" }, new[] { "张三", "13800138000" }, new[] { "李四", "12345" }, new[] { "王五", "13912345678" });
            FormJXT.GName = "客户";
            using (Modal m = new Modal())
            {
                ExcelMould em = new ExcelMould();
                Run(em, delegate
                {
                    m.Dialog = (FileDialog)Get(em, "openFileDialogExcel");
                    m.FilePath = bad;
                    Click(em, "btnOpenExcel");
                    Click(em, "btnImportNote");
                    Assert.StartsWith("该工作单不是通讯录模板", m.Last);
                    m.FilePath = mould;
                    // The same Dialog stays set, so the second open click gets the template path.
                    Click(em, "btnOpenExcel");
                    m.Dialog = null;
                    Click(em, "btnImportNote");
                });
                // 12345 fails the phone check, so of the three rows 2 are imported and 1 fails.
                Assert.Equal("通讯录导入完毕！共导入2条！失败1条", m.Last);
            }
            DataTable dt = Q("select ClientName from JXT_ClientInfo where GroupID=" + gid + " order by CID");
            Assert.Equal(new[] { "张三", "王五" }, new[] { dt.Rows[0][0].ToString(), dt.Rows[1][0].ToString() });
            Assert.Equal(2, dt.Rows.Count);
        }

        [Fact]
        public void ExportOneGroupOrSeveralGroups()
        {
            int gid = FreshDb();
            Contact("张三", "13800138000", gid);
            Contact("李四", "13912345678", gid);
            Contact("王五", "13811112222", Gid("同事"));
            string txt = Temp(".txt"), xls = Temp(".xls"), many = Temp(".xls");
            using (Modal m = new Modal())
            {
                FormJXT.GName = "客户";
                IXLETOR.WinForm.NoteImport.GroupName = "客户";
                foreach (string path in new[] { txt, xls })
                {
                    IXLETOR.WinForm.NoteImport ni = new IXLETOR.WinForm.NoteImport();
                    Run(ni, delegate
                    {
                        Click(ni, "btnExport");
                        Assert.Equal("请选择要导出的字段！", m.Last);
                        CheckedListBox fields = (CheckedListBox)Get(ni, "checkedListBoxImport");
                        // Items 0 and 4 are checked, and the text export writes them as name,phone
                        // on each line.
                        fields.SetItemChecked(0, true);
                        fields.SetItemChecked(4, true);
                        ((RadioButton)Get(ni, "rbTxt")).Checked = path == txt;
                        m.Dialog = (FileDialog)Get(ni, "saveFileDialog1");
                        m.FilePath = path;
                        Click(ni, "btnExport");
                        m.Dialog = null;
                    });
                    Assert.Equal("导出成功！共导出2条！", m.Last);
                }

                NoteImportMany nm = new NoteImportMany();
                Run(nm, delegate
                {
                    TreeView tree = (TreeView)Get(nm, "treeViewGroup");
                    // Checking the nodes in code chooses both groups for the export.
                    Node(tree, "客户").Checked = true;
                    Node(tree, "同事").Checked = true;
                    Click(nm, "btnExport");
                    Assert.Equal("请选择要导出的字段！", m.Last);
                    ((CheckBox)Get(nm, "checkBoxAll")).Checked = true;
                    m.Dialog = (FileDialog)Get(nm, "saveFileDialog1");
                    m.FilePath = many;
                    Click(nm, "btnExport");
                    m.Dialog = null;
                });
                Assert.Equal("导出成功！共导出2个分组！", m.Last);
            }
            Assert.Equal(new[] { "张三,13800138000", "李四,13912345678" }, File.ReadAllLines(txt, System.Text.Encoding.Default));
            // Each group becomes a sheet named after it, with a $ suffix in the query.
            DataTable one = Note.getExcelSheetData(xls, "Yes", "客户$");
            Assert.Equal("李四", one.Rows[1]["姓名"].ToString());
            // The 客户 sheet has only that group's 2 contacts; the sub-group's contact is on its own
            // sheet.
            Assert.Equal(2, Note.getExcelSheetData(many, "Yes", "客户$").Rows.Count);
            Assert.Equal("王五", Note.getExcelSheetData(many, "Yes", "同事$").Rows[0]["姓名"].ToString());
            // Every exported row carries its group name in the 分组 column.
            Assert.Equal("客户", Note.getExcelSheetData(many, "Yes", "客户$").Rows[0]["分组"].ToString());
            Assert.Equal("同事", Note.getExcelSheetData(many, "Yes", "同事$").Rows[0]["分组"].ToString());
        }

        [Fact]
        public void CustomFieldsAreRenamedAndShown()
        {
            FreshDb();
            自定义字段管理 cf = new 自定义字段管理();
            using (Modal m = new Modal())
            {
                Run(cf, delegate
                {
                    DataGridView dgv = (DataGridView)Get(cf, "dataGridView1");
                    Assert.Equal("自定义文本0", dgv[2, 0].Value);
                    // A caption equal to an existing field name is refused.
                    dgv[2, 0].Value = "姓名";
                    Click(cf, "btnSave");
                    Assert.Equal("字段名称【姓名】已经存在！", m.Last);
                    dgv[2, 0].Value = "微信";
                    // Column 1 is the display flag, saved as Display true for CustomFieldStr0.
                    dgv[1, 0].Value = true;
                    Click(cf, "btnSave");
                });
                Assert.Equal("保存成功！", m.Last);
            }
            DataTable dt = Q("select Display from JXT_CustomFields where AFieldName='CustomFieldStr0' and AFieldCaption='微信'");
            Assert.Equal(true, dt.Rows[0][0]);
        }

        [Fact]
        public void MultiGroupReturnsTheCheckedGroupIds()
        {
            int gid = FreshDb();
            MultiGroup dg = new MultiGroup();
            // label1 is accessible from outside the form, so the caller sets the prompt text.
            dg.label1.Text = "选择要发送短信的分组：";
            using (Modal m = new Modal())
            {
                DialogResult r = Run(dg, delegate
                {
                    // OK with nothing checked shows a message and leaves the dialog open.
                    Click(dg, "btnOk");
                    Assert.Equal("请选择分组！", m.Last);
                    TreeView tree = (TreeView)Get(dg, "treeViewGroup");
                    Node(tree, "客户").Checked = true;
                    // checkChild is called after the parent node is checked by hand, so the
                    // sub-group is checked too.
                    MultiGroup.checkChild(Node(tree, "客户"));
                    Click(dg, "btnOk");
                });
                Assert.Equal(DialogResult.OK, r);
            }
            // checkStr lists the checked group ids, the parent first and then its sub-group.
            Assert.Equal(new[] { gid.ToString(), Gid("同事").ToString() }, dg.checkStr);
        }

        [Fact]
        public void LunarDatesAndFestivals()
        {
            CNDate d = new CNDate();
            Assert.Equal("甲辰年正月初一", d.GetLunarHolDay(new DateTime(2024, 2, 10)));
            // 2023 has a leap second month: the month after it is the third, not the fourth.
            Assert.Equal("癸卯年闰二月初一", d.GetLunarHolDay(new DateTime(2023, 3, 22)));
            Assert.Equal("癸卯年三月廿一", d.GetLunarHolDay(new DateTime(2023, 5, 10)));
            // 1900-01-01 gives an empty string, with no exception.
            Assert.Equal("", d.GetLunarHolDay(new DateTime(1900, 1, 1)));
            Assert.Equal("除夕，", d.GetAllHoliday(new DateTime(2024, 2, 9)));
            Assert.Equal("端午节，", d.GetAllHoliday(new DateTime(2023, 6, 22)));
            // Two festivals on the same day are joined with 、, and the list ends with ，.
            Assert.Equal("中秋节、国庆节，", d.GetAllHoliday(new DateTime(2020, 10, 1)));
            Assert.Equal("母亲节，", d.GetAllHoliday(new DateTime(2024, 5, 12)));
            // A day with no festival gives an empty string.
            Assert.Equal("", d.GetAllHoliday(new DateTime(2024, 10, 2)));
        }

        [Fact]
        public void PhoneNumbersNeedElevenDigitsAndAKnownPrefix()
        {
            // 1705 is a four-digit prefix, so a number must begin with one of the listed strings.
            FormJXT.arr = new System.Collections.ArrayList { "138", "139", "1705" };
            Assert.True(Custom.IsTel("13800138000"));
            Assert.True(Custom.IsTel("13800138000,13912345678"));
            Assert.True(Custom.IsTel("17050000000"));
            // Worked example: 170 alone is not in the list, so 17000000000 fails while 17050000000
            // passes.
            Assert.False(Custom.IsTel("17000000000"));
            Assert.False(Custom.IsTel("13700138000"));
            // A number with only ten digits fails even though its prefix is listed.
            Assert.False(Custom.IsTel("1380013800"));
            // Every number in a comma-separated list must pass, so the trailing x fails the whole
            // string.
            Assert.False(Custom.IsTel("13800138000,1391234567x"));
        }

        [Fact]
        public void SeekTelPhoneCopiesTheNumbersOutOfPastedText()
        {
            FormJXT.arr = new System.Collections.ArrayList { "138", "139" };
            SeekTelPhone seek = new SeekTelPhone();
            using (Modal m = new Modal())
            {
                Run(seek, delegate
                {
                    // Converting empty content is refused with a message.
                    Click(seek, "btnTran");
                    Assert.Equal("粘帖内容为空，不能转换！", m.Last);
                    ((TextBox)Get(seek, "txtContent")).Text = "张三 13800138000；李四13912345678, 12345678901";
                    Click(seek, "btnTran");
                    Click(seek, "btnAddTel");
                });
            }
            // StrTel is read after the dialog has closed, so it holds what btnAddTel left there.
            Assert.Equal(new[] { "13800138000", "13912345678" }, seek.StrTel);
        }
    }
}
