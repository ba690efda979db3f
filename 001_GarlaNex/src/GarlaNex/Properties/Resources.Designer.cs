namespace GarlaNex.Properties
{
    /// <summary>
    /// Images of the forms and message boxes (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("GarlaNex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Arrow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Arrow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Check
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Check", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Warning
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Warning", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Information
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Information", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Exlamation1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Exlamation1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Error
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Error", resourceCulture); }
        }

        internal static System.Drawing.Bitmap info_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("info_icon", resourceCulture); }
        }

        internal static System.Drawing.Bitmap slogan
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("slogan", resourceCulture); }
        }

        internal static System.Drawing.Bitmap login
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("login", resourceCulture); }
        }

        internal static System.Drawing.Bitmap exit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap EditTicket
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("EditTicket", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SaveTicket
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SaveTicket", resourceCulture); }
        }
    }
}
