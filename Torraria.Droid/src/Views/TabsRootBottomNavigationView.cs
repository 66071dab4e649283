/*
 * Wraps a Material BottomNavigationView, created in code, inside a RelativeLayout and styles it
 * once in Initialize. Callers add items through SetMenuItem, read or set the selection through
 * SelectedItemId, or reach the inner view directly through the BottomNavigationView property. All
 * three constructors keep the context and run Initialize, so the inner view exists before any
 * member uses it.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Widget;

using Torraria.Droid.Helpers;

using Google.Android.Material.BottomNavigation;

namespace Torraria.Droid.Views
{
	public class TabsRootBottomNavigationView : RelativeLayout
	{
		readonly Context _context;
		BottomNavigationView _bottomNavigationMenu;

		public BottomNavigationView BottomNavigationView { get; set; }

		public int SelectedItemId
		{
			get => _bottomNavigationMenu.SelectedItemId;
			set => _bottomNavigationMenu.SelectedItemId = value;
		}

		public TabsRootBottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			_context = context;
			Initialize();
		}

		public TabsRootBottomNavigationView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			_context = context;
			Initialize();
		}

		public TabsRootBottomNavigationView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			_context = context;
			Initialize();
		}

		void Initialize()
		{
			_bottomNavigationMenu = new BottomNavigationView(_context);
			_bottomNavigationMenu.Elevation = 16;
			_bottomNavigationMenu.SetBackgroundColor(ColorHelper.White);

			// A ColorStateList picks the first state set that matches, so checked items get the
			// selected colour and the empty set catches every other item.
			int[][] states = new int[][]{
				new int[] { global::Android.Resource.Attribute.StateChecked },
				new int[] { }
			};

			int[] colors = new int[]{
				(int)ColorHelper.GetColorFromResource(Resource.Color.ic_tab_selected),
				(int)ColorHelper.GetColorFromResource(Resource.Color.ic_tab_normal)
			};

			ColorStateList colorStateList = new ColorStateList(states, colors);

			_bottomNavigationMenu.ItemTextColor = colorStateList;
			// The same list tints both labels and icons, keeping them in step.
			_bottomNavigationMenu.ItemIconTintList = colorStateList;
			_bottomNavigationMenu.LabelVisibilityMode = LabelVisibilityMode.LabelVisibilityLabeled;

			AddView(_bottomNavigationMenu);
			BottomNavigationView = _bottomNavigationMenu;
		}

		public void SetMenuItem(int resourceId)
		{
			_bottomNavigationMenu.InflateMenu(resourceId);
		}
	}
}
