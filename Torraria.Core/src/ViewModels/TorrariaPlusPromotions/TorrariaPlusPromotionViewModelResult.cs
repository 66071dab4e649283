/*
 * Returned when the promotion screen closes after confirming an active tier subscription.
 */
namespace Torraria.Core.ViewModels.TorrariaPlusPromotions
{
    public class TorrariaPlusPromotionViewModelResult
    {
        public TorrariaPlusPromotionViewModelResult(bool hasActiveTorrariaTierSubscription)
        {
            HasActiveTorrariaTierSubscription = hasActiveTorrariaTierSubscription;
        }

        public bool HasActiveTorrariaTierSubscription { get; }
    }
}
