// Stand-in for the Android host: the Android.Content and Android.Preferences types that the app calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.OS;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public Res.Resources Resources {
			get { return new Res.Resources (); }
		}

		public string GetString (int resId)
		{
			return AndroidStandIn.Host.Resources.GetString (resId);
		}
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionPick = "android.intent.action.PICK";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraCc = "android.intent.extra.CC";
		public const string ExtraBcc = "android.intent.extra.BCC";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraStream = "android.intent.extra.STREAM";

		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public Intent ()
		{
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		/// <summary>
		/// The context is ignored and only the class is kept, whereas Android also takes the
		/// context's package name for the component.
		/// </summary>
		public Intent (Context packageContext, Type type)
		{
			SetClass (packageContext, type);
		}

		/// <summary>
		/// A copy, as Android parcels an intent: extras changed on one side don't reach the other.
		/// </summary>
		public Intent (Intent o)
		{
			Action = o.Action;
			Data = o.Data;
			Type = o.Type;
			Class = o.Class;
			foreach (KeyValuePair<string, object> extra in o.extras)
				extras [extra.Key] = extra.Value is string[] array ? (string[])array.Clone () : extra.Value;
		}

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		public string Type { get; private set; }

		/// <summary>
		/// Stand-in: the activity class that SetClass names (Android's component).
		/// </summary>
		public Type Class { get; private set; }

		/// <summary>
		/// Stand-in: every extra, in the order put.
		/// </summary>
		public IReadOnlyDictionary<string, object> ExtraValues {
			get { return extras; }
		}

		public Intent SetClass (Context packageContext, Type type)
		{
			Class = type;
			return this;
		}

		public Intent SetType (string type)
		{
			Type = type;
			return this;
		}

		public Intent PutExtra (string name, string value)
		{
			extras [name] = value;
			return this;
		}

		public Intent PutExtra (string name, string[] value)
		{
			extras [name] = value;
			return this;
		}

		public Intent PutExtra (string name, IParcelable value)
		{
			extras [name] = value;
			return this;
		}

		public string GetStringExtra (string name)
		{
			object value;
			return extras.TryGetValue (name, out value) ? value as string : null;
		}
	}

	public interface ISharedPreferences
	{
		string GetString (string key, string defValue);

		int GetInt (string key, int defValue);

		bool GetBoolean (string key, bool defValue);

		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutString (string key, string value);

		ISharedPreferencesEditor PutInt (string key, int value);

		ISharedPreferencesEditor PutBoolean (string key, bool value);

		bool Commit ();
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public string[] GetStringArray (int id)
		{
			return AndroidStandIn.Host.Resources.GetStringArray (id);
		}
	}
}

namespace Android.Preferences
{
	using Android.Content;

	public static class PreferenceManager
	{
		public static ISharedPreferences GetDefaultSharedPreferences (Context context)
		{
			return AndroidStandIn.Host.Preferences;
		}
	}
}

namespace AndroidStandIn
{
	using Android.Content;

	/// <summary>
	/// The one preferences store, kept in a file of the data folder: a line a value, "type TAB key TAB value".
	/// </summary>
	public class Preferences : ISharedPreferences, ISharedPreferencesEditor
	{
		readonly string file;
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		readonly Dictionary<string, object> pending = new Dictionary<string, object> ();

		public Preferences (string file)
		{
			this.file = file;
			if (!File.Exists (file))
				return;
			foreach (string line in File.ReadAllLines (file)) {
				string[] parts = line.Split ('\t');
				string value = parts [2].Replace ("\\n", "\n").Replace ("\\t", "\t");
				values [parts [1]] = parts [0] == "int" ? int.Parse (value) : parts [0] == "bool" ? bool.Parse (value) : (object)value;
			}
		}

		T get<T> (string key, T defValue)
		{
			object value;
			return values.TryGetValue (key, out value) ? (T)value : defValue;
		}

		public string GetString (string key, string defValue) => get (key, defValue);

		public int GetInt (string key, int defValue) => get (key, defValue);

		public bool GetBoolean (string key, bool defValue) => get (key, defValue);

		/// <summary>
		/// Edit returns this same object, so every editor shares one set of pending changes;
		/// Android gives a new editor on each call.
		/// </summary>
		public ISharedPreferencesEditor Edit () => this;

		public ISharedPreferencesEditor PutString (string key, string value) => put (key, value);

		public ISharedPreferencesEditor PutInt (string key, int value) => put (key, value);

		public ISharedPreferencesEditor PutBoolean (string key, bool value) => put (key, value);

		ISharedPreferencesEditor put (string key, object value)
		{
			pending [key] = value;
			return this;
		}

		/// <summary>
		/// Always returns true. Android returns false when the write fails, while here a failing
		/// write throws from File.WriteAllLines.
		/// </summary>
		public bool Commit ()
		{
			foreach (KeyValuePair<string, object> change in pending)
				values [change.Key] = change.Value;
			pending.Clear ();
			File.WriteAllLines (file, values.Select (v => (v.Value is int ? "int" : v.Value is bool ? "bool" : "string") + "\t" + v.Key + "\t"
				+ v.Value.ToString ().Replace ("\n", "\\n").Replace ("\t", "\\t")));
			return true;
		}
	}
}
