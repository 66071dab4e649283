/*
 * Fragment for the list of Automarkt adverts that attaches an infinite-scroll listener to its
 * MvvmCross RecyclerView. The listener asks the view model for the next page each time a scroll
 * state change finds that the list cannot scroll any further down.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Torraria.Core.Features.Automarkt.ViewModels;
using Torraria.Droid.Fragments;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Plugin.CurrentActivity;
using System;
using System.Threading.Tasks;

namespace Torraria.Droid.Features.Automarkt.AutomarktAdverts.Fragments
{
    internal sealed class AutomarktFragment : BaseFragment<AutomarktViewModel>
    {
        #region Property

        public override int FragmentLayoutID => Resource.Layout.launch_fragment_automarkt;

        #endregion

        #region Base Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var result = base.OnCreateView(inflater, container, savedInstanceState);

            // If the layout has no recyclerView, no listener is added, and scrolling then never
            // loads more adverts.
            var recyclerView = result.FindViewById<MvvmCross.DroidX.RecyclerView.MvxRecyclerView>(Resource.Id.recyclerView);
            recyclerView?.AddOnScrollListener(new AutomarktAdvertsScrollListener(ViewModel));
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Holds the view model passed in by the fragment and starts page loads from scroll state
    /// changes.
    /// </summary>
    public class AutomarktAdvertsScrollListener : RecyclerView.OnScrollListener
    {
        #region Private variables
        private readonly AutomarktViewModel _viewModel;

        #endregion
        #region Constructors
        public AutomarktAdvertsScrollListener(AutomarktViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        #endregion
        #region Public Methods
        public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
        {
            // CanScrollVertically(1) is false at the bottom of the list, so each scroll state
            // change there starts its own load request.
            if (!recyclerView.CanScrollVertically(1))
                Task.Run(LoadMoreAdvertsAsync);

            base.OnScrollStateChanged(recyclerView, newState);
        }
        #endregion

        private async Task LoadMoreAdvertsAsync()
        {
            // The new page is appended to the current list.
            await this._viewModel.LoadMoreAdverts(startFromPageZero: false, refreshCache: false);
        }
    }
}
