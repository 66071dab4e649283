/*
 * CarReportView is a RelativeLayout that rebuilds its content every time CarReportList is
 * assigned, choosing a layout from ReportType. "Grouped" places a swipe-refresh layout holding a
 * scroll view and a vertical LinearLayout, and builds one view per section on a background task,
 * posting each view to the main thread. "Flat" wraps an MvxRecyclerView fed with the output of
 * FlattenCarReportValueConverter. RefreshCommand and Refreshing are stored and forwarded to
 * whichever refresh layouts exist, and are copied into new layouts when those are created. Every
 * grouped build registers a CancellationTokenSource; assigning a new list or detaching cancels all
 * of them, so a stale build stops adding sections.
 */
using Android.Animation;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.TemplateSelectors;
using Torraria.Droid.Views.CarReport.Cells;
using MvvmCross.Commands;
using MvvmCross.DroidX;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Orientation = Android.Widget.Orientation;

namespace Torraria.Droid.Views.CarReport
{
    public class CarReportView : RelativeLayout
    {
        private readonly IAttributeSet _attrs;
        /// <summary>
        /// Assigning this property triggers a full rebuild through SetupCarReport.
        /// </summary>
        private IEnumerable<ICarReportSection> _carReportList;
        private MvxSwipeRefreshLayout _flatSwipeRefreshLayout;
        private MvxSwipeRefreshLayout _groupedSwipeRefreshLayout;
        private IMvxAsyncCommand _refreshCommand;
        private bool _refreshing;
        /// <summary>
        /// Created lazily on the first setup. Each grouped build adds one source, and every source
        /// in the list is cancelled on each new setup and on detach.
        /// </summary>
        private List<CancellationTokenSource> _tokenSources;

        public CarReportView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _attrs = attrs;
        }

        public CarReportView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            _attrs = attrs;
        }

        public CarReportView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context,
            attrs, defStyleAttr, defStyleRes)
        {
            _attrs = attrs;
        }

        public IEnumerable<ICarReportSection> CarReportList
        {
            get => _carReportList;
            set
            {
                _carReportList = value;
                SetupCarReport();
            }
        }

        /// <summary>
        /// Read only when CarReportList is assigned, so it must be set before the list for the
        /// chosen layout to apply.
        /// </summary>
        public string ReportType { get; set; }

        public IMvxAsyncCommand RefreshCommand
        {
            get => _refreshCommand;
            set
            {
                _refreshCommand = value;
                // The null checks allow the values to be set before any layout exists;
                // AddGroupedReport and AddFlatReport copy the stored values when they create the
                // layouts.
                if (_flatSwipeRefreshLayout != null) _flatSwipeRefreshLayout.RefreshCommand = value;
                if (_groupedSwipeRefreshLayout != null) _groupedSwipeRefreshLayout.RefreshCommand = value;
            }
        }

        public bool Refreshing
        {
            get => _refreshing;
            set
            {
                _refreshing = value;
                if (_flatSwipeRefreshLayout != null) _flatSwipeRefreshLayout.Refreshing = value;
                if (_groupedSwipeRefreshLayout != null) _groupedSwipeRefreshLayout.Refreshing = value;
            }
        }

        private void SetupCarReport()
        {
            // Cancelling here stops any grouped build still adding sections from a previous list
            // before the old views are removed.
            if (_tokenSources != null)
                _tokenSources.ForEach(ts => ts.Cancel());
            else
                _tokenSources = new List<CancellationTokenSource>();

            RemoveAllViews();

            // A null or empty list leaves the view blank after the old content is removed.
            if (CarReportList == null || !CarReportList.Any()) return;

            // The comparison is exact and case-sensitive; any other value, including null, adds no
            // content.
            if (ReportType == "Grouped")
            {
                AddGroupedReport();
            }
            else if (ReportType == "Flat")
            {
                AddFlatReport();
            }
        }

        private void AddGroupedReport()
        {
            _groupedSwipeRefreshLayout = new MvxSwipeRefreshLayout(Context, _attrs)
            {
                RefreshCommand = RefreshCommand
            };

            _groupedSwipeRefreshLayout.Refreshing = Refreshing;

            AddView(_groupedSwipeRefreshLayout);

            var scrollView = new ScrollView(Context, _attrs);

            _groupedSwipeRefreshLayout.AddView(scrollView);

            _groupedSwipeRefreshLayout.SetBackgroundResource(Resource.Color.colorBackground);

            var groupedLinearLayout = new LinearLayout(Context, _attrs)
            {
                Orientation = Orientation.Vertical
            };

            // Enabling the Changing transition animates size changes of children, such as a
            // section expanding or collapsing.
            groupedLinearLayout.LayoutTransition = new LayoutTransition();
            groupedLinearLayout.LayoutTransition.EnableTransitionType(LayoutTransitionType.Changing);

            scrollView.AddView(groupedLinearLayout);

            // Each build gets its own token, so cancelling an earlier build does not affect this
            // one.
            var tokenSource = new CancellationTokenSource();
            _tokenSources.Add(tokenSource);

            try
            {
                Task.Run(() =>
                {
                    try
                    {
                        foreach (var carReportSection in CarReportList)
                        {
                            // Sections matching none of the five interfaces produce no view and
                            // are skipped.
                            View sectionView = null;

                            // Checked once per section, so cancellation stops the loop before the
                            // next view is built.
                            tokenSource.Token.ThrowIfCancellationRequested();

                            if (carReportSection is ICarReportExpandableSection expandableSection)
                                sectionView = new CarReportSectionView(Context, _attrs, expandableSection);
                            else if (carReportSection is ICarReportAdvertSection advertSection)
                                sectionView = new CarReportAdvertView(Context, _attrs, advertSection);
                            else if (carReportSection is ICarReportHeaderSection headerSection)
                                sectionView = new CarReportHeaderView(Context, _attrs, headerSection);
                            else if (carReportSection is ICarReportTorrariaBannerSection torrariaBannerSection)
                                sectionView = new CarReportTorrariaBannerView(Context, _attrs, torrariaBannerSection);
                            else if (carReportSection is ICarReportFooterSection footerSection)
                                sectionView = new CarReportFooterView(Context, _attrs, footerSection);

                            // The view is created on the background task, but only the AddView
                            // call is posted to the main thread.
                            if (sectionView != null)
                                Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    try
                                    {
                                        // Checked again on the main thread because cancellation
                                        // can happen after posting. For example, a new list
                                        // assigned in between keeps this queued section out of the
                                        // old layout.
                                        tokenSource.Token.ThrowIfCancellationRequested();
                                        groupedLinearLayout.AddView(sectionView);
                                    }
                                    catch (OperationCanceledException)
                                    {
                                        // Do nothing - we were cancelled
                                    }
                                });
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // Do nothing - we were cancelled
                    }
                }, tokenSource.Token);
            }
            catch (OperationCanceledException)
            {
                //Do nothing - we were cancelled
            }
        }

        /// <summary>
        /// Built synchronously; unlike the grouped report, it registers no token source.
        /// </summary>
        private void AddFlatReport()
        {
            _flatSwipeRefreshLayout = new MvxSwipeRefreshLayout(Context, _attrs)
            {
                RefreshCommand = RefreshCommand
            };

            _flatSwipeRefreshLayout.Refreshing = Refreshing;

            var carReportFlatRecyclerView = new MvxRecyclerView(Context, _attrs)
            {
                ItemTemplateSelector = new FlatCarReportTemplateSelector()
            };

            carReportFlatRecyclerView.SetBackgroundResource(Resource.Color.colorOffWhite);

            _flatSwipeRefreshLayout.AddView(carReportFlatRecyclerView);

            var flatRecyclerConverter = new FlattenCarReportValueConverter();

            // The converter receives a copied list, and its result is cast with as, so a result
            // that is not IEnumerable<object> leaves ItemsSource null.
            carReportFlatRecyclerView.ItemsSource = flatRecyclerConverter.Convert(
                new List<ICarReportSection>(CarReportList), null, null, null) as IEnumerable<object>;
            // The hard cast requires the Context to implement IMvxLayoutInflaterHolder; any other
            // context throws InvalidCastException here.
            carReportFlatRecyclerView.Adapter = new MvxRecyclerAdapter(new MvxAndroidBindingContext(Context, (IMvxLayoutInflaterHolder)Context, null));

            AddView(_flatSwipeRefreshLayout);
        }

        protected override void OnDetachedFromWindow()
        {
            // Cancelling on detach stops pending grouped builds from adding sections to a view
            // that has left the window.
            _tokenSources?.ForEach(ts => ts.Cancel());

            base.OnDetachedFromWindow();
        }
    }
}
