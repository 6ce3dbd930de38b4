/*
 * Controls the save, update and delete buttons at the foot of a cattle record layout, using fields
 * shared through BeastLayoutClass. Each entry point picks a mode, shows just the matching button
 * and attaches its click handler. Save and update first move focus to a dummy field, then write
 * cattleRecord through the application's CattleRepository only if neither validity dictionary
 * holds false. Delete first asks for confirmation in a dialog with no title. Every successful
 * action sets recordUpdated and finishes the activity.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Android.Text.Format;

using BovineHerdRegister.DataModels;
using BovineHerdRegister.Classes;

namespace BovineHerdRegister.Classes
{
    class RecordClass : BeastLayoutClass
    {
        /// <summary>
        /// Defaults to true. Only UpdateData changes it, and it decides the recordUpdated value
        /// left after a successful update.
        /// </summary>
        bool viewRecordsScreen = true;

        public void AddData()
        {
            AddUpdateViewMode mode = AddUpdateViewMode.add;

            frameAndItemVisibility(mode);
            fieldLabelValidationInit(mode);
            fieldValueValidationInit(mode);
            fieldEvents(mode);
            fieldValues(mode);                    
        }

        public void UpdateData(bool viewRecordsScreen = true)
        {
            this.viewRecordsScreen = viewRecordsScreen;

            AddUpdateViewMode mode = AddUpdateViewMode.update;

            frameAndItemVisibility(mode);
            fieldLabelValidationInit(mode);
            fieldValueValidationInit(mode);
            fieldEvents(mode);
            fieldValues(mode);            
        }

        public void ViewData()
        {
            AddUpdateViewMode mode = AddUpdateViewMode.view;

            frameAndItemVisibility(mode);
            fieldLabelValidationInit(mode);            
            fieldEvents(mode);
            fieldValues(mode);
        }

        /// <summary>
        /// A separate mode set from BeastLayoutClass.DataOpMode, with no reset mode.
        /// </summary>
        enum AddUpdateViewMode
        {
            add,
            update,
            view
        }        

        void frameAndItemVisibility(AddUpdateViewMode addUpdateViewMode)
        {
            // In each of the three modes exactly one of the save, update and delete buttons is
            // visible, and the heading shows only in view mode.
            recordButtonsFrame.Visibility = ViewStates.Visible;

           if (addUpdateViewMode == AddUpdateViewMode.add)
           {
                recordButtonsHeadingFrame.Visibility = ViewStates.Gone;
                saveRecordButton.Visibility = ViewStates.Visible;
                updateRecordButton.Visibility = ViewStates.Gone;
                deleteRecordButton.Visibility = ViewStates.Gone;
            }
           else if(addUpdateViewMode == AddUpdateViewMode.update)
           {
                recordButtonsHeadingFrame.Visibility = ViewStates.Gone;
                saveRecordButton.Visibility = ViewStates.Gone;
                updateRecordButton.Visibility = ViewStates.Visible;
                deleteRecordButton.Visibility = ViewStates.Gone;
           }
           else if (addUpdateViewMode == AddUpdateViewMode.view)
           {
                recordButtonsHeadingFrame.Visibility = ViewStates.Visible;
                saveRecordButton.Visibility = ViewStates.Gone;
                updateRecordButton.Visibility = ViewStates.Gone;
                deleteRecordButton.Visibility = ViewStates.Visible;
           }
       }

        /// <summary>
        /// Has no body, so calling it in any mode changes nothing.
        /// </summary>
        void fieldLabelValidationInit(AddUpdateViewMode addUpdateViewMode)
        {
        }        

        void fieldValueValidationInit(AddUpdateViewMode addUpdateViewMode)
        {
        }

        /// <summary>
        /// Each mode attaches a handler to the one button it made visible; calling this again
        /// attaches a second handler.
        /// </summary>
        void fieldEvents(AddUpdateViewMode addUpdateViewMode)
        {
            if (addUpdateViewMode == AddUpdateViewMode.add)
            {
                saveRecordButton.Click += delegate
                {
                    saveRecordButton_Click();
                };
            }
            else if (addUpdateViewMode == AddUpdateViewMode.update)
            {
                updateRecordButton.Click += delegate
                {
                    updateRecordButton_Click();
                };
            }
            else if (addUpdateViewMode == AddUpdateViewMode.view)
            {
                deleteRecordButton.Click += delegate
                {
                    showConfirmation();
                };
            }
        }            

        void fieldValues(AddUpdateViewMode addUpdateViewMode)
        {            
        }

        class SubDialog : Dialog    //Child class to override OnSearchRequested. To disable Search button in dialog box.
        {
            public SubDialog(Activity activity) : base(activity)
            {
                // Requesting the window feature in the constructor puts it before SetContentView,
                // which Android requires.
                RequestWindowFeature((int)WindowFeatures.NoTitle);
            }

            public override bool OnSearchRequested()
            {
                return false;
            }
        }
        
        void saveRecordButton_Click()
        {
            // Moving focus to a dummy field makes the field being edited lose focus, so its
            // FocusChange handler, such as the notes validation, runs before validity is checked.
            activity.FindViewById<EditText>(Resource.Id.recordDummyEdit).RequestFocus();

            // The non-short-circuit & evaluates both lookups, but the result is the same as &&.
            // The record saves only when neither dictionary contains a false value, so empty
            // dictionaries also pass.
            if (!mandatoryFieldsValidity.ContainsValue(false) & !optionalFieldsValidity.ContainsValue(false))
            {
                ((BovineHerdRegisterApplication)activity.Application).CattleRepository.AddCattle(cattleRecord);

                Toast.MakeText(activity, "Record Saved", ToastLength.Short).Show();

                // Set to false after a new record is saved.
                recordUpdated = false;

                activity.Finish();
            }
            else
            {
                Toast.MakeText(activity, "One or more fields (coloured in red) are invalid.  Please check and try again.", ToastLength.Long).Show();
            }
        }        

        void updateRecordButton_Click()
        {
            activity.FindViewById<EditText>(Resource.Id.recordDummyEdit).RequestFocus();

            if (!mandatoryFieldsValidity.ContainsValue(false) & !optionalFieldsValidity.ContainsValue(false))
            {
                ((BovineHerdRegisterApplication)activity.Application).CattleRepository.UpdateCattle(cattleRecord);

                Toast.MakeText(activity, "Changes Saved", ToastLength.Short).Show();

                // Example: UpdateData(false) leaves viewRecordsScreen false, so a successful
                // update sets recordUpdated to false. The default call sets it to true.
                if (viewRecordsScreen)
                {
                    recordUpdated = true;                
                }
                else
                {
                    recordUpdated = false;
                }
                activity.Finish();
            }
            else
            {
                Toast.MakeText(activity, "One or more fields (coloured in red) are invalid.  Please check and try again.", ToastLength.Long).Show();
            }
        }

        void showConfirmation()
        {
            SubDialog dialog = new SubDialog(activity);                   //Custom dialog box
            dialog.SetContentView(Resource.Layout.ConfirmationLayout);
            // With cancel disabled, the back button cannot close the dialog; only the yes and no
            // buttons dismiss it.
            dialog.SetCancelable(false);                                       //Disable back button

            // On SubDialog this call only returns false, and the result is discarded.
            dialog.OnSearchRequested();

            Button noButton = (Button)dialog.FindViewById(Resource.Id.noButton);
            Button yesButton = (Button)dialog.FindViewById(Resource.Id.yesButton);
            
            yesButton.Click += delegate
            {
                // The dialog is dismissed before deleteRecord finishes the activity.
                dialog.Dismiss();
                deleteRecord();
            };

            noButton.Click += delegate
            {
                dialog.Dismiss();
            };

            dialog.Show();    //To show the constructed dialog box
        }

        /// <summary>
        /// Deletes the record held in the static BeastLayoutClass.cattleRecord, clears
        /// recordUpdated and closes the activity without further confirmation.
        /// </summary>
        void deleteRecord()
        {
            ((BovineHerdRegisterApplication)activity.Application).CattleRepository.DeleteCattle(BeastLayoutClass.cattleRecord);

            Toast.MakeText(activity, "Record Deleted", ToastLength.Short).Show();

            recordUpdated = false;

            activity.Finish();
        }
    }
}
