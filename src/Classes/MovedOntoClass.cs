/*
 * Drives the moved-onto section of the beast form (date, from, by and notified) in add, update or
 * view mode. Each public entry point runs the same steps in order: set which frames and widgets
 * show, mark the labels valid or not, record each field's validity (skipped in view), wire the
 * events, then fill the widgets. Add and update show editable boxes and an enabled date button,
 * while view shows read-only text plus a button that opens UpdateMovedOntoActivity. The widgets,
 * activity, intent, cattleRecord and the recordUpdated flag are members of BeastLayoutClass. The
 * add activity calls BeastLayoutClassInit before it builds any section.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Provider;

using BovineHerdRegister.DataModels;
using BovineHerdRegister.Activities;

namespace BovineHerdRegister.Classes
{
    /// <summary>
    /// Moved-onto section of a cattle record, shown in add, update or view mode, with a reset that
    /// clears only this section.
    /// </summary>
    public class MovedOntoClass : BeastLayoutClass
    {
        /// <summary>
        /// Every validation call in this section goes through this one object, so the field
        /// validities recorded in fieldValueValidationInit and the checks run by the event handlers
        /// are made on the same instance.
        /// </summary>
        private BeastValidationClass movedOntoValidation = new BeastValidationClass();

        public void AddData()
        {
            BeastLayoutClass.DataOpMode dataOpMode = BeastLayoutClass.DataOpMode.add;

            frameAndItemVisibility(dataOpMode);
            fieldLabelValidationInit(dataOpMode);
            fieldValueValidationInit(dataOpMode);
            fieldEvents(dataOpMode);
            // Filling comes after fieldEvents, so the handlers are already attached. Setting
            // Checked from the stored value fires CheckedChange, and with it
            // MovedOntoNotifiedValidation, whenever it changes the box's state. Assigning Text to
            // the edit boxes does not fire FocusChange.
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
        /// View mode skips fieldValueValidationInit, since its edit boxes are hidden and its date
        /// button and checkbox disabled, and its fieldEvents wires only the update button.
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
        /// Lays out the section for the mode. The five section frames show in every mode, and the
        /// reset frame is hidden first, then shown again only for update. The from and by values
        /// switch between an edit box and a read-only text view, while the date text and the
        /// notified box stay shown and are only enabled or disabled.
        /// </summary>
        private void frameAndItemVisibility(BeastLayoutClass.DataOpMode dataOpMode)
        {
            movedOntoFrame.Visibility = ViewStates.Visible;
            movedOntoDateFrame.Visibility = ViewStates.Visible;
            movedOntoFromFrame.Visibility = ViewStates.Visible;
            movedOntoByFrame.Visibility = ViewStates.Visible;
            movedOntoNotifyFrame.Visibility = ViewStates.Visible;
            resetFrame.Visibility = ViewStates.Gone;

            if (dataOpMode == BeastLayoutClass.DataOpMode.add || dataOpMode == BeastLayoutClass.DataOpMode.update)
            {
                // On add and update the heading and the update button are hidden, because the
                // screen is already the editor. The date stays a text view in every mode and is
                // changed only through the date button.
                movedOntoHeadingFrame.Visibility = ViewStates.Gone;
                updateMovedOntoSectionFrame.Visibility = ViewStates.Gone;
                movedOntoDateButton.Enabled = true;
                movedOntoDateData.Visibility = ViewStates.Visible;
                movedOntoFromData.Visibility = ViewStates.Gone;
                movedOntoFromEdit.Visibility = ViewStates.Visible;
                movedOntoByData.Visibility = ViewStates.Gone;
                movedOntoByEdit.Visibility = ViewStates.Visible;
                movedOntoNotifyCheckbox.Enabled = true;
                if (dataOpMode == BeastLayoutClass.DataOpMode.update)
                {
                    resetFrame.Visibility = ViewStates.Visible;
                }
            }
            else if (dataOpMode == BeastLayoutClass.DataOpMode.view)
            {
                movedOntoHeadingFrame.Visibility = ViewStates.Visible;
                updateMovedOntoSectionFrame.Visibility = ViewStates.Visible;
                movedOntoDateButton.Enabled = false;
                movedOntoDateData.Visibility = ViewStates.Visible;
                movedOntoFromData.Visibility = ViewStates.Visible;
                movedOntoFromEdit.Visibility = ViewStates.Gone;
                movedOntoByData.Visibility = ViewStates.Visible;
                movedOntoByEdit.Visibility = ViewStates.Gone;
                movedOntoNotifyCheckbox.Enabled = false;
            }
        }

        private void fieldLabelValidationInit(BeastLayoutClass.DataOpMode dataOpMode)
        {
            // On add, the date, from and by start marked invalid until they are entered.
            bool entered = dataOpMode != BeastLayoutClass.DataOpMode.add;

            movedOntoValidation.DisplayItemValidity(entered, movedOntoDateButton, true);
            movedOntoValidation.DisplayItemValidity(entered, movedOntoFromLabel, true);
            movedOntoValidation.DisplayItemValidity(entered, movedOntoByLabel, true);
            // The notified label is marked valid in every mode, add included, unlike the three
            // fields above.
            movedOntoValidation.DisplayItemValidity(true, movedOntoNotifyLabel, true);
        }

        /// <summary>
        /// Records a validity for each field under its name. On add, entered is false, so
        /// Moved_Onto_Date, Moved_Onto_From and Moved_Onto_By get false and only
        /// Moved_Onto_Notified gets true. On update all four get true.
        /// </summary>
        private void fieldValueValidationInit(BeastLayoutClass.DataOpMode dataOpMode)
        {
            bool entered = dataOpMode != BeastLayoutClass.DataOpMode.add;

            movedOntoValidation.setFieldValidity(true, "Moved_Onto_Date", entered);
            movedOntoValidation.setFieldValidity(true, "Moved_Onto_From", entered);
            movedOntoValidation.setFieldValidity(true, "Moved_Onto_By", entered);
            movedOntoValidation.setFieldValidity(true, "Moved_Onto_Notified", true);
        }

        private void fieldEvents(BeastLayoutClass.DataOpMode dataOpMode)
        {
            // Edit handlers are attached only for add and update; in view mode the widgets they
            // would serve are hidden or disabled.
            if (dataOpMode == BeastLayoutClass.DataOpMode.add ||
                dataOpMode == BeastLayoutClass.DataOpMode.update)
            {
                movedOntoDateButton.Click += delegate
                {
                    // The first time, the id leads Android to the activity's OnCreateDialog; after
                    // that the same dialog object is shown again for this id.
                    activity.ShowDialog((int)DateClass.dateDialogIds.MOVED_ONTO_DATE_DIALOG_ID);
                };

                // FocusChange fires both when the box gains focus and when it loses it, so the
                // from check runs on entering the field as well as on leaving it.
                movedOntoFromEdit.FocusChange += delegate
                {
                    movedOntoValidation.MovedOntoFromValidation();
                };

                movedOntoByEdit.FocusChange += delegate
                {
                    movedOntoValidation.MovedOntoByValidation();
                };

                movedOntoNotifyCheckbox.CheckedChange += delegate
                {
                    movedOntoValidation.MovedOntoNotifiedValidation();
                };

                // A long press opens the contact picker; the choice returns to the activity's
                // OnActivityResult with the moved-onto request codes.
                movedOntoFromEdit.LongClick += delegate
                {
                    pickContact(ContactClass.contactFieldIds.MOVED_ONTO_FROM);
                };

                movedOntoByEdit.LongClick += delegate
                {
                    pickContact(ContactClass.contactFieldIds.MOVED_ONTO_BY);
                };

                if (dataOpMode == BeastLayoutClass.DataOpMode.update)
                {
                    // The reset button is wired only on update, the one mode in which
                    // frameAndItemVisibility shows its frame.
                    resetButton.Click += delegate
                    {
                        resetButton_Click();
                    };
                }
            }
            else if (dataOpMode == BeastLayoutClass.DataOpMode.view)
            {
                updateMovedOntoButton.Click += delegate
                {
                    // The shared intent object is reused with only its target class changed, so
                    // any extras it already carries go to UpdateMovedOntoActivity too.
                    intent.SetClass(activity, typeof(UpdateMovedOntoActivity));
                    activity.StartActivity(intent);
                };
            }
        }

        /// <summary>
        /// Copies values into the widgets for the mode. Add and update fill the edit boxes from
        /// cattleRecord, and view fills the read-only text views. resetSection, which only
        /// resetButton_Click passes, fills the edit boxes from a new Cattle.
        /// </summary>
        private void populateFieldValues(BeastLayoutClass.DataOpMode dataOpMode)
        {
            if (dataOpMode == BeastLayoutClass.DataOpMode.add ||
                dataOpMode == BeastLayoutClass.DataOpMode.update)
            {
                movedOntoDateData.Text = cattleRecord.Moved_Onto_Date;
                movedOntoFromEdit.Text = cattleRecord.Moved_Onto_From;
                movedOntoByEdit.Text = cattleRecord.Moved_Onto_By;
                movedOntoNotifyCheckbox.Checked = UtilitiesClass.CheckboxValue(cattleRecord.Moved_Onto_Notified);
            }
            else if (dataOpMode == BeastLayoutClass.DataOpMode.view)
            {
                movedOntoDateData.Text = cattleRecord.Moved_Onto_Date;
                movedOntoFromData.Text = cattleRecord.Moved_Onto_From;
                movedOntoByData.Text = cattleRecord.Moved_Onto_By;
                movedOntoNotifyCheckbox.Checked = UtilitiesClass.CheckboxValue(cattleRecord.Moved_Onto_Notified);
            }
            else if (dataOpMode == BeastLayoutClass.DataOpMode.resetSection)
            {
                // A fresh Cattle supplies the model's default for each of the four fields. Only
                // the widgets change: cattleRecord itself is not written here, and the other
                // sections are not touched.
                Cattle cattleRecordDefault = new Cattle();

                movedOntoDateData.Text = cattleRecordDefault.Moved_Onto_Date;
                movedOntoFromEdit.Text = cattleRecordDefault.Moved_Onto_From;
                movedOntoByEdit.Text = cattleRecordDefault.Moved_Onto_By;
                movedOntoNotifyCheckbox.Checked = UtilitiesClass.CheckboxValue(cattleRecordDefault.Moved_Onto_Notified);
            }
        }

        private void pickContact(ContactClass.contactFieldIds requestCode)
        {
            // ACTION_PICK on the structured postal data uri asks the contacts app for a postal
            // address entry. The field id doubles as the request code, so the activity's
            // OnActivityResult can tell the from box from the by box.
            Intent intent = new Intent(Intent.ActionPick, ContactsContract.CommonDataKinds.StructuredPostal.ContentUri);
            activity.StartActivityForResult(intent, (int)requestCode);
        }

        private void resetButton_Click()
        {
            // The section is refilled without moving focus; the validations are then called
            // directly to mark the emptied fields.
            populateFieldValues(BeastLayoutClass.DataOpMode.resetSection);
            // Only date, from and by are rechecked. The notified box is checked again only through
            // CheckedChange, which the reset fires just when it changes the box's state.
            movedOntoValidation.MovedOntoDateValidation();
            movedOntoValidation.MovedOntoFromValidation();
            movedOntoValidation.MovedOntoByValidation();
            // Marks the record changed unconditionally, even when the section already held the
            // default values.
            recordUpdated = true;
        }
    }
}
