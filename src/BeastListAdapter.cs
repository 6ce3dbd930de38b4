/*
 * Adapts a sequence of Cattle records to list rows showing breed, sex and UK eartag, and reuses a
 * recycled row view whenever Android supplies one.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using BovineHerdRegister.DataModels;
using BovineHerdRegister.Classes;

namespace BovineHerdRegister
{
	public class BeastListAdapter : BaseAdapter
	{
		IEnumerable<Cattle> cattleRecords;
		Activity context;

		public BeastListAdapter(Activity contextParam, IEnumerable<Cattle> cattleParam)
		{
			this.context = contextParam;
			this.cattleRecords = cattleParam;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			View view = convertView ?? this.context.LayoutInflater.Inflate(Resource.Layout.BeastListItem, parent, false);

			// ElementAt and Count walk the whole sequence unless it is a list. The IList passed in
			// by BeastListClass keeps each lookup direct.
			var cattle = this.cattleRecords.ElementAt(position);

			var breedTextView = view.FindViewById<TextView> (Resource.Id.breedTextView);
			breedTextView.Text = BovineHerdRegister.Classes.UtilitiesClass.ExtractBreedDesc(cattle.Breed);

			var sexTextView = view.FindViewById<TextView> (Resource.Id.sexTextView);
			sexTextView.Text = BovineHerdRegister.Classes.UtilitiesClass.SexFullWord(cattle.Sex);

			var eartagTextView = view.FindViewById<TextView> (Resource.Id.eartagTextView);
			eartagTextView.Text = cattle.Eartag_UK;

			return view;
		}

		public override int Count
		{ 
			get { return this.cattleRecords.Count(); }
		}

		public Cattle GetCattle (int position)
		{
			return this.cattleRecords.ElementAt(position);
		}

		public override Java.Lang.Object GetItem (int position)
		{
			// No Java object is returned for an item; callers get the Cattle through GetCattle
			// with the same position.
			return null;
		}

		public override long GetItemId (int position)
		{
			// The row id is just its position, so the third row has id 2.
			return position;
		}

	}
}
