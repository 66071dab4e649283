/*
 * Copies a string from the view model into the ErrorMessage of a SelectionBox, one way.
 */
using System;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using Torraria.Droid.Views;

namespace Torraria.Droid.Bindings
{
    public class SelectionBoxErrorMessageBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "Error";
        private readonly SelectionBox _selectionBox;

        public SelectionBoxErrorMessageBinding(SelectionBox view) : base(view)
        {
            _selectionBox = view;
        }

        public override void SetValue(object value)
        {
            // A null source returns early, so the ErrorMessage already set stays in place. Only a
            // string value, empty included, is written.
            if (value == null)
            {
                return;
            }

            if(value is string error)
            {
                _selectionBox.ErrorMessage = error;
            }
        }

        public override Type TargetType => typeof(string);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
