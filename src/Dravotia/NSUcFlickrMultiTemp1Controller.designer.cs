using MonoMac.Foundation;
using System.CodeDom.Compiler;
namespace DravoTia
{
	partial class NSUcFlickrMultiTemp1Controller
	{
		[Outlet]
		MonoMac.AppKit.NSButton activatebtn { get; set; }
		
		[Outlet]
		MonoMac.AppKit.NSTextField nslblActStatus { get; set; }
		
		[Outlet]
		MonoMac.AppKit.NSTextField nslblActUser { get; set; }
		
		[Outlet]
		MonoMac.AppKit.NSButton nspbActIcon { get; set; }
		
		[Outlet]
		MonoMac.AppKit.NSImageView nspbActStatus { get; set; }
		
		[Outlet]
		MonoMac.AppKit.NSButton nspbDelete { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (nslblActStatus != null) {
				nslblActStatus.Dispose ();
				nslblActStatus = null;
			}
			
			if (nslblActUser != null) {
				nslblActUser.Dispose ();
				nslblActUser = null;
			}
			
			if (nspbActIcon != null) {
				nspbActIcon.Dispose ();
				nspbActIcon = null;
			}
			
			if (nspbActStatus != null) {
				nspbActStatus.Dispose ();
				nspbActStatus = null;
			}
			
			if (nspbDelete != null) {
				nspbDelete.Dispose ();
				nspbDelete = null;
			}
			
			if (activatebtn != null) {
				activatebtn.Dispose ();
				activatebtn = null;
			}
		}
	}
}
