/*
 * Shows the rating view model as a dialog hosted by the main activity. Apart from naming its
 * layout, all of its behaviour comes from the base dialog fragment.
 */
using AndroidX.AppCompat.Widget;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.UserRatings;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;

namespace Torraria.Droid.Fragments
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class RatingFragment : BaseDialogFragment<RatingViewModel>
    {
        
        public override int FragmentLayoutID => Resource.Layout.RatingFragment;
    }
}
