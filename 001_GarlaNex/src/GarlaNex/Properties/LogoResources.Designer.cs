namespace GarlaNex.Properties
{
    /// <summary>
    /// Logo images of the login form (Properties/LogoResources.resx).
    /// </summary>
    internal class LogoResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("GarlaNex.Properties.LogoResources", typeof(LogoResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap ELVODOR_LOGOPNG
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ELVODOR_LOGOPNG", resourceCulture); }
        }

        internal static System.Drawing.Bitmap elvodor_logo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("elvodor_logo", resourceCulture); }
        }
    }
}
