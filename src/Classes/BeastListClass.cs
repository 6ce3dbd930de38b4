/*
 * Runs the animal list screen by reusing the activity's own Intent. ListInit points the intent at
 * the screen named by the DestinationActivity extra and loads the list layout. RefreshBeastList
 * fills the list from the repository, and buildBeastIntent copies the chosen animal into that same
 * intent as string extras. ListInit must run before RefreshBeastList, which sets the adapter that
 * buildBeastIntent reads.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using BovineHerdRegister.DataModels;
using BovineHerdRegister.Activities;

namespace BovineHerdRegister.Classes
{
	public class BeastListClass
	{
		private Activity activity;
		public ListView cattleListView;
		public Intent intent;

		public BeastListClass (Activity activity)
		{
			this.activity = activity;
			this.intent = activity.Intent;
		}

		public void ListInit()
		{
			// An extra that matches neither name leaves the intent's target and the title
			// unchanged, but the list layout is still loaded.
			if (this.intent.GetStringExtra ("DestinationActivity") == "DeleteBeastMovedOffDiedActivity")
			{
				this.intent.SetClass (this.activity, typeof (DeleteBeastMovedOffDiedActivity));
				this.activity.Title = "Animals to be Declared Dead/Moved Off";
			}
			else if (this.intent.GetStringExtra ("DestinationActivity") == "ViewBeastActivity")
			{
				this.intent.SetClass (this.activity, typeof (ViewBeastActivity));
				this.activity.Title = "All Animals";
			}
			this.activity.SetContentView (Resource.Layout.BeastList);
			this.cattleListView = activity.FindViewById<ListView> (Resource.Id.cattleListView);
		}

		public int RefreshBeastList()
		{
			IList<Cattle> cattleRecords;
			// Any other extra, including none, lists all cattle, filtered by the ShowAllRecords
			// setting.
			if (this.intent.GetStringExtra ("DestinationActivity") == "DeleteBeastMovedOffDiedActivity")
			{
				cattleRecords = ((BovineHerdRegisterApplication)this.activity.Application).CattleRepository.GetAllDeadOrMovedOffCattle();
			}
			else 
			{
				cattleRecords = ((BovineHerdRegisterApplication)this.activity.Application).CattleRepository.GetAllCattle (SettingsValuesClass.ShowAllRecords);
			}
			this.cattleListView.Adapter = new BeastListAdapter (this.activity, cattleRecords);
			// The number of rows shown is returned, so an empty herd gives 0.
			return cattleRecords.Count;
		}

		public Intent buildBeastIntent (int itemListPosition)
		{
			// The position indexes the adapter from the last RefreshBeastList, so it must match
			// the list currently on screen.
			Cattle cattle = ((BeastListAdapter)cattleListView.Adapter).GetCattle(itemListPosition);
			// Every value is stored as a string, with numbers converted by ToString. Breed goes
			// under the key Breed_Desc, and repeated calls overwrite the same keys.
			this.intent.PutExtra ("Id", cattle.Id.ToString());
			this.intent.PutExtra ("Eartag_UK", cattle.Eartag_UK);
			this.intent.PutExtra ("Eartag_RT", cattle.Eartag_RT);
			this.intent.PutExtra ("DOB", cattle.DOB);
			this.intent.PutExtra ("DOD", cattle.DOD);
			this.intent.PutExtra ("Birth_Notified", cattle.Birth_Notified.ToString());
			this.intent.PutExtra ("Breed_Desc", cattle.Breed);
			this.intent.PutExtra ("Sex", cattle.Sex);
			this.intent.PutExtra ("Eartag_Dam", cattle.Eartag_Dam.ToString());
			this.intent.PutExtra ("Eartag_Surr_Dam", cattle.Eartag_Surr_Dam.ToString());
			this.intent.PutExtra ("Eartag_Sire", cattle.Eartag_Sire.ToString());
			this.intent.PutExtra ("Moved_Onto_Date", cattle.Moved_Onto_Date.ToString());
			this.intent.PutExtra ("Moved_Onto_From", cattle.Moved_Onto_From.ToString());
			this.intent.PutExtra ("Moved_Onto_By", cattle.Moved_Onto_By.ToString());
			this.intent.PutExtra ("Moved_Onto_Notified", cattle.Moved_Onto_Notified.ToString());
			this.intent.PutExtra ("Moved_Off_Date", cattle.Moved_Off_Date.ToString());
			this.intent.PutExtra ("Moved_Off_To", cattle.Moved_Off_To.ToString());
			this.intent.PutExtra ("Moved_Off_By", cattle.Moved_Off_By.ToString());
			this.intent.PutExtra ("Moved_Off_Notified", cattle.Moved_Off_Notified.ToString());
			this.intent.PutExtra ("Notes", cattle.Notes.ToString());
			return this.intent;
		}
	}
}
