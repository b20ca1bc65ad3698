/*
 * Provides the address book's database and Excel access: group lookups, reading Excel sheets
 * through OleDb for import, turning captions into JXT_ClientInfo columns, per-group contact
 * queries, row inserts, and DataGridView selection helpers. Caption translation relies on the
 * caption-to-field pairs read from JXT_CustomFields by getExcelField. getField turns those pairs
 * into column names, which the query and insert builders splice into SQL with the captions as
 * aliases. Each Excel reader opens its own connection per call and closes it before returning.
 * escapeSql is the quote-doubling helper used here and by Custom.
 */
namespace IXLETOR.DALFactory
{
    using IXLETOR.Business;
    using IXLETOR.WinForm;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;

    /// <summary>
    /// 通讯录的数据库操作类
    /// </summary>
    internal class Note
    {
        /// <summary>
        /// 获取通讯录组
        /// </summary>
        /// <returns></returns>
        public static DataTable getNoteGroup()
        {
            // GID is column 0 and GroupName column 1; callers index the columns by these
            // positions.
            DataTable dnoteGroup = DbConnect.gettable("SELECT GID, GroupName FROM JXT_GroupInfo");

            return dnoteGroup;
        }
        /// <summary>
        /// 通讯录组名转组Id
        /// </summary>
        /// <param name="strGname"></param>
        /// <returns></returns>
        public static string nameTogid(string strGname)
        {
            // Throws if no group has this name, since Rows[0] is read without a check; with
            // duplicate names the first returned GID is used.
            DataTable gidTable = DbConnect.gettable("SELECT GID FROM JXT_GroupInfo where GroupName='" + escapeSql(strGname) + "'");
            string gid = gidTable.Rows[0][0].ToString();
            return gid;
        }
        /// <summary>
        /// 获取excel字段名称
        /// </summary>
        /// <returns></returns>
        public static DataTable getExcelField()
        {
            // Column 0 is the caption used in the UI and Excel headers, column 1 the
            // JXT_ClientInfo field name; every field is returned regardless of BasicField or
            // Display.
            DataTable dExcelField = DbConnect.gettable("SELECT  AFieldCaption,AFieldName FROM JXT_CustomFields ");
            return dExcelField;
        }
        /// <summary>
        /// 获取excel的sheet名称
        /// </summary>
        /// <param name="fPath"></param>
        /// <param name="hdr"></param>
        /// <returns></returns>
        public static DataTable getExcelSheet(string fPath, string hdr)
        {
            try
            {
                OleDbConnection objConnect = DbConnect.getExcelConnection(fPath, hdr);
                objConnect.Open();
                // The Tables schema lists each worksheet as a table, and its TABLE_NAME column
                // holds the names to pass as sheetName.
                DataTable dtExcelSchema = objConnect.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                objConnect.Close();
                return dtExcelSchema;
            }
            catch (Exception ex)
            {
                // Any failure is logged through NoteImport.WriteErrLog and reported to the caller
                // as null rather than as an exception.
                string myErr = "getExcelSheet方法异常！";
                NoteImport.WriteErrLog(myErr, ex);
                return null;
            }
        }
        /// <summary>
        /// 获取Excel中sheet数据
        /// </summary>
        /// <param name="fPath"></param>
        /// <param name="hdr"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static DataTable getExcelSheetData(string fPath, string hdr, string sheetName)
        {
            DataTable objTable = new DataTable();
            OleDbConnection objConnect = DbConnect.getExcelConnection(fPath, hdr);
            objConnect.Open();
            try
            {
                // sheetName is wrapped in brackets as given, so it must be a name as listed by the
                // schema table, such as Sheet1$.
                OleDbDataAdapter objCommand = new OleDbDataAdapter("SELECT * FROM [" + sheetName + "]", objConnect);
                objCommand.Fill(objTable);
                // A result with no rows is replaced by a new table, which also has no columns.
                if (objTable.Rows.Count < 1)
                {
                    objTable = new DataTable();
                }

                objConnect.Dispose();
                objConnect.Close();
                objConnect = null;
                //去除excel空行
                List<DataRow> lRow = new List<DataRow>();
                // Rows whose cells all trim to empty are collected first and removed in a second
                // pass, because removing rows inside the index loop would shift later rows down
                // and skip one.
                for (int i = 0; i < objTable.Rows.Count; i++)
                {
                    bool blflag = true;
                    for (int j = 0; j < objTable.Columns.Count; j++)
                    {
                        if (objTable.Rows[i][j].ToString().Trim() != "")
                        {
                            blflag = false;
                        }
                    }
                    if (blflag)
                    {
                        lRow.Add(objTable.Rows[i]);
                    }
                }
                for (int i = 0; i < lRow.Count; i++)
                {
                    objTable.Rows.Remove(lRow[i]);
                }
            }
            catch (Exception)
            {
                // On failure the table is returned with whatever Fill had put in it, and nothing
                // is logged.
                objConnect.Dispose();
                objConnect.Close();
                objConnect = null;
            }
            return objTable;
        }


        /// <summary>
        /// 获取Excel中sheet数据 过滤掉姓名 手机号码都为空的行，主要用于导入联系人时为了提升效率。
        /// </summary>
        /// <param name="fPath"></param>
        /// <param name="hdr"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static DataTable getExcelSheetDataNT(string fPath, string hdr, string sheetName,string name,string Tel)
        {
            DataTable objTable = new DataTable();
            // This connection comes from getExcelConnectionno and does not take hdr; hdr is used
            // only to drop the first row after the query.
            OleDbConnection objConnect = DbConnect.getExcelConnectionno(fPath);
            OleDbCommand cmd = null;
            string[] strName = null;
            string[] strTel = null;
            objConnect.Open();
            try
            {
                // name and Tel are comma-separated, with a column number after the first comma
                // that is appended to F to name a sheet column. Example: name 姓名,2 filters on F2
                // is not null.
                if (name != "" && Tel == "")
                {
                    strName = name.Split(',');
                    cmd = new OleDbCommand("SELECT * FROM [" + sheetName + "] where F" + strName[1].Trim() + " is not null ", objConnect);
                }
                if (Tel != "" && name == "")
                {
                    strTel = Tel.Split(',');
                    cmd = new OleDbCommand("SELECT * FROM [" + sheetName + "] where F" + strTel[1].Trim() + " is not null ", objConnect);
                }
                // With both set, a row is kept if either column is filled. With neither set, cmd
                // stays null, Fill fails, the error is logged and an empty table is returned.
                if (name != "" && Tel != "")
                {
                    strName = name.Split(',');
                    strTel = Tel.Split(',');

                    string sql = "SELECT * FROM [" + sheetName + "] where F" + strName[1].Trim() + " is not null or  F" + strTel[1].Trim() + " is not null ";
                    cmd = new OleDbCommand(sql, objConnect);

                }

                OleDbDataAdapter objCommand = new OleDbDataAdapter(cmd);
                objCommand.Fill(objTable);
                if (objTable.Rows.Count < 1)
                {
                    objTable = new DataTable();
                }
                else
                {
                    // When hdr is yes, the first row is treated as the header and deleted;
                    // AcceptChanges makes the deletion final so the row leaves the Rows
                    // collection.
                    if (hdr.ToLower() == "yes")
                    {
                        objTable.Rows[0].Delete();
                        objTable.AcceptChanges();
                    }
                }
            }
            catch (Exception ex1)
            {
                string myErr1 = "getExcelSheetDataNT方法错误！";
                NoteImport.WriteErrLog(myErr1, ex1);

            }
            finally
            {
                // The connection is closed on both the success and the error path.
                cmd = null;
                strName = null;
                strTel = null;
                objConnect.Close();
                objConnect = null;
            }
            return objTable;
        }


        /// <summary>
        /// 获取Excel中sheet数据
        /// </summary>
        /// <param name="fPath"></param>
        /// <param name="hdr"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static DataTable getDistinctExcelSheetData(string fPath, string hdr, string sheetName)
        {
            DataTable objTable = new DataTable();
            OleDbConnection objConnect = DbConnect.getExcelConnection(fPath, hdr);
            objConnect.Open();
            try
            {
                // Reads every row of the sheet; on failure the empty or partly filled table is
                // returned without logging.
                OleDbDataAdapter objCommand = new OleDbDataAdapter("Select   * from [" + sheetName + "]", objConnect);
                objCommand.Fill(objTable);
                if (objTable.Rows.Count < 1)
                {
                    objTable = new DataTable();
                }
                objConnect.Close();
                objConnect = null;
            }

            catch
            {
                objConnect.Close();
                objConnect = null;
            }
            return objTable;
        }
        /// <summary>
        /// 生成excel表头目录
        /// </summary>
        /// <param name="dt">表名</param>
        /// <returns></returns>
        public static DataTable getExcelHead(DataTable dt)
        {
            DataTable dtCols = new DataTable("Table_col");
            dtCols.Columns.Add("Excel标题", System.Type.GetType("System.String"));

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataRow row = dtCols.NewRow();
                string str = dt.Columns[i].ColumnName;
                // Columns whose name starts with F take their title from the first data row, and
                // others keep their column name. Example: columns F1 and Name with a first row of
                // 姓名 and x give titles 姓名 and Name. If any column starts with F, the table must
                // have at least one row.
                if (str.StartsWith("F"))
                    row[0] = dt.Rows[0][i].ToString();
                else row[0] = str;
                dtCols.Rows.Add(row);
            }
            return dtCols;
        }
        /// <summary>
        /// 生成excel表头目录
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="hdr"></param>
        /// <returns></returns>
        public static DataTable getExcelHead(DataTable dt, string hdr)
        {
            DataTable dtCols = new DataTable("Table_col");
            dtCols.Columns.Add("Excel标题", System.Type.GetType("System.String"));

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataRow row = dtCols.NewRow();
                string str = dt.Columns[i].ColumnName;
                // With hdr yes, the column names already are the titles; otherwise the first row
                // supplies them and must exist.
                if (hdr.ToLower() == "yes")
                    row[0] = str;
                else
                    row[0] = dt.Rows[0][i].ToString();
                dtCols.Rows.Add(row);
            }
            return dtCols;
        }
        /// <summary>
        /// 根据组名查询组中联系人
        /// 返回表
        /// </summary>
        /// <param name="noteField"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public static DataTable dtNote(string[] noteField, string gid)
        {
            DataTable noteGroup = null;
            string strSql = "";
            // getField keeps one entry per caption, leaving null where a caption has no database
            // field.
            string[] note1 = getField(noteField);
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList(note1);
            // The group-id column, when present, is expected to be the last one. The loop stops
            // before it, and its alias is given to b.GroupName from a join with JXT_GroupInfo, so
            // the group's name is shown instead of its id.
            if (arrayList.Contains(Constant.GROUPIDNAME))
            {
                strSql = "SELECT a." + note1[0] + " as " + noteField[0];
                for (int i = 1; i < note1.Length - 1; i++)
                {
                    strSql += ",a." + note1[i].ToString() + " as " + noteField[i];
                }
                strSql += ",b.GroupName as " + noteField[note1.Length - 1];
                // gid is inserted unquoted, so it must be numeric.
                strSql += " FROM JXT_ClientInfo a , JXT_GroupInfo b where a.GroupID=b.GID and  a.GroupID = " + gid + " ";
            }
            else
            {
                strSql = "SELECT " + note1[0] + " as " + noteField[0];
                for (int i = 1; i < note1.Length; i++)
                {
                    strSql += "," + note1[i].ToString() + " as " + noteField[i];
                }
                strSql += " from JXT_ClientInfo where GroupId=" + gid + " ";
            }
            noteGroup = DbConnect.gettable(strSql);

            return noteGroup;
        }
        /// <summary>
        /// 根据组名查询组中联系人
        /// 返回表
        /// </summary>
        /// <param name="noteField"></param>
        /// <param name="strname"></param>
        /// <returns></returns>
        public static DataTable dtNote2(string[] noteField, string strname)
        {
            // Builds the same query as dtNote after resolving the group name to its GID; nameTogid
            // throws when the name is unknown.
            string gid = nameTogid(strname);
            DataTable noteGroup = null;
            string strSql = "";
            string[] note1 = getField(noteField);
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList(note1);
            if (arrayList.Contains(Constant.GROUPIDNAME))
            {
                strSql = "SELECT a." + note1[0] + " as " + noteField[0];
                for (int i = 1; i < note1.Length - 1; i++)
                {
                    strSql += ",a." + note1[i].ToString() + " as " + noteField[i];
                }
                strSql += ",b.GroupName as " + noteField[note1.Length - 1];
                strSql += " FROM JXT_ClientInfo a , JXT_GroupInfo b where a.GroupID=b.GID and  a.GroupID = " + gid + " ";
            }
            else
            {
                strSql = "SELECT " + note1[0] + " as " + noteField[0];
                for (int i = 1; i < note1.Length; i++)
                {
                    strSql += "," + note1[i].ToString() + " as " + noteField[i];
                }
                strSql += " from JXT_ClientInfo where GroupId=" + gid + " ";
            }
            noteGroup = DbConnect.gettable(strSql);
            return noteGroup;
        }
        /// <summary>
        /// 根据组显示联系人返回表
        /// </summary>
        /// <param name="noteField"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public static DataTable dtNoteGroup(string[] noteField, string gid)
        {
            DataTable noteGroup;
            string[] note1 = getField(noteField);

            // Unlike dtNote, no join is made, so a group-id column shows the raw id.
            string strSql = "SELECT " + note1[0] + " as " + noteField[0];
            for (int i = 1; i < note1.Length; i++)
            {
                strSql += "," + note1[i].ToString() + " as " + noteField[i];
            }
            strSql += " from JXT_ClientInfo where GroupId=" + gid + " ";
            noteGroup = DbConnect.gettable(strSql);
            return noteGroup;
        }

        /// <summary>
        /// 向数据库中导入一行数据
        /// </summary>
        /// <param name="noteField">列名数据</param>
        /// <param name="noteData">选取记录</param>
        public static int noteInsertDb(string[] noteField, string[] noteData)
        {
            // noteFieldDB has the same length as noteField, so noteData is read at the same
            // indexes and must be at least as long; an unmatched caption leaves a null column name
            // in the list.
            string[] noteFieldDB = getField(noteField);
            int leng = noteFieldDB.Length;
            string noteInsertNote;
            noteInsertNote = "insert into JXT_ClientInfo (" + noteFieldDB[0].ToString();
            for (int i = 1; i < leng; i++)
            {
                noteInsertNote = noteInsertNote + "," + noteFieldDB[i].ToString();
            }
            // Every value is quoted and escaped, and ToString is called on each, so entries must
            // be non-null.
            noteInsertNote = noteInsertNote + ") values('" + escapeSql(noteData[0].ToString());
            for (int i = 1; i < leng; i++)
            {
                noteInsertNote = noteInsertNote + "','" + escapeSql(noteData[i].ToString());
            }
            noteInsertNote += "')";
            // Returns the affected-row count from Addc, which is 0 when Addc caught an error.
            int isSucc = Addc(noteInsertNote);
            return isSucc;
        }
        /// <summary>
        /// 执行插入数据库的sql语句
        /// </summary>
        /// <param name="insertsql"></param>
        public static int Addc(string insertsql)
        {
            int isSucc = 0;
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand objCommand = new OleDbCommand(insertsql, conn);
            conn.Open();
            try
            {
                // Any failure is caught and reported only as 0, so the caller cannot tell the
                // cause.
                isSucc = objCommand.ExecuteNonQuery();
                conn.Close();
                conn = null;
            }
            catch
            {
                conn.Close();
                conn = null;
            }
            return isSucc;
        }
        /// <summary>
        /// Execl字段转数据库字段
        /// </summary>
        /// <param name="cName"></param>
        /// <returns></returns>
        public static string[] getField(string[] cName)
        {
            // The result matches cName index for index, and captions with no mapping stay null.
            string[] colName = new string[cName.Length];
            Hashtable dExcelField = new Hashtable();
            DataTable dtExcelField = getExcelField();
            // Hashtable.Add throws on a repeated caption, including 姓 or 名 if the table already
            // has them, since both are added below.
            foreach (DataRow dr in dtExcelField.Rows)
            {
                dExcelField.Add(dr[0], dr[1]);
            }
            //联系人基本字段 姓 名
            dExcelField.Add("姓", "ClientName");
            dExcelField.Add("名", "ClientName");
            // 姓 and 名 both resolve to ClientName, so separate surname and given-name columns map
            // to the same field.
            for (int i = 0; i < cName.Length; i++)
            {
                foreach (DictionaryEntry de in dExcelField)
                {
                    if (de.Key.ToString() == cName[i].ToString())
                    {
                        colName[i] = de.Value.ToString();
                    }
                }
            }
            return colName;
        }
        /// <summary>
        /// 填充DataGridView
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="groupId"></param>
        public static string fillLv(DataGridView dgv, string groupId)
        {
            string strTemp = "";
            try
            {
                // Returns OK once the grid is bound, or an error message if the query threw, in
                // which case the grid keeps its previous source.
                string strSql = "select  ClientName as 姓名, MobilePhone as 手机号码 from JXT_ClientInfo where GroupID=" + groupId + " ";
                DataTable fillDtb = DbConnect.gettable(strSql);

                dgv.DataSource = fillDtb;
                strTemp = "OK";
            }
            catch (System.Exception)
            {
                strTemp = "系统异常！";
            }
            return strTemp;
        }
        /// <summary>
        /// 取消所选
        /// </summary>
        /// <param name="dgv"></param>
        public static void dgvNoSelect(DataGridView dgv)
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].Selected = false;
            }
        }
        /// <summary>
        /// 反向所选
        /// </summary>
        /// <param name="dgv"></param>
        public static void dgvInvertSelect(DataGridView dgv)
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Flips each row's selection, so inverting twice restores the original selection.
                if (dgv.Rows[i].Selected)
                    dgv.Rows[i].Selected = false;
                else
                    dgv.Rows[i].Selected = true;
            }
        }
        /// <summary>
        /// 获取dgv中已选联系人姓名
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public static string[] getnoteSelect(DataGridView dgv)
        {
            string[] noteName = new string[] { };
            ArrayList nameList = new ArrayList();//姓名
            ArrayList gnameList = new ArrayList();//组名
            ArrayList phoneList = new ArrayList();//手机
            ArrayList phoneArryList = new ArrayList();//拆分后手机
            // Only selected rows contribute; each returned entry is a phone number, three spaces
            // and the name from Cells[0], while the phone text is read from Cells[1].
            for (int i = 0; i < dgv.Rows.Count; i++)//Cell[1]手机 cell[0]客户
            {
                if (dgv.Rows[i].Selected)
                {
                    nameList.Add(dgv.Rows[i].Cells[1].Value.ToString());

                    gnameList.Add(dgv.Rows[i].Cells[0].Value.ToString());

                    string strTel = dgv.Rows[i].Cells[1].Value.ToString();
                    string strName = dgv.Rows[i].Cells[0].Value.ToString();

                    //解析手机号码
                    for (int j = 0; j <= strTel.Length - 11; j++)
                    {
                        // Every 11-character window of the phone text is tested with
                        // commonOperate.IsBeginNum, one start position at a time: a text of length
                        // 13 gives 3 windows, and one shorter than 11 gives none.
                        string s = strTel.Substring(j, 11);
                        if (s != "" && commonOperate.IsBeginNum(s))
                        {
                            phoneList.Add(s);
                        }
                    }
                    string[] arryPhone = (string[])phoneList.ToArray(typeof(string));
                    // phoneList is cleared for each row, so windows from one contact never mix
                    // with the next.
                    phoneList.Clear();
                    // Only rows yielding one, two or three matching windows add entries; any other
                    // count adds nothing for that row.
                    if (arryPhone.Length == 2)
                    {
                        string ph1 = arryPhone[0].ToString().Trim();
                        if (ph1.Length == 11)
                        {
                            phoneArryList.Add(ph1 + "   " + strName);
                        }
                        string ph2 = arryPhone[1].ToString().Trim();
                        if (ph2.Length == 11)
                        {
                            phoneArryList.Add(ph2 + "   " + strName);
                        }
                    }
                    else if (arryPhone.Length == 3)
                    {
                        string ph1 = arryPhone[0].ToString();
                        if (ph1.Length == 11)
                        {
                            phoneArryList.Add(ph1 + "   " + strName);
                        }
                        string ph2 = arryPhone[1].ToString();
                        if (ph2.Length == 11)
                        {
                            phoneArryList.Add(ph2 + "   " + strName);
                        }
                        string ph3 = arryPhone[2].ToString();
                        if (ph3.Length == 11)
                        {
                            phoneArryList.Add(ph3 + "   " + strName);
                        }
                    }
                    else if (arryPhone.Length == 1)
                    {
                        if (arryPhone[0].ToString().Length == 11)
                        {
                            phoneArryList.Add(arryPhone[0].ToString() + "   " + strName);
                        }
                    }

                }
            }
            noteName = (string[])phoneArryList.ToArray(typeof(string));
            return noteName;
        }
        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string escapeSql(string value)
        {
            // null becomes an empty string, so the SQL gets an empty literal instead of an error.
            if (value == null)
            {
                return "";
            }
            // Doubling each quote keeps it inside a string literal; for example, O'Neil becomes
            // O''Neil.
            return value.Replace("'", "''");
        }
    }
}
