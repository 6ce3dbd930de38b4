/*
 * Builds the date picker dialogs for birth, death, moved-onto and moved-off dates, and writes the
 * picked date into the matching text field. The date is written in dd/MM/yyyy form, and that
 * field's validation is then run. The static date seeds each dialog. Each callback then puts it
 * back to today, so the next dialog opens on the current day.
 */
using System;
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace BovineHerdRegister.Classes
{
	/// <summary>
	/// Request ids passed to GenericOnCreateDialogDatePicker are matched against these values.
	/// </summary>
	public class DateClass : BeastLayoutClass
	{

		public enum dateDialogIds
		{
			DOB_DATE_DIALOG_ID = 0,
			DOD_DATE_DIALOG_ID = 1,
			MOVED_ONTO_DATE_DIALOG_ID = 2,
			MOVED_OFF_DATE_DIALOG_ID = 3
		}

		public static DateTime date = DateTime.Today;

		static BeastValidationClass dateValidation = new BeastValidationClass ();

		/// <summary>
		/// Each callback follows the same order: clamp the picked date, display it, validate, then
		/// reset date. DOB and moved-onto validation pass true; DOD and moved-off pass false.
		/// </summary>
		static void OnDOBDateSet (object sender, DatePickerDialog.DateSetEventArgs e)
		{
			date = ValidateDate (e);

			dOBData.Text = date.ToString (UtilitiesClass.DISPLAY_DATE_FORMAT);
			dateValidation.DOBValidation (true);
			date = DateTime.Today;
		}

		static void OnDODDateSet (object sender, DatePickerDialog.DateSetEventArgs e)
		{
			date = ValidateDate (e);

			dODData.Text = date.ToString (UtilitiesClass.DISPLAY_DATE_FORMAT);
			dateValidation.DODValidation (false);
			date = DateTime.Today;
		}

		static void OnMovedOntoDateSet (object sender, DatePickerDialog.DateSetEventArgs e)
		{
			date = ValidateDate (e);

			movedOntoDateData.Text = date.ToString (UtilitiesClass.DISPLAY_DATE_FORMAT);
			dateValidation.MovedOntoDateValidation (true);
			date = DateTime.Today;
		}

		static void OnMovedOffDateSet (object sender, DatePickerDialog.DateSetEventArgs e)
		{
			date = ValidateDate (e);

			movedOffDateData.Text = date.ToString (UtilitiesClass.DISPLAY_DATE_FORMAT);
			dateValidation.MovedOffDateValidation (false);
			date = DateTime.Today;
		}

		/// <summary>
		/// DatePickerDialog takes a zero-based month, hence Month - 1. An unrecognised id returns
		/// null.
		/// </summary>
		public static Dialog GenericOnCreateDialogDatePicker (int id)
		{
			switch (id) {
			case (int)dateDialogIds.DOB_DATE_DIALOG_ID:
				return new DatePickerDialog (activity, OnDOBDateSet, date.Year, date.Month - 1, date.Day);
			case (int)dateDialogIds.DOD_DATE_DIALOG_ID:
				return new DatePickerDialog (activity, OnDODDateSet, date.Year, date.Month - 1, date.Day);
			case (int)dateDialogIds.MOVED_ONTO_DATE_DIALOG_ID:    
				return new DatePickerDialog (activity, OnMovedOntoDateSet, date.Year, date.Month - 1, date.Day);
			case (int)dateDialogIds.MOVED_OFF_DATE_DIALOG_ID:    
				return new DatePickerDialog (activity, OnMovedOffDateSet, date.Year, date.Month - 1, date.Day);
			default:
				return null;
			} 
		}

		/// <summary>
		/// If the picked day is past the month's end, it is replaced by the month's last day. The
		/// date is rebuilt as a dd/MM/yyyy string and parsed back; for example, day 31 in a 30-day
		/// month becomes day 30 of that month. Otherwise e.Date is returned unchanged.
		/// </summary>
		static DateTime ValidateDate (DatePickerDialog.DateSetEventArgs e)
		{
			// Test for the days of a given month e.g. 30 days for November, 28/29 days for February
			int month = e.MonthOfYear + 1; // The Month passes is in the range 0-11 so need to add 1 to it
			if (e.DayOfMonth > DateTime.DaysInMonth (e.Year, month)) {
				return UtilitiesClass.FormatDateStringToDate (DateTime.DaysInMonth (e.Year, month).ToString () + "/" + month.ToString ().PadLeft (2, '0') + "/" + e.Year.ToString ());
			} else {
				return e.Date;
			}
		}
	}
}
