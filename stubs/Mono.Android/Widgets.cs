// Stand-in for the Android host: the Android.Widget types that the app calls.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		string text = "";

		public enum BufferType
		{
			Normal,
			Spannable,
			Editable
		}

		public string Text {
			get { return text; }
			set { text = value ?? ""; }
		}

		/// <summary>
		/// Stand-in: the style that SetTextAppearance applied last (0 for none).
		/// </summary>
		public int TextAppearance { get; private set; }

		public void SetText (string text, BufferType type)
		{
			Text = text;
		}

		/// <summary>
		/// Only records the style id and applies none of its attributes, where Android sets the
		/// text color, size and typeface from the style.
		/// </summary>
		public void SetTextAppearance (Context context, int resId)
		{
			AndroidStandIn.Host.Resources.StyleName (resId);
			TextAppearance = resId;
		}
	}

	public class EditText : TextView
	{
	}

	public class AutoCompleteTextView : EditText
	{
		public BaseAdapter Adapter { get; set; }
	}

	public class Button : TextView
	{
	}

	public class CompoundButton : Button
	{
		bool isChecked;

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public class CheckedChangeEventArgs : EventArgs
		{
		}

		public bool Checked {
			get { return isChecked; }
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs ());
				if (value && Parent is RadioGroup group)
					group.CheckOnly (this);
			}
		}

		internal override void Toggle ()
		{
			Checked = !Checked;
		}
	}

	public class CheckBox : CompoundButton
	{
	}

	public class RadioButton : CompoundButton
	{
		internal override void Toggle ()
		{
			Checked = true;
		}
	}

	public class RelativeLayout : ViewGroup
	{
	}

	public class LinearLayout : ViewGroup
	{
	}

	public class FrameLayout : ViewGroup
	{
	}

	public class ScrollView : FrameLayout
	{
	}

	public class RadioGroup : LinearLayout
	{
		internal void CheckOnly (CompoundButton checkedButton)
		{
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt (i) is CompoundButton button && button != checkedButton)
					button.Checked = false;
		}
	}

	public class AdapterView : ViewGroup
	{
		public event EventHandler<ItemClickEventArgs> ItemClick;

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (int position)
			{
				Position = position;
			}

			public int Position { get; }
		}

		public bool PerformItemClick (View view, int position, long id)
		{
			ItemClick?.Invoke (this, new ItemClickEventArgs (position));
			return ItemClick != null;
		}
	}

	public class ListView : AdapterView
	{
		public BaseAdapter Adapter { get; set; }
	}

	public abstract class BaseAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }

		public abstract Java.Lang.Object GetItem (int position);

		public abstract long GetItemId (int position);

		public abstract View GetView (int position, View convertView, ViewGroup parent);
	}

	public class ArrayAdapter<T> : BaseAdapter
	{
		readonly Context context;
		readonly int resource;
		readonly IList<T> objects;

		public ArrayAdapter (Context context, int textViewResourceId, T[] objects)
		{
			this.context = context;
			this.resource = textViewResourceId;
			this.objects = objects;
		}

		public override int Count {
			get { return objects.Count; }
		}

		public override Java.Lang.Object GetItem (int position)
		{
			// Always null, where Android's ArrayAdapter returns the object at that position.
			return null;
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			TextView view = (TextView)(convertView ?? new LayoutInflater ().Inflate (resource, parent, false));
			view.Text = objects [position].ToString ();
			return view;
		}
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1
	}

	public class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast (string text)
		{
			this.text = text;
		}

		public static Toast MakeText (Context context, string text, ToastLength duration)
		{
			return new Toast (text);
		}

		public void Show ()
		{
			AndroidStandIn.Host.Out.WriteLine ("toast: " + text);
		}
	}
}
