// Stand-in of the AndroidX AppCompat library for the app (005): the activity with its support action bar (a toolbar
// that shows the options menu), the toolbar and the search view.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : FragmentActivity
	{
		public AppCompatActivity ()
		{
		}

		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public ActionBar SupportActionBar { get; private set; }

		public void SetSupportActionBar (AndroidX.AppCompat.Widget.Toolbar toolbar)
		{
			SupportActionBar = toolbar == null ? null : new ActionBar (toolbar);
			// As AppCompat: the new action bar gets the options menu built again.
			InvalidateOptionsMenu ();
		}

		// The options menu is shown in the toolbar set as the support action bar.
		public override void InvalidateOptionsMenu ()
		{
			base.InvalidateOptionsMenu ();
			if (SupportActionBar != null)
				SupportActionBar.Toolbar.Menu = OptionsMenu;
		}
	}

	public class ActionBar : Java.Lang.Object
	{
		public const int DisplayHomeAsUp = 4;

		internal ActionBar (AndroidX.AppCompat.Widget.Toolbar toolbar)
		{
			Toolbar = toolbar;
		}

		internal AndroidX.AppCompat.Widget.Toolbar Toolbar { get; }

		public int DisplayOptions { get; set; }

		public string Title {
			get => Toolbar.Title;
			set => Toolbar.Title = value;
		}

		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp)
		{
			DisplayOptions = showHomeAsUp ? DisplayOptions | DisplayHomeAsUp : DisplayOptions & ~DisplayHomeAsUp;
		}
	}
}

namespace AndroidX.AppCompat.Widget
{
	public class Toolbar : ViewGroup
	{
		public Toolbar (Context context) : base (context)
		{
		}

		public Toolbar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public IMenu Menu { get; internal set; }

		public string Title { get; set; }
	}

	public class SearchView : LinearLayout
	{
		IOnQueryTextListener listener;

		public SearchView (Context context) : base (context)
		{
		}

		public SearchView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public bool Iconified { get; set; } = true;

		public string QueryHint { get; set; }

		public string Query { get; private set; } = "";

		public void SetOnQueryTextListener (IOnQueryTextListener listener) => this.listener = listener;

		// Typing tells the listener of the change; submit (the keyboard's search key) tells it of the submit too.
		public void SetQuery (string query, bool submit)
		{
			Query = query ?? "";
			listener?.OnQueryTextChange (Query);
			if (submit)
				listener?.OnQueryTextSubmit (Query);
		}

		public interface IOnQueryTextListener : IJavaObject
		{
			bool OnQueryTextChange (string newText);
			bool OnQueryTextSubmit (string query);
		}
	}
}

namespace AndroidX.AppCompat.Content.Res
{
	// Named by a using line of the app only.
	public static class AppCompatResources
	{
	}
}
