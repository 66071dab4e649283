/*
 * Applies an InputTypes value from the source to an EditText and then puts the cursor at the end
 * of the existing text.
 */
using System;
using Android.Text;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class PasswordTextFormInputInputTypeBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "PasswordTextFormInputInputType";
        private EditText _editText;

        public PasswordTextFormInputInputTypeBinding(
            EditText editText)
            : base(editText)
        {
            _editText = editText;
        }

        public override Type TargetType => typeof(EditText);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override void SetValue(object value)
        {
            if (value is InputTypes type)
            {
                _editText.InputType = type;
                // Places the cursor after the last character, for example at 6 for a six-character
                // entry. If Text is null, the ?? falls back to 0.
                _editText.SetSelection(_editText.Text?.Length ?? 0);
            }
        }
    }
}
