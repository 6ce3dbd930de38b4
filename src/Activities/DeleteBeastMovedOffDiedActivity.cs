/*
 * Shows a chosen animal so it can be declared dead or moved off the holding. OnCreate builds the
 * shared layout from the launching intent first, then fills the animal view and the moved-off,
 * notes and record sections in that order. Date dialogs and picker results are passed to the
 * shared DateClass and ContactClass handlers.
 */
using Android.App;
using Android.OS;
using Android.Content;
using BovineHerdRegister.Classes;

namespace BovineHerdRegister.Activities
{	
	[Activity (Label = "Cattle Moved Off or Died on Holding")]			
	public class DeleteBeastMovedOffDiedActivity : Activity
	{	
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			BeastLayoutClass.BeastLayoutClassInit(this, this.Intent);
			var animalClass = new AnimalClass();
			animalClass.MovedOffDiedViewData();
			var movedOffDiedClass = new MovedOffDiedClass();
			movedOffDiedClass.AddData();
			var notesClass = new NotesClass();
			notesClass.AddData();
			var recordClass = new RecordClass();
			recordClass.UpdateData(false);
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			//open the AdMob banner
			AdMobClass.RequestAd(this);
		}

		//opens the date picker dialog using the tag value associated with the clicked view
		protected override Dialog OnCreateDialog (int id)
		{
			return DateClass.GenericOnCreateDialogDatePicker(id);
		}

		/// <summary>
		/// Only requestCode and data reach the contact handler; resultCode is not passed on.
		/// </summary>
		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			ContactClass.GenericOnActivityResultContactPicker(requestCode, data);
		}
	}
}
