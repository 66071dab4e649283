// Stand-in of the Android host (Mono.Android): Android.Views types for the app (005) and the ad SDK binding (003).
// Views keep their own state (context, id, visibility, parent, children, tag, layout params, colours) and raise
// their events when a device stand-in acts on them (PerformClick, RequestFocus...); nothing is drawn. There are
// no layout files: inflating gives an empty FrameLayout, and FindViewById<T> creates a T the first time an id is
// looked up, adding it under the view it was looked up on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;
using Android.Widget;
using Java.Lang;

namespace Android.Views
{
	/// <summary>
	/// Views form a tree through Parent and each ViewGroup's child list. Focus, lookup by id or
	/// tag, and attach and detach calls all walk that tree, and a Window roots it in a decor
	/// FrameLayout that holds the content frame.
	/// </summary>
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 0x40000000,
		AtMost = unchecked ((int) 0x80000000),
	}

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0,
		CenterHorizontal = 1,
		Left = 3,
		Right = 5,
		CenterVertical = 16,
		Center = 17,
		Top = 48,
		Bottom = 80,
	}

	[Flags]
	public enum SoftInput
	{
		StateUnspecified = 0,
		AdjustResize = 16,
		AdjustPan = 32,
	}

	[Flags]
	public enum WindowManagerFlags
	{
		TranslucentStatus = 0x04000000,
		DrawsSystemBarBackgrounds = unchecked ((int) 0x80000000),
	}

	public class View : Java.Lang.Object
	{
		static readonly ViewTreeObserver noObserver = new ViewTreeObserver ();
		Dictionary<int, View> lookedUp;
		ViewPropertyAnimator animator;
		bool focused;

		public View (Context context)
		{
			Context = context;
		}

		public View (Context context, IAttributeSet attrs) : this (context)
		{
		}

		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context)
		{
		}

		public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context)
		{
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Context Context { get; private set; }

		public Resources Resources => Context?.Resources;

		/// <summary>
		/// An id that was never set reads 0 here, where Android gives -1 (View.NO_ID). Find treats
		/// 0 as no id.
		/// </summary>
		public virtual int Id { get; set; }

		public virtual ViewStates Visibility { get; set; }

		public ViewGroup Parent { get; internal set; }

		public Java.Lang.Object Tag { get; set; }

		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

		public virtual bool Enabled { get; set; } = true;

		public bool Focusable { get; set; } = true;

		public Drawable Background { get; set; }

		public float Alpha { get; set; } = 1f;

		public float Elevation { get; set; }

		public float TranslationZ { get; set; }

		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;

		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }

		public int MinimumWidth { get; private set; }

		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		public Animations.Animation Animation { get; private set; }

		// The layout resource the view was inflated from (API 29); 0 for views made in code.
		public int SourceLayoutResId { get; internal set; }

		public bool IsAttachedToWindow { get; private set; }

		// No window system: views have no token to pass to the input method.
		public IBinder WindowToken => null;

		/// <summary>
		/// Android gives a detached view its own floating observer and merges it into the window's
		/// on attach. Here every parentless view that is not a group shares one, and a view gets
		/// its current root's observer, so listeners do not follow a moved view.
		/// </summary>
		public ViewTreeObserver ViewTreeObserver => Parent?.ViewTreeObserver ?? OwnViewTreeObserver;

		internal virtual ViewTreeObserver OwnViewTreeObserver => noObserver;

		public bool HasFocus => IsFocused || (this is ViewGroup g && g.Children.Any (c => c.HasFocus));

		public bool IsFocused => focused;

		public event EventHandler Click;

		public event EventHandler<LongClickEventArgs> LongClick;

		public event EventHandler<FocusChangeEventArgs> FocusChange;

		public static View Inflate (Context context, int resource, ViewGroup root)
		{
			return LayoutInflater.From (context).Inflate (resource, root);
		}

		// Raises Click as a tap does; answers whether a handler was there.
		public virtual bool PerformClick ()
		{
			var handler = Click;
			handler?.Invoke (this, EventArgs.Empty);
			return handler != null;
		}

		// Raises LongClick as a long press does; answers whether a handler took it.
		public virtual bool PerformLongClick ()
		{
			var handler = LongClick;
			if (handler == null)
				return false;
			var args = new LongClickEventArgs (true);
			handler (this, args);
			return args.Handled;
		}

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled)
			{
				Handled = handled;
			}

			public bool Handled { get; set; }
		}

		public bool RequestFocus ()
		{
			// Android also refuses focus in touch mode without focusableInTouchMode, and when an
			// ancestor blocks descendant focus. This stub checks only the view's own flag and
			// visibility.
			if (!Focusable || Visibility != ViewStates.Visible)
				return false;
			if (focused)
				return true;
			var root = this;
			while (root.Parent != null)
				root = root.Parent;
			root.FindFocus ()?.SetFocused (false);
			SetFocused (true);
			return true;
		}

		public virtual void ClearFocus ()
		{
			if (focused)
				SetFocused (false);
		}

		public View FindFocus ()
		{
			if (focused)
				return this;
			if (this is ViewGroup g)
				foreach (var child in g.Children) {
					var found = child.FindFocus ();
					if (found != null)
						return found;
				}
			return null;
		}

		void SetFocused (bool value)
		{
			focused = value;
			OnFocusChanged (value);
			FocusChange?.Invoke (this, new FocusChangeEventArgs (true, value));
		}

		internal virtual void OnFocusChanged (bool gainFocus)
		{
		}

		// Inside a layout read from its file, only the views it holds are found (null for another id), as on Android;
		// under a layout with no file, the view is made the first time its id is looked up.
		public T FindViewById<T> (int id) where T : View
		{
			var view = Find (id);
			if (view is T found)
				return found;
			if (InLayoutFile)
				return view == null ? null : throw new InvalidCastException ($"{view.GetType ().Name} cannot be cast to {typeof (T).Name}");
			if (lookedUp != null && lookedUp.TryGetValue (id, out var kept) && kept is T keptView)
				return keptView;
			var created = Create<T> (Context);
			created.Id = id;
			if (this is ViewGroup group)
				group.AddView (created);
			else
				(lookedUp ??= new Dictionary<int, View> ()) [id] = created;
			return created;
		}

		internal View Find (int id)
		{
			if (Id == id && id != 0)
				return this;
			if (this is ViewGroup g)
				foreach (var child in g.Children) {
					var found = child.Find (id);
					if (found != null)
						return found;
				}
			return null;
		}

		// Set on the root of a layout read from its file.
		internal bool FromLayoutFile { get; set; }

		// Whether the nearest inflated layout around this view was read from a file.
		bool InLayoutFile {
			get {
				for (View v = this; v != null; v = v.Parent)
					if (v.SourceLayoutResId != 0 || v.FromLayoutFile)
						return v.FromLayoutFile;
				return false;
			}
		}

		internal static T Create<T> (Context context) where T : View => (T) Create (typeof (T), context, null);

		// Creates a view as layout inflation does, with the (Context, IAttributeSet) constructor, or else (Context).
		internal static View Create (Type type, Context context, IAttributeSet attrs)
		{
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			var withAttrs = type.GetConstructor (flags, null, new [] { typeof (Context), typeof (IAttributeSet) }, null);
			try {
				if (withAttrs != null)
					return (View) withAttrs.Invoke (new object [] { context, attrs });
				var plain = type.GetConstructor (flags, null, new [] { typeof (Context) }, null)
					?? throw new InvalidOperationException (type + " has no (Context) or (Context, IAttributeSet) constructor");
				return (View) plain.Invoke (new object [] { context });
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		public View FindViewWithTag (Java.Lang.Object tag)
		{
			if (tag != null && tag.Equals (Tag))
				return this;
			if (this is ViewGroup g)
				foreach (var child in g.Children) {
					var found = child.FindViewWithTag (tag);
					if (found != null)
						return found;
				}
			return null;
		}

		/// <summary>
		/// Android recolours the current background in place when it is already a ColorDrawable.
		/// Here a new ColorDrawable always replaces it.
		/// </summary>
		public virtual void SetBackgroundColor (Color color)
		{
			Background = new ColorDrawable (color);
		}

		public virtual void SetBackgroundResource (int resid)
		{
			Background = resid == 0 ? null : Context?.GetDrawable (resid);
		}

		public virtual void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public void SetMinimumWidth (int minWidth) => MinimumWidth = minWidth;

		public void BringToFront ()
		{
			Parent?.MoveToEnd (this);
		}

		public ViewPropertyAnimator Animate () => animator ??= new ViewPropertyAnimator (this);

		public void StartAnimation (Animations.Animation animation)
		{
			Animation = animation;
		}

		public virtual void Invalidate ()
		{
		}

		// No layout engine: a view measures to the size its spec offers, or to its minimum size.
		public void Measure (int widthMeasureSpec, int heightMeasureSpec)
		{
			OnMeasure (widthMeasureSpec, heightMeasureSpec);
		}

		/// <summary>
		/// As in Android's getDefaultSize, an Unspecified spec keeps the fallback size, and AtMost
		/// or Exactly take the spec's size. Here the fallback height is always 0 and no background
		/// minimum is counted.
		/// </summary>
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			SetMeasuredDimension (DefaultSize (MinimumWidth, widthMeasureSpec), DefaultSize (0, heightMeasureSpec));
		}

		static int DefaultSize (int size, int measureSpec)
		{
			return MeasureSpec.GetMode (measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize (measureSpec);
		}

		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		public void Layout (int l, int t, int r, int b)
		{
			var changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l;
			Top = t;
			Right = r;
			Bottom = b;
			OnLayout (changed, l, t, r, b);
		}

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
		}

		/// <summary>
		/// Android's draw also paints the background and draws the children. Here only this view's
		/// OnDraw runs, so a group's children are not drawn.
		/// </summary>
		public virtual void Draw (Canvas canvas)
		{
			OnDraw (canvas);
		}

		protected virtual void OnDraw (Canvas canvas)
		{
		}

		protected virtual void OnAttachedToWindow ()
		{
		}

		protected virtual void OnDetachedFromWindow ()
		{
		}

		internal virtual void DispatchAttached (bool attached)
		{
			if (IsAttachedToWindow == attached)
				return;
			IsAttachedToWindow = attached;
			if (attached)
				OnAttachedToWindow ();
			else
				OnDetachedFromWindow ();
		}

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool handled, bool hasFocus)
			{
				Handled = handled;
				HasFocus = hasFocus;
			}

			public bool Handled { get; set; }

			public bool HasFocus { get; }
		}

		public static class MeasureSpec
		{
			const int ModeMask = unchecked ((int) 0xC0000000);

			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int) mode & ModeMask);

			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & ModeMask);

			public static int GetSize (int measureSpec) => measureSpec & ~ModeMask;
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();
		ViewTreeObserver observer;

		public ViewGroup (Context context) : base (context)
		{
		}

		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal IReadOnlyList<View> Children => children;

		internal override ViewTreeObserver OwnViewTreeObserver => observer ??= new ViewTreeObserver ();

		public int ChildCount => children.Count;

		public LayoutTransition LayoutTransition { get; set; }

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		public virtual void AddView (View child) => AddView (child, -1, child.LayoutParameters);

		// The parameters a child added without its own gets (a layout's children too): each layout its own kind.
		protected virtual LayoutParams GenerateDefaultLayoutParams () => new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);

		public virtual void AddView (View child, LayoutParams @params) => AddView (child, -1, @params);

		public virtual void AddView (View child, int index, LayoutParams @params)
		{
			// Android throws IllegalStateException when the child already has a parent, and
			// IndexOutOfBoundsException for an index past the end. Here the child leaves its old
			// parent, and an index past the end appends.
			child.Parent?.RemoveView (child);
			child.LayoutParameters = @params ?? child.LayoutParameters ?? GenerateDefaultLayoutParams ();
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
			child.Parent = this;
			if (IsAttachedToWindow)
				child.DispatchAttached (true);
		}

		public virtual void RemoveView (View view)
		{
			if (!children.Remove (view))
				return;
			view.ClearFocus ();
			view.Parent = null;
			view.DispatchAttached (false);
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var child in children.ToList ())
				RemoveView (child);
		}

		// No touches here: the request only travels up, as on Android.
		public void RequestDisallowInterceptTouchEvent (bool disallowIntercept) => Parent?.RequestDisallowInterceptTouchEvent (disallowIntercept);

		internal void MoveToEnd (View child)
		{
			if (children.Remove (child))
				children.Add (child);
		}

		internal override void DispatchAttached (bool attached)
		{
			if (IsAttachedToWindow == attached)
				return;
			base.DispatchAttached (attached);
			foreach (var child in children.ToList ())
				child.DispatchAttached (attached);
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }

			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height)
			{
			}

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
		}
	}

	public class LayoutInflater : Java.Lang.Object
	{
		const string AndroidNs = "http://schemas.android.com/apk/res/android";

		protected LayoutInflater (Context context)
		{
			Context = context;
		}

		public virtual Context Context { get; }

		// Makes an element's view instead of the inflater (null: the inflater makes it), as Android's Factory2.
		public interface IFactory2
		{
			View OnCreateView (View parent, string name, Context context, IAttributeSet attrs);
		}

		public IFactory2 Factory2 { get; private set; }

		public void SetFactory2 (IFactory2 factory) => Factory2 = factory;

		public virtual LayoutInflater CloneInContext (Context newContext) => new LayoutInflater (newContext);

		public static LayoutInflater From (Context context)
		{
			return (LayoutInflater) context.GetSystemService (Context.LayoutInflaterService);
		}

		internal static LayoutInflater Create (Context context) => new LayoutInflater (context);

		public virtual View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		// Reads the layout's file; a layout with no file is an empty FrameLayout. Attached, the root is handed back.
		public virtual View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var file = ResourceTable.FileOf ("layout", resource);
			View view;
			if (file == null) {
				view = new FrameLayout (Context);
			} else {
				var element = System.Xml.Linq.XDocument.Load (file).Root;
				if (element.Name.LocalName == "merge") {
					// Android also requires attachToRoot to be true for a merge layout; only the
					// root is checked here.
					InflateChildren (element, root ?? throw new InflateException ("<merge /> needs a root to attach to"));
					return root;
				}
				view = CreateViewFromTag (root, element);
				view.FromLayoutFile = true;
				if (view is ViewGroup group)
					InflateChildren (element, group);
			}
			view.SourceLayoutResId = resource;
			if (root == null)
				return view;
			// Android builds these parameters from the layout's own layout_width and layout_height
			// through the root's generateLayoutParams. Here they are always MatchParent.
			view.LayoutParameters = new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			if (!attachToRoot)
				return view;
			root.AddView (view);
			return root;
		}

		void InflateChildren (System.Xml.Linq.XElement element, ViewGroup parent)
		{
			foreach (var child in element.Elements ()) {
				if (child.Name.LocalName == "include") {
					// Attributes on the include element, such as an id or layout_* values that
					// Android applies to the included root, are ignored here.
					Inflate (ResourceTable.Reference (child.Attribute ("layout")?.Value), parent, true);
					continue;
				}
				var view = CreateViewFromTag (parent, child);
				parent.AddView (view);
				if (view is ViewGroup group)
					InflateChildren (child, group);
			}
		}

		View CreateViewFromTag (View parent, System.Xml.Linq.XElement element)
		{
			var attrs = new XmlAttributeSet (element);
			var name = element.Name.LocalName == "view" ? element.Attribute ("class")?.Value : element.Name.LocalName;
			var view = Factory2?.OnCreateView (parent, name, Context, attrs) ?? CreateView (name, null, attrs);
			var id = ResourceTable.Reference (attrs.GetAttributeValue (AndroidNs, "id"));
			if (id != 0)
				view.Id = id;
			switch (attrs.GetAttributeValue (AndroidNs, "visibility")) {
			case "gone": view.Visibility = ViewStates.Gone; break;
			case "invisible": view.Visibility = ViewStates.Invisible; break;
			}
			if (view is ViewGroup group && attrs.GetAttributeValue (AndroidNs, "animateLayoutChanges") == "true")
				group.LayoutTransition = new Android.Animation.LayoutTransition (); // as Android: the group animates its changes
			if (view is TextView text) {
				// The value is set as written. A reference such as @string/name, which Android
				// resolves to its string, becomes the text itself.
				if (attrs.GetAttributeValue (AndroidNs, "text") is string value)
					text.Text = value;
				if (attrs.GetAttributeValue (AndroidNs, "hint") is string hint)
					text.Hint = hint;
			}
			return view;
		}

		// Makes the view of an element name through its (Context, IAttributeSet) constructor.
		public View CreateView (string name, string prefix, IAttributeSet attrs)
		{
			var type = ResourceTable.ViewType (prefix + name);
			if (!typeof (View).IsAssignableFrom (type))
				throw new InflateException (type + " is no view");
			return View.Create (type, Context, attrs);
		}
	}

	public class InflateException : Java.Lang.RuntimeException
	{
		public InflateException (string message) : base (message)
		{
		}
	}

	public class MenuInflater : Java.Lang.Object
	{
		readonly Context context;

		public MenuInflater (Context context)
		{
			this.context = context;
		}

		// Adds the items of the menu's file; a menu with no file gets its items as they are looked up (IMenu.FindItem).
		public virtual void Inflate (int menuRes, IMenu menu)
		{
			var file = ResourceTable.FileOf ("menu", menuRes);
			if (file == null || !(menu is Menu items))
				return;
			// Descendants flattens the items of nested groups and submenus into this menu, where
			// Android gives a submenu's items to its own SubMenu. Titles are taken as written and
			// not resolved from references.
			foreach (var element in System.Xml.Linq.XDocument.Load (file).Root.Descendants ().Where (e => e.Name.LocalName == "item")) {
				var attrs = new XmlAttributeSet (element);
				var item = items.Add (ResourceTable.Reference (attrs.GetAttributeValue ("http://schemas.android.com/apk/res/android", "id")),
					attrs.GetAttributeValue ("http://schemas.android.com/apk/res/android", "title") ?? "");
				if (attrs.GetAttributeValue ("http://schemas.android.com/apk/res-auto", "actionViewClass") is string actionView)
					item.SetActionView (View.Create (ResourceTable.ViewType (actionView), context, null));
			}
		}
	}

	public interface IMenu : IJavaObject
	{
		IMenuItem FindItem (int id);
		IMenuItem GetItem (int index);
		int Size ();
	}

	public interface IMenuItem : IJavaObject
	{
		int ItemId { get; }
		View ActionView { get; }
		ICharSequence TitleFormatted { get; }
		IMenuItem SetActionView (View view);
		IMenuItem SetTitle (ICharSequence title);
	}

	public static class IMenuItemExtensions
	{
		public static IMenuItem SetTitle (this IMenuItem self, string title) => self.SetTitle (new Java.Lang.String (title));
	}

	// A menu without a menu file: an item appears the first time its id (or position) is asked for, titled "".
	internal sealed class Menu : Java.Lang.Object, IMenu
	{
		readonly List<IMenuItem> items = new List<IMenuItem> ();
		bool fromFile;

		// An item of a menu file; once a file has filled the menu, FindItem finds only its items, as on Android.
		internal IMenuItem Add (int id, string title)
		{
			fromFile = true;
			var item = new MenuItem (id).SetTitle (title);
			items.Add (item);
			return item;
		}

		public IMenuItem FindItem (int id)
		{
			var item = items.FirstOrDefault (i => i.ItemId == id);
			if (item == null && !fromFile)
				items.Add (item = new MenuItem (id));
			return item;
		}

		public IMenuItem GetItem (int index)
		{
			// Android throws IndexOutOfBoundsException for an index past the end. Here items with
			// id 0 are added until the index exists.
			while (items.Count <= index)
				items.Add (new MenuItem (0));
			return items [index];
		}

		public int Size () => items.Count;

		sealed class MenuItem : Java.Lang.Object, IMenuItem
		{
			public MenuItem (int id)
			{
				ItemId = id;
			}

			public int ItemId { get; }

			public View ActionView { get; private set; }

			public ICharSequence TitleFormatted { get; private set; } = new Java.Lang.String ("");

			public IMenuItem SetActionView (View view)
			{
				ActionView = view;
				return this;
			}

			public IMenuItem SetTitle (ICharSequence title)
			{
				TitleFormatted = title;
				return this;
			}
		}
	}

	public class Window : Java.Lang.Object
	{
		readonly FrameLayout content;

		public Window (Context context)
		{
			DecorView = new FrameLayout (context);
			content = new FrameLayout (context) { Id = Android.Resource.Id.Content };
			((ViewGroup) DecorView).AddView (content);
		}

		public View DecorView { get; }

		internal ViewGroup ContentParent => content;

		public WindowManagerFlags Flags { get; private set; }

		public SoftInput SoftInputMode { get; private set; }

		public Color StatusBarColor { get; set; }

		public void AddFlags (WindowManagerFlags flags) => Flags |= flags;

		public void ClearFlags (WindowManagerFlags flags) => Flags &= ~flags;

		public void SetStatusBarColor (Color color) => StatusBarColor = color;

		public void SetSoftInputMode (SoftInput mode) => SoftInputMode = mode;

		public void SetContentView (View view)
		{
			content.RemoveAllViews ();
			if (view != null)
				content.AddView (view, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
		}

		// Looks up (or creates) the view under the content view, as Activity.FindViewById does.
		public T FindViewById<T> (int id) where T : View
		{
			return ((View) content.GetChildAt (0) ?? content).FindViewById<T> (id);
		}

		internal void Attach (bool attached) => DecorView.DispatchAttached (attached);
	}

	// Animations end at once: every target value is set on the view when asked for, and an end action runs
	// when it is given, since no frames pass here.
	public sealed class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;

		internal ViewPropertyAnimator (View view)
		{
			this.view = view;
		}

		public long Duration { get; private set; } = 300;

		public long StartDelay { get; private set; }

		public ITimeInterpolator Interpolator { get; private set; }

		public ViewPropertyAnimator Alpha (float value)
		{
			view.Alpha = value;
			return this;
		}

		public ViewPropertyAnimator TranslationZ (float value)
		{
			view.TranslationZ = value;
			return this;
		}

		public ViewPropertyAnimator SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}

		public ViewPropertyAnimator SetStartDelay (long startDelay)
		{
			StartDelay = startDelay;
			return this;
		}

		public ViewPropertyAnimator SetInterpolator (ITimeInterpolator interpolator)
		{
			Interpolator = interpolator;
			return this;
		}

		/// <summary>
		/// Android runs the action once the next animation ends, after the properties set with it.
		/// Here it runs at once, even before any values chained after this call.
		/// </summary>
		public ViewPropertyAnimator WithEndAction (IRunnable runnable)
		{
			runnable?.Run ();
			return this;
		}

		public void Start ()
		{
		}
	}

	public sealed class ViewTreeObserver : Java.Lang.Object
	{
		readonly List<IOnScrollChangedListener> scrollListeners = new List<IOnScrollChangedListener> ();

		internal ViewTreeObserver ()
		{
		}

		public void AddOnScrollChangedListener (IOnScrollChangedListener listener) => scrollListeners.Add (listener);

		public void RemoveOnScrollChangedListener (IOnScrollChangedListener victim) => scrollListeners.Remove (victim);

		// Tells the listeners that something in the tree scrolled.
		public void DispatchOnScrollChanged ()
		{
			foreach (var listener in scrollListeners.ToList ())
				listener.OnScrollChanged ();
		}

		public interface IOnScrollChangedListener : IJavaObject
		{
			void OnScrollChanged ();
		}
	}

	public class KeyEvent : Java.Lang.Object
	{
	}
}

namespace Android.Views.Animations
{
	public interface IInterpolator : ITimeInterpolator
	{
	}

	public class Animation : Java.Lang.Object
	{
		public Animation ()
		{
		}

		protected Animation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public long Duration { get; set; }

		public bool FillAfter { get; set; }
	}

	public class RotateAnimation : Animation
	{
		public RotateAnimation (float fromDegrees, float toDegrees, float pivotX, float pivotY)
		{
			FromDegrees = fromDegrees;
			ToDegrees = toDegrees;
		}

		public float FromDegrees { get; }

		public float ToDegrees { get; }
	}

	public static class AnimationUtils
	{
		public static IInterpolator LoadInterpolator (Context context, int id) => new Interpolator (id);

		sealed class Interpolator : Java.Lang.Object, IInterpolator
		{
			public Interpolator (int id)
			{
			}

			// Without the interpolator resources the curve is a straight line.
			public float GetInterpolation (float input) => input;
		}
	}
}

namespace Android.Views.InputMethods
{
	[Flags]
	public enum ShowFlags
	{
		Implicit = 1,
		Forced = 2,
	}

	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}

	public enum ImeAction
	{
		ImeNull = 0,
		Unspecified = 0,
		None = 1,
		Go = 2,
		Search = 3,
		Send = 4,
		Next = 5,
		Done = 6,
	}

	// Keeps whether the soft keyboard is up; no keyboard is shown.
	public sealed class InputMethodManager : Java.Lang.Object
	{
		internal InputMethodManager ()
		{
		}

		public bool IsAcceptingText { get; private set; }

		/// <summary>
		/// Android shows the keyboard only for the view it is serving, the focused one, and answers
		/// false otherwise. Here any non-null view is accepted.
		/// </summary>
		public bool ShowSoftInput (View view, ShowFlags flags)
		{
			IsAcceptingText = view != null;
			return IsAcceptingText;
		}

		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags)
		{
			IsAcceptingText = !IsAcceptingText;
		}

		/// <summary>
		/// The token is never compared with a window here, and View.WindowToken is always null, so
		/// the keyboard is hidden for any token. Android hides it only for the window that has it.
		/// </summary>
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags)
		{
			var wasShown = IsAcceptingText;
			IsAcceptingText = false;
			return wasShown;
		}
	}
}
