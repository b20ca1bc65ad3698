/*
 * Reads the user's column mapping from a DataGridView and builds one parameterized INSERT into
 * JXT_ClientInfo from it. That INSERT then runs once per row of a DataTable loaded from Excel, all
 * inside one OleDb transaction. loadGroup and loadField fill the combo boxes that the mapping
 * screen uses. getImportFieldName or getImportFieldNameMould produce a field/column-index table,
 * which ImportNote or ImportNoteMould consume. setInsertParameters binds each row's values by
 * position, so the value order must match the field order in the SQL, with the group ID last when
 * no group field is mapped.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
using IXLETOR.Business;
namespace IXLETOR.DALFactory
{
    class ExcelImport
    {
        /// <summary>
        /// 通讯录导入时加载组数据
        /// </summary>
        /// <param name="cmb">要加载的comboBox</param>
        public static void loadGroup(ComboBox cmb)
        {
            DataTable dt = new DataTable();
            // The empty table created above is discarded; the combo box lists each group by
            // GroupName and yields its GID as SelectedValue.
            dt = Note.getNoteGroup();
            cmb.DataSource = dt;
            cmb.DisplayMember = "GroupName";
            cmb.ValueMember = "GID";
        }

        /// <summary>
        /// 获取通讯录导入匹配字段信息
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="cb"></param>
        public static void loadField(ComboBox cb, DataGridView dgv)
        {
            DataTable dt = new DataTable();
            dt = Note.getExcelField();
            int i = dt.Rows.Count;
            // Marks the last field row deleted so the bound list no longer offers it; an empty
            // table gives index -1 and throws here.
            dt.Rows[i - 1].Delete();
            cb.DataSource = dt;
            cb.DisplayMember = "AFieldCaption";
            cb.ValueMember = "AFieldCaption";
            // Adds the combo box to the grid's own Controls collection so it can be shown over
            // grid cells.
            dgv.Controls.Add(cb);
        }

        /// <summary>
        /// 获得导入文件中必须要设置的：姓名字段与手机号字段
        /// </summary>
        /// <returns>string [0]姓名的字段名称和[1]手机号的字段名称</returns>
        public static string[] getNameTelFieldName(DataGridView dgv)
        {
            //[0]【NAMECAPTION】名称，[1]【MOBILEPHONE】手机号
            string[] nameTel = new string[2];
            nameTel[0] = "";
            nameTel[1] = "";
            //获得需要导入的列名
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // One-based position appended after the caption, e.g. grid row 2 yields
                // "Caption,3".
                int sum = i + 1;
                if (dgv[0, i].Value != null)
                {
                    // Column 0 is the checkbox, column 1 the chosen target caption and column 2
                    // the source caption; a later matching row overwrites an earlier one.
                    if ((bool)dgv[0, i].Value == true && dgv[1, i].Value.ToString() == Constant.MOBILEPHONE)//已选择并且目标备注对应手机号
                    {
                        nameTel[1] = dgv[2, i].Value.ToString() + "," + sum.ToString();
                    }
                    else if ((bool)dgv[0, i].Value == true && dgv[1, i].Value.ToString() == Constant.CLIENTNAME)//已选择并且目标备注对应姓名
                    {
                        nameTel[0] = dgv[2, i].Value.ToString() + "," + sum.ToString();
                    }
                }
            }
            // Null is returned only when neither a name row nor a mobile row was found; either one
            // alone still returns the array.
            if (nameTel[0].ToString() == "" && nameTel[1].ToString() == "")
            {
                PopupTip.tipError("通讯录导入必须包含" + Constant.CLIENTNAME + "和" + Constant.MOBILEPHONE + "！");
                return null;
            }
            else
                return nameTel;
        }

        /// <summary>
        /// 获得要导入的“字段”与“列”信息
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public static string[,] getImportFieldName(DataGridView dgv)
        {
            string[,] strName;
            ArrayList alField = new ArrayList();
            ArrayList alIndex = new ArrayList();
            //获得需要导入的列名
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Rows whose checkbox cell was never set hold null and are skipped.
                if (dgv[0, i].Value != null)
                {
                    if ((bool)dgv[0, i].Value == true && dgv[1, i].Value.ToString() != "")
                    {
                        // The grid row index is kept as the source column index, so grid row i
                        // must describe column i of the Excel data; e.g. rows 1 and 3 checked with
                        // captions give alField {c1,c3} and alIndex {"1","3"}.
                        alField.Add(dgv[1, i].Value.ToString());
                        //将导入内容的列索引放到ArrayList数组中
                        alIndex.Add(i.ToString());
                    }
                    else if ((bool)dgv[0, i].Value == true)
                    {
                        // A checked row without a target caption ends the scan and returns a 1x1
                        // array holding the message text in place of a field name.
                        strName = new string[1, 1];
                        strName[0, 0] = "选择项未设置通讯录标题！";
                        PopupTip.tipError("选择项未设置通讯录标题！");
                        return strName;
                    }
                }
            }

            string[] strField = (string[])alField.ToArray(typeof(string));

            // Captions go to Note.getField, whose results are paired with alIndex by position, so
            // it must return at least as many entries as were passed in.
            string[] strFieldA = Note.getField(strField);

            //导入列的个数
            int len = alField.Count;
            // Each row holds [field name, source column index as text].
            strName = new string[len, 2];
            int n = 0;
            while (n < len)
            {
                strName[n, 0] = strFieldA[n];
                strName[n, 1] = alIndex[n].ToString();
                n++;
            }
            return strName;
        }

        /// <summary>
        /// 导入备注Excel表格的具体实现
        /// </summary>
        /// <param name="dgv">页面中的DataGridView</param>
        /// <param name="datadt">从Excel表中获得的数据信息</param>
        /// <param name="Gid">导入通过的组ID</param>
        /// <param name="hdr">是否第一行为标题（Yes表示是）</param>
        public static string ImportNote(DataGridView dgv, DataTable datadt, string Gid, string hdr)
        {
            string ErrorString = "";
            long success = 0;
            long fail = 0;
            bool haveGroup = false;
            int errorNumber = 0;
            // Connection and command are created before the try so the outer catch can roll back
            // the transaction and close the connection.
            OleDbConnection con = DbConnect.getConnection();
            OleDbCommand cmd = con.CreateCommand();
            OleDbTransaction tran = null;
            string[,] strFieldName;
            int countF;//导入字段的个数
           
            try
            {
                strFieldName = getImportFieldName(dgv);
                // Zero rows means no column was selected; the connection has not been opened yet
                // at this point.
                if (strFieldName.GetLength(0) < 1)
                {
                    ErrorString = "没有选择导入列！";
                    return "没有选择导入列！";
                }
                countF = strFieldName.GetLength(0);

                String strSQL = "insert into JXT_ClientInfo (" + strFieldName[0, 0].ToString();
                for (int frield = 1; frield < countF; frield++)
                {
                    strSQL += "," + strFieldName[frield, 0].ToString();
                }

                //判断是否有组字段
                if (strSQL.Contains(Constant.GROUPIDNAME))
                {
                    haveGroup = true;
                    strSQL += ") values(";
                }
                else
                {
                    haveGroup = false;
                    strSQL += "," + Constant.GROUPIDNAME + " ) values(";
                }
                // One placeholder per column, counting the appended group column when it is
                // present.
                int countP = haveGroup ? countF : countF + 1;
                for (int p = 0; p < countP; p++)
                {
                    strSQL += (p == 0) ? "?" : ",?";
                }
                strSQL += ") ";
                strSQL = pulic.ToDBC(strSQL);

                con.Open();
                // All rows share one transaction: the Commit below runs only if the loop finishes,
                // and any exception escaping the loop rolls back every row inserted so far.
                tran = con.BeginTransaction();
                cmd.Transaction = tran;
                cmd.CommandText = strSQL;
                for (int row = 0; row < datadt.Rows.Count; row++)
                {
                    ArrayList alValues = new ArrayList();

                    try
                    {
                        for (int col = 0; col < countF; col++)
                        {
                            //Excel数据中对应的列索引
                            int sum = Convert.ToInt32(strFieldName[col, 1]);
                            //需要导入的字段名
                            string strtest = strFieldName[col, 0];

                            // Birthday cells are normalised to yyyy-MM-dd; a blank cell stays an
                            // empty string, which the converting pass of setInsertParameters turns
                            // into DBNull.
                            if (strtest == "Birthday")
                            {
                                if (datadt.Rows[row][sum].ToString().Trim() == "")
                                {
                                    alValues.Add("");
                                }
                                else
                                {
                                    // An unparsable date throws here, and the catch below skips
                                    // the row.
                                    DateTime tempdatetime = Convert.ToDateTime(datadt.Rows[row][sum]);
                                    alValues.Add(tempdatetime.ToString("yyyy-MM-dd"));
                                }
                            }
                            else
                            {
                                alValues.Add(pulic.ToDBC(datadt.Rows[row][sum].ToString().Trim()));
                            }
                        }

                        //判断是否有组字段
                        if (!haveGroup)
                        {
                            // Appended last to match the group column's position at the end of the
                            // column list.
                            alValues.Add(pulic.ToDBC(Gid));
                        }
                    }
                    catch
                    {
                        //计数导入失败的条数
                        errorNumber++;
                        // Rows whose values cannot be read or converted are counted in errorNumber
                        // and are never sent to the database.
                        continue;
                    }

                    //执行导入语句
                    try
                    {
                        // The first attempt binds every value as the raw string.
                        setInsertParameters(cmd, alValues, false);
                        if (cmd.ExecuteNonQuery() == 1)
                        {
                            success++;
                        }
                        else
                        {
                            fail++;
                        }
                    }
                    catch
                    {
                        // Retry with conversion: blanks become DBNull and false/False/true become
                        // 0/0/-1. If this also throws, the exception reaches the outer catch and
                        // the whole transaction is rolled back.
                        setInsertParameters(cmd, alValues, true);
                        if (cmd.ExecuteNonQuery() == 1)
                        {
                            success++;
                        }
                        else
                        {
                            fail++;
                        }
                    }
                }
                tran.Commit();
                con.Close();
                // The reported failure count is errorNumber, i.e. only the rows skipped before
                // execution.
                ErrorString = "通讯录导入完毕！共导入" + success.ToString() + "条！失败" + errorNumber + "条";
            }
            catch (Exception E)
            {
                if (tran != null)
                    tran.Rollback();
                con.Close();
                // Without a header row the message wraps the error text with a hint to tick the
                // header-row option and import again.
                if (hdr == "Yes")
                    ErrorString = E.Message.ToString();
                else
                    ErrorString = "①：请确认要导入的Excel表格的第1行是否为标题行，如是请勾选【第一行为标题行】！\r\n ②：" + E.Message.ToString() + "\r\n ③：修改后请重新导入！";
            }
            // The result is shown through tipOK on both success and failure, and is also returned
            // to the caller.
            PopupTip.tipOK(ErrorString);
            return ErrorString;
        }

        /// <summary>
        /// 导入备注模板的具体实现
        /// </summary>
        /// <param name="dgv">页面中的DataGridView</param>
        /// <param name="datadt">模板中的数据信息</param>
        /// <param name="Gid">导入通过的组ID</param>
        /// <param name="hdr">是否第一行为标题（Yes表示是）</param>
        public static string ImportNoteMould(DataGridView dgv, DataTable datadt, string Gid, string hdr)
        {
            string ErrorString = "";
            long success = 0;
            long fail = 0;
            bool haveGroup = false;
            int errorNumber = 0;
            OleDbConnection con = DbConnect.getConnection();
            OleDbCommand cmd = con.CreateCommand();
            OleDbTransaction tran = null;
            string[,] strFieldName;
            int countF;//模板字段的个数

            try
            {
                // Same steps as ImportNote; only the field table differs, built from the grid's
                // column names in place of checked mapping rows.
                strFieldName = getImportFieldNameMould(dgv);
                if (strFieldName.GetLength(0) < 1)
                {
                    ErrorString = "没有选择导入列！";
                    return "没有选择导入列！";
                }
                countF = strFieldName.GetLength(0);

                String strSQL = "insert into JXT_ClientInfo (" + strFieldName[0, 0].ToString();
                for (int frield = 1; frield < countF; frield++)
                {
                    strSQL += "," + strFieldName[frield, 0].ToString();
                }

                //判断是否有组字段
                if (strSQL.Contains(Constant.GROUPIDNAME))
                {
                    haveGroup = true;
                    strSQL += ") values(";
                }
                else
                {
                    haveGroup = false;
                    strSQL += "," + Constant.GROUPIDNAME + " ) values(";
                }
                int countP = haveGroup ? countF : countF + 1;
                for (int p = 0; p < countP; p++)
                {
                    strSQL += (p == 0) ? "?" : ",?";
                }
                strSQL += ") ";
                strSQL = pulic.ToDBC(strSQL);

                con.Open();
                tran = con.BeginTransaction();
                cmd.Transaction = tran;
                cmd.CommandText = strSQL;
                for (int row = 0; row < datadt.Rows.Count; row++)
                {
                    ArrayList alValues = new ArrayList();

                    try
                    {
                        for (int col = 0; col < countF; col++)
                        {
                            //模板数据中对应的列索引
                            int sum = Convert.ToInt32(strFieldName[col, 1]);
                            //需要导入的字段名
                            string strtest = strFieldName[col, 0];

                            if (strtest == "Birthday")
                            {
                                if (datadt.Rows[row][sum].ToString().Trim() == "")
                                {
                                    alValues.Add("");
                                }
                                else
                                {
                                    DateTime tempdatetime = Convert.ToDateTime(datadt.Rows[row][sum]);
                                    alValues.Add(tempdatetime.ToString("yyyy-MM-dd"));
                                }
                            }
                            else
                            {
                                alValues.Add(pulic.ToDBC(datadt.Rows[row][sum].ToString().Trim()));
                            }
                        }

                        //判断是否有组字段
                        if (!haveGroup)
                        {
                            alValues.Add(pulic.ToDBC(Gid));
                        }
                    }
                    catch
                    {
                        //计数导入失败的条数
                        errorNumber++;
                        continue;
                    }

                    //执行导入语句
                    try
                    {
                        setInsertParameters(cmd, alValues, false);
                        if (cmd.ExecuteNonQuery() == 1)
                        {
                            success++;
                        }
                        else
                        {
                            fail++;
                        }
                    }
                    catch
                    {
                        setInsertParameters(cmd, alValues, true);
                        if (cmd.ExecuteNonQuery() == 1)
                        {
                            success++;
                        }
                        else
                        {
                            fail++;
                        }
                    }
                }
                tran.Commit();
                con.Close();
                ErrorString = "通讯录导入完毕！共导入" + success.ToString() + "条！失败" + errorNumber + "条";
            }
            catch (Exception E)
            {
                if (tran != null)
                    tran.Rollback();
                con.Close();
                if (hdr == "Yes")
                    ErrorString = E.Message.ToString();
                else
                    ErrorString = "①：请确认要导入的Excel表格的第1行是否为标题行，如是请勾选【第一行为标题行】！\r\n ②：" + E.Message.ToString() + "\r\n ③：修改后请重新导入！";
            }
            PopupTip.tipOK(ErrorString);
            return ErrorString;
        }

        /// <summary>
        /// 获得要导入的“字段”与“列”信息
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public static string[,] getImportFieldNameMould(DataGridView dgv)
        {
            string[,] strName;
            ArrayList alField = new ArrayList();
            ArrayList alIndex = new ArrayList();
            //获得需要导入的列名
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                // With no data rows every column is skipped and an empty table is returned, which
                // the importer reports as no columns selected.
                if (dgv.ColumnCount != 0 && dgv.RowCount != 0)
                {
                    if (dgv.Columns[i].Name != null)
                    {
                        // Grid column i maps to data column i, so the grid's columns must be in
                        // the same order as the template's.
                        alField.Add(dgv.Columns[i].Name.ToString());
                        //将导入内容的列索引放到ArrayList数组中
                        alIndex.Add(i.ToString());
                    }
                }
            }

            string[] strField = (string[])alField.ToArray(typeof(string));

            // Column names are passed to Note.getField and paired with their indices by position,
            // as in getImportFieldName.
            string[] strFieldA = Note.getField(strField);

            //导入列的个数
            int len = alField.Count;
            strName = new string[len, 2];
            int n = 0;
            while (n < len)
            {
                strName[n, 0] = strFieldA[n];
                strName[n, 1] = alIndex[n].ToString();
                n++;
            }
            return strName;
        }

        /// <summary>
        /// Rebuilds the command's parameters for one row. OleDb ignores the "?" names and binds by
        /// order, so values must arrive in column order. Every value is cast to string, which holds
        /// because the importers add only strings.
        /// </summary>
        private static void setInsertParameters(OleDbCommand cmd, ArrayList values, bool convert)
        {
            cmd.Parameters.Clear();
            foreach (object v in values)
            {
                string s = (string)v;
                if (convert && s == "")
                {
                    cmd.Parameters.AddWithValue("?", DBNull.Value);
                }
                else if (convert)
                {
                    cmd.Parameters.AddWithValue("?", s.Replace("false", "0").Replace("False", "0").Replace("true", "-1"));
                }
                else
                {
                    cmd.Parameters.AddWithValue("?", s);
                }
            }
        }
    }
}
