/*
 * Reads and writes the JXT_ViewInfo table, where a named view is a set of rows, one per field,
 * each holding a field ID, a display flag and a display order. addView turns field captions into
 * IDs through getFieldID and inserts one row per ID. loadView joins the rows back to
 * JXT_CustomFields to fill a CheckedListBox in DisplayOrder and checks the displayed fields.
 * Caller-supplied strings go into the SQL text only after Quote doubles their single quotes.
 * delView and addView catch exceptions and return message strings instead of throwing.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
namespace IXLETOR.DALFactory
{
    class view
    {
        /// <summary>
        /// 获取所有的视图名称资料
        /// </summary>
        /// <returns></returns>
        public static DataTable getViewName()
        {
            // Each view is stored as one row per field, so distinct collapses the rows to one per
            // view name.
            string strSQL = "SELECT distinct ViewName FROM JXT_ViewInfo ";
            

            DataTable dt = DbConnect.gettable(strSQL);
            return dt;
        }

        //转义SQL字符串中的单引号
        private static string Quote(object value)
        {
            // Doubling every single quote keeps the value inside its SQL literal, so it's becomes
            // it''s.
            string s = Convert.ToString(value);
            return s == null ? "" : s.Replace("'", "''");
        }

        //删除一条视图
        public static string delView(string vName)
        {
            string msg;
            // Removes every row with this name, which deletes all of the view's fields at once.
            string sql = "delete from JXT_ViewInfo where ViewName ='" + Quote(vName) + "' ";
           
            // Callers get "OK" on success; any exception, including a connection failure, yields
            // the fixed error text instead.
            try
            {
                //执行删除视图
                DbConnect.delData(sql);

                msg = "OK";
            }
            catch (Exception e)
            {
                msg = "系统异常！";
            }
            return msg;
        }

        //绑定视图名称下拉框
        public static void cmbNameBind(ComboBox cmbViewName)
        {
            // Setting the source to null first drops the old binding so the new table is applied
            // fresh. Both the display text and the value are the ViewName column, with one entry
            // per distinct name.
            cmbViewName.DataSource = null;
            cmbViewName.DataSource = getViewName();
            cmbViewName.DisplayMember = "ViewName";
            cmbViewName.ValueMember = "ViewName";
        }

        /// <summary>
        /// Replaces the checklist items with the first column of each row from Note.getExcelField,
        /// all unchecked.
        /// </summary>
        public static void cblFieldBind(CheckedListBox cblf)
        {
            cblf.Items.Clear();
            DataTable dt = Note.getExcelField();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cblf.Items.Add(dt.Rows[i][0].ToString());
            }
        }
        //增加一条视图信息
        public static string addView(System.Collections.ArrayList alName, System.Collections.ArrayList alIndex, System.Collections.ArrayList alDiaplsy, string vName)
        {
            string msg;

            // One connection is opened before the loop and reused for every insert.
            OleDbConnection cn = DbConnect.getConnection();
            
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cn;

            // The result is paired with alDiaplsy and alIndex by position, so every caption in
            // alName must resolve to an ID for the three lists to line up.
            System.Collections.ArrayList alID = getFieldID(alName);
            //insert into  IXLETOR_ViewInfo (ViewName,FieldId,Display,DisplayOrder) values('test','IXLETOR001_20100921162041','True','1')
            string sql1 = "insert into  JXT_ViewInfo (ViewName,FieldId,Display,DisplayOrder) values('" + Quote(vName) + "','";
            try
            {
                cn.Open();
                // Runs one INSERT per field. A view with two fields gets two rows, each holding
                // the view name, the field ID, the display flag text and the order value.
                for (int i = 0; i < alID.Count; i++)
                {
                    string sql2 = Quote(alID[i]) + "','" + Quote(alDiaplsy[i]) + "','" + Quote(alIndex[i]) + "')";
                    cmd.CommandText = sql1 + sql2;
                    cmd.ExecuteNonQuery();

                }
                cn.Close();
                msg = "操作成功！";
            }
            catch (Exception e)
            {
                msg = "系统异常！";
            }

            return msg;
        }
        //首先根据fieldName求fieldID
        /// <summary>
        /// 根据FieldName求ID
        /// </summary>
        /// <param name="cName">FieldName</param>
        /// <returns>返回FieldCap的FieldID</returns>
        public static ArrayList getFieldID(ArrayList cName)
        {
            ArrayList al = new ArrayList();

            System.Collections.Hashtable h = new System.Collections.Hashtable();
            // Builds a caption-to-CID lookup from all custom fields.
            DataTable dt = DbConnect.gettable("select CID,AFieldCaption from JXT_CustomFields ");
                foreach (DataRow r in dt.Rows)
                {
                    // A duplicate caption keeps the ID of the last custom field read with it.
                    h[r[1]] = r[0];
                }

                // For each requested caption, scans every lookup entry and compares string forms.
                // Keys are unique, so a caption adds at most one ID and an unmatched caption adds
                // none. For example, ["Name","Phone"] with only "Phone" defined yields one ID.
                for (int i = 0; i < cName.Count; i++)
                {
                    foreach (System.Collections.DictionaryEntry de in h)
                    {
                        if (de.Key.ToString()==cName[i].ToString())
                        {
                            al.Add(de.Value.ToString());
                        }
                        else
                        {
                        }

                    }
                }
           
            return al;

        }

        //检查当前视图是否存在
        /// <summary>
        /// 判断视图名是否存在
        /// </summary>
        /// <param name="vname"></param>
        /// <returns></returns>
        public static bool checkExist(string vname)
        {
            bool bl;
            string sql = "select * from JXT_ViewInfo where  ViewName ='" + Quote(vname) + "' ";
            bl = DbConnect.checkExist(sql);
            return bl;
            
        }

        //加载视图
        public static void loadView(string name, CheckedListBox clb)
        {
            // The inner join skips view rows whose FieldID no longer exists in
            // IXLETOR_CustomFields.
            string sql = "SELECT a.AFieldCaption, b.Display FROM JXT_CustomFields a INNER JOIN JXT_ViewInfo b ON a.CID = b.FieldID where b.ViewName='" + Quote(name) + "' order by b.DisplayOrder asc ";
            

            DataTable dt = DbConnect.gettable(sql);
            // A null table leaves the list as it was; otherwise the existing items are replaced.
            if (dt != null)
            {
                clb.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    clb.Items.Add(dt.Rows[i][0].ToString());
                    // Only a Display value whose text is exactly "True" checks the item; anything
                    // else, including DBNull, leaves it unchecked.
                    if (dt.Rows[i][1].ToString() == "True")
                    {
                        // Index i matches the item just added, because the list was cleared before
                        // the loop and items are added in row order.
                        clb.SetItemChecked(i, true);
                    }
                }
            }

            
        }

    }
}
