/*
 * Shows the bundle promotions passed in by the caller and closes with the one the user picks, or
 * with none on cancel. Prepare copies the bundle name and wraps each promotion in a cell whose own
 * command closes this view model with that promotion. The caller uses the response's
 * BundleSelected flag to tell a chosen bundle from a cancel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels;
using Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Bundles;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.Bundles
{
    public class BundleSelectionViewModel
        : NavigationViewModel<BundleSelectionViewModelParameter, BundleSelectionViewModelResponse>

    {
        private readonly ILocalizationService _localizationService;
        
        public BundleSelectionViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService, ILocalizationService localizationService)
            : base(mvxLogProvider, mvxNavigationService)
        {
             CancelCommand = new MvxAsyncCommand(Cancel);
             _localizationService = localizationService;
        }
        
        private string bundleName;
        
        public string BundleName
        {
            get => bundleName;
            set
            {
                // Ordinal comparison, so only an exact character match skips the notification.
                if (string.Equals(bundleName, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                
                bundleName = value;
                RaisePropertyChanged(() => BundleName);
            }
        }
        
        public string BuyBundleTitle => AppResources.BuyABundleAndSave;
        
        private List<IBundlePromotionCell> bundlePromotions;
        
        public List<IBundlePromotionCell> BundlePromotions
        {
            get => bundlePromotions;
            private set
            {
                if (Equals(BundlePromotions, value))
                {
                    return;
                }
                
                bundlePromotions = value;
                RaisePropertyChanged(() => BundlePromotions);
            }
        }

        private IMvxAsyncCommand cancelCommand;
        
        public IMvxAsyncCommand CancelCommand
        {
            get => cancelCommand;
            set
            {
                if (Equals(cancelCommand, value))
                {
                    return;
                }
                
                cancelCommand = value;
                RaisePropertyChanged(() => CancelCommand);
            }
        }

        public string CancelLabel => AppResources.Cancel;
        
        /// <summary>
        /// Expects a non-null parameter; a null promotion list inside it leaves BundlePromotions
        /// null.
        /// </summary>
        public override void Prepare(BundleSelectionViewModelParameter bundleSelectionViewModelParameter)
        {
            BundleName = bundleSelectionViewModelParameter.BundleName;
            CreateBundlePromotionListItems(bundleSelectionViewModelParameter.BundlePromotions);
        }
        
        private void CreateBundlePromotionListItems(IList<BundlePromotion> bundlePromotions)
        {
            // Each cell gets its own command that captures its promotion bp, so tapping that cell
            // closes with that promotion. The current language is read once per cell while the
            // cells are built, not when they are shown. A null input list yields null rather than
            // an empty list.
            BundlePromotions = bundlePromotions?
                .Select(bp => new BundlePromotionCell(
                    bp,
                    new MvxAsyncCommand(async () =>
                    {
                        await PurchaseBundle(bp);
                    }),
                    _localizationService.GetCurrentLanguage()))
                .OfType<IBundlePromotionCell>()
                .ToList();
        }
        
        private Task PurchaseBundle(BundlePromotion bundlePromotion)
        {
            return NavigationService.Close(this, new BundleSelectionViewModelResponse(bundlePromotion));
        }
        
        /// <summary>
        /// Closes with a null promotion, which the response reports as BundleSelected false.
        /// </summary>
        private Task Cancel()
        {
            return NavigationService.Close(this, new BundleSelectionViewModelResponse(null));
        }
    }
}
