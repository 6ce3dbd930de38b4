/*
 * Drives the dam, surrogate dam and sire eartag section of the shared animal layout in add, update
 * or view mode. Each public entry runs the same pipeline in a fixed order: visibility first, then
 * label and value validation state, then event handlers, then field contents. View mode skips
 * value validation because it shows read-only text instead of edit boxes. The reset button, wired
 * only in update mode, reruns the content and validation steps with resetValues, restoring a
 * default Cattle record.
 */
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using Android.Util;

namespace BovineHerdRegister.Classes
{
	public class DamSurrDamSireClass : BeastLayoutClass
	{
		/// <summary>
		/// One validation object per instance, shared by the initialisers and every focus handler
		/// attached below.
		/// </summary>
		BeastValidationClass damSurrDamSireValidation = new BeastValidationClass ();

		/// <summary>
		/// Runs the same five steps as UpdateData, so the mode value is the only difference between
		/// them.
		/// </summary>
		public void AddData ()
		{
			DataOpMode dataOpMode = DataOpMode.add;
			frameAndItemVisibility (dataOpMode);
			fieldLabelValidationInit (dataOpMode);
			fieldValueValidationInit (dataOpMode);
			fieldEvents (dataOpMode);
			populateFieldValues (dataOpMode);
		}

		public void UpdateData ()
		{
			DataOpMode dataOpMode = DataOpMode.update;
			frameAndItemVisibility (dataOpMode);
			fieldLabelValidationInit (dataOpMode);
			fieldValueValidationInit (dataOpMode);
			fieldEvents (dataOpMode);
			populateFieldValues (dataOpMode);
		}
	
		/// <summary>
		/// Omits fieldValueValidationInit; in view mode there are no edit boxes whose values need
		/// validity state.
		/// </summary>
		public void ViewData ()
		{
			DataOpMode dataOpMode = DataOpMode.view;
			frameAndItemVisibility (dataOpMode);
			fieldLabelValidationInit (dataOpMode);
			fieldEvents (dataOpMode);
			populateFieldValues (dataOpMode);
		}

		/// <summary>
		/// The reset frame starts hidden in every mode, and only the update branch shows it again.
		/// </summary>
		void frameAndItemVisibility (DataOpMode dataOpMode)
		{
			// Parent frames visibility
			damSurrDamSireFrame.Visibility = ViewStates.Visible;
			
			// Child frames visibility
			eartagDamFrame.Visibility = ViewStates.Visible;
			eartagSurrDamFrame.Visibility = ViewStates.Visible;
			eartagSireFrame.Visibility = ViewStates.Visible;
			resetFrame.Visibility = ViewStates.Gone;
			
			// Individual items visibility
			if (dataOpMode == DataOpMode.add) {
				damSurrDamSireHeadingFrame.Visibility = ViewStates.Gone;
				updateDamSurrDamSireSectionFrame.Visibility = ViewStates.Gone;
				eartagDamData.Visibility = ViewStates.Gone;
				eartagDamEdit.Visibility = ViewStates.Visible;
				eartagSurrDamData.Visibility = ViewStates.Gone;
				eartagSurrDamEdit.Visibility = ViewStates.Visible;
				eartagSireData.Visibility = ViewStates.Gone;
				eartagSireEdit.Visibility = ViewStates.Visible;
			} else if (dataOpMode == DataOpMode.update) {
				damSurrDamSireHeadingFrame.Visibility = ViewStates.Gone;
				updateDamSurrDamSireSectionFrame.Visibility = ViewStates.Gone;
				eartagDamData.Visibility = ViewStates.Gone;
				eartagDamEdit.Visibility = ViewStates.Visible;
				eartagSurrDamData.Visibility = ViewStates.Gone;
				eartagSurrDamEdit.Visibility = ViewStates.Visible;
				eartagSireData.Visibility = ViewStates.Gone;
				eartagSireEdit.Visibility = ViewStates.Visible; 
				resetFrame.Visibility = ViewStates.Visible; 
				resetSectionCheckBox.Visibility = ViewStates.Gone;
			} else if (dataOpMode == DataOpMode.view) {
				damSurrDamSireHeadingFrame.Visibility = ViewStates.Visible;
				updateDamSurrDamSireSectionFrame.Visibility = ViewStates.Visible;
				eartagDamData.Visibility = ViewStates.Visible;
				eartagDamEdit.Visibility = ViewStates.Gone;
				eartagSurrDamData.Visibility = ViewStates.Visible;
				eartagSurrDamEdit.Visibility = ViewStates.Gone;
				eartagSireData.Visibility = ViewStates.Visible;
				eartagSireEdit.Visibility = ViewStates.Gone; 	
			}
		}

		/// <summary>
		/// Only the dam label changes with mode: it is marked valid in update and not valid in add
		/// or reset. In view mode no branch matches, so only the surrogate dam and sire labels are
		/// set.
		/// </summary>
		void fieldLabelValidationInit (DataOpMode dataOpMode)
		{
			if (dataOpMode == BovineHerdRegister.Classes.BeastLayoutClass.DataOpMode.add) {
				damSurrDamSireValidation.DisplayItemValidity (false, eartagDamLabel, true);
			} else if (dataOpMode == BovineHerdRegister.Classes.BeastLayoutClass.DataOpMode.update) {
				damSurrDamSireValidation.DisplayItemValidity (true, eartagDamLabel, true);
			} else if (dataOpMode == BovineHerdRegister.Classes.BeastLayoutClass.DataOpMode.resetValues) {
				damSurrDamSireValidation.DisplayItemValidity (false, eartagDamLabel, true);
			}

			// Surrogate dam and sire labels are marked valid in every mode.
			damSurrDamSireValidation.DisplayItemValidity (true, eartagSurrDamLabel, true);
			damSurrDamSireValidation.DisplayItemValidity (true, eartagSireLabel, true);
		}

		/// <summary>
		/// For each field, the third argument equals the first argument given to
		/// DisplayItemValidity for that field's label in the same mode, so label display and stored
		/// validity start out consistent.
		/// </summary>
		void fieldValueValidationInit (DataOpMode dataOpMode)
		{
			if (dataOpMode == DataOpMode.add) {
				damSurrDamSireValidation.setFieldValidity (true, "Eartag_Dam", false);
			} else if (dataOpMode == DataOpMode.update) {
				damSurrDamSireValidation.setFieldValidity (true, "Eartag_Dam", true);
			} else if (dataOpMode == DataOpMode.resetValues) {
				damSurrDamSireValidation.setFieldValidity (true, "Eartag_Dam", false);
			}

			damSurrDamSireValidation.setFieldValidity (false, "Eartag_Surr_Dam", true);
			damSurrDamSireValidation.setFieldValidity (false, "Eartag_Sire", true);
		}

		/// <summary>
		/// Handlers are added with += and never removed here, so each layout should pass through
		/// one entry point once. The anonymous delegates ignore the event arguments, so validation
		/// runs on both gaining and losing focus.
		/// </summary>
		void fieldEvents (DataOpMode dataOpMode)
		{
			if (dataOpMode == DataOpMode.add) {
				eartagDamEdit.FocusChange += delegate  
				{ 
					// Only the dam validation is called with true; the surrogate dam and sire
					// handlers pass false.
					damSurrDamSireValidation.EartagDamValidation (true);
				};
				
				eartagSurrDamEdit.FocusChange += delegate
				{
					damSurrDamSireValidation.EartagSurrDamValidation (false);
				};

				eartagSireEdit.FocusChange += delegate
				{
					damSurrDamSireValidation.EartagSireValidation (false);
				};

			} else if (dataOpMode == DataOpMode.update) {
				eartagDamEdit.FocusChange += delegate  
				{ 
					damSurrDamSireValidation.EartagDamValidation (true);
				};
				
				eartagSurrDamEdit.FocusChange += delegate
				{
					damSurrDamSireValidation.EartagSurrDamValidation (false);
				};

				eartagSireEdit.FocusChange += delegate
				{
					damSurrDamSireValidation.EartagSireValidation (false);
				};

				resetButton.Click += delegate {
					resetButton_Click ();
				};

			} else if (dataOpMode == DataOpMode.view) {
				// Reuses the inherited intent, retargeting it to the update activity before
				// starting it.
				updateDamSurrDamSireButton.Click += delegate {
					intent.SetClass (activity, typeof(BovineHerdRegister.Activities.UpdateDamSurrDamSireActivity));
					activity.StartActivity (intent);
				};
			}			
		}

		void populateFieldValues (DataOpMode dataOpMode)
		{
			// Add and update both load the current cattleRecord into the edit boxes, so add mode
			// starts from whatever record the layout holds.
			if (dataOpMode == DataOpMode.add || dataOpMode == DataOpMode.update) {
				eartagDamEdit.Text = cattleRecord.Eartag_Dam;
				eartagSurrDamEdit.Text = cattleRecord.Eartag_Surr_Dam;
				eartagSireEdit.Text = cattleRecord.Eartag_Sire;
			} else if (dataOpMode == DataOpMode.view) {
				eartagDamData.Text = cattleRecord.Eartag_Dam;
				eartagSurrDamData.Text = cattleRecord.Eartag_Surr_Dam;
				eartagSireData.Text = cattleRecord.Eartag_Sire;
			} else if (dataOpMode == DataOpMode.resetValues) {
				// A freshly constructed Cattle supplies the default eartag values used for reset.
				BovineHerdRegister.DataModels.Cattle cattleRecordDefault = new BovineHerdRegister.DataModels.Cattle ();

				eartagDamEdit.Text = cattleRecordDefault.Eartag_Dam;
				eartagSurrDamEdit.Text = cattleRecordDefault.Eartag_Surr_Dam;
				eartagSireEdit.Text = cattleRecordDefault.Eartag_Sire;

				// Focus moves through the surrogate dam and sire fields to the dam field. Each
				// move can fire the FocusChange handlers added in fieldEvents, and the dam field
				// is left focused.
				eartagSurrDamEdit.RequestFocus ();
				eartagSireEdit.RequestFocus ();
				eartagDamEdit.RequestFocus ();
			}			
		}

		/// <summary>
		/// The label and field validation states are set to their reset-mode values after the
		/// default values are written.
		/// </summary>
		void resetButton_Click ()
		{
			populateFieldValues (BovineHerdRegister.Classes.BeastLayoutClass.DataOpMode.resetValues);
			fieldLabelValidationInit (BovineHerdRegister.Classes.BeastLayoutClass.DataOpMode.resetValues);
			fieldValueValidationInit (BovineHerdRegister.Classes.BeastLayoutClass.DataOpMode.resetValues);
		}
	}
}
