/*
 * Wraps an inflated layout holding a title, a subtitle, an error line and an editable input into
 * one view with string properties. Initialized looks up the four children by id and throws
 * Resources.NotFoundException if any is missing. Until then the properties read as empty and their
 * setters do nothing, because every access goes through a null check. The subtitle and error lines
 * hide themselves when given no text.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Droid.Extensions;

namespace Torraria.Droid.Features.Common.Views
{
    internal sealed class HighlightInputTextFieldView : CustomView
    {
        private TextView? _errorTextView;
        private TextView? _subTitleTextView;
        private TextView? _titleTextView;

        public HighlightInputTextFieldView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public EditText InputField { get; private set; }

        protected override int LayoutId => Resource.Layout.highlight_input_text_field_view;

        public string Title
        {
            get => _titleTextView?.Text ?? string.Empty;
            // Unlike SubTitle and Error, the title stays visible even when it is set to an empty
            // string.
            set => _titleTextView?.SetText(value, TextView.BufferType.Normal);
        }

        public string SubTitle
        {
            get => _subTitleTextView?.Text ?? string.Empty;
            set => SetText(_subTitleTextView, value);
        }

        public string Error
        {
            get => _errorTextView?.Text ?? string.Empty;
            set => SetText(_errorTextView, value);
        }

        public string InputFieldText
        {
            get => InputField?.Text ?? string.Empty;
            set => InputField?.SetText(value, TextView.BufferType.Normal);
        }

        public string Hint
        {
            get => InputField?.Hint ?? string.Empty;
            set => SetHint(InputField, value);
        }

        /// <summary>
        /// The view is shown only when there is text. Null or empty collapses it to Gone so it
        /// takes no layout space; for example, setting Error to "" after a passing check removes
        /// the error line. Any other value is written and the view is made Visible again.
        /// </summary>
        private static void SetText(TextView? textView, string value)
        {
            if (textView is null) return;
            if (string.IsNullOrEmpty(value))
            {
                textView.Visibility = ViewStates.Gone;
            }
            else
            {
                textView.SetText(value, TextView.BufferType.Normal);
                textView.Visibility = ViewStates.Visible;
            }
        }

        private static void SetHint(EditText? editText, string value)
        {
            if (editText is null) return;
            // An empty value is ignored, so the previous hint stays and cannot be cleared through
            // this setter.
            if (string.IsNullOrEmpty(value)) return;
            editText.Hint = value;
        }

        protected override void Initialized(Context context, LayoutInflater layoutInflater, IAttributeSet attributeSet)
        {
            _titleTextView = FindViewById<TextView>(Resource.Id.title_text) ??
                             throw new Resources.NotFoundException();
            _subTitleTextView = FindViewById<TextView>(Resource.Id.sub_title_text) ??
                                throw new Resources.NotFoundException();
            _errorTextView = FindViewById<TextView>(Resource.Id.error_text) ??
                             throw new Resources.NotFoundException();
            // InputField is only assigned here, so it stays unset until this method has run.
            InputField = FindViewById<EditText>(Resource.Id.input_field) ?? throw new Resources.NotFoundException();
        }
    }
}
