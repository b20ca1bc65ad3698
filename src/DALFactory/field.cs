/*
 * Reads and writes rows of JXT_CustomNotify, which is keyed to rows of JXT_CustomFields, through
 * DbConnect, building every SQL statement by string concatenation. Text values pass through
 * SqlText and numeric ones through SqlNumber before they are spliced in. getadp builds the adapter
 * that getFielddt fills and binds to a grid, so the two are used together. The update and delete
 * helpers return whatever DbConnect reports.
 */
using System;
using System.Windows.Forms;
using IXLETOR.DALFactory;
using System.Data;
using System.Data.OleDb;

namespace IXLETOR.DALFactory
{
    class field
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null becomes
        /// an empty string.
        /// </summary>
        private static string SqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }
        /// <summary>
        /// Yields a bare token: a long in canonical form ("007" gives "7"), a bool as True or
        /// False, and "0" for anything else, null included.
        /// </summary>
        private static string SqlNumber(string s)
        {
            long n;
            bool b;
            if (long.TryParse(s, out n))
                return n.ToString();
            if (bool.TryParse(s, out b))
                return b ? "True" : "False";
            return "0";
        }
        public static DataTable getFielddt(DataGridView dv, OleDbDataAdapter adp)
        {
            DataTable dt = new DataTable();
            adp.Fill(dt);
            // Registers with the adapter so a later Update on it can generate commands from the
            // SELECT; the variable itself is never read again.
            OleDbCommandBuilder objCmdBulider = new OleDbCommandBuilder(adp);
            BindingSource objBindingSource = new BindingSource();
            objBindingSource.DataSource = dt;
            dv.DataSource = objBindingSource;
            // Column indexes follow getadp's select order: CID at 0 is hidden and the field type
            // at 3 is read-only.
            dv.Columns[3].ReadOnly = true;
            dv.Columns[0].Visible = false;
            return dt;
        }
        public static OleDbDataAdapter getadp()
        {
            OleDbConnection con = DbConnect.getConnection();
            String strSelection = "SELECT CID, Display as 是否显示,AFieldCaption as 字段名称,AFieldType  as 字段类型  from JXT_CustomFields where BasicField=0 ";
            OleDbDataAdapter adp = new OleDbDataAdapter(strSelection, con);
            return adp;
        }
         public static DataTable getDate()
        {
            // Only displayed (-1), non-basic fields whose type is the date type.
            DataTable dt=DbConnect.gettable("SELECT CID,AFieldCaption from JXT_CustomFields where AFieldType='日期' and Display=-1  and  BasicField=0 ");
            return dt;
        }
        public static String InsertCustom(string CfID,string cy,string cm,string cc,string cf)
        {
            string isok;
            //检查是否存在
            string selCustom = "select * from JXT_CustomNotify where CCustomfieldID =" + SqlNumber(CfID);
            // A field id that already has a row gets the message back instead of a second insert.
            if (DbConnect.checkExist(selCustom))
            {
                isok = "该字段已经设置过提醒！";
            }
            else
            {
                // All five values go in as quoted text, the field id included.
                string insertCustom = "insert into JXT_CustomNotify(CCustomfieldID,CIgnoreYear,CIgnoreMonth,CContent,ViewForm)" +
                                "values('" + SqlText(CfID) + "','" + SqlText(cy) + "','" + SqlText(cm) + "','" + SqlText(cc)+ "','" + SqlText(cf) + "') ";
                                 DbConnect.insertRow(insertCustom);
                                 // "OK" is the only success result; any other string is a message.
                                 isok = "OK";
            }
            return isok;
        }
         public static DataTable getNotify()
         {
            DataTable dt=DbConnect.gettable("SELECT JXT_CustomNotify.CID, JXT_CustomFields.AFieldCaption as 字段名称,JXT_CustomNotify.CIgnoreYear as 忽略年份,JXT_CustomNotify.CIgnoreMonth as 忽略月份,JXT_CustomNotify.CContent as 提醒内容,JXT_CustomNotify.ViewForm as 显示窗口  FROM JXT_CustomFields INNER JOIN JXT_CustomNotify ON JXT_CustomFields.CID = JXT_CustomNotify.CCustomfieldID ");
            return dt;
         }

        public static String updateYear(string cy,string cid)
        {
            // Non-numeric input such as "abc" stores 0, and the same happens to a bad id, which
            // then matches CID=0.
            string strUpt = "update JXT_CustomNotify set CIgnoreYear=" + SqlNumber(cy) + " where CID=" + SqlNumber(cid) + " ";
            string upok= DbConnect.updatedata(strUpt);
            return upok;
        }
         public static String updateMonth(string cm, string cid)
        {
            string strUpt = "update JXT_CustomNotify set CIgnoreMonth=" + SqlNumber(cm) + " where CID=" + SqlNumber(cid) + " ";
            string upok= DbConnect.updatedata(strUpt);
            return upok;
        }
         public static String updateContent(string cc, string cid)
        {
            string strUpt = "update JXT_CustomNotify set CContent='" + SqlText(cc) + "' where CID=" + SqlNumber(cid) + " ";
            string upok= DbConnect.updatedata(strUpt);
            return upok;
        }
         public static String updateViewForm(string vm, string cid)
        {
            string strUpt = "update JXT_CustomNotify set ViewForm='" + SqlText(vm) + "' where CID=" + SqlNumber(cid) + " ";
            string upok= DbConnect.updatedata(strUpt);
            return upok;

        }
         /// <summary>
         /// Deletes by the notify row's own CID, not by the custom field id.
         /// </summary>
         public static String delCustomField(string id)
         {
            string strDel="delete from JXT_CustomNotify where CID=" + SqlNumber(id) + " ";
            string delok= DbConnect.delData(strDel);
            return delok;
         }
         public static bool checkFName(string cName)
         {
            
             // Exact caption match over all custom fields, basic ones included.
             string sql = "SELECT * from JXT_CustomFields where AFieldCaption='" + SqlText(cName) + "' ";
             bool checkname = DbConnect.checkExist(sql);
             return checkname;
         }

    }
}
