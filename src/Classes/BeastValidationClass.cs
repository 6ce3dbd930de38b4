using Android.Widget;
using System;
using System.Collections.Generic;
using BovineHerdRegister.DataModels;

namespace BovineHerdRegister.Classes
{
	/// <summary>
	/// Beast validation class.
	/// </summary>
	internal class BeastValidationClass : BeastLayoutClass
	{
		/// <summary>
		/// Every XValidation method below follows one shape. It acts only when the widget differs
		/// from the record or the field is not yet marked valid. It then copies the widget value
		/// into cattleRecord, validates it there, styles the label, records the result and puts the
		/// old value back on failure. So cattleRecord only keeps values that passed.
		/// </summary>
		public void EartagUKValidation (bool mandatoryField = true)
		{
			// The second test forces a recheck of an unchanged value that was never marked valid,
			// such as an empty tag on the first call, because validField returns false for unknown
			// fields.
			if (cattleRecord.Eartag_UK != eartagUKEdit.Text || ! validField (mandatoryField, "Eartag_UK")) {
				string currentEartagUK = cattleRecord.Eartag_UK;
				// The new tag goes into the record before checking because both uniqueEartagUK and
				// ValidEartagUK read it from cattleRecord, not from the edit box.
				cattleRecord.Eartag_UK = eartagUKEdit.Text;
				// Inside this block the name validField means this local bool, not the method of
				// the same name used in the condition above.
				bool validField = false;
				// Uniqueness is checked first. A duplicate gets its own toast and never reaches
				// ValidEartagUK.
				if (uniqueEartagUK (cattleRecord)) {
					validField = cattleRecord.ValidEartagUK (mandatoryField);// no point notifying of failure.  We need unique eartagUK & that's the error message anyway
					DisplayItemValidity (validField, eartagUKLabel, suppressError: true);    // already got a green or red colour with leftDrawable anyway
				} else {
					Toast.MakeText (activity, "This animal has already been entered.  Please check the eartag number and try again.", ToastLength.Long).Show ();
					validField = false;
					DisplayItemValidity (validField, eartagUKLabel, suppressError: true);    // already got a green or red colour with leftDrawable anyway
				}

				// Identify Eartag UK as being Mandatory and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Eartag_UK", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					// setFieldValidity has already stored false, so after the old value is
					// restored the next call still re-runs the check, because validField now
					// reports false.
					cattleRecord.Eartag_UK = currentEartagUK;
				}
			}
		}

		public void EartagRTValidation (bool mandatoryField = false)
		{
			if (cattleRecord.Eartag_RT != eartagRTEdit.Text || ! validField (mandatoryField, "Eartag_RT")) {
				string currentEartagRT = cattleRecord.Eartag_RT;
				cattleRecord.Eartag_RT = eartagRTEdit.Text;
				// Optional by default, so the result is stored in optionalFieldsValidity unless a
				// caller passes true.
				bool validField = cattleRecord.ValidEartagRT (mandatoryField);
				DisplayItemValidity (validField, eartagRTLabel, suppressError: true);    // already got a green or red colour with leftDrawable anyway

				// Identify Eartag RT as being optionalField for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Eartag_RT", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Eartag_RT = currentEartagRT;
				}
			}
		}

		public void DOBValidation (bool mandatoryField = true)
		{
			if (cattleRecord.DOB != dOBData.Text || ! validField (mandatoryField, "DOB")) {
				string currentDOB = cattleRecord.DOB;
				cattleRecord.DOB = dOBData.Text;
				bool validField = cattleRecord.ValidDOB (mandatoryField);        // no point notifying of failure, field has red button color anyway
				// This Button overload is called without suppressError, so an invalid DOB also
				// raises a toast with cattleRecord.ErrorMessage().
				DisplayItemValidity (validField, dOBButton);

				// Identify DOB as being Mandatory and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "DOB", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.DOB = currentDOB;
				}
			}
		}

		public void BirthNotifiedValidation (bool mandatoryField = true)
		{
			// Birth_Notified is an int, so the checkbox state goes through CheckboxValue both for
			// the comparison and for the stored value.
			if (cattleRecord.Birth_Notified != UtilitiesClass.CheckboxValue (birthNotifyCheckbox.Checked) || ! validField (mandatoryField, "Birth_Notified")) {
				int currentBirthNotified = cattleRecord.Birth_Notified;
				cattleRecord.Birth_Notified = UtilitiesClass.CheckboxValue (birthNotifyCheckbox.Checked);
				bool validField = cattleRecord.ValidBirthNotified (mandatoryField);       // no point notifying of failure, field has red color anyway
				DisplayItemValidity (validField, birthNotifyLabel);

				// Identify Birth_Notified as being Mandatory and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Birth_Notified", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Birth_Notified = currentBirthNotified;
				}
			}
		}

		public void BreedDescValidation (bool mandatoryField = true)
		{
			if (cattleRecord.Breed != breedAutoComplete.Text || ! validField (mandatoryField, "Breed")) {
				string currentBreed = cattleRecord.Breed;
				cattleRecord.Breed = breedAutoComplete.Text;
				bool validField = false;
				// ValidBreed is only a first gate. The text must also contain both the code and
				// the description taken from at least one breedsArray entry. Matching is by
				// substring, so surrounding text is accepted, and the loop keeps scanning after a
				// hit without changing the result.
				if (cattleRecord.ValidBreed (mandatoryField)) {
					foreach (string breed in breedsArray) {
						// string.IndexOf(string) compares using the current culture, not
						// ordinally.
						if (cattleRecord.Breed.IndexOf (UtilitiesClass.ExtractBreedCode (breed)) > - 1 && cattleRecord.Breed.IndexOf (UtilitiesClass.ExtractBreedDesc (breed)) > - 1) {
							validField = true;
						}
					}
				}
				DisplayItemValidity (validField, breedLabel, suppressError: true);    // already got a green or red colour with leftDrawable anyway

				// Identify Breed as being Mandatory and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Breed", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Breed = currentBreed;
				}
			}
		}

		public void SexFemaleValidation (bool mandatoryField = true)
		{
			// Both sex handlers write the same Sex field and the same "Sex" validity entry, so
			// whichever radio button changed last decides both.
			if (cattleRecord.Sex != UtilitiesClass.SexFemaleRadioButtonValue (sexFemaleRadioButton.Checked) || ! validField (mandatoryField, "Sex")) {
				string currentSex = cattleRecord.Sex;
				cattleRecord.Sex = UtilitiesClass.SexFemaleRadioButtonValue (sexFemaleRadioButton.Checked);
				bool validField = cattleRecord.ValidSex (mandatoryField);        // no point notifying of failure as red button indicates error
				DisplayItemValidity (validField, sexLabel);

				// Identify Sex as being Mandatory and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Sex", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Sex = currentSex;
				}
			}
		}

		public void SexMaleValidation (bool mandatoryField = true)
		{
			if (cattleRecord.Sex != UtilitiesClass.SexMaleRadioButtonValue (sexMaleRadioButton.Checked) || ! validField (mandatoryField, "Sex")) {
				string currentSex = cattleRecord.Sex;
				cattleRecord.Sex = UtilitiesClass.SexMaleRadioButtonValue (sexMaleRadioButton.Checked);
				bool validField = cattleRecord.ValidSex (mandatoryField);        // no point notifying of failure as red button indicates error
				DisplayItemValidity (validField, sexLabel);

				// Identify Sex as being Mandatory and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Sex", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Sex = currentSex;
				}
			}
		}

		public void EartagDamValidation (bool mandatoryField = true)
		{
			if (cattleRecord.Eartag_Dam != eartagDamEdit.Text || ! validField (mandatoryField, "Eartag_Dam")) {
				string currentEartagDam = cattleRecord.Eartag_Dam;
				cattleRecord.Eartag_Dam = eartagDamEdit.Text;
				bool validField = cattleRecord.ValidEartagDam (mandatoryField);    // no point notifying of failure as red button indicates error
				DisplayItemValidity (validField, eartagDamLabel, suppressError: true);    // already got a green or red colour with leftDrawable anyway

				// Identify Eartag Dam as being Mandatory and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Eartag_Dam", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Eartag_Dam = currentEartagDam;
				}
			}
		}

		public void EartagSurrDamValidation (bool mandatoryField = false)
		{
			if (cattleRecord.Eartag_Surr_Dam != eartagSurrDamEdit.Text || ! validField (mandatoryField, "Eartag_Surr_Dam")) {
				string currentEartagSurrDam = cattleRecord.Eartag_Surr_Dam;
				cattleRecord.Eartag_Surr_Dam = eartagSurrDamEdit.Text;
				bool validField = cattleRecord.ValidEartagSurrDam (mandatoryField);       // want the surrogate dame error message to be shown
				DisplayItemValidity (validField, eartagSurrDamLabel, suppressError: true);    // already got a green or red colour with leftDrawable anyway

				// Identify Eartag SurrDam as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Eartag_Surr_Dam", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Eartag_Surr_Dam = currentEartagSurrDam;
				}
			}
		}

		public void EartagSireValidation (bool mandatoryField = false)
		{
			if (cattleRecord.Eartag_Sire != eartagSireEdit.Text || ! validField (mandatoryField, "Eartag_Sire")) {
				string currentEartagSire = cattleRecord.Eartag_Sire;
				cattleRecord.Eartag_Sire = eartagSireEdit.Text;
				bool validField = cattleRecord.ValidEartagSire (mandatoryField);        // want the sire error message to be shown
				DisplayItemValidity (validField, eartagSireLabel, suppressError: true);    // already got a green or red colour with leftDrawable anyway

				// Identify Eartag Sire as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Eartag_Sire", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Eartag_Sire = currentEartagSire;
				}
			}
		}

		public void MovedOntoDateValidation (bool mandatoryField = true)
		{
			if (cattleRecord.Moved_Onto_Date != movedOntoDateData.Text || ! validField (mandatoryField, "Moved_Onto_Date")) {
				string currentMovedOntoDate = cattleRecord.Moved_Onto_Date;
				cattleRecord.Moved_Onto_Date = movedOntoDateData.Text;
				bool validField = cattleRecord.ValidMovedOntoDate (mandatoryField);       // no point notifying of failure, field has red button color anyway
				// Unlike DOB, this date button suppresses the toast, so an invalid move-on date is
				// shown only by the button style.
				DisplayItemValidity (validField, movedOntoDateButton, suppressError: true);    // already got a green or red colour with leftDrawable anyway

				// Identify Moved Onto Date as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Moved_Onto_Date", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Moved_Onto_Date = currentMovedOntoDate;
				}
			}
		}

		public void MovedOntoFromValidation (bool mandatoryField = true)
		{
			if (cattleRecord.Moved_Onto_From != movedOntoFromEdit.Text || ! validField (mandatoryField, "Moved_Onto_From")) {
				string currentMovedOntoFrom = cattleRecord.Moved_Onto_From;
				cattleRecord.Moved_Onto_From = movedOntoFromEdit.Text;
				bool validField = cattleRecord.ValidMovedOntoFrom (mandatoryField);       // no point notifying of failure, field has red color anyway
				DisplayItemValidity (validField, movedOntoFromLabel, suppressError: true);    // already got a green or red colour with leftDrawable anyway

				// Identify Moved Onto From  as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Moved_Onto_From", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Moved_Onto_From = currentMovedOntoFrom;
				}
			}
		}

		public void MovedOntoByValidation (bool mandatoryField = true)
		{
			if (cattleRecord.Moved_Onto_By != movedOntoByEdit.Text || ! validField (mandatoryField, "Moved_Onto_By")) {
				string currentMovedOntoBy = cattleRecord.Moved_Onto_By;
				cattleRecord.Moved_Onto_By = movedOntoByEdit.Text;
				bool validField = cattleRecord.ValidMovedOntoBy (mandatoryField);      // no point notifying of failure, field has red color anyway
				DisplayItemValidity (validField, movedOntoByLabel, suppressError: true);    // already got a green or red colour with leftDrawable anyway

				// Identify Moved Onto By as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Moved_Onto_By", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Moved_Onto_By = currentMovedOntoBy;
				}
			}
		}

		public void MovedOntoNotifiedValidation (bool mandatoryField = true)
		{
			if (cattleRecord.Moved_Onto_Notified != UtilitiesClass.CheckboxValue (movedOntoNotifyCheckbox.Checked) || ! validField (mandatoryField, "Moved_Onto_Notified")) {
				int currentMovedOntoNotified = cattleRecord.Moved_Onto_Notified;
				cattleRecord.Moved_Onto_Notified = UtilitiesClass.CheckboxValue (movedOntoNotifyCheckbox.Checked);
				bool validField = cattleRecord.ValidMovedOntoNotified (mandatoryField);       // no point notifying of failure, field has red color anyway
				// No suppressError here, so an invalid value shows the record's error toast as
				// well as the red label.
				DisplayItemValidity (validField, movedOntoNotifyLabel);

				// Identify Moved Onto Notified as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Moved_Onto_Notified", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Moved_Onto_Notified = currentMovedOntoNotified;
				}
			}
		}

		public void DODValidation (bool mandatoryField = false)
		{
			if (cattleRecord.DOD != dODData.Text || ! validField (mandatoryField, "DOD")) {
				string currentDOD = cattleRecord.DOD;
				cattleRecord.DOD = dODData.Text;
				bool validField = cattleRecord.ValidDOD (mandatoryField);
				DisplayItemValidity (validField, dODButton);

				// Identify DOD as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "DOD", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.DOD = currentDOD;
				}
			}
		}

		public void MovedOffDateValidation (bool mandatoryField = false)
		{
			if (cattleRecord.Moved_Off_Date != movedOffDateData.Text || ! validField (mandatoryField, "Moved_Off_Date")) {
				string currentMovedOffDate = cattleRecord.Moved_Off_Date;
				cattleRecord.Moved_Off_Date = movedOffDateData.Text;
				bool validField = cattleRecord.ValidMovedOffDate (mandatoryField);      // field has get valid checked against whether DOD has been completed
				DisplayItemValidity (validField, movedOffDateButton);

				// Identify Moved Off Date as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Moved_Off_Date", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Moved_Off_Date = currentMovedOffDate;
				}
			}
		}

		public void MovedOffToValidation (bool mandatoryField = false)
		{
			if (cattleRecord.Moved_Off_To != movedOffToEdit.Text || ! validField (mandatoryField, "Moved_Off_To")) {
				string currentMovedOffTo = cattleRecord.Moved_Off_To;
				cattleRecord.Moved_Off_To = movedOffToEdit.Text;
				bool validField = cattleRecord.ValidMovedOffTo (mandatoryField);      // field has get valid checked against whether DOD has been completed
				// From Moved_Off_To onwards the labels are styled without suppressError, so a
				// failure here, in Moved_Off_By or in Moved_Off_Notified also shows a toast.
				DisplayItemValidity (validField, movedOffToLabel);

				// Identify Moved Off To as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Moved_Off_To", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Moved_Off_To = currentMovedOffTo;
				}
			}
		}

		public void MovedOffByValidation (bool mandatoryField = false)
		{
			if (cattleRecord.Moved_Off_By != movedOffByEdit.Text || ! validField (mandatoryField, "Moved_Off_By")) {
				string currentMovedOffBy = cattleRecord.Moved_Off_By;
				cattleRecord.Moved_Off_By = movedOffByEdit.Text;
				bool validField = cattleRecord.ValidMovedOffBy (mandatoryField);      // field has get valid checked against whether DOD has been completed
				DisplayItemValidity (validField, movedOffByLabel);

				// Identify Moved Off By as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Moved_Off_By", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Moved_Off_By = currentMovedOffBy;
				}
			}
		}

		public void MovedOffNotifiedValidation (bool mandatoryField = false)
		{
			if (cattleRecord.Moved_Off_Notified != UtilitiesClass.CheckboxValue (movedOffNotifyCheckbox.Checked) || ! validField (mandatoryField, "Moved_Off_Notified")) {
				int currentMovedOffNotified = cattleRecord.Moved_Off_Notified;
				cattleRecord.Moved_Off_Notified = UtilitiesClass.CheckboxValue (movedOffNotifyCheckbox.Checked);
				bool validField = cattleRecord.ValidMovedOffNotified (mandatoryField);      // field has get valid checked against whether DOD has been completed
				DisplayItemValidity (validField, movedOffNotifyLabel);    // already got a red colour with checkbox as leftDrawable

				// Identify Moved Off Notified as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Moved_Off_Notified", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Moved_Off_Notified = currentMovedOffNotified;
				}
			}
		}

		public void NotesValidation (bool mandatoryField = false)
		{
			if (cattleRecord.Notes != notesEdit.Text || ! validField (mandatoryField, "Notes")) {
				string currentNotes = cattleRecord.Notes;
				cattleRecord.Notes = notesEdit.Text;
				bool validField = cattleRecord.ValidNotes (mandatoryField);
				DisplayItemValidity (validField, notesLabel);

				// Identify Notes as being Optional and Invalid field for overall validity checking/reporting
				setFieldValidity (mandatoryField, "Notes", validFieldValue: validField);

				// where the contents of the string have changed, but the field is invalid, revert string until a valid condition occurs
				if (! validField) {
					cattleRecord.Notes = currentNotes;
				}
			}
		}

		/// <summary>
		/// Passes only when the repository count for this record is exactly zero. Any match,
		/// however many, counts as a duplicate. The candidate tag must already be set on
		/// cattleRecord.
		/// </summary>
		private bool uniqueEartagUK(Cattle cattleRecord)
		{
			if (((BovineHerdRegisterApplication)activity.Application).CattleRepository.CountUniqueEartagUK (cattleRecord) == 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Invalid gets the red style, valid the normal one. The toast reads whatever message
		/// cattleRecord holds at call time, so keep this call right after the Valid* check it
		/// reports on.
		/// </summary>
		public void DisplayItemValidity (bool validItem, TextView displayItem, bool suppressError = false)
		{
			if (! validItem) {
				// display Text red
				displayItem.SetTextAppearance (activity, Resource.Style.dataLabelInvalid);
				if (! suppressError) {
					showError (cattleRecord.ErrorMessage ());
				}
			} else {
				// display Text black as valid
				displayItem.SetTextAppearance (activity, Resource.Style.dataLabelNormal);
			}
		}

		/// <summary>
		/// Same as the TextView version but with the button styles. Because Button derives from
		/// TextView, this overload is chosen for Button arguments.
		/// </summary>
		public void DisplayItemValidity (bool validItem, Button displayItem, bool suppressError = false)
		{
			if (! validItem) {
				// display Button Text red
				displayItem.SetTextAppearance (activity, Resource.Style.buttonLabelInvalid);
				if (! suppressError) {
					showError (cattleRecord.ErrorMessage ());
				}
			} else {
				// display Text black as valid
				displayItem.SetTextAppearance (activity, Resource.Style.buttonLabelNormal);
			}
		}

		/// <summary>
		/// CheckBox derives from Button, so a CheckBox argument picks this overload over the Button
		/// one. It uses the label styles, not the button styles.
		/// </summary>
		private void displayItemValidity (bool validItem, CheckBox displayItem, bool suppressError = false)
		{
			if (! validItem) {
				// display Checkox Text red
				displayItem.SetTextAppearance (activity, Resource.Style.dataLabelInvalid);
				if (! suppressError) {
					showError (cattleRecord.ErrorMessage ());
				}
			} else {
				// display Text black as valid
				displayItem.SetTextAppearance (activity, Resource.Style.dataLabelNormal);
			}
		}

		/// <summary>
		/// Same for RadioButton, which also derives from Button.
		/// </summary>
		private void displayItemValidity (bool validItem, RadioButton displayItem, bool suppressError = false)
		{
			if (! validItem) {
				// display RadioButton Text red
				displayItem.SetTextAppearance (activity, Resource.Style.dataLabelInvalid);
				if (! suppressError) {
					showError (cattleRecord.ErrorMessage ());
				}
			} else {
				// display Text black as valid
				displayItem.SetTextAppearance (activity, Resource.Style.dataLabelNormal);
			}
		}

		private void showError (string errorMessage)
		{
			Toast.MakeText (activity, errorMessage, ToastLength.Long).Show ();
		}

		/// <summary>
		/// Keeps each field in exactly one of the two maps. The result goes into the map matching
		/// mandatoryField, and any entry in the other map is removed. A field that moves between
		/// mandatory and optional is therefore never counted twice.
		/// </summary>
		public void setFieldValidity (bool mandatoryField, string field, bool validFieldValue)
		{
			bool fieldValidity;
			if (mandatoryField) {
				if (mandatoryFieldsValidity.TryGetValue (field, out fieldValidity)) { //...note that 'fieldValidity' is NOT used within TryGetValue's code block, other than for the 'if' function parameter
					mandatoryFieldsValidity [field] = validFieldValue;
				} else {
					mandatoryFieldsValidity.Add (field, validFieldValue);
				}
				if (optionalFieldsValidity.TryGetValue (field, out fieldValidity)) { //...note that 'fieldValidity' is NOT used within TryGetValue's code block, other than for the 'if' function parameter
					optionalFieldsValidity.Remove (field);
				}
			} else {
				if (optionalFieldsValidity.TryGetValue (field, out fieldValidity)) { //...note that 'fieldValidity' is NOT used within TryGetValue's code block, other than for the 'if' function parameter
					optionalFieldsValidity [field] = validFieldValue;
				} else {
					optionalFieldsValidity.Add (field, validFieldValue);
				}
				if (mandatoryFieldsValidity.TryGetValue (field, out fieldValidity)) { //...note that 'fieldValidity' is NOT used within TryGetValue's code block, other than for the 'if' function parameter
					mandatoryFieldsValidity.Remove (field);
				}
			}
		}

		/// <summary>
		/// Reads only the map chosen by mandatoryField. A missing field returns false because
		/// TryGetValue sets the out value to default(bool). An entry stored only in the other map
		/// also reads as false.
		/// </summary>
		private bool validField (bool mandatoryField, string field)
		{
			// ...[mandatoryField] determines which 'mandatory' or 'optional' fields validity is being assessed.
			Dictionary<string, bool> fieldsValidityToBeChecked = mandatoryField ? mandatoryFieldsValidity : optionalFieldsValidity;

			bool fieldExists = false; //...by default.

			if (fieldsValidityToBeChecked.TryGetValue (field, out fieldExists)) { //...note that 'fieldExists has a copy of any value stored at KEY='field' within a particular Dictionary structure
				return fieldExists;
			} else { //...KEY = 'field' does not exist, so returns false to indicate the field does not exist and needs to be checked that its validity.
				return fieldExists; //...by default returns false, as it has been initialised to 'false'
			}
		}
	}
}
