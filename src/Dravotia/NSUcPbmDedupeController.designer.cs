using MonoMac.Foundation;
using System.CodeDom.Compiler;
namespace DravoTia
{
	partial class NSUcPbmDedupeController
	{
		[Outlet]
		MonoMac.AppKit.NSButton nschkbxDedupeEnableDisable { get; set; }
		
		[Outlet]
		MonoMac.AppKit.NSTextField nslblAccount { get; set; }
		
		[Outlet]
		MonoMac.AppKit.NSTextField nslblDedupeDisabled { get; set; }
		
		[Outlet]
		MonoMac.AppKit.NSTextField nslblUsername { get; set; }
		
		[Outlet]
		MonoMac.AppKit.NSImageView nspbLogo { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (nschkbxDedupeEnableDisable != null) {
				nschkbxDedupeEnableDisable.Dispose ();
				nschkbxDedupeEnableDisable = null;
			}
			
			if (nspbLogo != null) {
				nspbLogo.Dispose ();
				nspbLogo = null;
			}
			
			if (nslblAccount != null) {
				nslblAccount.Dispose ();
				nslblAccount = null;
			}
			
			if (nslblUsername != null) {
				nslblUsername.Dispose ();
				nslblUsername = null;
			}
			
			if (nslblDedupeDisabled != null) {
				nslblDedupeDisabled.Dispose ();
				nslblDedupeDisabled = null;
			}
		}
	}
}
