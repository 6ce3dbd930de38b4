/*
 * Drives the moved-off/died section of the beast form, using the views, record and activity
 * inherited from BeastLayoutClass. Each public entry point (add, update, view) runs the same
 * pipeline for its mode: set frame and widget visibility, repaint labels as valid, reset field
 * validity flags (view skips this step), attach event handlers, then fill the fields from the
 * record. Edits are checked by this section's BeastValidationClass instance when focus or the
 * checkbox state changes. Date buttons open activity dialogs, and long presses open the contact
 * picker. In update mode, a reset button clears the section to a new Cattle's defaults and marks
 * the record as updated.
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
    public class MovedOffDiedClass : BeastLayoutClass
    {
        /// <summary>
        /// One instance per section object, so every handler attached in fieldEvents and the reset
        /// path update the same validity flags.
        /// </summary>
        private BeastValidationClass movedOffDiedValidation = new BeastValidationClass();

        /// <summary>
        /// Values are filled after the handlers are attached. Setting the notify checkbox can
        /// therefore fire its CheckedChange handler and run that field's validation while the
        /// section is being set up.
        /// </summary>
        public void AddData()
        {
            BeastLayoutClass.DataOpMode dataOpMode = BeastLayoutClass.DataOpMode.add;

            frameAndItemVisibility(dataOpMode);
            fieldLabelValidationInit(dataOpMode);
            fieldValueValidationInit(dataOpMode);
            fieldEvents(dataOpMode);
            populateFieldValues(dataOpMode);
        }

        public void UpdateData()
        {
            BeastLayoutClass.DataOpMode dataOpMode = BeastLayoutClass.DataOpMode.update;

            frameAndItemVisibility(dataOpMode);
            fieldLabelValidationInit(dataOpMode);
            fieldValueValidationInit(dataOpMode);
            fieldEvents(dataOpMode);
            populateFieldValues(dataOpMode);
        }

        /// <summary>
        /// View mode skips fieldValueValidationInit, so the validity flags are left as they were.
        /// Only the button that opens the update screen gets a handler; the fields get none.
        /// </summary>
        public void ViewData()
        {
            BeastLayoutClass.DataOpMode dataOpMode = BeastLayoutClass.DataOpMode.view;

            frameAndItemVisibility(dataOpMode);
            fieldLabelValidationInit(dataOpMode);
            fieldEvents(dataOpMode);
            populateFieldValues(dataOpMode);
        }

        /// <summary>
        /// Add and update differ only in the reset frame. View shows plain text views instead of
        /// edit boxes, disables the date buttons and the checkbox, and shows the heading and the
        /// update-section button.
        /// </summary>
        private void frameAndItemVisibility(BeastLayoutClass.DataOpMode dataOpMode)
        {
            movedOffDiedFrame.Visibility = ViewStates.Visible;
            dODFrame.Visibility = ViewStates.Visible;
            movedOffDateFrame.Visibility = ViewStates.Visible;
            movedOffToFrame.Visibility = ViewStates.Visible;
            movedOffByFrame.Visibility = ViewStates.Visible;
            movedOffNotifyFrame.Visibility = ViewStates.Visible;
            // Hidden first so that only the update branch turns it back on; view leaves it hidden.
            resetFrame.Visibility = ViewStates.Gone;

            if (dataOpMode == BeastLayoutClass.DataOpMode.add)
            {
                movedOffDiedHeadingFrame.Visibility = ViewStates.Gone;
                updateMovedOffDiedSectionFrame.Visibility = ViewStates.Gone;
                dODButton.Enabled = true;
                dODData.Visibility = ViewStates.Visible;
                movedOffDateButton.Enabled = true;
                movedOffDateData.Visibility = ViewStates.Visible;
                movedOffToData.Visibility = ViewStates.Gone;
                movedOffToEdit.Visibility = ViewStates.Visible;
                movedOffByData.Visibility = ViewStates.Gone;
                movedOffByEdit.Visibility = ViewStates.Visible;
                movedOffNotifyCheckbox.Enabled = true;
                resetFrame.Visibility = ViewStates.Gone;
            }
            else if (dataOpMode == BeastLayoutClass.DataOpMode.update)
            {
                movedOffDiedHeadingFrame.Visibility = ViewStates.Gone;
                updateMovedOffDiedSectionFrame.Visibility = ViewStates.Gone;
                dODButton.Enabled = true;
                dODData.Visibility = ViewStates.Visible;
                movedOffDateButton.Enabled = true;
                movedOffDateData.Visibility = ViewStates.Visible;
                movedOffToData.Visibility = ViewStates.Gone;
                movedOffToEdit.Visibility = ViewStates.Visible;
                movedOffByData.Visibility = ViewStates.Gone;
                movedOffByEdit.Visibility = ViewStates.Visible;
                movedOffNotifyCheckbox.Enabled = true;
                resetFrame.Visibility = ViewStates.Visible;
            }
            else if (dataOpMode == BeastLayoutClass.DataOpMode.view)
            {
                movedOffDiedHeadingFrame.Visibility = ViewStates.Visible;
                updateMovedOffDiedSectionFrame.Visibility = ViewStates.Visible;
                dODButton.Enabled = false;
                dODData.Visibility = ViewStates.Visible;
                movedOffDateButton.Enabled = false;
                movedOffDateData.Visibility = ViewStates.Visible;
                movedOffToData.Visibility = ViewStates.Visible;
                movedOffToEdit.Visibility = ViewStates.Gone;
                movedOffByData.Visibility = ViewStates.Visible;
                movedOffByEdit.Visibility = ViewStates.Gone;
                movedOffNotifyCheckbox.Enabled = false;
            }
        }

        /// <summary>
        /// Each of the five listed modes passes the test, so the labels of all five fields are
        /// repainted as valid whenever any of these modes is set up.
        /// </summary>
        private void fieldLabelValidationInit(BeastLayoutClass.DataOpMode dataOpMode)
        {
            if (dataOpMode == BeastLayoutClass.DataOpMode.add ||
                dataOpMode == BeastLayoutClass.DataOpMode.update ||
                dataOpMode == BeastLayoutClass.DataOpMode.view ||
                dataOpMode == BeastLayoutClass.DataOpMode.resetValues ||
                dataOpMode == BeastLayoutClass.DataOpMode.resetSection)
            {
                movedOffDiedValidation.DisplayItemValidity(true, dODButton, true);
                movedOffDiedValidation.DisplayItemValidity(true, movedOffDateButton, true);
                movedOffDiedValidation.DisplayItemValidity(true, movedOffToLabel, true);
                movedOffDiedValidation.DisplayItemValidity(true, movedOffByLabel, true);
                movedOffDiedValidation.DisplayItemValidity(true, movedOffNotifyLabel, true);
            }
        }

        /// <summary>
        /// Marks all five fields valid in the optional set (third argument). View is left out, so
        /// just browsing a record leaves the flags unchanged.
        /// </summary>
        private void fieldValueValidationInit(BeastLayoutClass.DataOpMode dataOpMode)
        {
            if (dataOpMode == BeastLayoutClass.DataOpMode.add ||
                dataOpMode == BeastLayoutClass.DataOpMode.update ||
                dataOpMode == BeastLayoutClass.DataOpMode.resetValues ||
                dataOpMode == BeastLayoutClass.DataOpMode.resetSection)
            {
                movedOffDiedValidation.setFieldValidity(false, "DOD", true);
                movedOffDiedValidation.setFieldValidity(false, "Moved_Off_Date", true);
                movedOffDiedValidation.setFieldValidity(false, "Moved_Off_To", true);
                movedOffDiedValidation.setFieldValidity(false, "Moved_Off_By", true);
                movedOffDiedValidation.setFieldValidity(false, "Moved_Off_Notified", true);
            }
        }

        private void fieldEvents(BeastLayoutClass.DataOpMode dataOpMode)
        {
            if (dataOpMode == BeastLayoutClass.DataOpMode.add ||
                dataOpMode == BeastLayoutClass.DataOpMode.update)
            {
                // The dialog ids reach the activity's OnCreateDialog. Dialog ids and the
                // activity-result request codes used below are separate, so sharing a value does
                // not clash.
                dODButton.Click += delegate 
                {
                    activity.ShowDialog((int)DateClass.dateDialogIds.DOD_DATE_DIALOG_ID);
                };

                movedOffDateButton.Click += delegate 
                {
                    activity.ShowDialog((int)DateClass.dateDialogIds.MOVED_OFF_DATE_DIALOG_ID);
                };

                // The handler ignores the focus direction, so validation runs both when the box
                // gains focus and when it loses it.
                movedOffToEdit.FocusChange += delegate
                {
                    movedOffDiedValidation.MovedOffToValidation(false);
                };

                movedOffByEdit.FocusChange += delegate
                {
                    movedOffDiedValidation.MovedOffByValidation(false);
                };

                movedOffNotifyCheckbox.CheckedChange += delegate
                {
                    movedOffDiedValidation.MovedOffNotifiedValidation(false);
                };
                                
                // A long press opens the contact picker over postal addresses. The choice returns
                // to the activity's OnActivityResult with the moved-off request codes.
                movedOffToEdit.LongClick += delegate
                {
                    movedOffToContacts_LongClick();
                };

                movedOffByEdit.LongClick += delegate
                {
                    movedOffByContacts_LongClick();
                };
                
                // The reset handler is attached only in update, matching the reset frame, which is
                // visible only in that mode.
                if (dataOpMode == BeastLayoutClass.DataOpMode.update)
                {
                    resetButton.Click += delegate
                    {
                        resetButton_Click();
                    };
                }
                
            } // endif add or update
            else if (dataOpMode == BeastLayoutClass.DataOpMode.view)
            {
                // The shared intent field is reused, so any extras already on it are passed to the
                // update activity as well.
                updateMovedOffDiedButton.Click += delegate
                {
                    intent.SetClass(activity, typeof(UpdateMovedOffDiedActivity));
                    activity.StartActivity(intent);
                };
            }
        }

        /// <summary>
        /// Add and update write into the edit boxes, and view writes into the text views. The date
        /// values go to the text views in every mode.
        /// </summary>
        private void populateFieldValues(BeastLayoutClass.DataOpMode dataOpMode)
        {
            if (dataOpMode == BeastLayoutClass.DataOpMode.add ||
                dataOpMode == BeastLayoutClass.DataOpMode.update)
            {
                dODData.Text = cattleRecord.DOD;
                movedOffDateData.Text = cattleRecord.Moved_Off_Date;
                movedOffToEdit.Text = cattleRecord.Moved_Off_To;
                movedOffByEdit.Text = cattleRecord.Moved_Off_By;
                movedOffNotifyCheckbox.Checked = UtilitiesClass.CheckboxValue(cattleRecord.Moved_Off_Notified);
            }
            
            else if (dataOpMode == BeastLayoutClass.DataOpMode.view)
            {
                dODData.Text = cattleRecord.DOD;
                movedOffDateData.Text = cattleRecord.Moved_Off_Date;
                movedOffToData.Text = cattleRecord.Moved_Off_To;
                movedOffByData.Text = cattleRecord.Moved_Off_By;
                movedOffNotifyCheckbox.Checked = UtilitiesClass.CheckboxValue(cattleRecord.Moved_Off_Notified);
            }
            
            else if (dataOpMode == BeastLayoutClass.DataOpMode.resetValues || dataOpMode == BeastLayoutClass.DataOpMode.resetSection)
            {
                // A new Cattle supplies each field's default value, so a reset makes the section
                // look like a new record's.
                Cattle cattleRecordDefault = new Cattle();
            
                dODData.Text = cattleRecordDefault.DOD;
                movedOffDateData.Text = cattleRecordDefault.Moved_Off_Date;
                movedOffToEdit.Text = cattleRecordDefault.Moved_Off_To;
                movedOffByEdit.Text = cattleRecordDefault.Moved_Off_By;
                movedOffNotifyCheckbox.Checked = UtilitiesClass.CheckboxValue(cattleRecordDefault.Moved_Off_Notified);

                // Requesting focus on each box in turn fires their FocusChange handlers.
                // Moved-off-by is checked as it gains and then loses focus, and moved-off-to as it
                // gains focus, where focus then stays. resetSection skips this step.
                if (dataOpMode == BeastLayoutClass.DataOpMode.resetValues)
                {
                    movedOffByEdit.RequestFocus();
                    movedOffToEdit.RequestFocus();
                }
            }
        }

        /// <summary>
        /// The picker lists postal addresses. The request code lets the activity's OnActivityResult
        /// tell this pick apart from the moved-off-by pick.
        /// </summary>
        private void movedOffToContacts_LongClick()
        {
            Intent intent = new Intent(Intent.ActionPick, ContactsContract.CommonDataKinds.StructuredPostal.ContentUri);
            activity.StartActivityForResult(intent, (int)ContactClass.contactFieldIds.MOVED_OFF_TO);
        }

        private void movedOffByContacts_LongClick()
        {
            Intent intent = new Intent(Intent.ActionPick, ContactsContract.CommonDataKinds.StructuredPostal.ContentUri);
            activity.StartActivityForResult(intent, (int)ContactClass.contactFieldIds.MOVED_OFF_BY);
        }
        
        /// <summary>
        /// Uses resetSection, so no focus moves occur. The four text and date checks are then run
        /// directly so the flags reflect the cleared values. Refilling happens before the flags are
        /// reset, so a checkbox validation fired by the refill is overwritten by the reset. Setting
        /// recordUpdated marks the record as changed.
        /// </summary>
        private void resetButton_Click()
        {
            populateFieldValues(BeastLayoutClass.DataOpMode.resetSection);
            fieldLabelValidationInit(BeastLayoutClass.DataOpMode.resetValues);
            fieldValueValidationInit(BeastLayoutClass.DataOpMode.resetValues);
            movedOffDiedValidation.DODValidation(false);
            movedOffDiedValidation.MovedOffDateValidation(false);
            movedOffDiedValidation.MovedOffToValidation(false);
            movedOffDiedValidation.MovedOffByValidation(false);
            recordUpdated = true;
        }
        
    }
}
