/*
 * Binds the view model's three text pieces and two commands to the three text views of the
 * cell_privacy_and_term_and_conditions layout. A click on the terms text or on the privacy text
 * runs its own command, while the middle view only shows AndText.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Binding.BindingContext;

namespace Torraria.Droid.Views.Cells
{
    public class PrivacyAndTermsAndConditionsCell : MvxView<IPrivacyAndTermsAndConditionsCell>
    {
        public PrivacyAndTermsAndConditionsCell(Context context, IAttributeSet attrs, IPrivacyAndTermsAndConditionsCell viewModel) : base(context, attrs, Resource.Layout.cell_privacy_and_term_and_conditions, viewModel)
        {
            BindData();
        }

        /// <summary>
        /// The three views are looked up by id once, then bound together in one set, and nothing
        /// takes effect until Apply runs.
        /// </summary>
        private void BindData()
        {
            TextView termsAndConditionsTextView = FindViewById<TextView>(Resource.Id.termsAndConditionsTextView);
            TextView andTextView = FindViewById<TextView>(Resource.Id.andTextView);
            TextView privacyStatementTextView = FindViewById<TextView>(Resource.Id.privacyStatementTextView);

            MvxFluentBindingDescriptionSet<PrivacyAndTermsAndConditionsCell, IPrivacyAndTermsAndConditionsCell> set = this.CreateBindingSet<PrivacyAndTermsAndConditionsCell, IPrivacyAndTermsAndConditionsCell>();
            set.Bind(termsAndConditionsTextView).For(v => v.Text).To(vm => vm.TermsAndConditionsText);
            // Only the two outer text views get Click bindings, and andTextView gets its text
            // alone.
            set.Bind(termsAndConditionsTextView).For("Click").To(vm => vm.TermsAndConditionsCommand);
            set.Bind(andTextView).For(v => v.Text).To(vm => vm.AndText);
            set.Bind(privacyStatementTextView).For(v => v.Text).To(vm => vm.PrivacyStatementText);
            set.Bind(privacyStatementTextView).For("Click").To(vm => vm.PrivacyStatementCommand);

            set.Apply();
        }
    }
}
