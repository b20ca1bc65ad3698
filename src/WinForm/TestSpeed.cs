/*
 * When first shown, the form reads the SQL file, drops blank lines, and sends the rest to
 * DbConnect.insertRowlibrary in batches of 50, advancing the progress bar per batch. It closes
 * itself whether the import finished or failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 导入短语库进度：sm_send.sql 的每一行是一条语句，分批写入数据库，完成后关闭。
    /// </summary>
    public partial class TestSpeed : Form
    {
        public TestSpeed()
        {
            InitializeComponent();
        }

        private void TestSpeed_Shown(object sender, EventArgs e)
        {
            try
            {
                List<string> lines = new List<string>();
                // Encoding.Default reads the file with the system's ANSI code page.
                foreach (string line in File.ReadAllLines(fileLocation.getSql().FullName, System.Text.Encoding.Default))
                {
                    if (line.Trim() != "")
                    {
                        lines.Add(line);
                    }
                }
                progressBar1.Maximum = lines.Count;
                for (int i = 0; i < lines.Count; i += 50)
                {
                    // With 120 lines, batches start at 0, 50 and 100 with sizes 50, 50 and 20;
                    // Math.Min keeps the last GetRange inside the list.
                    string[] part = lines.GetRange(i, Math.Min(50, lines.Count - i)).ToArray();
                    DbConnect.insertRowlibrary(part);
                    progressBar1.Value = i + part.Length;
                    // The loop runs on the UI thread, so DoEvents lets the bar and label repaint
                    // between batches.
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("导入短语库出现错误！", ex);
                PopupTip.tipError("导入短语库出现错误！");
            }
            // Reached after success and after a logged error alike.
            this.Close();
        }
    }
}
