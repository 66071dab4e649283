/*
 * Copies a string from the view model into the Text of a SelectionBox, one way.
 */
using System;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using Torraria.Droid.Views;

namespace Torraria.Droid.Bindings
{
    public class SelectionBoxTextBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "Text";
        private readonly SelectionBox _selectionBox;

        public SelectionBoxTextBinding(SelectionBox view) : base(view)
        {
            _selectionBox = view;
        }

        public override void SetValue(object value)
        {
            // A null source returns early and keeps the text already shown. Only a string value,
            // empty included, overwrites it.
            if (value == null)
            {
                return;
            }

            if(value is string text)
            {
                _selectionBox.Text = text;
            }
        }

        public override Type TargetType => typeof(string);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
