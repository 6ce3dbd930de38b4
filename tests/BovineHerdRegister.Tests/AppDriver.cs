using System;
using System.IO;
using System.Linq;
using AndroidStandIn;
using Android.Widget;
using BovineHerdRegister;
using BovineHerdRegister.DataAccess;
using BovineHerdRegister.DataModels;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace BovineHerdRegister.Tests
{
	/// <summary>
	/// Runs the app on the device in a fresh data folder, as a user does, and reads what it left.
	/// </summary>
	public sealed class AppDriver : IDisposable
	{
		public readonly string Data = Path.Combine (Path.GetTempPath (), "herd-test-" + Guid.NewGuid ().ToString ("N"));
		public readonly StringWriter Out = new StringWriter ();
		public readonly StringWriter Log = new StringWriter ();
		public Device.Device Device;

		public AppDriver (bool acceptEula = true)
		{
			Restart ();
			if (acceptEula)
				Do ("tap acceptButton");
		}

		public void Restart ()
		{
			Device = new Device.Device (Data, Out, Log);
			Device.Start ();
		}

		public AppDriver Do (params string[] commands)
		{
			foreach (string command in commands)
				Device.Execute (command);
			return this;
		}

		public string Title => Host.Top?.Title;

		public string Text (string id) => ((TextView)Device.Find (id)).Text;

		public string Style (string id) => Host.Resources.StyleName (((TextView)Device.Find (id)).TextAppearance);

		public bool Enabled (string id) => Device.Find (id).Enabled;

		public ICattleRepository Repository => ((BovineHerdRegisterApplication)Host.Application).CattleRepository;

		/// <summary>
		/// Fails the test unless the repository returns exactly one animal, and gives that animal.
		/// </summary>
		public Cattle Only => Assert.Single (Repository.GetAllCattle (true));

		/// <summary>
		/// From Home: adds a newborn from the given dam, with the pre-filled eartag.
		/// </summary>
		public AppDriver AddNewborn (string dam = "UK123456100002", string breed = "Hereford (HE)")
		{
			// The date command takes day, month and year, so this animal's date of birth is stored
			// as 01/03/2024.
			return Do ("tap addAnimalNewBornButton", "tap dOBButton", "date 1 3 2024", "tap birthNotifyCheckbox",
				"type breedAutoComplete " + breed, "tap sexFemaleRadioButton", "type eartagDamEdit " + dam, "tap saveRecordButton");
		}

		public void Dispose ()
		{
			if (Directory.Exists (Data))
				Directory.Delete (Data, true);
		}
	}
}
