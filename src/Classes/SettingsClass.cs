/*
 * Runs the settings screen. UpdateData shows the frames, repaints labels and validity flags as
 * valid, attaches handlers, and fills the fields from the static SettingsValuesClass values. A
 * SettingsValidationClass instance checks each edit box when its focus changes, and checks the
 * show-all box when it is toggled. The check-digit box can be edited only while the herd's
 * animal-number count is zero. Reset refills the fields with defaults and re-initialises
 * validation. Save moves focus so the last edited field is checked, then finishes the activity
 * only if no mandatory or optional flag is false.
 */
using Android.Database.Sqlite;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Provider;

using BovineHerdRegister.Classes;
using BovineHerdRegister.DataModels;
using BovineHerdRegister.DataAccess;
using BovineHerdRegister.Activities;

namespace BovineHerdRegister.Classes
{
    public class SettingsClass : SettingsLayoutClass
    {
        /// <summary>
        /// One instance shared by every handler on this screen, so all checks write to the same
        /// validity flags.
        /// </summary>
        private SettingsValidationClass settingsValidation = new SettingsValidationClass();
        
        /// <summary>
        /// Keys naming each field's entry in the validity flags, as used when
        /// fieldValueValidationInit sets every entry to valid.
        /// </summary>
        public const string ShowAllRecordsValidityName = "showAllRecords";
        public const string CountryCodeValidityName = "countryCode";
        public const string HerdNumberValidityName = "herdNumber";
        public const string CheckDigitValidityName = "checkDigit";
        public const string NextNewbornNumberValidityName = "nextNewbornNumber";
        public const string ToAddressesValidityName = "toAddresses";
        public const string CcAddressesValidityName = "ccAddresses";
        public const string BccAddressesValidityName = "bccAddresses";
        
        /// <summary>
        /// Handlers are attached before the fields are filled, so setting the show-all checkbox can
        /// fire its CheckedChange validation while the screen is being set up.
        /// </summary>
        public void UpdateData()
        {
            SettingsLayoutClass.DataOpMode dataOpMode = SettingsLayoutClass.DataOpMode.update;
            
            frameAndItemVisibility(dataOpMode);
            fieldLabelValidationInit(dataOpMode);
            fieldValueValidationInit(dataOpMode);
            fieldEvents(dataOpMode);
            populateFieldValues(dataOpMode);
        }
        
        private void frameAndItemVisibility(DataOpMode dataOpMode)
        {
            
            // Hidden first so that only the update branch shows it.
            resetFrame.Visibility = ViewStates.Gone;
            
            if (dataOpMode == SettingsLayoutClass.DataOpMode.update)
            {
                generalSettingsFrame.Visibility = ViewStates.Visible;
                emailSettingsFrame.Visibility = ViewStates.Visible;
                resetFrame.Visibility = ViewStates.Visible;
                buttonsFrame.Visibility = ViewStates.Visible;

                // The box is enabled only when CountAnimalNumberForHerd returns 0. For example, a
                // count of 3 disables it, and the stored check digit cannot then be edited.
                checkDigitEdit.Enabled = UtilitiesClass.CountAnimalNumberForHerd(activity) == 0;
                
            }
            
        }
        
        /// <summary>
        /// Both update and reset repaint all eight labels as valid, clearing any red marking from
        /// earlier checks.
        /// </summary>
        private void fieldLabelValidationInit(DataOpMode dataOpMode)
        {
            if (dataOpMode == SettingsLayoutClass.DataOpMode.update || dataOpMode == SettingsLayoutClass.DataOpMode.reset)
            {
                settingsValidation.DisplayItemValidity(true, showAllRecordsLabel, true);
                settingsValidation.DisplayItemValidity(true, countryCodeLabel, true);
                settingsValidation.DisplayItemValidity(true, herdNumberLabel, true);
                settingsValidation.DisplayItemValidity(true, checkDigitLabel, true);
                settingsValidation.DisplayItemValidity(true, nextNewbornNumberLabel, true);
                settingsValidation.DisplayItemValidity(true, toAddressesLabel, true);
                settingsValidation.DisplayItemValidity(true, ccAddressesLabel, true);
                settingsValidation.DisplayItemValidity(true, bccAddressesLabel, true);
            }
        }
        
        private void fieldValueValidationInit(DataOpMode dataOpMode)
        {
            // Every field starts flagged valid in the optional set (the third argument). Save
            // refuses only once a field's own check has flagged it false.
            if (dataOpMode == SettingsLayoutClass.DataOpMode.update || dataOpMode == SettingsLayoutClass.DataOpMode.reset)
            {
                settingsValidation.SetFieldValidity(false, ShowAllRecordsValidityName, true);
                settingsValidation.SetFieldValidity(false, CountryCodeValidityName, true);
                settingsValidation.SetFieldValidity(false, HerdNumberValidityName, true);
                settingsValidation.SetFieldValidity(false, CheckDigitValidityName, true);
                settingsValidation.SetFieldValidity(false, NextNewbornNumberValidityName, true);
                settingsValidation.SetFieldValidity(false, ToAddressesValidityName , true);
                settingsValidation.SetFieldValidity(false, CcAddressesValidityName, true);
                settingsValidation.SetFieldValidity(false, BccAddressesValidityName, true);
            }
        }
        
        /// <summary>
        /// Handlers are attached only in update. Reset does not call this method, so the handlers
        /// are not attached twice and the existing ones keep working after a reset. The focus
        /// handlers ignore the focus direction, so each check runs on both gain and loss of focus.
        /// </summary>
        private void fieldEvents(DataOpMode dataOpMode)
        {
            if (dataOpMode == SettingsLayoutClass.DataOpMode.update)
            {
                showAllRecordsCheck.CheckedChange += delegate
                {
                    settingsValidation.ShowAllRecordsValidation(false);
                };
                
                countryCodeEdit.FocusChange += delegate
                {
                    settingsValidation.CountryCodeValidation(false);
                };
                
                herdNumberEdit.FocusChange += delegate
                {
                    settingsValidation.HerdNumberValidation(false);
                };
                
                checkDigitEdit.FocusChange += delegate
                {
                    settingsValidation.CheckDigitValidation(false);
                };

                nextNewbornNumberEdit.FocusChange += delegate
                {
                    settingsValidation.NextAnimalNumberValidation(false);
                };

                toAddressesEdit.FocusChange += delegate
                {
                    settingsValidation.ToAddressesValidation(false);
                };

                ccAddressesEdit.FocusChange += delegate
                {
                    settingsValidation.CcAddressesValidation(false);
                };

                bccAddressesEdit.FocusChange += delegate
                {
                    settingsValidation.BccAddressesValidation(false);
                };

                resetValuesButton.Click += delegate
                {
                    resetValuesButton_Click();
                };
                
                saveSettingsButton.Click += delegate
                {
                    saveSettingsButton_Click();
                };
            } //endif DataOpMode.update
        }
        
        private void populateFieldValues(DataOpMode dataOpMode)
        {
            if (dataOpMode == SettingsLayoutClass.DataOpMode.update)
            {
                // The check digit is stored as a number, so it is shown with ToString. The next
                // animal number uses its formatted form.
                showAllRecordsCheck.Checked = SettingsValuesClass.ShowAllRecords;
                countryCodeEdit.Text = SettingsValuesClass.CountryCode;
                herdNumberEdit.Text = SettingsValuesClass.HerdNumber;
                checkDigitEdit.Text = SettingsValuesClass.CheckDigitForHerd.ToString();
                nextNewbornNumberEdit.Text = SettingsValuesClass.NextAnimalNumberFormatted;
                toAddressesEdit.Text = SettingsValuesClass.EmailToAddresses;
                ccAddressesEdit.Text = SettingsValuesClass.EmailCcAddresses;
                bccAddressesEdit.Text = SettingsValuesClass.EmailBccAddresses;
            }
            else if (dataOpMode == SettingsLayoutClass.DataOpMode.reset)
            {
                showAllRecordsCheck.Checked = SettingsValuesClass.showAllRecordsDefault;
                countryCodeEdit.Text = SettingsValuesClass.countryCodeDefault;
                herdNumberEdit.Text = SettingsValuesClass.HerdNumberDefault;
                checkDigitEdit.Text = SettingsValuesClass.CheckDigitForHerdDefault.ToString();
                // The next newborn number has no default, so reset shows the current formatted
                // value and leaves it unchanged.
                nextNewbornNumberEdit.Text = SettingsValuesClass.NextAnimalNumberFormatted;
                toAddressesEdit.Text = SettingsValuesClass.emailToAddressesDefault;
                ccAddressesEdit.Text = SettingsValuesClass.emailCcAddressesDefault;
                bccAddressesEdit.Text = SettingsValuesClass.emailBccAddressesDefault;
                
                // Focusing each box in turn fires their FocusChange handlers, so each field's
                // check runs against its default value. Focus ends on the country-code box, which
                // is checked again when focus next leaves it.
                herdNumberEdit.RequestFocus();
                checkDigitEdit.RequestFocus();
                nextNewbornNumberEdit.RequestFocus();
                toAddressesEdit.RequestFocus();
                ccAddressesEdit.RequestFocus();
                bccAddressesEdit.RequestFocus();
                countryCodeEdit.RequestFocus();
            }
            
        }

        /// <summary>
        /// Fields are refilled first, which runs the checks through focus changes. The labels and
        /// flags are then reset to valid, so the reset ends with every field shown and flagged
        /// valid.
        /// </summary>
        private void resetValuesButton_Click()
        {
            populateFieldValues(SettingsLayoutClass.DataOpMode.reset);
            fieldLabelValidationInit(SettingsLayoutClass.DataOpMode.reset);
            fieldValueValidationInit(SettingsLayoutClass.DataOpMode.reset);
        }

        private void saveSettingsButton_Click()
        {
            activity.FindViewById<EditText>(Resource.Id.buttonsDummyEdit).RequestFocus(); // cause a loss of focus on any field with focus
            // The non-short-circuit & scans both maps. Saving goes ahead only when neither the
            // mandatory nor the optional flags hold a false. Leaving an invalid field keeps the
            // activity open with a warning.
            if (!mandatoryFieldsValidity.ContainsValue(false) & !optionalFieldsValidity.ContainsValue(false))
            {
                Toast.MakeText(activity, "Settings Saved", ToastLength.Short).Show();
                activity.Finish();
            }
            else
            {
                Toast.MakeText(activity, "One or more fields (coloured in red) are invalid.  Please check and try again.", ToastLength.Long).Show();
            };
        }
    }
}
