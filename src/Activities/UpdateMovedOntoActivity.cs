/*
 * Runs the screen for updating a beast's moved-onto details. OnCreate sets up the shared layout
 * for this activity, then fills the moved-onto section in update mode and the record section with
 * UpdateData(true). Date-picker dialogs and contact-picker results are passed on to the shared
 * DateClass and ContactClass helpers.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using BovineHerdRegister.Classes;
using BovineHerdRegister.DataModels;
using BovineHerdRegister.DataAccess;

namespace BovineHerdRegister.Activities
{
    [Activity(Label = "Update")]
    public class UpdateMovedOntoActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            BeastLayoutClass.BeastLayoutClassInit(this);

            MovedOntoClass movedOnto = new MovedOntoClass();

            movedOnto.UpdateData();

            RecordClass recordClass = new RecordClass();
            recordClass.UpdateData(true);
        }

        protected override Dialog OnCreateDialog(int id)
        {
          return DateClass.GenericOnCreateDialogDatePicker(id);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Only the request code and data are passed on, so resultCode is not checked at this
            // point.
            ContactClass.GenericOnActivityResultContactPicker(requestCode, data);
        }

    }
}
