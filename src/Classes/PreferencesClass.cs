/*
 * Typed get and set wrappers around the app's default shared preferences. One editor is created in
 * the constructor and reused by every setter. Each setter commits right after its put, so the
 * value is written before the setter returns. Getters return the given default when the key is
 * missing.
 */
using Android.Content;
using Android.Preferences;

namespace BovineHerdRegister.Classes
{
	public class PreferencesClass
	{

		private Context context;
		private ISharedPreferences preferences;
		private ISharedPreferencesEditor editor;

		public PreferencesClass (Context context)
		{
			this.context = context;
			this.preferences = PreferenceManager.GetDefaultSharedPreferences(context);
			// This single editor is shared by all setters for the life of the object.
			this.editor = this.preferences.Edit();
		}

		//Get and Set methods for string values
		public string GetStringPref (string prefName, string defaultValue)
		{  
			return this.preferences.GetString(prefName, defaultValue);
		}  
		   
		public void SetStringPref (string prefName, string prefValue)
		{  
			this.editor.PutString(prefName, prefValue);
			// Commit writes synchronously; its boolean success result is discarded.
			this.editor.Commit();
		}

		//Get and Set methods for int values
		public int GetIntPref (string prefName, int defaultValue)
		{  
			return this.preferences.GetInt(prefName, defaultValue);
		}  
		   
		public void SetIntPref (string prefName, int prefValue)
		{  
			this.editor.PutInt(prefName, prefValue);
			this.editor.Commit();
		}

		//Get and Set methods for bool values
		public bool GetBoolPref (string prefName, bool defaultValue)
		{  
			return this.preferences.GetBoolean(prefName, defaultValue);
		}  
		   
		public void SetBoolPref (string prefName, bool prefValue)
		{  
			this.editor.PutBoolean(prefName, prefValue);
			this.editor.Commit();
		}

	}
}
