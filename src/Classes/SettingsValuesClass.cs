/*
 * Keeps the herd register's settings as static properties backed by PreferencesClass, each stored
 * under its own preference name with a default for when nothing is saved. SettingsValuesClassCnstr
 * must run first, because it sets the activity and creates prefs, which every getter and setter
 * uses. Country code and herd number setters store the default instead of an invalid value. The
 * next animal number is kept at or above the highest animal number in the herd database plus the
 * increment. NextFullAnimalNumber builds the complete identifier from country code, herd number,
 * check digit and padded animal number.
 */
using System;
using Android.Content;
using Android.App;
using Android.Database;
using Android.Database.Sqlite;
using Android.Preferences;
using Android.Util;
using Android.Widget;
using Android.OS;
using BovineHerdRegister.DataModels;

namespace BovineHerdRegister.Classes
{
	class SettingsValuesClass : SettingsLayoutClass
	{
		public const bool showAllRecordsDefault = true;
		public const string countryCodeDefault = "UK";
		public const string HerdNumberDefault = "999999";
		private const int nextAnimalNumberStart = 1;
		public const string emailToAddressesDefault = "";
		public const string emailCcAddressesDefault = "";
		public const string emailBccAddressesDefault = "";

		/// <summary>
		/// Stays null until SettingsValuesClassCnstr runs, so reading any stored setting before
		/// then throws a NullReferenceException.
		/// </summary>
		private static PreferencesClass prefs;

		public static int CheckDigitForHerdDefault
		{
			get 
			{
				int chkDigit = UtilitiesClass.CheckDigitForHerd(activity);

				// A result of zero or less from the herd lookup means no usable check digit, so
				// the minimum allowed value is used.
				if (chkDigit > 0) 
					return chkDigit; 
				else
					return Cattle.CHECK_DIGIT_MIN_VALUE;
			}
		}

		public static int NextAnimalNumberDefault
		{
			get
			{
				return UtilitiesClass.MaxAnimalNumberForHerd(activity) + Cattle.ANIMAL_NUMBER_INCREMENT;	
			}
		}

		public static void SettingsValuesClassCnstr(Context context)
		{
			// The cast throws InvalidCastException if the context is not an Activity.
			activity = (Activity)context;
			prefs = new PreferencesClass(context);
		}

		private static string showAllRecordsPrefName = "showAllRecords";
		public static bool ShowAllRecords
		{
			get { return prefs.GetBoolPref(showAllRecordsPrefName, showAllRecordsDefault);	}
			set { prefs.SetBoolPref(showAllRecordsPrefName, value); }
		}

		private static string countryCodePrefName = "countryCode";
		public static string CountryCode
		{
			get { return prefs.GetStringPref(countryCodePrefName, countryCodeDefault); }
			set 
			{ 
				// An invalid code is replaced by "UK", not rejected, so the caller gets no error.
				prefs.SetStringPref(countryCodePrefName, 
				                    Cattle.ValidCountryCode(value) ? value : countryCodeDefault);
			}
		}

		private static string herdNumberPrefName = "herdNumber";
		public static string HerdNumber
		{
			get { return prefs.GetStringPref(herdNumberPrefName, HerdNumberDefault); }
			set 
			{
				prefs.SetStringPref(herdNumberPrefName,
				                    Cattle.ValidHerdNumber(value) ? value : HerdNumberDefault);
			}
		}

		private static string checkDigitForHerdPrefName = "checkDigitForHerd";
		public static int CheckDigitForHerd
		{
			get { return prefs.GetIntPref(checkDigitForHerdPrefName, CheckDigitForHerdDefault); }
			set { prefs.SetIntPref(checkDigitForHerdPrefName, value); }
		}

		private static string nextAnimalNumberPrefName = "nextAnimalNumber";
		public static int NextAnimalNumber
		{
			get { 
				int dbMaxAnimalNumber = UtilitiesClass.MaxAnimalNumberForHerd(activity);

				if (dbMaxAnimalNumber > 0)
				{
					// For example, with a database maximum of 41 and a stored value of 30, the
					// result is 41 plus the increment; a stored value above that wins instead.
					int theNextAnimalNumber = Math.Max(dbMaxAnimalNumber + Cattle.ANIMAL_NUMBER_INCREMENT, prefs.GetIntPref(nextAnimalNumberPrefName, nextAnimalNumberStart));
					// Saves the raised value through the setter, so reading this property can
					// change the stored preference.
					NextAnimalNumber = theNextAnimalNumber;
					return theNextAnimalNumber;
				}
				else
					return prefs.GetIntPref(nextAnimalNumberPrefName, nextAnimalNumberStart); 
			}
			set 
			{ 
				int dbMaxAnimalNumber = UtilitiesClass.MaxAnimalNumberForHerd(activity);

				// With no animals in the database, the value is stored exactly as given, even if
				// it is lower than before.
				if (dbMaxAnimalNumber > 0)
				{
					int theNextAnimalNumber = Math.Max(dbMaxAnimalNumber + Cattle.ANIMAL_NUMBER_INCREMENT, value);
					prefs.SetIntPref(nextAnimalNumberPrefName, theNextAnimalNumber);
				}
				else	
					prefs.SetIntPref(nextAnimalNumberPrefName, value); 
			}
		}

		public static string NextAnimalNumberFormatted
		{
			get { return UtilitiesClass.PadAnimalNumber(NextAnimalNumber.ToString(), Cattle.ANIMAL_NUMBER_MAX_LENGTH); }
		}

		public static string NextFullAnimalNumber
		{
			get { 
				// NextAnimalNumber is read twice here, once directly and once through
				// NextAnimalNumberFormatted, and each read may write the preference.
				return 
					CountryCode + 
					HerdNumber + 
					UtilitiesClass.CalculateCheckDigit(CheckDigitForHerd, UtilitiesClass.MinAnimalNumberForHerd(activity), NextAnimalNumber) +
					NextAnimalNumberFormatted; 
			}
		}

		private static string emailToAddressesPrefName = "emailToAddresses";
		public static string EmailToAddresses
		{
			get { return prefs.GetStringPref(emailToAddressesPrefName, emailToAddressesDefault);	}
			// Stored as given, with no address checks, unlike the country code and herd number
			// setters.
			set { prefs.SetStringPref(emailToAddressesPrefName, value); }
		}

		private static string emailCcAddressesPrefName = "emailCcAddresses";
		public static string EmailCcAddresses
		{
			get { return prefs.GetStringPref(emailCcAddressesPrefName, emailCcAddressesDefault); }
			set { prefs.SetStringPref(emailCcAddressesPrefName, value); }
		}

		private static string emailBccAddressesPrefName = "emailBccAddresses";
		public static string EmailBccAddresses
		{
			get { return prefs.GetStringPref(emailBccAddressesPrefName, emailBccAddressesDefault); }
			set { prefs.SetStringPref(emailBccAddressesPrefName, value); }
		}

	}
}
