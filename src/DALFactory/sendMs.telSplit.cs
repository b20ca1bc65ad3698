using System;
using System.Text;

namespace IXLETOR.DALFactory
{
    partial class sendMs
    {
        /// <summary>
        /// 每批提交的号码数
        /// </summary>
        private const int TELSPLITNUM = 100;

        /// <summary>
        /// 号码分批：每行一批，[i,0] 为逗号连接的号码（末尾带逗号），[i,1] 为该批号码数
        /// </summary>
        /// <param name="tels"></param>
        /// <returns></returns>
        public static string[,] telSplit(string[] tels)
        {
            int rows = (tels.Length + TELSPLITNUM - 1) / TELSPLITNUM;
            string[,] result = new string[rows, 2];
            for (int i = 0; i < rows; i++)
            {
                StringBuilder sb = new StringBuilder();
                int count = 0;
                for (int j = i * TELSPLITNUM; j < tels.Length && j < (i + 1) * TELSPLITNUM; j++)
                {
                    sb.Append(tels[j]).Append(',');
                    count++;
                }
                result[i, 0] = sb.ToString();
                result[i, 1] = count.ToString();
            }
            return result;
        }
    }
}
