/*
 * Exposes each named image of the program as a Bitmap property. Every property passes its own name
 * to one private lookup, which reads it from the assembly's embedded resource set through a single
 * shared ResourceManager. Nothing is cached by these properties, so each read performs a fresh
 * lookup.
 */
namespace ObreNex.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of the Windows program (Properties/Resources.resx). The files under Resources/
    /// are blank placeholders of the named images.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource set's manifest name in this assembly. If
        /// it does not, the first lookup throws MissingManifestResourceException rather than
        /// returning null.
        /// </summary>
        private static readonly ResourceManager resourceMan = new ResourceManager("ObreNex.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// The one path every property below takes. The name is looked up under the current UI
        /// culture, falling back to the neutral resources.
        /// </summary>
        private static Bitmap image(string name)
        {
            // GetObject returns null for a name absent from the resource set, and the cast then
            // yields null. An entry that is not a Bitmap makes the cast throw
            // InvalidCastException.
            return (Bitmap)resourceMan.GetObject(name);
        }

        /// <summary>
        /// Each property's string must equal its resource entry name exactly, so renaming an entry
        /// means changing both the property and its string.
        /// </summary>
        internal static Bitmap PBM_get_started_trans { get { return image("PBM_get_started_trans"); } }
        internal static Bitmap about_icon { get { return image("about_icon"); } }
        internal static Bitmap account1 { get { return image("account1"); } }
        internal static Bitmap backupinfo1 { get { return image("backupinfo1"); } }
        internal static Bitmap busy { get { return image("busy"); } }
        internal static Bitmap choose_migrate { get { return image("choose_migrate"); } }
        internal static Bitmap cross_img { get { return image("cross_img"); } }
        internal static Bitmap de_dupe_folder_btn { get { return image("de_dupe_folder_btn"); } }
        internal static Bitmap de_dupe_tabs { get { return image("de_dupe_tabs"); } }
        internal static Bitmap dedupe { get { return image("dedupe"); } }
        internal static Bitmap dedupeonline_account_btn { get { return image("dedupeonline_account_btn"); } }
        internal static Bitmap dravotia_png { get { return image("dravotia_png"); } }
        internal static Bitmap help_icon_grey { get { return image("help_icon_grey"); } }
        internal static Bitmap intro_window_973x425 { get { return image("intro_window_973x425"); } }
        internal static Bitmap live_support1big { get { return image("live_support1big"); } }
        internal static Bitmap logo33p { get { return image("logo33p"); } }
        internal static Bitmap logo_platinuim { get { return image("logo_platinuim"); } }
        internal static Bitmap logo_standard { get { return image("logo_standard"); } }
        internal static Bitmap migrate { get { return image("migrate"); } }
        internal static Bitmap migrate_tab { get { return image("migrate_tab"); } }
        internal static Bitmap migrate_with_migrateman { get { return image("migrate_with_migrateman"); } }
        internal static Bitmap pause { get { return image("pause"); } }
        internal static Bitmap photo1 { get { return image("photo1"); } }
        internal static Bitmap picasa_icon { get { return image("picasa_icon"); } }
        internal static Bitmap platinum { get { return image("platinum"); } }
        internal static Bitmap quite { get { return image("quite"); } }
        internal static Bitmap s3_icon { get { return image("s3_icon"); } }
        internal static Bitmap text_bg1small { get { return image("text_bg1small"); } }
        internal static Bitmap tips { get { return image("tips"); } }
        internal static Bitmap updates { get { return image("updates"); } }
        internal static Bitmap upgrade_btn2 { get { return image("upgrade_btn2"); } }
        internal static Bitmap video2 { get { return image("video2"); } }
        internal static Bitmap youtube_icon { get { return image("youtube_icon"); } }
    }
}
