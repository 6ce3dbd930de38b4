/*
 * Builds the screen for recording an animal born into the herd. The shared beast layout is bound
 * to this activity first, then the animal, dam/surrogate dam/sire, notes and record sections each
 * add their data, and the animal section also runs PrePopEartagUK. An ad banner is requested on
 * every resume.
 */
using Android.App;
using Android.OS;
using Android.Content;
using Android.Widget;
using Android.Util;
using BovineHerdRegister.Classes;
using BovineHerdRegister.DataModels;

namespace BovineHerdRegister.Activities
{
	/// <summary>
	/// Add beast new born activity.
	/// </summary>
	[Activity (Label = "Animal born into herd")]            
	public class AddBeastNewBornActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			BeastLayoutClass.BeastLayoutClassInit (this);

			AnimalClass animal = new AnimalClass ();
			animal.AddData ();
			animal.PrePopEartagUK ();

			DamSurrDamSireClass damSurrDamSire = new DamSurrDamSireClass ();
			damSurrDamSire.AddData ();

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
			// Every dialog id goes to DateClass, so this activity builds no dialogs of its own.
			return DateClass.GenericOnCreateDialogDatePicker (id);
		}
	}
}
