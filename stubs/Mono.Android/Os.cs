// Stand-in for the Android host: Android.OS, Android.Net, Android.Util, Android.Runtime and Android.Provider types that the app calls.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Database;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
	}

	public interface IParcelable
	{
	}

	public static class Environment
	{
		/// <summary>
		/// Always an sdcard folder inside the host's data folder, where Android returns the
		/// device's shared storage.
		/// </summary>
		public static Java.IO.File ExternalStorageDirectory {
			get { return new Java.IO.File (Path.Combine (AndroidStandIn.Host.DataFolder, "sdcard")); }
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		readonly string uriString;

		Uri (string uriString)
		{
			this.uriString = uriString;
		}

		public static Uri Parse (string uriString)
		{
			return new Uri (uriString);
		}

		/// <summary>
		/// Joins the path to the scheme as it stands, with no percent-encoding, where Android's
		/// Uri.fromFile encodes characters such as spaces.
		/// </summary>
		public static Uri FromFile (Java.IO.File file)
		{
			return new Uri ("file://" + file.Path);
		}

		public override string ToString ()
		{
			return uriString;
		}
	}
}

namespace Android.Util
{
	public static class Log
	{
		static int write (string priority, string tag, string msg)
		{
			AndroidStandIn.Host.Err.WriteLine (priority + "/" + tag + ": " + msg);
			// Always returns 0, where Android's Log returns the number of bytes written.
			return 0;
		}

		public static int Error (string tag, string msg) => write ("E", tag, msg);

		public static int Info (string tag, string msg) => write ("I", tag, msg);

		public static int Warn (string tag, string msg) => write ("W", tag, msg);
	}
}

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2
	}

	public struct JValue
	{
		public JValue (Java.Lang.Object value)
		{
			Value = value;
		}

		internal Java.Lang.Object Value { get; }
	}

	/// <summary>
	/// Stand-in for the ad service behind the app's Java helper: a call only logs the request.
	/// </summary>
	public static class JNIEnv
	{
		static readonly List<string> names = new List<string> ();

		static IntPtr handle (string name)
		{
			names.Add (name);
			return (IntPtr)names.Count;
		}

		public static IntPtr FindClass (string classname) => handle (classname);

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig) => handle (name);

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			string view = parms.Length > 0 && parms [0].Value is Android.Views.View v ? AndroidStandIn.Host.Resources.IdName (v.Id) : "null";
			Android.Util.Log.Info ("ads", names [(int)jclass - 1] + "." + names [(int)jmethod - 1] + "(" + view + ")");
		}
	}
}

namespace Android.Provider
{
	public sealed class ContactsContract
	{
		public sealed class Data
		{
			public static class InterfaceConsts
			{
				public const string DisplayName = "display_name";
			}
		}

		public sealed class CommonDataKinds
		{
			public sealed class Email
			{
				public static class InterfaceConsts
				{
					public const string Data = "data1";
				}
			}

			public sealed class StructuredPostal
			{
				public static Android.Net.Uri ContentUri {
					get { return Android.Net.Uri.Parse ("content://com.android.contacts/data/postals"); }
				}
			}
		}
	}
}

namespace Android.Database
{
	public interface ICursor
	{
		bool MoveToFirst ();

		int GetColumnIndex (string columnName);

		string GetString (int columnIndex);
	}

	public class MatrixCursor : Java.Lang.Object, ICursor
	{
		readonly string[] columnNames;
		readonly List<object[]> rows = new List<object[]> ();
		int position = -1;

		public MatrixCursor (string[] columnNames)
		{
			this.columnNames = columnNames;
		}

		public void AddRow (object[] columnValues)
		{
			rows.Add (columnValues);
		}

		public bool MoveToFirst ()
		{
			position = 0;
			return rows.Count > 0;
		}

		public int GetColumnIndex (string columnName)
		{
			return System.Array.IndexOf (columnNames, columnName);
		}

		public string GetString (int columnIndex)
		{
			return rows [position] [columnIndex]?.ToString ();
		}
	}
}

// Namespaces that the app names in a using and calls nothing from.
namespace Android.Graphics { class Namespace { } }
namespace Android.Media { class Namespace { } }
namespace Android.Telephony { class Namespace { } }
namespace Android.Text { class Namespace { } }
namespace Android.Text.Format { class Namespace { } }
namespace Android.Text.Method { class Namespace { } }
namespace Android.Views.Animations { class Namespace { } }
namespace Android.Views.InputMethods { class Namespace { } }
