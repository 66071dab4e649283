/*
 * Lays out a list of option view models as a grid of option views, two per row, beneath a section
 * title inside the inflated layout's container. Assigning RequestOptions rebuilds the whole grid:
 * UpdateRequestOptions clears the existing rows, then AddToHorizontalLinearLayout fills rows one
 * at a time and hands each full row to the vertical layout before starting a new one. The last row
 * is added after the loop, so a row holding a single option still appears. The vertical layout is
 * created on the first rebuild rather than in Initialized.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.MarketValuation;
using Torraria.Droid.Features.Common.Views;
using Torraria.Droid.Helpers;
using System.Collections.Generic;

namespace Torraria.Droid.Features.MarketValuation.MarketValuationRequest.Views
{
    internal sealed class MarketValuationRequestOptionsView : CustomView
    {
        #region Fields

        LinearLayout _horizontalLinearLayout;
        List<MarketValuationRequestOptionViewModel> _requestOptions;
        TextView _sectionTitle;
        LinearLayout _verticalLinearLayout;

        #endregion

        #region Constructors

        public MarketValuationRequestOptionsView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        #endregion

        protected override int LayoutId
        {
            get { return Resource.Layout.market_valuation_request_spinner_select_view; }
        }

        #region Properties

        /// <summary>
        /// Reading never returns null, because a missing list is replaced by a new empty one, which
        /// is also what the rebuild sees after null is assigned.
        /// </summary>
        public List<MarketValuationRequestOptionViewModel> RequestOptions
        {
            get => _requestOptions ?? (_requestOptions = new List<MarketValuationRequestOptionViewModel>());
            set
            {
                _requestOptions = value;

                UpdateRequestOptions();
            }
        }

        public string SectionTitle
        {
            get => _sectionTitle?.Text ?? string.Empty;
            set => _sectionTitle?.SetText(value, TextView.BufferType.Normal);
        }

        #endregion

        void UpdateRequestOptions()
        {
            //Clear all Requests Options
            if (_verticalLinearLayout == null)
            {
                _verticalLinearLayout = new LinearLayout(Context)
                {
                    Orientation = Orientation.Vertical
                };
                _verticalLinearLayout.LayoutParameters =
                    new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                _verticalLinearLayout.SetPadding(DimensionHelper.MarginSmall, DimensionHelper.MarginSmall, DimensionHelper.MarginSmall, DimensionHelper.MarginSmall);

                var containerLayout = FindViewById<RelativeLayout>(Resource.Id.containerLayout);
                containerLayout?.AddView(_verticalLinearLayout);

                containerLayout?.SetBackgroundColor(ColorHelper.White);
            }

            // Each row's children are cleared before the rows are dropped, and
            // _horizontalLinearLayout still points at the last row, so that row is empty when the
            // next rebuild reuses it.
            for (int i = 0; i < _verticalLinearLayout.ChildCount; i++)
            {
                if (_verticalLinearLayout.GetChildAt(i) is LinearLayout linearLayout)
                {
                    linearLayout.RemoveAllViews();
                }
            }
            _verticalLinearLayout.RemoveAllViews();

            // With no options, the method returns before adding any row, which leaves the
            // container empty.
            if (RequestOptions.Count == 0)
                return;

            foreach (var option in RequestOptions)
            {
                if (Context == null) continue;

                var vm = new MarketValuationRequestOptionView(Context, null, option);

                AddToHorizontalLinearLayout(vm);
            }

            // Adds the final row, which the loop never hands over itself. With three options, the
            // first two fill row A, the third finds A full, adds A and starts row B, and this line
            // adds B.
            _verticalLinearLayout.AddView(_horizontalLinearLayout);
        }

        void AddToHorizontalLinearLayout(View requestOptionsView)
        {
            //If Horizontal is full, Add to vertical 
            if (_horizontalLinearLayout?.ChildCount == 2)
            {
                _verticalLinearLayout?.AddView(_horizontalLinearLayout);
                _horizontalLinearLayout = null;
            }

            if (_horizontalLinearLayout == null)
                _horizontalLinearLayout = CreateHorizontalLinearLayout();

            // Zero width with weight 1 makes the options in a row share its width equally.
            requestOptionsView.LayoutParameters =
                new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.WrapContent)
                {
                    Weight = 1,
                    Gravity = GravityFlags.CenterVertical,
                    LeftMargin = DimensionHelper.MarginSmall,
                    RightMargin = DimensionHelper.MarginSmall
                };

            _horizontalLinearLayout.AddView(requestOptionsView);
        }

        /// <summary>
        /// Only the title is looked up here; rows are built when RequestOptions is assigned.
        /// </summary>
        protected override void Initialized(Context context, LayoutInflater layoutInflater, IAttributeSet attributeSet)
        {
            _sectionTitle = FindViewById<TextView>(Resource.Id.sectionTitle);
        }

        LinearLayout CreateHorizontalLinearLayout()
        {
            return new LinearLayout(Context)
            {
                Orientation = Orientation.Horizontal,
                LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
                {
                    TopMargin = DimensionHelper.MarginSmall,
                    BottomMargin = DimensionHelper.MarginSmall
                }
            };
        }
    }
}
