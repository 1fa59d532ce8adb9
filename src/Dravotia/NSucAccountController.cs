using System;
using System.ComponentModel;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	/// <summary>
	/// One row of the account tab (view NSucAccount): the service's name and logo, and the state
	/// of its default account, checked against the service by validateAct.
	/// </summary>
	[Register ("NSucAccountController")]
	public class NSucAccountController : NSViewController
	{
		MainWindowController pbmMain;
		public string accountType = string.Empty;
		private string accountName = string.Empty;
		TokenCl tc;
		BackgroundWorker bgwValidate = new BackgroundWorker ();

		// Call to load from the XIB/NIB file
		public NSucAccountController (string accountNameL, string accountTypeL, MainWindowController pbmMainL, TokenCl tcL) : base ("NSucAccount", NSBundle.MainBundle)
		{
			accountName = accountNameL;
			accountType = accountTypeL;
			pbmMain = pbmMainL;
			tc = tcL;
			bgwValidate.DoWork += new DoWorkEventHandler (bgwValidate_DoWork);
		}

		[Outlet]
		NSTextField nslblAccount { get; set; }

		[Outlet]
		NSImageView nspbLogo { get; set; }

		[Outlet]
		NSTextField nslblActStatus { get; set; }

		[Outlet]
		NSTextField nslblActUser { get; set; }

		[Outlet]
		NSImageView nspbActStatus { get; set; }

		public new NSucAccount View {
			get {
				return (NSucAccount)base.View;
			}
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
			nslblAccount.StringValue = accountName;
			nspbLogo.Image = utilityFn.getAccountIcon (accountType);
			// The view opens the add-account window for this service when its link is clicked.
			View.myMethod (pbmMain, accountType);
		}

		public void setTokenCl (TokenCl tcL)
		{
			tc = tcL;
		}

		/// <summary>
		/// Without a default account the row shows the grey icon; otherwise the account is checked
		/// with the service in the background and the row shows Connected or Token Expired.
		/// </summary>
		public void validateAct ()
		{
			try {
				if (tc == null) {
					InvokeOnMainThread (delegate {
						utilityFn.setIndividualActToState (nslblActStatus, nslblActUser, nspbActStatus, "Not Connected", string.Empty, utilityFn.getAccountStatIconGrey (accountType));
					});
				} else if (!bgwValidate.IsBusy) {
					bgwValidate.RunWorkerAsync (tc);
				}
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
		}

		void bgwValidate_DoWork (object sender, DoWorkEventArgs e)
		{
			try {
				TokenCl tcV = (TokenCl)e.Argument;
				belsaRen.pbmServiceTokenRelated.validateAccount (tcV);
				InvokeOnMainThread (delegate {
					if (tcV.tokenExpired)
						utilityFn.setIndividualActToState (nslblActStatus, nslblActUser, nspbActStatus, "Token Expired", tcV.userName, NSImage.ImageNamed ("error.png"));
					else
						utilityFn.setIndividualActToState (nslblActStatus, nslblActUser, nspbActStatus, "Connected", tcV.userName, NSImage.ImageNamed ("connected.png"));
				});
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
		}

		[Action ("lnkAddAccount_Click:")]
		void lnkAddAccount_Click (NSObject sender)
		{
			View.linkClicked (sender);
		}
	}
}
