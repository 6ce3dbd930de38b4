/*
 * Activity that sets up the shared beast layout, then runs the moved-off/died update and the
 * record update steps, and hands date-picker dialogs and contact-picker results to shared helper
 * classes.
 */
using Android.App;
using Android.Content;
using Android.OS;
using BovineHerdRegister.Classes;
using BovineHerdRegister.DataModels;


namespace BovineHerdRegister.Activities
{
    [Activity(Label = "Update")]
    public class UpdateMovedOffDiedActivity : Activity
    {

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            BeastLayoutClass.BeastLayoutClassInit(this);

            MovedOffDiedClass movedOffDiedClass = new MovedOffDiedClass();
            movedOffDiedClass.UpdateData();

            RecordClass recordClass = new RecordClass();
            recordClass.UpdateData(true);
        }

        protected override Dialog OnCreateDialog(int id)
        {
            return DateClass.GenericOnCreateDialogDatePicker(id);
        }

        /// <summary>
        /// Only requestCode and data reach the contact-picker helper; resultCode is not checked
        /// here.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            ContactClass.GenericOnActivityResultContactPicker(requestCode, data);
        }
    }
}
