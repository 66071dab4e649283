using System.Runtime.CompilerServices;
using Android.Text;
using Android.Views.InputMethods;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Domain.Models.FormInputListItem;

namespace Torraria.Droid.Helpers
{
    /// <summary>
    /// Applies a text input's keyboard settings to an EditText: keyboard type, capitalisation,
    /// suggestions, the return key and the command it runs.
    /// </summary>
    public static class TextFormInputAppearanceHelper
    {
        /// <summary>
        /// The input each EditText was last given, read when its return key is pressed.
        /// </summary>
        private static readonly ConditionalWeakTable<EditText, ITextFormInputListItem> Inputs = new ConditionalWeakTable<EditText, ITextFormInputListItem>();

        public static void SetEditTextProperties(EditText editText, ITextFormInputListItem textFormInput)
        {
            // A password input's type (hidden or shown text) is set by its own binding.
            if (!(textFormInput is IPasswordFormInputListItem))
                editText.InputType = GetInputType(textFormInput);

            editText.ImeOptions = GetImeAction(textFormInput.ReturnKeyType);

            Inputs.AddOrUpdate(editText, textFormInput);
            // Removed first so that applying the settings again does not add a second handler.
            editText.EditorAction -= EditTextEditorAction;
            editText.EditorAction += EditTextEditorAction;
        }

        private static InputTypes GetInputType(ITextFormInputListItem textFormInput)
        {
            if (textFormInput.DecimalsOnly) return InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
            if (textFormInput.KeyboardType == FormInputKeyboardType.NumberPad) return InputTypes.ClassNumber;
            if (textFormInput.KeyboardType == FormInputKeyboardType.Phone) return InputTypes.ClassPhone;

            var inputType = InputTypes.ClassText;
            if (textFormInput.KeyboardType == FormInputKeyboardType.Email) inputType |= InputTypes.TextVariationEmailAddress;

            switch (textFormInput.CapitalizationType)
            {
                case FormInputCapitalizationType.All:
                    inputType |= InputTypes.TextFlagCapCharacters;
                    break;
                case FormInputCapitalizationType.Words:
                    inputType |= InputTypes.TextFlagCapWords;
                    break;
                case FormInputCapitalizationType.Sentences:
                    inputType |= InputTypes.TextFlagCapSentences;
                    break;
            }

            // Android has one switch for both: without suggestions there is no auto-correction.
            if (textFormInput.SpellCheckingType == FormInputSpellCheckingType.Disabled || textFormInput.AutoCorrectionType == FormInputAutoCorrectionType.Disabled)
                inputType |= InputTypes.TextFlagNoSuggestions;
            else if (textFormInput.AutoCorrectionType == FormInputAutoCorrectionType.Enabled)
                inputType |= InputTypes.TextFlagAutoCorrect;

            return inputType;
        }

        private static ImeAction GetImeAction(FormInputReturnKeyType returnKeyType) => returnKeyType switch
        {
            FormInputReturnKeyType.Next => ImeAction.Next,
            FormInputReturnKeyType.Send => ImeAction.Send,
            FormInputReturnKeyType.Search => ImeAction.Search,
            FormInputReturnKeyType.Go => ImeAction.Go,
            _ => ImeAction.Done
        };

        private static void EditTextEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (sender is EditText editText && Inputs.TryGetValue(editText, out var textFormInput))
                textFormInput.ReturnKeyCommand?.Execute();
        }
    }
}
