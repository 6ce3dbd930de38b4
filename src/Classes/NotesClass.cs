/*
 * Shows and edits a beast's notes on a layout whose views and record come from BeastLayoutClass.
 * AddData, UpdateData and ViewData each pass one mode through the same helpers in a fixed order:
 * set frame visibility, mark the label valid, set value validity (skipped for view), attach
 * events, then fill the views. In add and update mode notes are typed into notesEdit and checked
 * when focus changes. View mode shows read-only text and a button that opens UpdateNotesActivity.
 * The reset button reruns the helpers in resetValues mode to clear the field.
 */
using System.Text.RegularExpressions;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Graphics;

using BovineHerdRegister.DataModels;

namespace BovineHerdRegister.Classes
{
    public class NotesClass : BeastLayoutClass
    {
        BeastValidationClass notesValidation = new BeastValidationClass();
        /// <summary>
        /// Shown in view mode in place of the stored notes when emptyNotes rejects them. The
        /// leading newline is part of the shown text.
        /// </summary>
        private const string defaultNotes = "\nNo notes added as yet.";

        public void AddData()
        {
            // Add and update run the same steps; only the mode value changes which branches the
            // helpers take.
            BeastLayoutClass.DataOpMode mode = BeastLayoutClass.DataOpMode.add;

            frameAndItemVisibility(mode);
            fieldLabelValidationInit(mode);
            fieldValueValidationInit(mode);
            fieldEvents(mode);
            populateFieldValues(mode);
        }       

        public void UpdateData()
        {
            BeastLayoutClass.DataOpMode mode = BeastLayoutClass.DataOpMode.update;

            frameAndItemVisibility(mode);
            fieldLabelValidationInit(mode);
            fieldValueValidationInit(mode);
            fieldEvents(mode);
            populateFieldValues(mode);
        }

        public void ViewData()
        {
            BeastLayoutClass.DataOpMode mode = BeastLayoutClass.DataOpMode.view;

            frameAndItemVisibility(mode);
            // No value validation step here, so view mode never sets validity for the "Notes"
            // entry.
            fieldLabelValidationInit(mode);
            fieldEvents(mode);
            populateFieldValues(mode);
        }       

        void frameAndItemVisibility(BeastLayoutClass.DataOpMode dataOpMode)
        {
            notesBaseFrame.Visibility = ViewStates.Visible;
            notesFrame.Visibility = ViewStates.Visible;
            resetFrame.Visibility = ViewStates.Gone;

            // Editing modes hide the read-only text, heading and update button, and show the
            // EditText; update also shows the reset frame, which was hidden above.
            if (dataOpMode == DataOpMode.add || dataOpMode == DataOpMode.update)
            {
                notesHeadingFrame.Visibility = ViewStates.Gone;
                updateNotesFrame.Visibility = ViewStates.Gone;

                notesData.Visibility = ViewStates.Gone;
                notesEdit.Visibility = ViewStates.Visible;

                if (dataOpMode == DataOpMode.update)
                {
                    resetFrame.Visibility = ViewStates.Visible;
                }                
            }
            else if (dataOpMode == DataOpMode.view)
            {
                notesHeadingFrame.Visibility = ViewStates.Visible;
                updateNotesFrame.Visibility = ViewStates.Visible;

                notesData.Visibility = ViewStates.Visible;
                notesEdit.Visibility = ViewStates.Gone;
            }
        }           

        void fieldLabelValidationInit(DataOpMode dataOpMode)
        {
            // Each of the four modes used in this class passes this test, so the notes label is
            // always shown as valid.
            if (dataOpMode == DataOpMode.add || dataOpMode == DataOpMode.resetValues || dataOpMode == DataOpMode.update || dataOpMode == DataOpMode.view)
            {
                notesValidation.DisplayItemValidity(true, BeastLayoutClass.notesLabel, true);
            }
        }

        void fieldValueValidationInit(DataOpMode dataOpMode)
        {
            // Runs for add, update and the reset path but not view, so value validity is set only
            // while the field can be edited.
            if (dataOpMode == DataOpMode.add || dataOpMode == DataOpMode.resetValues || dataOpMode == DataOpMode.update)
            {
                notesValidation.setFieldValidity(false, "Notes", true);
            }
        }        

        void fieldEvents(DataOpMode dataOpMode)
        {
            if (dataOpMode == DataOpMode.add || dataOpMode == DataOpMode.update)
            {
                // Handlers are added with +=, so each call attaches another copy. Validation runs
                // on every focus change, both gaining and losing focus.
                notesEdit.FocusChange += delegate
                {
                    notesValidation.NotesValidation(false);
                };

                if (dataOpMode == DataOpMode.update)
                {
                    resetButton.Click += delegate
                    {
                        resetButton_Click();
                    };
                }
            }
            else if (dataOpMode == DataOpMode.view)
            {
                updateNotesButton.Click += delegate
                {
                    // Reuses the inherited intent object and only changes its target class before
                    // starting the activity.
                    intent.SetClass(activity, typeof(BovineHerdRegister.Activities.UpdateNotesActivity));
                    activity.StartActivity(intent);
                };
            }
        }         

        void populateFieldValues(DataOpMode dataOpMode)
        {
            if (dataOpMode == DataOpMode.add || dataOpMode == DataOpMode.update)
            {
                notesEdit.Text = cattleRecord.Notes;
            }
            else if (dataOpMode == DataOpMode.view)
            {
                // Example: stored notes "" fail the pattern, so defaultNotes is shown; "Dehorned."
                // passes and is shown as stored.
                notesData.Text = emptyNotes(cattleRecord.Notes) ? defaultNotes : cattleRecord.Notes;
            }
            else if (dataOpMode == DataOpMode.resetValues)
            {
                // A new Cattle supplies the starting Notes value, so reset restores whatever a
                // fresh record holds rather than a fixed string.
                Cattle resetRecord = new Cattle();

                notesEdit.Text = resetRecord.Notes;
                notesEdit.RequestFocus();
            }
        }           

        bool emptyNotes(string value)
        {
            Regex notesPattern;
            bool invalid;

            // The anchors force the whole string to match, despite the lazy +?. Letters, marks,
            // digits, space, punctuation, symbols, CR, tab and LF are allowed. For example, ""
            // fails, so the placeholder shows. "Calf é, £5 + feed." passes. Regex.IsMatch
            // throws on null, so value must be non-null.
            notesPattern = new Regex(@"\A(\p{L}|\p{M}|\p{N}| |\p{P}|\p{S}|\r|\t|\n)+?\Z");
            invalid = !notesPattern.IsMatch(value);

            return invalid;
        }        

        void resetButton_Click()
        {
            // Values are reset before validity is reinitialised, and NotesValidation then runs
            // against the cleared text.
            populateFieldValues(DataOpMode.resetValues);
            fieldLabelValidationInit(DataOpMode.resetValues);
            fieldValueValidationInit(DataOpMode.resetValues);
            notesValidation.NotesValidation(false);

            recordUpdated = true;    //Used instead of fieldValueChanged(), which requires user input.
        }
    }
}
