/*
 * Fills the "moved onto" and "moved off" contact fields from the result of a contact picker. The
 * request code picks the target field. The picked row is then read through a managed cursor, and
 * its display name and email data are written into the matching edit box. The field's validation
 * is rerun afterwards. All four handlers share the static name and address fields and the activity
 * and edit views inherited from BeastLayoutClass.
 */
using System.Text;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Widget;

namespace BovineHerdRegister.Classes
{
	public class ContactClass : BeastLayoutClass
	{		
		/// <summary>
		/// Overwritten by every successful pick and never cleared, so they hold the last contact
		/// read.
		/// </summary>
		static string name = "";
		static string address = "";

		/// <summary>
		/// Request codes arriving in GenericOnActivityResultContactPicker are compared against
		/// these values to find the field to fill.
		/// </summary>
		public enum contactFieldIds
		{
			MOVED_ONTO_FROM = 0,
			MOVED_ONTO_BY = 1,
			MOVED_OFF_TO = 2,
			MOVED_OFF_BY = 3
		}

		/// <summary>
		/// A null intent does nothing; otherwise the first row of the returned data URI supplies
		/// the text, and an empty cursor leaves the field unchanged.
		/// </summary>
		static void movedOntoFrom (Intent intent)
		{
			if (intent != null) {
				ICursor cursor = activity.ManagedQuery (intent.Data, null, null, null, null);
				if (cursor.MoveToFirst ()) {
					name = cursor.GetString (cursor.GetColumnIndex (ContactsContract.Data.InterfaceConsts.DisplayName));
					address = cursor.GetString (cursor.GetColumnIndex (ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data));

					// Name and email go on separate lines of the same edit box.
					movedOntoFromEdit.Text = name + "\n" + address;

					BeastValidationClass validationClass = new BeastValidationClass ();
					validationClass.MovedOntoFromValidation (true);
				}
			}
		}

		static void movedOntoBy (Intent intent)
		{
			if (intent != null) {
				ICursor cursor = activity.ManagedQuery (intent.Data, null, null, null, null);
				if (cursor.MoveToFirst ()) {
					name = cursor.GetString (cursor.GetColumnIndex (ContactsContract.Data.InterfaceConsts.DisplayName));
					address = cursor.GetString (cursor.GetColumnIndex (ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data));

					movedOntoByEdit.Text = name + "\n" + address;

					BeastValidationClass validationClass = new BeastValidationClass ();
					validationClass.MovedOntoByValidation (true);
				}
			}
		}

		/// <summary>
		/// Same steps as the "moved onto" handlers, but the validation calls for the "moved off"
		/// fields pass false instead of true.
		/// </summary>
		static void movedOffTo (Intent intent)
		{
			if (intent != null) {
				ICursor cursor = activity.ManagedQuery (intent.Data, null, null, null, null);
				if (cursor.MoveToFirst ()) {
					name = cursor.GetString (cursor.GetColumnIndex (ContactsContract.Data.InterfaceConsts.DisplayName));
					address = cursor.GetString (cursor.GetColumnIndex (ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data));

					movedOffToEdit.Text = name + "\n" + address;

					BeastValidationClass validationClass = new BeastValidationClass ();
					validationClass.MovedOffToValidation (false);
				}
			}
		}

		static void movedOffBy (Intent intent)
		{
			if (intent != null) {
				ICursor cursor = activity.ManagedQuery (intent.Data, null, null, null, null);
				if (cursor.MoveToFirst ()) {
					name = cursor.GetString (cursor.GetColumnIndex (ContactsContract.Data.InterfaceConsts.DisplayName));
					address = cursor.GetString (cursor.GetColumnIndex (ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data));

					movedOffByEdit.Text = name + "\n" + address;

					BeastValidationClass validationClass = new BeastValidationClass ();
					validationClass.MovedOffByValidation (false);
				}
			}
		}

		/// <summary>
		/// Request codes outside the four enum values fall through to default and change nothing.
		/// </summary>
		public static void GenericOnActivityResultContactPicker (int requestCode, Intent intent)
		{
			switch (requestCode) {
			case (int)contactFieldIds.MOVED_ONTO_FROM:
				movedOntoFrom (intent);
				break;
			case (int)contactFieldIds.MOVED_ONTO_BY:
				movedOntoBy (intent);
				break;
			case (int)contactFieldIds.MOVED_OFF_TO:
				movedOffTo (intent);
				break;
			case (int)contactFieldIds.MOVED_OFF_BY:
				movedOffBy (intent);
				break;
			default:
				break;
			}
		}
	}
}
