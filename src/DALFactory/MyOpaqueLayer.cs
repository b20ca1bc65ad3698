using System.Drawing;
using System.Windows.Forms;

namespace IXLETOR.DALFactory
{
    /// <summary>
    /// 半透明遮罩层：盖在控件上，挡住操作并显示等待图片
    /// </summary>
    public class MyOpaqueLayer : Control
    {
        private int alpha;

        /// <param name="alpha">透明度 0-255</param>
        /// <param name="showLoadingImage">是否显示等待图片</param>
        public MyOpaqueLayer(int alpha, bool showLoadingImage)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this.alpha = alpha;
            this.BackColor = Color.Transparent;
            if (showLoadingImage)
            {
                // 等待图片（缺图时为空白占位图）
                PictureBox pictureBoxLoading = new PictureBox();
                pictureBoxLoading.Size = new Size(32, 32);
                pictureBoxLoading.Image = new Bitmap(32, 32);
                pictureBoxLoading.BackColor = Color.Transparent;
                pictureBoxLoading.Anchor = AnchorStyles.None;
                this.Controls.Add(pictureBoxLoading);
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            foreach (Control c in this.Controls)
            {
                c.Location = new Point((this.Width - c.Width) / 2, (this.Height - c.Height) / 2);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, Color.Black)))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
