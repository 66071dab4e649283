/*
 * Builds a horizontal strip of bundle offers. Setting BundlePromotionCells clears the container
 * and adds one BundlePromotionView per cell, each with an equal share of the width, while
 * BundlePromotionTitle reads and writes the header text. Both properties rely on the views found
 * in Initialize, which the constructor runs first.
 */
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels.Contracts;

using Plugin.CurrentActivity;

namespace Torraria.Droid.Views.Bundles
{
    public class BundlesPromotionView : RelativeLayout
	{
		private readonly IAttributeSet _attrs;
		private TextView _bundlePromotionsTitle;
		private LinearLayout _bundlePromotionsLayout;

		private IEnumerable<IBundlePromotionCell> _bundlePromotionCells;

        /// <summary>
        /// The base receives the current activity from CrossCurrentActivity rather than the passed
        /// context, while the passed context is still used for inflation.
        /// </summary>
        public BundlesPromotionView(Context context, IAttributeSet attrs) : base(CrossCurrentActivity.Current.Activity, attrs)
        {
			_attrs = attrs;
			Initialize(context);
        }

		void Initialize(Context context)
		{
			// The cast requires the context's inflater service to be an MvxLayoutInflater; any
			// other type makes the cast throw.
			var inflater = (global::MvvmCross.Platforms.Android.Binding.Views.MvxLayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
			var view = inflater.Inflate(Resource.Layout.bundle_promotions, this, true);

			_bundlePromotionsTitle = FindViewById<TextView>(Resource.Id.BundlePromotionTitleTextView);
			_bundlePromotionsLayout = FindViewById<LinearLayout>(Resource.Id.BundlePromtionsLayout);
		}

		public IEnumerable<IBundlePromotionCell> BundlePromotionCells
		{
			get => _bundlePromotionCells;
			// Every assignment rebuilds all child views, even when the same collection is set
			// again.
			set
			{
				_bundlePromotionCells = value;
				AddBundlePromotions();
			}
		}

		public string BundlePromotionTitle
		{
			get => _bundlePromotionsTitle.Text;
			set => _bundlePromotionsTitle.Text = value;
		}

		void AddBundlePromotions()
		{
			// Old children are removed before the empty check, so a null or empty set leaves the
			// strip both empty and gone.
			_bundlePromotionsLayout.RemoveAllViews();
			if (BundlePromotionCells is null || !BundlePromotionCells.Any())
			{
				Visibility = ViewStates.Gone;
				return;
			}
			else
			{
				Visibility = ViewStates.Visible;
			}

			// With three cells, WeightSum is 3 and each child gets width 0 and weight 1, so each
			// takes a third of the width.
			_bundlePromotionsLayout.WeightSum = BundlePromotionCells.Count();
			LinearLayout.LayoutParams lp;

			foreach (var bundle in BundlePromotionCells)
			{
				var bundlePromotionView = new BundlePromotionView(CrossCurrentActivity.Current.Activity, _attrs, bundle);

				lp = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.WrapContent);
				lp.Weight = 1;
				_bundlePromotionsLayout.AddView(bundlePromotionView, lp);
			}
		}
	}
}
