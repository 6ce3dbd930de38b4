/*
 * Drives the beast form for five modes: add, moved-on add, update, view and moved-off/died view.
 * The form's widgets and cattleRecord are static members of BeastLayoutClass. Each public entry
 * point runs a fixed sequence keyed by one DataOpMode: set visibility, mark labels valid or
 * invalid, seed the validator's field state, attach handlers, then fill values. The view entry
 * points skip the field-state step. All checks go through one BeastValidationClass instance, which
 * the handlers call when fields change or lose focus. The reset button in update mode reapplies
 * the resetValues mode to clear the form in place.
 */
using System.Linq;
using Android.Views;
using BovineHerdRegister.DataModels;
using BovineHerdRegister.Classes;
using BovineHerdRegister.Activities;
using Android.App;
using Android.Widget;

namespace BovineHerdRegister.Classes
{
    /// <summary>
    /// Inherits BeastLayoutClass but reaches the widgets, activity, intent and cattleRecord through
    /// the type name, so every instance works on the same shared form state.
    /// </summary>
    public class AnimalClass : BeastLayoutClass
    {
        #region "AddData Animal"

            /// <summary>
            /// fieldEvents runs before populateFieldValues, so in add modes cattleRecord is
            /// replaced with a fresh Cattle first. populateFieldValues then leaves the form as it
            /// is for add.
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

            /// <summary>
            /// Same sequence as AddData. The movedOnAdd mode additionally shows the RT eartag edit
            /// box, marks it valid and attaches its focus validator.
            /// </summary>
            public void MovedOnAddData()
            {
                BeastLayoutClass.DataOpMode dataOpMode = BeastLayoutClass.DataOpMode.movedOnAdd;
                frameAndItemVisibility(dataOpMode);
                fieldLabelValidationInit(dataOpMode);
                fieldValueValidationInit(dataOpMode);
                fieldEvents(dataOpMode);

                populateFieldValues(dataOpMode);                
            }
        #region Implementation

            /// <summary>
            /// Holds the per-field validity for every mode. It lives as long as this AnimalClass
            /// instance, so the state seeded by setFieldValidity is overwritten by a reset rather
            /// than recreated.
            /// </summary>
            private BeastValidationClass animalValidation = new BeastValidationClass();

        #endregion

        #endregion        

        #region "UpdateData Animal"
            /// <summary>
            /// Handlers are attached before values are filled. Setting the checkbox and sex radios
            /// from cattleRecord can therefore raise their CheckedChange handlers and run
            /// validation straight away, while text fields validate only on focus change.
            /// cattleRecord must already hold the record being edited.
            /// </summary>
            public void UpdateData()
            {
                BeastLayoutClass.DataOpMode dataOpMode = BeastLayoutClass.DataOpMode.update;
                frameAndItemVisibility(dataOpMode);
                fieldLabelValidationInit(dataOpMode);
                fieldValueValidationInit(dataOpMode);
                fieldEvents(dataOpMode);

                populateFieldValues(dataOpMode);
            }

        #endregion

        #region "ViewData Animal"

            /// <summary>
            /// Read-only, so no field validity state is seeded. The only handler attached is the
            /// update button's.
            /// </summary>
            public void ViewData()
            {
                BeastLayoutClass.DataOpMode dataOpMode = BeastLayoutClass.DataOpMode.view;
                frameAndItemVisibility(dataOpMode);
                fieldLabelValidationInit(dataOpMode);
                fieldEvents(dataOpMode);

                populateFieldValues(dataOpMode);
            }

            //Only difference is the Update button
            public void MovedOffDiedViewData()
            {
                BeastLayoutClass.DataOpMode dataOpMode = BeastLayoutClass.DataOpMode.movedOffDiedView;
                // The layout step delegates to view mode and then hides the heading and update
                // section frames.
                frameAndItemVisibility(dataOpMode);
                fieldLabelValidationInit(dataOpMode);
                fieldEvents(dataOpMode);

                populateFieldValues(dataOpMode);
            }
    #endregion

        #region "Add/Update Animal Rules"
        /// <summary>
        /// Overwrites whatever the UK eartag box currently holds, so when this runs relative to
        /// AddData decides whether typed text survives.
        /// </summary>
        public void PrePopEartagUK()
        {
            //Setting Eartag UK, if setting to add Full (UK suitable) Animal Number
            BeastLayoutClass.eartagUKEdit.Text = SettingsValuesClass.NextFullAnimalNumber;
        }
    #endregion                

        #region AnimalLayout

            /// <summary>
            /// Makes all main frames visible and hides the reset frame, then each mode branch
            /// adjusts individual items. Every mode chooses between read-only Data text views and
            /// editable Edit or AutoComplete widgets, and enables or disables the date button,
            /// checkbox and sex radios to match.
            /// </summary>
            private void frameAndItemVisibility(BeastLayoutClass.DataOpMode dataOpMode)
            {                    
                //Turning all on which may be turned off below. Some are overriden in specific code sections below
                BeastLayoutClass.animalFrame.Visibility = ViewStates.Visible;
                BeastLayoutClass.eartagUKFrame.Visibility = ViewStates.Visible;
                BeastLayoutClass.dOBFrame.Visibility = ViewStates.Visible;
                BeastLayoutClass.birthNotifyFrame.Visibility = ViewStates.Visible;
                BeastLayoutClass.breedFrame.Visibility = ViewStates.Visible;
                BeastLayoutClass.sexFrame.Visibility = ViewStates.Visible;
                BeastLayoutClass.resetFrame.Visibility = ViewStates.Gone;
                
                // Both add modes hide the RT frame, heading and update section and show editable
                // UK eartag and breed inputs. movedOnAdd then shows the RT frame again with its
                // edit box rather than its data view.
                if (dataOpMode == BeastLayoutClass.DataOpMode.add || dataOpMode == BeastLayoutClass.DataOpMode.movedOnAdd)
                {
                    //Eartag UK is now the only number now
                    BeastLayoutClass.eartagRTFrame.Visibility = ViewStates.Gone;
                    
                    //Gone because on activity open, also when we select a baby and click Reset                    
                    BeastLayoutClass.animalHeadingFrame.Visibility = ViewStates.Gone;
                    BeastLayoutClass.updateAnimalSectionFrame.Visibility = ViewStates.Gone;
                    BeastLayoutClass.eartagUKData.Visibility = ViewStates.Gone;
                    BeastLayoutClass.eartagUKEdit.Visibility = ViewStates.Visible;

                    BeastLayoutClass.dOBButton.Enabled = true;

                    BeastLayoutClass.dOBData.Visibility = ViewStates.Visible;
                    BeastLayoutClass.birthNotifyCheckbox.Enabled = true;

                    BeastLayoutClass.breedData.Visibility = ViewStates.Gone;
                    BeastLayoutClass.breedAutoComplete.Visibility = ViewStates.Visible;

                    BeastLayoutClass.sexMaleRadioButton.Enabled = true;
                    BeastLayoutClass.sexFemaleRadioButton.Enabled = true;


                    //Moved on Add must allow entry of the RT Number (this will always be empty when add & automatically ignored)
                    if (dataOpMode == BeastLayoutClass.DataOpMode.movedOnAdd)
                    {
                        BeastLayoutClass.eartagRTFrame.Visibility = ViewStates.Visible;
                        BeastLayoutClass.eartagRTData.Visibility = ViewStates.Gone;
                        BeastLayoutClass.eartagRTEdit.Visibility = ViewStates.Visible;
                    }

                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.update)
                {
                    // Update shows both eartags as edit boxes and makes the reset frame visible,
                    // but hides the reset section checkbox inside it.
                    BeastLayoutClass.eartagRTFrame.Visibility = ViewStates.Visible;

                    //Gone because on activity open, also when we select a baby and click Reset                    
                    BeastLayoutClass.animalHeadingFrame.Visibility = ViewStates.Gone;
                    BeastLayoutClass.updateAnimalSectionFrame.Visibility = ViewStates.Gone;
                    BeastLayoutClass.eartagUKData.Visibility = ViewStates.Gone;
                    BeastLayoutClass.eartagUKEdit.Visibility = ViewStates.Visible;
                    BeastLayoutClass.eartagRTData.Visibility = ViewStates.Gone;
                    BeastLayoutClass.eartagRTEdit.Visibility = ViewStates.Visible;

                    BeastLayoutClass.dOBButton.Enabled = true;

                    BeastLayoutClass.dOBData.Visibility = ViewStates.Visible;
                    BeastLayoutClass.birthNotifyCheckbox.Enabled = true;

                    BeastLayoutClass.breedData.Visibility = ViewStates.Gone;
                    BeastLayoutClass.breedAutoComplete.Visibility = ViewStates.Visible;

                    BeastLayoutClass.sexMaleRadioButton.Enabled = true;
                    BeastLayoutClass.sexFemaleRadioButton.Enabled = true;

                    BeastLayoutClass.resetFrame.Visibility = ViewStates.Visible;
                    BeastLayoutClass.resetSectionCheckBox.Visibility = ViewStates.Gone;

                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.view)
                {
                    //This only occurs when data is first loaded - i.e. a cow has been selected
                    BeastLayoutClass.eartagRTFrame.Visibility = ViewStates.Visible;

                    //Visible because of the read-only nature of the screen
                    BeastLayoutClass.animalHeadingFrame.Visibility = ViewStates.Visible;
                    BeastLayoutClass.updateAnimalSectionFrame.Visibility = ViewStates.Visible;
                    BeastLayoutClass.eartagUKData.Visibility = ViewStates.Visible;
                    BeastLayoutClass.eartagUKEdit.Visibility = ViewStates.Gone;
                    BeastLayoutClass.eartagRTData.Visibility = ViewStates.Visible;
                    BeastLayoutClass.eartagRTEdit.Visibility = ViewStates.Gone;

                    // In view mode the date button, checkbox and radios stay visible but disabled,
                    // so stored values can be seen without being edited.
                    BeastLayoutClass.dOBButton.Enabled = false;

                    BeastLayoutClass.dOBData.Visibility = ViewStates.Visible;
                    BeastLayoutClass.birthNotifyCheckbox.Enabled = false;

                    BeastLayoutClass.breedData.Visibility = ViewStates.Visible;
                    BeastLayoutClass.breedAutoComplete.Visibility = ViewStates.Gone;

                    BeastLayoutClass.sexMaleRadioButton.Enabled = false;
                    BeastLayoutClass.sexFemaleRadioButton.Enabled = false;
                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.movedOffDiedView)
                {
                    // The recursive call applies the whole view layout, including the common
                    // defaults at the top. The two lines below then hide the heading and update
                    // section that view mode had shown.
                    frameAndItemVisibility(BeastLayoutClass.DataOpMode.view);
                    BeastLayoutClass.animalHeadingFrame.Visibility = ViewStates.Gone;
                    BeastLayoutClass.updateAnimalSectionFrame.Visibility = ViewStates.Gone;                    
                }
            }

            /// <summary>
            /// Marks each label through DisplayItemValidity: true for fields that start valid,
            /// false for those still needing entry. The birth notification label is marked valid
            /// before the branch in every mode.
            /// </summary>
            private void fieldLabelValidationInit(BeastLayoutClass.DataOpMode dataOpMode)
            {
                //Do All with Validation == True
                animalValidation.DisplayItemValidity(true, BeastLayoutClass.birthNotifyLabel, true);

                // In add modes UK eartag, DOB, breed and sex start invalid. The RT label is marked
                // only for movedOnAdd, where its frame is visible.
                if (dataOpMode == BeastLayoutClass.DataOpMode.add || dataOpMode == BeastLayoutClass.DataOpMode.movedOnAdd)
                {
                    //Do All with Validation == False
                    animalValidation.DisplayItemValidity(false, BeastLayoutClass.eartagUKLabel, true);                     
                    animalValidation.DisplayItemValidity(false, BeastLayoutClass.dOBButton, true);                      
                    animalValidation.DisplayItemValidity(false, BeastLayoutClass.breedLabel, true);                      
                    animalValidation.DisplayItemValidity(false, BeastLayoutClass.sexLabel, true);                      

                    //Moved On Add
                    //Need this focus because of Mutually exclusive Eartagfocus check in eartag overrides
                    if (dataOpMode == BeastLayoutClass.DataOpMode.movedOnAdd)                        
                    {
                        animalValidation.DisplayItemValidity(true, BeastLayoutClass.eartagRTLabel, true);
                    }
                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.update || dataOpMode == BeastLayoutClass.DataOpMode.view || dataOpMode == BeastLayoutClass.DataOpMode.movedOffDiedView)
                {
                    //Do All with Validation == True    
                    animalValidation.DisplayItemValidity(true, BeastLayoutClass.eartagUKLabel, true);   
                    animalValidation.DisplayItemValidity(true, BeastLayoutClass.eartagRTLabel, true);
                    animalValidation.DisplayItemValidity(true, BeastLayoutClass.dOBButton, true); 
                    animalValidation.DisplayItemValidity(true, BeastLayoutClass.breedLabel, true);  
                    animalValidation.DisplayItemValidity(true, BeastLayoutClass.sexLabel, true);                    
                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.resetValues)
                {
                    // Reset marks UK eartag, DOB and breed invalid but RT and sex valid. This
                    // matches populateFieldValues, which checks the male radio on reset, so sex
                    // already has a value.
                    animalValidation.DisplayItemValidity(false, BeastLayoutClass.eartagUKLabel, true);
                    animalValidation.DisplayItemValidity(true, BeastLayoutClass.eartagRTLabel, true);  
                    animalValidation.DisplayItemValidity(false, BeastLayoutClass.dOBButton, true);
                    animalValidation.DisplayItemValidity(false, BeastLayoutClass.breedLabel, true);  
                    animalValidation.DisplayItemValidity(true, BeastLayoutClass.sexLabel, true); 
                }
            }

            /// <summary>
            /// Seeds the validator's state for each field, identified by a name string. Eartag_RT
            /// is the only field ever passed false as the first argument. The third argument
            /// mirrors the label state set for the same mode; in add mode, for example, UK eartag
            /// is false and birth notified is true. Plain add never sets Eartag_RT, and the view
            /// modes set nothing here.
            /// </summary>
            private void fieldValueValidationInit(BeastLayoutClass.DataOpMode dataOpMode)
            {
                if (dataOpMode == BeastLayoutClass.DataOpMode.add || dataOpMode == BeastLayoutClass.DataOpMode.movedOnAdd)
                {
                    animalValidation.setFieldValidity(true, "Eartag_UK", false);
                    animalValidation.setFieldValidity(true, "DOB", false);
                    animalValidation.setFieldValidity(true, "Birth_Notified", true);
                    animalValidation.setFieldValidity(true, "Breed", false);
                    animalValidation.setFieldValidity(true, "Sex", false);

                    //Moved On Add
                    //Need this focus because of Mutually exclusive Eartagfocus check in eartag overrides
                    if (dataOpMode == BeastLayoutClass.DataOpMode.movedOnAdd)
                    {
                        animalValidation.setFieldValidity(false, "Eartag_RT", true);
                    }
                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.update)
                {
                    animalValidation.setFieldValidity(true, "Eartag_UK", true);
                    animalValidation.setFieldValidity(false, "Eartag_RT", true);
                    animalValidation.setFieldValidity(true, "DOB", true);
                    animalValidation.setFieldValidity(true, "Birth_Notified", true);
                    animalValidation.setFieldValidity(true, "Breed", true);
                    animalValidation.setFieldValidity(true, "Sex", true);

                }                
                else if (dataOpMode == BeastLayoutClass.DataOpMode.resetValues)
                {
                    animalValidation.setFieldValidity(true, "Eartag_UK", false);
                    animalValidation.setFieldValidity(false, "Eartag_RT", true);
                    animalValidation.setFieldValidity(true, "DOB", false);
                    animalValidation.setFieldValidity(true, "Birth_Notified", true);
                    animalValidation.setFieldValidity(true, "Breed", false);
                    animalValidation.setFieldValidity(true, "Sex", true);
                }
            }

            /// <summary>
            /// Handlers are attached with += and nothing here removes them, so every call to an
            /// entry point adds another set to the same shared widgets.
            /// </summary>
            private void fieldEvents(BeastLayoutClass.DataOpMode dataOpMode)
            {
                // Add modes start from a new Cattle, so no values from a previously viewed or
                // edited record carry into the new one.
                if (dataOpMode == BeastLayoutClass.DataOpMode.add || dataOpMode == BeastLayoutClass.DataOpMode.movedOnAdd)
                {
                    //We can empty the app layer cattle class here - as we're already in new data op mode
                    BeastLayoutClass.cattleRecord = new BovineHerdRegister.DataModels.Cattle();
                    
                    //Get the focus on the validation as late as possible!!!
                    BeastLayoutClass.eartagUKEdit.FocusChange += (a, c) => animalValidation.EartagUKValidation(true);
                    // ShowDialog makes the host activity create or reuse the dialog it maps to
                    // this DateClass id in OnCreateDialog.
                    BeastLayoutClass.dOBButton.Click += (a, c) => BeastLayoutClass.activity.ShowDialog((int)DateClass.dateDialogIds.DOB_DATE_DIALOG_ID);
                    BeastLayoutClass.birthNotifyCheckbox.CheckedChange += (a, c) => animalValidation.BirthNotifiedValidation(true);
                    BeastLayoutClass.breedAutoComplete.FocusChange += (a, c) => animalValidation.BreedDescValidation(true);

                    BeastLayoutClass.sexMaleRadioButton.CheckedChange += (a, c) => animalValidation.SexMaleValidation(true);                        
                    BeastLayoutClass.sexFemaleRadioButton.CheckedChange += (a, c) => animalValidation.SexFemaleValidation(true);

                    //Add the Eartag RT focus if in Moved On Add
                    if (dataOpMode == BeastLayoutClass.DataOpMode.movedOnAdd)
                    {
                        // The RT eartag check is passed false, unlike the true passed to every
                        // other check in this method. Update mode does the same.
                        BeastLayoutClass.eartagRTEdit.FocusChange += (a, c) => animalValidation.EartagRTValidation(false);
                    }
                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.update)
                {                    
                    //Get the focus on the validation as late as possible!!!
                    BeastLayoutClass.eartagUKEdit.FocusChange += (a, c) => animalValidation.EartagUKValidation(true);
                    BeastLayoutClass.eartagRTEdit.FocusChange += (a, c) => animalValidation.EartagRTValidation(false);
                    BeastLayoutClass.dOBButton.Click += (a, c) => BeastLayoutClass.activity.ShowDialog((int)DateClass.dateDialogIds.DOB_DATE_DIALOG_ID);
                    BeastLayoutClass.birthNotifyCheckbox.CheckedChange += (a, c) => animalValidation.BirthNotifiedValidation(true);
                    BeastLayoutClass.breedAutoComplete.FocusChange += (a, c) => animalValidation.BreedDescValidation(true);

                    BeastLayoutClass.sexMaleRadioButton.CheckedChange += (a, c) => animalValidation.SexMaleValidation(true);                        
                    BeastLayoutClass.sexFemaleRadioButton.CheckedChange += (a, c) => animalValidation.SexFemaleValidation(true);

                    //Reset Code
                    BeastLayoutClass.resetButton.Click += (a, c) => resetButton_Click();
                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.view)
                {
                    //Update Button *not* with the others - as it navigates from here
                    BeastLayoutClass.updateAnimalButton.Click += (a, c) =>
                    {
                        // SetClass changes only the target component, so any extras already on the
                        // shared intent go along to UpdateAnimalActivity.
                        BeastLayoutClass.intent.SetClass(BeastLayoutClass.activity, typeof(UpdateAnimalActivity));
                        BeastLayoutClass.activity.StartActivity(BeastLayoutClass.intent);
                    };
                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.movedOffDiedView)
                {
                    //No events to valdiate on view only
                }
            }

            /// <summary>
            /// Copies cattleRecord into the editable widgets for update and into the read-only Data
            /// views for the view modes. Sex is split into two booleans by UtilitiesClass helpers,
            /// one for each radio.
            /// </summary>
            private void populateFieldValues(BeastLayoutClass.DataOpMode dataOpMode)
            {
                if (dataOpMode == BeastLayoutClass.DataOpMode.add || dataOpMode == BeastLayoutClass.DataOpMode.movedOnAdd)
                {
                    //Nothing to populate                        
                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.update)
                {
                    BeastLayoutClass.eartagUKEdit.Text = BeastLayoutClass.cattleRecord.Eartag_UK;
                    BeastLayoutClass.eartagRTEdit.Text = BeastLayoutClass.cattleRecord.Eartag_RT;
                    BeastLayoutClass.dOBData.Text = BeastLayoutClass.cattleRecord.DOB;
                    BeastLayoutClass.birthNotifyCheckbox.Checked = UtilitiesClass.CheckboxValue(BeastLayoutClass.cattleRecord.Birth_Notified);
                    BeastLayoutClass.breedAutoComplete.Text = BeastLayoutClass.cattleRecord.Breed;
                    BeastLayoutClass.sexMaleRadioButton.Checked = UtilitiesClass.SexMaleRadioButtonValue(BeastLayoutClass.cattleRecord.Sex);
                    BeastLayoutClass.sexFemaleRadioButton.Checked = UtilitiesClass.SexFemaleRadioButtonValue(BeastLayoutClass.cattleRecord.Sex);
                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.view || dataOpMode == BeastLayoutClass.DataOpMode.movedOffDiedView)
                {
                    BeastLayoutClass.eartagUKData.Text = BeastLayoutClass.cattleRecord.Eartag_UK;
                    BeastLayoutClass.eartagRTData.Text = BeastLayoutClass.cattleRecord.Eartag_RT;
                    BeastLayoutClass.dOBData.Text = BeastLayoutClass.cattleRecord.DOB;
                    BeastLayoutClass.birthNotifyCheckbox.Checked = UtilitiesClass.CheckboxValue(BeastLayoutClass.cattleRecord.Birth_Notified);
                    BeastLayoutClass.breedData.Text = BeastLayoutClass.cattleRecord.Breed;
                    BeastLayoutClass.sexMaleRadioButton.Checked = UtilitiesClass.SexMaleRadioButtonValue(BeastLayoutClass.cattleRecord.Sex);
                    BeastLayoutClass.sexFemaleRadioButton.Checked = UtilitiesClass.SexFemaleRadioButtonValue(BeastLayoutClass.cattleRecord.Sex);
                }
                else if (dataOpMode == BeastLayoutClass.DataOpMode.resetValues)
                {
                    // Values come from a new Cattle, so reset shows that type's defaults.
                    // cattleRecord itself is not changed here.
                    DataModels.Cattle tempCattleRecord = new DataModels.Cattle();

                    BeastLayoutClass.eartagUKEdit.Text = tempCattleRecord.Eartag_UK;
                    BeastLayoutClass.eartagRTEdit.Text = tempCattleRecord.Eartag_RT;
                    BeastLayoutClass.dOBData.Text = tempCattleRecord.DOB;
                    BeastLayoutClass.birthNotifyCheckbox.Checked = UtilitiesClass.CheckboxValue(tempCattleRecord.Birth_Notified);
                    BeastLayoutClass.breedAutoComplete.Text = tempCattleRecord.Breed;
                    // Male is forced on whatever the Cattle defaults are, which matches sex being
                    // marked valid in the reset validity calls.
                    BeastLayoutClass.sexMaleRadioButton.Checked = true;
                    BeastLayoutClass.sexFemaleRadioButton.Checked = false;

                    //Get Focus in correct order
                    BeastLayoutClass.eartagRTEdit.RequestFocus();
                    // Focus passes from the RT eartag to breed and ends on the UK eartag. Each
                    // move can fire the FocusChange validators attached in update mode, and the
                    // last request leaves the cursor in the UK eartag box.
                    BeastLayoutClass.breedAutoComplete.RequestFocus();
                    BeastLayoutClass.eartagUKEdit.RequestFocus();
                }
            }

            /// <summary>
            /// Populates first and then reapplies label and field validity. Any validity changed by
            /// the focus and checked-state handlers during population is therefore replaced by the
            /// reset states.
            /// </summary>
            private void resetButton_Click()
            {
                populateFieldValues(BeastLayoutClass.DataOpMode.resetValues);
                fieldLabelValidationInit(BeastLayoutClass.DataOpMode.resetValues);
                fieldValueValidationInit(BeastLayoutClass.DataOpMode.resetValues);
            }
        #endregion
    }
}
