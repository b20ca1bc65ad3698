using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.IO.Compression;

namespace IXLETOR.DALFactory
{
    /// <summary>
    /// 彩信详细：取出信箱中保存的彩信包（SmsContent，zip），写入 Zip 目录并解压到 UnZip 目录
    /// </summary>
    class MMSIndetail
    {
        /// <summary>
        /// 解压彩信文件。zipDir 存放彩信包 mms.zip，unzipDir 存放解压出的 smil、文字、图片和声音
        /// </summary>
        public static void loadTel(string viceTableSign, string boxTable, string zipDir, string unzipDir)
        {
            byte[] bt = null;
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = "select SmsContent from " + boxTable + " where ViceTableSign=?";
            cmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = viceTableSign;
            conn.Open();
            try
            {
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                    bt = (byte[])dr[0];
                dr.Close();
            }
            finally
            {
                conn.Close();
            }
            if (!Directory.Exists(zipDir))
                Directory.CreateDirectory(zipDir);
            string zipFile = zipDir + "\\mms.zip";
            File.WriteAllBytes(zipFile, bt);

            if (!Directory.Exists(unzipDir))
                Directory.CreateDirectory(unzipDir);
            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    // 彩信包内只有一层文件
                    entry.ExtractToFile(unzipDir + "\\" + entry.Name, true);
                }
            }
        }

        /// <summary>
        /// 取出 sql 查询到的第一条彩信内容
        /// </summary>
        public static byte[] getByte(string sql)
        {
            DataTable dt = DbConnect.gettable(sql);
            return (byte[])dt.Rows[0][0];
        }
    }
}
