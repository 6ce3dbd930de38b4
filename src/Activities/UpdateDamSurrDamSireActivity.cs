/*
 * Edit screen for the dam, surrogate dam and sire eartags. The shared layout is initialised before
 * DamSurrDamSireClass and RecordClass switch it into update mode.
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
	public class UpdateDamSurrDamSireActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			BeastLayoutClass.BeastLayoutClassInit (this);

			DamSurrDamSireClass damSurrDamSireClass = new DamSurrDamSireClass ();
			damSurrDamSireClass.UpdateData ();
			
			RecordClass recordClass = new RecordClass ();
			recordClass.UpdateData (true);
		}
	}
}
