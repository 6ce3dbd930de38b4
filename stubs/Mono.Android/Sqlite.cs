// Stand-in for the Android host: SQLiteOpenHelper over a file in DATA/databases, through sqlite-net.
using System.IO;
using Android.Content;
using SQLite;

namespace Android.Database.Sqlite
{
	public class SQLiteDatabase : Java.Lang.Object
	{
		public interface ICursorFactory
		{
		}

		internal SQLiteDatabase (string path)
		{
			Path = path;
		}

		public string Path { get; }

		public void ExecSQL (string sql)
		{
			using (SQLiteConnection connection = new SQLiteConnection (Path))
				connection.Execute (sql);
		}
	}

	public abstract class SQLiteOpenHelper : Java.Lang.Object
	{
		readonly string name;
		readonly int version;
		SQLiteDatabase database;

		protected SQLiteOpenHelper (Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
		{
			this.name = name;
			this.version = version;
		}

		public abstract void OnCreate (SQLiteDatabase db);

		public abstract void OnUpgrade (SQLiteDatabase db, int oldVersion, int newVersion);

		/// <summary>
		/// Opens (creating) the database once: OnCreate on a new one, OnUpgrade when its user_version is older.
		/// </summary>
		public SQLiteDatabase WritableDatabase {
			get {
				if (database != null)
					return database;
				string folder = System.IO.Path.Combine (AndroidStandIn.Host.DataFolder, "databases");
				Directory.CreateDirectory (folder);
				SQLiteDatabase db = new SQLiteDatabase (System.IO.Path.Combine (folder, name));
				int oldVersion;
				using (SQLiteConnection connection = new SQLiteConnection (db.Path))
					oldVersion = connection.ExecuteScalar<int> ("PRAGMA user_version");
				// A stored version above version runs neither hook and is overwritten, where
				// Android calls onDowngrade, which throws by default.
				if (oldVersion == 0)
					OnCreate (db);
				else if (oldVersion < version)
					OnUpgrade (db, oldVersion, version);
				db.ExecSQL ("PRAGMA user_version = " + version);
				database = db;
				return db;
			}
		}
	}
}
