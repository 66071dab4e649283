/*
 * Car report screen for CarReportViewModel, placed in MainViewModel's content frame on the back
 * stack with fade animations. It shows a back button, a back icon and a report menu whose
 * configuration item runs ConfigureReportCommand. The toolbar and status-bar colours follow
 * IsPremiumReport: gold for premium; otherwise a green toolbar and the app background colour on
 * the status bar. A PropertyChanged subscription made in OnCreate and removed in OnDestroy
 * re-applies both colours whenever IsPremiumReport changes.
 */
using System;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Torraria.Core;
using Torraria.Core.ViewModels.CarReports;
using Torraria.Droid.Converters;
using Torraria.Droid.Extensions;
using FluentValidation.Validators;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Fragments
{
    [MvxFragmentPresentation(typeof(Core.ViewModels.MainViewModel), Resource.Id.content_frame, true, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out)]
    public class CarReportFragment : BaseFragment<CarReportViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_car_report;

        public override bool ShowToolbarBackButton => true;

        public override int ToolbarIcon => Resource.Drawable.toolbar_back_icon;

        /// <summary>
        /// Evaluated on each read, so BaseFragment's SetToolbar, UpdateToolbarColor and
        /// UpdateStatusBarColor always use the current premium flag.
        /// </summary>
        public override int ToolbarColor => ViewModel.IsPremiumReport ? Resource.Color.torrariaGold : Resource.Color.torrariaGreen;
        public override int StatusBarColor => ViewModel.IsPremiumReport ? Resource.Color.torrariaGold : Resource.Color.app_background_Color;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Subscribed in OnCreate rather than OnCreateView, so it lasts until OnDestroy across
            // view recreation.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsPremiumReport triggers a recolour. Other property changes are ignored.
            if (e.PropertyName == nameof(CarReportViewModel.IsPremiumReport))
            {
                UpdateStatusBarColor();
                // Does nothing if the layout had no toolbar.
                UpdateToolbarColor();   
            }
        }

        public override void OnDestroy()
        {
            try {
                // Any exception while unsubscribing is ignored so base.OnDestroy still runs.
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }
            catch(Exception)
            {

            }
            base.OnDestroy();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            try {
                // If inflation throws, the exception is ignored, the report items are missing, and
                // the base call is skipped.
                inflater.Inflate(Resource.Menu.menu_report, menu);
                base.OnCreateOptionsMenu(menu, inflater);
            }
            catch (Exception)
            {

            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.option_config_cararray)
            {
                ViewModel.ConfigureReportCommand?.Execute();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
