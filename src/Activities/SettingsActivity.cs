/*
 * Opens the settings screen by binding the settings layout to this activity and then having a
 * SettingsClass instance update its data; every resume requests an ad banner.
 */
using Android.App;
using Android.OS;
using Android.Util;
using BovineHerdRegister.Classes;
using Android.Content;
using BovineHerdRegister.DataModels;

namespace BovineHerdRegister.Activities
{
	/// <summary>
	/// Settings activity.
	/// </summary>
	[Activity (Label = "Settings")]			
	public class SettingsActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SettingsLayoutClass.SettingsLayoutClassInit (this);

			SettingsClass settings = new SettingsClass ();
			settings.UpdateData ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			//open the AdMob banner
			AdMobClass.RequestAd (this);
		}
	}
}
