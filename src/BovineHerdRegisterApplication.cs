using System;
using Android.App;
using Android.Runtime;
using BovineHerdRegister.DataAccess;

namespace BovineHerdRegister
{
	/// <summary>
	/// The app's Application: holds the one cattle repository that the screens share.
	/// </summary>
	[Application]
	public class BovineHerdRegisterApplication : Application
	{
		public ICattleRepository CattleRepository { get; private set; }

		public BovineHerdRegisterApplication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override void OnCreate ()
		{
			base.OnCreate ();

			CattleRepository = new OrmCattleRepository (this);
		}
	}
}
