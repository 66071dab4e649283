/*
 * Two-way binding between an IHighlightInputTextFieldModel and a HighlightInputTextFieldView.
 * SetValue copies the model's title, subtitle, answer, error and hint into the view and keeps a
 * reference to the model. Typing in the view's input field writes the text into that same model's
 * Answer, clears the shown error and raises the model as the changed value. Because the stored
 * model links the two directions, text changes are dropped until SetValue has received a model.
 */
using Torraria.Core.Features.Common.TextInputField;
using Torraria.Droid.Features.Common.Views;
using Torraria.Droid.Helpers;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;
using System.Linq;

namespace Torraria.Droid.Bindings
{
    internal sealed class HighlightInputTextFieldViewBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "HighlightInputTextFieldView";

        private readonly HighlightInputTextFieldView _highlightInputTextFieldView;

        /// <summary>
        /// Model last received in SetValue; the text-changed handler writes into this same
        /// instance.
        /// </summary>
        private IHighlightInputTextFieldModel _highlightInputTextFieldModel;

        public HighlightInputTextFieldViewBinding(HighlightInputTextFieldView highlightInputTextFieldView) : base(highlightInputTextFieldView)
        {
            _highlightInputTextFieldView = highlightInputTextFieldView;
        }

        public override Type TargetType => typeof(HighlightInputTextFieldView);

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        public override void SetValue(object value)
        {
            var highlightInputTextFieldModel = value as IHighlightInputTextFieldModel;
            if (highlightInputTextFieldModel == null) return;

            _highlightInputTextFieldView.Title = highlightInputTextFieldModel.Title;
            _highlightInputTextFieldView.SubTitle = highlightInputTextFieldModel.SubTitle;
            _highlightInputTextFieldView.InputFieldText = highlightInputTextFieldModel.Answer;
            _highlightInputTextFieldView.Error = highlightInputTextFieldModel.ErrorMessage;
            _highlightInputTextFieldView.Hint = highlightInputTextFieldModel.Hint;
            _highlightInputTextFieldModel = highlightInputTextFieldModel;

            // The model's edit-text styling is applied only when the view exposes an input field,
            // while the text properties above are set in either case.
            if (_highlightInputTextFieldView.InputField == null) return;
            TextFormInputAppearanceHelper.SetEditTextProperties(_highlightInputTextFieldView.InputField,
                                                                highlightInputTextFieldModel);
        }

        public override void SubscribeToEvents()
        {
            // With no input field there is no handler, so the binding then works in one direction
            // only.
            if (_highlightInputTextFieldView.InputField == null)
                return;

            _highlightInputTextFieldView.InputField.TextChanged += InputField_TextChanged;

            base.SubscribeToEvents();
        }

        private void InputField_TextChanged(object sender, Android.Text.TextChangedEventArgs textChangedEventArgs)
        {
            if (_highlightInputTextFieldModel == null) return;

            // The event's character sequence is copied into a new string before it is stored as
            // the Answer.
            var value = new string(textChangedEventArgs.Text.ToArray());
            // Clearing the field writes an empty Answer, so the model always matches the field.
            _highlightInputTextFieldModel.Answer = value;

            // Any error shown is cleared as soon as the user edits the text.
            _highlightInputTextFieldView.Error = string.Empty;

            FireValueChanged(_highlightInputTextFieldModel);
        }
    }
}
