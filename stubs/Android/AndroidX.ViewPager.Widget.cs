// Stand-in of the AndroidX ViewPager library for the app (005): the pager makes the pages within OffscreenPageLimit
// of the current one through its adapter and raises PageSelected when the current page changes. Nothing scrolls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		internal event Action Changed;

		public abstract int Count { get; }

		public abstract bool IsViewFromObject (View view, Java.Lang.Object @object);

		public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			// The library's base method throws Java's UnsupportedOperationException with this
			// message, while this stub throws NotSupportedException; DestroyItem below does the
			// same.
			throw new NotSupportedException ("Required method instantiateItem was not overridden");
		}

		public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			throw new NotSupportedException ("Required method destroyItem was not overridden");
		}

		public virtual void SetPrimaryItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
		}

		public virtual Java.Lang.ICharSequence GetPageTitleFormatted (int position) => null;

		/// <summary>
		/// On a data change Populate keeps each page already made while its position stays in
		/// range; this stub has no GetItemPosition, so unlike the library it never rebuilds a page
		/// that answers POSITION_NONE.
		/// </summary>
		public void NotifyDataSetChanged () => Changed?.Invoke ();
	}

	public class ViewPager : ViewGroup
	{
		readonly Dictionary<int, Java.Lang.Object> items = new Dictionary<int, Java.Lang.Object> ();
		PagerAdapter adapter;
		int current;
		int offscreenPageLimit = 1;

		public ViewPager (Context context) : base (context)
		{
		}

		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public PagerAdapter Adapter {
			get => adapter;
			set {
				if (adapter != null) {
					adapter.Changed -= Populate;
					foreach (var item in items.ToList ())
						adapter.DestroyItem (this, item.Key, item.Value);
					items.Clear ();
				}
				adapter = value;
				current = 0;
				if (adapter != null)
					adapter.Changed += Populate;
				Populate ();
			}
		}

		public int CurrentItem {
			get => current;
			set => SetCurrentItem (value, true);
		}

		public int OffscreenPageLimit {
			get => offscreenPageLimit;
			set {
				offscreenPageLimit = Math.Max (1, value);
				Populate ();
			}
		}

		public void SetCurrentItem (int item, bool smoothScroll)
		{
			if (adapter == null || adapter.Count == 0)
				return;
			item = Math.Max (0, Math.Min (item, adapter.Count - 1));
			var changed = item != current;
			current = item;
			Populate ();
			if (changed)
				PageSelected?.Invoke (this, new PageSelectedEventArgs (item));
		}

		void Populate ()
		{
			if (adapter == null)
				return;
			var count = adapter.Count;
			foreach (var item in items.Where (i => i.Key >= count || Math.Abs (i.Key - current) > offscreenPageLimit).ToList ()) {
				items.Remove (item.Key);
				adapter.DestroyItem (this, item.Key, item.Value);
			}
			if (count == 0)
				return;
			current = Math.Min (current, count - 1);
			for (var position = Math.Max (0, current - offscreenPageLimit); position <= Math.Min (count - 1, current + offscreenPageLimit); position++)
				if (!items.ContainsKey (position))
					items [position] = adapter.InstantiateItem (this, position);
			adapter.SetPrimaryItem (this, current, items [current]);
		}

		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs (int position)
			{
				Position = position;
			}

			public int Position { get; }
		}
	}
}
