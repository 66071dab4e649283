/*
 * Shows one market valuation entry in the My Torraria section as an Android view bound to an
 * IMarketValuationListItemModel. The constructor inflates the valuation cell layout with the view
 * model as its data context, then binds immediately. From then on, the image, make and model,
 * plate, both price texts and the tappable evaluated area track that view model.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using FFImageLoading.Cross;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Droid.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    public class MyTorrariaSectionMarketValuationCell : MvxView<IMarketValuationListItemModel>
    {
        public MyTorrariaSectionMarketValuationCell(Context context, IAttributeSet attrs, IMarketValuationListItemModel viewModel)
            : base(context, attrs, Resource.Layout.view_my_torraria_section_market_valuation_cell, viewModel)
        {
            // Binding must come after inflation, which the base constructor finishes before this
            // body runs; otherwise FindViewById would not locate the children.
            this.BindData();
        }

        void BindData()
        {
            var imageView = this.FindViewById<MvxCachedImageView>(Resource.Id.mY_TORRARIA_MARKET_VALUATION_IMAGE_VIEW);
            var eurocodeTextView = this.FindViewById<TextView>(Resource.Id.mY_TORRARIA_MARKET_VALUATION_EURO_CODE_TEXT_VIEW);
            var licensePlateNumberTextView = this.FindViewById<LicensePlateSKCanvasView>(Resource.Id.mY_TORRARIA_MARKET_VALUATION_LICENSE_PLATE_NUMBER_TEXT_VIEW);
            var minMaxEstimatedValueTextView = this.FindViewById<TextView>(Resource.Id.mY_TORRARIA_MARKET_VALUATION_MIN_MAX_ESTIMATED_VALUE_TEXT_VIEW);
            var throughPriceLabelTextView = this.FindViewById<TextView>(Resource.Id.mY_TORRARIA_MARKET_VALUATION_THROUGH_PRICE_LABEL_TEXT_VIEW);
            var evaluatedImageView = this.FindViewById<LinearLayout>(Resource.Id.mY_TORRARIA_MARKET_VALUATION_EVALUATED_IMAGE_VIEW);

            var set = this.CreateBindingSet<MyTorrariaSectionMarketValuationCell, IMarketValuationListItemModel>();

            // The cached image view loads whatever path ImagePath holds through FFImageLoading, so
            // each change of ImageUrl makes it load that image.
            set.Bind(imageView).For(v => v.ImagePath).To(vm => vm.ImageUrl);
            set.Bind(eurocodeTextView).For(v => v.Text).To(vm => vm.MakeAndModel);
            // The plate is drawn by a custom canvas view through its own LicensePlateNumber
            // property rather than a Text property.
            set.Bind(licensePlateNumberTextView).For(v => v.LicensePlateNumber).To(vm => vm.LicensePlateNumber);
            // Each text view shows the view model string as is, because no converter formats these
            // values.
            set.Bind(minMaxEstimatedValueTextView).For(v => v.Text).To(vm => vm.BestSellingPriceLabel);
            set.Bind(throughPriceLabelTextView).For(v => v.Text).To(vm => vm.BestSellingPrice);
            // BindClick() targets the layout's click event, so a tap on the evaluated area
            // executes SelectedCommand.
            set.Bind(evaluatedImageView).For(v => v.BindClick()).To(vm => vm.SelectedCommand);
            // The set only records bindings until Apply, which activates all six at once.
            set.Apply();
        }
    }
}
