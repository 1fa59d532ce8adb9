/*
 * Controls the about window loaded from the AboutUs nib and turns its teampbm label into a
 * clickable link once the outlets are connected. AwakeFromNib builds an attributed string with
 * link, blue colour, underline, font and paragraph-style attributes, copying the font, alignment
 * and line-break mode from the label so the text keeps the label's look. It then installs the
 * string on the label and makes the label selectable.
 */
using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	[Register ("AboutUsController")]
	public class AboutUsController : NSWindowController
	{
		#region Constructors

		// Called when created from unmanaged code
		public AboutUsController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public AboutUsController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Call to load from the XIB/NIB file
		public AboutUsController () : base ("AboutUs")
		{
			Initialize ();
		}

		void Initialize()
		{
		}

		#endregion
		
			#region Outlets
		[Outlet]
		MonoMac.AppKit.NSTextField teampbm { get; set; }
		#endregion

		#region Disposing all the Outlets
        /// <summary>
        /// Disposes the label outlet and nulls it, so a second call finds null and does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
			if (teampbm != null) {
				teampbm.Dispose ();
				teampbm = null;
			}
      	}
        #endregion
		//strongly typed window accessor
		public new AboutUs Window {
			get {
				return (AboutUs)base.Window;
			}
		}
		
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
			
			NSMutableAttributedString at = new NSMutableAttributedString("team@photoservice.example");
			NSRange r = new NSRange(0, at.Length);
			NSUrl url = new NSUrl("http://google.com/");
			// The label's own font and layout are read before its value is replaced; without these
			// attributes the attributed string would fall back to AppKit's default text
			// attributes.
			NSFont font = teampbm.Font;
			NSMutableParagraphStyle paragraphStyle = new NSMutableParagraphStyle();
			paragraphStyle.LineBreakMode = teampbm.Cell.LineBreakMode;
			paragraphStyle.Alignment = teampbm.Alignment;
			at.BeginEditing();
			at.AddAttribute(NSAttributedString.LinkAttributeName, url, r);
			at.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, r);
			at.AddAttribute(NSAttributedString.UnderlineStyleAttributeName, new NSNumber(1), r);
			at.AddAttribute(NSAttributedString.FontAttributeName, font, new NSRange(0, at.Length));
			at.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, paragraphStyle, new NSRange(0, at.Length));
			at.EndEditing();
			teampbm.AttributedStringValue = at;
			// A text field shows a link attribute as clickable only when it is selectable and
			// allows text attributes.
			teampbm.Selectable = true;
			teampbm.AllowsEditingTextAttributes = true;			
                			
		}
	}
}
