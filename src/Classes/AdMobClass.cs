using System;
using System.Text;
using Android.Views;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace BovineHerdRegister.Classes
{
	/// <summary>
	/// Ad mob class.
	/// </summary>
	public static class AdMobClass
	{
		public static void RequestAd (Activity activity)
		{
			// Ads show only when display_ads is exactly "true". Live ads need testing to be
			// exactly "false"; any other testing value gives test ads.
			if (activity.GetString (Resource.String.display_ads) == "true") {
				if (activity.GetString (Resource.String.testing) == "false") {
					requestFreshAd (activity.FindViewById (Resource.Id.adView));
				} else {
					requestFreshTestAd (activity.FindViewById (Resource.Id.adView));
				}
			}

			// if ads not available or not selected, then no need to do anything :)
		}

		private static void requestFreshTestAd (View view)
		{
			// The JNI signature means a static void method taking one android.view.View. It must
			// match the Java helper exactly or the method lookup fails.
			IntPtr helperMethod = JNIEnv.GetStaticMethodID (helperClass, "requestFreshTestAd", "(Landroid/view/View;)V");
			JNIEnv.CallStaticVoidMethod (helperClass, helperMethod, new JValue (view));
		}

		private static void requestFreshAd (View view)
		{
			IntPtr helperMethod = JNIEnv.GetStaticMethodID (helperClass, "requestFreshAd", "(Landroid/view/View;)V");
			JNIEnv.CallStaticVoidMethod (helperClass, helperMethod, new JValue (view));
		}

		// Reference to the AdMobHelper Java class
		static IntPtr helperClass = JNIEnv.FindClass ("admob/AdMobHelper");
	}
}
