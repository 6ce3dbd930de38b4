// Stand-in for the Android host: the device that runs the app, takes a user's commands and prints each screen.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace Device
{
	public class Device
	{
		readonly string dataFolder;
		readonly TextWriter output;
		readonly TextWriter error;

		public Device (string dataFolder, TextWriter output, TextWriter error)
		{
			this.dataFolder = dataFolder;
			this.output = output;
			this.error = error;
		}

		public bool Running {
			get { return Host.Top != null; }
		}

		/// <summary>
		/// Makes the app's Application, starts its main launcher activity and prints the screen.
		/// </summary>
		public void Start ()
		{
			Host.Boot (Assembly.Load ("BovineHerdRegister"), dataFolder, output, error);
			PrintScreen ();
		}

		/// <summary>
		/// Runs one command line, then prints the screen.
		/// </summary>
		public void Execute (string line)
		{
			string[] words = line.Trim ().Split (' ', 2);
			string argument = words.Length > 1 ? words [1].Trim () : "";
			string message = null;
			switch (words [0]) {
			case "tap":
				message = tap (argument, false);
				break;
			case "longtap":
				message = tap (argument, true);
				break;
			case "type":
				message = type (argument);
				break;
			case "item":
				message = item (argument);
				break;
			case "date":
				message = date (argument);
				break;
			case "contact":
				message = contact (argument);
				break;
			case "back":
				back ();
				break;
			case "screen":
			case "":
				break;
			case "quit":
				Host.Stack.Clear ();
				return;
			default:
				message = "unknown command: " + words [0] + " (tap, longtap, type, item, date, contact, back, screen, quit)";
				break;
			}
			if (message != null)
				output.WriteLine (message);
			PrintScreen ();
		}

		/// <summary>
		/// The shown view with this id on the screen that takes the taps: the shown dialog, else the activity.
		/// </summary>
		public View Find (string id)
		{
			Window window = TopWindow;
			if (window == null)
				return null;
			return Host.Views (window.Content).FirstOrDefault (v => v.Id != 0 && Host.Resources.IdName (v.Id) == id && v.IsShown);
		}

		static Dialog shownDialog {
			get { return Host.Top?.Window.Dialogs.LastOrDefault (d => d.IsShowing); }
		}

		static Window TopWindow {
			get {
				if (Host.Mail != null || Host.Contacts.IsOpen || Host.Top == null)
					return null;
				return shownDialog?.Window ?? Host.Top.Window;
			}
		}

		string tap (string id, bool longTap)
		{
			View view = Find (id);
			if (view == null)
				return "no view " + id + " on this screen";
			// On a real screen a touch on a disabled view just does nothing; here tap reports it
			// and stops.
			if (!view.Enabled)
				return id + " is disabled";
			if (longTap)
				view.PerformLongClick ();
			else
				view.PerformClick ();
			return null;
		}

		string type (string argument)
		{
			string[] words = argument.Split (' ', 2);
			if (!(Find (words [0]) is EditText edit))
				return "no edit field " + words [0] + " on this screen";
			if (!edit.RequestFocus ())
				return words [0] + " can't take the focus";
			if (!edit.Enabled)
				return words [0] + " is disabled";
			edit.Text = words.Length > 1 ? words [1].Replace ("\\n", "\n") : "";
			return null;
		}

		string item (string argument)
		{
			ListView list = TopWindow == null ? null : Host.Views (TopWindow.Content).OfType<ListView> ().FirstOrDefault (l => l.IsShown);
			int position;
			if (list == null || list.Adapter == null)
				return "no list on this screen";
			if (!int.TryParse (argument, out position) || position < 0 || position >= list.Adapter.Count)
				return "no row " + argument + " in the list";
			list.PerformItemClick (null, position, position);
			return null;
		}

		string date (string argument)
		{
			string[] parts = argument.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			int day = 0, month = 0, year = 0;
			if (!(shownDialog is DatePickerDialog picker) || TopWindow == null)
				return "no date picker on this screen";
			// Unlike Android's picker, which offers only days that exist in the chosen month, any
			// day from 1 to 31 passes with any month.
			if (parts.Length != 3 || !int.TryParse (parts [0], out day) || !int.TryParse (parts [1], out month) || !int.TryParse (parts [2], out year)
				|| day < 1 || day > 31 || month < 1 || month > 12 || year < 1)
				return "date D M YYYY, e.g. date 5 3 2024";
			picker.SetDate (year, month - 1, day);
			return null;
		}

		string contact (string argument)
		{
			if (!Host.Contacts.IsOpen)
				return "the contacts app is not open";
			string[] parts = argument.Split ('|');
			Host.Contacts.Pick (parts [0].Trim (), parts.Length > 1 ? parts [1].Trim () : "");
			return null;
		}

		void back ()
		{
			if (Host.Mail != null)
				Host.CloseMail ();
			else if (Host.Contacts.IsOpen)
				Host.Contacts.Pick (null, null);
			else if (shownDialog != null) {
				if (shownDialog.Cancelable)
					shownDialog.Dismiss ();
				else
					output.WriteLine ("this dialog is not closed by back");
			} else
				Host.Top.Finish ();
		}

		public void PrintScreen ()
		{
			if (Host.Top == null) {
				output.WriteLine ("== the app is closed");
				return;
			}
			if (Host.Mail != null) {
				printMail (Host.Mail);
				return;
			}
			if (Host.Contacts.IsOpen) {
				output.WriteLine ("== Contacts: pick one (contact NAME | ADDRESS) or back");
				return;
			}
			output.WriteLine ("== " + Host.Top.Title);
			printViews (Host.Top.Window.Content, "  ");
			Dialog dialog = shownDialog;
			if (dialog is DatePickerDialog picker)
				output.WriteLine ("-- date picker: " + picker.DayOfMonth + " " + (picker.MonthOfYear + 1) + " " + picker.Year + " (date D M YYYY)");
			else if (dialog != null) {
				output.WriteLine ("-- dialog: " + (dialog.Title ?? "").Replace ("\n", "\\n"));
				printViews (dialog.Window.Content, "  ");
			}
		}

		void printViews (View root, string indent)
		{
			if (root == null)
				return;
			foreach (View view in Host.Views (root).Where (v => !(v is ViewGroup) || v is ListView).Where (v => v.IsShown)) {
				string line = indent + Host.Resources.IdName (view.Id) + " " + view.GetType ().Name;
				if (view is TextView text) {
					line += " \"" + text.Text.Replace ("\n", "\\n") + "\"";
					if (text.TextAppearance != 0)
						line += " (" + Host.Resources.StyleName (text.TextAppearance) + ")";
				}
				if (view is CompoundButton button && button.Checked)
					line += " checked";
				if (!view.Enabled)
					line += " disabled";
				if (view.IsFocused)
					line += " focused";
				output.WriteLine (line);
				if (view is ListView list && list.Adapter != null)
					printRows (list.Adapter, list, indent + "  row ", "");
				if (view is AutoCompleteTextView box && box.IsFocused && box.Adapter != null)
					printRows (box.Adapter, null, indent + "  suggestion ", box.Text);
			}
		}

		void printRows (BaseAdapter adapter, ViewGroup parent, string prefix, string filter)
		{
			for (int position = 0; position < adapter.Count; position++) {
				View row = adapter.GetView (position, null, parent);
				string text = string.Join (" | ", Host.Views (row).OfType<TextView> ().Select (t => t.Text));
				// Suggestions are filtered here by any word of the row starting with the typed
				// text, ignoring case, not by the adapter's own filter as on Android. With empty
				// text every row is shown.
				if (text.Split (' ').Any (word => word.StartsWith (filter, StringComparison.OrdinalIgnoreCase)))
					output.WriteLine (prefix + position + ": " + text);
			}
		}

		void printMail (Intent mail)
		{
			output.WriteLine ("== Mail: " + mail.Action + ", type " + mail.Type);
			foreach (var extra in mail.ExtraValues) {
				string value = extra.Value is string[] list ? "[" + string.Join (", ", list) + "]" : extra.Value.ToString ().Replace ("\n", "\\n");
				output.WriteLine ("  " + extra.Key + ": " + value);
				if (extra.Value is Android.Net.Uri uri && uri.ToString ().StartsWith ("file://"))
					output.WriteLine ("  attached file: " + uri.ToString ().Substring (7));
			}
			output.WriteLine ("  (back returns to the app)");
		}
	}
}
