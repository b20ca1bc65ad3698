/*
 * Fills WinForms import controls and writes note tables to .xls files, text files and error logs.
 * SaveExcel and SaveExcelMM split a DataTable into chunks of at most Constant.EXCELMAX rows and
 * write one sheet per chunk through the Jet OLE DB provider. For each sheet they use SqlCreate for
 * the CREATE TABLE text, GetDataType for the column types, and SqlInsert with TypeToOleDbType for
 * a parameterized insert that an OleDbDataAdapter runs. SaveExcelOne writes the whole table to a
 * single sheet through TableToExcel, which issues one INSERT per row. Each Excel writer first
 * deletes the target file, so an existing workbook is replaced rather than appended to.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.IO;
using IXLETOR.Business;
using IXLETOR.WinForm;

namespace IXLETOR.DALFactory
{
    class NoteImport
    {
        /// <summary>
        /// 导入组件 导入节点
        /// </summary>
        /// <param name="checkedListBoxImport"></param>
        /// <param name="comboBoxGroup"></param>
        public static void loadcmb(CheckedListBox checkedListBoxImport, ComboBox comboBoxGroup)
        {
            checkedListBoxImport.DataSource = Note.getExcelField();
            checkedListBoxImport.ValueMember = "AFieldName";
            checkedListBoxImport.DisplayMember = "AFieldCaption";
            // Columns are written by position, so the group table must have GID as column 0 and
            // GroupName as column 1. The added row has id "-1" and is appended at the end of the
            // list.
            DataTable dt = Note.getNoteGroup();
            DataRow dr = dt.NewRow();
            dr[0] = ("-1");
            dr[1] = ("全部");
            dt.Rows.Add(dr);
            comboBoxGroup.DataSource = dt;
            comboBoxGroup.DisplayMember = "GroupName";
            comboBoxGroup.ValueMember = "GID";
            // Every item is compared, so when several groups share the name, the last one stays
            // selected. With an empty GName, the combo box keeps whatever item binding selected by
            // default.
            if (FormJXT.GName != "")
            {
                foreach (DataRowView drV in comboBoxGroup.Items)
                {
                    if (drV[1].ToString() == FormJXT.GName)
                        comboBoxGroup.SelectedItem = drV;
                    else
                        continue;
                    }
            }
        }

        /// <summary>
        /// Does the same field binding as the first part of loadcmb, without the group combo box.
        /// </summary>
        public static void loadFiles(CheckedListBox checkedListBoxImport)
        {
            checkedListBoxImport.DataSource = Note.getExcelField();
            checkedListBoxImport.ValueMember = "AFieldName";
            checkedListBoxImport.DisplayMember = "AFieldCaption";
        }

        /// <summary>
        /// 保存短信Excel
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="Filter"></param>
        /// <param name="FileName"></param>
        /// <param name="SheetName"></param>
        public static void SaveExcel(DataTable dt, string Filter, string FileName, string SheetName)
        {

            // An empty FileName makes the user choose a path. Cancelling the dialog ends the
            // method without writing anything.
            if (FileName == "")
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel 工作簿 (*.xls)|*.xls";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileName = saveFileDialog.FileName;
                }
                else
                {
                    return;
                }
            }

            try
            {
                // File.Delete does nothing when the file does not exist, so this step fails only
                // when an existing file cannot be removed, for example when it is open elsewhere.
                File.Delete(FileName);
            }
            catch (Exception)
            {
                PopupTip.tipError("该文件已经存在，删除文件时出错！");
                return;
            }

            // HDR=YES makes the provider treat the first sheet row as column names, which is what
            // lets the adapter below map cells to columns by name.
            string conStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + FileName +
            "\";Extended Properties=\"Excel 8.0;HDR=YES\"";
            OleDbConnection conn_excel = new OleDbConnection();
            conn_excel.ConnectionString = conStr;

            OleDbCommand cmd_excel = new OleDbCommand();
            cmd_excel.Connection = conn_excel;

            //excel中存放的数据有上限，再多需要分批存放
            long dtCount = dt.Rows.Count;
            int dtSheetCount;
            DataSet newDt = new DataSet();
            // Number of sheets is the ceiling of rows / EXCELMAX. For example, with a limit of 100
            // and 250 rows, 250 / 100 gives 2, and the remainder of 50 raises it to 3.
            if (dtCount > Constant.EXCELMAX)
            {
                dtSheetCount = (int)(dtCount / Constant.EXCELMAX);
                if (!(dtCount % Constant.EXCELMAX == 0))
                    dtSheetCount++;
            }
            else
                dtSheetCount = 1;
            // Each sheet after the first holds EXCELMAX rows except the last, which gets the rest.
            // With a limit of 100 and 250 rows, the chunks are rows 0-99, 100-199 and 200-249.
            for (int t = 0; t < dtSheetCount; t++)
            {
                int a = (int)(Constant.EXCELMAX * t);
                long count = 0;
                if (dtSheetCount > 1)
                {
                    if (t != (dtSheetCount - 1))
                        count = Constant.EXCELMAX;
                    else
                        count = dtCount - Constant.EXCELMAX * t;
                }
                else
                {
                    // With a single sheet, dt itself is added instead of a copy.
                    // DataSet.Tables.Add throws if dt already belongs to another DataSet.
                    newDt.Tables.Add(dt);
                    break;
                }
                DataTable tbb = new DataTable();
                // Clone copies only the schema, so the chunk table gets the same columns. Rows are
                // copied through ItemArray because a DataRow cannot be added to a second table.
                tbb = dt.Clone();
                for (int x = 0; x < count; x++)
                {
                    DataRow drrb = tbb.NewRow();
                    drrb = dt.Rows[a];
                    tbb.Rows.Add(drrb.ItemArray);
                    a++;
                }
                newDt.Tables.Add(tbb);

            }
            // The first chunk goes to the sheet named SheetName and each later one to a sheet of
            // its own, SheetName_2, SheetName_3 and so on. Each pass fills the sheet contents
            // only to get its schema, then inserts the chunk's rows that match Filter.
            for (int i = 0; i < dtSheetCount; i++)
            {
                string sheet = i == 0 ? SheetName : SheetName + "_" + (i + 1);
                // The schema comes from dt, not from the chunk, so every sheet gets the same
                // columns.
                string cmdStr = SqlCreate(dt, sheet);
                conn_excel.Open();
                cmd_excel.CommandText = cmdStr;
                cmd_excel.ExecuteNonQuery();
                conn_excel.Close();
                OleDbDataAdapter oda = new OleDbDataAdapter("Select * From [" + sheet + "$]", conn_excel);
                DataTable target_dtbl = new DataTable();
                // The fill reads the new, empty sheet only so that target_dtbl gets its columns
                // from the sheet header row.
                oda.Fill(target_dtbl);
                // The insert command binds each parameter by column caption, which lets oda.Update
                // read values from target_dtbl by caption.
                oda.InsertCommand = SqlInsert(sheet, dt, conn_excel);
                //添加数据之前就已经对列进行了验证，所以不会出现不存在列。
                foreach (DataRow dr in newDt.Tables[i].Select(Filter))
                {
                    DataRow drr = target_dtbl.NewRow();
                    string kk;
                    foreach (DataColumn d in newDt.Tables[i].Columns)
                    {
                        kk = d.ColumnName;
                        drr[kk] = dr[kk];

                    }
                    // Values are cut to 255 characters. Jet's Excel driver uses the Char type for
                    // text columns, which is limited to that length.
                    string sendCotent = drr["短信内容"].ToString();
                    if (sendCotent.Length > 255)
                    {
                        drr["短信内容"] = sendCotent.Substring(0, 255);
                    }
                    target_dtbl.Rows.Add(drr);
                }
                // Update sends every row added above through InsertCommand. A sheet whose chunk
                // has no row matching Filter keeps only its header row.
                oda.Update(target_dtbl);
                conn_excel.Close();
            }
        }

        /// <summary>
        /// 保存彩信Excel
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="Filter"></param>
        /// <param name="FileName"></param>
        /// <param name="SheetName"></param>
        public static void SaveExcelMM(DataTable dt, string Filter, string FileName, string SheetName)
        {

            // An empty FileName opens a save dialog. Cancelling it ends the method with no file
            // written.
            if (FileName == "")
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel 工作簿 (*.xls)|*.xls";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileName = saveFileDialog.FileName;
                }
                else
                {
                    return;
                }
            }

            try
            {
                // Clears the target path first, because CREATE TABLE below would fail on a sheet
                // that already exists in the workbook.
                File.Delete(FileName);
            }
            catch (Exception)
            {
                PopupTip.tipError("该文件已经存在，删除文件时出错！");
                return;
            }

            string conStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + FileName +
            "\";Extended Properties=\"Excel 8.0;HDR=YES\"";
            OleDbConnection conn_excel = new OleDbConnection();
            conn_excel.ConnectionString = conStr;

            OleDbCommand cmd_excel = new OleDbCommand();
            cmd_excel.Connection = conn_excel;

            //excel中存放的数据有上限，再多需要分批存放
            long dtCount = dt.Rows.Count;
            int dtSheetCount;
            DataSet newDt = new DataSet();
            // Sheet count is rows divided by EXCELMAX, rounded up. For example, with a limit of
            // 100, 200 rows give exactly 2 sheets and 201 give 3.
            if (dtCount > Constant.EXCELMAX)
            {
                dtSheetCount = (int)(dtCount / Constant.EXCELMAX);
                if (!(dtCount % Constant.EXCELMAX == 0))
                    dtSheetCount++;
            }
            else
                dtSheetCount = 1;
            // Builds one schema-only clone per chunk. With a single sheet, the loop adds dt itself
            // and exits.
            for (int t = 0; t < dtSheetCount; t++)
            {
                int a = (int)(Constant.EXCELMAX * t);
                long count = 0;
                if (dtSheetCount > 1)
                {
                    if (t != (dtSheetCount - 1))
                        count = Constant.EXCELMAX;
                    else
                        count = dtCount - Constant.EXCELMAX * t;
                }
                else
                {
                    newDt.Tables.Add(dt);
                    break;
                }
                DataTable tbb = new DataTable();
                tbb = dt.Clone();
                for (int x = 0; x < count; x++)
                {
                    DataRow drrb = tbb.NewRow();
                    drrb = dt.Rows[a];
                    tbb.Rows.Add(drrb.ItemArray);
                    a++;
                }
                newDt.Tables.Add(tbb);

            }
            for (int i = 0; i < dtSheetCount; i++)
            {
                // The first sheet uses SheetName as given, and each later one gets a suffix
                // numbered from 2.
                string sheet = i == 0 ? SheetName : SheetName + "_" + (i + 1);
                string cmdStr = SqlCreate(dt, sheet);
                conn_excel.Open();
                cmd_excel.CommandText = cmdStr;
                cmd_excel.ExecuteNonQuery();
                conn_excel.Close();
                OleDbDataAdapter oda = new OleDbDataAdapter("Select * From [" + sheet + "$]", conn_excel);
                DataTable target_dtbl = new DataTable();
                // Filling from the empty sheet gives target_dtbl the sheet's header columns, so
                // the rows added below match the insert command's parameters.
                oda.Fill(target_dtbl);
                oda.InsertCommand = SqlInsert(sheet, dt, conn_excel);
                //添加数据之前就已经对列进行了验证，所以不会出现不存在列。
                foreach (DataRow dr in newDt.Tables[i].Select(Filter))
                {
                    DataRow drr = target_dtbl.NewRow();
                    string kk;
                    foreach (DataColumn d in newDt.Tables[i].Columns)
                    {
                        kk = d.ColumnName;
                        drr[kk] = dr[kk];

                    }
                    string sendCotent = drr["彩信标题"].ToString();
                    if (sendCotent.Length > 255)
                    {
                        drr["彩信标题"] = sendCotent.Substring(0, 255);
                    }
                    target_dtbl.Rows.Add(drr);
                }
                oda.Update(target_dtbl);
                conn_excel.Close();
            }
        }

        /// <summary>
        /// app错误信息
        /// </summary>
        public static void WriteErrLog(string errTitle, Exception ex)
        {
            string ret = "";
            string sPath = "";
            try
            {

                // Date and time parts are joined without zero padding, so different moments can
                // give the same name. For example, month 1 with day 12 and month 11 with day 2
                // both give "112". FileMode.Create then overwrites the earlier file.
                sPath = fileLocation.getRootlogFile() + "\\log\\" + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString();
                sPath = sPath + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + ".txt";
                FileStream fs = new FileStream(sPath, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine("错误标题:" + errTitle + "\r\n");
                sw.WriteLine("错误信息:" + ex.Message + "\r\n");
                sw.WriteLine("错误内容:" + ex.StackTrace + "\r\n");
                sw.Flush();
                sw.Close(); fs.Close();
                ret = Constant.okStr;
            }
            catch
            {
                // The catch branch repeats the same write. If that also fails, the exception
                // propagates to the caller.
                sPath = fileLocation.getRootlogFile() + "\\log\\" + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString();
                sPath = sPath + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + ".txt";
                FileStream fs = new FileStream(sPath, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine("错误标题:" + errTitle + "\r\n");
                sw.WriteLine("错误信息:" + ex.Message + "\r\n");
                sw.WriteLine("错误内容:" + ex.StackTrace + "\r\n");
                sw.Flush();
                sw.Close(); fs.Close();
                ret = Constant.okStr;
            }
        }

        /// <summary>
        /// Writes a title and a plain message to a file with the "Err" prefix. FileMode.Append adds
        /// to the file when the same second-resolution name is used again.
        /// </summary>
        public static void WriteErrLog(string errTitle, string err)
        {
            string ret = "";
            string sPath = "";
            try
            {

                sPath = fileLocation.getRootlogFile() + "\\log\\Err" + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString();
                sPath = sPath + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + ".txt";
                FileStream fs = new FileStream(sPath, FileMode.Append);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine("错误标题:" + errTitle + "\r\n");
                sw.WriteLine("错误信息:" + err + "\r\n");
                sw.Flush();
                sw.Close(); fs.Close();
                ret = Constant.okStr;
            }
            catch
            {
                // Retries the identical write once. A second failure is not caught here.
                sPath = fileLocation.getRootlogFile() + "\\log\\Err" + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString();
                sPath = sPath + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + ".txt";
                FileStream fs = new FileStream(sPath, FileMode.Append);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine("错误标题:" + errTitle + "\r\n");
                sw.WriteLine("错误信息:" + err + "\r\n");
                sw.Flush();
                sw.Close(); fs.Close();
                ret = Constant.okStr;
            }
        }

        /// <summary>
        /// 单Sheet保存，对列大小没有限制
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="Filter"></param>
        /// <param name="FileName"></param>
        /// <param name="SheetName"></param>
        public static void SaveExcelOne(DataTable dt, string Filter, string FileName, string SheetName)
        {
            if (FileName == "")
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel 工作簿 (*.xls)|*.xls";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileName = saveFileDialog.FileName;
                }
                else
                {
                    return;
                }
            }

            try
            {
                File.Delete(FileName);
            }
            catch (Exception)
            {
                // This overload reports a failed delete with a MessageBox instead of PopupTip.
                MessageBox.Show("该文件已经存在，删除文件时出错！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            TableToExcel(FileName, dt, SheetName);
        }

        /// <summary>
        /// 取得连接excel的连接字符串
        /// </summary>
        /// <param name="excel">excel全路径</param>
        /// <returns></returns>
        public static string GetConnFromExcel(string excel)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + excel + "\";Extended Properties=\"Excel 8.0;HDR=YES\"";
        }

        /// <summary>
        /// Creates table tbname in the workbook and inserts the rows of tb one at a time with
        /// positional parameters. Any failure is rethrown as a plain Exception that carries only
        /// the original message.
        /// </summary>
        public static void TableToExcel(string excel, DataTable tb, string tbname)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(GetConnFromExcel(excel));
                string sqlCreate = "CREATE TABLE [" + tbname + "] (";
                foreach (object columnKeyName in tb.Columns)
                {
                    DataColumn c = (DataColumn)columnKeyName;
                    string dataTypeNow = c.DataType.Name;
                    // Only Decimal and Double columns keep a numeric type. Every other type, dates
                    // and integers included, is created as text.
                    switch (dataTypeNow)
                    {
                        case "Decimal":
                            sqlCreate += c.ColumnName + " Decimal,";
                            break;
                        case "Double":
                            sqlCreate += c.ColumnName + " Double,";
                            break;
                        default:
                            sqlCreate += c.ColumnName + " string,";
                            break;
                    }
                }
                // Drops the trailing comma left by the loop before closing the column list.
                sqlCreate = sqlCreate.Substring(0, sqlCreate.Length - 1) + ")";
                OleDbCommand cmd = new OleDbCommand(sqlCreate, conn);
                conn.Open();
                cmd.ExecuteNonQuery();
                foreach (DataRow dr in tb.Rows)
                {
                    string sqlInsertColumns = "";
                    string sqlInsertValues = "";
                    List<object> sqlInsertParams = new List<object>();
                    foreach (object columnKeyName in tb.Columns)
                    {
                        DataColumn columnKey = (DataColumn)columnKeyName;
                        sqlInsertColumns += columnKey.ColumnName + ",";
                        // A DBNull value is written as a literal null with no parameter, so the
                        // number of ? markers always matches the number of parameters added.
                        if (dr[columnKey.ColumnName] == DBNull.Value)
                        {
                            sqlInsertValues += "null,";
                        }
                        else
                        {
                            string dataType = columnKey.DataType.Name;
                            switch (dataType)
                            {
                                case "Decimal":
                                    // Numbers are rounded to two places with midpoint values
                                    // rounded away from zero. For example, 2.345 becomes 2.35 and
                                    // -2.345 becomes -2.35.
                                    sqlInsertParams.Add(Math.Round((decimal)dr[columnKey.ColumnName], 2, MidpointRounding.AwayFromZero));
                                    break;
                                case "Double":
                                    sqlInsertParams.Add(Math.Round((double)dr[columnKey.ColumnName], 2, MidpointRounding.AwayFromZero));
                                    break;
                                case "DateTime":
                                    // Dates are sent as short date strings in the current culture,
                                    // which matches the text type chosen for them in CREATE TABLE.
                                    sqlInsertParams.Add(((DateTime)dr[columnKey.ColumnName]).ToShortDateString());
                                    break;
                                default:
                                    sqlInsertParams.Add(dr[columnKey.ColumnName].ToString());
                                    break;
                            }
                            sqlInsertValues += "?,";

                        }
                    }
                    string sqlInsert = "insert into [" + tbname.ToString() + "] (" + sqlInsertColumns.Substring(0, sqlInsertColumns.Length - 1) + ") values (" + sqlInsertValues.Substring(0, sqlInsertValues.Length - 1) + ")";
                    OleDbCommand cdl = new OleDbCommand(sqlInsert, conn);
                    foreach (object sqlInsertParam in sqlInsertParams)
                    {
                        // OLE DB binds parameters by position, not by name, so adding them in
                        // column order matches each value to its ? marker.
                        cdl.Parameters.AddWithValue("?", sqlInsertParam);
                    }
                    cdl.ExecuteNonQuery();
                }
                conn.Close();
            }
            catch (Exception ee)
            {
                // Only the message survives the rethrow. The original exception type and stack
                // trace are not passed on.
                throw new Exception(ee.Message);
            }
        }

        /// <summary>
        /// 导出txt文件
        /// </summary>
        public static string SavetxtNote(string fPath, DataTable dt)
        {
            string msg = "";
            try
            {
                FileStream aFile = new FileStream(fPath, FileMode.Create);
                StreamWriter sw = new StreamWriter(aFile, System.Text.Encoding.Default);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Starting with column 0 and prefixing the rest with a comma gives no trailing
                    // separator. Values are not quoted, so a value that contains a comma adds a
                    // field to its line.
                    string allStr = dt.Rows[i][0].ToString();
                    for (int j = 1; j < dt.Columns.Count; j++)
                    {
                        allStr = (allStr + "," + dt.Rows[i][j].ToString());
                    }

                    sw.WriteLine(allStr);
                }

                sw.Flush();
                sw.Close();
                aFile.Close();


            }
            catch (Exception ex)
            {
                msg = ex.Message;
                PopupTip.tipError("系统异常！\r\n保存失败，请重新操作！");
            }
            return msg;
        }

        /// <summary>
        /// Removes from dt_v every row whose 列名 value is not a column name of dt.
        /// </summary>
        private static void CheckColumn(DataTable dt, DataTable dt_v)
        {
            DataRow dr;
            // Select() returns a snapshot array, so marking rows deleted inside the loop does not
            // disturb the iteration.
            DataRow[] list = dt_v.Select();
            for (int i = 0; i < list.Length; i++)
            {
                dr = list[i];
                if (!dt.Columns.Contains(dr["列名"].ToString()))
                {
                    dr.Delete();
                    continue;
                }
            }
            // AcceptChanges removes the rows marked by Delete from dt_v for good.
            dt_v.AcceptChanges();
        }

        /// <summary>
        /// Maps a CLR type to the Jet column type name used by SqlCreate. Integral types become
        /// Int, Double and Decimal become Double, and every other type becomes Char.
        /// </summary>
        private static string GetDataType(Type i)
        {
            string TypeShow;
            switch (i.Name)
            {
                case "String":
                    TypeShow = "Char";
                    break;
                case "Int32":
                    TypeShow = "Int";
                    break;
                case "Int64":
                    TypeShow = "Int";
                    break;
                case "Int16":
                    TypeShow = "Int";
                    break;
                case "Double":
                    TypeShow = "Double";
                    break;
                case "Decimal":
                    TypeShow = "Double";
                    break;
                default:
                    TypeShow = "Char";
                    break;
            }
            return TypeShow;
        }

        /// <summary>
        /// Maps a CLR type to the OleDbType for SqlInsert's parameters, using the same type
        /// grouping as GetDataType except that Decimal stays Decimal.
        /// </summary>
        private static OleDbType TypeToOleDbType(Type i)
        {
            OleDbType TypeShow;
            switch (i.Name)
            {
                case "String":
                    TypeShow = OleDbType.Char;
                    break;
                case "Int32":
                    TypeShow = OleDbType.Integer;
                    break;
                case "Int64":
                    TypeShow = OleDbType.Integer;
                    break;
                case "Int16":
                    TypeShow = OleDbType.Integer;
                    break;
                case "Double":
                    TypeShow = OleDbType.Double;
                    break;
                case "Decimal":
                    TypeShow = OleDbType.Decimal;
                    break;
                default:
                    TypeShow = OleDbType.Char;
                    break;
            }
            return TypeShow;
        }

        /// <summary>
        /// 生成建表语句
        /// </summary>
        /// <param name="SheetName"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static string SqlCreate(DataTable dt, string SheetName)
        {
            string cmdStr = "";
            try
            {

                // The table name is not bracketed, but each column name is. With HDR=YES, the new
                // table becomes a sheet whose header row holds these names.
                cmdStr = "CREATE TABLE " + SheetName + " (";
                foreach (DataColumn dc in dt.Columns)
                {
                    cmdStr = cmdStr + "[" + dc.ColumnName + "] " + GetDataType(dc.DataType) + " ,";
                }
                // Removes the trailing comma, leaving a space before the closing parenthesis.
                cmdStr = cmdStr.Substring(0, cmdStr.Length - 1);
                cmdStr = cmdStr + ")";
            }
            catch
            {
            }
            return cmdStr;
        }

        /// <summary>
        /// 生成插入语句
        /// </summary>
        /// <returns></returns>
        private static OleDbCommand SqlInsert(string SheetName, DataTable dt, OleDbConnection conn_excel)
        {

            string strSql = "INSERT INTO [" + SheetName + "$] (";

            foreach (object o in dt.Columns)
            {
                DataColumn dc = (DataColumn)o;

                strSql = strSql + "[" + dc.ColumnName + "] ";
                strSql = strSql + ",";
            }
            // Trims the final comma from the column list so that the VALUES clause can follow.
            strSql = strSql.Substring(0, strSql.Length - 1);
            strSql = strSql + ") VALUES (";

            foreach (DataColumn dc in dt.Columns)
            {
                strSql = strSql + "?,";
            }

            strSql = strSql.Substring(0, strSql.Length - 1);
            strSql = strSql + ")";

            OleDbCommand cmd = new OleDbCommand(strSql, conn_excel);
            // This loop and the ? loop both walk dt.Columns in the same order, so the parameters
            // line up with the markers. The adapter fills each parameter from the row column named
            // by the caption.
            foreach (object o in dt.Columns)
            {
                DataColumn dc = (DataColumn)o;

                cmd.Parameters.Add("@" + dc.Caption, TypeToOleDbType(dc.DataType), 0, dc.Caption);
            }


            return cmd;
        }
    }
}
