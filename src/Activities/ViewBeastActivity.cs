/*
 * Shows one animal's full record read-only. The layout is built from the launching intent, then
 * each section class fills its own part through ViewData.
 */
using Android.App;
using Android.OS;
using BovineHerdRegister.Classes;

namespace BovineHerdRegister.Activities
{
	[Activity (Label = "View")]	
	public class ViewBeastActivity : Activity
	{	

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			BeastLayoutClass.BeastLayoutClassInit(this, this.Intent);
			var animalClass = new AnimalClass();
			animalClass.ViewData();
			var damSurrDamSireClass = new DamSurrDamSireClass();
			damSurrDamSireClass.ViewData();
			var movedOntoClass = new MovedOntoClass();
			movedOntoClass.ViewData();
			var movedOffClass = new MovedOffDiedClass();
			movedOffClass.ViewData();
			var notesClass = new NotesClass();
			notesClass.ViewData();
			var recordClass = new RecordClass();
			recordClass.ViewData();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			// recordUpdated is a static flag on BeastLayoutClass. When it is set on return to this
			// screen, the screen finishes, and the ad request still runs after Finish.
			if(BeastLayoutClass.recordUpdated)
			{
				this.Finish();
			}
			//open the AdMob banner
			AdMobClass.RequestAd(this);
		}
	}
}
