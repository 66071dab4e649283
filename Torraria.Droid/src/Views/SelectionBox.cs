using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Commands;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// A box showing the chosen value (or the hint while there is none) with an error line under
    /// it; tapping it runs the command that lets the user pick a value.
    /// </summary>
    public class SelectionBox : LinearLayout
    {
        private readonly TextView _textView;
        private readonly TextView _errorTextView;

        public SelectionBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = Orientation.Vertical;
            _textView = new TextView(context);
            _errorTextView = new TextView(context) { Visibility = ViewStates.Gone };
            AddView(_textView);
            AddView(_errorTextView);
            Click += (sender, args) => SelectValueCommand?.Execute();
        }

        public string Text
        {
            get => _textView.Text;
            set => _textView.Text = value;
        }

        public string Hint
        {
            get => _textView.Hint;
            set => _textView.Hint = value;
        }

        /// <summary>
        /// An empty message hides the error line.
        /// </summary>
        public string ErrorMessage
        {
            get => _errorTextView.Text;
            set
            {
                _errorTextView.Text = value;
                _errorTextView.Visibility = string.IsNullOrEmpty(value) ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        public IMvxAsyncCommand SelectValueCommand { get; set; }
    }
}
