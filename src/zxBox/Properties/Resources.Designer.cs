namespace zxBox.Properties
{
    /// <summary>
    ///   强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("zxBox.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        private static global::System.Drawing.Bitmap GetBitmap(string name)
        {
            return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(name)));
        }

        internal static global::System.Drawing.Bitmap add { get { return GetBitmap("add"); } }
        internal static global::System.Drawing.Bitmap clear { get { return GetBitmap("clear"); } }
        internal static global::System.Drawing.Bitmap data { get { return GetBitmap("data"); } }
        internal static global::System.Drawing.Bitmap folder { get { return GetBitmap("folder"); } }
        internal static global::System.Drawing.Bitmap measure { get { return GetBitmap("measure"); } }
        internal static global::System.Drawing.Bitmap modify { get { return GetBitmap("modify"); } }
        internal static global::System.Drawing.Bitmap save { get { return GetBitmap("save"); } }
        internal static global::System.Drawing.Bitmap setting { get { return GetBitmap("setting"); } }
        internal static global::System.Drawing.Bitmap waiting { get { return GetBitmap("waiting"); } }
    }
}
