using System;

namespace IXLETOR.Business
{
    /// <summary>
    /// 取当前时间（存入数据库的发送时间）
    /// </summary>
    public class GetTime
    {
        /// <summary>
        /// 当前时间，精确到秒
        /// </summary>
        public static DateTime DataTimeNow()
        {
            DateTime now = DateTime.Now;
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }
    }
}
