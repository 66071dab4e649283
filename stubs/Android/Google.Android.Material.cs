// Stand-in of the Material Components library for the app (005): the bottom navigation bar and the tabs over a
// pager. Tapping a tab is setting SelectedItemId (bar) or Tab.Select() (tabs), as on Android.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;

namespace Google.Android.Material.BottomNavigation
{
	public static class LabelVisibilityMode
	{
		public const int LabelVisibilityAuto = -1;
		public const int LabelVisibilitySelected = 0;
		public const int LabelVisibilityLabeled = 1;
		public const int LabelVisibilityUnlabeled = 2;
	}

	public class BottomNavigationView : FrameLayout
	{
		readonly IMenu menu = new global::Android.Views.Menu ();
		int selectedItemId;

		public BottomNavigationView (Context context) : base (context)
		{
		}

		public BottomNavigationView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

		// The items of the inflated menu file; with no file, they appear as the app looks them up by id.
		public IMenu Menu => menu;

		public ColorStateList ItemIconTintList { get; set; }

		public ColorStateList ItemTextColor { get; set; }

		public int LabelVisibilityMode { get; set; } = BottomNavigation.LabelVisibilityMode.LabelVisibilityAuto;

		// Adds the menu file's items, each with its item view (found by the item's id), as the bar does on Android.
		public void InflateMenu (int resId)
		{
			var before = menu.Size ();
			new MenuInflater (Context).Inflate (resId, menu);
			for (var i = before; i < menu.Size (); i++)
				AddView (new BottomNavigationItemView (Context) { Id = menu.GetItem (i).ItemId });
		}

		// Until a tab is picked the first item is the selected one.
		public int SelectedItemId {
			get => selectedItemId != 0 || menu.Size () == 0 ? selectedItemId : menu.GetItem (0).ItemId;
			set {
				var args = new NavigationItemSelectedEventArgs (true, menu.FindItem (value));
				NavigationItemSelected?.Invoke (this, args);
				if (args.Handled)
					selectedItemId = value;
			}
		}

		public class NavigationItemSelectedEventArgs : EventArgs
		{
			public NavigationItemSelectedEventArgs (bool handled, IMenuItem item)
			{
				Handled = handled;
				Item = item;
			}

			public bool Handled { get; set; }

			public IMenuItem Item { get; }
		}
	}

	public class BottomNavigationItemView : FrameLayout
	{
		public BottomNavigationItemView (Context context) : base (context)
		{
		}
	}
}

namespace Google.Android.Material.Tabs
{
	// One tab per page of the pager, titled by its adapter; selecting a tab shows its page.
	public class TabLayout : HorizontalScrollView
	{
		ViewPager viewPager;

		public TabLayout (Context context) : base (context)
		{
		}

		public TabLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public void SetupWithViewPager (ViewPager viewPager) => this.viewPager = viewPager;

		public int TabCount => viewPager?.Adapter?.Count ?? 0;

		public Tab GetTabAt (int index) => index >= 0 && index < TabCount ? new Tab (viewPager, index) : null;

		public sealed class Tab : Java.Lang.Object
		{
			readonly ViewPager viewPager;

			internal Tab (ViewPager viewPager, int position)
			{
				this.viewPager = viewPager;
				Position = position;
			}

			public int Position { get; }

			public string Text => viewPager.Adapter.GetPageTitleFormatted (Position)?.ToString ();

			public bool IsSelected => viewPager.CurrentItem == Position;

			public void Select () => viewPager.CurrentItem = Position;
		}
	}
}

namespace Google.Android.Material.Snackbar
{
	// Named by a using line of the app only.
	public sealed class Snackbar : Java.Lang.Object
	{
		Snackbar ()
		{
		}
	}
}
