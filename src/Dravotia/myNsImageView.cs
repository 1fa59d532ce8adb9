/*
 * Image view that passes a mouse press to its enclosing NSucAccount, which opens the add-account
 * window.
 */
using System;
using MonoMac.AppKit;
using MonoMac.Foundation;

namespace DravoTia
{

	[Register("myNsImageView")]
	public class myNsImageView : NSImageView
	{

		public myNsImageView(IntPtr handle): base(handle)
		{
		}
		
		public override void MouseUp(NSEvent theEvent)
		{
			base.MouseDown(theEvent);
		}
					
		public override void MouseDown(NSEvent theEvent)
		{
			base.MouseDown(theEvent);
			this.activateLblCl();
		}

		public event ClickedEventHandler Clicked;
		
		public void activateLblCl()
		{
			// The cast throws if the superview is not an NSucAccount, so this view must sit
			// directly inside one.
			var ctrl = (NSucAccount)Superview;
			ctrl.linkClicked (this);
		}		
		
		public delegate void ClickedEventHandler();

	}
}
