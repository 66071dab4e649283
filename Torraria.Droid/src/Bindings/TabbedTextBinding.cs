/*
 * Sets a TextView's text from a string. A string with no tab character is assigned as it is.
 * Otherwise GetTabText builds the text, which is set with a Spannable buffer.
 */
using System;
using Android.Widget;
using Torraria.Droid.Extensions;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class TabbedTextBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "Tabbed";
        private readonly TextView _textView;

        public TabbedTextBinding(TextView view) : base(view)
        {
            _textView = view;
        }

        public override void SetValue(object value)
        {
            if (value == null)
            {
                return;
            }

            if (value is string text)
            {
                // Strings without a tab skip the extension. For example, "Price 100" is set
                // directly, while "Price\t100" goes through GetTabText.
                if (!text.Contains("\t"))
                {
                    _textView.Text = text;
                    
                    return;
                }
                
                // Non-string values were already skipped by the type check, so only strings
                // containing a tab reach this line.
                _textView.SetText(text.GetTabText(), TextView.BufferType.Spannable);
            }
        }

        public override Type TargetType => typeof(int);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
