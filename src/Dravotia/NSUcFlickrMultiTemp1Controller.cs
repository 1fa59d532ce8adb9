/*
 * Controls one account row in the accounts list: it shows the account's icon, status, user name
 * and tooltips, validates the token in the background, and lets the user make the account the
 * default or remove it. All handlers share tc, the account token. frmPbm supplies the upload,
 * migrate and dedupe workers that block these actions, and the tab reloads that follow a change.
 * addNewFlickrA rebuilds its rows after any change. AwakeFromNib starts bgW, which validates the
 * token and posts the status and the activate button's visibility back to the main thread. Making
 * an account default runs in bgwMakeDefault, while removal runs on the main thread.
 */
using System;
using System.Drawing;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.ComponentModel;

namespace DravoTia
{
	[Register ("NSUcFlickrMultiTemp1Controller")]
	public partial class NSUcFlickrMultiTemp1Controller : NSViewController
	{
		TokenCl tc ;
		MainWindowController frmPbm;
		NSWAddNewActFlickrController addNewFlickrA;
		string classType = string.Empty;
		/// <summary>
		/// Created with the controller, but its DoWork handler is attached only by the XIB-loading
		/// constructor. bgwMakeDefault is also created there, so the handle and coder constructors
		/// leave it null, along with tc and frmPbm.
		/// </summary>
		BackgroundWorker bgW = new BackgroundWorker();
		BackgroundWorker bgwMakeDefault;

		#region Constructors

		// Called when created from unmanaged code
		public NSUcFlickrMultiTemp1Controller (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NSUcFlickrMultiTemp1Controller (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Call to load from the XIB/NIB file
		public NSUcFlickrMultiTemp1Controller (MainWindowController frmPbmL,TokenCl tcL,NSWAddNewActFlickrController addNewFlickrL) : base ("NSUcFlickrMultiTemp1", NSBundle.MainBundle)
		{
			Initialize ();
			frmPbm = frmPbmL;
			tc = tcL;
			addNewFlickrA = addNewFlickrL;

			// Handlers are wired here, before AwakeFromNib can start bgW.
			bgW.DoWork += new DoWorkEventHandler (bgW_DoWork);
			bgwMakeDefault = new BackgroundWorker();
			bgwMakeDefault.DoWork += bgwMakeDefault_DoWork;
		}

		// Shared initialization code
		void Initialize ()
		{
		}

		#endregion
		
		/// <summary>
		/// Casts the loaded view to its concrete type; base.View loads the nib on first access.
		/// </summary>
		public new NSUcFlickrMultiTemp1 View {
			get {
				return (NSUcFlickrMultiTemp1)base.View;
			}
		}
		

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib();
			try 
			{
				nspbActIcon.Image = utilityFn.getAccountStatIcon(tc.accountType);

				// The view receives the token and main window before bgW is started, and the
				// tooltips are set without waiting for validation to finish.
				View.myMethod(tc,frmPbm);
				bgW.RunWorkerAsync ();

				nspbActIcon.ToolTip = "Click here for " + tc.accountType + " storage stats.";
				nspbDelete.ToolTip = "Click here to remove your " + tc.accountType + " <" + tc.userName + "> account";
			} 
			catch (System.Exception ex) 
			{
				utilityFn.errorLogging(ex);
			}
		}

		/// <summary>
		/// Logs the click and does not call base, so the event is not passed on.
		/// </summary>
		public override void MouseDown (NSEvent theEvent)
		{
			Console.WriteLine("clicked");
		}

		[Action ("activateLblClicked:")]
		void activateLblClicked (NSObject sender) 
		{
			int result;
			bool resultVal = false;

			try 
			{
				// Does nothing for the current default account; while a photo or video upload runs
				// it shows a warning and stops.
				if(tc.defaultAccount)
				{
					return;
				}

				if(frmPbm.bgwUploadPhoto.IsBusy || frmPbm.bgwUploadVideo.IsBusy)
				{
					NSAlert.WithMessage("Photo or Video Upload is under progress. You can't Activate or Delete any account while upload is in Progress.",
						"OK","","","").RunModal();
					return;
				}

				var alert = new NSAlert();
				alert.AddButton ("OK");
				alert.AddButton ("Cancel");
				alert.MessageText = "Do you want to make <" + tc.userName + "> as default account?" + tc.accountType;
				result = (int)alert.RunModal();
				
				// RunModal returns 1000 for the first added button and 1001 for the second, so OK
				// gives obj 0 and Cancel gives 1; any other value leaves resultVal false.
				var obj = result - 1000;
				if (obj == 0) //OK
				{
					Console.WriteLine("YES");
					resultVal = true;
				} 
				else if (obj == 1) 
				{
					Console.WriteLine("No");
					resultVal = false;
				}
				if (resultVal) 
				{
					// If bgwMakeDefault is still running from an earlier click, RunWorkerAsync
					// throws InvalidOperationException, which the catch below logs.
					bgwMakeDefault.RunWorkerAsync();
				}	
			} 
			catch (System.Exception ex) 
			{
				utilityFn.errorLogging(ex);
			}
		}
		void bgW_DoWork (object sender, DoWorkEventArgs e)
		{
			try 
			{
				// Validation runs first so that automateLogin reads tc's token state after it.
				belsaRen.pbmServiceTokenRelated.validateAccount(tc); 
				automateLogin(tc);
			} 
			catch (System.Exception ex) 
			{
				utilityFn.errorLogging(ex);
			}
		}
	
		/// <summary>
		/// Called on bgW's worker thread, so every control change is marshalled with
		/// InvokeOnMainThread, because AppKit controls are updated on the main thread.
		/// </summary>
		private void automateLogin(TokenCl tc) 
		{
			try 
			{
				if (tc.tokenExpired) 
				{
					InvokeOnMainThread (delegate
       				{
						utilityFn.setIndividualActToState(nslblActStatus, nslblActUser,nspbActStatus
							,"Token Expired",tc.userName,NSImage.ImageNamed("error.png"));
     				});
				} 
				else 
				{
					
					InvokeOnMainThread (delegate
       				{
						utilityFn.setIndividualActToState(nslblActStatus, nslblActUser,nspbActStatus
							,"Connected",tc.userName,NSImage.ImageNamed("connected.png"));
     				});
				}

				// The default account shows no activate button, matching the early return in the
				// activate handlers.
				if(tc.defaultAccount)
				{
					InvokeOnMainThread (delegate
       				{
						activatebtn.Hidden = true;
     				});
				}
				else
				{
					InvokeOnMainThread (delegate
       				{
						activatebtn.Hidden = false;
     				});
				}
			} 
			catch (System.Exception ex) 
			{
				utilityFn.errorLogging(ex);
			}
		}
		
		[Action ("pbDeleteAct:")]
		void pbDeleteAct (NSObject sender) 
		{
			int result;
			bool resultVal = false;
			try 
			{
				// Removal is blocked by more workers than activation: migration and dedupe as well
				// as the two uploads.
				if (frmPbm.bgwUploadPhoto.IsBusy || frmPbm.bgwUploadVideo.IsBusy || 
					frmPbm.bgwMigrate.IsBusy || frmPbm.bgwDedupe.IsBusy) 
				{
					NSAlert.WithMessage("Either photo upload or video upload or migration or dedupe is running.. You can't Activate or Delete any account while thery are in Progress.",
							"OK","",null,"").RunModal();
					return;
				}
				var alert = new NSAlert();
				alert.AddButton ("OK");
				alert.AddButton ("Cancel");
				alert.MessageText = "Do you want to remove your " + tc.accountType + " <" + tc.userName +  "> ?";
				result = (int)alert.RunModal();
				
				// Same button mapping as the activate prompt: OK yields 0.
				var obj = result - 1000;
				if (obj == 0) //OK
				{
					Console.WriteLine("YES");
					resultVal = true;
				} 
				else if (obj == 1) 
				{
					Console.WriteLine("No");
					resultVal = false;
				}
				if (resultVal) 
				{
					// Removal and the row reload run here on the main thread, unlike make-default,
					// which runs in a worker.
					staticGlobalConst.pbmUserObj.removeAct(tc);
					addNewFlickrA.loadActRows();
					// Only removing the default account clears that service's dedupe flag.
					// accountType is uppercased, so "Flickr" and "FLICKR" both match.
					if(tc.defaultAccount && tc.accountType.ToUpper() == "FLICKR")
					{
						staticGlobalConst.pbmUserObj.flickrDedupe = false;
					}
					if(tc.defaultAccount && tc.accountType.ToUpper() == "PICASA")
					{
						staticGlobalConst.pbmUserObj.picasaDedupe = false;
					}
					if(tc.defaultAccount && tc.accountType.ToUpper() == "SMUGMUG")
					{
						staticGlobalConst.pbmUserObj.smugmugDedupe = false;
					}
					if(tc.defaultAccount && tc.accountType.ToUpper() == "FACEBOOK")
					{
						staticGlobalConst.pbmUserObj.facebookDedupe = false;
					}
					// The account tab reload gets the account type and runs in the main window's
					// worker. The photo, video, migrate and dedupe tabs are then rebuilt directly.
					frmPbm.bgwLoadAccountTab.RunWorkerAsync(tc.accountType);
					frmPbm.loadPhotoTab(true);
					frmPbm.loadVideoTab(true);
					frmPbm.loadMigrateTab(true);
				    frmPbm.loadDedupeTab();
				}
				
			} 
			catch (System.Exception ex) 
			{
				utilityFn.errorLogging(ex);
			}
		}

		/// <summary>
		/// Same flow as activateLblClicked, but it also hides the activate button at once instead
		/// of waiting for a status refresh.
		/// </summary>
		private void lnklblActivate_LinkClicked(object sender) 
		{
			int result;
			bool resultVal = false;

			try 
			{
				if(tc.defaultAccount)
				{
					return;
				}
				if(frmPbm.bgwUploadPhoto.IsBusy || frmPbm.bgwUploadVideo.IsBusy)
				{
					NSAlert.WithMessage("Photo or Video Upload is under progress. You can't Activate or Delete any account while upload is in Progress.",
						"OK","","","").RunModal();
					return;
				}
				var alert = new NSAlert();
				alert.AddButton ("OK");
				alert.AddButton ("Cancel");
				alert.MessageText = "Do you want to make <" + tc.userName + "> as default account?" + tc.accountType;
				result = (int)alert.RunModal();
				
				var obj = result - 1000;
				if (obj == 0) //OK
				{
					Console.WriteLine("YES");
					resultVal = true;
				} 
				else if (obj == 1) 
				{
					Console.WriteLine("No");
					resultVal = false;
				}
				if (resultVal) 
				{
					bgwMakeDefault.RunWorkerAsync();
					activatebtn.Hidden = true;
				}	
			} 
			catch (System.Exception ex) 
			{
				utilityFn.errorLogging(ex);
			}
		}
		void bgwMakeDefault_DoWork (object sender, DoWorkEventArgs e)
		{
			
				try 
				{
					// moveActToDefault takes tc by ref, so the field may refer to a different
					// token afterwards, and the calls below use that value.
					staticGlobalConst.pbmUserObj.moveActToDefault(ref tc);
					InvokeOnMainThread(addNewFlickrA.loadActRows);

					// Only the row reload above is marshalled; these main window calls run on this
					// worker thread.
					frmPbm.bgwLoadAccountTab.RunWorkerAsync (tc.accountType);
					frmPbm.getPhotoStatusMessage(true,true);
					frmPbm.getPhotoStatusMessage(true,false);
					frmPbm.getMigrateStatusMessage(true);
					frmPbm.getDedupeStatusMessage(true);
				} 
				catch (System.Exception ex) 
				{
					utilityFn.errorLogging(ex);
				}
		}
		[Action ("pbStatIconClicked:")]
		void pbStatIconClicked (NSObject sender) 
		{
			// The sender is cast to NSView, so this action only works when wired to a view such as
			// nspbActIcon.
			utilityFn.openStatsPageMac(tc,(NSView)sender);	
		}

	}
}
