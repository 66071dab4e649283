/*
 * Stores an IMvxAsyncCommand from the view model in the SelectValueCommand property of a
 * SelectionBox, one way.
 */
using System;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Commands;
using Torraria.Droid.Views;
using MvvmCross;

namespace Torraria.Droid.Bindings
{
    public class SelectionBoxCommandBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "Command";
        private readonly SelectionBox _selectionBox;

        public SelectionBoxCommandBinding(SelectionBox view) : base(view)
        {
            _selectionBox = view;
        }

        public override void SetValue(object value)
        {
            // A null command returns early instead of clearing the property, so the box keeps the
            // last command it was given.
            if (value == null)
            {
                return;
            }

            // Only IMvxAsyncCommand matches. A plain synchronous MvxCommand does not implement it
            // and is dropped without notice.
            if(value is IMvxAsyncCommand command)
            {
                _selectionBox.SelectValueCommand = command;
            }
        }

        public override Type TargetType => typeof(IMvxAsyncCommand);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
