/*
 * Shows ParkingSetupMandateDialogViewModel as a dialog fragment, hosted by the activity for
 * MainViewModel, with the layout given by FragmentLayoutID.
 */
using System.Runtime;
using Android.OS;
using Android.Util;
using Android.Views;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Parking;
using Torraria.Droid.Fragments;

using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Fragments.Parking
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class ParkingSetupMandateDialogFragment : BaseDialogFragment<ParkingSetupMandateDialogViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.Parking_ParkingSetupMandateDialogView;
    }
}
