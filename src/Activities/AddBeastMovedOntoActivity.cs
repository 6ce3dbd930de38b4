/*
 * Builds the screen for adding an animal moved onto the holding. It sets up the shared beast
 * layout, then calls AddData on each section in turn (animal through MovedOnAddData, dam and sire,
 * moved onto, notes, record). It requests a banner on every resume, and hands date-dialog creation
 * and contact-picker results to the shared DateClass and ContactClass handlers.
 */
using Android.App;
using Android.OS;
using Android.Content;
using BovineHerdRegister.Classes;

namespace BovineHerdRegister.Activities
{
	/// <summary>
	/// Add beast moved onto holding activity.
	/// </summary>
	[Activity (Label = "Animal moved onto holding")]
	public class AddBeastMovedOntoActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			BeastLayoutClass.BeastLayoutClassInit (this);

			// No pre-filled eartag: an animal bought in keeps its own.
			AnimalClass animal = new AnimalClass ();
			animal.MovedOnAddData ();

			DamSurrDamSireClass damSurrDamSire = new DamSurrDamSireClass ();
			damSurrDamSire.AddData ();

			MovedOntoClass movedOnto = new MovedOntoClass ();
			movedOnto.AddData ();

			NotesClass notes = new NotesClass ();
			notes.AddData ();

			RecordClass record = new RecordClass ();
			record.AddData ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			//open the AdMob banner
			AdMobClass.RequestAd (this);
		}

		protected override Dialog OnCreateDialog (int id)
		{
			// Android keeps the dialog made here per id, so DateClass is asked once for each id
			// and later ShowDialog calls for that id reuse the same dialog.
			return DateClass.GenericOnCreateDialogDatePicker (id);
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			// The result code is not passed on: the handler gets only the request code, which
			// names the field being picked, and the returned data.
			ContactClass.GenericOnActivityResultContactPicker (requestCode, data);
		}
	}
}
