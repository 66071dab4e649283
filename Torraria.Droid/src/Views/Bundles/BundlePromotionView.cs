/*
 * Shows one bundle offer as a tappable card whose title, old price, new price and ribbon icon come
 * from an IBundlePromotionCell through MvvmCross bindings; the constructor hands the
 * bundle_promotion layout and the cell to the base, then wires the bindings.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

using AndroidX.CardView.Widget;

using Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels.Contracts;

using MvvmCross.Binding.BindingContext;

namespace Torraria.Droid.Views.Bundles
{
	public class BundlePromotionView : MvxView<IBundlePromotionCell>
	{
		public BundlePromotionView(Context context, IAttributeSet attrs, IBundlePromotionCell bundlePromotionCell)
			: base(context, attrs, Resource.Layout.bundle_promotion, bundlePromotionCell)
		{
			BindData();
		}

		private void BindData()
		{
			// Each id is looked up in this view's own hierarchy, so the bundle_promotion layout
			// must contain it.
			CardView container = FindViewById<CardView>(Resource.Id.PromitionBundleContainer);
			TextView bundlePromotionTitleTextView = FindViewById<TextView>(Resource.Id.BundlePromotionTitleTextView);
			StrikeThroughTextView oldPriceTextView = FindViewById<StrikeThroughTextView>(Resource.Id.PromitionOldPriceTextView);
			TextView newPriceTextView = FindViewById<TextView>(Resource.Id.PromitionNewPriceTextView);
			ImageView ribbonIcon = FindViewById<ImageView>(Resource.Id.PopularRibbonImage);

			var bindingSet = this.CreateBindingSet<BundlePromotionView, IBundlePromotionCell>();
			bindingSet.Bind(bundlePromotionTitleTextView)
				.To(x => x.Title);
			bindingSet.Bind(oldPriceTextView)
				.To(x => x.OldPrice);
			bindingSet.Bind(newPriceTextView)
				.To(x => x.NewPrice);
			// Tapping anywhere on the card runs the purchase command, not only a single button
			// inside it.
			bindingSet.Bind(container).For("Click")
				.To(x => x.PurchaseProductCommand);
			// The ribbon has two bindings: ShowPopularRibbon drives its visibility and
			// PopularRibbonImage supplies its picture.
			bindingSet.Bind(ribbonIcon)
				.For("ViewGoneBinding")
				.To(x => x.ShowPopularRibbon);
			bindingSet.Bind(ribbonIcon).For("Image")
				.To(x => x.PopularRibbonImage);

			// None of the bindings above take effect until Apply runs.
			bindingSet.Apply();
		}
	}
}
