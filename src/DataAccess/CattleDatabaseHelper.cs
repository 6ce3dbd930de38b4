/*
 * Creates and versions the SQLite database named Cattle through Android's SQLiteOpenHelper.
 * OnCreate builds the single Cattle table, whose columns match the Cattle model's properties, and
 * OnUpgrade rebuilds that table from scratch.
 */
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;

namespace BovineHerdRegister.DataAccess
{
	public class CattleDatabaseHelper: SQLiteOpenHelper
	{
		private const string DATABASE_NAME = "Cattle";
		/// <summary>
		/// Raising this number makes the helper call OnUpgrade on an existing database the next
		/// time it is opened.
		/// </summary>
		private const int DATABASE_VERSION = 3;
		
		public CattleDatabaseHelper(Context context): base(context, DATABASE_NAME, null, DATABASE_VERSION)
		{

		}

		//called when the database is being created
		public override void OnCreate (SQLiteDatabase db)
		{
			// Notified flags are INTEGER columns and dates are TEXT. NOT NULL rejects an insert
			// that lacks the UK eartag, DOB, Birth_Notified, breed, sex or dam eartag.
			db.ExecSQL(@"CREATE TABLE Cattle(
                                             Id INTEGER PRIMARY KEY AUTOINCREMENT,
                                             Eartag_UK TEXT NOT NULL,
                                             Eartag_RT TEXT,
                                             DOB TEXT NOT NULL,
                                             DOD TEXT,
                                             Birth_Notified INTEGER NOT NULL,
                                             Breed TEXT NOT NULL,
                                             Sex TEXT NOT NULL,
                                             Eartag_Dam TEXT NOT NULL,
                                             Eartag_Surr_Dam TEXT,
                                             Eartag_Sire TEXT,
                                             Moved_Onto_Date TEXT,
                                             Moved_Onto_From TEXT,
                                             Moved_Onto_By TEXT,
                                             Moved_Onto_Notified INTEGER,
                                             Moved_Off_Date TEXT,
                                             Moved_Off_To TEXT,
                                             Moved_Off_By TEXT,
                                             Moved_Off_Notified INTEGER,
                                             Notes TEXT
                                            )
                      ");
		}

		public override void OnUpgrade (SQLiteDatabase db, int oldVersion, int newVersion)
		{
			// Any upgrade, for example from version 2 to 3, drops the table and recreates it
			// empty, so all stored animals are lost.
			if(oldVersion < newVersion)
			{
				db.ExecSQL("DROP TABLE Cattle");
				this.OnCreate(db);
			}
		}
	}
}
