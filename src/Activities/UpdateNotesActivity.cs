/*
 * Edits an animal's notes: the shared layout is set up without an intent, then the notes and
 * record sections are filled through their UpdateData methods.
 */
using Android.App;
using Android.OS;
using BovineHerdRegister.Classes;

namespace BovineHerdRegister.Activities
{
	[Activity (Label = "Update")]	
	public class UpdateNotesActivity : Activity
	{	

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			BeastLayoutClass.BeastLayoutClassInit(this);
			var notesClass = new NotesClass();
			notesClass.UpdateData();
			var recordClass = new RecordClass();
			recordClass.UpdateData(true);
		}
	}
}
