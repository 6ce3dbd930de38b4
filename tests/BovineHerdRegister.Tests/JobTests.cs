/*
 * Checks the app's jobs end to end, one xUnit fact per job, each inside its own AppDriver so that
 * every test starts from an empty data folder. A test sends device commands (tap, type, date,
 * item, back, and longtap answered by contact) and then reads the window title, view texts and
 * enabled states, the cattle stored through the repository, the mail intent left in Host.Mail and
 * the lines written to the driver's Out and Log. The expected strings fix the app's formats: dates
 * as dd/MM/yyyy, picked contacts as two lines and CSV rows.
 */
using System.IO;
using System.Linq;
using AndroidStandIn;
using Android.Content;
using Xunit;

namespace BovineHerdRegister.Tests
{
	/// <summary>
	/// One test a job of the app, driven from Home through the device.
	/// </summary>
	public class JobTests
	{
		[Fact]
		public void Job01_StartOpensHomeBehindTheEulaAndYesIsStored ()
		{
			using (AppDriver app = new AppDriver (acceptEula: false)) {
				Assert.Equal ("Bovine Herd Register", app.Title);
				Assert.NotNull (app.Device.Find ("acceptButton"));
				Assert.Null (app.Device.Find ("addAnimalNewBornButton"));
				// Back comes first to show that it leaves the EULA up: the accept tap after it
				// must still find the button.
				app.Do ("back", "tap acceptButton");
				Assert.NotNull (app.Device.Find ("addAnimalNewBornButton"));
				// The restarted device reads the same data folder, so the missing accept button
				// shows that the answer was stored.
				app.Restart ();
				Assert.Null (app.Device.Find ("acceptButton"));
			}
		}

		[Fact]
		public void Job02_HomeButtonsFollowTheRecords ()
		{
			using (AppDriver app = new AppDriver ()) {
				Assert.False (app.Enabled ("viewAnimalsButton") || app.Enabled ("produceCSVButton") || app.Enabled ("deleteAnimalMovedOffButton"));
				app.AddNewborn ();
				Assert.True (app.Enabled ("viewAnimalsButton") && app.Enabled ("produceCSVButton") && app.Enabled ("deleteAnimalMovedOffButton"));

				DataModels.Cattle cattle = app.Only;
				// Sets the moved-off state through the repository instead of the screens.
				cattle.Moved_Off_Date = "01/06/2024";
				cattle.Moved_Off_Notified = 1;
				app.Repository.UpdateCattle (cattle);
				// After the show-all setting is flipped and saved, the asserts expect all three
				// buttons disabled again, as with no animals, though the record still exists.
				app.Do ("tap settingsButton", "tap showAllRecordsCheck", "tap saveSettingsButton");
				Assert.Equal ("Bovine Herd Register", app.Title);
				Assert.False (app.Enabled ("viewAnimalsButton") || app.Enabled ("produceCSVButton") || app.Enabled ("deleteAnimalMovedOffButton"));
			}
		}

		[Fact]
		public void Job03_AddNewbornStoresEveryField ()
		{
			using (AppDriver app = new AppDriver ()) {
				app.Do ("tap addAnimalNewBornButton");
				// Pre-filled from the default settings checked in Job10: UK + 999999 + check digit
				// 1 + next number 00001.
				Assert.Equal ("UK999999100001", app.Text ("eartagUKEdit"));
				// The requested 31 February 2024 is expected back as 29/02/2024, the last day of
				// that leap-year February.
				app.Do ("tap dOBButton", "date 31 2 2024", "tap birthNotifyCheckbox", "type breedAutoComplete Hereford (HE)", "tap sexFemaleRadioButton",
					"type eartagDamEdit UK123456100002", "type eartagSurrDamEdit UK123456300003", "type eartagSireEdit UK123456400004",
					"type notesEdit Twin", "tap saveRecordButton");
				Assert.Equal ("Bovine Herd Register", app.Title);
				DataModels.Cattle cattle = app.Only;
				Assert.Equal (new[] { "UK999999100001", "29/02/2024", "Hereford (HE)", "F", "UK123456100002", "UK123456300003", "UK123456400004", "Twin" },
					new[] { cattle.Eartag_UK, cattle.DOB, cattle.Breed, cattle.Sex, cattle.Eartag_Dam, cattle.Eartag_Surr_Dam, cattle.Eartag_Sire, cattle.Notes });
				// Ticking the birth-notified box is stored as 1.
				Assert.Equal (1, cattle.Birth_Notified);
			}
		}

		[Fact]
		public void Job04_AddAnimalMovedOntoStoresTheMovementAndUpdatesIt ()
		{
			using (AppDriver app = new AppDriver ()) {
				app.Do ("tap addAnimalMovedOntoButton");
				Assert.Equal ("", app.Text ("eartagUKEdit"));
				// A longtap on a by-field opens the contact picker; the contact command answers
				// with a name and an email split by a bar, which the record keeps as two lines.
				app.Do ("type eartagUKEdit UK765432100007", "type eartagRTEdit UK765432200008", "tap dOBButton", "date 10 1 2023",
					"type breedAutoComplete Charolais (CH)", "tap sexMaleRadioButton", "type eartagDamEdit UK765432300009",
					"tap movedOntoDateButton", "date 5 6 2024", "type movedOntoFromEdit Hill Farm", "longtap movedOntoByEdit",
					"contact Tom Haulier | tom@haulage.example", "tap movedOntoNotifyCheckbox", "tap saveRecordButton");
				DataModels.Cattle cattle = app.Only;
				Assert.Equal (new[] { "UK765432100007", "UK765432200008", "05/06/2024", "Hill Farm", "Tom Haulier\ntom@haulage.example" },
					new[] { cattle.Eartag_UK, cattle.Eartag_RT, cattle.Moved_Onto_Date, cattle.Moved_Onto_From, cattle.Moved_Onto_By });
				Assert.Equal (1, cattle.Moved_Onto_Notified);

				app.Do ("tap viewAnimalsButton", "item 0");
				Assert.Equal ("Hill Farm", app.Text ("movedOntoFromData"));
				// Updating only the moved-onto section replaces the from field with the newly
				// picked contact and returns to View, which shows it at once.
				app.Do ("tap updateMovedOntoButton", "longtap movedOntoFromEdit", "contact Low Farm | low@farm.example", "tap updateRecordButton");
				Assert.Equal ("View", app.Title);
				Assert.Equal ("Low Farm\nlow@farm.example", app.Text ("movedOntoFromData"));
				Assert.Equal ("Low Farm\nlow@farm.example", app.Only.Moved_Onto_From);
			}
		}

		[Fact]
		public void Job05_ViewListsTheAnimalsAndShowsOneReadOnly ()
		{
			using (AppDriver app = new AppDriver ()) {
				app.AddNewborn ().Do ("tap viewAnimalsButton");
				Assert.Equal ("All Animals", app.Title);
				// The row is written to Out as the breed without its code, the sex spelled out and
				// the eartag.
				Assert.Contains ("row 0: Hereford | Female | UK999999100001", app.Out.ToString ());
				app.Do ("item 0");
				Assert.Equal ("View", app.Title);
				Assert.Equal ("UK999999100001", app.Text ("eartagUKData"));
				Assert.Equal ("01/03/2024", app.Text ("dOBData"));
				Assert.Equal ("UK123456100002", app.Text ("eartagDamData"));
				// The View screen is read-only: it has no edit fields and its date button is
				// disabled.
				Assert.Null (app.Device.Find ("eartagUKEdit"));
				Assert.False (app.Enabled ("dOBButton"));
			}
		}

		[Fact]
		public void Job06_UpdateASectionSavesAndOpensTheViewAgain ()
		{
			using (AppDriver app = new AppDriver ()) {
				app.AddNewborn ().Do ("tap viewAnimalsButton", "item 0", "tap updateNotesButton", "type notesEdit Lame in spring", "tap updateRecordButton");
				Assert.Equal ("View", app.Title);
				Assert.Equal ("Lame in spring", app.Text ("notesData"));
				Assert.Equal ("Lame in spring", app.Only.Notes);
			}
		}

		[Fact]
		public void Job07_DeleteAsksFirstAndNoKeepsTheAnimal ()
		{
			using (AppDriver app = new AppDriver ()) {
				// No keeps the animal; the later Yes deletes it and goes to Home, not to the
				// emptied list.
				app.AddNewborn ().Do ("tap viewAnimalsButton", "item 0", "tap deleteRecordButton", "tap noButton");
				Assert.Single (app.Repository.GetAllCattle (true));
				app.Do ("tap deleteRecordButton", "tap yesButton");
				Assert.Empty (app.Repository.GetAllCattle (true));
				Assert.Equal ("Bovine Herd Register", app.Title);
			}
		}

		[Fact]
		public void Job08_DeclareMovedOffSavesAndTheAnimalLeavesTheList ()
		{
			using (AppDriver app = new AppDriver ()) {
				app.AddNewborn ().Do ("tap deleteAnimalMovedOffButton");
				Assert.Equal ("Animals to be Declared Dead/Moved Off", app.Title);
				app.Do ("item 0", "tap movedOffDateButton", "date 1 6 2024", "type movedOffToEdit Market", "longtap movedOffByEdit",
					"contact Ann Driver | ann@example.test", "tap movedOffNotifyCheckbox", "type notesEdit Sold", "tap updateRecordButton");
				Assert.Equal ("Bovine Herd Register", app.Title);
				// With its moved-off details saved the animal no longer counts for this button,
				// while the record itself stays stored.
				Assert.False (app.Enabled ("deleteAnimalMovedOffButton"));
				DataModels.Cattle cattle = app.Only;
				Assert.Equal (new[] { "01/06/2024", "Market", "Ann Driver\nann@example.test", "Sold" },
					new[] { cattle.Moved_Off_Date, cattle.Moved_Off_To, cattle.Moved_Off_By, cattle.Notes });
				Assert.Equal (1, cattle.Moved_Off_Notified);
			}
		}

		[Fact]
		public void Job09_ProduceCsvWritesTheFileAndOpensTheMail ()
		{
			using (AppDriver app = new AppDriver ()) {
				// The note holds quotes and a comma to exercise CSV quoting; the two backs leave
				// View and the list to reach Home.
				app.AddNewborn ().Do ("tap viewAnimalsButton", "item 0", "tap updateNotesButton", "type notesEdit Said \"quiet\", calm", "tap updateRecordButton", "back", "back",
					"tap settingsButton", "type toAddressesEdit a@farm.example; b@farm.example", "type ccAddressesEdit c@farm.example",
					"tap saveSettingsButton", "tap produceCSVButton");
				Intent mail = Host.Mail;
				Assert.Equal (Intent.ActionSend, mail.Action);
				Assert.Equal ("text/csv", mail.Type);
				// The to-field typed as two addresses split by a semicolon becomes two separate
				// entries.
				Assert.Equal (new[] { "a@farm.example", "b@farm.example" }, mail.ExtraValues [Intent.ExtraEmail]);
				Assert.Equal (new[] { "c@farm.example" }, mail.ExtraValues [Intent.ExtraCc]);
				// With no BCC set, the extra is present as an empty array.
				Assert.Empty ((string[])mail.ExtraValues [Intent.ExtraBcc]);
				// The subject joins the app title and the phrase with no space.
				Assert.Equal ("Bovine Herd RegisterCSV Data File Attached", mail.GetStringExtra (Intent.ExtraSubject));
				string file = mail.ExtraValues [Intent.ExtraStream].ToString ().Substring ("file://".Length);
				Assert.StartsWith (Path.Combine (app.Data, "sdcard", "BovineHerdRegister", "BovineHerdRegisterData_"), file);
				string[] lines = File.ReadAllLines (file);
				// Two header lines, then one line per animal: one animal gives three.
				Assert.Equal (3, lines.Length);
				Assert.StartsWith (",,Date of Birth,", lines [0]);
				Assert.StartsWith ("EartagUK,EartagRT,Day,Month,Year,", lines [1]);
				// The date of birth is split into Day, Month and Year columns (01, 03, 2024),
				// birth notified shows as Y and the breed is cut to its code HE.
				Assert.StartsWith ("UK999999100001,,01,03,2024,Y,HE,F,UK123456100002,,,", lines [2]);
				// The note is quoted with each inner quote doubled, so Said "quiet", calm becomes
				// "Said ""quiet"", calm".
				Assert.EndsWith (",\"Said \"\"quiet\"\", calm\"", lines [2]);
				app.Do ("back");
				Assert.Equal ("Bovine Herd Register", app.Title);
			}
		}

		[Fact]
		public void Job10_SettingsStoreNormaliseResetAndClose ()
		{
			using (AppDriver app = new AppDriver ()) {
				app.Do ("tap settingsButton");
				// The four defaults that make up the pre-filled newborn eartag.
				Assert.Equal (new[] { "UK", "999999", "1", "00001" },
					new[] { app.Text ("countryCodeEdit"), app.Text ("herdNumberEdit"), app.Text ("checkDigitEdit"), app.Text ("nextNewbornNumberEdit") });
				app.Do ("type herdNumberEdit 123456", "type checkDigitEdit 4", "type toAddressesEdit a@farm.example ; b@farm.example", "type bccAddressesEdit z@farm.example",
					"tap saveSettingsButton");
				Assert.Equal ("Bovine Herd Register", app.Title);
				app.Do ("tap addAnimalNewBornButton");
				// Herd 123456 and check digit 4 give UK + 123456 + 4 + 00001.
				Assert.Equal ("UK123456400001", app.Text ("eartagUKEdit"));
				app.Do ("back", "tap settingsButton");
				// Saving strips spaces around each address and ends every address with a
				// semicolon, a single one included.
				Assert.Equal ("a@farm.example;b@farm.example;", app.Text ("toAddressesEdit"));
				Assert.Equal ("z@farm.example;", app.Text ("bccAddressesEdit"));
				// Reset and save bring back the default country and herd and empty the address
				// list.
				app.Do ("tap resetValuesButton", "tap saveSettingsButton", "tap settingsButton");
				Assert.Equal (new[] { "UK", "999999", "" }, new[] { app.Text ("countryCodeEdit"), app.Text ("herdNumberEdit"), app.Text ("toAddressesEdit") });
			}
		}

		[Fact]
		public void Job11_FeedbackOpensTheMailToTheDevelopers ()
		{
			using (AppDriver app = new AppDriver ()) {
				app.Do ("tap feedbackButton");
				Assert.Equal (new[] { "feedback@meadowgate.example" }, Host.Mail.ExtraValues [Intent.ExtraEmail]);
				Assert.Equal ("Bovine Herd Register - Feedback", Host.Mail.GetStringExtra (Intent.ExtraSubject));
				Assert.Contains ("your thoughts here", Host.Mail.GetStringExtra (Intent.ExtraText));
			}
		}

		[Fact]
		public void Job12_EachResumeAsksForATestBanner ()
		{
			using (AppDriver app = new AppDriver ()) {
				int requests () => app.Log.ToString ().Split ('\n').Count (l => l.Contains ("admob/AdMobHelper.requestFreshTestAd(adView)"));
				Assert.Equal (1, requests ());
				app.Do ("tap settingsButton", "back");
				// Opening Settings and coming back to Home together add two requests: 1 + 2 = 3.
				Assert.Equal (3, requests ());
			}
		}
	}
}
