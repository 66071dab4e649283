/*
 * Closing result of the bundle selection screen, holding the chosen promotion or null.
 */
using Torraria.Domain.Models.Bundles;

namespace Torraria.Core.ViewModels.Bundles
{
    public class BundleSelectionViewModelResponse
    {
        public BundleSelectionViewModelResponse(BundlePromotion bundlePromotion)
        {
            BundlePromotion = bundlePromotion;
        }

        public BundlePromotion BundlePromotion { get; }

        /// <summary>
        /// False after Cancel, because Cancel passes a null promotion.
        /// </summary>
        public bool BundleSelected => BundlePromotion != null;
    }
}
