namespace Dravotia.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of the folder row folderAddUc (Properties/Dravotia.Resources.resx). The files
    /// under Resources/Dravotia/ are blank placeholders of the named images.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceMan = new ResourceManager("Dravotia.Properties.Resources", typeof(Resources).Assembly);

        private static Bitmap image(string name)
        {
            return (Bitmap)resourceMan.GetObject(name);
        }

        internal static Bitmap cross_icon { get { return image("cross_icon"); } }
        internal static Bitmap facebook_icon16 { get { return image("facebook_icon16"); } }
        internal static Bitmap folder { get { return image("folder"); } }
        internal static Bitmap foursquare_icon16 { get { return image("foursquare_icon16"); } }
        internal static Bitmap instagram { get { return image("instagram"); } }
    }
}
