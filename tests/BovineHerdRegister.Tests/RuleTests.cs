/*
 * Tests the register's rules in two ways: direct calls on Cattle's validation methods for eartags
 * and dates, and scripted sessions through AppDriver, which takes command strings and exposes the
 * screen title, field text, styles, enabled state, an output log and the repository. Each driver
 * is disposed by its using block. Several sessions begin with AddNewborn, which leaves one stored
 * animal whose dam tag is UK123456100002.
 */
using System;
using BovineHerdRegister.DataModels;
using Xunit;

namespace BovineHerdRegister.Tests
{
	/// <summary>
	/// The rules that the jobs rest on: eartags, dates, the herd's numbering, settings and refusals.
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void EulaNoClosesTheAppAndAsksAgainNextStart ()
		{
			// acceptEula false starts the app with the licence not yet accepted.
			using (AppDriver app = new AppDriver (acceptEula: false)) {
				app.Do ("tap rejectButton");
				Assert.False (app.Device.Running);
				// After a restart the accept button is shown again, so the refusal was not
				// remembered.
				app.Restart ();
				Assert.NotNull (app.Device.Find ("acceptButton"));
			}
		}

		[Fact]
		public void EartagsNeedTheirFormatAndMayNotRepeatInTheRecord ()
		{
			Assert.True (new Cattle { Eartag_UK = "UK999999100001" }.ValidEartagUK ());
			// The tag is passed as the assertion message, so a failure names which malformed tag
			// was accepted.
			foreach (string eartag in new[] { "UK99999910001", "uk999999100001", "UK99A999100001", "UK999999800001", "UK999999000001", "UK999999100000", "UK9999991000A1" })
				Assert.False (new Cattle { Eartag_UK = eartag }.ValidEartagUK (), eartag);
			// A dam tag equal to the animal's own tag is refused. An empty dam tag is refused,
			// while an empty sire tag passes.
			Assert.False (new Cattle { Eartag_UK = "UK999999100001", Eartag_Dam = "UK999999100001" }.ValidEartagDam ());
			Assert.False (new Cattle ().ValidEartagDam ());
			Assert.True (new Cattle ().ValidEartagSire ());
			Assert.False (Cattle.ValidCheckDigit ("x"));
		}

		[Fact]
		public void DatesMayNotBeInTheFutureNorOutOfOrder ()
		{
			// Tomorrow is formatted with DISPLAY_DATE_FORMAT and taken from the run date, so the
			// test never goes stale.
			string tomorrow = DateTime.Today.AddDays (1).ToString (Cattle.DISPLAY_DATE_FORMAT);
			Assert.False (new Cattle { DOB = tomorrow }.ValidDOB ());
			// Dates are day first. A death one day before birth is refused, but the same day is
			// accepted.
			Assert.False (new Cattle { DOB = "10/05/2024", DOD = "09/05/2024" }.ValidDOD ());
			Assert.True (new Cattle { DOB = "10/05/2024", DOD = "10/05/2024" }.ValidDOD ());
			// With no DOB a moved-onto date passes. A date before birth fails, and 09/09/2000
			// fails even without a DOB.
			Assert.True (new Cattle { Moved_Onto_Date = "09/05/2024" }.ValidMovedOntoDate (true));
			Assert.False (new Cattle { DOB = "10/05/2024", Moved_Onto_Date = "09/05/2024" }.ValidMovedOntoDate (true));
			Assert.False (new Cattle { Moved_Onto_Date = "09/09/2000" }.ValidMovedOntoDate (true));
			// Moved_Onto_Notified is set so that only the date order decides. Moving off on 31/05
			// before 01/06 fails, and 02/06 passes.
			Cattle movedOn = new Cattle { DOB = "10/05/2024", Moved_Onto_Date = "01/06/2024", Moved_Onto_Notified = 1, Moved_Off_Date = "31/05/2024" };
			Assert.False (movedOn.ValidMovedOffDate ());
			movedOn.Moved_Off_Date = "02/06/2024";
			Assert.True (movedOn.ValidMovedOffDate ());
		}

		[Fact]
		public void MovingOffNeedsTheBcmsNotified ()
		{
			using (AppDriver app = new AppDriver ()) {
				// The newborn is saved and then moved off at once, with no BCMS notification
				// recorded.
				app.Do ("tap addAnimalNewBornButton", "tap dOBButton", "date 1 3 2024", "type breedAutoComplete Hereford (HE)", "tap sexMaleRadioButton",
					"type eartagDamEdit UK123456100002", "tap saveRecordButton", "tap deleteAnimalMovedOffButton", "item 0", "tap movedOffDateButton", "date 1 6 2024");
				Assert.Contains ("toast: The BCMS must be notified of the birth or the movement onto the holding before proceeding", app.Out.ToString ());
				app.Do ("tap updateRecordButton");
				Assert.Equal ("Cattle Moved Off or Died on Holding", app.Title);
				// Only is the single stored animal. Its empty Moved_Off_Date shows that the update
				// saved nothing.
				Assert.Equal ("", app.Only.Moved_Off_Date);
			}
		}

		[Fact]
		public void AddRefusesMissingFieldsAndAnEartagAlreadyEntered ()
		{
			using (AppDriver app = new AppDriver ()) {
				app.AddNewborn ().Do ("tap addAnimalNewBornButton", "tap saveRecordButton");
				Assert.Equal ("Animal born into herd", app.Title);
				// The log is split at "\n== " and [^2] takes the second-last block, which must end
				// with the invalid-fields toast.
				Assert.EndsWith ("toast: One or more fields (coloured in red) are invalid.  Please check and try again.", app.Out.ToString ().Split ("\n== ") [^2].Trim ());
				// This tag matches the animal AddNewborn stored, so the duplicate toast follows.
				app.Do ("type eartagUKEdit UK999999100001", "type eartagDamEdit UK123456100002");
				Assert.Contains ("toast: This animal has already been entered.", app.Out.ToString ());
				// Even with every other field filled, the save is refused. The title stays and the
				// repository still holds one animal.
				app.Do ("tap dOBButton", "date 2 3 2024", "type breedAutoComplete Hereford (HE)", "tap sexMaleRadioButton", "tap saveRecordButton");
				Assert.Equal ("Animal born into herd", app.Title);
				Assert.Single (app.Repository.GetAllCattle (true));
			}
		}

		[Fact]
		public void MovedOntoAddNeedsTheMovementDate ()
		{
			using (AppDriver app = new AppDriver ()) {
				app.Do ("tap addAnimalMovedOntoButton", "type eartagUKEdit UK765432100007", "tap dOBButton", "date 10 1 2023", "type breedAutoComplete Charolais (CH)",
					"tap sexMaleRadioButton", "type eartagDamEdit UK765432300009", "type movedOntoFromEdit Hill Farm", "type movedOntoByEdit Tom", "tap saveRecordButton");
				Assert.Equal ("Animal moved onto holding", app.Title);
				// The missing movement date is marked invalid and nothing is stored.
				Assert.Equal ("buttonLabelInvalid", app.Style ("movedOntoDateButton"));
				Assert.Empty (app.Repository.GetAllCattle (true));
			}
		}

		[Fact]
		public void ResetEmptiesTheSectionAndUpdateThenRefuses ()
		{
			using (AppDriver app = new AppDriver ()) {
				// Reset empties the dam section, and the update is then refused, leaving the
				// stored dam tag unchanged.
				app.AddNewborn ().Do ("tap viewAnimalsButton", "item 0", "tap updateDamSurrDamSireButton", "tap resetButton", "tap updateRecordButton");
				Assert.Equal ("", app.Text ("eartagDamEdit"));
				Assert.Equal ("Update", app.Title);
				Assert.Equal ("UK123456100002", app.Only.Eartag_Dam);
			}
		}

		[Fact]
		public void NewbornNumbersFollowTheHerdWithTheCheckDigitInSequence ()
		{
			using (AppDriver app = new AppDriver ()) {
				app.AddNewborn ().Do ("tap addAnimalNewBornButton");
				Assert.Equal ("UK999999200002", app.Text ("eartagUKEdit"));
				// Setting the next number to 9 changes the proposed tag to match.
				app.Do ("back", "tap settingsButton", "type nextNewbornNumberEdit 9", "tap saveSettingsButton", "tap addAnimalNewBornButton");
				Assert.Equal ("UK999999200009", app.Text ("eartagUKEdit"));
			}
		}

		[Fact]
		public void SettingsSaveIsRefusedWhileAFieldIsInvalid ()
		{
			using (AppDriver app = new AppDriver ()) {
				// A non-numeric check digit keeps the app on Settings with the label styled
				// invalid.
				app.Do ("tap settingsButton", "type checkDigitEdit x", "tap saveSettingsButton");
				Assert.Equal ("Settings", app.Title);
				Assert.Equal ("invalidFieldLabelTextView", app.Style ("checkDigitLabel"));
				// Once an animal exists, the check digit field is disabled.
				app.Do ("type checkDigitEdit 2", "back").AddNewborn ().Do ("tap settingsButton");
				Assert.False (app.Enabled ("checkDigitEdit"));
				// Both "1" and an empty value are refused for the next newborn number.
				foreach (string number in new[] { "1", "" }) {
					app.Do ("type nextNewbornNumberEdit " + number, "tap saveSettingsButton");
					Assert.Equal ("Settings", app.Title);
					Assert.Equal ("invalidFieldLabelTextView", app.Style ("nextNewbornNumberLabel"));
				}
			}
		}
	}
}
