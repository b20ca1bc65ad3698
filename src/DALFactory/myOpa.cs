using System.Windows.Forms;

namespace IXLETOR.DALFactory
{
    /// <summary>
    /// Shows or hides an overlay layer; a layer created here is handed back through the
    /// caller's reference, which then hides and reuses it.
    /// </summary>
    class myOpa
    {
        /// <summary>
        /// A null reference gets a new layer added to the control; later calls reuse it.
        /// </summary>
        public static void ShowOpaqueLayer(Control control, int alpha, bool showLoadingImage,ref MyOpaqueLayer m_OpaqueLayer)
        {
            if (m_OpaqueLayer == null)
            {
                m_OpaqueLayer = new MyOpaqueLayer(alpha, showLoadingImage);
                control.Controls.Add(m_OpaqueLayer);
                m_OpaqueLayer.Dock = DockStyle.Fill;
                m_OpaqueLayer.BringToFront();
            }
            m_OpaqueLayer.Enabled = true;
            m_OpaqueLayer.Visible = true;
        }
        /// <summary>
        /// Does nothing on null; a hidden layer stays in its parent's Controls for reuse.
        /// </summary>
        public static void HideOpaqueLayer(MyOpaqueLayer m_OpaqueLayer)
        {
            if (m_OpaqueLayer != null)
            {
                m_OpaqueLayer.Enabled = false;
                m_OpaqueLayer.Visible = false;
            }
        }
    }
}
