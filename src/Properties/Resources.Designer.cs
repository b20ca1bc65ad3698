namespace IXLETOR.Properties
{
    /// <summary>
    /// 强类型资源类，读取 Resources.resx 中的图片。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXLETOR.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap of
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("of"))); }
        }

        internal static global::System.Drawing.Bitmap tt
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tt"))); }
        }
    }
}
