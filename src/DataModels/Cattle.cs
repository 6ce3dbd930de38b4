using System;
using System.Text.RegularExpressions;
using BovineHerdRegister.DataAccess;
using BovineHerdRegister.Classes;
using SQLite;

namespace BovineHerdRegister.DataModels
{
	/// <summary>
	/// One herd register row, along with its field validators. Each Valid method first sets
	/// currentErrorMessage, so ErrorMessage() reports the text for the most recent check.
	/// </summary>
	public class Cattle
	{
		//constant string variables
		public const string DISPLAY_DATE_FORMAT = "dd/MM/yyyy";
		/// <summary>
		/// Values stored in the notified columns: 0 means not notified and 1 means notified.
		/// </summary>
		public const int FALSE_VALUE = 0;
		public const int TRUE_VALUE = 1;
		/// <summary>
		/// The eartag parts add up to the total length: 2 country + 6 herd + 1 check digit + 5
		/// animal number = 14.
		/// </summary>
		public const int EARTAG_MAX_LENGTH = 14;
		public const int COUNTRY_CODE_MAX_LENGTH = 2;
		public const int HERD_NUMBER_MAX_LENGTH = 6;
		public const int CHECK_DIGIT_MAX_LENGTH = 1;
		public const int ANIMAL_NUMBER_MAX_LENGTH = 5;

		/// <summary>
		/// The check digit must lie in the range 1 to 7 inclusive.
		/// </summary>
		public const int CHECK_DIGIT_MIN_VALUE = 1;
		public const int CHECK_DIGIT_MAX_VALUE = 7;
		public const int CHECK_DIGIT_INCREMENT = 1;
		public const int ANIMAL_NUMBER_INCREMENT = 1;

		//error message constants
		private const string mandatoryText = "This is a mandatory field.\n";
		private const string eartagCountryCodeText = "Characters 1-2 are the country code.\n";
		private const string eartagHerdNumText = "Characters 3-8 are the herd number.\n";
		private const string eartagCheckDigitText = "Characters 9 is the check digit.\n";
		private const string eartagAnimalNumText = "Characters 10-14 are the animal number.\n";
		private const string eartagCharText = "Only uppercase letters and numbers are allowed.";
		private const string dateInTheFutureText = "Date cannot be in the future.\n";
		private const string dODBeforeDOBText = "Date cannot be before the date of birth.\n";
		private const string breedText = "You can only choose a suggested breed.\n";
		private const string contactUsText = "If the error persists please let us know.\n";
		private const string notificationText = "Sorry but there appears to be an error with the notification value.\nIf the error persists please let us know.\n";
		private const string defaultText = "Sorry but an undefined error has occurred.\nIf the error persists please let us know.\n";

		//properties
		[AutoIncrement]
		[PrimaryKey]
		public long Id { get; set; }
		public string Eartag_UK { get; set; }
		public string Eartag_RT { get; set; }
		public string DOB { get; set; }
		public string DOD { get; set; }
		public int Birth_Notified { get; set; }
		public string Breed { get; set; }
		public string Sex { get; set; }
		public string Eartag_Dam { get; set; }
		public string Eartag_Surr_Dam { get; set; }
		public string Eartag_Sire { get; set; }
		public string Moved_Onto_Date { get; set; }
		public string Moved_Onto_From { get; set; }
		public string Moved_Onto_By { get; set; }
		public int Moved_Onto_Notified { get; set; }
		public string Moved_Off_Date { get; set; }
		public string Moved_Off_To { get; set; }
		public string Moved_Off_By { get; set; }
		public int Moved_Off_Notified { get; set; }
		public string Notes { get; set; }

		//local variables
		private string eartagLengthText = "Length must be " + EARTAG_MAX_LENGTH.ToString() + " characters.\n";
		/// <summary>
		/// Movement dates earlier than this fixed day are rejected. It is parsed again on every
		/// read.
		/// </summary>
		private DateTime minMovementDate
		{
			get{return DateTime.ParseExact("10/09/2000", DISPLAY_DATE_FORMAT, null);}
		}

		//error messages
		private string MandatoryEartagError { get; set; }
		private string OptionalEartagError { get; set; }
		private string DOBError {get; set; }
		private string DODError {get; set; }
		private string BreedError {get; set; }
		private string SexError { get; set; }
		private string BirthNotifiedError { get; set; }
		private string MovedOntoDateError { get; set; }
		private string MovedOntoFromError { get; set; }
		private string MovedOntoByError { get; set; }
		private string MovedOntoNotifiedError { get; set; }
		private string MovedOffDateError { get; set; }
		private string MovedOffToError { get; set; }
		private string MovedOffByError { get; set; }
		private string MovedOffNotifiedError { get; set; }
		private string NotesError { get; set; }
		private string DefaultError { get; set; }

		//current error message
		private string currentErrorMessage { get; set; }

		//public standard constructor
		public Cattle ()
		{
			//set the variables to their default values
			this.Id = 0;
			this.Eartag_UK = "";
			this.Eartag_RT = "";
			this.DOB = "";
			this.DOD = "";
			this.Birth_Notified = FALSE_VALUE;
			this.Breed = "";
			this.Sex = "";
			this.Eartag_Dam = "";
			this.Eartag_Surr_Dam = "";
			this.Eartag_Sire = "";
			this.Moved_Onto_Date = "";
			this.Moved_Onto_From = "";
			this.Moved_Onto_By = "";
			this.Moved_Onto_Notified = FALSE_VALUE;
			this.Moved_Off_Date = "";
			this.Moved_Off_To = "";
			this.Moved_Off_By = "";
			this.Moved_Off_Notified = FALSE_VALUE;
			this.Notes = "";

			//set the error messages to their default values
			this.DefaultError = defaultText;
			this.MandatoryEartagError = mandatoryText + this.eartagLengthText + eartagCountryCodeText + eartagHerdNumText + eartagCheckDigitText + eartagAnimalNumText + eartagCharText;
			this.OptionalEartagError = this.eartagLengthText + eartagCountryCodeText + eartagHerdNumText + eartagCheckDigitText + eartagAnimalNumText + eartagCharText;
			this.DOBError =  mandatoryText + dateInTheFutureText;
			this.DODError = dateInTheFutureText + dODBeforeDOBText;
			this.BreedError = breedText;
			this.SexError = this.DefaultError;
			this.BirthNotifiedError = notificationText;
			this.MovedOntoDateError = this.DefaultError;
			this.MovedOntoFromError = this.DefaultError;
			this.MovedOntoByError = this.DefaultError;
			this.MovedOntoNotifiedError = this.DefaultError;
			this.MovedOffDateError = this.DefaultError;
			this.MovedOffToError = this.DefaultError;
			this.MovedOffByError = this.DefaultError;
			this.MovedOffNotifiedError = this.DefaultError;
			this.NotesError = this.DefaultError;
			this.currentErrorMessage = this.DefaultError;
		}

		//local methods

		//generic method to check for a non null value
		private bool notNull<T>(T value)
		{
			// Works through ToString, so an int or long always counts as present, for example 0
			// gives "0". Only an empty string counts as missing.
			if(value.ToString().Length > 0)
			{
				return true;
			}
			return false;
		}

		//local method to check for not null dates
		private bool notNullDate(string dateValue)
		{
			// Only length is tested, for example "05/03/2012" has 10 characters, the same as the
			// format. Parsing happens later.
			if(dateValue.Length == DISPLAY_DATE_FORMAT.Length)
			{
				return true;
			}
			return false;
		}

		//local method to check for the correct eartag length
		private bool validEartagLength(string eartag)
		{
			return eartag.Length == EARTAG_MAX_LENGTH;
		}

		//local method to check the eartag format
		private bool validEartagFormat(string eartag)
		{
			if(
				this.validEartagLength(eartag) && 
				ValidCountryCode(UtilitiesClass.ExtractCountryCode(eartag)) && 
				ValidHerdNumber(UtilitiesClass.ExtractHerdNumber(eartag)) && 
				ValidCheckDigit(UtilitiesClass.ExtractCheckDigit(eartag)) && 
				ValidAnimalNumber(UtilitiesClass.ExtractAnimalNumber(eartag))
			  )
			{
				return true;
			}
			return false;
		}	

		//local method to check the eartag has not been used before
		private bool eartagNotUsedInOtherFields(string eartag)
		{
			bool eartagNotUsed = true;

			//add all the eartag fields to the list
			var eartags = new System.Collections.Generic.List<string>();
			eartags.Add(this.Eartag_UK);
			eartags.Add(this.Eartag_RT);
			eartags.Add(this.Eartag_Dam);
			eartags.Add(this.Eartag_Surr_Dam);
			eartags.Add(this.Eartag_Sire);

			//loop through all the eartags and count the number of times the parameter
			//eartag matches
			int countEqual = 0;
			foreach(string eartagItem in eartags)
			{
				if(eartag==eartagItem)
				{
					countEqual++;
				}

				//if the parameter eartag matches one or more of the other eartag fields then
				//the result should be FALSE
				if(countEqual > 1)
				{
					eartagNotUsed = false;
				}
			}
			return eartagNotUsed;
		}

		//local method to check the eartag format and that it is not used in the other fields
		private bool validEartag(string eartag)
		{
			return this.validEartagFormat(eartag) && eartagNotUsedInOtherFields(eartag);
		}

		//local method to check a notify field has an appropriate response
		private bool validNotify(int value)
		{
			if(value==FALSE_VALUE || value==TRUE_VALUE)
			{
				return true;
			}
			return false;
		}

		/***
		 * local methods to check the validity of sections of the fields
		 ***/

		//checks for the existence of a value appropriate for a mandatory eartag
		//field such that the eartag is not null and is a valid eartag
		private bool validEartagMandatory(string eartag)
		{
			return this.notNull(eartag) && validEartag(eartag);
		}

		//checks for the non-existence of an eartag for a field that is optional
		//such that if the eartag is not null then the eartag is a valid eartag
		private bool validEartagOptional(string eartag)
		{
			// An empty optional tag passes without a format or duplicate check.
			if(eartag.Length==0)
			{
				return true;
			}
			return validEartag(eartag);
		}

		//local method to check the movement date is in range
		//and therefore a valid input
		private bool validMovementDate(string movementDate)
		{
			if(!this.notNull(movementDate))
			{
				return false;
			}
			DateTime date = FormatDateStringToDate(movementDate);
			if(date >= this.minMovementDate && date <= DateTime.Today)
			{
				return true;
			}
			return false;
		}

		/***
		 * public methods
		 ***/
		 
		//public static methods to check individual parts of the eartag
		public static bool ValidCountryCode(string countryCode)
		{
			// Exactly two uppercase letters A to Z, for example "UK".
			if(countryCode.Length==COUNTRY_CODE_MAX_LENGTH && Regex.IsMatch(countryCode, @"\A[A-Z]+\Z"))
			{
				return true;
			}
			return false;
		}

		
		public static bool ValidHerdNumber(string herdNumber)
		{
			if(herdNumber.Length==HERD_NUMBER_MAX_LENGTH && Regex.IsMatch(herdNumber, @"\A[0-9]+\Z"))
			{
				return true;
			}
			return false;
		}

		public static bool ValidCheckDigit(string checkDigit)
		{
			// The length and digits are checked first, so Parse only ever sees a single digit.
			if(checkDigit.Length==CHECK_DIGIT_MAX_LENGTH && Regex.IsMatch(checkDigit, @"\A[0-9]+\Z") && Int32.Parse(checkDigit) >= CHECK_DIGIT_MIN_VALUE && Int32.Parse(checkDigit) <= CHECK_DIGIT_MAX_VALUE)
			{
				return true;
			}
			return false;
		}

		//checks the animal number is within the correct range
		public static bool ValidAnimalNumber(string animalNumber)
		{
			//check the length is the correct maximium length, check for digits and
			//check the number is greater than zero
			if(animalNumber.Length==ANIMAL_NUMBER_MAX_LENGTH && Regex.IsMatch(animalNumber, @"\A[0-9]+\Z") && Int32.Parse(animalNumber) > 0)
			{
				return true;
			}
			return false;
		}

		//checks the DateTime format and converts it to DateTime
		public static DateTime FormatDateStringToDate(string dateString)
		{
			// The string must match dd/MM/yyyy exactly, otherwise ParseExact throws a
			// FormatException.
			return DateTime.ParseExact(dateString, DISPLAY_DATE_FORMAT, null);
		}

		//returns FALSE if the checked parameter is NOT equal to TRUE
		//returns TRUE if the checked parameter is equal to TRUE
		public static bool CheckboxValue(int checkedParam)
		{
			// Only 1 counts as ticked. Any other value, for example 2, reads as unticked.
			if(checkedParam != Cattle.TRUE_VALUE)
			{
				return false;
			}
			return true;
		}

		//animal can only leave the holding if the BCMS has been notified of the birth
		//or the animal has been moved onto the holding (the assumption is that it has
		//been moved from a herd that already exists on the system)
		public bool animalCanLeaveHolding()
		{
			this.currentErrorMessage = "The BCMS must be notified of the birth or the movement onto the holding before proceeding";
			//CheckboxValue will return TRUE when the input value = TRUE_VALUE(1)
			//and return FALSE when the input value != TRUE_VALUE(1)
			if(!CheckboxValue(this.Birth_Notified) && !CheckboxValue(this.Moved_Onto_Notified))
			{
				return false;
			}
			return true;
		}

		//gets the current error message
		public string ErrorMessage()
		{
			return this.currentErrorMessage;
		}

		//methods to check the individual fields
		public bool ValidId(bool mandatoryField = true)
		{
			this.currentErrorMessage = this.DefaultError;
			// A long always prints at least one digit, so this never takes the missing branch and
			// returns true.
			if(!this.notNull(this.Id))
			{
				if(!mandatoryField)
				{
					return true;
				}
			}
			else
			{
				return true;
			}
			return false;
		}

		public bool ValidEartagUK(bool mandatoryField = true)
		{
			this.currentErrorMessage = this.MandatoryEartagError;
			if(!this.notNull(Eartag_UK))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return this.validEartag(this.Eartag_UK);
		}

		public bool ValidEartagRT(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.OptionalEartagError;
			if(!this.notNull(this.Eartag_RT))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return this.validEartag(this.Eartag_RT);
		}

		public bool ValidDOB(bool mandatoryField=true)
		{
			this.currentErrorMessage = this.DOBError;
			if(!this.notNullDate(this.DOB))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			DateTime dob = FormatDateStringToDate(this.DOB);
			// When DOD is absent, dob is compared with itself, so only the not-in-the-future rule
			// applies. For example, DOB 01/01/2010 with DOD 31/12/2009 fails.
			return dob <= (this.notNullDate(this.DOD) ? FormatDateStringToDate(this.DOD) : dob)  && dob <= DateTime.Today;
		}	

		public bool ValidDOD(bool mandatoryField=false)
		{
			this.currentErrorMessage = "DOD must be after the DOB and NOT in the future.";
			if(!this.notNullDate(this.DOD))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			DateTime dod = FormatDateStringToDate(this.DOD);
			// Mirrors ValidDOB: a death date on the same day as the birth date passes.
			return dod >= (this.notNullDate(this.DOB) ? FormatDateStringToDate(this.DOB) : dod) && dod <= DateTime.Today;
		}

		public bool ValidBirthNotified(bool mandatoryField=true)
		{
			this.currentErrorMessage = this.BirthNotifiedError;
			//the birth notified field is an int so just check it has been inputted
			//and that it is equal to 0 or 1
			if(!this.notNull(this.Birth_Notified))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return this.validNotify(this.Birth_Notified);
		}

		public bool ValidBreed(bool mandatoryField=true)
		{
			this.currentErrorMessage = this.BreedError;
			// Any non-empty breed passes. Only presence is tested here.
			if(!this.notNull(this.Breed))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return true;
		}

		public bool ValidSex(bool mandatoryField=true)
		{
			this.currentErrorMessage = this.SexError;
			if(!this.notNull(this.Sex))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			// The match is exact and case-sensitive: only "M" or "F".
			return (this.Sex == "M" || this.Sex == "F");
		}

		public bool ValidEartagDam(bool mandatoryField=true)
		{
			this.currentErrorMessage = this.MandatoryEartagError;
			MyDebugging.LogInfo("Cattle ValidEartagDam", null, "mandatoryField: " + ((mandatoryField) ? "TRUE": "FALSE") );
			if(!this.notNull(this.Eartag_Dam))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return this.validEartag(this.Eartag_Dam);
		}
		
		public bool ValidEartagSurrDam(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.OptionalEartagError;
			if(!this.notNull(this.Eartag_Surr_Dam))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return this.validEartag(this.Eartag_Surr_Dam);
		}
		
		public bool ValidEartagSire(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.OptionalEartagError;
			if(!this.notNull(this.Eartag_Sire))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return this.validEartag(this.Eartag_Sire);
		}
		
		public bool ValidMovedOntoDate(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.MovedOntoDateError;
			if(!this.notNull(this.Moved_Onto_Date))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			// DOB is compared only when it is set. Any non-empty Moved_Onto_Date is parsed.
			DateTime moveOnto = FormatDateStringToDate(this.Moved_Onto_Date);
			return (moveOnto >= this.minMovementDate && moveOnto <= DateTime.Today && moveOnto >= (this.notNullDate(this.DOB) ? FormatDateStringToDate(this.DOB) : moveOnto));
		}
		
		public bool ValidMovedOntoFrom(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.MovedOntoFromError;
			if(!this.notNull(this.Moved_Onto_From))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return true;
		}
		
		public bool ValidMovedOntoBy(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.MovedOntoByError;
			if(!this.notNull(this.Moved_Onto_By))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return true;
		}
		
		public bool ValidMovedOntoNotified(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.MovedOntoNotifiedError;
			//the moved onto notified field is an int so just check it has been inputted
			//and that it is equal to 0 or 1
			if(!this.notNull(this.Moved_Onto_Notified))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return this.validNotify(this.Moved_Onto_Notified);
		}
		
		public bool ValidMovedOffDate(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.MovedOffDateError;
			if(!this.notNullDate(this.Moved_Off_Date))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			// The move-off date must be no earlier than DOB, DOD if set, and Moved_Onto_Date if
			// set. The order matters: animalCanLeaveHolding runs last, only after the date checks
			// pass, and replaces the error message with the BCMS text.
			DateTime movedOff = FormatDateStringToDate(this.Moved_Off_Date);
			return (movedOff >= FormatDateStringToDate(this.DOB) && 
					movedOff >= (this.notNullDate(this.DOD) ? FormatDateStringToDate(this.DOD) : FormatDateStringToDate(this.DOB)) && 
					movedOff >= (this.notNullDate(this.Moved_Onto_Date) ? FormatDateStringToDate(this.Moved_Onto_Date) : FormatDateStringToDate(this.DOB)) && 
					this.validMovementDate(this.Moved_Off_Date) && this.animalCanLeaveHolding()
					);
		}
		
		public bool ValidMovedOffTo(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.MovedOffToError;
			if(!this.notNull(this.Moved_Off_To))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return true;
		}
		
		public bool ValidMovedOffBy(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.MovedOffByError;
			if(!this.notNull(this.Moved_Off_By))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return true;
		}
		
		public bool ValidMovedOffNotified(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.MovedOffNotifiedError;
			//the moved off notified field is an int so just check it has been inputted
			//and that it is equal to 0 or 1
			if(!this.notNull(this.Moved_Off_Notified))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return this.validNotify(this.Moved_Off_Notified);
		}

		public bool ValidNotes(bool mandatoryField=false)
		{
			this.currentErrorMessage = this.NotesError;
			if(!this.notNull(this.Notes))
			{
				if(!mandatoryField)
				{
					return true;
				}
				return false;
			}
			return true;
		}
	}
}
