/*
 * Runs the app's home menu. OnCreate shows the EULA, finds each menu button and wires its Click to
 * a private handler, and points the shared intent at BeastListActivity. OnResume requests an ad
 * and recomputes which buttons are enabled from the cattle repository, so the buttons follow
 * changes made on other screens. The delete and view handlers both reuse the one intent and differ
 * only in the DestinationActivity extra they set. The CSV handler exports all cattle through
 * Output, and the feedback handler launches a plain-text send intent.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using BovineHerdRegister.Classes;
using BovineHerdRegister.DataModels;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Views;
using Android.Content;
using Android.Telephony;

namespace BovineHerdRegister.Activities
{
    [Activity(Label = "Bovine Herd Register", MainLauncher = false)]
    public class HomeActivity : Activity
    {

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be set before the FindViewById calls below, or those lookups find no
            // views.
            SetContentView(Resource.Layout.HomeLayout);

            //Enable EULA
            EULAClass.Show(this);

            addAnimalNewBorn = FindViewById<Button>(Resource.Id.addAnimalNewBornButton);
            addAnimalNewBorn.Click += new EventHandler(delegate(object o, EventArgs a)
            {
                addAnimalNewBorn_Click();
            });


            addAnimalMovedOnto = FindViewById<Button>(Resource.Id.addAnimalMovedOntoButton);
            addAnimalMovedOnto.Click += new EventHandler(delegate(object o, EventArgs a)
            {
                addAnimalMovedOnto_Click();
            });


            //All to be stored by Destination activty
            intent.SetClass(this, typeof(BeastListActivity));

            deleteAnimalMovedOff = FindViewById<Button>(Resource.Id.deleteAnimalMovedOffButton);
            deleteAnimalMovedOff.Click += new EventHandler(delegate(object o, EventArgs a)
            {
                deleteAnimalMovedOff_Click();
            });

            viewAnimals = FindViewById<Button>(Resource.Id.viewAnimalsButton);
            viewAnimals.Click += new EventHandler(delegate(object o, EventArgs a)
            {
                viewAnimals_Click();
            });

            produceCSV = FindViewById<Button>(Resource.Id.produceCSVButton);
            produceCSV.Click += new EventHandler(delegate(object o, EventArgs a)
            {
                produceCSV_Click();
            });

            settings = FindViewById<Button>(Resource.Id.settingsButton);
            settings.Click += new EventHandler(delegate(object o, EventArgs a)
            {
                settings_Click();
            });

            feedback = FindViewById<Button>(Resource.Id.feedbackButton);
            // This text is set in code and replaces any text the layout gives the button.
            feedback.Text = "Let us know...";
            feedback.Click += new EventHandler(delegate(object o, EventArgs a)
            {
                emailDeveloper_Click();
            });
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, not only after the first creation.
            AdMobClass.RequestAd(this);

            // Repeated on each resume so the button states reflect records added or removed on
            // other screens since this one was last shown.
            disableEnableButtons();
        }

        #region "OnClick Events"

            /// <summary>
            /// The delete button is enabled only when at least one dead or moved-off record exists.
            /// View and CSV share one flag, which is true when GetAllCattle with the ShowAllRecords
            /// setting returns any record. For example, with no records of any kind only add,
            /// settings and feedback stay usable.
            /// </summary>
            private void disableEnableButtons()
            {
                //Enable/disable
                //For setting, delete whatever we see
                deleteAnimalMovedOff.Enabled = ((BovineHerdRegisterApplication)Application).CattleRepository.GetAllDeadOrMovedOffCattle().Count > 0 ? true : false;

                //For setting, view whatever we see
                bool anyCattle = (((BovineHerdRegisterApplication)Application).CattleRepository.GetAllCattle(SettingsValuesClass.ShowAllRecords).Count > 0) ? true : false;
                viewAnimals.Enabled = anyCattle;
                produceCSV.Enabled = anyCattle;
            }

            private void addAnimalNewBorn_Click()
            {                
                StartActivity(typeof(AddBeastNewBornActivity));
            }

            private void addAnimalMovedOnto_Click()
            {
                StartActivity(typeof(AddBeastMovedOntoActivity));
            }
                        
            /// <summary>
            /// PutExtra with a key already present replaces the old value, so a destination set by
            /// an earlier view click does not carry over.
            /// </summary>
            private void deleteAnimalMovedOff_Click()
            {
                //Keep the extra
                intent.PutExtra("DestinationActivity", "DeleteBeastMovedOffDiedActivity");
                StartActivity(intent);
            }

            private void viewAnimals_Click()
            {
                //Keep the extra
                intent.PutExtra("DestinationActivity", "ViewBeastActivity");
                StartActivity(intent);

            }

            /// <summary>
            /// Passes true to GetAllCattle regardless of the ShowAllRecords setting that enables
            /// this button. The intent started is whatever Output.SendCSVByEmail returns.
            /// </summary>
            private void produceCSV_Click()
            {
                var cattleAll = ((BovineHerdRegisterApplication)Application).CattleRepository.GetAllCattle(true);
                Output op = new Output(this, cattleAll);
                StartActivity(op.SendCSVByEmail());
            }

            private void settings_Click()
            {
                StartActivity(typeof(SettingsActivity));
            }

            /// <summary>
            /// Builds an ACTION_SEND intent of type text/plain and lets the user choose the app
            /// that handles it. ExtraEmail takes a string array, which is why the recipient is
            /// wrapped in TO.
            /// </summary>
            private void emailDeveloper_Click()
            {
                string emailTemplate = "  ...your thoughts here and hit send.\n\n=========================\nPlease use this email to provide us with any feedback.  We really would like to know what you think.  ALL ideas will be considered.\n\nWe'd also like to hear if the app has helped you in any way.\n\nThanks for your support - the Meadowgate Software Team\n=========================";
                string[] TO = { "feedback@meadowgate.example" };
                Intent emailIntent = new Intent(Intent.ActionSend);
                emailIntent.SetType("text/plain");
                emailIntent.PutExtra(Intent.ExtraEmail, TO);
                emailIntent.PutExtra(Intent.ExtraSubject, "Bovine Herd Register - Feedback");
                emailIntent.PutExtra(Intent.ExtraText, emailTemplate);
                StartActivity(emailIntent);
            }

            #endregion

        #region "Implementation"

            //Control buttons
            private Button addAnimalNewBorn;
            private Button addAnimalMovedOnto;
            private Button deleteAnimalMovedOff;
            private Button viewAnimals;
            private Button produceCSV;
            private Button settings;
            private Button feedback;
            /// <summary>
            /// Created once per activity instance and shared by the delete and view handlers.
            /// </summary>
            private Intent intent = new Intent();

        #endregion
    }
}
