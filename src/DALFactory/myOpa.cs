using System.Windows.Forms;

namespace IXLETOR.DALFactory
{
    /// <summary>
    /// Shows or hides an overlay layer; callers hold the layer reference, since a layer created
    /// here is never handed back to them.
    /// </summary>
    class myOpa
    {
        /// <summary>
        /// The new layer is assigned only to the parameter, so a null argument adds a fresh layer
        /// to the control on every call.
        /// </summary>
        public static void ShowOpaqueLayer(Control control, int alpha, bool showLoadingImage,MyOpaqueLayer m_OpaqueLayer)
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
