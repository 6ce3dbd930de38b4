/*
 * Binds the beast record screen layout to an activity, looks up its widgets by resource id into
 * shared static fields, and can fill a Cattle record from string extras on an intent. A caller
 * first runs one of the BeastLayoutClassInit overloads, which store the activity (and intent),
 * build the record when an intent is given, and then call initialiseLayout. initialiseLayout
 * clears the field validity dictionaries, inflates the layout, and runs the seven section init
 * methods, which fill the widget fields, add a " * " marker to some labels and hide every section
 * frame. All state is static, so each init call replaces the widgets and dictionaries for every
 * user of the class. The protected members and the DataOpMode enum stay open to derived classes.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Graphics;
using BovineHerdRegister.Classes;
using BovineHerdRegister.DataModels;
using BovineHerdRegister.Activities;

namespace BovineHerdRegister.Classes
{
    /// <summary>
    /// Holds no instance state; every field and method is static, so one set of widget references
    /// is shared by all code that uses the class.
    /// </summary>
    public class BeastLayoutClass
    {
		/// <summary>
		/// Public and static, so any code can read or set it; it starts false and neither init
		/// overload resets it, so a value set during one screen carries over to the next.
		/// </summary>
		public static bool recordUpdated = false;

		/// <summary>
		/// Passed to SetContentView; every Resource.Id lookup in the section init methods expects a
		/// view inside this layout.
		/// </summary>
		private const int LAYOUT_RES_ID = Resource.Layout.BeastLayout;

		/// <summary>
		/// Set by both init overloads and used by every FindViewById call, so all widget lookups
		/// run against the most recently passed activity.
		/// </summary>
		protected static Activity activity;
		/// <summary>
		/// Set only by the two-argument overload; the one-argument overload leaves any earlier
		/// intent in place.
		/// </summary>
		protected static Intent intent;
		/// <summary>
		/// Rebuilt only by buildRecordFromIntent, so after a one-argument init it still holds
		/// whatever record an earlier two-argument init built, or null if none did.
		/// </summary>
		protected static Cattle cattleRecord;

		/// <summary>
		/// Both maps use field-name string keys with a true or false validity flag;
		/// initialiseLayout replaces them with empty maps on every init, and
		/// DisplayFieldValidityList reads them.
		/// </summary>
		protected static Dictionary<string, bool> mandatoryFieldsValidity;
		protected static Dictionary<string, bool> optionalFieldsValidity;

		//Animal section widgets
		protected static RelativeLayout animalFrame;
		protected static RelativeLayout animalHeadingFrame;
		protected static RelativeLayout eartagUKFrame;
		protected static RelativeLayout eartagRTFrame;
		protected static RelativeLayout dOBFrame;
		protected static RelativeLayout birthNotifyFrame;
		protected static RelativeLayout breedFrame;
		protected static RelativeLayout sexFrame;
		protected static RelativeLayout updateAnimalSectionFrame;

		/// <summary>
		/// Several of these labels get " * " appended in animalInit, which marks them as mandatory
		/// on screen.
		/// </summary>
		protected static TextView eartagUKLabel;
		protected static TextView eartagRTLabel;
		protected static TextView birthNotifyLabel;
		protected static TextView breedLabel;
		protected static TextView sexLabel;

		/// <summary>
		/// Data views sit beside the matching edit widgets in each row frame, one for showing a
		/// stored value and one for typing a new one.
		/// </summary>
		protected static TextView eartagUKData;
		protected static TextView eartagRTData;
		protected static TextView dOBData;
		protected static TextView breedData;

		protected static EditText eartagUKEdit;
		protected static EditText eartagRTEdit;

		protected static Button dOBButton;
		protected static Button updateAnimalButton;

		protected static CheckBox birthNotifyCheckbox;

		protected static AutoCompleteTextView breedAutoComplete;
		protected static RadioButton sexMaleRadioButton;
		protected static RadioButton sexFemaleRadioButton;
		/// <summary>
		/// Filled from the breeds_array string resource and used as the suggestion list of
		/// breedAutoComplete.
		/// </summary>
		protected static string[] breedsArray;
		//End of Animal section widgets

		//Dam, Surr-dam, and Sire section widgets
		protected static RelativeLayout damSurrDamSireFrame;
		protected static RelativeLayout damSurrDamSireHeadingFrame;
		protected static RelativeLayout eartagDamFrame;
		protected static RelativeLayout eartagSurrDamFrame;
		protected static RelativeLayout eartagSireFrame;
		protected static RelativeLayout updateDamSurrDamSireSectionFrame;

		protected static TextView eartagDamLabel;
		protected static TextView eartagDamData;
		protected static TextView eartagSurrDamLabel;
		protected static TextView eartagSurrDamData;
		protected static TextView eartagSireLabel;
		protected static TextView eartagSireData;

		protected static EditText eartagDamEdit;
		protected static EditText eartagSurrDamEdit;
		protected static EditText eartagSireEdit;

		protected static Button updateDamSurrDamSireButton;
		//End of Dam, Surr-dam, and Sire section widgets

		//Moved onto section widgets
		protected static RelativeLayout movedOntoFrame;
		protected static RelativeLayout movedOntoHeadingFrame;
		protected static RelativeLayout movedOntoDateFrame;
		protected static RelativeLayout movedOntoFromFrame;
		protected static RelativeLayout movedOntoByFrame;
		protected static RelativeLayout movedOntoNotifyFrame;
		protected static RelativeLayout updateMovedOntoSectionFrame;

		protected static TextView movedOntoHeadingLabel;
		protected static TextView movedOntoDateData;
		protected static TextView movedOntoFromLabel;
		protected static TextView movedOntoFromData;
		protected static TextView movedOntoByLabel;
		protected static TextView movedOntoByData;
		protected static TextView movedOntoNotifyLabel;

		protected static Button movedOntoDateButton;
		protected static Button updateMovedOntoButton;

		protected static EditText movedOntoFromEdit;
		protected static EditText movedOntoByEdit;

		protected static CheckBox movedOntoNotifyCheckbox;
		//End of Moved onto section widgets

		//Moved off section widgets
		protected static RelativeLayout movedOffDiedFrame;
		protected static RelativeLayout movedOffDiedHeadingFrame;
		protected static RelativeLayout dODFrame;
		protected static RelativeLayout movedOffDateFrame;
		protected static RelativeLayout movedOffToFrame;
		protected static RelativeLayout movedOffByFrame;
		protected static RelativeLayout movedOffNotifyFrame;
		protected static RelativeLayout updateMovedOffDiedSectionFrame;

		protected static TextView movedOffDiedHeadingLabel;
		protected static TextView dODData;
		protected static TextView movedOffDateData;
		protected static TextView movedOffToLabel;
		protected static TextView movedOffToData;
		protected static TextView movedOffByLabel;
		protected static TextView movedOffByData;
		protected static TextView movedOffNotifyLabel;

		protected static Button dODButton;
		protected static Button movedOffDateButton;
		protected static Button updateMovedOffDiedButton;

		protected static EditText movedOffToEdit;
		protected static EditText movedOffByEdit;

		protected static CheckBox movedOffNotifyCheckbox;
		//End of Moved off section widgets

		//Notes section widgets
		protected static RelativeLayout notesBaseFrame;
		protected static RelativeLayout notesHeadingFrame;
		protected static RelativeLayout notesFrame;
		protected static RelativeLayout updateNotesFrame;

		protected static TextView notesLabel;
		protected static TextView notesData;

		protected static EditText notesEdit;

		protected static Button updateNotesButton;
		//End of Notes section widgets

		//Record save/delete section widgets
		protected static RelativeLayout recordButtonsFrame;
		protected static RelativeLayout recordButtonsHeadingFrame;

		protected static Button saveRecordButton;
		protected static Button updateRecordButton;
		protected static Button deleteRecordButton;
		//End of Record save/delete section widgets

		//Reset section widgets
		protected static RelativeLayout resetFrame;

		protected static Button resetButton;
		protected static CheckBox resetSectionCheckBox;
		//End of Reset section widgets

		protected enum DataOpMode { add, movedOnAdd, update, view, movedOffDiedView,
									resetValues, resetSection }

		/// <summary>
		/// Used when no existing record is passed in; only the activity changes, and intent and
		/// cattleRecord keep their earlier values.
		/// </summary>
		public static void BeastLayoutClassInit(Activity activityParam)
		{
			activity = activityParam;

			initialiseLayout();
		}

		/// <summary>
		/// The record is built before the layout is inflated, so a missing or non-numeric Id or
		/// notified extra throws from buildRecordFromIntent before SetContentView runs and leaves
		/// the activity without this layout.
		/// </summary>
		public static void BeastLayoutClassInit(Activity activityParam, Intent intentParam)
		{
			activity = activityParam;
			intent = intentParam;

			buildRecordFromIntent();

			initialiseLayout();
		}

		/// <summary>
		/// Called by both overloads after the activity is stored; it must run after activity is
		/// set, because every step below goes through that field.
		/// </summary>
		private static void initialiseLayout()
		{
			// New empty maps on each call, so validity flags from a previous screen never carry
			// over.
			mandatoryFieldsValidity = new Dictionary<string, bool>();
			optionalFieldsValidity = new Dictionary<string, bool>();

			// Must come before the section init methods; without the inflated layout FindViewById
			// returns null and the following Text and Visibility accesses throw.
			activity.SetContentView(LAYOUT_RES_ID);

			// Each section init hides its own outer frame, so once all seven have run every
			// section is Gone and the caller has to make the wanted sections visible.
			animalInit();
			damSurrDamSireInit();
			movedOntoInit();
			movedOffDiedInit();
			notesInit();
			recordInit();
			resetInit();
		}

		/// <summary>
		/// Fills the animal section fields, marks five fields as mandatory with " * ", connects the
		/// breed suggestion list and hides the whole section.
		/// </summary>
		private static void animalInit()
		{
			animalFrame                      = activity.FindViewById<RelativeLayout>         (Resource.Id.animalFrame);
			animalHeadingFrame               = activity.FindViewById<RelativeLayout>         (Resource.Id.animalHeadingFrame);
			eartagUKFrame                    = activity.FindViewById<RelativeLayout>         (Resource.Id.eartagUKFrame);
			eartagRTFrame                    = activity.FindViewById<RelativeLayout>         (Resource.Id.eartagRTFrame);
			dOBFrame                         = activity.FindViewById<RelativeLayout>         (Resource.Id.dOBFrame);
			birthNotifyFrame                 = activity.FindViewById<RelativeLayout>         (Resource.Id.birthNotifyFrame);
			breedFrame                       = activity.FindViewById<RelativeLayout>         (Resource.Id.breedFrame);
			sexFrame                         = activity.FindViewById<RelativeLayout>         (Resource.Id.sexFrame);
			updateAnimalSectionFrame         = activity.FindViewById<RelativeLayout>         (Resource.Id.updateAnimalSectionFrame);

			eartagUKLabel                    = activity.FindViewById<TextView>               (Resource.Id.eartagUKLabel);
			// Appends to the text that came from the layout; since SetContentView inflates fresh
			// views on each init, the marker appears once per inflation and not once per call on
			// the same view.
			eartagUKLabel.Text               += " * ";
			eartagUKData                     = activity.FindViewById<TextView>               (Resource.Id.eartagUKData);
			eartagUKEdit                     = activity.FindViewById<EditText>               (Resource.Id.eartagUKEdit);
			eartagRTLabel                    = activity.FindViewById<TextView>               (Resource.Id.eartagRTLabel);
			eartagRTData                     = activity.FindViewById<TextView>               (Resource.Id.eartagRTData);
			eartagRTEdit                     = activity.FindViewById<EditText>               (Resource.Id.eartagRTEdit);
			dOBButton                        = activity.FindViewById<Button>                 (Resource.Id.dOBButton);
			// The marker goes on the date of birth button text, because that field has no separate
			// label in this section.
			dOBButton.Text                   += " * ";
			dOBData                          = activity.FindViewById<TextView>               (Resource.Id.dOBData);
			birthNotifyLabel                 = activity.FindViewById<TextView>               (Resource.Id.birthNotifyLabel);
			birthNotifyLabel.Text            += " * ";
			birthNotifyCheckbox              = activity.FindViewById<CheckBox>               (Resource.Id.birthNotifyCheckbox);
			breedLabel                       = activity.FindViewById<TextView>               (Resource.Id.breedLabel);
			breedLabel.Text                  += " * ";
			breedData                        = activity.FindViewById<TextView>               (Resource.Id.breedData);
			breedAutoComplete                = activity.FindViewById<AutoCompleteTextView>   (Resource.Id.breedAutoComplete);
			breedsArray                      = activity.Resources.GetStringArray             (Resource.Array.breeds_array);
			// Each suggestion row uses the BeastBreedListItem layout, and the suggestions come
			// from the same breedsArray that is kept in the static field.
			var breedAdapter                 = new ArrayAdapter<string> (activity, Resource.Layout.BeastBreedListItem, breedsArray);
			breedAutoComplete.Adapter        = breedAdapter;
			sexLabel                         = activity.FindViewById<TextView>               (Resource.Id.sexLabel);
			sexLabel.Text                    += " * ";
			sexMaleRadioButton               = activity.FindViewById<RadioButton>            (Resource.Id.sexMaleRadioButton);
			sexFemaleRadioButton             = activity.FindViewById<RadioButton>            (Resource.Id.sexFemaleRadioButton);
			updateAnimalButton               = activity.FindViewById<Button>                 (Resource.Id.updateAnimalButton);

			// Hiding the outer frame hides every child frame and widget above with it.
			animalFrame.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Fills the dam, surrogate dam and sire fields; only the dam label gets the " * " marker,
		/// while the surrogate dam and sire labels keep their layout text.
		/// </summary>
		private static void damSurrDamSireInit()
		{
			damSurrDamSireFrame                = activity.FindViewById<RelativeLayout>       (Resource.Id.damSurrDamSireFrame);
			damSurrDamSireHeadingFrame         = activity.FindViewById<RelativeLayout>       (Resource.Id.damSurrDamSireHeadingFrame);
			eartagDamFrame                     = activity.FindViewById<RelativeLayout>       (Resource.Id.eartagDamFrame);
			eartagSurrDamFrame                 = activity.FindViewById<RelativeLayout>       (Resource.Id.eartagSurrDamFrame);
			eartagSireFrame                    = activity.FindViewById<RelativeLayout>       (Resource.Id.eartagSireFrame);
			updateDamSurrDamSireSectionFrame   = activity.FindViewById<RelativeLayout>       (Resource.Id.updateDamSurrDamSireSectionFrame);

			eartagDamLabel                     = activity.FindViewById<TextView>             (Resource.Id.eartagDamLabel);
			eartagDamLabel.Text                += " * ";
			eartagDamData                      = activity.FindViewById<TextView>             (Resource.Id.eartagDamData);
			eartagSurrDamLabel                 = activity.FindViewById<TextView>             (Resource.Id.eartagSurrDamLabel);
			eartagSurrDamData                  = activity.FindViewById<TextView>             (Resource.Id.eartagSurrDamData);
			eartagSireLabel                    = activity.FindViewById<TextView>             (Resource.Id.eartagSireLabel);
			eartagSireData                     = activity.FindViewById<TextView>             (Resource.Id.eartagSireData);

			eartagDamEdit                      = activity.FindViewById<EditText>             (Resource.Id.eartagDamEdit);
			eartagSurrDamEdit                  = activity.FindViewById<EditText>             (Resource.Id.eartagSurrDamEdit);
			eartagSireEdit                     = activity.FindViewById<EditText>             (Resource.Id.eartagSireEdit);

			updateDamSurrDamSireButton         = activity.FindViewById<Button>               (Resource.Id.updateDamSurrDamSireButton);

			// The whole parentage section stays hidden until the caller shows it.
			damSurrDamSireFrame.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Fills the moved-onto section fields; no label in this section gets the mandatory marker.
		/// </summary>
		private static void movedOntoInit()
		{
			movedOntoFrame                   = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOntoFrame);
			movedOntoHeadingFrame            = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOntoHeadingFrame);
			movedOntoDateFrame               = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOntoDateFrame);
			movedOntoFromFrame               = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOntoFromFrame);
			movedOntoByFrame                 = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOntoByFrame);
			movedOntoNotifyFrame             = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOntoNotifyFrame);
			updateMovedOntoSectionFrame      = activity.FindViewById<RelativeLayout>         (Resource.Id.updateMovedOntoSectionFrame);

			movedOntoHeadingLabel            = activity.FindViewById<TextView>               (Resource.Id.movedOntoHeadingLabel);
			movedOntoDateButton              = activity.FindViewById<Button>                 (Resource.Id.movedOntoDateButton);
			movedOntoDateData                = activity.FindViewById<TextView>               (Resource.Id.movedOntoDateData);
			movedOntoFromLabel               = activity.FindViewById<TextView>               (Resource.Id.movedOntoFromLabel);
			movedOntoFromData                = activity.FindViewById<TextView>               (Resource.Id.movedOntoFromData);
			movedOntoByLabel                 = activity.FindViewById<TextView>               (Resource.Id.movedOntoByLabel);
			movedOntoByData                  = activity.FindViewById<TextView>               (Resource.Id.movedOntoByData);
			movedOntoNotifyLabel             = activity.FindViewById<TextView>               (Resource.Id.movedOntoNotifyLabel);
			movedOntoNotifyCheckbox          = activity.FindViewById<CheckBox>               (Resource.Id.movedOntoNotifyCheckbox);
			updateMovedOntoButton            = activity.FindViewById<Button>                 (Resource.Id.updateMovedOntoButton);

			movedOntoFromEdit                = activity.FindViewById<EditText>               (Resource.Id.movedOntoFromEdit);
			movedOntoByEdit                  = activity.FindViewById<EditText>               (Resource.Id.movedOntoByEdit);

			// Hidden here like the other sections; only the caller decides when to show it.
			movedOntoFrame.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Fills the moved-off and date-of-death section, whose data views, buttons, edit fields
		/// and checkbox all sit under one outer frame.
		/// </summary>
		private static void movedOffDiedInit()
		{
			movedOffDiedFrame                = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOffDiedFrame);
			movedOffDiedHeadingFrame         = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOffDiedHeadingFrame);
			dODFrame                         = activity.FindViewById<RelativeLayout>         (Resource.Id.dODFrame);
			movedOffDateFrame                = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOffDateFrame);
			movedOffToFrame                  = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOffToFrame);
			movedOffByFrame                  = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOffByFrame);
			movedOffNotifyFrame              = activity.FindViewById<RelativeLayout>         (Resource.Id.movedOffNotifyFrame);
			updateMovedOffDiedSectionFrame   = activity.FindViewById<RelativeLayout>         (Resource.Id.updateMovedOffDiedSectionFrame);

			movedOffDiedHeadingLabel         = activity.FindViewById<TextView>               (Resource.Id.movedOffDiedHeadingLabel);
			dODData                          = activity.FindViewById<TextView>               (Resource.Id.dODData);
			movedOffDateData                 = activity.FindViewById<TextView>               (Resource.Id.movedOffDateData);
			movedOffToLabel                  = activity.FindViewById<TextView>               (Resource.Id.movedOffToLabel);
			movedOffToData                   = activity.FindViewById<TextView>               (Resource.Id.movedOffToData);
			movedOffByLabel                  = activity.FindViewById<TextView>               (Resource.Id.movedOffByLabel);
			movedOffByData                   = activity.FindViewById<TextView>               (Resource.Id.movedOffByData);
			movedOffNotifyLabel              = activity.FindViewById<TextView>               (Resource.Id.movedOffNotifyLabel);

			dODButton                        = activity.FindViewById<Button>                 (Resource.Id.dODButton);
			movedOffDateButton               = activity.FindViewById<Button>                 (Resource.Id.movedOffDateButton);
			updateMovedOffDiedButton         = activity.FindViewById<Button>                 (Resource.Id.updateMovedOffDiedButton);

			movedOffToEdit                   = activity.FindViewById<EditText>               (Resource.Id.movedOffToEdit);
			movedOffByEdit                   = activity.FindViewById<EditText>               (Resource.Id.movedOffByEdit);

			movedOffNotifyCheckbox           = activity.FindViewById<CheckBox>               (Resource.Id.movedOffNotifyCheckbox);

			// One Visibility change on the outer frame hides all of this section's children.
			movedOffDiedFrame.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Fills the notes section: a label, a read-only data view, an edit field and its update
		/// button.
		/// </summary>
		private static void notesInit()
		{
			notesBaseFrame                   = activity.FindViewById<RelativeLayout>         (Resource.Id.notesBaseFrame);
			notesHeadingFrame                = activity.FindViewById<RelativeLayout>         (Resource.Id.notesHeadingFrame);
			notesFrame                       = activity.FindViewById<RelativeLayout>         (Resource.Id.notesFrame);
			updateNotesFrame                 = activity.FindViewById<RelativeLayout>         (Resource.Id.updateNotesFrame);

			notesLabel                       = activity.FindViewById<TextView>               (Resource.Id.notesLabel);
			notesData                        = activity.FindViewById<TextView>               (Resource.Id.notesData);

			notesEdit                        = activity.FindViewById<EditText>               (Resource.Id.notesEdit);

			updateNotesButton                = activity.FindViewById<Button>                 (Resource.Id.updateNotesButton);

			// The notes section is hidden like every other section after init.
			notesBaseFrame.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Finds the save, update and delete buttons; all three live in one frame, so hiding that
		/// frame hides all three.
		/// </summary>
		private static void recordInit()
			{
			recordButtonsFrame               = activity.FindViewById<RelativeLayout>         (Resource.Id.recordButtonsFrame);
			recordButtonsHeadingFrame        = activity.FindViewById<RelativeLayout>         (Resource.Id.recordButtonsHeadingFrame);

			saveRecordButton                 = activity.FindViewById<Button>                 (Resource.Id.saveRecordButton);
			updateRecordButton               = activity.FindViewById<Button>                 (Resource.Id.updateRecordButton);
			deleteRecordButton               = activity.FindViewById<Button>                 (Resource.Id.deleteRecordButton);

			recordButtonsFrame.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Finds the reset button and the reset-section checkbox, then puts both into a cleared,
		/// hidden state.
		/// </summary>
		private static void resetInit()
		{
			resetFrame                       = activity.FindViewById<RelativeLayout>         (Resource.Id.resetFrame);

            resetButton                      = activity.FindViewById<Button>                 (Resource.Id.resetButton);
			// The field name uses CheckBox while the resource id ends in Checkbox; the lookup goes
			// by the id.
			resetSectionCheckBox             = activity.FindViewById<CheckBox>               (Resource.Id.resetSectionCheckbox);

            // Cleared on each init, so a reset-section choice from the previous screen does not
            // carry over.
            resetSectionCheckBox.Checked = false;

			// The checkbox is hidden on its own as well as through resetFrame, so showing
			// resetFrame later still leaves the checkbox hidden until it is shown separately.
			resetSectionCheckBox.Visibility = ViewStates.Gone;
			resetFrame.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Reads every field of the record from string extras on intent; GetStringExtra gives null
		/// for a missing key, so missing plain text fields become null on the record.
		/// </summary>
		private static void buildRecordFromIntent()
		{
			cattleRecord = new Cattle();

			// long.Parse throws ArgumentNullException when the Id extra is missing and
			// FormatException when it is not whole-number text; for example, "42" gives Id 42.
			cattleRecord.Id                  = long.Parse(intent.GetStringExtra("Id"));
			cattleRecord.Eartag_UK           = intent.GetStringExtra("Eartag_UK");
			cattleRecord.Eartag_RT           = intent.GetStringExtra("Eartag_RT");
			cattleRecord.DOB                 = intent.GetStringExtra("DOB");
			cattleRecord.DOD                 = intent.GetStringExtra("DOD");
			// The birth-notified flag is converted through a helper, unlike the two movement flags
			// below, which use int.Parse directly.
			cattleRecord.Birth_Notified      = UtilitiesClass.CheckboxValueStringToInt(intent.GetStringExtra("Birth_Notified"));
			// The breed comes from the Breed_Desc key and not from a key called Breed.
			cattleRecord.Breed               = intent.GetStringExtra("Breed_Desc");
			cattleRecord.Sex                 = intent.GetStringExtra("Sex");

			cattleRecord.Eartag_Dam          = intent.GetStringExtra("Eartag_Dam");
			cattleRecord.Eartag_Surr_Dam     = intent.GetStringExtra("Eartag_Surr_Dam");
			cattleRecord.Eartag_Sire         = intent.GetStringExtra("Eartag_Sire");

			cattleRecord.Moved_Onto_Date     = intent.GetStringExtra("Moved_Onto_Date");
			cattleRecord.Moved_Onto_From     = intent.GetStringExtra("Moved_Onto_From");
			cattleRecord.Moved_Onto_By       = intent.GetStringExtra("Moved_Onto_By");
			// int.Parse needs whole-number text here; "1" gives 1, while a missing extra or text
			// such as "true" throws and stops the record build.
			cattleRecord.Moved_Onto_Notified = int.Parse(intent.GetStringExtra("Moved_Onto_Notified"));

			cattleRecord.Moved_Off_Date      = intent.GetStringExtra("Moved_Off_Date");
			cattleRecord.Moved_Off_To        = intent.GetStringExtra("Moved_Off_To");
			cattleRecord.Moved_Off_By        = intent.GetStringExtra("Moved_Off_By");
			// Parsed the same way as Moved_Onto_Notified, so this extra must also hold integer
			// text.
			cattleRecord.Moved_Off_Notified  = int.Parse(intent.GetStringExtra("Moved_Off_Notified"));

			cattleRecord.Notes               = intent.GetStringExtra("Notes");
		}

		/// <summary>
		/// Builds a debug listing of both validity maps under their headings, one "key: TRUE" or
		/// "key: FALSE" line per entry. For example, mandatory {eartagUK: true} and an empty
		/// optional map give "mandatoryFieldsValidity\neartagUK: TRUE\noptionalFieldsValidity\n".
		/// Both maps must exist, so an init overload has to run first or the foreach throws
		/// NullReferenceException.
		/// </summary>
		protected static string DisplayFieldValidityList()
		{
			string fieldValidityList = "";

			fieldValidityList += "mandatoryFieldsValidity\n";
			// Entries appear in the dictionary's own enumeration order and not sorted by key.
			foreach(KeyValuePair<string, bool> item in mandatoryFieldsValidity)
			{
				fieldValidityList += (item.Key + ": " + (item.Value ? "TRUE" : "FALSE") + "\n");
			}
			// The optional heading is written even when the optional map is empty, so an empty map
			// shows as a heading with no lines under it.
			fieldValidityList += "optionalFieldsValidity\n";
			foreach(KeyValuePair<string, bool> item in optionalFieldsValidity)
			{
				fieldValidityList += (item.Key + ": " + (item.Value ? "TRUE" : "FALSE") + "\n");
			}
			return fieldValidityList;
		}

    }
}
