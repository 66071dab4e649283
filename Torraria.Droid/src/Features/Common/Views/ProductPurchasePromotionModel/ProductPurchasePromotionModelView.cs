/*
 * Base for promotion panels that show a title, an expiry, an old and a new price, a buy button and
 * an optional custom button text. Subclasses choose the layout through LayoutId. Initialized looks
 * up all seven views, and the public setters pass each text to the shared base helper for the
 * matching view. Every method reads these fields, so calls belong after Initialized.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Commands;
using static Android.Content.Res.Resources;

namespace Torraria.Droid.Features.Common.Views.ProductPurchasePromotionModel
{
    internal abstract class ProductPurchasePromotionModelView : CustomView
    {
        private Button _buyButton;
        private TextView _customButtonTextView;
        private TextView _oldPriceTextView;
        private TextView _priceTextView;
        private TextView _promotionExpiryTextView;
        private TextView _promotionTitleTextView;
        private LinearLayout _purchasePromotionPricesContainer;

        protected ProductPurchasePromotionModelView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetPromotionTitle(string textValue)
        {
            SetTextOrHideIfTextIsNullOrEmpty(_promotionTitleTextView, textValue);
        }

        public void SetPromotionExpiry(string textValue)
        {
            SetTextOrHideIfTextIsNullOrEmpty(_promotionExpiryTextView, textValue);
        }

        public void SetOldPrice(string textValue)
        {
            SetTextOrHideIfTextIsNullOrEmpty(_oldPriceTextView, textValue);
        }

        public void SetPrice(string textValue)
        {
            SetTextOrHideIfTextIsNullOrEmpty(_priceTextView, textValue);
        }

        public void SetCustomButtonText(string textValue)
        {
            SetTextOrHideIfTextIsNullOrEmpty(_customButtonTextView, textValue);
        }

        /// <summary>
        /// Shows the prices only when the custom text is null or empty. Given the same string, this
        /// method and SetCustomButtonTextVisibility leave exactly one of the two visible: "" shows
        /// the prices and hides the custom text, while any non-empty text does the reverse.
        /// </summary>
        public void SetPurchasePromotionPricesContainerVisibility(string customButtonText)
        {
            var visible = string.IsNullOrEmpty(customButtonText);
            // Before Initialized this field is null, so the call throws a NullReferenceException.
            _purchasePromotionPricesContainer.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetCustomButtonTextVisibility(string customButtonText)
        {
            var visible = string.IsNullOrEmpty(customButtonText);
            _customButtonTextView.Visibility = visible ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// Each call adds another click handler, so calling it twice runs the command twice per
        /// click. A null command, or a button not found yet, attaches nothing.
        /// </summary>
        public void SetBuyCommand(IMvxAsyncCommand command)
        {
            if (command == null || _buyButton == null) return;
            // The handler returns at once and the command runs on a thread-pool task. CanExecute
            // is checked there, and any exception stays inside that task, which nothing awaits.
            _buyButton.Click += (sender, args) =>
                Task.Run(async () =>
                {
                    if (!command.CanExecute()) return;
                    await command.ExecuteAsync();
                });
        }

        protected override void Initialized(Context context, LayoutInflater layoutInflater,
            IAttributeSet attributeSet)
        {
            _promotionTitleTextView = FindViewByIdOrThrowNotFoundException<TextView>(Resource.Id.before_purchase_promotion_title_textview);
            _promotionExpiryTextView = FindViewByIdOrThrowNotFoundException<TextView>(Resource.Id.before_purchase_promotion_expiry_textview);
            _oldPriceTextView = FindViewByIdOrThrowNotFoundException<TextView>(Resource.Id.before_purchase_promotion_old_price_textview);
            _priceTextView = FindViewByIdOrThrowNotFoundException<TextView>(Resource.Id.before_purchase_promotion_price_textview);
            _buyButton = FindViewByIdOrThrowNotFoundException<Button>(Resource.Id.before_purchase_promotion_buy_button);
            _customButtonTextView = FindViewByIdOrThrowNotFoundException<TextView>(Resource.Id.custom_button_text_view);
            _purchasePromotionPricesContainer = FindViewByIdOrThrowNotFoundException<LinearLayout>(Resource.Id.purchase_promotion_prices_container);
        }
    }
}
