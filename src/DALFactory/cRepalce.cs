/*
 * Backs find-and-replace and duplicate-filter screens over the client table: fills combo boxes
 * from the custom field list, rewrites one field's values, lists or deletes duplicate clients by a
 * chosen field, and searches into a grid. Every statement is built as a string; quoted values go
 * through EscapeSql, while field names and group IDs are spliced in as given. Outcomes are shown
 * with PopupTip and returned as the message text.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using System.Data;
using System.Data.OleDb;
using System.Globalization;

namespace IXLETOR.DALFactory
{
    class cRepalce
    {
        public static void loadcmb(ComboBox cb)
        {
            DataTable dt = DbConnect.gettable("SELECT  AFieldCaption,AFieldName FROM JXT_CustomFields ");
            cb.DataSource = dt;
            cb.DisplayMember = "AFieldCaption";
            cb.ValueMember = "AFieldName";
        }
        public static void loadcmbAll(ComboBox cb)
        {
            DataTable dt = DbConnect.gettable("SELECT  AFieldCaption,AFieldName FROM JXT_CustomFields ");
            // Clone copies only the columns, so the two fixed rows come first and Merge appends
            // the custom fields after them; both fixed rows carry ClientName as their value.
            DataTable rt = dt.Clone();
            DataRow dr1 = rt.NewRow();
            dr1[0] = "姓";
            dr1[1] = "ClientName";
            rt.Rows.Add(dr1);
            DataRow dr2 = rt.NewRow();
            dr2[0] = "名";
            dr2[1] = "ClientName";
            rt.Rows.Add(dr2);
            rt.Merge(dt);

            cb.DataSource = rt;
            cb.DisplayMember = "AFieldCaption";
            cb.ValueMember = "AFieldName";
        }
        public static string replaceData(string field, string oldContent, string newContent)
        {
            string mag;
            string iStr = "";
            // The field goes in bare as a column name and the values are quoted with quotes
            // doubled, so O'Brien becomes 'O''Brien'.
            string sql = "update JXT_ClientInfo set " + field + "='" + EscapeSql(newContent) + "' where " + field + "='" + EscapeSql(oldContent) + "'";
            try
            {
                iStr = DbConnect.updatedata(sql);
                // updatedata answers "" when the text UPDATE fails (a Date/Time field): try it as dates.
                if (iStr == "") throw new InvalidOperationException(sql);
                if (iStr != "0")
                {
                    mag = "替换成功！";
                }
                else
                {
                    mag = "替换失败！";
                }
            }
            catch (Exception)
            {
                // OleDb binds ? placeholders by position, so the new value must be the first
                // parameter and the old value the second.
                sql = "update JXT_ClientInfo set " + field + "=? where " + field + "=?";
                try
                {
                    // Both strings are parsed with the invariant culture; text that is not a date
                    // throws, which lands in the inner catch, is logged and gives the retry
                    // message.
                    iStr = updateDates(sql, DateTime.Parse(newContent, CultureInfo.InvariantCulture), DateTime.Parse(oldContent, CultureInfo.InvariantCulture));
                    if (iStr != "0")
                    {
                        mag = "替换成功！";
                    }
                    else
                    {
                        mag = "替换失败！";
                    }
                }
                catch (Exception ex)
                {
                    mag = "替换失败，请重新操作！";
                    NoteImport.WriteErrLog(mag, ex);

                }
            }
            PopupTip.tipOK(mag);
            return mag;
        }
        public static DataTable fiterSelect(string AField, string on, string GroupID)
        {
            // Lists rows whose field value occurs more than once, except one kept row per value:
            // with on equal to "new" the smallest CID is kept, otherwise the largest. For CIDs 3,
            // 7 and 9 sharing a value, "new" returns 7 and 9, anything else returns 3 and 7.
            string strsql = "select ClientName as 姓名, Sex as 性别,MobilePhone as 手机号码,TelPhone as 私人电话,CompanyName as 公司名称,Birthday as 出生日期,ClientDept as 部门,ClientDuty as 职务,ClientQQ as QQ,ClientMSN as MSN,ClientEmail as 电子邮箱  from JXT_ClientInfo a  where (select count(0)  from JXT_ClientInfo b where b." + AField + " = a." + AField;
            DataTable dt;
            // GroupID "-1" means all groups; any other value, spliced in unquoted, limits the
            // count, the kept CID and the returned rows to that group.
            if (GroupID != "-1")
            {
                strsql = strsql + " and  GroupID=" + GroupID;
                strsql = strsql + ") > 1 and a.cid <> (select ";
                if (on == "new")
                {
                    strsql = strsql + "min(CID) from JXT_ClientInfo c where a." + AField + " = c." + AField + " and c.GroupID=" + GroupID + ") and GroupId=" + GroupID;
                }
                else
                {
                    strsql = strsql + "max(CID) from JXT_ClientInfo c where a." + AField + " = c." + AField + " and c.GroupID=" + GroupID + ") and GroupId=" + GroupID;
                }
            }
            else
            {
                strsql = strsql + ") > 1 and a.cid <> (select ";
                if (on == "new")
                {
                    strsql = strsql + "min(CID) from JXT_ClientInfo c where a." + AField + " = c." + AField + ")";
                }
                else
                {
                    strsql = strsql + "max(CID) from JXT_ClientInfo c where a." + AField + " = c." + AField + ")";
                }
            }
            dt = DbConnect.gettable(strsql);
            return dt;
        }
        public static string fiterData(string AField, string on, string GroupID)
        {
            string mag;
            // Builds the same predicate as fiterSelect but deletes, so the rows fiterSelect lists
            // are exactly those removed; a change to one needs the same change in the other.
            string strsql = "delete from JXT_ClientInfo a  where (select count(0)  from JXT_ClientInfo b where b." + AField + " = a." + AField;
            if (GroupID != "-1")
            {
                strsql = strsql + " and  GroupID=" + GroupID;
                strsql = strsql + ") > 1 and a.cid <> (select ";
                if (on == "new")
                {
                    strsql = strsql + "min(CID) from JXT_ClientInfo c where a." + AField + " = c." + AField + " and c.GroupID=" + GroupID + ") and GroupId=" + GroupID;
                }
                else
                {
                    strsql = strsql + "max(CID) from JXT_ClientInfo c where a." + AField + " = c." + AField + " and c.GroupID=" + GroupID + ") and GroupId=" + GroupID;
                }
            }
            else
            {
                strsql = strsql + ") > 1 and a.cid <> (select ";
                if (on == "new")
                {
                    strsql = strsql + "min(CID) from JXT_ClientInfo c where a." + AField + " = c." + AField + ")";
                }
                else
                {
                    strsql = strsql + "max(CID) from JXT_ClientInfo c where a." + AField + " = c." + AField + ")";
                }
            }
            try
            {
                // The affected count is not checked, so any run without an exception reports
                // success, even when nothing was deleted.
                DbConnect.updatedata(strsql);
                mag = "过滤成功！";
            }
            catch (Exception)
            {
                mag = "过滤失败！";
            }
            PopupTip.tipOK(mag);
            return mag;
        }
        public static void flData(string AField, string on, string GroupID)
        { }
        public static void findD(string dataStr, string fieldName, string vName, string begin, string end, DataGridView dgv, Label lb)
        {
            // Takes the columns of view vName whose Display flag is -1; an empty result returns at
            // once and leaves the grid as it was.
            DataTable dt = DbConnect.gettable("select AFieldName,AFieldCaption from JXT_CustomFields where CID in (select FieldID from JXT_ViewInfo where ViewName='" + EscapeSql(vName) + "' and Display=-1 order by DisplayOrder) ");
            if (dt.Rows.Count == 0)
                return;
            // CID leads the select list so rows stay identifiable; each field is aliased to its
            // caption and the CID column is hidden after binding.
            string strsql = " select  CID," + dt.Rows[0][0].ToString() + " as " + dt.Rows[0][1];
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                strsql = strsql + "," + dt.Rows[i][0].ToString() + " as " + dt.Rows[i][1];
            }
            strsql = strsql + " from JXT_ClientInfo where " + fieldName + " like ";
            // The flags anchor the pattern: with both limit texts, 138 searches LIKE '138' for an
            // exact match; with neither, LIKE '%138%' matches anywhere.
            if (begin == "限制开始")
                strsql = strsql + " '" + EscapeSql(dataStr);
            else
                strsql = strsql + " '%" + EscapeSql(dataStr);
            if (end == "限制结束")
                strsql += "' ";
            else
                strsql += "%' ";
            dgv.DataSource = DbConnect.gettable(strsql);
            dgv.Columns[0].Visible = false;
            lb.Text = "共" + dgv.Rows.Count.ToString() + "条";
        }
        public static void loadGroupName(ComboBox cmb)//绑定组名称到下拉列表
        {
            DataTable dt = Note.getNoteGroup();
            // Adds a last row holding -1 and 全部, so the combo can offer the -1 value that
            // fiterSelect and fiterData read as all groups.
            DataRow dr = dt.NewRow();
            dr[0] = "-1";
            dr[1] = "全部";
            dt.Rows.Add(dr);
            cmb.DataSource = dt;
            cmb.DisplayMember = "GroupName";
            cmb.ValueMember = "GID";
        }

        private static string EscapeSql(string value)    //转义单引号，防止SQL注入
        {
            // Doubles each single quote so a value stays inside its quoted literal; null passes
            // through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string updateDates(string sql, DateTime newValue, DateTime oldValue)    //按日期参数执行更新
        {
            // Opens its own connection and closes it in finally, so it closes even when the update
            // throws; the exception still reaches replaceData's inner catch.
            OleDbConnection myConnection = DbConnect.getConnection();
            try
            {
                OleDbCommand myCommand = new OleDbCommand(sql, myConnection);
                myCommand.Parameters.Add("@newValue", OleDbType.Date).Value = newValue;
                myCommand.Parameters.Add("@oldValue", OleDbType.Date).Value = oldValue;
                myConnection.Open();
                // The affected row count is returned as text so replaceData can apply the same "0"
                // test as for updatedata.
                return myCommand.ExecuteNonQuery().ToString();
            }
            finally
            {
                myConnection.Close();
            }
        }
    }
}
