/*
 * Base for MvvmCross fragments that inflate a bound layout and then, if the layout has a toolbar,
 * install it as the host activity's support action bar, with colour, back-button visibility and
 * icon taken from overridable properties. Each resume tints the status bar from StatusBarColor.
 * Selecting Home closes the view model when it is an INavigationViewModel, and destruction
 * finishes the activity when the view model's FinishActivityOnClose is set. Subclasses must supply
 * FragmentLayoutID and read the inflated layout through BaseView, which is set in OnCreateView and
 * cleared in OnDestroy.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Contracts;
using Torraria.Droid.Converters;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using System;
using Android.Widget;
using Torraria.Core.Extensions;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.ViewModels;
using Android.OS;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Torraria.Droid.Fragments
{
    public abstract class BaseFragment<T> : MvxFragment<T> where T : MvxViewModel, IViewModel
    {
        private Toolbar _toolBar;
        protected View BaseView;

        public abstract int FragmentLayoutID { get; }
        public virtual bool ShowToolbarBackButton => false;
        public virtual int ToolbarIcon => 0;
        public virtual int ToolbarColor => Resource.Color.torrariaGreen;
        public virtual int StatusBarColor => Resource.Color.app_background_Color;

        /// <summary>
        /// Throws rather than returning null when the host activity is not an MvxActivity, so every
        /// member that uses it requires such a host.
        /// </summary>
        private MvxActivity appCompatActivity => Activity as MvxActivity ?? throw new Exception("All activities must be of type MvxActivity");

        public BaseFragment()
        {
            // Without this flag Android does not call OnCreateOptionsMenu or OnOptionsItemSelected
            // for the fragment, and the Home handling below would never run.
            HasOptionsMenu = true;
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // BaseView must be assigned before SetToolbar, which searches it for the toolbar and
            // icon views.
            BaseView = this.BindingInflate(FragmentLayoutID, null);
            SetToolbar();

            return BaseView;
        }

        void SetToolbar()
        {
            if(BaseView == null || appCompatActivity == null)
            {
                return;
            }

            // A layout with no view of id toolbar leaves the activity's action bar unchanged.
            _toolBar = BaseView?.FindViewById<Toolbar>(Resource.Id.toolbar);
            if (_toolBar == null)
            {
                return;
            }

            // The colour is applied from ToolbarColor, which subclasses may compute from
            // view-model state.
            UpdateToolbarColor();

            appCompatActivity.SetSupportActionBar(_toolBar);
            // After SetSupportActionBar the SupportActionBar wraps this toolbar, so the up arrow
            // follows ShowToolbarBackButton, which is false by default.
            appCompatActivity.SupportActionBar.SetDisplayHomeAsUpEnabled(ShowToolbarBackButton);

            var icon = BaseView?.FindViewById<ImageView>(Resource.Id.toolbar_image);
            if (icon == null)
            {
                return;
            }

            // Reached only when the layout has both a toolbar and a toolbar_image view. The image
            // comes from ToolbarIcon, which is 0 unless a subclass overrides it.
            icon.SetImageResource(ToolbarIcon);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home is the id of the up arrow that ShowToolbarBackButton enables. View models that
            // are not INavigationViewModel fall through to the base handling.
            if (item.ItemId == Android.Resource.Id.Home && ViewModel is INavigationViewModel backViewModel)
            {
                backViewModel.CloseView();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public override void OnResume()
        {
            base.OnResume();

            // The colour is resolved on every resume, so a fragment that returns from the back
            // stack re-applies its own status-bar colour.
            UpdateStatusBarColor();

            // The window flags exist only from Lollipop (API 21) onward. Clearing
            // TranslucentStatus and adding DrawsSystemBarBackgrounds lets the window draw the
            // status-bar colour set above.
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop) return;       
            Activity.Window.ClearFlags(WindowManagerFlags.TranslucentStatus);
            Activity.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
        }

        protected void UpdateStatusBarColor()
        {
            Color color;

            // From Android M (API 23) the colour is read through the activity's GetColor. Older
            // versions use Resources.GetColor. In both cases StatusBarColor is a colour resource
            // id, not a colour value.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                var resource = appCompatActivity.GetColor(StatusBarColor);
                color = new Color(resource);
            }
            else
            {
                color = Resources.GetColor(StatusBarColor);
            }
            
            // Below Lollipop the colour is still resolved but never applied, because
            // SetStatusBarColor is not available there.
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop) return;
            Activity.Window.SetStatusBarColor(color);
        }

        protected void UpdateToolbarColor()
        {
            // Does nothing when SetToolbar found no toolbar. Subclasses call it again when the
            // value of ToolbarColor changes.
            _toolBar?.SetBackgroundResource(ToolbarColor);
        }

        public override void OnDestroy()
        {
            // A null view model counts as false, so the activity is finished only when the view
            // model explicitly asks for it.
            if (ViewModel?.FinishActivityOnClose ?? false)
            {
                Activity?.Finish();
            }

            // Drops the reference to the inflated layout before the base teardown.
            BaseView = null;
            base.OnDestroy();
        }
    }
}
