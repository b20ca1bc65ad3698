using System.Windows.Forms;

namespace IXLETOR.Business
{
    /// <summary>
    /// 公告字幕控件
    /// </summary>
    public class LED : Label
    {
        public void SetText(string text)
        {
            this.Text = text;
        }
    }
}
