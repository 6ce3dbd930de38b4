using System.Collections.Generic;
using BovineHerdRegister.DataModels;

namespace BovineHerdRegister.DataAccess
{
	/// <summary>
	/// Database access using a generic (List) repository pattern.
	/// </summary>
	public interface ICattleRepository
	{
		/// <summary>
		/// Get a list of cattle.
		/// </summary>
		/// <returns>The generic list of cattle, IList</returns>
		/// <param name="showAllRecords">If set to <c>true</c> show all records
		/// (used in data entry operation)</param>
		IList<Cattle> GetAllCattle (bool showAllRecords);

		/// <summary>
		/// Gets a list of dead or moved off cattle, irrespective of the status
		/// of the property.
		/// </summary>
		/// <returns>The all animals that have died or were moved off.</returns>
		IList<Cattle> GetAllDeadOrMovedOffCattle ();

		/// <summary>
		/// Count the unique EartagUK for current record in cattle table.
		/// (Used as a check for valid EartagUK, where return value is expected to be zero).
		/// </summary>
		/// <returns>The count of matching EartagUK values.</returns>
		int CountUniqueEartagUK (Cattle cattleRecord);

		/// <summary>
		/// Returns the checkdigit for the provided herdNumber
		/// (used for validating of EartagUK).
		/// </summary>
		/// <returns>The check digit for the herd.</returns>
		int CheckDigitForHerd (string herdNumber);

		/// <summary>
		/// Returns the count of animals for provided herdNumber
		/// (used for validating of EartagUK).
		/// </summary>
		/// <returns>The count of animals for the herd.</returns>
		int CountAnimalNumberForHerd (string herdNumber);

		/// <summary>
		/// Returns the minimum animal number for the provided herdNumber.
		/// (Used for validating EartagUK).
		/// </summary>
		/// <returns>The minimum animal number for the herd.</returns>
		int MinAnimalNumberForHerd (string herdNumber);

		/// <summary>
		/// Gets the max animal number for herd.
		/// </summary>
		/// <returns>The maximum animal number for the herd.</returns>
		int MaxAnimalNumberForHerd (string herdNumber);

		/// <summary>
		/// Add a cattle record to the database.
		/// </summary>
		long AddCattle (Cattle cattleRecord);

		/// <summary>
		/// Update Cattle record with all available fields.
		/// </summary>
		int UpdateCattle (Cattle cattleRecord);

		/// <summary>
		/// Deletes the cattle.
		/// </summary>
		int DeleteCattle (Cattle cattleRecord);

	}
}
