/*
 * Shows the email edit screen as a dialog over the activity that hosts MainViewModel, with
 * EmailEditViewModel as its view model.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;

using Torraria.Core.ViewModels;

using Google.Android.Material.Tabs;

using MvvmCross.Binding.BindingContext;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;

namespace Torraria.Droid.Fragments
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class EmailEditFragment : BaseDialogFragment<EmailEditViewModel>
    {
        /// <summary>
        /// Points at the email_edit layout; nothing else is overridden, so all other behaviour
        /// comes from the base dialog fragment.
        /// </summary>
        public override int FragmentLayoutID => Resource.Layout.email_edit;

    }
}
