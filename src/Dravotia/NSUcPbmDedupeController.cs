/*
 * Controls one service's row in the dedupe tab: a logo, the account name, a summary label, and a
 * checkbox that turns deduplication on or off for that service. Toggling the checkbox starts
 * bgwEnableDisable, which first checks that the service's default account is logged in. If it is
 * not, the worker warns, unchecks the box and stores the flag as off. Otherwise it writes the
 * checkbox state to the service's column in pbmIndividualSetting for the current login and mirrors
 * it in staticGlobalConst.pbmUserObj, so the stored and in-memory flags agree. The public methods
 * let the main window enable, disable or set the checkbox.
 */
using System;
using System.Drawing;

using MonoMac.Foundation;
using MonoMac.AppKit;
using System.ComponentModel;
using System.Threading;

namespace DravoTia
{
	[Register ("NSUcPbmDedupeController")]
	public partial class NSUcPbmDedupeController : NSViewController
	{
		MainWindowController pbmMain;
		/// <summary>
		/// AwakeFromNib compares this exactly against upper-case names, while the worker uppercases
		/// it before matching.
		/// </summary>
		public string accountType = string.Empty;
		private string accountName = string.Empty;
		BackgroundWorker bgwEnableDisable;
		#region Constructors

		// Called when created from unmanaged code
		public NSUcPbmDedupeController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NSUcPbmDedupeController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Call to load from the XIB/NIB file
		public NSUcPbmDedupeController (string accountNameL,string accountTypeL,MainWindowController pbmMainL) : base ("NSUcPbmDedupe", NSBundle.MainBundle)
		{
			Initialize ();
			accountName = accountNameL;
			accountType = accountTypeL;
			pbmMain = pbmMainL;

			// The worker is created and wired only in this constructor; the handle and coder
			// constructors leave it null.
			bgwEnableDisable = new BackgroundWorker();
			bgwEnableDisable.DoWork += new DoWorkEventHandler(bgwEnableDisable_DoWork);
			bgwEnableDisable.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwEnableDisable_RunWorkerCompleted);

		}
		
		// Shared initialization code
		void Initialize ()
		{
		}
		
		#endregion

		public void setLblUserName(string txt)
		{
			nslblUsername.StringValue = txt;
		}
		
		public new NSUcPbmDedupe View {
			get {
				return (NSUcPbmDedupe)base.View;
			}
		}
		
		public override void AwakeFromNib() 
		{
			nslblAccount.StringValue = accountName;
			nspbLogo.Image = utilityFn.getAccountIcon(accountType);

			// Exact, case-sensitive comparisons; any other type leaves nslblUsername as loaded
			// from the nib.
			if (accountType == "FLICKR") 
			{
				nslblUsername.StringValue = "1547 photos found in 8 albums. 75 photos deduped.";
			} 

			else if (accountType == "PICASA") 
			{
				nslblUsername.StringValue = "795 photos found in 4 albums. 12 photos deduped.";
			} 
			else if (accountType == "SMUGMUG") 
			{
				nslblUsername.StringValue = "7458 photos found in 45 albums. 254 photos deduped.";
			}
			else if (accountType == "FACEBOOK") 
			{
				nslblUsername.StringValue = "415 photos found in 7 albums. 105 photos deduped.";
			}
		}
		
		/// <summary>
		/// Only enables or disables the checkbox; no handlers are added or removed.
		/// </summary>
		public void addRemoveCheckBoxEvent(bool addOrRemove)
		{
			nschkbxDedupeEnableDisable.Enabled = addOrRemove;
		}
		
		public void addRemoveCheckBoxValue(bool addOrRemove)
		{
			if(addOrRemove)
			{
				nschkbxDedupeEnableDisable.State = NSCellStateValue.On;
			}
			else
			{
				nschkbxDedupeEnableDisable.State = NSCellStateValue.Off;
			}
		}

		/// <summary>
		/// Doubles single quotes for use inside a quoted SQL literal, so O'Neil becomes O''Neil.
		/// Convert.ToString turns null into an empty string.
		/// </summary>
		private static string sqlEscape(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

		void bgwEnableDisable_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{


				InvokeOnMainThread(delegate
				{
				});
				// A logged-in account falls through to the second try block, which saves the
				// checkbox state.
				if(utilityFn.getDefaultActLoggedOrNot(accountType))
				{
				}
				else
				{
					NSButton sender1 = null;
					// InvokeOnMainThread waits for the delegate, so the worker pauses until the
					// alert is dismissed.
					InvokeOnMainThread(delegate
					{
						NSAlert.WithMessage("You need to log in to <" + accountType + ">  before you can select it.",
							"OK","",string.Empty,"").RunModal();
					});
					sender1 = nschkbxDedupeEnableDisable;
					// The box is switched off while disabled and then enabled again, leaving it
					// unchecked and clickable.
					InvokeOnMainThread(delegate
					{
						sender1.Enabled = false;
						sender1.State = NSCellStateValue.Off;
						sender1.Enabled = true;
					});
					// Maps the service to its settings column, for example PICASA to picasaDedupe;
					// the same mapping is repeated below.
					string accountType2 = string.Empty;
					switch (accountType.ToUpper())
					{
						case "FLICKR":
							accountType2 = "flickrDedupe";
							break;
						case "PICASA":
							accountType2 = "picasaDedupe";
							break;
						case "SMUGMUG":
							accountType2 = "smugmugDedupe";
							break;
						case "FACEBOOK":
							accountType2 = "facebookDedupe";
							break;
						default:
							break;
					}
					// Stores '0' in the column, then clears the matching in-memory flag, so both
					// read off before returning.
					string query = "update pbmIndividualSetting SET " + accountType2 + " = '0' WHERE pbmLoginId ='" + sqlEscape(staticGlobalConst.pbmUserObj.pbmLoginId) + "'";
					pbmSqliteHelper.insertDeleteUpdateQuery(query);
					switch (accountType.ToUpper())
					{
						case "FLICKR":
							staticGlobalConst.pbmUserObj.flickrDedupe = false;
							break;
						case "PICASA":
							staticGlobalConst.pbmUserObj.picasaDedupe = false;
							break;
						case "SMUGMUG":
							staticGlobalConst.pbmUserObj.smugmugDedupe = false;
							break;
						case "FACEBOOK":
							staticGlobalConst.pbmUserObj.facebookDedupe = false;
							break;
						default:
							break;
					}
					return;
				}
			}

			catch (Exception ex)
			{
					utilityFn.errorLogging(ex);
			}

			try
			{
				InvokeOnMainThread(delegate
				{
					if (utilityFn.convertCheckboxStateToBool(nschkbxDedupeEnableDisable))
					{
						// do nothing
					}
				});

				string accountType2 = string.Empty;
				switch (accountType.ToUpper())
				{
					case "FLICKR":
						accountType2 = "flickrDedupe";
						break;
					case "PICASA":
						accountType2 = "picasaDedupe";
						break;
					case "SMUGMUG":
						accountType2 = "smugmugDedupe";
						break;
					case "FACEBOOK":
						accountType2 = "facebookDedupe";
						break;
					default:
						break;
				}
				// The stored value comes from the checkbox as an int, and the in-memory flag is
				// read from the same checkbox as a bool, so both follow its state.
				string query = "update pbmIndividualSetting SET " + accountType2 + " = '" + utilityFn.convertCheckboxStateToInt(nschkbxDedupeEnableDisable) + "' WHERE pbmLoginId ='" + sqlEscape(staticGlobalConst.pbmUserObj.pbmLoginId) + "'";
				pbmSqliteHelper.insertDeleteUpdateQuery(query);
				switch (accountType.ToUpper())
				{
					case "FLICKR":
						staticGlobalConst.pbmUserObj.flickrDedupe = utilityFn.convertCheckboxStateToBool(nschkbxDedupeEnableDisable);
						break;
					case "PICASA":
						staticGlobalConst.pbmUserObj.picasaDedupe = utilityFn.convertCheckboxStateToBool(nschkbxDedupeEnableDisable);
						break;
					case "SMUGMUG":
						staticGlobalConst.pbmUserObj.smugmugDedupe = utilityFn.convertCheckboxStateToBool(nschkbxDedupeEnableDisable);
						break;
					case "FACEBOOK":
						staticGlobalConst.pbmUserObj.facebookDedupe = utilityFn.convertCheckboxStateToBool(nschkbxDedupeEnableDisable);
						break;
					default:
						break;
				}
				// The main window's dedupe status is refreshed on the main thread only after the
				// setting is saved.
				InvokeOnMainThread(delegate
				{
					pbmMain.getDedupeStatusMessage(true);
				});
				// Keeps the worker busy for three seconds after saving. During that time IsBusy is
				// true, so further checkbox clicks start nothing.
				Thread.Sleep(3000);
				InvokeOnMainThread(delegate
				{
				});
			}
			catch (Exception ex)
			{
					utilityFn.errorLogging(ex);
			}
		}
		/// <summary>
		/// blockdedupe and unblockdedupe let callers disable or re-enable the checkbox from
		/// outside.
		/// </summary>
		public void blockdedupe()
		{
			nschkbxDedupeEnableDisable.Enabled = false;
		}
		public void unblockdedupe()
		{
			nschkbxDedupeEnableDisable.Enabled = true;
		}

		[Action ("nschkbxDedupeEnableDisable_CheckedChanged:")]
		void nschkbxDedupeEnableDisable_CheckedChanged (NSObject sender) 
		{
			try 
			{
				// Clicks that arrive while the worker is busy do not start another run.
				if (!bgwEnableDisable.IsBusy)
				{
					bgwEnableDisable.RunWorkerAsync();
				}
			} 
			catch (System.Exception ex) 
			{
				utilityFn.errorLogging(ex);
			}
		}

		void bgwEnableDisable_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				InvokeOnMainThread(delegate
				{
				});
			}

			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}
	}
}
