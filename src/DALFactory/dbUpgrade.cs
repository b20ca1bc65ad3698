/*
 * Supports upgrading an older Access client database into a new one through the Jet 4.0 OLE DB
 * provider. searchKey finds an installed program's folder in the registry uninstall list. checkDB
 * probes the old file by querying the five tables the migration needs, and returns either a
 * confirmation prompt with client and group counts or a damage message. DBMigrate copies groups,
 * clients, custom-field definitions and view settings. It opens the old file into the static
 * oldCon, which getDt reads from, and writes through the caller's connection held in newCon. Each
 * section loads the old rows, empties the matching new table and inserts the rows one literal SQL
 * statement at a time.
 */
using System;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Data;

namespace IXLETOR.DALFactory
{
    public static class dbUpgrade
    {
        /// <summary>
        /// Returns the InstallLocation of the first uninstall entry whose DisplayName starts with
        /// softname and has a non-empty location. When nothing matches, it returns an empty string.
        /// </summary>
        public static string searchKey(string softname)
        {
            string installPath = "";
            using (RegistryKey outKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall", false))
            {
                if (outKey != null)
                {
                    foreach (var innerKey in outKey.GetSubKeyNames())
                    {
                        using (var inKey = outKey.OpenSubKey(innerKey, false))
                        {
                            if (inKey != null)
                            {
                                var DisplayName = inKey.GetValue("DisplayName", "").ToString();
                                // installPath is overwritten for every entry, so the final return
                                // of "" keeps a non-matching last entry's location from leaking
                                // out.
                                installPath = inKey.GetValue("InstallLocation", "").ToString();
                                if (!string.IsNullOrEmpty(installPath))
                                    if (DisplayName.StartsWith(softname))
                                        return installPath;
                            }
                        }
                    }
                }
            }
            return "";
        }

        public static string checkDB(string dbPath)
        {
            OleDbConnection myCon = null;
            // -1 stays as the displayed count if a count query returns no row.
            int recordCount = -1;
            int groupCount = -1;
            string strTip = "";
            try
            {
                string conString = "Data Source='" + @dbPath + "';Jet OLEDB:database password=YOUR_DB_PASSWORD; Provider='Microsoft.Jet.OLEDB.4.0';User ID=Admin";
                myCon = new OleDbConnection(conString);

                OleDbCommand myCom = new OleDbCommand();
                string wakeDefineSql = "select * from JXT_WakeDefine ";
                string clientInfoCountSql = "select count(*) from JXT_ClientInfo ";
                // Jet SQL has no COUNT(DISTINCT ...), so the distinct IDs are selected in a
                // subquery and counted outside it.
                string groupInfoCountSql = "select count(a.ID) from (select distinct ID from JXT_GroupInfo) as a ";

                string customFieldsSql = "SELECT  ATableName,AFieldName,AFieldCaption,AFieldType,ADisplayWidth,BasicField,ID FROM JXT_CustomFields ";
                string viewInfoSql = "SELECT ViewName,FieldID,Display,DisplayOrder FROM JXT_ViewInfo  ";
                myCom.Connection = myCon;
                myCon.Open();

                // Readers are opened and closed at once only so that a missing table throws and
                // lands in the catch block. Each reader is closed before the next ExecuteReader,
                // because the command's connection allows one open reader at a time.
                myCom.CommandText = wakeDefineSql;
                OleDbDataReader myReader = myCom.ExecuteReader();//判断是否存在此表
                myReader.Close();

                myCom.CommandText = clientInfoCountSql;
                OleDbDataReader myReader2 = myCom.ExecuteReader();//统计客户信息的数量
                if (myReader2.Read())
                    recordCount = int.Parse(myReader2[0].ToString());
                myReader2.Close();

                myCom.CommandText = groupInfoCountSql;
                OleDbDataReader myReader3 = myCom.ExecuteReader();//统计分组的数量，包括都未设置的情况
                if (myReader3.Read())
                    groupCount = int.Parse(myReader3[0].ToString());
                myReader3.Close();

                myCom.CommandText = customFieldsSql;
                OleDbDataReader myReader4 = myCom.ExecuteReader();//判断是否存在此表
                myReader4.Close();

                myCom.CommandText = viewInfoSql;
                OleDbDataReader myReader5 = myCom.ExecuteReader();//判断是否存在此表
                myReader5.Close();

                myCon.Close();
                // The prompt embeds both counts, for example 12 clients and 3 groups, or -1 where
                // a count row was absent.
                strTip = string.Format("通讯录共有{0}条客户信息，{1}个分组，现在是否升级?", recordCount, groupCount);
            }
            catch (Exception e)
            {
                // Any failure, such as a wrong file, a wrong password or a missing table, is
                // turned into a returned message instead of an exception, so callers only ever get
                // text back.
                strTip = "捷信通1.0版数据库受损，无法升级！\r\n错误原因：" + e.Message.ToString();
            }
            finally
            {
                //关闭连接
                if (myCon != null) myCon.Close();
            }
            return strTip;
        }

        /// <summary>
        /// Static state shared with getDt: getDt always reads through oldCon, so oldCon must be
        /// assigned and opened before any getDt call.
        /// </summary>
        static OleDbConnection oldCon = null;
        static OleDbConnection newCon = null;
        /// <summary>
        /// Only builds the connection; the caller must open it.
        /// </summary>
        static OleDbConnection getCon(string conStr)
        {
            string conn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + conStr + @"';jet OleDB:Database Password=YOUR_DB_PASSWORD ";
            OleDbConnection myCon = new OleDbConnection(conn);
            return myCon;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal, for example it's
        /// becomes it''s. DBNull is not null and its ToString gives "", so database nulls also come
        /// out as an empty string.
        /// </summary>
        static string sqlEscape(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        public static void DBMigrate(string oldFile, OleDbConnection nCon)
        {
            try
            {
                // Both connections are opened before any reads or writes, because getDt and myCom
                // use them directly.
                oldCon = getCon(oldFile);
                newCon = nCon;
                oldCon.Open();
                newCon.Open();

                OleDbCommand myCom = new OleDbCommand();
                myCom.Connection = newCon;
                #region 迁移分组
                //迁移分组
                DataTable dtOldGroup = getDt("select ID,GroupName,ParentID from JXT_GroupInfo ");
                myCom.CommandText = "delete from JXT_GroupInfo";
                myCom.ExecuteNonQuery();
                // The old group ID is written into the new GID column, and all three values are
                // inserted as quoted text.
                string strSql = "INSERT INTO JXT_GroupInfo (GID, GroupName, ParentID )VALUES ( '";
                string strSql2 = "";
                for (int i = 0; i < dtOldGroup.Rows.Count; i++)
                {
                    strSql2 = sqlEscape(dtOldGroup.Rows[i][0]) +"','"+ sqlEscape(dtOldGroup.Rows[i][1])+"','"+sqlEscape(dtOldGroup.Rows[i][2])+"') ";
                    myCom.CommandText = strSql + strSql2;
                    myCom.ExecuteNonQuery();
                }
                #endregion

                #region 迁移客户信息
                myCom.CommandText = "delete from JXT_ClientInfo ";
                myCom.ExecuteNonQuery();
                //迁移客户信息
                string oldClientSql = "select ClientName,Sex,Birthday,ClientNationalID,MobilePhone,TelPhone,ClientQQ,ClientMSN,ClientEmail,Remark,ClientAddress,CompanyName,";
                oldClientSql += "ClientDept,ClientDuty,CompanyPhone,CompanyFax,CompanyEmail,CompanyWeb,CompanyAddress,CompanyPostalCode,GroupID,CustomFieldStr0,CustomFieldStr1,";
                oldClientSql += "CustomFieldStr2,CustomFieldStr3,CustomFieldStr4,CustomFieldStr5,CustomFieldStr6,CustomFieldStr7,CustomFieldInt0,CustomFieldInt1,CustomFieldInt2,";//到自定义数字2
                oldClientSql += "CustomFieldInt3,CustomFieldInt4,CustomFieldInt5,CustomFieldInt6,CustomFieldInt7,CustomFieldDT0,CustomFieldDT1,CustomFieldDT2,CustomFieldDT3,CustomFieldDT4,CustomFieldDT5,";
                oldClientSql += "CustomFieldDT6,CustomFieldDT7,CustomFieldBL0,CustomFieldBL1,CustomFieldBL2,CustomFieldBL3,CustomFieldBL4,CustomFieldBL5,CustomFieldBL6,CustomFieldBL7 from JXT_ClientInfo ";

                // Column positions in this select must match the insert list below one for one,
                // because the row loop addresses values by index. Old ClientNationalID maps to new
                // ClientNationID at index 3.
                DataTable dtOldClient = getDt(oldClientSql);
                string strNewClientBefore = "insert into JXT_ClientInfo (";
                strNewClientBefore += " ClientName,Sex,Birthday,ClientNationID,MobilePhone,TelPhone,ClientQQ,ClientMSN,ClientEmail,Remark,ClientAddress,CompanyName,";
                strNewClientBefore += "ClientDept,ClientDuty,CompanyPhone,CompanyFax,CompanyEmail,CompanyWeb,CompanyAddress,CompanyPostalCode,GroupID,CustomFieldStr0,CustomFieldStr1,";
                strNewClientBefore += "CustomFieldStr2,CustomFieldStr3,CustomFieldStr4,CustomFieldStr5,CustomFieldStr6,CustomFieldStr7,CustomFieldInt0,CustomFieldInt1,CustomFieldInt2,";//到自定义数字2
                strNewClientBefore += "CustomFieldInt3,CustomFieldInt4,CustomFieldInt5,CustomFieldInt6,CustomFieldInt7,CustomFieldDT0,CustomFieldDT1,CustomFieldDT2,CustomFieldDT3,CustomFieldDT4,CustomFieldDT5,";
                strNewClientBefore += "CustomFieldDT6,CustomFieldDT7,CustomFieldBL0,CustomFieldBL1,CustomFieldBL2,CustomFieldBL3,CustomFieldBL4,CustomFieldBL5,CustomFieldBL6,CustomFieldBL7) values(";
                string strFinal = "";
                strSql2 = "";
                for (int i = 0; i < dtOldClient.Rows.Count; i++)
                {
                    strSql2 = "";
                    // Indexes 0 and 1, ClientName and Sex, go in as quoted text.
                    for (int j = 0; j < 2; j++)
                    {
                        strSql2 = strSql2 + "'" + sqlEscape(dtOldClient.Rows[i][j]) + "',";
                    }
                    //把生日的空值设置成null
                    if (dtOldClient.Rows[i][2].ToString() == "")
                    {
                        strSql2 = strSql2.TrimEnd('\'');
                        strSql2 += "null,";
                    }
                    else
                    {
                        strSql2 = strSql2 + "'" + sqlEscape(dtOldClient.Rows[i][2]) + "',";
                    }
                    // Indexes 3 to 19, ClientNationalID through CompanyPostalCode, are quoted
                    // text.
                    for (int j = 3; j < 20; j++)
                    {
                        strSql2 = strSql2 + "'" + sqlEscape(dtOldClient.Rows[i][j]) + "',";
                    }
                    strSql2 = strSql2.TrimEnd('\'');
                    // Numeric and boolean values are inlined without quotes or escaping. An empty
                    // GroupID or custom number becomes null; an empty boolean yields ",," and the insert fails.
                    strSql2 = strSql2 + (dtOldClient.Rows[i][20].ToString() == "" ? "null" : dtOldClient.Rows[i][20].ToString()) + ",";
                    // Indexes 21 to 28 are CustomFieldStr0 to CustomFieldStr7, quoted.
                    for (int j = 21; j < 29; j++)
                    {
                        strSql2 = strSql2 + "'" + sqlEscape(dtOldClient.Rows[i][j]) + "',";
                    }
                    strSql2 = strSql2.TrimEnd('\'');
                    // Indexes 29 to 36 are CustomFieldInt0 to CustomFieldInt7, written unquoted or
                    // as null.
                    for (int j = 29; j < 37; j++)
                    {
                        strSql2 = strSql2 + (dtOldClient.Rows[i][j].ToString() == "" ? "null" : dtOldClient.Rows[i][j].ToString()) + ","; //自定义数字结尾处加逗号
                    }//到37结束
                    // Indexes 37 to 44 are CustomFieldDT0 to CustomFieldDT7.
                    for (int j = 37; j < 45; j++)
                    {
                        if (dtOldClient.Rows[i][j].ToString() == "") //使空日期改成NULL (不能为空日期)
                            strSql2 = strSql2 + "null,";
                        else
                            strSql2 = strSql2 + "'" + sqlEscape(dtOldClient.Rows[i][j]) + "',";
                    }
                    strSql2 = strSql2.TrimEnd('\'');
                    // Indexes 45 to 52 are CustomFieldBL0 to CustomFieldBL7. A boolean's ToString
                    // gives True or False, which Jet SQL takes as literals.
                    for (int j = 45; j < 53; j++)
                    {
                        strSql2 = strSql2 + dtOldClient.Rows[i][j] + ",";
                    }
                    strFinal = strNewClientBefore + strSql2;
                    // Every value above ends with a comma, so one trailing comma is removed here
                    // before the closing parenthesis. For example "...,True," becomes "...,True)
                    // ".
                    strFinal = strFinal.TrimEnd(',') + ") ";//最后除去逗号补上后半
                    myCom.CommandText = strFinal;
                    myCom.ExecuteNonQuery();
                }
                #endregion

                #region 迁移自定义字段

                DataTable dtOldCustom = getDt("SELECT  ATableName,AFieldName,AFieldCaption,AFieldType,ADisplayWidth,BasicField,ID FROM JXT_CustomFields ");
                myCom.CommandText = "delete from JXT_CustomFields";
                myCom.ExecuteNonQuery();
                string strCustomBefore = "INSERT INTO JXT_CustomFields (ATableName,AFieldName,AFieldCaption,AFieldType,ADisplayWidth,BasicField,Display,CID )VALUES ( '";
                string strCustomLast = "";
                for (int i = 0; i < dtOldCustom.Rows.Count; i++)
                {
                    strCustomLast = sqlEscape(dtOldCustom.Rows[i][0]) + "','"+ sqlEscape(dtOldCustom.Rows[i][1]) + "','"+sqlEscape(dtOldCustom.Rows[i][2])+"','";//前部分
                    // Width and BasicField are inlined unquoted. Column 5 fills both BasicField
                    // and Display, so a field shows only if it was basic, and the old ID goes into
                    // CID.
                    strCustomLast += sqlEscape(dtOldCustom.Rows[i][3]) + "',"+ dtOldCustom.Rows[i][4].ToString()+","+ dtOldCustom.Rows[i][5].ToString()+"," + dtOldCustom.Rows[i][5].ToString()+"," + dtOldCustom.Rows[i][6].ToString()+") ";
                    myCom.CommandText = strCustomBefore + strCustomLast;
                    myCom.ExecuteNonQuery();
                }
                //修正身份证号
                myCom.CommandText = "UPDATE JXT_CustomFields SET AFieldName = 'ClientNationID' WHERE AFieldName='ClientNationalID' ";
                myCom.ExecuteNonQuery();
                //修改姓名和自定义文本/数字的Caption
                myCom.CommandText = "UPDATE JXT_CustomFields SET AFieldCaption = '姓名' WHERE AFieldName='ClientName' ";
                myCom.ExecuteNonQuery();
                // Eight slots, 0 to 7, matching the CustomFieldStr and CustomFieldInt columns, get
                // default captions.
                for (int i = 0; i < 8; i++)
                {
                    strCustomLast = "UPDATE JXT_CustomFields SET AFieldCaption = '自定义文本" + i.ToString() + "' WHERE AFieldName='CustomFieldStr" + i.ToString() + "' ";
                    myCom.CommandText = strCustomLast;
                    myCom.ExecuteNonQuery();
                    strCustomLast = "UPDATE JXT_CustomFields SET AFieldCaption = '自定义数字" + i.ToString() + "' WHERE AFieldName='CustomFieldInt" + i.ToString() + "' ";
                    myCom.CommandText = strCustomLast;
                    myCom.ExecuteNonQuery();
                }
                //增加分组字段
                myCom.CommandText = "INSERT INTO JXT_CustomFields ( ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display )VALUES ('JXT_ClientInfo', 'GroupID', '分组', '数字', 100, true, true) ";
                myCom.ExecuteNonQuery();
                #endregion

                #region 迁移常用字段
                DataTable dtOldView = getDt("SELECT ViewName,FieldID,Display,DisplayOrder FROM JXT_ViewInfo ");
                myCom.CommandText =  "delete from JXT_ViewInfo";
                myCom.ExecuteNonQuery();
                string strViewBefore = "insert into JXT_ViewInfo(ViewName,FieldID,Display,DisplayOrder)values(";
                strCustomLast = "";
                for (int i = 0; i < dtOldView.Rows.Count; i++)
                {
                    // FieldID, Display and DisplayOrder are inlined unquoted, so they must hold
                    // numeric or boolean text.
                    strCustomLast = "'" + sqlEscape(dtOldView.Rows[i][0]) + "'," + dtOldView.Rows[i][1].ToString() + "," + dtOldView.Rows[i][2].ToString() + "," + dtOldView.Rows[i][3].ToString() + ") ";
                    myCom.CommandText = strViewBefore + strCustomLast;
                    myCom.ExecuteNonQuery();
                }
                #endregion
                // The success tip appears only if every section finished. An exception at any step
                // jumps to the empty catch, so the later sections do not run and no message is
                // shown. Rows already written stay, because no transaction wraps the steps.
                newCon.Close();
                PopupTip.tipOK("迁移完成！");
            }
            catch
            {
            }
            finally
            {
                // Also closes the caller's connection nCon through newCon, so callers must reopen
                // it if they keep using it.
                if (oldCon != null) oldCon.Close();
                if (newCon != null) newCon.Close();
            }
        }

        /// <summary>
        /// Reads from oldCon, which DBMigrate has already opened. Fill leaves an already open
        /// connection open, so the reads can follow one another.
        /// </summary>
        static DataTable getDt(string sql)
        {
            DataTable dt = new DataTable();
            OleDbCommand myCom = new OleDbCommand(sql);
            myCom.Connection = oldCon;
            OleDbDataAdapter da = new OleDbDataAdapter(myCom);
            da.Fill(dt);
            return dt;
        }

    }
}
