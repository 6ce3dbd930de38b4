/*
 * Shows a license dialog once per app version string. Acceptance is stored as a boolean in the
 * default shared preferences under a key made from "AppVersionNo: " and the version resource. When
 * that key reads false or is absent, a non-cancelable dialog is shown. The title is built from
 * resources, and the two text lines come from resources too. Accepting writes true and closes the
 * dialog. Rejecting finishes the calling activity without writing anything, so the dialog appears
 * again next time.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Preferences;

namespace BovineHerdRegister.Classes
{
	public static class EULAClass
	{
		/// <summary>
		/// Holds the activity from the latest Show call, used by the button handlers.
		/// </summary>
		static Activity activity;

		class SubDialog : Dialog
		{
			public SubDialog (Activity activity) : base (activity, Resource.Style.CustomDialog)
			{
			}

			/// <summary>
			/// Returning false keeps the search key from acting while the dialog is up.
			/// </summary>
			public override bool OnSearchRequested ()
			{
				return false;
			}
		}
 
		public static void Show (Activity activityParam)
		{
			activity = activityParam;

			string assetVersionNoStr = activity.GetString (Resource.String.EULA_title);
			
			string termsOfServiceStr = activity.GetString (Resource.String.EULA_text);

			string appVersionNoStr = activity.GetString (Resource.String.EULA_appVersionNumber);
		
			// Tying the key to the version string means a new version value has no stored
			// acceptance and shows the dialog again.
			string eulaAcceptanceForVersionPref = "AppVersionNo: " + appVersionNoStr;

			string s1 = activity.GetString (Resource.String.EULA_text_line_1);
			string s2 = activity.GetString (Resource.String.EULA_text_line_2);

			bool showEULA_Yes_No_Dialog = !getEULA_Acceptance (activity, eulaAcceptanceForVersionPref); 
			if (showEULA_Yes_No_Dialog) {

				// Dialog setup
				SubDialog dialog = new SubDialog (activity);
				string titleStr = assetVersionNoStr; 
				// The terms line is added to the title only when its resource is non-empty.
				if (termsOfServiceStr.Length > 0)
					titleStr += "\n" + termsOfServiceStr + " ";
				titleStr += appVersionNoStr;

				dialog.SetContentView (Resource.Layout.EULA_UpdatesDialogueLayout);
				dialog.SetTitle (titleStr);
				// Non-cancelable, so back cannot close the dialog without a button choice.
				dialog.SetCancelable (false);
				dialog.OnSearchRequested ();
						
				// Set up text fields	
				TextView eulaLine_1 = (TextView)dialog.FindViewById (Resource.Id.eulaLine_1);
				eulaLine_1.SetText (s1, TextView.BufferType.Normal);

				TextView eulaLine_2 = (TextView)dialog.FindViewById (Resource.Id.eulaLine_2);
				eulaLine_2.SetText (s2, TextView.BufferType.Normal);
	
				Button yesButton = (Button)dialog.FindViewById (Resource.Id.acceptButton);
				Button noButton = (Button)dialog.FindViewById (Resource.Id.rejectButton);

				yesButton.Click += delegate {
					setEULA_Acceptance (activity, eulaAcceptanceForVersionPref, true);
					dialog.Dismiss ();
				};

				noButton.Click += delegate {
					activity.Finish ();
				};

				dialog.Show ();
			}
		}

		/// <summary>
		/// An absent key reads as false, which counts as not accepted.
		/// </summary>
		static bool getEULA_Acceptance (Activity activity, string prefName)
		{
			ISharedPreferences sharedPrefs1 = PreferenceManager.GetDefaultSharedPreferences (activity);
			return sharedPrefs1.GetBoolean (prefName, false);
		}

		static void setEULA_Acceptance (Activity activity, string prefName, bool acceptanceValue = false)
		{
			ISharedPreferences sharedPrefs1 = PreferenceManager.GetDefaultSharedPreferences (activity);
			ISharedPreferencesEditor editor = sharedPrefs1.Edit ();
			editor.PutBoolean (prefName, acceptanceValue);
			// Commit writes the preference before returning.
			editor.Commit ();
		}
	}
}
