using System;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	/// <summary>
	/// Registered under this name so the XIB can bind its window object to this managed class.
	/// </summary>
	[Register ("NS_SourceAccounts")]
	public class NS_SourceAccounts : NSWindow
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public NS_SourceAccounts (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NS_SourceAccounts (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		void Initialize ()
		{
		}
		
		#endregion
		
		/// <summary>
		/// Has no outlets to free, because the outlets live on the controller.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
