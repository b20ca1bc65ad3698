/*
 * Provides data access for the contact editing and search screens on top of Note and DbConnect. It
 * fills group combo boxes, creates controls for custom fields listed in JXT_CustomFields, and
 * reads, inserts, replaces and searches rows in JXT_ClientInfo. Inserts and updates share one
 * path: getField turns the caption list into database column names, and getFieldData keeps only
 * the values whose caption is known, so both lists stay aligned by position. The SQL text is then
 * assembled with each value quoted and passed through Note.escapeSql. The text-box validation
 * helper keeps one static field, param1, which is shared by every text box it checks.
 */
namespace IXLETOR.DALFactory
{
    using IXLETOR.Business;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// 联系人自定义操作类
    /// </summary>
    internal class Custom
    {
        /// <summary>
        /// 从数据库获取联系人通讯组信息
        /// </summary>
        /// <param name="cmbGroup"></param>
        public static void loadGroupName(ComboBox cmbGroup)
        {
            // Stays empty when no group's GID matches FormJXT.intTag, which leaves the combo box
            // text blank.
            string strGID = "";
            // Column 0 of this table is GID and column 1 is GroupName, following the SELECT in
            // Note.getNoteGroup. builtDtb is only read for the lookup below, while the combo box
            // is bound to a second result of the same query.
            DataTable builtDtb = Note.getNoteGroup(); //数据库法
            cmbGroup.DataSource = Note.getNoteGroup();
            cmbGroup.DisplayMember = "GroupName";
            cmbGroup.ValueMember = "GID";
            for (int i = 0; i < builtDtb.Rows.Count; i++)
            {
                // Compares each GID as text with intTag and, on a match, keeps that row's
                // GroupName, so the box opens showing the matching group's name; if several rows
                // matched, the last one would be kept.
                if (builtDtb.Rows[i][0].ToString() == IXLETOR.WinForm.FormJXT.intTag.ToString())
                {
                    strGID = builtDtb.Rows[i][1].ToString();
                }
            }
            cmbGroup.Text = strGID;
        }

        /// <summary>
        /// 从数据库获取联系人通讯组信息
        /// </summary>
        /// <param name="tscb"></param>

        public static void loadTscb(ToolStripComboBox tscb)
        {
            DataTable builtDtb = Note.getNoteGroup(); //数据库法
            for (int i = 0; i < builtDtb.Rows.Count; i++)
            {
                // Appends only the group names, in query order; existing items are not cleared, so
                // calling this twice lists every group twice.
                tscb.Items.Add(builtDtb.Rows[i][1]);
            }
        }

        /// <summary>
        /// 联系人自定义字段载入
        /// </summary>
        /// <param name="tabP">自定义字段选项卡</param>
        /// <param name="clb">自定义字段选择表</param>
        /// <param name="lbtemplate">标签模板</param>
        public static void loadCustomField(TabPage tabP, CheckBox clb, Label lbtemplate)
        {
            // i counts the fields read so far; an even value starts a new row of the two-column
            // layout.
            int i = 0;
            int _iLocationX;
            // Top of the first row; each later row starts 32 pixels below the current Y.
            int _iLocationY = 20;
            OleDbConnection conn = DbConnect.getConnection();
            // Only custom fields (BasicField=0) flagged Display=-1 are read. Column 0 is the field
            // type, 1 the caption shown to the user, and 2 the field name used to build control
            // names.
            OleDbCommand myCommand = new OleDbCommand("SELECT AFieldType, AFieldCaption,AFieldName FROM JXT_CustomFields where BasicField=0 and Display=-1 ", conn);
            conn.Open();
            OleDbDataReader myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                // Example: i=0 places a field at x=25, i=1 at x=253 on the same row, and i=2
                // returns to x=25 after Y grows by 32.
                if (i % 2 == 0)
                {
                    _iLocationX = 25;
                    if (i != 0)
                    {
                        _iLocationY += 32;
                    }
                }
                else
                {
                    _iLocationX = 253;
                }
                // A field of type 是否 becomes a single check box whose text is the caption; every
                // other type gets a caption label plus an editor to its right.
                if (myReader[0].ToString() == "是否")
                {
                    CheckBox _cbc = new CheckBox();
                    _cbc.Visible = true;
                    // Control names are a prefix plus AFieldName (cbc, lbc, dtpc or tbc), so each
                    // field's control can be found by name in the tab page's Controls.
                    _cbc.Name = "cbc" + myReader[2].ToString();
                    _cbc.Text = myReader[1].ToString();
                    _cbc.Location = new Point(_iLocationX, _iLocationY);
                    tabP.Controls.Add(_cbc);
                }
                else
                {
                    Label _lbc = new Label();
                    _lbc.Name = "lbc" + myReader[2].ToString();
                    _lbc.Text = myReader[1].ToString();
                    _lbc.Size = new System.Drawing.Size(75, 15);
                    _lbc.Location = new Point(_iLocationX, _iLocationY);
                    tabP.Controls.Add(_lbc);
                    // The editor starts 80 pixels to the right of the label, 5 pixels past the
                    // label's 75-pixel width.
                    _iLocationX += 80;
                    // The editor is raised 3 pixels relative to its label, and Y is not restored
                    // afterwards, so the lift carries into the fields that follow. Example: a
                    // checkbox at i=0 sits at (25,20); a text field at i=1 puts its label at
                    // (253,20) and its box at (333,17); the field at i=2 then lands at y=49.
                    _iLocationY -= 3;
                    // Fields typed 日期 get a date picker; any other type falls back to a plain text
                    // box.
                    if (myReader[0].ToString() == "日期")
                    {
                        DateTimePicker _dtpc = new DateTimePicker();
                        _dtpc.Name = "dtpc" + myReader[2].ToString();
                        _dtpc.Size = new System.Drawing.Size(121, 21);
                        _dtpc.Location = new Point(_iLocationX, _iLocationY);
                        _dtpc.Visible = true;
                        // ShowCheckBox with Checked=false lets the date stay unset until the user
                        // ticks the box.
                        _dtpc.ShowCheckBox = true;
                        _dtpc.Checked = false;
                        _dtpc.BackColor = Color.Bisque;
                        skinContainer.skinDTP(_dtpc);
                        tabP.Controls.Add(_dtpc);
                    }
                    else
                    {
                        TextBox _tbc = new TextBox();
                        _tbc.Name = "tbc" + myReader[2].ToString();
                        _tbc.Size = new System.Drawing.Size(126, 21);
                        _tbc.Location = new Point(_iLocationX, _iLocationY);
                        _tbc.Visible = true;
                        _tbc.BackColor = Color.White;
                        tabP.Controls.Add(_tbc);
                    }
                }
                i++;
            }
            conn.Close();
        }
        /// <summary>
        /// 添加联系人信息
        /// </summary>
        /// <param name="noteField"></param>
        /// <param name="noteData"></param>
        /// <returns></returns>
        public static int noteInsertDb(ArrayList noteField, ArrayList noteData)
        {
            // Both lists are filtered the same way, so noteFieldDB[k] is the column for
            // noteDataDB[k]; a caption missing from JXT_CustomFields drops out of both.
            ArrayList noteFieldDB = getField(noteField);
            ArrayList noteDataDB = getFieldData(noteField, noteData);
            // At least one known caption is needed; with none, reading noteFieldDB[0] below
            // throws.
            int leng = noteFieldDB.Count;
            string noteInsertNote;
            noteInsertNote = "insert into JXT_ClientInfo (" + noteFieldDB[0].ToString();
            for (int i = 1; i < leng; i++)
            {
                noteInsertNote = noteInsertNote + "," + noteFieldDB[i].ToString();
            }
            // Only the column list is passed through pulic.ToDBC here; each value goes through it
            // separately before escaping.
            noteInsertNote = pulic.ToDBC(noteInsertNote);
            // Every value is written as a quoted string literal. For example, columns
            // ClientName,MobilePhone with data Tom and 123 give values('Tom','123'), and escapeSql
            // doubles any single quote so it stays inside its literal.
            noteInsertNote = noteInsertNote + ") values('" + Note.escapeSql(pulic.ToDBC(noteDataDB[0].ToString()));
            for (int i = 1; i < leng; i++)
            {
                noteInsertNote = noteInsertNote + "','" + Note.escapeSql(pulic.ToDBC(noteDataDB[i].ToString()));
            }
            noteInsertNote += "')";
            // AddCopy retries once with converted literals if the first attempt throws, and its
            // return value is passed straight to the caller.
            int isSucc = AddCopy(noteInsertNote);
            return isSucc;
        }
        /// <summary>
        /// 更新联系人信息
        /// </summary>
        /// <param name="noteField"></param>
        /// <param name="noteData"></param>
        /// <param name="cid"></param>
        public static void customUpdate(ArrayList noteField, ArrayList noteData, string cid)
        {
            // The contact is replaced by a delete followed by an insert under the same CID inside
            // one transaction, so the row keeps its key while every supplied column is rewritten.
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand();//创建OleDbCommand对象
            try
            {
                ArrayList noteFieldDB = getField(noteField);
                ArrayList noteDataDB = getFieldData(noteField, noteData);
                int leng = noteFieldDB.Count;
                cmd.Connection = conn;//使cmd对象与conn相关联
                // cid is placed in the SQL unquoted, so it must be a numeric string.
                string sqlDelect = "delete from JXT_ClientInfo where CID=" + cid;
                conn.Open();
                // The transaction is started after Open and attached to cmd before either
                // statement runs, because OleDb requires commands on a connection with a pending
                // transaction to carry that transaction.
                cmd.Transaction = conn.BeginTransaction();//启动一个事务处理
                cmd.CommandText = sqlDelect;//将第一个要执行的Transact-SQL语句赋给CommandText属性
                cmd.ExecuteNonQuery();//执行指定链接要执行的查询
                //插入记录
                string noteInsertNote;
                // CID is listed first so the reinserted row gets the same key the delete removed;
                // the remaining columns come from the caption mapping.
                noteInsertNote = "insert into JXT_ClientInfo (CID," + noteFieldDB[0].ToString();
                for (int i = 1; i < leng; i++)
                {
                    noteInsertNote = noteInsertNote + "," + noteFieldDB[i].ToString();
                }
                noteInsertNote = pulic.ToDBC(noteInsertNote);
                noteInsertNote = noteInsertNote + ") values(" + cid + ",'" + Note.escapeSql(pulic.ToDBC(noteDataDB[0].ToString()));
                for (int i = 1; i < leng; i++)
                {
                    noteInsertNote = noteInsertNote + "','" + Note.escapeSql(pulic.ToDBC(noteDataDB[i].ToString()));
                }
                noteInsertNote = noteInsertNote + "')";
                cmd.CommandText = noteInsertNote;
                cmd.ExecuteNonQuery();
                // If either statement throws, Commit is never reached; the catch shows the failure
                // tip instead of rethrowing, and the connection is closed in finally on both
                // paths.
                cmd.Transaction.Commit();//提交对数据的修改
                PopupTip.tipOK("修改成功！");
            }
            catch (Exception)
            {
                PopupTip.tipOK("修改失败！");
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 添入联系人
        /// </summary>
        /// <param name="insertsql"></param>
        /// <returns></returns>
        public static int Addc(string insertsql)
        {
            // Returns the affected-row count from ExecuteNonQuery; exceptions are not caught here.
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand objCommand = new OleDbCommand(insertsql, conn);
            conn.Open();
            int isSucc = objCommand.ExecuteNonQuery();
            conn.Close();
            return isSucc;
        }
        /// <summary>
        /// 添入联系人COPY
        /// </summary>
        /// <param name="insertsql"></param>
        /// <returns></returns>
        public static int AddCopy(string insertsql)
        {
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand objCommand = new OleDbCommand(insertsql, conn);
            conn.Open();
            // If the first attempt throws for any reason, the statement is rewritten by
            // convertLiterals and run once more on the same open connection. An error from that
            // second run is not caught here.
            try
            {
                int isSucc = objCommand.ExecuteNonQuery();
            }
            catch
            {
                insertsql = convertLiterals(insertsql);
                objCommand.CommandText = insertsql;
                objCommand.ExecuteNonQuery();
            }
            conn.Close();
            // The result is always 1 when the method returns, whichever attempt inserted the row;
            // the row count from ExecuteNonQuery is not used.
            return 1;
        }
        /// <summary>
        /// 将整个空字符串值转为null，将整个true/false值转为-1/0
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private static string convertLiterals(string sql)
        {
            // Copies the SQL character by character, treating each quote-delimited literal as one
            // unit so it can be swapped as a whole.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                if (sql[i] != '\'')
                {
                    sb.Append(sql[i++]);
                    continue;
                }
                int j = i + 1;
                // Scans to the closing quote. A quote followed by another quote is an escaped
                // quote and advances two characters, so 'O''Neil' stays one literal; an
                // unterminated literal runs to the end of the string.
                while (j < sql.Length && (sql[j] != '\'' || (j + 1 < sql.Length && sql[j + 1] == '\'')))
                    j += sql[j] == '\'' ? 2 : 1;
                string lit = sql.Substring(i, Math.Min(j + 1, sql.Length) - i);
                // Only literals that are exactly empty or exactly a true/false word change.
                // Example: values('Tom','','True') becomes values('Tom',null,'-1').
                if (lit == "''") lit = "null";
                else if (lit == "'false'" || lit == "'False'") lit = "'0'";
                else if (lit == "'true'" || lit == "'True'") lit = "'-1'";
                sb.Append(lit);
                // Resumes after the closing quote; text outside literals, such as column names,
                // commas and parentheses, passes through unchanged.
                i = j + 1;
            }
            return sb.ToString();
        }
        /// <summary>
        /// 取有数据库字段的标题对应的值，与getField的结果一一对应
        /// </summary>
        /// <param name="noteField"></param>
        /// <param name="noteData"></param>
        /// <returns></returns>
        private static ArrayList getFieldData(ArrayList noteField, ArrayList noteData)
        {
            ArrayList captions = new ArrayList();
            // Captions are column 0 of getExcelField's table, the same key getField matches on,
            // which keeps the two results aligned.
            foreach (DataRow dr in Note.getExcelField().Rows)
            {
                captions.Add(dr[0].ToString());
            }
            ArrayList noteDataDB = new ArrayList();
            for (int i = 0; i < noteField.Count; i++)
            {
                // noteField and noteData are paired by index, so noteData needs at least as many
                // entries as noteField; a caption with no match drops its value.
                if (captions.Contains(noteField[i].ToString()))
                    noteDataDB.Add(noteData[i]);
            }
            return noteDataDB;
        }
        /// <summary>
        ///  将Execl字段转数据库字段
        /// </summary>
        /// <param name="cName"></param>
        /// <returns></returns>
        public static ArrayList getField(ArrayList cName)
        {
            ArrayList colName = new ArrayList() { };
            Hashtable dExcelField = new Hashtable();
            DataTable dtExcelField = Note.getExcelField();
            foreach (DataRow dr in dtExcelField.Rows)
            {
                // Maps caption (column 0) to field name (column 1); Hashtable.Add throws if two
                // rows share a caption.
                dExcelField.Add(dr[0], dr[1]);
            }
            // Because keys are unique, each input caption yields at most one column, and output
            // order follows cName. Unknown captions are skipped, which makes the result shorter
            // than cName.
            for (int i = 0; i < cName.Count; i++)
            {
                foreach (DictionaryEntry de in dExcelField)
                {
                    if (de.Key.ToString() == cName[i].ToString())
                    {
                        colName.Add(de.Value.ToString());
                    }
                }
            }
            return colName;
        }
        /// <summary>
        /// 判断固定电话
        /// </summary>
        /// <param name="telNum"></param>
        /// <returns></returns>
        public static bool IsTel(string telNum)
        {
            // Validation is delegated to commonOperate; these wrappers add no rules of their own.
            return commonOperate.IsTel(telNum);
        }
        /// <summary>
        /// 判断身份证号码
        /// </summary>
        /// <param name="iden"></param>
        /// <returns></returns>
        public static bool IsIdentify(string iden)
        {
            return commonOperate.IsIdentify(iden);
        }
        /// <summary>
        /// 判断电话号码
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static bool IsPhone(string phone)
        {
            return commonOperate.IsPhone(phone);
        }
        /// <summary>
        /// 判断qq
        /// </summary>
        /// <param name="qq"></param>
        /// <returns></returns>
        public static bool IsQQ(string qq)
        {
            return commonOperate.IsQQ(qq);
        }



        /// <summary>
        /// 判断email
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public static bool IsEmail(string em)
        {
            return commonOperate.IsEmail(em);
        }
        /// <summary>
        /// 判断邮编
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>

        public static bool IsCode(string code)
        {
            return commonOperate.IsCode(code);
        }
        /// <summary>
        /// 校验输入的xx非法
        /// </summary>
        /// <param name="cStr"></param>
        /// <param name="s_reg"></param>
        /// <returns></returns>
        public static bool checkReg(string cStr, string s_reg)
        {
            bool bReturn;
            // IsMatch succeeds if the pattern matches anywhere in cStr, so a pattern must be
            // anchored with ^ and $ to test the whole text.
            Regex _Regex = new Regex(s_reg);
            if (_Regex.IsMatch(cStr))
            {
                bReturn = true;
            }
            else
            {
                bReturn = false;
            }
            return bReturn;
        }
        /// <summary>
        /// 加载待显示的联系人信息
        /// </summary>
        /// <param name="cID"></param>
        /// <returns></returns>
        public static DataTable loadData(string cID)
        {
            string strSql = "";
            // Only the basic fields are listed here; the displayed custom fields are read by
            // loadCustom.
            strSql = "select ClientName,Sex,Birthday,ClientNationID,MobilePhone,TelPhone,ClientQQ,ClientMSN,ClientEmail,Remark,ClientAddress,CompanyName,ClientDept,ClientDuty,CompanyPhone,CompanyFax,CompanyEmail,CompanyWeb,CompanyAddress,CompanyPostalCode,GroupID";
            // cID goes into the SQL unquoted and must be numeric; an unknown CID gives a table
            // with no rows.
            strSql = strSql + " from JXT_ClientInfo where CID=" + cID + " ";
            DataTable _dt = DbConnect.gettable(strSql);
            return _dt;
        }
        /// <summary>
        /// 加载待显示联系人自定义信息
        /// </summary>
        /// <param name="cId"></param>
        /// <returns></returns>
        public static DataTable loadCustom(string cId)
        {
            // Lists the names of displayed non-basic custom fields; each becomes a selected column
            // for the contact below.
            string strSql = "select AFieldName from JXT_CustomFields where Display=-1 and BasicField=0";
            DataTable _all_cname_dt = DbConnect.gettable(strSql);

            // With no such fields, the field query's own empty or null result is returned instead
            // of a contact row, so callers must check the row count before reading columns.
            if (_all_cname_dt != null && _all_cname_dt.Rows.Count != 0)
            {
                // Example: field names CustomFieldStr0 and CustomFieldStr1 with cId 5 give select
                // CustomFieldStr0,CustomFieldStr1 from JXT_ClientInfo where CID=5.
                var _iStrSql = "select " + _all_cname_dt.Rows[0][0].ToString();
               
                   
                for (int i = 1; i < _all_cname_dt.Rows.Count; i++)
                {
                    _iStrSql += "," + _all_cname_dt.Rows[i][0].ToString();
                }
                _iStrSql += " from JXT_ClientInfo where CID=" + cId + " ";
                DataTable _idt = DbConnect.gettable(_iStrSql);
                return _idt;
            }
            else { return _all_cname_dt; }
        }
        /// <summary>
        /// 查询所有组中的联系人
        /// </summary>
        /// <param name="SelectStr"></param>
        /// <param name="dgv"></param>
        public static void findData(string SelectStr, string AGroupID, string vName, DataGridView dgv, Label lb)
        {
            // SelectStr is escaped once here and reused in every LIKE clause below, each wrapped
            // in % so it matches as a substring.
            SelectStr = Note.escapeSql(SelectStr);
            // The view's displayed fields come from JXT_ViewInfo, and each database field is
            // selected under its caption as the column header. The view must yield at least one
            // field, or the Rows[0] read below throws.
            DataTable dtField = DbConnect.gettable("select AFieldName,AFieldCaption from JXT_CustomFields where CID in (select FieldID from JXT_ViewInfo where ViewName='" + Note.escapeSql(vName) + "' and Display=-1 order by DisplayOrder) ");
            string strSql;
            // CID is selected first so it is always column 0 of the result.
            strSql = " select  CID," + dtField.Rows[0][0].ToString() + " as " + dtField.Rows[0][1];
            for (int i = 1; i < dtField.Rows.Count; i++)
            {
                strSql += "," + dtField.Rows[i][0].ToString() + " as " + dtField.Rows[i][1];
            }
            //遍历视图栏目
            if (AGroupID == "" || AGroupID == "-1")
                strSql += " from JXT_ClientInfo where ((ClientName like '%" + SelectStr + "%') or ";
            else
                strSql += " from JXT_ClientInfo where  (GroupID =" + AGroupID + ")" +
                "and  ((ClientName like '%" + SelectStr + "%') or ";
            // AGroupID empty or -1 searches all groups; otherwise AGroupID, unquoted, confines the
            // search to that group. The conditions are ORed inside the parentheses opened above,
            // so a contact matches if the text appears in any basic column or any of the eight
            // CustomFieldStr columns.
            strSql += "(Sex like '%" + SelectStr + "%') or ";
            strSql += "(ClientNationID like '%" + SelectStr + "%') or ";
            strSql += "(MobilePhone like  '%" + SelectStr + "%') or ";
            strSql += "(TelPhone like '%" + SelectStr + "%') or ";
            strSql += "(ClientQQ like  '%" + SelectStr + "%') or ";
            strSql += "(ClientMSN like '%" + SelectStr + "%') or ";
            strSql += "(ClientEmail like '%" + SelectStr + "%') or ";
            strSql += "(ClientAddress like '%" + SelectStr + "%') or ";
            strSql += "(CompanyName like '%" + SelectStr + "%') or ";
            strSql += "(ClientDept like '%" + SelectStr + "%') or ";
            strSql += "(ClientDuty like '%" + SelectStr + "%') or ";
            strSql += "(CompanyPhone like '%" + SelectStr + "%') or ";
            strSql += "(CompanyFax like '%" + SelectStr + "%') or ";
            strSql += "(CompanyEmail like '%" + SelectStr + "%') or ";
            strSql += "(CompanyWeb like '%" + SelectStr + "%') or ";
            strSql += "(CompanyAddress like '%" + SelectStr + "%') or ";
            strSql += "(CompanyPostalCode like '%" + SelectStr + "%') or ";
            strSql += "(Remark like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr0 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr1 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr2 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr3 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr4 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr5 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr6 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr7 like '%" + SelectStr + "%'))";
            DataTable dtField1 = DbConnect.gettable(strSql);
            dgv.DataSource = dtField1;
            // Column 0 is CID, kept in the bound table but hidden from the user.
            dgv.Columns[0].Visible = false;
            dgv.DefaultCellStyle.BackColor = Color.White;
            // Shows the count as 共N条记录, where N is the number of rows returned.
            lb.Text = "共" + dtField1.Rows.Count.ToString() + "条记录";
        }
        /// <summary>
        /// 选择查询联系人
        /// </summary>
        /// <param name="SelectStr"></param>
        /// <param name="AGroupID"></param>
        /// <param name="dgv"></param>
        public static void findDataSelect(string SelectStr, string AGroupID, DataGridView dgv)
        {
            SelectStr = Note.escapeSql(SelectStr);
            string strSql;
            // Uses the same group and substring filter as findData, but returns only name and
            // mobile number under Chinese headers, with no CID column.
            strSql = "select ClientName as 姓名,MobilePhone as 手机号码";
            if (AGroupID == "" || AGroupID == "-1")
                strSql += " from JXT_ClientInfo where ((ClientName like '%" + SelectStr + "%') or ";
            else
                strSql += " from JXT_ClientInfo where  (GroupID =" + AGroupID + ")" +
                "and  ((ClientName like '%" + SelectStr + "%') or ";
            strSql += "(Sex like '%" + SelectStr + "%') or ";
            strSql += "(ClientNationID like '%" + SelectStr + "%') or ";
            strSql += "(MobilePhone like  '%" + SelectStr + "%') or ";
            strSql += "(TelPhone like '%" + SelectStr + "%') or ";
            strSql += "(ClientQQ like  '%" + SelectStr + "%') or ";
            strSql += "(ClientMSN like '%" + SelectStr + "%') or ";
            strSql += "(ClientEmail like '%" + SelectStr + "%') or ";
            strSql += "(ClientAddress like '%" + SelectStr + "%') or ";
            strSql += "(CompanyName like '%" + SelectStr + "%') or ";
            strSql += "(ClientDept like '%" + SelectStr + "%') or ";
            strSql += "(ClientDuty like '%" + SelectStr + "%') or ";
            strSql += "(CompanyPhone like '%" + SelectStr + "%') or ";
            strSql += "(CompanyFax like '%" + SelectStr + "%') or ";
            strSql += "(CompanyEmail like '%" + SelectStr + "%') or ";
            strSql += "(CompanyWeb like '%" + SelectStr + "%') or ";
            strSql += "(CompanyAddress like '%" + SelectStr + "%') or ";
            strSql += "(CompanyPostalCode like '%" + SelectStr + "%') or ";
            strSql += "(Remark like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr0 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr1 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr2 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr3 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr4 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr5 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr6 like '%" + SelectStr + "%') or ";
            strSql += "(CustomFieldStr7 like '%" + SelectStr + "%'))";
            DataTable dtField1 = DbConnect.gettable(strSql);
            dgv.DataSource = dtField1;
            dgv.DefaultCellStyle.BackColor = Color.White;
        }
        /// <summary>
        /// 获取正则检验前的文本
        /// </summary>
        public static string param1 = "";
        /// <summary>
        /// 校验文本框输入，不合法时恢复之前的文本
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="pattern"></param>
        public static void txbChang(TextBox tb, string pattern)
        {
            // param1 is a single static shared by every text box passed here, so after switching
            // boxes the first failed match restores the previous box's last valid text. On a
            // failed match the text reverts and the caret is moved to the end, because assigning
            // Text puts the caret back at the start.
            if (Custom.checkReg(tb.Text, pattern))
                param1 = tb.Text;
            else
            {
                tb.Text = param1;
                tb.SelectionStart = tb.Text.Length;
            }
        }
        /// <summary>
        /// 获取去除"-"后的身份证号码
        /// </summary>
        /// <param name="txbIdentity"></param>
        /// <returns></returns>
        public static String getIdentity(TextBox txbIdentity)
        {
            string strId = "";
            string strIdCard = txbIdentity.Text;
            // Removes every hyphen and touches no other character, so 1234-5678 becomes 12345678.
            strId = strIdCard.Replace("-", "");
            return strId;
        }
    }
}
