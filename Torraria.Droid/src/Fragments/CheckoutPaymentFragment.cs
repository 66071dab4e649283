/*
 * Shows payment mechanism selection as a dialog over the main view model's activity; only the
 * layout is set here.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Checkout;

namespace Torraria.Droid.Fragments
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class CheckoutPaymentFragment : BaseDialogFragment<PaymentMechanismSelectionViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_checkout_payment;
    }
}
