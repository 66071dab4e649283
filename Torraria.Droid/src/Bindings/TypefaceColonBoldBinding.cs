/*
 * Styles the leading label of a string shown in a TextView. The label is the text up to and
 * including the first colon, or the whole string if there is no colon. It gets a font loaded by
 * FontHelper, the ColorHelper.MainText colour and a 16 dp size, while the rest keeps the view's
 * own style.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Torraria.Droid.Helpers;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class TypefaceColonBoldBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "TypefaceColonBold";
        private readonly TextView _textView;

        public TypefaceColonBoldBinding(TextView view) : base(view)
        {
            _textView = view;
        }

        public override void SetValue(object value)
        {
            if (value == null) return;
            
            if (value is string textBefore)
            {
                // For example, in "Mileage: 120000" the colon is at index 7, so IndexOf plus one
                // styles the first 8 characters. "Mileage" with no colon styles all 7 characters.
                var boldTextLength = !textBefore.Contains(":") 
                    ? textBefore.Count()
                    : textBefore.IndexOf(":", StringComparison.Ordinal) + 1;
                
                Typeface fontBold = FontHelper.GetFont("franklin_gothic_book_font.ttf");
                SpannableString text = new SpannableString(textBefore);
                // ExclusiveExclusive means characters later inserted at either edge of the label
                // do not pick up the styling.
                text.SetSpan(new CustomTypefaceSpan(fontBold), 0, boldTextLength, SpanTypes.ExclusiveExclusive);
                text.SetSpan(new ForegroundColorSpan(ColorHelper.MainText), 0, boldTextLength,
                    SpanTypes.ExclusiveExclusive);
                // The true argument marks 16 as density-independent pixels, so the label is 16 dp
                // on every screen density.
                text.SetSpan(new AbsoluteSizeSpan(16, true), 0, boldTextLength, SpanTypes.ExclusiveExclusive);

                _textView.SetText(text, TextView.BufferType.Spannable);
            }
        }

        public override Type TargetType => typeof(int);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
