/*
 * Fragment for the email-the-seller screen of AutomarktAdvertEmailSellerViewModel. OnCreateView
 * finds the email, phone and message inputs and the scroll content, then subscribes to view-model
 * property changes and to taps on the scroll content. OnDestroyView removes both handlers and
 * drops the view references. Tapping the content clears focus from all three inputs and hides the
 * keyboard. When the view model raises a change for an input's model or for the message, the
 * cursor moves to the end of that field.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Torraria.Core.Features.Automarkt.ViewModels.AutomarktAdvertEmailSeller;
using Torraria.Core.ViewModels;
using Torraria.Droid.Extensions;
using Torraria.Droid.Features.Common.Views;
using Torraria.Droid.Fragments;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Plugin.CurrentActivity;
using System;
using MvvmCross.ViewModels;
using System.ComponentModel;
using Android.Views;
using Android.Widget;

namespace Torraria.Droid.Features.Automarkt.AutomarktAdvert.Fragments
{
    /// <summary>
    /// The fragment is shown in content_frame of the MainViewModel's view, and AddToBackStack makes
    /// Back return to the previous fragment.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out)]
    internal sealed class AutomarktAdvertEmailSellerFragment : BaseFragment<AutomarktAdvertEmailSellerViewModel>
    {
        #region Property

        public override int FragmentLayoutID => Resource.Layout.launch_fragment_automarkt_advert_email_seller;

        #endregion
        #region Private variables

        /// <summary>
        /// View references found in OnCreateView and set to null in OnDestroyView; the handlers use
        /// null-conditional access so that they do nothing once these are null.
        /// </summary>
        private HighlightInputTextFieldView _emailHighlightInputTextFieldView;
        private EditText _messageToSeller;
        private HighlightInputTextFieldView _phoneHighlightInputTextFieldView;
        private LinearLayout _scrollChildView;

        #endregion

        #region Base Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // These lookups read BaseView, so they must come after the base call.
            _scrollChildView = BaseView.FindViewById<LinearLayout>(Resource.Id.scroll_child);
            _emailHighlightInputTextFieldView = BaseView.FindViewById<HighlightInputTextFieldView>(Resource.Id.emailHighlightInputTextFieldView);
            _phoneHighlightInputTextFieldView = BaseView.FindViewById<HighlightInputTextFieldView>(Resource.Id.phoneHighlightInputTextFieldView);
            _messageToSeller = BaseView.FindViewById<EditText>(Resource.Id.messageToSeller);

            // Both subscriptions are undone in OnDestroyView, so the view model does not keep
            // calling into a destroyed view.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            _scrollChildView.Click += View_Click;

            return BaseView;
        }
        #endregion

        #region Events handler

        private void View_Click(object sender, EventArgs e)
        {
            _emailHighlightInputTextFieldView?.ClearFocus();
            _phoneHighlightInputTextFieldView?.ClearFocus();
            _messageToSeller?.ClearFocus();

            // The scroll content's window token is used to hide the keyboard whichever field had
            // focus.
            Activity.HideKeyboard(_scrollChildView);
        }
        /// <summary>
        /// Moves the cursor to the end of the field whose bound property changed; a 10-character
        /// email leaves the caret at position 10.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.EmailHighlightInputTextFieldModel):
                    _emailHighlightInputTextFieldView?.InputField?.SetSelection(_emailHighlightInputTextFieldView.InputFieldText.Length);
                    break;
                case nameof(ViewModel.PhoneNumberHighlightInputTextFieldModel):
                    _phoneHighlightInputTextFieldView?.InputField?.SetSelection(_phoneHighlightInputTextFieldView.InputFieldText.Length);
                    break;
                case nameof(ViewModel.MessageToSeller):
                    // A null Text gives length 0 through the int default.
                    _messageToSeller?.SetSelection(_messageToSeller?.Text?.Length ?? default);
                    break;
            }
        }
        #endregion

        #region Destroy or Pause
        /// <summary>
        /// Unsubscribes and clears references before base.OnDestroyView. Any exception during this
        /// cleanup is swallowed, so the base call still runs.
        /// </summary>
        public override void OnDestroyView()
        {
            try
            {
                if (_scrollChildView != null) _scrollChildView.Click -= View_Click;
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

                _emailHighlightInputTextFieldView = null;
                _phoneHighlightInputTextFieldView = null;
                _messageToSeller = null;
                _scrollChildView = null;
            }
            catch (Exception) { }

            base.OnDestroyView();
        }
        #endregion
    }
}
