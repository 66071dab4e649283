// Stand-in of the Android host (Mono.Android): Android.Widget types for the app (005) and the ad SDK binding (003).
// Widgets keep what is set on them and raise their events as Android does: setting Text raises TextChanged,
// setting Checked raises CheckedChange, PerformClick raises Click, OnEditorAction raises EditorAction.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Widget
{
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1,
	}

	public enum LayoutRules
	{
		LeftOf = 0,
		RightOf = 1,
		Above = 2,
		Below = 3,
		AlignBaseline = 4,
		AlignLeft = 5,
		AlignTop = 6,
		AlignRight = 7,
		AlignBottom = 8,
		AlignParentLeft = 9,
		AlignParentTop = 10,
		AlignParentRight = 11,
		AlignParentBottom = 12,
		CenterInParent = 13,
		CenterHorizontal = 14,
		CenterVertical = 15,
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context)
		{
		}

		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class ViewAnimator : FrameLayout
	{
		public ViewAnimator (Context context) : base (context)
		{
		}

		protected ViewAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context)
		{
		}

		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView (Context context) : base (context)
		{
		}

		public HorizontalScrollView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Orientation Orientation { get; set; }

		public float WeightSum { get; set; } = -1f;

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public LayoutParams (int width, int height, float weight) : base (width, height)
			{
				Weight = weight;
			}

			public float Weight { get; set; }

			public GravityFlags Gravity { get; set; } = (GravityFlags) (-1);
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context)
		{
		}

		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public new class LayoutParams : MarginLayoutParams
		{
			// -1 is RelativeLayout.TRUE; 0 means the rule is not set.
			readonly int [] rules = new int [22];

			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public void AddRule (LayoutRules verb) => rules [(int) verb] = -1;

			public void AddRule (LayoutRules verb, int subject) => rules [(int) verb] = subject;

			public void RemoveRule (LayoutRules verb) => rules [(int) verb] = 0;

			public int [] GetRules () => (int []) rules.Clone ();
		}
	}

	public class Space : View
	{
		public Space (Context context) : base (context)
		{
		}

		public Space (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context)
		{
		}

		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

	}

	public class TextView : View
	{
		ICharSequence text = new Java.Lang.String ("");
		ColorStateList textColors = ColorStateList.ValueOf (Color.Black);

		public TextView (Context context) : base (context)
		{
		}

		public TextView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		public TextView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public event EventHandler<EditorActionEventArgs> EditorAction;

		public string Text {
			get => text.ToString ();
			set => SetText (new Java.Lang.String (value), BufferType.Normal);
		}

		public ICharSequence TextFormatted {
			get => text;
			set => SetText (value, BufferType.Normal);
		}

		public string Hint { get; set; }

		public InputTypes InputType { get; set; } = InputTypes.ClassText;

		// The action key the soft keyboard shows (Done, Next...).
		public ImeAction ImeOptions { get; set; }

		public float TextSize { get; private set; } = 14f;

		public Typeface Typeface { get; private set; }

		public ColorStateList TextColors => textColors;

		public int CurrentTextColor => textColors.DefaultColor;

		public void SetText (string text, BufferType type) => SetText (new Java.Lang.String (text), type);

		// As on Android, setting the text tells the TextChanged handlers even when it is the same text.
		public void SetText (ICharSequence text, BufferType type)
		{
			var before = this.text.Length ();
			this.text = text ?? new Java.Lang.String ("");
			OnTextChanged (this.text, 0, before, this.text.Length ());
			TextChanged?.Invoke (this, new TextChangedEventArgs (this.text, 0, before, this.text.Length ()));
		}

		protected virtual void OnTextChanged (ICharSequence text, int start, int lengthBefore, int lengthAfter)
		{
		}

		public void SetTextColor (Color color) => textColors = ColorStateList.ValueOf (color);

		public void SetTextColor (ColorStateList colors) => textColors = colors;

		public void SetTextSize (ComplexUnitType unit, float size)
		{
			TextSize = TypedValue.ApplyDimension (unit, size, Resources?.DisplayMetrics ?? new DisplayMetrics ());
		}

		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = Typeface.Create (tf?.FamilyName, style);

		// The action key of the soft keyboard (Done, Search...): raises EditorAction.
		public virtual void OnEditorAction (ImeAction actionCode)
		{
			EditorAction?.Invoke (this, new EditorActionEventArgs (false, actionCode, null));
		}

		public sealed class BufferType : Java.Lang.Object
		{
			public static readonly BufferType Normal = new BufferType ("NORMAL");
			public static readonly BufferType Spannable = new BufferType ("SPANNABLE");
			public static readonly BufferType Editable = new BufferType ("EDITABLE");

			readonly string name;

			BufferType (string name)
			{
				this.name = name;
			}

			public override string ToString () => name;
		}

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, ImeAction actionId, KeyEvent e)
			{
				Handled = handled;
				ActionId = actionId;
				Event = e;
			}

			public bool Handled { get; set; }

			public ImeAction ActionId { get; }

			public KeyEvent Event { get; }
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context)
		{
		}

		public EditText (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public int SelectionStart { get; private set; }

		public int SelectionEnd { get; private set; }

		public void SetSelection (int index) => SetSelection (index, index);

		public void SetSelection (int start, int stop)
		{
			if (start < 0 || stop < 0 || start > Text.Length || stop > Text.Length)
				throw new IndexOutOfRangeException ("setSpan (" + start + " ... " + stop + ") ends beyond length " + Text.Length);
			SelectionStart = start;
			SelectionEnd = stop;
		}

		protected override void OnTextChanged (ICharSequence text, int start, int lengthBefore, int lengthAfter)
		{
			SelectionStart = SelectionEnd = lengthAfter;
		}
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context)
		{
		}

		public Button (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public Button (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public abstract class CompoundButton : Button
	{
		bool isChecked;

		protected CompoundButton (Context context) : base (context)
		{
		}

		protected CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		public virtual void Toggle () => Checked = !Checked;

		// A tap toggles the button before the click handlers run, as on Android; the button takes the tap itself.
		public override bool PerformClick ()
		{
			Toggle ();
			base.PerformClick ();
			return true;
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked)
			{
				IsChecked = isChecked;
			}

			public bool IsChecked { get; }
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context)
		{
		}

		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class ImageView : View
	{
		ScaleType scaleType = ScaleType.FitCenter;

		public ImageView (Context context) : base (context)
		{
		}

		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Drawable Drawable { get; private set; }

		public ColorFilter ColorFilter { get; private set; }

		public virtual void SetImageResource (int resId) => Drawable = resId == 0 ? null : Context?.GetDrawable (resId);

		public void SetColorFilter (Color color) => ColorFilter = new PorterDuffColorFilter (color, PorterDuff.Mode.SrcAtop);

		public void SetScaleType (ScaleType scaleType) => this.scaleType = scaleType;

		public ScaleType GetScaleType () => scaleType;

		public sealed class ScaleType : Java.Lang.Object
		{
			public static readonly ScaleType Center = new ScaleType ("CENTER");
			public static readonly ScaleType CenterCrop = new ScaleType ("CENTER_CROP");
			public static readonly ScaleType CenterInside = new ScaleType ("CENTER_INSIDE");
			public static readonly ScaleType FitCenter = new ScaleType ("FIT_CENTER");
			public static readonly ScaleType FitXy = new ScaleType ("FIT_XY");

			readonly string name;

			ScaleType (string name)
			{
				this.name = name;
			}

			public override string ToString () => name;
		}
	}

	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context)
		{
		}

		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	// The date is kept as Android does: the month counts from 0.
	public class DatePicker : FrameLayout
	{
		IOnDateChangedListener listener;

		public DatePicker (Context context) : this (context, null)
		{
		}

		public DatePicker (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			var today = DateTime.Today;
			Year = today.Year;
			Month = today.Month - 1;
			DayOfMonth = today.Day;
		}

		public int Year { get; private set; }

		public int Month { get; private set; }

		public int DayOfMonth { get; private set; }

		public long MaxDate { get; set; } = long.MaxValue;

		public long MinDate { get; set; } = long.MinValue;

		public void SetOnDateChangedListener (IOnDateChangedListener onDateChangedListener) => listener = onDateChangedListener;

		public void UpdateDate (int year, int month, int dayOfMonth)
		{
			if (year == Year && month == Month && dayOfMonth == DayOfMonth)
				return;
			Year = year;
			Month = month;
			DayOfMonth = dayOfMonth;
			listener?.OnDateChanged (this, year, month, dayOfMonth);
		}

		public interface IOnDateChangedListener : IJavaObject
		{
			void OnDateChanged (DatePicker view, int year, int monthOfYear, int dayOfMonth);
		}
	}
}
