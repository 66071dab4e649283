/*
 * Shows the bundle promotions handed in on navigation and returns the one the user picks to the
 * screen that opened it. Prepare wraps each promotion in a cell that carries its own purchase
 * command. Running that command closes this view model with that promotion as the navigation
 * result. CancelCommand closes it with the default value of CheckoutBundlePromotion instead, so
 * the caller can tell a choice from a cancel.
 */
namespace Torraria.Core.ViewModels.Checkout
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels;
    using Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels.Contracts;
    using Torraria.Domain.Models.Checkout;
    using MvvmCross.Commands;
    using MvvmCross.Logging;
    using MvvmCross.Navigation;
    using PluginResources = Torraria.Core.Localization.Translations.AppResources;

    public class BundleSelectionViewModel
        :
        NavigationViewModel<IList<CheckoutBundlePromotion>, CheckoutBundlePromotion>
    {
        public BundleSelectionViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService) : base(mvxLogProvider, mvxNavigationService)
        {
            CancelCommand = new MvxAsyncCommand(Cancel);
        }

        public string BuyBundleTitle => PluginResources.BuyABundleAndSave;

        /// <summary>
        /// Replaced as a whole in Prepare. List does not override Equals, so the setter compares
        /// references and only a new list raises PropertyChanged.
        /// </summary>
        private List<IBundlePromotionCell> _bundlePromotions;
        public List<IBundlePromotionCell> BundlePromotions
        {
            get => _bundlePromotions;
            private set
            {
                if (Equals(BundlePromotions, value)) return;
                _bundlePromotions = value;
                RaisePropertyChanged(() => BundlePromotions);
            }
        }

        private IMvxAsyncCommand _cancelCommand;
        public IMvxAsyncCommand CancelCommand
        {
            get => _cancelCommand;
            set
            {
                if (Equals(_cancelCommand, value)) return;
                _cancelCommand = value;
                RaisePropertyChanged(() => CancelCommand);
            }
        }

        public string CancelLabel => PluginResources.Cancel;

        #region Lifecycle

        /// <summary>
        /// MvvmCross passes the navigation parameter here. A null parameter leaves BundlePromotions
        /// null rather than empty.
        /// </summary>
        public override void Prepare(IList<CheckoutBundlePromotion> parameter)
        {
            CreateBundlePromotionListItems(parameter);
        }

        #endregion

        #region Helpers

        void CreateBundlePromotionListItems(IList<CheckoutBundlePromotion> bundlePromotions)
        {
            // The lambda captures bp for each element, so each cell's command closes with its own
            // promotion. OfType converts the sequence to the interface element type the list
            // needs.
            BundlePromotions = bundlePromotions?.Select(bp => new BundlePromotionCell(bp,
                                                                                      new MvxAsyncCommand(async () => await PurchaseBundle(bp))))
                                                .OfType<IBundlePromotionCell>()
                                                .ToList();
        }

        Task PurchaseBundle(CheckoutBundlePromotion bundlePromotion)
        {
            return NavigationService.Close(this, bundlePromotion);
        }

        Task Cancel()
        {
            return NavigationService.Close(this, default(CheckoutBundlePromotion));
        }

        #endregion
    }
}
