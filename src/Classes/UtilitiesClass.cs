/*
 * Static helpers for turning stored cattle values into display values and back. They split "Desc
 * (Code)" breed strings and fixed-length eartags. They map checkbox and sex values to their stored
 * forms, step the check digit through its range, and split semicolon-separated email lists. Herd
 * statistics are read from the application's CattleRepository for the herd number held in
 * SettingsValuesClass.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Environment = System.Environment;
using Uri = Android.Net.Uri;

namespace BovineHerdRegister.Classes
{
	static class UtilitiesClass
	{
		public const string DISPLAY_DATE_FORMAT = "dd/MM/yyyy";
		const string breedCodeMarkerStart = "(";
		const string breedCodeMarkerEnd = ")";
		public const string mandatoryFieldMarker = " * ";

		/// <summary>
		/// Text before the first "(", trimmed; for example, "Angus (AA)" gives "Angus".
		/// </summary>
		public static string ExtractBreedDesc (string breedString)
		{
			return breedString.Substring (0, breedString.IndexOf (breedCodeMarkerStart)).Trim ();
		}

		/// <summary>
		/// For "Angus (AA)", "(" is at 6 and ")" at 9, so the length is 9 - 1 - 6 = 2 and
		/// Substring(7, 2) gives "AA".
		/// </summary>
		public static string ExtractBreedCode (string breedString)
		{    
			return breedString.Substring (breedString.IndexOf (breedCodeMarkerStart) + 1, breedString.IndexOf (breedCodeMarkerEnd) - 1 - breedString.IndexOf (breedCodeMarkerStart)).Trim ();
		}

		/// <summary>
		/// Eartags not exactly EARTAG_MAX_LENGTH long yield an empty string. The split offsets are
		/// fixed at 0, 2, 8 and 9 for country code, herd number, check digit and animal number.
		/// </summary>
		public static string ExtractCountryCode (string eartag)
		{
			if (eartag.Length == DataModels.Cattle.EARTAG_MAX_LENGTH)
				return eartag.Substring (0, DataModels.Cattle.COUNTRY_CODE_MAX_LENGTH);
			else
				return "";
		}

		public static string ExtractHerdNumber (string eartag)
		{
			if (eartag.Length == DataModels.Cattle.EARTAG_MAX_LENGTH)
				return eartag.Substring (2, DataModels.Cattle.HERD_NUMBER_MAX_LENGTH);
			else
				return "";
		}

		public static string ExtractCheckDigit (string eartag)
		{
			if (eartag.Length == DataModels.Cattle.EARTAG_MAX_LENGTH)
				return eartag.Substring (8, DataModels.Cattle.CHECK_DIGIT_MAX_LENGTH);
			else
				return "";
		}

		public static string ExtractAnimalNumber (string eartag)
		{
			if (eartag.Length == DataModels.Cattle.EARTAG_MAX_LENGTH)
				return eartag.Substring (9, DataModels.Cattle.ANIMAL_NUMBER_MAX_LENGTH);
			else
				return "";
		}

		/// <summary>
		/// Advances the check digit once per number from min + 1 to target. For min 5 and target 8,
		/// NextCheckDigit runs three times. A min of zero or less, or a target not above min,
		/// returns the initial digit unchanged.
		/// </summary>
		public static int CalculateCheckDigit (int initialCheckDigit, int minAnimalNumberForHerd, int targetAnimalNumberForHerd)
		{
			int checkDigit = initialCheckDigit;
			if (minAnimalNumberForHerd > 0) {
				for (int i = minAnimalNumberForHerd + 1; i <= targetAnimalNumberForHerd; i++)
					checkDigit = NextCheckDigit (checkDigit);
			} 
			return checkDigit;
		}

		/// <summary>
		/// Adds CHECK_DIGIT_INCREMENT, and wraps to CHECK_DIGIT_MIN_VALUE whenever the sum would
		/// exceed CHECK_DIGIT_MAX_VALUE.
		/// </summary>
		public static int NextCheckDigit (int currentCheckDigit)
		{
			if (currentCheckDigit + DataModels.Cattle.CHECK_DIGIT_INCREMENT <= DataModels.Cattle.CHECK_DIGIT_MAX_VALUE)
				return currentCheckDigit + DataModels.Cattle.CHECK_DIGIT_INCREMENT;
			else
				return DataModels.Cattle.CHECK_DIGIT_MIN_VALUE;
		}

		/// <summary>
		/// These four helpers cast the activity's Application to BovineHerdRegisterApplication and
		/// query its repository with the current herd number.
		/// </summary>
		public static int CheckDigitForHerd (Activity activity)
		{
			return ((BovineHerdRegisterApplication)activity.Application).CattleRepository.CheckDigitForHerd (SettingsValuesClass.HerdNumber);
		}

		public static int CountAnimalNumberForHerd (Activity activity)
		{
			return ((BovineHerdRegisterApplication)activity.Application).CattleRepository.CountAnimalNumberForHerd (SettingsValuesClass.HerdNumber);
		}

		public static int MinAnimalNumberForHerd (Activity activity)
		{
			return ((BovineHerdRegisterApplication)activity.Application).CattleRepository.MinAnimalNumberForHerd (SettingsValuesClass.HerdNumber);
		}
		
		public static int MaxAnimalNumberForHerd (Activity activity)
		{
			return ((BovineHerdRegisterApplication)activity.Application).CattleRepository.MaxAnimalNumberForHerd (SettingsValuesClass.HerdNumber);
		}

		public static string CombineBreedDescCode (string breedDesc, string breedCode)
		{
			string details = breedDesc.Trim () + " (" + breedCode.Trim () + ")";
			return details;
		}

		public static int CheckboxValue (bool checkedParam)
		{
			if (checkedParam == false)
				return DataModels.Cattle.FALSE_VALUE;
			else
				return DataModels.Cattle.TRUE_VALUE;
		}

		/// <summary>
		/// True only when the string equals TRUE_VALUE's text form; any other text, including null,
		/// is false.
		/// </summary>
		public static bool CheckboxValue (string checkedParam)
		{
			if (checkedParam == DataModels.Cattle.TRUE_VALUE.ToString ())
				return true;
			else
				return false;
		}

		public static int CheckboxValueStringToInt (string checkedParam)
		{
			if (checkedParam == DataModels.Cattle.TRUE_VALUE.ToString ())
				return DataModels.Cattle.TRUE_VALUE;
			else
				return DataModels.Cattle.FALSE_VALUE;
		}

		public static bool CheckboxValue (int checkedParam)
		{
			return DataModels.Cattle.CheckboxValue (checkedParam);
		}

		public static bool SexMaleRadioButtonValue (string sex)
		{
			if (sex == "M")
				return true;
			else
				return false;
		}

		public static bool SexFemaleRadioButtonValue (string sex)
		{
			if (sex == "F")
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// The two bool overloads are mirror images: false maps to "F" for the male button and to
		/// "M" for the female button.
		/// </summary>
		public static string SexMaleRadioButtonValue (bool sex)
		{
			if (sex == false)
				return "F";
			else
				return "M";
		}
		
		public static string SexFemaleRadioButtonValue (bool sex)
		{
			if (sex == false)
				return "M";
			else
				return "F";
		}

		public static DateTime FormatDateStringToDate (string dateString)
		{
			return DataModels.Cattle.FormatDateStringToDate (dateString);
		}

		/// <summary>
		/// Parses with the Cattle date parser and then uses DateTime's default ToString, not
		/// DISPLAY_DATE_FORMAT.
		/// </summary>
		public static string FormatDateStringToString (string dateString)
		{
			DateTime dateStringToDate = FormatDateStringToDate (dateString);

			return dateStringToDate.ToString ();
		}

		/// <summary>
		/// Spaces are removed, then each ";" closes one entry. For "a@x; b@y;", the stripped text
		/// "a@x;b@y;" gives "a@x" and then "b@y". Nothing follows the final ";" at index 7, so no
		/// further entry is added. Two adjacent semicolons add an empty string.
		/// </summary>
		public static List<String> ExtractEmailAddresses (string emailAddresses)
		{

			emailAddresses = emailAddresses.Replace (" ", "");
			List<String> emailAddressList = new List<String> ();

			int locationStart = -1;
			int locationEnd = 0;

			while (emailAddresses.IndexOf (";", locationStart + 1) != -1) {					
				locationEnd = emailAddresses.IndexOf (";", locationStart + 1);

				emailAddressList.Add (emailAddresses.Substring (locationStart + 1, locationEnd - locationStart - 1));
									
				locationStart = locationEnd;
			}	

			// The last address needs no closing ';'.
			if (locationStart + 1 < emailAddresses.Length) {
				emailAddressList.Add (emailAddresses.Substring (locationStart + 1));
			}
			
			return emailAddressList;
		}

		/// <summary>
		/// Left-pads with zeros, so "42" at length 5 becomes "00042"; longer input is returned
		/// unchanged.
		/// </summary>
		public static string PadAnimalNumber (string animalNumber, int length = DataModels.Cattle.ANIMAL_NUMBER_MAX_LENGTH)
		{
			return animalNumber.PadLeft (length, '0');
		}

		/// <summary>
		/// Any value other than "M", including null, gives "Female".
		/// </summary>
		public static string SexFullWord (string sex)
		{
			if (sex == "M")
				return "Male";
			else
				return "Female";
		}
	}
}
