using Android.App;
using Android.OS;
using Android.Util;
using System;
using BovineHerdRegister.Classes;
using Android.Widget;
using Android.Content;
using BovineHerdRegister.DataModels;


namespace BovineHerdRegister.Activities
{
	/// <summary>
	/// Beast list activity.
	/// </summary>
	[Activity (Label = "Beast List")]			
	public class BeastListActivity : Activity
	{
		/// <summary>
		/// -1 means nothing has been clicked yet, so OnResume only reopens a beast once a real list
		/// position has been stored.
		/// </summary>
		private int itemListPosition = - 1;
		private BeastListClass beastList;
		private Intent destinationIntent;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			destinationIntent = Intent;
			beastList = new BeastListClass (this);
			beastList.ListInit ();

			//...register listview1...
			beastList.cattleListView.ItemClick += listView_ItemClick;            //...item click for selecting which animal you want to access...
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			// An empty list closes this screen instead of showing it, and no ad is requested in
			// that case.
			if (beastList.RefreshBeastList () > 0) {
				// check for a change on Animal's Live based status in the BeastActivity - Beast Layout Class...
				if (BeastLayoutClass.recordUpdated & itemListPosition > - 1) {
					BeastLayoutClass.recordUpdated = false;
					viewBeast ();
				}

				//open the AdMob banner
				AdMobClass.RequestAd (this);
			} else {
				// for instance a back display when there are no Beast records available
				Finish ();
			}
		}

		private void listView_ItemClick (Object sender, AdapterView.ItemClickEventArgs e)
		{
			itemListPosition = e.Position;
			viewBeast ();
		}

		private void viewBeast ()
		{
			Intent intent = beastList.buildBeastIntent (itemListPosition);
			this.StartActivity (intent);
		}
	}
}
