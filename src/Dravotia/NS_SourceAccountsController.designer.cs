using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	[Register ("NS_SourceAccountsController")]
	public partial class NS_SourceAccountsController
	{
		[Outlet]
		NSButton nschkbxFacebook { get; set; }
		
		[Outlet]
		NSButton nschkbxFlickr { get; set; }
		
		[Outlet]
		NSButton nschkbxFoursquare { get; set; }
		
		[Outlet]
		NSButton nschkbxInstagram { get; set; }
		
		[Outlet]
		NSButton nschkbxPhotobucket { get; set; }
		
		[Outlet]
		NSButton nschkbxPicasa { get; set; }
		
		[Outlet]
		NSButton nschkbxSmugmug { get; set; }
		
		[Outlet]
		NSButton nspbInvite { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (nschkbxFacebook != null) {
				nschkbxFacebook.Dispose ();
				nschkbxFacebook = null;
			}
			if (nschkbxFoursquare != null) {
				nschkbxFoursquare.Dispose ();
				nschkbxFoursquare = null;
			}
			if (nschkbxInstagram != null) {
				nschkbxInstagram.Dispose ();
				nschkbxInstagram = null;
			}
			if (nschkbxSmugmug != null) {
				nschkbxSmugmug.Dispose ();
				nschkbxSmugmug = null;
			}
			if (nschkbxPicasa != null) {
				nschkbxPicasa.Dispose ();
				nschkbxPicasa = null;
			}
			if (nschkbxFlickr != null) {
				nschkbxFlickr.Dispose ();
				nschkbxFlickr = null;
			}
			if (nschkbxPhotobucket != null) {
				nschkbxPhotobucket.Dispose ();
				nschkbxPhotobucket = null;
			}
			if (nspbInvite != null) {
				nspbInvite.Dispose ();
				nspbInvite = null;
			}
		}
	}
}
