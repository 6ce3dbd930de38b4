/*
 * Launcher screen that loads stored settings through SettingsValuesClass with this activity, then
 * opens HomeActivity; NoHistory keeps it off the back stack.
 */
using Android.App;
using Android.Content;
using Android.OS;
using BovineHerdRegister.Classes;

namespace BovineHerdRegister.Activities
{
	[Activity (Theme="@style/Theme.Splash", MainLauncher = true, NoHistory = true)]
	public class SplashScreenActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SettingsValuesClass.SettingsValuesClassCnstr (this);

			StartActivity (typeof(HomeActivity));
		}
	}
}
