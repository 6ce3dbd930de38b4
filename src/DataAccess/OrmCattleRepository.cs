using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database.Sqlite;
using BovineHerdRegister.Classes;
using BovineHerdRegister.DataModels;
using SQLite;

namespace BovineHerdRegister.DataAccess
{
    /// <summary>
    /// Repository over the Cattle table. Every method opens its own SQLite-net connection on the
    /// helper's database path and disposes it before returning, so no connection is held between
    /// calls.
    /// </summary>
    public class OrmCattleRepository : ICattleRepository
    {
        #region OrmCattleRepository Class Initialisation

        private CattleDatabaseHelper helper;
        private Context context;

        public OrmCattleRepository(Context context)
        {
            this.context = context;
            this.helper = new CattleDatabaseHelper(context);
        }

        #endregion
        #region OrmCattleRepository Class Implementation

        /// <summary>
        /// Get all cattle
        /// </summary>
        /// <returns>Returns IList<Cattle> (all the cattle records in the database, or only those not notified as moved off).</returns>
        public IList<Cattle> GetAllCattle(bool showAllRecords)
        {
            IList<Cattle> cattle;

            string sqlStatement = "";

            if (showAllRecords)
            {
                sqlStatement = "SELECT * FROM Cattle";
            }
            else
            {
                // Moved_Off_Notified is stored as an integer flag. Comparing with 0 keeps only
                // animals whose move off has not been marked as notified.
                sqlStatement = @"SELECT * FROM Cattle WHERE Moved_Off_Notified = " + Cattle.FALSE_VALUE;
            }

            // WritableDatabase is used only for its Path. The query itself runs on a separate
            // SQLite-net connection.
            using (SQLiteConnection connection = new SQLiteConnection(this.helper.WritableDatabase.Path))
            {
                // Query: get the selected Cattle records.
                cattle = connection.Query<Cattle>(sqlStatement).ToList();
            }

            return cattle;
        }

        /// <summary>
        /// Get cattle with no movement off recorded and not notified
        /// </summary>
        /// <returns>Returns IList<Cattle> (the cattle records, dead or alive, with no movement off details set and not notified).</returns>
        public IList<Cattle> GetAllDeadOrMovedOffCattle()
        {
            IList<Cattle> cattle;

            string sqlStatement = "";

            // These LENGTH tests read an empty string as "not set". LENGTH(NULL) is NULL, so a row
            // holding NULL in these columns matches neither clause.
            string clauseNotDied = "LENGTH(DOD) = " + 0;
            string clauseDied = "LENGTH(DOD) > " + 0;
            string clauseNotMovedOffAndNotReported = "LENGTH(Moved_Off_Date) = 0 AND LENGTH(Moved_Off_To) = 0 AND LENGTH(Moved_Off_By) = 0 AND Moved_Off_Notified = " + Cattle.FALSE_VALUE;

            // The two OR branches differ only in the death test. Together they select every row
            // with no move-off details and no notification, dead or alive.
            sqlStatement = "SELECT * FROM Cattle WHERE (" + clauseNotDied + " AND " + clauseNotMovedOffAndNotReported + ") OR (" + clauseDied + " AND " + clauseNotMovedOffAndNotReported + ") ";

            using (SQLiteConnection connection = new SQLiteConnection(this.helper.WritableDatabase.Path))
            {
                // Query: get the matching Cattle records.
                cattle = connection.Query<Cattle>(sqlStatement).ToList();
            }

            return cattle;
        }


        /// <summary>
        /// Count number of animals with same ear tag uk for the passed in record.
        /// </summary>
        /// <returns>Returns int (count).</returns>
        public int CountUniqueEartagUK(Cattle cattleRecord)
        {
            // Loads the whole table and filters in memory, so the cost of each call grows with
            // herd size.
            IList<Cattle> cattle = GetAllCattle(true);

            // The record's own Id is excluded so an edited animal is not counted as its own
            // duplicate. Any result above 0 means the UK tag is already in use.
            IEnumerable<long> query = from animal in cattle
                                      where animal.Eartag_UK == cattleRecord.Eartag_UK 
                                      where animal.Id != cattleRecord.Id
                                      select animal.Id;
            int count = 0;
            foreach (long item in query)
            {
                count++;
            }

            return count;
        }

        /// <summary>
        /// Check digit to use for herd number.
        /// </summary>
        /// <returns>Returns int (check digit).</returns>
        public int CheckDigitForHerd(string herdNumber)
        {

            // Returns the check digit of the herd's lowest-numbered animal, or 0 when no tag in
            // the table belongs to the herd.
            IList<Cattle> cattle = GetAllCattle(true);

            IEnumerable<string> query = from animal in cattle
                                        where UtilitiesClass.ExtractHerdNumber(animal.Eartag_UK) == herdNumber
                                        select animal.Eartag_UK;
            
            //get minimum animal number: initial value is one above the largest five digit number
            int minAnimalNumber = int.Parse("".PadLeft(Cattle.ANIMAL_NUMBER_MAX_LENGTH, '9')) + 1;
            int checkDigit = 0;


            foreach (string item in query)
            {
                // int.Parse throws FormatException if the animal number part of any matching tag
                // is not numeric. The strict less-than means that on equal numbers the first
                // record read wins.
                if (int.Parse(UtilitiesClass.ExtractAnimalNumber(item)) < minAnimalNumber)
                {
                    minAnimalNumber = int.Parse(UtilitiesClass.ExtractAnimalNumber(item));
                    checkDigit = int.Parse(UtilitiesClass.ExtractCheckDigit(item));
                }
            }

            return checkDigit;
        }
        

        /// <summary>
        /// Count number of animals for parameterised herd
        /// </summary>
        /// <returns>Returns int (count).</returns>
        public int CountAnimalNumberForHerd(string herdNumber)
        {
            IList<Cattle> cattle = GetAllCattle(true);

            IEnumerable<string> query = from animal in cattle
                                       where UtilitiesClass.ExtractHerdNumber(animal.Eartag_UK) == herdNumber
                                       select animal.Eartag_UK;
            int count = 0;

            foreach (string item in query)
            {
                count++;
            }

            return count;
        }

        /// <summary>
        /// Calculate lowest animal number for herd.
        /// </summary>
        /// <returns>Returns int (minimum animal serial number).</returns>
        public int MinAnimalNumberForHerd(string herdNumber)
        {
            IList<Cattle> cattle = GetAllCattle(true);

            IEnumerable<int> animalNumbers = from animal in cattle
                                             where UtilitiesClass.ExtractHerdNumber(animal.Eartag_UK) == herdNumber
                                             select int.Parse(UtilitiesClass.ExtractAnimalNumber(animal.Eartag_UK));

            //get minimum animal number: initial value is one above the largest five digit number
            int maxInt = int.Parse("".PadLeft(Cattle.ANIMAL_NUMBER_MAX_LENGTH, '9')) + 1;
            // The sentinel is 99999 + 1 = 100000, above any five-digit animal number, so it
            // survives only when no tag matches. For example, tags with animal numbers 00012 and
            // 00007 give 7.
            int minAnimalNumber = maxInt;

            foreach (int number in animalNumbers)
            {
                minAnimalNumber = number < minAnimalNumber ? number : minAnimalNumber;
            }

            if (minAnimalNumber != maxInt)
            {
                return minAnimalNumber;
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Calculate highest animal number for herd.
        /// </summary>
        /// <returns>Returns int (maximum animal serial number).</returns>
        public int MaxAnimalNumberForHerd(string herdNumber)
        {
            IList<Cattle> cattle = GetAllCattle(true);

            IEnumerable<int> animalNumbers = from animal in cattle
                                             where UtilitiesClass.ExtractHerdNumber(animal.Eartag_UK) == herdNumber
                                             select int.Parse(UtilitiesClass.ExtractAnimalNumber(animal.Eartag_UK));

            // Starting at 0 means an empty herd returns 0, the same as MinAnimalNumberForHerd.
            int maxAnimalNumber = 0;
            foreach (int number in animalNumbers)
            {
                maxAnimalNumber = number > maxAnimalNumber ? number : maxAnimalNumber;
            }

            return maxAnimalNumber;
        }

        

        
        /// <summary>
        /// Adds a cattle record in the database.
        /// </summary>
        /// <returns>The result of the insert command.</returns>
        /// <param name="cattleRecord">Cattle record.</param>
        public long AddCattle(Cattle cattleRecord)
        {
            using (SQLiteConnection connection = new SQLiteConnection(this.helper.WritableDatabase.Path))
            {
                // Insert into the cattle table
                return connection.Insert(cattleRecord);
            }
        }

        /// <summary>
        /// Update the passed in cattle record in the database.
        /// </summary>
        /// <returns>The number of lines changed by the update command - should be 1.</returns>
        /// <param name="cattleRecord">Cattle record.</param>
        public int UpdateCattle(Cattle cattleRecord)
        {
            using (SQLiteConnection connection = new SQLiteConnection(this.helper.WritableDatabase.Path))
            {
                // Update the cattle table.
                return connection.Update(cattleRecord);
            }
        }

        /// <summary>
        /// Deletes the passed in record from the database.
        /// </summary>
        /// <param name="cattleRecord">Cattle record.</param>
        public int DeleteCattle(Cattle cattleRecord)
        {
            using (SQLiteConnection connection = new SQLiteConnection(this.helper.WritableDatabase.Path))
            {
                // SQLite-net matches the row to delete by the record's primary key.
                return connection.Delete(cattleRecord);
            }
        }

        #endregion
    }
}
