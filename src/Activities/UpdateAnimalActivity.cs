/*
 * Edit screen for one animal that binds the shared layout fields through BeastLayoutClass first,
 * then has AnimalClass and RecordClass fill them in update mode. Date picker dialogs requested by
 * id are built by DateClass.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BovineHerdRegister.Classes;

namespace BovineHerdRegister.Activities
{
	[Activity (Label="Update")]			
	public class UpdateAnimalActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			BeastLayoutClass.BeastLayoutClassInit (this);

			AnimalClass animalClass = new AnimalClass ();
			animalClass.UpdateData ();

			RecordClass recordClass = new RecordClass ();
			recordClass.UpdateData (true);
		}

		protected override Dialog OnCreateDialog (int id)
		{
			return DateClass.GenericOnCreateDialogDatePicker (id);
		}
	}
}
