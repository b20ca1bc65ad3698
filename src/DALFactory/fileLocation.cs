/*
 * Builds paths inside the application's startup folder: the Access database file and its DB
 * folder, the folder used for error logs, and the blacklist and SQL script text files.
 */
using IXLETOR.Business;
using System.IO;

namespace IXLETOR.DALFactory
{
    class fileLocation
    {

        /// <summary>
        /// Changes the process-wide current directory as a side effect, which affects every later
        /// relative path.
        /// </summary>
        public static FileInfo getDb()
        {
            //得到当前路径，定位数据库的位置
            string path = System.Windows.Forms.Application.StartupPath + "\\";

            Directory.SetCurrentDirectory(path);
            // The path comes from the current directory just set, so it is the startup folder
            // followed by DB\JieXinTong.mdb.
            FileInfo BelvaLixDb = new FileInfo(Directory.GetCurrentDirectory() + "\\DB\\JieXinTong.mdb");
            return BelvaLixDb;
        }

        /// <summary>
        /// Like getDb, this resets the process current directory to the startup folder. The
        /// returned DB folder path has no trailing separator.
        /// </summary>
        public static string getDbFile()
        {//定位数据库文件
            string path = System.Windows.Forms.Application.StartupPath + "\\";
            Directory.SetCurrentDirectory(path);
            string dbfile = Directory.GetCurrentDirectory() + "\\DB";
            return dbfile;

        }


        /// <summary>
        /// 错误日志文件
        /// </summary>
        /// <returns></returns>
        public static string getRootlogFile()
        {
            return System.Windows.Forms.Application.StartupPath;
        }

        /// <summary>
        /// 定位黑名单文件的位置
        /// </summary>
        /// <returns></returns>
        public static FileInfo getBlackDic()
        {
            // Creating a FileInfo does not check that the file exists; callers find a missing file
            // through Exists.
            FileInfo blackFile = new FileInfo(System.Windows.Forms.Application.StartupPath + "\\blackdict.txt");

            return blackFile;
        }

        public static FileInfo getSql()
        {
            FileInfo sqlFile = new FileInfo(System.Windows.Forms.Application.StartupPath + "\\sm_send.sql");
            return sqlFile;
        }

    }

}
