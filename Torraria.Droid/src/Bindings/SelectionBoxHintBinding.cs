/*
 * Copies a string from the view model into the Hint of a SelectionBox, one way.
 */
using System;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using Torraria.Droid.Views;

namespace Torraria.Droid.Bindings
{
    public class SelectionBoxHintBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "Hint";
        private readonly SelectionBox _selectionBox;

        public SelectionBoxHintBinding(SelectionBox view) : base(view)
        {
            _selectionBox = view;
        }

        public override void SetValue(object value)
        {
            // A null source returns early and keeps the previous hint. Only a string value, empty
            // included, replaces it.
            if (value == null)
            {
                return;
            }

            if(value is string hint)
            {
                _selectionBox.Hint = hint;
            }
        }

        public override Type TargetType => typeof(string);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
