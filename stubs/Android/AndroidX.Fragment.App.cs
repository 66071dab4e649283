// Stand-in of the AndroidX Fragment library for the app (005): fragments, their manager and the activity that hosts them.
// A committed transaction runs at once: an added fragment is brought up to its host's state (OnAttach, OnCreate,
// OnCreateView with its view put into the container of its id, OnViewCreated, OnStart, OnResume) and a removed one
// is taken down again; fragments removed on the back stack keep their instance and come back on PopBackStack.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;

namespace AndroidX.Fragment.App
{
	public class Fragment : Java.Lang.Object
	{
		internal enum State { Initializing, Created, ViewCreated, Started, Resumed }

		FragmentManager childManager;

		public Fragment ()
		{
		}

		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal State LifecycleState { get; private set; }

		public FragmentActivity Activity => FragmentManager?.HostActivity;

		public Context Context => Activity;

		public Resources Resources => (Context ?? throw new Java.Lang.IllegalStateException ("Fragment " + this + " not attached to a context.")).Resources;

		public View View { get; private set; }

		public Bundle Arguments { get; set; }

		public FragmentManager FragmentManager { get; internal set; }

		public FragmentManager ParentFragmentManager => FragmentManager;

		public FragmentManager ChildFragmentManager => childManager ??= new FragmentManager (this);

		public Fragment ParentFragment => FragmentManager?.HostFragment;

		public LayoutInflater LayoutInflater => LayoutInflater.From (Context);

		public bool HasOptionsMenu { get; set; }

		public bool MenuVisibility { get; set; } = true;

		// Set by a pager adapter: true on the page shown.
		public bool UserVisibleHint { get; set; } = true;

		// The pager container and position of a page fragment (FragmentStatePagerAdapter).
		internal (int, int)? PagerPage { get; set; }

		public int Id { get; internal set; }

		public string Tag { get; internal set; }

		public bool IsAdded => FragmentManager?.Fragments.Contains (this) == true;

		public bool IsResumed => LifecycleState == State.Resumed;

		public virtual void OnAttach (Context context)
		{
		}

		public virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

		public virtual void OnViewCreated (View view, Bundle savedInstanceState)
		{
		}

		public virtual void OnStart ()
		{
		}

		public virtual void OnResume ()
		{
		}

		public virtual void OnPause ()
		{
		}

		public virtual void OnStop ()
		{
		}

		public virtual void OnDestroyView ()
		{
		}

		public virtual void OnDestroy ()
		{
		}

		public virtual void OnDetach ()
		{
		}

		public virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		public virtual void OnLowMemory ()
		{
		}

		public virtual void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
		}

		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		internal void MoveTo (State target)
		{
			while (LifecycleState < target) {
				switch (LifecycleState) {
				case State.Initializing:
					OnAttach (Context);
					// Every callback here gets a null Bundle, so nothing saved comes back, whereas
					// AndroidX passes a recreated fragment its saved state.
					OnCreate (null);
					break;
				case State.Created:
					var container = Id != 0 ? FragmentManager.ContainerFor (Id) : null;
					var view = OnCreateView (LayoutInflater, container, null);
					View = view;
					if (view != null) {
						container?.AddView (view);
						OnViewCreated (view, null);
						RestorePages (view);
					}
					ViewCreated ();
					break;
				case State.ViewCreated:
					OnStart ();
					Started ();
					break;
				case State.Started:
					OnResume ();
					break;
				}
				LifecycleState++;
				childManager?.DispatchHostState ();
			}
			while (LifecycleState > target) {
				childManager?.MoveAll (LifecycleState - 1);
				switch (LifecycleState) {
				case State.Resumed:
					OnPause ();
					break;
				case State.Started:
					OnStop ();
					Stopped ();
					break;
				case State.ViewCreated:
					OnDestroyView ();
					SavePages (View);
					View?.Parent?.RemoveView (View);
					ViewDestroyed ();
					View = null;
					break;
				case State.Created:
					OnDestroy ();
					OnDetach ();
					break;
				}
				LifecycleState--;
			}
		}

		// As Android's saved view state of a fragment whose view goes while it stays (on the back stack): a pager with
		// an id comes back at the page it showed.
		readonly Dictionary<int, int> savedPages = new Dictionary<int, int> ();

		void SavePages (View view)
		{
			if (view is AndroidX.ViewPager.Widget.ViewPager pager && pager.Id != 0)
				savedPages [pager.Id] = pager.CurrentItem;
			if (view is ViewGroup group)
				for (var i = 0; i < group.ChildCount; i++)
					SavePages (group.GetChildAt (i));
		}

		void RestorePages (View view)
		{
			foreach (var saved in savedPages)
				if (view.FindViewById<AndroidX.ViewPager.Widget.ViewPager> (saved.Key) is AndroidX.ViewPager.Widget.ViewPager pager && pager.Adapter != null && pager.CurrentItem != saved.Value)
					pager.SetCurrentItem (saved.Value, false);
			savedPages.Clear ();
		}

		internal virtual void ViewCreated ()
		{
		}

		internal virtual void Started ()
		{
		}

		internal virtual void Stopped ()
		{
		}

		internal virtual void ViewDestroyed ()
		{
		}

		internal IEnumerable<Fragment> WithMenus ()
		{
			if (LifecycleState < State.Created)
				yield break;
			if (HasOptionsMenu && MenuVisibility)
				yield return this;
			if (childManager != null)
				foreach (var child in childManager.Fragments.SelectMany (f => f.WithMenus ()))
					yield return child;
		}
	}

	// Its view is shown in a dialog window from OnStart until the view is destroyed.
	public class DialogFragment : Fragment
	{
		public DialogFragment ()
		{
		}

		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Dialog Dialog { get; private set; }

		/// <summary>
		/// This is only stored here and never given to the dialog, whereas AndroidX applies it to
		/// the dialog it shows.
		/// </summary>
		public bool Cancelable { get; set; } = true;

		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) => new Dialog (Activity);

		public virtual void Show (FragmentManager manager, string tag) => manager.BeginTransaction ().Add (this, tag).Commit ();

		public virtual void Dismiss () => FragmentManager?.BeginTransaction ().Remove (this).Commit ();

		internal override void ViewCreated ()
		{
			Dialog = OnCreateDialog (null);
			if (View != null)
				Dialog.SetContentView (View);
		}

		internal override void Started () => Dialog?.Show ();

		internal override void ViewDestroyed ()
		{
			Dialog?.Dismiss ();
			Dialog = null;
		}
	}

	public interface IBackStackEntry : IJavaObject
	{
		int Id { get; }
		string Name { get; }
	}

	public class FragmentManager : Java.Lang.Object
	{
		public const int PopBackStackInclusive = 1;

		readonly FragmentActivity hostActivity;
		readonly List<Fragment> added = new List<Fragment> ();
		readonly List<FragmentTransaction> backStack = new List<FragmentTransaction> ();

		internal FragmentManager (FragmentActivity activity)
		{
			hostActivity = activity;
		}

		internal FragmentManager (Fragment parent)
		{
			HostFragment = parent;
		}

		internal FragmentActivity HostActivity => hostActivity ?? HostFragment?.Activity;

		internal Fragment HostFragment { get; }

		public IList<Fragment> Fragments => added.ToList ();

		public int BackStackEntryCount => backStack.Count;

		public IBackStackEntry GetBackStackEntryAt (int index) => backStack [index];

		public FragmentTransaction BeginTransaction () => new FragmentTransaction (this);

		/// <summary>
		/// Only added fragments are searched here; AndroidX then also looks through the fragments
		/// held on the back stack.
		/// </summary>
		public Fragment FindFragmentById (int id) => added.LastOrDefault (f => f.Id == id);

		/// <summary>
		/// As with FindFragmentById, fragments held only by the back stack are not found here,
		/// though AndroidX searches them too.
		/// </summary>
		public Fragment FindFragmentByTag (string tag) => added.LastOrDefault (f => f.Tag == tag);

		// Transactions run when committed, so nothing is ever pending.
		public bool ExecutePendingTransactions () => false;

		/// <summary>
		/// Both PopBackStack overloads pop at once here, while AndroidX queues the pop until
		/// pending transactions run.
		/// </summary>
		public void PopBackStack () => PopBackStackImmediate ();

		public void PopBackStack (string name, int flags) => PopBackStackImmediate (name, flags);

		public bool PopBackStackImmediate ()
		{
			if (backStack.Count == 0)
				return false;
			var record = backStack [backStack.Count - 1];
			backStack.RemoveAt (backStack.Count - 1);
			foreach (var fragment in Enumerable.Reverse (record.Added)) {
				added.Remove (fragment);
				fragment.MoveTo (Fragment.State.Initializing);
				fragment.FragmentManager = null;
			}
			foreach (var fragment in record.Removed) {
				added.Add (fragment);
				fragment.MoveTo (HostState);
			}
			return true;
		}

		// Pops down to the entry of that name, and that entry too when inclusive; a null name with inclusive pops all.
		public bool PopBackStackImmediate (string name, int flags)
		{
			var index = name == null ? 0 : backStack.FindLastIndex (r => r.Name == name);
			if (index < 0)
				return false;
			// With a null name and no inclusive flag, the index becomes 1, so every entry but the
			// oldest is popped; AndroidX pops only the top entry in that case.
			if ((flags & PopBackStackInclusive) == 0)
				index++;
			var popped = false;
			while (backStack.Count > index)
				popped |= PopBackStackImmediate ();
			return popped;
		}

		// How far the host lets its fragments go.
		internal Fragment.State HostState {
			get {
				if (HostFragment != null)
					return HostFragment.View == null && HostFragment.LifecycleState > Fragment.State.Created ? Fragment.State.Created : HostFragment.LifecycleState;
				return hostActivity.FragmentHostState;
			}
		}

		internal void DispatchHostState () => MoveAll (HostState);

		internal void MoveAll (Fragment.State state)
		{
			foreach (var fragment in added.ToList ())
				fragment.MoveTo (state);
		}

		// The view of that id under the host's view; without one a FrameLayout of that id is made there.
		internal ViewGroup ContainerFor (int id)
		{
			var root = HostFragment != null ? HostFragment.View : HostActivity.Window.DecorView;
			if (root == null)
				throw new Java.Lang.IllegalArgumentException ("No view found for id " + id + " for fragment " + HostFragment);
			if (root.Find (id) is ViewGroup found)
				return found;
			// Where no container of that id is found, AndroidX throws IllegalArgumentException,
			// whereas this stub returns whatever FindViewById gives.
			return HostFragment != null ? root.FindViewById<FrameLayout> (id) : HostActivity.FindViewById<FrameLayout> (id);
		}

		internal void Run (FragmentTransaction transaction)
		{
			foreach (var op in transaction.Ops) {
				if (op.Kind != FragmentTransaction.OpKind.Add)
					foreach (var old in added.Where (f => op.Kind == FragmentTransaction.OpKind.Remove ? f == op.Fragment : f.Id == op.ContainerId).ToList ()) {
						added.Remove (old);
						transaction.Removed.Add (old);
						old.MoveTo (transaction.AddToBackStackCalled ? Fragment.State.Created : Fragment.State.Initializing);
						if (!transaction.AddToBackStackCalled)
							old.FragmentManager = null;
					}
				if (op.Kind == FragmentTransaction.OpKind.Remove)
					continue;
				var fragment = op.Fragment;
				fragment.FragmentManager = this;
				fragment.Id = op.ContainerId;
				fragment.Tag = op.Tag ?? fragment.Tag;
				added.Add (fragment);
				transaction.Added.Add (fragment);
				fragment.MoveTo (HostState);
			}
			if (transaction.AddToBackStackCalled)
				backStack.Add (transaction);
		}

		internal IEnumerable<Fragment> WithMenus () => added.SelectMany (f => f.WithMenus ());
	}

	public class FragmentTransaction : Java.Lang.Object, IBackStackEntry
	{
		internal enum OpKind { Add, Remove, Replace }

		internal struct Op
		{
			public OpKind Kind;
			public int ContainerId;
			public Fragment Fragment;
			public string Tag;
		}

		static int nextId;
		readonly FragmentManager manager;
		bool committed;

		internal FragmentTransaction (FragmentManager manager)
		{
			this.manager = manager;
		}

		internal List<Op> Ops { get; } = new List<Op> ();
		internal List<Fragment> Added { get; } = new List<Fragment> ();
		internal List<Fragment> Removed { get; } = new List<Fragment> ();
		internal bool AddToBackStackCalled { get; private set; }

		public int Id { get; private set; } = -1;

		public string Name { get; private set; }

		public FragmentTransaction Add (Fragment fragment, string tag) => Add (0, fragment, tag);

		public FragmentTransaction Add (int containerViewId, Fragment fragment) => Add (containerViewId, fragment, null);

		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) => With (OpKind.Add, containerViewId, fragment, tag);

		public FragmentTransaction Replace (int containerViewId, Fragment fragment) => Replace (containerViewId, fragment, null);

		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag) => With (OpKind.Replace, containerViewId, fragment, tag);

		public FragmentTransaction Remove (Fragment fragment) => With (OpKind.Remove, 0, fragment, null);

		public FragmentTransaction AddToBackStack (string name)
		{
			AddToBackStackCalled = true;
			Name = name;
			return this;
		}

		// Nothing is animated.
		public FragmentTransaction SetCustomAnimations (int enter, int exit) => this;

		public FragmentTransaction SetCustomAnimations (int enter, int exit, int popEnter, int popExit) => this;

		/// <summary>
		/// No saved-state check is made here, so Commit never throws for state loss as AndroidX
		/// does after the host saved its state, and CommitAllowingStateLoss acts the same.
		/// </summary>
		public int Commit ()
		{
			if (committed)
				throw new Java.Lang.IllegalStateException ("commit already called");
			committed = true;
			if (AddToBackStackCalled)
				Id = nextId++;
			manager.Run (this);
			return Id;
		}

		public int CommitAllowingStateLoss () => Commit ();

		/// <summary>
		/// AndroidX throws IllegalStateException when CommitNow is used on a transaction added to
		/// the back stack; here it commits and keeps the entry.
		/// </summary>
		public void CommitNow () => Commit ();

		FragmentTransaction With (OpKind kind, int containerViewId, Fragment fragment, string tag)
		{
			Ops.Add (new Op { Kind = kind, ContainerId = containerViewId, Fragment = fragment, Tag = tag });
			return this;
		}
	}

	public class FragmentActivity : Activity
	{
		FragmentManager fragmentManager;

		public FragmentActivity ()
		{
		}

		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public FragmentManager SupportFragmentManager => fragmentManager ??= new FragmentManager (this);

		// Fragments get their views once the activity is created and keep them until it is destroyed.
		internal Fragment.State FragmentHostState { get; private set; }

		protected internal override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			Dispatch (Fragment.State.ViewCreated);
		}

		protected internal override void OnStart ()
		{
			base.OnStart ();
			Dispatch (Fragment.State.Started);
		}

		protected internal override void OnResume ()
		{
			base.OnResume ();
			Dispatch (Fragment.State.Resumed);
		}

		protected internal override void OnPause ()
		{
			Dispatch (Fragment.State.Started);
			base.OnPause ();
		}

		protected internal override void OnStop ()
		{
			Dispatch (Fragment.State.ViewCreated);
			base.OnStop ();
		}

		protected internal override void OnDestroy ()
		{
			Dispatch (Fragment.State.Initializing);
			base.OnDestroy ();
		}

		void Dispatch (Fragment.State state)
		{
			FragmentHostState = state;
			fragmentManager?.DispatchHostState ();
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			var show = base.OnCreateOptionsMenu (menu);
			foreach (var fragment in fragmentManager?.WithMenus () ?? Enumerable.Empty<Fragment> ())
				fragment.OnCreateOptionsMenu (menu, MenuInflater);
			return show;
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			return base.OnOptionsItemSelected (item)
				|| (fragmentManager?.WithMenus () ?? Enumerable.Empty<Fragment> ()).Any (f => f.OnOptionsItemSelected (item));
		}

		// Back pops the fragment back stack first, and finishes the activity when it is empty.
		public override void OnBackPressed ()
		{
			if (!SupportFragmentManager.PopBackStackImmediate ())
				base.OnBackPressed ();
		}
	}

	// Pages are fragments added to the pager's container; the page shown gets UserVisibleHint true.
	public abstract class FragmentStatePagerAdapter : PagerAdapter
	{
		readonly FragmentManager manager;
		readonly Dictionary<int, Fragment> fragments = new Dictionary<int, Fragment> ();

		protected FragmentStatePagerAdapter (FragmentManager fm)
		{
			manager = fm;
		}

		public abstract Fragment GetItem (int position);

		public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			if (fragments.TryGetValue (position, out var existing))
				return existing;
			// A page that the manager still holds for this pager and position (its view comes back with the pager's new
			// view) is taken over, as the restored pager state hands it to the new adapter on Android.
			var kept = manager.Fragments.FirstOrDefault (f => f.PagerPage == (container.Id, position) && !fragments.ContainsValue (f));
			if (kept != null)
				return fragments [position] = kept;
			var fragment = GetItem (position);
			fragment.PagerPage = (container.Id, position);
			fragment.UserVisibleHint = false;
			fragment.MenuVisibility = false;
			fragments [position] = fragment;
			// Each page is committed in its own transaction at once, whereas AndroidX gathers them
			// into one transaction that runs in FinishUpdate.
			manager.BeginTransaction ().Add (container.Id, fragment).Commit ();
			return fragment;
		}

		/// <summary>
		/// The page's state is not kept here, so a page made again by GetItem starts fresh;
		/// AndroidX saves the fragment's state on destroy and hands it back on the next
		/// InstantiateItem.
		/// </summary>
		public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			fragments.Remove (position);
			manager.BeginTransaction ().Remove ((Fragment) @object).Commit ();
		}

		public override void SetPrimaryItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			foreach (var fragment in fragments.Values)
				fragment.UserVisibleHint = fragment.MenuVisibility = fragment == @object;
		}

		public override bool IsViewFromObject (View view, Java.Lang.Object @object) => ((Fragment) @object).View == view;
	}
}
