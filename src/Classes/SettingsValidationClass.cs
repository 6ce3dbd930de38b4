using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.Widget;



namespace BovineHerdRegister.Classes
{
	/// <summary>
	/// Field checks for the settings screen. Each method acts only when the control differs from
	/// the stored setting, restyles the label, records validity for the Save button, and stores the
	/// value only when it passes.
	/// </summary>
	class SettingsValidationClass : SettingsLayoutClass
	{

		/** Validations for general record search settings **/

		public void ShowAllRecordsValidation(bool mandatoryField = false)
		{
			if (SettingsValuesClass.ShowAllRecords != showAllRecordsCheck.Checked)
			{
				bool differentValue = showAllRecordsCheck.Checked;
				// A bool is always true or false, so this is always valid; the check box exists to
				// keep the same pattern as the other fields.
				bool showAllRecordsValid = (differentValue == true || differentValue == false) ? true : false;

				// Errors are suppressed here and in every field check, so an invalid field is
				// shown only by its label style, never by a toast.
				DisplayItemValidity(showAllRecordsValid, showAllRecordsLabel, true);
				SetFieldValidity(mandatoryField, SettingsClass.ShowAllRecordsValidityName, showAllRecordsValid);

				if (showAllRecordsValid == true)
				{
					SettingsValuesClass.ShowAllRecords = differentValue;
				}
			}
		}


		/** Validations for herd details that enable tag number checksum calculation **/

		public void CountryCodeValidation(bool mandatoryField = false)
		{
			// Comparing with the stored value means an unchanged field is neither revalidated nor
			// re-marked in the validity dictionaries.
			if (SettingsValuesClass.CountryCode != countryCodeEdit.Text)
			{
				string differentValue = countryCodeEdit.Text;
				bool countryCodeValid = BovineHerdRegister.DataModels.Cattle.ValidCountryCode(differentValue);

				DisplayItemValidity(countryCodeValid, countryCodeLabel, true);
				SetFieldValidity(mandatoryField, SettingsClass.CountryCodeValidityName, countryCodeValid);

				if (countryCodeValid == true)
				{
					SettingsValuesClass.CountryCode = differentValue;
				}
			}
		}

		/// <summary>
		/// A valid new herd number also refreshes the check digit and restarts the next newborn
		/// number from the default, so these steps must follow the store of HerdNumber.
		/// </summary>
		public void HerdNumberValidation(bool mandatoryField = false)
		{
			if (SettingsValuesClass.HerdNumber != herdNumberEdit.Text)
			{
				string differentValue = herdNumberEdit.Text;
				bool herdNumberValid = BovineHerdRegister.DataModels.Cattle.ValidHerdNumber(differentValue);

				DisplayItemValidity(herdNumberValid, herdNumberLabel, true);
				SetFieldValidity(mandatoryField, SettingsClass.HerdNumberValidityName, herdNumberValid);

				if (herdNumberValid == true)
				{
					SettingsValuesClass.HerdNumber = differentValue;
					checkDigitEdit.Text = SettingsValuesClass.CheckDigitForHerd.ToString();
					// The check digit stays editable only while the helper returns zero or less
					// for this activity; a positive result locks it.
					checkDigitEdit.Enabled = (UtilitiesClass.CheckDigitForHerd(activity) > 0) ? false : true;

					int defaultAnimalNumber = SettingsValuesClass.NextAnimalNumberDefault;
					// The edit box shows the padded number while the setting holds the plain int,
					// so the two differ in form by design.
					nextNewbornNumberEdit.Text = UtilitiesClass.PadAnimalNumber(defaultAnimalNumber.ToString());
					SettingsValuesClass.NextAnimalNumber = defaultAnimalNumber;
				}
			}
		}

		public void CheckDigitValidation(bool mandatoryField = false)
		{
			// The stored int is compared as text, so input with leading zeros or spaces differs
			// and is rechecked each time.
			if (SettingsValuesClass.CheckDigitForHerd.ToString() != checkDigitEdit.Text)
			{
				string differentValue = checkDigitEdit.Text;
				bool checkDigitValid = BovineHerdRegister.DataModels.Cattle.ValidCheckDigit(differentValue);

				DisplayItemValidity(checkDigitValid, checkDigitLabel, true);
				SetFieldValidity(mandatoryField, SettingsClass.CheckDigitValidityName, checkDigitValid);

				if (checkDigitValid == true)
				{
					// Parsed only after ValidCheckDigit passes, so int.Parse relies on that check
					// accepting only numeric text.
					SettingsValuesClass.CheckDigitForHerd = int.Parse(differentValue);
				}
			}
		}

		/** General next animal number validation **/

		public void NextAnimalNumberValidation(bool mandatoryField = false)
		{
			if (SettingsValuesClass.NextAnimalNumberFormatted != nextNewbornNumberEdit.Text)
			{
				// Empty or non-numeric text reads as 0, which the check below refuses.
				int differentValue;
				int.TryParse(nextNewbornNumberEdit.Text, out differentValue);

				// The number must be well formed once padded and strictly above the herd's current
				// maximum, e.g. with a maximum of 41 only 42 or more is accepted.
				bool nextNewbornNumberValid = BovineHerdRegister.DataModels.Cattle.ValidAnimalNumber(
					UtilitiesClass.PadAnimalNumber(differentValue.ToString())) &&
					(differentValue > UtilitiesClass.MaxAnimalNumberForHerd(activity));

				DisplayItemValidity(nextNewbornNumberValid, nextNewbornNumberLabel, true);
				SetFieldValidity(mandatoryField, SettingsClass.NextNewbornNumberValidityName, nextNewbornNumberValid);

				if (nextNewbornNumberValid == true)
				{
					SettingsValuesClass.NextAnimalNumber = differentValue;
					// Written back unpadded, so the box differs from NextAnimalNumberFormatted and
					// the next call checks it again.
					nextNewbornNumberEdit.Text = differentValue.ToString();
				}
			}
		}


		/** Validations for email (SMTP) details that enable sending email messages **/

		public void ToAddressesValidation(bool mandatoryField = false)
		{
			// ValidEmailAddress is highly likely to fail given the need to validate a longer string consisting of multiple 
			// email addresses. To simplify user entry the code below replaces the entered text with the formatted value.

			if (SettingsValuesClass.EmailToAddresses != toAddressesEdit.Text)
			{
				// Address lists are never rejected; the text is only normalised and written back,
				// so the field is always valid.
				string differentValue = formatEmailAddress(toAddressesEdit.Text);
				bool toAddressesValid = true;

				DisplayItemValidity(toAddressesValid, toAddressesLabel, true);
				SetFieldValidity(mandatoryField, SettingsClass.ToAddressesValidityName, toAddressesValid);

				if (toAddressesValid == true)
				{
					SettingsValuesClass.EmailToAddresses = differentValue;
					toAddressesEdit.Text = differentValue;
				}
			}
		}

		public void CcAddressesValidation(bool mandatoryField = false)
		{
			// ValidEmailAddress is highly likely to fail given the need to validate a longer string consisting of multiple 
			// email addresses. To simplify user entry the code below replaces the entered text with the formatted value.

			if (SettingsValuesClass.EmailCcAddresses != ccAddressesEdit.Text)
			{
				string differentValue = formatEmailAddress(ccAddressesEdit.Text);
				bool ccAddressesValid = true;

				DisplayItemValidity(ccAddressesValid, ccAddressesLabel, true);
				SetFieldValidity(mandatoryField, SettingsClass.CcAddressesValidityName, ccAddressesValid);

				if (ccAddressesValid == true)
				{
					SettingsValuesClass.EmailCcAddresses = differentValue;
					ccAddressesEdit.Text = differentValue;
				}
			}
		}

		public void BccAddressesValidation(bool mandatoryField = false)
		{
			// ValidEmailAddress is highly likely to fail given the need to validate a longer string consisting of multiple 
			// email addresses. To simplify user entry the code below replaces the entered text with the formatted value.

			if (SettingsValuesClass.EmailBccAddresses != bccAddressesEdit.Text)
			{
				string differentValue = formatEmailAddress(bccAddressesEdit.Text);
				bool bccAddressesValid = true;

				DisplayItemValidity(bccAddressesValid, bccAddressesLabel, true);
				SetFieldValidity(mandatoryField, SettingsClass.BccAddressesValidityName, bccAddressesValid);

				if (bccAddressesValid == true)
				{
					SettingsValuesClass.EmailBccAddresses = differentValue;
					bccAddressesEdit.Text = differentValue;
				}
			}
		}

		static string formatEmailAddress(string emailAddress)
		{
			if (emailAddress.Length > 0)
			{
				emailAddress = emailAddress.Replace(" ", "");           // remove spaces in between the semicolons
				// Rechecked because removing spaces can leave an empty string, which must not gain
				// a lone semicolon.
				if (emailAddress.Length > 0 && emailAddress.Substring(emailAddress.Length - 1, 1) != ";")
				{
					return emailAddress + ";";                          // pad right with a single semicolon
				}
			}
			return emailAddress;
		}


		/** Additional housekeeping methods to support validation **/

		/// <summary>
		/// Styles the label of a field according to its validity and, unless suppressed,
		/// shows the error message when validation fails.
		/// </summary>
		public void DisplayItemValidity(bool validItem, TextView displayItem, bool suppressError = false)
		{

			if (validItem == false)
			{
				displayItem.SetTextAppearance(activity, Resource.Style.invalidFieldLabelTextView);
				if (suppressError == false)
				{
					// The message comes from the shared cattle record, so it reflects whatever
					// that record last reported.
					showError(cattleRecord.ErrorMessage());
				}
			}
			else
			{
				displayItem.SetTextAppearance(activity, Resource.Style.fieldLabelTextView);
			}
		}

		private void showError(string errorMessage)
		{
			Android.Widget.Toast.MakeText(activity, errorMessage, Android.Widget.ToastLength.Long).Show();
		}

		/// <summary>
		/// Adds new validity or updates validity of an existing entry in one
		/// of the two Dictionaries that maintain validation status for the Save button.
		/// </summary>
		public void SetFieldValidity(bool mandatoryField, string field, bool validFieldValue)
		{
			// A field's entry lands in one dictionary chosen by the flag; calling the same field
			// with both flag values leaves an entry in each.
			Dictionary<string, bool> updateFieldsValidity = mandatoryField ?
				SettingsLayoutClass.mandatoryFieldsValidity : SettingsLayoutClass.optionalFieldsValidity;
			bool keyExists;

			// The out value is unused; TryGetValue serves only to choose between update and Add,
			// since Add throws on a duplicate key.
			if (updateFieldsValidity.TryGetValue(field, out keyExists))
			{
				updateFieldsValidity[field] = validFieldValue;      // update an existing entry in the Dictionary 
			}
			else
			{
				updateFieldsValidity.Add(field, validFieldValue);   // add new entry to the Dictionary
			}
		}
	}
}
