/*
 * Dialog for writing a comment through CarCommentViewModel. After the base inflates and binds the
 * layout, OnCreateView finds the comment field and the cancel and save buttons. Either button
 * hides the keyboard, and the field's editor action runs the view model's SaveCommand. OnResume
 * moves the caret to the end of any existing text, and OnDestroy detaches the handlers and clears
 * the view references.
 */
using System;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels;
using Torraria.Droid.Extensions;
using MvvmCross.Platforms.Android.Presenters.Attributes;

using F = Torraria.Droid.Resource.Id;

namespace Torraria.Droid.Fragments
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class CarCommentFragment : BaseDialogFragment<CarCommentViewModel>
    {
        private EditText _commentEditText;
        private Button _cancelButton;
        private Button _saveButton;

        public override int FragmentLayoutID => Droid.Resource.Layout.fragment_carcomment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            _commentEditText = view.FindViewById<EditText>(F.comment);
            _cancelButton = view.FindViewById<Button>(F.cancelButton);
            _saveButton = view.FindViewById<Button>(F.saveButton);

            // These handlers only hide the keyboard. Nothing in this class runs a command on a
            // button click.
            _cancelButton.Click += HideKeyboard;
            _saveButton.Click += HideKeyboard;
            _commentEditText.EditorAction += CommentEditText_EditorAction;

            return view;
        }

        /// <summary>
        /// The handler is async void, so the try/catch keeps an exception from SaveCommand from
        /// escaping onto the UI thread. The exception is ignored.
        /// </summary>
        private async void CommentEditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            try
            {
                await ViewModel.SaveCommand.ExecuteAsync();
            }
            catch (Exception ex)
            {

            }
            return;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Places the caret after the last character. For example, a prefilled "Nice car" of
            // length 8 leaves the caret at 8.
            _commentEditText.SetSelection(_commentEditText.Text.Length);
        }

        public override void OnDestroy()
        {
            try
            {
                // Any exception while detaching is ignored, so the fields below are still cleared
                // and base.OnDestroy still runs.
                _cancelButton.Click -= HideKeyboard;
                _saveButton.Click -= HideKeyboard;
                _commentEditText.EditorAction -= CommentEditText_EditorAction;
            }
            catch (Exception ex) { }

            _commentEditText = null;
            _saveButton = null;
            _cancelButton = null;

            base.OnDestroy();
        }

        private void HideKeyboard(object sender, EventArgs e)
        {
            // Hides the keyboard for the comment field, whichever button raised the click.
            Activity.HideKeyboard(_commentEditText);
        }
    }
}
