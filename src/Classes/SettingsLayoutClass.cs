/*
 * Inflates the settings screen into a given activity and binds its controls to static fields that
 * subclasses share. SettingsLayoutClassInit stores the activity, then initialiseLayout creates
 * empty validity dictionaries, sets the content view and looks up each group of controls: general
 * settings, email settings, the save button and the reset button. Each group's frame is set to
 * Gone once its controls are found, so all four frames start hidden until other code shows them.
 * Because every field is static, only one screen's controls are held at a time, and a later init
 * replaces them.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.Widget;
using BovineHerdRegister.DataModels;



namespace BovineHerdRegister.Classes
{
	/// <summary>
	/// Sets or updates settings based on most recent user input, or resets values from default settings record.
	/// </summary>
	public class SettingsLayoutClass
	{
		/** Layout - note that 'Studio' only supports file names in lower case, but the project code must not use lower case **/
		private const int LAYOUT_RES_ID = Resource.Layout.SettingsLayout;

		/// <summary>
		/// Every SetContentView and FindViewById call here goes through this activity, so
		/// SettingsLayoutClassInit must run before any other member is used.
		/// </summary>
		protected static Activity activity;
		protected static Cattle cattleRecord;

		protected enum DataOpMode { update, reset };											// update SettingsRecord or reset values to default

		/// <summary>
		/// Validity of each field, keyed by field name; SetFieldValidity adds or overwrites an
		/// entry, choosing this map when the field is mandatory.
		/// </summary>
		protected static Dictionary<string, bool> mandatoryFieldsValidity;
		/// <summary>
		/// Same as the mandatory map, for fields that are optional.
		/// </summary>
		protected static Dictionary<string, bool> optionalFieldsValidity;

		/** Form control definitions **/

		protected static RelativeLayout generalSettingsFrame;
		/// <summary>
		/// Labels are restyled by DisplayItemValidity to show whether the matching input is valid.
		/// </summary>
		protected static TextView showAllRecordsLabel;
		protected static TextView countryCodeLabel;
		protected static TextView herdNumberLabel;
		protected static TextView checkDigitLabel;
		protected static TextView nextNewbornNumberLabel;

		/// <summary>
		/// Inputs whose text is compared with the stored settings values to decide whether a
		/// validation step runs.
		/// </summary>
		protected static CheckBox showAllRecordsCheck;
		protected static EditText countryCodeEdit;
		protected static EditText herdNumberEdit;
		protected static EditText checkDigitEdit;
		protected static EditText nextNewbornNumberEdit;

		/// <summary>
		/// Email recipient fields hold semicolon-separated address lists.
		/// </summary>
		protected static RelativeLayout emailSettingsFrame;
		protected static TextView toAddressesLabel;
		protected static TextView ccAddressesLabel;
		protected static TextView bccAddressesLabel;
		protected static EditText toAddressesEdit;
		protected static EditText ccAddressesEdit;
		protected static EditText bccAddressesEdit;

		protected static RelativeLayout resetFrame;
		protected static Button resetValuesButton;

		protected static RelativeLayout buttonsFrame;
		protected static Button saveSettingsButton;


		/// <summary>
		/// Initialises the settings layout for the given activity.
		/// </summary>
		public static void SettingsLayoutClassInit(Activity activityParam)
		{
			// The activity is stored first because initialiseLayout and every lookup it makes
			// depend on it.
			activity = activityParam;
			initialiseLayout();
		}

		/// <summary>
		/// Initialises layout and control/userinterface settings.
		/// </summary>
		private static void initialiseLayout()
		{
			// Recreated on each initialisation, so validity recorded for an earlier screen does
			// not carry over.
			mandatoryFieldsValidity = new Dictionary<string, bool>();
			optionalFieldsValidity = new Dictionary<string, bool>();

			// The layout must be set before the lookups below, or FindViewById finds no views and
			// returns null.
			activity.SetContentView(LAYOUT_RES_ID);
			generalSettingsInit();
			emailSettingsInit();
			buttonsInit();
			resetValuesInit();
		}

		private static void generalSettingsInit()
		{
			/** General record search settings **/

			generalSettingsFrame = activity.FindViewById<RelativeLayout>(Resource.Id.generalSettingsFrame);
			showAllRecordsLabel = activity.FindViewById<TextView>(Resource.Id.showAllRecordsLabel);
			countryCodeLabel = activity.FindViewById<TextView>(Resource.Id.countryCodeLabel);
			herdNumberLabel = activity.FindViewById<TextView>(Resource.Id.herdNumberLabel);
			checkDigitLabel = activity.FindViewById<TextView>(Resource.Id.checkDigitLabel);
			nextNewbornNumberLabel = activity.FindViewById<TextView>(Resource.Id.nextNewbornNumberLabel);

			showAllRecordsCheck = activity.FindViewById<CheckBox>(Resource.Id.showAllRecordsCheck);
			countryCodeEdit = activity.FindViewById<EditText>(Resource.Id.countryCodeEdit);
			herdNumberEdit = activity.FindViewById<EditText>(Resource.Id.herdNumberEdit);
			checkDigitEdit = activity.FindViewById<EditText>(Resource.Id.checkDigitEdit);
			nextNewbornNumberEdit = activity.FindViewById<EditText>(Resource.Id.nextNewbornNumberEdit);

			// Hidden after lookup; the controls stay bound and usable but are not shown.
			generalSettingsFrame.Visibility = Android.Views.ViewStates.Gone;
		}

		private static void emailSettingsInit()
		{
			/** Settings to email a herd register as an attachment to a .csv file **/

			emailSettingsFrame = activity.FindViewById<RelativeLayout>(Resource.Id.emailSettingsFrame);
			toAddressesLabel = activity.FindViewById<TextView>(Resource.Id.toAddressesLabel);
			ccAddressesLabel = activity.FindViewById<TextView>(Resource.Id.ccAddressesLabel);
			bccAddressesLabel = activity.FindViewById<TextView>(Resource.Id.bccAddressesLabel);

			toAddressesEdit = activity.FindViewById<EditText>(Resource.Id.toAddressesEdit);
			ccAddressesEdit = activity.FindViewById<EditText>(Resource.Id.ccAddressesEdit);
			bccAddressesEdit = activity.FindViewById<EditText>(Resource.Id.bccAddressesEdit);

			// Hidden the same way as the general settings frame.
			emailSettingsFrame.Visibility = Android.Views.ViewStates.Gone;
		}

		private static void buttonsInit()
		{
			buttonsFrame = activity.FindViewById<RelativeLayout>(Resource.Id.buttonsFrame);
			saveSettingsButton = activity.FindViewById<Button>(Resource.Id.saveSettingsButton);
            // The save button starts hidden along with its frame.
            buttonsFrame.Visibility = Android.Views.ViewStates.Gone;
		}

		private static void resetValuesInit()
		{
			resetFrame = activity.FindViewById<RelativeLayout>(Resource.Id.resetFrame);
			resetValuesButton = activity.FindViewById<Button>(Resource.Id.resetValuesButton);
			// The reset button starts hidden along with its frame.
			resetFrame.Visibility = Android.Views.ViewStates.Gone;

		}
	}
}
