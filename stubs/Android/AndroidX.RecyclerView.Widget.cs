// Stand-in of the AndroidX RecyclerView library for the app (005): every item of the adapter gets a view holder,
// bound and added as a child, and any change the adapter reports binds the list again. There is no viewport:
// the list counts as scrolled to the position last scrolled to, and SmoothScrollToPosition tells the scroll
// listeners as a fling would (settling, scrolled, idle).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	public class RecyclerView : ViewGroup
	{
		public const int ScrollStateIdle = 0;
		public const int ScrollStateDragging = 1;
		public const int ScrollStateSettling = 2;

		readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener> ();
		readonly List<ViewHolder> holders = new List<ViewHolder> ();
		Adapter adapter;
		LayoutManager layoutManager;
		int scrolledTo;

		public RecyclerView (Context context) : base (context)
		{
		}

		public RecyclerView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected RecyclerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual Adapter GetAdapter () => adapter;

		public virtual void SetAdapter (Adapter value)
		{
			if (adapter != null)
				adapter.Changed -= Rebind;
			adapter = value;
			if (adapter != null)
				adapter.Changed += Rebind;
			scrolledTo = 0;
			Rebind ();
		}

		public LayoutManager GetLayoutManager () => layoutManager;

		public virtual void SetLayoutManager (LayoutManager layout) => layoutManager = layout;

		public void AddOnScrollListener (OnScrollListener listener) => scrollListeners.Add (listener);

		public void RemoveOnScrollListener (OnScrollListener listener) => scrollListeners.Remove (listener);

		public bool CanScrollVertically (int direction)
		{
			var count = adapter?.ItemCount ?? 0;
			return direction > 0 ? scrolledTo < count - 1 : direction < 0 && scrolledTo > 0;
		}

		public void SmoothScrollToPosition (int position)
		{
			var count = adapter?.ItemCount ?? 0;
			position = Math.Max (0, Math.Min (position, count - 1));
			var dy = position - scrolledTo;
			scrolledTo = position;
			foreach (var listener in scrollListeners.ToList ())
				listener.OnScrollStateChanged (this, ScrollStateSettling);
			foreach (var listener in scrollListeners.ToList ())
				listener.OnScrolled (this, 0, dy);
			foreach (var listener in scrollListeners.ToList ())
				listener.OnScrollStateChanged (this, ScrollStateIdle);
		}

		/// <summary>
		/// Holders are made for every item whether or not a layout manager is set; AndroidX lays
		/// out and binds nothing without one.
		/// </summary>
		void Rebind ()
		{
			foreach (var holder in holders) {
				RemoveView (holder.ItemView);
				adapter?.OnViewRecycled (holder);
			}
			holders.Clear ();
			if (adapter == null)
				return;
			for (var position = 0; position < adapter.ItemCount; position++) {
				var holder = adapter.OnCreateViewHolder (this, adapter.GetItemViewType (position));
				holder.AdapterPosition = position;
				adapter.OnBindViewHolder (holder, position);
				holders.Add (holder);
				AddView (holder.ItemView);
			}
		}

		public abstract class Adapter : Java.Lang.Object
		{
			internal event Action Changed;

			protected Adapter ()
			{
			}

			protected Adapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			public abstract int ItemCount { get; }

			public virtual int GetItemViewType (int position) => 0;

			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);

			public abstract void OnBindViewHolder (ViewHolder holder, int position);

			public virtual void OnViewRecycled (Java.Lang.Object holder)
			{
			}

			public void NotifyDataSetChanged () => Changed?.Invoke ();

			public void NotifyItemChanged (int position) => Changed?.Invoke ();

			public void NotifyItemInserted (int position) => Changed?.Invoke ();

			public void NotifyItemRemoved (int position) => Changed?.Invoke ();

			public void NotifyItemMoved (int fromPosition, int toPosition) => Changed?.Invoke ();

			public void NotifyItemRangeChanged (int positionStart, int itemCount) => Changed?.Invoke ();

			public void NotifyItemRangeInserted (int positionStart, int itemCount) => Changed?.Invoke ();

			public void NotifyItemRangeRemoved (int positionStart, int itemCount) => Changed?.Invoke ();
		}

		public abstract class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder (View itemView)
			{
				ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException ("itemView may not be null");
			}

			public View ItemView { get; }

			public int AdapterPosition { get; internal set; } = -1;
		}

		public abstract class LayoutManager : Java.Lang.Object
		{
		}

		public abstract class OnScrollListener : Java.Lang.Object
		{
			public virtual void OnScrollStateChanged (RecyclerView recyclerView, int newState)
			{
			}

			public virtual void OnScrolled (RecyclerView recyclerView, int dx, int dy)
			{
			}
		}
	}

	public class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Horizontal = 0;
		public const int Vertical = 1;

		/// <summary>
		/// reverseLayout is dropped here, while AndroidX lays the items out from the end when it is
		/// true.
		/// </summary>
		public LinearLayoutManager (Context context, int orientation, bool reverseLayout)
		{
			Orientation = orientation;
		}

		public int Orientation { get; set; }
	}
}
