/*
 * Input for the bundle selection screen: the name to show and the promotions to turn into
 * selectable cells.
 */
using System.Collections.Generic;
using Torraria.Domain.Models.Bundles;

namespace Torraria.Core.ViewModels.Bundles
{
    public class BundleSelectionViewModelParameter
    {
        public BundleSelectionViewModelParameter(IList<BundlePromotion> bundlePromotions, string bundleName)
        {
            // Passed on as is; a null list leads to a null cell list on the screen.
            BundlePromotions = bundlePromotions;
            BundleName = bundleName;
        }
        
        public string BundleName { get; }
        
        public IList<BundlePromotion> BundlePromotions { get; }
    }
}
