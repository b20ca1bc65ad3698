/*
 * Drives the program's database code end to end. Each test first deletes the database file so that
 * the next connection builds it again, then calls the business classes' static methods or opens
 * the program's forms, and checks the rows or the message text that result. Message boxes raised
 * along the way are answered by a Boxes timer, which also records their text for the asserts.
 * Private fields and handlers of the forms are reached by reflection through Field and GetMethod.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;
using IXLETOR.WinForm;
using Xunit;

namespace IXLETOR.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so StartTests.ProgramFiles runs before every
        /// test.
        /// </summary>
        public DatabaseTests() { StartTests.ProgramFiles(); }

        /// <summary>Deletes the program's database; the next connection makes it again from DB/JieXinTong.sql.</summary>
        public static void FreshDb()
        {
            // File.Delete does nothing when the file is already absent, so a first run needs no
            // check.
            File.Delete(Path.Combine(Path.Combine(Application.StartupPath, "DB"), "JieXinTong.mdb"));
        }

        static DataTable Q(string sql) { return DbConnect.gettable(sql); }

        // Answers every MessageBox (Yes, else OK) and keeps its text.
        sealed class Boxes : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            /// <summary>
            /// This is the Windows Forms timer, so Tick runs on the UI thread only while messages
            /// are pumped. The modal loop of a shown message box pumps them, which lets the box be
            /// answered while the code under test waits in it.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };
            public Boxes()
            {
                timer.Tick += delegate
                {
                    // OpenForms is copied to a list first, because answering a box closes it and
                    // would change the collection during enumeration.
                    foreach (Form f in new List<Form>(Forms()))
                    {
                        // Only visible forms whose type is named MessageBoxForm are treated as
                        // message boxes; every other open form is left alone.
                        if (f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                        Texts.Add(((string)Field(f, "msgbox_text")).Trim());
                        // A Yes/No box gets Yes and any other button set gets OK. Setting
                        // DialogResult ends the box's modal loop, so the code that showed it
                        // carries on.
                        f.DialogResult = (MessageBoxButtons)Field(f, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    }
                };
                timer.Start();
            }
            static IEnumerable<Form> Forms() { foreach (Form f in Application.OpenForms) yield return f; }
            /// <summary>
            /// Null when no box has been seen, so an assert against a message fails with null
            /// rather than throwing.
            /// </summary>
            public string Last { get { return Texts.Count == 0 ? null : Texts[Texts.Count - 1]; } }
            /// <summary>
            /// Only the timer is stopped: boxes shown after Dispose are no longer answered.
            /// </summary>
            public void Dispose() { timer.Dispose(); }
        }

        static object Field(object o, string name)
        {
            // Walks up the base types because GetField with Instance does not return private
            // fields declared on a base class. A name found on no type raises
            // MissingFieldException.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// The backup file the DBManager page writes and restores, under StartupPath/DB/DBbackup.
        /// </summary>
        static string Backup { get { return Path.Combine(Path.Combine(Path.Combine(Application.StartupPath, "DB"), "DBbackup"), "BelvaLix.ixletor"); } }

        // Opens DBManager on a page, as the menu handlers do, and presses the page's button.
        static string RunDbManager(bool backup)
        {
            using (Boxes boxes = new Boxes())
            using (DBManager f = new DBManager())
            {
                f.tabControl1.SelectedTab = backup ? f.tabPageBackup : f.tabPageRestore;
                f.Show();
                // The click handlers are non-public, so they are found by name and invoked with a
                // null sender. Any exception they raise arrives wrapped in a
                // TargetInvocationException.
                f.GetType().GetMethod(backup ? "btnBackup_Click" : "btnRestore_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                // The handler ran synchronously and its boxes were answered inside it, so the last
                // recorded text is the outcome message.
                return boxes.Last;
            }
        }

        [Fact]
        public void BackupCopiesTheDatabaseToTheBackupFolder()
        {
            FreshDb();
            // The old backup is deleted so that the byte comparison below cannot pass on a file
            // left by an earlier run.
            File.Delete(Backup);
            fMNote.AddNoteGroup("备份前的组", 0);
            Assert.Equal("备份成功！", RunDbManager(true));
            // Whole-file byte equality: the backup must be an exact copy of the live database.
            Assert.Equal(File.ReadAllBytes(fileLocation.getDb().FullName), File.ReadAllBytes(Backup));
        }

        [Fact]
        public void RestoreBringsBackTheBackedUpDatabase()
        {
            FreshDb();
            fMNote.AddNoteGroup("旧组", 0);
            // The backup is made directly with CopyDir while a box answerer runs, and only
            // afterwards is 新组 added. A correct restore must therefore leave 旧组 as the single
            // group.
            using (new Boxes()) dbManager.CopyDir(fileLocation.getDb().FullName, Path.GetDirectoryName(Backup), "备份");
            fMNote.AddNoteGroup("新组", 0);
            Assert.Equal("还原成功！", RunDbManager(false));
            DataTable groups = Q("select GroupName from JXT_GroupInfo");
            Assert.Single(groups.Rows);
            Assert.Equal("旧组", groups.Rows[0][0]);
        }

        [Fact]
        public void InitialiseEmptiesTheMessageBoxesRestartsTheirNumbersAndKeepsContacts()
        {
            FreshDb();
            // One contact, two sent-box rows (v0, v1) and one recipient row for v0 seed the tables
            // that initialising must empty or keep.
            DbConnect.insertRow("insert into JXT_ClientInfo(ClientName,MobilePhone) values('张三','13800138000')");
            for (int i = 0; i < 2; i++)
                DbConnect.insertRow("insert into JXT_SMSentBox(ArticleCount,SmsContent,SendTime,ViceTableSign) values(1,'你好',#2024-01-02 10:00:00#,'v" + i + "')");
            DbConnect.insertRow("insert into JXT_ViceTableRecord(ViceTableSign,MobilePhone) values('v0','13800138000')");
            using (Boxes boxes = new Boxes())
            using (FormJXT main = new FormJXT())
            {
                ((MenuItem)Field(main, "mItemInitDb")).PerformClick();
                // PerformClick runs the menu handler synchronously, so its confirmation and
                // success boxes have already been answered here.
                Assert.Equal("初始化数据库成功！", boxes.Last);
                // The SMS box tree is loaded again with the SMS boxes.
                Assert.Equal(Constant.SMIn, ((TreeView)Field(main, "treeViewMessage")).Nodes[0].Nodes[0].Tag);
            }
            Assert.Equal(0, DbConnect.getRecordNum("select count(*) from JXT_SMSentBox"));
            Assert.Equal(0, DbConnect.getRecordNum("select count(*) from JXT_ViceTableRecord"));
            Assert.Equal(1, DbConnect.getRecordNum("select count(*) from JXT_ClientInfo"));
            // After initialising, the first new row must get ID 1, showing that the counter was
            // restarted and not only that the rows were deleted.
            DbConnect.insertRow("insert into JXT_SMSentBox(ArticleCount,SmsContent) values(1,'再来')");
            Assert.Equal(1, DbConnect.getRecordNum("select ID from JXT_SMSentBox"));
        }

        [Fact]
        public void UpgradeCopiesTheContactBookOfThe10Database()
        {
            FreshDb();
            // A fresh temporary folder named by a GUID, so runs never share a 1.0 database.
            string dir = Path.Combine(Path.GetTempPath(), "jxt10-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string old = Path.Combine(dir, "JieXinTong.mdb");
            // Before any 1.0 database exists at that path, checkDB reports it as damaged.
            Assert.StartsWith("捷信通1.0版数据库受损，无法升级！", dbUpgrade.checkDB(old));

            // A 1.0 database: its schema and rows as Access SQL beside it (the stand-in makes the file from it).
            StringBuilder cols = new StringBuilder(), vals = new StringBuilder();
            // Nineteen text columns, then eight groups of four custom columns (text, number, date,
            // yes/no), give the 1.0 contact table its layout.
            foreach (string c in "ClientName Sex ClientNationalID MobilePhone TelPhone ClientQQ ClientMSN ClientEmail Remark ClientAddress CompanyName ClientDept ClientDuty CompanyPhone CompanyFax CompanyEmail CompanyWeb CompanyAddress CompanyPostalCode".Split(' '))
                cols.Append(c + " TEXT(50), ");
            for (int i = 0; i < 8; i++)
                cols.Append("CustomFieldStr" + i + " TEXT(50), CustomFieldInt" + i + " DOUBLE DEFAULT 0, CustomFieldDT" + i + " DATETIME, CustomFieldBL" + i + " YESNO, ");
            File.WriteAllText(Path.Combine(dir, "JieXinTong.sql"),
                "CREATE TABLE JXT_WakeDefine (ID COUNTER PRIMARY KEY, WakeName TEXT(50));\n" +
                "CREATE TABLE JXT_GroupInfo (ID LONG, GroupName TEXT(50), ParentID LONG);\n" +
                "CREATE TABLE JXT_ClientInfo (" + cols + "Birthday DATETIME, GroupID LONG);\n" +
                "CREATE TABLE JXT_CustomFields (ID COUNTER PRIMARY KEY, ATableName TEXT(50), AFieldName TEXT(50), AFieldCaption TEXT(50), AFieldType TEXT(10), ADisplayWidth LONG, BasicField YESNO);\n" +
                "CREATE TABLE JXT_ViewInfo (ViewName TEXT(50), FieldID LONG, Display YESNO, DisplayOrder LONG);\n" +
                "INSERT INTO JXT_GroupInfo VALUES (7, '老客户', 0);\n" +
                "INSERT INTO JXT_ClientInfo (ClientName, ClientNationalID, MobilePhone, Birthday, GroupID, CustomFieldBL0) VALUES ('张三', '110101198003050011', '13800138000', #1980-03-05#, 7, true);\n" +
                "INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField) VALUES ('JXT_ClientInfo', 'ClientName', '客户名', '文本', 100, true);\n" +
                "INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField) VALUES ('JXT_ClientInfo', 'MobilePhone', '手机号码', '文本', 100, true);\n" +
                "INSERT INTO JXT_ViewInfo VALUES ('老视图', 2, true, 1);\n");

            // The prompt counts the one client row and the one group row written above.
            Assert.Equal("通讯录共有1条客户信息，1个分组，现在是否升级?", dbUpgrade.checkDB(old));
            using (Boxes boxes = new Boxes())
            {
                dbUpgrade.DBMigrate(old, DbConnect.getConnection());
                Assert.Equal("迁移完成！", boxes.Last);
            }
            // The new table spells the ID column ClientNationID, not ClientNationalID, so this
            // also checks that the column was mapped. The values come back typed: a DateTime, the
            // int 7 and a bool.
            DataTable client = Q("select ClientName, ClientNationID, Birthday, GroupID, CustomFieldBL0 from JXT_ClientInfo");
            Assert.Equal(new object[] { "张三", "110101198003050011", new DateTime(1980, 3, 5), 7, true }, client.Rows[0].ItemArray);
            // The 1.0 group ID 7 survives as GID 7, matching the contact's GroupID.
            Assert.Equal("老客户", Q("select GroupName from JXT_GroupInfo where GID=7").Rows[0][0]);
            // Field 1 carries the new database's caption 姓名, not the 1.0 caption 客户名.
            Assert.Equal("姓名", Q("select AFieldCaption from JXT_CustomFields where CID=1").Rows[0][0]);
            // -1 is Jet's true, so GroupID must exist exactly once as a basic field.
            Assert.Equal(1, DbConnect.getRecordNum("select count(*) from JXT_CustomFields where AFieldName='GroupID' and BasicField=-1"));
            // The 1.0 view pointed at field 2; after migration that FieldID must join by CID to
            // the mobile-phone field, and Display must read as true.
            Assert.Equal("手机号码", Q("select a.AFieldCaption from JXT_CustomFields a,JXT_ViewInfo b where a.CID = b.FieldID and b.ViewName='老视图' and b.Display=-1").Rows[0][0]);
        }

        [Fact]
        public void StartUpUpgradeAddsTheNewTablesAndColumnsOnceAndRunsAgainOnTheNextStart()
        {
            FreshDb();
            // The same steps run twice to show that a second start finds the columns and tables
            // already present and adds nothing again.
            for (int start = 0; start < 2; start++)
            {
                // FormJXT.Form1_Load's database steps, in its order.
                fMNote.ModifyPhone();
                fMNote.CreatTableBlack();
                fMNote.AddIsBirthAdvance();
                fMNote.Addnonglibirthday();
                fMNote.Addnonglibrary();
                fMNote.AddIsAutomatic();
                fMNote.AddZhuFuYu();
                fMNote.AddGroupID();
            }
            DataTable set = Q("select * from JXT_SystemSet");
            // The four added columns must sit at positions 9 to 12, in the order the steps add
            // them.
            Assert.Equal(new[] { "IsBirthAdvance", "IsAutomatic", "ZhuFuYu", "GroupID" },
                new[] { set.Columns[9].ColumnName, set.Columns[10].ColumnName, set.Columns[11].ColumnName, set.Columns[12].ColumnName });
            // A newly added IsBirthAdvance reads false on the existing settings row.
            Assert.Equal(false, set.Rows[0][9]);
            Assert.Equal(1, DbConnect.getRecordNum("select count(*) from JXT_CustomFields where AFieldName='Lunarbirthday'"));
            Assert.Equal(1, DbConnect.insertRow("insert into JXT_ClientInfo(ClientName,Lunarbirthday) values('李四','腊月初八')"));
            Assert.Equal(1, DbConnect.insertRow("insert into JXT_Black(BlacPhone) values('013800138000')"));
            // The first row of the new black-list table gets BlacID 1, and the leading zero of the
            // number is kept as text.
            Assert.Equal("013800138000", DbConnect.getTelPhone("select BlacPhone from JXT_Black where BlacID=1"));
        }

        [Fact]
        public void FirstStartImportsThePhraseLibraryOnce()
        {
            FreshDb();
            // The phrase script shipped with the tests replaces the one the program reads.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sm_send.sql"), fileLocation.getSql().FullName, true);
            using (Boxes boxes = new Boxes())
            {
                fMNote.AddLibrary();
                Assert.Equal(new[] { "系统接下来自动为您导入短语库，是否现在开始导入？", "系统接下来自动为您导入短语库，请稍等！", "导入短语库完成！" }, boxes.Texts.ToArray());
                // A second call shows no box and imports nothing, so the count stays at the three
                // texts of the first call.
                fMNote.AddLibrary();
                Assert.Equal(3, boxes.Texts.Count);
            }
            Assert.Equal(3, DbConnect.getRecordNum("select count(*) from JXT_SmsLibrary a, JXT_SmsGroup b where a.ParentID=b.PID and b.GroupName='DM 直投促销方式'"));
        }

        // Statement shapes of the code that SQLite only answers after translation.
        [Fact]
        public void AccessStatementsOfTheCodeAnswerAsInAccess()
        {
            FreshDb();
            DateTime tomorrow = DateTime.Now.AddDays(1);
            // The birthday is tomorrow, written without leading zeros (for example 2024-1-5), as a
            // string.
            DbConnect.insertRow("insert into JXT_ClientInfo(ClientName,MobilePhone,Birthday) values('张三','13800138000','" + tomorrow.ToString("yyyy-M-d") + "')");
            // A second contact with the same phone and no birthday, so the tip below must name
            // only 张三 and the duplicate filter has something to remove.
            DbConnect.insertRow("insert into JXT_ClientInfo(ClientName,MobilePhone) values('张三二','13800138000')");
            // Month(..)='n', Day(..)='n'
            Assert.Equal("明天：通讯录中有1个人(张三)过生日！点击发送祝福！", Notify.birthTipAdvance(0));

            // select x as '姓名' (Jet keeps the quotes), b.Display=-1 over a YesNo column
            using (Boxes boxes = new Boxes())
            using (Form f = new Form())
            {
                DataGridView dgv = new DataGridView { Width = 900 };
                f.Controls.Add(dgv);
                f.Show();
                fMNote.fillDataGridView("经典浏览", "-1", dgv, new Label(), false);
                Assert.Equal("姓名", dgv.Columns[1].Name);
                // The grid's placeholder row for new entries is subtracted when AllowUserToAddRows
                // is on.
                Assert.Equal(2, dgv.Rows.Count - (dgv.AllowUserToAddRows ? 1 : 0));

                // select top n .. (select top 1 ..), count(*)
                DbConnect.insertRow("insert into JXT_SMSentBox(ArticleCount,SmsContent,SendTime,ViceTableSign) values(2,'你好',#2024-01-02 10:00:00#,'v1')");
                DbConnect.insertRow("insert into JXT_ViceTableRecord(ViceTableSign,MobilePhone) values('v1','13800138000')");
                DbConnect.insertRow("insert into JXT_ViceTableRecord(ViceTableSign,MobilePhone) values('v1','13900139000')");
                Label page = new Label();
                SMBox.loadData(Constant.SMSent, dgv, page, new NumericUpDown());
                Assert.Equal("1/1页,共1条记录,共计2条!", page.Text);
                // None of these statements may raise an error box.
                Assert.Empty(boxes.Texts);
            }

            // delete from t a where .. (a self-join alias), true/false and order by a Yes/No column
            using (new Boxes())
            {
                cRepalce.fiterData("MobilePhone", "new", "-1");
                smsTemplate.saveSmsTp("签名一", "内容一", true, false, "");
                smsTemplate.saveSmsTp("签名二", "内容二", true, false, "");
            }
            // After the duplicate filter on MobilePhone, only the first contact, 张三, remains.
            Assert.Equal("张三", Q("select ClientName from JXT_ClientInfo").Rows[0][0]);
            Assert.Equal(1, Q("select ClientName from JXT_ClientInfo").Rows.Count);
            DataTable tp = smsTemplate.smTpDt();
            // Both templates were saved with the flag set, yet only the newer one, 签名二, keeps it
            // and is listed first.
            Assert.Equal(new object[] { "签名二", true, "签名一", false }, new[] { tp.Rows[0][1], tp.Rows[0][3], tp.Rows[1][1], tp.Rows[1][3] });
        }

        // Excel through the stand-in: export (CREATE TABLE, adapter Update into [sheet$]), then the sheet
        // list and select * from [sheet$] with and without a header row.
        [Fact]
        public void ExportedSheetReadsBackWithAndWithoutHeader()
        {
            // A unique .xls path, so the export always creates a new workbook.
            string file = Path.Combine(Path.GetTempPath(), "jxt-" + Guid.NewGuid().ToString("N") + ".xls");
            DataTable dt = new DataTable();
            dt.Columns.Add("手机号码");
            dt.Columns.Add("短信内容");
            dt.Rows.Add("13800138000", "你好");
            dt.Rows.Add("13900139000", "再见");
            DALFactory.NoteImport.SaveExcel(dt, "", file, "sheet1");

            // Sheet names are listed with Jet's $ suffix.
            Assert.Equal("sheet1$", Note.getExcelSheet(file, "yes").Rows[0]["TABLE_NAME"]);
            DataTable back = Note.getExcelSheetData(file, "yes", "sheet1$");
            // With a header row, index 1 is the second data row.
            Assert.Equal(new object[] { "13900139000", "再见" }, back.Rows[1].ItemArray);
            DataTable raw = Note.getExcelSheetData(file, "no", "sheet1$");
            // Without a header, the title row becomes the first data row and the columns are named
            // F1, F2 and so on.
            Assert.Equal(new object[] { "手机号码", "短信内容" }, raw.Rows[0].ItemArray);
            Assert.Equal("F1", raw.Columns[0].ColumnName);
        }
    }
}
