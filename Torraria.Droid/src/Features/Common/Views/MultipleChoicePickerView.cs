/*
 * Picker field whose value text shows the chosen answer, while its background and text colour show
 * whether a choice was made. Answer and IsAnswered are independent of each other, so callers set
 * both.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Droid.Helpers;
using static Torraria.Droid.Helpers.ColorHelper;

namespace Torraria.Droid.Features.Common.Views
{
    internal sealed class MultipleChoicePickerView : CustomView
    {
        private bool _isAnswered;

        public MultipleChoicePickerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override int LayoutId => Resource.Layout.multiple_choice_picker_view;

        public string Answer
        {
            // The value view is looked up on every access. When it is missing, reads give the
            // empty string and writes are ignored.
            get => FindViewById<TextView>(Resource.Id.multiple_choice_picker_view_tv_value)?.Text ?? string.Empty;
            set
            {
                var textView = FindViewById<TextView>(Resource.Id.multiple_choice_picker_view_tv_value);
                if (textView == null) return;
                textView.Text = value;
            }
        }

        public bool IsAnswered
        {
            get => _isAnswered;
            set
            {
                // The flag is stored even when the styling cannot be applied because the view or
                // Context is missing.
                _isAnswered = value;
                var textView = FindViewById<TextView>(Resource.Id.multiple_choice_picker_view_tv_value);
                if (textView == null || Context == null) return;
                // Answered uses the orange drawable with MainText colour; unanswered uses the
                // white drawable with SubText colour.
                textView.Background = _isAnswered
                    ? Context.GetDrawable(Resource.Drawable.rounded_corners_multipickerview_background_orange)
                    : Context.GetDrawable(Resource.Drawable.rounded_corners_multipickerview_background_white);

                textView.SetTextColor(_isAnswered ? MainText : SubText);
            }
        }
    }
}
