namespace LorlaNor.Properties
{
    /// <summary>
    /// 强类型资源类（标题背景、标题和保存按钮图片）
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("LorlaNor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap title_bg
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("title_bg"); }
        }

        internal static global::System.Drawing.Bitmap title
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("title"); }
        }

        internal static global::System.Drawing.Bitmap save
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("save"); }
        }
    }
}
