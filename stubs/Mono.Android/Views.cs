// Stand-in for the Android host: the Android.Views types that the app calls (views, focus, events, inflating).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public enum WindowFeatures
	{
		NoTitle = 1
	}

	public class View : Java.Lang.Object
	{
		public int Id { get; set; }

		public ViewGroup Parent { get; internal set; }

		public ViewStates Visibility { get; set; }

		public bool Enabled { get; set; } = true;

		/// <summary>
		/// Stand-in: the window (activity or dialog) whose root this view is; it holds the focus.
		/// </summary>
		public AndroidStandIn.Window Window { get; internal set; }

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<FocusChangeEventArgs> FocusChange;

		public class LongClickEventArgs : EventArgs
		{
		}

		public class FocusChangeEventArgs : EventArgs
		{
		}

		AndroidStandIn.Window RootWindow {
			get {
				View view = this;
				while (view.Parent != null)
					view = view.Parent;
				return view.Window;
			}
		}

		/// <summary>
		/// Never checks that the view sits in a window, so a detached view whose whole chain is
		/// visible counts as shown, unlike Android.
		/// </summary>
		public bool IsShown {
			get {
				for (View view = this; view != null; view = view.Parent)
					if (view.Visibility != ViewStates.Visible)
						return false;
				return true;
			}
		}

		public bool IsFocused {
			get { return RootWindow?.Focused == this; }
		}

		/// <summary>
		/// In touch mode only an edit field takes the focus, and only while it is shown and enabled.
		/// </summary>
		public bool RequestFocus ()
		{
			AndroidStandIn.Window window = RootWindow;
			if (window == null || !(this is EditText) || !IsShown || !Enabled)
				return false;
			View old = window.Focused;
			if (old == this)
				return true;
			window.Focused = this;
			if (old != null)
				old.FocusChange?.Invoke (old, new FocusChangeEventArgs ());
			FocusChange?.Invoke (this, new FocusChangeEventArgs ());
			return true;
		}

		internal virtual void Toggle ()
		{
		}

		public bool PerformClick ()
		{
			Toggle ();
			Click?.Invoke (this, EventArgs.Empty);
			return Click != null;
		}

		public bool PerformLongClick ()
		{
			LongClick?.Invoke (this, new LongClickEventArgs ());
			return LongClick != null;
		}

		public virtual View FindViewById (int id)
		{
			return Id == id ? this : null;
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T)FindViewById (id);
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public int ChildCount {
			get { return children.Count; }
		}

		public View GetChildAt (int index)
		{
			return children [index];
		}

		public void AddView (View child)
		{
			child.Parent = this;
			children.Add (child);
		}

		public override View FindViewById (int id)
		{
			if (Id == id)
				return this;
			foreach (View child in children) {
				View found = child.FindViewById (id);
				if (found != null)
					return found;
			}
			return null;
		}
	}

	public class LayoutInflater : Java.Lang.Object
	{
		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			View view = AndroidStandIn.Host.Resources.Inflate (resource);
			if (root != null && attachToRoot)
				root.AddView (view);
			// Returns the inflated view even when it is attached, where Android returns root in
			// that case.
			return view;
		}
	}
}
