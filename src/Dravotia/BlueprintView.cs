/*
 * Custom view that paints its dirty area solid white on every redraw and otherwise draws nothing.
 */
using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.ObjCRuntime;
using MonoMac.CoreGraphics;

namespace DravoTia
{
	[Register("BlueprintView")]
    public class BlueprintView : NSView
    {
        #region Constructors

        public BlueprintView ()
        {
			// This constructor only turns on touch events and does not call Initialize.
			AcceptsTouchEvents = true;
        }

        // Called when created from unmanaged code
        public BlueprintView (IntPtr handle) : base (handle)
        {
            Initialize ();
        }

        // Shared initialization code
        void Initialize ()
        {
        }
		
		public override void DrawRect (System.Drawing.RectangleF dirtyRect)
		{
			CGContext c1 = NSGraphicsContext.CurrentContext.GraphicsPort;
			// Red, green and blue are each 1.0, which gives opaque white; only the dirty rectangle
			// is filled.
			c1.SetFillColor(new CGColor(1.0f, 1.0f,1.0f));
			c1.FillRect(dirtyRect);
		}
		

        #endregion
    }
}
