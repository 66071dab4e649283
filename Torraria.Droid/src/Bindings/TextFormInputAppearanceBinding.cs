/*
 * Styles an EditText from a text form input list item. When the source value implements
 * ITextFormInputListItem, TextFormInputAppearanceHelper.SetEditTextProperties applies that item's
 * settings to the field.
 */
using System;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Droid.Helpers;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class TextFormInputAppearanceBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "TextFormInputAppearance";
        private readonly EditText _editText;

        public TextFormInputAppearanceBinding(
            EditText editText)
            : base(editText)
        {
            _editText = editText;
        }

        public override Type TargetType => typeof(EditText);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override void SetValue(object value)
        {
            // The whole item is passed, so the helper decides which of its properties to apply.
            // Null or any other type leaves the EditText as it is.
            if (value is ITextFormInputListItem textFormInput)
                TextFormInputAppearanceHelper.SetEditTextProperties(_editText, textFormInput);
        }
    }
}
