/*
 * Holds one bundle offer on the checkout screen for data binding. The constructor copies title,
 * prices, ribbon flag and product id from the domain promotion. It takes the purchase command from
 * the caller and picks the ribbon image from the language. Each property setter raises
 * PropertyChanged only when the value actually changes, so repeated assignments of the same value
 * stay silent.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels
{
    using System;
    using Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels.Contracts;
    using MvvmCross.Commands;
    using MvvmCross.ViewModels;

    public class BundlePromotionCell : MvxNotifyPropertyChanged, IBundlePromotionCell
    {
        private string title;
        private string oldPrice;
        private string newPrice;
        private bool showPopularRibbon;
        private Guid productId;
        private IMvxAsyncCommand purchaseProductCommand;
        private string popularRibbonImage;

        /// <summary>
        /// The setters run during construction, but nothing can be subscribed yet, so those
        /// notifications reach no one.
        /// </summary>
        public BundlePromotionCell(Domain.Models.Bundles.BundlePromotion bundlePromotion, IMvxAsyncCommand purchaseProductCommand, string language)
        {
            Title = bundlePromotion.Title;
            OldPrice = bundlePromotion.OldPrice;
            NewPrice = bundlePromotion.NewPrice;
            ShowPopularRibbon = bundlePromotion.ShowPopularRibbon;
            ProductId = bundlePromotion.ProductId;
            PurchaseProductCommand = purchaseProductCommand;
            // This is a case-sensitive substring test: "nl" and "nl-BE" pick the Dutch ribbon,
            // while "NL" or "en-US" fall back to English. A null language throws.
            PopularRibbonImage = language.Contains("nl") ? "popular_ribbon_nl" : "popular_ribbon_en";
        }

        public string Title
        {
            get => title;
            set
            {
                // With an ordinal comparison, only an exact character-for-character match counts
                // as unchanged.
                if (string.Equals(title, value, StringComparison.Ordinal)) return;
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string OldPrice
        {
            get => oldPrice;
            set
            {
                if (string.Equals(oldPrice, value, StringComparison.Ordinal)) return;
                oldPrice = value;
                RaisePropertyChanged(() => OldPrice);
            }
        }

        public string NewPrice
        {
            get => newPrice;
            set
            {
                if (string.Equals(newPrice, value, StringComparison.Ordinal)) return;
                newPrice = value;
                RaisePropertyChanged(() => NewPrice);
            }
        }

        public bool ShowPopularRibbon
        {
            get => showPopularRibbon;
            set
            {
                if (showPopularRibbon == value) return;
                showPopularRibbon = value;
                RaisePropertyChanged(() => ShowPopularRibbon);
            }
        }

        public Guid ProductId
        {
            get => productId;
            set
            {
                // Guids compare by value, so assigning an identical id raises no notification.
                if (productId == value) return;
                productId = value;
                RaisePropertyChanged(() => ProductId);
            }
        }

        public IMvxAsyncCommand PurchaseProductCommand
        {
            get => purchaseProductCommand;
            set
            {
                // The static object.Equals treats two nulls as equal and otherwise defers to the
                // command's own Equals.
                if (Equals(purchaseProductCommand, value)) return;
                purchaseProductCommand = value;
                RaisePropertyChanged(() => PurchaseProductCommand);
            }
        }

        public string PopularRibbonImage
        {
            get => popularRibbonImage;
            set
            {
                if (string.Equals(popularRibbonImage, value, StringComparison.Ordinal)) return;
                popularRibbonImage = value;
                RaisePropertyChanged(() => PopularRibbonImage);
            }
        }
    }
}
