/*
 * Shows the environment sticker products offered for a licence plate and sends the user on to the
 * ordering screen for whichever product is tapped. Prepare stores the plate number from the
 * navigation parameter and sets the title. Initialize then loads the products from the promotion
 * service and gives each item its own click command. Each command builds a parameter from the
 * item's product code and the stored plate and navigates to EnvironmentStickerViewModel. A
 * messenger subscription made in the constructor raises the title again when the language cache
 * key is updated.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Services.Messages;
using Torraria.Core.Features.EnvironmentSticker.Extensions;
using Torraria.Core.Features.ProductsPromotion.Services;
using Torraria.Core.Features.ProductsPromotion.ViewModels;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerSelection
{
    public sealed class EnvironmentStickerSelectionViewModel : NavigationViewModel<EnvironmentStickerSelectionViewModelParameter>
    {
        private readonly IProductsPromotionService _productsPromotionService;
        
        private readonly IMvxMessenger _mvxMessenger;
        /// <summary>
        /// Set only in Prepare. Each item's click command reads it when the item is clicked, not
        /// when the command is built.
        /// </summary>
        private string _licensePlateNumber;

        public EnvironmentStickerSelectionViewModel(
                                                    IMvxLogProvider mvxLogProvider,
                                                    IMvxNavigationService mvxNavigationService,
                                                    IProductsPromotionService productsPromotionService,
                                                    IMvxMessenger mvxMessenger) :
                                                    base(mvxLogProvider, mvxNavigationService)
        {
            _productsPromotionService = productsPromotionService;
            _mvxMessenger             = mvxMessenger;
            
            // The subscription token is handed to the base class rather than kept here. The
            // handler receives every cache update and filters by key itself.
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }
        
        private List<IProductPromotionListItemModel> _environmentStickersProducts;
        public List<IProductPromotionListItemModel> EnvironmentStickersProducts
        {
            get => _environmentStickersProducts;
            set
            {
                // The comparison is by list reference, so assigning the same list instance raises
                // no change and edits made inside the list are not announced.
                if (Equals(EnvironmentStickersProducts, value))
                    return;

                _environmentStickersProducts = value;
                RaisePropertyChanged(() => EnvironmentStickersProducts);
            }
        }
        
        public override void Prepare(EnvironmentStickerSelectionViewModelParameter parameter)
        {
            if (parameter == null)
                throw new System.ArgumentNullException("Parameter was null in EnvironmentStickerSelectionViewModel");
            
            _licensePlateNumber = parameter.LicensePlateNumber;
            Title = AppResources.SelectSticker;
        }

        public override async Task Initialize()
        {
            await SetEnvironmentStickersProducts();
        }
        
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            // Only this exact key matters. Title is raised again on a thread-pool task, so the
            // handler returns without waiting for the notification.
            if (cacheUpdateMessage.CacheKey == "CurrentLanguageCacheKey")
                Task.Run(async () => await RaisePropertyChanged(() => Title));
        }
        
        private async Task SetEnvironmentStickersProducts()
        {
            EnvironmentStickersProducts = await _productsPromotionService.GetEnvironmentStickerProductsPromotions();

            // A null or empty service result is replaced by a new empty list, so the ForEach below
            // never runs on null. In that case the setter fires a second change notice.
            if (EnvironmentStickersProducts.IsNullOrEmpty())
                EnvironmentStickersProducts = new List<IProductPromotionListItemModel>();
            
            EnvironmentStickersProducts.ForEach
            (
                productPromotionListItemModel =>
                {
                    // Each item gets its own command that closes over that item, so the sticker
                    // type comes from the tapped product's code.
                    productPromotionListItemModel.ProductClickCommand = new MvxAsyncCommand
                    (
                        async () =>
                        {
                            var environmentStickerViewModelParameter = new EnvironmentStickerViewModelParameter
                            {
                                EnvironmentStickerType = productPromotionListItemModel.ProductCode.GetEnvironmentStickerType(),
                                LicensePlateNumber = _licensePlateNumber
                            };
                            await NavigationService.Navigate<EnvironmentStickerViewModel, EnvironmentStickerViewModelParameter>(environmentStickerViewModelParameter);
                        }
                    );
                }
            );
        }
    }
}
