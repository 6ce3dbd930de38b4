// Stand-in for the Android host: the Android.App types that the app calls; AndroidStandIn.Host runs them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }

		public bool MainLauncher { get; set; }

		public string Theme { get; set; }

		public bool NoHistory { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
	}

	public enum Result
	{
		Canceled = 0,
		Ok = -1
	}

	public class Application : Context
	{
		public Application (IntPtr javaReference, JniHandleOwnership transfer)
		{
		}

		public virtual void OnCreate ()
		{
		}
	}

	public class Activity : Context
	{
		readonly Dictionary<int, Dialog> managedDialogs = new Dictionary<int, Dialog> ();

		/// <summary>
		/// Stand-in: the activity's window, with its content and the dialogs shown over it.
		/// </summary>
		public AndroidStandIn.Window Window { get; } = new AndroidStandIn.Window ();

		public Intent Intent { get; set; }

		public Application Application {
			get { return AndroidStandIn.Host.Application; }
		}

		public string Title { get; set; }

		public LayoutInflater LayoutInflater {
			get { return new LayoutInflater (); }
		}

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual Dialog OnCreateDialog (int id)
		{
			return null;
		}

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
		}

		internal void PerformCreate ()
		{
			OnCreate (null);
		}

		internal void PerformResume ()
		{
			OnResume ();
		}

		internal void PerformActivityResult (int requestCode, Result resultCode, Intent data)
		{
			OnActivityResult (requestCode, resultCode, data);
		}

		public void SetContentView (int layoutResID)
		{
			Window.SetContent (AndroidStandIn.Host.Resources.Inflate (layoutResID));
		}

		public View FindViewById (int id)
		{
			return Window.Content?.FindViewById (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T)FindViewById (id);
		}

		public void StartActivity (Type type)
		{
			StartActivity (new Intent (this, type));
		}

		public void StartActivity (Intent intent)
		{
			AndroidStandIn.Host.StartActivity (this, intent, -1);
		}

		public void StartActivityForResult (Intent intent, int requestCode)
		{
			AndroidStandIn.Host.StartActivity (this, intent, requestCode);
		}

		public void Finish ()
		{
			AndroidStandIn.Host.Finish (this);
		}

		/// <summary>
		/// Android also calls OnPrepareDialog before each show of a managed dialog; this stub has
		/// no such step and only caches and shows.
		/// </summary>
		public void ShowDialog (int id)
		{
			Dialog dialog;
			if (!managedDialogs.TryGetValue (id, out dialog)) {
				dialog = OnCreateDialog (id);
				if (dialog == null)
					return;
				managedDialogs [id] = dialog;
			}
			dialog.Show ();
		}

		/// <summary>
		/// Only the uri is used. Projection, selection, its arguments and sort order are ignored,
		/// whereas Android applies them to the query.
		/// </summary>
		public ICursor ManagedQuery (Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			return AndroidStandIn.Host.Contacts.Query (uri);
		}
	}

	public class Dialog : Java.Lang.Object
	{
		public Dialog (Context context) : this (context, 0)
		{
		}

		public Dialog (Context context, int themeResId)
		{
			Context = context;
		}

		public Context Context { get; }

		/// <summary>
		/// Stand-in: the dialog's window, with its content view.
		/// </summary>
		public AndroidStandIn.Window Window { get; } = new AndroidStandIn.Window ();

		public string Title { get; private set; }

		public bool Cancelable { get; private set; } = true;

		public bool IsShowing { get; private set; }

		public void SetContentView (int layoutResID)
		{
			Window.SetContent (AndroidStandIn.Host.Resources.Inflate (layoutResID));
		}

		public void SetTitle (string title)
		{
			Title = title;
		}

		public void SetCancelable (bool flag)
		{
			Cancelable = flag;
		}

		/// <summary>
		/// Ignores the feature and always returns true, whereas Android answers by whether the
		/// feature is supported.
		/// </summary>
		public bool RequestWindowFeature (int featureId)
		{
			return true;
		}

		public virtual bool OnSearchRequested ()
		{
			return true;
		}

		public View FindViewById (int id)
		{
			return Window.Content?.FindViewById (id);
		}

		public void Show ()
		{
			IsShowing = true;
			((Activity)Context).Window.Dialogs.Remove (this);
			((Activity)Context).Window.Dialogs.Add (this);
		}

		public void Dismiss ()
		{
			IsShowing = false;
		}
	}

	public class DatePickerDialog : Dialog
	{
		readonly EventHandler<DateSetEventArgs> callBack;

		public DatePickerDialog (Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base (context)
		{
			this.callBack = callBack;
			UpdateDate (year, monthOfYear, dayOfMonth);
		}

		public class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs (int year, int monthOfYear, int dayOfMonth)
			{
				Year = year;
				MonthOfYear = monthOfYear;
				DayOfMonth = dayOfMonth;
			}

			public int Year { get; }

			public int MonthOfYear { get; }

			public int DayOfMonth { get; }

			public DateTime Date {
				get { return new DateTime (Year, MonthOfYear + 1, DayOfMonth); }
			}
		}

		/// <summary>
		/// Stand-in: the date the picker shows (month 0-11, as on Android).
		/// </summary>
		public int Year { get; private set; }

		public int MonthOfYear { get; private set; }

		public int DayOfMonth { get; private set; }

		public void UpdateDate (int year, int monthOfYear, int dayOfMonth)
		{
			Year = year;
			MonthOfYear = monthOfYear;
			DayOfMonth = dayOfMonth;
		}

		/// <summary>
		/// Stand-in: the user sets the date and presses the button.
		/// </summary>
		public void SetDate (int year, int monthOfYear, int dayOfMonth)
		{
			UpdateDate (year, monthOfYear, dayOfMonth);
			Dismiss ();
			callBack (this, new DateSetEventArgs (year, monthOfYear, dayOfMonth));
		}
	}
}
