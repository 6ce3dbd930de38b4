// Stand-in for the Android host: the system side that runs the app (back stack, other apps, resources, storage).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace AndroidStandIn
{
	/// <summary>
	/// A window's content, its focused view and the dialogs shown over it.
	/// </summary>
	public class Window
	{
		public View Content { get; private set; }

		public View Focused { get; internal set; }

		public List<Dialog> Dialogs { get; } = new List<Dialog> ();

		internal void SetContent (View content)
		{
			Content = content;
			Focused = null;
			content.Window = this;
		}
	}

	public static class Host
	{
		public static string DataFolder { get; private set; }

		public static TextWriter Out { get; private set; } = Console.Out;

		public static TextWriter Err { get; private set; } = Console.Error;

		public static ResourceTable Resources { get; private set; }

		public static Preferences Preferences { get; private set; }

		public static ContactsApp Contacts { get; private set; }

		public static Application Application { get; private set; }

		/// <summary>
		/// The back stack, the top last.
		/// </summary>
		public static List<Activity> Stack { get; } = new List<Activity> ();

		/// <summary>
		/// The mail app's intent while the mail app is open over the app.
		/// </summary>
		public static Intent Mail { get; private set; }

		static readonly HashSet<Activity> resumedOnce = new HashSet<Activity> ();

		/// <summary>
		/// Starts the app in the data folder: its [Application], then its main launcher activity.
		/// </summary>
		public static void Boot (Assembly app, string dataFolder, TextWriter output, TextWriter error)
		{
			DataFolder = Path.GetFullPath (dataFolder);
			Directory.CreateDirectory (Path.Combine (DataFolder, "databases"));
			Directory.CreateDirectory (Path.Combine (DataFolder, "sdcard"));
			Out = output;
			Err = error;
			Stack.Clear ();
			resumedOnce.Clear ();
			Mail = null;
			Resources = new ResourceTable (app.GetTypes ().First (t => t.Name == "Resource" && t.GetNestedType ("Layout") != null),
				Path.Combine (Path.GetDirectoryName (app.Location), "Resources"));
			Preferences = new Preferences (Path.Combine (DataFolder, "preferences"));
			Contacts = new ContactsApp ();
			Type applicationType = app.GetTypes ().First (t => t.GetCustomAttribute<ApplicationAttribute> () != null);
			Application = (Application)Activator.CreateInstance (applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
			Application.OnCreate ();
			Type launcher = app.GetTypes ().First (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			StartActivity (null, new Intent (Application, launcher), -1);
		}

		public static Activity Top {
			get { return Stack.LastOrDefault (); }
		}

		internal static void StartActivity (Activity caller, Intent intent, int requestCode)
		{
			// Any intent without a class is treated as one of two apps: ACTION_PICK opens the
			// contacts app whatever its uri, and every other action opens the mail app. Android
			// would resolve it by action, data and type instead.
			if (intent.Class == null) {
				if (intent.Action == Intent.ActionPick)
					Contacts.Open (caller, requestCode);
				else
					Mail = new Intent (intent);
				return;
			}
			ActivityAttribute attribute = intent.Class.GetCustomAttribute<ActivityAttribute> ();
			Activity activity = (Activity)Activator.CreateInstance (intent.Class);
			activity.Intent = new Intent (intent);
			activity.Title = attribute?.Label ?? Resources.GetString ("app_name");
			Stack.Add (activity);
			// Android finishes a NoHistory caller once it leaves the screen, after the new
			// activity is shown; here the caller leaves the stack before the new OnCreate runs.
			if (caller != null && caller.GetType ().GetCustomAttribute<ActivityAttribute> ()?.NoHistory == true)
				Finish (caller);
			activity.PerformCreate ();
			if (Top == activity)
				Resume (activity);
		}

		internal static void Finish (Activity activity)
		{
			bool wasTop = Top == activity;
			Stack.Remove (activity);
			if (wasTop && Top != null)
				Resume (Top);
		}

		/// <summary>
		/// OnResume; after the first one, the first shown edit field takes the focus when none has it.
		/// </summary>
		public static void Resume (Activity activity)
		{
			activity.PerformResume ();
			if (resumedOnce.Add (activity) && activity.Window.Focused == null && activity.Window.Content != null)
				Views (activity.Window.Content).FirstOrDefault (v => v.RequestFocus ());
		}

		/// <summary>
		/// The mail app's back: the app comes to the front again.
		/// </summary>
		public static void CloseMail ()
		{
			Mail = null;
			Resume (Top);
		}

		/// <summary>
		/// A view and all below it, in layout order.
		/// </summary>
		public static IEnumerable<View> Views (View view)
		{
			yield return view;
			if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++)
					foreach (View child in Views (group.GetChildAt (i)))
						yield return child;
		}
	}

	/// <summary>
	/// The contacts app: answers an ACTION_PICK with a content uri for the picked contact, and the queries on it.
	/// </summary>
	public class ContactsApp
	{
		readonly List<string[]> contacts = new List<string[]> ();
		Activity caller;
		int requestCode;

		public bool IsOpen {
			get { return caller != null; }
		}

		internal void Open (Activity caller, int requestCode)
		{
			this.caller = caller;
			this.requestCode = requestCode;
		}

		/// <summary>
		/// Picks a contact (name and address), or with null goes back with nothing picked.
		/// </summary>
		public void Pick (string name, string address)
		{
			Activity activity = caller;
			caller = null;
			Intent data = null;
			if (name != null) {
				contacts.Add (new[] { name, address });
				data = new Intent { Data = Android.Net.Uri.Parse ("content://com.android.contacts/data/" + contacts.Count) };
			}
			activity.PerformActivityResult (requestCode, data == null ? Result.Canceled : Result.Ok, data);
			Host.Resume (activity);
		}

		internal ICursor Query (Android.Net.Uri uri)
		{
			// The columns are fixed to display name and data, whatever projection the app asks
			// for.
			MatrixCursor cursor = new MatrixCursor (new[] {
				Android.Provider.ContactsContract.Data.InterfaceConsts.DisplayName,
				Android.Provider.ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data
			});
			for (int i = 0; i < contacts.Count; i++)
				if (uri.ToString () == "content://com.android.contacts/data/" + (i + 1))
					cursor.AddRow (contacts [i]);
			return cursor;
		}
	}

	/// <summary>
	/// The app's resources: ids from its Resource class, layouts from Resources/layout/NAME.axml, values from Resources/values.
	/// </summary>
	public class ResourceTable
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		readonly Type resource;
		readonly string folder;
		readonly Dictionary<string, string> strings = new Dictionary<string, string> ();
		readonly Dictionary<string, string[]> arrays = new Dictionary<string, string[]> ();
		readonly HashSet<string> styles = new HashSet<string> ();

		public ResourceTable (Type resource, string folder)
		{
			this.resource = resource;
			this.folder = folder;
			foreach (string file in Directory.GetFiles (Path.Combine (folder, "values"), "*.xml"))
				foreach (XElement element in XDocument.Load (file).Root.Elements ()) {
					string name = (string)element.Attribute ("name");
					if (element.Name == "string")
						strings [name] = text (element.Value);
					else if (element.Name == "string-array")
						arrays [name] = element.Elements ("item").Select (i => text (i.Value)).ToArray ();
					else if (element.Name == "style")
						styles.Add (name.Replace ('.', '_'));
				}
		}

		static string text (string value)
		{
			return value.Replace ("\\n", "\n").Replace ("\\'", "'");
		}

		string name (string kind, int id)
		{
			FieldInfo field = resource.GetNestedType (kind).GetFields ().FirstOrDefault (f => f.IsLiteral && (int)f.GetValue (null) == id);
			if (field == null)
				throw new InvalidOperationException ("Resources$NotFoundException: " + kind + " 0x" + id.ToString ("x"));
			return field.Name;
		}

		int id (string kind, string name)
		{
			FieldInfo field = resource.GetNestedType (kind).GetField (name);
			if (field == null)
				throw new InvalidOperationException ("no resource " + kind + "." + name);
			return (int)field.GetValue (null);
		}

		public string IdName (int id)
		{
			return id == 0 ? "-" : name ("Id", id);
		}

		public string StyleName (int id)
		{
			string style = name ("Style", id);
			if (!styles.Contains (style))
				throw new InvalidOperationException ("Resources$NotFoundException: style " + style);
			return style;
		}

		public string GetString (int id)
		{
			return GetString (name ("String", id));
		}

		internal string GetString (string stringName)
		{
			if (!strings.ContainsKey (stringName))
				throw new InvalidOperationException ("Resources$NotFoundException: string " + stringName);
			return strings [stringName];
		}

		public string[] GetStringArray (int id)
		{
			return arrays [name ("Array", id)];
		}

		public View Inflate (int layoutId)
		{
			return inflate (XDocument.Load (Path.Combine (folder, "layout", name ("Layout", layoutId) + ".axml")).Root);
		}

		/// <summary>
		/// Reads only the id, text, visibility and enabled attributes; layout sizes, styles and all
		/// other attributes that Android would apply are ignored.
		/// </summary>
		View inflate (XElement element)
		{
			string typeName = element.Name.LocalName;
			Type type = typeof (View).Assembly.GetType ((typeName == "View" ? "Android.Views." : "Android.Widget.") + typeName);
			View view = (View)Activator.CreateInstance (type);
			string viewId = (string)element.Attribute (android + "id");
			if (viewId != null)
				view.Id = id ("Id", viewId.Substring (viewId.IndexOf ('/') + 1));
			string viewText = (string)element.Attribute (android + "text");
			if (viewText != null)
				((Android.Widget.TextView)view).Text = viewText.StartsWith ("@string/") ? GetString (viewText.Substring (8)) : text (viewText);
			string visibility = (string)element.Attribute (android + "visibility");
			if (visibility != null)
				view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			view.Enabled = (string)element.Attribute (android + "enabled") != "false";
			foreach (XElement child in element.Elements ())
				((ViewGroup)view).AddView (inflate (child));
			return view;
		}
	}
}
